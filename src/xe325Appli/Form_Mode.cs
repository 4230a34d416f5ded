/*
 * Offers a choice between the basic and Cole-Cole measurement screens. The constructor runs the
 * common setup, builds the designer controls, adds the shared menu strip and sets the button
 * captions. Each button asks the application context to switch to the form of that name and then
 * calls ChangeSettings.
 */
using System;
using System.Windows.Forms;

namespace xe325Appli
{
    /// <summary>
    /// モード選択画面
    /// </summary>
    public partial class Form_Mode : Form_Master
    {
        /// <summary>
        /// メニューストリップ
        /// </summary>
        CommonMenuStrip cms;

        public Form_Mode()
        {
            FormCommon.Initialise();                    // Form呼び出し時の共通処理
            this.InitializeComponent();

            //--------------------------------------------
            // メニューストリップ作成
            //--------------------------------------------
            this.cms = new CommonMenuStrip();
            this.Controls.Add(this.cms.MenuStrip);

            // The captions come from resources rather than designer text, so a later DispRefresh
            // call reads them again.
            DispRefresh();
        }

        /// <summary>
        /// 画面更新
        /// </summary>
        public void DispRefresh()
        {
            buttonBasic.Text = Properties.Resources.MenuStripBasic;
            buttonCole.Text = Properties.Resources.MenuStripCole;
        }

        /// <summary>
        /// ロードイベント
        /// </summary>
        private void Form_Mode_Load(object sender, EventArgs e)
        {
            // スタートメニュー位置
            this.DesktopLocation = Properties.Settings.Default.FormStartDesktopLocation;

            // 表示位置のチェック
            Program.AppliMainFormContext.CheckDispPosition(DesktopLocation.X, DesktopLocation.Y);
        }

        // 基本測定
        private void buttonBasic_Click(object sender, EventArgs e)
        {
            // The form is switched before ChangeSettings is called; the Cole-Cole button keeps the
            // same order.
            Program.AppliMainFormContext.ChangeForm("Form_Basic");
            Program.AppliMainFormContext.ChangeSettings();
        }

        // Cole-Cole測定
        private void buttonCole_Click(object sender, EventArgs e)
        {
            Program.AppliMainFormContext.ChangeForm("Form_Cole");
            Program.AppliMainFormContext.ChangeSettings();
        }
    }
}
