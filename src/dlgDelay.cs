using System;
using System.Windows.Forms;

namespace SubMixer
{
    public partial class dlgDelay : Form
    {
        public dlgDelay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The time entered. A leading "-" makes it negative, which moves dialogs earlier.
        /// </summary>
        public TimeSpan Time { get; private set; }

        public bool Reorder
        {
            get { return this.chkReorder.Checked; }
        }

        /// <summary>
        /// A time that can't be read keeps the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string text = this.teTime.Text.Trim();
            bool negative = text.StartsWith("-");
            TimeSpan time;
            if (dlgEditDialog.TryParseTime(negative ? text.Substring(1) : text, out time))
            {
                this.Time = negative ? time.Negate() : time;
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
