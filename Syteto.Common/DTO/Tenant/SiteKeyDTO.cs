/*
 * Wraps a single SiteKey string for transport.
 */
namespace Syteto.Common.DTO.Tenant;

public class SiteKeyDTO
{
    public string SiteKey { get; set; }
}
