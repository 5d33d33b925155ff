using System;

namespace Syteto.Common.DTO.Tokens;

/// <summary>
/// Access Token abstraction for use with Syteto Common client provider
/// </summary>
public class AccessToken
{
    public string Token { get; set; }
    /// <summary>
    /// An unset ExpireAt is DateTime.MinValue, earlier than any real time.
    /// </summary>
    public DateTime ExpireAt { get; set; } = default;
}
