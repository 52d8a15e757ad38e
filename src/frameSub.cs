/*
 * A WinForms user control that loads one subtitle file, shows its entries as list rows (number,
 * start, end, text with lines joined by "|", and a Sync column), lets the user edit them, and
 * saves them back. The `subtitles` field holds the entries, and row i of `lvSubtitle` is kept
 * matching entry i. Edits change `subtitles` first and then patch rows through Reload(Dialog) and
 * Reindex, or rebuild them through Reload(), which calls NewItem for each entry. LoadFromFile is
 * reached from the Load button, from drag-and-drop, or from the registry at Load time; it clears
 * the save buttons, and edits turn them back on. The events OnSelectChanges, OnDialogAdded,
 * OnDialogChanged and OnAssign let a host pair this panel with another one and mirror selection,
 * sync numbers and assignments.
 */
namespace SubMixer
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using SubParser;
    using Microsoft.Win32;

    public class frameSub : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Raised with the current selection and the top visible row so a second panel can mirror
        /// both. An empty list has no top row and passes -1.
        /// </summary>
        public delegate void SelectChanges(object sender, ListView.SelectedListViewItemCollection selection, int topItemIndex);

        /// <summary>
        /// Sub-item positions inside each row. They follow the column order added in
        /// InitializeComponent and the string array that NewItem builds, so all three must change
        /// together.
        /// </summary>
        private const int COL_INDEX = 0;
        private const int COL_STARTTIME = 1;
        private const int COL_ENDTIME = 2;
        private const int COL_TEXT = 3;
        private const int COL_SYNCINDEX = 4;

        /// <summary>
        /// Null until a file loads. Many handlers return early while it is null, and the row
        /// indices used everywhere else are positions in this list.
        /// </summary>
        private Subtitles subtitles = null;
        /// <summary>
        /// Position where the next find starts. It is -1 after a search runs past the last entry,
        /// which makes find-next open the search dialog again. LoadFromFile and the Find command
        /// reset it to 0.
        /// </summary>
        private int currentSearchIndex = 0;

        /// <summary>
        /// The constructor only builds the controls. Reading the registry and loading the last file
        /// waits for the Load event, so the control's Name is set by then.
        /// </summary>
        public frameSub()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds one row holding the one-based number, the two times as hh:mm:ss.fff, the lines
        /// joined by "|" and an empty Sync cell. For example, the lines "Hi" and "there" give
        /// "Hi|there", and the selection handler splits that text back on '|'. The row goes at
        /// `index` while that is within the list and is appended otherwise. Listeners get the
        /// position that IndexOf finds in `subtitles`, not the `index` argument.
        /// </summary>
        private void NewItem(int index, IDialog dialog)
        {
            ListViewItem item = new ListViewItem(new string[] {  
                (index + 1).ToString("0"), 
                dialog.StartTime.ToString(@"hh\:mm\:ss\.fff"), 
                dialog.EndTime.ToString(@"hh\:mm\:ss\.fff"), 
                string.Join("|", dialog), 
                string.Empty });
            if (index <= this.lvSubtitle.Items.Count)
            {
                this.lvSubtitle.Items.Insert(index, item);
            }
            else
            {
                this.lvSubtitle.Items.Add(item);
            }
            if (this.OnDialogAdded != null)
            {
                this.OnDialogAdded(this, dialog, this.subtitles.IndexOf(dialog as Dialog));
            }
        }

        /// <summary>
        /// An existing target is first moved aside under the same name with a .bak extension;
        /// movie.srt becomes movie.bak, for example. Any older .bak is deleted first, because
        /// File.Move throws when the destination already exists. After writing with
        /// Encoding.Default, Save is disabled and the name is stored as the last file.
        /// </summary>
        private void SaveTo(string filename)
        {
            if (System.IO.File.Exists(filename))
            {
                string backUpFile = Path.ChangeExtension(filename, ".bak");
                if (File.Exists(backUpFile))
                {
                    File.Delete(backUpFile);
                }
                File.Move(filename, backUpFile);
            }
            this.subtitles.SaveTo(filename, Encoding.Default);
            this.btnSave.Enabled = false;
            PersistLastFileName(filename);
        }

        /// <summary>
        /// Exactly one selected row fills the text box, one line per "|" part of its text column.
        /// Any other count disables the box, which blocks teText_TextChanged from writing back.
        /// Modified is cleared so the box counts as untouched until the user types.
        /// </summary>
        private void lvSubtitle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvSubtitle.SelectedItems.Count == 1)
            {
                this.teText.Lines = this.lvSubtitle.SelectedItems[0].SubItems[COL_TEXT].Text.Split('|');
                this.teText.Modified = false;
                this.teText.Enabled = true;
            }
            else
            {
                this.teText.Enabled = false;
            }
            this.teSelCount.Text = this.lvSubtitle.SelectedItems.Count.ToString();

            // The selection is only passed on while the list itself has focus. Selection changes
            // made while focus is elsewhere, such as those made by CopySelection, are not sent
            // out.
            if (this.lvSubtitle.Focused)
            {
                Reselect();
            }
        }

        /// <summary>
        /// Wraps the current selection, or the whole text when nothing is selected, in a tag pair.
        /// For example, "i" with "word" selected gives "&lt;i&gt;word&lt;/i&gt;". Modified is set
        /// before the handler is called directly because the handler writes back only when Modified
        /// is true.
        /// </summary>
        private void FormatText(string format)
        {
            if (this.teText.SelectionLength == 0)
            {
                this.teText.Text = string.Format("<{1}>{0}</{1}>", this.teText.Text, format);
            }
            else
            {
                this.teText.SelectedText = string.Format("<{1}>{0}</{1}>", this.teText.SelectedText, format);
            }
            this.teText.Modified = true;
            this.teText_TextChanged(this.teText, EventArgs.Empty);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.subtitles == null)
            {
                return;
            }
            // Writes back to the path shown in teFileName, which holds the name set by the last
            // load or Save As.
            this.SaveTo(teFileName.Text);
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            if (this.subtitles == null)
            {
                return;
            }
            // The Save As dialog offers the current file name as its default.
            saveFile.FileName = teFileName.Text;
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                SaveTo(saveFile.FileName);
                teFileName.Text = saveFile.FileName;
            }
        }

        /// <summary>
        /// Rebuilds the first selected entry from the box: the entry is cleared, each line of the
        /// box is added, and then only that row is refreshed. The Enabled check limits this to the
        /// one-row case set up by the selection handler.
        /// </summary>
        private void teText_TextChanged(object sender, EventArgs e)
        {
            if (this.teText.Enabled && this.teText.Modified && this.lvSubtitle.SelectedItems.Count > 0)
            {
                int index = this.lvSubtitle.SelectedItems[0].Index;
                this.subtitles[index].Clear();
                foreach (string line in this.teText.Lines)
                {
                    this.subtitles[index].Add(line);
                }
                Reload(this.subtitles[index]);
            }
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            SelectAll(true);
        }

        /// <summary>
        /// Sets every row to the same selected state. BeginUpdate in a try/finally means the list
        /// repaints once and is always released, even if a selection handler throws.
        /// </summary>
        private void SelectAll(bool selected)
        {
            this.lvSubtitle.BeginUpdate();
            try
            {
                foreach (ListViewItem item in this.lvSubtitle.Items)
                {
                    item.Selected = selected;
                }
            }
            finally
            {
                this.lvSubtitle.EndUpdate();
            }
        }

        private void btbReload_Click(object sender, EventArgs e)
        {
            Reload();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteSelection();
        }

        /// <summary>
        /// Removes each entry from the subtitles at its row's Index before removing the row, so
        /// list and subtitles shift together. Rows go back to front, so the rows still to go keep
        /// their Index while the list is not updated.
        /// </summary>
        private void DeleteSelection()
        {
            if (this.lvSubtitle.SelectedItems.Count == 0)
            {
                return;
            }
            this.lvSubtitle.BeginUpdate();
            try
            {
                ListViewItem[] selected = new ListViewItem[this.lvSubtitle.SelectedItems.Count];
                this.lvSubtitle.SelectedItems.CopyTo(selected, 0);
                // Removing from the highest index down keeps the Index of each remaining row valid
                // for subtitles.RemoveAt.
                Array.Reverse(selected);
                foreach (ListViewItem item in selected)
                {
                    this.subtitles.RemoveAt(item.Index);
                    this.lvSubtitle.Items.Remove(item);
                }

                this.btnSave.Enabled = true;
                this.teCount.Text = this.subtitles.Count.ToString();
            }
            finally
            {
                this.lvSubtitle.EndUpdate();
            }
            // Remove leaves the old numbers on the rows that are left, so the full rebuild
            // renumbers them.
            Reload();
        }

        private void btnItalic_Click(object sender, EventArgs e)
        {
            FormatText("i");
        }

        private void btnBold_Click(object sender, EventArgs e)
        {
            FormatText("b");
        }

        /// <summary>
        /// This button wraps the text in &lt;u&gt; tags, alongside the Italic and Bold buttons.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FormatText("u");
        }

        public int SelectedCount
        {
            get { return this.lvSubtitle.SelectedItems.Count; }
        }

        /// <summary>
        /// The index counts within the selection, not within the list. this[0] is the entry behind
        /// the first selected row, and the selected row's Index maps it into `subtitles`. The
        /// getter returns null before a file is loaded.
        /// </summary>
        public Dialog this[int index]
        {
            get
            {
                if (this.subtitles == null)
                {
                    return null;
                }
                return this.subtitles[this.lvSubtitle.SelectedItems[index].Index];
            }
            set
            {
                this.subtitles[this.lvSubtitle.SelectedItems[index].Index] = value;
            }
        }

        /// <summary>
        /// Extends a single selection downward until count rows are selected, counting the selected
        /// row itself. For example, with 10 rows, index 3 selected and count 3, 3+3 ≤ 10 holds, so
        /// rows 3, 4 and 5 become selected. It returns false without changing anything when the
        /// selection is not exactly one row or the rows would run past the end.
        /// </summary>
        public bool SelectNext(int count)
        {
            if (this.lvSubtitle.SelectedItems.Count != 1)
            {
                return false;
            }
            int selected = this.lvSubtitle.SelectedItems[0].Index;
            if (selected + count > this.lvSubtitle.Items.Count)
            {
                return false;
            }
            for (int i = 0; i < count; i++)
            {
                this.lvSubtitle.Items[selected + i].Selected = true;
            }
            return true;
        }

        /// <summary>
        /// The entry is placed by start time, not at the selection, and every row after it is
        /// renumbered. Before a file is loaded there is nowhere to place it, and nothing happens.
        /// </summary>
        public void Insert(IDialog sub)
        {
            if (this.subtitles == null)
            {
                return;
            }
            Dialog dialog = new Dialog(sub);
            // InsertOnTime reports where the entry landed in `subtitles`. The row is put at that
            // same position so list and entries stay aligned.
            int idx = subtitles.InsertOnTime(dialog);
            NewItem(idx, dialog);
            Reindex(idx + 1);
            this.teCount.Text = this.subtitles.Count.ToString();
            this.btnSave.Enabled = true;
            this.btnSaveAs.Enabled = true;
        }

        /// <summary>
        /// Mirrors another list's selection shifted by offset, after clearing this list's own
        /// selection. For example, with offset -2, selected rows 1 and 5 map to -1, which is
        /// skipped, and to 3, which is selected.
        /// </summary>
        public void CopySelection(ListView.SelectedListViewItemCollection selection, int offset)
        {
            SelectAll(false);
            this.lvSubtitle.BeginUpdate();
            try
            {
                foreach (ListViewItem item in selection)
                {
                    int newIndex = item.Index + offset;
                    if (newIndex >= 0 && (newIndex < this.lvSubtitle.Items.Count))
                    {
                        this.lvSubtitle.Items[newIndex].Selected = true;
                    }
                }
            }
            finally
            {
                this.lvSubtitle.EndUpdate();
            }
        }

        /// <summary>
        /// Scrolls the given row to the top. Positions outside the list are skipped.
        /// </summary>
        public void SetTopItem(int index)
        {
            if (index >= 0 && index < this.lvSubtitle.Items.Count)
            {
                this.lvSubtitle.TopItem = this.lvSubtitle.Items[index];
            }
        }

        /// <summary>
        /// Looks up the entry with exactly these start and end times. If found, it writes value+1
        /// into that row's Sync column and returns the entry's position. It returns -1 when no file
        /// is loaded, nothing matches, or IndexOf does not find the entry.
        /// </summary>
        public int SetSyncId(TimeSpan startTime, TimeSpan endTime, int value)
        {
            Dialog dialog;
            if (this.subtitles != null && this.subtitles.Find(startTime, endTime, out dialog))
            {
                int idx = this.subtitles.IndexOf(dialog);
                if (idx != -1)
                {
                    SetSyncId(this.subtitles.IndexOf(dialog), value);
                }
                return idx;
            }
            return -1;
        }

        /// <summary>
        /// The value is a zero-based position and is shown one-based, so 0 appears as "1". An index
        /// outside the list leaves every row unchanged.
        /// </summary>
        public void SetSyncId(int index, int value)
        {
            if (index >= 0 && index < this.lvSubtitle.Items.Count)
            {
                this.lvSubtitle.Items[index].SubItems[COL_SYNCINDEX].Text = (value + 1).ToString("0");
            }
        }

        /// <summary>
        /// Rebuilds every row from `subtitles` while trying to keep the scroll position and the
        /// focused row. Both are read as indices before Clear, because clearing drops the items
        /// they refer to.
        /// </summary>
        public void Reload()
        {
            if (this.subtitles == null)
            {
                return;
            }
            int topIndex = -1;
            if (this.lvSubtitle.TopItem != null)
            {
                topIndex = this.lvSubtitle.TopItem.Index;
            }
            int focus = -1;
            if (this.lvSubtitle.FocusedItem != null)
            {
                focus = this.lvSubtitle.FocusedItem.Index;
            }
            this.lvSubtitle.BeginUpdate();
            try
            {
                this.lvSubtitle.Items.Clear();
                int idx = 0;
                foreach (IDialog dialog in this.subtitles)
                {
                    // Each NewItem raises OnDialogAdded, so a full reload notifies listeners once
                    // per entry.
                    NewItem(idx++, dialog);
                }
                this.teCount.Text = this.subtitles.Count.ToString();
                this.chText.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                // The top row is restored only when its index is below Count-1. With 10 rows, a
                // saved top index of 9 is not restored.
                if (topIndex != -1 && topIndex < this.lvSubtitle.Items.Count - 1)
                {
                    this.lvSubtitle.TopItem = this.lvSubtitle.Items[topIndex];
                }
                // A focus index past the end is clamped to the last row. For example, a saved
                // focus of 12 with 10 rows after a delete moves focus to row 9.
                if (focus != -1 && this.lvSubtitle.Items.Count > 0)
                {
                    if (focus > this.lvSubtitle.Items.Count - 1)
                    {
                        focus = this.lvSubtitle.Items.Count - 1;
                    }
                    this.lvSubtitle.FocusedItem = this.lvSubtitle.Items[focus];
                }
            }
            finally
            {
                this.lvSubtitle.EndUpdate();
            }
        }

        /// <summary>
        /// Refreshes the single row at the entry's position in `subtitles`, rewriting number, times
        /// and text but not the Sync column. The entry must be in `subtitles` and its row must
        /// already exist at that position. Afterwards the save buttons are turned on and
        /// OnDialogChanged is raised with that position.
        /// </summary>
        public void Reload(Dialog sub)
        {
            int index = subtitles.IndexOf(sub);
            ListViewItem item = this.lvSubtitle.Items[index];
            item.SubItems[COL_INDEX].Text = (index + 1).ToString("0");
            item.SubItems[COL_STARTTIME].Text = sub.StartTime.ToString(@"hh\:mm\:ss\.fff");
            item.SubItems[COL_ENDTIME].Text = sub.EndTime.ToString(@"hh\:mm\:ss\.fff");
            item.SubItems[COL_TEXT].Text = string.Join("|", sub);

            // Reruns the selection handler so the text box shows the new lines, unless they are
            // being typed there: refilling the box would move the caret and, under Mono, drop a
            // trailing empty line.
            if (item.Selected && lvSubtitle.SelectedItems.Count == 1 && !teText.Focused)
                lvSubtitle_SelectedIndexChanged(this, EventArgs.Empty);

            btnSave.Enabled = true;
            btnSaveAs.Enabled = true;

            if (OnDialogChanged != null)
                OnDialogChanged(this, sub, index);
        }

        /// <summary>
        /// Rewrites the one-based number column from the given row on. From 3 with 6 rows, rows 3
        /// to 5 get 4 to 6. Listeners hear of each moved row, so the other panel's Sync column
        /// follows.
        /// </summary>
        public void Reindex(int from)
        {
            this.lvSubtitle.BeginUpdate();
            try
            {
                for (int i = from; i < this.lvSubtitle.Items.Count; i++)
                {
                    this.lvSubtitle.Items[i].SubItems[COL_INDEX].Text = (i + 1).ToString("0");
                    if (this.OnDialogChanged != null)
                    {
                        this.OnDialogChanged(this, this.subtitles[i], i);
                    }
                }
            }
            finally
            {
                this.lvSubtitle.EndUpdate();
            }
        }

        /// <summary>
        /// Sends the current selection and the top row index to listeners. The index is -1 when
        /// there is no top row.
        /// </summary>
        public void Reselect()
        {
            if (this.OnSelectChanges != null)
            {
                this.OnSelectChanges(this, this.lvSubtitle.SelectedItems, this.lvSubtitle.TopItem == null ? -1 : this.lvSubtitle.TopItem.Index);
            }
        }

        /// <summary>
        /// The index passed with these events is the entry's position in `subtitles`, which also
        /// matches its row.
        /// </summary>
        public delegate void DialogDelegate(object sender, IDialog dialog, int index);

        public event frameSub.SelectChanges OnSelectChanges;
        public event DialogDelegate OnDialogAdded;
        public event DialogDelegate OnDialogChanged;

        /// <summary>
        /// Six requests in From/To pairs for text, times and inserted entries. This control only
        /// raises OnAssign with the chosen value; nothing here copies any data.
        /// </summary>
        public enum Assings
        {
            TimeFrom,
            TimeTo,
            TextFrom,
            TextTo,
            InsertFrom,
            InsertTo
        } 
        
        public delegate void AssignDelegate(object sender, Assings assign);
        public event AssignDelegate OnAssign;

        /// <summary>
        /// The file is always parsed with SrtSubtitle, whatever its extension. Parsing into a new
        /// object means the current entries are replaced only after a successful read.
        /// </summary>
        public void LoadFromFile(string filename)
        {
            Subtitles loaded = new SubParser.Parsers.SrtSubtitle();
            try
            {
                loaded.LoadFrom(filename, Encoding.Default);
            }
            catch
            {
                // An unreadable file leaves the panel as it was.
                MessageBox.Show(string.Format(Resources.FailedToOpenFile, filename), Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The list, the file name box and the stored last file change only from here on, after
            // the parse has succeeded.
            this.subtitles = loaded;

            PersistLastFileName(filename);
            this.teFileName.Text = filename;
            Reload();
            // A fresh file starts the search again from its first entry.
            currentSearchIndex = 0;

            // Both save buttons stay off until an edit turns them back on.
            this.btnSave.Enabled = false;
            this.btnSaveAs.Enabled = false;
        }

        /// <summary>
        /// Stores the path under HKCU\Software\&lt;ProductName&gt;, in a value named "&lt;control
        /// Name&gt;.FileName". Two panels with different Names therefore remember separate files.
        /// CreateSubKey opens the key or creates it if it is missing.
        /// </summary>
        public void PersistLastFileName(string filename)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\" + Application.ProductName))
            {
                if (key != null)
                {
                    key.SetValue(this.Name + ".FileName", filename);
                }
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            if (this.openFile.ShowDialog() == DialogResult.OK)
            {
                LoadFromFile(this.openFile.FileName);
            }
        }

        /// <summary>
        /// Gives both file dialogs the filter list from Subtitles.GetFilters, then reopens the
        /// stored file if it still exists. OpenSubKey returns null when the key was never written,
        /// so a first run loads nothing, and `as string` gives null for a value that is not a
        /// string.
        /// </summary>
        private void frameSub_Load(object sender, EventArgs e)
        {
            string filters = Subtitles.GetFilters();

            this.openFile.Filter = filters;
            this.saveFile.Filter = filters;

            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\" + Application.ProductName))
            {
                if (key != null)
                {
                    string filename = key.GetValue(this.Name + ".FileName") as string;
                    if (filename != null && File.Exists(filename))
                    {
                        this.LoadFromFile(filename);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the delay from the dialog to the start and end of every selected entry, one by one.
        /// The indexer counts within the selection, so this[i] walks the selected rows in order.
        /// </summary>
        private void btnDelay_Click(object sender, EventArgs e)
        {
            if (this.lvSubtitle.SelectedItems.Count > 0)
            {
                using (dlgDelay ddelay = new dlgDelay())
                {
                    if (ddelay.ShowDialog() == DialogResult.OK)
                    {
                        for (int i = 0; i < this.SelectedCount; i++)
                        {
                            this[i].StartTime += ddelay.Time;
                            this[i].EndTime += ddelay.Time;
                            Reload(this[i]);
                        }
                        this.btnSave.Enabled = true;
                        // With the reorder option ticked, the list is sorted after the delay.
                        if (ddelay.Reorder)
                        {
                            Reorder();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sorts the entries with Subtitles.Sort and rebuilds all rows, because the rows cannot
        /// follow a change of order any other way.
        /// </summary>
        private void Reorder()
        {
            if (this.subtitles == null)
            {
                return;
            }
            this.subtitles.Sort();
            this.btnSave.Enabled = true;
            Reload();
        }

        private void btnReorder_Click(object sender, EventArgs e)
        {
            Reorder();
        }

        /// <summary>
        /// Proposes times for a new entry. With nothing selected, both times are zero. Otherwise
        /// the new entry starts where the last selected entry ends and ends where the next entry
        /// starts, or one second later when there is no next entry. For example, an end of
        /// 00:01:05.000 followed by a start of 00:01:07.500 proposes 00:01:05.000–00:01:07.500.
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            TimeSpan startTime, endTime;
            if (this.lvSubtitle.SelectedItems.Count == 0)
            {
                startTime = TimeSpan.Zero;
                endTime = TimeSpan.Zero;
            }
            else
            {
                Dialog dialog = this[this.lvSubtitle.SelectedItems.Count - 1];
                startTime = dialog.EndTime;
                int idx = this.subtitles.IndexOf(dialog);
                if (idx < this.subtitles.Count - 1)
                {
                    endTime = this.subtitles[idx + 1].StartTime;
                }
                else
                {
                    endTime = startTime + TimeSpan.FromSeconds(1);
                }
            }

            IDialog newDialog;
            // The editor returns true only when the user accepts it. Insert then places the new
            // entry by its start time, not after the selection.
            if (dlgEditDialog.Insert(startTime, endTime, out newDialog))
            {
                this.Insert(newDialog);
            }
        }

        private void selectNoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clearing the selection raises SelectedIndexChanged, which disables the text box.
            this.lvSubtitle.SelectedItems.Clear();
        }

        /// <summary>
        /// The Delete key on its own deletes the selection, the same as the Delete button. Delete
        /// with a modifier does nothing.
        /// </summary>
        private void lvSubtitle_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.None)
            {
                switch (e.KeyCode)
                {
                    case Keys.Delete:
                        DeleteSelection();
                        break;
                }
            }
        }

        private void lvSubtitle_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted, as a copy. For any other data the effect stays at its
            // default, so the drop is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Copy;
        }

        private void lvSubtitle_DragDrop(object sender, DragEventArgs e)
        {
            string[] data = e.Data.GetData(DataFormats.FileDrop) as string[];
            // Only a single existing file is loaded; a drop of several files does nothing.
            if (data != null && data.Length == 1 && System.IO.File.Exists(data[0]))
            {
                LoadFromFile(data[0]);
            }
        }

        private void joinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.lvSubtitle.SelectedItems.Count < 2)
            {
                MessageBox.Show(Resources.SelectMoreThanTwo, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // The selection counts as consecutive when first index + count - 1 equals the last
            // index. For example, rows 3, 4 and 5 give 3+3-1 = 5 and pass, while rows 3, 4 and 6
            // give 5, not 6, and are rejected.
            if (this.lvSubtitle.SelectedItems[0].Index +
                this.lvSubtitle.SelectedItems.Count - 1 !=
                this.lvSubtitle.SelectedItems[this.lvSubtitle.SelectedItems.Count - 1].Index)
            {
                MessageBox.Show(Resources.SelectionMustConsecutive, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            StringBuilder sb = new StringBuilder();
            // The first entry takes the last entry's end time and the Lines of every selected
            // entry, each followed by a line break.
            this[0].EndTime = this[this.SelectedCount - 1].EndTime;
            for (int i = 0; i < this.SelectedCount; i++)
            {
                sb.AppendLine(this[i].Lines);
            }
            this[0].Lines = sb.ToString();
            Reload(this[0]);
            // Removing from the back keeps selection positions 1 to i valid while rows leave the
            // list. This works because a removed row also leaves SelectedItems.
            for (int i = this.SelectedCount - 1; i > 0; i--)
            {
                this.subtitles.Remove(this[i]);
                this.lvSubtitle.Items.Remove(this.lvSubtitle.SelectedItems[i]);
            }

            // Only the joined row is still selected, so renumbering starts there.
            Reindex(this.lvSubtitle.SelectedItems[0].Index);
        }

        /// <summary>
        /// Splits one multi-line entry into one entry per line, giving each line an equal slice of
        /// the original duration in ticks. For example, 00:00:10–00:00:16 with 3 lines gives slices
        /// of 2 s: the second line gets 12–14 and the third gets 14–16. Integer division drops
        /// leftover ticks, so with 10 ticks and 3 lines each slice is 3 ticks and the last one ends
        /// at tick 9.
        /// </summary>
        private void splitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.lvSubtitle.SelectedItems.Count != 1)
            {
                MessageBox.Show(Resources.SelectJustOne, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            else if (this[0].Count <= 1)
            {
                MessageBox.Show(Resources.OneDialogLine, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            int lines = this[0].Count;
            TimeSpan incTime = new TimeSpan((this[0].EndTime - this[0].StartTime).Ticks / lines);
            for (int i = 1; i < lines; i++)
            {
                this.Insert(new Dialog()
                {
                    Lines = this[0][i],
                    StartTime = this[0].StartTime + new TimeSpan(incTime.Ticks * (i)),
                    EndTime = this[0].StartTime + new TimeSpan(incTime.Ticks * (i + 1))
                });
            }
            // The original entry keeps only its first line and the first slice.
            this[0].Lines = this[0][0];
            this[0].EndTime = this[0].StartTime + incTime;
            Reload(this[0]);
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Moves the caret into the text box. The box is only enabled when exactly one row is
            // selected.
            if (this.teText.Enabled)
            {
                this.teText.Focus();
            }
        }

        private void DoAssignment(Assings assign)
        {
            if (this.OnAssign != null)
            {
                this.OnAssign(this, assign);
            }
        }
        private void assingTimesFromTheAnotherListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoAssignment(Assings.TimeFrom);
        }

        private void assignTimesToTheAnotherListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoAssignment(Assings.TimeTo);
        }

        private void assingTextFromTheAnotherListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoAssignment(Assings.TextFrom);
        }

        private void assingTextToTheAnoderListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoAssignment(Assings.TextTo);
        }

        private void insertDialogsFromTheAnotherListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoAssignment(Assings.InsertFrom);
        }

        private void insertDialogsToTheAnotherListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoAssignment(Assings.InsertTo);
        }

        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A search confirmed in the dialog always starts again from the first entry.
            if (dlgSearch.Instance.ShowDialog() == DialogResult.OK)
            {
                this.currentSearchIndex = 0;
                this.findNextToolStripMenuItem_Click(sender, e);
            }
        }

        private void findNextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.subtitles == null)
            {
                return;
            }
            // The dialog opens again when no search term is set or when the last search ran off
            // the end.
            if (dlgSearch.Instance.IsEmpty || currentSearchIndex == -1)
            {
                if (dlgSearch.Instance.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }

            // A start index equal to Count is kept. The loop then runs zero times and the
            // end-of-search message appears.
            if (currentSearchIndex < 0 || currentSearchIndex > this.subtitles.Count)
            {
                currentSearchIndex = 0;
            }

            // Searches forward only, with no wrap. A match becomes the only selected row, is
            // focused and scrolled into view, and the next search starts just after it.
            for (int i = currentSearchIndex; i < this.subtitles.Count; i++)
            {
                if (dlgSearch.Instance.Match(this.subtitles[i].Lines))
                {
                    SelectAll(false);
                    ListViewItem li = this.lvSubtitle.Items[i];
                    li.Selected = true;
                    li.Focused = true;
                    li.EnsureVisible();
                    currentSearchIndex = i + 1;
                    return;
                }
            }
            // Running off the end sets -1, so the next find-next asks for a search term first.
            currentSearchIndex = -1;
            MessageBox.Show(Resources.SearchEOF, Resources.InfoTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void lvSubtitle_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.mnuEditDialog_Click(sender, e);
        }

        private void mnuEditDialog_Click(object sender, EventArgs e)
        {
            // The editor works on the entry in place. The row is refreshed only when the editor
            // returns true.
            if (this.lvSubtitle.SelectedItems.Count == 1 && dlgEditDialog.Edit(this[0]))
            {
                Reload(this[0]);
            }
        }

        private void teText_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+E in the text box returns focus to the list. SuppressKeyPress keeps the key
            // from being typed into the box.
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.E)
            {
                this.lvSubtitle.Focus();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // `components` owns the context menu and the tooltip, both created with it in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.SaveFileDialog saveFile;
        private System.Windows.Forms.OpenFileDialog openFile;
        private System.Windows.Forms.TextBox teFileName;
        private System.Windows.Forms.SplitContainer splitContainer;
        /// <summary>
        /// Rows stay in the same order as `subtitles`. Code throughout the class treats a row's
        /// Index as its entry's position.
        /// </summary>
        private System.Windows.Forms.ListView lvSubtitle;
        private System.Windows.Forms.ColumnHeader chId;
        private System.Windows.Forms.ColumnHeader chStartTime;
        private System.Windows.Forms.ColumnHeader chEndTime;
        private System.Windows.Forms.ColumnHeader chText;
        /// <summary>
        /// Shows the selected entry's lines, one per text line. It is enabled only while exactly
        /// one row is selected.
        /// </summary>
        private System.Windows.Forms.TextBox teText;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnItalic;
        private System.Windows.Forms.Button btnBold;
        private System.Windows.Forms.Button btnReload;
        private System.Windows.Forms.TextBox teCount;
        private System.Windows.Forms.TextBox teSelCount;
        private System.Windows.Forms.ToolTip ToolTipInstance;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnDelay;
        private System.Windows.Forms.Button btnReorder;
        private System.Windows.Forms.ColumnHeader chSyncIndex;
        private System.Windows.Forms.ContextMenuStrip mnuList;
        private System.Windows.Forms.ToolStripMenuItem mnuInmediateEditor;
        private System.Windows.Forms.ToolStripMenuItem mnuAssign;
        private System.Windows.Forms.ToolStripMenuItem assingTextFromTheAnotherListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assingTextToTheAnoderListToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem assingTimesFromTheAnotherListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assignTimesToTheAnotherListToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem insertDialogsFromTheAnotherListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertDialogsToTheAnotherListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectNoneToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem delayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reorderByStartTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem joinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem splitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem findToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findNextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuEditDialog;
        private System.Windows.Forms.ToolStripMenuItem insertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;

        /// <summary>
        /// Builds the controls, with sizes and text taken from resources through ApplyResources.
        /// Buttons and context-menu items that do the same thing share one handler; Load, Save and
        /// Delete work this way, for example. HideSelection is off so selected rows stay visible
        /// while the text box has focus, and AllowDrop enables the drag-and-drop loading.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frameSub));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.lvSubtitle = new System.Windows.Forms.ListView();
            this.chId = new System.Windows.Forms.ColumnHeader();
            this.chStartTime = new System.Windows.Forms.ColumnHeader();
            this.chEndTime = new System.Windows.Forms.ColumnHeader();
            this.chText = new System.Windows.Forms.ColumnHeader();
            this.chSyncIndex = new System.Windows.Forms.ColumnHeader();
            this.mnuList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.insertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditDialog = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuInmediateEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findNextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAssign = new System.Windows.Forms.ToolStripMenuItem();
            this.assingTextFromTheAnotherListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assingTextToTheAnoderListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.assingTimesFromTheAnotherListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignTimesToTheAnotherListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.insertDialogsFromTheAnotherListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertDialogsToTheAnotherListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectNoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.delayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reorderByStartTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.joinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.button1 = new System.Windows.Forms.Button();
            this.btnBold = new System.Windows.Forms.Button();
            this.btnItalic = new System.Windows.Forms.Button();
            this.teText = new System.Windows.Forms.TextBox();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.saveFile = new System.Windows.Forms.SaveFileDialog();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.teFileName = new System.Windows.Forms.TextBox();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnReload = new System.Windows.Forms.Button();
            this.teCount = new System.Windows.Forms.TextBox();
            this.teSelCount = new System.Windows.Forms.TextBox();
            this.ToolTipInstance = new System.Windows.Forms.ToolTip(this.components);
            this.btnDelay = new System.Windows.Forms.Button();
            this.btnReorder = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.mnuList.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            resources.ApplyResources(this.splitContainer.Panel1, "splitContainer.Panel1");
            this.splitContainer.Panel1.Controls.Add(this.lvSubtitle);
            this.ToolTipInstance.SetToolTip(this.splitContainer.Panel1, resources.GetString("splitContainer.Panel1.ToolTip"));
            // 
            // splitContainer.Panel2
            // 
            resources.ApplyResources(this.splitContainer.Panel2, "splitContainer.Panel2");
            this.splitContainer.Panel2.Controls.Add(this.button1);
            this.splitContainer.Panel2.Controls.Add(this.btnBold);
            this.splitContainer.Panel2.Controls.Add(this.btnItalic);
            this.splitContainer.Panel2.Controls.Add(this.teText);
            this.ToolTipInstance.SetToolTip(this.splitContainer.Panel2, resources.GetString("splitContainer.Panel2.ToolTip"));
            this.ToolTipInstance.SetToolTip(this.splitContainer, resources.GetString("splitContainer.ToolTip"));
            // 
            // lvSubtitle
            // 
            resources.ApplyResources(this.lvSubtitle, "lvSubtitle");
            this.lvSubtitle.AllowDrop = true;
            this.lvSubtitle.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chId,
            this.chStartTime,
            this.chEndTime,
            this.chText,
            this.chSyncIndex});
            this.lvSubtitle.ContextMenuStrip = this.mnuList;
            this.lvSubtitle.FullRowSelect = true;
            this.lvSubtitle.GridLines = true;
            this.lvSubtitle.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvSubtitle.HideSelection = false;
            this.lvSubtitle.Name = "lvSubtitle";
            this.lvSubtitle.ShowItemToolTips = true;
            this.ToolTipInstance.SetToolTip(this.lvSubtitle, resources.GetString("lvSubtitle.ToolTip"));
            this.lvSubtitle.UseCompatibleStateImageBehavior = false;
            this.lvSubtitle.View = System.Windows.Forms.View.Details;
            this.lvSubtitle.SelectedIndexChanged += new System.EventHandler(this.lvSubtitle_SelectedIndexChanged);
            this.lvSubtitle.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvSubtitle_DragDrop);
            this.lvSubtitle.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvSubtitle_DragEnter);
            this.lvSubtitle.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvSubtitle_KeyUp);
            this.lvSubtitle.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvSubtitle_MouseDoubleClick);
            // 
            // chId
            // 
            resources.ApplyResources(this.chId, "chId");
            // 
            // chStartTime
            // 
            resources.ApplyResources(this.chStartTime, "chStartTime");
            // 
            // chEndTime
            // 
            resources.ApplyResources(this.chEndTime, "chEndTime");
            // 
            // chText
            // 
            resources.ApplyResources(this.chText, "chText");
            // 
            // chSyncIndex
            // 
            resources.ApplyResources(this.chSyncIndex, "chSyncIndex");
            // 
            // mnuList
            // 
            resources.ApplyResources(this.mnuList, "mnuList");
            this.mnuList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.mnuEdit,
            this.mnuAssign,
            this.toolStripMenuItem4,
            this.selectAllToolStripMenuItem,
            this.selectNoneToolStripMenuItem,
            this.toolStripMenuItem1,
            this.delayToolStripMenuItem,
            this.reorderByStartTimeToolStripMenuItem,
            this.toolStripMenuItem3,
            this.joinToolStripMenuItem,
            this.splitToolStripMenuItem});
            this.mnuList.Name = "mnuList";
            this.ToolTipInstance.SetToolTip(this.mnuList, resources.GetString("mnuList.ToolTip"));
            // 
            // fileToolStripMenuItem
            // 
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.reloadToolStripMenuItem,
            this.toolStripMenuItem5,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            // 
            // loadToolStripMenuItem
            // 
            resources.ApplyResources(this.loadToolStripMenuItem, "loadToolStripMenuItem");
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // reloadToolStripMenuItem
            // 
            resources.ApplyResources(this.reloadToolStripMenuItem, "reloadToolStripMenuItem");
            this.reloadToolStripMenuItem.Name = "reloadToolStripMenuItem";
            this.reloadToolStripMenuItem.Click += new System.EventHandler(this.btbReload_Click);
            // 
            // toolStripMenuItem5
            // 
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            // 
            // saveToolStripMenuItem
            // 
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // mnuEdit
            // 
            resources.ApplyResources(this.mnuEdit, "mnuEdit");
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.mnuEditDialog,
            this.toolStripMenuItem9,
            this.mnuInmediateEditor,
            this.toolStripMenuItem8,
            this.findToolStripMenuItem,
            this.findNextToolStripMenuItem});
            this.mnuEdit.Name = "mnuEdit";
            // 
            // insertToolStripMenuItem
            // 
            resources.ApplyResources(this.insertToolStripMenuItem, "insertToolStripMenuItem");
            this.insertToolStripMenuItem.Name = "insertToolStripMenuItem";
            this.insertToolStripMenuItem.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // deleteToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // mnuEditDialog
            // 
            resources.ApplyResources(this.mnuEditDialog, "mnuEditDialog");
            this.mnuEditDialog.Name = "mnuEditDialog";
            this.mnuEditDialog.Click += new System.EventHandler(this.mnuEditDialog_Click);
            // 
            // toolStripMenuItem9
            // 
            resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            // 
            // mnuInmediateEditor
            // 
            resources.ApplyResources(this.mnuInmediateEditor, "mnuInmediateEditor");
            this.mnuInmediateEditor.Name = "mnuInmediateEditor";
            this.mnuInmediateEditor.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            // 
            // findToolStripMenuItem
            // 
            resources.ApplyResources(this.findToolStripMenuItem, "findToolStripMenuItem");
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.Click += new System.EventHandler(this.findToolStripMenuItem_Click);
            // 
            // findNextToolStripMenuItem
            // 
            resources.ApplyResources(this.findNextToolStripMenuItem, "findNextToolStripMenuItem");
            this.findNextToolStripMenuItem.Name = "findNextToolStripMenuItem";
            this.findNextToolStripMenuItem.Click += new System.EventHandler(this.findNextToolStripMenuItem_Click);
            // 
            // mnuAssign
            // 
            resources.ApplyResources(this.mnuAssign, "mnuAssign");
            this.mnuAssign.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.assingTextFromTheAnotherListToolStripMenuItem,
            this.assingTextToTheAnoderListToolStripMenuItem,
            this.toolStripMenuItem7,
            this.assingTimesFromTheAnotherListToolStripMenuItem,
            this.assignTimesToTheAnotherListToolStripMenuItem,
            this.toolStripMenuItem6,
            this.insertDialogsFromTheAnotherListToolStripMenuItem,
            this.insertDialogsToTheAnotherListToolStripMenuItem});
            this.mnuAssign.Name = "mnuAssign";
            // 
            // assingTextFromTheAnotherListToolStripMenuItem
            // 
            resources.ApplyResources(this.assingTextFromTheAnotherListToolStripMenuItem, "assingTextFromTheAnotherListToolStripMenuItem");
            this.assingTextFromTheAnotherListToolStripMenuItem.Name = "assingTextFromTheAnotherListToolStripMenuItem";
            this.assingTextFromTheAnotherListToolStripMenuItem.Click += new System.EventHandler(this.assingTextFromTheAnotherListToolStripMenuItem_Click);
            // 
            // assingTextToTheAnoderListToolStripMenuItem
            // 
            resources.ApplyResources(this.assingTextToTheAnoderListToolStripMenuItem, "assingTextToTheAnoderListToolStripMenuItem");
            this.assingTextToTheAnoderListToolStripMenuItem.Name = "assingTextToTheAnoderListToolStripMenuItem";
            this.assingTextToTheAnoderListToolStripMenuItem.Click += new System.EventHandler(this.assingTextToTheAnoderListToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            // 
            // assingTimesFromTheAnotherListToolStripMenuItem
            // 
            resources.ApplyResources(this.assingTimesFromTheAnotherListToolStripMenuItem, "assingTimesFromTheAnotherListToolStripMenuItem");
            this.assingTimesFromTheAnotherListToolStripMenuItem.Name = "assingTimesFromTheAnotherListToolStripMenuItem";
            this.assingTimesFromTheAnotherListToolStripMenuItem.Click += new System.EventHandler(this.assingTimesFromTheAnotherListToolStripMenuItem_Click);
            // 
            // assignTimesToTheAnotherListToolStripMenuItem
            // 
            resources.ApplyResources(this.assignTimesToTheAnotherListToolStripMenuItem, "assignTimesToTheAnotherListToolStripMenuItem");
            this.assignTimesToTheAnotherListToolStripMenuItem.Name = "assignTimesToTheAnotherListToolStripMenuItem";
            this.assignTimesToTheAnotherListToolStripMenuItem.Click += new System.EventHandler(this.assignTimesToTheAnotherListToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            // 
            // insertDialogsFromTheAnotherListToolStripMenuItem
            // 
            resources.ApplyResources(this.insertDialogsFromTheAnotherListToolStripMenuItem, "insertDialogsFromTheAnotherListToolStripMenuItem");
            this.insertDialogsFromTheAnotherListToolStripMenuItem.Name = "insertDialogsFromTheAnotherListToolStripMenuItem";
            this.insertDialogsFromTheAnotherListToolStripMenuItem.Click += new System.EventHandler(this.insertDialogsFromTheAnotherListToolStripMenuItem_Click);
            // 
            // insertDialogsToTheAnotherListToolStripMenuItem
            // 
            resources.ApplyResources(this.insertDialogsToTheAnotherListToolStripMenuItem, "insertDialogsToTheAnotherListToolStripMenuItem");
            this.insertDialogsToTheAnotherListToolStripMenuItem.Name = "insertDialogsToTheAnotherListToolStripMenuItem";
            this.insertDialogsToTheAnotherListToolStripMenuItem.Click += new System.EventHandler(this.insertDialogsToTheAnotherListToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            // 
            // selectAllToolStripMenuItem
            // 
            resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // selectNoneToolStripMenuItem
            // 
            resources.ApplyResources(this.selectNoneToolStripMenuItem, "selectNoneToolStripMenuItem");
            this.selectNoneToolStripMenuItem.Name = "selectNoneToolStripMenuItem";
            this.selectNoneToolStripMenuItem.Click += new System.EventHandler(this.selectNoneToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // delayToolStripMenuItem
            // 
            resources.ApplyResources(this.delayToolStripMenuItem, "delayToolStripMenuItem");
            this.delayToolStripMenuItem.Name = "delayToolStripMenuItem";
            this.delayToolStripMenuItem.Click += new System.EventHandler(this.btnDelay_Click);
            // 
            // reorderByStartTimeToolStripMenuItem
            // 
            resources.ApplyResources(this.reorderByStartTimeToolStripMenuItem, "reorderByStartTimeToolStripMenuItem");
            this.reorderByStartTimeToolStripMenuItem.Name = "reorderByStartTimeToolStripMenuItem";
            this.reorderByStartTimeToolStripMenuItem.Click += new System.EventHandler(this.btnReorder_Click);
            // 
            // toolStripMenuItem3
            // 
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // joinToolStripMenuItem
            // 
            resources.ApplyResources(this.joinToolStripMenuItem, "joinToolStripMenuItem");
            this.joinToolStripMenuItem.Name = "joinToolStripMenuItem";
            this.joinToolStripMenuItem.Click += new System.EventHandler(this.joinToolStripMenuItem_Click);
            // 
            // splitToolStripMenuItem
            // 
            resources.ApplyResources(this.splitToolStripMenuItem, "splitToolStripMenuItem");
            this.splitToolStripMenuItem.Name = "splitToolStripMenuItem";
            this.splitToolStripMenuItem.Click += new System.EventHandler(this.splitToolStripMenuItem_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.ToolTipInstance.SetToolTip(this.button1, resources.GetString("button1.ToolTip"));
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnBold
            // 
            resources.ApplyResources(this.btnBold, "btnBold");
            this.btnBold.Name = "btnBold";
            this.ToolTipInstance.SetToolTip(this.btnBold, resources.GetString("btnBold.ToolTip"));
            this.btnBold.UseVisualStyleBackColor = true;
            this.btnBold.Click += new System.EventHandler(this.btnBold_Click);
            // 
            // btnItalic
            // 
            resources.ApplyResources(this.btnItalic, "btnItalic");
            this.btnItalic.Name = "btnItalic";
            this.ToolTipInstance.SetToolTip(this.btnItalic, resources.GetString("btnItalic.ToolTip"));
            this.btnItalic.UseVisualStyleBackColor = true;
            this.btnItalic.Click += new System.EventHandler(this.btnItalic_Click);
            // 
            // teText
            // 
            resources.ApplyResources(this.teText, "teText");
            this.teText.Name = "teText";
            this.ToolTipInstance.SetToolTip(this.teText, resources.GetString("teText.ToolTip"));
            this.teText.TextChanged += new System.EventHandler(this.teText_TextChanged);
            this.teText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.teText_KeyDown);
            // 
            // btnLoad
            // 
            resources.ApplyResources(this.btnLoad, "btnLoad");
            this.btnLoad.Name = "btnLoad";
            this.ToolTipInstance.SetToolTip(this.btnLoad, resources.GetString("btnLoad.ToolTip"));
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.ToolTipInstance.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveAs
            // 
            resources.ApplyResources(this.btnSaveAs, "btnSaveAs");
            this.btnSaveAs.Name = "btnSaveAs";
            this.ToolTipInstance.SetToolTip(this.btnSaveAs, resources.GetString("btnSaveAs.ToolTip"));
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // saveFile
            // 
            resources.ApplyResources(this.saveFile, "saveFile");
            // 
            // openFile
            // 
            resources.ApplyResources(this.openFile, "openFile");
            // 
            // teFileName
            // 
            resources.ApplyResources(this.teFileName, "teFileName");
            this.teFileName.Name = "teFileName";
            this.teFileName.ReadOnly = true;
            this.ToolTipInstance.SetToolTip(this.teFileName, resources.GetString("teFileName.ToolTip"));
            // 
            // btnSelectAll
            // 
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.btnSelectAll.Name = "btnSelectAll";
            this.ToolTipInstance.SetToolTip(this.btnSelectAll, resources.GetString("btnSelectAll.ToolTip"));
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.ToolTipInstance.SetToolTip(this.btnDelete, resources.GetString("btnDelete.ToolTip"));
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnInsert
            // 
            resources.ApplyResources(this.btnInsert, "btnInsert");
            this.btnInsert.Name = "btnInsert";
            this.ToolTipInstance.SetToolTip(this.btnInsert, resources.GetString("btnInsert.ToolTip"));
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnReload
            // 
            resources.ApplyResources(this.btnReload, "btnReload");
            this.btnReload.Name = "btnReload";
            this.ToolTipInstance.SetToolTip(this.btnReload, resources.GetString("btnReload.ToolTip"));
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new System.EventHandler(this.btbReload_Click);
            // 
            // teCount
            // 
            resources.ApplyResources(this.teCount, "teCount");
            this.teCount.Name = "teCount";
            this.teCount.ReadOnly = true;
            this.ToolTipInstance.SetToolTip(this.teCount, resources.GetString("teCount.ToolTip"));
            // 
            // teSelCount
            // 
            resources.ApplyResources(this.teSelCount, "teSelCount");
            this.teSelCount.Name = "teSelCount";
            this.teSelCount.ReadOnly = true;
            this.ToolTipInstance.SetToolTip(this.teSelCount, resources.GetString("teSelCount.ToolTip"));
            // 
            // btnDelay
            // 
            resources.ApplyResources(this.btnDelay, "btnDelay");
            this.btnDelay.Name = "btnDelay";
            this.ToolTipInstance.SetToolTip(this.btnDelay, resources.GetString("btnDelay.ToolTip"));
            this.btnDelay.UseVisualStyleBackColor = true;
            this.btnDelay.Click += new System.EventHandler(this.btnDelay_Click);
            // 
            // btnReorder
            // 
            resources.ApplyResources(this.btnReorder, "btnReorder");
            this.btnReorder.Name = "btnReorder";
            this.ToolTipInstance.SetToolTip(this.btnReorder, resources.GetString("btnReorder.ToolTip"));
            this.btnReorder.UseVisualStyleBackColor = true;
            this.btnReorder.Click += new System.EventHandler(this.btnReorder_Click);
            // 
            // frameSub
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnReorder);
            this.Controls.Add(this.btnDelay);
            this.Controls.Add(this.teSelCount);
            this.Controls.Add(this.teCount);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.teFileName);
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnLoad);
            this.Name = "frameSub";
            this.ToolTipInstance.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.frameSub_Load);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.mnuList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
