using System;
using System.Globalization;
using System.Windows.Forms;
using SubParser;

namespace SubMixer
{
    public partial class dlgEditDialog : Form
    {
        /// <summary>
        /// The same form as the list's time columns.
        /// </summary>
        private const string TimeFormat = @"hh\:mm\:ss\.fff";

        private TimeSpan startTime;
        private TimeSpan endTime;

        public dlgEditDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Asks for a new dialog, proposing these times. On OK the new dialog is given out.
        /// </summary>
        public static bool Insert(TimeSpan startTime, TimeSpan endTime, out IDialog dialog)
        {
            Dialog newDialog = new Dialog() { StartTime = startTime, EndTime = endTime };
            bool accepted = Edit(newDialog);
            dialog = accepted ? newDialog : null;
            return accepted;
        }

        /// <summary>
        /// Shows the dialog's times and lines. On OK they are written back into it; Cancel
        /// changes nothing.
        /// </summary>
        public static bool Edit(Dialog dialog)
        {
            using (dlgEditDialog dlg = new dlgEditDialog())
            {
                dlg.teStartTime.Text = dialog.StartTime.ToString(TimeFormat);
                dlg.teEndTime.Text = dialog.EndTime.ToString(TimeFormat);
                dlg.teLines.Lines = dialog.ToArray();
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                dialog.StartTime = dlg.startTime;
                dialog.EndTime = dlg.endTime;
                dialog.Lines = dlg.teLines.Text;
                return true;
            }
        }

        internal static bool TryParseTime(string text, out TimeSpan time)
        {
            return TimeSpan.TryParseExact(text.Trim(), TimeFormat, CultureInfo.InvariantCulture, out time);
        }

        /// <summary>
        /// A time that can't be read keeps the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (TryParseTime(this.teStartTime.Text, out this.startTime) && TryParseTime(this.teEndTime.Text, out this.endTime))
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
