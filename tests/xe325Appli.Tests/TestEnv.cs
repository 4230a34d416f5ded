using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace xe325Appli.Tests
{
    /// <summary>
    /// Test environment: saved settings in a temporary folder of the tests' own, a UI thread with
    /// a message loop, and answers to the program's message boxes.
    /// </summary>
    static class TestEnv
    {
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "xe325Appli-tests-" + Guid.NewGuid().ToString("N"));

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Init()
        {
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Home);
        }

        /// <summary>Fresh settings with a save folder of the test's own.</summary>
        public static string ResetSettings()
        {
            Properties.Settings.Default.Reset();
            // Mono saves a setting not read since the reset as empty text, so each is read once.
            foreach (System.Configuration.SettingsProperty p in Properties.Settings.Default.Properties)
            {
                _ = Properties.Settings.Default[p.Name];
            }
            typeof(Properties.SetNotSave).GetProperty("Default").DeclaringType
                .GetField("<Default>k__BackingField", BindingFlags.Static | BindingFlags.NonPublic)
                .SetValue(null, new Properties.SetNotSave());
            string dir = Path.Combine(Home, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Properties.Settings.Default.SetBasicSaveDirectory = dir;
            Properties.Settings.Default.SetColeSaveDirectory = dir;
            return dir;
        }

        static readonly System.Collections.Concurrent.BlockingCollection<Action> uiWork = StartUiThread();

        /// <summary>One STA thread for all tests: Mono posts every WindowsFormsSynchronizationContext
        /// to the thread that made the first one, so awaits resume only there.</summary>
        static System.Collections.Concurrent.BlockingCollection<Action> StartUiThread()
        {
            var work = new System.Collections.Concurrent.BlockingCollection<Action>();
            Thread t = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action a in work.GetConsumingEnumerable())
                {
                    a();
                }
            }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            return work;
        }

        /// <summary>Runs the action on the UI thread (STA, Windows Forms context).</summary>
        public static void Ui(Action action)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                uiWork.Add(() =>
                {
                    try
                    {
                        action();
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                    done.Set();
                });
                done.Wait();
            }
            if (error != null)
            {
                throw new Exception("UI thread: " + error.Message, error);
            }
        }

        /// <summary>Pumps messages until the condition holds; fails after the timeout.</summary>
        public static void WaitUntil(Func<bool> condition, int timeoutMs = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Pumps messages for a while.</summary>
        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }

    /// <summary>
    /// Answers every message box shown on this UI thread while it lives, and keeps their texts.
    /// </summary>
    sealed class MessageBoxes : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public MessageBoxes()
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                    {
                        Texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                        MessageBoxButtons buttons = (MessageBoxButtons)f.GetType().GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                        f.DialogResult = buttons == MessageBoxButtons.OK ? DialogResult.OK : Answer;
                        break;
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}

namespace xe325Appli.Tests
{
    static class Menu
    {
        /// <summary>Clicks the menu item of the form's menu strip whose text starts with the given text.</summary>
        public static void Click(Form form, string text)
        {
            MenuStrip strip = null;
            foreach (Control c in form.Controls)
            {
                strip = strip ?? c as MenuStrip;
            }
            ToolStripMenuItem item = Find(strip.Items, text);
            Assert.NotNull(item);
            item.PerformClick();
        }

        static ToolStripMenuItem Find(ToolStripItemCollection items, string text)
        {
            foreach (ToolStripItem i in items)
            {
                ToolStripMenuItem mi = i as ToolStripMenuItem;
                if (mi == null) continue;
                if (mi.Text.StartsWith(text)) return mi;
                ToolStripMenuItem sub = Find(mi.DropDownItems, text);
                if (sub != null) return sub;
            }
            return null;
        }
    }
}
