using CleanStackTrace.Interfaces;

namespace CleanStackTrace.Transformers.Removers;

/// <summary>
/// Rewrites one trace line; plugs into the line-transformer chain.
/// </summary>
public class RemoveAtsTransformer : IStackTraceLineTransformer
{
    /// <summary>
    /// Removes only the leading "at " marker, not "at " inside names or messages.
    /// </summary>
    public string Apply(string line) => RegexPatterns.AtMarker().Replace(line, "$1");
}
