/*
 * Builds the application's shared menu bar in code and connects each item to a handler. The items
 * switch between the basic and cole measurement forms, open the settings dialog and the scanner
 * tools, change the UI language, and open the PDF manual, the update check and the version box.
 * The owning form takes the bar from the MenuStrip property. The handlers that open the settings
 * dialog or a tool dialog first stop the external-trigger detection of the hosting Form_Basic and
 * restart it after the dialog closes. Enable switches some items off and records the opposite
 * state in SetNotSave.Default.MeasStart.
 */
using System;
using System.IO;
using System.Windows.Forms;
using xe325Appli.Properties;

namespace xe325Appli
{
    /// <summary>
    /// 汎用アプリケーション－メニューストリップ設定
    /// </summary>
    internal class CommonMenuStrip
    {
        /// <summary>
        /// The constructor creates this before Initialise runs, because Initialise adds every
        /// top-level item to it.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem measMenuItem;
        /// <summary>
        /// Unlike the other items, basicMenuItem and coleMenuItem are public, so code outside this
        /// class can reach them directly.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem basicMenuItem;
        public System.Windows.Forms.ToolStripMenuItem coleMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolMenuItem;                // * / @20181024 ツールメニュー追加
        private System.Windows.Forms.ToolStripMenuItem scannerInfoMenuItem;         // * / @20181106 スキャナーエリアプリファイル生成機能追加
        private System.Windows.Forms.ToolStripMenuItem relayCheckMenuItem;          // * / @20181024 リレー制御追加
        private System.Windows.Forms.ToolStripMenuItem manualChannelMenuItem;       // * / @20181119 手動スキャナー制御
        private System.Windows.Forms.ToolStripMenuItem langMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jpnMenuItem;                 // * / 20170602 日本語
        private System.Windows.Forms.ToolStripMenuItem engMenuItem;                 // * / 20170602 英語
        private System.Windows.Forms.ToolStripMenuItem chnMenuItem;                 // * / @20181024 中国語（簡体）
        private System.Windows.Forms.ToolStripMenuItem korMenuItem;                 // * / @20181024 韓国語
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manMenuItem;                 // * / @20180823 PDFマニュアル
        private System.Windows.Forms.ToolStripMenuItem updMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verMenuItem;

        /// <summary>
        /// アプリで使用するメニューストリップ初期化
        /// </summary>
        public CommonMenuStrip()
        {
            // CommonMenuStrip初期化
            menuStrip = new System.Windows.Forms.MenuStrip();
            // The whole menu is built here at once. The item texts come from the resources under
            // the thread's UI culture at this moment, so that culture must already be set
            // (FormCommon.Initialise does this) for the texts to follow the chosen language.
            Initialise();
        }

        /// <summary>
        /// アプリで使用するメニューストリップ取得
        /// </summary>
        /// <returns></returns>
        public System.Windows.Forms.MenuStrip MenuStrip
        {
            get { return menuStrip; }
        }

