/*
 * PassThru is the all-zero GUID in its hyphenated string form.
 */
namespace Syteto.Common;

public static class ClientWorkloadResult
{
    public const string PassThru = "00000000-0000-0000-0000-000000000000";
}
