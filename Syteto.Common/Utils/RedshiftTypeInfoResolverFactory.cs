/*
 * Maps the Redshift "super" data type name to the string and object types in Npgsql's type-info
 * system, moving values as encoded text. The resolver builds its mapping collection on first use,
 * and each mapping creates a streaming converter that hands all work to static helpers. On write,
 * GetSize formats the value with the invariant culture, encodes it and stores the bytes in
 * writeState; Write then requires that byte array, so GetSize must run first for the same value.
 * On read, the column's remaining bytes are copied into memory and decoded as one string.
 */
using System.Globalization;
using System.Text;
using Npgsql.Internal;
using Npgsql.Internal.Converters;
using Npgsql.Internal.Postgres;


namespace Syteto.Common.Utils;

internal sealed class PgSuperToStringConverter<T> : PgStreamingConverter<T>
{
    Encoding _textEncoding;
    public PgSuperToStringConverter(Encoding textEncoding) : base(false)
        => _textEncoding = textEncoding;

    /// <summary>
    /// The synchronous path runs the shared async helper with useAsync false and blocks on its
    /// result.
    /// </summary>
    public override T Read(PgReader reader)
        => (T)PgSuperToStringConverterHelpers.Read(false, reader, _textEncoding, CancellationToken.None).GetAwaiter().GetResult();

    public override async ValueTask<T> ReadAsync(PgReader reader, CancellationToken cancellationToken = new CancellationToken())
        => (T)await PgSuperToStringConverterHelpers.Read(useAsync: true, reader, _textEncoding, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);

    public override Size GetSize(SizeContext context, T value, ref object writeState)
        => PgSuperToStringConverterHelpers.GetSize(_textEncoding, value, ref writeState);

    /// <summary>
    /// The value argument is not used here; the bytes written are the ones GetSize left in the
    /// write state.
    /// </summary>
    public override void Write(PgWriter writer, T value)
        => PgSuperToStringConverterHelpers.Write(false, writer, CancellationToken.None).GetAwaiter().GetResult();

    public override ValueTask WriteAsync(PgWriter writer, T value, CancellationToken cancellationToken = new CancellationToken())
        => PgSuperToStringConverterHelpers.Write(true, writer, cancellationToken);
}

static class PgSuperToStringConverterHelpers
{
    public static Size GetSize(Encoding encoding, object? value, ref object? writeState)
    {
        // With the invariant culture, a double 1.5 becomes "1.5" whatever the thread culture is,
        // and UTF-8 turns "é" into 2 bytes, so the reported size is 2.
        StringWriter stringWriter = new(new StringBuilder(capacity: 256), CultureInfo.InvariantCulture);
        stringWriter.Write(value);
        var text = stringWriter.ToString();
        var bytes = encoding.GetBytes(text);
        writeState = bytes;
        return bytes.Length;
    }
    public static async ValueTask<object> Read(bool useAsync, PgReader reader, Encoding encoding, CancellationToken cancellationToken)
    {
        if (reader.ShouldBuffer(1))
            await reader.BufferAsync(1, cancellationToken).ConfigureAwait(continueOnCapturedContext: !useAsync);
        await using var stream = reader.GetStream();
        // The capacity is the column's remaining byte count; CopyToAsync rejects a zero buffer
        // size, so an empty column gives Clamp(0, 1, 81920) = 1 and decodes to an empty string.
        var memoryStream = new MemoryStream(reader.CurrentRemaining);
        await stream.CopyToAsync(memoryStream,
            bufferSize: Math.Clamp(reader.CurrentRemaining, 1, 81_920), cancellationToken).ConfigureAwait(continueOnCapturedContext: !useAsync);
        // The stream is rewound so the StreamReader decodes from the first copied byte.
        memoryStream.Position = 0;
        using var textReader = new StreamReader(memoryStream, encoding);
        return await textReader.ReadToEndAsync(cancellationToken);
    }
    public static async ValueTask Write(bool useAsync, PgWriter writer, CancellationToken cancellationToken)
    {
        if (writer.ShouldFlush(1))
            await writer.FlushAsync(cancellationToken).ConfigureAwait(continueOnCapturedContext: !useAsync);
        // If GetSize did not run for this value, the state is not a byte array and an
        // InvalidCastException is thrown.
        if (writer.Current.WriteState is not byte[] bs)
            throw new InvalidCastException($"Invalid state {writer.Current.WriteState?.GetType().FullName}.");
        var buffer = new ArraySegment<byte>(bs);
        if (useAsync)
            await writer.WriteBytesAsync(buffer.AsMemory(), cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
        else
            writer.WriteBytes(buffer.AsSpan());
    }
}
public class RedshiftTypeInfoResolverFactory : PgTypeInfoResolverFactory
{
    /// <summary>
    /// Array lookups get the same resolver, so they go through the same two super mappings.
    /// </summary>
    public override IPgTypeInfoResolver CreateResolver() => new RedshiftResolver();
    public override IPgTypeInfoResolver CreateArrayResolver() => new RedshiftResolver();
}

internal sealed class RedshiftResolver : IPgTypeInfoResolver
{
    TypeInfoMappingCollection? _mappings;
    /// <summary>
    /// The collection is built on first access and reused after that.
    /// </summary>
    TypeInfoMappingCollection Mappings => _mappings ??= AddMappings(new());

    static TypeInfoMappingCollection AddMappings(TypeInfoMappingCollection mappings)
    {
        // Add super mappings

        mappings.AddType<string>("super", (options, mapping, _) => mapping.CreateInfo(options, new PgSuperToStringConverter<string>(Encoding.UTF8)), false);


        // A second entry under the same name makes lookups for object resolve to the text
        // converter as well, and the value read back is a string.
        mappings.AddType<object>("super", (options, mapping, _) => mapping.CreateInfo(options, new PgSuperToStringConverter<object>(Encoding.UTF8)), false);

        return mappings;
    }

    /// <summary>
    /// A null result means no super mapping matched the requested type or name.
    /// </summary>
    public PgTypeInfo? GetTypeInfo(Type? type, DataTypeName? dataTypeName, PgSerializerOptions options)
        => Mappings.Find(type, dataTypeName, options);
}
