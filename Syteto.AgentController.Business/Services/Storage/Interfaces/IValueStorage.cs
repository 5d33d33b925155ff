/*
 * Stores and reads string values by key, with ordinary values handled by async calls and sensitive
 * ones by synchronous calls.
 */
using System.Threading.Tasks;

namespace Syteto.AgentController.Business.Services.Storage.Interfaces;

public interface IValueStorage
{
    Task<string> GetValue(string key);

    string GetSensitiveValue(string key);

    Task SetValue(string key, string value);

    void SetSensitiveValue(string key, string value);
}
