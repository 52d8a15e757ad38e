/*
 * Drives the running program through its windows. Each test builds panels from short subtitle
 * specs, clicks buttons and menu items by control name, answers any window that opens, and
 * compares the list rows as text. A row reads number, start, end and lines joined by '|'. When the
 * other panel has an entry with the same start and end, the row also gives that entry's row
 * number. One test instead launches the program under mono with its own HOME, so that it begins
 * with empty stored settings, and handles its error window with xdotool.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SubMixer.Tests
{
    /// <summary>
    /// One test for each task the program offers its user.
    /// </summary>
    public class JobTests : UiTest
    {
        /// <summary>
        /// Entries are separated by ';'; each is start-end in seconds, a colon, then lines split by
        /// '|'. The Load test expects them at 1–2.5, 3–4 and 5–6 s.
        /// </summary>
        private const string Three = "1-2.5:Hello|World;3-4:Second;5-6:Third";

        public JobTests(UiThread ui)
            : base(ui)
        {
        }

        [Fact]
        public void Start_ShowsTitleBothPanelsAndEveryCentreButton()
        {
            // Null specs start both panels without a file.
            this.Run(null, null, () =>
            {
                // ToString(3) drops the revision part of the assembly version.
                Assert.Equal("SubMixer " + typeof(frmMain).Assembly.GetName().Version.ToString(3), this.Main.Text);
                Assert.True(this.Left.Visible && this.Right.Visible);
                // With no file loaded, the left panel offers neither Save nor Save As.
                Assert.False(Find<Button>(this.Left, "btnSave").Enabled || Find<Button>(this.Left, "btnSaveAs").Enabled);
                // Each centre control must be shown with a caption; the name is passed as the
                // assert message, so a failure names the control.
                foreach (string name in new[] { "btnTextToRigth", "btnTextToLeft", "btnTimeToRigth", "btnTimeToLeft", "btnInsertToRigth", "btnInsertToLeft", "btnSyncToRigth", "btnSyncToLeft", "chkLockSelection", "chkLockScroll", "btnAbout" })
                {
                    Control control = Find<Control>(this.Main, name);
                    Assert.True(control.Visible && control.Text.Length > 0, name);
                }
                Assert.True(Find<NumericUpDown>(this.Main, "teLockOffset").Visible);
            });
        }

        [Fact]
        public void CommandLine_LoadsLeftAndRightSkipsMissingAndReportsUnreadable()
        {
            // The good file is always the right argument, so each run can end once the stored
            // values record it.
            string good = this.Srt("good.srt", Three);
            string bad = Path.Combine(this.Folder, "bad.srt");
            File.WriteAllText(bad, "1\nnot a time\nText\n");

            // A left file that does not exist leaves no left-panel entry in the stored values,
            // while the right file still loads.
            string remembered = this.RunProgram(Path.Combine(this.Folder, "missing.srt"), good);
            Assert.Contains(good, remembered);
            Assert.DoesNotContain("frameLeft", remembered);

            // The unreadable left file opens a window titled Error; once it is closed, the right
            // file still loads and the left is not stored.
            remembered = this.RunProgram(bad, good, "Error");
            Assert.Contains(good, remembered);
            Assert.DoesNotContain("frameLeft", remembered);
        }

        /// <summary>
        /// Starts the program with two arguments and its own registry, closes the error window
        /// when one is named, and gives the registry values once the right panel has its file.
        /// </summary>
        private string RunProgram(string left, string right, string errorTitle = null)
        {
            // A fresh HOME per launch keeps each run's stored settings apart; the GUID stops the
            // two launches in one test from sharing a folder.
            string home = Directory.CreateDirectory(Path.Combine(this.Folder, "home" + Guid.NewGuid().ToString("N"))).FullName;
            // Mono keeps its registry as XML files under HOME, so the values the program writes
            // can be read straight from disk.
            string values = Path.Combine(home, ".mono/registry/CurrentUser/software/submixer/values.xml");
            // Arguments are joined with spaces and no quotes, so the paths must not contain
            // spaces.
            ProcessStartInfo start = new ProcessStartInfo("mono", string.Join(" ", new Uri(typeof(frmMain).Assembly.CodeBase).LocalPath, left, right)) { UseShellExecute = false };
            start.EnvironmentVariables["HOME"] = home;
            using (Process program = Process.Start(start))
            {
                try
                {
                    if (errorTitle != null)
                    {
                        // --sync waits until a window with exactly this title exists; the anchors
                        // stop partial title matches, and the first window id is used.
                        string window = Xdotool("search --sync --name ^" + errorTitle + "$").Split('\n')[0];
                        // Return presses the box's default button, closing it so loading can go
                        // on.
                        Xdotool("key --window " + window + " Return");
                    }
                    // Polls every 100 ms for up to 200 tries, about 20 s. If the right path never
                    // appears, the final read returns whatever is stored, or throws if the file is
                    // missing.
                    for (int i = 0; i < 200 && !(File.Exists(values) && File.ReadAllText(values).Contains(right)); i++)
                    {
                        Thread.Sleep(100);
                    }
                    return File.ReadAllText(values);
                }
                finally
                {
                    // Killing in finally keeps the program from outliving the test, whether or not
                    // the read succeeded.
                    program.Kill();
                }
            }
        }

        private static string Xdotool(string arguments)
        {
            using (Process xdotool = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Reading the output to its end before waiting keeps a full pipe from stalling
                // xdotool.
                string output = xdotool.StandardOutput.ReadToEnd();
                // Twenty seconds bounds the --sync wait.
                Assert.True(xdotool.WaitForExit(20000));
                return output;
            }
        }

        [Fact]
        public void Load_FillsRowsAndCountAndReopensAtStart()
        {
            string file = this.Srt("load.srt", Three);
            this.Run(null, null, () =>
            {
                // Load asks for a file in a window, and Choose answers it with this path.
                Answering(() => Click(this.Left, "btnLoad"), Choose(file));
                Assert.Equal(new[] { "1 00:00:01.000 00:00:02.500 Hello|World", "2 00:00:03.000 00:00:04.000 Second", "3 00:00:05.000 00:00:06.000 Third" }, Rows(this.Left));
                Assert.Equal("3", Find<TextBox>(this.Left, "teCount").Text);

                string bad = Path.Combine(this.Folder, "bad.srt");
                File.WriteAllText(bad, "1\nnot a time\nText\n");
                // A failed load names the path in the FailedToOpenFile message.
                Answering(() => Click(this.Left, "btnLoad"), Choose(bad), Shows(string.Format(Resources.FailedToOpenFile, bad)));
                // Reload still yields three rows, so the failed load left the panel on the good
                // file.
                Click(this.Left, "btnReload");
                Assert.Equal(3, Rows(this.Left).Length);

                // Closing and starting again checks that the left file name is remembered and
                // reloaded, while the right panel stays empty.
                this.Main.Close();
                this.Start();
                Assert.Equal(file, Find<TextBox>(this.Left, "teFileName").Text);
                Assert.Equal(3, Rows(this.Left).Length);
                Assert.Empty(Rows(this.Right));
            });
        }

        [Fact]
        public void Save_WritesListOrderKeepsBackupAndSaveAsWritesNewFile()
        {
            this.Run("5-6:Late;1-2:Early", null, () =>
            {
                // The spec was written to a file and loaded, and its path is read back from the
                // panel.
                string file = Find<TextBox>(this.Left, "teFileName").Text;
                string before = File.ReadAllText(file);
                Select(this.Left, 0);
                // Row 0 is Late at 5–6 s; a 1 s delay moves it to 6–7 s with no reordering.
                Answering(() => Click(this.Left, "btnDelay"), Fill("OK", "teTime", "00:00:01.000"));
                Click(this.Left, "btnSave");
                // Saving over a file first keeps its previous content beside it as .bak.
                Assert.Equal(before, File.ReadAllText(Path.ChangeExtension(file, ".bak")));
                // List order is written, not time order: Late at 6 s stays block 1 ahead of Early
                // at 1 s. Line ends are normalised before comparing.
                Assert.Equal("1\n00:00:06,000 --> 00:00:07,000\nLate\n\n2\n00:00:01,000 --> 00:00:02,000\nEarly\n\n", File.ReadAllText(file).Replace("\r\n", "\n"));

                string copy = Path.Combine(this.Folder, "copy.srt");
                Answering(() => Click(this.Left, "btnSaveAs"), Choose(copy));
                // Save As writes the same content and switches the panel to the new file.
                Assert.Equal(File.ReadAllText(file), File.ReadAllText(copy));
                Assert.Equal(copy, Find<TextBox>(this.Left, "teFileName").Text);

                // The right panel has no file: the menu's Save and Save As do nothing.
                Menu(this.Right, "saveToolStripMenuItem");
                Answering(() => Menu(this.Right, "saveAsToolStripMenuItem"));
            });
        }

        [Fact]
        public void EditInPlace_RowAndDialogTakeTypedLines()
        {
            this.Run(Three, null, () =>
            {
                Select(this.Left, 1);
                Menu(this.Left, "mnuInmediateEditor");
                TextBox text = Find<TextBox>(this.Left, "teText");
                // The in-place editor takes focus, so the keys sent next reach its box.
                Assert.True(text.Focused);
                // Typed as the keyboard sends it: End as a key down, then Enter and the letters.
                MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
                // WndProc is protected, so it is reached by reflection. 0x100 is WM_KEYDOWN and
                // 0x102 is WM_CHAR, each with the key or character as wParam.
                foreach (int[] key in new[] { new[] { 0x100, 0x23 } }.Concat("\rNew".Select(c => new[] { 0x102, (int)c })))
                {
                    wndProc.Invoke(text, new object[] { System.Windows.Forms.Message.Create(text.Handle, key[0], (IntPtr)key[1], IntPtr.Zero) });
                }
                // End put the caret after 'Second', so Enter and 'New' add a second line to the
                // dialog.
                Assert.Equal("2 00:00:03.000 00:00:04.000 Second|New", Rows(this.Left)[1]);

                // Ctrl+E in the editor hands focus back to the list.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(text, new object[] { new KeyEventArgs(Keys.Control | Keys.E) });
                Assert.True(List(this.Left).Focused);
            });
        }

        [Fact]
        public void BoldItalicUnderline_WrapSelectionOrAllText()
        {
            this.Run("1-2:Hello", null, () =>
            {
                Select(this.Left, 0);
                TextBox text = Find<TextBox>(this.Left, "teText");
                // Selecting 'He' makes Bold wrap only those two characters.
                text.Select(0, 2);
                Click(this.Left, "btnBold");
                Assert.Equal("1 00:00:01.000 00:00:02.000 <b>He</b>llo", Rows(this.Left)[0]);
                // An empty selection makes Italic, then button1, wrap the whole text, so underline
                // ends up outside italic, which is outside the earlier bold.
                text.Select(0, 0);
                Click(this.Left, "btnItalic");
                Click(this.Left, "button1");
                Assert.Equal("1 00:00:01.000 00:00:02.000 <u><i><b>He</b>llo</i></u>", Rows(this.Left)[0]);
            });
        }

        [Fact]
        public void SelectAllAndNone_SelectEveryOrNoRow()
        {
            this.Run(Three, null, () =>
            {
                Click(this.Left, "btnSelectAll");
                // DoEvents lets the queued selection changes reach the count box before the check.
                Application.DoEvents();
                Assert.Equal(3, List(this.Left).SelectedItems.Count);
                Assert.Equal("3", Find<TextBox>(this.Left, "teSelCount").Text);
                Menu(this.Left, "selectNoneToolStripMenuItem");
                Application.DoEvents();
                Assert.Equal("0", Find<TextBox>(this.Left, "teSelCount").Text);
            });
        }

        [Fact]
        public void Delete_RemovesSelectedAndRenumbers()
        {
            this.Run(Three, null, () =>
            {
                // Removing the first two of three rows leaves Third, renumbered 1, and the count
                // follows.
                Select(this.Left, 0, 1);
                Click(this.Left, "btnDelete");
                Assert.Equal(new[] { "1 00:00:05.000 00:00:06.000 Third" }, Rows(this.Left));
                Assert.Equal("1", Find<TextBox>(this.Left, "teCount").Text);

                Select(this.Left, 0);
                Click(this.Left, "btnDelete");
                Assert.Empty(Rows(this.Left));
                // The emptied panel was entered last, so a new lock offset re-applies from it.
                Find<CheckBox>(this.Main, "chkLockSelection").Checked = true;
                Find<NumericUpDown>(this.Main, "teLockOffset").Value = 1;
            });
        }

        [Fact]
        public void Reload_RebuildsRowsFromDialogsKeepingFocus()
        {
            this.Run(Three, null, () =>
            {
                ListView list = List(this.Left);
                list.Items[0].SubItems[3].Text = "stale";
                list.FocusedItem = list.Items[2];
                // Rows are rebuilt from the dialogs, so the hand-edited row text does not survive
                // the reload.
                Menu(this.Left, "reloadToolStripMenuItem");
                Assert.Equal("1 00:00:01.000 00:00:02.500 Hello|World", Rows(this.Left)[0]);
                // The focus stays on the row at index 2 after the rebuild.
                Assert.Equal(2, list.FocusedItem.Index);

                // Reload on the right panel, which has no file, leaves it empty.
                Click(this.Right, "btnReload");
                Assert.Empty(Rows(this.Right));
            });
        }

        [Fact]
        public void Insert_ProposesTheGapAndPlacesByStartTime()
        {
            this.Run(Three, null, () =>
            {
                Select(this.Left, 0);
                // With row 0 (1–2.5 s) selected, the proposed times are the gap before the next
                // dialog, 2.5 s to 3 s. Only the start is changed, to 4.5 s, so the end stays 3 s.
                Answering(() => Click(this.Left, "btnInsert"), Proposes("00:00:02.500", "00:00:03.000", Fill("OK", "teStartTime", "00:00:04.500", "teLines", "New\r\nLine")));
                // A start of 4.5 s falls after Second (3 s) and before Third (5 s), so the new
                // dialog becomes number 3 and Third becomes number 4.
                Assert.Equal("3 00:00:04.500 00:00:03.000 New|Line", Rows(this.Left)[2]);
                Assert.Equal("4 00:00:05.000 00:00:06.000 Third", Rows(this.Left)[3]);
                // Inserting marks the panel changed, which enables Save.
                Assert.True(Find<Button>(this.Left, "btnSave").Enabled);

                // On the right panel, with no file, accepting the window adds no row.
                Answering(() => Click(this.Right, "btnInsert"), Fill("OK"));
                Assert.Empty(Rows(this.Right));
            });
        }

        [Fact]
        public void EditDialog_ShowsAndTakesNewValues()
        {
            this.Run(Three, null, () =>
            {
                Select(this.Left, 0);
                Answering(
                    () => Menu(this.Left, "mnuEditDialog"),
                    form =>
                    {
                        // The edit window opens with the dialog's lines, one per text box line.
                        Assert.Equal(new[] { "Hello", "World" }, ((TextBox)form.Controls.Find("teLines", true)[0]).Lines);
                        Fill("OK", "teStartTime", "00:00:01.500", "teEndTime", "00:00:02.000", "teLines", "Bye")(form);
                    });
                Assert.Equal("1 00:00:01.500 00:00:02.000 Bye", Rows(this.Left)[0]);
            });
        }

        [Fact]
        public void Delay_MovesSelectedAndReordersOnlyOnOk()
        {
            this.Run("5-6:A;1-2:B;3-4:C", null, () =>
            {
                Select(this.Left, 0);
                // Cancel must leave A at 5 s, even with a time typed and reorder ticked.
                Answering(() => Click(this.Left, "btnDelay"), Fill("Cancel", "teTime", "00:00:01.000", "chkReorder", "true"));
                Assert.Equal("1 00:00:05.000 00:00:06.000 A", Rows(this.Left)[0]);

                // The leading '-' gives −3.5 s, so A moves from 5–6 to 1.5–2.5 s. Reordering then
                // sorts B (1 s), A (1.5 s), C (3 s).
                Answering(() => Click(this.Left, "btnDelay"), Fill("OK", "teTime", "-00:00:03.500", "chkReorder", "true"));
                Assert.Equal(new[] { "1 00:00:01.000 00:00:02.000 B", "2 00:00:01.500 00:00:02.500 A", "3 00:00:03.000 00:00:04.000 C" }, Rows(this.Left));
            });
        }

        [Fact]
        public void Reorder_SortsByStartTimeAndRenumbers()
        {
            this.Run("5-6:A;1-2:B", null, () =>
            {
                // B, starting at 1 s, moves ahead of A at 5 s, and both are renumbered.
                Click(this.Left, "btnReorder");
                Assert.Equal(new[] { "1 00:00:01.000 00:00:02.000 B", "2 00:00:05.000 00:00:06.000 A" }, Rows(this.Left));

                // Reorder on the empty right panel leaves it empty.
                Click(this.Right, "btnReorder");
                Assert.Empty(Rows(this.Right));
            });
        }

        [Fact]
        public void Join_MakesOneDialogSpanningAllWithAllLines()
        {
            this.Run(Three, null, () =>
            {
                Select(this.Left, 0, 1);
                Menu(this.Left, "joinToolStripMenuItem");
                // The joined dialog runs from the first start (1 s) to the last end (4 s) and
                // holds all three lines in order; Third is renumbered 2.
                Assert.Equal(new[] { "1 00:00:01.000 00:00:04.000 Hello|World|Second", "2 00:00:05.000 00:00:06.000 Third" }, Rows(this.Left));
            });
        }

        [Fact]
        public void Split_ShareTheTimeEquallyOneLineEach()
        {
            this.Run("1-3:One|Two;5-6:Next", null, () =>
            {
                Select(this.Left, 0);
                Menu(this.Left, "splitToolStripMenuItem");
                // The 2 s span of One|Two is halved, giving One 1–2 s and Two 2–3 s with one line
                // each, and Next moves to number 3.
                Assert.Equal(new[] { "1 00:00:01.000 00:00:02.000 One", "2 00:00:02.000 00:00:03.000 Two", "3 00:00:05.000 00:00:06.000 Next" }, Rows(this.Left));
            });
        }

        [Fact]
        public void Find_AsksWhenEmptySelectsEachMatchThenEndOfListThenAsksAgain()
        {
            this.Run("1-2:Apple;3-4:Pear;5-6:apple pie", null, () =>
            {
                ListView list = List(this.Left);
                // With the search text empty, Find Next first asks for it; 'APPLE' then matches
                // 'Apple' at row 0, ignoring case.
                Answering(() => Menu(this.Left, "findNextToolStripMenuItem"), Fill("OK", "teText", "APPLE"));
                Assert.Equal(0, list.SelectedIndices.Cast<int>().Single());
                Menu(this.Left, "findNextToolStripMenuItem");
                // The next match after row 0 is 'apple pie' at row 2, and Pear is passed over.
                Assert.Equal(2, list.SelectedIndices.Cast<int>().Single());
                // No match after row 2 brings up the end-of-list message.
                Answering(() => Menu(this.Left, "findNextToolStripMenuItem"), Shows(Resources.SearchEOF));
                // After that message, Find Next asks for the text again, and 'pear' selects row 1.
                Answering(() => Menu(this.Left, "findNextToolStripMenuItem"), Fill("OK", "teText", "pear"));
                Assert.Equal(1, list.SelectedIndices.Cast<int>().Single());
                Answering(() => Menu(this.Left, "findToolStripMenuItem"), Fill("OK", "teText", "apple"));
                // Find asks every time, and it gives row 0 although row 1 was selected; searching
                // from the selection would have found row 2, so it searches from the top.
                Assert.Equal(0, list.SelectedIndices.Cast<int>().Single());

                // Find Next on the empty right panel is called without answering any window.
                Menu(this.Right, "findNextToolStripMenuItem");
            });
        }

        [Fact]
        public void CopyText_OneDestinationRowExtendsToTheSourceCount()
        {
            this.Run(Three, "1-2:x;3-4:y;5-6:z", () =>
            {
                Select(this.Left, 0, 1);
                Select(this.Right, 1);
                Click(this.Main, "btnTextToRigth");
                // Two source rows meet one destination row, so the texts fill right rows 1 and 2.
                // Their times stay 3–4 and 5–6 s, which match left numbers 2 and 3.
                Assert.Equal(new[] { "1 00:00:01.000 00:00:02.000 x", "2 00:00:03.000 00:00:04.000 Hello|World 2", "3 00:00:05.000 00:00:06.000 Second 3" }, Rows(this.Right));
            });
        }

        [Fact]
        public void CopyTimes_DestinationTakesSourceTimes()
        {
            this.Run(Three, "7-8:x", () =>
            {
                Select(this.Left, 2);
                Select(this.Right, 0);
                Menu(this.Right, "assingTimesFromTheAnotherListToolStripMenuItem");
                // x takes 5–6 s from the third left row, so it now shows 3 as its partner.
                Assert.Equal("1 00:00:05.000 00:00:06.000 x 3", Rows(this.Right)[0]);
            });
        }

        [Fact]
        public void InsertToOther_PlacesCopiesByTimeAndSetsSyncOnBothSides()
        {
            this.Run(Three, "0-1:x;4-5:y", () =>
            {
                Select(this.Left, 1);
                Click(this.Main, "btnInsertToRigth");
                // The copy of Second (3–4 s) lands between x (0 s) and y (4 s) by start time, and
                // each side then shows the other as number 2.
                Assert.Equal(new[] { "1 00:00:00.000 00:00:01.000 x", "2 00:00:03.000 00:00:04.000 Second 2", "3 00:00:04.000 00:00:05.000 y" }, Rows(this.Right));
                Assert.Equal("2 00:00:03.000 00:00:04.000 Second 2", Rows(this.Left)[1]);
            });
        }

        [Fact]
        public void SyncDelay_MovesOtherSelectionByTheStartDifference()
        {
            this.Run(Three, "0-1:x;2-2.5:y", () =>
            {
                Select(this.Left, 1);
                Select(this.Right, 0, 1);
                Click(this.Main, "btnSyncToRigth");
                // Left Second starts at 3 s and x, the first selected right row, at 0 s, so each
                // selected row moves +3 s: x 0–1 becomes 3–4 and y 2–2.5 becomes 5–5.5.
                Assert.Equal(new[] { "1 00:00:03.000 00:00:04.000 x 2", "2 00:00:05.000 00:00:05.500 y" }, Rows(this.Right));
            });
        }

        [Fact]
        public void LockSelectionAndScroll_FollowOffsetFromThePanelLastEntered()
        {
            // Sixty half-second entries, from i to i+0.5 s, make each list long enough to scroll.
            string many = string.Join(";", Enumerable.Range(1, 60).Select(i => i + "-" + i + ".5:L" + i));
            this.Run(many, many, () =>
            {
                Find<CheckBox>(this.Main, "chkLockSelection").Checked = true;
                Find<CheckBox>(this.Main, "chkLockScroll").Checked = true;
                Select(this.Left, 5);
                // With offset 0, the same index is selected on the other side.
                Assert.Equal(5, List(this.Right).SelectedIndices.Cast<int>().Single());

                // Scrolling the left list away from the top gives the scroll-follow check
                // something to undo.
                List(this.Left).TopItem = List(this.Left).Items[40];
                Assert.NotEqual(0, List(this.Left).TopItem.Index);
                Select(this.Right, 0);
                Assert.Equal(0, List(this.Left).SelectedIndices.Cast<int>().Single());
                // Selecting in the right panel drives the left one: the same index is selected,
                // and the left list scrolls back to show it at the top.
                Assert.Equal(0, List(this.Left).TopItem.Index);

                // The right panel was entered last, so the offset of −1 re-applies from its row 0
                // and puts the left selection one row below it.
                Find<NumericUpDown>(this.Main, "teLockOffset").Value = -1;
                Assert.Equal(1, List(this.Left).SelectedIndices.Cast<int>().Single());
                Assert.Equal(0, List(this.Right).SelectedIndices.Cast<int>().Single());
            });
        }

        [Fact]
        public void SyncColumn_ShowsTheOtherRowOnBothSides()
        {
            this.Run(Three, "0-1:x;3-4:y", () =>
            {
                // Second and y both run 3–4 s, so each shows 2, the other's row number.
                Assert.Equal("2 00:00:03.000 00:00:04.000 Second 2", Rows(this.Left)[1]);
                Assert.Equal("2 00:00:03.000 00:00:04.000 y 2", Rows(this.Right)[1]);

                // An insert above y moves it down a row, and its partner follows.
                Select(this.Left, 0);
                Click(this.Main, "btnInsertToRigth");
                // Inserting Hello|World (1–2.5 s) into the right list puts it at number 2, which
                // pushes y to number 3.
                Assert.Equal("2 00:00:03.000 00:00:04.000 Second 3", Rows(this.Left)[1]);
            });
        }

        [Fact]
        public void About_ShowsDelayDialogThenProductAndVersion()
        {
            this.Run(null, null, () =>
            {
                // The About button first opens a window that is closed with Cancel, then a message
                // box whose text begins with the product name and version.
                Answering(
                    () => Click(this.Main, "btnAbout"),
                    Fill("Cancel"),
                    box =>
                    {
                        Assert.StartsWith("SubMixer Version: ", Message(box));
                        // Setting DialogResult closes the modal box, which lets the click return.
                        box.DialogResult = DialogResult.OK;
                    });
            });
        }
    }
}
