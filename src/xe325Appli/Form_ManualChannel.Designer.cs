namespace xe325Appli
{
    partial class Form_ManualChannel
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ManualChannel));
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelInstrument = new System.Windows.Forms.Label();
            this.comboBoxInstrument = new System.Windows.Forms.ComboBox();
            this.labelCh = new System.Windows.Forms.Label();
            this.buttonRelayClose = new System.Windows.Forms.Button();
            this.buttonRelayOpen = new System.Windows.Forms.Button();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.numericUpDownCh = new System.Windows.Forms.NumericUpDown();
            this.groupBoxChannelControl = new System.Windows.Forms.GroupBox();
            this.labelSlotCh = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCh)).BeginInit();
            this.groupBoxChannelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelInstrument
            // 
            resources.ApplyResources(this.labelInstrument, "labelInstrument");
            this.labelInstrument.Name = "labelInstrument";
            // 
            // comboBoxInstrument
            // 
            this.comboBoxInstrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInstrument.FormattingEnabled = true;
            this.comboBoxInstrument.Items.AddRange(new object[] {
            resources.GetString("comboBoxInstrument.Items"),
            resources.GetString("comboBoxInstrument.Items1"),
            resources.GetString("comboBoxInstrument.Items2"),
            resources.GetString("comboBoxInstrument.Items3"),
            resources.GetString("comboBoxInstrument.Items4"),
            resources.GetString("comboBoxInstrument.Items5"),
            resources.GetString("comboBoxInstrument.Items6"),
            resources.GetString("comboBoxInstrument.Items7"),
            resources.GetString("comboBoxInstrument.Items8")});
            resources.ApplyResources(this.comboBoxInstrument, "comboBoxInstrument");
            this.comboBoxInstrument.Name = "comboBoxInstrument";
            this.comboBoxInstrument.SelectedIndexChanged += new System.EventHandler(this.comboBoxInstrument_SelectedIndexChanged);
            // 
            // labelCh
            // 
            resources.ApplyResources(this.labelCh, "labelCh");
            this.labelCh.Name = "labelCh";
            // 
            // buttonRelayClose
            // 
            resources.ApplyResources(this.buttonRelayClose, "buttonRelayClose");
            this.buttonRelayClose.Name = "buttonRelayClose";
            this.buttonRelayClose.UseVisualStyleBackColor = true;
            this.buttonRelayClose.Click += new System.EventHandler(this.buttonRelayClose_Click);
            // 
            // buttonRelayOpen
            // 
            resources.ApplyResources(this.buttonRelayOpen, "buttonRelayOpen");
            this.buttonRelayOpen.Name = "buttonRelayOpen";
            this.buttonRelayOpen.UseVisualStyleBackColor = true;
            this.buttonRelayOpen.Click += new System.EventHandler(this.buttonRelayOpen_Click);
            // 
            // textBoxStatus
            // 
            resources.ApplyResources(this.textBoxStatus, "textBoxStatus");
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            // 
            // numericUpDownCh
            // 
            resources.ApplyResources(this.numericUpDownCh, "numericUpDownCh");
            this.numericUpDownCh.Maximum = new decimal(new int[] {
            264,
            0,
            0,
            0});
            this.numericUpDownCh.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownCh.Name = "numericUpDownCh";
            this.numericUpDownCh.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownCh.ValueChanged += new System.EventHandler(this.numericUpDownCh_ValueChanged);
            // 
            // groupBoxChannelControl
            // 
            this.groupBoxChannelControl.Controls.Add(this.textBoxStatus);
            this.groupBoxChannelControl.Controls.Add(this.buttonRelayOpen);
            this.groupBoxChannelControl.Controls.Add(this.buttonRelayClose);
            resources.ApplyResources(this.groupBoxChannelControl, "groupBoxChannelControl");
            this.groupBoxChannelControl.Name = "groupBoxChannelControl";
            this.groupBoxChannelControl.TabStop = false;
            // 
            // labelSlotCh
            // 
            resources.ApplyResources(this.labelSlotCh, "labelSlotCh");
            this.labelSlotCh.Name = "labelSlotCh";
            // 
            // Form_ManualChannel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelSlotCh);
            this.Controls.Add(this.groupBoxChannelControl);
            this.Controls.Add(this.numericUpDownCh);
            this.Controls.Add(this.labelCh);
            this.Controls.Add(this.comboBoxInstrument);
            this.Controls.Add(this.labelInstrument);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ManualChannel";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_ManualChannel_FormClosing);
            this.Load += new System.EventHandler(this.Form_ManualChannel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCh)).EndInit();
            this.groupBoxChannelControl.ResumeLayout(false);
            this.groupBoxChannelControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelInstrument;
        private System.Windows.Forms.ComboBox comboBoxInstrument;
        private System.Windows.Forms.Label labelCh;
        private System.Windows.Forms.Button buttonRelayClose;
        private System.Windows.Forms.Button buttonRelayOpen;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.NumericUpDown numericUpDownCh;
        private System.Windows.Forms.GroupBox groupBoxChannelControl;
        private System.Windows.Forms.Label labelSlotCh;
    }
}
