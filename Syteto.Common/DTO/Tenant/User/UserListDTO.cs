/*
 * Wraps a list of users with a total count and a status code that defaults to 200.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.User;

public class UserListDTO : ListDTO
{
    [JsonPropertyName("recordsTotal")] public int RecordsTotal { get; set; }

    [JsonPropertyName("statusCode")] public int StatusCode { get; set; } = 200;

    public List<UserDTO> Users { get; set; }
}
