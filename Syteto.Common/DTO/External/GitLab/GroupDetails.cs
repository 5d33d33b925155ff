/*
 * Group record with a numeric id, a name and the parent group id.
 */
namespace Syteto.Common.DTO.External.GitLab;

public class GroupDetails
{
    public int Id { get; set; }
    
    public string Name { get; set; }
    
    public int ParentId { get; set; }
}
