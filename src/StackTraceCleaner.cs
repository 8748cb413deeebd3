using System;
using System.Collections.Generic;
using System.Linq;
using CleanStackTrace.Interfaces;
using CleanStackTrace.Transformers;

namespace CleanStackTrace;

/// <summary>
/// Cleans the text of an exception's stack trace by running it through every transformer.
/// </summary>
public static class StackTraceCleaner
{
    /// <summary>
    /// Run first, on the raw lines, while the inner exception markers are still there.
    /// </summary>
    private static readonly List<IStackTraceLinesTransformer> LinesTransformers = [new IndentationTransformer()];

    /// <summary>
    /// Run on each line in this order; removers first, highlighters last.
    /// </summary>
    private static readonly List<IStackTraceLineTransformer> LineTransformers =
    [
        new RemoveLineOfBannedNamespacesTransformer(),
        new RemoveLineOfCustomBannedNamespacesTransformer(),
        new RemoveGeneratedLambdaTransformer(),
        new RemoveInnerExceptionMarkersTransformer(),
        new CollapseGeneratedMethodNamesTransformer(),
        new SimplifyExceptionTypesTransformer(),
        new AbbreviateFilePathsTransformer(),
        new RemoveStarterArrowTransformer(),
        new RemoveAtsTransformer(),
        new HighlightExceptionTransformer(),
        new HighlightClassTransformer(),
        new HighlightFunctionsTransformer(),
        new HighlightLineNumberTransformer(),
    ];

    /// <summary>
    /// Cleans <paramref name="stackTrace"/>, the text of <c>exception.ToString()</c>.
    /// </summary>
    public static string Clean(string stackTrace)
    {
        IEnumerable<string> lines = stackTrace.ReplaceLineEndings("\n").Split('\n', StringSplitOptions.RemoveEmptyEntries);
        foreach (var transformer in LinesTransformers)
            lines = transformer.Apply(lines);

        return string.Join(Environment.NewLine, lines.Select(CleanLine).Where(line => line != null));
    }

    /// <summary>
    /// A line that a transformer returns as null is dropped, and no later transformer sees it.
    /// </summary>
    private static string CleanLine(string line)
    {
        foreach (var transformer in LineTransformers)
        {
            line = transformer.Apply(line);
            if (line == null)
                return null;
        }
        return line;
    }
}
