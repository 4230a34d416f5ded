/*
 * Opens the SW1001 scanner when shown and lets the user close one relay channel or open all of
 * them by hand. The instrument choice sets the scanner's wire mode, and each channel number from
 * the spinner is shown with the slot and slot channel the scanner maps it to. On closing, the
 * instrument and channel are kept in SetNotSave settings for the next opening. If the interface
 * was opened, the relays are opened, and then the interface is closed.
 */
using Product;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace xe325Appli
{
    public partial class Form_ManualChannel : Form_Master
    {
        #region メンバー変数の定義

        /// <summary>スキャナーコントロールクラス</summary>
        private SW1001 scanner;
        /// <summary>エラーメッセージ</summary>
        private String errorMsg;
        /// <summary>インタフェース開</summary>
        private Boolean isOpen;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Form_ManualChannel()
        {
            FormCommon.Initialise();

            InitializeComponent();

        }

        #region メンバー関数の定義
        /// <summary>
        /// 画面表示完了後のイベント処理
        /// </summary>
        private void Form_ManualChannel_Load(object sender, EventArgs e)
        {
            // This local hides the field of the same name; ScannerOpen sets the field, and
            // FormClosing reads it.
            Boolean isOpen = ScannerOpen();
            if (isOpen == false) ScannerClose();

            // The extra entry is added after the resource items and before the saved index is
            // restored, so a saved index that points at it is valid.
            if (Properties.Settings.Default.SetSpecialMode == true)
            {
                comboBoxInstrument.Items.Add("XE505(60V Limit)");
            }

            // Changing the index from none raises SelectedIndexChanged, which applies the matching
            // wire mode to the scanner before the channel is restored.
            comboBoxInstrument.SelectedIndex = Properties.SetNotSave.Default.FormManualCheckInstrument;
            numericUpDownCh.Value = Properties.SetNotSave.Default.FormManualCheckCh;
            textBoxStatus.Text = "";
            textBoxStatus.BackColor = Color.White;
            // Called directly because ValueChanged fires only on a change: a saved channel of 1
            // equals the spinner's initial 1, so no event would refresh the label.
            UpdataLabelSlotCh();

            //---------- コントロールの使用可否設定 ----------
            comboBoxInstrument.Enabled = isOpen;
            // When the open failed, every channel control stays disabled and only OK can be used.
            numericUpDownCh.Enabled = isOpen;
            buttonRelayClose.Enabled = isOpen;
            buttonRelayOpen.Enabled = isOpen;
        }
        /// <summary>
        /// スキャナーＯＫボタンがクリックされたときの処理
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            //---------- 終了 ----------
            Close();
        }
        /// <summary>
        /// DUTのInstrumentが変更された時の処理
        /// </summary>
        private void comboBoxInstrument_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Matching uses the exact item text, so an item whose resource text differs from these
            // strings falls to the default MODE4 case.
            switch (comboBoxInstrument.SelectedItem)
            {
                //----- MODE4 -----
                case "BT3561A, BT3562(A), BT3563(A), 3561":
                case "RM3544, RM3545(A), RM3546":
                case "XE505(60V Limit)": 
                case "BT6065, BT6075":
                    scanner.Wire = SW1001.WIRE.MODE4;
                    break;
                //----- MODE6 -----
                case "RM3542(A), RM3543":
                case "BT4560, BT4560-50, BT4560-60":
                case "IM3590":
                case "IM3536, IM3570, IM3523, IM3523A, IM3533":
                    scanner.Wire = SW1001.WIRE.MODE6;
                    break;
                //----- MODE2 -----
                case "DM7275, DM7276":
                case "3237, 3238":
                    scanner.Wire = SW1001.WIRE.MODE2;
                    break;
                //----- その他 -----
                default:
                    scanner.Wire = SW1001.WIRE.MODE4;
                    break;
            }
            // SetWireMode runs after Wire is assigned so the new value is the one applied; the
            // label is then recomputed from the scanner.
            scanner.SetWireMode();
            UpdataLabelSlotCh();
        }
        /// <summary>
        /// 測定チャンネルが変更された時の処理
        /// </summary>
        private void numericUpDownCh_ValueChanged(object sender, EventArgs e)
        {
            UpdataLabelSlotCh();
        }
        /// <summary>
        /// Close【C】ボタンがクリックされたときの処理
        /// </summary>
        private void buttonRelayClose_Click(object sender, EventArgs e)
        {
            // The spinner is 1-based and the scanner is 0-based: CH 1 becomes 0 and CH 264 becomes
            // 263.
            int chno = (int)numericUpDownCh.Value - 1;

            // On failure the status is cleared to white and the instrument choice stays enabled.
            if (scanner.SetScannerChannel(chno) == false)
            {
                errorMsg = Properties.Resources.MsgScannerChannelError;
                MessageBox.Show(errorMsg, Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                textBoxStatus.Text = "";
                textBoxStatus.BackColor = Color.White;
                return;
            }
            // The status gives the button caption, then e.g. "CH5", then the slot text; the pale
            // green background marks a closed channel.
            textBoxStatus.Text = String.Format("{0} CH{1} {2}", buttonRelayClose.Text, numericUpDownCh.Value, GetSlotChStr());
            textBoxStatus.BackColor = Color.FromArgb(240, 255, 240);

            // The instrument, and with it the wire mode, stays locked while a channel is closed;
            // Open All unlocks it.
            comboBoxInstrument.Enabled = false;
        }
        /// <summary>
        /// スロットのチャンネルラベルを更新する
        /// </summary>
        private void UpdataLabelSlotCh()
        {
            labelSlotCh.Text = GetSlotChStr();
        }
        /// <summary>
        /// Open All【O】ボタンがクリックされたときの処理
        /// </summary>
        private void buttonRelayOpen_Click(object sender, EventArgs e)
        {
            //----- リレーオープン -----
            if (scanner != null)
            {
                // The status below is updated even if opening fails or there is no scanner.
                if (scanner.OpenAllChannel() == false)
                {
                    //----- エラー処理 -----
                    errorMsg = scanner.ErrorMsg;
                    MessageBox.Show(errorMsg, Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            //----- 状態パネルを設定 -----
            textBoxStatus.Text = String.Format(buttonRelayOpen.Text);
            textBoxStatus.BackColor = Color.WhiteSmoke;

            comboBoxInstrument.Enabled = true;
        }
        /// <summary>
        /// スキャナーインターフェースオープン
        /// </summary>
        private Boolean ScannerOpen()
        {
            // A new SW1001 is created on each call, so after a failed open there is still a
            // scanner object for ScannerClose and GetSlotChStr.
            scanner = new SW1001();
            if (scanner.OpenInterface(false) == false)
            {
                errorMsg = scanner.ErrorMsg;
                MessageBox.Show(errorMsg, Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                //----- 初期化失敗 -----
                return false;
            }
            // The field is set only here, so the relays are opened on closing only if the
            // interface opened.
            isOpen = true;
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
        /// スロットのチャンネルラベルの文字列を返す
        /// </summary>
        private String GetSlotChStr()
        {
            String str;
            int slotno = 0;
            int chno = 0;
            int swch = (int)numericUpDownCh.Value -1;

            // GetSlotNo fills slotno and chno through ref; if both are 0, the label shows dashes.
            scanner.GetSlotNo(swch, ref slotno, ref chno);
            //----- slot-ch表示 -----
            if (slotno == 0 && chno == 0)
            {
                str = "(Slot --, CH --)";
            }
            else
            {
                // Format items 1 and 2 take the slot and the slot channel, so slot 2, channel 5
                // gives "(Slot 2, CH 5)".
                str = String.Format("(Slot {1}, CH {2})", numericUpDownCh.Value, slotno, chno);
            }
            return str;
        }

        private void Form_ManualChannel_FormClosing(object sender, FormClosingEventArgs e)
        {
            // These are saved before the scanner is released so that Load can restore the same
            // instrument and channel next time.
            Properties.SetNotSave.Default.FormManualCheckInstrument = comboBoxInstrument.SelectedIndex;
            Properties.SetNotSave.Default.FormManualCheckCh = numericUpDownCh.Value;
            //もし接続を保ったままこのForm画面が閉じられた場合はチャンネルを開放する
            if (isOpen)
            {
                // Reuses the Open All handler to open every relay and reset the status before the
                // interface is closed below.
                buttonRelayOpen_Click(sender, e);
            }

            //----- スキャナー開放 -----
            ScannerClose();
        }
        #endregion
    }
}
