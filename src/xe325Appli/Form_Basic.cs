/*
 * Builds and drives the Basic monitoring window. It shows one tile per channel or, in OCV mode, a
 * single grid with one row per measured channel. The constructor creates all 264 channel tiles and
 * the OCV grid, but only places the channel range from GetMeasCH on panelMoni. If a logging pause
 * was saved in Settings, the constructor also restores that state. The button handlers enable and
 * disable controls, then hand off to the one-shot and logging routines; the stop and pause buttons
 * cancel through cancelTokenSource. Resize and the size trackbar both end in DispMonitor, which
 * places each tile through GetLocation and the per-model grid calculators.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using xe325Appli.Properties;
using StringExtensions;               // .ValueToString()

namespace xe325Appli
{
    /// <summary>
    /// Basic画面
    /// </summary>
    public partial class Form_Basic : Form_Master
    {
        //--------------------------------------------------------------------------
        //        定数定義
        //--------------------------------------------------------------------------
        // 監視Anyの大きさ指定の定数
        //    DEF_SIZE_GRID_FONT_SMALL : 小
        //    DEF_SIZE_GRID_FONT_MID   : 中
        //    DEF_SIZE_GRID_FONT_LARGE : 大
        //    DEF_SIZE_SCROLLBAR_WIDTH : スクロールバーの幅(サイズ 17)
        public const int DEF_SIZE_GRID_FONT_SMALL               = 12;
        public const int DEF_SIZE_GRID_FONT_MID                 = 15;
        public const int DEF_SIZE_GRID_FONT_LARGE               = 18;
        /// <summary>
        /// Subtracted from panelMoni's width in every GetLocation* calculator, so the vertical
        /// scrollbar never covers the last tile column.
        /// </summary>
        public const int DEF_SIZE_SCROLLBAR_WIDTH               = 17;

        // 表示データの定め定数
        //    DEF_NUM_PARA   : 表示データ個数
        //    DEF_NUM_CH     : CH 個数
        //    DEF_NUM_PDTIME :前回値の取得時間(sec)
        public const int    DEF_NUM_PARA                        = 5;
        /// <summary>
        /// The constructor creates exactly this many tiles in list, and FormClosing expects a saved
        /// comment collection of this many entries before it reuses it.
        /// </summary>
        public const int    DEF_NUM_CH                          = 264;
        /// <summary>
        /// Divided by the logging interval in seconds and rounded to the nearest integer to give
        /// previousDataCount, the number of measurements that span this many seconds.
        /// </summary>
        public const double DEF_NUM_PDTIME_s                    = 3600;

        // CSVで保存できるデータ数
        //    DEF_CSV_MEAS_COUNT_MAX : DEF_CSV_MEAS_COUNT_MAX行まで
        public const int    DEF_CSV_MEAS_COUNT_MAX              = 1000000;


        //--------------------------------------------------------------------------
        //        親ウィンドウ
        //--------------------------------------------------------------------------
        private CommonMenuStrip        cms;


        //--------------------------------------------------------------------------
        //        子ウィンドウ
        //--------------------------------------------------------------------------
        private UCtrl_Status           status;
        private UCtrl_Progress         progress;
        /// <summary>
        /// Holds the start time, the last logging time and the elapsed span between them; the
        /// restore-on-pause code and the initial-value button set these fields and then show them
        /// in the time labels.
        /// </summary>
        BasicMeasData                  bMeasData       = new BasicMeasData();
        /// <summary>
        /// Index i in this list is channel CH(i+1). All 264 entries exist for the form's whole
        /// lifetime, and only those in the GetMeasCH range are added to panelMoni.
        /// </summary>
        public List<UCtrl_BasicMaster> list = new List<UCtrl_BasicMaster>();                // 監視Anyコントロールコレクション
        private Measure.Basic          meas_basic;

        /// <summary>
        /// Created in the constructor after InitializeComponent, so it is null until then;
        /// Form_Basic_Resize checks for this.
        /// </summary>
        public DataGridView dataGridViewBasicOcv; // OCVオプション時の監視データグリッド

        //--------------------------------------------------------------------------
        //        フィールドデータ
        //--------------------------------------------------------------------------
        public int    loggingStop;                    // 保存停止時間デフォルト値

        /// <summary>
        /// Set back to false by the clear-initial-value button and by DispRefresh.
        /// </summary>
        public bool   flagV1stExist     = false;      // OCV抵抗最初値有り =true , 最初値なし = false 
        public bool   flagLoggingTotal;               // 積算ログ実行中    =true
        public bool   flagLoggingPast;                // ログファイル読込中=true
        public int    loggingCountTotal = 0;          // LOGGING開始後の積算測定回数

        /// <summary>
        /// Recomputed in the constructor and in DispRefresh from the current logging interval, so
        /// it follows any interval change made in settings.
        /// </summary>
        public int    previousDataCount;              // 前回値を取り出すタイミング(測定間隔時間で指定 → 測定回数)

        // 外部トリガからランプ制御するための変数
        private Product.SW1001 exttrig_inst = new Product.SW1001();  // exttrig_inst = 外部トリガ用インスタンス変数
        /// <summary>
        /// Cleared via ExtTrigCheckStop when the form closes; closeExtTrigInst is called before
        /// both the one-shot and the logging measurement start.
        /// </summary>
        private bool             ExtTrigIn = false;                // ExtTrigIn    = 外部トリガの取り込みフラグ（= true : 外部トリガ入力）
        private int              timer1cnt = 0;                    // timer1cnt    = タイマ１のイベントカウント数

        // 処理キャンセル用
        private System.Threading.CancellationTokenSource cancelTokenSource ;


        /// <summary>
        /// コンストラクター
        /// </summary>
        public Form_Basic()
        {
            // Runs before InitializeComponent, so any shared state it prepares is in place before
            // the designer controls exist.
            FormCommon.Initialise();                    // Form呼び出し時の共通処理

            //============================================================
            // ここからコントローラーの初期化処理。変更不可
            //============================================================
            this.InitializeComponent();                 // Form要素自動消してはいけない
            // Paired with ResumeLayout(false) and PerformLayout further down, so the 264 tile
            // additions and the grid setup cause only one layout pass.
            this.SuspendLayout();

            //--------------------------------------------
            // メニューストリップ作成
            //--------------------------------------------
            this.cms = new CommonMenuStrip();
            // The shared menu strip is added in code rather than in the designer;
            // cms.Enable(false) later locks all its menus while a measurement runs.
            this.Controls.Add(this.cms.MenuStrip);

            //--------------------------------------------
            // SW1001固有コントロール設定
            //--------------------------------------------
            button1shotStart.Image                     = Properties.Resources.IconStart;
            button1shotStart.TextImageRelation         = TextImageRelation.ImageBeforeText;
            button1shotStart.TextAlign                 = ContentAlignment.MiddleRight;

            button1shotStop.Image                      = Properties.Resources.IconStop;
            button1shotStop.TextImageRelation          = TextImageRelation.ImageBeforeText;
            button1shotStop.TextAlign                  = ContentAlignment.MiddleRight;

            buttonLoggingStart.Image                   = Properties.Resources.IconStart;
            buttonLoggingStart.TextImageRelation       = TextImageRelation.ImageBeforeText;
            buttonLoggingStart.TextAlign               = ContentAlignment.MiddleRight;

            buttonLoggingStop.Image                    = Properties.Resources.IconStop;
            buttonLoggingStop.TextImageRelation        = TextImageRelation.ImageBeforeText;
            buttonLoggingStop.TextAlign                = ContentAlignment.MiddleRight;

            buttonLoggingPause.Image                   = Properties.Resources.IconPause;
            buttonLoggingPause.TextImageRelation       = TextImageRelation.ImageBeforeText;
            buttonLoggingPause.TextAlign               = ContentAlignment.MiddleRight;

            //--------------------------------------------
            // メンバー変数初期化
            //--------------------------------------------
            this.meas_basic = new Measure.Basic();

            // Read once here and again in DispRefresh, so a settings change only takes effect
            // after DispRefresh is called.
            this.loggingStop = Settings.Default.SetBasicLoggingStop;            // 保存時間デフォルト値を取得

            this.labelIntSet.Text = Settings.Default.SetBasicLoggingInterval.ToString() + "sec";
                                                                                // 測定間隔設定値を取得
            this.loggingCountTotal = 0;                                         // 測定回数積算を0に初期化
            // Counters and time labels start blank and disabled. The paused-logging branch at the
            // end of the constructor fills them from Settings.
            this.labelCountNum.Text = "";
            this.labelStartTime.Text = "----/--/-- --:--:--";                   // 各時間表示
            this.labelStartTime.Enabled = false;                                // ラベルの設定
            this.labelLoggingTime.Text = "----/--/-- --:--:--";
            this.labelLoggingTime.Enabled = false;
            this.labelElapsedTime.Text = "--:--:--";
            this.labelElapsedTime.Enabled = false;

            // 前回値を取り出すタイミング(測定間隔時間で指定 → 測定回数)
            this.previousDataCount = (int)(DEF_NUM_PDTIME_s / Settings.Default.SetBasicLoggingInterval + 0.5);

            //--------------------------------------------
            // 監視Anyコントロール初期化
            //--------------------------------------------
            for (int i = 0; i < DEF_NUM_CH ; i++)
            {    
                // 監視Anyコントロール初期構築
                UCtrl_BasicMaster ucm = new UCtrl_BasicMaster();
                // Labels are 1-based: index 0 shows "CH1:", index 263 shows "CH264:".
                ucm.labelCh.Text = "CH" + (i + 1).ToString() + ":";
                this.list.Add(ucm);
                // The trackbar value minus one is cast to DISP_PTN, so the trackbar positions map
                // in order onto the tile layouts.
                this.list[i].BasicLayout((UCtrl_BasicMaster.DISP_PTN)(this.trackBarDispSize.Value - 1));
                // This first position uses the absolute channel index i, while DispMonitor later
                // positions tiles relative to startCH.
                this.list[i].Location = GetLocation((UCtrl_BasicMaster.DISP_PTN)(trackBarDispSize.Value - 1), i);

                // CH接続数ぶん、ユーザーコントロールを画面に追加
                if (!CommonFunc.IsOcvMeas())
                {
                    // Only channels from startCH through endCH (1-based) are added to the
                    // panel, but all 264 tiles are created so later range changes need only re-add
                    // them.
                    int startCH, endCH;
                    GetMeasCH(out startCH, out endCH);
                    // For example, with startCH 5 and endCH 8, indices 4 to 7 (CH5 to CH8) are
                    // added. In OCV mode no tile is added at all and the grid is shown instead.
                    if (i >= (startCH - 1) && i < endCH)
                    {
                        this.panelMoni.Controls.Add(this.list[i]);
                    }
                }
            }

            //--------------------------------------------
            // OCVオプション時の監視データグリッド用コントロール初期化
            //--------------------------------------------
            // OCVオプション時の監視データグリッド用コントロール作成
            this.dataGridViewBasicOcv = new DataGridView();
            //データグリッドビューの変更不可設定
            dataGridViewBasicOcv.AllowUserToAddRows = false;
            // The grid is display-only: users cannot add, delete, resize or edit rows. Values and
            // cell colours are written only from code.
            dataGridViewBasicOcv.AllowUserToDeleteRows = false;
            dataGridViewBasicOcv.AllowUserToResizeRows = false;
            dataGridViewBasicOcv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewBasicOcv.Name = "dataGridViewBasicOcv";
            dataGridViewBasicOcv.ReadOnly = true;
            dataGridViewBasicOcv.RowTemplate.Height = 21;
            // Mono's DataGridView does not re-measure AllCells columns when a value changes, so a
            // column whose new value does not fit is re-sized here.
            dataGridViewBasicOcv.CellValueChanged += (s, e) =>
            {
                // RowIndex is -1 for header cells, and those are skipped. A column is only
                // widened, never narrowed, by this handler.
                if (e.RowIndex >= 0 && dataGridViewBasicOcv[e.ColumnIndex, e.RowIndex].PreferredSize.Width > dataGridViewBasicOcv.Columns[e.ColumnIndex].Width)
                {
                    dataGridViewBasicOcv.AutoResizeColumn(e.ColumnIndex);
                }
            };

            //コントロールを画面に追加
            this.dataGridViewBasicOcv.Width = this.panelMoni.Width;
            // The grid's starting size equals the panel's size and becomes its minimum;
            // Form_Basic_Resize later grows it by the same delta it applies to the panel.
            this.dataGridViewBasicOcv.Height = this.panelMoni.Height;
            this.dataGridViewBasicOcv.MinimumSize = this.dataGridViewBasicOcv.Size;

            // The grid is filled even when OCV mode is off, so it is ready if DispInitMonitor
            // later adds it to the panel.
            DispInitGrid();                     // OCVオプション時の監視データグリッド初期表示
            if (CommonFunc.IsOcvMeas())
            {
                this.panelMoni.Controls.Add(this.dataGridViewBasicOcv);
            }

            //--------------------------------------------
            // コントロール貼付
            //--------------------------------------------
            status = new UCtrl_Status(UCtrl_Status.STATUSMODE.BASIC);
            // The status bar is built in BASIC mode, and DispRefresh later asks it to refresh its
            // own display.
            this.panelStatus.Controls.Add(status);

            progress = new UCtrl_Progress();
            this.panelProgress.Controls.Add(progress);

            // Layout was suspended at the top of the constructor; PerformLayout then applies all
            // the additions at once.
            this.ResumeLayout(false);
            this.PerformLayout();

            //--------------------------------------------
            // もろもろ初期化
            //--------------------------------------------
            cms.basicMenuItem.CheckState = CheckState.Checked;                  // 画面切り替えコントロール

            // もろもろ時間初期化
            //--------------------------------------------
            if (Settings.Default.FlagLoggingPause)
            {
                // A saved pause means the previous session stopped mid-logging. The menus and
                // one-shot start stay locked, Stop stays usable, and the start button reads
                // Restart.
                cms.Enable(false);
                this.button1shotStart.Enabled = false;
                this.buttonLoggingStop.Enabled = true;
                this.buttonLoggingStart.Text = Properties.Resources.StrButtonRestart;
                // The accumulated count comes from Settings, so the next logging run continues the
                // count instead of restarting at zero.
                this.loggingCountTotal = Settings.Default.LoggingCountTotal;
                this.labelCountNum.Text = this.loggingCountTotal.ToString();

                // 各時間表示
                this.bMeasData.dt_start = Settings.Default.LoggingStartTime;
                this.bMeasData.dt_logging = Settings.Default.LoggingLastTime;
                // The elapsed time is the saved last logging time minus the saved start time.
                this.bMeasData.dt_ep = this.bMeasData.dt_logging - this.bMeasData.dt_start;

                this.labelStartTime.Text = this.bMeasData.dt_start.ValueToString();
                this.labelLoggingTime.Text = this.bMeasData.dt_logging.ValueToString();
                // Hours include whole days, so a span of 1 day 2 h 3 min 4 s shows as "26:03:04"
                // instead of wrapping at 24 hours.
                this.labelElapsedTime.Text =
                    (this.bMeasData.dt_ep.Days * 24 + this.bMeasData.dt_ep.Hours).ToString("0") + ":" +
                    this.bMeasData.dt_ep.Minutes.ToString("00") + ":" +
                    this.bMeasData.dt_ep.Seconds.ToString("00");

                this.labelStartTime.Enabled = true;
                this.labelLoggingTime.Enabled = true;
                this.labelElapsedTime.Enabled = true;

                // The progress control starts in ST_PAUSE, which FormClosing accepts as a state
                // that allows closing.
                this.progress.SetMeasureStatus(UCtrl_Progress.MEAS_STATUS.ST_PAUSE);
            }
        }


        //--------------------------------------------------------------------------
        //        イベントメソッド
        //--------------------------------------------------------------------------
        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormBasic_Load(object sender, EventArgs e)
        {
            // Focus goes to the button that is usable in the restored state: one-shot start
            // normally, logging (re)start after a saved pause.
            if (!Settings.Default.FlagLoggingPause)
            {
                button1shotStart.Focus();
            }
            else
            {
                buttonLoggingStart.Focus();
            }
            // Maximize and free resizing are turned on here at load time; Form_Basic_Resize then
            // grows panelMoni and the grid with the form.
            this.MaximizeBox = true;
            this.FormBorderStyle = FormBorderStyle.Sizable;

            //================================================================
            // PCのディスプレイ複数時、完全にタスクバー外へ移動してしまった
            // 場合の位置修正
            //================================================================

            // スタートメニュー位置
            this.DesktopLocation = Properties.Settings.Default.FormStartDesktopLocation;

            // 表示位置のチェック
            Program.AppliMainFormContext.CheckDispPosition(DesktopLocation.X, DesktopLocation.Y);

            //--------------------------------------------
            // アップデートチェック
            //--------------------------------------------
            FormCommon.UpdateCheck();

            //--------------------------------------------
            // 積算ログ取得を自動で行う場合、測定スタートさせる
            //--------------------------------------------
            if (Settings.Default.FlagLoggingTotal)
            {
                // Starts logging through the same click path a user would take, so the auto-start
                // gets the same control locking and the same branch between per-channel CSV and
                // normal logging.
                this.buttonLoggingStart.PerformClick();
            }
        }

        /// <summary>
        /// FormBasic終了時発生イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Basic_FormClosing(object sender, FormClosingEventArgs e)
        {
            //--------------------------------------------
            // 測定中に終了しようとしたら、終了をキャンセルする
            //--------------------------------------------
            if (((this.progress.measStatus != UCtrl_Progress.MEAS_STATUS.ST_STOP))
                && (this.progress.measStatus != UCtrl_Progress.MEAS_STATUS.ST_PAUSE))
            {
                // Closing is refused in any measurement status other than ST_STOP or ST_PAUSE, so
                // a running or stopping measurement is never cut off. Closing while paused is
                // allowed because the pause is kept in Settings.
                MessageBox.Show(Properties.Resources.MsgAppClose, Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;    // 終了キャンセル
                return;
            }

            //--------------------------------------------
            // 外部トリガのチェックを停止します
            //--------------------------------------------
            ExtTrigCheckStop();

            //--------------------------------------------
            // 測定項目画面を閉じる前にコメントを保存しておく
            //--------------------------------------------
            if (CommonFunc.IsOcvMeas() && Settings.Default.SetBasicSaveAuto && Settings.Default.SetBasicSaveFileComment)
            {
                // The comments saved for each channel are merged: the previous collection is
                // reused only if it has exactly DEF_NUM_CH entries, otherwise every entry starts
                // as null. Then only the measured range is overwritten from the grid.
                System.Collections.Specialized.StringCollection chcmt_list = new System.Collections.Specialized.StringCollection();
                string[] comment_list = new string[DEF_NUM_CH];
                System.Collections.Specialized.StringCollection rtn_chcmt = Settings.Default.LoggingCommentCh;
                if (rtn_chcmt != null)
                {
                    // A saved collection of any other length is dropped, so channels outside the
                    // current range lose their earlier comments in that case.
                    if (rtn_chcmt.Count == DEF_NUM_CH)
                    {
                        rtn_chcmt.CopyTo(comment_list,0);
                    }

                }
                int startCH, endCH;
                GetMeasCH(out startCH, out endCH);
                for (int i = (startCH - 1); i < endCH; i++)
                {
                    // Grid rows start at the first measured channel, so row index = channel index
                    // - (startCH - 1). The grid must hold at least endCH - startCH + 1 rows.
                    int iGrid = i - (startCH - 1);
                    // The CMT cell value is cast to string, so an empty cell stores null for that
                    // channel.
                    comment_list[i] = (string)this.dataGridViewBasicOcv.Rows[iGrid].Cells["CMT"].Value;
                }
                // The fixed-size array keeps channel k's comment at index k-1 in the saved
                // collection, whatever the current channel range is.
                chcmt_list.AddRange(comment_list);
                Settings.Default.LoggingCommentCh = chcmt_list;
            }


            //============================================================
            // 終了処理
            //============================================================
            if (Settings.Default.SetGeneralMode == false)   // 終了位置保存
            {
                // The window position is kept only when SetGeneralMode is false; either way, the
                // next start opens this form.
                Settings.Default.FormStartDesktopLocation = this.DesktopLocation;   // スタートメニュー位置
            }
            Settings.Default.FormStartName = "Form_Basic";  // 次回起動フォーム名
            // Saving here persists the comments, the position and the start-form name together.
            Settings.Default.Save();                        // 設定を保存
        }

        /// <summary>
        /// フォーム大きさ変更で発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Basic_Resize(object sender, EventArgs e)
        {
            // The grid is only created after InitializeComponent, so a Resize raised before that
            // finds it null, and the layout work is skipped.
            if (this.dataGridViewBasicOcv == null)
            {
                return;
            }
            //--------------------------------------------
            // 画面最小値からの変更値取得
            //--------------------------------------------
            Size fuchi = this.Size - this.MinimumSize ;

            //--------------------------------------------
            // 監視Anyコントロールの縦横大きさ、位置を変更
            //--------------------------------------------
            this.panelMoni.Size = this.panelMoni.MinimumSize + fuchi ;
            // Calling the trackbar handler runs DispMonitor, which re-places every tile for the
            // new panel width. This matters because the tile columns per row depend on that width.
            trackBarDispSize_Scroll(sender, e);

            //--------------------------------------------
            // OCVオプション時の監視データグリッドの縦横大きさを変更
            //--------------------------------------------
            this.dataGridViewBasicOcv.Size = this.dataGridViewBasicOcv.MinimumSize + fuchi ;
        }

        /// <summary>
        /// １回測定スタートボタン押したとき発生イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1shotStart_Click(object sender, EventArgs e)
        {
            //--------------------------------------------
            // 外部トリガ用の接続デバイスを閉じます
            //--------------------------------------------
            closeExtTrigInst();

            // コントロール操作設定
            cms.Enable(false);                              // すべてのメニュー
            // All controls that could start another operation or change the initial values are
            // disabled before MeasOnce runs, and only Stop is left active.
            this.button1shotStart.Enabled = false;          // 測定開始ボタン
            this.button1shotSave.Enabled = false;           // 保存ボタン
            this.buttonSetInitValue.Enabled = false;        // 初回値設定ボタン
            this.buttonClearInitValue.Enabled = false;      // 初回値クリアボタン
            this.buttonLoggingStart.Enabled = false;        // Logging測定スタートボタン
            this.button1shotStop.Enabled = true;            // 測定停止ボタン
            this.button1shotStop.Focus();                   // 測定停止ボタン

            // Starts the single measurement. The button states set above stay as they are until
            // the measurement routine changes them.
            MeasOnce();                                     // １回測定処理
        }


        /// <summary>
        /// １回測定ストップボタン押したとき発生イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1shotStop_Click(object sender, EventArgs e)
        {
                // Cancelling only requests the stop. The status moves to ST_STOPPROC and the
                // button is disabled so the request cannot be repeated while the measurement winds
                // down.
                cancelTokenSource.Cancel();

                // ステータス変更、測定停止ボタン無効
                progress.SetMeasureStatus(UCtrl_Progress.MEAS_STATUS.ST_STOPPROC);
                button1shotStop.Enabled = false;

        }

        /// <summary>
        /// １回測定保存（CSVで保存）ボタン押したとき発生イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1shotSave_Click(object sender, EventArgs e)
        {
            // 保存ダイアログで選択したフォルダ
            if (Directory.Exists(Settings.Default.SetBasicSaveDirectory))
            {
                // The configured folder is used only if it still exists, otherwise the dialog
                // keeps its own default folder.
                saveFileDialog1.InitialDirectory = Settings.Default.SetBasicSaveDirectory;
            }

            // 起動時のファイル名デフォルト値を設定
            saveFileDialog1.FileName = DateTime.Now.ToString("yyyyMMdd_HHmmss");

            // The default name is the current time in yyyyMMdd_HHmmss form, so each save gets a
            // distinct, sortable name. The filter restricts the dialog to .csv.
            saveFileDialog1.Filter = "CSV|*.csv";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Only an OK result writes the file; cancelling the dialog writes nothing.
                CsvSave1shot(saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// 初回値設定ボタン押したとき発生イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSetInitValue_Click(object sender, EventArgs e)
        {
            int startCH, endCH;
            GetMeasCH(out startCH, out endCH);
            for (int i = (startCH - 1); i < endCH; i++)
            {
                // Takes the current value of every channel in the GetMeasCH range as its first
                // value, using the data in bMeasData.
                SetOcv1stValueFromList(i, this.bMeasData);
            }

            //--------------------------------------------
            // 開始時間を常にリセット
            //--------------------------------------------
            this.bMeasData.dt_start = this.bMeasData.dt_logging;

            //--------------------------------------------
            // 開始時間を表示
            //--------------------------------------------
            this.labelStartTime.Text = this.bMeasData.dt_start.ValueToString();
            // The start time was just reset to the last logging time, so the elapsed time starts
            // at "0:00:00" in the same hours:mm:ss format the constructor uses.
            this.labelLoggingTime.Text = this.bMeasData.dt_logging.ValueToString();
            this.labelElapsedTime.Text = "0:00:00";
            this.labelStartTime.Enabled = true;
            this.labelLoggingTime.Enabled = true;
            this.labelElapsedTime.Enabled = true;

            //--------------------------------------------
            // コントロール操作設定
            //--------------------------------------------
            buttonSetInitValue.Enabled = false;
            // Setting and clearing alternate: only one of the two buttons is enabled at a time.
            buttonClearInitValue.Enabled = true;
            button1shotStart.Focus();
        }

        /// <summary>
        /// 初回値クリアボタン押したとき発生イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClearInitValue_Click(object sender, EventArgs e)
        {
            //--------------------------------------------
            // 表示クリア、変数クリア
            //--------------------------------------------
            int startCH, endCH;
            GetMeasCH(out startCH, out endCH);
            for (int i = (startCH - 1); i < endCH ; i++)
            {
                // Grid rows start at startCH, so channel index i maps to row i-(startCH-1). For
                // example, with startCH 5, channel index 4 is row 0.
                int iGrid = i - (startCH - 1);

                // Each of the four value columns is emptied and painted white again, which removes
                // any colour set while measuring.
                this.dataGridViewBasicOcv.Rows[iGrid].Cells["V1st"].Style.BackColor = Color.White;      // V1st
                this.dataGridViewBasicOcv.Rows[iGrid].Cells["V1st"].Value = null;
                this.dataGridViewBasicOcv.Rows[iGrid].Cells["VChg"].Style.BackColor = Color.White;      // VChg
                this.dataGridViewBasicOcv.Rows[iGrid].Cells["VChg"].Value = null;
                this.dataGridViewBasicOcv.Rows[iGrid].Cells["VAvg"].Style.BackColor = Color.White;      // VAvg
                this.dataGridViewBasicOcv.Rows[iGrid].Cells["VAvg"].Value = null;
                this.dataGridViewBasicOcv.Rows[iGrid].Cells["VImm"].Style.BackColor = Color.White;      // VImm
                this.dataGridViewBasicOcv.Rows[iGrid].Cells["VImm"].Value = null;
            }

            // Clearing this flag marks that no first value exists any more; the time labels go
            // back to placeholders.
            this.flagV1stExist = false;

            //--------------------------------------------
            // 開始時間を表示
            //--------------------------------------------
            this.labelStartTime.Text = "----/--/-- --:--:--";
            this.labelLoggingTime.Text = "----/--/-- --:--:--";
            this.labelElapsedTime.Text = "--:--:--";
            this.labelStartTime.Enabled = false;
            this.labelLoggingTime.Enabled = false;
            this.labelElapsedTime.Enabled = false;

            //--------------------------------------------
            // コントロール操作設定
            //--------------------------------------------
            buttonClearInitValue.Enabled = false;
            // Re-enables setting a new initial value now that the old one is gone.
            buttonSetInitValue.Enabled = true;
            button1shotStart.Focus();
        }

        /// <summary>
        /// Logging測定スタートボタン押したとき発生イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonLoggingStart_Click(object sender, EventArgs e)
        {
            // As with the one-shot start, the external trigger instance is closed before logging
            // begins.
            closeExtTrigInst();

            // コントロール操作設定
            cms.Enable(false);                              // すべてのメニュー
            // Starting from a saved pause turns the button text back from Restart to Start.
            if (Settings.Default.FlagLoggingPause)
            {
                this.buttonLoggingStart.Text = Properties.Resources.StrButtonStart;
            }
            this.button1shotStart.Enabled = false;          // 測定開始ボタン
            this.button1shotSave.Enabled = false;           // 保存ボタン
            this.buttonSetInitValue.Enabled = false;        // 初回値設定ボタン
            this.buttonClearInitValue.Enabled = false;      // 初回値クリアボタン
            this.buttonLoggingStart.Enabled = false;        // Logging測定スタートボタン
            this.buttonLoggingStop.Enabled = true;          // Logging測定ストップボタン
            this.buttonLoggingStop.Focus();
            // Unlike the one-shot start, logging also enables Pause, whose handler persists the
            // pause to Settings.
            this.buttonLoggingPause.Enabled = true;         // Logging測定一時停止ボタン

            // Per-channel CSV logging is used only when CSV per channel is selected and Excel
            // saving is not. Any other combination goes to MeasLogging.
            if ((IsSaveExcel() == false) && IsSaveCsvPerCH())
            {
                MeasLoggingPerCh();                         // Logging測定
            }
            else
            {
                MeasLogging() ;                             // Logging測定
            }

        }


        /// <summary>
        /// Logging 測定停止ボタン押したとき発生イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonLoggingStop_Click(object sender, EventArgs e)
        {
            // While paused there is no running measurement to cancel. Stop instead ends the pause,
            // persists that, and finishes the logging through MeasLoggingEnd.
            if (Settings.Default.FlagLoggingPause)
            {
                //--------------------------------------------
                // 一時停止状態を解除する                
                //--------------------------------------------
                Settings.Default.FlagLoggingPause = false;
                // Saved at once so a restart after this point no longer restores the paused state
                // in the constructor.
                Settings.Default.Save();

                buttonLoggingStart.Text = Properties.Resources.StrButtonStart;
                MeasLoggingEnd();
            }
            else
            {
                // With logging running, Stop only requests cancellation and moves to ST_STOPPROC.
                // Both stop and pause are disabled so neither can be pressed again during the
                // stop.
                cancelTokenSource.Cancel();
  
                // ステータス変更、Logging測定停止ボタン無効、一時停止ボタン無効
                progress.SetMeasureStatus(UCtrl_Progress.MEAS_STATUS.ST_STOPPROC);
                buttonLoggingStop.Enabled = false;
                buttonLoggingPause.Enabled = false;
    
            }
        }

        /// <summary>
        /// Logging測定一時停止ボタン押したとき発生イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonLoggingPause_Click(object sender, EventArgs e)
        {
            // In ST_WAIT, the wait between measurements is cancelled at once. In other states the
            // pause takes effect when the running measurement sees the flag.
            if (progress.measStatus == UCtrl_Progress.MEAS_STATUS.ST_WAIT)
            {
                // 測定が中断できるのを待っている状態なら中止
                cancelTokenSource.Cancel();
            }
            //--------------------------------------------
            // 一時停止状態にし、Settingsに設定して情報記録
            //--------------------------------------------
            Settings.Default.FlagLoggingPause = true;
            // The flag is persisted right away, so the constructor restores a paused session even
            // if the application ends before logging resumes.
            Settings.Default.Save();

            // Stop and Pause are both disabled after pausing; the paused state is left through the
            // logging start (Restart) or the paused-stop path.
            buttonLoggingStop.Enabled = false;
            buttonLoggingPause.Enabled = false;
        }

        /// <summary>
        /// トラックバーの大きさ変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trackBarDispSize_Scroll(object sender, EventArgs e)
        {
            //--------------------------------------------
            // 監視Anyコントロールの大きさ、位置を設定
            //--------------------------------------------
            DispMonitor();
        }

        /// <summary>
        /// 画面レイアウト表示再取得
        /// </summary>
        /// <remarks>
        /// 設定変更後も必要な項目はここに追加
        /// </remarks>
        public void DispRefresh()
        {
            //--------------------------------------------
            // 保存ボタンの設定
            //--------------------------------------------
            this.button1shotSave.Enabled = false;           // 保存ボタン

            //--------------------------------------------
            // OCV を使用しているときのみ利用
            //--------------------------------------------
            this.buttonSetInitValue.Enabled = false;
            // The initial-value buttons start disabled and flagV1stExist is cleared, so any
            // earlier first value is treated as gone after a refresh.
            this.buttonClearInitValue.Enabled = false;
            this.flagV1stExist = false;

            //--------------------------------------------
            // 監視Anyの表示再取得
            //--------------------------------------------
            this.DispInitMonitor();
            // DispInitMonitor rebuilds the panel contents only when the SetNotSave flag asks for
            // it, while DispMonitor always re-places the tiles for the current trackbar size.
            this.DispMonitor();

            this.labelIntSet.Text = Settings.Default.SetBasicLoggingInterval.ToString() + "sec";
            // For example, with a 10 s interval: 3600/10 + 0.5 = 360.5, truncated to 360
            // measurements. With 7 s: 514.29 + 0.5 = 514.79, truncated to 514.
            this.previousDataCount = (int)(DEF_NUM_PDTIME_s / Settings.Default.SetBasicLoggingInterval + 0.5);

            // 保存停止時間デフォルト値を取得
            this.loggingStop = Settings.Default.SetBasicLoggingStop;

            // ステータスバー設定再取得
            this.status.DispRefresh();
        }


        //--------------------------------------------------------------------------
        //        内部メソッド
        //--------------------------------------------------------------------------
        /// <summary>
        /// 測定情報の初期化
        /// </summary>
        private void DispInitMonitor()
        {
            // The panel is rebuilt only when SetFlagDispRefresh is set, so refreshes without a
            // relevant settings change keep the existing tiles and their contents.
            if (!Properties.SetNotSave.Default.SetFlagDispRefresh)
            {
                return;
            }

            // Removing all children drops every tile and the grid, so only the current range or
            // the grid is added back. Tiles outside the range stay in list but are not shown.
            this.panelMoni.Controls.Clear();
            if (!CommonFunc.IsOcvMeas())
            {
                int startCH, endCH;
                GetMeasCH(out startCH, out endCH);
                for (int i = (startCH - 1); i < endCH; i++)
                {
                    // Each re-added tile gets its label, default background and DispInit reset,
                    // which clears what it showed for an earlier range.
                    this.panelMoni.Controls.Add(this.list[i]);
                    this.list[i].labelCh.Text = "CH" + (i + 1).ToString() + ":";
                    this.list[i].BackColor = SystemColors.Control;
                    this.list[i].DispInit();
                }
            }
            else
            {

                // In OCV mode the grid replaces the tiles, and DispInitGrid rebuilds its rows for
                // the current channel range.
                this.panelMoni.Controls.Add(this.dataGridViewBasicOcv);
                DispInitGrid();                     // OCVオプション時の監視データグリッド初期表示
            }
        }

        /// <summary>
        /// 監視表示
        /// </summary>
        private void DispMonitor()
        {
            // Scrolling to the top first means child Locations are set against an unscrolled
            // panel; in an AutoScroll panel a Location set while scrolled is offset by the scroll
            // position.
            this.panelMoni.AutoScrollPosition = new Point(0, 0);
            // The panel is hidden and form layout is suspended while up to 264 tiles move, and it
            // is shown again only after PerformLayout.
            this.panelMoni.Visible = false;
            this.SuspendLayout();

            // CH接続数ぶん、ユーザーコントロールを画面に追加
            int startCH, endCH;
            GetMeasCH(out startCH, out endCH);
            for (int i = (startCH - 1); i < endCH; i++)
            {
                this.list[i].BasicLayout((UCtrl_BasicMaster.DISP_PTN)(trackBarDispSize.Value - 1));
                // The position uses the index relative to startCH, so the first measured channel
                // always sits at the top-left cell, (0,0).
                this.list[i].Location = GetLocation((UCtrl_BasicMaster.DISP_PTN)(trackBarDispSize.Value - 1), i - (startCH - 1));
            }

            //--------------------------------------------
            // OCVオプション時の監視データグリッド
            //--------------------------------------------
            if (CommonFunc.IsOcvMeas())
            {
                // The grid is refreshed only in OCV mode, and the tiles are positioned either way.
                DispGrid();
            }

            //--------------------------------------------
            this.ResumeLayout(false);
            this.PerformLayout();
            this.panelMoni.Visible = true;
        }

        /// <summary>
        /// グリッド内のデータオブジェクト番号を計算する
        /// </summary>
        /// <param name="dispPtn"></param>
        /// <param name="indexCH"></param>
        /// <returns></returns>
        private Point GetLocation(UCtrl_BasicMaster.DISP_PTN dispPtn, int indexCH)
        {
            //--------------------------------------------
            // 測定項目（Any）の配置情報を取得
            //--------------------------------------------
            Point retPoint = new Point(0, 0);
            // The cell size depends on both the display size and the instrument model in Settings.
            // A model with no matching case leaves retPoint at (0,0), so its tiles stack at the
            // top-left.
            switch (dispPtn)
            {
                case UCtrl_BasicMaster.DISP_PTN.SMALL:
                    // Some models share a calculator: BT6065 uses the BT3562 sizes, and BT4560sp
                    // and XE505 use the BT4560 sizes.
                    switch ((Product.MODEL)Settings.Default.SetInstrumentModelBasic)
                    {
                        case Product.MODEL.BT3562:
                        case Product.MODEL.BT6065:
                            retPoint = GetLocationBT3562Small(indexCH);
                            break;
                        case Product.MODEL.BT4560:
                        case Product.MODEL.BT4560sp:
                        case Product.MODEL.XE505:
                            retPoint = GetLocationBT4560Small(indexCH);
                            break;
                        case Product.MODEL.IM3590:
                            retPoint = GetLocationIM3590Small(indexCH);
                            break;
                        case Product.MODEL.IM3536:
                            retPoint = GetLocationIM3536Small(indexCH);
                            break;
                        case Product.MODEL.DM7275:
                            retPoint = GetLocationDM7275Small(indexCH);
                            break;
                        case Product.MODEL.RM3545:
                            retPoint = GetLocationRM3545Small(indexCH);
                            break;
                        case Product.MODEL.RM3542:
                            retPoint = GetLocationRM3542Small(indexCH);
                            break;
                        case Product.MODEL.DMM3237:
                            retPoint = GetLocationDMM3237Small(indexCH);
                            break;
                    }
                    break;
                case UCtrl_BasicMaster.DISP_PTN.MID:
                    switch ((Product.MODEL)Settings.Default.SetInstrumentModelBasic)
                    {
                        case Product.MODEL.BT3562:
                        case Product.MODEL.BT6065:
                            retPoint = GetLocationBT3562Mid(indexCH);
                            break;
                        case Product.MODEL.BT4560:
                        case Product.MODEL.BT4560sp:
                        case Product.MODEL.XE505:
                            retPoint = GetLocationBT4560Mid(indexCH);
                            break;
                        case Product.MODEL.IM3590:
                            retPoint = GetLocationIM3590Mid(indexCH);
                            break;
                        case Product.MODEL.IM3536:
                            retPoint = GetLocationIM3536Mid(indexCH);
                            break;
                        case Product.MODEL.DM7275:
                            retPoint = GetLocationDM7275Mid(indexCH);
                            break;
                        case Product.MODEL.RM3545:
                            retPoint = GetLocationRM3545Mid(indexCH);
                            break;
                        case Product.MODEL.RM3542:
                            retPoint = GetLocationRM3542Mid(indexCH);
                            break;
                        case Product.MODEL.DMM3237:
                            retPoint = GetLocationDMM3237Mid(indexCH);
                            break;
                    }
                    break;
                case UCtrl_BasicMaster.DISP_PTN.LARGE:
                    switch ((Product.MODEL)Settings.Default.SetInstrumentModelBasic)
                    {
                        case Product.MODEL.BT3562:
                        case Product.MODEL.BT6065:
                            retPoint = GetLocationBT3562Large(indexCH);
                            break;
                        case Product.MODEL.BT4560:
                        case Product.MODEL.BT4560sp:
                        case Product.MODEL.XE505:
                            retPoint = GetLocationBT4560Large(indexCH);
                            break;
                        case Product.MODEL.IM3590:
                            retPoint = GetLocationIM3590Large(indexCH);
                            break;
                        case Product.MODEL.IM3536:
                            retPoint = GetLocationIM3536Large(indexCH);
                            break;
                        case Product.MODEL.DM7275:
                            retPoint = GetLocationDM7275Large(indexCH);
                            break;
                        case Product.MODEL.RM3545:
                            retPoint = GetLocationRM3545Large(indexCH);
                            break;
                        case Product.MODEL.RM3542:
                            retPoint = GetLocationRM3542Large(indexCH);
                            break;
                        case Product.MODEL.DMM3237:
                            retPoint = GetLocationDMM3237Large(indexCH);
                            break;
                    }
                    break;
            }
            // The result is relative to panelMoni's client area, and it holds as long as
            // DispMonitor has scrolled the panel to (0,0) first.
            return retPoint;

        }

        /// <summary>
        /// Places tiles in rows of 193x53 cells. Columns per row are (panel width - 17) / 193, so
        /// an 800-wide panel gives 783/193 = 4. Index 9 is then column 1, row 2, at (193, 106).
        /// </summary>
        private Point GetLocationBT3562Small(int indexCH)
        {
            //--------------------------------------------
            // 1つのオブジェクトの大きさ
            //--------------------------------------------
            const int DISP_WIDTH = 193;
            const int DISP_HEIGHT = 53;

            int measWidth = (this.panelMoni.Width - DEF_SIZE_SCROLLBAR_WIDTH);
            // The panel must be at least 17 + DISP_WIDTH wide. Otherwise measObjNum is 0 and the %
            // below throws DivideByZeroException.
            int measObjNum = measWidth / DISP_WIDTH;

            int nx = indexCH % measObjNum;
            int ny = indexCH / measObjNum;

            return new Point(DISP_WIDTH * nx, DISP_HEIGHT * ny);

        }

        /// <summary>
        /// Same row filling with 193x63 cells. With 4 columns, index 5 is column 1, row 1, at (193,
        /// 63).
        /// </summary>
        private Point GetLocationBT3562Mid(int indexCH)
        {
            //--------------------------------------------
            // 1つのオブジェクトの大きさ
            //--------------------------------------------
            const int DISP_WIDTH = 193;
            const int DISP_HEIGHT = 63;

            int measWidth = (this.panelMoni.Width - DEF_SIZE_SCROLLBAR_WIDTH);
            int measObjNum = measWidth / DISP_WIDTH;

            int nx = indexCH % measObjNum;
            int ny = indexCH / measObjNum;

            return new Point(DISP_WIDTH * nx, DISP_HEIGHT * ny);
        }

        /// <summary>
        /// Larger 257x71 cells give fewer columns: an 800-wide panel has 783/257 = 3 per row, so
        /// index 4 is at (257, 71).
        /// </summary>
        private Point GetLocationBT3562Large(int indexCH)
        {
            //--------------------------------------------
            // 1つのオブジェクトの大きさ
            //--------------------------------------------
            const int DISP_WIDTH = 257;
            const int DISP_HEIGHT = 71;

            int measWidth = (this.panelMoni.Width - DEF_SIZE_SCROLLBAR_WIDTH);
            int measObjNum = measWidth / DISP_WIDTH;

            int nx = indexCH % measObjNum;
            int ny = indexCH / measObjNum;

            return new Point(DISP_WIDTH * nx, DISP_HEIGHT * ny);
        }

        /// <summary>
        /// BT4560-type tiles in the small layout use 193x86 cells. With 4 columns, index 8 starts
        /// row 2 at (0, 172).
        /// </summary>
        private Point GetLocationBT4560Small(int indexCH)
        {
            //--------------------------------------------
            // 1つのオブジェクトの大きさ
            //--------------------------------------------
            const int DISP_WIDTH = 193;
            const int DISP_HEIGHT = 86;

            int measWidth = (this.panelMoni.Width - DEF_SIZE_SCROLLBAR_WIDTH);
            int measObjNum = measWidth / DISP_WIDTH;

            int nx = indexCH % measObjNum;
            int ny = indexCH / measObjNum;

            return new Point(DISP_WIDTH * nx, DISP_HEIGHT * ny);

        }

        /// <summary>
        /// The mid layout uses 193x102 cells. With 4 columns, index 6 is column 2, row 1, at (386,
        /// 102).
        /// </summary>
        private Point GetLocationBT4560Mid(int indexCH)
        {
            //--------------------------------------------
            // 1つのオブジェクトの大きさ
            //--------------------------------------------
            const int DISP_WIDTH = 193;
            const int DISP_HEIGHT = 102;

            int measWidth = (this.panelMoni.Width - DEF_SIZE_SCROLLBAR_WIDTH);
            int measObjNum = measWidth / DISP_WIDTH;

            int nx = indexCH % measObjNum;
            int ny = indexCH / measObjNum;

            return new Point(DISP_WIDTH * nx, DISP_HEIGHT * ny);

        }

        /// <summary>
        /// The large layout uses 257x119 cells. An 800-wide panel holds 3 per row, so index 3
        /// starts row 1 at (0, 119).
        /// </summary>
        private Point GetLocationBT4560Large(int indexCH)
        {
            //--------------------------------------------
            // 1つのオブジェクトの大きさ
            //--------------------------------------------
            const int DISP_WIDTH = 257;
            const int DISP_HEIGHT = 119;

            int measWidth = (this.panelMoni.Width - DEF_SIZE_SCROLLBAR_WIDTH);
            int measObjNum = measWidth / DISP_WIDTH;

            int nx = indexCH % measObjNum;
            int ny = indexCH / measObjNum;

            return new Point(DISP_WIDTH * nx, DISP_HEIGHT * ny);

        }

        /// <summary>
        /// IM3590 tiles are the tallest of the small layouts, at 193x104. With 4 columns, index 7
        /// is column 3, row 1, at (579, 104).
        /// </summary>
        private Point GetLocationIM3590Small(int indexCH)
        {
            //--------------------------------------------
            // 1つのオブジェクトの大きさ
            //--------------------------------------------
            const int DISP_WIDTH = 193;
            const int DISP_HEIGHT = 104;

            int measWidth = (this.panelMoni.Width - DEF_SIZE_SCROLLBAR_WIDTH);
            int measObjNum = measWidth / DISP_WIDTH;

            int nx = indexCH % measObjNum;
            int ny = indexCH / measObjNum;

            return new Point(DISP_WIDTH * nx, DISP_HEIGHT * ny);

        }

        /// <summary>
        /// The mid layout uses 193x124 cells. With 4 columns, index 4 starts row 1 at (0, 124).
        /// </summary>
        private Point GetLocationIM3590Mid(int indexCH)
        {
            //--------------------------------------------
            // 1つのオブジェクトの大きさ
            //--------------------------------------------
            const int DISP_WIDTH = 193;
            const int DISP_HEIGHT = 124;

            int measWidth = (this.panelMoni.Width - DEF_SIZE_SCROLLBAR_WIDTH);
            int measObjNum = measWidth / DISP_WIDTH;

            int nx = indexCH % measObjNum;
            int ny = indexCH / measObjNum;

            return new Point(DISP_WIDTH * nx, DISP_HEIGHT * ny);

        }

        /// <summary>
        /// The large layout uses 257x139 cells. With 3 columns, index 5 is column 2, row 1, at
        /// (514, 139).
        /// </summary>
        private Point GetLocationIM3590Large(int indexCH)
        {
            //--------------------------------------------
            // 1つのオブジェクトの大きさ
            //--------------------------------------------
            const int DISP_WIDTH = 257;
            const int DISP_HEIGHT = 139;

            int measWidth = (this.panelMoni.Width - DEF_SIZE_SCROLLBAR_WIDTH);
            int measObjNum = measWidth / DISP_WIDTH;

            int nx = indexCH % measObjNum;
            int ny = indexCH / measObjNum;

            return new Point(DISP_WIDTH * nx, DISP_HEIGHT * ny);
        }

        /// <summary>
        /// These are the same 193x86 cells as the BT4560 small layout. With 4 columns, index 2
        /// stays in row 0 at (386, 0).
        /// </summary>
        private Point GetLocationIM3536Small(int indexCH)
        {
            //--------------------------------------------
            // 1つのオブジェクトの大きさ
            //--------------------------------------------
            const int DISP_WIDTH = 193;
            const int DISP_HEIGHT = 86;

            int measWidth = (this.panelMoni.Width - DEF_SIZE_SCROLLBAR_WIDTH);
            int measObjNum = measWidth / DISP_WIDTH;

            int nx = indexCH % measObjNum;
            int ny = indexCH / measObjNum;

            return new Point(DISP_WIDTH * nx, DISP_HEIGHT * ny);
        }

        /// <summary>
        /// These are the same 193x102 cells as the BT4560 mid layout. With 4 columns, index 10 is
        /// column 2, row 2, at (386, 204).
        /// </summary>
        private Point GetLocationIM3536Mid(int indexCH)
        {
            //--------------------------------------------
            // 1つのオブジェクトの大きさ
            //--------------------------------------------
            const int DISP_WIDTH = 193;
            const int DISP_HEIGHT = 102;

            int measWidth = (this.panelMoni.Width - DEF_SIZE_SCROLLBAR_WIDTH);
            int measObjNum = measWidth / DISP_WIDTH;

            int nx = indexCH % measObjNum;
            int ny = indexCH / measObjNum;

            return new Point(DISP_WIDTH * nx, DISP_HEIGHT * ny);

        }

        /// <summary>
        /// These are the same 257x119 cells as the BT4560 large layout. With 3 columns, index 7 is
        /// column 1, row 2, at (257, 238).
        /// </summary>
        private Point GetLocationIM3536Large(int indexCH)
        {
            //--------------------------------------------
            // 1つのオブジェクトの大きさ
            //--------------------------------------------
            const int DISP_WIDTH = 257;
            const int DISP_HEIGHT = 119;

            int measWidth = (this.panelMoni.Width - DEF_SIZE_SCROLLBAR_WIDTH);
            int measObjNum = measWidth / DISP_WIDTH;

            int nx = indexCH % measObjNum;
            int ny = indexCH / measObjNum;

            return new Point(DISP_WIDTH * nx, DISP_HEIGHT * ny);
        }

        /// <summary>
        /// DM7275 tiles are the shortest, at 193x36. With 4 columns, 264 channels fill 66 rows,
        /// 2376 pixels in all, and panelMoni's scrolling shows what does not fit.
        /// </summary>
        private Point GetLocationDM7275Small(int indexCH)
        {
            //--------------------------------------------
            // 1つのオブジェクトの大きさ
            //--------------------------------------------
            const int DISP_WIDTH = 193;
            const int DISP_HEIGHT = 36;
            int measWidth = (this.panelMoni.Width - DEF_SIZE_SCROLLBAR_WIDTH);
            int measObjNum = measWidth / DISP_WIDTH;

            int nx = indexCH % measObjNum;
            int ny = indexCH / measObjNum;

            return new Point(DISP_WIDTH * nx, DISP_HEIGHT * ny);
        }

        /// <summary>
        /// The mid layout uses 193x44 cells. With 4 columns, index 13 is column 1, row 3, at (193,
        /// 132).
        /// </summary>
        private Point GetLocationDM7275Mid(int indexCH)
        {
            //--------------------------------------------
            // 1つのオブジェクトの大きさ
            //--------------------------------------------
            const int DISP_WIDTH = 193;
            const int DISP_HEIGHT = 44;
            int measWidth = (this.panelMoni.Width - DEF_SIZE_SCROLLBAR_WIDTH);
            int measObjNum = measWidth / DISP_WIDTH;

            int nx = indexCH % measObjNum;
            int ny = indexCH / measObjNum;

            return new Point(DISP_WIDTH * nx, DISP_HEIGHT * ny);
        }

        /// <summary>
        /// The large layout uses 257x49 cells. With 3 columns, index 8 is column 2, row 2, at (514,
        /// 98).
        /// </summary>
        private Point GetLocationDM7275Large(int indexCH)
        {
            //--------------------------------------------
            // 1つのオブジェクトの大きさ
            //--------------------------------------------
            const int DISP_WIDTH = 257;
            const int DISP_HEIGHT = 49;
            int measWidth = (this.panelMoni.Width - DEF_SIZE_SCROLLBAR_WIDTH);
            int measObjNum = measWidth / DISP_WIDTH;

            int nx = indexCH % measObjNum;
            int ny = indexCH / measObjNum;

            return new Point(DISP_WIDTH * nx, DISP_HEIGHT * ny);
        }


        /// <summary>
        /// RM3545 uses the same 193x36 cells as DM7275 in the small layout. With 4 columns, index 1
        /// is at (193, 0).
        /// </summary>
        private Point GetLocationRM3545Small(int indexCH)
        {
            //--------------------------------------------
            // 1つのオブジェクトの大きさ
            //--------------------------------------------
            const int DISP_WIDTH = 193;
            const int DISP_HEIGHT = 36;
            int measWidth = (this.panelMoni.Width - DEF_SIZE_SCROLLBAR_WIDTH);
            int measObjNum = measWidth / DISP_WIDTH;

            int nx = indexCH % measObjNum;
            int ny = indexCH / measObjNum;

            return new Point(DISP_WIDTH * nx, DISP_HEIGHT * ny);
        }

        /// <summary>
        /// The mid layout uses 193x44 cells. With 4 columns, index 12 starts row 3 at (0, 132).
        /// </summary>
        private Point GetLocationRM3545Mid(int indexCH)
        {
            //--------------------------------------------
            // 1つのオブジェクトの大きさ
            //--------------------------------------------
            const int DISP_WIDTH = 193;
            const int DISP_HEIGHT = 44;
            int measWidth = (this.panelMoni.Width - DEF_SIZE_SCROLLBAR_WIDTH);
            int measObjNum = measWidth / DISP_WIDTH;

            int nx = indexCH % measObjNum;
            int ny = indexCH / measObjNum;

            return new Point(DISP_WIDTH * nx, DISP_HEIGHT * ny);
        }

        /// <summary>
        /// The large layout uses 257x49 cells. With 3 columns, index 6 starts row 2 at (0, 98).
        /// </summary>
        private Point GetLocationRM3545Large(int indexCH)
        {
            //--------------------------------------------
            // 1つのオブジェクトの大きさ
            //--------------------------------------------
            const int DISP_WIDTH = 257;
            const int DISP_HEIGHT = 49;
            int measWidth = (this.panelMoni.Width - DEF_SIZE_SCROLLBAR_WIDTH);
            int measObjNum = measWidth / DISP_WIDTH;

            int nx = indexCH % measObjNum;
            int ny = indexCH / measObjNum;

            return new Point(DISP_WIDTH * nx, DISP_HEIGHT * ny);
        }

        /// <summary>
        /// RM3542 matches the RM3545 small cell of 193x36. With 4 columns, index 11 is column 3,
        /// row 2, at (579, 72).
        /// </summary>
        private Point GetLocationRM3542Small(int indexCH)
        {
            //--------------------------------------------
            // 1つのオブジェクトの大きさ
            //--------------------------------------------
            const int DISP_WIDTH = 193;
            const int DISP_HEIGHT = 36;
            int measWidth = (this.panelMoni.Width - DEF_SIZE_SCROLLBAR_WIDTH);
            int measObjNum = measWidth / DISP_WIDTH;

            int nx = indexCH % measObjNum;
            int ny = indexCH / measObjNum;

            return new Point(DISP_WIDTH * nx, DISP_HEIGHT * ny);
        }

        /// <summary>
        /// The mid layout uses 193x44 cells. With 4 columns, index 3 is the last cell of row 0, at
        /// (579, 0).
        /// </summary>
        private Point GetLocationRM3542Mid(int indexCH)
        {
            //--------------------------------------------
            // 1つのオブジェクトの大きさ
            //--------------------------------------------
            const int DISP_WIDTH = 193;
            const int DISP_HEIGHT = 44;
            int measWidth = (this.panelMoni.Width - DEF_SIZE_SCROLLBAR_WIDTH);
            int measObjNum = measWidth / DISP_WIDTH;

            int nx = indexCH % measObjNum;
            int ny = indexCH / measObjNum;

            return new Point(DISP_WIDTH * nx, DISP_HEIGHT * ny);
        }

        /// <summary>
        /// The large layout uses 257x49 cells. A panel 1045 wide gives (1045-17)/257 = 4 columns,
        /// so index 5 is at (257, 49).
        /// </summary>
        private Point GetLocationRM3542Large(int indexCH)
        {
            //--------------------------------------------
            // 1つのオブジェクトの大きさ
            //--------------------------------------------
            const int DISP_WIDTH = 257;
            const int DISP_HEIGHT = 49;
            int measWidth = (this.panelMoni.Width - DEF_SIZE_SCROLLBAR_WIDTH);
            int measObjNum = measWidth / DISP_WIDTH;

            int nx = indexCH % measObjNum;
            int ny = indexCH / measObjNum;

            return new Point(DISP_WIDTH * nx, DISP_HEIGHT * ny);
        }
    }
}
