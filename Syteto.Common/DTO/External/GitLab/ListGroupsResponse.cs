/*
 * Response body holding the list of group records returned by a group listing.
 */
namespace Syteto.Common.DTO.External.GitLab;

public class ListGroupsResponse
{
    public IList<GroupDetails> Groups { get; set; }
}
