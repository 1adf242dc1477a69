/*
 * Gives each test an empty temporary folder as its working directory, captures console output in
 * Debug, and installs a WinForms synchronization context so awaited work resumes on the message
 * loop that Pump drives. Dispose undoes these steps. NewSession turns each seller string into a
 * numbered JSON file, targeted by its file URL.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Obsalin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A temporary working folder, App.Debug's output and the window's message loop.</summary>
public abstract class WindowTest : IDisposable
{
    private readonly string home = Environment.CurrentDirectory;
    protected readonly string Dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
    private readonly TextWriter console = Console.Out;
    protected readonly StringWriter Debug = new StringWriter();

    protected WindowTest()
    {
        Directory.CreateDirectory(Dir);
        Environment.CurrentDirectory = Dir;
        Console.SetOut(Debug);
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Environment.CurrentDirectory = home;
        // The working directory is restored first, because Windows will not delete a folder that
        // is a process's current directory.
        Directory.Delete(Dir, true);
    }

    /// <summary>Runs the window's messages until done holds, for 20 seconds at most.</summary>
    protected static void Pump(Func<bool> done)
    {
        var end = DateTime.Now.AddSeconds(20);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        // Checking again after the loop makes a timeout fail the test instead of returning
        // quietly.
        Assert.True(done());
    }

    protected AppSession NewSession(params string[] sellers)
    {
        var session = new AppSession("test", "Test", new AppSettings { IntervalDetailMin = 0, IntervalDetailMax = 0 });
        for (var i = 0; i < sellers.Length; i++)
        {
            var file = Path.Combine(Dir, i + ".json");
            File.WriteAllText(file, sellers[i]);
            // Files are named 0.json, 1.json and so on, so targets keep the order of sellers.
            session.Targets.Add(new LeadTarget { Url = new Uri(file).AbsoluteUri });
        }
        return session;
    }
}
