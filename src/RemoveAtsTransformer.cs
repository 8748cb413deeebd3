using CleanStackTrace.Interfaces;

namespace CleanStackTrace.Transformers;

/// <summary>
/// Removes the 'at' keyword from the stack trace line.
/// </summary>
internal class RemoveAtsTransformer : IStackTraceLineTransformer
{
    /// <summary>
    /// Only the leading "at " marker is removed, not "at " inside names or messages.
    /// </summary>
    public string Apply(string line) => RegexPatterns.AtMarker().Replace(line, "$1");
}
