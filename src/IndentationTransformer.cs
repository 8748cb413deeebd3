using System.Collections.Generic;
using CleanStackTrace.Interfaces;

namespace CleanStackTrace.Transformers;

/// <summary>
/// Indents the stack trace lines to represent the depth of the stack trace.
/// </summary>
internal class IndentationTransformer : IStackTraceLinesTransformer
{
    public IEnumerable<string> Apply(IEnumerable<string> lines)
    {
        // The indent only ever grows, so every later line keeps at least the deepest indent seen
        // so far.
        int indentLevel = 0;

        foreach (string line in lines)
        {
            var processedLine = line;
            // A line holding both markers only matches the arrow branch, adding 2 once.
            if (line.Contains("---> "))
            {
                // Increase indentation level when '--->' is encountered
                indentLevel += 2;
                // The marker line itself already takes the new level, e.g. the first arrow line
                // gets 2 spaces.
                processedLine = new string(' ', indentLevel) + line;
            }
            else if (line.Contains("--- End"))
            {
                // Increase indentation for the "--- End..." line so it aligns with the inner exception
                indentLevel += 2;
                // After one inner error and its end marker the level is 4, not back to 0.
                processedLine = new string(' ', indentLevel) + line;
            }
            else
            {
                // Apply the current indent level to the line
                processedLine = new string(' ', indentLevel) + line;
            }

            yield return processedLine;
        }
    }
}
