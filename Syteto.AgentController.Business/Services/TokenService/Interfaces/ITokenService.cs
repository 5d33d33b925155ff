/*
 * Declares getting and setting the access and refresh tokens, where only reading the access token
 * is asynchronous and the refresh token is a plain string.
 */
using System.Threading.Tasks;
using Syteto.Common.DTO.Tokens;

namespace Syteto.AgentController.Business.Services.TokenService.Interfaces
{
    public interface ITokenService
    {
        Task<AccessToken> GetAccessToken();
        string GetRefreshToken();
        void SetAccessToken(AccessToken accessToken);
        void SetRefreshToken(string refreshToken);
    }
}
