using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using xe325Appli.Properties;
using StringExtensions;               // TryParse.StringToValue()

namespace xe325Appli
{
    /// <summary>
    /// Cole-Cole画面
    /// </summary>
    public partial class Form_Cole : Form_Master
    {
        //--------------------------------------------------------------------------
        //        定数定義
        //--------------------------------------------------------------------------
        //    DEF_SIZE_SCROLLBAR_WIDTH : スクロールバーの幅(サイズ 17)
        public const int DEF_SIZE_SCROLLBAR_WIDTH               = 17;


        //--------------------------------------------------------------------------
        //        親ウィンドウ
        //--------------------------------------------------------------------------
        private CommonMenuStrip        cms;


        //--------------------------------------------------------------------------
        //        子ウィンドウ
        //--------------------------------------------------------------------------
        private UCtrl_Status           status;
        public UCtrl_Progress          Progress;
        public ColeGraph               Graph;                   // 72枚のCole-Coleプロット
        public ColeList                List;                    // 周波数ごとの測定リスト
        private ColeMeas               meas;

        //--------------------------------------------------------------------------
        //        フィールドデータ
        //--------------------------------------------------------------------------
        // ColeList binds DataGridViewColeList to Ds with DataMember "ColeList", so Dt must be the
        // table of that name inside Ds.
        public DataSet   Ds;
        public DataTable Dt;


        /// <summary>
        /// コンストラクター
        /// </summary>
        public Form_Cole()
        {
            FormCommon.Initialise();                    // Form呼び出し時の共通処理

            //============================================================
            // ここからコントローラーの初期化処理。変更不可
            //============================================================
            this.InitializeComponent();                 // Form要素自動消してはいけない
            this.SuspendLayout();

            //--------------------------------------------
            // メニューストリップ作成
            //--------------------------------------------
            this.cms = new CommonMenuStrip();
            this.Controls.Add(this.cms.MenuStrip);

            //--------------------------------------------
            // SW1001固有コントロール設定
            //--------------------------------------------
            buttonStart.Image                          = Properties.Resources.IconStart;
            buttonStart.TextImageRelation              = TextImageRelation.ImageBeforeText;
            buttonStart.TextAlign                      = ContentAlignment.MiddleRight;

            buttonStop.Image                           = Properties.Resources.IconStop;
            buttonStop.TextImageRelation               = TextImageRelation.ImageBeforeText;
            buttonStop.TextAlign                       = ContentAlignment.MiddleRight;

            //--------------------------------------------
            // メンバー変数初期化
            //--------------------------------------------
            this.meas = new ColeMeas(this);

            // リスト（ColeListより先にテーブルを作る）
            this.Ds = new DataSet();
            this.Dt = new DataTable("ColeList");
            this.Ds.Tables.Add(this.Dt);
            this.List = new ColeList(this);

            // グラフ（72枚すべてをパネルに貼る）
            this.Graph = new ColeGraph(this.panelGraph.Width - DEF_SIZE_SCROLLBAR_WIDTH);
            this.panelGraph.Controls.AddRange(this.Graph.charts.ToArray());
            DispGraphList();

            //--------------------------------------------
            // コントロール貼付
            //--------------------------------------------
            status = new UCtrl_Status(UCtrl_Status.STATUSMODE.COLE);
            this.panelStatus.Controls.Add(status);

            Progress = new UCtrl_Progress();
            this.panelProgress.Controls.Add(Progress);

            this.ResumeLayout(false);
            this.PerformLayout();

            //--------------------------------------------
            // もろもろ初期化
            //--------------------------------------------
            cms.coleMenuItem.CheckState = CheckState.Checked;                   // 画面切り替えコントロール
        }


        //--------------------------------------------------------------------------
        //        イベントメソッド
        //--------------------------------------------------------------------------
        /// <summary>
        /// ロードイベント
        /// </summary>
        private void Form_Cole_Load(object sender, EventArgs e)
        {
            buttonStart.Focus();
            // The designed size is the smallest; the graph panel and the list grow with the form.
            this.MinimumSize = this.Size;
            this.MaximizeBox = true;
            this.FormBorderStyle = FormBorderStyle.Sizable;

            // スタートメニュー位置
            this.DesktopLocation = Properties.Settings.Default.FormStartDesktopLocation;

            // 表示位置のチェック
            Program.AppliMainFormContext.CheckDispPosition(DesktopLocation.X, DesktopLocation.Y);

            //--------------------------------------------
            // アップデートチェック
            //--------------------------------------------
            FormCommon.UpdateCheck();
        }

