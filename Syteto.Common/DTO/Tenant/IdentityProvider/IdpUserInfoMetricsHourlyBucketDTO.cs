namespace Syteto.Common.DTO.Tenant.IdentityProvider;

/// <summary>
/// UserInfo API activity for one hour
/// </summary>
public class IdpUserInfoMetricsHourlyBucketDTO
{
    /// <summary>
    /// Identifies the hour whose UserInfo successes and failures the counts cover.
    /// </summary>
    public DateTime Timestamp { get; set; }
    public int SuccessCount { get; set; }
    public int FailureCount { get; set; }
}
