/*
 * Lets the user start a new Excel workbook or pick an existing .xls/.xlsx file, opening either
 * through the ExcelWriterReader the caller passes in, and reports the choice through DialogResult.
 * Start stays disabled until an Open call succeeds; Start then closes with OK and Cancel closes
 * with Cancel.
 */
using Product;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace xe325Appli
{
    public partial class Form_Excel : Form_Master
    {
        #region メンバー変数の定義

        /// <summary>Excelライタ・リーダー</summary>
        private ExcelWriterReader excel;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Form_Excel(ExcelWriterReader excel)
        {
            // The caller keeps this object; the form only calls Open on it and never closes it.
            this.excel = excel;

            FormCommon.Initialise();

            InitializeComponent();

            //----- アイコン初期化 -----
            buttonStart.Image = Properties.Resources.IconStart;
            // These settings need the button that InitializeComponent creates, so they must come
            // after it.
            buttonStart.TextImageRelation = TextImageRelation.ImageBeforeText;
            buttonStart.TextAlign = ContentAlignment.MiddleRight;
            //----- 初期状態は使用不可 -----
            buttonStart.Enabled = false;
        }
        /// <summary>
        /// 新規/ファイルを開くボタンがクリックされたときの処理
        /// </summary>
        private void buttonExcel_Click(object sender, EventArgs e)
        {
            //----- 新規Excel -----
            if (radioButtonNewFile.Checked == true)
            {
                // A failed open returns before Start is enabled; if an earlier open succeeded,
                // Start keeps that enabled state.
                if (excel.Open("") == false)// Excelを開く
                {
                    //----- Excel起動に失敗 -----
                    MessageBox.Show(Properties.Resources.MsgExcelNotFound, Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            //----- 既存ファイル -----
            else if (radioButtonFile.Checked == true)
            {
                //----- ファイルを開く画面を表示 -----
                openFileDialog.InitialDirectory = Properties.Settings.Default.SetBasicSaveDirectory;
                // Limits the picker to .xls and .xlsx files, starting in the folder from the saved
                // basic directory setting.
                openFileDialog.Filter = "Excel Files (*.xls, *.xlsx)|*.xls;*.xlsx";
                //----- ファイルが指定された場合 -----
                if (openFileDialog.ShowDialog() == DialogResult.OK && openFileDialog.FileName != "")
                {
                    if (excel.Open(openFileDialog.FileName) == false) // Excelを開く
                    {
                        //----- Excel起動に失敗 -----
                        MessageBox.Show(Properties.Resources.MsgExcelNotFound, Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }
                //----- ファイルが指定されなかった場合 -----
                else
                {
                    // A cancelled dialog or an empty file name leaves Start unchanged.
                    return;
                }
            }
            //----- データ測定を許可 -----
            buttonStart.Enabled = true;
        }
        /// <summary>
        /// 開始ボタンがクリックされたときの処理
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close lets the ShowDialog caller tell Start (OK) from
            // Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// キャンセルボタンがクリックされたときの処理
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
