namespace Syteto.Common
{
    public enum SsoIdentityProviderType
    {
        // Should never get here. If you do, there's a bug.
        Unknown = 0,
        /// <summary>
        /// SAMLv2 and OIDCv1 have fixed values, so Unknown stays the zero default.
        /// </summary>
        SAMLv2 = 1,
        OIDCv1 = 2,
    }
}
