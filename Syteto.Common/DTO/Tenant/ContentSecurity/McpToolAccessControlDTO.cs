/*
 * Defines the McpToolAccessControl kind, whose three settings are nullable yet Required, so
 * validation rejects a request that omits any of them. It also defines a per-tool rule.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Syteto.Common.Validation;

namespace Syteto.Common.DTO.Tenant.ContentSecurity;

public class McpToolAccessControlContentSecurityDTO : ContentSecurityDTO
{
    public McpToolAccessControlContentSecurityDTO()
    {
        Type = "McpToolAccessControl";
    }

    [Required]
    public ToolVisibilityMode? Mode { get; set; }

    [Required]
    public ToolRuleBehaviour? Visibility { get; set; }

    [Required]
    public ToolRuleBehaviour? Invocation { get; set; }
}

public class McpToolAccessControlRuleDTO
{
    public Guid ExternalId { get; set; }

    [MaxLength(128, ErrorMessage = "Maximum 128 characters allowed for tool name")]
    [McpToolNamePattern]
    public string? ToolName { get; set; }

    public bool IsVisible { get; set; }

    public bool IsInvocable { get; set; }

    /// <summary>
    /// Both timestamps start at the UTC time of construction, so a rule keeps that time unless a
    /// caller or payload sets another.
    /// </summary>
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;

    public DateTime ModifiedAt { get; set; } = DateTime.UtcNow;
}
