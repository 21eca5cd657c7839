namespace ChartLyricsLibrary;

/// <summary>
/// One track found by a search. Main reads the columns made from these properties by position,
/// so their order must stay as it is.
/// </summary>
public class Lyrics {
    /// <summary>
    /// Lyric id; empty when the track has no lyric yet
    /// </summary>
    public string LyricId { get; set; }

    /// <summary>
    /// Song id of the lyric; 0 when none
    /// </summary>
    public int LyricSongId { get; set; }

    /// <summary>
    /// Address of the song's page, where its lyric can be edited
    /// </summary>
    public string SongUrl { get; set; }

    /// <summary>
    /// Address of the artist's page
    /// </summary>
    public string ArtistUrl { get; set; }

    public string Artist { get; set; }

    public string Song { get; set; }

    public int SongRank { get; set; }

    /// <summary>
    /// Track id and checksum, both needed to send a corrected lyric
    /// </summary>
    public int TrackId { get; set; }

    public string TrackChecksum { get; set; }
}
