using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Serialization;

namespace ChartLyricsLibrary;

/// <summary>
/// Client of the lyric web service. Each method is one request named after it; the answers are
/// XML whose element names are the property names of Lyrics and Lyric.
/// </summary>
public class ChartLyricEngine {
    /// <summary>
    /// Address of the lyric service, the LyricServiceUrl setting of the program's config file
    /// </summary>
    public static string ServiceUrl { get; } = ConfigurationManager.AppSettings["LyricServiceUrl"];

    /// <summary>
    /// Search lyrics by artist name and song title
    /// </summary>
    public List<Lyrics> SearchLyric(string artist, string song) {
        return Deserialize<List<Lyrics>>(this.Get("SearchLyric", new NameValueCollection { { "artist", artist }, { "song", song } }));
    }

    /// <summary>
    /// Search lyrics by free lyric text
    /// </summary>
    public List<Lyrics> SearchLyricText(string text) {
        return Deserialize<List<Lyrics>>(this.Get("SearchLyricText", new NameValueCollection { { "lyricText", text } }));
    }

    /// <summary>
    /// Get the lyric of a song
    /// </summary>
    public Lyric GetLyric(int songId, string lyricId) {
        return Deserialize<Lyric>(this.Get("GetLyric", new NameValueCollection { { "lyricSongId", songId.ToString() }, { "lyricId", lyricId } }));
    }

    /// <summary>
    /// Send a corrected lyric for a track; the checksum must be the track's own
    /// </summary>
    public void SendLyric(int trackId, string checksum, string lyric, string email) {
        var arguments = new NameValueCollection { { "trackId", trackId.ToString() }, { "trackChecksum", checksum }, { "lyric", lyric }, { "email", email } };
        this.Call(client => Encoding.UTF8.GetString(client.UploadValues("SendLyric", arguments)));
    }

    private string Get(string method, NameValueCollection arguments) {
        return this.Call(client => {
            client.QueryString = arguments;
            return client.DownloadString(method);
        });
    }

    /// <summary>
    /// Run one request; a refusal of the service becomes an exception with its reason
    /// </summary>
    private string Call(Func<WebClient, string> request) {
        using var client = new WebClient { BaseAddress = ServiceUrl, Encoding = Encoding.UTF8 };
        try {
            return request(client);
        } catch (WebException ex) when (ex.Response != null) {
            using var reader = new StreamReader(ex.Response.GetResponseStream());
            throw new InvalidOperationException("The lyric service refused the request: " + reader.ReadToEnd(), ex);
        }
    }

    private static T Deserialize<T>(string xml) {
        using var reader = new StringReader(xml);
        return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
    }
}
