/*
 * Checks main-window behaviour that needs no lyric service: title, menus and button images,
 * clipboard copy, the stored e-mail option, About and Support, the error dialog of a failed
 * search, and Exit. Each test but the last runs its steps inside Ui.Run and opens a fresh window
 * with Ui.Open.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ChartLyrics.Utility;
using Xunit;

namespace ChartLyrics.Tests;

/// <summary>
/// Tests of the main window that need no lyric service; here it is not running.
/// </summary>
public class MainWindowTests {
    [Fact]
    public void StartShowsTitleMenusImagesAndIcon() {
        Ui.Run(() => {
            using var main = Ui.Open();
            // The title is the product name, a dash and the version.
            Assert.Equal("Lyrics Finder - 1.0.0", main.Text);
            Assert.NotNull(main.Icon);
            Assert.Equal(new[] { "File", "Tools", "Help" }, main.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.All(new[] { "cmdSearch", "cmdSearchText", "cmdCorrectUrl", "cmdUpdate", "cmdExport", "cmdClipboard" },
                name => Assert.NotNull(main.Get<Button>(name).Image));
        });
    }

    [Fact]
    public void CopyPutsTheTrimmedLyricOnTheClipboardAndSkipsBlankText() {
        Ui.Run(() => {
            using var main = Ui.Open();
            var text = main.Get<TextBox>("txtLyricText");
            // Spaces at both ends and the final line break are trimmed; inner ones are kept.
            text.Text = " first line\r\nsecond line \r\n";
            main.Get<Button>("cmdClipboard").PerformClick();
            Assert.Equal("first line\r\nsecond line", Clipboard.GetText());

            text.Text = "from the menu";
            main.Get<ToolStripMenuItem>("copyLyricToClipboardToolStripMenuItem").PerformClick();
            Assert.Equal("from the menu", Clipboard.GetText());

            // Blank text is skipped, so the clipboard keeps the menu's copy.
            text.Text = "  \r\n ";
            main.Get<Button>("cmdClipboard").PerformClick();
            Assert.Equal("from the menu", Clipboard.GetText());
        });
    }

    [Fact]
    public void OptionsKeepTheAddressThatEnablesUpdateAtStart() {
        Ui.Run(() => {
            // Each call opens its own window, sets the address in the Options dialog and closes it
            // with the named button.
            void SetAddress(string address, string button) {
                using var main = Ui.Open();
                Ui.Dialogs(main.Get<ToolStripMenuItem>("optionsToolStripMenuItem").PerformClick, options => {
                    options.Get<TextBox>("txtEmailAddress").Text = address;
                    options.Get<Button>(button).PerformClick();
                });
            }

            // A new window reads the stored address at start, which decides whether Update is
            // enabled.
            bool UpdateEnabledAtStart() {
                using var main = Ui.Open();
                return main.Get<Button>("cmdUpdate").Enabled;
            }

            SetAddress("", "cmdOk");
            Assert.False(UpdateEnabledAtStart());
            // The padded address is stored trimmed, as the check against the file shows.
            SetAddress(" me@example.org ", "cmdOk");
            Assert.True(UpdateEnabledAtStart());
            // Cancel writes nothing, so the address from the earlier OK stays.
            SetAddress("other@example.org", "cmdCancel");
            Assert.Equal("me@example.org", ToolsService.OptionsManager.EmailAddress);
            // This is the same path as OptionsManager's file, read directly to see the stored
            // text.
            var file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ChartLyrics", "EmailAddress.txt");
            Assert.Equal("me@example.org", File.ReadAllText(file));
        });
    }

    [Fact]
    public void AboutAndSupportOpenAndClose() {
        Ui.Run(() => {
            using var main = Ui.Open();
            var about = Ui.Dialogs(main.Get<ToolStripMenuItem>("aboutToolStripMenuItem").PerformClick, form => form.Get<Button>("cmdOk").PerformClick());
            Assert.Equal("Version 1.0.0", about.Single().Get<Label>("lblVersion").Text);
            var support = Ui.Dialogs(main.Get<ToolStripMenuItem>("supportToolStripMenuItem").PerformClick, form => form.Get<Button>("cmdOk").PerformClick());
            // Support shows the LyricServiceUrl of the test configuration.
            Assert.Equal("http://127.0.0.1:8765/", support.Single().Get<TextBox>("txtServiceUrl").Text);
            // Clicking OK closed both dialogs, so neither is visible afterwards.
            Assert.All(about.Concat(support), form => Assert.False(form.Visible));
        });
    }

    [Fact]
    public void FailedSearchOpensTheErrorDialogWithItsMessage() {
        Ui.Run(() => {
            using var main = Ui.Open();
            main.Get<TextBox>("txtArtist").Text = "mara";
            main.Get<TextBox>("txtSong").Text = "er";
            var dialog = Ui.Dialogs(main.Get<Button>("cmdSearch").PerformClick).Single();
            Assert.IsType<BugHandler>(dialog);
            // The label shows only the Message, and the box shows the full ToString, which names
            // the inner WebException.
            Assert.Contains("refused", dialog.Get<Label>("lblMessage").Text);
            Assert.Contains("WebException", dialog.Get<TextBox>("txtDetails").Text);
            // The cursor is expected back at the default after the failure.
            Assert.Equal(Cursors.Default, main.Cursor);
        });
    }

    [Fact]
    public void CorrectUrlWithNoSongPickedSaysSo() {
        Ui.Run(() => {
            using var main = Ui.Open();
            Assert.Equal("No song to edit.", Ui.Dialogs(main.Get<Button>("cmdCorrectUrl").PerformClick).Single().Text());
        });
    }

    [Fact]
    public void ExitClosesTheMainWindow() {
        // Exit posts a quit message to its thread, so this runs on a thread of its own.
        Main main = null;
        var thread = new Thread(() => {
            main = Ui.Open();
            main.Get<ToolStripMenuItem>("exitToolStripMenuItem").PerformClick();
            // DoEvents lets the thread handle what Exit posted, which disposes the window.
            Application.DoEvents();
        });
        // Windows Forms needs a single-threaded apartment on the thread that owns its windows.
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        // The timeout turns a hang into a failure instead of a stuck run.
        Assert.True(thread.Join(TimeSpan.FromMinutes(1)));
        Assert.True(main.IsDisposed);
    }
}