        /// <summary>
        /// Form_Cole終了時発生イベント
        /// </summary>
        private void Form_Cole_FormClosing(object sender, FormClosingEventArgs e)
        {
            //--------------------------------------------
            // 測定中に終了しようとしたら、終了をキャンセルする
            //--------------------------------------------
            if (this.Progress.measStatus != UCtrl_Progress.MEAS_STATUS.ST_STOP)
            {
                MessageBox.Show(Properties.Resources.MsgAppClose, Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;    // 終了キャンセル
                return;
            }

            //============================================================
            // 終了処理
            //============================================================
            if (Settings.Default.SetGeneralMode == false)   // 終了位置保存
            {
                Settings.Default.FormStartDesktopLocation = this.DesktopLocation;   // スタートメニュー位置
            }
            Settings.Default.FormStartName = "Form_Cole";   // 次回起動フォーム名
            Settings.Default.Save();                        // 設定を保存
        }

        /// <summary>
        /// グラフパネルの大きさ変更（フォームの大きさ変更に追従）
        /// </summary>
        private void panelGraph_Resize(object sender, EventArgs e)
        {
            // Raised by the designer code before the constructor has built the graph.
            if (this.Graph == null)
            {
                return;
            }
            DispGraphList();
        }

        /// <summary>
        /// 測定スタートボタン押したとき発生イベント
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            int startCH, endCH;
            TryParse.StringToValue(Settings.Default.SetColeStartCH, out startCH);
            TryParse.StringToValue(Settings.Default.SetColeEndCH, out endCH);

            // コントロール操作設定
            cms.Enable(false);                              // すべてのメニュー
            this.buttonStart.Enabled = false;               // 測定開始ボタン
            this.buttonSave.Enabled = false;                // 保存ボタン
            this.buttonStop.Enabled = true;                 // 測定停止ボタン（ロギング自動停止にも使う）
            this.buttonStop.Focus();

            // The settings are 1-based channels; ColeMeas counts units from 0.
            meas.loggingStop = Settings.Default.SetColeLoggingStop;
            meas.Start(startCH - 1, endCH - 1, new ColeFreq());
        }

        /// <summary>
        /// 測定ストップボタン押したとき発生イベント
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            // Cancellation is only requested here; MeasEnd restores the buttons when the run ends.
            meas.Stop();

            // ステータス変更、測定停止ボタン無効
            Progress.SetMeasureStatus(UCtrl_Progress.MEAS_STATUS.ST_STOPPROC);
            buttonStop.Enabled = false;
        }

        /// <summary>
        /// 保存（CSVで保存）ボタン押したとき発生イベント
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // 保存ダイアログで選択したフォルダ
            if (Directory.Exists(Settings.Default.SetColeSaveDirectory))
            {
                saveFileDialog1.InitialDirectory = Settings.Default.SetColeSaveDirectory;
            }

            // 起動時のファイル名デフォルト値を設定
            saveFileDialog1.FileName = DateTime.Now.ToString("yyyyMMdd_HHmmss");

