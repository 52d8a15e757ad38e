/*
 * Reads and writes SubRip text as a list of Dialog entries. LoadFrom clears the list, strips a
 * leading byte order mark, splits on '\n' and walks the text block by block: it skips blank lines,
 * takes the line after the number as the times, then gathers text lines until the next blank line.
 * SaveTo writes the list in its current order, numbers the blocks from 1 and ends each block with
 * a blank line. Both use the same comma-millisecond time format, so a saved file loads back.
 */
namespace SubParser.Parsers
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Text;

    /// <summary>
    /// SubRip: blocks of a number, a "hh:mm:ss,fff --> hh:mm:ss,fff" line and the text lines,
    /// with a blank line between blocks.
    /// </summary>
    public class SrtSubtitle : Subtitles
    {
        /// <summary>
        /// The backslashes make ':' and ',' literal, as TimeSpan custom formats require.
        /// </summary>
        private const string TimeFormat = @"hh\:mm\:ss\,fff";

        public override void LoadFrom(string filename, Encoding encoding)
        {
            this.Clear();
            string[] lines = File.ReadAllText(filename, encoding).TrimStart('\uFEFF').Split('\n');
            int i = 0;
            while (i < lines.Length)
            {
                if (lines[i].Trim().Length == 0)
                {
                    i++;
                    continue;
                }
                // The number line is skipped: blocks are numbered again on saving.
                string[] times = (i + 1 < lines.Length ? lines[i + 1] : string.Empty).Split(new string[] { "-->" }, StringSplitOptions.None);
                // A missing or malformed time line stops the whole load, reporting the 1-based
                // line of the block's number.
                if (times.Length != 2)
                {
                    throw new FormatException("No time line in block at line " + (i + 1));
                }
                Dialog dialog = new Dialog();
                dialog.StartTime = TimeSpan.ParseExact(times[0].Trim(), TimeFormat, CultureInfo.InvariantCulture);
                dialog.EndTime = TimeSpan.ParseExact(times[1].Trim(), TimeFormat, CultureInfo.InvariantCulture);
                // Starts two lines past the number and stops at the first blank line, which the
                // outer loop then skips.
                for (i += 2; i < lines.Length && lines[i].Trim().Length > 0; i++)
                {
                    // Splitting only on '\n' leaves '\r' on CRLF lines.
                    dialog.Add(lines[i].TrimEnd('\r'));
                }
                this.Add(dialog);
            }
        }

        public override void SaveTo(string filename, Encoding encoding)
        {
            using (StreamWriter writer = new StreamWriter(filename, false, encoding))
            {
                for (int i = 0; i < this.Count; i++)
                {
                    writer.WriteLine(i + 1);
                    writer.WriteLine(this[i].StartTime.ToString(TimeFormat) + " --> " + this[i].EndTime.ToString(TimeFormat));
                    foreach (string line in this[i])
                    {
                        writer.WriteLine(line);
                    }
                    writer.WriteLine();
                }
            }
        }
    }
}
