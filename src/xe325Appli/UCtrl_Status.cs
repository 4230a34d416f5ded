/*
 * Shows a status panel for the scanner, the measuring instrument picked for the current mode, the
 * DC voltmeter and the channel range, filling each label from the application settings. The
 * constructor stores the display mode, builds the designer controls, then fills the labels and, in
 * Cole mode only, adjusts the layout. DispRefresh re-reads the settings into all four frames and
 * leaves the layout alone, so callers can run it again after settings change. Model, version and
 * interface text is built by GetVersion and GetInterfaceName. The instrument and voltmeter frames
 * then replace the interface text with dashes when forwarding targets their model. MeasureCH
 * updates only the current-channel label while a measurement runs.
 */
using StringExtensions;
using System.Drawing;
using System.Windows.Forms;

namespace xe325Appli
{
    /// <summary>
    /// メインメニュー画面操作部
    /// </summary>
    public class UCtrl_Status : UserControl
    {
        /// <summary>表示モード</summary>
        public enum STATUSMODE
        {
            /// <summary>基本モード</summary>
            BASIC,
            /// <summary>Cole-Coleプロット</summary>
            COLE
        }

        /// <summary>モード</summary>
        private readonly STATUSMODE mode;

        #region Constructor

        #region UserControl constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mode">表示モード</param>
        public UCtrl_Status(STATUSMODE mode)
        {
            // The mode must be stored before Initialise runs, because DispRefresh, the Cole layout
            // shift and the choice of settings all read it; being readonly, it stays fixed for the
            // life of the control.
            this.mode = mode;

            // InitializeComponent must come before Initialise, since Initialise writes to label
            // and group box fields that stay null until the designer code creates them.
            this.InitializeComponent();
            // Initialise is called only here, so the Cole layout shift happens once; calling it
            // again would move the channel frame and shrink the outer box a second time.
            this.Initialise();
        }

        #endregion

        #region Set Screen

        /// <summary>
        /// スクリーン等の初期化
        /// </summary>
        private void Initialise()
        {
            // Labels are filled first; the layout change below depends only on control sizes, not
            // on label text.
            DispRefresh();

            // In Cole mode the voltmeter frame is hidden, so the channel frame moves left by that
            // frame's width plus a 6-pixel gap, and the outer box shrinks by the same amount to
            // close the hole. Example: voltmeter width 200 and channel frame at X=420 gives X=214
            // and an outer box 206 pixels narrower.
            if (this.mode == STATUSMODE.COLE)
            {
                this.groupBoxMeasureCH.Location = new Point(this.groupBoxMeasureCH.Location.X - groupBoxInstrumentVolt.Width - 6, this.groupBoxMeasureCH.Location.Y);
                this.groupBoxStatus.Size = new Size(this.groupBoxStatus.Size.Width - this.groupBoxInstrumentVolt.Width - 6, groupBoxStatus.Size.Height);
            }
        }

        /// <summary>
        /// 描画更新
        /// </summary>
        public void DispRefresh()
        {
            // Each frame reads its settings on its own, so the order of these four calls does not
            // change the result; none of them moves or resizes controls, so repeated calls leave
            // the layout as it is.
            InitialiseScanner();
            InitialiseInstrument();
            InitialiseInstrumentVolt();
            InitialiseMeasureCH();
        }

        /// <summary>
        /// スキャナフレーム部分の初期化
        /// </summary>
        private void InitialiseScanner()
        {
            // Model, version and serial come from SetNotSave while the interface comes from the
            // persisted Settings; the stored integer interface value is cast to COMMTYPE before
            // formatting.
            this.labelScannerModel.Text = Properties.SetNotSave.Default.ScannerModel;
            this.labelScannerVersion.Text = GetVersion(Properties.SetNotSave.Default.ScannerVersion, Properties.SetNotSave.Default.ScannerSerial);
            this.labelScannerIF.Text = GetInterfaceName(
                            (Product.COMMTYPE)Properties.Settings.Default.SetCommScannerInterface,
                            Properties.Settings.Default.SetCommScannerRs232cPort,
                            Properties.Settings.Default.SetCommScannerUsbPort,
                            Properties.Settings.Default.SetCommScannerLanIp);
        }

