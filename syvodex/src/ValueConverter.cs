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
    public static object GetValue(XlsFile xls, int row, int col)
    {
        return xls.GetCellValue(row, col);
    }

    /// <summary>
    /// True when the cell is a number, which is then given in value.
    /// </summary>
    public static bool TryGetNumber(XlsFile xls, int row, int col, out decimal value)
    {
        return decimal.TryParse(Convert.ToString(GetValue(xls, row, col), CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }
}
