using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ChartLyricsLibrary;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ChartLyrics.Tests;

/// <summary>
/// Runs every test's window work on one STA thread, and answers the modal windows it opens.
/// </summary>
public static class Ui {
    private static readonly BlockingCollection<Action> Work = new();

    static Ui() {
        var thread = new Thread(() => {
            foreach (var action in Work.GetConsumingEnumerable()) action();
        }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);

    private static string FindRoot(string folder) =>
        Directory.Exists(Path.Combine(folder, "stubs")) ? folder : FindRoot(Path.GetDirectoryName(folder.TrimEnd('/')));

    /// <summary>
    /// Run the test body on the window thread
    /// </summary>
    public static void Run(Action body) {
        Exception error = null;
        using var done = new ManualResetEventSlim();
        Work.Add(() => {
            try {
                body();
            } catch (Exception ex) {
                error = ex;
            } finally {
                done.Set();
            }
        });
        Assert.True(done.Wait(TimeSpan.FromMinutes(2)), "the window thread did not finish");
        if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
    }

    /// <summary>
    /// Open the main window as Program does, with its Load event run
    /// </summary>
    public static Main Open() {
        var main = new Main();
        main.Show();
        Application.DoEvents();
        return main;
    }

    /// <summary>
    /// A control or menu item of a window, by its name
    /// </summary>
    public static T Get<T>(this Form form, string name) =>
        (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

    /// <summary>
    /// Run an action; each modal window that it opens is handed to answer (by default nothing
    /// is done), then closed. Returns the windows in the order they opened.
    /// </summary>
    public static List<Form> Dialogs(Action action, Action<Form> answer = null) {
        var seen = new List<Form>();
        using var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (sender, e) => {
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !seen.Contains(f)).ToList()) {
                seen.Add(form);
                answer?.Invoke(form);
                if (form.Visible) form.Close();
            }
        };
        timer.Start();
        action();
        timer.Stop();
        return seen;
    }

    /// <summary>
    /// The text of a message box, or the name of another window
    /// </summary>
    public static string Text(this Form form) =>
        form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form) as string ?? form.GetType().Name;

    /// <summary>
    /// Wait, with the window's events handled, until a condition holds or 5 seconds pass
    /// </summary>
    public static void WaitFor(Func<bool> condition) {
        for (var i = 0; !condition() && i < 50; i++) {
            Application.DoEvents();
            Thread.Sleep(100);
        }
    }

    /// <summary>
    /// Pick a row of the grid by a mouse click on it
    /// </summary>
    public static void Pick(this Main main, int row) {
        var grid = main.Get<DataGridView>("dataGridViewLyrics");
        var cell = grid.GetCellDisplayRectangle(4, row, false);
        var click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
        foreach (var name in new[] { "OnMouseDown", "OnMouseUp" })
            typeof(DataGridView).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { click });
    }
}

/// <summary>
/// The lyric service stand-in, started for each test of a class that takes it
/// </summary>
public class LyricService : IDisposable {
    private readonly Process process;

    public LyricService() {
        this.process = Process.Start(new ProcessStartInfo("python3", "stubs/lyric_service.py") { WorkingDirectory = Ui.Root, UseShellExecute = false });
        var uri = new Uri(ChartLyricEngine.ServiceUrl);
        for (var i = 0; i < 100; i++) {
            try {
                using var client = new TcpClient(uri.Host, uri.Port);
                return;
            } catch (SocketException) {
                Thread.Sleep(100);
            }
        }
        throw new TimeoutException("the lyric service did not start");
    }

    public void Dispose() {
        if (!this.process.HasExited) this.process.Kill();
        this.process.WaitForExit();
    }
}
