/*
 * On load, this form sets its icon, puts the application name in front of its title, and fixes its
 * border so the window cannot be resized or maximised.
 */
using System;
using System.Windows.Forms;
using xe325Appli.Properties;

namespace xe325Appli
{
    /// <summary>
    /// 汎用アプリケーションーマスターフォーム
    /// </summary>
    public partial class Form_Master : Form
    {
        public Form_Master()
        {
            InitializeComponent();
        }

        private void Form_Master_Load(object sender, EventArgs e)
        {
            // アイコンファイル設定
            this.Icon = Resources.SW1001;

            // フォームタイトル設定
            this.Text = Properties.Resources.StrAppName + " - " + this.Text;
            
            // フォームサイズ固定・最大化を無効化
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;            
        }
    }
}