        /// <summary>
        /// メニューストリップ初期化
        /// </summary>
        private void Initialise()
        {
            // Layout is suspended while all items are added and resumed once at the end, so the
            // strip is laid out once rather than after each addition.
            menuStrip.SuspendLayout();

            //
            // ファイル(fileToolStripMenuItem1)
            // 
            fileMenuItem = new System.Windows.Forms.ToolStripMenuItem("file");
            // The "(&F)" suffix makes F the Alt-key access letter. Every item below follows the
            // same pattern with its own letter.
            fileMenuItem.Text = Properties.Resources.MenuStripFile + "(&F)";
            menuStrip.Items.Add(fileMenuItem);

            // 
            // 終了(exitToolStripMenuItem)
            // 
            exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exitMenuItem.Text = Properties.Resources.MenuStripExit + "(&X)";
            exitMenuItem.Click += new System.EventHandler(exit_Click);
            // Alt+F4 is bound to the same Exit handler, so the shortcut also closes through
            // CloseForm in the application context.
            exitMenuItem.ShortcutKeys = Keys.Alt | Keys.F4;
            fileMenuItem.DropDownItems.Add(exitMenuItem);

            // 
            // 測定(measToolStripMenuItem)
            // 
            measMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            measMenuItem.Text = Properties.Resources.MenuStripMeas + "(&M)";
            menuStrip.Items.Add(measMenuItem);

            // 
            // 基本モード(basicToolStripMenuItem)
            // 
            basicMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            basicMenuItem.Text = Properties.Resources.MenuStripBasic + "(&B)";
            basicMenuItem.Click += new System.EventHandler(basic_Click);
            measMenuItem.DropDownItems.Add(basicMenuItem);

            // 
            // コールモード(coleToolStripMenuItem)
            // 
            coleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            coleMenuItem.Text = Properties.Resources.MenuStripCole + "(&C)";
            coleMenuItem.Click += new System.EventHandler(cole_Click);

            measMenuItem.DropDownItems.Add(coleMenuItem);

            // 
            // 設定(setToolStripMenuItem)
            // 
            setMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            setMenuItem.Text = Properties.Resources.MenuStripSet + "(&S)";
            setMenuItem.Click += new System.EventHandler(set_Click);
            menuStrip.Items.Add(setMenuItem);

            // @20181024 en toolsMenuItem
            toolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            // The Tool menu has no click handler of its own. It only opens the drop-down that
            // holds scanner info, relay check and manual channel.
            toolMenuItem.Text = Properties.Resources.MenuStripTool + "(&T)";
            menuStrip.Items.Add(toolMenuItem);

            // 
            // スキャナエリア設定(scannerInfoMenuItem)
            //
            scannerInfoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            scannerInfoMenuItem.Text = Properties.Resources.MenuStripScannerInfo + "(&I)";
            scannerInfoMenuItem.Click += new System.EventHandler(scannerInfo_Click);
            toolMenuItem.DropDownItems.Add(scannerInfoMenuItem);

            // 
            // リレー制御(relayToolStripMenuItem)
            // 
            relayCheckMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            relayCheckMenuItem.Text = Properties.Resources.MenuStripRelayCheck + "(&C)";
            relayCheckMenuItem.Click += new System.EventHandler(relayCheck_Click);
            toolMenuItem.DropDownItems.Add(relayCheckMenuItem);

            // 
            // 手動スキャナー制御(manualChannelMenuItem)
            //
            manualChannelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            manualChannelMenuItem.Text = Properties.Resources.MenuStripManualChannel + "(&M)";
            manualChannelMenuItem.Click += new System.EventHandler(manualChannel_Click);
            toolMenuItem.DropDownItems.Add(manualChannelMenuItem);

            // 
            // 言語(langToolStripMenuItem)
            // 
            langMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            langMenuItem.Text = Properties.Resources.MenuStripLanguage + "(&L)";
            menuStrip.Items.Add(langMenuItem);

            // 
            // 日本語(jpnToolStripMenuItem)
            //
            jpnMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            // The language names are fixed literals, not resources, so each language appears in
            // its own script whatever the current UI language is.
            jpnMenuItem.Text = "日本語(&J)";
            jpnMenuItem.Click += new System.EventHandler(this.jpn_Click);

            langMenuItem.DropDownItems.Add(jpnMenuItem);
            // The check mark shows the language the running session uses (SetNotSave), not the
            // saved choice. No click handler changes a check mark, so after a click the mark stays
            // on the running language.
            if (SetNotSave.Default.Language == "ja-JP")
            {
                jpnMenuItem.CheckState = CheckState.Checked;
            }

            // 
            // 英語(engToolStripMenuItem)
            //
            engMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            engMenuItem.Text = "English(&E)";
            engMenuItem.Click += new System.EventHandler(this.eng_Click);

            langMenuItem.DropDownItems.Add(engMenuItem);
            if (SetNotSave.Default.Language == "en-US")
            {
                engMenuItem.CheckState = CheckState.Checked;
            }

            // 
            // 中国語（簡体）(chnToolStripMenuItem)
            //
            chnMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            chnMenuItem.Text = "简体中文(&C)";
            chnMenuItem.Click += new System.EventHandler(this.chn_Click);

            langMenuItem.DropDownItems.Add(chnMenuItem);
            if (SetNotSave.Default.Language == "zh-CN")
            {
                chnMenuItem.CheckState = CheckState.Checked;
            }

            // 
            // 韓国語(korToolStripMenuItem)
            //
            korMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            korMenuItem.Text = "한국어(&K)";
            korMenuItem.Click += new System.EventHandler(this.kor_Click);

            langMenuItem.DropDownItems.Add(korMenuItem);
            if (SetNotSave.Default.Language == "ko-KR")
            {
                korMenuItem.CheckState = CheckState.Checked;
            }

            // 
            // ヘルプ(helpToolStripMenuItem2)
            // 
            helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            helpMenuItem.Text = Properties.Resources.MenuStripHelp + "(&H)";
            menuStrip.Items.Add(helpMenuItem);

            // 
            // PDFマニュアル(manToolStripMenuItem)
            // 
            manMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            manMenuItem.Text = Properties.Resources.MenuStripPdfManual + "(&M)";
            manMenuItem.Click += new System.EventHandler(man_Click);
            // F1 opens the manual through the same handler as the menu item.
            manMenuItem.ShortcutKeys = Keys.F1;
            helpMenuItem.DropDownItems.Add(manMenuItem);

            // 
            // 更新(updToolStripMenuItem)
            // 
            updMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            updMenuItem.Text = Properties.Resources.MenuStripUpdate + "(&K)";
            // Enable can disable this item, unlike the manual and version items beside it.
            updMenuItem.Click += new System.EventHandler(upd_Click);
            helpMenuItem.DropDownItems.Add(updMenuItem);

            // 
            // バージョン情報(verToolStripMenuItem)
            // 
            verMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            verMenuItem.Text = Properties.Resources.MenuStripVersion + "(&A)";
            verMenuItem.Click += new System.EventHandler(ver_Click);
            helpMenuItem.DropDownItems.Add(verMenuItem);

            // ResumeLayout(false) skips the pending layout, and PerformLayout then runs it once
            // explicitly.
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
        }

