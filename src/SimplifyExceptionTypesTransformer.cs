using CleanStackTrace.Interfaces;

namespace CleanStackTrace.Transformers;


/// <summary>
/// Simplifies the exception types in the stack trace line.
/// </summary>
internal class SimplifyExceptionTypesTransformer : IStackTraceLineTransformer
{
    // Regex to capture the full type name in the ---> line
    public string Apply(string line) => RegexPatterns.ExceptionType().Replace(line, "$2");
}
