using System;
using System.Linq;
using CleanStackTrace.Interfaces;
using CleanStackTrace.Utils;

namespace CleanStackTrace.Transformers;

/// <summary>
/// Removes any lines that contain banned namespaces from the stack trace.
/// </summary>
internal class RemoveLineOfBannedNamespacesTransformer : IStackTraceLineTransformer
{
    public string Apply(string line)
    {
        // Any ordinal substring match drops the line, so a banned namespace also matches longer
        // names that contain it.
        return BannedNamespaces.BannedNamespacesList.Any(ns => line.Contains(ns, StringComparison.Ordinal)) ? null : line;
    }
}
