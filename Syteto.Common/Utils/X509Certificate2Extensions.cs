using System.Security.Cryptography.X509Certificates;

namespace Syteto.Common.Utils;

public static class X509Certificate2Extensions
{
    /// <summary>
    /// Share of the certificate's lifetime that is still ahead, from 0 to 100.
    /// </summary>
    public static double GetRemainingValidityPercentage(this X509Certificate2 certificate)
    {
        var lifetime = certificate.NotAfter - certificate.NotBefore;
        var remaining = certificate.NotAfter - DateTime.Now;
        return Math.Clamp(remaining / lifetime * 100, 0, 100);
    }
}
