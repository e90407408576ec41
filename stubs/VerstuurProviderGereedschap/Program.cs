// Stand-in for the outside sending tool VerstuurProviderGereedschap.exe, which sends a file to a
// provider and can't be had here. It sends nothing and changes nothing: it exits 0 when the file
// named by its first argument exists, 1 otherwise.
using System.IO;

internal static class Program
{
    private static int Main(string[] args)
    {
        return args.Length > 0 && File.Exists(args[0]) ? 0 : 1;
    }
}
