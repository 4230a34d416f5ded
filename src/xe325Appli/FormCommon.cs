/*
 * Two start-up helpers for the forms. Initialise sets the current thread's UI culture from the
 * session language so that resource strings load in that language. UpdateCheck runs the automatic
 * update check only while SetNotSave.Default.UpdateCheckDone is false, and only when the logging
 * and update settings allow it.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using xe325Appli.Properties;

namespace xe325Appli
{
    /// <summary>
    /// 汎用アプリケーション－フォーム共通処理関数
    /// </summary>
    public static class FormCommon
    {
        public static void Initialise()
        {
            try
            {
                // A culture name that CultureInfo rejects throws here. The exception is swallowed,
                // and the thread keeps its current UI culture.
                CultureInfo lang = new CultureInfo(SetNotSave.Default.Language);
                Thread.CurrentThread.CurrentUICulture = lang;
            }
            catch (Exception) { }
        }

        // 更新チェック
        public static void UpdateCheck()
        {
            // アプリを起動してから一回だけ更新チェック
            if (SetNotSave.Default.UpdateCheckDone == false)
            {
                // The flag is set before the settings are tested, so a check the settings skipped
                // is not tried again later.
                SetNotSave.Default.UpdateCheckDone = true;

                // 積算ログ中の更新チェック動作と、全般の更新チェック動作でOFFの場合は、更新チェック動作をさせない
                if ((Settings.Default.FlagLoggingTotal != true) && (Settings.Default.SetGeneralCheckUpdate == true))
                {
                    Update update = new Update();
                    update.Execution(false);
                }
            }
        }
    }
}
