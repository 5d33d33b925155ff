/*
 * One traffic-content item to collect, by type and path, with a derived format. Equality and
 * hashing use only Type and Path, so entries that differ only in format count as duplicates.
 */
using System;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Response
{
    public class TrafficContentCollectDTO
    {
        private readonly string _format;

        /// <summary>
        /// An empty or omitted format lets Format fall back to a default based on the type.
        /// </summary>
        public TrafficContentCollectDTO(string format = null)
        {
            _format = format;
        }

        [JsonPropertyName("type")]
        public string Type { get; set; }

        [JsonPropertyName("path")]
        public string Path { get; set; }

        [JsonPropertyName("format")]
        public string Format
        {
            get
            {
                // Example: with no format given, Type "http.body" gives "json" and Type
                // "http.header" gives "text". A format passed to the constructor always wins.
                return !String.IsNullOrEmpty(_format) ? _format : ((this.Type == "http.body" || this.Type == "http.identity") ? "json" : "text");
            }
        }

        public override bool Equals(object obj)
        {
            if (!(obj is TrafficContentCollectDTO c))
            {
                return false;
            }

            return Type == c.Type && Path == c.Path;
        }

        /// <summary>
        /// The "-" separator keeps Type "a" with Path "b-c" from colliding with Type "a-b" with
        /// Path "c" only when neither part contains a dash.
        /// </summary>
        public override int GetHashCode() => (Type + "-" + Path).GetHashCode();
    }
}
