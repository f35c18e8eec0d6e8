/*
 * Reads the stored level-one score line from isolated storage, splits it into records, and binds
 * them as numbered rows to lbxScore, scrolled to the last row. GetScores runs only when the stored
 * line is empty.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using System.IO.IsolatedStorage;


namespace TapTheFrog
{
    public partial class Game1 : PhoneApplicationPage
    {
        #region f.LoadScore - Load Data for lbxScore
        private void LoadScore()
        {

            IsolatedStorageFile MyFileStorage = IsolatedStorageFile.GetUserStoreForApplication();

            StreamReader stream = null;
            stream = new StreamReader(new IsolatedStorageFileStream("TapTheFrog\\scorelv1.sys",
               System.IO.FileMode.Open, MyFileStorage));

            // Only the first line of the file is read, so every record must sit on that one line.
            DataScore = stream.ReadLine();

            stream.Close();
            MyFileStorage.Dispose();


            string[] records = DataScore.Split('~');



            var scoreRows = new System.Collections.ObjectModel.ObservableCollection<GetListData>();

            for (int i = 0; i < records.Length; i++)
            {
                // Each record is name^score^details: for example "Ann^120^Lv1" as the first record
                // becomes Title "1. Ann", Score "120", Details "Lv1".
                string[] fields = records[i].Split('^');
                try
                {
                    // A record with fewer than three fields throws here and the empty catch skips
                    // it, but its position still counts toward later row numbers.
                    scoreRows.Add(new GetListData()
                    {
                        Title = (i + 1).ToString() + ". " + fields[0], //title
                        Details = fields[2], //details
                        Score = fields[1], //score
                    });
                }
                catch
                {
                }
            }
           
            lbxScore.ItemsSource = scoreRows;
            try
            {
                lbxScore.UpdateLayout();
                lbxScore.Focus();
                // With no rows, Items[Count - 1] throws and is caught, so scrolling is simply
                // skipped.
                lbxScore.ScrollIntoView(lbxScore.Items[lbxScore.Items.Count - 1]);
            }
            catch { }


            // An empty line gives one empty record, which the catch skips, so the list is empty
            // when GetScores runs.
            if (DataScore == "")
            {
                GetScores(); 
            }

        }

        public class GetListData
        {
            public string Title { get; set; }
            public string Details { get; set; }
            public string Score { get; set; }

        }
        #endregion
    }
}
