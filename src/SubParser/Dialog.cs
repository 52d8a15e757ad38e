namespace SubParser
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A subtitle entry held as its list of text lines.
    /// </summary>
    public class Dialog : List<string>, IDialog
    {
        public Dialog()
        {
        }

        public Dialog(IDialog dialog)
            : base(dialog)
        {
            this.StartTime = dialog.StartTime;
            this.EndTime = dialog.EndTime;
        }

        public TimeSpan StartTime { get; set; }

        public TimeSpan EndTime { get; set; }

        /// <summary>
        /// The lines joined with line breaks. Setting it splits the text at line breaks and drops
        /// empty lines.
        /// </summary>
        public string Lines
        {
            get
            {
                return string.Join(Environment.NewLine, this);
            }
            set
            {
                this.Clear();
                this.AddRange(value.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            }
        }
    }
}
