/*
 * Compact trust provider reference that pairs an external Guid with a name.
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.TrustProvider;

public class TrustProviderItemDTO
{
    public Guid ExternalId { get; set; }
    public string Name { get; set; }
}
