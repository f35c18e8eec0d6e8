/*
 * Runs a two-player, timed sumo round on one page. Each player taps their own frog image, and the
 * tap handlers move the two frog grids by changing their margins and keep a tap balance in
 * TapFrogA and TapFrogB. A 100 ms game timer counts a 20-second clock down; when it reaches zero,
 * it compares the balances and shows the red, blue or draw panel. If a balance falls to -6 first,
 * the pushed frog is spun and a knockout timer slides it away before the same comparison runs. Eye
 * timers pick random blink sequences, which a second pair of 20 ms timers steps through frame by
 * frame. Khoitaolaigiatri resets all of this state on load and on every replay, and StopPage ends
 * timers and sound before each navigation back.
 */
using System; using System.Net; using System.Windows; using System.Windows.Controls; using System.Windows.Documents; using System.Windows.Ink; using System.Windows.Input; using System.Windows.Media; using System.Windows.Media.Animation; using System.Windows.Shapes; using Microsoft.Phone.Controls;
using System.IO;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Devices;
using System.Threading;
using System.Windows.Threading;
using System.Windows.Media.Imaging;
namespace TapTheFrog
{
    public partial class Game6 : PhoneApplicationPage
    {
        /// <summary>
        /// Three sound and instance pairs. Each PlaySound method reloads its file and overwrites
        /// its own pair on every call, so a field holds only the most recently loaded effect. The
        /// EF pair carries the looping music, the EF2 pair the one-shot sounds, and the EF3 pair
        /// whatever PlaySoundEF3 is given.
        /// </summary>
        SoundEffect ambienceSoundEF;
        SoundEffectInstance ambienceInstanceEF;
        SoundEffect ambienceSoundEF2;
        SoundEffectInstance ambienceInstanceEF2;
        SoundEffect ambienceSoundEF3;
        SoundEffectInstance ambienceInstanceEF3;
        /// <summary>
        /// Entries 0 to 3 fill the A and B copies of pause menu items 1 to 4 in LoadLang, so both
        /// language arrays must keep the same order.
        /// </summary>
        string[] vi_Text_Menu = new string[] { "Tiếp tục", "Chơi lại", "Chọn màn chơi", "Quay lại" };
        string[] en_Text_Menu = new string[] { "Countinue", "Restart level", "Choose level", "Main menu" };
        string vi_Help = "Chế độ 2 người chơi\nChạm vào chú ếch của bạn càng nhanh càng tốt.\nCố gắng ném đối thủ của bạn ra khỏi vòng tròn.";
        string en_Help = "Two player mode.\nTap your frog as fast as you can.\nTry to throw your opponent out of the ring.";
        /// <summary>
        /// Entry 0 goes to both red win texts, entry 1 to both blue win texts and entry 2 to both
        /// draw texts.
        /// </summary>
        string[] vi_Win = new string[] { "Ếch đỏ thắng!", "Ếch xanh thắng!", "Hòa!" };
        string[] en_Win = new string[] { "Red wins!", "Blue wins!", "Draw!" };
        /// <summary>
        /// The knockout timers tick every 20 ms and slide a beaten frog away. The eye timers choose
        /// a blink every 1000 or 1100 ms, and the eye-sumo timers step its frames every 20 ms. The
        /// game timer ticks every 100 ms and drives the clock.
        /// </summary>
        DispatcherTimer _timerKnockout1 = new DispatcherTimer();
        DispatcherTimer _timerKnockout2 = new DispatcherTimer();
        DispatcherTimer _timerEye1 = new DispatcherTimer();
        DispatcherTimer _timerEye2 = new DispatcherTimer();
        DispatcherTimer _timerEyeSumo1 = new DispatcherTimer();
        DispatcherTimer _timerEyeSumo2 = new DispatcherTimer();
        DispatcherTimer _timerGame = new DispatcherTimer();
        /// <summary>
        /// Storyboards for the knockout spin. Khoitaolaigiatri replaces both with new empty ones on
        /// each reset, so a spin after a reset adds its animation to a fresh storyboard.
        /// </summary>
        Storyboard MyStory1;
        Storyboard MyStory2;
        /// <summary>
        /// Tick counters for the knockout slides. They rise from 1 to 25 and go back to 0 when the
        /// slide ends or when the round is reset.
        /// </summary>
        int countKnockout2 = 0;
        int countKnockout1 = 0;
        /// <summary>
        /// Frame counter, last frame number and image set for frog 1's current blink. The matching
        /// fields for frog 2 follow.
        /// </summary>
        int countEyeSumo1 = 0;
        int maxEye1 = 6;
        int EyeType1 = 1;
        int countEyeSumo2 = 0;
        int maxEye2 = 6;
        int EyeType2 = 1;
        /// <summary>
        /// Tap balances of frog 1 and frog 2. A free step adds 1 to the tapper, and a push adds 1
        /// to the tapper and takes 1 from the other. A balance of -6 knocks that frog out, and the
        /// larger balance wins when the round ends.
        /// </summary>
        double TapFrogA = 0;
        double TapFrogB = 0;
        VibrateController vc = VibrateController.Default;
        /// <summary>
        /// Only wires handlers and intervals. No timer starts here; Khoitaolaigiatri and the tick
        /// handlers start them.
        /// </summary>
        public Game6()
        {
            InitializeComponent();
            _timerKnockout2.Tick += new EventHandler(_timerKnockout2_Tick);
            _timerKnockout2.Interval = TimeSpan.FromMilliseconds(20);
            _timerKnockout1.Tick += new EventHandler(_timerKnockout1_Tick);
            _timerKnockout1.Interval = TimeSpan.FromMilliseconds(20);
            _timerEye2.Tick += new EventHandler(_timerEye2_Tick);
            _timerEye2.Interval = TimeSpan.FromMilliseconds(1100);
            _timerEye1.Tick += new EventHandler(_timerEye1_Tick);
            _timerEye1.Interval = TimeSpan.FromMilliseconds(1000);
            _timerEyeSumo2.Tick += new EventHandler(_timerEyeSumo2_Tick);
            _timerEyeSumo2.Interval = TimeSpan.FromMilliseconds(20);
            _timerEyeSumo1.Tick += new EventHandler(_timerEyeSumo1_Tick);
            _timerEyeSumo1.Interval = TimeSpan.FromMilliseconds(20);
            _timerGame.Tick += new EventHandler(_timerGame_Tick);
            _timerGame.Interval = TimeSpan.FromMilliseconds(100);
        }
        #region _timerKnockout2_Tick
        /// <summary>
        /// For the first 10 ticks, frog 2's grid moves 20 px right and 20 px down per tick, 200 px
        /// each way over 200 ms. Left and Top grow while Right and Bottom shrink by the same
        /// amount, so the grid keeps its size. Ticks 11 to 24 change nothing, a pause of about 280
        /// ms, and tick 25 ends the slide and shows the result.
        /// </summary>
        void _timerKnockout2_Tick(object sender, EventArgs e)
        {
            countKnockout2++;
            if (countKnockout2 <= 10)
            {
                grdSumo2.Margin = new Thickness(grdSumo2.Margin.Left + 20, grdSumo2.Margin.Top + 20, grdSumo2.Margin.Right - 20, grdSumo2.Margin.Bottom - 20);
            }
            else if (countKnockout2 >= 25)
            {
                // The counter is reset before stopping, so a later knockout counts from 1 again.
                countKnockout2 = 0;
                _timerKnockout2.Stop();
                // Frog 2 only gets here with TapFrogB at -6 after pushes, during which the sum
                // stays 3. TapFrogA is then 9, so the red panel is the one that shows.
                if (TapFrogA > TapFrogB)
                {
                    PlaySoundEF2("audio/claps5.wav");
                    grdRedWins.Visibility = Visibility.Visible;
                }
                else if (TapFrogA < TapFrogB)
                {
                    PlaySoundEF2("audio/claps5.wav");
                    grdBlueWins.Visibility = Visibility.Visible;
                }
                else
                {
                    PlaySoundEF2("audio/claps4.wav");
                    grdDraw.Visibility = Visibility.Visible;
                }
            }
        }
        #endregion
        #region _timerKnockout1_Tick
        /// <summary>
        /// Same timing as frog 2's knockout, but frog 1's grid moves left and down: Left shrinks
        /// and Right grows by 20 px per tick.
        /// </summary>
        void _timerKnockout1_Tick(object sender, EventArgs e)
        {
            countKnockout1++;
            if (countKnockout1 <= 10)
            {
                grdSumo1.Margin = new Thickness(grdSumo1.Margin.Left - 20, grdSumo1.Margin.Top + 20, grdSumo1.Margin.Right + 20, grdSumo1.Margin.Bottom - 20);
            }
            else if (countKnockout1 >= 25)
            {
                countKnockout1 = 0;
                _timerKnockout1.Stop();
                if (TapFrogA > TapFrogB)
                {
                    PlaySoundEF2("audio/claps5.wav");
                    grdRedWins.Visibility = Visibility.Visible;
                }
                else if (TapFrogA < TapFrogB)
                {
                    PlaySoundEF2("audio/claps5.wav");
                    grdBlueWins.Visibility = Visibility.Visible;
                }
                else
                {
                    PlaySoundEF2("audio/claps4.wav");
                    grdDraw.Visibility = Visibility.Visible;
                }
            }
        }
        #endregion
        #region _timerEye1_Tick
        /// <summary>
        /// RandomNumber(1, 5) returns 1 to 4, because Random.Next excludes its upper bound. Values
        /// 1, 2 and 3 start a blink of 6, 15 or 9 frames from image set 1, 2 or 3, and 4 leaves the
        /// eye unchanged until the next tick.
        /// </summary>
        void _timerEye1_Tick(object sender, EventArgs e)
        {
            int type = RandomNumber(1, 5);
            if (type == 1)
            {
                maxEye1 = 6;
                EyeType1 = 1;
                _timerEyeSumo1.Start();
            }
            else if (type == 2)
            {
                maxEye1 = 15;
                EyeType1 = 2;
                _timerEyeSumo1.Start();
            }
            else if (type == 3)
            {
                maxEye1 = 9;
                EyeType1 = 3;
                _timerEyeSumo1.Start();
            }
        }
        #endregion
        #region _timerEye2_Tick
        /// <summary>
        /// Same choice as frog 1's eye timer, on a 1100 ms period, so the two frogs' blink checks
        /// do not fall on the same ticks.
        /// </summary>
        void _timerEye2_Tick(object sender, EventArgs e)
        {
            int type = RandomNumber(1, 5);
            if (type == 1)
            {
                maxEye2 = 6;
                EyeType2 = 1;
                _timerEyeSumo2.Start();
            }
            else if (type == 2)
            {
                maxEye2 = 15;
                EyeType2 = 2;
                _timerEyeSumo2.Start();
            }
            else if (type == 3)
            {
                maxEye2 = 9;
                EyeType2 = 3;
                _timerEyeSumo2.Start();
            }
        }
        #endregion
        #region _timerEyeSumo1_Tick
        /// <summary>
        /// Shows frames 1 to maxEye1 of the chosen set, one per 20 ms tick. For type 2,
        /// sumo_eye2_1.png to sumo_eye2_15.png appear over 300 ms, then the 16th tick resets the
        /// counter and stops. The last frame stays on screen until the next blink.
        /// </summary>
        void _timerEyeSumo1_Tick(object sender, EventArgs e)
        {
            countEyeSumo1++;
            if (countEyeSumo1 > maxEye1)
            {
                countEyeSumo1 = 0;
                _timerEyeSumo1.Stop();
            }
            else
            {
                imgEye1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/sumo_eye" + EyeType1 + "_" + countEyeSumo1 + ".png", UriKind.Relative));
            }

        }
        #endregion
        #region _timerEyeSumo2_Tick
        /// <summary>
        /// Same stepping as frog 1's blink, but it loads the xsumo_eye image files into imgEye2.
        /// </summary>
        void _timerEyeSumo2_Tick(object sender, EventArgs e)
        {
            countEyeSumo2++;
            if (countEyeSumo2 > maxEye2)
            {
                countEyeSumo2 = 0;
                _timerEyeSumo2.Stop();
            }
            else
            {
                imgEye2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/xsumo_eye" + EyeType2 + "_" + countEyeSumo2 + ".png", UriKind.Relative));
            }

        }
        #endregion
        #region LoadLang
        /// <summary>
        /// Any Global.lang value other than "vi" selects English. Every text goes into both of its
        /// two TextBlocks.
        /// </summary>
        void LoadLang()
        {
            if(Global.lang=="vi")
            {
                tblRedWin2.Text = vi_Win[0];
                tblRedWin1.Text = vi_Win[0];
                tblBlueWin1.Text = vi_Win[1];
                tblBlueWin2.Text = vi_Win[1];
                tblDraw1.Text = vi_Win[2];
                tblDraw2.Text = vi_Win[2];
                tblPauseMenu1A.Text = vi_Text_Menu[0];
                tblPauseMenu1B.Text = vi_Text_Menu[0];
                tblPauseMenu2A.Text = vi_Text_Menu[1];
                tblPauseMenu2B.Text = vi_Text_Menu[1];
                tblPauseMenu3A.Text = vi_Text_Menu[2];
                tblPauseMenu3B.Text = vi_Text_Menu[2];
                tblPauseMenu4A.Text = vi_Text_Menu[3];
                tblPauseMenu4B.Text = vi_Text_Menu[3];
                tblHelp1.Text = vi_Help;
                tblHelp2.Text = vi_Help;
            }
            else
            {
                tblRedWin2.Text = en_Win[0];
                tblRedWin1.Text = en_Win[0];
                tblBlueWin1.Text = en_Win[1];
                tblBlueWin2.Text = en_Win[1];
                tblDraw1.Text = en_Win[2];
                tblDraw2.Text = en_Win[2];
                tblPauseMenu1A.Text = en_Text_Menu[0];
                tblPauseMenu1B.Text = en_Text_Menu[0];
                tblPauseMenu2A.Text = en_Text_Menu[1];
                tblPauseMenu2B.Text = en_Text_Menu[1];
                tblPauseMenu3A.Text = en_Text_Menu[2];
                tblPauseMenu3B.Text = en_Text_Menu[2];
                tblPauseMenu4A.Text = en_Text_Menu[3];
                tblPauseMenu4B.Text = en_Text_Menu[3];
                tblHelp1.Text = en_Help;
                tblHelp2.Text = en_Help;
            }
        }
        #endregion
        #region Sound
        void LoadSoundEF(string SoundFilePath, out SoundEffect Sound)
        {
            // An out parameter must be assigned on every path, including the one that ends in the
            // catch, so Sound is set to null first.
            Sound = null;
            try
            {
                // If GetResourceStream gives back null, reading stream.Stream throws
                // NullReferenceException. The catch absorbs it and Sound stays null; other
                // exception types are not caught.
                var stream = App.GetResourceStream(new Uri(SoundFilePath, UriKind.Relative));
                Sound = SoundEffect.FromStream(stream.Stream);
                stream.Stream.Close();
            }
            catch (NullReferenceException nre)
            {

            }
        }

