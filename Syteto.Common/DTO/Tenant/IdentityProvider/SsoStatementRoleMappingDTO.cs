/*
 * Maps one SSO attribute name and value pair to a Syteto role, identified by the role's external
 * Guid.
 */
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.IdentityProvider;

[SwaggerSchema("Represents a mapping of an SSO attribute to an Syteto role")]
public class SsoStatementRoleMappingDTO
{
    [SwaggerSchema("SSO Attribute name")]
    public string AttributeName { get; set; }
    [SwaggerSchema("SSO Attribute value")]
    public string AttributeValue { get; set; }
    [SwaggerSchema("Syteto Role ID")]
    public Guid RoleExternalId { get; set; }

}
