using System;
using System.Linq;
using CleanStackTrace.Interfaces;
using CleanStackTrace.Utils;

namespace CleanStackTrace.Transformers;

/// <summary>
/// Removes any lines that contain custom banned namespaces from the stack trace.
/// </summary>
internal class RemoveLineOfCustomBannedNamespacesTransformer : IStackTraceLineTransformer
{
    /// <summary>
    /// Same substring rule as the built-in list; an empty entry would match every line.
    /// </summary>
    public string Apply(string line) =>
        BannedNamespaces.CustomBannedNamespacesList.Any(ns => line.Contains(ns, StringComparison.Ordinal)) ? null : line;
}
