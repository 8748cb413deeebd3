using System.Text.RegularExpressions;

namespace CleanStackTrace.Transformers;

/// <summary>
/// The regular expressions the transformers match stack trace lines with.
/// </summary>
internal static partial class RegexPatterns
{
    /// <summary>
    /// A file path after " in "; group 1 is the file name with its ":line N".
    /// </summary>
    [GeneratedRegex(@"(?<= in ).*[\\/]([^\\/]+:line \d+)")]
    internal static partial Regex FilePath();

    /// <summary>
    /// A namespace-qualified method; group 1 is the class and method name before "(".
    /// </summary>
    [GeneratedRegex(@"(?:\w+\.)+(\w+\.\w+)(?=\()")]
    internal static partial Regex NamespaceMethod();

    /// <summary>
    /// A compiler-generated method such as ".&lt;Main&gt;d__0.MoveNext() in ..." or ".&lt;&gt;c.&lt;Run&gt;b__2_0() in ...";
    /// group 1 is the method name, group 2 the generated part, group 3 what follows after a space.
    /// </summary>
    [GeneratedRegex(@"\.(?:<>c\w*\.)?<(\w+)>(\w+(?:\.MoveNext)?)\([^)]*\) ?(.*)")]
    internal static partial Regex GeneratedMethodNames();

    /// <summary>
    /// A namespace-qualified exception type; group 1 is the namespace, group 2 the type name.
    /// </summary>
    [GeneratedRegex(@"((?:\w+\.)+)(\w*Exception)(?=:|$)")]
    internal static partial Regex ExceptionType();

    /// <summary>
    /// An exception type name (group 1) and its colon, or the line's end (group 2).
    /// </summary>
    [GeneratedRegex(@"(\w*Exception)(:|$)")]
    internal static partial Regex ExceptionName();

    /// <summary>
    /// A class name (group 1) right before ".Method(".
    /// </summary>
    [GeneratedRegex(@"(\w+)(?=\.\w+\()")]
    internal static partial Regex ClassName();

    /// <summary>
    /// The dot before a method name and the name (group 1) right before "(".
    /// </summary>
    [GeneratedRegex(@"\.(\w+)(?=\()")]
    internal static partial Regex FunctionName();

    /// <summary>
    /// "line N"; group 1 is the number.
    /// </summary>
    [GeneratedRegex(@"line (\d+)")]
    internal static partial Regex LineNumber();

    /// <summary>
    /// The "at " marker at the start of a frame line, after its indentation (group 1).
    /// </summary>
    [GeneratedRegex(@"^(\s*)at ")]
    internal static partial Regex AtMarker();
}
