namespace ChartLyricsLibrary;

/// <summary>
/// The lyric of one song, as the lyric service answers it.
/// </summary>
public class Lyric {
    public string LyricArtist { get; set; }

    public string LyricSong { get; set; }

    /// <summary>
    /// The lyric text, with bare "\n" line breaks
    /// </summary>
    public string LyricName { get; set; }

    /// <summary>
    /// Address of the album's cover picture
    /// </summary>
    public string LyricCovertArtUrl { get; set; }
}
