using System;
using CleanStackTrace;
using CleanStackTrace.Utils;

// Each argument is a namespace of your own to hide; the trace is read from standard input.
BannedNamespaces.CustomBannedNamespacesList.AddRange(args);
Console.WriteLine(StackTraceCleaner.Clean(Console.In.ReadToEnd()));
