/*
 * Coordinates two frameSub panels, left and right, whose selected dialog rows can be copied,
 * inserted or time-shifted into each other. The toolbar buttons and each panel's own OnAssign
 * event lead to the same Assign, Insert and SyncDelay helpers, with the arguments swapped for the
 * direction. When chkLockSelection or chkLockScroll is checked, selecting or scrolling one panel
 * drives the other, shifted by the teLockOffset value. A row added or changed in one panel is
 * matched against the other panel through SetSyncId.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SubParser;


namespace SubMixer
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// The frame that last raised Enter; it stays null until either frame has had focus.
        /// </summary>
        frameSub currentFrame;

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            //Title
            this.Text = Application.ProductName + " " + Application.ProductVersion;

            //Check for parameters
            string[] args = Environment.GetCommandLineArgs();
            if (args.Length > 1)
            {
                // Index 0 is the executable's own path, so files start at index 1; the first goes
                // left, the second right, and any later existing paths are checked but not loaded.
                for (int i = 1; i < args.Length; i++)
                {
                    if (System.IO.File.Exists(args[i]))
                    {
                        try
                        {
                            if (i == 1)
                            {
                                this.frameLeft.LoadFromFile(args[i]);
                            }
                            else if (i == 2)
                            {
                                this.frameRigth.LoadFromFile(args[i]);
                            }
                        }
                        catch
                        {
                            // A file that fails to load only reports an error, and the loop goes
                            // on with the next argument, so a bad left file does not stop the
                            // right one from loading.
                            MessageBox.Show(string.Format(Resources.FailedToOpenFile, args[i]), Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error); 
                        }
                    }
                }
            }
        }
        private void btnAbout_Click(object sender, EventArgs e)
        {
            using (dlgDelay ddelay = new dlgDelay())
            {
                ddelay.ShowDialog();
            }
            MessageBox.Show(string.Format("{0} Version: {1}\nAuthor: Jane Roe\nContact: jane.roe@example.com", Application.ProductName, Application.ProductVersion), "About..");
        }

        /// <summary>
        /// Picks which part of a dialog Assign copies: its lines of text or its start and end
        /// times.
        /// </summary>
        private enum AssignProperty
        {
            Text,
            Time
        };

        /// <summary>
        /// Copies row by row by selection position, so from[i] goes into to[i]. The checks run in
        /// order: the source must have a selection, the destination must too, and the destination
        /// count must be 1 or equal the source count. For example, 3 source rows onto 3 destination
        /// rows is accepted, 3 onto 2 is rejected, and 3 onto 1 goes on to the extension below.
        /// </summary>
        private void Assign(frameSub from, frameSub to, AssignProperty prop)
        {
            if (from.SelectedCount == 0)
            {
                MessageBox.Show(Resources.SelectMoreThanOnceSrc, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (to.SelectedCount == 0)
            {
                MessageBox.Show(Resources.SelectMoreThanOnceDst, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if ((to.SelectedCount != 1) && (to.SelectedCount != from.SelectedCount))
            {
                MessageBox.Show(Resources.SelectOneOrMoreDst, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // When one destination row is chosen for several source rows, the destination
            // selection is extended so index i lines up on both sides. Without this, to[i] for i >
            // 0 would not match from[i]. A row too near the end to extend counts as a mismatch.
            if ((from.SelectedCount != 1) && (to.SelectedCount == 1) && !to.SelectNext(from.SelectedCount))
            {
                MessageBox.Show(Resources.SelectOneOrMoreDst, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            for (int i = 0; i < from.SelectedCount; i++)
            {
                switch (prop)
                {
                    case AssignProperty.Text:
                        // The destination's lines are cleared first, so the result holds only the
                        // source's lines and not the two texts joined.
                        to[i].Clear();
                        foreach (string s in from[i])
                        {
                            to[i].Add(s);
                        }
                        break;
                    case AssignProperty.Time:
                        to[i].StartTime = from[i].StartTime;
                        to[i].EndTime = from[i].EndTime;
                        break;
                    default:
                        break;
                }
                // Reload is called for each edited row, whichever property was copied.
                to.Reload(to[i]);
            }
        }
        /// <summary>
        /// src is the frame that raised OnAssign and dst is the other one. The From cases pull into
        /// src from dst, and the To cases push from src into dst.
        /// </summary>
        private void Assignment(frameSub src, frameSub dst, frameSub.Assings assignment)
        {
            switch (assignment)
            {
                case frameSub.Assings.TimeFrom:
                    Assign(dst, src, AssignProperty.Time);
                    break;

                case frameSub.Assings.TimeTo:
                    Assign(src, dst, AssignProperty.Time);
                    break;

                case frameSub.Assings.TextFrom:
                    Assign(dst, src, AssignProperty.Text);
                    break;

                case frameSub.Assings.TextTo:
                    Assign(src, dst, AssignProperty.Text);
                    break;

                case frameSub.Assings.InsertFrom:
                    Insert(dst, src);
                    break;

                case frameSub.Assings.InsertTo:
                    Insert(src, dst);
                    break;

                default:
                    break;
            }
        }
        private void Insert(frameSub from, frameSub to)
        {
            if (from.SelectedCount == 0)
            {
                MessageBox.Show(Resources.SelectMoreThanOnceSrc, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error); 
                return;
            }

            // Each selected source row is handed to the destination's Insert in selection order;
            // unlike Assign, no destination selection is checked.
            for (int i = 0; i < from.SelectedCount; i++)
            {
                to.Insert(from[i]);
            }
        }
        /// <summary>
        /// Shifts every selected destination row by one delay, so that its first selected row
        /// starts when the single selected source row starts. Each row keeps its length, because
        /// start and end move by the same amount.
        /// </summary>
        private void SyncDelay(frameSub from, frameSub to)
        {
            // Exactly one source row is required, because the delay is measured from it alone.
            if (from.SelectedCount != 1)
            {
                MessageBox.Show(Resources.SelectMoreThanOnceSrc, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (to.SelectedCount == 0)
            {
                MessageBox.Show(Resources.SelectMoreThanOnceDst, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // For example, a source start of 00:01:05 and a destination start of 00:01:02 give a
            // delay of +3 s; with the two starts swapped it is -3 s, which moves the rows earlier.
            TimeSpan delay = from[0].StartTime - to[0].StartTime;

            for (int i = 0; i < to.SelectedCount; i++)
            {
                to[i].StartTime = to[i].StartTime + delay;
                to[i].EndTime = to[i].EndTime + delay;
                to.Reload(to[i]);
            }
        }
        /// <summary>
        /// Asks the other frame for a match by the dialog's start and end times; a result of -1
        /// means no match, and then nothing is recorded on the originating frame.
        /// </summary>
        private void SyncIndex(frameSub from, frameSub to, IDialog dialog, int index)
        {
            int sync = to.SetSyncId(dialog.StartTime, dialog.EndTime, index);
            if (sync != -1)
            {
                from.SetSyncId(index, sync);
            }
        }

        private void btnTextToRigth_Click(object sender, EventArgs e)
        {
            Assign(frameLeft, frameRigth, AssignProperty.Text);
        }

        private void btnTimeToRigth_Click(object sender, EventArgs e)
        {
            Assign(frameLeft, frameRigth, AssignProperty.Time);
        }

        private void btnTextToLeft_Click(object sender, EventArgs e)
        {
            Assign(frameRigth, frameLeft, AssignProperty.Text);
        }

        private void btnTimeToLeft_Click(object sender, EventArgs e)
        {
            Assign(frameRigth, frameLeft, AssignProperty.Time);
        }

        private void btnInsertToRigth_Click(object sender, EventArgs e)
        {
            Insert(frameLeft, frameRigth);
        }

        private void btnInsertToLeft_Click(object sender, EventArgs e)
        {
            Insert(frameRigth, frameLeft);
        }

        /// <summary>
        /// The offset is added from left to right and subtracted from right to left, so with an
        /// offset of 2, left row 10 maps to right row 12 and right row 12 maps back to left row 10.
        /// </summary>
        private void frameLeft_OnSelectChanges(object sender, ListView.SelectedListViewItemCollection selection, int topItemIndex)
        {
            if (this.chkLockSelection.Checked)
            {
                this.frameRigth.CopySelection(selection, (int)this.teLockOffset.Value);
            }
            if (this.chkLockScroll.Checked)
            {
                this.frameRigth.SetTopItem(topItemIndex + (int)this.teLockOffset.Value);
            }
        }

        private void frameRigth_OnSelectChanges(object sender, ListView.SelectedListViewItemCollection selection, int topItemIndex)
        {
            if (this.chkLockSelection.Checked)
            {
                this.frameLeft.CopySelection(selection, (int)this.teLockOffset.Value * -1);
            }
            if (this.chkLockScroll.Checked)
            {
                this.frameLeft.SetTopItem(topItemIndex + (int)this.teLockOffset.Value * -1);
            }
        }

        private void btnSyncToRigth_Click(object sender, EventArgs e)
        {
            SyncDelay(frameLeft, frameRigth);
        }

        private void btnSyncToLeft_Click(object sender, EventArgs e)
        {
            SyncDelay(frameRigth, frameLeft);
        }

        /// <summary>
        /// While selection locking is on, a new offset has Reselect called on the frame last
        /// entered, so the other frame's selection is set again with the new value.
        /// </summary>
        private void teLockOffset_ValueChanged(object sender, EventArgs e)
        {
            if (this.chkLockSelection.Checked && this.currentFrame != null)
            {
                this.currentFrame.Reselect();
            }
        }

        /// <summary>
        /// Both frames share this handler; sender tells which frame was entered.
        /// </summary>
        private void frame_Enter(object sender, EventArgs e)
        {
            currentFrame = sender as frameSub;
        }

        private void frameLeft_OnAddDialog(object sender, IDialog dialog, int index)
        {
            SyncIndex(frameLeft, frameRigth, dialog, index);
        }

        private void frameRigth_OnAddDialog(object sender, IDialog dialog, int index)
        {
            SyncIndex(frameRigth, frameLeft, dialog, index);
        }

        private void frameLeft_OnAssign(object sender, frameSub.Assings assign)
        {
            Assignment(frameLeft, frameRigth, assign);
        }

        private void frameRigth_OnAssign(object sender, frameSub.Assings assign)
        {
            Assignment(frameRigth, frameLeft, assign);
        }
    }
}
