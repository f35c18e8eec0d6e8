#if AD
#define DEBUG_AGENT
#endif
using System;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using System.Windows.Resources;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework;
using Microsoft.Phone.Tasks;
using System.Net.NetworkInformation;
#if AD
using Microsoft.Advertising.Mobile.UI;
#endif
namespace TapTheFrog
{
    public partial class Game2 : PhoneApplicationPage
    {
        private void _timerNewLevelUnlock_Tick(object sender, EventArgs e)
        {
            if (imgNewLevelUnLock.Margin.Left < 1100)
            {
                countNewUnLock++;
                if (countNewUnLock > 18) countNewUnLock = 1;
                imgNewLevelUnLock.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_bangmokhoa" + countNewUnLock + ".png", UriKind.Relative));
                imgNewLevelUnLock.Margin = new Thickness(imgNewLevelUnLock.Margin.Left + 3, imgNewLevelUnLock.Margin.Top, imgNewLevelUnLock.Margin.Right, imgNewLevelUnLock.Margin.Bottom);
            }
            else
            {
                _timerNewLevelUnlock.Stop();
            }

        }
        private void _timerLoadSmile_Tick(object sender, EventArgs e)
        {
            if (RandomNumber(0, 3) != 1)
            {
                int frog = levearr[RandomNumber(0, levearr.Length)];

                if (frog == 1 && imgEch1.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange1.Start();
                }
                else if (frog == 2 && imgEch2.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange2.Start();
                }
                else if (frog == 3 && imgEch3.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange3.Start();
                }
                else if (frog == 4 && imgEch4.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange4.Start();
                }
                else if (frog == 5 && imgEch5.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange5.Start();
                }
                else if (frog == 6 && imgEch6.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange6.Start();
                }
                else if (frog == 7 && imgEch7.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange7.Start();
                }
                else if (frog == 8 && imgEch8.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange8.Start();
                }
                else if (frog == 9 && imgEch9.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange9.Start();
                }
                else if (frog == 10 && imgEch10.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange10.Start();
                }
                else if (frog == 11 && imgEch11.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange11.Start();
                }
                else if (frog == 12 && imgEch12.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange12.Start();
                }
                else if (frog == 13 && imgEch13.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange13.Start();
                }
                else if (frog == 14 && imgEch14.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange14.Start();
                }
                else if (frog == 15 && imgEch15.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange15.Start();
                }
                else if (frog == 16 && imgEch16.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange16.Start();
                }
                else if (frog == 17 && imgEch17.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange17.Start();
                }
                else if (frog == 18 && imgEch18.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange18.Start();
                }
                else if (frog == 19 && imgEch19.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange19.Start();
                }
                else if (frog == 20 && imgEch20.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange20.Start();
                }
                else if (frog == 21 && imgEch21.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange21.Start();
                }
                else if (frog == 22 && imgEch22.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange22.Start();
                }

                else if (frog == 23 && imgEch23.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange23.Start();
                }

                else if (frog == 24 && imgEch24.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange24.Start();
                }
                else if (frog == 25 && imgEch25.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange25.Start();
                }
                else if (frog == 26 && imgEch26.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange26.Start();
                }
                else if (frog == 27 && imgEch27.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange27.Start();
                }
                else if (frog == 28 && imgEch28.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange28.Start();
                }
                else if (frog == 29 && imgEch29.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange29.Start();
                }
                else if (frog == 30 && imgEch30.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange30.Start();
                }
                else if (frog == 31 && imgEch31.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange31.Start();
                }
                else if (frog == 32 && imgEch32.IsHitTestVisible == true)
                {
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                    _timerFrogChange32.Start();
                }
            }
        }
        private void _timerFrogChange1_Tick(object sender, EventArgs e)
        {
            countFrogChange1++;
            if (countFrogChange1 > 20)
            {
                _timerFrogChange1.Stop();
                imgEch1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[1]) + "1.png", UriKind.Relative));
                countFrogChange1 = 0;
            }
            else
            {
                imgEch1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[1]) + countFrogChange1 + ".png", UriKind.Relative));
            }
        }


        private void _timerFrogChange2_Tick(object sender, EventArgs e)
        {
            countFrogChange2++;
            if (countFrogChange2 > 20)
            {
                _timerFrogChange2.Stop();
                imgEch2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[2]) + "1.png", UriKind.Relative));
                countFrogChange2 = 0;
            }
            else
            {
                imgEch2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[2]) + countFrogChange2 + ".png", UriKind.Relative));
            }
        }


        private void _timerFrogChange3_Tick(object sender, EventArgs e)
        {
            countFrogChange3++;
            if (countFrogChange3 > 20)
            {
                _timerFrogChange3.Stop();
                imgEch3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[3]) + "1.png", UriKind.Relative));
                countFrogChange3 = 0;
            }
            else
            {
                imgEch3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[3]) + countFrogChange3 + ".png", UriKind.Relative));
            }
        }

        private void _timerFrogChange4_Tick(object sender, EventArgs e)
        {
            countFrogChange4++;
            if (countFrogChange4 > 20)
            {
                _timerFrogChange4.Stop();
                imgEch4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[4]) + "1.png", UriKind.Relative));
                countFrogChange4 = 0;
            }
            else
            {
                imgEch4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[4]) + countFrogChange4 + ".png", UriKind.Relative));
            }
        }

        private void _timerFrogChange5_Tick(object sender, EventArgs e)
        {
            countFrogChange5++;
            if (countFrogChange5 > 20)
            {
                _timerFrogChange5.Stop();
                imgEch5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[5]) + "1.png", UriKind.Relative));
                countFrogChange5 = 0;
            }
            else
            {
                imgEch5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[5]) + countFrogChange5 + ".png", UriKind.Relative));
            }
        }

        private void _timerFrogChange6_Tick(object sender, EventArgs e)
        {
            countFrogChange6++;
            if (countFrogChange6 > 20)
            {
                _timerFrogChange6.Stop();
                imgEch6.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[6]) + "1.png", UriKind.Relative));
                countFrogChange6 = 0;
            }
            else
            {
                imgEch6.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[6]) + countFrogChange6 + ".png", UriKind.Relative));
            }
        }

        private void _timerFrogChange7_Tick(object sender, EventArgs e)
        {
            countFrogChange7++;
            if (countFrogChange7 > 20)
            {
                _timerFrogChange7.Stop();
                imgEch7.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[7]) + "1.png", UriKind.Relative));
                countFrogChange7 = 0;
            }
            else
            {
                imgEch7.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[7]) + countFrogChange7 + ".png", UriKind.Relative));
            }
        }

        private void _timerFrogChange8_Tick(object sender, EventArgs e)
        {
            countFrogChange8++;
            if (countFrogChange8 > 20)
            {
                _timerFrogChange8.Stop();
                imgEch8.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[8]) + "1.png", UriKind.Relative));
                countFrogChange8 = 0;
            }
            else
            {
                imgEch8.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[8]) + countFrogChange8 + ".png", UriKind.Relative));
            }
        }

        private void _timerFrogChange9_Tick(object sender, EventArgs e)
        {
            countFrogChange9++;
            if (countFrogChange9 > 20)
            {
                _timerFrogChange9.Stop();
                imgEch9.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[9]) + "1.png", UriKind.Relative));
                countFrogChange9 = 0;
            }
            else
            {
                imgEch9.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[9]) + countFrogChange9 + ".png", UriKind.Relative));
            }
        }

        private void _timerFrogChange10_Tick(object sender, EventArgs e)
        {
            countFrogChange10++;
            if (countFrogChange10 > 20)
            {
                _timerFrogChange10.Stop();
                imgEch10.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[10]) + "1.png", UriKind.Relative));
                countFrogChange10 = 0;
            }
            else
            {
                imgEch10.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[10]) + countFrogChange10 + ".png", UriKind.Relative));
            }
        }

        private void _timerFrogChange11_Tick(object sender, EventArgs e)
        {
            countFrogChange11++;
            if (countFrogChange11 > 20)
            {
                _timerFrogChange11.Stop();
                imgEch11.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[11]) + "1.png", UriKind.Relative));
                countFrogChange11 = 0;
            }
            else
            {
                imgEch11.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[11]) + countFrogChange11 + ".png", UriKind.Relative));
            }
        }

        private void _timerFrogChange12_Tick(object sender, EventArgs e)
        {
            countFrogChange12++;
            if (countFrogChange12 > 20)
            {
                _timerFrogChange12.Stop();
                imgEch12.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[12]) + "1.png", UriKind.Relative));
                countFrogChange12 = 0;
            }
            else
            {
                imgEch12.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[12]) + countFrogChange12 + ".png", UriKind.Relative));
            }
        }

        private void _timerFrogChange13_Tick(object sender, EventArgs e)
        {
            countFrogChange13++;
            if (countFrogChange13 > 20)
            {
                _timerFrogChange13.Stop();
                imgEch13.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[13]) + "1.png", UriKind.Relative));
                countFrogChange13 = 0;
            }
            else
            {
                imgEch13.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[13]) + countFrogChange13 + ".png", UriKind.Relative));
            }
        }

        private void _timerFrogChange14_Tick(object sender, EventArgs e)
        {
            countFrogChange14++;
            if (countFrogChange14 > 20)
            {
                _timerFrogChange14.Stop();
                imgEch14.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[14]) + "1.png", UriKind.Relative));
                countFrogChange14 = 0;
            }
            else
            {
                imgEch14.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[14]) + countFrogChange14 + ".png", UriKind.Relative));
            }
        }

        private void _timerFrogChange15_Tick(object sender, EventArgs e)
        {
            countFrogChange15++;
            if (countFrogChange15 > 20)
            {
                _timerFrogChange15.Stop();
                imgEch15.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[15]) + "1.png", UriKind.Relative));
                countFrogChange15 = 0;
            }
            else
            {
                imgEch15.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[15]) + countFrogChange15 + ".png", UriKind.Relative));
            }
        }

        private void _timerFrogChange16_Tick(object sender, EventArgs e)
        {
            countFrogChange16++;
            if (countFrogChange16 > 20)
            {
                _timerFrogChange16.Stop();
                imgEch16.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[16]) + "1.png", UriKind.Relative));
                countFrogChange16 = 0;
            }
            else
            {
                imgEch16.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[16]) + countFrogChange16 + ".png", UriKind.Relative));
            }
        }

        private void _timerFrogChange17_Tick(object sender, EventArgs e)
        {
            countFrogChange17++;
            if (countFrogChange17 > 20)
            {
                _timerFrogChange17.Stop();
                imgEch17.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[17]) + "1.png", UriKind.Relative));
                countFrogChange17 = 0;
            }
            else
            {
                imgEch17.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[17]) + countFrogChange17 + ".png", UriKind.Relative));
            }
        }

        private void _timerFrogChange18_Tick(object sender, EventArgs e)
        {
            countFrogChange18++;
            if (countFrogChange18 > 20)
            {
                _timerFrogChange18.Stop();
                imgEch18.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[18]) + "1.png", UriKind.Relative));
                countFrogChange18 = 0;
            }
            else
            {
                imgEch18.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[18]) + countFrogChange18 + ".png", UriKind.Relative));
            }
        }

        private void _timerFrogChange19_Tick(object sender, EventArgs e)
        {
            countFrogChange19++;
            if (countFrogChange19 > 20)
            {
                _timerFrogChange19.Stop();
                imgEch19.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[19]) + "1.png", UriKind.Relative));
                countFrogChange19 = 0;
            }
            else
            {
                imgEch19.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[19]) + countFrogChange19 + ".png", UriKind.Relative));
            }
        }

        private void _timerFrogChange20_Tick(object sender, EventArgs e)
        {
            countFrogChange20++;
            if (countFrogChange20 > 20)
            {
                _timerFrogChange20.Stop();
                imgEch20.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[20]) + "1.png", UriKind.Relative));
                countFrogChange20 = 0;
            }
            else
            {
                imgEch20.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[20]) + countFrogChange20 + ".png", UriKind.Relative));
            }
        }

        private void _timerFrogChange21_Tick(object sender, EventArgs e)
        {
            countFrogChange21++;
            if (countFrogChange21 > 20)
            {
                _timerFrogChange21.Stop();
                imgEch21.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[21]) + "1.png", UriKind.Relative));
                countFrogChange21 = 0;
            }
            else
            {
                imgEch21.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[21]) + countFrogChange21 + ".png", UriKind.Relative));
            }
        }

        private void _timerFrogChange22_Tick(object sender, EventArgs e)
        {
            countFrogChange22++;
            if (countFrogChange22 > 20)
            {
                _timerFrogChange22.Stop();
                imgEch22.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[22]) + "1.png", UriKind.Relative));
                countFrogChange22 = 0;
            }
            else
            {
                imgEch22.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[22]) + countFrogChange22 + ".png", UriKind.Relative));
            }
        }

        private void _timerFrogChange23_Tick(object sender, EventArgs e)
        {
            countFrogChange23++;
            if (countFrogChange23 > 20)
            {
                _timerFrogChange23.Stop();
                imgEch23.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[23]) + "1.png", UriKind.Relative));
                countFrogChange23 = 0;
            }
            else
            {
                imgEch23.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(VLEch[23]) + countFrogChange23 + ".png", UriKind.Relative));
            }
        }
    }
}