        /// <summary>
        /// 測定器フレーム部分の初期化
        /// </summary>
        private void InitialiseInstrument()
        {
            // Basic and Cole modes keep separate instrument model settings; the stored integer is
            // cast to MODEL, so a number with no matching case falls through to the default branch
            // below.
            Product.MODEL model = (Product.MODEL)(this.mode == STATUSMODE.BASIC ? Properties.Settings.Default.SetInstrumentModelBasic : Properties.Settings.Default.SetInstrumentModelCole);

            switch (model)
            {
                // Every case follows the same pattern, with SetNotSave supplying the model name,
                // version and serial and Settings supplying the interface. Where a model has no
                // setting for a port type, an empty string is passed, so choosing that type shows
                // only the prefix, e.g. "USB " for BT3562.
                case Product.MODEL.BT3562:
                    this.labelInstrumentModel.Text = Properties.SetNotSave.Default.BT3562Model;
                    this.labelInstrumentVersion.Text = GetVersion(Properties.SetNotSave.Default.BT3562Version, Properties.SetNotSave.Default.BT3562Serial);
                    this.labelInstrumentIF.Text = GetInterfaceName(
                        (Product.COMMTYPE)Properties.Settings.Default.SetCommBt3562Interface,
                        Properties.Settings.Default.SetCommBt3562Rs232cPort,
                        "",
                        Properties.Settings.Default.SetCommBt3562LanIp);
                    break;
                // Both BT4560 variants share one set of stored info and port settings, so they
                // display identically.
                case Product.MODEL.BT4560:
                case Product.MODEL.BT4560sp:
                    this.labelInstrumentModel.Text = Properties.SetNotSave.Default.BT4560Model;
                    this.labelInstrumentVersion.Text = GetVersion(Properties.SetNotSave.Default.BT4560Version, Properties.SetNotSave.Default.BT4560Serial);
                    this.labelInstrumentIF.Text = GetInterfaceName(
                        (Product.COMMTYPE)Properties.Settings.Default.SetCommBt4560Interface,
                        Properties.Settings.Default.SetCommBt4560Rs232cPort,
                        Properties.Settings.Default.SetCommBt4560UsbPort,
                        Properties.Settings.Default.SetCommBt4560LanIp);
                    break;
                case Product.MODEL.DM7275:
                    this.labelInstrumentModel.Text = Properties.SetNotSave.Default.DM7275Model;
                    this.labelInstrumentVersion.Text = GetVersion(Properties.SetNotSave.Default.DM7275Version, Properties.SetNotSave.Default.DM7275Serial);
                    this.labelInstrumentIF.Text = GetInterfaceName(
                        (Product.COMMTYPE)Properties.Settings.Default.SetCommDm7275Interface,
                        Properties.Settings.Default.SetCommDm7275Rs232cPort,
                        Properties.Settings.Default.SetCommDm7275UsbPort,
                        Properties.Settings.Default.SetCommDm7275LanIp);
                    break;
                case Product.MODEL.IM3590:
                    this.labelInstrumentModel.Text = Properties.SetNotSave.Default.IM3590Model;
                    this.labelInstrumentVersion.Text = GetVersion(Properties.SetNotSave.Default.IM3590Version, Properties.SetNotSave.Default.IM3590Serial);
                    this.labelInstrumentIF.Text = GetInterfaceName(
                        (Product.COMMTYPE)Properties.Settings.Default.SetCommIm3590Interface,
                        Properties.Settings.Default.SetCommIm3590Rs232cPort,
                        Properties.Settings.Default.SetCommIm3590UsbPort,
                        Properties.Settings.Default.SetCommIm3590LanIp);
                    break;
                case Product.MODEL.IM3536:
                    this.labelInstrumentModel.Text = Properties.SetNotSave.Default.IM3536Model;
                    this.labelInstrumentVersion.Text = GetVersion(Properties.SetNotSave.Default.IM3536Version, Properties.SetNotSave.Default.IM3536Serial);
                    this.labelInstrumentIF.Text = GetInterfaceName(
                        (Product.COMMTYPE)Properties.Settings.Default.SetCommIm3536Interface,
                        Properties.Settings.Default.SetCommIm3536Rs232cPort,
                        Properties.Settings.Default.SetCommIm3536UsbPort,
                        Properties.Settings.Default.SetCommIm3536LanIp);
                    break;
                case Product.MODEL.RM3545:
                    this.labelInstrumentModel.Text = Properties.SetNotSave.Default.RM3545Model;
                    this.labelInstrumentVersion.Text = GetVersion(Properties.SetNotSave.Default.RM3545Version, Properties.SetNotSave.Default.RM3545Serial);
                    this.labelInstrumentIF.Text = GetInterfaceName(
                        (Product.COMMTYPE)Properties.Settings.Default.SetCommRm3545Interface,
                        Properties.Settings.Default.SetCommRm3545Rs232cPort,
                        Properties.Settings.Default.SetCommRm3545UsbPort,
                        Properties.Settings.Default.SetCommRm3545LanIp);
                    break;
                // RM3542 passes only an RS-232C port, so a USB or LAN interface setting displays
                // as a bare prefix.
                case Product.MODEL.RM3542:
                    this.labelInstrumentModel.Text = Properties.SetNotSave.Default.RM3542Model;
                    this.labelInstrumentVersion.Text = GetVersion(Properties.SetNotSave.Default.RM3542Version, Properties.SetNotSave.Default.RM3542Serial);
                    this.labelInstrumentIF.Text = GetInterfaceName(
                        (Product.COMMTYPE)Properties.Settings.Default.SetCommRm3542Interface,
                        Properties.Settings.Default.SetCommRm3542Rs232cPort,
                        "",
                        "");
                    break;
                // DMM3237 likewise supplies only an RS-232C port.
                case Product.MODEL.DMM3237:
                    this.labelInstrumentModel.Text = Properties.SetNotSave.Default.DMM3237Model;
                    this.labelInstrumentVersion.Text = GetVersion(Properties.SetNotSave.Default.DMM3237Version, Properties.SetNotSave.Default.DMM3237Serial);
                    this.labelInstrumentIF.Text = GetInterfaceName(
                        (Product.COMMTYPE)Properties.Settings.Default.SetCommDMM3237Interface,
                        Properties.Settings.Default.SetCommDMM3237Rs232cPort,
                        "",
                        "");
                    break;
                // XE505 passes no RS-232C port, so an RS-232C setting shows just "RS-232C ".
                case Product.MODEL.XE505:
                    this.labelInstrumentModel.Text = Properties.SetNotSave.Default.XE505Model;
                    this.labelInstrumentVersion.Text = GetVersion(Properties.SetNotSave.Default.XE505Version, Properties.SetNotSave.Default.XE505Serial);
                    this.labelInstrumentIF.Text = GetInterfaceName(
                        (Product.COMMTYPE)Properties.Settings.Default.SetCommXe505Interface,
                        "",
                        Properties.Settings.Default.SetCommXe505UsbPort,
                        Properties.Settings.Default.SetCommXe505LanIp);
                    break;
                case Product.MODEL.BT6065:
                    this.labelInstrumentModel.Text = Properties.SetNotSave.Default.BT6065Model;
                    this.labelInstrumentVersion.Text = GetVersion(Properties.SetNotSave.Default.BT6065Version, Properties.SetNotSave.Default.BT6065Serial);
                    this.labelInstrumentIF.Text = GetInterfaceName(
                        (Product.COMMTYPE)Properties.Settings.Default.SetCommBt6065Interface,
                        Properties.Settings.Default.SetCommBt6065Rs232cPort,
                        Properties.Settings.Default.SetCommBt6065UsbPort,
                        Properties.Settings.Default.SetCommBt6065LanIp);
                    break;
                // OTHER and any unmatched value blank all three labels, which also removes text
                // left over from an earlier refresh.
                case Product.MODEL.OTHER:
                default:
                    this.labelInstrumentModel.Text = "";
                    this.labelInstrumentVersion.Text = "";
                    this.labelInstrumentIF.Text = "";
                    break;
            }


            // フォワード構成は SetNotSave から取得した値を変更するため、ここに書かないといけない
            if (Properties.Settings.Default.SetCommUseForward)
            {
                // This check must follow the switch, because it overwrites the interface text the
                // switch just wrote; the comparison is on the integer model value, so it matches
                // only when the forwarded instrument equals the model shown.
                if (Properties.Settings.Default.SetCommForwardInstrument == (int)model)
                {
                    this.labelInstrumentIF.Text = "-----";
                }
            }
        }

