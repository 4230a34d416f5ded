/*
 * Drives the settings dialog the way a user would, on the UI thread through TestEnv.Ui, reaching
 * its private controls by name with Field from ToolDialogTests. MessageBoxes collects the text of
 * each message shown in between. Each test first resets the settings, then opens the dialog,
 * selects pages, fills boxes and presses OK; the first test then reloads the settings to check
 * that the values were saved. The page controls are static on Form_Set, so a test reaches them
 * there and not through the form instance.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Product;
using xe325Appli.Properties;
using Xunit;
using static xe325Appli.Tests.ToolDialogTests;
using SET_PAGE = xe325Appli.Form_Set.SET_PAGE;

namespace xe325Appli.Tests
{
    /// <summary>
    /// The settings dialog as the menu builds it: each page refuses a bad value and saves a good
    /// one, the Cole frequency list, the typed keywords and the read-only pages during a run.
    /// </summary>
    public class SettingsDialogTests
    {
        /// <summary>
        /// Shows the dialog non-modally and pumps messages briefly so the dialog's startup events
        /// are handled before a test reads or writes its controls.
        /// </summary>
        internal static Form_Set Open()
        {
            Form_Set form = new Form_Set();
            form.Show();
            TestEnv.Pump(50);
            return form;
        }

        internal static void Select(Form_Set form, SET_PAGE page)
        {
            // Selecting by index relies on the SET_PAGE values matching the list positions; ETC is
            // the seventh entry and exists only after the keyword adds it.
            Field<ListBox>(form, "listBoxSet").SelectedIndex = (int)page;
        }

        static SET_PAGE Selected(Form_Set form)
        {
            // Maps the list selection back to a page; with nothing selected the index is -1, which
            // is no named page.
            return (SET_PAGE)Field<ListBox>(form, "listBoxSet").SelectedIndex;
        }

        /// <summary>Presses OK; true when the dialog accepted (DialogResult OK).</summary>
        internal static bool Ok(Form_Set form)
        {
            // The short pump lets the click handler and any validation messages run before
            // DialogResult is read; a refused OK leaves it not OK and the dialog still open.
            Field<Button>(form, "buttonOK").PerformClick();
            TestEnv.Pump(20);
            return form.DialogResult == DialogResult.OK;
        }

        /// <summary>Keys as typed on the dialog (KeyPreview hands them to the form first).</summary>
        static void TypeKeys(Form_Set form, string keys)
        {
            // OnKeyPress is protected on Control, so it is called by reflection on the form
            // itself, one KeyPressEventArgs per character, as the form would receive them with
            // KeyPreview on.
            MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (char c in keys)
            {
                onKeyPress.Invoke(form, new object[] { new KeyPressEventArgs(c) });
            }
        }

        internal static void Close(Form_Set form)
        {
            // Close and Dispose the instance before the next Open; the static page controls
            // outlive it and keep what was typed into them.
            form.Close();
            form.Dispose();
        }

        /// <summary>
        /// OK is refused with the message; the page comes back with the bad box focused.
        /// </summary>
        static void AssertRefused(Form_Set form, MessageBoxes boxes, string message, SET_PAGE page, TextBox bad)
        {
            // Only the newest message is compared, so earlier refusals stay in boxes.Texts, and
            // callers count them separately.
            Assert.False(Ok(form));
            Assert.Equal(message, boxes.Texts.Last());
            Assert.Equal(page, Selected(form));
            Assert.True(form.Visible);
            Assert.True(bad.Focused, bad.Name + " focused");
        }

        [Fact]
        public void EachPageRefusesABadValueAndSavesAGoodOne()
        {
            string dir = TestEnv.ResetSettings();
            TestEnv.Ui(() =>
            {
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    Form_Set form = Open();
                    // Every page except ETC is selected once so its controls are shown before
                    // values are set; ETC is left out because the list has no entry for it until
                    // the keyword is typed.
                    foreach (SET_PAGE page in Enum.GetValues(typeof(SET_PAGE)).Cast<SET_PAGE>().Where(p => p != SET_PAGE.ETC))
                    {
                        Select(form, page);
                    }

                    // Pages that only take choices: General, Instrument, Comm.
                    Form_Set.ctrl_general.checkBoxMode.Checked = false;
                    Field<RadioButton>(Form_Set.ctrl_instrument, "radioButtonColeIM3590").Checked = true;
                    Field<TextBox>(Form_Set.ctrl_comm, "textBoxScannerLanIP").Text = "192.168.1.20";

                    // Basic: the end channel before the start channel.
                    TextBox basicStart = Field<TextBox>(Form_Set.ctrl_basic, "textBoxStartCH");
                    TextBox basicEnd = Field<TextBox>(Form_Set.ctrl_basic, "textBoxEndCH");
                    basicStart.Text = "5";
                    basicEnd.Text = "3";
                    // Basic comp: BT3562 resistance upper below lower, both switched on.
                    Field<CheckBox>(Form_Set.ctrl_basic_comp, "checkBoxBT3562ResiUpper").Checked = true;
                    Field<CheckBox>(Form_Set.ctrl_basic_comp, "checkBoxBT3562ResiLower").Checked = true;
                    TextBox compUpper = Field<TextBox>(Form_Set.ctrl_basic_comp, "textBoxBT3562ResiUpper");
                    Field<TextBox>(Form_Set.ctrl_basic_comp, "textBoxBT3562ResiLower").Text = "0.02";
                    compUpper.Text = "0.01";
                    // Cole: an R axis from -10 with width 10 (maximum 0).
                    TextBox raxisMin = Field<TextBox>(Form_Set.ctrl_cole, "textBoxRaxisMin");
                    raxisMin.Text = "-10";
                    Field<TextBox>(Form_Set.ctrl_cole, "textBoxAxisWidth").Text = "10";
                    Field<TextBox>(Form_Set.ctrl_cole, "textBoxEndCH").Text = "12";

                    // OK stops at the first page with a bad value, in the order Basic, Basic comp,
                    // Cole; each fix below lets the next refusal show. Here the start channel is 5
                    // and the end channel 3, and the message is formatted with 5 and 264. The
                    // saved end channel stays 1.
                    AssertRefused(form, boxes, string.Format(Resources.MsgSetInputValue, 5, 264), SET_PAGE.BASIC, basicEnd);
                    Assert.Equal("1", Settings.Default.SetBasicEndCH);
                    basicEnd.Text = "8";

                    // Upper 0.01 is below lower 0.02 while both checks are on, so the comparison
                    // message is shown and the upper check is not saved.
                    AssertRefused(form, boxes, Resources.MsgSetInputValueComp, SET_PAGE.BASIC_COMP, compUpper);
                    Assert.False(Settings.Default.SetBasicCompBT3562ResiUpperChk);
                    compUpper.Text = "0.03";

                    // -10 with width 10 is refused, and the Cole end channel 12 typed on the same
                    // page is not saved either.
                    AssertRefused(form, boxes, Resources.MsgSetInputError, SET_PAGE.COLE, raxisMin);
                    Assert.Equal("0", Settings.Default.SetColeRaxisMin);
                    Assert.Equal("1", Settings.Default.SetColeEndCH);
                    raxisMin.Text = "-5";

                    Assert.True(Ok(form));
                    // Exactly three messages: one for each refused OK, and none for the accepted
                    // one.
                    Assert.Equal(3, boxes.Texts.Count);
                    // The Basic channel change was written during a refused OK; the screens are
                    // still refreshed.
                    Assert.True(SetNotSave.Default.SetFlagDispRefresh);
                    Close(form);
                }
            });

            // Saved to the settings file.
            Settings.Default.Reload();
            Assert.False(Settings.Default.SetGeneralMode);
            Assert.Equal((int)MODEL.IM3590, Settings.Default.SetInstrumentModelCole);
            Assert.Equal("192.168.1.20", Settings.Default.SetCommScannerLanIp);
            Assert.Equal("5", Settings.Default.SetBasicStartCH);
            Assert.Equal("8", Settings.Default.SetBasicEndCH);
            Assert.True(Settings.Default.SetBasicCompBT3562ResiUpperChk);
            Assert.Equal("0.03", Settings.Default.SetBasicCompBT3562ResiUpper);
            Assert.Equal("0.02", Settings.Default.SetBasicCompBT3562ResiLower);
            Assert.Equal("-5", Settings.Default.SetColeRaxisMin);
            Assert.Equal("10", Settings.Default.SetColeAxisWidth);
            Assert.Equal("12", Settings.Default.SetColeEndCH);
            // The save directory was never edited, so it still holds the folder that ResetSettings
            // set up.
            Assert.Equal(dir, Settings.Default.SetColeSaveDirectory);
        }

        [Fact]
        public void ColeFrequenciesAreCheckedAgainstTheModelsRangeAndGeneratedOnALogScale()
        {
            TestEnv.ResetSettings();
            Settings.Default.SetInstrumentModelCole = (int)MODEL.BT4560;
            Settings.Default.SetColeFreqList = "2000";
            TestEnv.Ui(() =>
            {
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    // The Cole page was never shown: its saved list is checked against the
                    // BT4560's 0.1 Hz to 1050 Hz when the instrument page was.
                    Form_Set form = Open();
                    Select(form, SET_PAGE.INSTRUMENT);
                    TextBox list = Field<TextBox>(Form_Set.ctrl_cole, "textBoxFreqList");
                    // The refusal lands on the Cole page, which was never selected, and the saved
                    // list 2000 is kept.
                    AssertRefused(form, boxes, Resources.MsgInvalidFrequency, SET_PAGE.COLE, list);
                    Assert.Equal("2000", Settings.Default.SetColeFreqList);

                    // 1 Hz to 1000 Hz in 7 points on a log scale, rounded as the BT4560 sets them.
                    Field<TextBox>(Form_Set.ctrl_cole, "textBoxFreqStart").Text = "1";
                    Field<TextBox>(Form_Set.ctrl_cole, "textBoxFreqStop").Text = "1000";
                    Field<TextBox>(Form_Set.ctrl_cole, "textBoxFreqNum").Text = "7";
                    Assert.True(Field<RadioButton>(Form_Set.ctrl_cole, "radioButtonFreqLog").Checked);
                    // Seven log-spaced points from 1 to 1000 step by a factor of 10^0.5; 3.162
                    // becomes 3.2, 31.62 becomes 32 and 316.2 becomes 320.
                    Field<Button>(Form_Set.ctrl_cole, "buttonFreqSet").PerformClick();
                    string expected = string.Join(Environment.NewLine, "1", "3.2", "10", "32", "100", "320", "1000");
                    Assert.Equal(expected, list.Text);

                    Assert.True(Ok(form));
                    // The single message is the earlier refusal; the accepted OK added none.
                    Assert.Single(boxes.Texts);
                    Assert.Equal(expected, Settings.Default.SetColeFreqList);
                    Assert.True(SetNotSave.Default.SetFlagDispRefresh);
                    Close(form);
                }
            });
        }

        [Fact]
        public void TypedKeywordsTurnOnSpecialModeAndAddTheEtcPageOnce()
        {
            TestEnv.ResetSettings();
            TestEnv.Ui(() =>
            {
                using (new MessageBoxes())
                {
                    // "sp" first: special mode, shown on the instrument page with the XE505 choices.
                    Form_Set form = Open();
                    // The keyword takes effect as soon as it is typed: special mode is on and the
                    // instrument page is selected before any OK.
                    TypeKeys(form, "sp");
                    Assert.True(Settings.Default.SetSpecialMode);
                    Assert.Equal(SET_PAGE.INSTRUMENT, Selected(form));
                    Assert.True(Field<RadioButton>(Form_Set.ctrl_instrument, "radioButtonColeXE505").Visible);
                    Close(form);

                    // "brilavel" first: the Etc page is added and shown; its switches reach
                    // SetNotSave on OK.
                    form = Open();
                    ListBox pages = Field<ListBox>(form, "listBoxSet");
                    // The dialog opens with six pages; the keyword adds the seventh.
                    Assert.Equal(6, pages.Items.Count);
                    TypeKeys(form, "brilavel");
                    Assert.Equal(7, pages.Items.Count);
                    Assert.Equal(SET_PAGE.ETC, Selected(form));
                    Assert.True(Form_Set.ctrl_etc.Visible);
                    Field<CheckBox>(Form_Set.ctrl_etc, "checkBoxColeDummy").Checked = true;
                    Assert.True(Ok(form));
                    // The Etc switch reaches SetNotSave only through the accepted OK.
                    Assert.True(SetNotSave.Default.SetEtcColeDummy);
                    Close(form);

                    // Opened again, the page is there once, and typing the keyword again adds none.
                    form = Open();
                    pages = Field<ListBox>(form, "listBoxSet");
                    TypeKeys(form, "brilavel");
                    // Typing the keyword on a dialog that already lists Etc leaves the count at
                    // seven.
                    Assert.Equal(7, pages.Items.Count);
                    Assert.Equal(1, pages.Items.Cast<object>().Count(i => (string)i == Resources.StrSetEtc));
                    Close(form);
                }
            });
        }

        [Fact]
        public void DuringAMeasurementEveryPageIsReadOnlyAndNothingIsSaved()
        {
            TestEnv.ResetSettings();
            // MeasStart marks a run in progress, and SetEtc is set so that the Etc page is
            // included among the pages checked below.
            SetNotSave.Default.MeasStart = true;
            SetNotSave.Default.SetEtc = true;
            TestEnv.Ui(() =>
            {
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    Form_Set form = Open();
                    UserControl[] all = { Form_Set.ctrl_general, Form_Set.ctrl_instrument, Form_Set.ctrl_comm, Form_Set.ctrl_basic, Form_Set.ctrl_basic_comp, Form_Set.ctrl_cole, Form_Set.ctrl_etc };
                    // The page name is passed as the failure message, so a failure names the page
                    // that was still enabled.
                    Assert.All(all, page => Assert.False(page.Enabled, page.Name));

                    Select(form, SET_PAGE.BASIC);
                    Field<TextBox>(Form_Set.ctrl_basic, "textBoxStartCH").Text = "300";
                    // OK is accepted with no message, yet the typed 300 is not stored: the start
                    // channel keeps its reset value of 1.
                    Assert.True(Ok(form));
                    Assert.Empty(boxes.Texts);
                    Assert.Equal("1", Settings.Default.SetBasicStartCH);
                    Close(form);
                }
            });
        }
    }
}
