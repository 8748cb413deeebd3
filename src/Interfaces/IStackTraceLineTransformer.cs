namespace CleanStackTrace.Interfaces;

/// <summary>
/// Rewrites one stack trace line; returning null drops the line.
/// </summary>
public interface IStackTraceLineTransformer
{
    string Apply(string line);
}
