using CleanStackTrace.Interfaces;

namespace CleanStackTrace.Transformers;

/// <summary>
/// Highlights the class name in the stack trace line.
/// </summary>
internal class HighlightClassTransformer : IStackTraceLineTransformer
{
    /// <summary>
    /// ANSI escape for blue text; ColorEnd resets all attributes, so colours never bleed into the
    /// following text.
    /// </summary>
    const string ColorStart = "\x1b[34m";
    const string ColorEnd = "\x1b[0m";

    /// <summary>
    /// Empty or null lines are returned unchanged, which lets removed lines pass through without a
    /// regex call.
    /// </summary>
    public string Apply(string line)
    {
        // If the line is null or empty, return it as is
        if (string.IsNullOrEmpty(line))
            return line;

        // Highlight class names (e.g. ClassName.MethodName)
        return RegexPatterns.ClassName().Replace(line, $"{ColorStart}$1{ColorEnd}");
    }
}
