namespace Syteto.Common.Services.Interfaces
{
    /// <summary>
    /// The tenant id is set as a string, while the resource set is returned as a Guid.
    /// </summary>
    public interface ISytetoContextService
    {
        // Set the TenantId based upon a header
        void SetTenantId(string id);

        string GetTenantId();

        Guid GetResourceSet();

        /// <summary>
        /// Returns a bool, so callers can detect input that was not accepted.
        /// </summary>
        bool SetResourceSet(string resourceSet);

        // Get the Requested FQDN
        string RequestHostname { get; }

        // Get the Incoming URL Request Path - useful for health checks, as they are query only
        string RequestPath { get; }
    }
}
