using System.IO;

/// <summary>
/// The program's folders.
/// </summary>
internal sealed class AppPaths
{
    public static readonly AppPaths Current = new AppPaths();

    /// <summary>
    /// The program's own folder inside the given one, ending in a separator.
    /// </summary>
    public string ProgramFolder(string folder)
    {
        return Path.Combine(folder, "syvodex") + Path.DirectorySeparatorChar;
    }
}
