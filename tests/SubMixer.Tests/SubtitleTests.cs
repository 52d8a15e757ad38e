/*
 * Tests the SubRip reader and writer through a temporary file. Load writes the given text with a
 * UTF-8 byte order mark and reads it into an SrtSubtitle, and Show flattens the dialogs into one
 * comparable string. The tests cover mixed line endings, blank lines, renumbering on save,
 * rejected time lines, and how InsertOnTime and Find match times.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using SubParser;
using SubParser.Parsers;
using Xunit;

namespace SubMixer.Tests
{
    public class SubtitleTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates the file. xUnit builds a new instance for each test, so every
        /// test gets its own file, which Dispose removes.
        /// </summary>
        private readonly string file = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(this.file);
        }

        private SrtSubtitle Load(string text)
        {
            // UTF8Encoding(true) writes a byte order mark, so every load makes the reader skip
            // one.
            File.WriteAllText(this.file, text, new UTF8Encoding(true));
            SrtSubtitle subtitles = new SrtSubtitle();
            subtitles.LoadFrom(this.file, Encoding.UTF8);
            return subtitles;
        }

        private static string Show(Subtitles subtitles)
        {
            // Each dialog becomes "start-end:line|line", joined by ";". TimeSpan drops a zero
            // fraction, so 1 s shows as 00:00:01 and 2.5 s as 00:00:02.5000000.
            return string.Join(";", subtitles.Select(d => d.StartTime + "-" + d.EndTime + ":" + string.Join("|", d)));
        }

        [Fact]
        public void Srt_ReadsLfCrlfBomAndBlankLinesAndRoundTrips()
        {
            SrtSubtitle subtitles = this.Load("\n\n7\r\n00:00:01,000 --> 00:00:02,500\r\nOne\r\nTwo\r\n\r\n\r\n9\n01:02:03,004 --> 01:02:04,005\n<i>Three</i>\n");
            string expected = "00:00:01-00:00:02.5000000:One|Two;01:02:03.0040000-01:02:04.0050000:<i>Three</i>";
            Assert.Equal(expected, Show(subtitles));

            subtitles.SaveTo(this.file, Encoding.UTF8);
            // The source numbers 7 and 9 come back as 1 and 2. Line endings are normalised first,
            // so either newline style passes.
            Assert.StartsWith("1\n00:00:01,000 --> 00:00:02,500\nOne\nTwo\n\n2\n", File.ReadAllText(this.file).Replace("\r\n", "\n"));
            // Reloading the saved file must give the same dialogs as the first load.
            Assert.Equal(expected, Show(this.Load(File.ReadAllText(this.file))));
        }

        [Theory]
        [InlineData("1\nText without times\n")]
        [InlineData("1\n00:00:01,000 --> 00:00:xx,000\nText\n")]
        [InlineData("1\n")]
        public void Srt_UnreadableTimeLineThrows(string text)
        {
            // The inputs are a text line where the time line belongs, a non-numeric seconds field,
            // and a number with no time line at all.
            Assert.Throws<FormatException>(() => this.Load(text));
        }

        [Fact]
        public void InsertOnTimeAndFind_UseStartTimeAndExactTimes()
        {
            SrtSubtitle subtitles = this.Load("1\n00:00:01,000 --> 00:00:02,000\nA\n\n2\n00:00:03,000 --> 00:00:04,000\nB\n\n3\n00:00:03,000 --> 00:00:05,000\nC\n\n4\n00:00:06,000 --> 00:00:07,000\nD\n");
            Dialog late = new Dialog() { StartTime = TimeSpan.FromSeconds(3) };
            // B and C both start at 3 s, so the new dialog goes after them at index 3, ahead of D
            // at 6 s.
            Assert.Equal(3, subtitles.InsertOnTime(late));
            Assert.Same(late, subtitles[3]);
            Assert.Equal(0, subtitles.InsertOnTime(new Dialog()));

            Dialog found;
            // Find needs both times to match: 3–5 finds C rather than B (3–4), and 3–6 finds
            // nothing.
            Assert.True(subtitles.Find(TimeSpan.FromSeconds(3), TimeSpan.FromSeconds(5), out found));
            Assert.Equal("C", found[0]);
            Assert.False(subtitles.Find(TimeSpan.FromSeconds(3), TimeSpan.FromSeconds(6), out found));
        }
    }
}
