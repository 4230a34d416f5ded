/*
 * Starts the application the way Program does, by setting Program.AppliMainFormContext to a new
 * AppContext and showing its main form. It then checks which screen becomes the main form: from a
 * fresh start, from a saved start screen with the mode screen off, and after the mode buttons and
 * menu items are clicked. All UI work runs on TestEnv's UI thread after the settings are reset.
 */
using System.Windows.Forms;
using xe325Appli.Properties;
using Xunit;

namespace xe325Appli.Tests
{
    /// <summary>
    /// The start through AppContext as Program does, the mode screen and the menu's jobs.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Pumps for 200 ms after Show so messages posted while the form loads are handled before
        /// the test looks at the screens.
        /// </summary>
        static AppContext Start()
        {
            Program.AppliMainFormContext = new AppContext();
            Program.AppliMainFormContext.MainForm.Show();
            TestEnv.Pump(200);
            return Program.AppliMainFormContext;
        }

        [Fact]
        public void FreshStartShowsTheModeScreenAndItsButtonsOpenEachScreen()
        {
            TestEnv.ResetSettings();
            // Forms must be created and clicked on the single STA thread that TestEnv.Ui runs on.
            TestEnv.Ui(() =>
            {
                AppContext ctx = Start();
                Assert.IsType<Form_Mode>(ctx.MainForm);

                ((Button)ctx.form_mode.Controls["buttonBasic"]).PerformClick();
                TestEnv.Pump(200);
                Assert.Same(ctx.form_basic, ctx.MainForm);
                Assert.True(ctx.form_basic.Visible);
                Assert.False(ctx.form_mode.Visible);

                // From the Basic screen to the Cole-Cole screen and back through the menu.
                Menu.Click(ctx.form_basic, Resources.MenuStripCole);
                TestEnv.Pump(200);
                Assert.Same(ctx.form_cole, ctx.MainForm);
                // Switching screens also saves the new screen as FormStartName.
                Assert.Equal("Form_Cole", Settings.Default.FormStartName);
                Menu.Click(ctx.form_cole, Resources.MenuStripBasic);
                TestEnv.Pump(200);
                Assert.Same(ctx.form_basic, ctx.MainForm);
                ctx.MainForm.Close();
            });
        }

        [Fact]
        public void SavedScreenStartsThereWhenTheModeScreenIsOff()
        {
            TestEnv.ResetSettings();
            // With SetGeneralMode false and FormStartName set to Form_Cole, the context starts on
            // the Cole screen instead of the mode screen.
            Settings.Default.IsUpgrade = true;
            Settings.Default.SetGeneralMode = false;
            Settings.Default.FormStartName = "Form_Cole";
            TestEnv.Ui(() =>
            {
                AppContext ctx = Start();
                Assert.Same(ctx.form_cole, ctx.MainForm);
                ((Button)ctx.form_mode.Controls["buttonCole"]).PerformClick();
                Assert.Same(ctx.form_cole, ctx.MainForm);
                ctx.MainForm.Close();
            });
        }

        [Fact]
        public void LanguageChoiceIsSavedForTheNextStart()
        {
            TestEnv.ResetSettings();
            TestEnv.Ui(() =>
            {
                AppContext ctx = Start();
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    // Choosing English here shows no message box.
                    Menu.Click(ctx.form_mode, "English");
                    Assert.Empty(boxes.Texts);
                    Menu.Click(ctx.form_mode, "日本語");
                    // The box is answered by MessageBoxes, which only sees it once its timer runs,
                    // so the test pumps until one text has been captured.
                    TestEnv.WaitUntil(() => boxes.Texts.Count == 1);
                    Assert.Equal(Resources.MsgLangChange, boxes.Texts[0]);
                }
                // Reload reads the stored settings back, which proves the language choice was
                // saved and not only held in memory.
                Settings.Default.Reload();
                Assert.Equal("ja-JP", Settings.Default.Language);
                ctx.MainForm.Close();
            });
        }
    }
}
