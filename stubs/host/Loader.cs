// Stand-in for the game's managed loader: it exports to JavaScript the Hosting calls a host makes.
using System.Runtime.InteropServices.JavaScript;
using Rennolor.Runtime;

namespace Rennolor.Host;

public static partial class Loader
{
    public static void Main()
    {
    }

    [JSExport]
    public static void Install() => Hosting.Install();

    [JSExport]
    public static void Load(int resource, byte[] bytes) => Hosting.Load(resource, bytes);

    [JSExport]
    public static string[] StartScripts(int resource) => Hosting.StartScripts(resource).ToArray();

    [JSExport]
    public static void Stop(int resource) => Hosting.Stop(resource);
}