        /// <summary>
        /// When loading left Sound null, CreateInstance throws NullReferenceException. The catch
        /// absorbs it, so both out values come back null to the caller.
        /// </summary>
        void LoadSoundInstanceEF(string SoundFilePath, out SoundEffect Sound, out SoundEffectInstance SoundInstance)
        {
            Sound = null;
            SoundInstance = null;
            try
            {
                LoadSoundEF(SoundFilePath, out Sound);
                SoundInstance = Sound.CreateInstance();
            }
            catch (NullReferenceException nre)
            {

            }

        }
        /// <summary>
        /// Plays the file on repeat at full volume, and only when Global.sound is set. The page
        /// uses it only for the level music.
        /// </summary>
        private void PlaySoundEF(string filename)
        {
            if (Global.sound)
            {
                LoadSoundInstanceEF(filename, out ambienceSoundEF, out ambienceInstanceEF);
                ambienceInstanceEF.Volume = 1.0f;
                ambienceInstanceEF.IsLooped = true;
                ambienceInstanceEF.Play();
            }

        }
        /// <summary>
        /// Same loading steps as LoadSoundEF, writing into the EF2 pair.
        /// </summary>
        void LoadSoundEF2(string SoundFilePath2, out SoundEffect Sound2)
        {
            Sound2 = null;
            try
            {
                var stream = App.GetResourceStream(new Uri(SoundFilePath2, UriKind.Relative));
                Sound2 = SoundEffect.FromStream(stream.Stream);
                stream.Stream.Close();
            }
            catch (NullReferenceException nre)
            {

            }
        }

