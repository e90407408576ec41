using System;
using mon2kdbe;

/// <summary>
/// Reads fields of the current record of a table.
/// </summary>
internal static class ColumnLookup
{
    /// <summary>
    /// The field's value.
    /// </summary>
    public static object GetValue(BFTableClass table, string field)
    {
        return table.get_Value(field);
    }

    /// <summary>
    /// The current record's key of the index, as text; an index is the field of that name.
    /// </summary>
    public static string GetKey(BFTableClass table, string indexName)
    {
        return GetString(table, indexName);
    }

    public static string GetString(BFTableClass table, string field)
    {
        return Convert.ToString(GetValue(table, field));
    }

    public static bool GetBool(BFTableClass table, string field)
    {
        return Convert.ToBoolean(GetValue(table, field));
    }
}
