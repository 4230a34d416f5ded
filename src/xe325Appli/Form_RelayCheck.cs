/*
 * Walks the user through a relay check of one scanner slot in six steps, S0 to S5. After a
 * warning, Load opens the SW1001 interface and lists the 1-based numbers of slots whose module
 * model is not "0", and the check starts only if at least one slot is listed. Next moves one step
 * forward. Only S0, S3 and S5 call RelayCheck on the selected slot, with OPEN, CH and BUS in turn;
 * S1, S2 and S4 change only the instructions and captions. OK closes the form at S0 and otherwise
 * returns to S0; after S5, Next goes back to S0 and reports completion. Closing the form closes
 * the interface.
 */
using Product;
using System;
using System.Windows.Forms;

namespace xe325Appli
{
    public partial class Form_RelayCheck : Form_Master
    {

        /// <summary>動作ステップ</summary>
        private enum STEP { S0, S1, S2, S3, S4, S5, END};

        #region メンバー変数の定義

        /// <summary>動作ステップ</summary>
        private STEP stepno;
        /// <summary>スキャナーコントロールクラス</summary>
        private SW1001 scanner;
        /// <summary>エラーメッセージ</summary>
        private String errorMsg;

        #endregion

        #region メンバー関数の定義
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Form_RelayCheck()
        {
            FormCommon.Initialise();

            InitializeComponent();

            // Set after InitializeComponent so it replaces the title that the resource layout
            // applied.
            this.Text = Properties.Resources.MenuStripRelayCheck;
        }

        /// <summary>
        /// 画面表示完了後のイベント処理
        /// </summary>
        private void Form_RelayCheck_Load(object sender, EventArgs e)
        {
            errorMsg = "";
            textBoxMsg.ReadOnly = true;
            buttonOK.Text = Properties.Resources.StrRelayCheckClose;
            // This warning is modal and appears before any scanner access.
            MessageBox.Show(Properties.Resources.MsgRelayCheckAttention, Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            // If the interface fails to open, the message box and Next are disabled, so only OK
            // can be used.
            if (ScannerOpen() == false)
            {
                ScannerClose();
                textBoxMsg.Enabled = false;
                buttonNext.Enabled = false;
                return;
            }
            // ScannerOpen disables the slot list when no slot was found. SetStep is then skipped
            // because S0 reads the selected slot, and stepno keeps its default S0, so OK closes
            // the form.
            if (comboBoxSlot.Enabled == false)
            {
                buttonNext.Enabled = false;
                return;
            }
            SetStep(STEP.S0);
        }
        /// <summary>
        /// 動作ステップ設定処理
        /// </summary>
        private void SetStep(STEP stp)
        {
            // Stored first so that buttonNext and buttonOK act on the current step.
            stepno = stp;

            switch (stepno)
            {
                case STEP.S0:
                    //----- D3～リレー全開 End-Check[1],[4]点接続レベルセット -----
                    scanner.RelayCheck(comboBoxSlot.SelectedItem.ToString(), SW1001.RCHECK.OPEN);
                    // The slot can be chosen only at S0; S1 locks it for the remaining steps.
                    comboBoxSlot.Enabled = true;
                    textBoxMsg.Text = String.Format(Properties.Resources.MsgRelayCheckS0, Properties.Resources.StrRelayCheckStart);
                    buttonNext.Text = Properties.Resources.StrRelayCheckStart;
                    buttonOK.Text = Properties.Resources.StrRelayCheckClose;
                    break;

                case STEP.S1:
                    //----- GUARD↔D4 End-Check[2],[3]点接続レベルセット -----
                    comboBoxSlot.Enabled = false;
                    textBoxMsg.Text = String.Format(Properties.Resources.MsgRelayCheckS1, comboBoxSlot.SelectedItem.ToString(), Properties.Resources.StrRelayCheckNext);
                    buttonNext.Text = Properties.Resources.StrRelayCheckNext;
                    // From S1 on, OK works as a cancel, and buttonOK_Click sends the form back to
                    // S0.
                    buttonOK.Text = Properties.Resources.StrRelayCheckCancel;
                    break;

                case STEP.S2:
                    //----- GUARD↔D4 End-Check[2],[3]点接続補足 -----
                    textBoxMsg.Text = Properties.Resources.StrRelayCheckStep + "1" + System.Environment.NewLine +
                                      string.Format(Properties.Resources.MsgRelayCheckS2, Properties.Resources.StrRelayCheckCheck);
                    buttonNext.Text = Properties.Resources.StrRelayCheckCheck;
                    break;

                // Second scanner action: CH on the selected slot, after the user has read the S2
                // instructions.
                case STEP.S3:
                    //----- GUARD↔D4 End-Check[2],[3]点接続レベル -----
                    scanner.RelayCheck(comboBoxSlot.SelectedItem.ToString(), SW1001.RCHECK.CH);
                    textBoxMsg.Text = Properties.Resources.MsgRelayCheckS3 + System.Environment.NewLine +
                                      string.Format(Properties.Resources.MsgRelayCheckOK, Properties.Resources.StrRelayCheckNext);
                    buttonNext.Text = Properties.Resources.StrRelayCheckNext;
                    break;

                case STEP.S4:
                    //----- H↔L End-Check[3],[4]点接続補足 -----
                    textBoxMsg.Text = Properties.Resources.StrRelayCheckStep + "2" + System.Environment.NewLine +
                                      string.Format(Properties.Resources.MsgRelayCheckS4, Properties.Resources.StrRelayCheckCheck);
                    buttonNext.Text = Properties.Resources.StrRelayCheckCheck;
                    break;

                // Third and last scanner action: BUS on the same slot.
                case STEP.S5:
                    //----- H↔L End-Check[3],[4]点接続レベル -----
                    scanner.RelayCheck(comboBoxSlot.SelectedItem.ToString(), SW1001.RCHECK.BUS);
                    textBoxMsg.Text = Properties.Resources.MsgRelayCheckS3 + System.Environment.NewLine +
                                      string.Format(Properties.Resources.MsgRelayCheckOK, Properties.Resources.StrRelayCheckEnd);
                    buttonNext.Text = Properties.Resources.StrRelayCheckEnd;
                    break;
            }
        }

        /// <summary>
        /// スキャナＯＫボタンがクリックされたときの処理
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // Outside S0 this cancels: S0 runs again, sending OPEN again and unlocking the slot
            // list.
            if (stepno == STEP.S0)
            {
                Close();
            }
            else
            {
                //----- D3～リレー全開 End-Check[1],[4]点接続レベルセット -----
                SetStep(STEP.S0);
            }
        }

