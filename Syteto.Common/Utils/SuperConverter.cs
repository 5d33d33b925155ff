/*
 * EF Core value converter that stores any TModel as JSON text, serializing on write and
 * deserializing on read with default System.Text.Json options.
 */
using System.Text.Json;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Syteto.Common.Utils;

public class SuperConverter<TModel> : ValueConverter<TModel, string>
    where TModel : new()
{
    private static readonly Func<TModel, string> _convertToProvider =
        modelValue => JsonSerializer.Serialize(modelValue);

    private static readonly Func<string, TModel> _convertFromProvider =
        providerValue => JsonSerializer.Deserialize<TModel>(providerValue);

    public SuperConverter() : base(model => _convertToProvider(model), provider => _convertFromProvider(provider)) { }
}
