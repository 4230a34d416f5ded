namespace xe325Appli
{
    partial class Form_Mode
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Mode));
            this.buttonBasic = new System.Windows.Forms.Button();
            this.buttonCole = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonBasic
            // 
            resources.ApplyResources(this.buttonBasic, "buttonBasic");
            this.buttonBasic.Name = "buttonBasic";
            this.buttonBasic.UseVisualStyleBackColor = true;
            this.buttonBasic.Click += new System.EventHandler(this.buttonBasic_Click);
            // 
            // buttonCole
            // 
            resources.ApplyResources(this.buttonCole, "buttonCole");
            this.buttonCole.Name = "buttonCole";
            this.buttonCole.UseVisualStyleBackColor = true;
            this.buttonCole.Click += new System.EventHandler(this.buttonCole_Click);
            // 
            // Form_Mode
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonBasic);
            this.Controls.Add(this.buttonCole);
            this.Name = "Form_Mode";
            this.Load += new System.EventHandler(this.Form_Mode_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonBasic;
        private System.Windows.Forms.Button buttonCole;
    }
}
