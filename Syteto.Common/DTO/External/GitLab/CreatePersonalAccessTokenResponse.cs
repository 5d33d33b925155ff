/*
 * Personal access token details plus the token string returned when a token is created.
 */
namespace Syteto.Common.DTO.External.GitLab;

public class CreatePersonalAccessTokenResponse : PersonalAccessTokenDetails
{
    public string Token { get; set; }
}
