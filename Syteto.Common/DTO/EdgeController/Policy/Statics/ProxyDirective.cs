namespace Syteto.Common.DTO.EdgeController.Policy.Statics;

public static class ProxyDirective
{

    /// <summary>
    ///     NOTE: this explicit 4-digit year format exists to avoid a bug in .NET
    ///     where every two-digit year is un-parsable in .NET 6.
    ///     [u]ToString("yy-MM-ddTHH:mm:ssK") throws
    ///     FormatException: The UTC representation (20-07-01 00:00:00Z) of the DateTime instance has offset mismatching
    ///     its serialization. Use 'O' or "yyyy-MM-ddTHH:mm:ss.fffffffK" format to serialize and deserialize without changing
    ///     its value
    ///     https://source.dot.net/#System.Private.CoreLib/src/libraries/System.Private.CoreLib/src/System/Globalization/DateTimeFormat.cs,1446
    ///     https://source.dot.net/#System.Private.CoreLib/src/libraries/System.Private.CoreLib/src/System/Globalization/DateTimeFormat.cs,1607
    ///     Also, if DateTime.[U]ToString(format) is called and this precise format is NOT used, any token DetaTime parsed from
    ///     that string will not match in the EdgeController.
    /// </summary>
    public const string TimeDateFormat = "yyyy-MM-ddTHH:mm:ssK";

    /// <summary>
    /// One day, built again on every access.
    /// </summary>
    public static TimeSpan Validity => new TimeSpan(1, 0, 0, 0, 0);
}
