/*
 * Runs the Main form on an STA thread with visual styles until it closes.
 */
using System;
using System.Windows.Forms;

namespace ChartLyrics;

public static class Program {
    [STAThread]
    public static void Main() {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new Main());
    }
}
