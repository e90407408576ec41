using System;
using System.Globalization;
using FlexCel.XlsAdapter;

/// <summary>
/// Reads the cells of a spreadsheet for the import.
/// </summary>
internal static class ValueConverter
{
    /// <summary>
    /// The cell's value.
    /// </summary>
    public static object ns(XlsFile xls, int row, int col)
    {
        return xls.GetCellValue(row, col);
    }

    /// <summary>
    /// True when the cell is a number, which is then given in value.
    /// </summary>
    public static bool ns(XlsFile xls, int row, int col, out decimal value)
    {
        return decimal.TryParse(Convert.ToString(ns(xls, row, col), CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }
}
