/*
 * Async key-value client contract covering string values and hash fields, with an optional expiry
 * on writes and a separate call to set expiry.
 */
namespace Syteto.Common.Valkey
{
    public interface ISytetoValkeyClient
    {
        Task<string> GetAsync(string key);
        Task SetAsync(string key, string value, TimeSpan? expiry = null);
        Task DeleteAsync(string key);
        /// <summary>
        /// Unlike SetAsync, this returns a bool, so callers can tell whether this call wrote the
        /// value.
        /// </summary>
        Task<bool> SetIfNotExistsAsync(string key, string value, TimeSpan? expiry = null);
        /// <summary>
        /// The increment defaults to 1 when no value is given.
        /// </summary>
        Task<long> HashIncrementAsync(string key, string hashField, long value = 1);
        Task<IDictionary<string, string>> GetHashFieldsAsync(string key, IEnumerable<string> hashFields);
        Task<IDictionary<string, string>> GetAllHashFieldsAsync(string key);
        Task HashSetFieldsAsync(string key, IDictionary<string, string> fields);
        Task<bool> ExpireAsync(string key, TimeSpan expiry);
    }
}
