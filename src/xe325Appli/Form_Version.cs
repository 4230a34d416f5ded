/*
 * About box that shows the product version and a trial-version caption, in Japanese when the
 * stored language is ja-JP and in English otherwise; OK only closes it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace xe325Appli
{
    public class Form_Version : Form_Master
    {
        private IContainer components;
        private PictureBox pictureBox1;
        private Label label3;
        private Label label2;
        private Label LblAppliName;
        private Button BtnOk;
        private Label label1;

        public Form_Version()
        {
            //--------------
            // Initialisation
            //--------------
            FormCommon.Initialise();
            InitializeComponent();
            String version = Application.ProductVersion;
            label2.Text = "Version " + version;

            // Only the exact string ja-JP selects the Japanese caption; any other value, including
            // empty, gives English.
            if (Properties.SetNotSave.Default.Language == "ja-JP")
            {
                label1.Text = "評価版";
            }
            else
            {
                label1.Text = "Trial Version";
            }
        }

        // OK button
        private void BtnOk_Click(object sender, EventArgs e)
        {
            Close();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form_Version));
            label3 = new Label();
            label2 = new Label();
            LblAppliName = new Label();
            BtnOk = new Button();
            pictureBox1 = new PictureBox();
            label1 = new Label();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();

            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";

            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";

            resources.ApplyResources(LblAppliName, "LblAppliName");
            LblAppliName.Name = "LblAppliName";

            resources.ApplyResources(BtnOk, "BtnOk");
            BtnOk.Name = "BtnOk";
            BtnOk.UseVisualStyleBackColor = true;
            BtnOk.Click += new EventHandler(BtnOk_Click);

            pictureBox1.Image = Properties.Resources.BRILAVEL_LOGO_15mm_RGB;
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;

            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";

            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(BtnOk);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(LblAppliName);
            Controls.Add(pictureBox1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form_Version";
            ShowInTaskbar = false;
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
