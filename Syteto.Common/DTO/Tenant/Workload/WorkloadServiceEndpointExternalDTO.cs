/*
 * Carries the same endpoint settings as WorkloadServiceEndpointDTO, with these differences: a Guid
 * external ID, no numeric ID or URL path, and no Swagger descriptions. The host is checked against
 * RegExpression.Host rather than SafeWildcardHost, and the application protocol has no pattern
 * check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Syteto.Common.DTO.Tenant.Credentials;
using Syteto.Common.DTO.Tenant.TrustProvider;
using Syteto.Common.Validation;
using Syteto.Strings.Tenant;

namespace Syteto.Common.DTO.Tenant.Workload;

public class WorkloadServiceEndpointExternalDTO
{
    /// <summary>
    /// A value that is not a valid GUID makes System.Text.Json deserialization fail before
    /// validation runs.
    /// </summary>
    public Guid ExternalId { get; set; }

    [Required(ErrorMessageResourceName = nameof(WorkloadValidation.Host_RequiredErrorMessage),
        ErrorMessageResourceType = typeof(WorkloadValidation))]
    [StringValidation(RegExpression.Host)]
    public string Host { get; set; }

    [Required(ErrorMessageResourceName = nameof(WorkloadValidation.AppProtocol_RequiredErrorMessage),
        ErrorMessageResourceType = typeof(WorkloadValidation))]
    public string AppProtocol { get; set; }

    [Required(ErrorMessageResourceName = nameof(WorkloadValidation.TransportProtocol_RequiredErrorMessage),
        ErrorMessageResourceType = typeof(WorkloadValidation))]
    [StringLength(3, ErrorMessage = "Max length should be 3")]
    public string TransportProtocol { get; set; }

    /// <summary>
    /// An omitted port binds as 0 and passes Required, so Range(1, 65535) is what rejects it.
    /// </summary>
    [Required(ErrorMessageResourceName = nameof(WorkloadValidation.RequestedPort_RequiredErrorMessage),
        ErrorMessageResourceType = typeof(WorkloadValidation))]
    [Range(1, 65535)]
    [DisplayName("Port")]
    public int RequestedPort { get; set; }

    /// <summary>
    /// An omitted bool reads as false, which Required cannot detect.
    /// </summary>
    [Required]
    public bool RequestedTls { get; set; }

    [Required(ErrorMessageResourceName = nameof(WorkloadValidation.Port_RequiredErrorMessage),
        ErrorMessageResourceType = typeof(WorkloadValidation))]
    [Range(1, 65535)]
    [DisplayName("Forward to Port")]
    public int Port { get; set; }

    [Required]
    public bool Tls { get; set; }

    [Required]
    public string TlsVerification { get; set; }

    [ServiceAuthenticationValidation]
    public WorkloadServiceAuthenticationDTO WorkloadServiceAuthentication { get; set; }

    /// <summary>
    /// Pairs in a list, so one header name can repeat.
    /// </summary>
    public List<KeyValuePair<string,string>> HttpHeaders { get; set; }
}
