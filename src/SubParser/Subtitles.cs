namespace SubParser
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// The dialogs of one subtitle file, in file order.
    /// </summary>
    public abstract class Subtitles : List<Dialog>
    {
        public abstract void LoadFrom(string filename, Encoding encoding);

        public abstract void SaveTo(string filename, Encoding encoding);

        public static string GetFilters()
        {
            return "SubRip files (*.srt)|*.srt|All files (*.*)|*.*";
        }

        /// <summary>
        /// Sorts by start time. Dialogs that start together keep their order.
        /// </summary>
        public new void Sort()
        {
            List<Dialog> sorted = this.OrderBy(dialog => dialog.StartTime).ToList();
            this.Clear();
            this.AddRange(sorted);
        }

        /// <summary>
        /// Inserts the dialog after the last one that does not start later, and returns its
        /// position.
        /// </summary>
        public int InsertOnTime(Dialog dialog)
        {
            int index = this.FindLastIndex(d => d.StartTime <= dialog.StartTime) + 1;
            this.Insert(index, dialog);
            return index;
        }

        /// <summary>
        /// Finds the first dialog with exactly these times.
        /// </summary>
        public bool Find(TimeSpan start, TimeSpan end, out Dialog dialog)
        {
            dialog = this.FirstOrDefault(d => d.StartTime == start && d.EndTime == end);
            return dialog != null;
        }
    }
}
