using System;
using System.Collections.Specialized;

/// <summary>
/// How SpreadsheetImporter reads a spreadsheet: which column holds which value and which values are
/// read. The values come from the settings whose keys start with Import.
/// </summary>
internal sealed class ImportOptions
{
    private readonly NameValueCollection settings;

    public ImportOptions(NameValueCollection settings)
    {
        this.settings = settings;
    }

    public ColumnType ColumnType()
    {
        return (ColumnType)Enum.Parse(typeof(ColumnType), settings["ImportColumnType"]);
    }

    /// <summary>
    /// Whether the sheet's first row is a header.
    /// </summary>
    public bool HeaderRow()
    {
        return Convert.ToBoolean(settings["ImportHeaderRow"]);
    }

    public SourceKind SourceKind()
    {
        return (SourceKind)Enum.Parse(typeof(SourceKind), settings["ImportSourceKind"]);
    }

    public string ColumnExtern()
    {
        return settings["ImportColumnExtern"];
    }

    public string ColumnDag1()
    {
        return settings["ImportColumnDag1"];
    }

    public string ColumnDag2()
    {
        return settings["ImportColumnDag2"];
    }

    public string ColumnDag3()
    {
        return settings["ImportColumnDag3"];
    }

    public string ColumnOnderdruk()
    {
        return settings["ImportColumnOnderdruk"];
    }

    public string ColumnNoodnr()
    {
        return settings["ImportColumnNoodnr"];
    }

    public string ColumnAantal()
    {
        return settings["ImportColumnAantal"];
    }

    /// <summary>
    /// The screen numbers, split on ';'.
    /// </summary>
    public string Screens()
    {
        return settings["ImportScreens"];
    }

    public bool ReadDag1()
    {
        return Convert.ToBoolean(settings["ImportReadDag1"]);
    }

    public bool ReadDag2()
    {
        return Convert.ToBoolean(settings["ImportReadDag2"]);
    }

    public bool ReadDag3()
    {
        return Convert.ToBoolean(settings["ImportReadDag3"]);
    }

    public bool ReadOnderdruk()
    {
        return Convert.ToBoolean(settings["ImportReadOnderdruk"]);
    }

    public bool ReadNoodnr()
    {
        return Convert.ToBoolean(settings["ImportReadNoodnr"]);
    }

    public bool ReadAantal()
    {
        return Convert.ToBoolean(settings["ImportReadAantal"]);
    }
}
