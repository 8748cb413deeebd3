using CleanStackTrace.Interfaces;

namespace CleanStackTrace.Transformers;

/// <summary>
/// Highlights the exception in the stack trace line.
/// </summary>
internal class HighlightExceptionTransformer : IStackTraceLineTransformer
{
    /// <summary>
    /// ANSI red; group 2 is kept after the reset so trailing text stays uncoloured.
    /// </summary>
    const string ColorStart = "\x1b[31m";
    const string ColorEnd = "\x1b[0m";

    public string Apply(string line)
    {
        // Null input is returned as is, so lines dropped earlier still flow through.
        if (string.IsNullOrEmpty(line))
            return line;

        // Highlight exceptions (e.g. System.Exception)
        return RegexPatterns.ExceptionName().Replace(line,
            $"{ColorStart}$1{ColorEnd}$2");
    }
}
