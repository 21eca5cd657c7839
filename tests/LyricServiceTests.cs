/*
 * Drives the main window through its controls against the running lyric service and checks the
 * grid, lyric boxes, cover, dialogs and files that result. The tests treat what Ui.Dialogs returns
 * as the dialogs an action opened, and compare them by count, type and text. Search and Songs are
 * the shared steps; the last test calls ChartLyricEngine directly, with no window.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ChartLyrics.Utility;
using ChartLyricsLibrary;
using Microsoft.Win32;
using Xunit;

namespace ChartLyrics.Tests;

/// <summary>
/// Tests that call the lyric service; each test has a fresh stand-in running.
/// </summary>
public class LyricServiceTests : LyricService {
    private static Main Search(string artist, string song) {
        var main = Ui.Open();
        main.Get<TextBox>("txtArtist").Text = artist;
        main.Get<TextBox>("txtSong").Text = song;
        // Expecting no dialog makes a warning or error fail the calling test at its search step.
        Assert.Empty(Ui.Dialogs(main.Get<Button>("cmdSearch").PerformClick));
        return main;
    }

    /// <summary>
    /// Cells[5] is Song, counting hidden columns too: LyricId is 0, then LyricSongId, SongUrl,
    /// ArtistUrl, Artist at 4 and Song at 5.
    /// </summary>
    private static string[] Songs(Main main) =>
        main.Get<DataGridView>("dataGridViewLyrics").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[5].Value).ToArray();

    [Fact]
    public void SearchByArtistAndSongFillsTheGridByRank() {
        Ui.Run(() => {
            // Padding and upper case in the fields still find both songs, so the search is
            // expected to trim and to ignore case.
            using var main = Search(" mara ", "ER");
            var grid = main.Get<DataGridView>("dataGridViewLyrics");
            Assert.Equal(new[] { "Artist", "Song", "Rank" }, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
            Assert.Equal(new[] { "Silver Morning", "Paper Boats" }, Songs(main));
        });
    }

    [Fact]
    public void SearchWarnsOfShortFieldsAndClearsTheGridWhenNothingIsFound() {
        Ui.Run(() => {
            // This first search leaves two rows, which the warnings below must not clear.
            using var main = Search("mara", "er");
            var search = main.Get<Button>("cmdSearch");
            // " m " is three characters but only one after trimming, so the length check works on
            // the trimmed text.
            main.Get<TextBox>("txtArtist").Text = " m ";
            Assert.Equal("The artist text must be at least 2 characters long", Ui.Dialogs(search.PerformClick).Single().Text());
            Assert.True(main.Get<TextBox>("txtArtist").Focused);
            main.Get<TextBox>("txtArtist").Text = "mara";
            main.Get<TextBox>("txtSong").Text = "s ";
            Assert.Equal("The song text must be at least 2 characters long", Ui.Dialogs(search.PerformClick).Single().Text());
            Assert.True(main.Get<TextBox>("txtSong").Focused);
            main.Get<TextBox>("txtText").Text = "x";
            Assert.Equal("The lyric text must be at least 2 characters long", Ui.Dialogs(main.Get<Button>("cmdSearchText").PerformClick).Single().Text());
            Assert.Equal(2, Songs(main).Length);

            main.Get<TextBox>("txtSong").Text = "no such song";
            Assert.Equal("No lyrics found.Please try again.", Ui.Dialogs(search.PerformClick).Single().Text());
            // A search with no match clears the grid's source and the lyric box.
            Assert.Null(main.Get<DataGridView>("dataGridViewLyrics").DataSource);
            Assert.Equal("", main.Get<TextBox>("txtLyricText").Text);
        });
    }

    [Fact]
    public void SearchByTextShowsTheOnlyMatchWithoutAClick() {
        Ui.Run(() => {
            using var main = Ui.Open();
            main.Get<TextBox>("txtText").Text = "KETTLE sings";
            Assert.Empty(Ui.Dialogs(main.Get<Button>("cmdSearchText").PerformClick));
            Assert.Equal(new[] { "Silver Morning" }, Songs(main));
            Assert.Equal("Mara Lune", main.Get<TextBox>("txtLyricArtist").Text);
            // The service sends bare "\n" breaks; the box is expected to show "\r\n" ones.
            Assert.StartsWith("Silver morning on the hill\r\nI wait for you", main.Get<TextBox>("txtLyricText").Text);
        });
    }

    [Fact]
    public void PickingARowShowsItsLyricAndCoverOrOnlyArtistAndSong() {
        Ui.Run(() => {
            using var main = Search("owls", "ni");
            Assert.Equal(new[] { "Night Shift", "Morning Bus" }, Songs(main));
            var picture = main.Get<PictureBox>("picAlbumArt");
            // A lyric picked before the cover has loaded makes PictureBox throw under Mono, as
            // a click that quick would.
            Ui.WaitFor(() => picture.Image?.Width == 100);
            // Row 1 has no lyric, so only artist and song are filled and the previous cover is
            // removed.
            main.Pick(1);
            Assert.Equal("The Static Owls", main.Get<TextBox>("txtLyricArtist").Text);
            Assert.Equal("Morning Bus", main.Get<TextBox>("txtLyricSong").Text);
            Assert.Equal("", main.Get<TextBox>("txtLyricText").Text);
            Assert.Null(picture.Image);

            main.Pick(0);
            Assert.Equal("Night Shift", main.Get<TextBox>("txtLyricSong").Text);
            // Row 0 has a lyric of four lines, shown with its cover once that loads.
            Assert.Equal(4, main.Get<TextBox>("txtLyricText").Lines.Length);
            Ui.WaitFor(() => picture.Image?.Width == 100);
            Assert.Equal(100, picture.Image?.Width);

            // With the service gone, picking a row with a lyric opens the error dialog.
            main.Pick(1);
            // Row 1 is picked before the base class is disposed, so that picking row 0 afterwards
            // is a new selection change, which must ask the service for its lyric.
            this.Dispose();
            var error = Ui.Dialogs(() => main.Pick(0)).Single();
            Assert.IsType<BugHandler>(error);
            Assert.Contains("WebException", error.Get<TextBox>("txtDetails").Text);
            Assert.Equal(Cursors.Default, main.Cursor);
        });
    }

    [Fact]
    public void ExportWritesArtistAndSongFileInThePickedFolder() {
        Ui.Run(() => {
            // The expected file name has an underscore where the search text has a slash, as a
            // file name cannot hold one.
            using var main = Search("juniper", "now/");
            var file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Juniper Vale - Now_Then.txt");
            void Export(Action click) {
                // Deleting first makes each check read a file written by the export just clicked.
                File.Delete(file);
                Ui.Dialogs(click, dialog => {
                    var tree = AllControls(dialog).OfType<TreeView>().Single();
                    tree.SelectedNode = tree.Nodes[0];
                    AllControls(dialog).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                });
                Assert.Equal("Now the river, then the sea\r\nNow the stranger, then the friend to me", File.ReadAllText(file));
            }

            Export(main.Get<Button>("cmdExport").PerformClick);
            Export(main.Get<ToolStripMenuItem>("exportLyricToTextFileToolStripMenuItem").PerformClick);
        });
    }

    /// <summary>
    /// Flattens a control tree depth-first, each parent before its children, because the folder
    /// dialog's tree and OK button may sit below its top level.
    /// </summary>
    private static Control[] AllControls(Control parent) =>
        parent.Controls.Cast<Control>().SelectMany(c => AllControls(c).Prepend(c)).ToArray();

    [Fact]
    public void UpdateSendsTheCorrectedLyricThatTheServiceThenAnswers() {
        Ui.Run(() => {
            // A stored address is what enables Update at start, so it is set before the window
            // opens.
            ToolsService.OptionsManager.EmailAddress = "me@example.org";
            using var main = Search("owls", "night");
            var update = main.Get<Button>("cmdUpdate");
            Assert.True(update.Enabled);
            main.Get<TextBox>("txtLyricText").Text = "A corrected first line\r\nand a second";
            // The designer keeps Update hidden, so PerformClick would not click it.
            var onClick = typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.Equal("The song was successfully sent to the server.", Ui.Dialogs(() => onClick.Invoke(update, new object[] { EventArgs.Empty })).Single().Text());

            // A second window searching the same song reads the corrected text back, showing that
            // the service kept it.
            using var again = Search("owls", "night");
            Assert.Equal("A corrected first line\r\nand a second", again.Get<TextBox>("txtLyricText").Text);
        });
    }

    [Fact]
    public void CorrectUrlOpensTheSongPageInTheDefaultBrowser() {
        // The opened browser is expected to write the address it got into this file, whose name is
        // passed through BROWSER_LOG.
        var log = Path.GetTempFileName();
        Environment.SetEnvironmentVariable("BROWSER_LOG", log);
        // Passing false keeps a missing key from throwing.
        Registry.ClassesRoot.DeleteSubKeyTree("htmlfile", false);
        Ui.Run(() => {
            using var main = Search("vale", "when");
            // With no default browser registered, the error dialog opens.
            Assert.IsType<BugHandler>(Ui.Dialogs(main.Get<Button>("cmdCorrectUrl").PerformClick).Single());
            // Registration runs to completion before the second click, which must then open no
            // dialog.
            Process.Start("sh", Path.Combine(Ui.Root, "stubs", "browser.sh") + " --register").WaitForExit();
            Assert.Empty(Ui.Dialogs(main.Get<Button>("cmdCorrectUrl").PerformClick));
            Ui.WaitFor(() => new FileInfo(log).Length > 0);
        });
        // Spaces in the artist and title become underscores, and the quotes become %22.
        Assert.Equal("http://127.0.0.1:8765/lyrics/Juniper_Vale/Say_%22When%22\n", File.ReadAllText(log));
    }

    [Fact]
    public void TheServiceRefusesAWrongChecksumAndAnUnknownLyric() {
        var engine = new ChartLyricEngine();
        // The service's refusal text reaches the message through the InvalidOperationException
        // that Call throws.
        var wrong = Assert.Throws<InvalidOperationException>(() => engine.SendLyric(101, "00000000", "text", "me@example.org"));
        Assert.Contains("wrong checksum", wrong.Message);
        Assert.Contains("unknown lyric id", Assert.Throws<InvalidOperationException>(() => engine.GetLyric(501, "nope")).Message);
        // The same song id with its right lyric id succeeds, so the refusal came from the id
        // alone.
        Assert.StartsWith("Silver morning", engine.GetLyric(501, "a3f91c").LyricName);
    }
}
