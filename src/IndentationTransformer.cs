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
        // The indent grows at each inner exception and returns to the outer depth after its end marker.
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
            else if (line.Contains("--- End of inner exception"))
            {
                // The "--- End..." line aligns with the inner exception; the lines after it return to the outer depth
                processedLine = new string(' ', indentLevel) + line;
                indentLevel -= 2;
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
