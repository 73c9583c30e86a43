using System;
using System.IO;
using Xunit;

// The tests read the native side's log from the console, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class NativeLog
{
    /// <summary>
    /// What the native side printed while the action ran.
    /// </summary>
    public static string Capture(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }
}
