/*
 * Shows a grid of scanner details: one mainframe row and one row per slot with model, serial,
 * version and relay counts. On load, ProcessStart opens an SW1001; if that works it runs
 * RelayCheck for every slot on a worker task, reporting each slot to the status label, and stores
 * the relay results as '#'-joined settings. If the open fails it fills the scanner's string arrays
 * from those saved settings instead. Either way the scanner is then closed and CreateTable writes
 * the rows, colouring relay cells by two count thresholds.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Product;
using StringExtensions;
using xe325Appli.Properties;

namespace xe325Appli
{
    // システム情報表示クラス
    public class Form_ScannerInfo : Form_Master
    {
        // システム情報からスキャナ関連情報を取得するためのオブジェクトのインスタンス化
        System.Data.DataSet ds;
        System.Data.DataTable dt;
        SW1001 scanner;
        string errorMsg;
        /// <summary>
        /// Its token is passed to Task.Run and to Process.
        /// </summary>
        private System.Threading.CancellationTokenSource cancelTokenSource;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.DataGridView dataGridViewList;
        private System.Windows.Forms.Label labelStatus;

        // スキャナヒューズオーバー判断値
        private const decimal MAX_RELAY_REDLINE = 50000000;   // スキャナヒューズオーバーとして赤くする判断値
        private const decimal MAX_RELAY_YELLOWLINE = 10000000;   // スキャナヒューズオーバーに迫っているという判断値

        public Form_ScannerInfo()
        {
            FormCommon.Initialise();
            InitializeComponent();

            // 言語対応
            this.Text = Resources.MenuStripScannerInfo;

            ds = new System.Data.DataSet();
            dt = ds.Tables.Add("ScannerInfo");
            labelStatus.Text = "";
            // Empty means no failure; Form_ScannerInfo_Load tests it after ProcessStart to choose
            // the status text.
            errorMsg = "";
        }

        // フォームロード
        private void Form_ScannerInfo_Load(object sender, EventArgs e)
        {
            ProcessStart();

            // ProcessStart is async void: on a successful open it returns at its await with
            // errorMsg still empty; on a failed open it runs to the end synchronously with
            // errorMsg set, so this message shows only in the failure case and stays.
            if (errorMsg != "")
            {
                labelStatus.Text = Resources.MsgRelayCheckReference;
            }
        }

        // 関数名:ProcessStart
        // 機能説明:スキャナのコンタクトチェッカを起動する
        //          それぞれの状態をリレー方式表示する
        // パラメータ:なし
        // 戻り値:なし
        public async void ProcessStart()
        {
            this.InitTable();
            if (this.ScannerOpen())
            {
                // スキャナのリレー動作のために進捗報告を定義
                var progress = new Progress<int>(val => CallbackFromProgress(val));

                //キャンセル取得のためのトークン
                cancelTokenSource = new System.Threading.CancellationTokenSource();
                var cToken = cancelTokenSource.Token;

                // After the await the method resumes on the UI thread, so closing the scanner and
                // building the table happen once every slot has been checked.
                await System.Threading.Tasks.Task.Run(() =>
                {
                    Process(progress, cToken);
                }, cToken);
            }
            else
            {
                // オープン失敗の時＝不揮発メモリを使用して表示する
                if (SetNotSave.Default.ScannerModuleModel != "")
                {
                    // Array.Copy copies as many items as the target array holds, so each saved
                    // string needs at least that many '#'-separated parts.
                    Array.Copy(SetNotSave.Default.ScannerModuleModel.Split('#'), this.scanner.model_str, this.scanner.model_str.Length);
                }
                if (SetNotSave.Default.ScannerModuleSerial != "")
                {
                    Array.Copy(SetNotSave.Default.ScannerModuleSerial.Split('#'), this.scanner.serial_str, this.scanner.serial_str.Length);
                }
                if (SetNotSave.Default.ScannerModuleVersion != "")
                {
                    Array.Copy(SetNotSave.Default.ScannerModuleVersion.Split('#'), this.scanner.version_str, this.scanner.version_str.Length);
                }
                if (SetNotSave.Default.ScannerModuleRelayMax != "")
                {
                    Array.Copy(SetNotSave.Default.ScannerModuleRelayMax.Split('#'), this.scanner.relay_max_str, this.scanner.relay_max_str.Length);
                }
                if (SetNotSave.Default.ScannerModuleRelay != "")
                {
                    string[] str = SetNotSave.Default.ScannerModuleRelay.Split('#');
                    // The saved relay string is flat in slot-major order: slot s, relay r sits at
                    // s * DEF_NUM_RELAY_SW9001 + r, the order Process writes it in.
                    for (int slot = 0; slot < SW1001.DEF_MAX_SLOT; slot++)
                    {
                        for (int rn = 0; rn < SW1001.DEF_NUM_RELAY_SW9001; rn++)
                        {
                            scanner.relay_str[slot, rn] = str[slot * SW1001.DEF_NUM_RELAY_SW9001 + rn];
                        }
                    }
                }
            }
            this.ScannerClose();

            // Runs after both branches, so the grid shows fresh counts after a successful check
            // and saved ones otherwise.
            this.CreateTable();

            this.ScannerClose();

            labelStatus.Text = "";
        }

        // 関数名:Process
        // 機能説明:スキャナで設定した状態を測定して表示する
        // パラメータ:
        //     IProgress<int> progress : 進捗報告先
        //     CancellationToken token : キャンセル用トークン
        // 戻り値:なし
        private void Process(IProgress<int> progress, System.Threading.CancellationToken token)
        {
            // Runs on the worker task; the slot count comes from the opened scanner.
            for (int slot = 0; slot < scanner.GetSlotnum(); slot++)
            {
                // 進捗報告
                progress.Report(slot);

                // リレーチェック
                scanner.RelayCheck(slot);
            }

            // 測定値の更新
            SetNotSave.Default.ScannerModuleRelayMax = string.Join("#", scanner.relay_max_str);
            // Cast<string> walks the two-dimensional array row by row, giving the slot-major order
            // that the fallback in ProcessStart reads back.
            SetNotSave.Default.ScannerModuleRelay = string.Join("#", scanner.relay_str.Cast<string>());
        }

        // 進捗報告のコールバック
        private void CallbackFromProgress(int val)
        {
            // val is a zero-based slot index; the message shows it one-based.
            this.labelStatus.Text = string.Format(Resources.MsgScannerInfoStatus, val + 1);
        }

        // クリックイベント
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region クラス内専用関数

        // 関数名:ScannerOpen
        // 機能説明:スキャナのコントロールのインターフェイスをオープンする
        // パラメータ:なし
        // 戻り値:
        private bool ScannerOpen()
        {
            this.scanner = new SW1001();
            if (!this.scanner.OpenInterface(false))
            {
                errorMsg = scanner.ErrorMsg;
                return false;
            }
            return true;
        }

        // 関数名:ScannerClose
        // 機能説明:スキャナのコントロールのインターフェイスをクローズする
        // パラメータ:なし
        // 戻り値:
        private bool ScannerClose()
        {
            if (this.scanner != null)
            {
                if (!this.scanner.CloseInterface())
                {
                    return false;
                }
            }
            return true;
        }

        // データテーブル初期化
        private void InitTable()
        {
            // These column names are the keys CreateTable writes to; relay columns run from Relay1
            // up to the relay count.
            dt.Columns.Add("Module", Type.GetType("System.String"));
            dt.Columns.Add("Model", Type.GetType("System.String"));
            dt.Columns.Add("Serial No.", Type.GetType("System.String"));
            dt.Columns.Add("Version", Type.GetType("System.String"));
            dt.Columns.Add("Relay(max)", Type.GetType("System.String"));
            for (int relayNum = 0; relayNum < SW1001.DEF_NUM_RELAY_SW9001; relayNum++)
            {
                dt.Columns.Add("Relay" + (relayNum + 1).ToString(), Type.GetType("System.String"));
            }

            // Bound after the columns are added, so the grid builds its columns from the table.
            // The name lookups below depend on that.
            dataGridViewList.DataSource = ds;
            dataGridViewList.DataMember = "ScannerInfo";

            // Frozen keeps Module and Model in view while scrolling across the relay columns.
            dataGridViewList.Columns["Module"].Frozen = true;
            dataGridViewList.Columns["Model"].Frozen = true;

            // Sorting is off, so grid rows keep the table's order and CreateTable can use the
            // table row index for the grid row.
            dataGridViewList.Columns["Module"].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewList.Columns["Model"].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewList.Columns["Serial No."].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewList.Columns["Version"].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewList.Columns["Relay(max)"].SortMode = DataGridViewColumnSortMode.NotSortable;
            for (int relayNum = 0; relayNum < SW1001.DEF_NUM_RELAY_SW9001; relayNum++)
            {
                dataGridViewList.Columns["Relay" + (relayNum + 1).ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        // テーブルへ情報更新
        private void CreateTable()
        {
            DataRow dr;

            // まずはメインフレーム
            dr = dt.NewRow();
            // The row is added before its cells are filled, so its index is known and the bound
            // grid already has a matching row whose cell styles can be set.
            dt.Rows.Add(dr);
            int index = dt.Rows.IndexOf(dr);
            dr["Module"] = "MAINFLAME";
            dr["Model"] = SetNotSave.Default.ScannerModel;
            dr["Serial No."] = SetNotSave.Default.ScannerSerial;
            dr["Version"] = SetNotSave.Default.ScannerVersion;

            for (int slot = 0; slot < this.scanner.GetSlotnum(); slot++)
            {
                dr = dt.NewRow();
                dt.Rows.Add(dr);
                index = dt.Rows.IndexOf(dr);
                dr["Module"] = "SLOT" + (slot + 1).ValueToString("G");
                // A model of "0" marks an empty slot: only "-" is shown and the other cells stay
                // blank and uncoloured.
                if (this.scanner.model_str[slot] == "0")
                {
                    dr["Model"] = "-";
                }
                else
                {
                    Action<string, DataGridViewCellStyle> ColorInfo = ((relay_str, backcolorInfo) =>
                    {
                        // Values that don't parse as decimal leave the cell's colour unchanged.
                        if (StringExtensions.TryParse.StringToValue(relay_str, out decimal val))
                        {
                            if (val >= MAX_RELAY_REDLINE)
                            {
                                backcolorInfo.BackColor = System.Drawing.Color.Red;
                            }
                            else if (val >= MAX_RELAY_YELLOWLINE)
                            {
                                backcolorInfo.BackColor = System.Drawing.Color.Yellow;
                            }
                        }
                    });
                    dr["Model"] = this.scanner.model_str[slot];
                    dr["Serial No."] = this.scanner.serial_str[slot];
                    dr["Version"] = this.scanner.version_str[slot];
                    dr["Relay(max)"] = this.scanner.relay_max_str[slot];
                    ColorInfo(this.scanner.relay_max_str[slot], this.dataGridViewList.Rows[index].Cells["Relay(max)"].Style);
                    for (int relayNum = 0; relayNum < SW1001.DEF_NUM_RELAY_SW9001; relayNum++)
                    {
                        dr["Relay" + (relayNum + 1).ValueToString("G")] = this.scanner.relay_str[slot, relayNum];
                        ColorInfo(scanner.relay_str[slot, relayNum], this.dataGridViewList.Rows[index].Cells["Relay" + (relayNum + 1).ValueToString("G")].Style);
                    }
                }
            }

            // Sized after all rows are filled, so widths fit the longest text.
            dataGridViewList.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        #endregion

        #region フォームレイアウト

        /// <summary>
        /// Disposes the designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; text, size and placement come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ScannerInfo));
            this.buttonOK = new System.Windows.Forms.Button();
            this.dataGridViewList = new System.Windows.Forms.DataGridView();
            this.labelStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // dataGridViewList
            // 
            this.dataGridViewList.AllowUserToAddRows = false;
            this.dataGridViewList.AllowUserToDeleteRows = false;
            this.dataGridViewList.AllowUserToResizeRows = false;
            this.dataGridViewList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridViewList, "dataGridViewList");
            this.dataGridViewList.Name = "dataGridViewList";
            this.dataGridViewList.ReadOnly = true;
            this.dataGridViewList.RowTemplate.Height = 21;
            // 
            // labelStatus
            // 
            resources.ApplyResources(this.labelStatus, "labelStatus");
            this.labelStatus.Name = "labelStatus";
            // 
            // Form_ScannerInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.dataGridViewList);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ScannerInfo";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Form_ScannerInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
