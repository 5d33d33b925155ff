/*
 * Wraps a Valkey GLIDE standalone client behind string-based get, set, delete, hash and expiry
 * operations. Every public method first awaits the shared client task, so the connection is made
 * on first use and not in the constructor. The hash methods convert between strings and
 * ValkeyValue in both directions. Settings come from ValkeyOptions, and when both User and
 * ReplicationGroupId are set the client uses TLS with ElastiCache IAM credentials for the region
 * in AWS_REGION.
 */
using Microsoft.Extensions.Options;
using Valkey.Glide;
using Valkey.Glide.Commands.Options;
using ConnectionConfiguration = Valkey.Glide.ConnectionConfiguration;
using ExpireCondition = Valkey.Glide.Commands.Options.ExpireCondition;

namespace Syteto.Common.Valkey;

/// <summary>
/// Connects lazily: the first awaited call creates the client, and later calls share the same task.
/// A failed connection is replaced, so the next call connects again.
/// </summary>
public class SytetoValkeyClient : ISytetoValkeyClient
{
    private readonly ValkeyOptions _options;
    /// <summary>
    /// Not readonly because a failed creation swaps in a fresh Lazy; callers already awaiting the
    /// failed instance still see its fault.
    /// </summary>
    private Lazy<Task<IBaseClient>> _clientTask;

    public SytetoValkeyClient(IOptions<ValkeyOptions> options)
    {
        _options = options.Value;

        _clientTask = NewClientTask();

        // A local function so the catch block can build its own replacement. The default Lazy mode
        // runs the factory once even when first calls are concurrent.
        Lazy<Task<IBaseClient>> NewClientTask() => new Lazy<Task<IBaseClient>>(async () =>
        {
            try
            {
                return await CreateClientAsync();
            }
            catch
            {
                // The swap happens before rethrowing, so the next caller gets a new Lazy that
                // retries while the current callers still receive the exception.
                _clientTask = NewClientTask();
                throw;
            }
        });
    }

    /// <summary>
    /// Uses the given task as is, so the retry-on-failure wrapping from the public constructor
    /// applies only if the supplied Lazy provides it.
    /// </summary>
    internal SytetoValkeyClient(IOptions<ValkeyOptions> options, Lazy<Task<IBaseClient>> clientTask)
    {
        _options = options.Value;
        _clientTask = clientTask;
    }

    private async Task<IBaseClient> CreateClientAsync()
    {
        var address = _options.Host ?? throw new InvalidOperationException("Valkey Host must be set.");
        // checked makes a port outside 0 to 65535, e.g. 70000, throw OverflowException instead of
        // wrapping around.
        var port = checked((ushort)_options.Port);

        var serverCredentials = CreateIamCredentialsIfConfigured();

        // TLS is on exactly when IAM credentials exist; both timeouts are fixed at 5 seconds and
        // are not read from options.
        var configBuilder = new ConnectionConfiguration.StandaloneClientConfigurationBuilder()
                            .WithAddress(address, port)
                            .WithTls(serverCredentials != null)
                            .WithConnectionTimeout(TimeSpan.FromSeconds(5))
                            .WithRequestTimeout(TimeSpan.FromSeconds(5));

        if (serverCredentials != null)
        {
            configBuilder.WithCredentials(serverCredentials);
        }

        return await GlideClient.CreateClient(configBuilder.Build());
    }

    /// <summary>
    /// Returns null when neither User nor ReplicationGroupId is set, throws when only one is, and
    /// otherwise builds IAM credentials; blank or whitespace counts as unset.
    /// </summary>
    private ServerCredentials CreateIamCredentialsIfConfigured()
    {
        if (string.IsNullOrWhiteSpace(_options.User) && string.IsNullOrWhiteSpace(_options.ReplicationGroupId))
        {
            return null;
        }

        if (string.IsNullOrWhiteSpace(_options.User) || string.IsNullOrWhiteSpace(_options.ReplicationGroupId))
        {
            throw new InvalidOperationException("Both Valkey User and ReplicationGroupId must be set when IAM authentication is configured.");
        }

        var region = Environment.GetEnvironmentVariable("AWS_REGION")
            ?? throw new InvalidOperationException("AWS_REGION environment variable is not set.");

        // The replication group id is passed lower-cased, so its casing in configuration does not
        // matter.
        var iamConfig = new IamAuthConfig(_options.ReplicationGroupId.ToLowerInvariant(), serviceType: ServiceType.ElastiCache, region: region);

        return new ServerCredentials(_options.User, iamConfig);
    }

