namespace Syteto.Common.Services.Interfaces
{
    /// <summary>
    /// Frequency is in seconds, so a value of 60 means one run per minute.
    /// </summary>
    public interface IJobPlugin
    {
        // Any plugins need to implement this method in order to perform their duties
        Task Run(object stateInfo);

        // Any plugins need to implement this method in order to perform their duties
        Task<bool> Initialize();

        // How often the plugin should run in seconds
        int Frequency { get; }
    }
}
