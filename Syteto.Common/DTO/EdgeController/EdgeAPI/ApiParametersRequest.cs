/*
 * Pairs a client workload with a target server for a parameters lookup. Unlike the credentials
 * request, neither field carries [Required], so either may arrive null.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.EdgeController.EdgeAPI;

[SwaggerSchema(Title = "DirectiveRequest")]
public class ApiParametersRequest
{
    [JsonPropertyName("client")]
    public ClientWorkloadDetails Client { get; set; }

    [JsonPropertyName("server")]
    public ServerWorkloadDetails Server { get; set; }
}
