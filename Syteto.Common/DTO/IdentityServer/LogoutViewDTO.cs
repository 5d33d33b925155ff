/*
 * Logout view model that adds a prompt flag defaulting to true.
 */
namespace Syteto.Common.DTO.IdentityServer;

public class LogoutViewDTO : LogoutInputDTO
{
    public bool ShowLogoutPrompt { get; set; } = true;
}
