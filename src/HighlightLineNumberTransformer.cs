using CleanStackTrace.Interfaces;

namespace CleanStackTrace.Transformers;

/// <summary>
/// Highlights the line number in the stack trace line.
/// </summary>
internal class HighlightLineNumberTransformer : IStackTraceLineTransformer
{
    /// <summary>
    /// ANSI yellow; the word "line" is rewritten inside the colour span.
    /// </summary>
    const string ColorStart = "\x1b[33m";
    const string ColorEnd = "\x1b[0m";

    public string Apply(string line) =>
        string.IsNullOrEmpty(line) ? line : RegexPatterns.LineNumber().Replace(line, $"{ColorStart}line $1{ColorEnd}");
}
