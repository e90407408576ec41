/// <summary>
/// Texts and names of the import and send parts: messages, column names, the control file and the
/// XML method of a message file.
/// </summary>
internal static class StringResources
{
    /// <summary>
    /// Serves both as the import table's column name and in EditForm's row filter, so changing it
    /// changes both.
    /// </summary>
    public const string EXPORTID = "EXPORTID";
    public const string EXTERN = "EXTERN";
    public const string GERECHTID = "GERECHTID";
    public const string MSK_ROWENDING = "MSK_ROWENDING";

    public const string CONTROLEBESTAND = "controlebestand.txt";
    /// <summary>
    /// The three texts below are the method values a message file can hold, and FileKind has a
    /// member for each of them besides GEEN_MELDING_AANWEZIG.
    /// </summary>
    public const string XML_METHOD = "Kop/Methode";
    public const string XML_TYPE_EXPORT = "export";
    public const string XML_TYPE_IMPORT = "import";
    public const string XML_TYPE_NOCHANGES = "geen wijzigingen";

    /// <summary>
    /// The id the table engine gives for an empty id field.
    /// </summary>
    public const string GEEN_ID = "{00000000-0000-0000-0000-000000000000}";

    /// <summary>
    /// The messages are format strings whose {0} and {1} the caller fills with a name or value; a
    /// message without placeholders is shown as it stands.
    /// </summary>
    public const string ERROR_OPENING_TABLE = "De tabel {0} kan niet worden geopend.";
    public const string ERROR_OPENING_INDEX = "De index van tabel {0} kan niet worden geopend.";
    public const string ERROR_XLSFILENOTCHECKED = "Het bestand {0} bestaat niet en is niet gecontroleerd.";
    public const string ERROR_XLSFILENOTOPEN = "Het bestand {0} kan niet als spreadsheet worden geopend.";
    public const string NUMERIC_VALUE_INVALID = "Het aantal is geen geldig getal.";
    public const string ONDERDRUKBESTAA_EXTROL = "De externe sleutel is leeg.";
    public const string ONDERDRUKKEN_INT_EXTROL = "De externe sleutel is geen geheel getal.";
    public const string ONDERDRUKNIETGEVONDEN_EXTROL = "Er is geen onderdruk gevonden bij de externe sleutel {0}.";
    public const string MEERDEREDFIDOORTEKST_EXTROL = "Er zijn meerdere onderdrukken gevonden bij de externe sleutel {0}.";
    public const string SCHERMBESTAANIET_EXTROL = "Scherm {0} bestaat niet.";
    /// <summary>
    /// Takes three arguments in this order: the external key, the screen number and the dish
    /// number.
    /// </summary>
    public const string GERECHTBESTAANIET_EXTROL = "Bij de externe sleutel {0} bestaat geen gerecht voor scherm {1} en gerechtnummer {2}.";
    public const string EDC_NIET_GESTART = "Scherm {0} heeft geen id: de gerechteditie is niet gestart.";
    public const string TEKST_NIET_BESCHIKBAAR = "De tekst van onderdruk {0} is niet beschikbaar.";

    /// <summary>
    /// {0} is the position of the file being sent and {1} the total count, giving for example
    /// "Bestand 2 van 5 wordt verstuurd...".
    /// </summary>
    public const string PROGRESS_PROCES = "Bestand {0} van {1} wordt verstuurd...";
    /// <summary>
    /// {1} follows the sentence with no space, so any separator has to be part of the second
    /// argument.
    /// </summary>
    public const string ERROR_EXERUN = "Het programma {0} kan niet worden gestart.{1}";
    public const string SHOW_OUTPUT_AVAILABLE = "De bestanden zijn verstuurd; de melding is beschikbaar.";
    public const string ERROR_FILE_NOTFOUND = "Het bestand {0} is niet gevonden.";
    public const string TEXT_MELDINGFILE_INCOMPLETE = "Het meldingsbestand is niet volledig.";
    public const string METHODE2_CORRECT = "Alleen methode 2 verstuurt de bestanden: zet de methode in de instellingen op 2.";
    public const string ERROR_OPENING_ERROR_FILE = "Het bestand {0} kan niet worden geopend.{1}";
}
