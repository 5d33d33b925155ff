/*
 * Pairs a SAML attribute name and value with the external ID of a role, as its Swagger schema
 * describes.
 */
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.IdentityProvider;

[SwaggerSchema("Represents a mapping of a SAML attribute to an Syteto role")]
public class SamlStatementRoleMappingDTO
    {
        [SwaggerSchema("SAML Attribute name")]
        public string AttributeName { get; set; }
        [SwaggerSchema("SAML Attribute value")]
        public string AttributeValue { get; set; }
        [SwaggerSchema("Syteto Role ID")]
        public Guid RoleExternalId { get; set; }
    }
