namespace xe325Appli
{
    partial class UCtrl_SetGeneral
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
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCtrl_SetGeneral));
            this.checkBoxMode = new System.Windows.Forms.CheckBox();
            this.checkBoxCheckUpdate = new System.Windows.Forms.CheckBox();
            this.groupBoxCSV = new System.Windows.Forms.GroupBox();
            this.groupBoxDecimalSymbol = new System.Windows.Forms.GroupBox();
            this.radioButtonDSPeriod = new System.Windows.Forms.RadioButton();
            this.radioButtonDSComma = new System.Windows.Forms.RadioButton();
            this.groupBoxListSeparator = new System.Windows.Forms.GroupBox();
            this.radioButtonLSComma = new System.Windows.Forms.RadioButton();
            this.radioButtonLSSemicolon = new System.Windows.Forms.RadioButton();
            this.groupBoxCSV.SuspendLayout();
            this.groupBoxDecimalSymbol.SuspendLayout();
            this.groupBoxListSeparator.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxMode
            // 
            resources.ApplyResources(this.checkBoxMode, "checkBoxMode");
            this.checkBoxMode.Name = "checkBoxMode";
            this.checkBoxMode.UseVisualStyleBackColor = true;
            // 
            // checkBoxCheckUpdate
            // 
            resources.ApplyResources(this.checkBoxCheckUpdate, "checkBoxCheckUpdate");
            this.checkBoxCheckUpdate.Name = "checkBoxCheckUpdate";
            this.checkBoxCheckUpdate.UseVisualStyleBackColor = true;
            // 
            // groupBoxCSV
            // 
            this.groupBoxCSV.Controls.Add(this.groupBoxDecimalSymbol);
            this.groupBoxCSV.Controls.Add(this.groupBoxListSeparator);
            resources.ApplyResources(this.groupBoxCSV, "groupBoxCSV");
            this.groupBoxCSV.Name = "groupBoxCSV";
            this.groupBoxCSV.TabStop = false;
            // 
            // groupBoxDecimalSymbol
            // 
            this.groupBoxDecimalSymbol.Controls.Add(this.radioButtonDSPeriod);
            this.groupBoxDecimalSymbol.Controls.Add(this.radioButtonDSComma);
            resources.ApplyResources(this.groupBoxDecimalSymbol, "groupBoxDecimalSymbol");
            this.groupBoxDecimalSymbol.Name = "groupBoxDecimalSymbol";
            this.groupBoxDecimalSymbol.TabStop = false;
            // 
            // radioButtonDSPeriod
            // 
            resources.ApplyResources(this.radioButtonDSPeriod, "radioButtonDSPeriod");
            this.radioButtonDSPeriod.Checked = true;
            this.radioButtonDSPeriod.Name = "radioButtonDSPeriod";
            this.radioButtonDSPeriod.TabStop = true;
            this.radioButtonDSPeriod.UseVisualStyleBackColor = true;
            this.radioButtonDSPeriod.CheckedChanged += new System.EventHandler(this.radioButtonDSPeriod_CheckedChanged);
            // 
            // radioButtonDSComma
            // 
            resources.ApplyResources(this.radioButtonDSComma, "radioButtonDSComma");
            this.radioButtonDSComma.Name = "radioButtonDSComma";
            this.radioButtonDSComma.TabStop = true;
            this.radioButtonDSComma.UseVisualStyleBackColor = true;
            // 
            // groupBoxListSeparator
            // 
            this.groupBoxListSeparator.Controls.Add(this.radioButtonLSComma);
            this.groupBoxListSeparator.Controls.Add(this.radioButtonLSSemicolon);
            resources.ApplyResources(this.groupBoxListSeparator, "groupBoxListSeparator");
            this.groupBoxListSeparator.Name = "groupBoxListSeparator";
            this.groupBoxListSeparator.TabStop = false;
            // 
            // radioButtonLSComma
            // 
            resources.ApplyResources(this.radioButtonLSComma, "radioButtonLSComma");
            this.radioButtonLSComma.Checked = true;
            this.radioButtonLSComma.Name = "radioButtonLSComma";
            this.radioButtonLSComma.TabStop = true;
            this.radioButtonLSComma.UseVisualStyleBackColor = true;
            this.radioButtonLSComma.CheckedChanged += new System.EventHandler(this.radioButtonLSComma_CheckedChanged);
            // 
            // radioButtonLSSemicolon
            // 
            resources.ApplyResources(this.radioButtonLSSemicolon, "radioButtonLSSemicolon");
            this.radioButtonLSSemicolon.Name = "radioButtonLSSemicolon";
            this.radioButtonLSSemicolon.TabStop = true;
            this.radioButtonLSSemicolon.UseVisualStyleBackColor = true;
            // 
            // UCtrl_SetGeneral
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxMode);
            this.Controls.Add(this.checkBoxCheckUpdate);
            this.Controls.Add(this.groupBoxCSV);
            this.Name = "UCtrl_SetGeneral";
            this.Load += new System.EventHandler(this.UCtrl_SetGeneral_Load);
            this.VisibleChanged += new System.EventHandler(this.UCtrl_SetGeneral_VisibleChanged);
            this.groupBoxCSV.ResumeLayout(false);
            this.groupBoxDecimalSymbol.ResumeLayout(false);
            this.groupBoxDecimalSymbol.PerformLayout();
            this.groupBoxListSeparator.ResumeLayout(false);
            this.groupBoxListSeparator.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public System.Windows.Forms.CheckBox checkBoxMode;
        private System.Windows.Forms.CheckBox checkBoxCheckUpdate;
        private System.Windows.Forms.GroupBox groupBoxCSV;
        private System.Windows.Forms.GroupBox groupBoxDecimalSymbol;
        private System.Windows.Forms.RadioButton radioButtonDSPeriod;
        private System.Windows.Forms.RadioButton radioButtonDSComma;
        private System.Windows.Forms.GroupBox groupBoxListSeparator;
        private System.Windows.Forms.RadioButton radioButtonLSComma;
        private System.Windows.Forms.RadioButton radioButtonLSSemicolon;
    }
}
