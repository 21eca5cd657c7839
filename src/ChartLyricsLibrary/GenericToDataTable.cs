using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ChartLyricsLibrary;

public static class GenericToDataTable {
    /// <summary>
    /// Turn a list into a table: one column per public property of T, in declaration order and
    /// of its type, one row per item; a null value becomes DBNull.
    /// </summary>
    public static DataTable ConvertTo<T>(List<T> list) {
        var table = new DataTable(typeof(T).Name);
        // Reflection does not promise declaration order; the metadata token follows it.
        var properties = typeof(T).GetProperties().OrderBy(p => p.MetadataToken).ToArray();

        foreach (var property in properties)
            table.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);

        foreach (var item in list) {
            var row = table.NewRow();
            foreach (var property in properties)
                row[property.Name] = property.GetValue(item, null) ?? DBNull.Value;
            table.Rows.Add(row);
        }

        return table;
    }
}
