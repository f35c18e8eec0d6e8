#pragma warning disable 1591

namespace TapTheFrog {
    
    
    /// <summary>
    /// Game2
    /// </summary>
    public partial class Game2 : Microsoft.Phone.Controls.PhoneApplicationPage {

        /// <summary>
        /// Runs one frame of the slot 17 animation per tick, ten ticks per run. Ticks 1 to 4 and 6
        /// to 9 load background frames cl_&lt;VLEch[17]&gt;_&lt;tick&gt;.png. Tick 5 swaps the
        /// foreground to the "1" image for that slot's color instead, and tick 10 ends the run. A
        /// background frame numbered 5 is therefore never requested.
        /// </summary>
        private void _timerFrogBum17_Tick(object sender, System.EventArgs e){
            
            // The counter, not the timer, tracks where the run is. It has to be 0 when the timer
            // starts so that the first tick shows frame 1.
            countFrogBum17++;
            
        
            // Normally only the tenth tick reaches this branch. If the counter was left at 10 or
            // more, the run ends on the first tick.
            if (countFrogBum17 > 9){
            
            // The counter is reset before stopping so that the next Start replays the full
            // sequence from frame 1 instead of ending at once.
            countFrogBum17 = 0;
            _timerFrogBum17.Stop();
            
            // This leaves the slot in its resting state: an empty background and the foreground
            // image for VLEch[17]'s color. The foreground is set again so the final state follows
            // VLEch[17] even if that value changed after tick 5.
            imgBgEch17.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/null.png", System.UriKind.Relative));   
            imgEch17.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[17]) + "1.png", System.UriKind.Relative));
            }
            else{
                // On tick 5 only the foreground changes. The background keeps frame 4 for one more
                // tick.
                if (countFrogBum17 == 5)
                    imgEch17.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[17]) + "1.png", System.UriKind.Relative));
                else
                    imgBgEch17.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/cl_" + VLEch[17] + "_" + countFrogBum17 + ".png", System.UriKind.Relative));
            }
            
        }

        /// <summary>
        /// Same ten-tick sequence as slot 17, driven by countFrogBum18 and VLEch[18].
        /// </summary>
        private void _timerFrogBum18_Tick(object sender, System.EventArgs e){
            
            countFrogBum18++;
            
        
            if (countFrogBum18 > 9){
            
            countFrogBum18 = 0;
            _timerFrogBum18.Stop();
            
            imgBgEch18.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/null.png", System.UriKind.Relative));   
            imgEch18.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[18]) + "1.png", System.UriKind.Relative));
            }
            else{
                if (countFrogBum18 == 5)
                    imgEch18.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[18]) + "1.png", System.UriKind.Relative));
                else
                    imgBgEch18.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/cl_" + VLEch[18] + "_" + countFrogBum18 + ".png", System.UriKind.Relative));
            }
            
        }

        /// <summary>
        /// Same ten-tick sequence as slot 17, driven by countFrogBum19 and VLEch[19].
        /// </summary>
        private void _timerFrogBum19_Tick(object sender, System.EventArgs e){
            
            countFrogBum19++;
            
        
            if (countFrogBum19 > 9){
            
            countFrogBum19 = 0;
            _timerFrogBum19.Stop();
            
            imgBgEch19.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/null.png", System.UriKind.Relative));   
            imgEch19.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[19]) + "1.png", System.UriKind.Relative));
            }
            else{
                if (countFrogBum19 == 5)
                    imgEch19.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[19]) + "1.png", System.UriKind.Relative));
                else
                    imgBgEch19.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/cl_" + VLEch[19] + "_" + countFrogBum19 + ".png", System.UriKind.Relative));
            }
            
        }

        /// <summary>
        /// Same ten-tick sequence as slot 17, driven by countFrogBum20 and VLEch[20].
        /// </summary>
        private void _timerFrogBum20_Tick(object sender, System.EventArgs e){
            
            countFrogBum20++;
            
        
            if (countFrogBum20 > 9){
            
            countFrogBum20 = 0;
            _timerFrogBum20.Stop();
            
            imgBgEch20.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/null.png", System.UriKind.Relative));   
            imgEch20.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[20]) + "1.png", System.UriKind.Relative));
            }
            else{
                if (countFrogBum20 == 5)
                    imgEch20.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[20]) + "1.png", System.UriKind.Relative));
                else
                    imgBgEch20.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/cl_" + VLEch[20] + "_" + countFrogBum20 + ".png", System.UriKind.Relative));
            }
            
        }

        /// <summary>
        /// Same ten-tick sequence as slot 17, driven by countFrogBum21 and VLEch[21].
        /// </summary>
        private void _timerFrogBum21_Tick(object sender, System.EventArgs e){
            
            countFrogBum21++;
            
        
            if (countFrogBum21 > 9){
            
            countFrogBum21 = 0;
            _timerFrogBum21.Stop();
            
            imgBgEch21.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/null.png", System.UriKind.Relative));   
            imgEch21.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[21]) + "1.png", System.UriKind.Relative));
            }
            else{
                if (countFrogBum21 == 5)
                    imgEch21.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[21]) + "1.png", System.UriKind.Relative));
                else
                    imgBgEch21.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/cl_" + VLEch[21] + "_" + countFrogBum21 + ".png", System.UriKind.Relative));
            }
            
        }

        /// <summary>
        /// Same ten-tick sequence as slot 17, driven by countFrogBum22 and VLEch[22].
        /// </summary>
        private void _timerFrogBum22_Tick(object sender, System.EventArgs e){
            
            countFrogBum22++;
            
        
            if (countFrogBum22 > 9){
            
            countFrogBum22 = 0;
            _timerFrogBum22.Stop();
            
            imgBgEch22.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/null.png", System.UriKind.Relative));   
            imgEch22.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[22]) + "1.png", System.UriKind.Relative));
            }
            else{
                if (countFrogBum22 == 5)
                    imgEch22.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[22]) + "1.png", System.UriKind.Relative));
                else
                    imgBgEch22.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/cl_" + VLEch[22] + "_" + countFrogBum22 + ".png", System.UriKind.Relative));
            }
            
        }

        /// <summary>
        /// Same ten-tick sequence as slot 17, driven by countFrogBum23 and VLEch[23].
        /// </summary>
        private void _timerFrogBum23_Tick(object sender, System.EventArgs e){
            
            countFrogBum23++;
            
        
            if (countFrogBum23 > 9){
            
            countFrogBum23 = 0;
            _timerFrogBum23.Stop();
            
            imgBgEch23.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/null.png", System.UriKind.Relative));   
            imgEch23.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[23]) + "1.png", System.UriKind.Relative));
            }
            else{
                if (countFrogBum23 == 5)
                    imgEch23.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[23]) + "1.png", System.UriKind.Relative));
                else
                    imgBgEch23.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/cl_" + VLEch[23] + "_" + countFrogBum23 + ".png", System.UriKind.Relative));
            }
            
        }

        /// <summary>
        /// Same ten-tick sequence as slot 17, driven by countFrogBum24 and VLEch[24].
        /// </summary>
        private void _timerFrogBum24_Tick(object sender, System.EventArgs e){
            
            countFrogBum24++;
            
        
            if (countFrogBum24 > 9){
            
            countFrogBum24 = 0;
            _timerFrogBum24.Stop();
            
            imgBgEch24.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/null.png", System.UriKind.Relative));   
            imgEch24.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[24]) + "1.png", System.UriKind.Relative));
            }
            else{
                if (countFrogBum24 == 5)
                    imgEch24.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[24]) + "1.png", System.UriKind.Relative));
                else
                    imgBgEch24.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/cl_" + VLEch[24] + "_" + countFrogBum24 + ".png", System.UriKind.Relative));
            }
            
        }

        /// <summary>
        /// Same ten-tick sequence as slot 17, driven by countFrogBum25 and VLEch[25].
        /// </summary>
        private void _timerFrogBum25_Tick(object sender, System.EventArgs e){
            
            countFrogBum25++;
            
        
            if (countFrogBum25 > 9){
            
            countFrogBum25 = 0;
            _timerFrogBum25.Stop();
            
            imgBgEch25.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/null.png", System.UriKind.Relative));   
            imgEch25.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[25]) + "1.png", System.UriKind.Relative));
            }
            else{
                if (countFrogBum25 == 5)
                    imgEch25.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[25]) + "1.png", System.UriKind.Relative));
                else
                    imgBgEch25.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/cl_" + VLEch[25] + "_" + countFrogBum25 + ".png", System.UriKind.Relative));
            }
            
        }

        /// <summary>
        /// Same ten-tick sequence as slot 17, driven by countFrogBum26 and VLEch[26].
        /// </summary>
        private void _timerFrogBum26_Tick(object sender, System.EventArgs e){
            
            countFrogBum26++;
            
        
            if (countFrogBum26 > 9){
            
            countFrogBum26 = 0;
            _timerFrogBum26.Stop();
            
            imgBgEch26.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/null.png", System.UriKind.Relative));   
            imgEch26.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[26]) + "1.png", System.UriKind.Relative));
            }
            else{
                if (countFrogBum26 == 5)
                    imgEch26.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[26]) + "1.png", System.UriKind.Relative));
                else
                    imgBgEch26.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/cl_" + VLEch[26] + "_" + countFrogBum26 + ".png", System.UriKind.Relative));
            }
            
        }

        /// <summary>
        /// Same ten-tick sequence as slot 17, driven by countFrogBum27 and VLEch[27].
        /// </summary>
        private void _timerFrogBum27_Tick(object sender, System.EventArgs e){
            
            countFrogBum27++;
            
        
            if (countFrogBum27 > 9){
            
            countFrogBum27 = 0;
            _timerFrogBum27.Stop();
            
            imgBgEch27.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/null.png", System.UriKind.Relative));   
            imgEch27.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[27]) + "1.png", System.UriKind.Relative));
            }
            else{
                if (countFrogBum27 == 5)
                    imgEch27.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[27]) + "1.png", System.UriKind.Relative));
                else
                    imgBgEch27.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/cl_" + VLEch[27] + "_" + countFrogBum27 + ".png", System.UriKind.Relative));
            }
            
        }

        /// <summary>
        /// Same ten-tick sequence as slot 17, driven by countFrogBum28 and VLEch[28].
        /// </summary>
        private void _timerFrogBum28_Tick(object sender, System.EventArgs e){
            
            countFrogBum28++;
            
        
            if (countFrogBum28 > 9){
            
            countFrogBum28 = 0;
            _timerFrogBum28.Stop();
            
            imgBgEch28.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/null.png", System.UriKind.Relative));   
            imgEch28.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[28]) + "1.png", System.UriKind.Relative));
            }
            else{
                if (countFrogBum28 == 5)
                    imgEch28.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[28]) + "1.png", System.UriKind.Relative));
                else
                    imgBgEch28.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/cl_" + VLEch[28] + "_" + countFrogBum28 + ".png", System.UriKind.Relative));
            }
            
        }

        /// <summary>
        /// Same ten-tick sequence as slot 17, driven by countFrogBum29 and VLEch[29].
        /// </summary>
        private void _timerFrogBum29_Tick(object sender, System.EventArgs e){
            
            countFrogBum29++;
            
        
            if (countFrogBum29 > 9){
            
            countFrogBum29 = 0;
            _timerFrogBum29.Stop();
            
            imgBgEch29.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/null.png", System.UriKind.Relative));   
            imgEch29.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[29]) + "1.png", System.UriKind.Relative));
            }
            else{
                if (countFrogBum29 == 5)
                    imgEch29.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[29]) + "1.png", System.UriKind.Relative));
                else
                    imgBgEch29.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/cl_" + VLEch[29] + "_" + countFrogBum29 + ".png", System.UriKind.Relative));
            }
            
        }

        /// <summary>
        /// Same ten-tick sequence as slot 17, driven by countFrogBum30 and VLEch[30].
        /// </summary>
        private void _timerFrogBum30_Tick(object sender, System.EventArgs e){
            
            countFrogBum30++;
            
        
            if (countFrogBum30 > 9){
            
            countFrogBum30 = 0;
            _timerFrogBum30.Stop();
            
            imgBgEch30.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/null.png", System.UriKind.Relative));   
            imgEch30.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[30]) + "1.png", System.UriKind.Relative));
            }
            else{
                if (countFrogBum30 == 5)
                    imgEch30.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[30]) + "1.png", System.UriKind.Relative));
                else
                    imgBgEch30.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/cl_" + VLEch[30] + "_" + countFrogBum30 + ".png", System.UriKind.Relative));
            }
            
        }

        /// <summary>
        /// Same ten-tick sequence as slot 17, driven by countFrogBum31 and VLEch[31].
        /// </summary>
        private void _timerFrogBum31_Tick(object sender, System.EventArgs e){
            
            countFrogBum31++;
            
        
            if (countFrogBum31 > 9){
            
            countFrogBum31 = 0;
            _timerFrogBum31.Stop();
            
            imgBgEch31.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/null.png", System.UriKind.Relative));   
            imgEch31.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[31]) + "1.png", System.UriKind.Relative));
            }
            else{
                if (countFrogBum31 == 5)
                    imgEch31.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[31]) + "1.png", System.UriKind.Relative));
                else
                    imgBgEch31.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/cl_" + VLEch[31] + "_" + countFrogBum31 + ".png", System.UriKind.Relative));
            }
            
        }

        /// <summary>
        /// Same ten-tick sequence as slot 17, driven by countFrogBum32 and VLEch[32].
        /// </summary>
        private void _timerFrogBum32_Tick(object sender, System.EventArgs e){
            
            countFrogBum32++;
            
        
            if (countFrogBum32 > 9){
            
            countFrogBum32 = 0;
            _timerFrogBum32.Stop();
            
            imgBgEch32.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/null.png", System.UriKind.Relative));   
            imgEch32.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[32]) + "1.png", System.UriKind.Relative));
            }
            else{
                if (countFrogBum32 == 5)
                    imgEch32.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[32]) + "1.png", System.UriKind.Relative));
                else
                    imgBgEch32.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/TapTheFrog;component/Images/cl_" + VLEch[32] + "_" + countFrogBum32 + ".png", System.UriKind.Relative));
            }
            
        }

        /// <summary>
        /// Returns the first line of TapTheFrog\&lt;filename&gt;.sys in isolated storage, trimmed
        /// of surrounding whitespace. Any lines after the first are ignored.
        /// </summary>
        private string DocFile(string filename)
        {
            string result = "";
            
            System.IO.IsolatedStorage.IsolatedStorageFile myIsolatedStorage
            = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication();
            System.IO.StreamReader myReadStream = null;
            // FileMode.Open requires the file to exist already; it is never created here.
            myReadStream = new System.IO.StreamReader(new System.IO.IsolatedStorage.IsolatedStorageFileStream("TapTheFrog\\" + filename + ".sys",
            System.IO.FileMode.Open, myIsolatedStorage));
   
              // For an empty file ReadLine returns null and the Trim call throws, so the file must
              // hold at least one line.
              result = myReadStream.ReadLine().Trim();
  
            myReadStream.Close();
            myIsolatedStorage.Dispose();
            return result;
        }
               
        /// <summary>
        /// Replaces the value stored under filename with strvalue followed by a line break. DocFile
        /// reads back only the first line, trimmed, so a value with a line break or edge whitespace
        /// does not come back unchanged. For example, "  42 " is read back as "42".
        /// </summary>
        private void UpdateFile(string filename, string strvalue)
        {
            System.IO.IsolatedStorage.IsolatedStorageFile myIsolatedStorage = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication();
            myIsolatedStorage.DeleteFile("TapTheFrog\\" + filename + ".sys");
            // Like DocFile, this builds the path under a TapTheFrog folder and does not create
            // that folder, so it has to exist already.
            System.IO.StreamWriter myWriteStream = new System.IO.StreamWriter(new System.IO.IsolatedStorage.IsolatedStorageFileStream("TapTheFrog\\" + filename + ".sys",
            System.IO.FileMode.Create, myIsolatedStorage));
          
                myWriteStream.WriteLine(strvalue);
            
             // Close flushes the writer. Without it the line could stay buffered and never reach
             // the file.
             myWriteStream.Close();
            myIsolatedStorage.Dispose();
            }

        /// <summary>
        /// Sets every visible text on the page for the current language. Only Global.lang == "vi"
        /// selects Vietnamese; any other value, including null, falls through to English. Most
        /// labels come in pairs (1/2 or A/B), and both labels of a pair always get the same string.
        /// </summary>
        private void LoadLang()
        {
            // Global.ansao2 must have at least five entries, and each one is shown through
            // ToString. These five are set the same way for both languages.
            tblNVStar1.Text = Global.ansao2[0].ToString();
            tblNVStar2.Text = Global.ansao2[1].ToString();
            tblNVStar3.Text = Global.ansao2[2].ToString();
            tblNVStar4.Text = Global.ansao2[3].ToString();
            tblNVStar5.Text = Global.ansao2[4].ToString();

            // Both local tables keep the same order: title, score label, best score label,
            // achievements label. An entry added to one needs its counterpart at the same index in
            // the other.
            string[] vi_Complete = { "Hoàn thành màn chơi!", "Điểm:", "Điểm cao nhất:", "Thành tích:" };
            string[] en_Complete = { "Level Complete!", "Score:", "Best score:", "Achievements:" };

            if (Global.lang == "vi")
            {
                    tblSumitScore1.Text = vi_TextSubmit[0];
                    tblSumitScore2.Text = vi_TextSubmit[0];
                    tblName2.Text = vi_TextSubmit[1];
                    tblName1.Text = vi_TextSubmit[1];
                    tblSubmitBtn1.Text = vi_TextSubmit[2];                    
                    tblSubmitBtn2.Text = vi_TextSubmit[2];
                    tblCancelSubmit1.Text = vi_TextSubmit[3];                    
                    tblCancelSubmit2.Text = vi_TextSubmit[3];

                    tblPauseMenu1A.Text = vi_Text_Menu[0];
                    tblPauseMenu1B.Text = vi_Text_Menu[0];

                    tblPauseMenu2A.Text = vi_Text_Menu[1];
                    tblPauseMenu2B.Text = vi_Text_Menu[1];
                    
                    tblPauseMenu3A.Text = vi_Text_Menu[2];
                    tblPauseMenu3B.Text = vi_Text_Menu[2];

                    tblPauseMenu4A.Text = vi_Text_Menu[3];
                    tblPauseMenu4B.Text = vi_Text_Menu[3];

                    tblComplete1.Text = vi_Complete[0];
                    tblComplete2.Text = vi_Complete[0];

                    tblTitleScore1.Text = vi_Complete[1];
                    tblTitleScore2.Text = vi_Complete[1];

                    tblBestScore1.Text = vi_Complete[2];
                    tblBestScore2.Text = vi_Complete[2];

                    tblAchievements1.Text = vi_Complete[3];
                    tblAchievements2.Text = vi_Complete[3];

                    tblNV1.Text = vi_NhiemVu;
                    tblNV2.Text = vi_NhiemVu;

                    string nv1str = "";
                    string nv2str = "";

                    // These checks show the remaining progress toward the thresholds 500 and 2000
                    // on Global.AchievementsLV2Item12. For example, at 320 the texts end "Còn
                    // 180." and "Còn 1680.". At 500 or more the first suffix stays empty, and at
                    // 2000 or more both stay empty.
                    if (Global.AchievementsLV2Item12 < 500)
                    {
                        int remaining = 500 - Global.AchievementsLV2Item12;
                        nv1str = "Còn " + remaining + ".";
                    }

                    // This check is independent of the one above, not an else branch, so both
                    // suffixes can show at the same time.
                    if (Global.AchievementsLV2Item12 < 2000)
                    {
                        int remaining = 2000 - Global.AchievementsLV2Item12;
                        nv2str = "Còn " + remaining + ".";
                    }

                    // Only the first two entries get a progress suffix; entries 2 and 3 are shown
                    // as they stand.
                    tblThanhTich1.Text = vi_Text_NhiemVu[0] + nv1str;
                    tblThanhTich2.Text = vi_Text_NhiemVu[1] + nv2str;
                    tblThanhTich3.Text = vi_Text_NhiemVu[2];
                    tblThanhTich4.Text = vi_Text_NhiemVu[3];

                    tblAddTimeA1.Text = vi_Text_BonusTime[0];
                    tblAddTimeA2.Text = vi_Text_BonusTime[0];
                    tblAddTimeB1.Text = vi_Text_BonusTime[1];
                    tblAddTimeB2.Text = vi_Text_BonusTime[1];
                    tblAddTimeC1.Text = vi_Text_BonusTime[2];
                    tblAddTimeC2.Text = vi_Text_BonusTime[2];

                    tblHelp1.Text = vi_Help;
                    tblHelp2.Text = vi_Help;
            }
            else
            {
                    // The English tables are read at the same indices as the Vietnamese ones
                    // above, so both sets must keep the same order and at least the same length.
                    tblSumitScore1.Text = en_TextSubmit[0];
                    tblSumitScore2.Text = en_TextSubmit[0];
                    tblName2.Text = en_TextSubmit[1];
                    tblName1.Text = en_TextSubmit[1];
                    tblSubmitBtn1.Text = en_TextSubmit[2];
                    tblSubmitBtn2.Text = en_TextSubmit[2];
                    tblCancelSubmit1.Text = en_TextSubmit[3];
                    tblCancelSubmit2.Text = en_TextSubmit[3];

                    tblPauseMenu1A.Text = en_Text_Menu[0];
                    tblPauseMenu1B.Text = en_Text_Menu[0];

                    tblPauseMenu2A.Text = en_Text_Menu[1];
                    tblPauseMenu2B.Text = en_Text_Menu[1];

                    tblPauseMenu3A.Text = en_Text_Menu[2];
                    tblPauseMenu3B.Text = en_Text_Menu[2];

                    tblPauseMenu4A.Text = en_Text_Menu[3];
                    tblPauseMenu4B.Text = en_Text_Menu[3];

                    tblComplete1.Text = en_Complete[0];
                    tblComplete2.Text = en_Complete[0];

                    tblTitleScore1.Text = en_Complete[1];
                    tblTitleScore2.Text = en_Complete[1];

                    tblBestScore1.Text = en_Complete[2];
                    tblBestScore2.Text = en_Complete[2];

                    tblAchievements1.Text = en_Complete[3];
                    tblAchievements2.Text = en_Complete[3];

                    tblNV1.Text = en_NhiemVu;
                    tblNV2.Text = en_NhiemVu;

                    string nv1str = "";
                    string nv2str = "";
                   
                    // Same thresholds as the Vietnamese branch. Here the suffix starts with a
                    // space, as in " 180 left.", while the Vietnamese suffix does not.
                    if (Global.AchievementsLV2Item12 < 500)
                    {
                        int remaining = 500 - Global.AchievementsLV2Item12;
                        nv1str = " " + remaining + " left.";
                    }

                    if (Global.AchievementsLV2Item12 < 2000)
                    {
                        int remaining = 2000 - Global.AchievementsLV2Item12;
                        nv2str = " " + remaining + " left.";
                    }

                    tblThanhTich1.Text = en_Text_NhiemVu[0] + nv1str;
                    tblThanhTich2.Text = en_Text_NhiemVu[1] + nv2str;
                    tblThanhTich3.Text = en_Text_NhiemVu[2];
                    tblThanhTich4.Text = en_Text_NhiemVu[3];

                    tblAddTimeA1.Text = en_Text_BonusTime[0];
                    tblAddTimeA2.Text = en_Text_BonusTime[0];
                    tblAddTimeB1.Text = en_Text_BonusTime[1];
                    tblAddTimeB2.Text = en_Text_BonusTime[1];
                    tblAddTimeC1.Text = en_Text_BonusTime[2];
                    tblAddTimeC2.Text = en_Text_BonusTime[2];

                    tblHelp1.Text = en_Help;
                    tblHelp2.Text = en_Help;
            }
        }        
    }
}
