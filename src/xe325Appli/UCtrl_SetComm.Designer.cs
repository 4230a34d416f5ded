namespace xe325Appli {
    partial class UCtrl_SetComm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCtrl_SetComm));
            this.groupBoxScanner = new System.Windows.Forms.GroupBox();
            this.label07 = new System.Windows.Forms.Label();
            this.comboBoxForwardSpeed = new System.Windows.Forms.ComboBox();
            this.label06 = new System.Windows.Forms.Label();
            this.comboBoxForwardInstrument = new System.Windows.Forms.ComboBox();
            this.checkBoxUseForward = new System.Windows.Forms.CheckBox();
            this.numericUpDownScannerLanPort = new System.Windows.Forms.NumericUpDown();
            this.label05 = new System.Windows.Forms.Label();
            this.textBoxScannerLanIP = new System.Windows.Forms.TextBox();
            this.label04 = new System.Windows.Forms.Label();
            this.radioButtonScannerLan = new System.Windows.Forms.RadioButton();
            this.comboBoxScannerUsbPort = new System.Windows.Forms.ComboBox();
            this.label03 = new System.Windows.Forms.Label();
            this.radioButtonScannerUsb = new System.Windows.Forms.RadioButton();
            this.comboBoxScannerRs232cSpeed = new System.Windows.Forms.ComboBox();
            this.label02 = new System.Windows.Forms.Label();
            this.comboBoxScannerRs232cPort = new System.Windows.Forms.ComboBox();
            this.label01 = new System.Windows.Forms.Label();
            this.radioButtonScannerRs232c = new System.Windows.Forms.RadioButton();
            this.label08 = new System.Windows.Forms.Label();
            this.groupBoxBT3562 = new System.Windows.Forms.GroupBox();
            this.numericUpDownBT3562LanPort = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxBT3562LanIP = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButtonBT3562Lan = new System.Windows.Forms.RadioButton();
            this.comboBoxBT3562Rs232cSpeed = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBoxBT3562Rs232cPort = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.radioButtonBT3562Rs232c = new System.Windows.Forms.RadioButton();
            this.groupBoxBT4560 = new System.Windows.Forms.GroupBox();
            this.numericUpDownBT4560LanPort = new System.Windows.Forms.NumericUpDown();
            this.textBoxBT4560LanIP = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.radioButtonBT4560Lan = new System.Windows.Forms.RadioButton();
            this.comboBoxBT4560UsbSpeed = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.comboBoxBT4560UsbPort = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.radioButtonBT4560Usb = new System.Windows.Forms.RadioButton();
            this.comboBoxBT4560Rs232cSpeed = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.comboBoxBT4560Rs232cPort = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.radioButtonBT4560Rs232c = new System.Windows.Forms.RadioButton();
            this.groupBoxIM3590 = new System.Windows.Forms.GroupBox();
            this.numericUpDownIM3590LanPort = new System.Windows.Forms.NumericUpDown();
            this.label35 = new System.Windows.Forms.Label();
            this.textBoxIM3590LanIP = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.radioButtonIM3590Lan = new System.Windows.Forms.RadioButton();
            this.comboBoxIM3590UsbPort = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.radioButtonIM3590Usb = new System.Windows.Forms.RadioButton();
            this.comboBoxIM3590Rs232cSpeed = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.comboBoxIM3590Rs232cPort = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.radioButtonIM3590Rs232c = new System.Windows.Forms.RadioButton();
            this.groupBoxIM3536 = new System.Windows.Forms.GroupBox();
            this.numericUpDownIM3536LanPort = new System.Windows.Forms.NumericUpDown();
            this.textBoxIM3536LanIP = new System.Windows.Forms.TextBox();
            this.comboBoxIM3536UsbPort = new System.Windows.Forms.ComboBox();
            this.comboBoxIM3536Rs232cSpeed = new System.Windows.Forms.ComboBox();
            this.comboBoxIM3536Rs232cPort = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.radioButtonIM3536Lan = new System.Windows.Forms.RadioButton();
            this.radioButtonIM3536Usb = new System.Windows.Forms.RadioButton();
            this.radioButtonIM3536Rs232c = new System.Windows.Forms.RadioButton();
            this.groupBoxDM7275 = new System.Windows.Forms.GroupBox();
            this.numericUpDownDM7275LanPort = new System.Windows.Forms.NumericUpDown();
            this.label55 = new System.Windows.Forms.Label();
            this.textBoxDM7275LanIP = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.radioButtonDM7275Lan = new System.Windows.Forms.RadioButton();
            this.comboBoxDM7275UsbPort = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.radioButtonDM7275Usb = new System.Windows.Forms.RadioButton();
            this.comboBoxDM7275Rs232cSpeed = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.comboBoxDM7275Rs232cPort = new System.Windows.Forms.ComboBox();
            this.label51 = new System.Windows.Forms.Label();
            this.radioButtonDM7275Rs232c = new System.Windows.Forms.RadioButton();
            this.groupBoxRM3545 = new System.Windows.Forms.GroupBox();
            this.numericUpDownRM3545LanPort = new System.Windows.Forms.NumericUpDown();
            this.label65 = new System.Windows.Forms.Label();
            this.textBoxRM3545LanIP = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.radioButtonRM3545Lan = new System.Windows.Forms.RadioButton();
            this.comboBoxRM3545UsbPort = new System.Windows.Forms.ComboBox();
            this.label63 = new System.Windows.Forms.Label();
            this.radioButtonRM3545Usb = new System.Windows.Forms.RadioButton();
            this.comboBoxRM3545Rs232cSpeed = new System.Windows.Forms.ComboBox();
            this.label62 = new System.Windows.Forms.Label();
            this.comboBoxRM3545Rs232cPort = new System.Windows.Forms.ComboBox();
            this.label61 = new System.Windows.Forms.Label();
            this.radioButtonRM3545Rs232c = new System.Windows.Forms.RadioButton();
            this.groupBoxRM3542 = new System.Windows.Forms.GroupBox();
            this.comboBoxRM3542Rs232cSpeed = new System.Windows.Forms.ComboBox();
            this.label72 = new System.Windows.Forms.Label();
            this.comboBoxRM3542Rs232cPort = new System.Windows.Forms.ComboBox();
            this.label71 = new System.Windows.Forms.Label();
            this.radioButtonRM3542Rs232c = new System.Windows.Forms.RadioButton();
            this.groupBoxDMM3237 = new System.Windows.Forms.GroupBox();
            this.comboBoxDMM3237Rs232cSpeed = new System.Windows.Forms.ComboBox();
            this.label82 = new System.Windows.Forms.Label();
            this.comboBoxDMM3237Rs232cPort = new System.Windows.Forms.ComboBox();
            this.label81 = new System.Windows.Forms.Label();
            this.radioButtonDMM3237Rs232c = new System.Windows.Forms.RadioButton();
            this.groupBoxXE505 = new System.Windows.Forms.GroupBox();
            this.numericUpDownXE505LanPort = new System.Windows.Forms.NumericUpDown();
            this.textBoxXE505LanIP = new System.Windows.Forms.TextBox();
            this.label95 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.radioButtonXE505Lan = new System.Windows.Forms.RadioButton();
            this.comboBoxXE505UsbSpeed = new System.Windows.Forms.ComboBox();
            this.label92 = new System.Windows.Forms.Label();
            this.comboBoxXE505UsbPort = new System.Windows.Forms.ComboBox();
            this.label91 = new System.Windows.Forms.Label();
            this.radioButtonXE505Usb = new System.Windows.Forms.RadioButton();
            this.groupBoxBT6065 = new System.Windows.Forms.GroupBox();
            this.numericUpDownBT6065LanPort = new System.Windows.Forms.NumericUpDown();
            this.label105 = new System.Windows.Forms.Label();
            this.textBoxBT6065LanIP = new System.Windows.Forms.TextBox();
            this.label104 = new System.Windows.Forms.Label();
            this.radioButtonBT6065Lan = new System.Windows.Forms.RadioButton();
            this.comboBoxBT6065UsbPort = new System.Windows.Forms.ComboBox();
            this.label103 = new System.Windows.Forms.Label();
            this.radioButtonBT6065Usb = new System.Windows.Forms.RadioButton();
            this.comboBoxBT6065Rs232cSpeed = new System.Windows.Forms.ComboBox();
            this.label102 = new System.Windows.Forms.Label();
            this.comboBoxBT6065Rs232cPort = new System.Windows.Forms.ComboBox();
            this.label101 = new System.Windows.Forms.Label();
            this.radioButtonBT6065Rs232c = new System.Windows.Forms.RadioButton();
            this.groupBoxScanner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScannerLanPort)).BeginInit();
            this.groupBoxBT3562.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBT3562LanPort)).BeginInit();
            this.groupBoxBT4560.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBT4560LanPort)).BeginInit();
            this.groupBoxIM3590.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIM3590LanPort)).BeginInit();
            this.groupBoxIM3536.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIM3536LanPort)).BeginInit();
            this.groupBoxDM7275.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDM7275LanPort)).BeginInit();
            this.groupBoxRM3545.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRM3545LanPort)).BeginInit();
            this.groupBoxRM3542.SuspendLayout();
            this.groupBoxDMM3237.SuspendLayout();
            this.groupBoxXE505.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXE505LanPort)).BeginInit();
            this.groupBoxBT6065.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBT6065LanPort)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxScanner
            // 
            this.groupBoxScanner.Controls.Add(this.label07);
            this.groupBoxScanner.Controls.Add(this.comboBoxForwardSpeed);
            this.groupBoxScanner.Controls.Add(this.label06);
            this.groupBoxScanner.Controls.Add(this.comboBoxForwardInstrument);
            this.groupBoxScanner.Controls.Add(this.checkBoxUseForward);
            this.groupBoxScanner.Controls.Add(this.numericUpDownScannerLanPort);
            this.groupBoxScanner.Controls.Add(this.label05);
            this.groupBoxScanner.Controls.Add(this.textBoxScannerLanIP);
            this.groupBoxScanner.Controls.Add(this.label04);
            this.groupBoxScanner.Controls.Add(this.radioButtonScannerLan);
            this.groupBoxScanner.Controls.Add(this.comboBoxScannerUsbPort);
            this.groupBoxScanner.Controls.Add(this.label03);
            this.groupBoxScanner.Controls.Add(this.radioButtonScannerUsb);
            this.groupBoxScanner.Controls.Add(this.comboBoxScannerRs232cSpeed);
            this.groupBoxScanner.Controls.Add(this.label02);
            this.groupBoxScanner.Controls.Add(this.comboBoxScannerRs232cPort);
            this.groupBoxScanner.Controls.Add(this.label01);
            this.groupBoxScanner.Controls.Add(this.radioButtonScannerRs232c);
            resources.ApplyResources(this.groupBoxScanner, "groupBoxScanner");
            this.groupBoxScanner.Name = "groupBoxScanner";
            this.groupBoxScanner.TabStop = false;
            // 
            // label07
            // 
            resources.ApplyResources(this.label07, "label07");
            this.label07.Name = "label07";
            // 
            // comboBoxForwardSpeed
            // 
            this.comboBoxForwardSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxForwardSpeed.FormattingEnabled = true;
            this.comboBoxForwardSpeed.Items.AddRange(new object[] {
            resources.GetString("comboBoxForwardSpeed.Items"),
            resources.GetString("comboBoxForwardSpeed.Items1"),
            resources.GetString("comboBoxForwardSpeed.Items2")});
            resources.ApplyResources(this.comboBoxForwardSpeed, "comboBoxForwardSpeed");
            this.comboBoxForwardSpeed.Name = "comboBoxForwardSpeed";
            // 
            // label06
            // 
            resources.ApplyResources(this.label06, "label06");
            this.label06.Name = "label06";
            // 
            // comboBoxForwardInstrument
            // 
            this.comboBoxForwardInstrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxForwardInstrument.DropDownWidth = 287;
            this.comboBoxForwardInstrument.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxForwardInstrument, "comboBoxForwardInstrument");
            this.comboBoxForwardInstrument.Name = "comboBoxForwardInstrument";
            this.comboBoxForwardInstrument.DropDownClosed += new System.EventHandler(this.comboBoxForwardInstrumet_DropDownClosed);
            // 
            // checkBoxUseForward
            // 
            resources.ApplyResources(this.checkBoxUseForward, "checkBoxUseForward");
            this.checkBoxUseForward.Name = "checkBoxUseForward";
            this.checkBoxUseForward.UseVisualStyleBackColor = true;
            this.checkBoxUseForward.CheckedChanged += new System.EventHandler(this.checkBoxUseForward_CheckedChanged);
            // 
            // numericUpDownScannerLanPort
            // 
            resources.ApplyResources(this.numericUpDownScannerLanPort, "numericUpDownScannerLanPort");
            this.numericUpDownScannerLanPort.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownScannerLanPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownScannerLanPort.Name = "numericUpDownScannerLanPort";
            this.numericUpDownScannerLanPort.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            // 
            // label05
            // 
            resources.ApplyResources(this.label05, "label05");
            this.label05.Name = "label05";
            // 
            // textBoxScannerLanIP
            // 
            resources.ApplyResources(this.textBoxScannerLanIP, "textBoxScannerLanIP");
            this.textBoxScannerLanIP.Name = "textBoxScannerLanIP";
            // 
            // label04
            // 
            resources.ApplyResources(this.label04, "label04");
            this.label04.Name = "label04";
            // 
            // radioButtonScannerLan
            // 
            resources.ApplyResources(this.radioButtonScannerLan, "radioButtonScannerLan");
            this.radioButtonScannerLan.Name = "radioButtonScannerLan";
            this.radioButtonScannerLan.TabStop = true;
            this.radioButtonScannerLan.UseVisualStyleBackColor = true;
            // 
            // comboBoxScannerUsbPort
            // 
            this.comboBoxScannerUsbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScannerUsbPort.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxScannerUsbPort, "comboBoxScannerUsbPort");
            this.comboBoxScannerUsbPort.Name = "comboBoxScannerUsbPort";
            // 
            // label03
            // 
            resources.ApplyResources(this.label03, "label03");
            this.label03.Name = "label03";
            // 
            // radioButtonScannerUsb
            // 
            resources.ApplyResources(this.radioButtonScannerUsb, "radioButtonScannerUsb");
            this.radioButtonScannerUsb.Name = "radioButtonScannerUsb";
            this.radioButtonScannerUsb.TabStop = true;
            this.radioButtonScannerUsb.UseVisualStyleBackColor = true;
            // 
            // comboBoxScannerRs232cSpeed
            // 
            this.comboBoxScannerRs232cSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScannerRs232cSpeed.FormattingEnabled = true;
            this.comboBoxScannerRs232cSpeed.Items.AddRange(new object[] {
            resources.GetString("comboBoxScannerRs232cSpeed.Items"),
            resources.GetString("comboBoxScannerRs232cSpeed.Items1"),
            resources.GetString("comboBoxScannerRs232cSpeed.Items2")});
            resources.ApplyResources(this.comboBoxScannerRs232cSpeed, "comboBoxScannerRs232cSpeed");
            this.comboBoxScannerRs232cSpeed.Name = "comboBoxScannerRs232cSpeed";
            // 
            // label02
            // 
            resources.ApplyResources(this.label02, "label02");
            this.label02.Name = "label02";
            // 
            // comboBoxScannerRs232cPort
            // 
            this.comboBoxScannerRs232cPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScannerRs232cPort.DropDownWidth = 287;
            this.comboBoxScannerRs232cPort.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxScannerRs232cPort, "comboBoxScannerRs232cPort");
            this.comboBoxScannerRs232cPort.Name = "comboBoxScannerRs232cPort";
            // 
            // label01
            // 
            resources.ApplyResources(this.label01, "label01");
            this.label01.Name = "label01";
            // 
            // radioButtonScannerRs232c
            // 
            resources.ApplyResources(this.radioButtonScannerRs232c, "radioButtonScannerRs232c");
            this.radioButtonScannerRs232c.Name = "radioButtonScannerRs232c";
            this.radioButtonScannerRs232c.TabStop = true;
            this.radioButtonScannerRs232c.UseVisualStyleBackColor = true;
            // 
            // label08
            // 
            resources.ApplyResources(this.label08, "label08");
            this.label08.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label08.Name = "label08";
            // 
            // groupBoxBT3562
            // 
            this.groupBoxBT3562.Controls.Add(this.numericUpDownBT3562LanPort);
            this.groupBoxBT3562.Controls.Add(this.label1);
            this.groupBoxBT3562.Controls.Add(this.textBoxBT3562LanIP);
            this.groupBoxBT3562.Controls.Add(this.label2);
            this.groupBoxBT3562.Controls.Add(this.radioButtonBT3562Lan);
            this.groupBoxBT3562.Controls.Add(this.comboBoxBT3562Rs232cSpeed);
            this.groupBoxBT3562.Controls.Add(this.label12);
            this.groupBoxBT3562.Controls.Add(this.comboBoxBT3562Rs232cPort);
            this.groupBoxBT3562.Controls.Add(this.label11);
            this.groupBoxBT3562.Controls.Add(this.radioButtonBT3562Rs232c);
            resources.ApplyResources(this.groupBoxBT3562, "groupBoxBT3562");
            this.groupBoxBT3562.Name = "groupBoxBT3562";
            this.groupBoxBT3562.TabStop = false;
            // 
            // numericUpDownBT3562LanPort
            // 
            resources.ApplyResources(this.numericUpDownBT3562LanPort, "numericUpDownBT3562LanPort");
            this.numericUpDownBT3562LanPort.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownBT3562LanPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownBT3562LanPort.Name = "numericUpDownBT3562LanPort";
            this.numericUpDownBT3562LanPort.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBoxBT3562LanIP
            // 
            resources.ApplyResources(this.textBoxBT3562LanIP, "textBoxBT3562LanIP");
            this.textBoxBT3562LanIP.Name = "textBoxBT3562LanIP";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // radioButtonBT3562Lan
            // 
            resources.ApplyResources(this.radioButtonBT3562Lan, "radioButtonBT3562Lan");
            this.radioButtonBT3562Lan.Name = "radioButtonBT3562Lan";
            this.radioButtonBT3562Lan.TabStop = true;
            this.radioButtonBT3562Lan.UseVisualStyleBackColor = true;
            // 
            // comboBoxBT3562Rs232cSpeed
            // 
            this.comboBoxBT3562Rs232cSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBT3562Rs232cSpeed.FormattingEnabled = true;
            this.comboBoxBT3562Rs232cSpeed.Items.AddRange(new object[] {
            resources.GetString("comboBoxBT3562Rs232cSpeed.Items"),
            resources.GetString("comboBoxBT3562Rs232cSpeed.Items1"),
            resources.GetString("comboBoxBT3562Rs232cSpeed.Items2")});
            resources.ApplyResources(this.comboBoxBT3562Rs232cSpeed, "comboBoxBT3562Rs232cSpeed");
            this.comboBoxBT3562Rs232cSpeed.Name = "comboBoxBT3562Rs232cSpeed";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // comboBoxBT3562Rs232cPort
            // 
            this.comboBoxBT3562Rs232cPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBT3562Rs232cPort.DropDownWidth = 287;
            this.comboBoxBT3562Rs232cPort.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxBT3562Rs232cPort, "comboBoxBT3562Rs232cPort");
            this.comboBoxBT3562Rs232cPort.Name = "comboBoxBT3562Rs232cPort";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // radioButtonBT3562Rs232c
            // 
            resources.ApplyResources(this.radioButtonBT3562Rs232c, "radioButtonBT3562Rs232c");
            this.radioButtonBT3562Rs232c.Name = "radioButtonBT3562Rs232c";
            this.radioButtonBT3562Rs232c.TabStop = true;
            this.radioButtonBT3562Rs232c.UseVisualStyleBackColor = true;
            // 
            // groupBoxBT4560
            // 
            this.groupBoxBT4560.Controls.Add(this.numericUpDownBT4560LanPort);
            this.groupBoxBT4560.Controls.Add(this.textBoxBT4560LanIP);
            this.groupBoxBT4560.Controls.Add(this.label26);
            this.groupBoxBT4560.Controls.Add(this.label25);
            this.groupBoxBT4560.Controls.Add(this.radioButtonBT4560Lan);
            this.groupBoxBT4560.Controls.Add(this.comboBoxBT4560UsbSpeed);
            this.groupBoxBT4560.Controls.Add(this.label24);
            this.groupBoxBT4560.Controls.Add(this.comboBoxBT4560UsbPort);
            this.groupBoxBT4560.Controls.Add(this.label23);
            this.groupBoxBT4560.Controls.Add(this.radioButtonBT4560Usb);
            this.groupBoxBT4560.Controls.Add(this.comboBoxBT4560Rs232cSpeed);
            this.groupBoxBT4560.Controls.Add(this.label22);
            this.groupBoxBT4560.Controls.Add(this.comboBoxBT4560Rs232cPort);
            this.groupBoxBT4560.Controls.Add(this.label21);
            this.groupBoxBT4560.Controls.Add(this.radioButtonBT4560Rs232c);
            resources.ApplyResources(this.groupBoxBT4560, "groupBoxBT4560");
            this.groupBoxBT4560.Name = "groupBoxBT4560";
            this.groupBoxBT4560.TabStop = false;
            // 
            // numericUpDownBT4560LanPort
            // 
            resources.ApplyResources(this.numericUpDownBT4560LanPort, "numericUpDownBT4560LanPort");
            this.numericUpDownBT4560LanPort.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownBT4560LanPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownBT4560LanPort.Name = "numericUpDownBT4560LanPort";
            this.numericUpDownBT4560LanPort.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            // 
            // textBoxBT4560LanIP
            // 
            resources.ApplyResources(this.textBoxBT4560LanIP, "textBoxBT4560LanIP");
            this.textBoxBT4560LanIP.Name = "textBoxBT4560LanIP";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // radioButtonBT4560Lan
            // 
            resources.ApplyResources(this.radioButtonBT4560Lan, "radioButtonBT4560Lan");
            this.radioButtonBT4560Lan.Name = "radioButtonBT4560Lan";
            this.radioButtonBT4560Lan.TabStop = true;
            this.radioButtonBT4560Lan.UseVisualStyleBackColor = true;
            // 
            // comboBoxBT4560UsbSpeed
            // 
            this.comboBoxBT4560UsbSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBT4560UsbSpeed.FormattingEnabled = true;
            this.comboBoxBT4560UsbSpeed.Items.AddRange(new object[] {
            resources.GetString("comboBoxBT4560UsbSpeed.Items"),
            resources.GetString("comboBoxBT4560UsbSpeed.Items1"),
            resources.GetString("comboBoxBT4560UsbSpeed.Items2")});
            resources.ApplyResources(this.comboBoxBT4560UsbSpeed, "comboBoxBT4560UsbSpeed");
            this.comboBoxBT4560UsbSpeed.Name = "comboBoxBT4560UsbSpeed";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // comboBoxBT4560UsbPort
            // 
            this.comboBoxBT4560UsbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBT4560UsbPort.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxBT4560UsbPort, "comboBoxBT4560UsbPort");
            this.comboBoxBT4560UsbPort.Name = "comboBoxBT4560UsbPort";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // radioButtonBT4560Usb
            // 
            resources.ApplyResources(this.radioButtonBT4560Usb, "radioButtonBT4560Usb");
            this.radioButtonBT4560Usb.Name = "radioButtonBT4560Usb";
            this.radioButtonBT4560Usb.TabStop = true;
            this.radioButtonBT4560Usb.UseVisualStyleBackColor = true;
            // 
            // comboBoxBT4560Rs232cSpeed
            // 
            this.comboBoxBT4560Rs232cSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBT4560Rs232cSpeed.FormattingEnabled = true;
            this.comboBoxBT4560Rs232cSpeed.Items.AddRange(new object[] {
            resources.GetString("comboBoxBT4560Rs232cSpeed.Items"),
            resources.GetString("comboBoxBT4560Rs232cSpeed.Items1"),
            resources.GetString("comboBoxBT4560Rs232cSpeed.Items2")});
            resources.ApplyResources(this.comboBoxBT4560Rs232cSpeed, "comboBoxBT4560Rs232cSpeed");
            this.comboBoxBT4560Rs232cSpeed.Name = "comboBoxBT4560Rs232cSpeed";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // comboBoxBT4560Rs232cPort
            // 
            this.comboBoxBT4560Rs232cPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBT4560Rs232cPort.DropDownWidth = 287;
            this.comboBoxBT4560Rs232cPort.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxBT4560Rs232cPort, "comboBoxBT4560Rs232cPort");
            this.comboBoxBT4560Rs232cPort.Name = "comboBoxBT4560Rs232cPort";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // radioButtonBT4560Rs232c
            // 
            resources.ApplyResources(this.radioButtonBT4560Rs232c, "radioButtonBT4560Rs232c");
            this.radioButtonBT4560Rs232c.Name = "radioButtonBT4560Rs232c";
            this.radioButtonBT4560Rs232c.TabStop = true;
            this.radioButtonBT4560Rs232c.UseVisualStyleBackColor = true;
            // 
            // groupBoxIM3590
            // 
            this.groupBoxIM3590.Controls.Add(this.numericUpDownIM3590LanPort);
            this.groupBoxIM3590.Controls.Add(this.label35);
            this.groupBoxIM3590.Controls.Add(this.textBoxIM3590LanIP);
            this.groupBoxIM3590.Controls.Add(this.label34);
            this.groupBoxIM3590.Controls.Add(this.radioButtonIM3590Lan);
            this.groupBoxIM3590.Controls.Add(this.comboBoxIM3590UsbPort);
            this.groupBoxIM3590.Controls.Add(this.label33);
            this.groupBoxIM3590.Controls.Add(this.radioButtonIM3590Usb);
            this.groupBoxIM3590.Controls.Add(this.comboBoxIM3590Rs232cSpeed);
            this.groupBoxIM3590.Controls.Add(this.label32);
            this.groupBoxIM3590.Controls.Add(this.comboBoxIM3590Rs232cPort);
            this.groupBoxIM3590.Controls.Add(this.label31);
            this.groupBoxIM3590.Controls.Add(this.radioButtonIM3590Rs232c);
            resources.ApplyResources(this.groupBoxIM3590, "groupBoxIM3590");
            this.groupBoxIM3590.Name = "groupBoxIM3590";
            this.groupBoxIM3590.TabStop = false;
            // 
            // numericUpDownIM3590LanPort
            // 
            resources.ApplyResources(this.numericUpDownIM3590LanPort, "numericUpDownIM3590LanPort");
            this.numericUpDownIM3590LanPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownIM3590LanPort.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numericUpDownIM3590LanPort.Name = "numericUpDownIM3590LanPort";
            this.numericUpDownIM3590LanPort.Value = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // textBoxIM3590LanIP
            // 
            resources.ApplyResources(this.textBoxIM3590LanIP, "textBoxIM3590LanIP");
            this.textBoxIM3590LanIP.Name = "textBoxIM3590LanIP";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // radioButtonIM3590Lan
            // 
            resources.ApplyResources(this.radioButtonIM3590Lan, "radioButtonIM3590Lan");
            this.radioButtonIM3590Lan.Name = "radioButtonIM3590Lan";
            this.radioButtonIM3590Lan.TabStop = true;
            this.radioButtonIM3590Lan.UseVisualStyleBackColor = true;
            // 
            // comboBoxIM3590UsbPort
            // 
            this.comboBoxIM3590UsbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIM3590UsbPort.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxIM3590UsbPort, "comboBoxIM3590UsbPort");
            this.comboBoxIM3590UsbPort.Name = "comboBoxIM3590UsbPort";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // radioButtonIM3590Usb
            // 
            resources.ApplyResources(this.radioButtonIM3590Usb, "radioButtonIM3590Usb");
            this.radioButtonIM3590Usb.Name = "radioButtonIM3590Usb";
            this.radioButtonIM3590Usb.TabStop = true;
            this.radioButtonIM3590Usb.UseVisualStyleBackColor = true;
            // 
            // comboBoxIM3590Rs232cSpeed
            // 
            this.comboBoxIM3590Rs232cSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIM3590Rs232cSpeed.FormattingEnabled = true;
            this.comboBoxIM3590Rs232cSpeed.Items.AddRange(new object[] {
            resources.GetString("comboBoxIM3590Rs232cSpeed.Items"),
            resources.GetString("comboBoxIM3590Rs232cSpeed.Items1"),
            resources.GetString("comboBoxIM3590Rs232cSpeed.Items2"),
            resources.GetString("comboBoxIM3590Rs232cSpeed.Items3")});
            resources.ApplyResources(this.comboBoxIM3590Rs232cSpeed, "comboBoxIM3590Rs232cSpeed");
            this.comboBoxIM3590Rs232cSpeed.Name = "comboBoxIM3590Rs232cSpeed";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // comboBoxIM3590Rs232cPort
            // 
            this.comboBoxIM3590Rs232cPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIM3590Rs232cPort.DropDownWidth = 287;
            this.comboBoxIM3590Rs232cPort.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxIM3590Rs232cPort, "comboBoxIM3590Rs232cPort");
            this.comboBoxIM3590Rs232cPort.Name = "comboBoxIM3590Rs232cPort";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // radioButtonIM3590Rs232c
            // 
            resources.ApplyResources(this.radioButtonIM3590Rs232c, "radioButtonIM3590Rs232c");
            this.radioButtonIM3590Rs232c.Name = "radioButtonIM3590Rs232c";
            this.radioButtonIM3590Rs232c.TabStop = true;
            this.radioButtonIM3590Rs232c.UseVisualStyleBackColor = true;
            // 
            // groupBoxIM3536
            // 
            this.groupBoxIM3536.Controls.Add(this.numericUpDownIM3536LanPort);
            this.groupBoxIM3536.Controls.Add(this.textBoxIM3536LanIP);
            this.groupBoxIM3536.Controls.Add(this.comboBoxIM3536UsbPort);
            this.groupBoxIM3536.Controls.Add(this.comboBoxIM3536Rs232cSpeed);
            this.groupBoxIM3536.Controls.Add(this.comboBoxIM3536Rs232cPort);
            this.groupBoxIM3536.Controls.Add(this.label45);
            this.groupBoxIM3536.Controls.Add(this.label42);
            this.groupBoxIM3536.Controls.Add(this.label44);
            this.groupBoxIM3536.Controls.Add(this.label43);
            this.groupBoxIM3536.Controls.Add(this.label41);
            this.groupBoxIM3536.Controls.Add(this.radioButtonIM3536Lan);
            this.groupBoxIM3536.Controls.Add(this.radioButtonIM3536Usb);
            this.groupBoxIM3536.Controls.Add(this.radioButtonIM3536Rs232c);
            resources.ApplyResources(this.groupBoxIM3536, "groupBoxIM3536");
            this.groupBoxIM3536.Name = "groupBoxIM3536";
            this.groupBoxIM3536.TabStop = false;
            // 
            // numericUpDownIM3536LanPort
            // 
            resources.ApplyResources(this.numericUpDownIM3536LanPort, "numericUpDownIM3536LanPort");
            this.numericUpDownIM3536LanPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownIM3536LanPort.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numericUpDownIM3536LanPort.Name = "numericUpDownIM3536LanPort";
            this.numericUpDownIM3536LanPort.Value = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            // 
            // textBoxIM3536LanIP
            // 
            resources.ApplyResources(this.textBoxIM3536LanIP, "textBoxIM3536LanIP");
            this.textBoxIM3536LanIP.Name = "textBoxIM3536LanIP";
            // 
            // comboBoxIM3536UsbPort
            // 
            this.comboBoxIM3536UsbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIM3536UsbPort.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxIM3536UsbPort, "comboBoxIM3536UsbPort");
            this.comboBoxIM3536UsbPort.Name = "comboBoxIM3536UsbPort";
            // 
            // comboBoxIM3536Rs232cSpeed
            // 
            this.comboBoxIM3536Rs232cSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIM3536Rs232cSpeed.FormattingEnabled = true;
            this.comboBoxIM3536Rs232cSpeed.Items.AddRange(new object[] {
            resources.GetString("comboBoxIM3536Rs232cSpeed.Items"),
            resources.GetString("comboBoxIM3536Rs232cSpeed.Items1"),
            resources.GetString("comboBoxIM3536Rs232cSpeed.Items2"),
            resources.GetString("comboBoxIM3536Rs232cSpeed.Items3")});
            resources.ApplyResources(this.comboBoxIM3536Rs232cSpeed, "comboBoxIM3536Rs232cSpeed");
            this.comboBoxIM3536Rs232cSpeed.Name = "comboBoxIM3536Rs232cSpeed";
            // 
            // comboBoxIM3536Rs232cPort
            // 
            this.comboBoxIM3536Rs232cPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIM3536Rs232cPort.DropDownWidth = 287;
            this.comboBoxIM3536Rs232cPort.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxIM3536Rs232cPort, "comboBoxIM3536Rs232cPort");
            this.comboBoxIM3536Rs232cPort.Name = "comboBoxIM3536Rs232cPort";
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // radioButtonIM3536Lan
            // 
            resources.ApplyResources(this.radioButtonIM3536Lan, "radioButtonIM3536Lan");
            this.radioButtonIM3536Lan.Name = "radioButtonIM3536Lan";
            this.radioButtonIM3536Lan.TabStop = true;
            this.radioButtonIM3536Lan.UseVisualStyleBackColor = true;
            // 
            // radioButtonIM3536Usb
            // 
            resources.ApplyResources(this.radioButtonIM3536Usb, "radioButtonIM3536Usb");
            this.radioButtonIM3536Usb.Name = "radioButtonIM3536Usb";
            this.radioButtonIM3536Usb.TabStop = true;
            this.radioButtonIM3536Usb.UseVisualStyleBackColor = true;
            // 
            // radioButtonIM3536Rs232c
            // 
            resources.ApplyResources(this.radioButtonIM3536Rs232c, "radioButtonIM3536Rs232c");
            this.radioButtonIM3536Rs232c.Name = "radioButtonIM3536Rs232c";
            this.radioButtonIM3536Rs232c.TabStop = true;
            this.radioButtonIM3536Rs232c.UseVisualStyleBackColor = true;
            // 
            // groupBoxDM7275
            // 
            this.groupBoxDM7275.Controls.Add(this.numericUpDownDM7275LanPort);
            this.groupBoxDM7275.Controls.Add(this.label55);
            this.groupBoxDM7275.Controls.Add(this.textBoxDM7275LanIP);
            this.groupBoxDM7275.Controls.Add(this.label54);
            this.groupBoxDM7275.Controls.Add(this.radioButtonDM7275Lan);
            this.groupBoxDM7275.Controls.Add(this.comboBoxDM7275UsbPort);
            this.groupBoxDM7275.Controls.Add(this.label53);
            this.groupBoxDM7275.Controls.Add(this.radioButtonDM7275Usb);
            this.groupBoxDM7275.Controls.Add(this.comboBoxDM7275Rs232cSpeed);
            this.groupBoxDM7275.Controls.Add(this.label52);
            this.groupBoxDM7275.Controls.Add(this.comboBoxDM7275Rs232cPort);
            this.groupBoxDM7275.Controls.Add(this.label51);
            this.groupBoxDM7275.Controls.Add(this.radioButtonDM7275Rs232c);
            resources.ApplyResources(this.groupBoxDM7275, "groupBoxDM7275");
            this.groupBoxDM7275.Name = "groupBoxDM7275";
            this.groupBoxDM7275.TabStop = false;
            // 
            // numericUpDownDM7275LanPort
            // 
            resources.ApplyResources(this.numericUpDownDM7275LanPort, "numericUpDownDM7275LanPort");
            this.numericUpDownDM7275LanPort.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownDM7275LanPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDM7275LanPort.Name = "numericUpDownDM7275LanPort";
            this.numericUpDownDM7275LanPort.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // textBoxDM7275LanIP
            // 
            resources.ApplyResources(this.textBoxDM7275LanIP, "textBoxDM7275LanIP");
            this.textBoxDM7275LanIP.Name = "textBoxDM7275LanIP";
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // radioButtonDM7275Lan
            // 
            resources.ApplyResources(this.radioButtonDM7275Lan, "radioButtonDM7275Lan");
            this.radioButtonDM7275Lan.Name = "radioButtonDM7275Lan";
            this.radioButtonDM7275Lan.TabStop = true;
            this.radioButtonDM7275Lan.UseVisualStyleBackColor = true;
            // 
            // comboBoxDM7275UsbPort
            // 
            this.comboBoxDM7275UsbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDM7275UsbPort.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxDM7275UsbPort, "comboBoxDM7275UsbPort");
            this.comboBoxDM7275UsbPort.Name = "comboBoxDM7275UsbPort";
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // radioButtonDM7275Usb
            // 
            resources.ApplyResources(this.radioButtonDM7275Usb, "radioButtonDM7275Usb");
            this.radioButtonDM7275Usb.Name = "radioButtonDM7275Usb";
            this.radioButtonDM7275Usb.TabStop = true;
            this.radioButtonDM7275Usb.UseVisualStyleBackColor = true;
            // 
            // comboBoxDM7275Rs232cSpeed
            // 
            this.comboBoxDM7275Rs232cSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDM7275Rs232cSpeed.FormattingEnabled = true;
            this.comboBoxDM7275Rs232cSpeed.Items.AddRange(new object[] {
            resources.GetString("comboBoxDM7275Rs232cSpeed.Items"),
            resources.GetString("comboBoxDM7275Rs232cSpeed.Items1"),
            resources.GetString("comboBoxDM7275Rs232cSpeed.Items2")});
            resources.ApplyResources(this.comboBoxDM7275Rs232cSpeed, "comboBoxDM7275Rs232cSpeed");
            this.comboBoxDM7275Rs232cSpeed.Name = "comboBoxDM7275Rs232cSpeed";
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            // 
            // comboBoxDM7275Rs232cPort
            // 
            this.comboBoxDM7275Rs232cPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDM7275Rs232cPort.DropDownWidth = 287;
            this.comboBoxDM7275Rs232cPort.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxDM7275Rs232cPort, "comboBoxDM7275Rs232cPort");
            this.comboBoxDM7275Rs232cPort.Name = "comboBoxDM7275Rs232cPort";
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // radioButtonDM7275Rs232c
            // 
            resources.ApplyResources(this.radioButtonDM7275Rs232c, "radioButtonDM7275Rs232c");
            this.radioButtonDM7275Rs232c.Name = "radioButtonDM7275Rs232c";
            this.radioButtonDM7275Rs232c.TabStop = true;
            this.radioButtonDM7275Rs232c.UseVisualStyleBackColor = true;
            // 
            // groupBoxRM3545
            // 
            this.groupBoxRM3545.Controls.Add(this.numericUpDownRM3545LanPort);
            this.groupBoxRM3545.Controls.Add(this.label65);
            this.groupBoxRM3545.Controls.Add(this.textBoxRM3545LanIP);
            this.groupBoxRM3545.Controls.Add(this.label64);
            this.groupBoxRM3545.Controls.Add(this.radioButtonRM3545Lan);
            this.groupBoxRM3545.Controls.Add(this.comboBoxRM3545UsbPort);
            this.groupBoxRM3545.Controls.Add(this.label63);
            this.groupBoxRM3545.Controls.Add(this.radioButtonRM3545Usb);
            this.groupBoxRM3545.Controls.Add(this.comboBoxRM3545Rs232cSpeed);
            this.groupBoxRM3545.Controls.Add(this.label62);
            this.groupBoxRM3545.Controls.Add(this.comboBoxRM3545Rs232cPort);
            this.groupBoxRM3545.Controls.Add(this.label61);
            this.groupBoxRM3545.Controls.Add(this.radioButtonRM3545Rs232c);
            resources.ApplyResources(this.groupBoxRM3545, "groupBoxRM3545");
            this.groupBoxRM3545.Name = "groupBoxRM3545";
            this.groupBoxRM3545.TabStop = false;
            // 
            // numericUpDownRM3545LanPort
            // 
            resources.ApplyResources(this.numericUpDownRM3545LanPort, "numericUpDownRM3545LanPort");
            this.numericUpDownRM3545LanPort.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownRM3545LanPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownRM3545LanPort.Name = "numericUpDownRM3545LanPort";
            this.numericUpDownRM3545LanPort.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            // 
            // label65
            // 
            resources.ApplyResources(this.label65, "label65");
            this.label65.Name = "label65";
            // 
            // textBoxRM3545LanIP
            // 
            resources.ApplyResources(this.textBoxRM3545LanIP, "textBoxRM3545LanIP");
            this.textBoxRM3545LanIP.Name = "textBoxRM3545LanIP";
            // 
            // label64
            // 
            resources.ApplyResources(this.label64, "label64");
            this.label64.Name = "label64";
            // 
            // radioButtonRM3545Lan
            // 
            resources.ApplyResources(this.radioButtonRM3545Lan, "radioButtonRM3545Lan");
            this.radioButtonRM3545Lan.Name = "radioButtonRM3545Lan";
            this.radioButtonRM3545Lan.TabStop = true;
            this.radioButtonRM3545Lan.UseVisualStyleBackColor = true;
            // 
            // comboBoxRM3545UsbPort
            // 
            this.comboBoxRM3545UsbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRM3545UsbPort.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxRM3545UsbPort, "comboBoxRM3545UsbPort");
            this.comboBoxRM3545UsbPort.Name = "comboBoxRM3545UsbPort";
            // 
            // label63
            // 
            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";
            // 
            // radioButtonRM3545Usb
            // 
            resources.ApplyResources(this.radioButtonRM3545Usb, "radioButtonRM3545Usb");
            this.radioButtonRM3545Usb.Name = "radioButtonRM3545Usb";
            this.radioButtonRM3545Usb.TabStop = true;
            this.radioButtonRM3545Usb.UseVisualStyleBackColor = true;
            // 
            // comboBoxRM3545Rs232cSpeed
            // 
            this.comboBoxRM3545Rs232cSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRM3545Rs232cSpeed.FormattingEnabled = true;
            this.comboBoxRM3545Rs232cSpeed.Items.AddRange(new object[] {
            resources.GetString("comboBoxRM3545Rs232cSpeed.Items"),
            resources.GetString("comboBoxRM3545Rs232cSpeed.Items1"),
            resources.GetString("comboBoxRM3545Rs232cSpeed.Items2"),
            resources.GetString("comboBoxRM3545Rs232cSpeed.Items3")});
            resources.ApplyResources(this.comboBoxRM3545Rs232cSpeed, "comboBoxRM3545Rs232cSpeed");
            this.comboBoxRM3545Rs232cSpeed.Name = "comboBoxRM3545Rs232cSpeed";
            // 
            // label62
            // 
            resources.ApplyResources(this.label62, "label62");
            this.label62.Name = "label62";
            // 
            // comboBoxRM3545Rs232cPort
            // 
            this.comboBoxRM3545Rs232cPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRM3545Rs232cPort.DropDownWidth = 287;
            this.comboBoxRM3545Rs232cPort.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxRM3545Rs232cPort, "comboBoxRM3545Rs232cPort");
            this.comboBoxRM3545Rs232cPort.Name = "comboBoxRM3545Rs232cPort";
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.Name = "label61";
            // 
            // radioButtonRM3545Rs232c
            // 
            resources.ApplyResources(this.radioButtonRM3545Rs232c, "radioButtonRM3545Rs232c");
            this.radioButtonRM3545Rs232c.Name = "radioButtonRM3545Rs232c";
            this.radioButtonRM3545Rs232c.TabStop = true;
            this.radioButtonRM3545Rs232c.UseVisualStyleBackColor = true;
            // 
            // groupBoxRM3542
            // 
            this.groupBoxRM3542.Controls.Add(this.comboBoxRM3542Rs232cSpeed);
            this.groupBoxRM3542.Controls.Add(this.label72);
            this.groupBoxRM3542.Controls.Add(this.comboBoxRM3542Rs232cPort);
            this.groupBoxRM3542.Controls.Add(this.label71);
            this.groupBoxRM3542.Controls.Add(this.radioButtonRM3542Rs232c);
            resources.ApplyResources(this.groupBoxRM3542, "groupBoxRM3542");
            this.groupBoxRM3542.Name = "groupBoxRM3542";
            this.groupBoxRM3542.TabStop = false;
            // 
            // comboBoxRM3542Rs232cSpeed
            // 
            this.comboBoxRM3542Rs232cSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRM3542Rs232cSpeed.FormattingEnabled = true;
            this.comboBoxRM3542Rs232cSpeed.Items.AddRange(new object[] {
            resources.GetString("comboBoxRM3542Rs232cSpeed.Items"),
            resources.GetString("comboBoxRM3542Rs232cSpeed.Items1"),
            resources.GetString("comboBoxRM3542Rs232cSpeed.Items2")});
            resources.ApplyResources(this.comboBoxRM3542Rs232cSpeed, "comboBoxRM3542Rs232cSpeed");
            this.comboBoxRM3542Rs232cSpeed.Name = "comboBoxRM3542Rs232cSpeed";
            // 
            // label72
            // 
            resources.ApplyResources(this.label72, "label72");
            this.label72.Name = "label72";
            // 
            // comboBoxRM3542Rs232cPort
            // 
            this.comboBoxRM3542Rs232cPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRM3542Rs232cPort.DropDownWidth = 287;
            this.comboBoxRM3542Rs232cPort.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxRM3542Rs232cPort, "comboBoxRM3542Rs232cPort");
            this.comboBoxRM3542Rs232cPort.Name = "comboBoxRM3542Rs232cPort";
            // 
            // label71
            // 
            resources.ApplyResources(this.label71, "label71");
            this.label71.Name = "label71";
            // 
            // radioButtonRM3542Rs232c
            // 
            resources.ApplyResources(this.radioButtonRM3542Rs232c, "radioButtonRM3542Rs232c");
            this.radioButtonRM3542Rs232c.Name = "radioButtonRM3542Rs232c";
            this.radioButtonRM3542Rs232c.TabStop = true;
            this.radioButtonRM3542Rs232c.UseVisualStyleBackColor = true;
            // 
            // groupBoxDMM3237
            // 
            this.groupBoxDMM3237.Controls.Add(this.comboBoxDMM3237Rs232cSpeed);
            this.groupBoxDMM3237.Controls.Add(this.label82);
            this.groupBoxDMM3237.Controls.Add(this.comboBoxDMM3237Rs232cPort);
            this.groupBoxDMM3237.Controls.Add(this.label81);
            this.groupBoxDMM3237.Controls.Add(this.radioButtonDMM3237Rs232c);
            resources.ApplyResources(this.groupBoxDMM3237, "groupBoxDMM3237");
            this.groupBoxDMM3237.Name = "groupBoxDMM3237";
            this.groupBoxDMM3237.TabStop = false;
            // 
            // comboBoxDMM3237Rs232cSpeed
            // 
            this.comboBoxDMM3237Rs232cSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDMM3237Rs232cSpeed.FormattingEnabled = true;
            this.comboBoxDMM3237Rs232cSpeed.Items.AddRange(new object[] {
            resources.GetString("comboBoxDMM3237Rs232cSpeed.Items")});
            resources.ApplyResources(this.comboBoxDMM3237Rs232cSpeed, "comboBoxDMM3237Rs232cSpeed");
            this.comboBoxDMM3237Rs232cSpeed.Name = "comboBoxDMM3237Rs232cSpeed";
            // 
            // label82
            // 
            resources.ApplyResources(this.label82, "label82");
            this.label82.Name = "label82";
            // 
            // comboBoxDMM3237Rs232cPort
            // 
            this.comboBoxDMM3237Rs232cPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDMM3237Rs232cPort.DropDownWidth = 287;
            this.comboBoxDMM3237Rs232cPort.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxDMM3237Rs232cPort, "comboBoxDMM3237Rs232cPort");
            this.comboBoxDMM3237Rs232cPort.Name = "comboBoxDMM3237Rs232cPort";
            // 
            // label81
            // 
            resources.ApplyResources(this.label81, "label81");
            this.label81.Name = "label81";
            // 
            // radioButtonDMM3237Rs232c
            // 
            resources.ApplyResources(this.radioButtonDMM3237Rs232c, "radioButtonDMM3237Rs232c");
            this.radioButtonDMM3237Rs232c.Name = "radioButtonDMM3237Rs232c";
            this.radioButtonDMM3237Rs232c.TabStop = true;
            this.radioButtonDMM3237Rs232c.UseVisualStyleBackColor = true;
            // 
            // groupBoxXE505
            // 
            this.groupBoxXE505.Controls.Add(this.numericUpDownXE505LanPort);
            this.groupBoxXE505.Controls.Add(this.textBoxXE505LanIP);
            this.groupBoxXE505.Controls.Add(this.label95);
            this.groupBoxXE505.Controls.Add(this.label94);
            this.groupBoxXE505.Controls.Add(this.radioButtonXE505Lan);
            this.groupBoxXE505.Controls.Add(this.comboBoxXE505UsbSpeed);
            this.groupBoxXE505.Controls.Add(this.label92);
            this.groupBoxXE505.Controls.Add(this.comboBoxXE505UsbPort);
            this.groupBoxXE505.Controls.Add(this.label91);
            this.groupBoxXE505.Controls.Add(this.radioButtonXE505Usb);
            resources.ApplyResources(this.groupBoxXE505, "groupBoxXE505");
            this.groupBoxXE505.Name = "groupBoxXE505";
            this.groupBoxXE505.TabStop = false;
            // 
            // numericUpDownXE505LanPort
            // 
            resources.ApplyResources(this.numericUpDownXE505LanPort, "numericUpDownXE505LanPort");
            this.numericUpDownXE505LanPort.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownXE505LanPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownXE505LanPort.Name = "numericUpDownXE505LanPort";
            this.numericUpDownXE505LanPort.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            // 
            // textBoxXE505LanIP
            // 
            resources.ApplyResources(this.textBoxXE505LanIP, "textBoxXE505LanIP");
            this.textBoxXE505LanIP.Name = "textBoxXE505LanIP";
            // 
            // label95
            // 
            resources.ApplyResources(this.label95, "label95");
            this.label95.Name = "label95";
            // 
            // label94
            // 
            resources.ApplyResources(this.label94, "label94");
            this.label94.Name = "label94";
            // 
            // radioButtonXE505Lan
            // 
            resources.ApplyResources(this.radioButtonXE505Lan, "radioButtonXE505Lan");
            this.radioButtonXE505Lan.Name = "radioButtonXE505Lan";
            this.radioButtonXE505Lan.TabStop = true;
            this.radioButtonXE505Lan.UseVisualStyleBackColor = true;
            // 
            // comboBoxXE505UsbSpeed
            // 
            this.comboBoxXE505UsbSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxXE505UsbSpeed.FormattingEnabled = true;
            this.comboBoxXE505UsbSpeed.Items.AddRange(new object[] {
            resources.GetString("comboBoxXE505UsbSpeed.Items"),
            resources.GetString("comboBoxXE505UsbSpeed.Items1"),
            resources.GetString("comboBoxXE505UsbSpeed.Items2")});
            resources.ApplyResources(this.comboBoxXE505UsbSpeed, "comboBoxXE505UsbSpeed");
            this.comboBoxXE505UsbSpeed.Name = "comboBoxXE505UsbSpeed";
            // 
            // label92
            // 
            resources.ApplyResources(this.label92, "label92");
            this.label92.Name = "label92";
            // 
            // comboBoxXE505UsbPort
            // 
            this.comboBoxXE505UsbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxXE505UsbPort.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxXE505UsbPort, "comboBoxXE505UsbPort");
            this.comboBoxXE505UsbPort.Name = "comboBoxXE505UsbPort";
            // 
            // label91
            // 
            resources.ApplyResources(this.label91, "label91");
            this.label91.Name = "label91";
            // 
            // radioButtonXE505Usb
            // 
            resources.ApplyResources(this.radioButtonXE505Usb, "radioButtonXE505Usb");
            this.radioButtonXE505Usb.Name = "radioButtonXE505Usb";
            this.radioButtonXE505Usb.TabStop = true;
            this.radioButtonXE505Usb.UseVisualStyleBackColor = true;
            // 
            // groupBoxBT6065
            // 
            this.groupBoxBT6065.Controls.Add(this.numericUpDownBT6065LanPort);
            this.groupBoxBT6065.Controls.Add(this.label105);
            this.groupBoxBT6065.Controls.Add(this.textBoxBT6065LanIP);
            this.groupBoxBT6065.Controls.Add(this.label104);
            this.groupBoxBT6065.Controls.Add(this.radioButtonBT6065Lan);
            this.groupBoxBT6065.Controls.Add(this.comboBoxBT6065UsbPort);
            this.groupBoxBT6065.Controls.Add(this.label103);
            this.groupBoxBT6065.Controls.Add(this.radioButtonBT6065Usb);
            this.groupBoxBT6065.Controls.Add(this.comboBoxBT6065Rs232cSpeed);
            this.groupBoxBT6065.Controls.Add(this.label102);
            this.groupBoxBT6065.Controls.Add(this.comboBoxBT6065Rs232cPort);
            this.groupBoxBT6065.Controls.Add(this.label101);
            this.groupBoxBT6065.Controls.Add(this.radioButtonBT6065Rs232c);
            resources.ApplyResources(this.groupBoxBT6065, "groupBoxBT6065");
            this.groupBoxBT6065.Name = "groupBoxBT6065";
            this.groupBoxBT6065.TabStop = false;
            // 
            // numericUpDownBT6065LanPort
            // 
            resources.ApplyResources(this.numericUpDownBT6065LanPort, "numericUpDownBT6065LanPort");
            this.numericUpDownBT6065LanPort.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownBT6065LanPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownBT6065LanPort.Name = "numericUpDownBT6065LanPort";
            this.numericUpDownBT6065LanPort.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            // 
            // label105
            // 
            resources.ApplyResources(this.label105, "label105");
            this.label105.Name = "label105";
            // 
            // textBoxBT6065LanIP
            // 
            resources.ApplyResources(this.textBoxBT6065LanIP, "textBoxBT6065LanIP");
            this.textBoxBT6065LanIP.Name = "textBoxBT6065LanIP";
            // 
            // label104
            // 
            resources.ApplyResources(this.label104, "label104");
            this.label104.Name = "label104";
            // 
            // radioButtonBT6065Lan
            // 
            resources.ApplyResources(this.radioButtonBT6065Lan, "radioButtonBT6065Lan");
            this.radioButtonBT6065Lan.Name = "radioButtonBT6065Lan";
            this.radioButtonBT6065Lan.TabStop = true;
            this.radioButtonBT6065Lan.UseVisualStyleBackColor = true;
            // 
            // comboBoxBT6065UsbPort
            // 
            this.comboBoxBT6065UsbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBT6065UsbPort.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxBT6065UsbPort, "comboBoxBT6065UsbPort");
            this.comboBoxBT6065UsbPort.Name = "comboBoxBT6065UsbPort";
            // 
            // label103
            // 
            resources.ApplyResources(this.label103, "label103");
            this.label103.Name = "label103";
            // 
            // radioButtonBT6065Usb
            // 
            resources.ApplyResources(this.radioButtonBT6065Usb, "radioButtonBT6065Usb");
            this.radioButtonBT6065Usb.Name = "radioButtonBT6065Usb";
            this.radioButtonBT6065Usb.TabStop = true;
            this.radioButtonBT6065Usb.UseVisualStyleBackColor = true;
            // 
            // comboBoxBT6065Rs232cSpeed
            // 
            this.comboBoxBT6065Rs232cSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBT6065Rs232cSpeed.FormattingEnabled = true;
            this.comboBoxBT6065Rs232cSpeed.Items.AddRange(new object[] {
            resources.GetString("comboBoxBT6065Rs232cSpeed.Items"),
            resources.GetString("comboBoxBT6065Rs232cSpeed.Items1"),
            resources.GetString("comboBoxBT6065Rs232cSpeed.Items2")});
            resources.ApplyResources(this.comboBoxBT6065Rs232cSpeed, "comboBoxBT6065Rs232cSpeed");
            this.comboBoxBT6065Rs232cSpeed.Name = "comboBoxBT6065Rs232cSpeed";
            // 
            // label102
            // 
            resources.ApplyResources(this.label102, "label102");
            this.label102.Name = "label102";
            // 
            // comboBoxBT6065Rs232cPort
            // 
            this.comboBoxBT6065Rs232cPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBT6065Rs232cPort.DropDownWidth = 287;
            this.comboBoxBT6065Rs232cPort.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxBT6065Rs232cPort, "comboBoxBT6065Rs232cPort");
            this.comboBoxBT6065Rs232cPort.Name = "comboBoxBT6065Rs232cPort";
            // 
            // label101
            // 
            resources.ApplyResources(this.label101, "label101");
            this.label101.Name = "label101";
            // 
            // radioButtonBT6065Rs232c
            // 
            resources.ApplyResources(this.radioButtonBT6065Rs232c, "radioButtonBT6065Rs232c");
            this.radioButtonBT6065Rs232c.Name = "radioButtonBT6065Rs232c";
            this.radioButtonBT6065Rs232c.TabStop = true;
            this.radioButtonBT6065Rs232c.UseVisualStyleBackColor = true;
            // 
            // UCtrl_SetComm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxBT6065);
            this.Controls.Add(this.groupBoxXE505);
            this.Controls.Add(this.groupBoxDMM3237);
            this.Controls.Add(this.groupBoxRM3542);
            this.Controls.Add(this.groupBoxIM3536);
            this.Controls.Add(this.groupBoxRM3545);
            this.Controls.Add(this.groupBoxDM7275);
            this.Controls.Add(this.groupBoxIM3590);
            this.Controls.Add(this.groupBoxBT4560);
            this.Controls.Add(this.label08);
            this.Controls.Add(this.groupBoxBT3562);
            this.Controls.Add(this.groupBoxScanner);
            this.Name = "UCtrl_SetComm";
            this.Load += new System.EventHandler(this.UCtrl_SetComm_Load);
            this.VisibleChanged += new System.EventHandler(this.UCtrl_SetComm_VisibleChanged);
            this.groupBoxScanner.ResumeLayout(false);
            this.groupBoxScanner.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScannerLanPort)).EndInit();
            this.groupBoxBT3562.ResumeLayout(false);
            this.groupBoxBT3562.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBT3562LanPort)).EndInit();
            this.groupBoxBT4560.ResumeLayout(false);
            this.groupBoxBT4560.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBT4560LanPort)).EndInit();
            this.groupBoxIM3590.ResumeLayout(false);
            this.groupBoxIM3590.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIM3590LanPort)).EndInit();
            this.groupBoxIM3536.ResumeLayout(false);
            this.groupBoxIM3536.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIM3536LanPort)).EndInit();
            this.groupBoxDM7275.ResumeLayout(false);
            this.groupBoxDM7275.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDM7275LanPort)).EndInit();
            this.groupBoxRM3545.ResumeLayout(false);
            this.groupBoxRM3545.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRM3545LanPort)).EndInit();
            this.groupBoxRM3542.ResumeLayout(false);
            this.groupBoxRM3542.PerformLayout();
            this.groupBoxDMM3237.ResumeLayout(false);
            this.groupBoxDMM3237.PerformLayout();
            this.groupBoxXE505.ResumeLayout(false);
            this.groupBoxXE505.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXE505LanPort)).EndInit();
            this.groupBoxBT6065.ResumeLayout(false);
            this.groupBoxBT6065.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBT6065LanPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBoxScanner;
        private System.Windows.Forms.RadioButton radioButtonScannerRs232c;
        private System.Windows.Forms.Label label01;
        private System.Windows.Forms.ComboBox comboBoxScannerRs232cPort;
        private System.Windows.Forms.Label label02;
        private System.Windows.Forms.ComboBox comboBoxScannerRs232cSpeed;
        private System.Windows.Forms.RadioButton radioButtonScannerUsb;
        private System.Windows.Forms.Label label03;
        private System.Windows.Forms.ComboBox comboBoxScannerUsbPort;
        private System.Windows.Forms.RadioButton radioButtonScannerLan;
        private System.Windows.Forms.Label label04;
        private System.Windows.Forms.TextBox textBoxScannerLanIP;
        private System.Windows.Forms.Label label05;
        private System.Windows.Forms.NumericUpDown numericUpDownScannerLanPort;
        private System.Windows.Forms.Label label08;
        private System.Windows.Forms.GroupBox groupBoxBT3562;
        private System.Windows.Forms.RadioButton radioButtonBT3562Rs232c;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBoxBT3562Rs232cPort;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBoxBT3562Rs232cSpeed;
        private System.Windows.Forms.GroupBox groupBoxBT4560;
        private System.Windows.Forms.RadioButton radioButtonBT4560Rs232c;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox comboBoxBT4560Rs232cPort;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox comboBoxBT4560Rs232cSpeed;
        private System.Windows.Forms.RadioButton radioButtonBT4560Usb;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox comboBoxBT4560UsbPort;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox comboBoxBT4560UsbSpeed;
        private System.Windows.Forms.GroupBox groupBoxIM3590;
        private System.Windows.Forms.RadioButton radioButtonIM3590Rs232c;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox comboBoxIM3590Rs232cPort;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox comboBoxIM3590Rs232cSpeed;
        private System.Windows.Forms.RadioButton radioButtonIM3590Usb;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox comboBoxIM3590UsbPort;
        private System.Windows.Forms.RadioButton radioButtonIM3590Lan;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox textBoxIM3590LanIP;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.NumericUpDown numericUpDownIM3590LanPort;
        private System.Windows.Forms.GroupBox groupBoxIM3536;
        private System.Windows.Forms.RadioButton radioButtonIM3536Rs232c;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.ComboBox comboBoxIM3536Rs232cPort;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.ComboBox comboBoxIM3536Rs232cSpeed;
        private System.Windows.Forms.RadioButton radioButtonIM3536Usb;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.ComboBox comboBoxIM3536UsbPort;
        private System.Windows.Forms.RadioButton radioButtonIM3536Lan;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox textBoxIM3536LanIP;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.NumericUpDown numericUpDownIM3536LanPort;
        private System.Windows.Forms.GroupBox groupBoxDM7275;
        private System.Windows.Forms.RadioButton radioButtonDM7275Rs232c;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.ComboBox comboBoxDM7275Rs232cPort;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.ComboBox comboBoxDM7275Rs232cSpeed;
        private System.Windows.Forms.RadioButton radioButtonDM7275Usb;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.ComboBox comboBoxDM7275UsbPort;
        private System.Windows.Forms.RadioButton radioButtonDM7275Lan;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox textBoxDM7275LanIP;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.NumericUpDown numericUpDownDM7275LanPort;
        private System.Windows.Forms.GroupBox groupBoxRM3545;
        private System.Windows.Forms.RadioButton radioButtonRM3545Rs232c;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.ComboBox comboBoxRM3545Rs232cPort;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.ComboBox comboBoxRM3545Rs232cSpeed;
        private System.Windows.Forms.RadioButton radioButtonRM3545Usb;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.ComboBox comboBoxRM3545UsbPort;
        private System.Windows.Forms.Label label07;
        private System.Windows.Forms.ComboBox comboBoxForwardSpeed;
        private System.Windows.Forms.Label label06;
        private System.Windows.Forms.ComboBox comboBoxForwardInstrument;
        private System.Windows.Forms.CheckBox checkBoxUseForward;
        private System.Windows.Forms.GroupBox groupBoxRM3542;
        private System.Windows.Forms.ComboBox comboBoxRM3542Rs232cSpeed;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.ComboBox comboBoxRM3542Rs232cPort;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.RadioButton radioButtonRM3542Rs232c;
        private System.Windows.Forms.GroupBox groupBoxDMM3237;
        private System.Windows.Forms.ComboBox comboBoxDMM3237Rs232cSpeed;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.ComboBox comboBoxDMM3237Rs232cPort;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.RadioButton radioButtonDMM3237Rs232c;
        private System.Windows.Forms.NumericUpDown numericUpDownBT3562LanPort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxBT3562LanIP;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioButtonBT3562Lan;
        private System.Windows.Forms.NumericUpDown numericUpDownRM3545LanPort;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox textBoxRM3545LanIP;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.RadioButton radioButtonRM3545Lan;
        private System.Windows.Forms.NumericUpDown numericUpDownBT4560LanPort;
        private System.Windows.Forms.TextBox textBoxBT4560LanIP;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.RadioButton radioButtonBT4560Lan;
        private System.Windows.Forms.GroupBox groupBoxXE505;
        private System.Windows.Forms.NumericUpDown numericUpDownXE505LanPort;
        private System.Windows.Forms.TextBox textBoxXE505LanIP;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.RadioButton radioButtonXE505Lan;
        private System.Windows.Forms.ComboBox comboBoxXE505UsbSpeed;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.ComboBox comboBoxXE505UsbPort;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.RadioButton radioButtonXE505Usb;
        private System.Windows.Forms.GroupBox groupBoxBT6065;
        private System.Windows.Forms.NumericUpDown numericUpDownBT6065LanPort;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.TextBox textBoxBT6065LanIP;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.RadioButton radioButtonBT6065Lan;
        private System.Windows.Forms.ComboBox comboBoxBT6065UsbPort;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.RadioButton radioButtonBT6065Usb;
        private System.Windows.Forms.ComboBox comboBoxBT6065Rs232cSpeed;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.ComboBox comboBoxBT6065Rs232cPort;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.RadioButton radioButtonBT6065Rs232c;
    }
}