        /// <summary>
        /// 直流電圧計フレーム部分の初期化
        /// </summary>
        private void InitialiseInstrumentVolt()
        {
            // Visibility depends only on the mode, while the Enabled state and the label text
            // below depend on the voltmeter setting, so the labels are filled even when the frame
            // is hidden.
            this.groupBoxInstrumentVolt.Visible = this.mode == STATUSMODE.BASIC; // ステータスは非表示だが、フォワードは動作しているため

            // When the voltmeter is in use, its interface is read from the DM7275 communication
            // settings, the same ones the DM7275 instrument case uses, so both frames show the
            // same port text; no version is shown for it.
            if (CommonFunc.IsUseDM4Volt())
            {
                this.groupBoxInstrumentVolt.Enabled = true;
                this.labelInstrumentVoltModel.Text = "DM7275, DM7276";
                this.labelInstrumentVoltVersion.Text = "";
                this.labelInstrumentVoltIF.Text = GetInterfaceName(
                    (Product.COMMTYPE)Properties.Settings.Default.SetCommDm7275Interface,
                    Properties.Settings.Default.SetCommDm7275Rs232cPort,
                    Properties.Settings.Default.SetCommDm7275UsbPort,
                    Properties.Settings.Default.SetCommDm7275LanIp);
            }
            else
            {
                // The frame is disabled and blanked so that a refresh after turning the voltmeter
                // off leaves no stale text.
                this.groupBoxInstrumentVolt.Enabled = false;
                this.labelInstrumentVoltModel.Text = "";
                this.labelInstrumentVoltVersion.Text = "";
                this.labelInstrumentVoltIF.Text = "";
            }
            
            // フォワード構成は SetNotSave から取得した値を変更するため、ここに書かないといけない
            if (Properties.Settings.Default.SetCommUseForward)
            {
                // This compares with DM7275 whatever main instrument is selected, so when DM7275
                // is both the main instrument and the forward target, both interface labels show
                // dashes.
                if (Properties.Settings.Default.SetCommForwardInstrument == (int)Product.MODEL.DM7275)
                {
                    this.labelInstrumentVoltIF.Text = "-----";
                }
            }
        }

