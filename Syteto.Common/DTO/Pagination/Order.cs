/*
 * Grid sort instruction: a column index and a direction string.
 */
namespace Syteto.Common.DTO.Pagination;

public class Order
{
    public int column { get; set; }
    public string dir { get; set; }
}
