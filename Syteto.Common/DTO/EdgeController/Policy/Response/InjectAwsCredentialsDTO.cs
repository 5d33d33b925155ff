/*
 * Wraps AWS credentials under the required JSON key "aws".
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Response
{
    public class InjectAwsCredentialsDTO
    {
        [Required, JsonPropertyName("aws")]
        public AwsCredentialsDTO Aws { get; set; }
    } 
}