        void LoadSoundInstanceEF2(string SoundFilePath2, out SoundEffect Sound2, out SoundEffectInstance SoundInstance2)
        {
            Sound2 = null;
            SoundInstance2 = null;
            try
            {
                LoadSoundEF2(SoundFilePath2, out Sound2);
                SoundInstance2 = Sound2.CreateInstance();
            }
            catch (NullReferenceException nre)
            {

            }

        }
        /// <summary>
        /// Plays once at full volume and carries every short sound: taps, countdown beeps, the
        /// sumo_1 to sumo_4 tap sounds and the claps. Each call replaces ambienceInstanceEF2, so
        /// StopPage reaches only the latest instance.
        /// </summary>
        private void PlaySoundEF2(string filename2)
        {
            if (Global.sound)
            {
                LoadSoundInstanceEF2(filename2, out ambienceSoundEF2, out ambienceInstanceEF2);
                ambienceInstanceEF2.Volume = 1.0f;
                ambienceInstanceEF2.IsLooped = false;
                ambienceInstanceEF2.Play();
            }

        }
        /// <summary>
        /// Same loading steps as LoadSoundEF, writing into the EF3 pair.
        /// </summary>
        void LoadSoundEF3(string SoundFilePath3, out SoundEffect Sound3)
        {
            Sound3 = null;
            try
            {
                var stream = App.GetResourceStream(new Uri(SoundFilePath3, UriKind.Relative));
                Sound3 = SoundEffect.FromStream(stream.Stream);
                stream.Stream.Close();
            }
            catch (NullReferenceException nre)
            {

            }
        }