        /// <summary>
        /// 測定CHフレーム部分の初期化
        /// </summary>
        private void InitialiseMeasureCH()
        {
            string startCH, endCH;

            // Basic and Cole modes keep separate start and end channel settings; the strings are
            // shown exactly as stored, with no parsing or range check.
            if (this.mode == STATUSMODE.BASIC)
            {
                startCH = Properties.Settings.Default.SetBasicStartCH;
                endCH = Properties.Settings.Default.SetBasicEndCH;
            }
            else
            {
                startCH = Properties.Settings.Default.SetColeStartCH;
                endCH = Properties.Settings.Default.SetColeEndCH;
            }

            this.labelMeasureCHStart.Text = startCH;
            this.labelMeasureCHEnd.Text = endCH;
            // The current-channel label is cleared on every refresh and filled again only by
            // MeasureCH.
            this.labelMeasureCHMeasure.Text = "";
        }

        /// <summary>
        /// バージョンNoとシリアルNoから文言を生成
        /// </summary>
        /// <param name="version">バージョンNo</param>
        /// <param name="serial">シリアルNo</param>
        /// <returns>表示文言を取得</returns>
        private string GetVersion(string version, string serial)
        {
            // The serial is appended only when it is not empty. Example: version "V1.00" with
            // serial "123" gives "V1.00 (No.123)", and with serial "" gives "V1.00". A null serial
            // passes the test and concatenates as empty, giving "V1.00 (No.)".
            if (serial != "")
            {
                return version + " (No." + serial + ")";
            }
            else
            {
                return version;
            }
        }

