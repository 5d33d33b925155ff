/*
 * Credential provider queue message; the constructor sets the inherited Type so every instance
 * carries its own kind.
 */
namespace Syteto.Common.DTO.Sqs;

public class ManagedGitLabAccountCredentialProviderSqsMessage : TenantAwareSqsMessage
{
    public ManagedGitLabAccountCredentialProviderSqsMessage() => Type = SqsMessageType.ManagedGitLabAccountCredentialProvider;
    public Guid CredentialProviderId { get; set; }
    public ManagedGitLabAccountSqsMessageSubtype Subtype { get; set; }
    public int UpdatedFieldsMatrix { get; set; }
}
