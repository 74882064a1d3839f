/*
 * Tests that the logger writes to a file beside the process, that its tail can be read back, that
 * a cache erase is logged, and that the file rotates once it grows past 512000 bytes.
 */
using MShared.Common;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MStation.Tests;

public class LoggerTests
{
    static readonly string path = Path.ChangeExtension(Environment.ProcessPath!, ".log");

    [Fact]
    public void WritesLevelsToTheLogAndReadsTheTail()
    {
        string id = Guid.NewGuid().ToString("N");
        Logger.Info(this, $"{id} info");
        Logger.Warning(this, $"{id} warning");
        Logger.Error(this, $"{id} error");

        string text = File.ReadAllText(path);
        // Passing this puts a shortened form of the type name after the level letter.
        Assert.Contains($"I M.T.LoggerTests: {id} info", text);
        Assert.Contains($"W M.T.LoggerTests: {id} warning", text);
        Assert.Contains($"E M.T.LoggerTests: {id} error", text);
        // Colour escape codes must not reach the file.
        Assert.DoesNotContain("\x1b", text, StringComparison.Ordinal);

        string tail = Logger.Read(2);
        Assert.Contains($"{id} error", tail);
        Assert.DoesNotContain($"{id} warning", tail);
        Assert.Contains($"{id} info", Logger.Read(4));
    }

    [Fact]
    public void CacheEraseIsLogged()
    {
        var cache = new Cache(8);
        cache += new byte[] { 1, 2, 3, 4, 5, 6 };
        cache -= (3, 2);
        // The erase writes its arguments to the log.
        Assert.Contains("Erase(3, 2)", Logger.Read(2));
    }

    [Fact]
    public void MovesToBackupPast512000Bytes()
    {
        string id = Guid.NewGuid().ToString("N");
        TextWriter console = Console.Out;
        // The console is muted during the large writes and restored in finally so later tests
        // still print.
        Console.SetOut(TextWriter.Null);
        try
        {
            // One entry past the limit moves the log to the .~log backup and starts a fresh file.
            Logger.Info(this, id + new string('x', 512000));
            Assert.Contains(id, File.ReadAllText(Path.ChangeExtension(path, ".~log")));
            Assert.DoesNotContain(id, File.ReadAllText(path));
            // Threads logging across several rotations must not throw.
            Parallel.For(0, 4, _ => { for (int i = 0; i < 40; i++) Logger.Info(this, new string('x', 30000)); });
        }
        finally
        {
            Console.SetOut(console);
        }
    }
}
