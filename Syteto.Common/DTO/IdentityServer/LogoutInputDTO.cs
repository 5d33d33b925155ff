/*
 * Logout request input carrying only the logout id, with nullable warnings disabled.
 */
#nullable disable

namespace Syteto.Common.DTO.IdentityServer;

public class LogoutInputDTO
{
    public string LogoutId { get; set; }
}
