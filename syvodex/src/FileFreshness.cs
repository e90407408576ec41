using System;
using System.IO;

internal static class FileFreshness
{
    /// <summary>
    /// True when the file exists and was written at most the given minutes before the moment.
    /// </summary>
    public static bool IsRecent(DateTime moment, string path, int minutes)
    {
        return File.Exists(path) && moment - File.GetLastWriteTime(path) <= TimeSpan.FromMinutes(minutes);
    }
}