        /// <summary>
        /// 通信方法と設定値から文言を生成
        /// </summary>
        /// <param name="comm">通信方法</param>
        /// <param name="rsport">RS232C port 番号</param>
        /// <param name="usbport">USB Port番号</param>
        /// <param name="ip">LAN IP</param>
        /// <returns>通信方法と設定値から文言を生成</returns>
        private string GetInterfaceName(Product.COMMTYPE comm, string rsport = "", string usbport = "", string ip = "")
        {
            // The result stays empty for any COMMTYPE other than the three handled below, so an
            // unknown interface setting shows a blank label.
            string result = "";

            // The port text is appended unchanged after a fixed prefix. Example: RS232C with port
            // "COM3" gives "RS-232C COM3". Since the parameters default to "", a missing port
            // leaves only the prefix and a trailing space.
            switch (comm)
            {
                case Product.COMMTYPE.RS232C:
                    result = "RS-232C " + rsport;
                    break;
                case Product.COMMTYPE.USB:
                    result = "USB " + usbport;
                    break;
                case Product.COMMTYPE.LAN:
                    result = "LAN " + ip;
                    break;
            }

            return result;
        }
        #endregion

        #region Instrument status method

        /// <summary>
        /// ステータスの測定CHを変更する
        /// </summary>
        /// <param name="indexCH">測定CH</param>
        public void MeasureCH(int indexCH)
        {
            // indexCH is zero-based and is shown one-based, so 0 displays as "1" padded to "1  ".
            // PadRight only adds spaces, so a number longer than three characters is shown in
            // full, not cut.
            this.labelMeasureCHMeasure.Text = (indexCH + 1).ValueToString("G").PadRight(3); // 困った事に3マス分しか表示してくれないので、スペースを補っておく
            // Refresh repaints the label at once instead of waiting for the message loop, so each
            // channel number appears as it is set.
            this.labelMeasureCHMeasure.Refresh();
        }

        #endregion

        #region Program Code. do not modify...

        // ********** この下はコードを絶対書き換えない ***********

