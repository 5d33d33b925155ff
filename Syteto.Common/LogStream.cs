/*
 * Enums for log streaming, giving which data to send and where to send it, with each member
 * carrying a Display name as a readable lowercase label.
 */
using System.ComponentModel.DataAnnotations;

namespace Syteto.Common
{
    public enum LogStreamDataType
    {
        [Display(Name = "workload events")]
        WorkloadEvents,
        [Display(Name = "audit logs")]
        AuditLogs,
        [Display(Name = "access authorization events")]
        AccessAuthorizationEvents
    }

    /// <summary>
    /// The Display Name text, not the member name, is the readable label, so renaming a member
    /// leaves that label unchanged and editing the text changes it.
    /// </summary>
    public enum LogStreamDestinationType
    {
        [Display(Name = "aws s3 bucket using bucket policy")]
        AwsS3Bucket,
        [Display(Name = "gcs bucket using workload identity federation")]
        GcsBucket,
        [Display(Name = "splunk siem using http event collector")]
        SplunkHttpEventCollector,
        [Display(Name = "crowdstrike next-gen siem using http event collector")]
        CrowdstrikeHttpEventCollector,
    }
}
