namespace xe325Appli
{
    partial class Form_Excel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Excel));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonExcel = new System.Windows.Forms.Button();
            this.groupBoxExcel = new System.Windows.Forms.GroupBox();
            this.radioButtonFile = new System.Windows.Forms.RadioButton();
            this.radioButtonNewFile = new System.Windows.Forms.RadioButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.groupBoxExcel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonStart
            // 
            resources.ApplyResources(this.buttonStart, "buttonStart");
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonExcel
            // 
            resources.ApplyResources(this.buttonExcel, "buttonExcel");
            this.buttonExcel.Name = "buttonExcel";
            this.buttonExcel.UseVisualStyleBackColor = true;
            this.buttonExcel.Click += new System.EventHandler(this.buttonExcel_Click);
            // 
            // groupBoxExcel
            // 
            this.groupBoxExcel.Controls.Add(this.radioButtonFile);
            this.groupBoxExcel.Controls.Add(this.buttonExcel);
            this.groupBoxExcel.Controls.Add(this.radioButtonNewFile);
            resources.ApplyResources(this.groupBoxExcel, "groupBoxExcel");
            this.groupBoxExcel.Name = "groupBoxExcel";
            this.groupBoxExcel.TabStop = false;
            // 
            // radioButtonFile
            // 
            resources.ApplyResources(this.radioButtonFile, "radioButtonFile");
            this.radioButtonFile.Name = "radioButtonFile";
            this.radioButtonFile.UseVisualStyleBackColor = true;
            // 
            // radioButtonNewFile
            // 
            resources.ApplyResources(this.radioButtonNewFile, "radioButtonNewFile");
            this.radioButtonNewFile.Checked = true;
            this.radioButtonNewFile.Name = "radioButtonNewFile";
            this.radioButtonNewFile.TabStop = true;
            this.radioButtonNewFile.UseVisualStyleBackColor = true;
            // 
            // Form_Excel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxExcel);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Excel";
            this.ShowInTaskbar = false;
            this.groupBoxExcel.ResumeLayout(false);
            this.groupBoxExcel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonExcel;
        private System.Windows.Forms.GroupBox groupBoxExcel;
        private System.Windows.Forms.RadioButton radioButtonFile;
        private System.Windows.Forms.RadioButton radioButtonNewFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
