using System;
using CleanStackTrace.Interfaces;

namespace CleanStackTrace.Transformers;

/// <summary>
/// Removes any generated (lambda) method names from the stack trace line.
/// </summary>
internal class RemoveGeneratedLambdaTransformer : IStackTraceLineTransformer
{
    /// <summary>
    /// Null marks the line for removal; the check is case-sensitive.
    /// </summary>
    public string Apply(string line) => line.Contains("lambda_", StringComparison.Ordinal) ? null : line;
}
