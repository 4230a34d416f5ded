namespace xe325Appli
{
    partial class UCtrl_SetBasic
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCtrl_SetBasic));
            this.groupBoxCH = new System.Windows.Forms.GroupBox();
            this.labelStartCH = new System.Windows.Forms.Label();
            this.textBoxStartCH = new xe325Appli.TextBoxCustom();
            this.labelEndCH = new System.Windows.Forms.Label();
            this.textBoxEndCH = new xe325Appli.TextBoxCustom();
            this.groupBoxLogging = new System.Windows.Forms.GroupBox();
            this.labelLoggingInterval = new System.Windows.Forms.Label();
            this.textBoxLoggingInterval = new xe325Appli.TextBoxCustom();
            this.labelLoggingIntervalUnit = new System.Windows.Forms.Label();
            this.radioButtonLoggingStopCount = new System.Windows.Forms.RadioButton();
            this.textBoxLoggingStopCount = new xe325Appli.TextBoxCustom();
            this.labelLoggingStopCountUnit = new System.Windows.Forms.Label();
            this.radioButtonLoggingStopEpTime = new System.Windows.Forms.RadioButton();
            this.textBoxLoggingStopEpTime = new xe325Appli.TextBoxCustom();
            this.labelLoggingStopEpTimeUnit = new System.Windows.Forms.Label();
            this.radioButtonLoggingContinuous = new System.Windows.Forms.RadioButton();
            this.groupBoxOCV = new System.Windows.Forms.GroupBox();
            this.checkBoxOCV = new System.Windows.Forms.CheckBox();
            this.checkBoxOcvDv = new System.Windows.Forms.CheckBox();
            this.textBoxOcvDv = new xe325Appli.TextBoxCustom();
            this.labelOcvDvUnit = new System.Windows.Forms.Label();
            this.checkBoxOcvDvDay = new System.Windows.Forms.CheckBox();
            this.textBoxOcvDvDay = new xe325Appli.TextBoxCustom();
            this.labelOcvDvDayUnit = new System.Windows.Forms.Label();
            this.checkBoxOcvDvHour = new System.Windows.Forms.CheckBox();
            this.textBoxOcvDvHour = new xe325Appli.TextBoxCustom();
            this.labelOcvDvHourUnit = new System.Windows.Forms.Label();
            this.groupBoxCalibration = new System.Windows.Forms.GroupBox();
            this.checkBoxCalibration = new System.Windows.Forms.CheckBox();
            this.labelCalCH = new System.Windows.Forms.Label();
            this.textBoxCalCH = new xe325Appli.TextBoxCustom();
            this.labelCalInput = new System.Windows.Forms.Label();
            this.textBoxCalInput = new xe325Appli.TextBoxCustom();
            this.labelCalInputUnit = new System.Windows.Forms.Label();
            this.radioButtonCalTimingDay = new System.Windows.Forms.RadioButton();
            this.radioButtonCalTimingInterval = new System.Windows.Forms.RadioButton();
            this.textBoxCalInterval = new xe325Appli.TextBoxCustom();
            this.labelCalIntervalUnit = new System.Windows.Forms.Label();
            this.groupBoxSave = new System.Windows.Forms.GroupBox();
            this.checkBoxSaveAuto = new System.Windows.Forms.CheckBox();
            this.labelSaveCcFilter = new System.Windows.Forms.Label();
            this.textBoxSaveCcFilter = new xe325Appli.TextBoxCustom();
            this.labelSaveCcFilterUnit = new System.Windows.Forms.Label();
            this.checkBoxSaveEp = new System.Windows.Forms.CheckBox();
            this.textBoxSaveEpTime = new xe325Appli.TextBoxCustom();
            this.labelSaveEpTimeUnit = new System.Windows.Forms.Label();
            this.checkBoxSaveFileComment = new System.Windows.Forms.CheckBox();
            this.checkBoxSaveFileJudgeOut = new System.Windows.Forms.CheckBox();
            this.checkBoxSaveFolderPerCH = new System.Windows.Forms.CheckBox();
            this.checkBoxSavePerCH = new System.Windows.Forms.CheckBox();
            this.labelSaveFileFormat = new System.Windows.Forms.Label();
            this.radioButtonSaveCsv = new System.Windows.Forms.RadioButton();
            this.radioButtonSaveExcel = new System.Windows.Forms.RadioButton();
            this.labelSaveDirectory = new System.Windows.Forms.Label();
            this.textBoxSaveDirectory = new System.Windows.Forms.TextBox();
            this.buttonSaveDirectory = new System.Windows.Forms.Button();
            this.groupBoxEtc = new System.Windows.Forms.GroupBox();
            this.checkBoxDispSlotCh = new System.Windows.Forms.CheckBox();
            this.checkBoxExtTrigStart = new System.Windows.Forms.CheckBox();
            this.checkBoxDelay = new System.Windows.Forms.CheckBox();
            this.textBoxDelaySec = new xe325Appli.TextBoxCustom();
            this.labelDelaySecUnit = new System.Windows.Forms.Label();
            this.labelRSTimeout = new System.Windows.Forms.Label();
            this.textBoxRSTimeout = new xe325Appli.TextBoxCustom();
            this.labelRSTimeoutUnit = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBoxCH.SuspendLayout();
            this.groupBoxLogging.SuspendLayout();
            this.groupBoxOCV.SuspendLayout();
            this.groupBoxCalibration.SuspendLayout();
            this.groupBoxSave.SuspendLayout();
            this.groupBoxEtc.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxCH
            // 
            this.groupBoxCH.Controls.Add(this.textBoxEndCH);
            this.groupBoxCH.Controls.Add(this.labelEndCH);
            this.groupBoxCH.Controls.Add(this.textBoxStartCH);
            this.groupBoxCH.Controls.Add(this.labelStartCH);
            resources.ApplyResources(this.groupBoxCH, "groupBoxCH");
            this.groupBoxCH.Name = "groupBoxCH";
            this.groupBoxCH.TabStop = false;
            // 
            // labelStartCH
            // 
            resources.ApplyResources(this.labelStartCH, "labelStartCH");
            this.labelStartCH.Name = "labelStartCH";
            // 
            // textBoxStartCH
            // 
            resources.ApplyResources(this.textBoxStartCH, "textBoxStartCH");
            this.textBoxStartCH.MaxValue = new decimal(new int[] {
            264,
            0,
            0,
            0});
            this.textBoxStartCH.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBoxStartCH.Name = "textBoxStartCH";
            this.textBoxStartCH.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // labelEndCH
            // 
            resources.ApplyResources(this.labelEndCH, "labelEndCH");
            this.labelEndCH.Name = "labelEndCH";
            // 
            // textBoxEndCH
            // 
            resources.ApplyResources(this.textBoxEndCH, "textBoxEndCH");
            this.textBoxEndCH.MaxValue = new decimal(new int[] {
            264,
            0,
            0,
            0});
            this.textBoxEndCH.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBoxEndCH.Name = "textBoxEndCH";
            this.textBoxEndCH.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // groupBoxLogging
            // 
            this.groupBoxLogging.Controls.Add(this.radioButtonLoggingContinuous);
            this.groupBoxLogging.Controls.Add(this.labelLoggingStopEpTimeUnit);
            this.groupBoxLogging.Controls.Add(this.textBoxLoggingStopEpTime);
            this.groupBoxLogging.Controls.Add(this.radioButtonLoggingStopEpTime);
            this.groupBoxLogging.Controls.Add(this.labelLoggingStopCountUnit);
            this.groupBoxLogging.Controls.Add(this.textBoxLoggingStopCount);
            this.groupBoxLogging.Controls.Add(this.radioButtonLoggingStopCount);
            this.groupBoxLogging.Controls.Add(this.labelLoggingIntervalUnit);
            this.groupBoxLogging.Controls.Add(this.textBoxLoggingInterval);
            this.groupBoxLogging.Controls.Add(this.labelLoggingInterval);
            resources.ApplyResources(this.groupBoxLogging, "groupBoxLogging");
            this.groupBoxLogging.Name = "groupBoxLogging";
            this.groupBoxLogging.TabStop = false;
            // 
            // labelLoggingInterval
            // 
            resources.ApplyResources(this.labelLoggingInterval, "labelLoggingInterval");
            this.labelLoggingInterval.Name = "labelLoggingInterval";
            // 
            // textBoxLoggingInterval
            // 
            resources.ApplyResources(this.textBoxLoggingInterval, "textBoxLoggingInterval");
            this.textBoxLoggingInterval.MaxValue = new decimal(new int[] {
            86400,
            0,
            0,
            0});
            this.textBoxLoggingInterval.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBoxLoggingInterval.Name = "textBoxLoggingInterval";
            this.textBoxLoggingInterval.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // labelLoggingIntervalUnit
            // 
            resources.ApplyResources(this.labelLoggingIntervalUnit, "labelLoggingIntervalUnit");
            this.labelLoggingIntervalUnit.Name = "labelLoggingIntervalUnit";
            // 
            // radioButtonLoggingStopCount
            // 
            resources.ApplyResources(this.radioButtonLoggingStopCount, "radioButtonLoggingStopCount");
            this.radioButtonLoggingStopCount.Name = "radioButtonLoggingStopCount";
            this.radioButtonLoggingStopCount.TabStop = true;
            this.radioButtonLoggingStopCount.UseVisualStyleBackColor = true;
            this.radioButtonLoggingStopCount.CheckedChanged += new System.EventHandler(this.controlEnable_CheckedChanged);
            // 
            // textBoxLoggingStopCount
            // 
            resources.ApplyResources(this.textBoxLoggingStopCount, "textBoxLoggingStopCount");
            this.textBoxLoggingStopCount.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.textBoxLoggingStopCount.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBoxLoggingStopCount.Name = "textBoxLoggingStopCount";
            this.textBoxLoggingStopCount.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // labelLoggingStopCountUnit
            // 
            resources.ApplyResources(this.labelLoggingStopCountUnit, "labelLoggingStopCountUnit");
            this.labelLoggingStopCountUnit.Name = "labelLoggingStopCountUnit";
            // 
            // radioButtonLoggingStopEpTime
            // 
            resources.ApplyResources(this.radioButtonLoggingStopEpTime, "radioButtonLoggingStopEpTime");
            this.radioButtonLoggingStopEpTime.Name = "radioButtonLoggingStopEpTime";
            this.radioButtonLoggingStopEpTime.TabStop = true;
            this.radioButtonLoggingStopEpTime.UseVisualStyleBackColor = true;
            this.radioButtonLoggingStopEpTime.CheckedChanged += new System.EventHandler(this.controlEnable_CheckedChanged);
            // 
            // textBoxLoggingStopEpTime
            // 
            resources.ApplyResources(this.textBoxLoggingStopEpTime, "textBoxLoggingStopEpTime");
            this.textBoxLoggingStopEpTime.MaxValue = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.textBoxLoggingStopEpTime.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBoxLoggingStopEpTime.Name = "textBoxLoggingStopEpTime";
            this.textBoxLoggingStopEpTime.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // labelLoggingStopEpTimeUnit
            // 
            resources.ApplyResources(this.labelLoggingStopEpTimeUnit, "labelLoggingStopEpTimeUnit");
            this.labelLoggingStopEpTimeUnit.Name = "labelLoggingStopEpTimeUnit";
            // 
            // radioButtonLoggingContinuous
            // 
            resources.ApplyResources(this.radioButtonLoggingContinuous, "radioButtonLoggingContinuous");
            this.radioButtonLoggingContinuous.Name = "radioButtonLoggingContinuous";
            this.radioButtonLoggingContinuous.TabStop = true;
            this.radioButtonLoggingContinuous.UseVisualStyleBackColor = true;
            this.radioButtonLoggingContinuous.CheckedChanged += new System.EventHandler(this.controlEnable_CheckedChanged);
            // 
            // groupBoxOCV
            // 
            this.groupBoxOCV.Controls.Add(this.labelOcvDvHourUnit);
            this.groupBoxOCV.Controls.Add(this.textBoxOcvDvHour);
            this.groupBoxOCV.Controls.Add(this.checkBoxOcvDvHour);
            this.groupBoxOCV.Controls.Add(this.labelOcvDvDayUnit);
            this.groupBoxOCV.Controls.Add(this.textBoxOcvDvDay);
            this.groupBoxOCV.Controls.Add(this.checkBoxOcvDvDay);
            this.groupBoxOCV.Controls.Add(this.labelOcvDvUnit);
            this.groupBoxOCV.Controls.Add(this.textBoxOcvDv);
            this.groupBoxOCV.Controls.Add(this.checkBoxOcvDv);
            this.groupBoxOCV.Controls.Add(this.checkBoxOCV);
            resources.ApplyResources(this.groupBoxOCV, "groupBoxOCV");
            this.groupBoxOCV.Name = "groupBoxOCV";
            this.groupBoxOCV.TabStop = false;
            // 
            // checkBoxOCV
            // 
            resources.ApplyResources(this.checkBoxOCV, "checkBoxOCV");
            this.checkBoxOCV.Name = "checkBoxOCV";
            this.checkBoxOCV.UseVisualStyleBackColor = true;
            // 
            // checkBoxOcvDv
            // 
            resources.ApplyResources(this.checkBoxOcvDv, "checkBoxOcvDv");
            this.checkBoxOcvDv.Name = "checkBoxOcvDv";
            this.checkBoxOcvDv.UseVisualStyleBackColor = true;
            this.checkBoxOcvDv.CheckedChanged += new System.EventHandler(this.controlEnable_CheckedChanged);
            // 
            // textBoxOcvDv
            // 
            resources.ApplyResources(this.textBoxOcvDv, "textBoxOcvDv");
            this.textBoxOcvDv.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.textBoxOcvDv.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxOcvDv.Name = "textBoxOcvDv";
            this.textBoxOcvDv.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR2;
            // 
            // labelOcvDvUnit
            // 
            resources.ApplyResources(this.labelOcvDvUnit, "labelOcvDvUnit");
            this.labelOcvDvUnit.Name = "labelOcvDvUnit";
            // 
            // checkBoxOcvDvDay
            // 
            resources.ApplyResources(this.checkBoxOcvDvDay, "checkBoxOcvDvDay");
            this.checkBoxOcvDvDay.Name = "checkBoxOcvDvDay";
            this.checkBoxOcvDvDay.UseVisualStyleBackColor = true;
            this.checkBoxOcvDvDay.CheckedChanged += new System.EventHandler(this.controlEnable_CheckedChanged);
            // 
            // textBoxOcvDvDay
            // 
            resources.ApplyResources(this.textBoxOcvDvDay, "textBoxOcvDvDay");
            this.textBoxOcvDvDay.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.textBoxOcvDvDay.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxOcvDvDay.Name = "textBoxOcvDvDay";
            this.textBoxOcvDvDay.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR2;
            // 
            // labelOcvDvDayUnit
            // 
            resources.ApplyResources(this.labelOcvDvDayUnit, "labelOcvDvDayUnit");
            this.labelOcvDvDayUnit.Name = "labelOcvDvDayUnit";
            // 
            // checkBoxOcvDvHour
            // 
            resources.ApplyResources(this.checkBoxOcvDvHour, "checkBoxOcvDvHour");
            this.checkBoxOcvDvHour.Name = "checkBoxOcvDvHour";
            this.checkBoxOcvDvHour.UseVisualStyleBackColor = true;
            this.checkBoxOcvDvHour.CheckedChanged += new System.EventHandler(this.controlEnable_CheckedChanged);
            // 
            // textBoxOcvDvHour
            // 
            resources.ApplyResources(this.textBoxOcvDvHour, "textBoxOcvDvHour");
            this.textBoxOcvDvHour.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.textBoxOcvDvHour.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxOcvDvHour.Name = "textBoxOcvDvHour";
            this.textBoxOcvDvHour.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR2;
            // 
            // labelOcvDvHourUnit
            // 
            resources.ApplyResources(this.labelOcvDvHourUnit, "labelOcvDvHourUnit");
            this.labelOcvDvHourUnit.Name = "labelOcvDvHourUnit";
            // 
            // groupBoxCalibration
            // 
            this.groupBoxCalibration.Controls.Add(this.labelCalIntervalUnit);
            this.groupBoxCalibration.Controls.Add(this.textBoxCalInterval);
            this.groupBoxCalibration.Controls.Add(this.radioButtonCalTimingInterval);
            this.groupBoxCalibration.Controls.Add(this.radioButtonCalTimingDay);
            this.groupBoxCalibration.Controls.Add(this.labelCalInputUnit);
            this.groupBoxCalibration.Controls.Add(this.textBoxCalInput);
            this.groupBoxCalibration.Controls.Add(this.labelCalInput);
            this.groupBoxCalibration.Controls.Add(this.textBoxCalCH);
            this.groupBoxCalibration.Controls.Add(this.labelCalCH);
            this.groupBoxCalibration.Controls.Add(this.checkBoxCalibration);
            resources.ApplyResources(this.groupBoxCalibration, "groupBoxCalibration");
            this.groupBoxCalibration.Name = "groupBoxCalibration";
            this.groupBoxCalibration.TabStop = false;
            // 
            // checkBoxCalibration
            // 
            resources.ApplyResources(this.checkBoxCalibration, "checkBoxCalibration");
            this.checkBoxCalibration.Name = "checkBoxCalibration";
            this.checkBoxCalibration.UseVisualStyleBackColor = true;
            // 
            // labelCalCH
            // 
            resources.ApplyResources(this.labelCalCH, "labelCalCH");
            this.labelCalCH.Name = "labelCalCH";
            // 
            // textBoxCalCH
            // 
            resources.ApplyResources(this.textBoxCalCH, "textBoxCalCH");
            this.textBoxCalCH.MaxValue = new decimal(new int[] {
            264,
            0,
            0,
            0});
            this.textBoxCalCH.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBoxCalCH.Name = "textBoxCalCH";
            this.textBoxCalCH.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // labelCalInput
            // 
            resources.ApplyResources(this.labelCalInput, "labelCalInput");
            this.labelCalInput.Name = "labelCalInput";
            // 
            // textBoxCalInput
            // 
            resources.ApplyResources(this.textBoxCalInput, "textBoxCalInput");
            this.textBoxCalInput.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.textBoxCalInput.MinValue = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.textBoxCalInput.Name = "textBoxCalInput";
            this.textBoxCalInput.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR2;
            // 
            // labelCalInputUnit
            // 
            resources.ApplyResources(this.labelCalInputUnit, "labelCalInputUnit");
            this.labelCalInputUnit.Name = "labelCalInputUnit";
            // 
            // radioButtonCalTimingDay
            // 
            resources.ApplyResources(this.radioButtonCalTimingDay, "radioButtonCalTimingDay");
            this.radioButtonCalTimingDay.Name = "radioButtonCalTimingDay";
            this.radioButtonCalTimingDay.TabStop = true;
            this.radioButtonCalTimingDay.UseVisualStyleBackColor = true;
            this.radioButtonCalTimingDay.CheckedChanged += new System.EventHandler(this.controlEnable_CheckedChanged);
            // 
            // radioButtonCalTimingInterval
            // 
            resources.ApplyResources(this.radioButtonCalTimingInterval, "radioButtonCalTimingInterval");
            this.radioButtonCalTimingInterval.Name = "radioButtonCalTimingInterval";
            this.radioButtonCalTimingInterval.TabStop = true;
            this.radioButtonCalTimingInterval.UseVisualStyleBackColor = true;
            this.radioButtonCalTimingInterval.CheckedChanged += new System.EventHandler(this.controlEnable_CheckedChanged);
            // 
            // textBoxCalInterval
            // 
            resources.ApplyResources(this.textBoxCalInterval, "textBoxCalInterval");
            this.textBoxCalInterval.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.textBoxCalInterval.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBoxCalInterval.Name = "textBoxCalInterval";
            this.textBoxCalInterval.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // labelCalIntervalUnit
            // 
            resources.ApplyResources(this.labelCalIntervalUnit, "labelCalIntervalUnit");
            this.labelCalIntervalUnit.Name = "labelCalIntervalUnit";
            // 
            // groupBoxSave
            // 
            this.groupBoxSave.Controls.Add(this.buttonSaveDirectory);
            this.groupBoxSave.Controls.Add(this.textBoxSaveDirectory);
            this.groupBoxSave.Controls.Add(this.labelSaveDirectory);
            this.groupBoxSave.Controls.Add(this.radioButtonSaveExcel);
            this.groupBoxSave.Controls.Add(this.radioButtonSaveCsv);
            this.groupBoxSave.Controls.Add(this.labelSaveFileFormat);
            this.groupBoxSave.Controls.Add(this.checkBoxSavePerCH);
            this.groupBoxSave.Controls.Add(this.checkBoxSaveFolderPerCH);
            this.groupBoxSave.Controls.Add(this.checkBoxSaveFileJudgeOut);
            this.groupBoxSave.Controls.Add(this.checkBoxSaveFileComment);
            this.groupBoxSave.Controls.Add(this.labelSaveEpTimeUnit);
            this.groupBoxSave.Controls.Add(this.textBoxSaveEpTime);
            this.groupBoxSave.Controls.Add(this.checkBoxSaveEp);
            this.groupBoxSave.Controls.Add(this.labelSaveCcFilterUnit);
            this.groupBoxSave.Controls.Add(this.textBoxSaveCcFilter);
            this.groupBoxSave.Controls.Add(this.labelSaveCcFilter);
            this.groupBoxSave.Controls.Add(this.checkBoxSaveAuto);
            resources.ApplyResources(this.groupBoxSave, "groupBoxSave");
            this.groupBoxSave.Name = "groupBoxSave";
            this.groupBoxSave.TabStop = false;
            // 
            // checkBoxSaveAuto
            // 
            resources.ApplyResources(this.checkBoxSaveAuto, "checkBoxSaveAuto");
            this.checkBoxSaveAuto.Name = "checkBoxSaveAuto";
            this.checkBoxSaveAuto.UseVisualStyleBackColor = true;
            this.checkBoxSaveAuto.CheckedChanged += new System.EventHandler(this.controlEnable_CheckedChanged);
            // 
            // labelSaveCcFilter
            // 
            resources.ApplyResources(this.labelSaveCcFilter, "labelSaveCcFilter");
            this.labelSaveCcFilter.Name = "labelSaveCcFilter";
            // 
            // textBoxSaveCcFilter
            // 
            resources.ApplyResources(this.textBoxSaveCcFilter, "textBoxSaveCcFilter");
            this.textBoxSaveCcFilter.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.textBoxSaveCcFilter.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxSaveCcFilter.Name = "textBoxSaveCcFilter";
            this.textBoxSaveCcFilter.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // labelSaveCcFilterUnit
            // 
            resources.ApplyResources(this.labelSaveCcFilterUnit, "labelSaveCcFilterUnit");
            this.labelSaveCcFilterUnit.Name = "labelSaveCcFilterUnit";
            // 
            // checkBoxSaveEp
            // 
            resources.ApplyResources(this.checkBoxSaveEp, "checkBoxSaveEp");
            this.checkBoxSaveEp.Name = "checkBoxSaveEp";
            this.checkBoxSaveEp.UseVisualStyleBackColor = true;
            this.checkBoxSaveEp.CheckedChanged += new System.EventHandler(this.controlEnable_CheckedChanged);
            // 
            // textBoxSaveEpTime
            // 
            resources.ApplyResources(this.textBoxSaveEpTime, "textBoxSaveEpTime");
            this.textBoxSaveEpTime.MaxValue = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.textBoxSaveEpTime.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBoxSaveEpTime.Name = "textBoxSaveEpTime";
            this.textBoxSaveEpTime.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // labelSaveEpTimeUnit
            // 
            resources.ApplyResources(this.labelSaveEpTimeUnit, "labelSaveEpTimeUnit");
            this.labelSaveEpTimeUnit.Name = "labelSaveEpTimeUnit";
            // 
            // checkBoxSaveFileComment
            // 
            resources.ApplyResources(this.checkBoxSaveFileComment, "checkBoxSaveFileComment");
            this.checkBoxSaveFileComment.Name = "checkBoxSaveFileComment";
            this.checkBoxSaveFileComment.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaveFileJudgeOut
            // 
            resources.ApplyResources(this.checkBoxSaveFileJudgeOut, "checkBoxSaveFileJudgeOut");
            this.checkBoxSaveFileJudgeOut.Name = "checkBoxSaveFileJudgeOut";
            this.checkBoxSaveFileJudgeOut.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaveFolderPerCH
            // 
            resources.ApplyResources(this.checkBoxSaveFolderPerCH, "checkBoxSaveFolderPerCH");
            this.checkBoxSaveFolderPerCH.Name = "checkBoxSaveFolderPerCH";
            this.checkBoxSaveFolderPerCH.UseVisualStyleBackColor = true;
            // 
            // checkBoxSavePerCH
            // 
            resources.ApplyResources(this.checkBoxSavePerCH, "checkBoxSavePerCH");
            this.checkBoxSavePerCH.Name = "checkBoxSavePerCH";
            this.checkBoxSavePerCH.UseVisualStyleBackColor = true;
            // 
            // labelSaveFileFormat
            // 
            resources.ApplyResources(this.labelSaveFileFormat, "labelSaveFileFormat");
            this.labelSaveFileFormat.Name = "labelSaveFileFormat";
            // 
            // radioButtonSaveCsv
            // 
            resources.ApplyResources(this.radioButtonSaveCsv, "radioButtonSaveCsv");
            this.radioButtonSaveCsv.Name = "radioButtonSaveCsv";
            this.radioButtonSaveCsv.TabStop = true;
            this.radioButtonSaveCsv.UseVisualStyleBackColor = true;
            // 
            // radioButtonSaveExcel
            // 
            resources.ApplyResources(this.radioButtonSaveExcel, "radioButtonSaveExcel");
            this.radioButtonSaveExcel.Name = "radioButtonSaveExcel";
            this.radioButtonSaveExcel.TabStop = true;
            this.radioButtonSaveExcel.UseVisualStyleBackColor = true;
            // 
            // labelSaveDirectory
            // 
            resources.ApplyResources(this.labelSaveDirectory, "labelSaveDirectory");
            this.labelSaveDirectory.Name = "labelSaveDirectory";
            // 
            // textBoxSaveDirectory
            // 
            resources.ApplyResources(this.textBoxSaveDirectory, "textBoxSaveDirectory");
            this.textBoxSaveDirectory.Name = "textBoxSaveDirectory";
            // 
            // buttonSaveDirectory
            // 
            resources.ApplyResources(this.buttonSaveDirectory, "buttonSaveDirectory");
            this.buttonSaveDirectory.Name = "buttonSaveDirectory";
            this.buttonSaveDirectory.UseVisualStyleBackColor = true;
            this.buttonSaveDirectory.Click += new System.EventHandler(this.buttonSaveDirectory_Click);
            // 
            // groupBoxEtc
            // 
            this.groupBoxEtc.Controls.Add(this.labelRSTimeoutUnit);
            this.groupBoxEtc.Controls.Add(this.textBoxRSTimeout);
            this.groupBoxEtc.Controls.Add(this.labelRSTimeout);
            this.groupBoxEtc.Controls.Add(this.labelDelaySecUnit);
            this.groupBoxEtc.Controls.Add(this.textBoxDelaySec);
            this.groupBoxEtc.Controls.Add(this.checkBoxDelay);
            this.groupBoxEtc.Controls.Add(this.checkBoxExtTrigStart);
            this.groupBoxEtc.Controls.Add(this.checkBoxDispSlotCh);
            resources.ApplyResources(this.groupBoxEtc, "groupBoxEtc");
            this.groupBoxEtc.Name = "groupBoxEtc";
            this.groupBoxEtc.TabStop = false;
            // 
            // checkBoxDispSlotCh
            // 
            resources.ApplyResources(this.checkBoxDispSlotCh, "checkBoxDispSlotCh");
            this.checkBoxDispSlotCh.Name = "checkBoxDispSlotCh";
            this.checkBoxDispSlotCh.UseVisualStyleBackColor = true;
            // 
            // checkBoxExtTrigStart
            // 
            resources.ApplyResources(this.checkBoxExtTrigStart, "checkBoxExtTrigStart");
            this.checkBoxExtTrigStart.Name = "checkBoxExtTrigStart";
            this.checkBoxExtTrigStart.UseVisualStyleBackColor = true;
            // 
            // checkBoxDelay
            // 
            resources.ApplyResources(this.checkBoxDelay, "checkBoxDelay");
            this.checkBoxDelay.Name = "checkBoxDelay";
            this.checkBoxDelay.UseVisualStyleBackColor = true;
            this.checkBoxDelay.CheckedChanged += new System.EventHandler(this.controlEnable_CheckedChanged);
            // 
            // textBoxDelaySec
            // 
            resources.ApplyResources(this.textBoxDelaySec, "textBoxDelaySec");
            this.textBoxDelaySec.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            196608});
            this.textBoxDelaySec.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxDelaySec.Name = "textBoxDelaySec";
            this.textBoxDelaySec.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR2;
            // 
            // labelDelaySecUnit
            // 
            resources.ApplyResources(this.labelDelaySecUnit, "labelDelaySecUnit");
            this.labelDelaySecUnit.Name = "labelDelaySecUnit";
            // 
            // labelRSTimeout
            // 
            resources.ApplyResources(this.labelRSTimeout, "labelRSTimeout");
            this.labelRSTimeout.Name = "labelRSTimeout";
            // 
            // textBoxRSTimeout
            // 
            resources.ApplyResources(this.textBoxRSTimeout, "textBoxRSTimeout");
            this.textBoxRSTimeout.MaxValue = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.textBoxRSTimeout.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBoxRSTimeout.Name = "textBoxRSTimeout";
            this.textBoxRSTimeout.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // labelRSTimeoutUnit
            // 
            resources.ApplyResources(this.labelRSTimeoutUnit, "labelRSTimeoutUnit");
            this.labelRSTimeoutUnit.Name = "labelRSTimeoutUnit";
            // 
            // UCtrl_SetBasic
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxCH);
            this.Controls.Add(this.groupBoxLogging);
            this.Controls.Add(this.groupBoxOCV);
            this.Controls.Add(this.groupBoxCalibration);
            this.Controls.Add(this.groupBoxSave);
            this.Controls.Add(this.groupBoxEtc);
            this.Name = "UCtrl_SetBasic";
            this.Load += new System.EventHandler(this.UCtrl_SetBasic_Load);
            this.VisibleChanged += new System.EventHandler(this.UCtrl_SetBasic_VisibleChanged);
            this.groupBoxCH.ResumeLayout(false);
            this.groupBoxCH.PerformLayout();
            this.groupBoxLogging.ResumeLayout(false);
            this.groupBoxLogging.PerformLayout();
            this.groupBoxOCV.ResumeLayout(false);
            this.groupBoxOCV.PerformLayout();
            this.groupBoxCalibration.ResumeLayout(false);
            this.groupBoxCalibration.PerformLayout();
            this.groupBoxSave.ResumeLayout(false);
            this.groupBoxSave.PerformLayout();
            this.groupBoxEtc.ResumeLayout(false);
            this.groupBoxEtc.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxCH;
        private System.Windows.Forms.Label labelStartCH;
        private TextBoxCustom textBoxStartCH;
        private System.Windows.Forms.Label labelEndCH;
        private TextBoxCustom textBoxEndCH;
        private System.Windows.Forms.GroupBox groupBoxLogging;
        private System.Windows.Forms.Label labelLoggingInterval;
        private TextBoxCustom textBoxLoggingInterval;
        private System.Windows.Forms.Label labelLoggingIntervalUnit;
        private System.Windows.Forms.RadioButton radioButtonLoggingStopCount;
        private TextBoxCustom textBoxLoggingStopCount;
        private System.Windows.Forms.Label labelLoggingStopCountUnit;
        private System.Windows.Forms.RadioButton radioButtonLoggingStopEpTime;
        private TextBoxCustom textBoxLoggingStopEpTime;
        private System.Windows.Forms.Label labelLoggingStopEpTimeUnit;
        private System.Windows.Forms.RadioButton radioButtonLoggingContinuous;
        private System.Windows.Forms.GroupBox groupBoxOCV;
        private System.Windows.Forms.CheckBox checkBoxOCV;
        private System.Windows.Forms.CheckBox checkBoxOcvDv;
        private TextBoxCustom textBoxOcvDv;
        private System.Windows.Forms.Label labelOcvDvUnit;
        private System.Windows.Forms.CheckBox checkBoxOcvDvDay;
        private TextBoxCustom textBoxOcvDvDay;
        private System.Windows.Forms.Label labelOcvDvDayUnit;
        private System.Windows.Forms.CheckBox checkBoxOcvDvHour;
        private TextBoxCustom textBoxOcvDvHour;
        private System.Windows.Forms.Label labelOcvDvHourUnit;
        private System.Windows.Forms.GroupBox groupBoxCalibration;
        private System.Windows.Forms.CheckBox checkBoxCalibration;
        private System.Windows.Forms.Label labelCalCH;
        private TextBoxCustom textBoxCalCH;
        private System.Windows.Forms.Label labelCalInput;
        private TextBoxCustom textBoxCalInput;
        private System.Windows.Forms.Label labelCalInputUnit;
        private System.Windows.Forms.RadioButton radioButtonCalTimingDay;
        private System.Windows.Forms.RadioButton radioButtonCalTimingInterval;
        private TextBoxCustom textBoxCalInterval;
        private System.Windows.Forms.Label labelCalIntervalUnit;
        private System.Windows.Forms.GroupBox groupBoxSave;
        private System.Windows.Forms.CheckBox checkBoxSaveAuto;
        private System.Windows.Forms.Label labelSaveCcFilter;
        private TextBoxCustom textBoxSaveCcFilter;
        private System.Windows.Forms.Label labelSaveCcFilterUnit;
        private System.Windows.Forms.CheckBox checkBoxSaveEp;
        private TextBoxCustom textBoxSaveEpTime;
        private System.Windows.Forms.Label labelSaveEpTimeUnit;
        private System.Windows.Forms.CheckBox checkBoxSaveFileComment;
        private System.Windows.Forms.CheckBox checkBoxSaveFileJudgeOut;
        private System.Windows.Forms.CheckBox checkBoxSaveFolderPerCH;
        private System.Windows.Forms.CheckBox checkBoxSavePerCH;
        private System.Windows.Forms.Label labelSaveFileFormat;
        private System.Windows.Forms.RadioButton radioButtonSaveCsv;
        private System.Windows.Forms.RadioButton radioButtonSaveExcel;
        private System.Windows.Forms.Label labelSaveDirectory;
        private System.Windows.Forms.TextBox textBoxSaveDirectory;
        private System.Windows.Forms.Button buttonSaveDirectory;
        private System.Windows.Forms.GroupBox groupBoxEtc;
        private System.Windows.Forms.CheckBox checkBoxDispSlotCh;
        private System.Windows.Forms.CheckBox checkBoxExtTrigStart;
        private System.Windows.Forms.CheckBox checkBoxDelay;
        private TextBoxCustom textBoxDelaySec;
        private System.Windows.Forms.Label labelDelaySecUnit;
        private System.Windows.Forms.Label labelRSTimeout;
        private TextBoxCustom textBoxRSTimeout;
        private System.Windows.Forms.Label labelRSTimeoutUnit;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
