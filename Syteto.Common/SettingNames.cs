using System;
using System.Collections.Generic;
using System.Reflection;

namespace Syteto.Common;

/// <summary>
/// Maintain names for Tenant and service settings
/// </summary>
public sealed class SettingNames
{
    private static readonly Dictionary<string, SettingNames> nameValues;

    /// <summary>
    /// For use in request and response bodies to/from Syteto MgmtAPI.
    /// </summary>
    public string Name { get; private set; }

    /// <summary>
    /// For use in user-facing interfaces.
    /// </summary>
    public string DisplayName { get; private set; }

    /// <summary>
    /// Required when interacting with MgmtAPI.
    /// </summary>
    public string DefaultValue { get; private set; }

    public static SettingNames SsoRequired { get; } = new SettingNames
    {
        Name = "sso_required",
        DisplayName = "SSO Required",
        DefaultValue = "false"
    };

    public static SettingNames MfaRequired { get; } = new SettingNames
    {
        Name = "mfa_required",
        DisplayName = "MFA Required",
        DefaultValue = "false"
    };

    public static SettingNames AccessPolicyTrustProviderGovernance { get; } = new SettingNames
    {
        Name = "ap_trust_prov_governance",
        DisplayName = "Access Policy Trust Provider Compliance",
        DefaultValue = "2"
    };

    public static SettingNames AccessPolicyAccessConditionGovernance { get; } = new SettingNames
    {
        Name = "ap_access_cond_governance",
        DisplayName = "Access Policy Access Condition Compliance",
        DefaultValue = "2"
    };

    public static SettingNames EdgeTrustProviderGovernance { get; } = new SettingNames
    {
        Name = "edge_trust_prov_governance",
        DisplayName = "Agent Controller Trust Provider Compliance",
        DefaultValue = "2"
    };

    public static SettingNames EdgeTlsHostnameGovernance { get; } = new SettingNames
    {
        Name = "edge_tls_hostname_governance",
        DisplayName = "Agent Controller Allowed TLS Hostname Compliance",
        DefaultValue = "2"
    };


    public static SettingNames AwsCustomerIdentifier { get; } = new SettingNames
    {
        Name = "aws_customer_identifier",
        DisplayName = "Aws Customer Identifier",
        DefaultValue = ""
    };

    public static SettingNames AwsProductCode { get; } = new SettingNames
    {
        Name = "aws_product_code",
        DisplayName = "Aws Produt Code",
        DefaultValue = ""
    };

    public static SettingNames AwsCustomerAccountId { get; } = new SettingNames
    {
        Name = "aws_customer_accountid",
        DisplayName = "AWS Customer AccountId",
        DefaultValue = ""
    };

    public static SettingNames AwsEntitlementStatus { get; } = new SettingNames
    {
        Name = "aws_entitlement_status",
        DisplayName = "Aws Entitlement Status",
        DefaultValue = "false"
    };

    /// <summary>
    /// The default is in seconds: 2592000 = 30 × 24 × 3600, which is thirty days.
    /// </summary>
    public static SettingNames ApiAccessTokenLifetimeGovernance { get; } = new SettingNames
    {
        Name = "api_access_token_lifetime_governance",
        DisplayName = "Api Access Token Lifetime Governance",
        DefaultValue = "2592000"
    };

    /// <summary>
    /// Registers every public static property by its Name. This runs after the property
    /// initializers above it, so each value already exists. A duplicate Name makes Add throw, and
    /// the type then fails to load.
    /// </summary>
    static SettingNames()
    {
        nameValues = new Dictionary<string, SettingNames>();
        // Reflection picks up every public static property of this type, so any new one must also
        // return a SettingNames.
        foreach (PropertyInfo field in typeof(SettingNames).GetProperties(BindingFlags.Static | BindingFlags.Public))
        {
            SettingNames value = (SettingNames)field.GetValue(null);
            nameValues.Add(value.Name, value);
        }
    }

    /// <summary>
    /// The private constructor keeps the set of settings closed to the properties declared here.
    /// </summary>
    private SettingNames() { }

    /// The backing string ID, which is useful for API object Key properties, as well as
    /// Dictionary Key properties, etc.
    public static implicit operator string(SettingNames obj)
    {
        return obj.Name;
    }

    /// <summary>
    /// Throws KeyNotFoundException for an unknown name, and ArgumentNullException for null, rather
    /// than returning null.
    /// </summary>
    public static SettingNames Get(string name)
    {
        return nameValues[name];
    }

    /// <summary>
    /// Certain values can be "humanized", such as compliance policies.
    /// </summary>
    public string GetValueName(string value)
    {
        // Any setting whose Name ends in "_governance", except the token lifetime in seconds, holds
        // an EntityPresenceRequirement, stored as its name or its number. For example, the default
        // "2" becomes the name of the member whose value is 2. Parse throws on text that matches no
        // member.
        if (Name.EndsWith("_governance", StringComparison.InvariantCulture) && Name != ApiAccessTokenLifetimeGovernance.Name)
            return Enum.Parse<EntityPresenceRequirement>(value).ToString();

        return value;
    }
}
