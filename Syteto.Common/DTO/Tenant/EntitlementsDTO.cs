/*
 * Lists a tenant's feature entitlements as bool flags, each tied to an Entitlement enum value by
 * EntitlementMappingAttribute and given a readable label by DescriptionAttribute. The flags
 * serialize under the snake_case names from JsonPropertyName, while BypassCertificateHostCheck
 * carries a mapping but is kept out of JSON. GetEntitlementDescription reverses the mapping by
 * reflection: it scans the public properties for the one whose mapping attribute matches the
 * requested enum value and returns that property's description. The attributes are therefore the
 * only link between enum values and properties, and a flag must carry both to get a proper label.
 */
using System.ComponentModel;
using System.Reflection;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant;

/// <summary>
/// Informs which tenant Entitlements are enabled
/// </summary>
public class EntitlementsDTO
{
    /// <summary>
    /// Has no JsonPropertyName, so it serializes under the serializer's naming policy rather than a
    /// snake_case name like the flags.
    /// </summary>
    public string Tenant { get; set; }

    [Description("Access Condition Configuration")]
    [JsonPropertyName("access_conditions")]
    [EntitlementMapping(Entitlement.AccessCondition)]
    public bool IsEntitledAccessConditions { get; set; }

    [Description("Integration with CrowdStrike and Wiz")]
    [JsonPropertyName("integrations")]
    [EntitlementMapping(Entitlement.Integration)]
    public bool IsEntitledIntegrations { get; set; }

    [Description("Log Streams Configuration")]
    [JsonPropertyName("log_streams")]
    [EntitlementMapping(Entitlement.LogStream)]
    public bool IsEntitledLogStreams { get; set; }

    [Description("User Roles Configuration")]
    [JsonPropertyName("roles")]
    [EntitlementMapping(Entitlement.Role)]
    public bool IsEntitledRoles { get; set; }

    [Description("Identity Provider")]
    [JsonPropertyName("identity_providers")]
    [EntitlementMapping(Entitlement.IdentityProvider)]
    public bool IsEntitledIdentityProviders { get; set; }

    [Description("Discovery")]
    [JsonPropertyName("discovery")]
    [EntitlementMapping(Entitlement.Discovery)]
    public bool IsEntitledDiscovery { get; set; }

    [Description("Resource Sets Configuration")]
    [JsonPropertyName("resource_sets")]
    [EntitlementMapping(Entitlement.ResourceSet)]
    public bool IsEntitledResourceSets { get; set; }

    [Description("Routing Configuration")]
    [JsonPropertyName("routing")]
    [EntitlementMapping(Entitlement.Routing)]
    public bool IsEntitledRouting { get; set; }

    [Description("Standalone Certificate Authority Configuration")]
    [JsonPropertyName("standalone_certificates")]
    [EntitlementMapping(Entitlement.StandaloneCertificate)]
    public bool IsEntitledStandaloneCertificates { get; set; }

    [Description("Wiz Discovery")]
    [JsonPropertyName("wiz_discovery")]
    [EntitlementMapping(Entitlement.WizDiscovery)]
    public bool IsEntitledWizDiscovery { get; set; }

    [Description("Discovery Fake Dashboard")]
    [JsonPropertyName("discovery_fake_dashboard")]
    [EntitlementMapping(Entitlement.DiscoveryFakeDashboard)]
    public bool IsEntitledDiscoveryFakeDashboard { get; set; }
    
    [Description("MCP Service")]
    [JsonPropertyName("mcp_service")]
    [EntitlementMapping(Entitlement.MCPService)]
    public bool IsEntitledMCPService { get; set; }

    [Description("Final Callback URL Configuration")]
    [JsonPropertyName("final_callback_url")]
    [EntitlementMapping(Entitlement.FinalCallbackUrl)]
    public bool IsEntitledFinalCallbackUrl { get; set; }

    [Description("MCP Gateway Configuration")]
    [JsonPropertyName("mcp_gateway")]
    [EntitlementMapping(Entitlement.McpGateway)]
    public bool IsEntitledMcpGateway { get; set; }
    
    [Description("Desktop Identity Provider")]
    [JsonPropertyName("desktop_idp")]
    [EntitlementMapping(Entitlement.DesktopIdp)]
    public bool IsEntitledDesktopIdp { get; set; }

    /// <summary>
    /// A new flag without EntitlementMapping cannot be found by GetEntitlementDescription; one
    /// without Description falls back to the enum name.
    /// </summary>
    [Description("Access Scenarios")]
    [JsonPropertyName("access_scenarios")]
    [EntitlementMapping(Entitlement.AccessScenario)]
    public bool IsEntitledAccessScenarios { get; set; }
    

    /// <summary>
    /// Mapped but without a Description, so GetEntitlementDescription returns the enum name
    /// "BypassCertificateHostCheck" for it.
    /// </summary>
    [JsonIgnore]
    [EntitlementMapping(Entitlement.BypassCertificateHostCheck)]
    public bool BypassCertificateHostCheck { get; set; }

    /// <summary>
    /// Returns "Unknown entitlement" when no property maps to the value; if two properties map the
    /// same value, whichever GetProperties lists first wins.
    /// </summary>
    public static string GetEntitlementDescription(Entitlement entitlement)
    {
        // Reflects over every public instance property on each call; Tenant has no mapping
        // attribute, so the null-conditional comparison skips it.
        var property = typeof(EntitlementsDTO)
            .GetProperties()
            .FirstOrDefault(x => x.GetCustomAttribute<EntitlementMappingAttribute>()?.Value == entitlement);

        if (property == null)
            return "Unknown entitlement";

        var descriptionAttribute = property.GetCustomAttribute<DescriptionAttribute>();

        // Example: Entitlement.Routing finds IsEntitledRouting and yields "Routing Configuration".
        return descriptionAttribute?.Description ?? entitlement.ToString();
    }
}

/// <summary>
/// AllowMultiple = false ties each property to at most one Entitlement, and Value is fixed at
/// construction.
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
public class EntitlementMappingAttribute : Attribute
{
    public Entitlement Value { get; }

    public EntitlementMappingAttribute(Entitlement entitlement)
    {
        Value = entitlement;
    }
}
