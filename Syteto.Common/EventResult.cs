/*
 * Groups result codes for event processing: general failure results plus per-stage results for
 * identifier, trust provider, access condition and credential provider checks.
 */
namespace Syteto.Common
{
    public enum EventResults
    {
        NoDataFound,
        InvalidSignature,
        MatchRuleFailed,
        ConditionFailed,
        InvalidCertificate,
        OidcDiscoveryFailed,
    }

    /// <summary>
    /// All four stage enums start with Identified as 0, so an unset value reads as Identified.
    /// </summary>
    public enum EventIdentifierResults
    {
        Identified,
        NotFound,
        MultipleMatches
    }

    public enum EventIdentifierTrustProviderResults
    {
        Identified,
        Unauthorized,
        Attested,
        Inactive
    }

    public enum EventIdentifierAccessConditionResults
    {
        Identified,
        Unauthorized,
        Verified,
        Inactive
    }

    public enum EventCredentialProviderResults
    {
        Identified,
        Retrieved,
        Error,
        Inactive,
        MultipleMatches
    }
}
