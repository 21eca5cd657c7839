/*
 * Checks ConvertTo on two Lyrics items, one filled and one left at its defaults: column names and
 * types follow the properties in declaration order, and unset strings become DBNull while unset
 * ints stay 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ChartLyricsLibrary;
using Xunit;

namespace ChartLyrics.Tests;

public class GenericToDataTableTests {
    [Fact]
    public void ColumnsFollowThePropertiesOfLyricsInOrderAndTypeWithNullAsDBNull() {
        var table = GenericToDataTable.ConvertTo(new List<Lyrics> {
            new() { LyricId = "a1", LyricSongId = 5, Artist = "Artist", Song = "Song", SongRank = 3, TrackId = 7, TrackChecksum = "c" },
            new(),
        });

        Assert.Equal(new[] { "LyricId", "LyricSongId", "SongUrl", "ArtistUrl", "Artist", "Song", "SongRank", "TrackId", "TrackChecksum" },
            table.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
        Assert.Equal(new[] { typeof(string), typeof(int), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int), typeof(string) },
            table.Columns.Cast<System.Data.DataColumn>().Select(c => c.DataType));
        // SongUrl and ArtistUrl were never set, so their null strings are stored as DBNull.
        Assert.Equal(new object[] { "a1", 5, DBNull.Value, DBNull.Value, "Artist", "Song", 3, 7, "c" }, table.Rows[0].ItemArray);
        // Column 1 is LyricSongId, an int that is never null, so the default item gives 0 and not
        // DBNull.
        Assert.Equal(0, table.Rows[1][1]);
        Assert.Equal(DBNull.Value, table.Rows[1][0]);
    }
}
