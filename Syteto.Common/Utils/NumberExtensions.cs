using System;

namespace Syteto.Common.Utils;

public static class NumberExtensions
{
    public static long ToSecondsFromCurrentUnixEpoch(this long expiresIn)
    {
        var currentUnixTimeInSeconds = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        // Values above the current Unix time are treated as absolute timestamps and become seconds
        // remaining. Smaller values are already durations. A past timestamp is treated as a
        // duration.
        if (expiresIn > currentUnixTimeInSeconds)
        {
            // Looks like they are already epoch time, convert them to expiresInSeconds
            expiresIn -= currentUnixTimeInSeconds;
            return expiresIn;
        }
        return expiresIn;
    }
}
