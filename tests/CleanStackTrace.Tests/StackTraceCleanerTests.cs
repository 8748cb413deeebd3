/*
 * Tests run StackTraceCleaner.Clean end to end on sample traces and compare its output, with
 * colour codes stripped, against the expected lines. A few asserts then check the exact escape
 * sequences around highlighted parts. One test writes to the process-wide custom banned list and
 * clears it again in a finally block. Another calls a single transformer directly.
 */
using System;
using System.Text.RegularExpressions;
using CleanStackTrace.Transformers.Removers;
using CleanStackTrace.Utils;
using Xunit;

namespace CleanStackTrace.Tests;

/// <summary>
/// One class, so the tests that touch the process-wide custom list never run in parallel with the others.
/// </summary>
public class StackTraceCleanerTests
{
    /// <summary>
    /// Joins with Environment.NewLine, as Clean does, so the expected text equals the output on
    /// every platform.
    /// </summary>
    private static string Lines(params string[] lines) => string.Join(Environment.NewLine, lines);

    /// <summary>
    /// Removes only ANSI sequences of the form ESC [ digits m, which covers each colour code and
    /// the reset "\x1b[0m".
    /// </summary>
    private static string Uncoloured(string text) => Regex.Replace(text, @"\x1b\[\d+m", "");

    /// <summary>
    /// Mixes an inner exception marker, a lambda frame, a framework frame and two "End of ..."
    /// lines, none of which survive in the expected output.
    /// </summary>
    private const string NestedTrace = """
        System.InvalidOperationException: Outer failed at step 2
         ---> System.ArgumentException: Bad value (Parameter 'x')
           at MyApp.Services.Calculator.Divide(Int32 a, Int32 b) in /home/dev/src/MyApp/Services/Calculator.cs:line 42
           at MyApp.Services.Calculator.<>c.<Run>b__2_0() in /home/dev/src/MyApp/Services/Calculator.cs:line 17
           at lambda_method12(Closure, Object)
        --- End of stack trace from previous location ---
           at System.Runtime.CompilerServices.TaskAwaiter.ThrowForNonSuccess(Task task)
           --- End of inner exception stack trace ---
           at MyApp.Program.<Main>d__0.MoveNext() in /home/dev/src/MyApp/Program.cs:line 12
        """;

    [Fact]
    public void CleansANestedTrace()
    {
        string cleaned = StackTraceCleaner.Clean(NestedTrace);

        // The inner exception's header and frames sit two spaces deeper than the outer ones, so
        // its frames have 5 spaces where the outer frame has 3.
        Assert.Equal(Lines(
            "InvalidOperationException: Outer failed at step 2",
            "  ArgumentException: Bad value (Parameter 'x')",
            "     Calculator.Divide(Int32 a, Int32 b) in Calculator.cs:line 42",
            "     Calculator.Run() in Calculator.cs:line 17",
            "   Program.Main() in Program.cs:line 12"), Uncoloured(cleaned));
        // Each highlight opens with its own code and closes with the reset code 0.
        Assert.Contains("\x1b[31mArgumentException\x1b[0m:", cleaned);
        Assert.Contains("\x1b[34mCalculator\x1b[0m.\x1b[36mDivide\x1b[0m(", cleaned);
        Assert.Contains("\x1b[33mline 42\x1b[0m", cleaned);
    }

    [Fact]
    public void HidesCustomBannedNamespaces()
    {
        // The list is static, so the finally block must clear it or later tests would also drop
        // MyApp.Data lines.
        BannedNamespaces.CustomBannedNamespacesList.Add("MyApp.Data");
        try
        {
            string cleaned = StackTraceCleaner.Clean(Lines(
                "System.Exception: Boom",
                "   at MyApp.Data.Repo.Load() in /src/Repo.cs:line 5",
                "   at MyApp.Program.Main() in /src/Program.cs:line 9"));

            Assert.Equal(Lines("Exception: Boom", "   Program.Main() in Program.cs:line 9"), Uncoloured(cleaned));
        }
        finally
        {
            BannedNamespaces.CustomBannedNamespacesList.Clear();
        }
    }

    [Fact]
    public void PublicRemoveAtsTransformerRemovesTheAtMarker()
    {
        // Only the "at " goes; the leading indentation stays.
        Assert.Equal("   Report.Export(ExportFormat format)", new RemoveAtsTransformer().Apply("   at Report.Export(ExportFormat format)"));
    }

    [Fact]
    public void ShortensWindowsPathsAndKeepsFrameworkExceptionHeaders()
    {
        // The header line survives because every built-in banned entry starts with "at ", while
        // the Task.Wait frame is dropped and the backslash path shrinks to "Repo.cs".
        string cleaned = StackTraceCleaner.Clean(Lines(
            "System.Threading.Tasks.TaskCanceledException: A task was canceled.",
            "   at System.Threading.Tasks.Task.Wait()",
            "   at MyApp.Data.Repo.Load(Int32 id) in C:\\work\\MyApp\\Data\\Repo.cs:line 5"));

        Assert.Equal(Lines(
            "TaskCanceledException: A task was canceled.",
            "   Repo.Load(Int32 id) in Repo.cs:line 5"), Uncoloured(cleaned));
    }
}
