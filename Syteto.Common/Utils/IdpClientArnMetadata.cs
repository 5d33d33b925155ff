/*
 * Carries a parsed client type plus either a GUID or an email; each constructor sets one and
 * leaves the other at its default.
 */
using System;

namespace Syteto.Common.Utils;

public class IdpClientArnMetadata
{
    public IdpClientTypeIdpClientType Type { get; }
    public Guid ExternalId { get; }
    public string? Email { get; }

    public IdpClientArnMetadata(IdpClientTypeIdpClientType type, Guid externalId)
    {
        Type = type;
        ExternalId = externalId;
    }

    public IdpClientArnMetadata(IdpClientTypeIdpClientType type, string? email)
    {
        Type = type;
        Email = email;
    }
}
