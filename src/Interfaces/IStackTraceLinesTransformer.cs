using System.Collections.Generic;

namespace CleanStackTrace.Interfaces;

/// <summary>
/// Rewrites the stack trace lines as a whole, for rules that depend on the lines before.
/// </summary>
public interface IStackTraceLinesTransformer
{
    IEnumerable<string> Apply(IEnumerable<string> lines);
}
