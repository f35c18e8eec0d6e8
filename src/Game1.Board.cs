/*
 * Runs the board of a frog-tapping game page: tap handlers for twenty frog images, level
 * progression, and the choice of which frogs start with extra taps to absorb. Each frog N has an
 * image imgEchN, an integer CapEchN and a MauEchN value. A tap with CapEchN above zero lowers the
 * cap and redraws through KiemtraEch, while a tap at zero is passed to FrogTap(N). When CheckLevel
 * finds countFrog equal to FrogLevel, ReloadLevel zeroes every cap, hides the frogs, calls
 * DisableFrog, advances Level, gives randomly drawn frogs cap 1 (levels 5 to 8) or cap 4 (level 9
 * up), redraws them and starts _timerReloadLevel. SetLevel shows the layout for the current Level
 * and sets FrogLevel to the number of frogs it shows; the caps are plain fields shared by all
 * these methods, so they must be assigned before any redraw reads them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Windows.Media.Imaging;

namespace TapTheFrog
{
    public partial class Game1 : PhoneApplicationPage
    {
        #region Bắt Sự Kiện Click ếch
        /// <summary>
        /// Gesture tap handler for frog 16; frogs 17 to 20 repeat it. A cap of exactly 3 drops
        /// straight to 0 and any other positive cap drops by one, so a cap-4 frog needs two taps (4
        /// to 3, then 3 to 0) and a cap-1 frog one tap before a further tap reaches FrogTap. Unlike
        /// the mouse handlers below, these play no sound themselves.
        /// </summary>
        private void imgEch16_Tap(object sender, GestureEventArgs e)
        {
            if (CapEch16 > 0)
            {
                if (CapEch16 == 3)
                    CapEch16 -= 3;
                else CapEch16--;
                // Redraws from the lowered cap, so the picture matches the state the next tap will
                // be tested against.
                imgEch16.Source = KiemtraEch(CapEch16, MauEch16);
            }
            else FrogTap(16);
        }
        /// <summary>
        /// Same cap rules as frog 16, applied to CapEch17, MauEch17 and imgEch17.
        /// </summary>
        private void imgEch17_Tap(object sender, GestureEventArgs e)
        {
            if (CapEch17 > 0)
            {
                if (CapEch17 == 3)
                    CapEch17 -= 3;
                else CapEch17--;
                imgEch17.Source = KiemtraEch(CapEch17, MauEch17);
            }
            else FrogTap(17);
        }
        /// <summary>
        /// Same cap rules, for frog 18.
        /// </summary>
        private void imgEch18_Tap(object sender, GestureEventArgs e)
        {
            if (CapEch18 > 0)
            {
                if (CapEch18 == 3)
                    CapEch18 -= 3;
                else CapEch18--;
                imgEch18.Source = KiemtraEch(CapEch18, MauEch18);
            }
            else FrogTap(18);
        }
        /// <summary>
        /// Same cap rules, for frog 19.
        /// </summary>
        private void imgEch19_Tap(object sender, GestureEventArgs e)
        {
            if (CapEch19 > 0)
            {
                if (CapEch19 == 3)
                    CapEch19 -= 3;
                else CapEch19--;
                imgEch19.Source = KiemtraEch(CapEch19, MauEch19);
            }
            else FrogTap(19);
        }
        /// <summary>
        /// Same cap rules, for frog 20.
        /// </summary>
        private void imgEch20_Tap(object sender, GestureEventArgs e)
        {
            if (CapEch20 > 0)
            {
                if (CapEch20 == 3)
                    CapEch20 -= 3;
                else CapEch20--;
                imgEch20.Source = KiemtraEch(CapEch20, MauEch20);
            }
            else FrogTap(20);
        }
        #endregion
        //check Qua level
        private void CheckLevel()
        {
            // countFrog is set back to 0 by ReloadLevel, and FrogLevel is the number of frogs
            // SetLevel made visible; the test is exact equality, so the transition runs only on
            // the call where the two match.
            if (countFrog  == FrogLevel)
            {
                // _timerLoadSmile is stopped and _timerInsertTimer started before ReloadLevel
                // runs; ReloadLevel then starts _timerReloadLevel as its own last step.
                _timerLoadSmile.Stop();
                PlaySoundEF2("audio/time-pick.wav");
                _timerInsertTimer.Start();
                ReloadLevel(); 
            }
        }
        #region Hiden Frog
        /// <summary>
        /// Collapses all twenty frog images. SetLevel only ever sets images Visible, so this is
        /// what removes frogs belonging to the previous layout.
        /// </summary>
        private void HiddenFrog()
        {
            imgEch1.Visibility = Visibility.Collapsed;
            imgEch2.Visibility = Visibility.Collapsed;
            imgEch3.Visibility = Visibility.Collapsed;
            imgEch4.Visibility = Visibility.Collapsed;
            imgEch5.Visibility = Visibility.Collapsed;
            imgEch6.Visibility = Visibility.Collapsed;
            imgEch7.Visibility = Visibility.Collapsed;
            imgEch8.Visibility = Visibility.Collapsed;
            imgEch9.Visibility = Visibility.Collapsed;
            imgEch10.Visibility = Visibility.Collapsed;
            imgEch11.Visibility = Visibility.Collapsed;
            imgEch12.Visibility = Visibility.Collapsed;
            imgEch13.Visibility = Visibility.Collapsed;
            imgEch14.Visibility = Visibility.Collapsed;
            imgEch15.Visibility = Visibility.Collapsed;
            imgEch16.Visibility = Visibility.Collapsed;
            imgEch17.Visibility = Visibility.Collapsed;
            imgEch18.Visibility = Visibility.Collapsed;
            imgEch19.Visibility = Visibility.Collapsed;
            imgEch20.Visibility = Visibility.Collapsed;
        }
        #endregion
        //set lại frog
        #region Set Frog X
        private void SetDefautFrogX()
        {
            // Redraws every frog with the x picture set chosen by its cap; ReloadLevel calls this
            // only after the caps for the new level have been assigned.
            SetDefautFrogXiFun(imgEch1, CapEch1);
            SetDefautFrogXiFun(imgEch2, CapEch2);
            SetDefautFrogXiFun(imgEch3, CapEch3);
            SetDefautFrogXiFun(imgEch4, CapEch4);
            SetDefautFrogXiFun(imgEch5, CapEch5);
            SetDefautFrogXiFun(imgEch6, CapEch6);
            SetDefautFrogXiFun(imgEch7, CapEch7);
            SetDefautFrogXiFun(imgEch8, CapEch8);
            SetDefautFrogXiFun(imgEch9, CapEch9);
            SetDefautFrogXiFun(imgEch10, CapEch10);
            SetDefautFrogXiFun(imgEch11, CapEch11);
            SetDefautFrogXiFun(imgEch12, CapEch12);
            SetDefautFrogXiFun(imgEch13, CapEch13);
            SetDefautFrogXiFun(imgEch14, CapEch14);
            SetDefautFrogXiFun(imgEch15, CapEch15);
            SetDefautFrogXiFun(imgEch16, CapEch16);
            SetDefautFrogXiFun(imgEch17, CapEch17);
            SetDefautFrogXiFun(imgEch18, CapEch18);
            SetDefautFrogXiFun(imgEch19, CapEch19);
            SetDefautFrogXiFun(imgEch20, CapEch20);
        }
        #endregion
        #region Set Frog Y
        /// <summary>
        /// Same walk over all twenty frogs as SetDefautFrogX, but with the y picture set from
        /// SetDefautFrogYiFun.
        /// </summary>
        private void SetDefautFrogY()
        {
            SetDefautFrogYiFun(imgEch1, CapEch1);
            SetDefautFrogYiFun(imgEch2, CapEch2);
            SetDefautFrogYiFun(imgEch3, CapEch3);
            SetDefautFrogYiFun(imgEch4, CapEch4);
            SetDefautFrogYiFun(imgEch5, CapEch5);
            SetDefautFrogYiFun(imgEch6, CapEch6);
            SetDefautFrogYiFun(imgEch7, CapEch7);
            SetDefautFrogYiFun(imgEch8, CapEch8);
            SetDefautFrogYiFun(imgEch9, CapEch9);
            SetDefautFrogYiFun(imgEch10, CapEch10);
            SetDefautFrogYiFun(imgEch11, CapEch11);
            SetDefautFrogYiFun(imgEch12, CapEch12);
            SetDefautFrogYiFun(imgEch13, CapEch13);
            SetDefautFrogYiFun(imgEch14, CapEch14);
            SetDefautFrogYiFun(imgEch15, CapEch15);
            SetDefautFrogYiFun(imgEch16, CapEch16);
            SetDefautFrogYiFun(imgEch17, CapEch17);
            SetDefautFrogYiFun(imgEch18, CapEch18);
            SetDefautFrogYiFun(imgEch19, CapEch19);
            SetDefautFrogYiFun(imgEch20, CapEch20);
        }
        #endregion
        #region Set Defaut Frog
        /// <summary>
        /// Same walk over all twenty frogs, using the base picture set from SetDefautFrogiFun.
        /// </summary>
        private void SetDefautFrog()
        {
            SetDefautFrogiFun(imgEch1, CapEch1);
            SetDefautFrogiFun(imgEch2, CapEch2);
            SetDefautFrogiFun(imgEch3, CapEch3);
            SetDefautFrogiFun(imgEch4, CapEch4);
            SetDefautFrogiFun(imgEch5, CapEch5);
            SetDefautFrogiFun(imgEch6, CapEch6);
            SetDefautFrogiFun(imgEch7, CapEch7);
            SetDefautFrogiFun(imgEch8, CapEch8);
            SetDefautFrogiFun(imgEch9, CapEch9);
            SetDefautFrogiFun(imgEch10, CapEch10);
            SetDefautFrogiFun(imgEch11, CapEch11);
            SetDefautFrogiFun(imgEch12, CapEch12);
            SetDefautFrogiFun(imgEch13, CapEch13);
            SetDefautFrogiFun(imgEch14, CapEch14);
            SetDefautFrogiFun(imgEch15, CapEch15);
            SetDefautFrogiFun(imgEch16, CapEch16);
            SetDefautFrogiFun(imgEch17, CapEch17);
            SetDefautFrogiFun(imgEch18, CapEch18);
            SetDefautFrogiFun(imgEch19, CapEch19);
            SetDefautFrogiFun(imgEch20, CapEch20);
        }
        /// <summary>
        /// Maps a cap to the base picture: 0 gives g1, 1 gives ga1_1 and 4 gives gb1_1. Any other
        /// cap, such as 3 after the first tap on a cap-4 frog, leaves img.Source as it was. The cap
        /// arrives by value, so the method only reads it.
        /// </summary>
        private void SetDefautFrogiFun(Image img, int cap)
        {
            if (cap == 0)
                img.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/g1.png", UriKind.Relative));
            else if (cap == 1)
                img.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/ga1_1.png", UriKind.Relative));
            else if (cap == 4)
               img.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/gb1_1.png", UriKind.Relative));
        }
        #endregion
        #region Load Level 
        /// <summary>
        /// Same mapping as SetDefautFrogiFun for the x pictures: cap 0 to gx1, 1 to ga1_x1, 4 to
        /// gb1_x1, and any other cap leaves the source unchanged.
        /// </summary>
        private void SetDefautFrogXiFun(Image img, int cap)
        {
            if (cap == 0)
                img.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/gx1.png", UriKind.Relative));
            else if (cap == 1)
                img.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/ga1_x1.png", UriKind.Relative));
            else if (cap == 4)
                img.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/gb1_x1.png", UriKind.Relative));
        }
        /// <summary>
        /// Same mapping for the y pictures: cap 0 to gy1, 1 to ga1_y1, 4 to gb1_y1, and any other
        /// cap leaves the source unchanged.
        /// </summary>
        private void SetDefautFrogYiFun(Image img, int cap)
        {
            if (cap == 0)
                img.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/gy1.png", UriKind.Relative));
            else if (cap == 1)
                img.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/ga1_y1.png", UriKind.Relative));
            else if (cap == 4)
                img.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/gb1_y1.png", UriKind.Relative));
        }

        /// <summary>
        /// Returns sophantucanlay values drawn from mang without repetition. Each round picks a
        /// random index, copies that value into the result, then rebuilds mang without it, so later
        /// rounds cannot draw it again. Example: mang {3, 4, 11, 12} with count 2; if index 1 is
        /// drawn, 4 is taken and mang becomes {3, 11, 12}; if index 2 is drawn next, 12 is taken,
        /// giving {4, 12}. The values in mang are expected to be distinct and the count must not
        /// exceed mang.Length; a count of 0 returns an empty array without drawing.
        /// </summary>
        private int[] NgauNhienTrongMangKhongTrung(int[] mang, int sophantucanlay)
        {

            int[] danhsachketquatraver = new int[sophantucanlay];

            for (int i = 0; i < danhsachketquatraver.Length; i++)
            { danhsachketquatraver[i] = -1; }


            for (int i = 0; i < danhsachketquatraver.Length; i++)
            {
                // The upper bound is the current length, which shrinks by one each round as taken
                // values are removed.
                int ngaunhienvitri = RandomNumber(0, mang.Length); // tạo vị trí mang ngẫu nhiên đầu tiên
                danhsachketquatraver[i] = mang[ngaunhienvitri]; // lấy được vị trí ngẫu nhiên đầu tiên cho vào mảng kết quả
                // One slot fewer, because with distinct values exactly one entry is left out of
                // the rebuilt array.
                int[] mangkettraver = new int[mang.Length - 1]; // tạo mảng kết ngẫu nhiên vị trí sau
                int trabitri = -1; // chỉ số riêng cho mảng kết quả

                for (int j = 0; j < mang.Length; j++)
                {
                    // The comparison is by value, not by index, so every entry equal to the picked
                    // value is left out.
                    if (mang[j] != mang[ngaunhienvitri])// xét 2 số khác nhau
                    {
                        trabitri = trabitri + 1;
                        mangkettraver[trabitri] = mang[j];
                    }
                }
                // Only the local reference is replaced; the caller's array is never written to, so
                // levearr keeps all its values.
                mang = mangkettraver;


            }
            return danhsachketquatraver;
        }
        /// <summary>
        /// Decides how many frogs get cap 1 from Level: none below 5, one at 5, two at 6, three at
        /// 7 and at 8. A Level above 8 matches no branch and keeps 0, though ReloadLevel calls this
        /// only for levels 5 to 8. The frog numbers are drawn from levearr.
        /// </summary>
        private void LoadLVEchNonXanh()
        {
            int soechcanload = 0;
            if (Level < 5)
                soechcanload = 0;
            else
            if (Level == 5)
                soechcanload = 1;
            else
            if (Level == 6)
                soechcanload = 2;
            else
            if (Level == 7)
                soechcanload = 3;
            else
            if (Level == 8)
                soechcanload = 3;
            // levearr must hold at least soechcanload frog numbers; with a count of 0 the draw
            // returns an empty array and no cap changes.
            int[] kq = NgauNhienTrongMangKhongTrung(levearr, soechcanload);
            for (int i = 0; i < kq.Length; i++)
            {
                // Each drawn value is a frog number; LoadEchNonXanh maps it to the matching CapEch
                // field.
                LoadEchNonXanh(kq[i]);
            }
        }
        /// <summary>
        /// Sets the cap of frog ech (1 to 20) to 1; any other value changes nothing. Only the
        /// chosen frog is touched, so the others keep the 0 that LoadEchKhongNon gave them.
        /// </summary>
        private void LoadEchNonXanh(int ech)
        {
            if (ech == 1)
                CapEch1 = 1;
            else
            if (ech == 2)
                CapEch2 = 1;
            else
            if (ech == 3)
                CapEch3 = 1;
            else
            if (ech == 4)
                CapEch4 = 1;
            else
            if (ech == 5)
                CapEch5 = 1;
            else
            if (ech == 6)
                CapEch6 = 1;
            else
            if (ech == 7)
                CapEch7 = 1;
            else
            if (ech == 8)
                CapEch8 = 1;
            else
            if (ech == 9)
                CapEch9 = 1;
            else
            if (ech == 10)
                CapEch10 = 1;
            else
            if (ech == 11)
                CapEch11 = 1;
            else
            if (ech == 12)
                CapEch12 = 1;
            else
            if (ech == 13)
                CapEch13 = 1;
            else
            if (ech == 14)
                CapEch14 = 1;
            else
            if (ech == 15)
                CapEch15 = 1;
            else
            if (ech == 16)
                CapEch16 = 1;
            else
            if (ech == 17)
                CapEch17 = 1;
            else
            if (ech == 18)
                CapEch18 = 1;
            else
            if (ech == 19)
                CapEch19 = 1;
            else
            if (ech == 20)
                CapEch20 = 1;
        }
        /// <summary>
        /// Cap-4 counterpart of LoadLVEchNonXanh: none below 9, two at 9, one at 10, three at every
        /// level above 10. The frogs are drawn from levearr in the same way.
        /// </summary>
        private void LoadLVEchNonVang()
        {
            int soechcanload = 0;
            if (Level < 9)
                soechcanload = 0;
            else
            if (Level == 9)
                soechcanload = 2;
            else
            if (Level == 10)
                soechcanload = 1;
            else
            if (Level > 10)
                soechcanload = 3;
            // Same draw as the cap-1 loader. ReloadLevel calls only one of the two loaders per
            // level, so a frog never receives both caps in one level.
            int[] kq = NgauNhienTrongMangKhongTrung(levearr, soechcanload);
            for (int i = 0; i < kq.Length; i++)
            {
                LoadEchNonVang(kq[i]);
            }
        }
        /// <summary>
        /// Sets frog ech to cap 4, which the handlers clear in two taps (4 to 3, then 3 to 0).
        /// Values outside 1 to 20 are ignored.
        /// </summary>
        private void LoadEchNonVang(int ech)
        {

            if (ech == 1)
                CapEch1 = 4;
            else
            if (ech == 2)
                CapEch2 = 4;
            else
            if (ech == 3)
                CapEch3 = 4;
            else
            if (ech == 4)
                CapEch4 = 4;
            else
            if (ech == 5)
                CapEch5 = 4;
            else
            if (ech == 6)
                CapEch6 = 4;
            else
            if (ech == 7)
                CapEch7 = 4;
            else
            if (ech == 8)
                CapEch8 = 4;
            else
            if (ech == 9)
                CapEch9 = 4;
            else
            if (ech == 10)
                CapEch10 = 4;
            else
            if (ech == 11)
                CapEch11 = 4;
            else
            if (ech == 12)
                CapEch12 = 4;
            else
            if (ech == 13)
                CapEch13 = 4;
            else
            if (ech == 14)
                CapEch14 = 4;
            else
            if (ech == 15)
                CapEch15 = 4;
            else
            if (ech == 16)
                CapEch16 = 4;
            else
            if (ech == 17)
                CapEch17 = 4;
            else
            if (ech == 18)
                CapEch18 = 4;
            else
            if (ech == 19)
                CapEch19 = 4;
            else
            if (ech == 20)
                CapEch20 = 4;
        }
        /// <summary>
        /// Resets all twenty caps to 0 so that caps from the previous level do not carry over,
        /// since the loaders set only the frogs they draw.
        /// </summary>
        private void LoadEchKhongNon()
        {
            CapEch1 = 0;
            CapEch2 = 0;
            CapEch3 = 0;
            CapEch4 = 0;
            CapEch5 = 0;
            CapEch6 = 0;
            CapEch7 = 0;
            CapEch8 = 0;
            CapEch9 = 0;
            CapEch10 = 0;
            CapEch11 = 0;
            CapEch12 = 0;
            CapEch13 = 0;
            CapEch14 = 0;
            CapEch15 = 0;
            CapEch16 = 0;
            CapEch17 = 0;
            CapEch18 = 0;
            CapEch19 = 0;
            CapEch20 = 0;
        }
        #endregion

        #region Reload Level
        /// <summary>
        /// Moves the board to the next level, and the order matters. Caps are zeroed before the
        /// loaders assign new ones, Level is raised before CheckArrLevel and the loaders read it,
        /// and SetDefautFrogX runs after the caps are set so it draws the new values.
        /// </summary>
        private void ReloadLevel()
        {

            LoadEchKhongNon();
            HiddenFrog();
            DisableFrog();
            // countFrog starts over so that CheckLevel compares the new level's count against its
            // own FrogLevel.
            countFrog = 0;
            // Example: finishing level 4 makes Level 5, so the branch below gives one frog cap 1;
            // finishing level 8 makes Level 9, which gives two frogs cap 4.
            Level++;
            CheckArrLevel(Level);
            // The non-short-circuit & gives the same result as && here, because both operands are
            // plain comparisons. Levels 1 to 4 take neither branch and keep every cap at 0.
            if (Level > 4 & Level < 9)
                LoadLVEchNonXanh();
            else
                if (Level > 8)
                    LoadLVEchNonVang();
            SetDefautFrogX();
            // _timerReloadLevel is started only after the caps and pictures for the new level are
            // in place.
            _timerReloadLevel.Start();
        }

        /// <summary>
        /// Shows the frog layout for Level and sets FrogLevel to the number of frogs shown. Layouts
        /// repeat every nine levels: 1, 10 and 19 share one, 2, 11 and 20 the next, and so on,
        /// while 9 and 18 use a row of frogs 8 to 15. From level 26 on, every level uses the eighth
        /// layout, and a Level below 1 matches no branch and changes nothing. The method only sets
        /// images Visible and relies on HiddenFrog to have collapsed the rest.
        /// </summary>
        private void SetLevel()
        {
               if (Level == 1 || Level == 10 || Level == 19)
            {
                imgEch3.Visibility = Visibility.Visible;
                imgEch4.Visibility = Visibility.Visible;
                imgEch11.Visibility = Visibility.Visible;
                imgEch12.Visibility = Visibility.Visible;
                // In every branch FrogLevel equals the number of images made visible: 4, 6, 8, 9,
                // 10, 12, 14, 15 and 8.
                FrogLevel = 4;
            }
            else if (Level == 2 || Level == 11 || Level == 20)
            {
                imgEch3.Visibility = Visibility.Visible;
                imgEch4.Visibility = Visibility.Visible;
                imgEch5.Visibility = Visibility.Visible;
                imgEch11.Visibility = Visibility.Visible;
                imgEch12.Visibility = Visibility.Visible;
                imgEch13.Visibility = Visibility.Visible;
                FrogLevel = 6;
            }
            else if (Level == 3 || Level == 12 || Level == 21)
            {
                imgEch2.Visibility = Visibility.Visible;
                imgEch3.Visibility = Visibility.Visible;
                imgEch4.Visibility = Visibility.Visible;
                imgEch5.Visibility = Visibility.Visible;
                imgEch10.Visibility = Visibility.Visible;
                imgEch11.Visibility = Visibility.Visible;
                imgEch12.Visibility = Visibility.Visible;
                imgEch13.Visibility = Visibility.Visible;
                FrogLevel = 8;
            }
            else  if (Level == 4 || Level == 13 || Level == 22)
            {
                imgEch3.Visibility = Visibility.Visible;
                imgEch4.Visibility = Visibility.Visible;
                imgEch5.Visibility = Visibility.Visible;
                imgEch11.Visibility = Visibility.Visible;
                imgEch12.Visibility = Visibility.Visible;
                imgEch13.Visibility = Visibility.Visible;
                imgEch17.Visibility = Visibility.Visible;
                imgEch18.Visibility = Visibility.Visible;
                imgEch19.Visibility = Visibility.Visible;
                FrogLevel = 9;
            }
            else  if (Level == 5 || Level == 14 || Level == 23)
            {
                imgEch2.Visibility = Visibility.Visible;
                imgEch3.Visibility = Visibility.Visible;
                imgEch4.Visibility = Visibility.Visible;
                imgEch5.Visibility = Visibility.Visible;
                imgEch6.Visibility = Visibility.Visible;
                imgEch10.Visibility = Visibility.Visible;
                imgEch11.Visibility = Visibility.Visible;
                imgEch12.Visibility = Visibility.Visible;
                imgEch13.Visibility = Visibility.Visible;
                imgEch14.Visibility = Visibility.Visible;
                FrogLevel = 10;
            }
            else  if (Level == 6 || Level == 15 || Level == 24)
            {
                imgEch2.Visibility = Visibility.Visible;
                imgEch3.Visibility = Visibility.Visible;
                imgEch4.Visibility = Visibility.Visible;
                imgEch5.Visibility = Visibility.Visible;
                imgEch10.Visibility = Visibility.Visible;
                imgEch11.Visibility = Visibility.Visible;
                imgEch12.Visibility = Visibility.Visible;
                imgEch13.Visibility = Visibility.Visible;
                imgEch16.Visibility = Visibility.Visible;
                imgEch17.Visibility = Visibility.Visible;
                imgEch18.Visibility = Visibility.Visible;
                imgEch19.Visibility = Visibility.Visible;
                FrogLevel = 12;
            }
            else  if (Level == 7 || Level == 16 || Level == 25)
            {
                imgEch1.Visibility = Visibility.Visible;
                imgEch2.Visibility = Visibility.Visible;
                imgEch3.Visibility = Visibility.Visible;
                imgEch4.Visibility = Visibility.Visible;
                imgEch5.Visibility = Visibility.Visible;
                imgEch6.Visibility = Visibility.Visible;
                imgEch7.Visibility = Visibility.Visible;
                imgEch9.Visibility = Visibility.Visible;
                imgEch10.Visibility = Visibility.Visible;
                imgEch11.Visibility = Visibility.Visible;
                imgEch12.Visibility = Visibility.Visible;
                imgEch13.Visibility = Visibility.Visible;
                imgEch14.Visibility = Visibility.Visible;
                imgEch15.Visibility = Visibility.Visible;
                FrogLevel = 14;
            }
            else if (Level == 8 || Level == 17 || Level >= 26)
            {
                imgEch2.Visibility = Visibility.Visible;
                imgEch3.Visibility = Visibility.Visible;
                imgEch4.Visibility = Visibility.Visible;
                imgEch5.Visibility = Visibility.Visible;
                imgEch6.Visibility = Visibility.Visible;
                imgEch10.Visibility = Visibility.Visible;
                imgEch11.Visibility = Visibility.Visible;
                imgEch12.Visibility = Visibility.Visible;
                imgEch13.Visibility = Visibility.Visible;
                imgEch14.Visibility = Visibility.Visible;
                imgEch16.Visibility = Visibility.Visible;
                imgEch17.Visibility = Visibility.Visible;
                imgEch18.Visibility = Visibility.Visible;
                imgEch19.Visibility = Visibility.Visible;
                imgEch20.Visibility = Visibility.Visible;
                // Fifteen frogs, the largest layout; it also covers every level from 26 upward.
                FrogLevel = 15;
            }
            else if (Level == 9 || Level == 18)
            {
                // Levels 9 and 18 use the only layout without frogs 3 and 4, so frogs 11 and 12
                // are the first-tap timer starters left on screen there.
                imgEch8.Visibility = Visibility.Visible;
                imgEch9.Visibility = Visibility.Visible;
                imgEch10.Visibility = Visibility.Visible;
                imgEch11.Visibility = Visibility.Visible;
                imgEch12.Visibility = Visibility.Visible;
                imgEch13.Visibility = Visibility.Visible;
                imgEch14.Visibility = Visibility.Visible;
                imgEch15.Visibility = Visibility.Visible;
                FrogLevel = 8;
            }
        }
        #endregion

        #region Bắt sự kiện Click ếch
                /// <summary>
                /// Mouse handler for frog 1; frogs 2 to 14 repeat it. It plays benon2 when a cap of
                /// 3 drops to 0 and benon1 for any other decrement, then redraws. At cap 0 the tap
                /// goes to FrogTap(1) and no sound is played here.
                /// </summary>
                private void imgEch1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (CapEch1 > 0)
            {
                if (CapEch1 == 3)
                {
                    CapEch1 -= 3;
                    PlaySoundEF2("audio/benon2.wav");
                }
                else
                {
                    CapEch1--;
                    PlaySoundEF2("audio/benon1.wav");
                }
                // KiemtraEch chooses the picture from the lowered cap together with MauEch1.
                imgEch1.Source = KiemtraEch(CapEch1, MauEch1);
            }
            else FrogTap(1);
        }
        private void imgEch2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (CapEch2 > 0)
            {
                if (CapEch2 == 3)
                {
                    CapEch2 -= 3;
                    PlaySoundEF2("audio/benon2.wav");
                }
                else
                {
                    CapEch2--;
                    PlaySoundEF2("audio/benon1.wav");
                }
                imgEch2.Source = KiemtraEch(CapEch2, MauEch2);
            }
            else FrogTap(2);
        }
        /// <summary>
        /// Frog 3, like frogs 4, 11 and 12, also starts _timerGame on the first tap. These four are
        /// exactly the frogs SetLevel shows at Level 1, so the first tap on that layout always
        /// starts the clock.
        /// </summary>
        private void imgEch3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // GameBegin guards the start, so later taps do not restart _timerGame.
            if (!GameBegin)
            {
                _timerGame.Start();
                GameBegin = true;
            }
            if (CapEch3 > 0)
            {
                if (CapEch3 == 3)
                {
                    CapEch3 -= 3;
                    PlaySoundEF2("audio/benon2.wav");
                }
                else
                {
                    CapEch3--;
                    PlaySoundEF2("audio/benon1.wav");
                }
                imgEch3.Source = KiemtraEch(CapEch3, MauEch3);
            }
            else FrogTap(3);

        }
        /// <summary>
        /// Same first-tap start of _timerGame as frog 3.
        /// </summary>
        private void imgEch4_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!GameBegin)
            {
                _timerGame.Start();
                GameBegin = true;
            }
            if (CapEch4 > 0)
            {
                if (CapEch4 == 3)
                {
                    CapEch4 -= 3;
                    PlaySoundEF2("audio/benon2.wav");
                }
                else
                {
                    CapEch4--;
                    PlaySoundEF2("audio/benon1.wav");
                }
                imgEch4.Source = KiemtraEch(CapEch4, MauEch4);
            }
            else FrogTap(4);
        }
        private void imgEch5_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (CapEch5 > 0)
            {
                if (CapEch5 == 3)
                {
                    CapEch5 -= 3;
                    PlaySoundEF2("audio/benon2.wav");
                }
                else
                {
                    CapEch5--;
                    PlaySoundEF2("audio/benon1.wav");
                }
                imgEch5.Source = KiemtraEch(CapEch5, MauEch5);
            }
            else FrogTap(5);
        }
        private void imgEch6_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (CapEch6 > 0)
            {
                if (CapEch6 == 3)
                {
                    CapEch6 -= 3;
                    PlaySoundEF2("audio/benon2.wav");
                }
                else
                {
                    CapEch6--;
                    PlaySoundEF2("audio/benon1.wav");
                }
                imgEch6.Source = KiemtraEch(CapEch6, MauEch6);
            }
            else FrogTap(6);
        }
        private void imgEch7_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (CapEch7 > 0)
            {
                if (CapEch7 == 3)
                {
                    CapEch7 -= 3;
                    PlaySoundEF2("audio/benon2.wav");
                }
                else
                {
                    CapEch7--;
                    PlaySoundEF2("audio/benon1.wav");
                }
                imgEch7.Source = KiemtraEch(CapEch7, MauEch7);
            }
            else FrogTap(7);
        }
        private void imgEch8_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (CapEch8 > 0)
            {
                if (CapEch8 == 3)
                {
                    CapEch8 -= 3;
                    PlaySoundEF2("audio/benon2.wav");
                }
                else
                {
                    CapEch8--;
                    PlaySoundEF2("audio/benon1.wav");
                }
                imgEch8.Source = KiemtraEch(CapEch8, MauEch8);
            }
            else FrogTap(8);
        }
        private void imgEch9_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (CapEch9 > 0)
            {
                if (CapEch9 == 3)
                {
                    CapEch9 -= 3;
                    PlaySoundEF2("audio/benon2.wav");
                }
                else
                {
                    CapEch9--;
                    PlaySoundEF2("audio/benon1.wav");
                }
                imgEch9.Source = KiemtraEch(CapEch9, MauEch9);
            }
            else FrogTap(9);
        }
        private void imgEch10_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (CapEch10 > 0)
            {
                if (CapEch10 == 3)
                {
                    CapEch10 -= 3;
                    PlaySoundEF2("audio/benon2.wav");
                }
                else
                {
                    CapEch10--;
                    PlaySoundEF2("audio/benon1.wav");
                }
                imgEch10.Source = KiemtraEch(CapEch10, MauEch10);
            }
            else FrogTap(10);
        }
        /// <summary>
        /// Frog 11 also starts _timerGame on the first tap. It and frog 12 are the starters that
        /// stay visible in the levels 9 and 18 layout.
        /// </summary>
        private void imgEch11_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!GameBegin)
            {
                _timerGame.Start();
                GameBegin = true;
            }
            if (CapEch11 > 0)
            {
                if (CapEch11 == 3)
                {
                    CapEch11 -= 3;
                    PlaySoundEF2("audio/benon2.wav");
                }
                else
                {
                    CapEch11--;
                    PlaySoundEF2("audio/benon1.wav");
                }
                imgEch11.Source = KiemtraEch(CapEch11, MauEch11);
            }
            else FrogTap(11);
        }
        /// <summary>
        /// Same first-tap start of _timerGame as frog 11.
        /// </summary>
        private void imgEch12_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!GameBegin)
            {
                _timerGame.Start();
                GameBegin = true;
            }
            if (CapEch12 > 0)
            {
                if (CapEch12 == 3)
                {
                    CapEch12 -= 3;
                    PlaySoundEF2("audio/benon2.wav");
                }
                else
                {
                    CapEch12--;
                    PlaySoundEF2("audio/benon1.wav");
                }
                imgEch12.Source = KiemtraEch(CapEch12, MauEch12);
            }
            else FrogTap(12);
        }
        private void imgEch13_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (CapEch13 > 0)
            {
                if (CapEch13 == 3)
                {
                    CapEch13 -= 3;
                    PlaySoundEF2("audio/benon2.wav");
                }
                else
                {
                    CapEch13--;
                    PlaySoundEF2("audio/benon1.wav");
                }
                imgEch13.Source = KiemtraEch(CapEch13, MauEch13);
            }
            else FrogTap(13);
        }
        /// <summary>
        /// Handler for frog 14, with no timer start and the same cap and sound rules as frog 1.
        /// </summary>
        private void imgEch14_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (CapEch14 > 0)
            {
                if (CapEch14 == 3)
                {
                    CapEch14 -= 3;
                    PlaySoundEF2("audio/benon2.wav");
                }
                else
                {
                    CapEch14--;
                    PlaySoundEF2("audio/benon1.wav");
                }
                imgEch14.Source = KiemtraEch(CapEch14, MauEch14);
            }
            else FrogTap(14);
        }
        #endregion
    }
}
