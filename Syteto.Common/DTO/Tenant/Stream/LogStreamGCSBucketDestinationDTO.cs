/*
 * Log stream destination for a Google Cloud Storage bucket. The constructor sets the Type
 * discriminator, and the annotations bound the bucket name, prefix, audience, service account
 * email and token lifetime.
 */
using System.ComponentModel.DataAnnotations;
using Syteto.Common.Validation;

namespace Syteto.Common.DTO.Tenant.Stream;

public class LogStreamGCSBucketDestinationDTO : LogStreamDTO
{
    public LogStreamGCSBucketDestinationDTO()
    {
        Type = LogStreamDestinationType.GcsBucket;
    }

    /// <summary>
    /// There are two alternatives. A name without dots may be 3 to 63 characters of lowercase
    /// letters, digits, hyphens and underscores. A name containing at least one dot, checked by the
    /// lookahead, may be up to 222 characters. A null name passes this check.
    /// </summary>
    [Display(Name = "Bucket Name")]
    [RegularExpression("(^[a-z\\-_\\d]{3,63}$)|(^(?=.*\\.)[a-z\\-\\._\\d]{3,222}$)", ErrorMessage = "{0} value can only contain lowercase letters, numeric characters, -, _, and . characters, and must be 3-63 characters in length or up to 222 characters if the value contains dots.")]
    public string GCSBucketName { get; set; }

    [Display(Name = "Path Prefix")]
    [StringLength(256, ErrorMessage = "The {0} cannot exceed {1} characters")]
    [RegularExpression("^[^\\#\\[\\]\\*\\?\\:\\\"\\<\\>\\|]*$", ErrorMessage = "{0} value cannot contain #, [, ], *, ?, :, \", <, > or | characters")]
    public string GCSPathPrefix { get; set; }

    [StringLength(256, ErrorMessage = "The {0} cannot exceed {1} characters")]
    public string Audience { get; set; }

    [StringLength(90, ErrorMessage = "The {0} cannot exceed {1} characters")]
    [StringValidation(RegExpression.Email)]
    public string? ServiceAccountEmail { get; set; }

    /// <summary>
    /// The range is 15 to 3600 inclusive. An unset int holds 0, so it fails whenever this DTO is
    /// validated.
    /// </summary>
    [Range(15, 3600, ErrorMessage = "{0} value must be between {1} and {2}")]
    public int TokenLifetime { get; set; }
}