    public async Task<string> GetAsync(string key)
    {
        var client = await _clientTask.Value;
        return (string)await client.GetAsync(key);
    }

    public async Task SetAsync(string key, string value, TimeSpan? expiry = null)
    {
        var client = await _clientTask.Value;
        // Default SetOptions are sent when no expiry is given; with one, the key expires after
        // that span.
        var setOptions = new SetOptions();
        if (expiry.HasValue)
        {
            setOptions = new SetOptions { Expiry = SetExpiryOptions.ExpireIn(expiry.Value) };
        }
        await client.SetAsync(key, value, setOptions);
    }

    public async Task DeleteAsync(string key)
    {
        var client = await _clientTask.Value;
        await client.DeleteAsync(key);
    }

    /// <summary>
    /// The set is conditioned on the key not existing, so a second call with the same key before
    /// the first expires returns false and leaves the stored value untouched.
    /// </summary>
    public async Task<bool> SetIfNotExistsAsync(string key, string value, TimeSpan? expiry = null)
    {
        var client = await _clientTask.Value;
        var options = new SetOptions
        {
            Condition = SetCondition.OnlyIfDoesNotExist,
            Expiry = expiry.HasValue ? SetExpiryOptions.ExpireIn(expiry.Value) : null
        };

        return await client.SetAsync(key, value, options);
    }

    /// <summary>
    /// Adds value (default 1, may be negative) to the field and returns the new total; HINCRBY
    /// starts missing keys and fields from 0.
    /// </summary>
    public async Task<long> HashIncrementAsync(string key, string hashField, long value = 1)
    {
        var client = await _clientTask.Value;

        return await client.HashIncrementByAsync(key, hashField, value);
    }

    public async Task<IDictionary<string, string>> GetHashFieldsAsync(string key, IEnumerable<string> hashFields)
    {
        // Materialised once so the fields are enumerated a single time and can be paired with
        // results by index.
        var fieldsList = hashFields.ToList();
        // Returning early skips the client entirely, since HMGET needs at least one field.
        if (fieldsList.Count == 0)
        {
            return new Dictionary<string, string>();
        }

        var client = await _clientTask.Value;
        ValkeyValue[] hashValues = fieldsList.Select(f => (ValkeyValue)f).ToArray();
        var result = await client.HashGetAsync(key, hashValues);

        var dictionary = new Dictionary<string, string>();
        // Results are positional, result[i] belonging to fieldsList[i]. Null results are left out,
        // so asking for a and b when only b exists yields just b; duplicate field names collapse
        // into one entry.
        for (int i = 0; i < fieldsList.Count; i++)
        {
            if (i < result.Length)
            {
                var value = result[i];
                if (!value.IsNull)
                {
                    dictionary[fieldsList[i]] = (string)value ?? string.Empty;
                }
            }
        }

        return dictionary;
    }

    public async Task<IDictionary<string, string>> GetAllHashFieldsAsync(string key)
    {
        var client = await _clientTask.Value;
        IDictionary<ValkeyValue, ValkeyValue> flags = await client.HashGetAsync(key);

        var dictionary = new Dictionary<string, string>();
        foreach (var kvp in flags)
        {
            // Falls back to ToString when the string cast gives null.
            var fieldName = (string)kvp.Key ?? kvp.Key.ToString();
            var fieldValue = (string)kvp.Value ?? string.Empty;
            dictionary[fieldName] = fieldValue;
        }

        return dictionary;
    }

    public async Task HashSetFieldsAsync(string key, IDictionary<string, string> fields)
    {
        // Returning early avoids sending an HSET with no field pairs.
        if (fields.Count == 0)
        {
            return;
        }

        var client = await _clientTask.Value;

        // Implicit string-to-ValkeyValue conversions build the pairs; the sequence is lazy and is
        // enumerated by HashSetAsync.
        var hashEntries = fields.Select(kvp => new KeyValuePair<ValkeyValue, ValkeyValue>(kvp.Key, kvp.Value));
        await client.HashSetAsync(key, hashEntries);
    }

    public async Task<bool> ExpireAsync(string key, TimeSpan expiry)
    {
        var client = await _clientTask.Value;
        // ExpireCondition.Always sets the timeout whether or not one exists; the reply is false
        // when the key does not exist.
        return await client.ExpireAsync(key, expiry, ExpireCondition.Always);
    }
}
