/*
 * Binds a function's JSON, whose one property holds the credential object.
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Reponse.Functions
{
    public class FunctionDTO
    {
        [JsonPropertyName("credential")]
        public CredentialFunctionDTO Credential{ get; set; }
    }
}
