/*
 * Holds HTTP headers as a list of dictionaries.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Syteto.Common.Utils;

namespace Syteto.Common.DTO.EdgeController.Policy.Response
{
    public class HTTPProtocolDTO
    {
        private List<IDictionary<string, string>> headers;

        [Required, JsonPropertyName("headers")]
        public List<IDictionary<string, string>> Headers
        {
            get
            {
                return headers;
            }
            set
            {
                // The setter always builds a fresh list, so later changes to the caller's list are
                // not seen here.
                headers = new List<IDictionary<string, string>>();
                foreach (var header in value)
                {
                    // Each header dictionary is stored as the result of KeysToTitleCase, so stored
                    // header keys are in title case.
                    headers.Add(header.KeysToTitleCase());
                }
            }
        }
    }
}
