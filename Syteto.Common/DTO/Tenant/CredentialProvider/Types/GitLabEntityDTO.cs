/*
 * Tracks one GitLab entity linked to a credential provider through CredentialProviderId, with its
 * type, processing state, retry count and last error.
 */
namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types;

public class GitLabEntityDTO
{
    public int Id { get; set; }
    public int CredentialProviderId { get; set; }
    public GitLabEntityType Type { get; set; }
    public string EntityId { get; set; }
    /// <summary>
    /// Both timestamps default to the UTC time at construction.
    /// </summary>
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime ModifiedAt { get; set; } = DateTime.UtcNow;
    public GitLabEntityState State { get; set; }
    public int NumberOfRetries { get; set; }
    public string ErrorMessage { get; set; }
}
