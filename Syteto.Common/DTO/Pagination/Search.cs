/*
 * Grid search input: a search value and a regex string.
 */
namespace Syteto.Common.DTO.Pagination;

public class Search
{
    public string value { get; set; }
    public string regex { get; set; }
}
