/*
 * Holds an S3 bucket's region, name and path as three plain settable strings.
 */
namespace Syteto.Common.DTO.Tenant.LogStream;

public class LogStreamTransactionS3BucketDTO
{
    public string BucketRegion { get; set; } = null!;
    public string BucketName { get; set; } = null!;
    public string Path { get; set; } = null!;
}
