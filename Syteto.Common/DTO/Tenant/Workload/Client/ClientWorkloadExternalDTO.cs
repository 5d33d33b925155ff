/*
 * Describes a client workload for the external API. ListMinLength(1) demands at least one
 * identity. Optional parts are a standalone certificate authority, SSO settings, an access policy
 * count and a catalog tracking status.
 */
using System;
using System.Collections.Generic;
using Syteto.Common.Validation;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Workload.Client;

public class ClientWorkloadExternalDTO : AccessEntityDTO
{
    [ListMinLength(1)]
    public List<ClientWorkloadIdentityDTO> Identities { get; set; }

    [SwaggerSchema("Standalone Certificate Authority associated with this Client Workload")]
    public Guid? StandaloneCertificateAuthority { get; set; }

    /// <summary>
    /// Defaults to true, so a JSON body that omits this field keeps SSO enforced.
    /// </summary>
    [SwaggerSchema("Whether SSO is enforced for MCP authorization")]
    public bool EnforceSso { get; set; } = true;
    public string Type { get; set; }
    
    [SwaggerSchema("Access Policies associated with this Client Workload")]
    public int AccessPolicyCount { get; set; }

    public List<Guid> SsoIdentityProviders { get; set; }

    [SwaggerSchema("Tracking status of Catalog Entity")]
    public CatalogEntityTrackingStatus CatalogEntityTrackingStatus { get; set; }
}
