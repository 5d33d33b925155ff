/*
 * Describes something to collect, by type and path, plus an optional algorithm. Two instances
 * count as equal when Type and Path match. Algorithm plays no part in equality or hashing, so sets
 * and dictionaries treat entries that differ only in algorithm as duplicates.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Response
{
    public class DirectiveCollectDTO : System.IEquatable<DirectiveCollectDTO>
    {
        [Required, JsonPropertyName("type")]
        public string Type { get; set; }

        [Required, JsonPropertyName("path")]
        public string Path { get; set; }

        [JsonPropertyName("alg")]
        public string Algorithm { get; set; }

        /// <summary>
        /// This method is fully tested in DirectiveCollectDTOTests, but the second line represents an impossible condition
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [ExcludeFromCodeCoverage(Justification = "This method is fully tested in DirectiveCollectDTOTests, but the second line represents an impossible condition")]
        public override bool Equals(object obj)
        {
            // A null or foreign-typed obj fails the pattern test and returns false here.
            if (!(obj is DirectiveCollectDTO))
            {
                return false;
            }
            return Equals(obj as DirectiveCollectDTO);
        }

        public bool Equals(DirectiveCollectDTO other)
        {
            // Compares with ordinal string equality, and two null values count as equal.
            return Type == other.Type && Path == other.Path;
        }

        /// <summary>
        /// Concatenation treats null as empty, so Type "a" with Path "bc" hashes the same as "ab"
        /// with "c". Equals still tells them apart.
        /// </summary>
        public override int GetHashCode() => (Type + Path).GetHashCode();
    }
}
