/*
 * Log stream destination for an S3 bucket. The constructor fixes Type to AwsS3Bucket so the base
 * discriminator always matches this subclass, and data annotations bound the region, the bucket
 * name and the path prefix.
 */
using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.DTO.Tenant.Stream;

public class LogStreamAWSS3DestinationDTO : LogStreamDTO
{
    public LogStreamAWSS3DestinationDTO()
    {
        Type = LogStreamDestinationType.AwsS3Bucket;
    }

    /// <summary>
    /// The region must be 8 to 30 characters of lowercase letters, digits and hyphens.
    /// </summary>
    [Display(Name = "S3 Bucket Region")]
    [Required]
    [StringLength(30, MinimumLength = 8, ErrorMessage = "The {0} must be between {2} and {1} characters long")]
    [RegularExpression("^[a-z\\-\\d]+$", ErrorMessage = "{0} value may contain lowercase letters, numeric characters, and hyphens (-)")]
    public string S3BucketRegion { get; set; }

    /// <summary>
    /// The bucket name must be 3 to 63 characters and must start and end with a letter or digit.
    /// For example "logs.v-2" passes and "-logs" fails on its first character.
    /// </summary>
    [Display(Name = "S3 Bucket Name")]
    [Required]
    [StringLength(63, MinimumLength = 3, ErrorMessage = "The {0} must be between {2} and {1} characters long")]
    [RegularExpression("^[a-z\\d]+[a-z\\-\\.\\d]*[a-z\\d]+$", ErrorMessage = "{0} value may contain lowercase letters, numeric characters, dots (.) and hyphens (-), and must begin and end with a letter or number")]
    public string S3BucketName { get; set; }

    /// <summary>
    /// Neither StringLength nor RegularExpression rejects null, so the prefix may be omitted. When
    /// present it must be 3 to 800 characters and free of the characters listed in the message.
    /// </summary>
    [Display(Name = "S3 Path Prefix")]
    [StringLength(800, MinimumLength = 3, ErrorMessage = "The {0} must be between {2} and {1} characters long")]
    [RegularExpression("^[^\\\\\\{\\}\\^\\%`\"'~#\\[\\]\\>\\<\\|\\\\\\x80-\\xff]*$", ErrorMessage = "{0} value cannot contain \\, [, ], ^, {{, }}, %, `, \", ', ~, #, <, >, | or 128-255 ASCII code characters")]
    public string S3PathPrefix { get; set; }
}
