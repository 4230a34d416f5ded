/*
 * Lets the user choose, for the scanner and for each supported measuring instrument, whether it is
 * reached over RS-232C, USB or LAN, along with its COM port, speed, IP address and TCP port, and
 * writes those choices back into Properties.Settings.Default. Load first runs the VisibleChanged
 * handler, which uses modelBasic, modelCole and useDM to decide which instrument group boxes
 * appear and stacks them below the scanner box. Load then fills every control from the saved
 * settings, using one Comport object to list the COM ports. A forward option has its own check
 * box, instrument list and speed; choosing an instrument there disables that instrument's own
 * group box. The caller must set modelBasic, modelCole and useDM before the control becomes
 * visible, and must call UCtrl_SetComm_Update to copy the user's edits back into the settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Communication;

namespace xe325Appli {
    public partial class UCtrl_SetComm:UserControl {
        /// <summary>
        /// Product.MODEL value, held as an int, of the instrument chosen as forward target. Load
        /// reads it from the settings and the forward drop-down changes it when it closes.
        /// VisibleChanged uses it to reselect the entry after rebuilding the list.
        /// </summary>
        private int forwardInstrument;
        /// <summary>
        /// modelBasic and modelCole are compared with (int)Product.MODEL values in VisibleChanged,
        /// SetDropDownList4ForwardInstrument, SetEnabledInstrumentSettings4Forward and
        /// UCtrl_SetComm_IsUseDM4Volt, so together they decide which boxes and forward entries
        /// exist. A change takes effect the next time Visible becomes true.
        /// </summary>
        public int modelBasic = 0;
        /// <summary>
        /// modelCole is only compared with BT4560, BT4560sp, XE505 and IM3590, so any other value
        /// adds nothing.
        /// </summary>
        public int modelCole = 0;
        /// <summary>
        /// When true and modelBasic is BT3562, BT4560, IM3590, XE505 or BT6065, the DM7275 box and
        /// forward entry are added alongside that model's own; see UCtrl_SetComm_IsUseDM4Volt.
        /// </summary>
        public bool useDM = false;
        /// <summary>
        /// Mirrors the forward check box. The constructor seeds it from the saved setting, and
        /// checkBoxUseForward_CheckedChanged updates it on every change. Load sets the box from
        /// that same setting, so the two start out equal.
        /// </summary>
        public bool useRSTransfer = false;
        /// <summary>
        /// This one Comport instance serves every port list and every GetComportNo conversion in
        /// the control. Load calls its GetComportNames before any of the listing methods.
        /// </summary>
        private Communication.Comport com = new Communication.Comport();

        /// <summary>
        /// Builds the designer controls, then copies the saved forward flag into useRSTransfer so
        /// callers can read it before Load has run.
        /// </summary>
        public UCtrl_SetComm() {
            InitializeComponent();
            useRSTransfer = Properties.Settings.Default.SetCommUseForward;
        }

        /// <summary>
        /// Runs in a fixed order: the layout is done first through VisibleChanged, then the ports
        /// are enumerated. After that, one block per device sets its interface radio buttons, binds
        /// its port lists, reselects the saved ports and copies the speed, IP and TCP port.
        /// </summary>
        private void UCtrl_SetComm_Load(object sender, EventArgs e) {
            //UserControlのVisibleChangedイベントハンドラを呼ぶ
            UCtrl_SetComm_VisibleChanged(sender, e);
            // Processes the window messages queued by the layout changes just made before the port
            // enumeration below runs.
            Application.DoEvents();

            //USB/RS232CのカレントコムポートをComport classから取得する
            com.GetComportNames();

            //スキャナのインターフェース
            radioButtonScannerRs232c.Checked = Properties.Settings.Default.SetCommScannerInterface == (int)Product.COMMTYPE.RS232C;
            // Each radio button is checked only when the saved interface equals its own type. If
            // the saved value matches none of them, this code checks none of the three, and Update
            // later stores LAN through its final else.
            radioButtonScannerUsb.Checked = Properties.Settings.Default.SetCommScannerInterface == (int)Product.COMMTYPE.USB;
            radioButtonScannerLan.Checked = Properties.Settings.Default.SetCommScannerInterface == (int)Product.COMMTYPE.LAN;

            //LegacyPCなら"ハブ"デバイス、CompatblePCなら"シリアルポート"ドライバのコムポート
            comboBoxScannerRs232cPort.DataSource = com.GetComportNamesLegacy();
            // The saved port string is matched against the freshly bound items. If that port is no
            // longer listed, the combo keeps the selection that binding gave it, which is the
            // first item when the list is non-empty.
            SetSelectedIndex(comboBoxScannerRs232cPort, Properties.Settings.Default.SetCommScannerRs232cPort);
            // The speed is restored through Text. The combo is a DropDownList whose items come
            // from the resource file, so the saved text must equal one of those items to be
            // selected.
            comboBoxScannerRs232cSpeed.Text = Properties.Settings.Default.SetCommScannerRs232cSpeed;

            // WMMにおいて、待機時はコンボボックスを空にする
            if (Properties.SetNotSave.Default.MeasStart) {
                //タイプ違いの機種を接続したときエラーになるので、"!=null" のときのみやる
                if (Properties.Settings.Default.SetCommScannerUsbPort != "") {
                    //LegacyPCならメーカー文字列、かつ"デバイス"ドライバのコムポート
                    comboBoxScannerUsbPort.DataSource = com.GetComportNamesBRILAVEL();
                }
            } else {
                // Outside measurement, the USB list comes from GetComportNamesUSB with a
                // '|'-separated set of model names. During measurement (MeasStart), the list is
                // rebound only when a USB port was saved. Otherwise the combo keeps the items it
                // already had, and on the first load the designer gives it none.
                comboBoxScannerUsbPort.DataSource = com.GetComportNamesUSB("SW1001|SW1002");
            }
            // "USB(CDC)" のポート番号と一致しているか
            SetSelectedIndex(comboBoxScannerUsbPort, Properties.Settings.Default.SetCommScannerUsbPort);

            textBoxScannerLanIP.Text = Properties.Settings.Default.SetCommScannerLanIp;
            // Setting Value throws ArgumentOutOfRangeException if the saved number is outside the
            // designer range, which is 1 to 9999 for this box. The IM3590 and IM3536 boxes use
            // 1024 to 65535 instead.
            numericUpDownScannerLanPort.Value = Properties.Settings.Default.SetCommScannerLanPort;

            //他装置にRSコマンド送信
            checkBoxUseForward.Checked =Properties.Settings.Default.SetCommUseForward;
            // The forward list is rebuilt before the saved instrument is selected, because
            // SetSelectedIndex can only pick an entry that is already in the list.
            SetDropDownList4ForwardInstrument();
            // This saved value replaces the one that VisibleChanged used earlier in this handler.
            forwardInstrument = Properties.Settings.Default.SetCommForwardInstrument;
            // The model number is turned into the list text first. For example, a saved DM7275
            // becomes "DM7275, DM7276", which is selected only if that entry was added for the
            // current models.
            SetSelectedIndex(comboBoxForwardInstrument, ConvertModelNum2Str((Product.MODEL)forwardInstrument));
            // The forward speed is restored with SetSelectedIndex rather than Text. An exact item
            // match selects it, and a mismatch leaves the current selection as it is.
            SetSelectedIndex(comboBoxForwardSpeed,Properties.Settings.Default.SetCommForwardSpeed);

            // The forward sub-controls follow the check box. Assigning Checked above raises
            // CheckedChanged only if the value actually changed, so these lines cover the case
            // where it did not.
            label06.Enabled=label07.Enabled= checkBoxUseForward.Checked;
            comboBoxForwardInstrument.Enabled = checkBoxUseForward.Checked;
            comboBoxForwardSpeed.Enabled = checkBoxUseForward.Checked;

            ///BT3562
            //BT3562のインターフェース
            radioButtonBT3562Rs232c.Checked = Properties.Settings.Default.SetCommBt3562Interface == (int)Product.COMMTYPE.RS232C;
            // BT3562 has no USB option, so only two radio buttons are restored.
            radioButtonBT3562Lan.Checked = Properties.Settings.Default.SetCommBt3562Interface == (int)Product.COMMTYPE.LAN;

            //LegacyPCなら"ハブ"デバイス、CompatblePCなら"シリアルポート"ドライバのコムポート
            comboBoxBT3562Rs232cPort.DataSource = com.GetComportNamesLegacy();
            // Each RS-232C combo is bound to the result of its own GetComportNamesLegacy call. If
            // one list object were bound to several combos under the same BindingContext, their
            // selections would move together.
            SetSelectedIndex(comboBoxBT3562Rs232cPort, Properties.Settings.Default.SetCommBt3562Rs232cPort);
            comboBoxBT3562Rs232cSpeed.Text = Properties.Settings.Default.SetCommBt3562Rs232cSpeed;

            // LANのIP
            textBoxBT3562LanIP.Text = Properties.Settings.Default.SetCommBt3562LanIp;
            // The same 1 to 9999 range rule as the scanner's TCP port applies here.
            numericUpDownBT3562LanPort.Value = Properties.Settings.Default.SetCommBt3562LanPort;

            ///BT4560
            //BT4560のインターフェース
            radioButtonBT4560Rs232c.Checked = Properties.Settings.Default.SetCommBt4560Interface == (int)Product.COMMTYPE.RS232C;
            radioButtonBT4560Usb.Checked = Properties.Settings.Default.SetCommBt4560Interface == (int)Product.COMMTYPE.USB;
            radioButtonBT4560Lan.Checked = Properties.Settings.Default.SetCommBt4560Interface == (int)Product.COMMTYPE.LAN;

            //LegacyPCなら"ハブ"デバイス、CompatblePCなら"シリアルポート"ドライバのコムポート
            comboBoxBT4560Rs232cPort.DataSource = com.GetComportNamesLegacy();
            SetSelectedIndex(comboBoxBT4560Rs232cPort, Properties.Settings.Default.SetCommBt4560Rs232cPort);
            comboBoxBT4560Rs232cSpeed.Text = Properties.Settings.Default.SetCommBt4560Rs232cSpeed;

            //"USB(CDC)"
            comboBoxBT4560UsbPort.DataSource = com.GetComportNamesProlific();
            // BT4560's USB list comes from GetComportNamesProlific. Like XE505, and unlike the
            // other USB blocks, it also restores a USB speed.
            SetSelectedIndex(comboBoxBT4560UsbPort, Properties.Settings.Default.SetCommBt4560UsbPort);
            comboBoxBT4560UsbSpeed.Text = Properties.Settings.Default.SetCommBt4560UsbSpeed;

            // LANのIP
            textBoxBT4560LanIP.Text = Properties.Settings.Default.SetCommBt4560LanIp;
            numericUpDownBT4560LanPort.Value = Properties.Settings.Default.SetCommBt4560LanPort;

            ///IM3590
            //IM3590のインターフェース
            radioButtonIM3590Rs232c.Checked = Properties.Settings.Default.SetCommIm3590Interface == (int)Product.COMMTYPE.RS232C;
            radioButtonIM3590Usb.Checked = Properties.Settings.Default.SetCommIm3590Interface == (int)Product.COMMTYPE.USB;
            radioButtonIM3590Lan.Checked = Properties.Settings.Default.SetCommIm3590Interface == (int)Product.COMMTYPE.LAN;

            //LegacyPCなら"ハブ"デバイス、CompatblePCなら"シリアルポート"ドライバのコムポート
            comboBoxIM3590Rs232cPort.DataSource = com.GetComportNamesLegacy();
            SetSelectedIndex(comboBoxIM3590Rs232cPort, Properties.Settings.Default.SetCommIm3590Rs232cPort);
            comboBoxIM3590Rs232cSpeed.Text = Properties.Settings.Default.SetCommIm3590Rs232cSpeed;

            // WMMにおいて、待機時はコンボボックスを空にする
            if (Properties.SetNotSave.Default.MeasStart) {
                //タイプ違いの機種を接続したときエラーになるので、"!=null" のときのみやる
                if (Properties.Settings.Default.SetCommIm3590UsbPort != "") {
                    //LegacyPCならメーカー文字列、かつ"デバイス"ドライバのコムポート
                    comboBoxIM3590UsbPort.DataSource = com.GetComportNamesBRILAVEL();
                }
            } else {
                // Same MeasStart rule as the scanner, with "IM3590" as the model filter.
                comboBoxIM3590UsbPort.DataSource = com.GetComportNamesUSB("IM3590");
            }
            // "USB(CDC)" のポート番号と一致しているか
            SetSelectedIndex(comboBoxIM3590UsbPort, Properties.Settings.Default.SetCommIm3590UsbPort);

            // LANのIP
            textBoxIM3590LanIP.Text = Properties.Settings.Default.SetCommIm3590LanIp;
            // This box's range is 1024 to 65535 with a default of 1024. A saved value below 1024,
            // such as 23, would throw here.
            numericUpDownIM3590LanPort.Value = Properties.Settings.Default.SetCommIm3590LanPort;

            ///IM3536
            //IM3536のインターフェース
            radioButtonIM3536Rs232c.Checked = Properties.Settings.Default.SetCommIm3536Interface == (int)Product.COMMTYPE.RS232C;
            radioButtonIM3536Usb.Checked = Properties.Settings.Default.SetCommIm3536Interface == (int)Product.COMMTYPE.USB;
            radioButtonIM3536Lan.Checked = Properties.Settings.Default.SetCommIm3536Interface == (int)Product.COMMTYPE.LAN;

            //LegacyPCなら"ハブ"デバイス、CompatblePCなら"シリアルポート"ドライバのコムポート
            comboBoxIM3536Rs232cPort.DataSource = com.GetComportNamesLegacy();
            SetSelectedIndex(comboBoxIM3536Rs232cPort, Properties.Settings.Default.SetCommIm3536Rs232cPort);
            comboBoxIM3536Rs232cSpeed.Text = Properties.Settings.Default.SetCommIm3536Rs232cSpeed;

            // WMMにおいて、待機時はコンボボックスを空にする
            if (Properties.SetNotSave.Default.MeasStart) {
                //タイプ違いの機種を接続したときエラーになるので、"!=null" のときのみやる
                if (Properties.Settings.Default.SetCommIm3536UsbPort != "") {
                    //LegacyPCならメーカー文字列、かつ"デバイス"ドライバのコムポート
                    comboBoxIM3536UsbPort.DataSource = com.GetComportNamesBRILAVEL();
                }
            } else {
                // The filter names the four models that this box also serves.
                comboBoxIM3536UsbPort.DataSource = com.GetComportNamesUSB("IM3536|IM3570|IM3523|IM3533");
            }
            // "USB(CDC)" のポート番号と一致しているか
            SetSelectedIndex(comboBoxIM3536UsbPort, Properties.Settings.Default.SetCommIm3536UsbPort);

            // LANのIP
            textBoxIM3536LanIP.Text = Properties.Settings.Default.SetCommIm3536LanIp;
            // Same 1024 to 65535 range as IM3590.
            numericUpDownIM3536LanPort.Value = Properties.Settings.Default.SetCommIm3536LanPort;

            ///DM7275
            //DM7275のインターフェース
            radioButtonDM7275Rs232c.Checked = Properties.Settings.Default.SetCommDm7275Interface == (int)Product.COMMTYPE.RS232C;
            radioButtonDM7275Usb.Checked = Properties.Settings.Default.SetCommDm7275Interface == (int)Product.COMMTYPE.USB;
            radioButtonDM7275Lan.Checked = Properties.Settings.Default.SetCommDm7275Interface == (int)Product.COMMTYPE.LAN;

            //LegacyPCなら"ハブ"デバイス、CompatblePCなら"シリアルポート"ドライバのコムポート
            comboBoxDM7275Rs232cPort.DataSource = com.GetComportNamesLegacy();
            SetSelectedIndex(comboBoxDM7275Rs232cPort, Properties.Settings.Default.SetCommDm7275Rs232cPort);
            comboBoxDM7275Rs232cSpeed.Text = Properties.Settings.Default.SetCommDm7275Rs232cSpeed;

            // WMMにおいて、待機時はコンボボックスを空にする
            if (Properties.SetNotSave.Default.MeasStart) {
                //タイプ違いの機種を接続したときエラーになるので、"!=null" のときのみやる
                if (Properties.Settings.Default.SetCommDm7275UsbPort != "") {
                    //LegacyPCならメーカー文字列、かつ"デバイス"ドライバのコムポート
                    comboBoxDM7275UsbPort.DataSource = com.GetComportNamesBRILAVEL();
                }
            } else {
                // Same MeasStart rule, filtered on DM7275 and DM7276.
                comboBoxDM7275UsbPort.DataSource = com.GetComportNamesUSB("DM7275|DM7276");
            }
            // "USB(CDC)" のポート番号と一致しているか
            SetSelectedIndex(comboBoxDM7275UsbPort, Properties.Settings.Default.SetCommDm7275UsbPort);

            // LANのIP
            textBoxDM7275LanIP.Text = Properties.Settings.Default.SetCommDm7275LanIp;
            numericUpDownDM7275LanPort.Value = Properties.Settings.Default.SetCommDm7275LanPort;

            ///RM3545
            //RM3545のインターフェース
            radioButtonRM3545Rs232c.Checked = Properties.Settings.Default.SetCommRm3545Interface == (int)Product.COMMTYPE.RS232C;
            radioButtonRM3545Usb.Checked = Properties.Settings.Default.SetCommRm3545Interface == (int)Product.COMMTYPE.USB;
            radioButtonRM3545Lan.Checked = Properties.Settings.Default.SetCommRm3545Interface == (int)Product.COMMTYPE.LAN;

            //LegacyPCなら"ハブ"デバイス、CompatblePCなら"シリアルポート"ドライバのコムポート
            comboBoxRM3545Rs232cPort.DataSource = com.GetComportNamesLegacy();
            SetSelectedIndex(comboBoxRM3545Rs232cPort, Properties.Settings.Default.SetCommRm3545Rs232cPort);
            comboBoxRM3545Rs232cSpeed.Text = Properties.Settings.Default.SetCommRm3545Rs232cSpeed;

            // WMMにおいて、待機時はコンボボックスを空にする
            if (Properties.SetNotSave.Default.MeasStart) {
                //タイプ違いの機種を接続したときエラーになるので、"!=null" のときのみやる
                if (Properties.Settings.Default.SetCommRm3545UsbPort != "") {
                    //LegacyPCならメーカー文字列、かつ"デバイス"ドライバのコムポート
                    comboBoxRM3545UsbPort.DataSource = com.GetComportNamesBRILAVEL();
                }
            } else {
                // Same MeasStart rule, filtered on the three RM354x models.
                comboBoxRM3545UsbPort.DataSource = com.GetComportNamesUSB("RM3544|RM3545|RM3546");
            }
            // "USB(CDC)" のポート番号と一致しているか
            SetSelectedIndex(comboBoxRM3545UsbPort, Properties.Settings.Default.SetCommRm3545UsbPort);

            // LANのIP
            textBoxRM3545LanIP.Text = Properties.Settings.Default.SetCommRm3545LanIp;
            numericUpDownRM3545LanPort.Value = Properties.Settings.Default.SetCommRm3545LanPort;

            ///RM3542
            //RM3542のインターフェース
            radioButtonRM3542Rs232c.Checked = Properties.Settings.Default.SetCommRm3542Interface == (int)Product.COMMTYPE.RS232C;

            //LegacyPCなら"ハブ"デバイス、CompatblePCなら"シリアルポート"ドライバのコムポート
            comboBoxRM3542Rs232cPort.DataSource = com.GetComportNamesLegacy();
            // RM3542 and DMM3237 are RS-232C only. Their single radio button is checked only when
            // the saved interface is RS232C, although Update always stores RS232C for them.
            SetSelectedIndex(comboBoxRM3542Rs232cPort, Properties.Settings.Default.SetCommRm3542Rs232cPort);
            comboBoxRM3542Rs232cSpeed.Text = Properties.Settings.Default.SetCommRm3542Rs232cSpeed;

            ///DMM3237
            //DMM3237のインターフェース
            radioButtonDMM3237Rs232c.Checked = Properties.Settings.Default.SetCommDMM3237Interface == (int)Product.COMMTYPE.RS232C;

            //LegacyPCなら"ハブ"デバイス、CompatblePCなら"シリアルポート"ドライバのコムポート
            comboBoxDMM3237Rs232cPort.DataSource = com.GetComportNamesLegacy();
            SetSelectedIndex(comboBoxDMM3237Rs232cPort, Properties.Settings.Default.SetCommDMM3237Rs232cPort);
            // The DMM3237 speed list holds a single resource item.
            comboBoxDMM3237Rs232cSpeed.Text = Properties.Settings.Default.SetCommDMM3237Rs232cSpeed;

            ///XE505
            //XE505のインターフェース
            radioButtonXE505Usb.Checked = Properties.Settings.Default.SetCommXe505Interface == (int)Product.COMMTYPE.USB;
            // XE505 has no RS-232C option. If the saved interface is neither USB nor LAN, neither
            // button is checked, and Update then writes LAN.
            radioButtonXE505Lan.Checked = Properties.Settings.Default.SetCommXe505Interface == (int)Product.COMMTYPE.LAN;

            //"USB(CDC)"
            comboBoxXE505UsbPort.DataSource = com.GetComportNamesProlific();
            SetSelectedIndex(comboBoxXE505UsbPort, Properties.Settings.Default.SetCommXe505UsbPort);
            comboBoxXE505UsbSpeed.Text = Properties.Settings.Default.SetCommXe505UsbSpeed;

            // LANのIP
            textBoxXE505LanIP.Text = Properties.Settings.Default.SetCommXe505LanIp;
            numericUpDownXE505LanPort.Value = Properties.Settings.Default.SetCommXe505LanPort;

            ///BT6065
            //BT6065のインターフェース
            radioButtonBT6065Rs232c.Checked = Properties.Settings.Default.SetCommBt6065Interface == (int)Product.COMMTYPE.RS232C;
            radioButtonBT6065Usb.Checked = Properties.Settings.Default.SetCommBt6065Interface == (int)Product.COMMTYPE.USB;
            radioButtonBT6065Lan.Checked = Properties.Settings.Default.SetCommBt6065Interface == (int)Product.COMMTYPE.LAN;

            //LegacyPCなら"ハブ"デバイス、CompatblePCなら"シリアルポート"ドライバのコムポート
            comboBoxBT6065Rs232cPort.DataSource = com.GetComportNamesLegacy();
            SetSelectedIndex(comboBoxBT6065Rs232cPort, Properties.Settings.Default.SetCommBt6065Rs232cPort);
            comboBoxBT6065Rs232cSpeed.Text = Properties.Settings.Default.SetCommBt6065Rs232cSpeed;

            // WMMにおいて、待機時はコンボボックスを空にする
            if (Properties.SetNotSave.Default.MeasStart) {
                //タイプ違いの機種を接続したときエラーになるので、"!=null" のときのみやる
                if (Properties.Settings.Default.SetCommBt6065UsbPort != "") {
                    //LegacyPCならメーカー文字列、かつ"デバイス"ドライバのコムポート
                    comboBoxBT6065UsbPort.DataSource = com.GetComportNamesBRILAVEL();
                }
            } else {
                // Same MeasStart rule, filtered on BT6065 and BT6075.
                comboBoxBT6065UsbPort.DataSource = com.GetComportNamesUSB("BT6065|BT6075");
            }
            // "USB(CDC)" のポート番号と一致しているか
            SetSelectedIndex(comboBoxBT6065UsbPort, Properties.Settings.Default.SetCommBt6065UsbPort);

            // LANのIP
            textBoxBT6065LanIP.Text = Properties.Settings.Default.SetCommBt6065LanIp;
            numericUpDownBT6065LanPort.Value = Properties.Settings.Default.SetCommBt6065LanPort;
        }

        /// <summary>
        /// Runs on every show and hide but acts only when Visible becomes true. It rebuilds the
        /// forward list, hides all ten instrument boxes, then shows and stacks the ones that the
        /// current modelBasic, modelCole and useDM call for.
        /// </summary>
        private void UCtrl_SetComm_VisibleChanged(object sender, EventArgs e) {
            if (Visible) {
                //Visibleのタイミングでのユーザー設定ファイルが反映されていないのでLoadにもvisibleChangedにも記述する
                SetDropDownList4ForwardInstrument();
                // During the first call, which comes from Load, forwardInstrument is still its
                // default 0 until Load reads the saved setting.
                SetSelectedIndex(comboBoxForwardInstrument, ConvertModelNum2Str((Product.MODEL) forwardInstrument));

                // Hiding every box first means that a box shown for an earlier model combination
                // does not stay visible after the models change.
                groupBoxBT3562.Visible = false;
                groupBoxBT4560.Visible = false;
                groupBoxIM3590.Visible = false;
                groupBoxIM3536.Visible = false;
                groupBoxDM7275.Visible = false;
                groupBoxRM3545.Visible = false;
                groupBoxRM3542.Visible = false;
                groupBoxDMM3237.Visible = false;
                groupBoxXE505.Visible = false;
                groupBoxBT6065.Visible = false;

                // Boxes are stacked from y = 224 downward in the fixed order below, each placed 6
                // pixels under the previous one. For example, with modelBasic BT3562, useDM true
                // and box heights 100 and 150, BT3562 is placed at 224, DM7275 at 330, and Height
                // becomes 486.
                const int _SIZE = 224; //Sounderから移動してくる分の寸法
                int top = _SIZE;
                if (modelBasic == (int)Product.MODEL.BT3562) { //Basic BT3562
                    groupBoxBT3562.Top = top; top += groupBoxBT3562.Height + 6; //今の高さにBT3562の高さを加える
                    groupBoxBT3562.Visible = true;
                }
                if (modelBasic == (int)Product.MODEL.BT6065) { //Basic BT6065
                    groupBoxBT6065.Top = top; top += groupBoxBT6065.Height + 6; //今の高さにBT6065の高さを加える
                    groupBoxBT6065.Visible = true;
                }
                // The BT4560 box is shown for modelBasic BT4560 or for modelCole BT4560 or
                // BT4560sp, so it can appear together with another Basic model's box.
                if ((modelBasic == (int)Product.MODEL.BT4560) || (modelCole == (int)Product.MODEL.BT4560) || (modelCole == (int)Product.MODEL.BT4560sp)) { //Basic/Cole BT4560
                    groupBoxBT4560.Top = top; top += groupBoxBT4560.Height + 6; //今の高さにBT4560の高さを加える
                    groupBoxBT4560.Visible = true;
                }
                // XE505 likewise responds to either modelBasic or modelCole.
                if ((modelBasic == (int)Product.MODEL.XE505) || (modelCole == (int)Product.MODEL.XE505)) { //Basic/Cole XE505
                    groupBoxXE505.Top = top; top += groupBoxXE505.Height + 6; //今の高さにXE505の高さを加える
                    groupBoxXE505.Visible = true;
                }
                if ((modelBasic == (int)Product.MODEL.IM3590) || (modelCole == (int)Product.MODEL.IM3590)) { // Basic/Cole IM3590
                    groupBoxIM3590.Top = top; top += groupBoxIM3590.Height + 6; //今の高さにIM3590の高さを加える
                    groupBoxIM3590.Visible = true;
                }
                if (modelBasic == (int)Product.MODEL.IM3536) { // Basic IM3536
                    groupBoxIM3536.Top = top; top += groupBoxIM3536.Height + 6; //今の高さにIM3536の高さを加える
                    groupBoxIM3536.Visible = true;
                }
                // DM7275 also appears as an extra box when useDM is set for one of the five models
                // checked in UCtrl_SetComm_IsUseDM4Volt.
                if (modelBasic == (int)Product.MODEL.DM7275 || UCtrl_SetComm_IsUseDM4Volt()) { //Basic DM7275
                    groupBoxDM7275.Top = top; top += groupBoxDM7275.Height + 6; //今の高さにDM7275の高さを加える
                    groupBoxDM7275.Visible = true;
                }
                if (modelBasic == (int)Product.MODEL.RM3545) { //Basic RM3545
                    groupBoxRM3545.Top = top; top += groupBoxRM3545.Height + 6; //今の高さにRM3545の高さを加える
                    groupBoxRM3545.Visible = true;
                }
                if (modelBasic == (int)Product.MODEL.RM3542) { //Basic RM3542
                    groupBoxRM3542.Top = top; top += groupBoxRM3542.Height + 6; //今の高さにRM3542の高さを加える
                    groupBoxRM3542.Visible = true;
                }
                if (modelBasic == (int)Product.MODEL.DMM3237) { //Basic DMM3237
                    groupBoxDMM3237.Top = top; top += groupBoxDMM3237.Height + 6; //今の高さにDMM3237の高さを加える
                    groupBoxDMM3237.Visible = true;
                }

                // The control's height ends 6 pixels below the last shown box, or stays at 224
                // when no box is shown.
                Height = top;

                // Runs after the boxes are chosen, so the forward target's box is disabled and the
                // other shown boxes are enabled.
                SetEnabledInstrumentSettings4Forward();
            }
        }

        /// <summary>
        /// Keeps the forward sub-controls, useRSTransfer and the instrument boxes' Enabled state in
        /// step with the check box. It also runs when Load assigns Checked and the value changes.
        /// </summary>
        private void checkBoxUseForward_CheckedChanged(object sender, EventArgs e) {
            label06.Enabled = label07.Enabled =checkBoxUseForward.Checked;
            comboBoxForwardInstrument.Enabled = checkBoxUseForward.Checked;
            comboBoxForwardSpeed.Enabled = checkBoxUseForward.Checked;
            useRSTransfer = checkBoxUseForward.Checked;
            SetEnabledInstrumentSettings4Forward();
        }

        private void comboBoxForwardInstrumet_DropDownClosed(object sender, EventArgs e) {
            // The chosen text is mapped back to a model number so that VisibleChanged can reselect
            // it after rebuilding the list. Update reads the combo text directly rather than this
            // field.
            forwardInstrument = (int)ConvertModelStr2Num(comboBoxForwardInstrument.Text);
            SetEnabledInstrumentSettings4Forward();
        }

        // "Sounder"のTextBox_ScpiCmmd とじゅんじょ を　あわせること　★要注意★
        public TextBox UCtrl_SetComm_Update(ref bool flagDispRefresh) {
            //スキャナのインターフェース
            if (radioButtonScannerRs232c.Checked) {
                // The first checked radio button wins. When none is checked, the final else stores
                // LAN.
                Properties.Settings.Default.SetCommScannerInterface = (int)Product.COMMTYPE.RS232C;
            } else if (radioButtonScannerUsb.Checked) {
                Properties.Settings.Default.SetCommScannerInterface = (int)Product.COMMTYPE.USB;
            } else {
                Properties.Settings.Default.SetCommScannerInterface = (int)Product.COMMTYPE.LAN;
            }
            // Every port, speed, IP and TCP port is stored whether or not its interface is
            // selected, so earlier values come back if the user switches interfaces later. Combo
            // text goes through com.GetComportNo, and the result is what SetSelectedIndex compares
            // with the list items on the next Load.
            Properties.Settings.Default.SetCommScannerRs232cPort = com.GetComportNo(comboBoxScannerRs232cPort.Text);
            Properties.Settings.Default.SetCommScannerRs232cSpeed = comboBoxScannerRs232cSpeed.Text;
            Properties.Settings.Default.SetCommScannerUsbPort = com.GetComportNo(comboBoxScannerUsbPort.Text);
            Properties.Settings.Default.SetCommScannerLanIp = textBoxScannerLanIP.Text;
            Properties.Settings.Default.SetCommScannerLanPort = numericUpDownScannerLanPort.Value;

            Properties.Settings.Default.SetCommUseForward = checkBoxUseForward.Checked;
            // An empty forward list has empty text, which ConvertModelStr2Num turns into BT3562,
            // so that is what gets saved in that case.
            Properties.Settings.Default.SetCommForwardInstrument = (int)ConvertModelStr2Num(comboBoxForwardInstrument.Text);
            Properties.Settings.Default.SetCommForwardSpeed = comboBoxForwardSpeed.Text;

            //BT3562のインターフェース
            if (radioButtonBT3562Rs232c.Checked) {
                Properties.Settings.Default.SetCommBt3562Interface = (int)Product.COMMTYPE.RS232C;
            } else {
                // BT3562 has only two buttons, so anything other than RS-232C is saved as LAN.
                Properties.Settings.Default.SetCommBt3562Interface = (int)Product.COMMTYPE.LAN;
            }
            Properties.Settings.Default.SetCommBt3562Rs232cPort = com.GetComportNo(comboBoxBT3562Rs232cPort.Text);
            Properties.Settings.Default.SetCommBt3562Rs232cSpeed = comboBoxBT3562Rs232cSpeed.Text;
            Properties.Settings.Default.SetCommBt3562LanIp = textBoxBT3562LanIP.Text;
            Properties.Settings.Default.SetCommBt3562LanPort = numericUpDownBT3562LanPort.Value;

            //BT4560のインターフェース
            if (radioButtonBT4560Rs232c.Checked) {
                Properties.Settings.Default.SetCommBt4560Interface = (int)Product.COMMTYPE.RS232C;
            } else if (radioButtonBT4560Usb.Checked) {
                // The same three-way pattern is used for IM3590, IM3536, DM7275, RM3545 and BT6065
                // below.
                Properties.Settings.Default.SetCommBt4560Interface = (int)Product.COMMTYPE.USB;
            } else {
                Properties.Settings.Default.SetCommBt4560Interface = (int)Product.COMMTYPE.LAN;
            }
            Properties.Settings.Default.SetCommBt4560Rs232cPort = com.GetComportNo(comboBoxBT4560Rs232cPort.Text);
            Properties.Settings.Default.SetCommBt4560Rs232cSpeed = comboBoxBT4560Rs232cSpeed.Text;
            Properties.Settings.Default.SetCommBt4560UsbPort = com.GetComportNo(comboBoxBT4560UsbPort.Text);
            // Only BT4560 and XE505 store a USB speed.
            Properties.Settings.Default.SetCommBt4560UsbSpeed = comboBoxBT4560UsbSpeed.Text;
            Properties.Settings.Default.SetCommBt4560LanIp = textBoxBT4560LanIP.Text;
            Properties.Settings.Default.SetCommBt4560LanPort = numericUpDownBT4560LanPort.Value;

            //IM3590のインターフェース
            if (radioButtonIM3590Rs232c.Checked) {
                Properties.Settings.Default.SetCommIm3590Interface = (int)Product.COMMTYPE.RS232C;
            } else if (radioButtonIM3590Usb.Checked) {
                Properties.Settings.Default.SetCommIm3590Interface = (int)Product.COMMTYPE.USB;
            } else {
                Properties.Settings.Default.SetCommIm3590Interface = (int)Product.COMMTYPE.LAN;
            }
            Properties.Settings.Default.SetCommIm3590Rs232cPort = com.GetComportNo(comboBoxIM3590Rs232cPort.Text);
            Properties.Settings.Default.SetCommIm3590Rs232cSpeed = comboBoxIM3590Rs232cSpeed.Text;
            Properties.Settings.Default.SetCommIm3590UsbPort = com.GetComportNo(comboBoxIM3590UsbPort.Text);
            Properties.Settings.Default.SetCommIm3590LanIp = textBoxIM3590LanIP.Text;
            Properties.Settings.Default.SetCommIm3590LanPort = numericUpDownIM3590LanPort.Value;

            //IM3536のインターフェース
            if (radioButtonIM3536Rs232c.Checked) {
                Properties.Settings.Default.SetCommIm3536Interface = (int)Product.COMMTYPE.RS232C;
            } else if (radioButtonIM3536Usb.Checked) {
                Properties.Settings.Default.SetCommIm3536Interface = (int)Product.COMMTYPE.USB;
            } else {
                Properties.Settings.Default.SetCommIm3536Interface = (int)Product.COMMTYPE.LAN;
            }
            Properties.Settings.Default.SetCommIm3536Rs232cPort = com.GetComportNo(comboBoxIM3536Rs232cPort.Text);
            Properties.Settings.Default.SetCommIm3536Rs232cSpeed = comboBoxIM3536Rs232cSpeed.Text;
            Properties.Settings.Default.SetCommIm3536UsbPort = com.GetComportNo(comboBoxIM3536UsbPort.Text);
            Properties.Settings.Default.SetCommIm3536LanIp = textBoxIM3536LanIP.Text;
            Properties.Settings.Default.SetCommIm3536LanPort = numericUpDownIM3536LanPort.Value;

            //DM7275のインターフェース
            if (radioButtonDM7275Rs232c.Checked) {
                Properties.Settings.Default.SetCommDm7275Interface = (int)Product.COMMTYPE.RS232C;
            } else if (radioButtonDM7275Usb.Checked) {
                Properties.Settings.Default.SetCommDm7275Interface = (int)Product.COMMTYPE.USB;
            } else {
                Properties.Settings.Default.SetCommDm7275Interface = (int)Product.COMMTYPE.LAN;
            }
            Properties.Settings.Default.SetCommDm7275Rs232cPort = com.GetComportNo(comboBoxDM7275Rs232cPort.Text);
            Properties.Settings.Default.SetCommDm7275Rs232cSpeed = comboBoxDM7275Rs232cSpeed.Text;
            Properties.Settings.Default.SetCommDm7275UsbPort = com.GetComportNo(comboBoxDM7275UsbPort.Text);
            Properties.Settings.Default.SetCommDm7275LanIp = textBoxDM7275LanIP.Text;
            Properties.Settings.Default.SetCommDm7275LanPort = numericUpDownDM7275LanPort.Value;

            //RM3545のインターフェース
            if (radioButtonRM3545Rs232c.Checked) {
                Properties.Settings.Default.SetCommRm3545Interface = (int)Product.COMMTYPE.RS232C;
            } else if (radioButtonRM3545Usb.Checked) {
                Properties.Settings.Default.SetCommRm3545Interface = (int)Product.COMMTYPE.USB;
            } else {
                Properties.Settings.Default.SetCommRm3545Interface = (int)Product.COMMTYPE.LAN;
            }
            Properties.Settings.Default.SetCommRm3545Rs232cPort = com.GetComportNo(comboBoxRM3545Rs232cPort.Text);
            Properties.Settings.Default.SetCommRm3545Rs232cSpeed = comboBoxRM3545Rs232cSpeed.Text;
            Properties.Settings.Default.SetCommRm3545UsbPort = com.GetComportNo(comboBoxRM3545UsbPort.Text);
            Properties.Settings.Default.SetCommRm3545LanIp = textBoxRM3545LanIP.Text;
            Properties.Settings.Default.SetCommRm3545LanPort = numericUpDownRM3545LanPort.Value;

            //RM3542のインターフェース
            Properties.Settings.Default.SetCommRm3542Interface = (int)Product.COMMTYPE.RS232C;
            // RM3542 is always saved as RS-232C whatever its radio button shows, and DMM3237 below
            // is handled the same way.
            Properties.Settings.Default.SetCommRm3542Rs232cPort = com.GetComportNo(comboBoxRM3542Rs232cPort.Text);
            Properties.Settings.Default.SetCommRm3542Rs232cSpeed = comboBoxRM3542Rs232cSpeed.Text;

            //DMM3237のインターフェース
            Properties.Settings.Default.SetCommDMM3237Interface = (int)Product.COMMTYPE.RS232C;
            Properties.Settings.Default.SetCommDMM3237Rs232cPort = com.GetComportNo(comboBoxDMM3237Rs232cPort.Text);
            Properties.Settings.Default.SetCommDMM3237Rs232cSpeed = comboBoxDMM3237Rs232cSpeed.Text;

            //XE505のインターフェース USB,LANのみのため、RS232Cのボタン側は無し
            if (radioButtonXE505Usb.Checked) {
                Properties.Settings.Default.SetCommXe505Interface = (int)Product.COMMTYPE.USB;
            } else {
                Properties.Settings.Default.SetCommXe505Interface = (int)Product.COMMTYPE.LAN;
            }
            // XE505 has no RS-232C fields, so only its USB and LAN values are written.
            Properties.Settings.Default.SetCommXe505UsbPort = com.GetComportNo(comboBoxXE505UsbPort.Text);
            Properties.Settings.Default.SetCommXe505UsbSpeed = comboBoxXE505UsbSpeed.Text;
            Properties.Settings.Default.SetCommXe505LanIp = textBoxXE505LanIP.Text;
            Properties.Settings.Default.SetCommXe505LanPort = numericUpDownXE505LanPort.Value;

            //BT6065のインターフェース
            if (radioButtonBT6065Rs232c.Checked) {
                Properties.Settings.Default.SetCommBt6065Interface = (int)Product.COMMTYPE.RS232C;
            } else if (radioButtonBT6065Usb.Checked) {
                Properties.Settings.Default.SetCommBt6065Interface = (int)Product.COMMTYPE.USB;
            } else {
                Properties.Settings.Default.SetCommBt6065Interface = (int)Product.COMMTYPE.LAN;
            }
            Properties.Settings.Default.SetCommBt6065Rs232cPort = com.GetComportNo(comboBoxBT6065Rs232cPort.Text);
            Properties.Settings.Default.SetCommBt6065Rs232cSpeed = comboBoxBT6065Rs232cSpeed.Text;
            Properties.Settings.Default.SetCommBt6065UsbPort = com.GetComportNo(comboBoxBT6065UsbPort.Text);
            Properties.Settings.Default.SetCommBt6065LanIp = textBoxBT6065LanIP.Text;
            Properties.Settings.Default.SetCommBt6065LanPort = numericUpDownBT6065LanPort.Value;

            // Always returns null. Nothing in this method calls Save on the settings.
            return null;
        }

        /// <summary>
        /// 設定ファイルのcomPortNameに一致したインデックス番号を、 comboBoxのSelectedIndexにセットする
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="str"></param>
        private void SetSelectedIndex(ComboBox comboBox, string str) {
            // The saved string is the whole item, or the port that an item such as "(COM1) ..."
            // starts with in brackets; "COM1" does not choose "(COM12) ...". If nothing matches,
            // SelectedIndex keeps its current value.
            for (int i = 0; i < comboBox.Items.Count; i++) {
                string item = comboBox.Items[i].ToString();
                // For example, with items "(COM3) x" and "(COM12) y", the string "COM12" selects
                // index 1. The first matching item wins.
                if (item == str || item.StartsWith("(" + str + ")")) {
                    comboBox.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Maps a model to the label shown in the forward list. Any model without a case, such as
        /// BT4560sp, falls back to the BT3562 label. Each label must match ConvertModelStr2Num
        /// character for character, or converting a model to text and back no longer returns the
        /// same model.
        /// </summary>
        private string ConvertModelNum2Str(Product.MODEL model_num) {
            string str = "BT3562, BT3563, 3561";
            switch (model_num) {
                case Product.MODEL.BT3562: str = "BT3562, BT3563, 3561"; break;
                case Product.MODEL.BT4560: str = "BT4560, BT4560-50, BT4560-60"; break;
                case Product.MODEL.IM3590: str = "IM3590"; break;
                case Product.MODEL.IM3536: str = "IM3536, IM3570, IM3523, IM3523A, IM3533"; break;
                case Product.MODEL.DM7275: str = "DM7275, DM7276"; break;
                case Product.MODEL.RM3545: str = "RM3544, RM3545, RM3546"; break;
                case Product.MODEL.RM3542: str = "RM3542, RM3543"; break;
                case Product.MODEL.DMM3237: str = "3237, 3238"; break;
                case Product.MODEL.XE505: str = "XE505(60V Limit)"; break;
                case Product.MODEL.BT6065: str = "BT6065, BT6075"; break;
                default: break;
            }
            return str;
        }

        /// <summary>
        /// Inverse of ConvertModelNum2Str, using an exact, case-sensitive match. Any other text,
        /// including the empty text of an empty list, gives BT3562. For example, "RM3544, RM3545,
        /// RM3546" gives RM3545.
        /// </summary>
        private Product.MODEL ConvertModelStr2Num(string str) {
            Product.MODEL model_num=Product.MODEL.BT3562;
            switch (str) {
                case "BT3562, BT3563, 3561": model_num = Product.MODEL.BT3562; break;
                case "BT4560, BT4560-50, BT4560-60": model_num = Product.MODEL.BT4560; break;
                case "IM3590": model_num = Product.MODEL.IM3590; break;
                case "IM3536, IM3570, IM3523, IM3523A, IM3533": model_num = Product.MODEL.IM3536; break;
                case "DM7275, DM7276": model_num = Product.MODEL.DM7275; break;
                case "RM3544, RM3545, RM3546": model_num = Product.MODEL.RM3545; break;
                case "RM3542, RM3543": model_num = Product.MODEL.RM3542; break;
                case "3237, 3238": model_num = Product.MODEL.DMM3237; break;
                case "XE505(60V Limit)": model_num=Product.MODEL.XE505; break;
                case "BT6065, BT6075": model_num = Product.MODEL.BT6065; break;
                default: break;
            }
            return model_num;
        }

        /// <summary>
        /// Builds the forward list from the same model conditions that VisibleChanged uses, in the
        /// same order, but with no XE505 entry. Each call binds a new list, so the previous
        /// selection is replaced by the first entry, or by nothing when no model qualifies.
        /// </summary>
        private void SetDropDownList4ForwardInstrument() {
            List<string> aList_forward_instrument = new List<string>();
            if (modelBasic == (int)Product.MODEL.BT3562) {
                aList_forward_instrument.Add(ConvertModelNum2Str(Product.MODEL.BT3562));
            }
            if (modelBasic == (int)Product.MODEL.BT6065) {
                aList_forward_instrument.Add(ConvertModelNum2Str(Product.MODEL.BT6065));
            }
            // A modelCole of BT4560sp adds the BT4560 label, so the forward instrument saved for
            // it is BT4560.
            if ((modelBasic == (int)Product.MODEL.BT4560) || (modelCole == (int)Product.MODEL.BT4560) || (modelCole == (int)Product.MODEL.BT4560sp)) {
                aList_forward_instrument.Add(ConvertModelNum2Str(Product.MODEL.BT4560));
            }
            if ((modelBasic == (int)Product.MODEL.IM3590) || (modelCole == (int)Product.MODEL.IM3590)) {
                aList_forward_instrument.Add(ConvertModelNum2Str(Product.MODEL.IM3590));
            }
            if (modelBasic == (int)Product.MODEL.IM3536) {
                aList_forward_instrument.Add(ConvertModelNum2Str(Product.MODEL.IM3536));
            }
            if (modelBasic == (int)Product.MODEL.DM7275 || UCtrl_SetComm_IsUseDM4Volt()) {
                aList_forward_instrument.Add(ConvertModelNum2Str(Product.MODEL.DM7275));
            }
            if (modelBasic == (int)Product.MODEL.RM3545) {
                aList_forward_instrument.Add(ConvertModelNum2Str(Product.MODEL.RM3545));
            }
            if (modelBasic == (int)Product.MODEL.RM3542) {
                aList_forward_instrument.Add(ConvertModelNum2Str(Product.MODEL.RM3542));
            }
            if (modelBasic == (int)Product.MODEL.DMM3237) {
                aList_forward_instrument.Add(ConvertModelNum2Str(Product.MODEL.DMM3237));
            }
            // Once DataSource is set, entries cannot be added through Items, so the list contents
            // are changed here rather than on the combo.
            comboBoxForwardInstrument.DataSource= aList_forward_instrument;
        }

        /// <summary>
        /// While forwarding is on, disables only the box of the model chosen as forward target, and
        /// re-enables that box otherwise. Boxes for models not in use are left untouched, and
        /// VisibleChanged keeps those hidden.
        /// </summary>
        private void SetEnabledInstrumentSettings4Forward() {
            if (modelBasic == (int)Product.MODEL.BT3562) {
                // For example, with modelBasic BT3562, forwarding on and "BT3562, BT3563, 3561"
                // chosen, groupBoxBT3562.Enabled becomes false. Unticking forwarding re-enables
                // it.
                if (checkBoxUseForward.Checked && ConvertModelStr2Num(comboBoxForwardInstrument.Text) == Product.MODEL.BT3562) {
                    groupBoxBT3562.Enabled = false;
                } else {
                    groupBoxBT3562.Enabled = true;
                }
            }
            if ((modelBasic == (int)Product.MODEL.BT4560) || (modelCole == (int)Product.MODEL.BT4560) || (modelCole == (int)Product.MODEL.BT4560sp)) {
                if (checkBoxUseForward.Checked && ConvertModelStr2Num(comboBoxForwardInstrument.Text) == Product.MODEL.BT4560) {
                    groupBoxBT4560.Enabled = false;
                } else {
                    groupBoxBT4560.Enabled = true;
                }
            }
            if ((modelBasic == (int)Product.MODEL.IM3590) || (modelCole == (int)Product.MODEL.IM3590)) {
                if (checkBoxUseForward.Checked && ConvertModelStr2Num(comboBoxForwardInstrument.Text) == Product.MODEL.IM3590) {
                    groupBoxIM3590.Enabled = false;
                } else {
                    groupBoxIM3590.Enabled = true;
                }
            }
            if (modelBasic == (int)Product.MODEL.IM3536) {
                if (checkBoxUseForward.Checked && ConvertModelStr2Num(comboBoxForwardInstrument.Text) == Product.MODEL.IM3536) {
                    groupBoxIM3536.Enabled = false;
                } else {
                    groupBoxIM3536.Enabled = true;
                }
            }
            if (modelBasic == (int)Product.MODEL.DM7275 || UCtrl_SetComm_IsUseDM4Volt()) {
                if (checkBoxUseForward.Checked && ConvertModelStr2Num(comboBoxForwardInstrument.Text) == Product.MODEL.DM7275) {
                    groupBoxDM7275.Enabled = false;
                } else {
                    groupBoxDM7275.Enabled = true;
                }
            }
            if (modelBasic == (int)Product.MODEL.RM3545) {
                if (checkBoxUseForward.Checked && ConvertModelStr2Num(comboBoxForwardInstrument.Text) == Product.MODEL.RM3545) {
                    groupBoxRM3545.Enabled = false;
                } else {
                    groupBoxRM3545.Enabled = true;
                }
            }
            if (modelBasic == (int)Product.MODEL.RM3542) {
                if (checkBoxUseForward.Checked && ConvertModelStr2Num(comboBoxForwardInstrument.Text) == Product.MODEL.RM3542) {
                    groupBoxRM3542.Enabled = false;
                } else {
                    groupBoxRM3542.Enabled = true;
                }
            }
            if (modelBasic == (int)Product.MODEL.DMM3237) {
                if (checkBoxUseForward.Checked && ConvertModelStr2Num(comboBoxForwardInstrument.Text) == Product.MODEL.DMM3237) {
                    groupBoxDMM3237.Enabled = false;
                } else {
                    groupBoxDMM3237.Enabled = true;
                }
            }

            // The XE505 box is checked here too, although the forward list built above has no
            // XE505 entry.
            if ((modelBasic == (int)Product.MODEL.XE505) || (modelCole == (int)Product.MODEL.XE505)) {
                if (checkBoxUseForward.Checked && ConvertModelStr2Num(comboBoxForwardInstrument.Text) == Product.MODEL.XE505) {
                    groupBoxXE505.Enabled = false;
                } else {
                    groupBoxXE505.Enabled = true;
                }
            }
            if (modelBasic == (int)Product.MODEL.BT6065) {
                if (checkBoxUseForward.Checked && ConvertModelStr2Num(comboBoxForwardInstrument.Text) == Product.MODEL.BT6065) {
                    groupBoxBT6065.Enabled = false;
                } else {
                    groupBoxBT6065.Enabled = true;
                }
            }

        }

        /// <summary>
        /// Returns true only when useDM is set and modelBasic is one of the five models listed. For
        /// any other modelBasic, including DM7275 itself, it returns false, and the DM7275 box then
        /// depends on modelBasic alone.
        /// </summary>
        private bool UCtrl_SetComm_IsUseDM4Volt() {
            bool flgCheck = false;
            switch (modelBasic) {
                case (int)Product.MODEL.BT3562:
                case (int)Product.MODEL.BT4560:
                case (int)Product.MODEL.IM3590:
                case (int)Product.MODEL.XE505:
                case (int)Product.MODEL.BT6065:
                    if (useDM) { flgCheck = true; }
                    break;
                default: break;
            }
            return flgCheck;
        }
    }
}
