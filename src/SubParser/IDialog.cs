namespace SubParser
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// One subtitle entry: its times and its text lines.
    /// </summary>
    public interface IDialog : IEnumerable<string>
    {
        TimeSpan StartTime { get; }
        TimeSpan EndTime { get; }
    }
}
