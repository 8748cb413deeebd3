using System.Collections.Generic;

namespace CleanStackTrace.Utils;

/// <summary>
/// Namespaces whose stack trace lines are removed as noise.
/// </summary>
public static class BannedNamespaces
{
    /// <summary>
    /// Framework namespaces; none of them may match an exception's header line.
    /// </summary>
    internal static readonly string[] BannedNamespacesList =
    [
        "System.Runtime.CompilerServices",
        "System.Runtime.ExceptionServices",
        "System.Threading.Tasks",
        "System.Threading.ExecutionContext",
        "Microsoft.AspNetCore",
    ];

    /// <summary>
    /// Namespaces of the caller's own to hide; empty until the caller adds to it.
    /// </summary>
    public static List<string> CustomBannedNamespacesList { get; } = [];
}
