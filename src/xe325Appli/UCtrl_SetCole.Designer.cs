namespace xe325Appli
{
    partial class UCtrl_SetCole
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCtrl_SetCole));
            this.groupBoxCH = new System.Windows.Forms.GroupBox();
            this.labelStartCH = new System.Windows.Forms.Label();
            this.textBoxStartCH = new xe325Appli.TextBoxCustom();
            this.labelEndCH = new System.Windows.Forms.Label();
            this.textBoxEndCH = new xe325Appli.TextBoxCustom();
            this.groupBoxFreq = new System.Windows.Forms.GroupBox();
            this.textBoxFreqList = new System.Windows.Forms.TextBox();
            this.labelFreqStart = new System.Windows.Forms.Label();
            this.textBoxFreqStart = new xe325Appli.TextBoxCustom();
            this.labelFreqStartUnit = new System.Windows.Forms.Label();
            this.labelFreqStop = new System.Windows.Forms.Label();
            this.textBoxFreqStop = new xe325Appli.TextBoxCustom();
            this.labelFreqStopUnit = new System.Windows.Forms.Label();
            this.labelFreqNum = new System.Windows.Forms.Label();
            this.textBoxFreqNum = new xe325Appli.TextBoxCustom();
            this.radioButtonFreqLin = new System.Windows.Forms.RadioButton();
            this.radioButtonFreqLog = new System.Windows.Forms.RadioButton();
            this.buttonFreqSet = new System.Windows.Forms.Button();
            this.labelFreqRange = new System.Windows.Forms.Label();
            this.groupBoxAxis = new System.Windows.Forms.GroupBox();
            this.labelRaxisMin = new System.Windows.Forms.Label();
            this.textBoxRaxisMin = new xe325Appli.TextBoxCustom();
            this.labelRaxisMinUnit = new System.Windows.Forms.Label();
            this.labelXaxisMin = new System.Windows.Forms.Label();
            this.textBoxXaxisMin = new xe325Appli.TextBoxCustom();
            this.labelXaxisMinUnit = new System.Windows.Forms.Label();
            this.labelAxisWidth = new System.Windows.Forms.Label();
            this.textBoxAxisWidth = new xe325Appli.TextBoxCustom();
            this.labelAxisWidthUnit = new System.Windows.Forms.Label();
            this.groupBoxMeas = new System.Windows.Forms.GroupBox();
            this.checkBoxMeasVolt = new System.Windows.Forms.CheckBox();
            this.labelRSTimeout = new System.Windows.Forms.Label();
            this.textBoxRSTimeout = new xe325Appli.TextBoxCustom();
            this.labelRSTimeoutUnit = new System.Windows.Forms.Label();
            this.groupBoxLogging = new System.Windows.Forms.GroupBox();
            this.checkBoxLoggingEnable = new System.Windows.Forms.CheckBox();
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
            this.groupBoxSave = new System.Windows.Forms.GroupBox();
            this.textBoxSaveDirectory = new System.Windows.Forms.TextBox();
            this.buttonSaveDirectory = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBoxCH.SuspendLayout();
            this.groupBoxFreq.SuspendLayout();
            this.groupBoxAxis.SuspendLayout();
            this.groupBoxMeas.SuspendLayout();
            this.groupBoxLogging.SuspendLayout();
            this.groupBoxSave.SuspendLayout();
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
            72,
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
            72,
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
            // groupBoxFreq
            // 
            this.groupBoxFreq.Controls.Add(this.labelFreqRange);
            this.groupBoxFreq.Controls.Add(this.buttonFreqSet);
            this.groupBoxFreq.Controls.Add(this.radioButtonFreqLog);
            this.groupBoxFreq.Controls.Add(this.radioButtonFreqLin);
            this.groupBoxFreq.Controls.Add(this.textBoxFreqNum);
            this.groupBoxFreq.Controls.Add(this.labelFreqNum);
            this.groupBoxFreq.Controls.Add(this.labelFreqStopUnit);
            this.groupBoxFreq.Controls.Add(this.textBoxFreqStop);
            this.groupBoxFreq.Controls.Add(this.labelFreqStop);
            this.groupBoxFreq.Controls.Add(this.labelFreqStartUnit);
            this.groupBoxFreq.Controls.Add(this.textBoxFreqStart);
            this.groupBoxFreq.Controls.Add(this.labelFreqStart);
            this.groupBoxFreq.Controls.Add(this.textBoxFreqList);
            resources.ApplyResources(this.groupBoxFreq, "groupBoxFreq");
            this.groupBoxFreq.Name = "groupBoxFreq";
            this.groupBoxFreq.TabStop = false;
            // 
            // textBoxFreqList
            // 
            this.textBoxFreqList.Multiline = true;
            this.textBoxFreqList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            resources.ApplyResources(this.textBoxFreqList, "textBoxFreqList");
            this.textBoxFreqList.Name = "textBoxFreqList";
            // 
            // labelFreqStart
            // 
            resources.ApplyResources(this.labelFreqStart, "labelFreqStart");
            this.labelFreqStart.Name = "labelFreqStart";
            // 
            // textBoxFreqStart
            // 
            resources.ApplyResources(this.textBoxFreqStart, "textBoxFreqStart");
            this.textBoxFreqStart.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxFreqStart.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxFreqStart.Name = "textBoxFreqStart";
            this.textBoxFreqStart.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR3;
            // 
            // labelFreqStartUnit
            // 
            resources.ApplyResources(this.labelFreqStartUnit, "labelFreqStartUnit");
            this.labelFreqStartUnit.Name = "labelFreqStartUnit";
            // 
            // labelFreqStop
            // 
            resources.ApplyResources(this.labelFreqStop, "labelFreqStop");
            this.labelFreqStop.Name = "labelFreqStop";
            // 
            // textBoxFreqStop
            // 
            resources.ApplyResources(this.textBoxFreqStop, "textBoxFreqStop");
            this.textBoxFreqStop.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxFreqStop.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxFreqStop.Name = "textBoxFreqStop";
            this.textBoxFreqStop.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR3;
            // 
            // labelFreqStopUnit
            // 
            resources.ApplyResources(this.labelFreqStopUnit, "labelFreqStopUnit");
            this.labelFreqStopUnit.Name = "labelFreqStopUnit";
            // 
            // labelFreqNum
            // 
            resources.ApplyResources(this.labelFreqNum, "labelFreqNum");
            this.labelFreqNum.Name = "labelFreqNum";
            // 
            // textBoxFreqNum
            // 
            resources.ApplyResources(this.textBoxFreqNum, "textBoxFreqNum");
            this.textBoxFreqNum.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.textBoxFreqNum.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBoxFreqNum.Name = "textBoxFreqNum";
            this.textBoxFreqNum.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // radioButtonFreqLin
            // 
            resources.ApplyResources(this.radioButtonFreqLin, "radioButtonFreqLin");
            this.radioButtonFreqLin.Name = "radioButtonFreqLin";
            this.radioButtonFreqLin.TabStop = true;
            this.radioButtonFreqLin.UseVisualStyleBackColor = true;
            // 
            // radioButtonFreqLog
            // 
            resources.ApplyResources(this.radioButtonFreqLog, "radioButtonFreqLog");
            this.radioButtonFreqLog.Name = "radioButtonFreqLog";
            this.radioButtonFreqLog.TabStop = true;
            this.radioButtonFreqLog.UseVisualStyleBackColor = true;
            // 
            // buttonFreqSet
            // 
            resources.ApplyResources(this.buttonFreqSet, "buttonFreqSet");
            this.buttonFreqSet.Name = "buttonFreqSet";
            this.buttonFreqSet.UseVisualStyleBackColor = true;
            this.buttonFreqSet.Click += new System.EventHandler(this.buttonFreqSet_Click);
            // 
            // labelFreqRange
            // 
            resources.ApplyResources(this.labelFreqRange, "labelFreqRange");
            this.labelFreqRange.Name = "labelFreqRange";
            // 
            // groupBoxAxis
            // 
            this.groupBoxAxis.Controls.Add(this.labelAxisWidthUnit);
            this.groupBoxAxis.Controls.Add(this.textBoxAxisWidth);
            this.groupBoxAxis.Controls.Add(this.labelAxisWidth);
            this.groupBoxAxis.Controls.Add(this.labelXaxisMinUnit);
            this.groupBoxAxis.Controls.Add(this.textBoxXaxisMin);
            this.groupBoxAxis.Controls.Add(this.labelXaxisMin);
            this.groupBoxAxis.Controls.Add(this.labelRaxisMinUnit);
            this.groupBoxAxis.Controls.Add(this.textBoxRaxisMin);
            this.groupBoxAxis.Controls.Add(this.labelRaxisMin);
            resources.ApplyResources(this.groupBoxAxis, "groupBoxAxis");
            this.groupBoxAxis.Name = "groupBoxAxis";
            this.groupBoxAxis.TabStop = false;
            // 
            // labelRaxisMin
            // 
            resources.ApplyResources(this.labelRaxisMin, "labelRaxisMin");
            this.labelRaxisMin.Name = "labelRaxisMin";
            // 
            // textBoxRaxisMin
            // 
            resources.ApplyResources(this.textBoxRaxisMin, "textBoxRaxisMin");
            this.textBoxRaxisMin.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.textBoxRaxisMin.MinValue = new decimal(new int[] {
            999999,
            0,
            0,
            -2147483648});
            this.textBoxRaxisMin.Name = "textBoxRaxisMin";
            this.textBoxRaxisMin.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR2;
            // 
            // labelRaxisMinUnit
            // 
            resources.ApplyResources(this.labelRaxisMinUnit, "labelRaxisMinUnit");
            this.labelRaxisMinUnit.Name = "labelRaxisMinUnit";
            // 
            // labelXaxisMin
            // 
            resources.ApplyResources(this.labelXaxisMin, "labelXaxisMin");
            this.labelXaxisMin.Name = "labelXaxisMin";
            // 
            // textBoxXaxisMin
            // 
            resources.ApplyResources(this.textBoxXaxisMin, "textBoxXaxisMin");
            this.textBoxXaxisMin.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.textBoxXaxisMin.MinValue = new decimal(new int[] {
            999999,
            0,
            0,
            -2147483648});
            this.textBoxXaxisMin.Name = "textBoxXaxisMin";
            this.textBoxXaxisMin.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR2;
            // 
            // labelXaxisMinUnit
            // 
            resources.ApplyResources(this.labelXaxisMinUnit, "labelXaxisMinUnit");
            this.labelXaxisMinUnit.Name = "labelXaxisMinUnit";
            // 
            // labelAxisWidth
            // 
            resources.ApplyResources(this.labelAxisWidth, "labelAxisWidth");
            this.labelAxisWidth.Name = "labelAxisWidth";
            // 
            // textBoxAxisWidth
            // 
            resources.ApplyResources(this.textBoxAxisWidth, "textBoxAxisWidth");
            this.textBoxAxisWidth.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.textBoxAxisWidth.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBoxAxisWidth.Name = "textBoxAxisWidth";
            this.textBoxAxisWidth.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR2;
            // 
            // labelAxisWidthUnit
            // 
            resources.ApplyResources(this.labelAxisWidthUnit, "labelAxisWidthUnit");
            this.labelAxisWidthUnit.Name = "labelAxisWidthUnit";
            // 
            // groupBoxMeas
            // 
            this.groupBoxMeas.Controls.Add(this.labelRSTimeoutUnit);
            this.groupBoxMeas.Controls.Add(this.textBoxRSTimeout);
            this.groupBoxMeas.Controls.Add(this.labelRSTimeout);
            this.groupBoxMeas.Controls.Add(this.checkBoxMeasVolt);
            resources.ApplyResources(this.groupBoxMeas, "groupBoxMeas");
            this.groupBoxMeas.Name = "groupBoxMeas";
            this.groupBoxMeas.TabStop = false;
            // 
            // checkBoxMeasVolt
            // 
            resources.ApplyResources(this.checkBoxMeasVolt, "checkBoxMeasVolt");
            this.checkBoxMeasVolt.Name = "checkBoxMeasVolt";
            this.checkBoxMeasVolt.UseVisualStyleBackColor = true;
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
            this.groupBoxLogging.Controls.Add(this.checkBoxLoggingEnable);
            resources.ApplyResources(this.groupBoxLogging, "groupBoxLogging");
            this.groupBoxLogging.Name = "groupBoxLogging";
            this.groupBoxLogging.TabStop = false;
            // 
            // checkBoxLoggingEnable
            // 
            resources.ApplyResources(this.checkBoxLoggingEnable, "checkBoxLoggingEnable");
            this.checkBoxLoggingEnable.Name = "checkBoxLoggingEnable";
            this.checkBoxLoggingEnable.UseVisualStyleBackColor = true;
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
            // groupBoxSave
            // 
            this.groupBoxSave.Controls.Add(this.buttonSaveDirectory);
            this.groupBoxSave.Controls.Add(this.textBoxSaveDirectory);
            resources.ApplyResources(this.groupBoxSave, "groupBoxSave");
            this.groupBoxSave.Name = "groupBoxSave";
            this.groupBoxSave.TabStop = false;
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
            // UCtrl_SetCole
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxCH);
            this.Controls.Add(this.groupBoxFreq);
            this.Controls.Add(this.groupBoxAxis);
            this.Controls.Add(this.groupBoxMeas);
            this.Controls.Add(this.groupBoxLogging);
            this.Controls.Add(this.groupBoxSave);
            this.Name = "UCtrl_SetCole";
            this.Load += new System.EventHandler(this.UCtrl_SetCole_Load);
            this.VisibleChanged += new System.EventHandler(this.UCtrl_SetCole_VisibleChanged);
            this.groupBoxCH.ResumeLayout(false);
            this.groupBoxCH.PerformLayout();
            this.groupBoxFreq.ResumeLayout(false);
            this.groupBoxFreq.PerformLayout();
            this.groupBoxAxis.ResumeLayout(false);
            this.groupBoxAxis.PerformLayout();
            this.groupBoxMeas.ResumeLayout(false);
            this.groupBoxMeas.PerformLayout();
            this.groupBoxLogging.ResumeLayout(false);
            this.groupBoxLogging.PerformLayout();
            this.groupBoxSave.ResumeLayout(false);
            this.groupBoxSave.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxCH;
        private System.Windows.Forms.Label labelStartCH;
        private TextBoxCustom textBoxStartCH;
        private System.Windows.Forms.Label labelEndCH;
        private TextBoxCustom textBoxEndCH;
        private System.Windows.Forms.GroupBox groupBoxFreq;
        private System.Windows.Forms.TextBox textBoxFreqList;
        private System.Windows.Forms.Label labelFreqStart;
        private TextBoxCustom textBoxFreqStart;
        private System.Windows.Forms.Label labelFreqStartUnit;
        private System.Windows.Forms.Label labelFreqStop;
        private TextBoxCustom textBoxFreqStop;
        private System.Windows.Forms.Label labelFreqStopUnit;
        private System.Windows.Forms.Label labelFreqNum;
        private TextBoxCustom textBoxFreqNum;
        private System.Windows.Forms.RadioButton radioButtonFreqLin;
        private System.Windows.Forms.RadioButton radioButtonFreqLog;
        private System.Windows.Forms.Button buttonFreqSet;
        private System.Windows.Forms.Label labelFreqRange;
        private System.Windows.Forms.GroupBox groupBoxAxis;
        private System.Windows.Forms.Label labelRaxisMin;
        private TextBoxCustom textBoxRaxisMin;
        private System.Windows.Forms.Label labelRaxisMinUnit;
        private System.Windows.Forms.Label labelXaxisMin;
        private TextBoxCustom textBoxXaxisMin;
        private System.Windows.Forms.Label labelXaxisMinUnit;
        private System.Windows.Forms.Label labelAxisWidth;
        private TextBoxCustom textBoxAxisWidth;
        private System.Windows.Forms.Label labelAxisWidthUnit;
        private System.Windows.Forms.GroupBox groupBoxMeas;
        private System.Windows.Forms.CheckBox checkBoxMeasVolt;
        private System.Windows.Forms.Label labelRSTimeout;
        private TextBoxCustom textBoxRSTimeout;
        private System.Windows.Forms.Label labelRSTimeoutUnit;
        private System.Windows.Forms.GroupBox groupBoxLogging;
        private System.Windows.Forms.CheckBox checkBoxLoggingEnable;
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
        private System.Windows.Forms.GroupBox groupBoxSave;
        private System.Windows.Forms.TextBox textBoxSaveDirectory;
        private System.Windows.Forms.Button buttonSaveDirectory;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
