using CleanStackTrace.Interfaces;

namespace CleanStackTrace.Transformers;

/// <summary>
/// Removes the 'at' keyword from the stack trace line.
/// </summary>
internal class RemoveAtsTransformer : IStackTraceLineTransformer
{
    /// <summary>
    /// Every "at " occurrence is removed, including inside names, such as "Format " in a message.
    /// </summary>
    public string Apply(string line) => line.Replace("at ", "");
}
