/*
 * Authorization event kinds. Each Description holds the event name string, such as
 * access.credential for Credential.
 */
using System.ComponentModel;

namespace Syteto.Common;

public enum AuthorizationEventTypes
{
    [Description("access.request")] Request = 0,

    [Description("access.authorization")] Authorization = 1,

    [Description("access.credential")] Credential = 2,

    [Description("access.discovery")] Discovery = 3,

    [Description("access.registration")] Registration = 4
}
