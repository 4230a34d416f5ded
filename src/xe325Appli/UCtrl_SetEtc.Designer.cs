namespace xe325Appli
{
    partial class UCtrl_SetEtc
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCtrl_SetEtc));
            this.groupBoxCole = new System.Windows.Forms.GroupBox();
            this.checkBoxColeRepeat = new System.Windows.Forms.CheckBox();
            this.checkBoxColeDummy = new System.Windows.Forms.CheckBox();
            this.groupBoxGeneral = new System.Windows.Forms.GroupBox();
            this.checkBoxGeneralStatCode = new System.Windows.Forms.CheckBox();
            this.groupBoxBasic = new System.Windows.Forms.GroupBox();
            this.checkBoxBasicDummy = new System.Windows.Forms.CheckBox();
            this.groupBoxCole.SuspendLayout();
            this.groupBoxGeneral.SuspendLayout();
            this.groupBoxBasic.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxCole
            // 
            this.groupBoxCole.Controls.Add(this.checkBoxColeRepeat);
            this.groupBoxCole.Controls.Add(this.checkBoxColeDummy);
            resources.ApplyResources(this.groupBoxCole, "groupBoxCole");
            this.groupBoxCole.Name = "groupBoxCole";
            this.groupBoxCole.TabStop = false;
            // 
            // checkBoxColeRepeat
            // 
            resources.ApplyResources(this.checkBoxColeRepeat, "checkBoxColeRepeat");
            this.checkBoxColeRepeat.Name = "checkBoxColeRepeat";
            this.checkBoxColeRepeat.UseVisualStyleBackColor = true;
            // 
            // checkBoxColeDummy
            // 
            resources.ApplyResources(this.checkBoxColeDummy, "checkBoxColeDummy");
            this.checkBoxColeDummy.Name = "checkBoxColeDummy";
            this.checkBoxColeDummy.UseVisualStyleBackColor = true;
            // 
            // groupBoxGeneral
            // 
            this.groupBoxGeneral.Controls.Add(this.checkBoxGeneralStatCode);
            resources.ApplyResources(this.groupBoxGeneral, "groupBoxGeneral");
            this.groupBoxGeneral.Name = "groupBoxGeneral";
            this.groupBoxGeneral.TabStop = false;
            // 
            // checkBoxGeneralStatCode
            // 
            resources.ApplyResources(this.checkBoxGeneralStatCode, "checkBoxGeneralStatCode");
            this.checkBoxGeneralStatCode.Name = "checkBoxGeneralStatCode";
            this.checkBoxGeneralStatCode.UseVisualStyleBackColor = true;
            // 
            // groupBoxBasic
            // 
            this.groupBoxBasic.Controls.Add(this.checkBoxBasicDummy);
            resources.ApplyResources(this.groupBoxBasic, "groupBoxBasic");
            this.groupBoxBasic.Name = "groupBoxBasic";
            this.groupBoxBasic.TabStop = false;
            // 
            // checkBoxBasicDummy
            // 
            resources.ApplyResources(this.checkBoxBasicDummy, "checkBoxBasicDummy");
            this.checkBoxBasicDummy.Name = "checkBoxBasicDummy";
            this.checkBoxBasicDummy.UseVisualStyleBackColor = true;
            // 
            // UCtrl_SetEtc
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxBasic);
            this.Controls.Add(this.groupBoxGeneral);
            this.Controls.Add(this.groupBoxCole);
            this.Name = "UCtrl_SetEtc";
            this.Load += new System.EventHandler(this.UCtrl_SetEtc_Load);
            this.VisibleChanged += new System.EventHandler(this.UCtrl_SetEtc_VisibleChanged);
            this.groupBoxCole.ResumeLayout(false);
            this.groupBoxCole.PerformLayout();
            this.groupBoxGeneral.ResumeLayout(false);
            this.groupBoxGeneral.PerformLayout();
            this.groupBoxBasic.ResumeLayout(false);
            this.groupBoxBasic.PerformLayout();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.GroupBox groupBoxCole;
        private System.Windows.Forms.CheckBox checkBoxColeDummy;
        private System.Windows.Forms.CheckBox checkBoxColeRepeat;
        private System.Windows.Forms.GroupBox groupBoxGeneral;
        private System.Windows.Forms.CheckBox checkBoxGeneralStatCode;
        private System.Windows.Forms.GroupBox groupBoxBasic;
        private System.Windows.Forms.CheckBox checkBoxBasicDummy;
    }
}