        /// <summary>
        /// メニューストリップ有効/無効設定
        /// </summary>
        /// <param name="flag"></param>
        public void Enable(bool flag)
        {
            // MeasStart is the inverse of flag: Enable(false) marks a measurement as started, and
            // Enable(true) clears it.
            SetNotSave.Default.MeasStart = flag ? false : true;
            // Only File, Measure, relay check and update are switched. Settings, the scanner-info
            // and manual-channel tools, Language and the other Help items stay enabled whatever
            // flag is.
            fileMenuItem.Enabled = flag;
            measMenuItem.Enabled = flag;
            relayCheckMenuItem.Enabled = flag;
            updMenuItem.Enabled = flag;
        }

        /// <summary>
        /// トリガIN検出タスク停止
        /// </summary>
        private void Menu_ExtTrigCheckStop()
        {
            // The strip's Parent is the form it was added to. When that form is not a Form_Basic,
            // for example the cole form, the cast yields null and nothing is stopped.
            Form_Basic baseForm = MenuStrip.Parent as Form_Basic;
            if (baseForm != null)
            {
                baseForm.ExtTrigCheckStop();
            }
        }

        /// <summary>
        /// トリガIN検出タスク開始
        /// </summary>
        private void Menu_ExtTrigCheckStart()
        {
            // This mirrors Menu_ExtTrigCheckStop, and each dialog handler calls the two as a pair
            // around ShowDialog.
            Form_Basic baseForm = MenuStrip.Parent as Form_Basic;
            if (baseForm != null)
            {
                baseForm.ExtTrigCheckStart();
            }
        }

        /// <summary>
        /// 終了ボタン押下時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exit_Click(object sender, EventArgs e)
        {
            // 画面閉じる
            Program.AppliMainFormContext.CloseForm();
        }

        /// <summary>
        /// 基本モード選択時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void basic_Click(object sender, EventArgs e)
        {
            // Choosing the mode that is already shown does nothing, so the current form is not
            // rebuilt and the settings are not applied again.
            if (Settings.Default.FormStartName == "Form_Basic")
            {
                return;
            }
            Program.AppliMainFormContext.ChangeForm("Form_Basic");
            Program.AppliMainFormContext.ChangeSettings();  // 2017.04.24 ChangeFormで画面設定されてから、_settingSaveを設定するように循環参照変更                    
        }

        /// <summary>
        /// コールモード選択時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cole_Click(object sender, EventArgs e)
        {
            // This is the same guard as in basic_Click, for the cole form.
            if (Settings.Default.FormStartName == "Form_Cole")
            {
                return;
            }
            Program.AppliMainFormContext.ChangeForm("Form_Cole");
            Program.AppliMainFormContext.ChangeSettings();  // 2017.04.24 ChangeFormで画面設定されてから、_settingSaveを設定するように循環参照変更
        }


        /// <summary>
        /// 設定時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void set_Click(object sender, EventArgs e)
        {
            // Trigger detection is stopped before the modal dialog and restarted after it, whether
            // the dialog ends with OK or not.
            Menu_ExtTrigCheckStop();
            Form_Set form = new Form_Set() { StartPosition = FormStartPosition.CenterParent };
            // Only an OK result passes the new settings to ChangeSettings. Any other result skips
            // that call.
            if (form.ShowDialog() == DialogResult.OK)
            {
                // 2017.04.24 設定保存は「取消」以外
                Program.AppliMainFormContext.ChangeSettings();
            }
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so each
            // handler disposes its dialog itself.
            form.Dispose();
            Menu_ExtTrigCheckStart();
        }

