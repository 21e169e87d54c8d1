/*
 * Tests a client end to end. Each test writes a config file into a fresh temp directory, and also
 * a variable table when the controller should answer. It then starts PipeParent.exe in that
 * directory with quoted arguments, reads all of its standard output and asserts on the text. The
 * NJ_VARIABLES environment variable gives the table's path, so leaving the table out makes reads
 * fail. The /run, /edit and /test arguments select what the parent does.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// Runs OmronNJNXClient through the stand-in parent, over a real pipe, against the stand-in
/// controller's variable table.
/// </summary>
public class OmronNJNXClientTests
{
    /// <summary>
    /// Each line gives a name, a type and a value, and an array name carries its index range.
    /// </summary>
    const string Table = "Count DINT 42\nTemps[1..3] LREAL 20.5, 21, 22.5\nMsg STRING hello world\nSpeed REAL 1.5\n";

    // Tags: 0 Count, 1 Temps[2], 2 Msg (a string, type 8), 3 Speed.
    const string Config = "x\nx\n127.0.0.1\n9600\n4\n\"0\",\"Count\",\"1\"\n\"1\",\"Temps[2]\",\"3\"\n\"2\",\"Msg\",\"8\"\n\"3\",\"Speed\",\"2\"\n";

    static string Parent(bool controllerAnswers, params string[] args)
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "config.txt"), Config);
        if (controllerAnswers)
            File.WriteAllText(Path.Combine(dir, "table.txt"), Table);
        // Each argument is wrapped in quotes with inner quotes escaped, so 2="hi there" is passed
        // as "2=\"hi there\"".
        string arguments = string.Join(" ", args.Select(a => "\"" + a.Replace("\"", "\\\"") + "\""));
        ProcessStartInfo start = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PipeParent.exe"), arguments)
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            // The parent and the client run in dir, so "config.txt" is found there.
            WorkingDirectory = dir,
        };
        // Set even when no table was written, so the client then looks for a file that does not
        // exist.
        start.EnvironmentVariables["NJ_VARIABLES"] = Path.Combine(dir, "table.txt");
        using (Process parent = Process.Start(start))
        {
            // Output is read to the end before WaitForExit, since a full pipe buffer could
            // otherwise block the parent.
            string output = parent.StandardOutput.ReadToEnd();
            parent.WaitForExit();
            // The directory is removed only after the parent has exited and released its files.
            Directory.Delete(dir, true);
            return output;
        }
    }

    [Fact]
    public void RunReadsNumbersAnArrayElementAndAString()
    {
        // Temps[2] is the second element of an array that starts at 1.
        Assert.Contains("read: 42, 21, \"hello world\", 1.5\n", Parent(true, "/run", "config.txt", "read"));
    }

    [Fact]
    public void RunWritesThenReadsBackAndFlagsAFailedItem()
    {
        string output = Parent(true, "/run", "config.txt",
            "write:0=7;1=99.5;2=\"hi there\"", "read", "write:0=\"abc\";3=2.5", "read");
        // The second write puts "abc" into the integer Count, which raises error flag 1, yet Speed
        // still changes to 2.5 and Count keeps 7.
        Assert.Contains("write: error flag 0\nread: 7, 99.5, \"hi there\", 1.5\n"
            + "write: error flag 1\nread: 7, 99.5, \"hi there\", 2.5\n", output);
    }

    [Fact]
    public void EditListsScalarsAndArraysWithTheirTypeCodes()
    {
        Assert.Contains("variables: 4, 70 bytes\nCount: scalar, type 1\nTemps: 3 elements from 1, type 3\n"
            + "Msg: scalar, type 8\nSpeed: scalar, type 2\n", Parent(true, "/edit", "127.0.0.1", "9600"));
    }

    [Fact]
    public void AFirstReadThatFailsClosesThePipeWithNoReply()
    {
        // Passing false writes no table, so the first read fails.
        string output = Parent(false, "/run", "config.txt", "read");
        Assert.Contains("pipe closed, no reply", output);
        Assert.DoesNotContain("read:", output);
    }

    [Fact]
    public void TestServesARequestOverThePipeAndExitsCleanly()
    {
        Assert.Contains("read: 42, 21, \"hello world\", 1.5\nclient exited with code 0\n", Parent(true, "/test", "config.txt", "read"));
    }
}