    /// <summary> 
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary> 
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
      // The designer container is disposed only on an explicit dispose, not from a finalizer; the
      // base call then disposes the child controls.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCtrl_Status));
            this.groupBoxStatus = new System.Windows.Forms.GroupBox();
            this.groupBoxMeasureCH = new System.Windows.Forms.GroupBox();
            this.labelMeasureCHMeasure = new System.Windows.Forms.Label();
            this.labelMeasureCHMeasureTitle = new System.Windows.Forms.Label();
            this.labelMeasureCHEnd = new System.Windows.Forms.Label();
            this.labelMeasureCHStart = new System.Windows.Forms.Label();
            this.labelMeasureCHEndTitle = new System.Windows.Forms.Label();
            this.labelMeasureCHStartTitle = new System.Windows.Forms.Label();
            this.groupBoxInstrumentVolt = new System.Windows.Forms.GroupBox();
            this.labelInstrumentVoltIF = new System.Windows.Forms.Label();
            this.labelInstrumentVoltVersion = new System.Windows.Forms.Label();
            this.labelInstrumentVoltModelTitle = new System.Windows.Forms.Label();
            this.labelInstrumentVoltVersionTitle = new System.Windows.Forms.Label();
            this.labelInstrumentVoltModel = new System.Windows.Forms.Label();
            this.labelInstrumentVoltIFTitle = new System.Windows.Forms.Label();
            this.groupBoxInstrument = new System.Windows.Forms.GroupBox();
            this.labelInstrumentIF = new System.Windows.Forms.Label();
            this.labelInstrumentVersion = new System.Windows.Forms.Label();
            this.labelInstrumentModelTitle = new System.Windows.Forms.Label();
            this.labelInstrumentVersionTitle = new System.Windows.Forms.Label();
            this.labelInstrumentModel = new System.Windows.Forms.Label();
            this.labelInstrumentIFTitle = new System.Windows.Forms.Label();
            this.groupBoxScanner = new System.Windows.Forms.GroupBox();
            this.labelScannerModelTitle = new System.Windows.Forms.Label();
            this.labelScannerVersionTitle = new System.Windows.Forms.Label();
            this.labelScannerIFTitle = new System.Windows.Forms.Label();
            this.labelScannerModel = new System.Windows.Forms.Label();
            this.labelScannerVersion = new System.Windows.Forms.Label();
            this.labelScannerIF = new System.Windows.Forms.Label();
            this.groupBoxStatus.SuspendLayout();
            this.groupBoxMeasureCH.SuspendLayout();
            this.groupBoxInstrumentVolt.SuspendLayout();
            this.groupBoxInstrument.SuspendLayout();
            this.groupBoxScanner.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxStatus
            // 
            this.groupBoxStatus.Controls.Add(this.groupBoxMeasureCH);
            this.groupBoxStatus.Controls.Add(this.groupBoxInstrumentVolt);
            this.groupBoxStatus.Controls.Add(this.groupBoxInstrument);
            this.groupBoxStatus.Controls.Add(this.groupBoxScanner);
            resources.ApplyResources(this.groupBoxStatus, "groupBoxStatus");
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.TabStop = false;
            // 
            // groupBoxMeasureCH
            // 
            this.groupBoxMeasureCH.Controls.Add(this.labelMeasureCHMeasure);
            this.groupBoxMeasureCH.Controls.Add(this.labelMeasureCHMeasureTitle);
            this.groupBoxMeasureCH.Controls.Add(this.labelMeasureCHEnd);
            this.groupBoxMeasureCH.Controls.Add(this.labelMeasureCHStart);
            this.groupBoxMeasureCH.Controls.Add(this.labelMeasureCHEndTitle);
            this.groupBoxMeasureCH.Controls.Add(this.labelMeasureCHStartTitle);
            resources.ApplyResources(this.groupBoxMeasureCH, "groupBoxMeasureCH");
            this.groupBoxMeasureCH.Name = "groupBoxMeasureCH";
            this.groupBoxMeasureCH.TabStop = false;
            // 
            // labelMeasureCHMeasure
            // 
            resources.ApplyResources(this.labelMeasureCHMeasure, "labelMeasureCHMeasure");
            this.labelMeasureCHMeasure.Name = "labelMeasureCHMeasure";
            // 
            // labelMeasureCHMeasureTitle
            // 
            resources.ApplyResources(this.labelMeasureCHMeasureTitle, "labelMeasureCHMeasureTitle");
            this.labelMeasureCHMeasureTitle.Name = "labelMeasureCHMeasureTitle";
            // 
            // labelMeasureCHEnd
            // 
            resources.ApplyResources(this.labelMeasureCHEnd, "labelMeasureCHEnd");
            this.labelMeasureCHEnd.Name = "labelMeasureCHEnd";
            // 
            // labelMeasureCHStart
            // 
            resources.ApplyResources(this.labelMeasureCHStart, "labelMeasureCHStart");
            this.labelMeasureCHStart.Name = "labelMeasureCHStart";
            // 
            // labelMeasureCHEndTitle
            // 
            resources.ApplyResources(this.labelMeasureCHEndTitle, "labelMeasureCHEndTitle");
            this.labelMeasureCHEndTitle.Name = "labelMeasureCHEndTitle";
            // 
            // labelMeasureCHStartTitle
            // 
            resources.ApplyResources(this.labelMeasureCHStartTitle, "labelMeasureCHStartTitle");
            this.labelMeasureCHStartTitle.Name = "labelMeasureCHStartTitle";
            // 
            // groupBoxInstrumentVolt
            // 
            this.groupBoxInstrumentVolt.Controls.Add(this.labelInstrumentVoltIF);
            this.groupBoxInstrumentVolt.Controls.Add(this.labelInstrumentVoltVersion);
            this.groupBoxInstrumentVolt.Controls.Add(this.labelInstrumentVoltModelTitle);
            this.groupBoxInstrumentVolt.Controls.Add(this.labelInstrumentVoltVersionTitle);
            this.groupBoxInstrumentVolt.Controls.Add(this.labelInstrumentVoltModel);
            this.groupBoxInstrumentVolt.Controls.Add(this.labelInstrumentVoltIFTitle);
            resources.ApplyResources(this.groupBoxInstrumentVolt, "groupBoxInstrumentVolt");
            this.groupBoxInstrumentVolt.Name = "groupBoxInstrumentVolt";
            this.groupBoxInstrumentVolt.TabStop = false;
            // 
            // labelInstrumentVoltIF
            // 
            resources.ApplyResources(this.labelInstrumentVoltIF, "labelInstrumentVoltIF");
            this.labelInstrumentVoltIF.Name = "labelInstrumentVoltIF";
            // 
            // labelInstrumentVoltVersion
            // 
            resources.ApplyResources(this.labelInstrumentVoltVersion, "labelInstrumentVoltVersion");
            this.labelInstrumentVoltVersion.Name = "labelInstrumentVoltVersion";
            // 
            // labelInstrumentVoltModelTitle
            // 
            resources.ApplyResources(this.labelInstrumentVoltModelTitle, "labelInstrumentVoltModelTitle");
            this.labelInstrumentVoltModelTitle.Name = "labelInstrumentVoltModelTitle";
            // 
            // labelInstrumentVoltVersionTitle
            // 
            resources.ApplyResources(this.labelInstrumentVoltVersionTitle, "labelInstrumentVoltVersionTitle");
            this.labelInstrumentVoltVersionTitle.Name = "labelInstrumentVoltVersionTitle";
            // 
            // labelInstrumentVoltModel
            // 
            resources.ApplyResources(this.labelInstrumentVoltModel, "labelInstrumentVoltModel");
            this.labelInstrumentVoltModel.Name = "labelInstrumentVoltModel";
            // 
            // labelInstrumentVoltIFTitle
            // 
            resources.ApplyResources(this.labelInstrumentVoltIFTitle, "labelInstrumentVoltIFTitle");
            this.labelInstrumentVoltIFTitle.Name = "labelInstrumentVoltIFTitle";
            // 
            // groupBoxInstrument
            // 
            this.groupBoxInstrument.Controls.Add(this.labelInstrumentIF);
            this.groupBoxInstrument.Controls.Add(this.labelInstrumentVersion);
            this.groupBoxInstrument.Controls.Add(this.labelInstrumentModelTitle);
            this.groupBoxInstrument.Controls.Add(this.labelInstrumentVersionTitle);
            this.groupBoxInstrument.Controls.Add(this.labelInstrumentModel);
            this.groupBoxInstrument.Controls.Add(this.labelInstrumentIFTitle);
            resources.ApplyResources(this.groupBoxInstrument, "groupBoxInstrument");
            this.groupBoxInstrument.Name = "groupBoxInstrument";
            this.groupBoxInstrument.TabStop = false;
            // 
            // labelInstrumentIF
            // 
            resources.ApplyResources(this.labelInstrumentIF, "labelInstrumentIF");
            this.labelInstrumentIF.Name = "labelInstrumentIF";
            // 
            // labelInstrumentVersion
            // 
            resources.ApplyResources(this.labelInstrumentVersion, "labelInstrumentVersion");
            this.labelInstrumentVersion.Name = "labelInstrumentVersion";
            // 
            // labelInstrumentModelTitle
            // 
            resources.ApplyResources(this.labelInstrumentModelTitle, "labelInstrumentModelTitle");
            this.labelInstrumentModelTitle.Name = "labelInstrumentModelTitle";
            // 
            // labelInstrumentVersionTitle
            // 
            resources.ApplyResources(this.labelInstrumentVersionTitle, "labelInstrumentVersionTitle");
            this.labelInstrumentVersionTitle.Name = "labelInstrumentVersionTitle";
            // 
            // labelInstrumentModel
            // 
            resources.ApplyResources(this.labelInstrumentModel, "labelInstrumentModel");
            this.labelInstrumentModel.Name = "labelInstrumentModel";
            // 
            // labelInstrumentIFTitle
            // 
            resources.ApplyResources(this.labelInstrumentIFTitle, "labelInstrumentIFTitle");
            this.labelInstrumentIFTitle.Name = "labelInstrumentIFTitle";
            // 
            // groupBoxScanner
            // 
            this.groupBoxScanner.Controls.Add(this.labelScannerModelTitle);
            this.groupBoxScanner.Controls.Add(this.labelScannerVersionTitle);
            this.groupBoxScanner.Controls.Add(this.labelScannerIFTitle);
            this.groupBoxScanner.Controls.Add(this.labelScannerModel);
            this.groupBoxScanner.Controls.Add(this.labelScannerVersion);
            this.groupBoxScanner.Controls.Add(this.labelScannerIF);
            resources.ApplyResources(this.groupBoxScanner, "groupBoxScanner");
            this.groupBoxScanner.Name = "groupBoxScanner";
            this.groupBoxScanner.TabStop = false;
            // 
            // labelScannerModelTitle
            // 
            resources.ApplyResources(this.labelScannerModelTitle, "labelScannerModelTitle");
            this.labelScannerModelTitle.Name = "labelScannerModelTitle";
            // 
            // labelScannerVersionTitle
            // 
            resources.ApplyResources(this.labelScannerVersionTitle, "labelScannerVersionTitle");
            this.labelScannerVersionTitle.Name = "labelScannerVersionTitle";
            // 
            // labelScannerIFTitle
            // 
            resources.ApplyResources(this.labelScannerIFTitle, "labelScannerIFTitle");
            this.labelScannerIFTitle.Name = "labelScannerIFTitle";
            // 
            // labelScannerModel
            // 
            resources.ApplyResources(this.labelScannerModel, "labelScannerModel");
            this.labelScannerModel.Name = "labelScannerModel";
            // 
            // labelScannerVersion
            // 
            resources.ApplyResources(this.labelScannerVersion, "labelScannerVersion");
            this.labelScannerVersion.Name = "labelScannerVersion";
            // 
            // labelScannerIF
            // 
            resources.ApplyResources(this.labelScannerIF, "labelScannerIF");
            this.labelScannerIF.Name = "labelScannerIF";
            // 
            // UCtrl_Status
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxStatus);
            this.Name = "UCtrl_Status";
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxMeasureCH.ResumeLayout(false);
            this.groupBoxMeasureCH.PerformLayout();
            this.groupBoxInstrumentVolt.ResumeLayout(false);
            this.groupBoxInstrumentVolt.PerformLayout();
            this.groupBoxInstrument.ResumeLayout(false);
            this.groupBoxInstrument.PerformLayout();
            this.groupBoxScanner.ResumeLayout(false);
            this.groupBoxScanner.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
        #endregion

