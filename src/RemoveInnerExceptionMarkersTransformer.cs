using System;
using CleanStackTrace.Interfaces;

namespace CleanStackTrace.Transformers;

/// <summary>
/// Removes any inner exception markers from the stack trace line.
/// </summary>
internal class RemoveInnerExceptionMarkersTransformer : IStackTraceLineTransformer
{
    /// <summary>
    /// Returning null drops the end-of-inner-exception line entirely.
    /// </summary>
    public string Apply(string line) => line.Contains("--- End", StringComparison.Ordinal) ? null : line;
}
