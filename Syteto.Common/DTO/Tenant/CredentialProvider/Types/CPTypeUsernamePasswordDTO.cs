/*
 * Carries a username and a string SensitiveDataId as two plain settable properties.
 */
namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types
{
    public class CPTypeUsernamePasswordDTO
    {
        public string Username { get; set; }
        public string SensitiveDataId { get; set; }
    }
}
