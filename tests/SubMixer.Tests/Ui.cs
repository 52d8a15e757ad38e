/*
 * Drives the main window in tests on one shared STA thread. UiThread, an xUnit collection fixture,
 * runs queued actions on that thread in order. It saves the two registry values for the panels'
 * last files and restores them on dispose. UiTest.Run queues each test: it clears those values,
 * opens frmMain, loads generated SubRip files into the two panels, and runs the test body there.
 * The other helpers find controls by name, read and select list rows, click buttons and
 * context-menu items, and answer modal windows from a timer.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace SubMixer.Tests
{
    /// <summary>
    /// The name links this fixture to [Collection("UI")] on UiTest. xUnit runs a collection's tests
    /// one at a time and gives them all one shared UiThread.
    /// </summary>
    [CollectionDefinition("UI")]
    public class UiCollection : ICollectionFixture<UiThread>
    {
    }

    /// <summary>
    /// One thread runs every test's window, as the program runs its one window thread. The
    /// panels' last files (kept in the registry) are put back after the run.
    /// </summary>
    public sealed class UiThread : IDisposable
    {
        internal const string Key = @"Software\SubMixer";
        /// <summary>
        /// These are the same names Start uses to find the two panels.
        /// </summary>
        private static readonly string[] Values = { "frameLeft.FileName", "frameRigth.FileName" };
        /// <summary>
        /// Only the window thread takes from this queue, one action at a time, in the order they
        /// were added.
        /// </summary>
        private readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private readonly object[] saved;

        public UiThread()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Key))
            {
                // When the subkey is missing, every saved value is null, so Dispose deletes the
                // values instead of writing them.
                this.saved = Values.Select(v => key == null ? null : key.GetValue(v)).ToArray();
            }
            Thread thread = new Thread(() =>
            {
                // This runs before any window exists on the thread. Exceptions from event handlers
                // then propagate to the caller, so Run's catch sees them instead of a
                // thread-exception dialog appearing.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
                // The loop blocks until an action arrives and ends after CompleteAdding.
                foreach (Action action in this.work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            // As a background thread it cannot keep the test process alive.
            thread.IsBackground = true;
            // WinForms and the common dialogs need an STA thread, and the apartment must be set
            // before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// The calling test thread blocks here until the action finishes on the window thread.
        /// </summary>
        public void Run(Action test)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            this.work.Add(() =>
            {
                try
                {
                    test();
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    // The list is copied because disposing a form changes OpenForms. Disposing
                    // every form means each test starts with no windows open.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        form.Dispose();
                    }
                    done.Set();
                }
            });
            // A hung window thread fails the test with a TimeoutException after 60 seconds instead
            // of blocking the run.
            if (!done.Wait(TimeSpan.FromSeconds(60)))
            {
                throw new TimeoutException("The window thread did not finish the test.");
            }
            if (error != null)
            {
                // The exception is rethrown with its original stack trace, so an assertion failure
                // points to the test line.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        public void Dispose()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Key))
            {
                for (int i = 0; i < Values.Length; i++)
                {
                    if (this.saved[i] == null)
                    {
                        // DeleteValue with false does not throw when the value is already absent.
                        key.DeleteValue(Values[i], false);
                    }
                    else
                    {
                        key.SetValue(Values[i], this.saved[i]);
                    }
                }
            }
            // This ends the consuming loop, so the window thread leaves its loop and finishes.
            this.work.CompleteAdding();
        }
    }

    /// <summary>
    /// Drives the real frmMain with its two panels, found by their names.
    /// </summary>
    [Collection("UI")]
    public abstract class UiTest : IDisposable
    {
        private readonly UiThread ui;
        /// <summary>
        /// The Guid gives every test instance its own folder for generated files.
        /// </summary>
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "submixer-" + Guid.NewGuid().ToString("N"));
        protected frmMain Main;
        protected frameSub Left;
        protected frameSub Right;

        protected UiTest(UiThread ui)
        {
            this.ui = ui;
            Directory.CreateDirectory(this.Folder);
        }

        public void Dispose()
        {
            // The recursive delete also removes the .srt files that Srt wrote.
            Directory.Delete(this.Folder, true);
        }

        /// <summary>
        /// Starts the main window with no remembered files, loads the given files, and runs the
        /// test on the window thread.
        /// </summary>
        protected void Run(string left, string right, Action test)
        {
            this.ui.Run(() =>
            {
                // Clearing the remembered files before Start means the window opens with both
                // panels empty.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(UiThread.Key))
                {
                    key.DeleteValue("frameLeft.FileName", false);
                    key.DeleteValue("frameRigth.FileName", false);
                }
                this.Start();
                if (left != null)
                {
                    // Left and Right are only set once Start has run, so loading must follow it.
                    this.Left.LoadFromFile(this.Srt("left.srt", left));
                }
                if (right != null)
                {
                    this.Right.LoadFromFile(this.Srt("right.srt", right));
                }
                test();
            });
        }

        protected void Start()
        {
            this.Main = new frmMain();
            this.Main.Show();
            // DoEvents processes the messages queued by Show before the controls are searched.
            Application.DoEvents();
            // Find searches nested controls, and Single throws unless exactly one control has the
            // name.
            this.Left = Find<frameSub>(this.Main, "frameLeft");
            this.Right = Find<frameSub>(this.Main, "frameRigth");
        }

        /// <summary>
        /// Writes a SubRip file. Each dialog is "start-end:line|line" with times in seconds.
        /// </summary>
        protected string Srt(string name, string dialogs)
        {
            // For "1-2.5:One|Two;3-4:B" it writes "1", "00:00:01,000 --> 00:00:02,500", "One",
            // "Two", "" and then "2", "00:00:03,000 --> 00:00:04,000", "B", "". Dialog text must
            // not contain ";", ":" or "|", because those characters split the input.
            string path = Path.Combine(this.Folder, name);
            int number = 1;
            // The counter runs inside the lazy query, and WriteAllLines enumerates it once, so
            // numbers start at 1.
            File.WriteAllLines(path, dialogs.Split(';').SelectMany(d =>
            {
                string[] parts = d.Split(':');
                string[] times = parts[0].Split('-');
                return new[] { (number++).ToString(), Time(times[0]) + " --> " + Time(times[1]) }.Concat(parts[1].Split('|')).Concat(new[] { string.Empty });
            }));
            return path;
        }

        private static string Time(string seconds)
        {
            // The invariant culture parses "2.5" the same way in every locale, and the format
            // turns 2.5 into 00:00:02,500.
            return TimeSpan.FromSeconds(double.Parse(seconds, System.Globalization.CultureInfo.InvariantCulture)).ToString(@"hh\:mm\:ss\,fff");
        }

        internal static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        protected static ListView List(frameSub frame)
        {
            return Find<ListView>(frame, "lvSubtitle");
        }

        protected static void Click(Control root, string name)
        {
            Find<Button>(root, name).PerformClick();
        }

        protected static void Menu(frameSub frame, string name)
        {
            // The match can be a nested submenu item, because MenuItems walks the whole menu tree.
            MenuItems(List(frame).ContextMenuStrip.Items).Single(i => i.Name == name).PerformClick();
        }

        protected static IEnumerable<ToolStripMenuItem> MenuItems(ToolStripItemCollection items)
        {
            // Depth first: each item comes before the items in its drop-down.
            return items.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(MenuItems(i.DropDownItems)));
        }

        /// <summary>
        /// Each row as "number start end text sync", the way the list shows it.
        /// </summary>
        protected static string[] Rows(frameSub frame)
        {
            // Trim removes the trailing space that an empty last column would leave.
            return List(frame).Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)).Trim()).ToArray();
        }

        /// <summary>
        /// Selects the given rows as the user does, with the list focused.
        /// </summary>
        protected static void Select(frameSub frame, params int[] rows)
        {
            ListView list = List(frame);
            // The list is focused first, and DoEvents then lets the selection events run before
            // the test continues.
            list.Focus();
            foreach (ListViewItem item in list.Items)
            {
                item.Selected = rows.Contains(item.Index);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Runs the action while a timer answers the modal windows it opens, one answer each, in
        /// order. An answer that fails closes its window, so no window stays open.
        /// </summary>
        protected static void Answering(Action action, params Action<Form>[] answers)
        {
            int next = 0;
            Exception error = null;
            HashSet<Form> seen = new HashSet<Form>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // The WinForms timer ticks on this thread, and those ticks still reach it
                    // inside the modal loop of a window opened by action. Forms already in seen
                    // are skipped, so a form that is still closing is not answered twice.
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
                    if (form == null)
                    {
                        return;
                    }
                    seen.Add(form);
                    try
                    {
                        if (next >= answers.Length)
                        {
                            // A window beyond the given answers counts as an error.
                            throw new InvalidOperationException("Unexpected window: " + form.Text + " " + Message(form));
                        }
                        answers[next++](form);
                    }
                    catch (Exception ex)
                    {
                        // Only the first error is kept; setting DialogResult on a modal form then
                        // closes it, so action can return.
                        error = error ?? ex;
                        form.DialogResult = DialogResult.Cancel;
                    }
                };
                timer.Start();
                action();
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            // Every answer must have been used, so fewer windows than expected also fails.
            Assert.Equal(answers.Length, next);
        }

        protected static string Message(Form box)
        {
            FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            // Returns null when the form's type has no such private field.
            return text == null ? null : (string)text.GetValue(box);
        }

        /// <summary>
        /// Checks that the message box shows this text, and closes it.
        /// </summary>
        protected static Action<Form> Shows(string text)
        {
            return box =>
            {
                Assert.Equal(text, Message(box));
                box.DialogResult = DialogResult.OK;
            };
        }

        /// <summary>
        /// Fills a dialog's boxes by name, then presses its button with the given text.
        /// </summary>
        protected static Action<Form> Fill(string button, params string[] nameValues)
        {
            return form =>
            {
                // nameValues alternates names and values, so it needs an even count. Checkbox
                // values go through bool.Parse, as in "true".
                for (int i = 0; i < nameValues.Length; i += 2)
                {
                    Control box = form.Controls.Find(nameValues[i], true).Single();
                    if (box is CheckBox)
                    {
                        ((CheckBox)box).Checked = bool.Parse(nameValues[i + 1]);
                    }
                    else
                    {
                        box.Text = nameValues[i + 1];
                    }
                }
                // Only buttons that are direct children of the form are searched, and exactly one
                // must have the text.
                form.Controls.Cast<Control>().OfType<Button>().Single(b => b.Text == button).PerformClick();
            };
        }

        /// <summary>
        /// Checks the times the edit dialog proposes, then answers it.
        /// </summary>
        protected static Action<Form> Proposes(string start, string end, Action<Form> then)
        {
            return form =>
            {
                Assert.Equal(start, form.Controls.Find("teStartTime", true)[0].Text);
                Assert.Equal(end, form.Controls.Find("teEndTime", true)[0].Text);
                then(form);
            };
        }

        /// <summary>
        /// Picks a file in the open or save dialog, as the user types its folder and then its name,
        /// pressing the button after each.
        /// </summary>
        protected static Action<Form> Choose(string path)
        {
            return form =>
            {
                // Only direct children are searched. The single editable combo box receives the
                // folder and then the file name, and the Open or Save button is pressed after
                // each.
                foreach (string name in new[] { Path.GetDirectoryName(path), Path.GetFileName(path) })
                {
                    form.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = name;
                    form.Controls.OfType<Button>().Single(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                }
            };
        }
    }
}
