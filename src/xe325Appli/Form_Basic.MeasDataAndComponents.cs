/*
 * Holds one measurement record and builds the basic measurement window. BasicMeasData carries the
 * calibration offset and coefficient, the timestamps of a logging run, per-parameter value arrays
 * and per-channel logging state, all sized by constants brought in from Form_Basic through the
 * static import. The Form_Basic part declares the option enums for file output, logging stop and
 * OCV evaluation. InitializeComponent creates the one-shot, logging, time and display-size
 * controls and wires their events to the form's handlers.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using static xe325Appli.Form_Basic;

/*
 * 測定情報受取用クラス
 */
namespace xe325Appli
{
    /// <summary>
    /// The five per-parameter arrays share the DEF_NUM_PARA length and the six per-channel arrays
    /// share DEF_NUM_CH, so one index addresses the same parameter or channel across them. Every
    /// array is allocated when the object is constructed, but string entries start as null and bool
    /// and numeric entries start at false and zero.
    /// </summary>
    public class BasicMeasData
    {
        public double CalValue { get; set; }    // オフセット
        public double CalCoef { get; set; }     // 補正係数
        public DateTime dt_start { get; set; }  // 開始時間
        public DateTime dt_startCsv { get; set; }  // 開始時間（CSV用）
        public DateTime dt_logging { get; set; }// 現在の測定時間
        public DateTime dt_next { get; set; }   // 次回測定時間
        public DateTime dt_cal { get; set; }    // Zero計算時間
        public TimeSpan dt_ep { get; set; }     // 経過時間
        public Product.PARAMETER[] Para { get; set; } = new Product.PARAMETER[DEF_NUM_PARA]; // 測定値（パラメータ種別）
        public double[] Value { get; set; } = new double[DEF_NUM_PARA];                // 測定値
        public string[] ValueStr { get; set; } = new string[DEF_NUM_PARA];               // 測定値（文字列）
        public double[] ValueOriginal { get; set; } = new double[DEF_NUM_PARA];          // 測定値（オリジナル）測定値の表示を抑制した場合の記録用
        public string[] ValueStrOriginal { get; set; } = new string[DEF_NUM_PARA];       // 測定値（オリジナル・文字列）
        public bool[] FlagV1stExist { get; set; } = new bool[DEF_NUM_CH];                 // ログニングを始めて測定時2S1P毎の1st値検出フラグ（ある場合はtrue）
        public bool flagCcError;                                                                     // CCエラー検出フラグ（ある場合はtrue）
        public string[] Volt1stStr { get; set; } = new string[DEF_NUM_CH];                 // ログニングを始めて測定時2S1P毎の1st値（文字列）
        public string[] Volt1stCsvStr { get; set; } = new string[DEF_NUM_CH];              // ログニングを始めて測定時2S1P毎の1st値（CSVログ用文字列）
        public bool[] FlagLogging { get; set; } = new bool[DEF_NUM_CH];                    // ロギング中フラグ
        public int[] LoggingCount { get; set; } = new int[DEF_NUM_CH];                     // 継続測定時の測定数
        public int[] CcFilterCount { get; set; } = new int[DEF_NUM_CH];                    // フィルター期間カウント（1st　＞　2nd　測定間隔）
    }

