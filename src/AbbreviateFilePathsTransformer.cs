using System;
using System.Linq;
using CleanStackTrace.Interfaces;

namespace CleanStackTrace.Transformers;

/// <summary>
/// Abbreviates the file paths and namespaces in a stack trace line.
/// </summary>
internal class AbbreviateFilePathsTransformer : IStackTraceLineTransformer
{
    /// <summary>
    /// Leading characters in this set are kept untouched, so indentation and arrow markers survive;
    /// a line starting with "at " keeps that word too.
    /// </summary>
    private static bool IsPrefixChar(char c) => c is '-' or '>' or ' ' or 'a';

    public string Apply(string line)
    {
        // Find the prefix using LINQ's takewhile
        int prefix = line
            .TakeWhile(IsPrefixChar) // Take characters while they are part of the prefix
            .Count();

        // Both parts split at the same index, so concatenating them restores the length taken from
        // the prefix.
        string prefixPart = line.Substring(0, prefix);
        string remainingPart = line[prefix..];

        // Apply the transformations on the remaining part (after the prefix)
        remainingPart = RegexPatterns.FilePath().Replace(remainingPart, "$1");
        remainingPart = RegexPatterns.NamespaceMethod().Replace(remainingPart, "$1");

        return prefixPart + remainingPart;
    }
}
