using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SubMixer.Tests
{
    /// <summary>
    /// The checks and branches the jobs rest on, each error message once.
    /// </summary>
    public class RuleTests : UiTest
    {
        /// <summary>
        /// Three dialogs in the "start-end:line|line" form that Srt writes, in seconds. The second
        /// has two lines, so it is the only one Split can act on.
        /// </summary>
        private const string Three = "1-2:A;3-4:B|b;5-6:C";

        public RuleTests(UiThread ui)
            : base(ui)
        {
        }

        [Fact]
        public void CentreButtons_ReportSelectionErrors()
        {
            // Both panels hold the same three dialogs. Every click below must be refused, and the
            // right panel is checked unchanged at the end.
            this.Run(Three, Three, () =>
            {
                // With nothing selected on the left, both buttons fail on the source selection.
                Answering(() => Click(this.Main, "btnTextToRigth"), Shows(Resources.SelectMoreThanOnceSrc));
                Answering(() => Click(this.Main, "btnInsertToLeft"), Shows(Resources.SelectMoreThanOnceSrc));
                Select(this.Left, 0, 1);
                Answering(() => Click(this.Main, "btnTimeToRigth"), Shows(Resources.SelectMoreThanOnceDst));
                // Two source rows are enough for the time button to reach the destination check,
                // but sync still rejects them.
                Answering(() => Click(this.Main, "btnSyncToRigth"), Shows(Resources.SelectMoreThanOnceSrc));
                // Three destination rows for two source rows are refused.
                Select(this.Right, 0, 1, 2);
                Answering(() => Click(this.Main, "btnTextToRigth"), Shows(Resources.SelectOneOrMoreDst));
                // One destination row too near the end to extend to the two source rows.
                Select(this.Right, 2);
                Answering(() => Click(this.Main, "btnTextToRigth"), Shows(Resources.SelectOneOrMoreDst));
                Select(this.Left);
                Select(this.Right, 1);
                // Going right to left makes the left panel the destination, and it has no rows
                // selected.
                Answering(() => Click(this.Main, "btnSyncToLeft"), Shows(Resources.SelectMoreThanOnceDst));
                // The last column is the sync text, which the right panel shows after loading.
                Assert.Equal(new[] { "1 00:00:01.000 00:00:02.000 A 1", "2 00:00:03.000 00:00:04.000 B|b 2", "3 00:00:05.000 00:00:06.000 C 3" }, Rows(this.Right));
            });
        }

        [Fact]
        public void JoinAndSplit_ReportSelectionErrors()
        {
            this.Run(Three, null, () =>
            {
                Select(this.Left, 1);
                Answering(() => Menu(this.Left, "joinToolStripMenuItem"), Shows(Resources.SelectMoreThanTwo));
                Select(this.Left, 0, 2);
                // Rows 0 and 2 are two rows, but they are not next to each other.
                Answering(() => Menu(this.Left, "joinToolStripMenuItem"), Shows(Resources.SelectionMustConsecutive));
                Answering(() => Menu(this.Left, "splitToolStripMenuItem"), Shows(Resources.SelectJustOne));
                Select(this.Left, 0);
                // Row 0 holds only "A", so there is nothing to split.
                Answering(() => Menu(this.Left, "splitToolStripMenuItem"), Shows(Resources.OneDialogLine));
                Assert.Equal(3, Rows(this.Left).Length);
            });
        }

        [Fact]
        public void Insert_ProposesZeroWithoutSelectionAndOneSecondAfterTheLast()
        {
            this.Run(Three, null, () =>
            {
                Select(this.Left);
                Answering(() => Click(this.Left, "btnInsert"), Proposes("00:00:00.000", "00:00:00.000", Fill("Cancel")));
                Select(this.Left, 2);
                // The last row ends at 6 s, so the dialog proposes a start of 6 s and an end of 7
                // s. Cancel keeps the count at 3.
                Answering(() => Click(this.Left, "btnInsert"), Proposes("00:00:06.000", "00:00:07.000", Fill("Cancel")));
                Assert.Equal(3, Rows(this.Left).Length);
            });
        }

        [Fact]
        public void Dialogs_UnreadableTimeKeepsThemOpenAndCancelChangesNothing()
        {
            this.Run(Three, null, () =>
            {
                Select(this.Left, 0);
                Answering(
                    () => Menu(this.Left, "mnuEditDialog"),
                    form =>
                    {
                        // An unreadable end time must leave DialogResult at None, so the dialog
                        // stays open and the changed text is not applied.
                        Fill("OK", "teEndTime", "00:00:9", "teLines", "Changed")(form);
                        Assert.Equal(DialogResult.None, form.DialogResult);
                        Fill("Cancel")(form);
                    });
                Answering(
                    () => Click(this.Left, "btnDelay"),
                    form =>
                    {
                        Fill("OK", "teTime", "1 s")(form);
                        Assert.Equal(DialogResult.None, form.DialogResult);
                        Fill("Cancel")(form);
                    });
                Assert.Equal("1 00:00:01.000 00:00:02.000 A", Rows(this.Left)[0]);
            });
        }

        [Fact]
        public void DeleteKey_DeletesOnlyWithoutModifiers()
        {
            this.Run(Three, null, () =>
            {
                Select(this.Left, 0);
                // OnKeyUp is protected, so it is called by reflection to raise KeyUp as if the key
                // were released.
                MethodInfo keyUp = typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic);
                keyUp.Invoke(List(this.Left), new object[] { new KeyEventArgs(Keys.Shift | Keys.Delete) });
                Assert.Equal(3, Rows(this.Left).Length);
                keyUp.Invoke(List(this.Left), new object[] { new KeyEventArgs(Keys.Delete) });
                // The remaining rows are renumbered from 1.
                Assert.Equal(new[] { "1 00:00:03.000 00:00:04.000 B|b", "2 00:00:05.000 00:00:06.000 C" }, Rows(this.Left));
            });
        }
    }
}
