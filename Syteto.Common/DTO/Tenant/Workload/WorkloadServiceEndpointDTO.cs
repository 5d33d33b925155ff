/*
 * Describes how a server workload is reached. It holds the host and application protocol, the port
 * and TLS setting the client requests, and the port, TLS and verification setting the Agent/Proxy
 * uses when forwarding. Required-field messages come from WorkloadValidation resources, while
 * authentication, URL path and static headers are optional.
 */
using System.Collections.Generic;
using Syteto.Common.Validation;
using Syteto.Strings.Tenant;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Syteto.Common.DTO.Tenant.TrustProvider;
using Syteto.Common.DTO.Tenant.Credentials;

namespace Syteto.Common.DTO.Tenant.Workload;

[SwaggerSchema("Service Endpoint for a Server Workload")]
[SwaggerTag("Server Workload")]
public class WorkloadServiceEndpointDTO
{
    /// <summary>
    /// A string here, while WorkloadServiceEndpointExternalDTO uses a Guid.
    /// </summary>
    [SwaggerSchema("External ID of the Service Endpoint")]
    public string ExternalId { get; set; }

    [SwaggerSchema("ID of the Service Endpoint")]
    public int Id { get; set; }

    [Required(ErrorMessageResourceName = nameof(WorkloadValidation.Host_RequiredErrorMessage),
        ErrorMessageResourceType = typeof(WorkloadValidation))]
    [StringValidation(RegExpression.SafeWildcardHost)]
    [SwaggerSchema("Hostname or IP Address")]
    public string Host { get; set; }

    [Required(ErrorMessageResourceName = nameof(WorkloadValidation.AppProtocol_RequiredErrorMessage),
        ErrorMessageResourceType = typeof(WorkloadValidation))]
    [SwaggerSchema("Application Protocol")]
    [StringValidation(RegExpression.AppProtocol)]
    public string AppProtocol { get; set; }

    /// <summary>
    /// StringLength(3) sets only a maximum, so "TCP" or "UDP" pass. An empty string is rejected by
    /// Required.
    /// </summary>
    [Required(ErrorMessageResourceName = nameof(WorkloadValidation.TransportProtocol_RequiredErrorMessage),
        ErrorMessageResourceType = typeof(WorkloadValidation))]
    [StringLength(3, ErrorMessage = "Max length should be 3")]
    [SwaggerSchema("Transport Protocol (e.g. TCP)")]
    public string TransportProtocol { get; set; }

    /// <summary>
    /// Required never fails on an int, which is 0 when omitted; Range(1, 65535) rejects that 0.
    /// </summary>
    [Required(ErrorMessageResourceName = nameof(WorkloadValidation.RequestedPort_RequiredErrorMessage),
        ErrorMessageResourceType = typeof(WorkloadValidation))]
    [Range(1, 65535)]
    [DisplayName("Port")]
    [SwaggerSchema("The target port as specified by the Client Workload")]
    public int RequestedPort { get; set; }

    /// <summary>
    /// Required never fails on a non-nullable bool, so an omitted value reads as false.
    /// </summary>
    [Required]
    [SwaggerSchema("The TLS encryption configuration of the Client Workload")]
    public bool RequestedTls { get; set; }

    /// <summary>
    /// Nothing ties this to RequestedPort, so a client may request 443 while traffic is forwarded
    /// to 8443.
    /// </summary>
    [Required(ErrorMessageResourceName = nameof(WorkloadValidation.Port_RequiredErrorMessage),
        ErrorMessageResourceType = typeof(WorkloadValidation))]
    [Range(1, 65535)]
    [DisplayName("Forward to Port")]
    [SwaggerSchema("The target port to which the Agent/Proxy will communicate")]
    public int Port { get; set; }

    [Required]
    [SwaggerSchema("The TLS encryption configuration which will be used by the Agent/Proxy")]
    public bool Tls { get; set; }

    [ServiceAuthenticationValidation]
    [SwaggerSchema("Authentication configuration")]
    public WorkloadServiceAuthenticationDTO WorkloadServiceAuthentication { get; set; }

    [Required]
    [SwaggerSchema("TLS Verification configuration for the Agent/Proxy to Server Workload connection")]
    public string TlsVerification { get; set; }

    [StringValidation(RegExpression.UrlPath)]
    [SwaggerSchema("URL Path configuration for the Client Workload to Server Workload request")]
    public string UrlPath { get; set; }

    /// <summary>
    /// A list of pairs rather than a dictionary, so one header name may repeat. System.Text.Json
    /// writes each pair as an object with Key and Value.
    /// </summary>
    [SwaggerSchema("Static HTTP Headers to include for transmission to the Server Workload", Title = "KeyValuePair<string, string>")]
    public List<KeyValuePair<string,string>> HttpHeaders { get; set; }
}