        /// <summary>
        /// These fields are created and laid out in InitializeComponent and stay null until it
        /// runs.
        /// </summary>
        private GroupBox groupBoxStatus;
        private GroupBox groupBoxMeasureCH;
        /// <summary>
        /// This is the only label MeasureCH writes to; DispRefresh clears it.
        /// </summary>
        private Label labelMeasureCHMeasure;
        private Label labelMeasureCHEnd;
        private Label labelMeasureCHStart;
        private Label labelMeasureCHEndTitle;
        private Label labelMeasureCHStartTitle;
        /// <summary>
        /// This frame's width also drives the Cole layout shift in Initialise, so resizing it in
        /// the designer changes how far the channel frame moves.
        /// </summary>
        private GroupBox groupBoxInstrumentVolt;
        private Label labelInstrumentVoltIF;
        private Label labelInstrumentVoltVersion;
        private Label labelInstrumentVoltModelTitle;
        private Label labelInstrumentVoltVersionTitle;
        private Label labelInstrumentVoltModel;
        private Label labelInstrumentVoltIFTitle;
        private GroupBox groupBoxInstrument;
        private Label labelInstrumentIF;
        private Label labelInstrumentVersion;
        private Label labelInstrumentModelTitle;
        private Label labelInstrumentVersionTitle;
        private Label labelInstrumentModel;
        private Label labelInstrumentIFTitle;
        private GroupBox groupBoxScanner;
        private Label labelScannerModelTitle;
        private Label labelScannerVersionTitle;
        private Label labelScannerIFTitle;
        private Label labelScannerModel;
        private Label labelScannerVersion;
        private Label labelScannerIF;
        private Label labelMeasureCHMeasureTitle;
    }
}
