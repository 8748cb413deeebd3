using CleanStackTrace.Interfaces;

namespace CleanStackTrace.Transformers.Removers;

/// <summary>
/// Rewrites one trace line; plugs into the line-transformer chain.
/// </summary>
public class RemoveAtsTransformer : IStackTraceLineTransformer
{
    /// <summary>
    /// Removes every "at " occurrence, including inside names, not just the leading marker.
    /// </summary>
    public string Apply(string line) => line.Replace("at ", "");
}
