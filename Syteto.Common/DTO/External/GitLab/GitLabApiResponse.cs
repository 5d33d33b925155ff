/*
 * Wraps the outcome of an external API call: a success flag, short and detailed error text, and
 * the typed payload.
 */
using Microsoft.AspNetCore.Mvc;

namespace Syteto.Common.DTO.External.GitLab;

public class GitLabApiResponse<T> 
{
    
    public bool Success { get; set; }
    
    public string Error { get; set; }
    
    public string DetailedError { get; set; }
    
    public T Response { get; set; }
    
}
