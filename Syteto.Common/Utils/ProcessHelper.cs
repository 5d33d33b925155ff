/*
 * Returns the directory of the running process's main executable, logging it to the console; null
 * when no main module is found.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Syteto.Common.Utils;

public static class ProcessHelper
{
    public static string? GetBasePath()
    {
        using ProcessModule? processModule = Process.GetCurrentProcess().MainModule;
        var basePath = Path.GetDirectoryName(processModule?.FileName);
        Console.WriteLine("Using BasePath: {0}", basePath);

        return basePath;
    }
}
