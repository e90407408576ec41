/// <summary>
/// What LaunchModel finds as the method of a message file.
/// </summary>
internal enum FileKind
{
    GEEN_MELDING_AANWEZIG,
    EXPORT,
    IMPORT,
    NO_CHANGES
}

/// <summary>
/// The status of an import row, kept in its MSK_Return column.
/// </summary>
internal enum RowStatus
{
    NOG_UITVOEREN,
    FOUT
}

/// <summary>
/// The outcome of a key lookup in a buffer table.
/// </summary>
internal enum LookupStatus
{
    GEEN,
    GEVONDEN,
    TWIJFEL
}

/// <summary>
/// Which index of SPOnderdruk.bff the external key is looked up in.
/// </summary>
internal enum SourceKind
{
    T1,
    T2,
    T3,
    T4,
    T5
}

/// <summary>
/// Where the import rows come from.
/// </summary>
internal enum ColumnType
{
    XLS
}
