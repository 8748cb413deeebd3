using CleanStackTrace.Interfaces;

namespace CleanStackTrace.Transformers;

/// <summary>
/// Highlights the function in the stack trace line.
/// </summary>
internal class HighlightFunctionsTransformer : IStackTraceLineTransformer
{
    /// <summary>
    /// ANSI cyan; the replacement restores the leading dot the pattern consumes.
    /// </summary>
    const string ColorStart = "\x1b[36m";
    const string ColorEnd = "\x1b[0m";

    public string Apply(string line)
    {
        if (string.IsNullOrEmpty(line))
            return line;

        // The dot is written before the colour code, so it stays uncoloured.
        return RegexPatterns.FunctionName().Replace(line, $".{ColorStart}$1{ColorEnd}");
    }
}
