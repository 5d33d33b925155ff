/*
 * Small view of a trust provider secret: an external Guid, the secret text carrying RequiredIfNew,
 * and a secret type.
 */
using Syteto.Common.Validation;

namespace Syteto.Common.DTO.Tenant.TrustProvider;

public class TrustProviderSecretSlimDTO
{
    public Guid ExternalId { get; set; }
    [RequiredIfNew]
    public string Secret { get; set; }
    public TrustProviderSecretType Type { get; set; }
}
