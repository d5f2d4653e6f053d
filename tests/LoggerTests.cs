/*
 * Sends the console's output and error to string writers, then checks that logs and warnings reach
 * standard output and that errors and exceptions reach standard error. It then checks that
 * LogToFile writes under persistentDataPath. Parallel tests are turned off for the assembly
 * because the console writers and the culture are shared by the whole process.
 */
using System;
using System.IO;
using mj.modular;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LoggerTests
{
    [Fact]
    public void MessagesReachTheConsoleAndTheLogFile()
    {
        TextWriter stdout = Console.Out;
        TextWriter stderr = Console.Error;
        StringWriter output = new StringWriter();
        StringWriter errors = new StringWriter();
        Console.SetOut(output);
        Console.SetError(errors);
        try
        {
            Logger.Log("a message");
            Logger.LogWarning("a warning");
            Logger.LogError("an error");
            Logger.LogException(new InvalidOperationException("a failure"));
        }
        finally
        {
            // Restored in finally so that a failing log call cannot leave later tests writing into
            // these string writers.
            Console.SetOut(stdout);
            Console.SetError(stderr);
        }
        Assert.Contains("a message", output.ToString());
        Assert.Contains("a warning", output.ToString());
        Assert.Contains("an error", errors.ToString());
        Assert.Contains("a failure", errors.ToString());

        string path = Path.Combine(UnityEngine.Application.persistentDataPath, "logger_test.log");
        // Clears any file left by an earlier run, because the exact-match check needs a fresh
        // file, and File.Delete does not throw on a missing file.
        File.Delete(path);
        Logger.LogToFile("a line", "logger_test.log");
        Assert.Equal("a line", File.ReadAllText(path));
        File.Delete(path);
    }
}