    public partial class Form_Basic : Form_Master
    {
        /// <summary>
        /// Members take implicit values in declaration order (CSV 0, EXCEL 1), as in the enums
        /// below, so any stored number maps back by position, and inserting or reordering members
        /// changes that mapping.
        /// </summary>
        public enum FILE_FORMAT
        {
            CSV,            // CSV              :0
            EXCEL,          // EXCEL・TEMPLATE  :1
        }
        /// <summary>
        /// 1回測定CSVのOCV列数(チャネル毎: V1st, dV, dV/day, VImm)
        /// </summary>
        const int CsvDefaultColumnCount = 4;
        public enum LOGGING_STOP
        {
            COUNT,          // 回数               
            EP_TIME,        // 時間             
            CONTINUOUS,     // 継続
        }
        public enum OCV_CAL_TIMING
        {
            DAY,            // 計算日指定  
            INERVAL,        // 計算間隔指定
        }
        public enum OCV_THRESHOLD
        {
            DV,             // 構成する2直列セルの電圧差
            DV_DAY,         // 初期化よりXX日
            DV_HOUR,        // 前測定値より電圧変化がXX時間
        }
        /// <summary>
        /// FIRST through MAX_VAL take the values 0 to 4 in declaration order.
        /// </summary>
        public enum OCV_STATS
        {
            FIRST,          // Day1:1min 収集時平均値の平均
            DV,             // 条件DVとなった時点で1min平均化
            DV_DAY,         // 条件日数経過後直後の1min平均化
            DV_HOUR,        // 条件時間経過後直後の1min平均化
            MAX_VAL,        // 1min平均値の最大値
        }
        /// <summary>
        /// Controls are created first and layout is suspended on each container. Size, position and
        /// text then come from the form's resource file through ApplyResources before events are
        /// attached. Layout resumes only at the end, so the controls are not laid out one at a
        /// time. The order of Controls.Add sets the stacking order of the panels and group boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Basic));
            this.panelMoni = new System.Windows.Forms.Panel();
            this.groupBox1shot = new System.Windows.Forms.GroupBox();
            this.button1shotStart = new System.Windows.Forms.Button();
            this.button1shotStop = new System.Windows.Forms.Button();
            this.button1shotSave = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonSetInitValue = new System.Windows.Forms.Button();
            this.buttonClearInitValue = new System.Windows.Forms.Button();
            this.groupBoxLogging = new System.Windows.Forms.GroupBox();
            this.buttonLoggingStart = new System.Windows.Forms.Button();
            this.buttonLoggingStop = new System.Windows.Forms.Button();
            this.buttonLoggingPause = new System.Windows.Forms.Button();
            this.labelInterval = new System.Windows.Forms.Label();
            this.labelIntSet = new System.Windows.Forms.Label();
            this.labelCount = new System.Windows.Forms.Label();
            this.labelCountNum = new System.Windows.Forms.Label();
            this.groupBoxTime = new System.Windows.Forms.GroupBox();
            this.labelStart = new System.Windows.Forms.Label();
            this.labelStartTime = new System.Windows.Forms.Label();
            this.labelLogging = new System.Windows.Forms.Label();
            this.labelLoggingTime = new System.Windows.Forms.Label();
            this.labelElapsed = new System.Windows.Forms.Label();
            this.labelElapsedTime = new System.Windows.Forms.Label();
            this.groupBoxDispSize = new System.Windows.Forms.GroupBox();
            this.trackBarDispSize = new System.Windows.Forms.TrackBar();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.panelProgress = new System.Windows.Forms.Panel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1shot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBoxLogging.SuspendLayout();
            this.groupBoxTime.SuspendLayout();
            this.groupBoxDispSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDispSize)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMoni
            // 
            resources.ApplyResources(this.panelMoni, "panelMoni");
            this.panelMoni.Name = "panelMoni";
            // 
            // groupBox1shot
            // 
            resources.ApplyResources(this.groupBox1shot, "groupBox1shot");
            this.groupBox1shot.Controls.Add(this.button1shotStart);
            this.groupBox1shot.Controls.Add(this.button1shotStop);
            this.groupBox1shot.Controls.Add(this.button1shotSave);
            this.groupBox1shot.Controls.Add(this.pictureBox1);
            this.groupBox1shot.Controls.Add(this.buttonSetInitValue);
            this.groupBox1shot.Controls.Add(this.buttonClearInitValue);
            this.groupBox1shot.Name = "groupBox1shot";
            this.groupBox1shot.TabStop = false;
            // 
            // button1shotStart
            // 
            resources.ApplyResources(this.button1shotStart, "button1shotStart");
            this.button1shotStart.Name = "button1shotStart";
            this.button1shotStart.UseVisualStyleBackColor = true;
            this.button1shotStart.Click += new System.EventHandler(this.button1shotStart_Click);
            // 
            // button1shotStop
            // 
            resources.ApplyResources(this.button1shotStop, "button1shotStop");
            this.button1shotStop.Name = "button1shotStop";
            this.button1shotStop.UseVisualStyleBackColor = true;
            this.button1shotStop.Click += new System.EventHandler(this.button1shotStop_Click);
            // 
            // button1shotSave
            // 
            resources.ApplyResources(this.button1shotSave, "button1shotSave");
            this.button1shotSave.Name = "button1shotSave";
            this.button1shotSave.UseVisualStyleBackColor = true;
            this.button1shotSave.Click += new System.EventHandler(this.button1shotSave_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // buttonSetInitValue
            // 
            resources.ApplyResources(this.buttonSetInitValue, "buttonSetInitValue");
            this.buttonSetInitValue.Name = "buttonSetInitValue";
            this.buttonSetInitValue.UseVisualStyleBackColor = true;
            this.buttonSetInitValue.Click += new System.EventHandler(this.buttonSetInitValue_Click);
            // 
            // buttonClearInitValue
            // 
            resources.ApplyResources(this.buttonClearInitValue, "buttonClearInitValue");
            this.buttonClearInitValue.Name = "buttonClearInitValue";
            this.buttonClearInitValue.UseVisualStyleBackColor = true;
            this.buttonClearInitValue.Click += new System.EventHandler(this.buttonClearInitValue_Click);
            // 
            // groupBoxLogging
            // 
            resources.ApplyResources(this.groupBoxLogging, "groupBoxLogging");
            this.groupBoxLogging.Controls.Add(this.buttonLoggingStart);
            this.groupBoxLogging.Controls.Add(this.buttonLoggingStop);
            this.groupBoxLogging.Controls.Add(this.buttonLoggingPause);
            this.groupBoxLogging.Controls.Add(this.labelInterval);
            this.groupBoxLogging.Controls.Add(this.labelIntSet);
            this.groupBoxLogging.Controls.Add(this.labelCount);
            this.groupBoxLogging.Controls.Add(this.labelCountNum);
            this.groupBoxLogging.Name = "groupBoxLogging";
            this.groupBoxLogging.TabStop = false;
            // 
            // buttonLoggingStart
            // 
            resources.ApplyResources(this.buttonLoggingStart, "buttonLoggingStart");
            this.buttonLoggingStart.Name = "buttonLoggingStart";
            this.buttonLoggingStart.UseVisualStyleBackColor = true;
            this.buttonLoggingStart.Click += new System.EventHandler(this.buttonLoggingStart_Click);
            // 
            // buttonLoggingStop
            // 
            resources.ApplyResources(this.buttonLoggingStop, "buttonLoggingStop");
            this.buttonLoggingStop.Name = "buttonLoggingStop";
            this.buttonLoggingStop.UseVisualStyleBackColor = true;
            this.buttonLoggingStop.Click += new System.EventHandler(this.buttonLoggingStop_Click);
            // 
            // buttonLoggingPause
            // 
            resources.ApplyResources(this.buttonLoggingPause, "buttonLoggingPause");
            this.buttonLoggingPause.Name = "buttonLoggingPause";
            this.buttonLoggingPause.UseVisualStyleBackColor = true;
            this.buttonLoggingPause.Click += new System.EventHandler(this.buttonLoggingPause_Click);
            // 
            // labelInterval
            // 
            resources.ApplyResources(this.labelInterval, "labelInterval");
            this.labelInterval.Name = "labelInterval";
            // 
            // labelIntSet
            // 
            resources.ApplyResources(this.labelIntSet, "labelIntSet");
            this.labelIntSet.Name = "labelIntSet";
            // 
            // labelCount
            // 
            resources.ApplyResources(this.labelCount, "labelCount");
            this.labelCount.Name = "labelCount";
            // 
            // labelCountNum
            // 
            resources.ApplyResources(this.labelCountNum, "labelCountNum");
            this.labelCountNum.Name = "labelCountNum";
            // 
            // groupBoxTime
            // 
            resources.ApplyResources(this.groupBoxTime, "groupBoxTime");
            this.groupBoxTime.Controls.Add(this.labelStart);
            this.groupBoxTime.Controls.Add(this.labelStartTime);
            this.groupBoxTime.Controls.Add(this.labelLogging);
            this.groupBoxTime.Controls.Add(this.labelLoggingTime);
            this.groupBoxTime.Controls.Add(this.labelElapsed);
            this.groupBoxTime.Controls.Add(this.labelElapsedTime);
            this.groupBoxTime.Name = "groupBoxTime";
            this.groupBoxTime.TabStop = false;
            // 
            // labelStart
            // 
            resources.ApplyResources(this.labelStart, "labelStart");
            this.labelStart.Name = "labelStart";
            // 
            // labelStartTime
            // 
            resources.ApplyResources(this.labelStartTime, "labelStartTime");
            this.labelStartTime.Name = "labelStartTime";
            // 
            // labelLogging
            // 
            resources.ApplyResources(this.labelLogging, "labelLogging");
            this.labelLogging.Name = "labelLogging";
            // 
            // labelLoggingTime
            // 
            resources.ApplyResources(this.labelLoggingTime, "labelLoggingTime");
            this.labelLoggingTime.Name = "labelLoggingTime";
            // 
            // labelElapsed
            // 
            resources.ApplyResources(this.labelElapsed, "labelElapsed");
            this.labelElapsed.Name = "labelElapsed";
            // 
            // labelElapsedTime
            // 
            resources.ApplyResources(this.labelElapsedTime, "labelElapsedTime");
            this.labelElapsedTime.Name = "labelElapsedTime";
            // 
            // groupBoxDispSize
            // 
            resources.ApplyResources(this.groupBoxDispSize, "groupBoxDispSize");
            this.groupBoxDispSize.Controls.Add(this.trackBarDispSize);
            this.groupBoxDispSize.Name = "groupBoxDispSize";
            this.groupBoxDispSize.TabStop = false;
            // 
            // trackBarDispSize
            // 
            resources.ApplyResources(this.trackBarDispSize, "trackBarDispSize");
            this.trackBarDispSize.LargeChange = 1;
            this.trackBarDispSize.Maximum = 3;
            this.trackBarDispSize.Minimum = 1;
            this.trackBarDispSize.Name = "trackBarDispSize";
            this.trackBarDispSize.Value = 1;
            this.trackBarDispSize.Scroll += new System.EventHandler(this.trackBarDispSize_Scroll);
            // 
            // panelStatus
            // 
            resources.ApplyResources(this.panelStatus, "panelStatus");
            this.panelStatus.Name = "panelStatus";
            // 
            // panelProgress
            // 
            resources.ApplyResources(this.panelProgress, "panelProgress");
            this.panelProgress.Name = "panelProgress";
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form_Basic
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelStatus);
            this.Controls.Add(this.panelMoni);
            this.Controls.Add(this.groupBox1shot);
            this.Controls.Add(this.groupBoxLogging);
            this.Controls.Add(this.groupBoxTime);
            this.Controls.Add(this.groupBoxDispSize);
            this.Controls.Add(this.panelProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form_Basic";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Basic_FormClosing);
            this.Load += new System.EventHandler(this.FormBasic_Load);
            this.VisibleChanged += new System.EventHandler(this.Form_Basic_Visible);
            this.Resize += new System.EventHandler(this.Form_Basic_Resize);
            this.groupBox1shot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBoxLogging.ResumeLayout(false);
            this.groupBoxLogging.PerformLayout();
            this.groupBoxTime.ResumeLayout(false);
            this.groupBoxTime.PerformLayout();
            this.groupBoxDispSize.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDispSize)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// timer1 is created with this container, so disposing the container also disposes the
        /// timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelMoni;
        private System.Windows.Forms.GroupBox groupBox1shot;
        private System.Windows.Forms.Button button1shotStart;
        private System.Windows.Forms.Button button1shotStop;
        private System.Windows.Forms.Button button1shotSave;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button buttonSetInitValue;
        private System.Windows.Forms.Button buttonClearInitValue;
        private System.Windows.Forms.GroupBox groupBoxLogging;
        private System.Windows.Forms.Button buttonLoggingStart;
        private System.Windows.Forms.Button buttonLoggingStop;
        private System.Windows.Forms.Button buttonLoggingPause;
        private System.Windows.Forms.Label labelInterval;
        private System.Windows.Forms.Label labelIntSet;
        private System.Windows.Forms.Label labelCount;
        private System.Windows.Forms.Label labelCountNum;
        private System.Windows.Forms.GroupBox groupBoxTime;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.Label labelStartTime;
        private System.Windows.Forms.Label labelLogging;
        private System.Windows.Forms.Label labelLoggingTime;
        private System.Windows.Forms.Label labelElapsed;
        private System.Windows.Forms.Label labelElapsedTime;
        private System.Windows.Forms.GroupBox groupBoxDispSize;
        /// <summary>
        /// Ranges from 1 to 3 in steps of 1 and starts at 1, and each Scroll goes to
        /// trackBarDispSize_Scroll.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBarDispSize;
        private System.Windows.Forms.Panel panelStatus;
        private System.Windows.Forms.Panel panelProgress;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Ticks every 200 ms once enabled, but InitializeComponent does not enable it. As a
        /// Windows Forms timer its Tick runs on the UI thread, so timer1_Tick can update controls
        /// directly.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
    }
}
