using System.Net;
using Syteto.Common.DTO.API;
using Syteto.Common.DTO.Wrapper;

namespace Syteto.Common.DTO.Wrapper;

/// <summary>
/// DTO Wrapper class for results sent back from local API to caller
/// </summary>
/// <typeparam name="T"></typeparam>
public class ApiResultWrapperDTO<T> where T : class
{
    public HttpStatusCode StatusCode { get; set; }

    public T Result { get; set; }

    /// <summary>
    /// Starts as an empty instance, so ErrorResult is non-null unless reassigned, even on success.
    /// </summary>
    public GenericResponseDTO ErrorResult { get; set; } = new GenericResponseDTO();
}
