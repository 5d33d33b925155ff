/*
 * Describes a stored key: its Guid, its string KeyId, its source, type, usage and version. Enabled
 * starts as true, and Required marks the members that data-annotation validation checks.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.Crypto;

public class KeyMetaData
{
    [Required]
    public Guid Id { get; set; }

    [Required]
    public string KeyId { get; set; } = null!;

    [Required]
    public KeySourceType KeySourceType { get; set; }

    public bool Enabled { get; set; } = true;

    public KeyType KeyType { get; set; }

    [Required]
    public KeyUsage KeyUsage { get; set; }

    [Required]
    public int Version { get; set; }
}
