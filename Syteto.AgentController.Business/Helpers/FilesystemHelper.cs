namespace Syteto.AgentController.Business.Helpers;

public static class FilesystemHelper
{
    /// <summary>
    /// Runs action with a new empty directory that is deleted, with its files, afterwards.
    /// </summary>
    public static void WithTempDirectory(Action<string> action)
    {
        var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(path);
        try
        {
            action(path);
        }
        finally
        {
            Directory.Delete(path, true);
        }
    }
}
