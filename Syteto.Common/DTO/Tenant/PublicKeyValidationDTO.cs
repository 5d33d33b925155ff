/*
 * Response to a public key or certificate check: a validity flag, a Message explaining failure,
 * and certificate details such as thumbprint, subject, serial number and expiry.
 */
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant;

[SwaggerTag("Trust Provider")]
[SwaggerSchema("Response to a request for Public Key Validation")]
public class PublicKeyValidationDTO
{
    [SwaggerSchema("True if the Public Key was valid, False otherwise")]
    public bool IsValidContent { get; set; }

    [SwaggerSchema("Thumbprint of the Public Key")]
    public string Thumbprint { get; set; }

    [SwaggerSchema("Expiration of the Public Key Certificate")]
    public DateTime? ExpirationDate { get; set; }

    [SwaggerSchema("Expiration of the Public Key Certificate in String Format")]
    public string ExpirationDateString { get; set; }

    [SwaggerSchema("Subject of the Public Key Certificate")]
    public string CertificateSubject { get; set; }

    [SwaggerSchema("Serial Number of the Public Key Certificate")]
    public string SerialNumber { get; set; }

    [SwaggerSchema("Message describing why the Public Key was not valid if IsValidContent is False")]
    public string Message { get; set; }

    [SwaggerSchema("Certificate or Public Key")]
    public string PemType { get; set; }
}
