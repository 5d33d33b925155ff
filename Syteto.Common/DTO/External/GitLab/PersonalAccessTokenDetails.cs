/*
 * Token metadata: ids, name, revoked and active flags, scope strings, and creation and expiry
 * times; the creation response extends it with the token value.
 */
namespace Syteto.Common.DTO.External.GitLab;

public class PersonalAccessTokenDetails
{
    public int Id { get; set; }
    
    public string Name { get; set; }
    
    public bool Revoked { get; set; }
    
    public bool Active { get; set; }
    
    public int UserId { get; set; }
    
    public List<string> Scopes { get; set; }
    
    public DateTime CreatedAt { get; set; }
    
    public DateTime ExpiresAt { get; set; }
}
