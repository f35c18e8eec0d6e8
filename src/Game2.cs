using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Resources;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Phone.Shell;

namespace TapTheFrog
{
    public partial class Game2 : PhoneApplicationPage
    {
        /// <summary>
        /// Steps tile 24 through its colour-change frames. The counter is raised before the check,
        /// so ticks 1 to 20 show frames 1 to 20. Tick 21 stops the timer and rests the tile on
        /// frame 1. With 21 ticks per run, the total time is 21 times the timer interval.
        /// </summary>
        private void _timerFrogChange24_Tick(object sender, EventArgs e)
        {
            countFrogChange24++;
            // Frames run from 1 to 20 and there is no frame 0, because the counter is already 1 on
            // the first tick. Each colour from GetFileNameColor needs files 1.png to 20.png.
            // Raising this bound means adding higher-numbered frames.
            if (countFrogChange24 > 20)
            {
                _timerFrogChange24.Stop();
                // The tile rests on frame 1, which is also the first frame of the run. The colour
                // is read again here, so a change to VLEch[24] during the run is picked up.
                imgEch24.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[24]) + "1.png", UriKind.Relative));
                // The reset comes after Stop. The next Start then begins at frame 1, and the next
                // run is not ended at once by a count still above 20.
                countFrogChange24 = 0;
            }
            else
            {
                // The frame number is added straight onto the colour prefix. For example, a prefix
                // "x" on tick 7 gives "x7.png". The prefix must not end in a digit, or the numbers
                // would run together.
                imgEch24.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                            GetFileNameColor(VLEch[24]) + countFrogChange24 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Same steps as the tile 24 handler, for tile 25 and its own counter. The twenty-one ticks
        /// and the frame-1 rest must stay matched across all these handlers.
        /// </summary>
        private void _timerFrogChange25_Tick(object sender, EventArgs e)
        {
            countFrogChange25++;
            if (countFrogChange25 > 20)
            {
                _timerFrogChange25.Stop();
                imgEch25.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[25]) + "1.png", UriKind.Relative));
                countFrogChange25 = 0;
            }
            else
            {
                imgEch25.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                            GetFileNameColor(VLEch[25]) + countFrogChange25 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Same steps as the tile 24 handler, for tile 26, using VLEch[26] and imgEch26.
        /// </summary>
        private void _timerFrogChange26_Tick(object sender, EventArgs e)
        {
            countFrogChange26++;
            if (countFrogChange26 > 20)
            {
                _timerFrogChange26.Stop();
                imgEch26.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[26]) + "1.png", UriKind.Relative));
                countFrogChange26 = 0;
            }
            else
            {
                imgEch26.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                            GetFileNameColor(VLEch[26]) + countFrogChange26 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Same steps as the tile 24 handler, for tile 27, using VLEch[27] and imgEch27.
        /// </summary>
        private void _timerFrogChange27_Tick(object sender, EventArgs e)
        {
            countFrogChange27++;
            if (countFrogChange27 > 20)
            {
                _timerFrogChange27.Stop();
                imgEch27.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[27]) + "1.png", UriKind.Relative));
                countFrogChange27 = 0;
            }
            else
            {
                imgEch27.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                            GetFileNameColor(VLEch[27]) + countFrogChange27 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Same steps as the tile 24 handler, for tile 28, using VLEch[28] and imgEch28.
        /// </summary>
        private void _timerFrogChange28_Tick(object sender, EventArgs e)
        {
            countFrogChange28++;
            if (countFrogChange28 > 20)
            {
                _timerFrogChange28.Stop();
                imgEch28.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[28]) + "1.png", UriKind.Relative));
                countFrogChange28 = 0;
            }
            else
            {
                imgEch28.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                            GetFileNameColor(VLEch[28]) + countFrogChange28 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Same steps as the tile 24 handler, for tile 29, using VLEch[29] and imgEch29.
        /// </summary>
        private void _timerFrogChange29_Tick(object sender, EventArgs e)
        {
            countFrogChange29++;
            if (countFrogChange29 > 20)
            {
                _timerFrogChange29.Stop();
                imgEch29.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[29]) + "1.png", UriKind.Relative));
                countFrogChange29 = 0;
            }
            else
            {
                imgEch29.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                            GetFileNameColor(VLEch[29]) + countFrogChange29 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Same steps as the tile 24 handler, for tile 30, using VLEch[30] and imgEch30.
        /// </summary>
        private void _timerFrogChange30_Tick(object sender, EventArgs e)
        {
            countFrogChange30++;
            if (countFrogChange30 > 20)
            {
                _timerFrogChange30.Stop();
                imgEch30.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[30]) + "1.png", UriKind.Relative));
                countFrogChange30 = 0;
            }
            else
            {
                imgEch30.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                            GetFileNameColor(VLEch[30]) + countFrogChange30 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Same steps as the tile 24 handler, for tile 31, using VLEch[31] and imgEch31.
        /// </summary>
        private void _timerFrogChange31_Tick(object sender, EventArgs e)
        {
            countFrogChange31++;
            if (countFrogChange31 > 20)
            {
                _timerFrogChange31.Stop();
                imgEch31.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[31]) + "1.png", UriKind.Relative));
                countFrogChange31 = 0;
            }
            else
            {
                imgEch31.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                            GetFileNameColor(VLEch[31]) + countFrogChange31 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Same steps as the tile 24 handler, for tile 32, using VLEch[32] and imgEch32. Each tile
        /// has its own counter and timer, so several tiles can animate at once without sharing
        /// state.
        /// </summary>
        private void _timerFrogChange32_Tick(object sender, EventArgs e)
        {
            countFrogChange32++;
            if (countFrogChange32 > 20)
            {
                _timerFrogChange32.Stop();
                imgEch32.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[32]) + "1.png", UriKind.Relative));
                countFrogChange32 = 0;
            }
            else
            {
                imgEch32.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                            GetFileNameColor(VLEch[32]) + countFrogChange32 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Runs one burst on tile 1. A tick raises the counter first, so it reads 1 to 10. Ticks
        /// 1–4 and 6–9 set a background frame. Tick 5 resets the tile image instead. Tick 10 clears
        /// the background and ends the run. That makes nine visible steps over ten ticks.
        /// </summary>
        private void _timerFrogBum1_Tick(object sender, EventArgs e)
        {
            countFrogBum1++;
            // Greater than 9 means the tenth tick ends the burst. Moving this bound changes which
            // frame numbers are requested, so matching cl_ files must exist.
            if (countFrogBum1 > 9)
            {
                // The counter goes back to 0 so the next Start begins again at tick 1. Without
                // this, the next run would jump straight to the end branch and show no burst.
                countFrogBum1 = 0;
                _timerFrogBum1.Stop();
                // The background is cleared by loading null.png, not by setting Source to null.
                // The file must stay in the Images folder.
                imgBgEch1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                // The tile image is set back to frame 1 again here. This covers a colour change in
                // VLEch[1] after tick 5, so the tile rests on the right colour.
                imgEch1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[1]) + "1.png", UriKind.Relative));
            }
            else
            {
                // Tick 5 puts the tile's own image back to frame 1, partway through the burst. The
                // background is not touched on this tick, so frame 4 stays showing for one more
                // tick. No frame 5 is ever loaded, so none has to exist.
                if (countFrogBum1 == 5)
                    imgEch1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[1]) + "1.png", UriKind.Relative));
                else
                    imgBgEch1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[1] + "_" + countFrogBum1 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Same burst as tile 1, for tile 2. Tick 5 resets the tile image, and tick 10 clears the
        /// background and stops the timer.
        /// </summary>
        private void _timerFrogBum2_Tick(object sender, EventArgs e)
        {
            countFrogBum2++;
            if (countFrogBum2 > 9)
            {
                countFrogBum2 = 0;
                _timerFrogBum2.Stop();
                imgBgEch2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[2]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum2 == 5)
                    imgEch2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[2]) + "1.png", UriKind.Relative));
                else
                    imgBgEch2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[2] + "_" + countFrogBum2 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Same burst as tile 1, for tile 3, reading VLEch[3] for both the background frames and
        /// the resting frame.
        /// </summary>
        private void _timerFrogBum3_Tick(object sender, EventArgs e)
        {
            countFrogBum3++;
            if (countFrogBum3 > 9)
            {
                countFrogBum3 = 0;
                _timerFrogBum3.Stop();
                imgBgEch3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[3]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum3 == 5)
                    imgEch3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[3]) + "1.png", UriKind.Relative));
                else
                    imgBgEch3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[3] + "_" + countFrogBum3 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Same burst as tile 1, for tile 4, using imgBgEch4 and imgEch4.
        /// </summary>
        private void _timerFrogBum4_Tick(object sender, EventArgs e)
        {
            countFrogBum4++;
            if (countFrogBum4 > 9)
            {
                countFrogBum4 = 0;
                _timerFrogBum4.Stop();
                imgBgEch4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[4]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum4 == 5)
                    imgEch4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[4]) + "1.png", UriKind.Relative));
                else
                    imgBgEch4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[4] + "_" + countFrogBum4 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Same burst as tile 1, for tile 5. Here the counter value 5 is a tick number, not the
        /// tile index.
        /// </summary>
        private void _timerFrogBum5_Tick(object sender, EventArgs e)
        {
            countFrogBum5++;
            if (countFrogBum5 > 9)
            {
                countFrogBum5 = 0;
                _timerFrogBum5.Stop();
                imgBgEch5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[5]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum5 == 5)
                    imgEch5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[5]) + "1.png", UriKind.Relative));
                else
                    imgBgEch5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[5] + "_" + countFrogBum5 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Same burst as tile 1, for tile 6, using imgBgEch6 and imgEch6.
        /// </summary>
        private void _timerFrogBum6_Tick(object sender, EventArgs e)
        {
            countFrogBum6++;
            if (countFrogBum6 > 9)
            {
                countFrogBum6 = 0;
                _timerFrogBum6.Stop();
                imgBgEch6.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch6.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[6]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum6 == 5)
                    imgEch6.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[6]) + "1.png", UriKind.Relative));
                else
                    imgBgEch6.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[6] + "_" + countFrogBum6 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Same burst as tile 1, for tile 7, using imgBgEch7 and imgEch7.
        /// </summary>
        private void _timerFrogBum7_Tick(object sender, EventArgs e)
        {
            countFrogBum7++;
            if (countFrogBum7 > 9)
            {
                countFrogBum7 = 0;
                _timerFrogBum7.Stop();
                imgBgEch7.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch7.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[7]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum7 == 5)
                    imgEch7.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[7]) + "1.png", UriKind.Relative));
                else
                    imgBgEch7.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[7] + "_" + countFrogBum7 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Same burst as tile 1, for tile 8, using imgBgEch8 and imgEch8.
        /// </summary>
        private void _timerFrogBum8_Tick(object sender, EventArgs e)
        {
            countFrogBum8++;
            if (countFrogBum8 > 9)
            {
                countFrogBum8 = 0;
                _timerFrogBum8.Stop();
                imgBgEch8.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch8.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[8]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum8 == 5)
                    imgEch8.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[8]) + "1.png", UriKind.Relative));
                else
                    imgBgEch8.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[8] + "_" + countFrogBum8 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Same burst as tile 1, for tile 9. The tick bound of 9 is unrelated to the tile index.
        /// </summary>
        private void _timerFrogBum9_Tick(object sender, EventArgs e)
        {
            countFrogBum9++;
            if (countFrogBum9 > 9)
            {
                countFrogBum9 = 0;
                _timerFrogBum9.Stop();
                imgBgEch9.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch9.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[9]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum9 == 5)
                    imgEch9.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[9]) + "1.png", UriKind.Relative));
                else
                    imgBgEch9.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[9] + "_" + countFrogBum9 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Same burst as tile 1, for tile 10, using imgBgEch10 and imgEch10.
        /// </summary>
        private void _timerFrogBum10_Tick(object sender, EventArgs e)
        {
            countFrogBum10++;
            if (countFrogBum10 > 9)
            {
                countFrogBum10 = 0;
                _timerFrogBum10.Stop();
                imgBgEch10.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch10.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[10]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum10 == 5)
                    imgEch10.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[10]) + "1.png", UriKind.Relative));
                else
                    imgBgEch10.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[10] + "_" + countFrogBum10 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Same burst as tile 1, for tile 11, using imgBgEch11 and imgEch11.
        /// </summary>
        private void _timerFrogBum11_Tick(object sender, EventArgs e)
        {
            countFrogBum11++;
            if (countFrogBum11 > 9)
            {
                countFrogBum11 = 0;
                _timerFrogBum11.Stop();
                imgBgEch11.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch11.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[11]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum11 == 5)
                    imgEch11.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[11]) + "1.png", UriKind.Relative));
                else
                    imgBgEch11.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[11] + "_" + countFrogBum11 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Same burst as tile 1, for tile 12, using imgBgEch12 and imgEch12.
        /// </summary>
        private void _timerFrogBum12_Tick(object sender, EventArgs e)
        {
            countFrogBum12++;
            if (countFrogBum12 > 9)
            {
                countFrogBum12 = 0;
                _timerFrogBum12.Stop();
                imgBgEch12.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch12.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[12]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum12 == 5)
                    imgEch12.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[12]) + "1.png", UriKind.Relative));
                else
                    imgBgEch12.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[12] + "_" + countFrogBum12 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Same burst as tile 1, for tile 13, using imgBgEch13 and imgEch13.
        /// </summary>
        private void _timerFrogBum13_Tick(object sender, EventArgs e)
        {
            countFrogBum13++;
            if (countFrogBum13 > 9)
            {
                countFrogBum13 = 0;
                _timerFrogBum13.Stop();
                imgBgEch13.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch13.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[13]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum13 == 5)
                    imgEch13.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[13]) + "1.png", UriKind.Relative));
                else
                    imgBgEch13.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[13] + "_" + countFrogBum13 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Same burst as tile 1, for tile 14, using imgBgEch14 and imgEch14.
        /// </summary>
        private void _timerFrogBum14_Tick(object sender, EventArgs e)
        {
            countFrogBum14++;
            if (countFrogBum14 > 9)
            {
                countFrogBum14 = 0;
                _timerFrogBum14.Stop();
                imgBgEch14.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch14.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[14]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum14 == 5)
                    imgEch14.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[14]) + "1.png", UriKind.Relative));
                else
                    imgBgEch14.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[14] + "_" + countFrogBum14 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Same burst as tile 1, for tile 15, using imgBgEch15 and imgEch15.
        /// </summary>
        private void _timerFrogBum15_Tick(object sender, EventArgs e)
        {
            countFrogBum15++;
            if (countFrogBum15 > 9)
            {
                countFrogBum15 = 0;
                _timerFrogBum15.Stop();
                imgBgEch15.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch15.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[15]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum15 == 5)
                    imgEch15.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[15]) + "1.png", UriKind.Relative));
                else
                    imgBgEch15.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[15] + "_" + countFrogBum15 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Same burst as tile 1, for tile 16, using imgBgEch16 and imgEch16. A change to the tick
        /// layout must be made in every burst handler, or tiles will drift out of step.
        /// </summary>
        private void _timerFrogBum16_Tick(object sender, EventArgs e)
        {
            countFrogBum16++;
            if (countFrogBum16 > 9)
            {
                countFrogBum16 = 0;
                _timerFrogBum16.Stop();
                imgBgEch16.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch16.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[16]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum16 == 5)
                    imgEch16.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[16]) + "1.png", UriKind.Relative));
                else
                    imgBgEch16.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[16] + "_" + countFrogBum16 + ".png", UriKind.Relative));
            }
        }

    }
}
