/*
 * Runs the built StreamReadWrite.dll under dotnet in a temporary working folder holding a "c:\"
 * folder with two subfolders, then checks the exit code, the names in CDriveDirs.txt and the
 * matching standard output.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ConsoleProgramTests
{
    // The subfolders of `c:\` (a folder of that name in the working folder) are written to
    // CDriveDirs.txt and echoed.
    [Fact]
    public void ListsTheTopFoldersOfCIntoTheFileAndEchoesThem()
    {
        string work = Directory.CreateTempSubdirectory("cdrive").FullName;
        Directory.CreateDirectory(Path.Combine(work, "c:\\", "Users"));
        Directory.CreateDirectory(Path.Combine(work, "c:\\", "Windows"));
        var start = new ProcessStartInfo("dotnet") { WorkingDirectory = work, RedirectStandardOutput = true };
        start.ArgumentList.Add(Path.Combine(System.AppContext.BaseDirectory, "StreamReadWrite.dll"));
        using Process p = Process.Start(start);
        // Output is read to the end before WaitForExit, so a full output pipe cannot stall the
        // child process.
        string stdout = p.StandardOutput.ReadToEnd();
        p.WaitForExit();

        Assert.Equal(0, p.ExitCode);
        string[] listed = File.ReadAllLines(Path.Combine(work, "CDriveDirs.txt"));
        // Sorted first, because the listing order is not fixed.
        Assert.Equal(new[] { "Users", "Windows" }, listed.OrderBy(n => n));
        // TrimEntries strips any trailing '\r', and RemoveEmptyEntries drops the empty piece after
        // the final newline.
        Assert.Equal(listed, stdout.Split('\n', System.StringSplitOptions.RemoveEmptyEntries | System.StringSplitOptions.TrimEntries));
        Directory.Delete(work, true);
    }
}
