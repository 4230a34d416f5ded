/*
 * Shows the measurement state as a colored status label and a progress bar clamped to its range,
 * and keeps the machine from idling while a measurement runs. SetMeasureStatus is the single entry
 * point for state changes: it sets the label text and colors from resources, records the state in
 * measStatus, and starts or stops the 30-second TimerNoSleep. On each tick, the timer sends one
 * zero-distance mouse move through SendInput, so the pointer stays put but the input counts as
 * user activity.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using xe325Appli.Properties;

namespace xe325Appli
{
    public partial class UCtrl_Progress : UserControl
    {
        // マウスイベント
        private const int MOUSEEVENTF_MOVED = 0x0001;       // マウスを移動する
        private const int MOUSEEVENTF_LEFTDOWN = 0x0002;    // 左ボタンを押す
        private const int MOUSEEVENTF_LEFTUP = 0x0004;      // 左ボタンを離す
        private const int MOUSEEVENTF_RIGHTDOWN = 0x0008;   // 右ボタンを押す
        private const int MOUSEEVENTF_RIGHTUP = 0x0010;     // 右ボタンを離す
        private const int MOUSEEVENTF_MIDDLEDOWN = 0x0020;  // 中央ボタンを押す
        private const int MOUSEEVENTF_MIDDLEUP = 0x0040;    // 中央ボタンを離す
        private const int MOUSEEVENTF_WHEEL = 0x0080;       // ホイールを回転する
        private const int MOUSEEVENTF_XDOWN = 0x0100;       // Ｘボタンを押す
        private const int MOUSEEVENTF_XUP = 0x0200;         // Ｘボタンを離す
        private const int MOUSEEVENTF_ABSOLUTE = 0x8000;    // 座標指定 (0x0001 とともに使う)

        private const int SCREEN_LENGTH = 0x10000;          // スクリーン座標の、Windows座標への正規化

        /// <summary>
        /// The last state passed to SetMeasureStatus. Writing this field directly changes neither
        /// the label nor the timer.
        /// </summary>
        public MEAS_STATUS measStatus;

        /// <summary>
        /// Minimum and Maximum only read the bar's range, so callers can scale values before
        /// passing them to DispMeasureProgress.
        /// </summary>
        public int Minimum
        {
            get { return progressBarStatus.Minimum; }
        }

        public int Maximum
        {
            get { return progressBarStatus.Maximum; }
        }

        public UCtrl_Progress()
        {
            InitializeComponent();

            // Starting in ST_STOP sets the stop text, initializes measStatus and makes sure the
            // timer is stopped.
            this.SetMeasureStatus(MEAS_STATUS.ST_STOP);
        }

        /// <summary>
        /// Negative bounds become 0 and reversed bounds are swapped. For example, (10, -5) becomes
        /// max 0, and since 10 &gt; 0 the range is 0..10.
        /// </summary>
        public void SetProgressMinMax(int min, int max)
        {
            if (min < 0)
                min = 0;
            if (max < 0)
                max = 0;

            if (min > max)
            {
                progressBarStatus.Minimum = max;
                progressBarStatus.Maximum = min;
            }
            else
            {
                progressBarStatus.Minimum = min;
                progressBarStatus.Maximum = max;
            }
        }

        /// <summary>
        /// ProgressBar.Value throws outside Minimum..Maximum, so status is clamped first. With
        /// range 0..100, 150 shows as 100 and -3 shows as 0.
        /// </summary>
        public void DispMeasureProgress(int status)
        {
            if (status < progressBarStatus.Minimum)
                status = progressBarStatus.Minimum;
            if (status > progressBarStatus.Maximum)
                status = progressBarStatus.Maximum;

            progressBarStatus.Value = status;
        }

        private void TimerNoSleep_Tick(object sender, EventArgs e)
        {
            // A relative move (no ABSOLUTE flag) of 0,0 with type 0, which is a mouse input,
            // resets the idle timer without moving the pointer.
            INPUT[] input = new INPUT[1];
            input[0].mi.dx = 0;
            input[0].mi.dy = 0;
            input[0].mi.dwFlags = MOUSEEVENTF_MOVED;

            // cbSize must equal the native INPUT size or SendInput rejects the call.
            // Where user32 does not exist (not Windows), the measurement goes on without it.
            try
            {
                SendInput(1, input, Marshal.SizeOf(input[0]));
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
            }
        }

        /// <summary>
        /// Only ST_MEAS and ST_WAIT start the keep-awake timer. ST_STOP and ST_PAUSE stop it, and a
        /// value outside the enum only repaints the label.
        /// </summary>
        public void SetMeasureStatus(MEAS_STATUS status)
        {
            switch (status)
            {
                case MEAS_STATUS.ST_STOP:
                    labelStatus.Text = Properties.Resources.StrProgressStop;
                    labelStatus.BackColor = Color.LightGray;
                    labelStatus.ForeColor = Color.Black;
                    measStatus = MEAS_STATUS.ST_STOP;
                    TimerNoSleep.Stop();
                    break;
                case MEAS_STATUS.ST_MEAS:
                    labelStatus.Text = Properties.Resources.StrProgressMeas;
                    labelStatus.BackColor = Color.Green;
                    labelStatus.ForeColor = Color.White;
                    measStatus = MEAS_STATUS.ST_MEAS;
                    TimerNoSleep.Start();
                    break;
                case MEAS_STATUS.ST_WAIT:
                    labelStatus.Text = Properties.Resources.StrProgressWait;
                    labelStatus.BackColor = Color.Yellow;
                    labelStatus.ForeColor = Color.Black;
                    measStatus = MEAS_STATUS.ST_WAIT;
                    TimerNoSleep.Start();
                    break;
                case MEAS_STATUS.ST_PAUSE:
                    labelStatus.Text = Properties.Resources.StrProgressPause;
                    labelStatus.BackColor = Color.LightGray;
                    labelStatus.ForeColor = Color.Black;
                    measStatus = MEAS_STATUS.ST_PAUSE;
                    TimerNoSleep.Stop();
                    break;
                // This case does not touch the timer, so it keeps running or stays stopped as the
                // previous state left it.
                case MEAS_STATUS.ST_STOPPROC:
                    labelStatus.Text = Properties.Resources.StrProgressStopProc;
                    labelStatus.BackColor = Color.Yellow;
                    labelStatus.ForeColor = Color.Black;
                    measStatus = MEAS_STATUS.ST_STOPPROC;
                    break;
            }
            // Forces an immediate repaint, so the new state shows even if the UI thread stays busy
            // before returning to its message loop.
            labelStatus.Refresh();
        }

        [DllImport("user32.dll")]
        static extern uint SendInput(uint nInputs, INPUT[] pInputs, int cbSize);

        // INPUT (入力情報) 構造体
        [StructLayout(LayoutKind.Sequential)]
        struct INPUT
        {
            public int type;
            /// <summary>
            /// MOUSEINPUT is the largest member of the native union, so declaring only it keeps the
            /// struct the size SendInput expects.
            /// </summary>
            public MOUSEINPUT mi;   // 共用体 Union の代わりに必要な型のみ要素とする
        }

        // MOUSEINPUT (マウス入力) 構造体
        [StructLayout(LayoutKind.Sequential)]
        struct MOUSEINPUT
        {
            public int dx;
            public int dy;
            public int mouseData;
            public int dwFlags;
            public int time;
            public IntPtr dwExtraInfo;
        }
        // スリープにしないように制御
        // SetThreadExecutionState 実行状態の関数
        [DllImport("kernel32.dll")]
        private static extern ExecutionState SetThreadExecutionState(ExecutionState esFlags);

        // スレッドの状態を保らするためのデータ型 
        [Flags]
        public enum ExecutionState : uint
        {
            Null = 0,
            SystemRequired = 0x00000001,
            DisplayRequired = 0x00000002,
            Continuous = 0x80000000,
        }

        /// <summary>
        /// Values run ST_STOP 0, ST_MEAS 1, ST_WAIT 2, ST_PAUSE 3, ST_STOPPROC 4.
        /// </summary>
        public enum MEAS_STATUS : int
        {
            ST_STOP = 0,
            ST_MEAS,
            ST_WAIT,
            ST_PAUSE,
            ST_STOPPROC,
        }
    }
}
