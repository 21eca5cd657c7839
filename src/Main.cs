/*
 * Lets a user search lyrics through a ChartLyricEngine, either by artist and song or by free text,
 * list the hits in a grid, and view the selected lyric with its cover art. Both search handlers
 * check their input, clear the detail pane, store the engine's list in mLyrics and call LoadData,
 * which turns it into a DataTable and binds the grid. A change of grid selection reads hidden
 * cells of the chosen row, fetches that one lyric and fills the detail pane. The hidden track id
 * and checksum boxes and the Tag of cmdCorrectUrl, all set on selection, are what the Update and
 * correct-URL buttons read later. Engine and file errors are shown in a BugHandler dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ChartLyricsLibrary;
using Microsoft.Win32;

namespace ChartLyrics;

public class Main : Form {
    /// <summary>
    /// Replaced by each successful search and read only by LoadData.
    /// </summary>
    private List<Lyrics> mLyrics; // List of lyrics found
    /// <summary>
    /// Holds the lyric most recently fetched for the selected row.
    /// </summary>
    private Lyric mLyric; // Lyric selected
    private readonly ChartLyricEngine cle = new(); // Engine to work with the lyrics
    /// <summary>
    /// Rebuilt on every LoadData; the grid binds to it when it has rows.
    /// </summary>
    private DataTable dt; // Data table to store lyrics found

    private GroupBox groupBoxSearch;
    private TextBox txtSong;
    private Label lblSong;
    private TextBox txtArtist;
    private Label lblArtist;
    private Button cmdSearch;
    private TextBox txtText;
    private Label lblText;
    private Button cmdSearchText;
    private GroupBox groupBoxLyrics;
    private GroupBox groupBoxLyricInfo;
    private DataGridView dataGridViewLyrics;
    private Label lblLyricArtist;
    private TextBox txtLyricArtist;
    private TextBox txtLyricSong;
    private Label lblLyricSong;
    private Label lblLyricText;
    private TextBox txtLyricText;
    private MenuStrip menuStrip1;
    private ToolStripMenuItem fileToolStripMenuItem;
    private ToolStripMenuItem exitToolStripMenuItem;
    private ToolStripMenuItem helpToolStripMenuItem;
    private ToolStripMenuItem aboutToolStripMenuItem;
    private IContainer components;
    private PictureBox picAlbumArt;
    private ToolTip toolTip1;
    private ToolStripMenuItem toolsToolStripMenuItem;
    private Button cmdClipboard;
    private Button cmdExport;
    private ToolStripMenuItem copyLyricToClipboardToolStripMenuItem;
    private ToolStripMenuItem exportLyricToTextFileToolStripMenuItem;
    private ToolStripMenuItem supportToolStripMenuItem;
    private ToolStripMenuItem optionsToolStripMenuItem;
    private Button cmdUpdate;
    /// <summary>
    /// Hidden box filled from grid column 8 on selection; cmdUpdate sends its text with the lyric.
    /// </summary>
    private TextBox txtLyricTrackChecksum;
    /// <summary>
    /// Hidden box filled from grid column 7 on selection; cmdUpdate parses it as an int.
    /// </summary>
    private TextBox txtLyricTrackId;
    /// <summary>
    /// Its Tag carries the string from grid column 2 of the selected row, and a null Tag means no
    /// row has been selected since the last clear.
    /// </summary>
    private Button cmdCorrectUrl;

    public Main() {
        this.InitializeComponent();
        this.Text = Application.ProductName + " - " + Application.ProductVersion;
    }

    private void cmdSearch_Click(object sender, EventArgs e) {
        // Length is counted after trimming, so " a " becomes "a" with length 1 and is rejected.
        // The artist is checked before the song, and only the first failing box gets focus.
        if (this.txtArtist.Text.Trim().Length < 2) {
            MessageBox.Show("The artist text must be at least 2 characters long", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.txtArtist.Focus();
            return;
        }
        if (this.txtSong.Text.Trim().Length < 2) {
            MessageBox.Show("The song text must be at least 2 characters long", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.txtSong.Focus();
            return;
        }

        this.Cursor = Cursors.WaitCursor;
        // Clearing before the call keeps details of an earlier selection from showing beside new
        // results.
        this.ClearTextBox();
        try {
            this.mLyrics = this.cle.SearchLyric(this.txtArtist.Text.Trim(), this.txtSong.Text.Trim());
            this.LoadData();
            // With no finally block, the cursor is reset separately in the success path and in the
            // catch.
            this.Cursor = Cursors.Default;
        } catch (Exception ex) {
            this.Cursor = Cursors.Default;
            var bug = new BugHandler(ex);
            bug.ShowDialog(this);
        }
    }

    /// <summary>
    /// Clear all text boxes
    /// </summary>
    private void ClearTextBox() {
        this.txtLyricArtist.Clear();
        this.txtLyricSong.Clear();
        this.txtLyricText.Clear();
        this.picAlbumArt.ImageLocation = string.Empty;
        // Mono keeps a cover already loaded when ImageLocation is emptied, so the picture is
        // cleared as well.
        this.picAlbumArt.Image = null;
        this.txtLyricTrackId.Clear();
        this.txtLyricTrackChecksum.Clear();
        // With a null Tag, the correct-URL button shows "No song to edit." instead of starting a
        // browser.
        this.cmdCorrectUrl.Tag = null;
    }

    private void cmdSearchText_Click(object sender, EventArgs e) {
        if (this.txtText.Text.Trim().Length < 2) {
            MessageBox.Show("The lyric text must be at least 2 characters long", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.txtText.Focus();
            return;
        }

        this.Cursor = Cursors.WaitCursor;
        this.ClearTextBox();
        try {
            // The same steps as the artist and song search, with one trimmed free-text string sent
            // to the engine.
            this.mLyrics = this.cle.SearchLyricText(this.txtText.Text.Trim());
            this.LoadData();
            this.Cursor = Cursors.Default;
        } catch (Exception ex) {
            this.Cursor = Cursors.Default;
            var bug = new BugHandler(ex);
            bug.ShowDialog(this);
        }
    }

    /// <summary>
    /// Load data on data grid
    /// </summary>
    private void LoadData() {
        try {
            // Every column index used below and in the selection handler depends on the column
            // order this conversion produces.
            this.dt = GenericToDataTable.ConvertTo(this.mLyrics);

            if (this.dt.Rows.Count > 0) {
                this.dataGridViewLyrics.DataSource = this.dt;
                // Columns are addressed by position: 0 to 3, 7 and 8 are hidden, and 4 to 6 are
                // shown as Artist, Song and Rank. The selection handler reads cells 0, 1, 2, 4, 5,
                // 7 and 8 by the same positions, so a change to the column order must be made in
                // both places.
                this.dataGridViewLyrics.Columns[0].Visible = false;
                this.dataGridViewLyrics.Columns[1].Visible = false;
                this.dataGridViewLyrics.Columns[2].Visible = false;
                this.dataGridViewLyrics.Columns[3].Visible = false;
                this.dataGridViewLyrics.Columns[4].HeaderText = "Artist";
                this.dataGridViewLyrics.Columns[5].HeaderText = "Song";
                this.dataGridViewLyrics.Columns[6].HeaderText = "Rank";
                this.dataGridViewLyrics.Columns[7].Visible = false;
                this.dataGridViewLyrics.Columns[8].Visible = false;

                this.dataGridViewLyrics.AutoResizeColumn(4, DataGridViewAutoSizeColumnMode.AllCells);
                this.dataGridViewLyrics.AutoResizeColumn(5, DataGridViewAutoSizeColumnMode.AllCells);

                // A one-row result is selected here so that SelectedRows holds that row.
                if (this.dt.Rows.Count == 1) this.dataGridViewLyrics.Rows[0].Selected = true;
            } else {
                // If no lyrics
                MessageBox.Show("No lyrics found.Please try again.", this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Unbinding empties the grid so hits from the previous search are no longer
                // listed.
                this.dataGridViewLyrics.DataSource = null;
            }
        } catch (Exception ex) {
            // Errors go back to the search handler, whose catch shows them in a BugHandler dialog.
            throw ex;
        }
    }

    /// <summary>
    /// When you click other line get the lyric
    /// </summary>
    private void dataGridViewLyrics_SelectionChanged(object sender, EventArgs e) {
        // The event also fires when no row is selected, for example when the grid is unbound, and
        // nothing is done then.
        if (this.dataGridViewLyrics.SelectedRows.Count > 0) {
            this.Cursor = Cursors.WaitCursor;
            // Blocks the UI thread for one second, with the wait cursor already showing, before
            // each lookup.
            Thread.Sleep(1000);

            var lyricId = this.dataGridViewLyrics.SelectedRows[0].Cells[0].Value.ToString();
            var lyricSongId = int.Parse(this.dataGridViewLyrics.SelectedRows[0].Cells[1].Value.ToString());
            // The hidden fields and the Tag are filled before the branch, so they are set even for
            // rows that have no lyric.
            this.txtLyricTrackId.Text = this.dataGridViewLyrics.SelectedRows[0].Cells[7].Value.ToString();
            this.txtLyricTrackChecksum.Text = this.dataGridViewLyrics.SelectedRows[0].Cells[8].Value.ToString();
            this.cmdCorrectUrl.Tag = this.dataGridViewLyrics.SelectedRows[0].Cells[2].Value.ToString();
            // A lyric is fetched only when the id is non-empty and the song id is above zero. A
            // row with song id 0 takes the else branch and shows only the artist and song from
            // cells 4 and 5.
            if (!string.IsNullOrEmpty(lyricId) && lyricSongId > 0) {
                try {
                    this.mLyric = this.cle.GetLyric(lyricSongId, lyricId);

                    this.txtLyricArtist.Text = this.mLyric.LyricArtist;
                    this.txtLyricSong.Text = this.mLyric.LyricSong;
                    // A multiline TextBox breaks lines only on CRLF, so "a\nb" is shown as
                    // "a\r\nb".
                    this.txtLyricText.Text = this.mLyric.LyricName.Replace("\n", "\r\n");
                    this.picAlbumArt.ImageLocation = this.mLyric.LyricCovertArtUrl;
                } catch (Exception ex) {
                    this.Cursor = Cursors.Default;
                    var bug = new BugHandler(ex);
                    bug.ShowDialog(this);
                }
            } else {
                // Get song info that have no lyrics
                this.txtLyricArtist.Text = this.dataGridViewLyrics.SelectedRows[0].Cells[4].Value.ToString();
                this.txtLyricSong.Text = this.dataGridViewLyrics.SelectedRows[0].Cells[5].Value.ToString();
                this.txtLyricText.Text = string.Empty;
                this.picAlbumArt.ImageLocation = string.Empty;
                // The image is cleared along with ImageLocation, as in ClearTextBox.
                this.picAlbumArt.Image = null;
            }

            // Reached after a failed fetch as well, which has already reset the cursor.
            this.Cursor = Cursors.Default;
        }
    }

    private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
        var about = new About();
        about.ShowDialog(this);
    }

    private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
        Application.Exit();
    }

    private void cmdClipboard_Click(object sender, EventArgs e) {
        this.CopyLyricToClipboard();
    }

    private void copyLyricToClipboardToolStripMenuItem_Click(object sender, EventArgs e) {
        this.CopyLyricToClipboard();
    }

    private void cmdExport_Click(object sender, EventArgs e) {
        this.SaveLyricToTextFile();
    }

    private void exportLyricToTextFileToolStripMenuItem_Click(object sender, EventArgs e) {
        this.SaveLyricToTextFile();
    }

    /// <summary>
    /// Copy lyric to clipboard
    /// </summary>
    private void CopyLyricToClipboard() {
        // Acts on whatever the editable text box holds, trimmed, and only when that is non-empty.
        if (!string.IsNullOrEmpty(this.txtLyricText.Text.Trim()))
            // Copy lyric to clipboard
            Clipboard.SetText(this.txtLyricText.Text.Trim());
    }

    /// <summary>
    /// Save lyric to a text file
    /// </summary>
    private void SaveLyricToTextFile() {
        if (!string.IsNullOrEmpty(this.txtLyricText.Text.Trim())) {
            var folderDlg = new FolderBrowserDialog();
            // Characters that file names can't contain become underscores, so artist "AC/DC" and
            // song "Back In Black" give "AC_DC - Back In Black.txt".
            var file = this.txtLyricArtist.Text + " - " + this.txtLyricSong.Text + ".txt";
            foreach (var invalidChar in Path.GetInvalidFileNameChars())
                file = file.Replace(invalidChar, '_');

            folderDlg.Description = "Select the folder to save the file.";
            folderDlg.ShowNewFolderButton = true;
            folderDlg.RootFolder = Environment.SpecialFolder.Personal;
            var result = folderDlg.ShowDialog();

            if (result == DialogResult.OK) {
                try {
                    // The writer is opened here, so a folder that can't be written is reported,
                    // and disposed when this block ends, which flushes the file.
                    using var sw = new StreamWriter(folderDlg.SelectedPath + "/" + file);
                    sw.Write(this.txtLyricText.Text.Trim());
                } catch (Exception ex) {
                    var bug = new BugHandler(ex);
                    bug.ShowDialog(this);
                }
            }
        }
    }

    private void supportToolStripMenuItem_Click(object sender, EventArgs e) {
        var support = new Support();
        support.ShowDialog(this);
    }

    private void optionsToolStripMenuItem_Click(object sender, EventArgs e) {
        var options = new Options();
        options.ShowDialog(this);
    }

    /// <summary>
    /// Form Load
    /// </summary>
    private void Main_Load(object sender, EventArgs e) {
        // Enable update button if email address has value
        this.cmdUpdate.Enabled = !string.IsNullOrEmpty(Utility.ToolsService.OptionsManager.EmailAddress);
    }

    /// <summary>
    /// Update lyric text
    /// </summary>
    private void cmdUpdate_Click(object sender, EventArgs e) {
        // Needs a track id and checksum from a selected row plus non-empty lyric text; otherwise
        // the click does nothing.
        if (!string.IsNullOrEmpty(this.txtLyricTrackId.Text) && !string.IsNullOrEmpty(this.txtLyricTrackChecksum.Text) &&
            !string.IsNullOrEmpty(this.txtLyricText.Text.Trim())) {
            try {
                this.Cursor = Cursors.WaitCursor;

                // Sends the trimmed, possibly edited lyric with the email address from the
                // options.
                this.cle.SendLyric(int.Parse(this.txtLyricTrackId.Text), this.txtLyricTrackChecksum.Text,
                    this.txtLyricText.Text.Trim(), Utility.ToolsService.OptionsManager.EmailAddress);

                this.Cursor = Cursors.Default;
                MessageBox.Show("The song was successfully sent to the server.", Application.ProductName, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                var bug = new BugHandler(ex);
                bug.ShowDialog(this);
            }
        }
    }

    /// <summary>
    /// Button to open browser for correct lyric text
    /// </summary>
    private void cmdCorrectUrl_Click(object sender, EventArgs e) {
        // The Tag is set only by a grid selection and reset to null by ClearTextBox.
        if (this.cmdCorrectUrl.Tag != null)
            // try-catch for start browser with url address
            try {
                var browser = GetDefaultBrowserPath();
                // The URL is wrapped in quotes so it is passed as a single argument, and any quote
                // inside it becomes %22 so it cannot end that argument early; a"b becomes a%22b.
                Process.Start(browser, "\"" + this.cmdCorrectUrl.Tag.ToString().Replace("\"", "%22") + "\"");
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                var bug = new BugHandler(ex);
                bug.ShowDialog(this);
            }
        else
            MessageBox.Show("No song to edit.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// Return default web browser in register
    /// </summary>
    private static string GetDefaultBrowserPath() {
        // The default value of this HKEY_CLASSES_ROOT key is a command line that opens HTML files.
        var urlAssociation = @"htmlfile\shell\open\command";
        using var browserPath = Registry.ClassesRoot.OpenSubKey(urlAssociation, false);

        // Get the default browser and return it
        var path = (string)browserPath.GetValue(null, null);

        // The executable is taken from the first quoted part. A value of "\"C:\\b\\x.exe\" %1"
        // splits into "", "C:\b\x.exe" and " %1", and index 1 is the path. A value with no quote
        // throws here, and the caller shows that error in a BugHandler dialog.
        return path.Split('"')[1];
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
        // components owns the ToolTip created in InitializeComponent, so disposing it releases the
        // tooltip too.
        if (disposing && this.components != null) {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(Main));
        this.groupBoxSearch = new GroupBox();
        this.cmdSearchText = new Button();
        this.txtText = new TextBox();
        this.lblText = new Label();
        this.cmdSearch = new Button();
        this.txtSong = new TextBox();
        this.lblSong = new Label();
        this.txtArtist = new TextBox();
        this.lblArtist = new Label();
        this.groupBoxLyrics = new GroupBox();
        this.dataGridViewLyrics = new DataGridView();
        this.groupBoxLyricInfo = new GroupBox();
        this.cmdCorrectUrl = new Button();
        this.txtLyricTrackChecksum = new TextBox();
        this.txtLyricTrackId = new TextBox();
        this.cmdUpdate = new Button();
        this.cmdExport = new Button();
        this.cmdClipboard = new Button();
        this.picAlbumArt = new PictureBox();
        this.txtLyricText = new TextBox();
        this.lblLyricText = new Label();
        this.txtLyricSong = new TextBox();
        this.lblLyricSong = new Label();
        this.txtLyricArtist = new TextBox();
        this.lblLyricArtist = new Label();
        this.menuStrip1 = new MenuStrip();
        this.fileToolStripMenuItem = new ToolStripMenuItem();
        this.exitToolStripMenuItem = new ToolStripMenuItem();
        this.toolsToolStripMenuItem = new ToolStripMenuItem();
        this.copyLyricToClipboardToolStripMenuItem = new ToolStripMenuItem();
        this.exportLyricToTextFileToolStripMenuItem = new ToolStripMenuItem();
        this.optionsToolStripMenuItem = new ToolStripMenuItem();
        this.helpToolStripMenuItem = new ToolStripMenuItem();
        this.supportToolStripMenuItem = new ToolStripMenuItem();
        this.aboutToolStripMenuItem = new ToolStripMenuItem();
        this.toolTip1 = new ToolTip(this.components);
        this.groupBoxSearch.SuspendLayout();
        this.groupBoxLyrics.SuspendLayout();
        ((ISupportInitialize)(this.dataGridViewLyrics)).BeginInit();
        this.groupBoxLyricInfo.SuspendLayout();
        ((ISupportInitialize)(this.picAlbumArt)).BeginInit();
        this.menuStrip1.SuspendLayout();
        this.SuspendLayout();
        // 
        // groupBoxSearch
        // 
        this.groupBoxSearch.Controls.Add(this.cmdSearchText);
        this.groupBoxSearch.Controls.Add(this.txtText);
        this.groupBoxSearch.Controls.Add(this.lblText);
        this.groupBoxSearch.Controls.Add(this.cmdSearch);
        this.groupBoxSearch.Controls.Add(this.txtSong);
        this.groupBoxSearch.Controls.Add(this.lblSong);
        this.groupBoxSearch.Controls.Add(this.txtArtist);
        this.groupBoxSearch.Controls.Add(this.lblArtist);
        this.groupBoxSearch.Font = new Font("Consolas", 9.75F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
        this.groupBoxSearch.Location = new Point(12, 31);
        this.groupBoxSearch.Name = "groupBoxSearch";
        this.groupBoxSearch.Size = new Size(525, 221);
        this.groupBoxSearch.TabIndex = 0;
        this.groupBoxSearch.TabStop = false;
        this.groupBoxSearch.Text = "Search...";
        // 
        // cmdSearchText
        // 
        this.cmdSearchText.Font = new Font("Consolas", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.cmdSearchText.Image = ((Image)(resources.GetObject("cmdSearchText.Image")));
        this.cmdSearchText.ImageAlign = ContentAlignment.MiddleLeft;
        this.cmdSearchText.Location = new Point(373, 173);
        this.cmdSearchText.Name = "cmdSearchText";
        this.cmdSearchText.Size = new Size(129, 42);
        this.cmdSearchText.TabIndex = 7;
        this.cmdSearchText.Text = "Search";
        this.toolTip1.SetToolTip(this.cmdSearchText, "Search by free test");
        this.cmdSearchText.UseVisualStyleBackColor = true;
        this.cmdSearchText.Click += new EventHandler(this.cmdSearchText_Click);
        // 
        // txtText
        // 
        this.txtText.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.txtText.Location = new Point(87, 144);
        this.txtText.Name = "txtText";
        this.txtText.Size = new Size(415, 23);
        this.txtText.TabIndex = 6;
        this.toolTip1.SetToolTip(this.txtText, "Insert free text to search");
        // 
        // lblText
        // 
        this.lblText.AutoSize = true;
        this.lblText.Font = new Font("Consolas", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblText.Location = new Point(16, 147);
        this.lblText.Name = "lblText";
        this.lblText.Size = new Size(42, 15);
        this.lblText.TabIndex = 5;
        this.lblText.Text = "Text:";
        // 
        // cmdSearch
        // 
        this.cmdSearch.Font = new Font("Consolas", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.cmdSearch.Image = ((Image)(resources.GetObject("cmdSearch.Image")));
        this.cmdSearch.ImageAlign = ContentAlignment.MiddleLeft;
        this.cmdSearch.Location = new Point(373, 88);
        this.cmdSearch.Name = "cmdSearch";
        this.cmdSearch.Size = new Size(129, 42);
        this.cmdSearch.TabIndex = 4;
        this.cmdSearch.Text = "Search";
        this.toolTip1.SetToolTip(this.cmdSearch, "Search by artist name and song title");
        this.cmdSearch.UseVisualStyleBackColor = true;
        this.cmdSearch.Click += new EventHandler(this.cmdSearch_Click);
        // 
        // txtSong
        // 
        this.txtSong.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.txtSong.Location = new Point(87, 60);
        this.txtSong.Name = "txtSong";
        this.txtSong.Size = new Size(415, 23);
        this.txtSong.TabIndex = 3;
        this.toolTip1.SetToolTip(this.txtSong, "Insert the song title");
        // 
        // lblSong
        // 
        this.lblSong.AutoSize = true;
        this.lblSong.Font = new Font("Consolas", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblSong.Location = new Point(16, 63);
        this.lblSong.Name = "lblSong";
        this.lblSong.Size = new Size(42, 15);
        this.lblSong.TabIndex = 2;
        this.lblSong.Text = "Song:";
        // 
        // txtArtist
        // 
        this.txtArtist.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.txtArtist.Location = new Point(87, 31);
        this.txtArtist.Name = "txtArtist";
        this.txtArtist.Size = new Size(415, 23);
        this.txtArtist.TabIndex = 1;
        this.toolTip1.SetToolTip(this.txtArtist, "Insert the artist name");
        // 
        // lblArtist
        // 
        this.lblArtist.AutoSize = true;
        this.lblArtist.Font = new Font("Consolas", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblArtist.Location = new Point(16, 34);
        this.lblArtist.Name = "lblArtist";
        this.lblArtist.Size = new Size(56, 15);
        this.lblArtist.TabIndex = 0;
        this.lblArtist.Text = "Artist:";
        // 
        // groupBoxLyrics
        // 
        this.groupBoxLyrics.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)));
        this.groupBoxLyrics.Controls.Add(this.dataGridViewLyrics);
        this.groupBoxLyrics.Font = new Font("Consolas", 9.75F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
        this.groupBoxLyrics.Location = new Point(12, 258);
        this.groupBoxLyrics.Name = "groupBoxLyrics";
        this.groupBoxLyrics.Size = new Size(525, 257);
        this.groupBoxLyrics.TabIndex = 1;
        this.groupBoxLyrics.TabStop = false;
        this.groupBoxLyrics.Text = "Lyrics";
        // 
        // dataGridViewLyrics
        // 
        this.dataGridViewLyrics.AllowUserToAddRows = false;
        this.dataGridViewLyrics.AllowUserToDeleteRows = false;
        this.dataGridViewLyrics.AllowUserToOrderColumns = true;
        this.dataGridViewLyrics.AllowUserToResizeRows = false;
        this.dataGridViewLyrics.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridViewLyrics.Dock = DockStyle.Fill;
        this.dataGridViewLyrics.Location = new Point(3, 19);
        this.dataGridViewLyrics.Name = "dataGridViewLyrics";
        this.dataGridViewLyrics.ReadOnly = true;
        this.dataGridViewLyrics.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.dataGridViewLyrics.ShowCellErrors = false;
        this.dataGridViewLyrics.ShowEditingIcon = false;
        this.dataGridViewLyrics.ShowRowErrors = false;
        this.dataGridViewLyrics.Size = new Size(519, 235);
        this.dataGridViewLyrics.TabIndex = 0;
        this.dataGridViewLyrics.SelectionChanged += new EventHandler(this.dataGridViewLyrics_SelectionChanged);
        // 
        // groupBoxLyricInfo
        // 
        this.groupBoxLyricInfo.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
        this.groupBoxLyricInfo.Controls.Add(this.cmdCorrectUrl);
        this.groupBoxLyricInfo.Controls.Add(this.txtLyricTrackChecksum);
        this.groupBoxLyricInfo.Controls.Add(this.txtLyricTrackId);
        this.groupBoxLyricInfo.Controls.Add(this.cmdUpdate);
        this.groupBoxLyricInfo.Controls.Add(this.cmdExport);
        this.groupBoxLyricInfo.Controls.Add(this.cmdClipboard);
        this.groupBoxLyricInfo.Controls.Add(this.picAlbumArt);
        this.groupBoxLyricInfo.Controls.Add(this.txtLyricText);
        this.groupBoxLyricInfo.Controls.Add(this.lblLyricText);
        this.groupBoxLyricInfo.Controls.Add(this.txtLyricSong);
        this.groupBoxLyricInfo.Controls.Add(this.lblLyricSong);
        this.groupBoxLyricInfo.Controls.Add(this.txtLyricArtist);
        this.groupBoxLyricInfo.Controls.Add(this.lblLyricArtist);
        this.groupBoxLyricInfo.Font = new Font("Consolas", 9.75F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
        this.groupBoxLyricInfo.Location = new Point(558, 31);
        this.groupBoxLyricInfo.Name = "groupBoxLyricInfo";
        this.groupBoxLyricInfo.Size = new Size(397, 484);
        this.groupBoxLyricInfo.TabIndex = 2;
        this.groupBoxLyricInfo.TabStop = false;
        this.groupBoxLyricInfo.Text = "Lyric Info";
        // 
        // cmdCorrectUrl
        // 
        this.cmdCorrectUrl.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.cmdCorrectUrl.Image = ((Image)(resources.GetObject("cmdCorrectUrl.Image")));
        this.cmdCorrectUrl.Location = new Point(251, 110);
        this.cmdCorrectUrl.Name = "cmdCorrectUrl";
        this.cmdCorrectUrl.Size = new Size(32, 24);
        this.cmdCorrectUrl.TabIndex = 13;
        this.toolTip1.SetToolTip(this.cmdCorrectUrl, "Open the song url to edit the lyric");
        this.cmdCorrectUrl.UseVisualStyleBackColor = true;
        this.cmdCorrectUrl.Click += new EventHandler(this.cmdCorrectUrl_Click);
        // 
        // txtLyricTrackChecksum
        // 
        this.txtLyricTrackChecksum.Location = new Point(14, 177);
        this.txtLyricTrackChecksum.Name = "txtLyricTrackChecksum";
        this.txtLyricTrackChecksum.Size = new Size(46, 23);
        this.txtLyricTrackChecksum.TabIndex = 12;
        this.txtLyricTrackChecksum.Visible = false;
        // 
        // txtLyricTrackId
        // 
        this.txtLyricTrackId.Location = new Point(14, 148);
        this.txtLyricTrackId.Name = "txtLyricTrackId";
        this.txtLyricTrackId.Size = new Size(46, 23);
        this.txtLyricTrackId.TabIndex = 11;
        this.txtLyricTrackId.Visible = false;
        // 
        // cmdUpdate
        // 
        this.cmdUpdate.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.cmdUpdate.Image = ((Image)(resources.GetObject("cmdUpdate.Image")));
        this.cmdUpdate.ImageAlign = ContentAlignment.MiddleLeft;
        this.cmdUpdate.Location = new Point(145, 110);
        this.cmdUpdate.Name = "cmdUpdate";
        this.cmdUpdate.Size = new Size(103, 24);
        this.cmdUpdate.TabIndex = 10;
        this.cmdUpdate.Text = "Update";
        this.toolTip1.SetToolTip(this.cmdUpdate, "Update lyric text");
        this.cmdUpdate.UseVisualStyleBackColor = true;
        this.cmdUpdate.Visible = false;
        this.cmdUpdate.Click += new EventHandler(this.cmdUpdate_Click);
        // 
        // cmdExport
        // 
        this.cmdExport.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.cmdExport.Image = ((Image)(resources.GetObject("cmdExport.Image")));
        this.cmdExport.Location = new Point(112, 110);
        this.cmdExport.Name = "cmdExport";
        this.cmdExport.Size = new Size(27, 24);
        this.cmdExport.TabIndex = 9;
        this.toolTip1.SetToolTip(this.cmdExport, "Export lyric to text file");
        this.cmdExport.UseVisualStyleBackColor = true;
        this.cmdExport.Click += new EventHandler(this.cmdExport_Click);
        // 
        // cmdClipboard
        // 
        this.cmdClipboard.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.cmdClipboard.Image = ((Image)(resources.GetObject("cmdClipboard.Image")));
        this.cmdClipboard.Location = new Point(74, 110);
        this.cmdClipboard.Name = "cmdClipboard";
        this.cmdClipboard.Size = new Size(32, 24);
        this.cmdClipboard.TabIndex = 8;
        this.toolTip1.SetToolTip(this.cmdClipboard, "Copy lyric to clipboad");
        this.cmdClipboard.UseVisualStyleBackColor = true;
        this.cmdClipboard.Click += new EventHandler(this.cmdClipboard_Click);
        // 
        // picAlbumArt
        // 
        this.picAlbumArt.Location = new Point(289, 27);
        this.picAlbumArt.Name = "picAlbumArt";
        this.picAlbumArt.Size = new Size(100, 100);
        this.picAlbumArt.SizeMode = PictureBoxSizeMode.StretchImage;
        this.picAlbumArt.TabIndex = 7;
        this.picAlbumArt.TabStop = false;
        // 
        // txtLyricText
        // 
        this.txtLyricText.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
        this.txtLyricText.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.txtLyricText.Location = new Point(74, 136);
        this.txtLyricText.Multiline = true;
        this.txtLyricText.Name = "txtLyricText";
        this.txtLyricText.ScrollBars = ScrollBars.Vertical;
        this.txtLyricText.Size = new Size(317, 342);
        this.txtLyricText.TabIndex = 6;
        // 
        // lblLyricText
        // 
        this.lblLyricText.AutoSize = true;
        this.lblLyricText.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lblLyricText.Location = new Point(11, 115);
        this.lblLyricText.Name = "lblLyricText";
        this.lblLyricText.Size = new Size(49, 15);
        this.lblLyricText.TabIndex = 5;
        this.lblLyricText.Text = "Lyric:";
        // 
        // txtLyricSong
        // 
        this.txtLyricSong.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.txtLyricSong.Location = new Point(74, 63);
        this.txtLyricSong.Name = "txtLyricSong";
        this.txtLyricSong.ReadOnly = true;
        this.txtLyricSong.Size = new Size(208, 23);
        this.txtLyricSong.TabIndex = 4;
        // 
        // lblLyricSong
        // 
        this.lblLyricSong.AutoSize = true;
        this.lblLyricSong.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lblLyricSong.Location = new Point(11, 67);
        this.lblLyricSong.Name = "lblLyricSong";
        this.lblLyricSong.Size = new Size(42, 15);
        this.lblLyricSong.TabIndex = 3;
        this.lblLyricSong.Text = "Song:";
        // 
        // txtLyricArtist
        // 
        this.txtLyricArtist.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.txtLyricArtist.Location = new Point(74, 27);
        this.txtLyricArtist.Name = "txtLyricArtist";
        this.txtLyricArtist.ReadOnly = true;
        this.txtLyricArtist.Size = new Size(208, 23);
        this.txtLyricArtist.TabIndex = 2;
        // 
        // lblLyricArtist
        // 
        this.lblLyricArtist.AutoSize = true;
        this.lblLyricArtist.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lblLyricArtist.Location = new Point(11, 31);
        this.lblLyricArtist.Name = "lblLyricArtist";
        this.lblLyricArtist.Size = new Size(56, 15);
        this.lblLyricArtist.TabIndex = 1;
        this.lblLyricArtist.Text = "Artist:";
        // 
        // menuStrip1
        // 
        this.menuStrip1.Font = new Font("Consolas", 9F);
        this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
        this.menuStrip1.Location = new Point(0, 0);
        this.menuStrip1.Name = "menuStrip1";
        this.menuStrip1.Size = new Size(967, 24);
        this.menuStrip1.TabIndex = 3;
        this.menuStrip1.Text = "menuStrip1";
        // 
        // fileToolStripMenuItem
        // 
        this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.exitToolStripMenuItem});
        this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
        this.fileToolStripMenuItem.Size = new Size(47, 20);
        this.fileToolStripMenuItem.Text = "File";
        // 
        // exitToolStripMenuItem
        // 
        this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
        this.exitToolStripMenuItem.Size = new Size(102, 22);
        this.exitToolStripMenuItem.Text = "Exit";
        this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
        // 
        // toolsToolStripMenuItem
        // 
        this.toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.copyLyricToClipboardToolStripMenuItem,
            this.exportLyricToTextFileToolStripMenuItem,
            this.optionsToolStripMenuItem});
        this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
        this.toolsToolStripMenuItem.Size = new Size(54, 20);
        this.toolsToolStripMenuItem.Text = "Tools";
        // 
        // copyLyricToClipboardToolStripMenuItem
        // 
        this.copyLyricToClipboardToolStripMenuItem.Image = ((Image)(resources.GetObject("copyLyricToClipboardToolStripMenuItem.Image")));
        this.copyLyricToClipboardToolStripMenuItem.Name = "copyLyricToClipboardToolStripMenuItem";
        this.copyLyricToClipboardToolStripMenuItem.Size = new Size(249, 22);
        this.copyLyricToClipboardToolStripMenuItem.Text = "Copy lyric to clipboard";
        this.copyLyricToClipboardToolStripMenuItem.Click += new EventHandler(this.copyLyricToClipboardToolStripMenuItem_Click);
        // 
        // exportLyricToTextFileToolStripMenuItem
        // 
        this.exportLyricToTextFileToolStripMenuItem.Image = ((Image)(resources.GetObject("exportLyricToTextFileToolStripMenuItem.Image")));
        this.exportLyricToTextFileToolStripMenuItem.Name = "exportLyricToTextFileToolStripMenuItem";
        this.exportLyricToTextFileToolStripMenuItem.Size = new Size(249, 22);
        this.exportLyricToTextFileToolStripMenuItem.Text = "Export lyric to text file";
        this.exportLyricToTextFileToolStripMenuItem.Click += new EventHandler(this.exportLyricToTextFileToolStripMenuItem_Click);
        // 
        // optionsToolStripMenuItem
        // 
        this.optionsToolStripMenuItem.Image = ((Image)(resources.GetObject("optionsToolStripMenuItem.Image")));
        this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
        this.optionsToolStripMenuItem.Size = new Size(249, 22);
        this.optionsToolStripMenuItem.Text = "Options";
        this.optionsToolStripMenuItem.Click += new EventHandler(this.optionsToolStripMenuItem_Click);
        // 
        // helpToolStripMenuItem
        // 
        this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.supportToolStripMenuItem,
            this.aboutToolStripMenuItem});
        this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
        this.helpToolStripMenuItem.Size = new Size(47, 20);
        this.helpToolStripMenuItem.Text = "Help";
        // 
        // supportToolStripMenuItem
        // 
        this.supportToolStripMenuItem.Name = "supportToolStripMenuItem";
        this.supportToolStripMenuItem.Size = new Size(123, 22);
        this.supportToolStripMenuItem.Text = "Support";
        this.supportToolStripMenuItem.Click += new EventHandler(this.supportToolStripMenuItem_Click);
        // 
        // aboutToolStripMenuItem
        // 
        this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
        this.aboutToolStripMenuItem.Size = new Size(123, 22);
        this.aboutToolStripMenuItem.Text = "About";
        this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutToolStripMenuItem_Click);
        // 
        // Main
        // 
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(967, 527);
        this.Controls.Add(this.groupBoxLyricInfo);
        this.Controls.Add(this.groupBoxLyrics);
        this.Controls.Add(this.groupBoxSearch);
        this.Controls.Add(this.menuStrip1);
        this.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
        this.MainMenuStrip = this.menuStrip1;
        this.Name = "Main";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "ChartLyrics";
        this.Load += new EventHandler(this.Main_Load);
        this.groupBoxSearch.ResumeLayout(false);
        this.groupBoxSearch.PerformLayout();
        this.groupBoxLyrics.ResumeLayout(false);
        ((ISupportInitialize)(this.dataGridViewLyrics)).EndInit();
        this.groupBoxLyricInfo.ResumeLayout(false);
        this.groupBoxLyricInfo.PerformLayout();
        ((ISupportInitialize)(this.picAlbumArt)).EndInit();
        this.menuStrip1.ResumeLayout(false);
        this.menuStrip1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
