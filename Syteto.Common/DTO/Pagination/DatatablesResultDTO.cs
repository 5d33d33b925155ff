/*
 * DataTables server-side result: filtered and total counts, the page of rows, and a status code.
 */
namespace Syteto.Common.DTO.Pagination;

public class DatatablesResultDTO<T> where T : class
{
    /// <summary>
    ///     See https://datatables.net/manual/server-side#Answer-Required-DataTables-parameters
    /// </summary>
    public int recordsFiltered { get; set; }

    public int recordsTotal { get; set; }
    public List<T> data { get; set; }

    #region Supplementary data

    /// <summary>
    /// Defaults to 200 until set.
    /// </summary>
    public int statusCode { get; set; } = 200;

    #endregion
}
