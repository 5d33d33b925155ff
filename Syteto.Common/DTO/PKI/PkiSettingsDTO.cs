/*
 * PKI settings holding only the leaf certificate lifetime value.
 */
namespace Syteto.Common.DTO.PKI;

public class PkiSettingsDTO
{
    public int LeafCertificateLifetime { get; set; }
}
