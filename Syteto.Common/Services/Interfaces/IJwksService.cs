/*
 * Fetches a JWKS for an OIDC URL asynchronously, returning it inside a JwksResult.
 */
namespace Syteto.Common.Services.Interfaces
{
    public interface IJwksService
    {
        Task<JwksResult> GetJwks(string oidcUrl);
    }
}
