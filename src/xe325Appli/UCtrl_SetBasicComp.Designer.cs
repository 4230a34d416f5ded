namespace xe325Appli
{
    partial class UCtrl_SetBasicComp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCtrl_SetBasicComp));
            this.groupBoxBT3562 = new System.Windows.Forms.GroupBox();
            this.groupBoxBT3562Resi = new System.Windows.Forms.GroupBox();
            this.checkBoxBT3562ResiUpper = new System.Windows.Forms.CheckBox();
            this.textBoxBT3562ResiUpper = new xe325Appli.TextBoxCustom();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxBT3562ResiLower = new System.Windows.Forms.CheckBox();
            this.textBoxBT3562ResiLower = new xe325Appli.TextBoxCustom();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBoxBT3562Volt = new System.Windows.Forms.GroupBox();
            this.checkBoxBT3562VoltUpper = new System.Windows.Forms.CheckBox();
            this.textBoxBT3562VoltUpper = new xe325Appli.TextBoxCustom();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxBT3562VoltLower = new System.Windows.Forms.CheckBox();
            this.textBoxBT3562VoltLower = new xe325Appli.TextBoxCustom();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBoxBT4560 = new System.Windows.Forms.GroupBox();
            this.groupBoxBT4560P1 = new System.Windows.Forms.GroupBox();
            this.checkBoxBT4560P1Upper = new System.Windows.Forms.CheckBox();
            this.textBoxBT4560P1Upper = new xe325Appli.TextBoxCustom();
            this.checkBoxBT4560P1Lower = new System.Windows.Forms.CheckBox();
            this.textBoxBT4560P1Lower = new xe325Appli.TextBoxCustom();
            this.groupBoxBT4560P2 = new System.Windows.Forms.GroupBox();
            this.checkBoxBT4560P2Upper = new System.Windows.Forms.CheckBox();
            this.textBoxBT4560P2Upper = new xe325Appli.TextBoxCustom();
            this.checkBoxBT4560P2Lower = new System.Windows.Forms.CheckBox();
            this.textBoxBT4560P2Lower = new xe325Appli.TextBoxCustom();
            this.groupBoxBT4560P3 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBoxBT4560P3Upper = new System.Windows.Forms.CheckBox();
            this.textBoxBT4560P3Upper = new xe325Appli.TextBoxCustom();
            this.checkBoxBT4560P3Lower = new System.Windows.Forms.CheckBox();
            this.textBoxBT4560P3Lower = new xe325Appli.TextBoxCustom();
            this.groupBoxBT4560P4 = new System.Windows.Forms.GroupBox();
            this.checkBoxBT4560P4Upper = new System.Windows.Forms.CheckBox();
            this.textBoxBT4560P4Upper = new xe325Appli.TextBoxCustom();
            this.label7 = new System.Windows.Forms.Label();
            this.checkBoxBT4560P4Lower = new System.Windows.Forms.CheckBox();
            this.textBoxBT4560P4Lower = new xe325Appli.TextBoxCustom();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBoxIM3590 = new System.Windows.Forms.GroupBox();
            this.groupBoxIM3590P1 = new System.Windows.Forms.GroupBox();
            this.checkBoxIM3590P1Upper = new System.Windows.Forms.CheckBox();
            this.textBoxIM3590P1Upper = new xe325Appli.TextBoxCustom();
            this.checkBoxIM3590P1Lower = new System.Windows.Forms.CheckBox();
            this.textBoxIM3590P1Lower = new xe325Appli.TextBoxCustom();
            this.groupBoxIM3590P2 = new System.Windows.Forms.GroupBox();
            this.checkBoxIM3590P2Upper = new System.Windows.Forms.CheckBox();
            this.textBoxIM3590P2Upper = new xe325Appli.TextBoxCustom();
            this.checkBoxIM3590P2Lower = new System.Windows.Forms.CheckBox();
            this.textBoxIM3590P2Lower = new xe325Appli.TextBoxCustom();
            this.groupBoxIM3590P3 = new System.Windows.Forms.GroupBox();
            this.checkBoxIM3590P3Upper = new System.Windows.Forms.CheckBox();
            this.textBoxIM3590P3Upper = new xe325Appli.TextBoxCustom();
            this.checkBoxIM3590P3Lower = new System.Windows.Forms.CheckBox();
            this.textBoxIM3590P3Lower = new xe325Appli.TextBoxCustom();
            this.groupBoxIM3590P4 = new System.Windows.Forms.GroupBox();
            this.checkBoxIM3590P4Upper = new System.Windows.Forms.CheckBox();
            this.textBoxIM3590P4Upper = new xe325Appli.TextBoxCustom();
            this.checkBoxIM3590P4Lower = new System.Windows.Forms.CheckBox();
            this.textBoxIM3590P4Lower = new xe325Appli.TextBoxCustom();
            this.groupBoxIM3590P5 = new System.Windows.Forms.GroupBox();
            this.checkBoxIM3590P5Upper = new System.Windows.Forms.CheckBox();
            this.textBoxIM3590P5Upper = new xe325Appli.TextBoxCustom();
            this.label9 = new System.Windows.Forms.Label();
            this.checkBoxIM3590P5Lower = new System.Windows.Forms.CheckBox();
            this.textBoxIM3590P5Lower = new xe325Appli.TextBoxCustom();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBoxIM3536 = new System.Windows.Forms.GroupBox();
            this.groupBoxIM3536P1 = new System.Windows.Forms.GroupBox();
            this.checkBoxIM3536P1Upper = new System.Windows.Forms.CheckBox();
            this.textBoxIM3536P1Upper = new xe325Appli.TextBoxCustom();
            this.checkBoxIM3536P1Lower = new System.Windows.Forms.CheckBox();
            this.textBoxIM3536P1Lower = new xe325Appli.TextBoxCustom();
            this.groupBoxIM3536P2 = new System.Windows.Forms.GroupBox();
            this.checkBoxIM3536P2Upper = new System.Windows.Forms.CheckBox();
            this.textBoxIM3536P2Upper = new xe325Appli.TextBoxCustom();
            this.checkBoxIM3536P2Lower = new System.Windows.Forms.CheckBox();
            this.textBoxIM3536P2Lower = new xe325Appli.TextBoxCustom();
            this.groupBoxIM3536P3 = new System.Windows.Forms.GroupBox();
            this.checkBoxIM3536P3Upper = new System.Windows.Forms.CheckBox();
            this.textBoxIM3536P3Upper = new xe325Appli.TextBoxCustom();
            this.checkBoxIM3536P3Lower = new System.Windows.Forms.CheckBox();
            this.textBoxIM3536P3Lower = new xe325Appli.TextBoxCustom();
            this.groupBoxIM3536P4 = new System.Windows.Forms.GroupBox();
            this.checkBoxIM3536P4Upper = new System.Windows.Forms.CheckBox();
            this.textBoxIM3536P4Upper = new xe325Appli.TextBoxCustom();
            this.checkBoxIM3536P4Lower = new System.Windows.Forms.CheckBox();
            this.textBoxIM3536P4Lower = new xe325Appli.TextBoxCustom();
            this.groupBoxDM7275 = new System.Windows.Forms.GroupBox();
            this.groupBoxDM7275Volt = new System.Windows.Forms.GroupBox();
            this.checkBoxDM7275VoltUpper = new System.Windows.Forms.CheckBox();
            this.textBoxDM7275VoltUpper = new xe325Appli.TextBoxCustom();
            this.label11 = new System.Windows.Forms.Label();
            this.checkBoxDM7275VoltLower = new System.Windows.Forms.CheckBox();
            this.textBoxDM7275VoltLower = new xe325Appli.TextBoxCustom();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBoxRM3545 = new System.Windows.Forms.GroupBox();
            this.groupBoxRM3545Resi = new System.Windows.Forms.GroupBox();
            this.checkBoxRM3545ResiUpper = new System.Windows.Forms.CheckBox();
            this.textBoxRM3545ResiUpper = new xe325Appli.TextBoxCustom();
            this.label13 = new System.Windows.Forms.Label();
            this.checkBoxRM3545ResiLower = new System.Windows.Forms.CheckBox();
            this.textBoxRM3545ResiLower = new xe325Appli.TextBoxCustom();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBoxRM3542 = new System.Windows.Forms.GroupBox();
            this.groupBoxRM3542Resi = new System.Windows.Forms.GroupBox();
            this.checkBoxRM3542ResiUpper = new System.Windows.Forms.CheckBox();
            this.textBoxRM3542ResiUpper = new xe325Appli.TextBoxCustom();
            this.label15 = new System.Windows.Forms.Label();
            this.checkBoxRM3542ResiLower = new System.Windows.Forms.CheckBox();
            this.textBoxRM3542ResiLower = new xe325Appli.TextBoxCustom();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBoxDMM3237 = new System.Windows.Forms.GroupBox();
            this.groupBox3237Func = new System.Windows.Forms.GroupBox();
            this.checkBoxDMM3237FuncUpper = new System.Windows.Forms.CheckBox();
            this.textBoxDMM3237FuncUpper = new xe325Appli.TextBoxCustom();
            this.checkBoxDMM3237FuncLower = new System.Windows.Forms.CheckBox();
            this.textBoxDMM3237FuncLower = new xe325Appli.TextBoxCustom();
            this.groupBoxBT3562.SuspendLayout();
            this.groupBoxBT3562Resi.SuspendLayout();
            this.groupBoxBT3562Volt.SuspendLayout();
            this.groupBoxBT4560.SuspendLayout();
            this.groupBoxBT4560P1.SuspendLayout();
            this.groupBoxBT4560P2.SuspendLayout();
            this.groupBoxBT4560P3.SuspendLayout();
            this.groupBoxBT4560P4.SuspendLayout();
            this.groupBoxIM3590.SuspendLayout();
            this.groupBoxIM3590P1.SuspendLayout();
            this.groupBoxIM3590P2.SuspendLayout();
            this.groupBoxIM3590P3.SuspendLayout();
            this.groupBoxIM3590P4.SuspendLayout();
            this.groupBoxIM3590P5.SuspendLayout();
            this.groupBoxIM3536.SuspendLayout();
            this.groupBoxIM3536P1.SuspendLayout();
            this.groupBoxIM3536P2.SuspendLayout();
            this.groupBoxIM3536P3.SuspendLayout();
            this.groupBoxIM3536P4.SuspendLayout();
            this.groupBoxDM7275.SuspendLayout();
            this.groupBoxDM7275Volt.SuspendLayout();
            this.groupBoxRM3545.SuspendLayout();
            this.groupBoxRM3545Resi.SuspendLayout();
            this.groupBoxRM3542.SuspendLayout();
            this.groupBoxRM3542Resi.SuspendLayout();
            this.groupBoxDMM3237.SuspendLayout();
            this.groupBox3237Func.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxBT3562
            // 
            this.groupBoxBT3562.Controls.Add(this.groupBoxBT3562Resi);
            this.groupBoxBT3562.Controls.Add(this.groupBoxBT3562Volt);
            resources.ApplyResources(this.groupBoxBT3562, "groupBoxBT3562");
            this.groupBoxBT3562.Name = "groupBoxBT3562";
            this.groupBoxBT3562.TabStop = false;
            // 
            // groupBoxBT3562Resi
            // 
            this.groupBoxBT3562Resi.Controls.Add(this.checkBoxBT3562ResiUpper);
            this.groupBoxBT3562Resi.Controls.Add(this.textBoxBT3562ResiUpper);
            this.groupBoxBT3562Resi.Controls.Add(this.label1);
            this.groupBoxBT3562Resi.Controls.Add(this.checkBoxBT3562ResiLower);
            this.groupBoxBT3562Resi.Controls.Add(this.textBoxBT3562ResiLower);
            this.groupBoxBT3562Resi.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBoxBT3562Resi, "groupBoxBT3562Resi");
            this.groupBoxBT3562Resi.Name = "groupBoxBT3562Resi";
            this.groupBoxBT3562Resi.TabStop = false;
            // 
            // checkBoxBT3562ResiUpper
            // 
            resources.ApplyResources(this.checkBoxBT3562ResiUpper, "checkBoxBT3562ResiUpper");
            this.checkBoxBT3562ResiUpper.Name = "checkBoxBT3562ResiUpper";
            this.checkBoxBT3562ResiUpper.UseVisualStyleBackColor = true;
            this.checkBoxBT3562ResiUpper.CheckedChanged += new System.EventHandler(this.checkBoxBT3562ResiUpper_CheckedChanged);
            // 
            // textBoxBT3562ResiUpper
            // 
            resources.ApplyResources(this.textBoxBT3562ResiUpper, "textBoxBT3562ResiUpper");
            this.textBoxBT3562ResiUpper.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxBT3562ResiUpper.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxBT3562ResiUpper.Name = "textBoxBT3562ResiUpper";
            this.textBoxBT3562ResiUpper.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // checkBoxBT3562ResiLower
            // 
            resources.ApplyResources(this.checkBoxBT3562ResiLower, "checkBoxBT3562ResiLower");
            this.checkBoxBT3562ResiLower.Name = "checkBoxBT3562ResiLower";
            this.checkBoxBT3562ResiLower.UseVisualStyleBackColor = true;
            this.checkBoxBT3562ResiLower.CheckedChanged += new System.EventHandler(this.checkBoxBT3562ResiLower_CheckedChanged);
            // 
            // textBoxBT3562ResiLower
            // 
            resources.ApplyResources(this.textBoxBT3562ResiLower, "textBoxBT3562ResiLower");
            this.textBoxBT3562ResiLower.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxBT3562ResiLower.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxBT3562ResiLower.Name = "textBoxBT3562ResiLower";
            this.textBoxBT3562ResiLower.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBoxBT3562Volt
            // 
            this.groupBoxBT3562Volt.Controls.Add(this.checkBoxBT3562VoltUpper);
            this.groupBoxBT3562Volt.Controls.Add(this.textBoxBT3562VoltUpper);
            this.groupBoxBT3562Volt.Controls.Add(this.label3);
            this.groupBoxBT3562Volt.Controls.Add(this.checkBoxBT3562VoltLower);
            this.groupBoxBT3562Volt.Controls.Add(this.textBoxBT3562VoltLower);
            this.groupBoxBT3562Volt.Controls.Add(this.label4);
            resources.ApplyResources(this.groupBoxBT3562Volt, "groupBoxBT3562Volt");
            this.groupBoxBT3562Volt.Name = "groupBoxBT3562Volt";
            this.groupBoxBT3562Volt.TabStop = false;
            // 
            // checkBoxBT3562VoltUpper
            // 
            resources.ApplyResources(this.checkBoxBT3562VoltUpper, "checkBoxBT3562VoltUpper");
            this.checkBoxBT3562VoltUpper.Name = "checkBoxBT3562VoltUpper";
            this.checkBoxBT3562VoltUpper.UseVisualStyleBackColor = true;
            this.checkBoxBT3562VoltUpper.CheckedChanged += new System.EventHandler(this.checkBoxBT3562VoltUpper_CheckedChanged);
            // 
            // textBoxBT3562VoltUpper
            // 
            resources.ApplyResources(this.textBoxBT3562VoltUpper, "textBoxBT3562VoltUpper");
            this.textBoxBT3562VoltUpper.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxBT3562VoltUpper.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxBT3562VoltUpper.Name = "textBoxBT3562VoltUpper";
            this.textBoxBT3562VoltUpper.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // checkBoxBT3562VoltLower
            // 
            resources.ApplyResources(this.checkBoxBT3562VoltLower, "checkBoxBT3562VoltLower");
            this.checkBoxBT3562VoltLower.Name = "checkBoxBT3562VoltLower";
            this.checkBoxBT3562VoltLower.UseVisualStyleBackColor = true;
            this.checkBoxBT3562VoltLower.CheckedChanged += new System.EventHandler(this.checkBoxBT3562VoltLower_CheckedChanged);
            // 
            // textBoxBT3562VoltLower
            // 
            resources.ApplyResources(this.textBoxBT3562VoltLower, "textBoxBT3562VoltLower");
            this.textBoxBT3562VoltLower.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxBT3562VoltLower.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxBT3562VoltLower.Name = "textBoxBT3562VoltLower";
            this.textBoxBT3562VoltLower.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // groupBoxBT4560
            // 
            this.groupBoxBT4560.Controls.Add(this.groupBoxBT4560P1);
            this.groupBoxBT4560.Controls.Add(this.groupBoxBT4560P2);
            this.groupBoxBT4560.Controls.Add(this.groupBoxBT4560P3);
            this.groupBoxBT4560.Controls.Add(this.groupBoxBT4560P4);
            resources.ApplyResources(this.groupBoxBT4560, "groupBoxBT4560");
            this.groupBoxBT4560.Name = "groupBoxBT4560";
            this.groupBoxBT4560.TabStop = false;
            // 
            // groupBoxBT4560P1
            // 
            this.groupBoxBT4560P1.Controls.Add(this.checkBoxBT4560P1Upper);
            this.groupBoxBT4560P1.Controls.Add(this.textBoxBT4560P1Upper);
            this.groupBoxBT4560P1.Controls.Add(this.checkBoxBT4560P1Lower);
            this.groupBoxBT4560P1.Controls.Add(this.textBoxBT4560P1Lower);
            resources.ApplyResources(this.groupBoxBT4560P1, "groupBoxBT4560P1");
            this.groupBoxBT4560P1.Name = "groupBoxBT4560P1";
            this.groupBoxBT4560P1.TabStop = false;
            // 
            // checkBoxBT4560P1Upper
            // 
            resources.ApplyResources(this.checkBoxBT4560P1Upper, "checkBoxBT4560P1Upper");
            this.checkBoxBT4560P1Upper.Name = "checkBoxBT4560P1Upper";
            this.checkBoxBT4560P1Upper.UseVisualStyleBackColor = true;
            this.checkBoxBT4560P1Upper.CheckedChanged += new System.EventHandler(this.checkBoxBT4560P1Upper_CheckedChanged);
            // 
            // textBoxBT4560P1Upper
            // 
            resources.ApplyResources(this.textBoxBT4560P1Upper, "textBoxBT4560P1Upper");
            this.textBoxBT4560P1Upper.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxBT4560P1Upper.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxBT4560P1Upper.Name = "textBoxBT4560P1Upper";
            this.textBoxBT4560P1Upper.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // checkBoxBT4560P1Lower
            // 
            resources.ApplyResources(this.checkBoxBT4560P1Lower, "checkBoxBT4560P1Lower");
            this.checkBoxBT4560P1Lower.Name = "checkBoxBT4560P1Lower";
            this.checkBoxBT4560P1Lower.UseVisualStyleBackColor = true;
            this.checkBoxBT4560P1Lower.CheckedChanged += new System.EventHandler(this.checkBoxBT4560P1Lower_CheckedChanged);
            // 
            // textBoxBT4560P1Lower
            // 
            resources.ApplyResources(this.textBoxBT4560P1Lower, "textBoxBT4560P1Lower");
            this.textBoxBT4560P1Lower.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxBT4560P1Lower.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxBT4560P1Lower.Name = "textBoxBT4560P1Lower";
            this.textBoxBT4560P1Lower.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // groupBoxBT4560P2
            // 
            this.groupBoxBT4560P2.Controls.Add(this.checkBoxBT4560P2Upper);
            this.groupBoxBT4560P2.Controls.Add(this.textBoxBT4560P2Upper);
            this.groupBoxBT4560P2.Controls.Add(this.checkBoxBT4560P2Lower);
            this.groupBoxBT4560P2.Controls.Add(this.textBoxBT4560P2Lower);
            resources.ApplyResources(this.groupBoxBT4560P2, "groupBoxBT4560P2");
            this.groupBoxBT4560P2.Name = "groupBoxBT4560P2";
            this.groupBoxBT4560P2.TabStop = false;
            // 
            // checkBoxBT4560P2Upper
            // 
            resources.ApplyResources(this.checkBoxBT4560P2Upper, "checkBoxBT4560P2Upper");
            this.checkBoxBT4560P2Upper.Name = "checkBoxBT4560P2Upper";
            this.checkBoxBT4560P2Upper.UseVisualStyleBackColor = true;
            this.checkBoxBT4560P2Upper.CheckedChanged += new System.EventHandler(this.checkBoxBT4560P2Upper_CheckedChanged);
            // 
            // textBoxBT4560P2Upper
            // 
            resources.ApplyResources(this.textBoxBT4560P2Upper, "textBoxBT4560P2Upper");
            this.textBoxBT4560P2Upper.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxBT4560P2Upper.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxBT4560P2Upper.Name = "textBoxBT4560P2Upper";
            this.textBoxBT4560P2Upper.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // checkBoxBT4560P2Lower
            // 
            resources.ApplyResources(this.checkBoxBT4560P2Lower, "checkBoxBT4560P2Lower");
            this.checkBoxBT4560P2Lower.Name = "checkBoxBT4560P2Lower";
            this.checkBoxBT4560P2Lower.UseVisualStyleBackColor = true;
            this.checkBoxBT4560P2Lower.CheckedChanged += new System.EventHandler(this.checkBoxBT4560P2Lower_CheckedChanged);
            // 
            // textBoxBT4560P2Lower
            // 
            resources.ApplyResources(this.textBoxBT4560P2Lower, "textBoxBT4560P2Lower");
            this.textBoxBT4560P2Lower.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxBT4560P2Lower.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxBT4560P2Lower.Name = "textBoxBT4560P2Lower";
            this.textBoxBT4560P2Lower.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // groupBoxBT4560P3
            // 
            this.groupBoxBT4560P3.Controls.Add(this.label6);
            this.groupBoxBT4560P3.Controls.Add(this.label5);
            this.groupBoxBT4560P3.Controls.Add(this.checkBoxBT4560P3Upper);
            this.groupBoxBT4560P3.Controls.Add(this.textBoxBT4560P3Upper);
            this.groupBoxBT4560P3.Controls.Add(this.checkBoxBT4560P3Lower);
            this.groupBoxBT4560P3.Controls.Add(this.textBoxBT4560P3Lower);
            resources.ApplyResources(this.groupBoxBT4560P3, "groupBoxBT4560P3");
            this.groupBoxBT4560P3.Name = "groupBoxBT4560P3";
            this.groupBoxBT4560P3.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // checkBoxBT4560P3Upper
            // 
            resources.ApplyResources(this.checkBoxBT4560P3Upper, "checkBoxBT4560P3Upper");
            this.checkBoxBT4560P3Upper.Name = "checkBoxBT4560P3Upper";
            this.checkBoxBT4560P3Upper.UseVisualStyleBackColor = true;
            this.checkBoxBT4560P3Upper.CheckedChanged += new System.EventHandler(this.checkBoxBT4560P3Upper_CheckedChanged);
            // 
            // textBoxBT4560P3Upper
            // 
            resources.ApplyResources(this.textBoxBT4560P3Upper, "textBoxBT4560P3Upper");
            this.textBoxBT4560P3Upper.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxBT4560P3Upper.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxBT4560P3Upper.Name = "textBoxBT4560P3Upper";
            this.textBoxBT4560P3Upper.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // checkBoxBT4560P3Lower
            // 
            resources.ApplyResources(this.checkBoxBT4560P3Lower, "checkBoxBT4560P3Lower");
            this.checkBoxBT4560P3Lower.Name = "checkBoxBT4560P3Lower";
            this.checkBoxBT4560P3Lower.UseVisualStyleBackColor = true;
            this.checkBoxBT4560P3Lower.CheckedChanged += new System.EventHandler(this.checkBoxBT4560P3Lower_CheckedChanged);
            // 
            // textBoxBT4560P3Lower
            // 
            resources.ApplyResources(this.textBoxBT4560P3Lower, "textBoxBT4560P3Lower");
            this.textBoxBT4560P3Lower.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxBT4560P3Lower.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxBT4560P3Lower.Name = "textBoxBT4560P3Lower";
            this.textBoxBT4560P3Lower.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // groupBoxBT4560P4
            // 
            this.groupBoxBT4560P4.Controls.Add(this.checkBoxBT4560P4Upper);
            this.groupBoxBT4560P4.Controls.Add(this.textBoxBT4560P4Upper);
            this.groupBoxBT4560P4.Controls.Add(this.label7);
            this.groupBoxBT4560P4.Controls.Add(this.checkBoxBT4560P4Lower);
            this.groupBoxBT4560P4.Controls.Add(this.textBoxBT4560P4Lower);
            this.groupBoxBT4560P4.Controls.Add(this.label8);
            resources.ApplyResources(this.groupBoxBT4560P4, "groupBoxBT4560P4");
            this.groupBoxBT4560P4.Name = "groupBoxBT4560P4";
            this.groupBoxBT4560P4.TabStop = false;
            // 
            // checkBoxBT4560P4Upper
            // 
            resources.ApplyResources(this.checkBoxBT4560P4Upper, "checkBoxBT4560P4Upper");
            this.checkBoxBT4560P4Upper.Name = "checkBoxBT4560P4Upper";
            this.checkBoxBT4560P4Upper.UseVisualStyleBackColor = true;
            this.checkBoxBT4560P4Upper.CheckedChanged += new System.EventHandler(this.checkBoxBT4560P4Upper_CheckedChanged);
            // 
            // textBoxBT4560P4Upper
            // 
            resources.ApplyResources(this.textBoxBT4560P4Upper, "textBoxBT4560P4Upper");
            this.textBoxBT4560P4Upper.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxBT4560P4Upper.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxBT4560P4Upper.Name = "textBoxBT4560P4Upper";
            this.textBoxBT4560P4Upper.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // checkBoxBT4560P4Lower
            // 
            resources.ApplyResources(this.checkBoxBT4560P4Lower, "checkBoxBT4560P4Lower");
            this.checkBoxBT4560P4Lower.Name = "checkBoxBT4560P4Lower";
            this.checkBoxBT4560P4Lower.UseVisualStyleBackColor = true;
            this.checkBoxBT4560P4Lower.CheckedChanged += new System.EventHandler(this.checkBoxBT4560P4Lower_CheckedChanged);
            // 
            // textBoxBT4560P4Lower
            // 
            resources.ApplyResources(this.textBoxBT4560P4Lower, "textBoxBT4560P4Lower");
            this.textBoxBT4560P4Lower.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxBT4560P4Lower.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxBT4560P4Lower.Name = "textBoxBT4560P4Lower";
            this.textBoxBT4560P4Lower.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // groupBoxIM3590
            // 
            this.groupBoxIM3590.Controls.Add(this.groupBoxIM3590P1);
            this.groupBoxIM3590.Controls.Add(this.groupBoxIM3590P2);
            this.groupBoxIM3590.Controls.Add(this.groupBoxIM3590P3);
            this.groupBoxIM3590.Controls.Add(this.groupBoxIM3590P4);
            this.groupBoxIM3590.Controls.Add(this.groupBoxIM3590P5);
            resources.ApplyResources(this.groupBoxIM3590, "groupBoxIM3590");
            this.groupBoxIM3590.Name = "groupBoxIM3590";
            this.groupBoxIM3590.TabStop = false;
            // 
            // groupBoxIM3590P1
            // 
            this.groupBoxIM3590P1.Controls.Add(this.checkBoxIM3590P1Upper);
            this.groupBoxIM3590P1.Controls.Add(this.textBoxIM3590P1Upper);
            this.groupBoxIM3590P1.Controls.Add(this.checkBoxIM3590P1Lower);
            this.groupBoxIM3590P1.Controls.Add(this.textBoxIM3590P1Lower);
            resources.ApplyResources(this.groupBoxIM3590P1, "groupBoxIM3590P1");
            this.groupBoxIM3590P1.Name = "groupBoxIM3590P1";
            this.groupBoxIM3590P1.TabStop = false;
            // 
            // checkBoxIM3590P1Upper
            // 
            resources.ApplyResources(this.checkBoxIM3590P1Upper, "checkBoxIM3590P1Upper");
            this.checkBoxIM3590P1Upper.Name = "checkBoxIM3590P1Upper";
            this.checkBoxIM3590P1Upper.UseVisualStyleBackColor = true;
            this.checkBoxIM3590P1Upper.CheckedChanged += new System.EventHandler(this.checkBoxIM3590P1Upper_CheckedChanged);
            // 
            // textBoxIM3590P1Upper
            // 
            resources.ApplyResources(this.textBoxIM3590P1Upper, "textBoxIM3590P1Upper");
            this.textBoxIM3590P1Upper.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3590P1Upper.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3590P1Upper.Name = "textBoxIM3590P1Upper";
            this.textBoxIM3590P1Upper.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // checkBoxIM3590P1Lower
            // 
            resources.ApplyResources(this.checkBoxIM3590P1Lower, "checkBoxIM3590P1Lower");
            this.checkBoxIM3590P1Lower.Name = "checkBoxIM3590P1Lower";
            this.checkBoxIM3590P1Lower.UseVisualStyleBackColor = true;
            this.checkBoxIM3590P1Lower.CheckedChanged += new System.EventHandler(this.checkBoxIM3590P1Lower_CheckedChanged);
            // 
            // textBoxIM3590P1Lower
            // 
            resources.ApplyResources(this.textBoxIM3590P1Lower, "textBoxIM3590P1Lower");
            this.textBoxIM3590P1Lower.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3590P1Lower.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3590P1Lower.Name = "textBoxIM3590P1Lower";
            this.textBoxIM3590P1Lower.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // groupBoxIM3590P2
            // 
            this.groupBoxIM3590P2.Controls.Add(this.checkBoxIM3590P2Upper);
            this.groupBoxIM3590P2.Controls.Add(this.textBoxIM3590P2Upper);
            this.groupBoxIM3590P2.Controls.Add(this.checkBoxIM3590P2Lower);
            this.groupBoxIM3590P2.Controls.Add(this.textBoxIM3590P2Lower);
            resources.ApplyResources(this.groupBoxIM3590P2, "groupBoxIM3590P2");
            this.groupBoxIM3590P2.Name = "groupBoxIM3590P2";
            this.groupBoxIM3590P2.TabStop = false;
            // 
            // checkBoxIM3590P2Upper
            // 
            resources.ApplyResources(this.checkBoxIM3590P2Upper, "checkBoxIM3590P2Upper");
            this.checkBoxIM3590P2Upper.Name = "checkBoxIM3590P2Upper";
            this.checkBoxIM3590P2Upper.UseVisualStyleBackColor = true;
            this.checkBoxIM3590P2Upper.CheckedChanged += new System.EventHandler(this.checkBoxIM3590P2Upper_CheckedChanged);
            // 
            // textBoxIM3590P2Upper
            // 
            resources.ApplyResources(this.textBoxIM3590P2Upper, "textBoxIM3590P2Upper");
            this.textBoxIM3590P2Upper.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3590P2Upper.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3590P2Upper.Name = "textBoxIM3590P2Upper";
            this.textBoxIM3590P2Upper.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // checkBoxIM3590P2Lower
            // 
            resources.ApplyResources(this.checkBoxIM3590P2Lower, "checkBoxIM3590P2Lower");
            this.checkBoxIM3590P2Lower.Name = "checkBoxIM3590P2Lower";
            this.checkBoxIM3590P2Lower.UseVisualStyleBackColor = true;
            this.checkBoxIM3590P2Lower.CheckedChanged += new System.EventHandler(this.checkBoxIM3590P2Lower_CheckedChanged);
            // 
            // textBoxIM3590P2Lower
            // 
            resources.ApplyResources(this.textBoxIM3590P2Lower, "textBoxIM3590P2Lower");
            this.textBoxIM3590P2Lower.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3590P2Lower.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3590P2Lower.Name = "textBoxIM3590P2Lower";
            this.textBoxIM3590P2Lower.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // groupBoxIM3590P3
            // 
            this.groupBoxIM3590P3.Controls.Add(this.checkBoxIM3590P3Upper);
            this.groupBoxIM3590P3.Controls.Add(this.textBoxIM3590P3Upper);
            this.groupBoxIM3590P3.Controls.Add(this.checkBoxIM3590P3Lower);
            this.groupBoxIM3590P3.Controls.Add(this.textBoxIM3590P3Lower);
            resources.ApplyResources(this.groupBoxIM3590P3, "groupBoxIM3590P3");
            this.groupBoxIM3590P3.Name = "groupBoxIM3590P3";
            this.groupBoxIM3590P3.TabStop = false;
            // 
            // checkBoxIM3590P3Upper
            // 
            resources.ApplyResources(this.checkBoxIM3590P3Upper, "checkBoxIM3590P3Upper");
            this.checkBoxIM3590P3Upper.Name = "checkBoxIM3590P3Upper";
            this.checkBoxIM3590P3Upper.UseVisualStyleBackColor = true;
            this.checkBoxIM3590P3Upper.CheckedChanged += new System.EventHandler(this.checkBoxIM3590P3Upper_CheckedChanged);
            // 
            // textBoxIM3590P3Upper
            // 
            resources.ApplyResources(this.textBoxIM3590P3Upper, "textBoxIM3590P3Upper");
            this.textBoxIM3590P3Upper.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3590P3Upper.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3590P3Upper.Name = "textBoxIM3590P3Upper";
            this.textBoxIM3590P3Upper.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // checkBoxIM3590P3Lower
            // 
            resources.ApplyResources(this.checkBoxIM3590P3Lower, "checkBoxIM3590P3Lower");
            this.checkBoxIM3590P3Lower.Name = "checkBoxIM3590P3Lower";
            this.checkBoxIM3590P3Lower.UseVisualStyleBackColor = true;
            this.checkBoxIM3590P3Lower.CheckedChanged += new System.EventHandler(this.checkBoxIM3590P3Lower_CheckedChanged);
            // 
            // textBoxIM3590P3Lower
            // 
            resources.ApplyResources(this.textBoxIM3590P3Lower, "textBoxIM3590P3Lower");
            this.textBoxIM3590P3Lower.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3590P3Lower.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3590P3Lower.Name = "textBoxIM3590P3Lower";
            this.textBoxIM3590P3Lower.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // groupBoxIM3590P4
            // 
            this.groupBoxIM3590P4.Controls.Add(this.checkBoxIM3590P4Upper);
            this.groupBoxIM3590P4.Controls.Add(this.textBoxIM3590P4Upper);
            this.groupBoxIM3590P4.Controls.Add(this.checkBoxIM3590P4Lower);
            this.groupBoxIM3590P4.Controls.Add(this.textBoxIM3590P4Lower);
            resources.ApplyResources(this.groupBoxIM3590P4, "groupBoxIM3590P4");
            this.groupBoxIM3590P4.Name = "groupBoxIM3590P4";
            this.groupBoxIM3590P4.TabStop = false;
            // 
            // checkBoxIM3590P4Upper
            // 
            resources.ApplyResources(this.checkBoxIM3590P4Upper, "checkBoxIM3590P4Upper");
            this.checkBoxIM3590P4Upper.Name = "checkBoxIM3590P4Upper";
            this.checkBoxIM3590P4Upper.UseVisualStyleBackColor = true;
            this.checkBoxIM3590P4Upper.CheckedChanged += new System.EventHandler(this.checkBoxIM3590P4Upper_CheckedChanged);
            // 
            // textBoxIM3590P4Upper
            // 
            resources.ApplyResources(this.textBoxIM3590P4Upper, "textBoxIM3590P4Upper");
            this.textBoxIM3590P4Upper.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3590P4Upper.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3590P4Upper.Name = "textBoxIM3590P4Upper";
            this.textBoxIM3590P4Upper.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // checkBoxIM3590P4Lower
            // 
            resources.ApplyResources(this.checkBoxIM3590P4Lower, "checkBoxIM3590P4Lower");
            this.checkBoxIM3590P4Lower.Name = "checkBoxIM3590P4Lower";
            this.checkBoxIM3590P4Lower.UseVisualStyleBackColor = true;
            this.checkBoxIM3590P4Lower.CheckedChanged += new System.EventHandler(this.checkBoxIM3590P4Lower_CheckedChanged);
            // 
            // textBoxIM3590P4Lower
            // 
            resources.ApplyResources(this.textBoxIM3590P4Lower, "textBoxIM3590P4Lower");
            this.textBoxIM3590P4Lower.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3590P4Lower.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3590P4Lower.Name = "textBoxIM3590P4Lower";
            this.textBoxIM3590P4Lower.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // groupBoxIM3590P5
            // 
            this.groupBoxIM3590P5.Controls.Add(this.checkBoxIM3590P5Upper);
            this.groupBoxIM3590P5.Controls.Add(this.textBoxIM3590P5Upper);
            this.groupBoxIM3590P5.Controls.Add(this.label9);
            this.groupBoxIM3590P5.Controls.Add(this.checkBoxIM3590P5Lower);
            this.groupBoxIM3590P5.Controls.Add(this.textBoxIM3590P5Lower);
            this.groupBoxIM3590P5.Controls.Add(this.label10);
            resources.ApplyResources(this.groupBoxIM3590P5, "groupBoxIM3590P5");
            this.groupBoxIM3590P5.Name = "groupBoxIM3590P5";
            this.groupBoxIM3590P5.TabStop = false;
            // 
            // checkBoxIM3590P5Upper
            // 
            resources.ApplyResources(this.checkBoxIM3590P5Upper, "checkBoxIM3590P5Upper");
            this.checkBoxIM3590P5Upper.Name = "checkBoxIM3590P5Upper";
            this.checkBoxIM3590P5Upper.UseVisualStyleBackColor = true;
            this.checkBoxIM3590P5Upper.CheckedChanged += new System.EventHandler(this.checkBoxIM3590P5Upper_CheckedChanged);
            // 
            // textBoxIM3590P5Upper
            // 
            resources.ApplyResources(this.textBoxIM3590P5Upper, "textBoxIM3590P5Upper");
            this.textBoxIM3590P5Upper.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3590P5Upper.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3590P5Upper.Name = "textBoxIM3590P5Upper";
            this.textBoxIM3590P5Upper.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // checkBoxIM3590P5Lower
            // 
            resources.ApplyResources(this.checkBoxIM3590P5Lower, "checkBoxIM3590P5Lower");
            this.checkBoxIM3590P5Lower.Name = "checkBoxIM3590P5Lower";
            this.checkBoxIM3590P5Lower.UseVisualStyleBackColor = true;
            this.checkBoxIM3590P5Lower.CheckedChanged += new System.EventHandler(this.checkBoxIM3590P5Lower_CheckedChanged);
            // 
            // textBoxIM3590P5Lower
            // 
            resources.ApplyResources(this.textBoxIM3590P5Lower, "textBoxIM3590P5Lower");
            this.textBoxIM3590P5Lower.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3590P5Lower.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3590P5Lower.Name = "textBoxIM3590P5Lower";
            this.textBoxIM3590P5Lower.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // groupBoxIM3536
            // 
            this.groupBoxIM3536.Controls.Add(this.groupBoxIM3536P1);
            this.groupBoxIM3536.Controls.Add(this.groupBoxIM3536P2);
            this.groupBoxIM3536.Controls.Add(this.groupBoxIM3536P3);
            this.groupBoxIM3536.Controls.Add(this.groupBoxIM3536P4);
            resources.ApplyResources(this.groupBoxIM3536, "groupBoxIM3536");
            this.groupBoxIM3536.Name = "groupBoxIM3536";
            this.groupBoxIM3536.TabStop = false;
            // 
            // groupBoxIM3536P1
            // 
            this.groupBoxIM3536P1.Controls.Add(this.checkBoxIM3536P1Upper);
            this.groupBoxIM3536P1.Controls.Add(this.textBoxIM3536P1Upper);
            this.groupBoxIM3536P1.Controls.Add(this.checkBoxIM3536P1Lower);
            this.groupBoxIM3536P1.Controls.Add(this.textBoxIM3536P1Lower);
            resources.ApplyResources(this.groupBoxIM3536P1, "groupBoxIM3536P1");
            this.groupBoxIM3536P1.Name = "groupBoxIM3536P1";
            this.groupBoxIM3536P1.TabStop = false;
            // 
            // checkBoxIM3536P1Upper
            // 
            resources.ApplyResources(this.checkBoxIM3536P1Upper, "checkBoxIM3536P1Upper");
            this.checkBoxIM3536P1Upper.Name = "checkBoxIM3536P1Upper";
            this.checkBoxIM3536P1Upper.UseVisualStyleBackColor = true;
            this.checkBoxIM3536P1Upper.CheckedChanged += new System.EventHandler(this.checkBoxIM3536P1Upper_CheckedChanged);
            // 
            // textBoxIM3536P1Upper
            // 
            resources.ApplyResources(this.textBoxIM3536P1Upper, "textBoxIM3536P1Upper");
            this.textBoxIM3536P1Upper.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3536P1Upper.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3536P1Upper.Name = "textBoxIM3536P1Upper";
            this.textBoxIM3536P1Upper.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // checkBoxIM3536P1Lower
            // 
            resources.ApplyResources(this.checkBoxIM3536P1Lower, "checkBoxIM3536P1Lower");
            this.checkBoxIM3536P1Lower.Name = "checkBoxIM3536P1Lower";
            this.checkBoxIM3536P1Lower.UseVisualStyleBackColor = true;
            this.checkBoxIM3536P1Lower.CheckedChanged += new System.EventHandler(this.checkBoxIM3536P1Lower_CheckedChanged);
            // 
            // textBoxIM3536P1Lower
            // 
            resources.ApplyResources(this.textBoxIM3536P1Lower, "textBoxIM3536P1Lower");
            this.textBoxIM3536P1Lower.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3536P1Lower.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3536P1Lower.Name = "textBoxIM3536P1Lower";
            this.textBoxIM3536P1Lower.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // groupBoxIM3536P2
            // 
            this.groupBoxIM3536P2.Controls.Add(this.checkBoxIM3536P2Upper);
            this.groupBoxIM3536P2.Controls.Add(this.textBoxIM3536P2Upper);
            this.groupBoxIM3536P2.Controls.Add(this.checkBoxIM3536P2Lower);
            this.groupBoxIM3536P2.Controls.Add(this.textBoxIM3536P2Lower);
            resources.ApplyResources(this.groupBoxIM3536P2, "groupBoxIM3536P2");
            this.groupBoxIM3536P2.Name = "groupBoxIM3536P2";
            this.groupBoxIM3536P2.TabStop = false;
            // 
            // checkBoxIM3536P2Upper
            // 
            resources.ApplyResources(this.checkBoxIM3536P2Upper, "checkBoxIM3536P2Upper");
            this.checkBoxIM3536P2Upper.Name = "checkBoxIM3536P2Upper";
            this.checkBoxIM3536P2Upper.UseVisualStyleBackColor = true;
            this.checkBoxIM3536P2Upper.CheckedChanged += new System.EventHandler(this.checkBoxIM3536P2Upper_CheckedChanged);
            // 
            // textBoxIM3536P2Upper
            // 
            resources.ApplyResources(this.textBoxIM3536P2Upper, "textBoxIM3536P2Upper");
            this.textBoxIM3536P2Upper.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3536P2Upper.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3536P2Upper.Name = "textBoxIM3536P2Upper";
            this.textBoxIM3536P2Upper.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // checkBoxIM3536P2Lower
            // 
            resources.ApplyResources(this.checkBoxIM3536P2Lower, "checkBoxIM3536P2Lower");
            this.checkBoxIM3536P2Lower.Name = "checkBoxIM3536P2Lower";
            this.checkBoxIM3536P2Lower.UseVisualStyleBackColor = true;
            this.checkBoxIM3536P2Lower.CheckedChanged += new System.EventHandler(this.checkBoxIM3536P2Lower_CheckedChanged);
            // 
            // textBoxIM3536P2Lower
            // 
            resources.ApplyResources(this.textBoxIM3536P2Lower, "textBoxIM3536P2Lower");
            this.textBoxIM3536P2Lower.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3536P2Lower.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3536P2Lower.Name = "textBoxIM3536P2Lower";
            this.textBoxIM3536P2Lower.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // groupBoxIM3536P3
            // 
            this.groupBoxIM3536P3.Controls.Add(this.checkBoxIM3536P3Upper);
            this.groupBoxIM3536P3.Controls.Add(this.textBoxIM3536P3Upper);
            this.groupBoxIM3536P3.Controls.Add(this.checkBoxIM3536P3Lower);
            this.groupBoxIM3536P3.Controls.Add(this.textBoxIM3536P3Lower);
            resources.ApplyResources(this.groupBoxIM3536P3, "groupBoxIM3536P3");
            this.groupBoxIM3536P3.Name = "groupBoxIM3536P3";
            this.groupBoxIM3536P3.TabStop = false;
            // 
            // checkBoxIM3536P3Upper
            // 
            resources.ApplyResources(this.checkBoxIM3536P3Upper, "checkBoxIM3536P3Upper");
            this.checkBoxIM3536P3Upper.Name = "checkBoxIM3536P3Upper";
            this.checkBoxIM3536P3Upper.UseVisualStyleBackColor = true;
            this.checkBoxIM3536P3Upper.CheckedChanged += new System.EventHandler(this.checkBoxIM3536P3Upper_CheckedChanged);
            // 
            // textBoxIM3536P3Upper
            // 
            resources.ApplyResources(this.textBoxIM3536P3Upper, "textBoxIM3536P3Upper");
            this.textBoxIM3536P3Upper.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3536P3Upper.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3536P3Upper.Name = "textBoxIM3536P3Upper";
            this.textBoxIM3536P3Upper.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // checkBoxIM3536P3Lower
            // 
            resources.ApplyResources(this.checkBoxIM3536P3Lower, "checkBoxIM3536P3Lower");
            this.checkBoxIM3536P3Lower.Name = "checkBoxIM3536P3Lower";
            this.checkBoxIM3536P3Lower.UseVisualStyleBackColor = true;
            this.checkBoxIM3536P3Lower.CheckedChanged += new System.EventHandler(this.checkBoxIM3536P3Lower_CheckedChanged);
            // 
            // textBoxIM3536P3Lower
            // 
            resources.ApplyResources(this.textBoxIM3536P3Lower, "textBoxIM3536P3Lower");
            this.textBoxIM3536P3Lower.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3536P3Lower.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3536P3Lower.Name = "textBoxIM3536P3Lower";
            this.textBoxIM3536P3Lower.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // groupBoxIM3536P4
            // 
            this.groupBoxIM3536P4.Controls.Add(this.checkBoxIM3536P4Upper);
            this.groupBoxIM3536P4.Controls.Add(this.textBoxIM3536P4Upper);
            this.groupBoxIM3536P4.Controls.Add(this.checkBoxIM3536P4Lower);
            this.groupBoxIM3536P4.Controls.Add(this.textBoxIM3536P4Lower);
            resources.ApplyResources(this.groupBoxIM3536P4, "groupBoxIM3536P4");
            this.groupBoxIM3536P4.Name = "groupBoxIM3536P4";
            this.groupBoxIM3536P4.TabStop = false;
            // 
            // checkBoxIM3536P4Upper
            // 
            resources.ApplyResources(this.checkBoxIM3536P4Upper, "checkBoxIM3536P4Upper");
            this.checkBoxIM3536P4Upper.Name = "checkBoxIM3536P4Upper";
            this.checkBoxIM3536P4Upper.UseVisualStyleBackColor = true;
            this.checkBoxIM3536P4Upper.CheckedChanged += new System.EventHandler(this.checkBoxIM3536P4Upper_CheckedChanged);
            // 
            // textBoxIM3536P4Upper
            // 
            resources.ApplyResources(this.textBoxIM3536P4Upper, "textBoxIM3536P4Upper");
            this.textBoxIM3536P4Upper.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3536P4Upper.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3536P4Upper.Name = "textBoxIM3536P4Upper";
            this.textBoxIM3536P4Upper.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // checkBoxIM3536P4Lower
            // 
            resources.ApplyResources(this.checkBoxIM3536P4Lower, "checkBoxIM3536P4Lower");
            this.checkBoxIM3536P4Lower.Name = "checkBoxIM3536P4Lower";
            this.checkBoxIM3536P4Lower.UseVisualStyleBackColor = true;
            this.checkBoxIM3536P4Lower.CheckedChanged += new System.EventHandler(this.checkBoxIM3536P4Lower_CheckedChanged);
            // 
            // textBoxIM3536P4Lower
            // 
            resources.ApplyResources(this.textBoxIM3536P4Lower, "textBoxIM3536P4Lower");
            this.textBoxIM3536P4Lower.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3536P4Lower.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxIM3536P4Lower.Name = "textBoxIM3536P4Lower";
            this.textBoxIM3536P4Lower.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // groupBoxDM7275
            // 
            this.groupBoxDM7275.Controls.Add(this.groupBoxDM7275Volt);
            resources.ApplyResources(this.groupBoxDM7275, "groupBoxDM7275");
            this.groupBoxDM7275.Name = "groupBoxDM7275";
            this.groupBoxDM7275.TabStop = false;
            // 
            // groupBoxDM7275Volt
            // 
            this.groupBoxDM7275Volt.Controls.Add(this.checkBoxDM7275VoltUpper);
            this.groupBoxDM7275Volt.Controls.Add(this.textBoxDM7275VoltUpper);
            this.groupBoxDM7275Volt.Controls.Add(this.label11);
            this.groupBoxDM7275Volt.Controls.Add(this.checkBoxDM7275VoltLower);
            this.groupBoxDM7275Volt.Controls.Add(this.textBoxDM7275VoltLower);
            this.groupBoxDM7275Volt.Controls.Add(this.label12);
            resources.ApplyResources(this.groupBoxDM7275Volt, "groupBoxDM7275Volt");
            this.groupBoxDM7275Volt.Name = "groupBoxDM7275Volt";
            this.groupBoxDM7275Volt.TabStop = false;
            // 
            // checkBoxDM7275VoltUpper
            // 
            resources.ApplyResources(this.checkBoxDM7275VoltUpper, "checkBoxDM7275VoltUpper");
            this.checkBoxDM7275VoltUpper.Name = "checkBoxDM7275VoltUpper";
            this.checkBoxDM7275VoltUpper.UseVisualStyleBackColor = true;
            this.checkBoxDM7275VoltUpper.CheckedChanged += new System.EventHandler(this.checkBoxDM7275VoltUpper_CheckedChanged);
            // 
            // textBoxDM7275VoltUpper
            // 
            resources.ApplyResources(this.textBoxDM7275VoltUpper, "textBoxDM7275VoltUpper");
            this.textBoxDM7275VoltUpper.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxDM7275VoltUpper.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxDM7275VoltUpper.Name = "textBoxDM7275VoltUpper";
            this.textBoxDM7275VoltUpper.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // checkBoxDM7275VoltLower
            // 
            resources.ApplyResources(this.checkBoxDM7275VoltLower, "checkBoxDM7275VoltLower");
            this.checkBoxDM7275VoltLower.Name = "checkBoxDM7275VoltLower";
            this.checkBoxDM7275VoltLower.UseVisualStyleBackColor = true;
            this.checkBoxDM7275VoltLower.CheckedChanged += new System.EventHandler(this.checkBoxDM7275VoltLower_CheckedChanged);
            // 
            // textBoxDM7275VoltLower
            // 
            resources.ApplyResources(this.textBoxDM7275VoltLower, "textBoxDM7275VoltLower");
            this.textBoxDM7275VoltLower.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxDM7275VoltLower.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxDM7275VoltLower.Name = "textBoxDM7275VoltLower";
            this.textBoxDM7275VoltLower.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // groupBoxRM3545
            // 
            this.groupBoxRM3545.Controls.Add(this.groupBoxRM3545Resi);
            resources.ApplyResources(this.groupBoxRM3545, "groupBoxRM3545");
            this.groupBoxRM3545.Name = "groupBoxRM3545";
            this.groupBoxRM3545.TabStop = false;
            // 
            // groupBoxRM3545Resi
            // 
            this.groupBoxRM3545Resi.Controls.Add(this.checkBoxRM3545ResiUpper);
            this.groupBoxRM3545Resi.Controls.Add(this.textBoxRM3545ResiUpper);
            this.groupBoxRM3545Resi.Controls.Add(this.label13);
            this.groupBoxRM3545Resi.Controls.Add(this.checkBoxRM3545ResiLower);
            this.groupBoxRM3545Resi.Controls.Add(this.textBoxRM3545ResiLower);
            this.groupBoxRM3545Resi.Controls.Add(this.label14);
            resources.ApplyResources(this.groupBoxRM3545Resi, "groupBoxRM3545Resi");
            this.groupBoxRM3545Resi.Name = "groupBoxRM3545Resi";
            this.groupBoxRM3545Resi.TabStop = false;
            // 
            // checkBoxRM3545ResiUpper
            // 
            resources.ApplyResources(this.checkBoxRM3545ResiUpper, "checkBoxRM3545ResiUpper");
            this.checkBoxRM3545ResiUpper.Name = "checkBoxRM3545ResiUpper";
            this.checkBoxRM3545ResiUpper.UseVisualStyleBackColor = true;
            this.checkBoxRM3545ResiUpper.CheckedChanged += new System.EventHandler(this.checkBoxRM3545ResiUpper_CheckedChanged);
            // 
            // textBoxRM3545ResiUpper
            // 
            resources.ApplyResources(this.textBoxRM3545ResiUpper, "textBoxRM3545ResiUpper");
            this.textBoxRM3545ResiUpper.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxRM3545ResiUpper.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxRM3545ResiUpper.Name = "textBoxRM3545ResiUpper";
            this.textBoxRM3545ResiUpper.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // checkBoxRM3545ResiLower
            // 
            resources.ApplyResources(this.checkBoxRM3545ResiLower, "checkBoxRM3545ResiLower");
            this.checkBoxRM3545ResiLower.Name = "checkBoxRM3545ResiLower";
            this.checkBoxRM3545ResiLower.UseVisualStyleBackColor = true;
            this.checkBoxRM3545ResiLower.CheckedChanged += new System.EventHandler(this.checkBoxRM3545ResiLower_CheckedChanged);
            // 
            // textBoxRM3545ResiLower
            // 
            resources.ApplyResources(this.textBoxRM3545ResiLower, "textBoxRM3545ResiLower");
            this.textBoxRM3545ResiLower.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxRM3545ResiLower.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxRM3545ResiLower.Name = "textBoxRM3545ResiLower";
            this.textBoxRM3545ResiLower.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // groupBoxRM3542
            // 
            this.groupBoxRM3542.Controls.Add(this.groupBoxRM3542Resi);
            resources.ApplyResources(this.groupBoxRM3542, "groupBoxRM3542");
            this.groupBoxRM3542.Name = "groupBoxRM3542";
            this.groupBoxRM3542.TabStop = false;
            // 
            // groupBoxRM3542Resi
            // 
            this.groupBoxRM3542Resi.Controls.Add(this.checkBoxRM3542ResiUpper);
            this.groupBoxRM3542Resi.Controls.Add(this.textBoxRM3542ResiUpper);
            this.groupBoxRM3542Resi.Controls.Add(this.label15);
            this.groupBoxRM3542Resi.Controls.Add(this.checkBoxRM3542ResiLower);
            this.groupBoxRM3542Resi.Controls.Add(this.textBoxRM3542ResiLower);
            this.groupBoxRM3542Resi.Controls.Add(this.label16);
            resources.ApplyResources(this.groupBoxRM3542Resi, "groupBoxRM3542Resi");
            this.groupBoxRM3542Resi.Name = "groupBoxRM3542Resi";
            this.groupBoxRM3542Resi.TabStop = false;
            // 
            // checkBoxRM3542ResiUpper
            // 
            resources.ApplyResources(this.checkBoxRM3542ResiUpper, "checkBoxRM3542ResiUpper");
            this.checkBoxRM3542ResiUpper.Name = "checkBoxRM3542ResiUpper";
            this.checkBoxRM3542ResiUpper.UseVisualStyleBackColor = true;
            this.checkBoxRM3542ResiUpper.CheckedChanged += new System.EventHandler(this.checkBoxRM3542ResiUpper_CheckedChanged);
            // 
            // textBoxRM3542ResiUpper
            // 
            resources.ApplyResources(this.textBoxRM3542ResiUpper, "textBoxRM3542ResiUpper");
            this.textBoxRM3542ResiUpper.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxRM3542ResiUpper.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxRM3542ResiUpper.Name = "textBoxRM3542ResiUpper";
            this.textBoxRM3542ResiUpper.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // checkBoxRM3542ResiLower
            // 
            resources.ApplyResources(this.checkBoxRM3542ResiLower, "checkBoxRM3542ResiLower");
            this.checkBoxRM3542ResiLower.Name = "checkBoxRM3542ResiLower";
            this.checkBoxRM3542ResiLower.UseVisualStyleBackColor = true;
            this.checkBoxRM3542ResiLower.CheckedChanged += new System.EventHandler(this.checkBoxRM3542ResiLower_CheckedChanged);
            // 
            // textBoxRM3542ResiLower
            // 
            resources.ApplyResources(this.textBoxRM3542ResiLower, "textBoxRM3542ResiLower");
            this.textBoxRM3542ResiLower.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxRM3542ResiLower.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxRM3542ResiLower.Name = "textBoxRM3542ResiLower";
            this.textBoxRM3542ResiLower.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // groupBoxDMM3237
            // 
            this.groupBoxDMM3237.Controls.Add(this.groupBox3237Func);
            resources.ApplyResources(this.groupBoxDMM3237, "groupBoxDMM3237");
            this.groupBoxDMM3237.Name = "groupBoxDMM3237";
            this.groupBoxDMM3237.TabStop = false;
            // 
            // groupBox3237Func
            // 
            this.groupBox3237Func.Controls.Add(this.checkBoxDMM3237FuncUpper);
            this.groupBox3237Func.Controls.Add(this.textBoxDMM3237FuncUpper);
            this.groupBox3237Func.Controls.Add(this.checkBoxDMM3237FuncLower);
            this.groupBox3237Func.Controls.Add(this.textBoxDMM3237FuncLower);
            resources.ApplyResources(this.groupBox3237Func, "groupBox3237Func");
            this.groupBox3237Func.Name = "groupBox3237Func";
            this.groupBox3237Func.TabStop = false;
            // 
            // checkBoxDMM3237FuncUpper
            // 
            resources.ApplyResources(this.checkBoxDMM3237FuncUpper, "checkBoxDMM3237FuncUpper");
            this.checkBoxDMM3237FuncUpper.Name = "checkBoxDMM3237FuncUpper";
            this.checkBoxDMM3237FuncUpper.UseVisualStyleBackColor = true;
            this.checkBoxDMM3237FuncUpper.CheckedChanged += new System.EventHandler(this.checkBoxDMM3237FuncUpper_CheckedChanged);
            // 
            // textBoxDMM3237FuncUpper
            // 
            resources.ApplyResources(this.textBoxDMM3237FuncUpper, "textBoxDMM3237FuncUpper");
            this.textBoxDMM3237FuncUpper.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxDMM3237FuncUpper.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxDMM3237FuncUpper.Name = "textBoxDMM3237FuncUpper";
            this.textBoxDMM3237FuncUpper.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // checkBoxDMM3237FuncLower
            // 
            resources.ApplyResources(this.checkBoxDMM3237FuncLower, "checkBoxDMM3237FuncLower");
            this.checkBoxDMM3237FuncLower.Name = "checkBoxDMM3237FuncLower";
            this.checkBoxDMM3237FuncLower.UseVisualStyleBackColor = true;
            this.checkBoxDMM3237FuncLower.CheckedChanged += new System.EventHandler(this.checkBoxDMM3237FuncLower_CheckedChanged);
            // 
            // textBoxDMM3237FuncLower
            // 
            resources.ApplyResources(this.textBoxDMM3237FuncLower, "textBoxDMM3237FuncLower");
            this.textBoxDMM3237FuncLower.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxDMM3237FuncLower.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxDMM3237FuncLower.Name = "textBoxDMM3237FuncLower";
            this.textBoxDMM3237FuncLower.Type = xe325Appli.TextBoxCustom.TEXTBOXTYPE.NR1;
            // 
            // UCtrl_SetBasicComp
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxDMM3237);
            this.Controls.Add(this.groupBoxRM3542);
            this.Controls.Add(this.groupBoxBT3562);
            this.Controls.Add(this.groupBoxBT4560);
            this.Controls.Add(this.groupBoxIM3590);
            this.Controls.Add(this.groupBoxIM3536);
            this.Controls.Add(this.groupBoxDM7275);
            this.Controls.Add(this.groupBoxRM3545);
            this.Name = "UCtrl_SetBasicComp";
            this.Load += new System.EventHandler(this.UCtrl_SetBasicComp_Load);
            this.VisibleChanged += new System.EventHandler(this.UCtrl_SetBasicComp_VisibleChanged);
            this.groupBoxBT3562.ResumeLayout(false);
            this.groupBoxBT3562Resi.ResumeLayout(false);
            this.groupBoxBT3562Resi.PerformLayout();
            this.groupBoxBT3562Volt.ResumeLayout(false);
            this.groupBoxBT3562Volt.PerformLayout();
            this.groupBoxBT4560.ResumeLayout(false);
            this.groupBoxBT4560P1.ResumeLayout(false);
            this.groupBoxBT4560P1.PerformLayout();
            this.groupBoxBT4560P2.ResumeLayout(false);
            this.groupBoxBT4560P2.PerformLayout();
            this.groupBoxBT4560P3.ResumeLayout(false);
            this.groupBoxBT4560P3.PerformLayout();
            this.groupBoxBT4560P4.ResumeLayout(false);
            this.groupBoxBT4560P4.PerformLayout();
            this.groupBoxIM3590.ResumeLayout(false);
            this.groupBoxIM3590P1.ResumeLayout(false);
            this.groupBoxIM3590P1.PerformLayout();
            this.groupBoxIM3590P2.ResumeLayout(false);
            this.groupBoxIM3590P2.PerformLayout();
            this.groupBoxIM3590P3.ResumeLayout(false);
            this.groupBoxIM3590P3.PerformLayout();
            this.groupBoxIM3590P4.ResumeLayout(false);
            this.groupBoxIM3590P4.PerformLayout();
            this.groupBoxIM3590P5.ResumeLayout(false);
            this.groupBoxIM3590P5.PerformLayout();
            this.groupBoxIM3536.ResumeLayout(false);
            this.groupBoxIM3536P1.ResumeLayout(false);
            this.groupBoxIM3536P1.PerformLayout();
            this.groupBoxIM3536P2.ResumeLayout(false);
            this.groupBoxIM3536P2.PerformLayout();
            this.groupBoxIM3536P3.ResumeLayout(false);
            this.groupBoxIM3536P3.PerformLayout();
            this.groupBoxIM3536P4.ResumeLayout(false);
            this.groupBoxIM3536P4.PerformLayout();
            this.groupBoxDM7275.ResumeLayout(false);
            this.groupBoxDM7275Volt.ResumeLayout(false);
            this.groupBoxDM7275Volt.PerformLayout();
            this.groupBoxRM3545.ResumeLayout(false);
            this.groupBoxRM3545Resi.ResumeLayout(false);
            this.groupBoxRM3545Resi.PerformLayout();
            this.groupBoxRM3542.ResumeLayout(false);
            this.groupBoxRM3542Resi.ResumeLayout(false);
            this.groupBoxRM3542Resi.PerformLayout();
            this.groupBoxDMM3237.ResumeLayout(false);
            this.groupBox3237Func.ResumeLayout(false);
            this.groupBox3237Func.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBoxBT3562;
        private System.Windows.Forms.GroupBox groupBoxBT3562Resi;
        private System.Windows.Forms.CheckBox checkBoxBT3562ResiUpper;
        private TextBoxCustom textBoxBT3562ResiUpper;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxBT3562ResiLower;
        private TextBoxCustom textBoxBT3562ResiLower;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBoxBT3562Volt;
        private System.Windows.Forms.CheckBox checkBoxBT3562VoltUpper;
        private TextBoxCustom textBoxBT3562VoltUpper;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxBT3562VoltLower;
        private TextBoxCustom textBoxBT3562VoltLower;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBoxBT4560;
        private System.Windows.Forms.GroupBox groupBoxBT4560P1;
        private System.Windows.Forms.CheckBox checkBoxBT4560P1Upper;
        private TextBoxCustom textBoxBT4560P1Upper;
        private System.Windows.Forms.CheckBox checkBoxBT4560P1Lower;
        private TextBoxCustom textBoxBT4560P1Lower;
        private System.Windows.Forms.GroupBox groupBoxBT4560P2;
        private System.Windows.Forms.CheckBox checkBoxBT4560P2Upper;
        private TextBoxCustom textBoxBT4560P2Upper;
        private System.Windows.Forms.CheckBox checkBoxBT4560P2Lower;
        private TextBoxCustom textBoxBT4560P2Lower;
        private System.Windows.Forms.GroupBox groupBoxBT4560P3;
        private TextBoxCustom textBoxBT4560P3Upper;
        private System.Windows.Forms.CheckBox checkBoxBT4560P3Upper;
        private System.Windows.Forms.Label label5;
        private TextBoxCustom textBoxBT4560P3Lower;
        private System.Windows.Forms.CheckBox checkBoxBT4560P3Lower;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBoxBT4560P4;
        private System.Windows.Forms.CheckBox checkBoxBT4560P4Upper;
        private TextBoxCustom textBoxBT4560P4Upper;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox checkBoxBT4560P4Lower;
        private TextBoxCustom textBoxBT4560P4Lower;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBoxIM3590;
        private System.Windows.Forms.GroupBox groupBoxIM3590P1;
        private System.Windows.Forms.CheckBox checkBoxIM3590P1Upper;
        private TextBoxCustom textBoxIM3590P1Upper;
        private System.Windows.Forms.CheckBox checkBoxIM3590P1Lower;
        private TextBoxCustom textBoxIM3590P1Lower;
        private System.Windows.Forms.GroupBox groupBoxIM3590P2;
        private System.Windows.Forms.CheckBox checkBoxIM3590P2Upper;
        private TextBoxCustom textBoxIM3590P2Upper;
        private System.Windows.Forms.CheckBox checkBoxIM3590P2Lower;
        private TextBoxCustom textBoxIM3590P2Lower;
        private System.Windows.Forms.GroupBox groupBoxIM3590P3;
        private System.Windows.Forms.CheckBox checkBoxIM3590P3Upper;
        private TextBoxCustom textBoxIM3590P3Upper;
        private System.Windows.Forms.CheckBox checkBoxIM3590P3Lower;
        private TextBoxCustom textBoxIM3590P3Lower;
        private System.Windows.Forms.GroupBox groupBoxIM3590P4;
        private System.Windows.Forms.CheckBox checkBoxIM3590P4Upper;
        private TextBoxCustom textBoxIM3590P4Upper;
        private System.Windows.Forms.CheckBox checkBoxIM3590P4Lower;
        private TextBoxCustom textBoxIM3590P4Lower;
        private System.Windows.Forms.GroupBox groupBoxIM3590P5;
        private System.Windows.Forms.CheckBox checkBoxIM3590P5Upper;
        private TextBoxCustom textBoxIM3590P5Upper;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkBoxIM3590P5Lower;
        private TextBoxCustom textBoxIM3590P5Lower;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBoxIM3536;
        private System.Windows.Forms.GroupBox groupBoxIM3536P1;
        private System.Windows.Forms.CheckBox checkBoxIM3536P1Upper;
        private TextBoxCustom textBoxIM3536P1Upper;
        private System.Windows.Forms.CheckBox checkBoxIM3536P1Lower;
        private TextBoxCustom textBoxIM3536P1Lower;
        private System.Windows.Forms.GroupBox groupBoxIM3536P2;
        private System.Windows.Forms.CheckBox checkBoxIM3536P2Upper;
        private TextBoxCustom textBoxIM3536P2Upper;
        private System.Windows.Forms.CheckBox checkBoxIM3536P2Lower;
        private TextBoxCustom textBoxIM3536P2Lower;
        private System.Windows.Forms.GroupBox groupBoxIM3536P3;
        private System.Windows.Forms.CheckBox checkBoxIM3536P3Upper;
        private TextBoxCustom textBoxIM3536P3Upper;
        private System.Windows.Forms.CheckBox checkBoxIM3536P3Lower;
        private TextBoxCustom textBoxIM3536P3Lower;
        private System.Windows.Forms.GroupBox groupBoxIM3536P4;
        private System.Windows.Forms.CheckBox checkBoxIM3536P4Upper;
        private TextBoxCustom textBoxIM3536P4Upper;
        private System.Windows.Forms.CheckBox checkBoxIM3536P4Lower;
        private TextBoxCustom textBoxIM3536P4Lower;
        private System.Windows.Forms.GroupBox groupBoxDM7275;
        private System.Windows.Forms.GroupBox groupBoxDM7275Volt;
        private System.Windows.Forms.CheckBox checkBoxDM7275VoltUpper;
        private TextBoxCustom textBoxDM7275VoltUpper;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox checkBoxDM7275VoltLower;
        private TextBoxCustom textBoxDM7275VoltLower;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBoxRM3545;
        private System.Windows.Forms.GroupBox groupBoxRM3545Resi;
        private System.Windows.Forms.CheckBox checkBoxRM3545ResiUpper;
        private TextBoxCustom textBoxRM3545ResiUpper;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox checkBoxRM3545ResiLower;
        private TextBoxCustom textBoxRM3545ResiLower;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBoxRM3542;
        private System.Windows.Forms.GroupBox groupBoxRM3542Resi;
        private System.Windows.Forms.CheckBox checkBoxRM3542ResiUpper;
        private TextBoxCustom textBoxRM3542ResiUpper;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox checkBoxRM3542ResiLower;
        private TextBoxCustom textBoxRM3542ResiLower;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBoxDMM3237;
        private System.Windows.Forms.GroupBox groupBox3237Func;
        private System.Windows.Forms.CheckBox checkBoxDMM3237FuncUpper;
        private TextBoxCustom textBoxDMM3237FuncUpper;
        private System.Windows.Forms.CheckBox checkBoxDMM3237FuncLower;
        private TextBoxCustom textBoxDMM3237FuncLower;
    }
}
