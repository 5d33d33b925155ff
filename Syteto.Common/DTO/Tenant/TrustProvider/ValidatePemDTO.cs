/*
 * Pairs a base64 public key string with a PEM type name.
 */
namespace Syteto.Common.DTO.Tenant.TrustProvider;

public class ValidatePemDTO
{
    public string base64PublicKey { get; set; }
    public string PEMType { get; set; }
}