        /// <summary>
        /// スキャナエリア設定時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scannerInfo_Click(object sender, EventArgs e)
        {
            // Pauses trigger detection, like relay check and manual channel: the dialog opens its
            // own scanner connection.
            Menu_ExtTrigCheckStop();
            Form_ScannerInfo form = new Form_ScannerInfo() { StartPosition = FormStartPosition.CenterParent };
            form.ShowDialog();
            form.Dispose();
            Menu_ExtTrigCheckStart();
        }

        /// <summary>
        /// リレー制御時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void relayCheck_Click(object sender, EventArgs e)
        {
            Menu_ExtTrigCheckStop();
            Form_RelayCheck form = new Form_RelayCheck { StartPosition = FormStartPosition.CenterParent };
            form.ShowDialog();
            form.Dispose();
            Menu_ExtTrigCheckStart();
        }

        /// <summary>
        /// 手動スキャナー制御時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void manualChannel_Click(object sender, EventArgs e)
        {
            Menu_ExtTrigCheckStop();
            Form_ManualChannel form = new Form_ManualChannel { StartPosition = FormStartPosition.CenterParent };
            form.ShowDialog();
            form.Dispose();
            Menu_ExtTrigCheckStart();
        }

        /// <summary>
        /// 日本語選択時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jpn_Click(object sender, EventArgs e)
        {
            // The choice is saved at once, but the running session keeps its language in
            // SetNotSave.Default.Language. The message appears only when the choice differs from
            // that running language, so choosing the running language shows nothing.
            Settings.Default.Language = "ja-JP";
            Settings.Default.Save();
            if (SetNotSave.Default.Language != "ja-JP")
            {
                MessageBox.Show(Properties.Resources.MsgLangChange, Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 英語選択時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void eng_Click(object sender, EventArgs e)
        {
            // This follows the same pattern as jpn_Click, for en-US.
            Settings.Default.Language = "en-US";
            Settings.Default.Save();
            if (SetNotSave.Default.Language != "en-US")
            {
                MessageBox.Show(Properties.Resources.MsgLangChange, Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 中国語（簡体）選択時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chn_Click(object sender, EventArgs e)
        {
            // This follows the same pattern as jpn_Click, for zh-CN.
            Settings.Default.Language = "zh-CN";
            Settings.Default.Save();
            if (SetNotSave.Default.Language != "zh-CN")
            {
                MessageBox.Show(Properties.Resources.MsgLangChange, Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 韓国語選択時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kor_Click(object sender, EventArgs e)
        {
            // This follows the same pattern as jpn_Click, for ko-KR.
            Settings.Default.Language = "ko-KR";
            Settings.Default.Save();
            if (SetNotSave.Default.Language != "ko-KR")
            {
                MessageBox.Show(Properties.Resources.MsgLangChange, Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// PDFマニュアル選択時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void man_Click(object sender, EventArgs e)
        {
            string pdfManualName = null;
            // Only ja-JP gets the Japanese manual. en-US and every other language, including zh-CN
            // and ko-KR, get the English file.
            if (SetNotSave.Default.Language == "ja-JP")
            {
                pdfManualName = Path.Combine(Application.StartupPath, "Resources", "SW1001appli_UsersManual_Jpn.pdf");
            }
            else if (SetNotSave.Default.Language == "en-US")
            {
                pdfManualName = Path.Combine(Application.StartupPath, "Resources", "SW1001appli_UsersManual_Eng.pdf");
            }
            else
            {
                pdfManualName = Path.Combine(Application.StartupPath, "Resources", "SW1001appli_UsersManual_Eng.pdf");
            }

            // The manual lies in the Resources folder beside the program.
            if (System.IO.File.Exists(pdfManualName))
            {
                System.Diagnostics.Process.Start(pdfManualName);
            }
            else
            {
                // When the file is missing, an error box is shown and no process is started.
                MessageBox.Show(Properties.Resources.MsgPdfManualExistError, Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 更新選択時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void upd_Click(object sender, EventArgs e)
        {
            Update update = new Update();
            // This passes true, where the startup check in FormCommon.UpdateCheck passes false.
            // The menu runs the check without looking at the automatic-check setting.
            update.Execution(true);
        }

        /// <summary>
        /// バージョン情報選択時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ver_Click(object sender, EventArgs e)
        {
            // Unlike the tool dialogs, the version box has no trigger stop and start around it.
            Form_Version form = new Form_Version { StartPosition = FormStartPosition.CenterParent };
            form.ShowDialog();
            form.Dispose();
        }
    }
}
