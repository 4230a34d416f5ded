/*
 * Application context that first prepares the saved settings and then owns the three main forms,
 * making one of them the WinForms MainForm. While the IsUpgrade setting is false, the constructor
 * takes over the previous version's settings and resets them when that version is too old. It then
 * picks the language from Languages\lang.txt, creates any missing save folders, and saves
 * IsUpgrade as true. Every start then checks SetColeAxisWidth and opens either the mode screen or
 * the form named in FormStartName. ChangeForm and ChangeSettings decide which form to act on from
 * FormStartName, which SetMainForm keeps in step with MainForm.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace xe325Appli
{
    class AppContext : ApplicationContext
    {

        /// <summary>
        /// Settings whose stored version CompareVersion reports as OLD or ERROR against this value
        /// are reset to defaults.
        /// </summary>
        public const string DEF_VALID_VER_NUM = "0.07.0.0";

		/// <summary>
		/// Each form is created once in the constructor and reused; switching screens only shows
		/// and hides them.
		/// </summary>
		public Form_Mode form_mode;
		public Form_Basic form_basic;
		public Form_Cole form_cole;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AppContext()
        {
            //最初の起動
            if (Properties.Settings.Default.IsUpgrade == false)
            {
                // settings のバージョンチェック
                Properties.Settings.Default.Upgrade();

                //不正な設定バージョンだったらデフォルトのまま起動
                if (IsValidSettingVersion(Properties.Settings.Default.AppVersion, DEF_VALID_VER_NUM) == false)
                {
                    // Reset returns every setting to its default, including language and save
                    // folders, and the steps below then fill those in again.
                    Properties.Settings.Default.Reset();
                }

                // The current version is stored, so the next upgrade compares against this one.
                Properties.Settings.Default.AppVersion = Application.ProductVersion;

                //文字列ファイルがあるかチェック
                string langDir = Application.StartupPath + @"\Languages";
                string startupLangPath = langDir + @"\lang.txt";
                // The text read from lang.txt chooses the culture; any value other than the four
                // named, including an unreadable result, falls to default and gives en-US.
                if (File.Exists(startupLangPath))
                {
                    CsvReader startLang = new CsvReader();
                    string strFileCountry = startLang.ReadLineRandom(startupLangPath);
                    switch (strFileCountry)
                    {
                        default:
                        case "English":
                            Properties.Settings.Default.Language = "en-US";
                            break;
                        case "Japanese":
                            Properties.Settings.Default.Language = "ja-JP";
                            break;
                        case "Chinese":
                            Properties.Settings.Default.Language = "zh-CN";
                            break;
                        case "Korean":
                            Properties.Settings.Default.Language = "ko-KR";
                            break;
                    }
                }
                else
                {
                    //ファイルなければEnglish
                    Properties.Settings.Default.Language = "en-US";
                }

                //保存先を初期化
                if (Directory.Exists(Properties.Settings.Default.SetBasicSaveDirectory) == false)
                {
                    // A folder is replaced only when it no longer exists, so a folder the user
                    // chose that still exists is kept after an upgrade.
                    InitSaveDirectory();
                }
                if (Directory.Exists(Properties.Settings.Default.SetColeSaveDirectory) == false)
                {
                    InitSaveDirectory(true);
                }

                // The flag is set and saved only after all the steps above, so an exception before
                // this point leaves IsUpgrade false on disk and the whole block runs again at the
                // next start.
                Properties.Settings.Default.IsUpgrade = true;

                Properties.Settings.Default.Save();
            }

            //不正な値のときデフォルト値として1を代入
            double dValue;
            // A value below 1, such as "0.5", becomes "1"; a string that TryParse rejects is left
            // unchanged.
            if (StringExtensions.TryParse.StringToValue(Properties.Settings.Default.SetColeAxisWidth, out dValue))
            {
                if (dValue < 1)
                {
                    Properties.Settings.Default.SetColeAxisWidth = "1";
                    Properties.Settings.Default.Save();
                }
            }

            //言語を反映させる
            Properties.SetNotSave.Default.Language = Properties.Settings.Default.Language;


            // The forms must exist before SetMainForm is called, because it assigns and refreshes
            // these fields.
            form_mode = new Form_Mode();    //モード選択画面
            form_basic = new Form_Basic();  //基本測定画面
            form_cole = new Form_Cole();    //Cole-Cole測定画面

            // When SetGeneralMode is true, the mode screen always opens; otherwise the form last
            // stored in FormStartName opens again.
            if (Properties.Settings.Default.SetGeneralMode)
            {
                //デフォルトで立ち上がる画面
                SetMainForm("Form_Mode");
            }
            else
            {
                //拡張モードで設定した画面で立ち上がる
                SetMainForm(Properties.Settings.Default.FormStartName);
            }
        }

        /// <summary>
        /// Returns false only for OLD or ERROR, so any other result of CompareVersion counts as a
        /// valid version.
        /// </summary>
        public bool IsValidSettingVersion(string strChkVer, string strValidVer)
        {
            bool bValid = true;
            CommonTools.Tools.COMP_VER eComp = CommonTools.Tools.CompareVersion(strChkVer, strValidVer);

            if (eComp == CommonTools.Tools.COMP_VER.OLD ||
                eComp == CommonTools.Tools.COMP_VER.ERROR)
            {
                bValid = false;
            }
            return bValid;
        }

        /// <summary>
        /// 保存先初期化
        /// </summary>
        /// <param name="ColeDir"></param>
        public void InitSaveDirectory(bool ColeDir = false)
        {
            // The check is a substring test on the startup path: a path containing the Program
            // Files folder saves under a fixed subfolder of LocalApplicationData, and any other
            // install saves under "<startup folder>\Data".
            string strDir = Application.StartupPath;
            string strPGfiles = System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            string strSaveDir;

            if (strDir.Contains(strPGfiles))
            {
                //"C:\Users\xxxx\AppData\Local\BRILAVEL\SW1001"
                strSaveDir = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                strSaveDir += @"\HIOKI\SW1001";
            }
            else
            {
                strSaveDir = strDir + @"\Data";
            }

            //ディレクトリがなければ作る
            if (Directory.Exists(strSaveDir) == false)
            {
                // CreateDirectory also creates missing parent folders; its exceptions are not
                // caught here and reach the caller, which may be the constructor.
                Directory.CreateDirectory(strSaveDir);
            }


            //保存先を設定ファイルに保存
            if (ColeDir)
            {
                // ColeDir only selects which setting gets the path; both settings receive the same
                // folder when both are set up in one run.
                Properties.Settings.Default.SetColeSaveDirectory = strSaveDir;
            }
            else
            {
                Properties.Settings.Default.SetBasicSaveDirectory = strSaveDir;
            }

            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// メインフォームにセットする
        /// </summary>
        /// <param name="form_name">起動時に呼ばれているフォーム名</param>
        void SetMainForm(string form_name)
        {
            Form newForm;

            //立ち上げるフォーム
            switch (form_name)
            {
                // An unknown name falls back to the mode form, but the unknown name itself is
                // still saved to FormStartName below.
                default:
                case "Form_Mode":
                    newForm = form_mode;
                    break;
                case "Form_Basic":
                    newForm = form_basic;
                    break;
                case "Form_Cole":
                    newForm = form_cole;
                    break;
            }

            // The form held in MainForm is the one whose closing ends the ApplicationContext
            // message loop; the previous form loses that role here.
            MainForm = newForm;

            Properties.Settings.Default.FormStartName = form_name;
            Properties.Settings.Default.Save();

            //Settings変更のフラグを有効にしておく
            Properties.SetNotSave.Default.SetFlagDispRefresh = true;

            //画面更新
            switch (form_name)
            {
                // The mode form is not refreshed on a switch; only the two measurement forms are.
                case "Form_Basic":
                    form_basic.DispRefresh();
                    break;
                case "Form_Cole":
                    form_cole.DispRefresh();
                    break;
                default:
                    break;
            }


        }

		/// <summary>
		/// フォーム変更
		/// 表示を行うのは、Form基本クラスのOnClosedで行っている
		/// </summary>
		/// <param name="form_name"></param>
		public void ChangeForm(string form_name)
        {
            //現在表示しているフォーム
            Form currentForm = MainForm;

            //同じフォームが呼ばれても何もしない
            if (Properties.Settings.Default.FormStartName == form_name)
            {
                // The check uses the saved FormStartName rather than MainForm, so that setting
                // must match the form actually shown.
                return;
            }

            //モード選択から基本測定モードへ移る場合、
            //設定→拡張として基本測定を立ち上げたい場合
            //モード選択画面の位置を保存しておく
            if (Properties.Settings.Default.FormStartName == "Form_Mode")
            {
                // The mode screen's position is saved before leaving it; CloseForm writes the same
                // setting when the application closes.
                Properties.Settings.Default.FormStartDesktopLocation = MainForm.DesktopLocation;
                Properties.Settings.Default.Save();
            }

            //メインフォームにセット
            SetMainForm(form_name);

            //呼ばれたフォームを表示してCurrentFormから切替え
            MainForm.Show();
            //中央に表示
            int newLocX = (currentForm.DesktopLocation.X + (currentForm.Width - MainForm.Width) / 2);
            // The new form is centred on the old one: old at (100,100) sized 800x600 and new sized
            // 400x300 gives X = 100 + (800-400)/2 = 300 and Y = 100 + (600-300)/2 = 250; a larger
            // new form gives a negative offset.
            int newLocY = (currentForm.DesktopLocation.Y + (currentForm.Height - MainForm.Height) / 2);

            MainForm.DesktopLocation = new System.Drawing.Point(newLocX, newLocY);

            //表示位置確認
            CheckDispPosition(newLocX, newLocY);

            // The old form is hidden only after the new one is shown and placed, and it stays
            // alive for later reuse.
            currentForm.Hide();
        }

        /// <summary>
        /// 表示位置チェック
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void CheckDispPosition(int x, int y)
        {

            // The working area comes from the screen that Screen.GetWorkingArea picks for
            // MainForm. Example: left 0, width 1920 and a form 400 wide give formMaxLeft 1520, so
            // x 1700 becomes 1520 and x -50 becomes 0.
            int activScreenWidth = Screen.GetWorkingArea(MainForm).Width;
            int activScreenHeight = Screen.GetWorkingArea(MainForm).Height;
            int activScreenLeft = Screen.GetWorkingArea(MainForm).Left;
            int activScreenTop = Screen.GetWorkingArea(MainForm).Top;

            int formMaxLeft = activScreenLeft + activScreenWidth - MainForm.Width;
            int formMaxTop = activScreenTop + activScreenHeight - MainForm.Height;

            // When the form is wider or taller than the working area, the upper limit falls back
            // to the area's edge, so the form's left or top edge is aligned with the screen.
            if (formMaxLeft < activScreenLeft)
            {
                formMaxLeft = activScreenLeft;
            }
            if (formMaxTop < activScreenTop)
            {
                formMaxTop = activScreenTop;
            }

            if (x < activScreenLeft)
            {
                x = activScreenLeft;
            }
            if (x > formMaxLeft)
            {
                x = formMaxLeft;
            }

            if (y < activScreenTop)
            {
                y = activScreenTop;
            }
            if (y > formMaxTop)
            {
                y = formMaxTop;
            }

            // Location is set after the DesktopLocation set in ChangeForm, so this clamped
            // position is the one that stays.
            MainForm.Location = new System.Drawing.Point(x, y);
            return;
        }

        /// <summary>
        /// 表示フォームそのまま変更をかける
        /// </summary>
        public void ChangeSettings()
        {
            //Formの画面更新
            switch (Properties.Settings.Default.FormStartName)
            {
                // Unlike SetMainForm, this refreshes the mode form too; an unknown name refreshes
                // nothing.
                case "Form_Mode":
                    form_mode.DispRefresh();
                    break;
                case "Form_Basic":
                    form_basic.DispRefresh();
                    break;
                case "Form_Cole":
                    form_cole.DispRefresh();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        public void CloseForm()
        {
            //表示位置を保存して閉じる
            Properties.Settings.Default.FormStartDesktopLocation = MainForm.DesktopLocation;
            // The position is saved before closing, because closing MainForm ends the
            // application's message loop.
            Properties.Settings.Default.Save();

            MainForm.Close();
        }


    }
}
