/*
 * A WPF user control that shows month/day and hour:minute in label1 and refreshes it every half
 * second from a background thread. On load it sets DataContext to a randomly chosen relative image
 * path. Each tick reads the clock, then hands the label update to the UI thread through
 * Dispatcher.Invoke. A flag held in runTime and flipped by getSeparator moves the trailing note by
 * one space each tick.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Threading;

namespace HitsujiClockLibrary.HitsujiClock.TOYO_ON.Clock
{
    /// <summary>
    /// HDegitalClock_TOYO_ON_01.xaml の相互作用ロジック
    /// </summary>
    public partial class HDegitalClock_K_ON_01 : UserControl
    {
        private Thread clockThread_ = null;

        public HDegitalClock_K_ON_01()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 初期化処理
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            initImageSource();

            // Background thread, so the endless loop won't keep the process alive after windows
            // close. Started on the first load only; a later load keeps the same thread.
            if (clockThread_ != null)
            {
                return;
            }
            clockThread_ = new Thread(new ThreadStart(runTime))
            {
                IsBackground = true,
                Name = "Thread-Clock"
            };
            clockThread_.Start();
        }

        /// <summary>
        /// 画像リソースの初期化
        /// </summary>
        protected void initImageSource()
        {
            // Next's upper bound is exclusive, so the number is 01 to 07; for example 3 gives
            // "./../Image/03.JPG". A new image is picked on every Loaded event.
            string imageSource = new StringBuilder("./../Image/" + new Random().Next(1, 8).ToString("00") + ".JPG").ToString();
            this.DataContext = imageSource;
        }
        protected void runTime()
        {
            bool separatorDisplay = true;
            while (true)
            {
                DateTime nowTime = System.DateTime.Now;

                // The delegate captures nowTime and separatorDisplay. Invoke waits for it to run,
                // so the flag is flipped before the sleep.
                Action showTime = delegate()
                {
                    // For example, 5 March at 09:07 gives " 03/05  09 : 07 ♪".
                    label1.Content = new StringBuilder(" ").Append(nowTime.Month.ToString("00")).Append("/")
                                .Append(nowTime.Day.ToString("00")).Append("  ")
                                .Append(nowTime.Hour.ToString("00")).Append(" : ")
                                .Append(nowTime.Minute.ToString("00")).Append(getSeparator(ref separatorDisplay)).ToString();
                };

                this.Dispatcher.Invoke(showTime);
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Flips the caller's flag through ref, so successive calls alternate between " ♪" and "
        /// ♪".
        /// </summary>
        protected String getSeparator(ref bool separatorDisplay)
        {
            if (separatorDisplay)
            {
                separatorDisplay = false;
                return " ♪";
            }
            else
            {
                separatorDisplay = true;
                return "  ♪";
            }
        }
    }
}