        void LoadSoundInstanceEF3(string SoundFilePath3, out SoundEffect Sound3, out SoundEffectInstance SoundInstance3)
        {
            Sound3 = null;
            SoundInstance3 = null;
            try
            {
                LoadSoundEF3(SoundFilePath3, out Sound3);
                SoundInstance3 = Sound3.CreateInstance();
            }
            catch (NullReferenceException nre)
            {

            }

        }
        /// <summary>
        /// Plays once through the EF3 pair, so its instance field is not overwritten by the
        /// frequent EF2 calls.
        /// </summary>
        private void PlaySoundEF3(string filename3)
        {
            if (Global.sound)
            {
                LoadSoundInstanceEF3(filename3, out ambienceSoundEF3, out ambienceInstanceEF3);
                ambienceInstanceEF3.Volume = 1.0f;
                ambienceInstanceEF3.IsLooped = false;
                ambienceInstanceEF3.Play();
            }

        }
        /// <summary>
        /// A 100 ms pulse, only when Global.vibrate is set.
        /// </summary>
        void Vibrate()
        {
            if (Global.vibrate)
            vc.Start(TimeSpan.FromMilliseconds(100));
        }

        #endregion       
        #region Tap button
        /// <summary>
        /// The press handler shows the pressed image (…2.png) with a tap sound and vibration, and
        /// MouseLeave restores the normal image (…1.png). Navigation happens only in the Tap
        /// handler.
        /// </summary>
        private void imgMenu_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Image img1 = (Image)sender;
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            img1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsmenu2.png", UriKind.Relative));
        }
        private void imgMenu_MouseLeave(object sender, MouseEventArgs e)
        {
            Image img1 = (Image)sender;
            img1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsmenu1.png", UriKind.Relative));
        }
        /// <summary>
        /// Clears Global.Chooselevel, which the "choose level" pause items set to true. StopPage
        /// runs before GoBack, so timers and sounds end before the page is left.
        /// </summary>
        private void imgMenu_Tap(object sender, GestureEventArgs e)
        {
            Global.Chooselevel = false;
            StopPage();
            NavigationService.GoBack();
        }
        /// <summary>
        /// Asks before leaving by the hardware back key. The message and caption follow
        /// Global.lang: "vi" gives Vietnamese, anything else English.
        /// </summary>
        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            string message = "Are you sure you want to leave the current game?";
            string caption = "Return to menu";
            if(Global.lang=="vi")
            {
                message = "Bạn có chắc chắn bạn muốn rời bỏ trò chơi hiện tại?";
                caption = "Quay lại";
            }
            MessageBoxResult messageBoxResult = MessageBox.Show(message, caption, MessageBoxButton.OKCancel);
            if (messageBoxResult == MessageBoxResult.Cancel)
            {
                // Setting e.Cancel keeps the page open. StopPage is not called on this path, so
                // the round carries on.
                e.Cancel = true;
            }
            else
                StopPage();

        }
        /// <summary>
        /// This stops the page's timers, then stops and releases the instances currently held in
        /// the three fields. When sound is off, or a group was never played, the first null field
        /// throws, and the empty catch skips every release after it.
        /// </summary>
        void StopPage()
        {
            _timerGame.Stop(); _timerEye1.Stop(); _timerEye2.Stop(); _timerEyeSumo1.Stop(); _timerEyeSumo2.Stop(); _timerKnockout1.Stop(); _timerKnockout2.Stop();
            try
            {
                ambienceInstanceEF.Stop();
                ambienceInstanceEF.Dispose();
                ambienceSoundEF.Dispose();

                ambienceInstanceEF2.Stop();
                ambienceInstanceEF2.Dispose();
                ambienceSoundEF2.Dispose();

                ambienceInstanceEF3.Stop();
                ambienceInstanceEF3.Dispose();
                ambienceSoundEF3.Dispose();
            }
            catch
            {

            }
        }
        private void imgReplay_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Image img1 = (Image)sender;
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            img1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsretry2.png", UriKind.Relative));
        }
        private void imgReplay_MouseLeave(object sender, MouseEventArgs e)
        {
            Image img1 = (Image)sender;
            img1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsretry1.png", UriKind.Relative));
        }
        /// <summary>
        /// Resets the round and hides all three result panels. Khoitaolaigiatri does not touch the
        /// panels, and this is the only handler in the page that collapses them.
        /// </summary>
        private void imgReplay_Tap(object sender, GestureEventArgs e)
        {
            Khoitaolaigiatri();
            grdBlueWins.Visibility = Visibility.Collapsed;
            grdDraw.Visibility = Visibility.Collapsed;
            grdRedWins.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Starts a new round: fresh storyboards, balances at 0, knockout slides stopped and their
        /// counters cleared, grids back at their start margins, clock at 20 and GameBegin false. It
        /// also starts the clock and both eye timers at once, so the clock runs from load, before
        /// the first tap.
        /// </summary>
        private void Khoitaolaigiatri()
        {
            MyStory1 = new Storyboard();//khởi tạo bộ lưu
            MyStory2 = new Storyboard();//khởi tạo bộ lưu
            TapFrogA = 0;
            TapFrogB = 0;
            _timerKnockout1.Stop(); _timerKnockout2.Stop();
            countKnockout1 = 0;
            countKnockout2 = 0;
            // Start positions. Later moves change only Left and Right, by equal and opposite
            // amounts, so Top and Bottom stay at 81 and 29 until a knockout slide.
            grdSumo2.Margin = new Thickness(397, 81, 83, 29);
            grdSumo1.Margin = new Thickness(81, 81, 399, 29);
            countTimerGame = 20;
            GameBegin = false;
            _timerGame.Start();
            _timerEye2.Start();
            _timerEye1.Start();
            // Quay1 and Quay2 spin a grid by replacing its RenderTransform. Giving both grids this
            // new 0-degree transform undoes a 90 or -90 degree knockout spin.
            RotateTransform rot = new RotateTransform();
            rot.Angle = 0;   // rotate by
            grdSumo1.RenderTransform = rot;
            grdSumo2.RenderTransform = rot;
        }
        #endregion
        /// <summary>
        /// Seconds left in the round. It starts at 20 and drops by 0.1 per 100 ms tick, so a full
        /// round is 200 ticks. Repeatedly subtracting 0.1 from a double drifts slightly away from
        /// exact tenths, which is why the checks below test ranges rather than equality.
        /// </summary>
        double countTimerGame = 20;
        void _timerGame_Tick(object sender, EventArgs e)
        {
            countTimerGame -= 0.1;
            // "#0.00" keeps at least one digit before the point and always two after it, so 4.9
            // shows as 4.90.
            tblTimera.Text = countTimerGame.ToString("#0.00");
            tblTimerb.Text = countTimerGame.ToString("#0.00");
            // Under 5 seconds only tblTimerb flashes. It turns red with a beep in each window just
            // below 4.9, 3.9, 2.9, 1.9 and 0.9, and back to white just below 4.5, 3.5, 2.5 and
            // 1.5. Each window is 0.1 wide, the same as one tick's step, so normally one tick
            // falls into each.
            if (countTimerGame <= 5)
            {
                if (countTimerGame <= 4.9 && countTimerGame > 4.8)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20));
                    PlaySoundEF2("audio/timerout.wav");
                }
                else if (countTimerGame <= 4.5 && countTimerGame > 4.4)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                }
                else if (countTimerGame <= 3.9 && countTimerGame > 3.8)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20));
                    PlaySoundEF2("audio/timerout.wav");
                }
                else if (countTimerGame <= 3.5 && countTimerGame > 3.4)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                }
                else if (countTimerGame <= 2.9 && countTimerGame > 2.8)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20));
                    PlaySoundEF2("audio/timerout.wav");
                }
                else if (countTimerGame <= 2.5 && countTimerGame > 2.4)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                }
                else if (countTimerGame <= 1.9 && countTimerGame > 1.8)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20));
                    PlaySoundEF2("audio/timerout.wav");
                }
                else if (countTimerGame <= 1.5 && countTimerGame > 1.4)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                }
                else if (countTimerGame <= 0.9 && countTimerGame > 0.8)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20));
                    PlaySoundEF2("audio/timerout.wav");
                }
                // Clamps the clock at 0, so drift below zero never shows as a negative time. It
                // then redraws both texts, resets the flashing text to white, and stops the clock
                // and eye timers before choosing the result.
                if (countTimerGame <= 0)
                {
                    countTimerGame = 0;
                    tblTimera.Text = countTimerGame.ToString("#0.00");
                    tblTimerb.Text = countTimerGame.ToString("#0.00");
                    PlaySoundEF2("audio/timer-stop.wav");
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                    _timerGame.Stop();
                    _timerEye2.Stop();
                    _timerEye1.Stop();
                    // During pushes A+B stays 3, an odd total, so a draw can only come from the
                    // free phase. Examples are 0 and 0 when nobody tapped, or 1 and 1.
                    if (TapFrogA > TapFrogB)
                    {
                        PlaySoundEF2("audio/claps5.wav");
                        grdRedWins.Visibility = Visibility.Visible;
                    }
                    else if (TapFrogA < TapFrogB)
                    {
                        PlaySoundEF2("audio/claps5.wav");
                        grdBlueWins.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        PlaySoundEF2("audio/claps4.wav");
                        grdDraw.Visibility = Visibility.Visible;
                    }
                }
            }
        }
        /// <summary>
        /// Each step moves a grid 10 * khoangcach = 25 px horizontally.
        /// </summary>
        double khoangcach = 2.5;
        double gapSteps = 3.5;
        /// <summary>
        /// Set by the first tap on either frog. The pause and help dismiss handlers restart the
        /// clock only when it is set, so a round paused before any tap stays stopped until the next
        /// frog tap.
        /// </summary>
        bool GameBegin = false;
        /// <summary>
        /// A new Random is seeded from the system tick count, so instances created within the same
        /// tick give the same numbers. The 30 ms sleep spaces the calls apart so the seeds differ,
        /// and it blocks the UI thread for that long on every call.
        /// </summary>
        private static int RandomNumber(int min, int max)
        {
            Thread.Sleep(30);
            Random randomNumber = new Random();
            return randomNumber.Next(min, max);
        }
        /// <summary>
        /// Continue hides the pause panel and restarts only the clock. Pausing stopped nothing
        /// else, so the eye timers have kept running.
        /// </summary>
        private void tblPauseMenu1B_Tap(object sender, GestureEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            grdPause.Visibility = Visibility.Collapsed;
            if (GameBegin)
            {
                _timerGame.Start();
            }
        }

        /// <summary>
        /// Restart hides the pause panel and starts a new round through Khoitaolaigiatri.
        /// </summary>
        private void imgMenuPause2_Tap(object sender, GestureEventArgs e)
        {
            grdPause.Visibility = Visibility.Collapsed;
            PlaySoundEF2("audio/tap.wav");
            Khoitaolaigiatri();
        }

        private void tblPauseMenu2B_Tap(object sender, GestureEventArgs e)
        {
            grdPause.Visibility = Visibility.Collapsed;
            PlaySoundEF2("audio/tap.wav");
            Khoitaolaigiatri();
        }

        /// <summary>
        /// "Choose level" sets Global.Chooselevel to true, whereas the main-menu items set it to
        /// false, then stops the page and goes back.
        /// </summary>
        private void imgMenuPause3_Tap(object sender, GestureEventArgs e)
        {
            grdPause.Visibility = Visibility.Collapsed;
            PlaySoundEF2("audio/tap.wav");
            Global.Chooselevel = true;
            StopPage();
            NavigationService.GoBack();
        }

        private void tblPauseMenu3B_Tap(object sender, GestureEventArgs e)
        {
            grdPause.Visibility = Visibility.Collapsed;
            PlaySoundEF2("audio/tap.wav");
            Global.Chooselevel = true;
            StopPage();
            NavigationService.GoBack();
        }

        /// <summary>
        /// Main menu clears Global.Chooselevel, stops the page and goes back, without a tap sound.
        /// </summary>
        private void imgMenuPause4_Tap(object sender, GestureEventArgs e)
        {
            Global.Chooselevel = false;
            StopPage();
            NavigationService.GoBack();
        }

        private void tblPauseMenu4B_Tap(object sender, GestureEventArgs e)
        {
            Global.Chooselevel = false;
            StopPage();
            NavigationService.GoBack();
        }

        private void imgMenuPause1_Tap(object sender, GestureEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            grdPause.Visibility = Visibility.Collapsed;
            if (GameBegin)
            {
                _timerGame.Start();
            }
        }

        /// <summary>
        /// Closing help resumes the clock only if a frog has already been tapped this round.
        /// </summary>
        private void imgBgHelp_Tap(object sender, GestureEventArgs e)
        {
            if (GameBegin)
            {
                _timerGame.Start();
            }
            PlaySoundEF2("audio/tap.wav");
            grdHelp.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Opening help stops only the clock; the eye timers and any running knockout slide keep
        /// going.
        /// </summary>
        private void imgHelp_Tap(object sender, GestureEventArgs e)
        {
            _timerGame.Stop();
            PlaySoundEF2("audio/tap.wav");
            grdHelp.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Pausing stops only the clock, just as opening help does.
        /// </summary>
        private void imgPause_Tap(object sender, GestureEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            grdPause.Visibility = Visibility.Visible;
            _timerGame.Stop();
        }

        /// <summary>
        /// Enlarges frog 1 and its eye while pressed, and its MouseLeave handler restores them. The
        /// first tap of a round sets GameBegin and starts the clock, which matters when a pause
        /// before any tap has left the clock stopped.
        /// </summary>
        private void imgSumo1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            imgEye1.Width = 128;
            imgEye1.Height = 63;
            imgSumo1.Width = 320;
            imgSumo1.Height = 340;
            if (!GameBegin)
            {
                GameBegin = true;
                _timerGame.Start();
            }
            PlaySoundEF2("audio/sumo_" + RandomNumber(1,5) + ".wav");
            // gapSteps is 3.5, so while TapFrogA + TapFrogB is 2.5 or less, a tap only moves the tapping
            // frog forward. For example, A=1 and B=1 gives 3.5-2=1.5, which is free movement. Once
            // the sum reaches 3 (3.5-3=0.5), every tap pushes both frogs. Pushing adds 1 to one
            // score and takes 1 from the other, so the sum stays at 3 and pushing continues for
            // the rest of the round.
            if (gapSteps - (TapFrogA + TapFrogB) >= 1)
            {
                TapFrogA++;
                // A free step moves only frog 1, 25 px to the right.
                grdSumo1.Margin = new Thickness(grdSumo1.Margin.Left + 10 * khoangcach, grdSumo1.Margin.Top, grdSumo1.Margin.Right - 10 * khoangcach, grdSumo1.Margin.Bottom);
            }
            else
            {
                TapFrogA++;
                TapFrogB--;
                // A push moves both grids the same 25 px to the right, so frog 1 drives frog 2
                // back.
                grdSumo2.Margin = new Thickness(grdSumo2.Margin.Left + 10 * khoangcach, grdSumo2.Margin.Top, grdSumo2.Margin.Right - 10 * khoangcach, grdSumo2.Margin.Bottom);
                grdSumo1.Margin = new Thickness(grdSumo1.Margin.Left + 10 * khoangcach, grdSumo1.Margin.Top, grdSumo1.Margin.Right - 10 * khoangcach, grdSumo1.Margin.Bottom);
            }

            // Frog 2 is out. For example, a push phase that begins at A=2 and B=1 needs seven more
            // pushes by frog 1 than by frog 2. Stopping the clock leaves the knockout timer as the
            // only path to a result panel.
            if (TapFrogB <= -6)
            {
                Quay1(MyStory2, grdSumo2);
                _timerKnockout2.Start();
                _timerGame.Stop();
            }
        }
        /// <summary>
        /// Mirror of frog 1's handler. Frog 2 steps 25 px to the left, and a push moves both grids
        /// left, adds 1 to TapFrogB and takes 1 from TapFrogA.
        /// </summary>
        private void imgSumo2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            imgEye2.Width = 128;
            imgEye2.Height = 63;
            imgSumo2.Width = 320;
            imgSumo2.Height = 340;
            if (!GameBegin)
            {
                GameBegin = true;
                _timerGame.Start();
            }
            PlaySoundEF2("audio/sumo_" + RandomNumber(1, 5) + ".wav");
            if (gapSteps - (TapFrogA + TapFrogB) >= 1)
            {
                TapFrogB++;
                grdSumo2.Margin = new Thickness(grdSumo2.Margin.Left - 10 * khoangcach, grdSumo2.Margin.Top, grdSumo2.Margin.Right + 10 * khoangcach, grdSumo2.Margin.Bottom);
            }
            else
            {
                TapFrogB++;
                TapFrogA--;
                grdSumo2.Margin = new Thickness(grdSumo2.Margin.Left - 10 * khoangcach, grdSumo2.Margin.Top, grdSumo2.Margin.Right + 10 * khoangcach, grdSumo2.Margin.Bottom);
                grdSumo1.Margin = new Thickness(grdSumo1.Margin.Left - 10 * khoangcach, grdSumo1.Margin.Top, grdSumo1.Margin.Right + 10 * khoangcach, grdSumo1.Margin.Bottom);
            }

            // Frog 1 is out. Quay2 spins it to -90 degrees, the opposite direction to frog 2's
            // spin, before the leftward slide.
            if (TapFrogA <= -6)
            {
                Quay2(MyStory1, grdSumo1);
                _timerKnockout1.Start();
                _timerGame.Stop();
            }
        }
        

        /// <summary>
        /// The music starts first, then the texts are set for the language, then the round is
        /// reset, which also starts the clock and eye timers.
        /// </summary>
        private void PhoneApplicationPage_Loaded_1(object sender, RoutedEventArgs e)
        {
            PlaySoundEF("audio/musiclevel.wav");
            LoadLang();
            Khoitaolaigiatri();
        }

        /// <summary>
        /// Restores frog 1's normal size, 300 by 350 with a 108 by 73 eye, after the pressed look.
        /// </summary>
        private void imgSumo1_MouseLeave(object sender, MouseEventArgs e)
        {
            imgSumo1.Width = 300;
            imgEye1.Width = 108;
            imgEye1.Height = 73;
            imgSumo1.Height = 350;
        }

        private void imgSumo2_MouseLeave(object sender, MouseEventArgs e)
        {
            imgSumo2.Width = 300;
            imgEye2.Width = 108;
            imgEye2.Height = 73;
            imgSumo2.Height = 350;
        }

        /// <summary>
        /// Spins the grid from 0 to 90 degrees around its centre in one second. A new
        /// RotateTransform replaces the grid's RenderTransform and becomes the animation's target.
        /// The animation is added to the given storyboard, which Khoitaolaigiatri recreates on each
        /// reset. If any step throws, the catch resumes the storyboard instead.
        /// </summary>
        void Quay1(Storyboard MyStory, Grid grd)//quay 1
        {
            try
            {
                MyStory.Pause();
                Duration duration = new Duration(TimeSpan.FromSeconds(1));
                MyStory.Duration = duration;
                DoubleAnimation angleAnimation = new DoubleAnimation();
                angleAnimation.Duration = duration;
                MyStory.Children.Add(angleAnimation);
                RotateTransform rot = new RotateTransform();
                Storyboard.SetTarget(angleAnimation, rot);
                Storyboard.SetTargetProperty(angleAnimation, new PropertyPath("Angle"));
                angleAnimation.From = 0;
                angleAnimation.To = 90;
                grd.RenderTransform = rot;
                grd.RenderTransformOrigin = new Point(0.5, 0.5);
                MyStory.Begin();
            }
            catch
            {
                MyStory.Resume();
            }
        }

        /// <summary>
        /// Same as Quay1, but the angle runs from 0 to -90 degrees, the other direction.
        /// </summary>
        void Quay2(Storyboard MyStory, Grid grd)
        {
            try
            {
                MyStory.Pause();
                Duration duration = new Duration(TimeSpan.FromSeconds(1));
                MyStory.Duration = duration;
                DoubleAnimation angleAnimation = new DoubleAnimation();
                angleAnimation.Duration = duration;
                MyStory.Children.Add(angleAnimation);
                RotateTransform rot = new RotateTransform();
                Storyboard.SetTarget(angleAnimation, rot);
                Storyboard.SetTargetProperty(angleAnimation, new PropertyPath("Angle"));
                angleAnimation.From = 0;
                angleAnimation.To = -90;
                grd.RenderTransform = rot;
                grd.RenderTransformOrigin = new Point(0.5, 0.5);
                MyStory.Begin();
            }
            catch
            {
                MyStory.Resume();
            }
        }
    }
}