        /// <summary>
        /// スキャナー次へボタンがクリックされたときの処理
        /// </summary>
        private void buttonNext_Click(object sender, System.EventArgs e)
        {
            // Enum arithmetic follows declaration order, e.g. S2 + 1 = S3; END is never reached
            // because S5 wraps back to S0.
            if ( stepno < STEP.S5)
            {
                stepno = stepno + 1;
                SetStep(stepno);
            }
            else
            {
                stepno = STEP.S0;
                SetStep(stepno);
                // Shown after the reset, so the form is already back at S0 behind the message.
                MessageBox.Show(Properties.Resources.MsgRelayCheckEnd, Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// スキャナーインターフェースオープン
        /// </summary>
        private Boolean ScannerOpen()
        {
            scanner = new SW1001();
            if (scanner.OpenInterface(false) == false)
            {
                errorMsg = scanner.ErrorMsg;
                MessageBox.Show(errorMsg, Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                //----- 初期化失敗 -----
                return false;
            }

            //----- スロット-IDの設定 -----
            int num = scanner.GetSlotnum();
            // Slot indices are 0-based and the items are 1-based, so index 0 is added as "1";
            // skipped slots leave gaps, e.g. modules at 0 and 2 give "1" and "3".
            for (int i = 0; i < num; i++)
            {
                //----- 有効スロットのみ登録 -----
                if (scanner.GetModuleModel(i) != "0")
                {
                    comboBoxSlot.Items.Add((i + 1).ToString());
                }
            }
            //----- 検索台数が0なら動作を許可しない(デフォルトで台数が設定されるので0はないはずだけど一応) -----
            if (comboBoxSlot.Items.Count == 0)
            {
                comboBoxSlot.Enabled = false;        //slotの選択を不許可にする
            }
            else
            {
                // Selecting the first slot gives SetStep(S0) a non-null SelectedItem.
                comboBoxSlot.SelectedIndex = 0;
            }
            return true;
        }
        /// <summary>
        /// スキャナーインターフェースクローズ
        /// </summary>
        private Boolean ScannerClose()
        {
            //----- スキャナー開放 -----
            if ( scanner != null)
            {
                // On failure the scanner's message is shown and false is returned; a null scanner
                // counts as success.
                if (scanner.CloseInterface() == false)
                {
                    errorMsg = scanner.ErrorMsg;
                    MessageBox.Show(errorMsg, Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs whether or not the interface opened; ScannerClose checks only that a scanner object
        /// exists.
        /// </summary>
        private void Form_RelayCheck_FormClosing(object sender, FormClosingEventArgs e)
        {
            //----- スキャナー開放 -----
            ScannerClose();
        }
        #endregion
    }
}
