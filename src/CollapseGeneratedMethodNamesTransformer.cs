using CleanStackTrace.Interfaces;

namespace CleanStackTrace.Transformers;

/// <summary>
/// Collapses the generated method names into a single method name.
/// </summary>
internal class CollapseGeneratedMethodNamesTransformer : IStackTraceLineTransformer
{
    /// <summary>
    /// Capture group 1 becomes the method name followed by "()", and group 3 is kept after a space.
    /// </summary>
    public string Apply(string line) => RegexPatterns.GeneratedMethodNames().Replace(line, ".$1() $3");
}
