/*
 * Request body whose Code is required for validation and defaults to empty.
 */
using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.DTO.Mcp;

public class ConsumeMcpCodeRequestDto
{
    [Required]
    public string Code { get; set; } = string.Empty;
}
