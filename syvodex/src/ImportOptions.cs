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

    public ColumnType vt()
    {
        return (ColumnType)Enum.Parse(typeof(ColumnType), settings["ImportColumnType"]);
    }

    /// <summary>
    /// Whether the sheet's first row is a header.
    /// </summary>
    public bool vu()
    {
        return Convert.ToBoolean(settings["ImportHeaderRow"]);
    }

    public SourceKind vv()
    {
        return (SourceKind)Enum.Parse(typeof(SourceKind), settings["ImportSourceKind"]);
    }

    public string hr()
    {
        return settings["ImportColumnExtern"];
    }

    public string hs()
    {
        return settings["ImportColumnDag1"];
    }

    public string ht()
    {
        return settings["ImportColumnDag2"];
    }

    public string hu()
    {
        return settings["ImportColumnDag3"];
    }

    public string hv()
    {
        return settings["ImportColumnOnderdruk"];
    }

    public string hw()
    {
        return settings["ImportColumnNoodnr"];
    }

    public string hx()
    {
        return settings["ImportColumnAantal"];
    }

    /// <summary>
    /// The screen numbers, split on ';'.
    /// </summary>
    public string hy()
    {
        return settings["ImportScreens"];
    }

    public bool vz()
    {
        return Convert.ToBoolean(settings["ImportReadDag1"]);
    }

    public bool wa()
    {
        return Convert.ToBoolean(settings["ImportReadDag2"]);
    }

    public bool wb()
    {
        return Convert.ToBoolean(settings["ImportReadDag3"]);
    }

    public bool wc()
    {
        return Convert.ToBoolean(settings["ImportReadOnderdruk"]);
    }

    public bool wd()
    {
        return Convert.ToBoolean(settings["ImportReadNoodnr"]);
    }

    public bool we()
    {
        return Convert.ToBoolean(settings["ImportReadAantal"]);
    }
}