            saveFileDialog1.Filter = "CSV|*.csv";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                CsvSaveCole(saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// トラックバーの大きさ変更
        /// </summary>
        private void trackBarDispSize_Scroll(object sender, EventArgs e)
        {
            DispGraphList();
        }

        /// <summary>
        /// スケール（自動/固定）変更
        /// </summary>
        private void radioButtonAutoScale_CheckedChanged(object sender, EventArgs e)
        {
            DispScale();
        }

        /// <summary>
        /// 画面レイアウト表示再取得
        /// </summary>
        /// <remarks>
        /// 設定変更後も必要な項目はここに追加
        /// </remarks>
        public void DispRefresh()
        {
            // ステータスバー設定再取得
            this.status.DispRefresh();

            // Also reached during a run (after the instruments are opened, and from the settings
            // dialog): then only the status is refreshed, the list and the plot are kept.
            if ((this.Progress.measStatus != UCtrl_Progress.MEAS_STATUS.ST_STOP) || SetNotSave.Default.MeasStart)
            {
                return;
            }

            // 周波数リスト・電圧列の再構築は設定変更時のみ
            if (SetNotSave.Default.SetFlagDispRefresh)
            {
                this.List.UpdateHeader();
                this.Graph.ColeGraphClear();
            }
            DispScale();
        }

        /// <summary>
        /// 測定終了（ColeMeas.Startの唯一の出口）
        /// </summary>
        /// <param name="result">MsgMeasureEnd, MsgMeasureCancel or an error message</param>
        public void MeasEnd(string result)
        {
            // プログレス状態を計測完了に変更
            Progress.SetMeasureStatus(UCtrl_Progress.MEAS_STATUS.ST_STOP);

            // ボタン
            buttonStop.Enabled = false;
            buttonStart.Enabled = true;
            buttonSave.Enabled = true;
            buttonStart.Focus();

            // メニュー
            cms.Enable(true);

            // Anything but a normal end or a cancel is an error, including "" (start CH past end CH).
            if ((result != Properties.Resources.MsgMeasureEnd) && (result != Properties.Resources.MsgMeasureCancel))
            {
                MessageBox.Show(result, Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 測定値をリストとグラフに反映（UIスレッドで呼ばれる）
        /// </summary>
        public void SetColeGraphPoint(ColeMeasData measData)
        {
            status.MeasureCH(measData.ch);
            List.ColeListAddXY(measData);
            // Mono's DataGridView does not widen its columns when values arrive, so this
            // channel's columns are re-sized.
            foreach (DataGridViewColumn col in DataGridViewColeList.Columns)
            {
                if (col.Name.StartsWith("(CH" + (measData.ch + 1) + ")"))
                {
                    DataGridViewColeList.AutoResizeColumn(col.Index, DataGridViewAutoSizeColumnMode.DisplayedCells);
                }
            }

            // Error codes (e.g. 1E+08 scaled by 1000) are listed but not plotted, so they do not
            // wreck the scale.
            if (!measData.valid)
            {
                return;
            }
            Graph.ColeGraphAddXY(measData);
            DispScale();
        }


        //--------------------------------------------------------------------------
        //        内部メソッド
        //--------------------------------------------------------------------------
        /// <summary>
        /// グラフの大きさ・位置とリストの文字サイズを設定
        /// </summary>
        private void DispGraphList()
        {
            // Chart locations are panel-relative, so the scroll is reset before they are placed.
            this.panelGraph.AutoScrollPosition = new Point(0, 0);
            this.Graph.GraphAreaWidth = this.panelGraph.Width - DEF_SIZE_SCROLLBAR_WIDTH;
            // The track bar is 1-based and LAYOUT is 0-based.
            this.Graph.ColeGraphLayout((ColeGraph.LAYOUT)(trackBarDispSize.Value - 1));

            switch ((ColeGraph.LAYOUT)(trackBarDispSize.Value - 1))
            {
                case ColeGraph.LAYOUT.SMALL : default: DataGridViewColeList.Font = new Font("MS UI Gothic", ColeList.DEF_LIST_SIZE_SMALL); break;
                case ColeGraph.LAYOUT.MID   : DataGridViewColeList.Font = new Font("MS UI Gothic", ColeList.DEF_LIST_SIZE_MID); break;
                case ColeGraph.LAYOUT.LARGE : DataGridViewColeList.Font = new Font("MS UI Gothic", ColeList.DEF_LIST_SIZE_LARGE); break;
            }
            // Under Mono the cell and header styles keep their own font, so they take the list's.
            // Mono also draws no text in a row or header that is only as high as its text, so the
            // rows (also those the list adds later) and the headers take the height that Mono gives
            // a row of that font.
            int height = DataGridViewColeList.Font.Height + 9;
            DataGridViewColeList.DefaultCellStyle.Font = DataGridViewColeList.Font;
            DataGridViewColeList.ColumnHeadersDefaultCellStyle.Font = DataGridViewColeList.Font;
            DataGridViewColeList.ColumnHeadersHeight = height;
            DataGridViewColeList.RowTemplate.Height = height;
            foreach (DataGridViewRow row in DataGridViewColeList.Rows)
            {
                row.Height = height;
            }
            DataGridViewColeList.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        /// <summary>
        /// グラフの軸範囲（自動/固定）と目盛り書式を設定
        /// </summary>
        private void DispScale()
        {
            if (radioButtonAutoScale.Checked)
            {
                Graph.AutoScale();
            }
            else
            {
                Graph.HoldScale();
            }
            for (int i = 0; i < ColeGraph.DEF_NUM_GRAPH; i++)
            {
                // SetAxisFormat never ends for an axis maximum of 0 (e.g. a hold scale from -10
                // with width 10), so that chart keeps its previous format.
                var area = Graph.charts[i].ChartAreas["Area"];
                if ((area.AxisX.Maximum != 0) && (area.AxisY.Maximum != 0))
                {
                    Graph.SetAxisFormat(i);
                }
            }
        }

        /// <summary>
        /// 表示中のリストをCSVで保存
        /// </summary>
        private void CsvSaveCole(string fn)
        {
            // ファイルが存在したら
            if (File.Exists(fn))
            {
                CsvReader csr = new CsvReader();

                // ファイルがロックされていた場合、アクセスしない
                if (csr.IsFileLocked(fn))
                {
                    MessageBox.Show(String.Format(Properties.Resources.MsgFileLockedError, fn), Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // ファイルがリードオンリーだったら
                if (csr.IsFileReadOnly(fn))
                {
                    MessageBox.Show(String.Format(Properties.Resources.MsgFileReadOnlyError, fn), Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (!List.SaveCsv(fn))
            {
                MessageBox.Show(String.Format(Properties.Resources.MsgFileWriteError, "CSV"), Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
