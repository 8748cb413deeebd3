using System.Collections.Generic;

namespace CleanStackTrace.Utils;

/// <summary>
/// Namespaces whose stack trace lines are removed as noise.
/// </summary>
public static class BannedNamespaces
{
    /// <summary>
    /// Framework namespaces, each behind the "at " of a frame line, so that none matches an
    /// exception's header line such as "System.Threading.Tasks.TaskCanceledException: ...".
    /// </summary>
    internal static readonly string[] BannedNamespacesList =
    [
        "at System.Runtime.CompilerServices.",
        "at System.Runtime.ExceptionServices.",
        "at System.Threading.Tasks.",
        "at System.Threading.ExecutionContext.",
        "at System.Linq.",
        "at Microsoft.AspNetCore.",
    ];

    /// <summary>
    /// Namespaces of the caller's own to hide; empty until the caller adds to it.
    /// </summary>
    public static List<string> CustomBannedNamespacesList { get; } = [];
}
