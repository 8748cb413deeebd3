using CleanStackTrace.Interfaces;

namespace CleanStackTrace.Transformers;

/// <summary>
/// Removes the starter arrow from the stack trace line.
/// </summary>
internal class RemoveStarterArrowTransformer : IStackTraceLineTransformer
{
    /// <summary>
    /// Only the arrow with spaces on both sides is removed, so an arrow at line start survives.
    /// </summary>
    public string Apply(string line) => line.Replace(" ---> ", "");
}
