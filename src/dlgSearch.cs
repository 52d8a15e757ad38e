using System;
using System.Windows.Forms;

namespace SubMixer
{
    public partial class dlgSearch : Form
    {
        private static dlgSearch instance;

        public dlgSearch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One form for every search, so the text is kept between searches.
        /// </summary>
        public static dlgSearch Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new dlgSearch();
                }
                return instance;
            }
        }

        public bool IsEmpty
        {
            get { return this.teText.Text.Length == 0; }
        }

        /// <summary>
        /// True when the lines contain the text, ignoring case.
        /// </summary>
        public bool Match(string lines)
        {
            return lines.IndexOf(this.teText.Text, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }
    }
}
