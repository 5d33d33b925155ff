/*
 * Carries a required top-level group id and optional personal access token details from
 * initializing a credential provider integration.
 */
using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.DTO.External.GitLab;

public class InitializeCredentialProviderIntegrationResponse
{
    [Required]
    public required string TopLevelGroupId { get; set; }
    /// <summary>
    /// Nullable and unvalidated, so consumers must handle it being absent.
    /// </summary>
    public CreatePersonalAccessTokenResponse? CreatedPersonalAccessTokenDetails { get; set; }
}
