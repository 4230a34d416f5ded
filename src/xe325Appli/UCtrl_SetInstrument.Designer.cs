namespace xe325Appli
{
    partial class UCtrl_SetInstrument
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCtrl_SetInstrument));
            this.groupBoxModelBasic = new System.Windows.Forms.GroupBox();
            this.radioButtonBasicBT6065 = new System.Windows.Forms.RadioButton();
            this.radioButtonBasicXE505 = new System.Windows.Forms.RadioButton();
            this.radioButtonBasicBT3562 = new System.Windows.Forms.RadioButton();
            this.radioButtonBasicBT4560 = new System.Windows.Forms.RadioButton();
            this.radioButtonBasicIM3590 = new System.Windows.Forms.RadioButton();
            this.radioButtonBasicIM3536 = new System.Windows.Forms.RadioButton();
            this.radioButtonBasicDM7275 = new System.Windows.Forms.RadioButton();
            this.radioButtonBasicDMM3237 = new System.Windows.Forms.RadioButton();
            this.radioButtonBasicRM3542 = new System.Windows.Forms.RadioButton();
            this.radioButtonBasicRM3545 = new System.Windows.Forms.RadioButton();
            this.checkBoxUseDM4Volt = new System.Windows.Forms.CheckBox();
            this.groupBoxModelCole = new System.Windows.Forms.GroupBox();
            this.radioButtonColeXE505 = new System.Windows.Forms.RadioButton();
            this.radioButtonColeBT4560sp = new System.Windows.Forms.RadioButton();
            this.radioButtonColeBT4560 = new System.Windows.Forms.RadioButton();
            this.radioButtonColeIM3590 = new System.Windows.Forms.RadioButton();
            this.groupBoxEtcSettings = new System.Windows.Forms.GroupBox();
            this.checkBoxNotUseIM3590BatteryMode = new System.Windows.Forms.CheckBox();
            this.groupBoxModelBasic.SuspendLayout();
            this.groupBoxModelCole.SuspendLayout();
            this.groupBoxEtcSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxModelBasic
            // 
            this.groupBoxModelBasic.Controls.Add(this.radioButtonBasicBT6065);
            this.groupBoxModelBasic.Controls.Add(this.radioButtonBasicXE505);
            this.groupBoxModelBasic.Controls.Add(this.radioButtonBasicBT3562);
            this.groupBoxModelBasic.Controls.Add(this.radioButtonBasicBT4560);
            this.groupBoxModelBasic.Controls.Add(this.radioButtonBasicIM3590);
            this.groupBoxModelBasic.Controls.Add(this.radioButtonBasicIM3536);
            this.groupBoxModelBasic.Controls.Add(this.radioButtonBasicDM7275);
            this.groupBoxModelBasic.Controls.Add(this.radioButtonBasicDMM3237);
            this.groupBoxModelBasic.Controls.Add(this.radioButtonBasicRM3542);
            this.groupBoxModelBasic.Controls.Add(this.radioButtonBasicRM3545);
            this.groupBoxModelBasic.Controls.Add(this.checkBoxUseDM4Volt);
            resources.ApplyResources(this.groupBoxModelBasic, "groupBoxModelBasic");
            this.groupBoxModelBasic.Name = "groupBoxModelBasic";
            this.groupBoxModelBasic.TabStop = false;
            // 
            // radioButtonBasicBT6065
            // 
            resources.ApplyResources(this.radioButtonBasicBT6065, "radioButtonBasicBT6065");
            this.radioButtonBasicBT6065.Name = "radioButtonBasicBT6065";
            this.radioButtonBasicBT6065.TabStop = true;
            this.radioButtonBasicBT6065.UseVisualStyleBackColor = true;
            this.radioButtonBasicBT6065.CheckedChanged += new System.EventHandler(this.radioButtonBasicBT6065_CheckedChanged);
            // 
            // radioButtonBasicXE505
            // 
            resources.ApplyResources(this.radioButtonBasicXE505, "radioButtonBasicXE505");
            this.radioButtonBasicXE505.Name = "radioButtonBasicXE505";
            this.radioButtonBasicXE505.TabStop = true;
            this.radioButtonBasicXE505.UseVisualStyleBackColor = true;
            this.radioButtonBasicXE505.CheckedChanged += new System.EventHandler(this.radioButtonBasicXE505_CheckedChanged);
            // 
            // radioButtonBasicBT3562
            // 
            resources.ApplyResources(this.radioButtonBasicBT3562, "radioButtonBasicBT3562");
            this.radioButtonBasicBT3562.Name = "radioButtonBasicBT3562";
            this.radioButtonBasicBT3562.TabStop = true;
            this.radioButtonBasicBT3562.UseVisualStyleBackColor = true;
            this.radioButtonBasicBT3562.CheckedChanged += new System.EventHandler(this.radioButtonBasicBT3562_CheckedChanged);
            // 
            // radioButtonBasicBT4560
            // 
            resources.ApplyResources(this.radioButtonBasicBT4560, "radioButtonBasicBT4560");
            this.radioButtonBasicBT4560.Name = "radioButtonBasicBT4560";
            this.radioButtonBasicBT4560.TabStop = true;
            this.radioButtonBasicBT4560.UseVisualStyleBackColor = true;
            this.radioButtonBasicBT4560.CheckedChanged += new System.EventHandler(this.radioButtonBasicBT4560_CheckedChanged);
            // 
            // radioButtonBasicIM3590
            // 
            resources.ApplyResources(this.radioButtonBasicIM3590, "radioButtonBasicIM3590");
            this.radioButtonBasicIM3590.Name = "radioButtonBasicIM3590";
            this.radioButtonBasicIM3590.TabStop = true;
            this.radioButtonBasicIM3590.UseVisualStyleBackColor = true;
            this.radioButtonBasicIM3590.CheckedChanged += new System.EventHandler(this.radioButtonBasicIM3590_CheckedChanged);
            // 
            // radioButtonBasicIM3536
            // 
            resources.ApplyResources(this.radioButtonBasicIM3536, "radioButtonBasicIM3536");
            this.radioButtonBasicIM3536.Name = "radioButtonBasicIM3536";
            this.radioButtonBasicIM3536.TabStop = true;
            this.radioButtonBasicIM3536.UseVisualStyleBackColor = true;
            this.radioButtonBasicIM3536.CheckedChanged += new System.EventHandler(this.radioButtonBasicIM3536_CheckedChanged);
            // 
            // radioButtonBasicDM7275
            // 
            resources.ApplyResources(this.radioButtonBasicDM7275, "radioButtonBasicDM7275");
            this.radioButtonBasicDM7275.Name = "radioButtonBasicDM7275";
            this.radioButtonBasicDM7275.TabStop = true;
            this.radioButtonBasicDM7275.UseVisualStyleBackColor = true;
            this.radioButtonBasicDM7275.CheckedChanged += new System.EventHandler(this.radioButtonBasicDM7275_CheckedChanged);
            // 
            // radioButtonBasicDMM3237
            // 
            resources.ApplyResources(this.radioButtonBasicDMM3237, "radioButtonBasicDMM3237");
            this.radioButtonBasicDMM3237.Name = "radioButtonBasicDMM3237";
            this.radioButtonBasicDMM3237.TabStop = true;
            this.radioButtonBasicDMM3237.UseVisualStyleBackColor = true;
            this.radioButtonBasicDMM3237.CheckedChanged += new System.EventHandler(this.radioButtonBasicDMM3237_CheckedChanged);
            // 
            // radioButtonBasicRM3542
            // 
            resources.ApplyResources(this.radioButtonBasicRM3542, "radioButtonBasicRM3542");
            this.radioButtonBasicRM3542.Name = "radioButtonBasicRM3542";
            this.radioButtonBasicRM3542.TabStop = true;
            this.radioButtonBasicRM3542.UseVisualStyleBackColor = true;
            this.radioButtonBasicRM3542.CheckedChanged += new System.EventHandler(this.radioButtonBasicRM3542_CheckedChanged);
            // 
            // radioButtonBasicRM3545
            // 
            resources.ApplyResources(this.radioButtonBasicRM3545, "radioButtonBasicRM3545");
            this.radioButtonBasicRM3545.Name = "radioButtonBasicRM3545";
            this.radioButtonBasicRM3545.TabStop = true;
            this.radioButtonBasicRM3545.UseVisualStyleBackColor = true;
            this.radioButtonBasicRM3545.CheckedChanged += new System.EventHandler(this.radioButtonBasicRM3545_CheckedChanged);
            // 
            // checkBoxUseDM4Volt
            // 
            resources.ApplyResources(this.checkBoxUseDM4Volt, "checkBoxUseDM4Volt");
            this.checkBoxUseDM4Volt.Name = "checkBoxUseDM4Volt";
            this.checkBoxUseDM4Volt.UseVisualStyleBackColor = true;
            this.checkBoxUseDM4Volt.CheckedChanged += new System.EventHandler(this.checkBoxUseDM4Volt_CheckedChanged);
            // 
            // groupBoxModelCole
            // 
            this.groupBoxModelCole.Controls.Add(this.radioButtonColeXE505);
            this.groupBoxModelCole.Controls.Add(this.radioButtonColeBT4560sp);
            this.groupBoxModelCole.Controls.Add(this.radioButtonColeBT4560);
            this.groupBoxModelCole.Controls.Add(this.radioButtonColeIM3590);
            resources.ApplyResources(this.groupBoxModelCole, "groupBoxModelCole");
            this.groupBoxModelCole.Name = "groupBoxModelCole";
            this.groupBoxModelCole.TabStop = false;
            // 
            // radioButtonColeXE505
            // 
            resources.ApplyResources(this.radioButtonColeXE505, "radioButtonColeXE505");
            this.radioButtonColeXE505.Name = "radioButtonColeXE505";
            this.radioButtonColeXE505.TabStop = true;
            this.radioButtonColeXE505.UseVisualStyleBackColor = true;
            this.radioButtonColeXE505.CheckedChanged += new System.EventHandler(this.radioButtonColeXE505_CheckedChanged);
            // 
            // radioButtonColeBT4560sp
            // 
            resources.ApplyResources(this.radioButtonColeBT4560sp, "radioButtonColeBT4560sp");
            this.radioButtonColeBT4560sp.Name = "radioButtonColeBT4560sp";
            this.radioButtonColeBT4560sp.TabStop = true;
            this.radioButtonColeBT4560sp.UseVisualStyleBackColor = true;
            this.radioButtonColeBT4560sp.CheckedChanged += new System.EventHandler(this.radioButtonColeBT4560sp_CheckedChanged);
            // 
            // radioButtonColeBT4560
            // 
            resources.ApplyResources(this.radioButtonColeBT4560, "radioButtonColeBT4560");
            this.radioButtonColeBT4560.Name = "radioButtonColeBT4560";
            this.radioButtonColeBT4560.TabStop = true;
            this.radioButtonColeBT4560.UseVisualStyleBackColor = true;
            this.radioButtonColeBT4560.CheckedChanged += new System.EventHandler(this.radioButtonColeBT4560_CheckedChanged);
            // 
            // radioButtonColeIM3590
            // 
            resources.ApplyResources(this.radioButtonColeIM3590, "radioButtonColeIM3590");
            this.radioButtonColeIM3590.Name = "radioButtonColeIM3590";
            this.radioButtonColeIM3590.TabStop = true;
            this.radioButtonColeIM3590.UseVisualStyleBackColor = true;
            this.radioButtonColeIM3590.CheckedChanged += new System.EventHandler(this.radioButtonColeIM3590_CheckedChanged);
            // 
            // groupBoxEtcSettings
            // 
            this.groupBoxEtcSettings.Controls.Add(this.checkBoxNotUseIM3590BatteryMode);
            resources.ApplyResources(this.groupBoxEtcSettings, "groupBoxEtcSettings");
            this.groupBoxEtcSettings.Name = "groupBoxEtcSettings";
            this.groupBoxEtcSettings.TabStop = false;
            // 
            // checkBoxNotUseIM3590BatteryMode
            // 
            resources.ApplyResources(this.checkBoxNotUseIM3590BatteryMode, "checkBoxNotUseIM3590BatteryMode");
            this.checkBoxNotUseIM3590BatteryMode.Name = "checkBoxNotUseIM3590BatteryMode";
            this.checkBoxNotUseIM3590BatteryMode.UseVisualStyleBackColor = true;
            this.checkBoxNotUseIM3590BatteryMode.CheckedChanged += new System.EventHandler(this.checkBoxNotUseIM3590BatteryMode_CheckedChanged);
            // 
            // UCtrl_SetInstrument
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxEtcSettings);
            this.Controls.Add(this.groupBoxModelBasic);
            this.Controls.Add(this.groupBoxModelCole);
            this.Name = "UCtrl_SetInstrument";
            this.Load += new System.EventHandler(this.UCtrl_SetInstrument_Load);
            this.VisibleChanged += new System.EventHandler(this.UCtrl_SetInstrument_VisibleChanged);
            this.groupBoxModelBasic.ResumeLayout(false);
            this.groupBoxModelBasic.PerformLayout();
            this.groupBoxModelCole.ResumeLayout(false);
            this.groupBoxModelCole.PerformLayout();
            this.groupBoxEtcSettings.ResumeLayout(false);
            this.groupBoxEtcSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxModelBasic;
        private System.Windows.Forms.RadioButton radioButtonBasicBT3562;
        private System.Windows.Forms.RadioButton radioButtonBasicBT4560;
        private System.Windows.Forms.RadioButton radioButtonBasicIM3590;
        private System.Windows.Forms.RadioButton radioButtonBasicIM3536;
        private System.Windows.Forms.RadioButton radioButtonBasicDM7275;
        private System.Windows.Forms.RadioButton radioButtonBasicRM3545;
        private System.Windows.Forms.CheckBox checkBoxUseDM4Volt;
        private System.Windows.Forms.GroupBox groupBoxModelCole;
        private System.Windows.Forms.RadioButton radioButtonColeBT4560;
        private System.Windows.Forms.RadioButton radioButtonColeIM3590;
        private System.Windows.Forms.RadioButton radioButtonBasicDMM3237;
        private System.Windows.Forms.RadioButton radioButtonBasicRM3542;
        private System.Windows.Forms.GroupBox groupBoxEtcSettings;
        private System.Windows.Forms.CheckBox checkBoxNotUseIM3590BatteryMode;
        private System.Windows.Forms.RadioButton radioButtonColeBT4560sp;
        private System.Windows.Forms.RadioButton radioButtonBasicXE505;
        private System.Windows.Forms.RadioButton radioButtonColeXE505;
        private System.Windows.Forms.RadioButton radioButtonBasicBT6065;
    }
}
