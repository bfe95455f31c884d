/*
 * Defines the SDK's data records for audio, display and media capabilities, companion sources and
 * discovered devices, and pairs each one with an internal converter that moves it through a
 * big-endian byte stream. Each converter's Read takes fields from a BigEndianStream in record
 * order, and Write puts them out in that same order. AllocationSize adds up the sizes reported by
 * the field converters, so a caller can size a buffer before calling Write. Read only works if it
 * consumes fields in exactly the sequence Write produced. Converters are reached through their
 * static INSTANCE singletons and nest, as when CompanionSource hands its descriptor to another
 * type's converter.
 */
using System.Collections.Generic;

namespace FCast.SenderSDK {

/**
 * Audio capabilities of the current device.
 */
public record AudioCapabilities(
    /**
     * Volume Step Interval is a fixed amount which the user can change the volume.
     */
    float VolumeStepInterval
);

/// <summary>
/// Serializes AudioCapabilities as a single float, so the record's encoded size is just the float
/// converter's size for that value.
/// </summary>
internal class FfiConverterTypeAudioCapabilities : FfiConverterRustBuffer<AudioCapabilities> {
    /// <summary>
    /// Shared singleton through which callers and enclosing converters reach this one; no converter
    /// here holds any other fields.
    /// </summary>
    public static FfiConverterTypeAudioCapabilities INSTANCE = new FfiConverterTypeAudioCapabilities();

    public override AudioCapabilities Read(BigEndianStream stream) {
        // Reading advances the stream past the float, leaving it positioned for whatever field an
        // enclosing record encodes next.
        var volumeStepInterval = FfiConverterFloat.INSTANCE.Read(stream);
        return new AudioCapabilities(volumeStepInterval);
    }

    public override int AllocationSize(AudioCapabilities value) {
        return FfiConverterFloat.INSTANCE.AllocationSize(value.VolumeStepInterval);
    }

    public override void Write(AudioCapabilities value, BigEndianStream stream) {
        FfiConverterFloat.INSTANCE.Write(value.VolumeStepInterval, stream);
    }
}


public record CompanionSource(
    CompanionSourceDescriptor Descriptor,
    /**
     * Content Type for the given source
     */
    string ContentType
);

/// <summary>
/// Encodes CompanionSource as its descriptor followed by the content type string. The descriptor's
/// layout comes from its own converter, so a change there also changes this record's layout.
/// </summary>
internal class FfiConverterTypeCompanionSource : FfiConverterRustBuffer<CompanionSource> {
    public static FfiConverterTypeCompanionSource INSTANCE = new FfiConverterTypeCompanionSource();

    public override CompanionSource Read(BigEndianStream stream) {
        // The descriptor must be read first because Write emits it first; swapping these reads
        // would interpret descriptor bytes as the string.
        var descriptor = FfiConverterTypeCompanionSourceDescriptor.INSTANCE.Read(stream);
        var contentType = FfiConverterString.INSTANCE.Read(stream);
        return new CompanionSource(descriptor, contentType);
    }

    public override int AllocationSize(CompanionSource value) {
        // The total is the descriptor's size plus the string's size, matching the two writes
        // below, so a buffer allocated from it fits Write exactly.
        return FfiConverterTypeCompanionSourceDescriptor.INSTANCE.AllocationSize(value.Descriptor)
            + FfiConverterString.INSTANCE.AllocationSize(value.ContentType);
    }

    public override void Write(CompanionSource value, BigEndianStream stream) {
        FfiConverterTypeCompanionSourceDescriptor.INSTANCE.Write(value.Descriptor, stream);
        FfiConverterString.INSTANCE.Write(value.ContentType, stream);
    }
}


public record DeviceInfo(
    /*
     * Device name e.g Senders Livingroom
     */
    string Name,
    /*
     * What kind of protocol we will use for playing the data
     */
    ProtocolType Protocol,

    IpAddr[] Addresses,

    ushort Port,

    /*
     * Extra capability information
     */
    Dictionary<string, string> TxtRecords
);

/// <summary>
/// Encodes DeviceInfo as name, protocol, address list, port and TXT record map, in that order. The
/// array and the dictionary go through dedicated sequence and dictionary converters rather than
/// element-by-element calls here.
/// </summary>
internal class FfiConverterTypeDeviceInfo : FfiConverterRustBuffer<DeviceInfo> {
    public static FfiConverterTypeDeviceInfo INSTANCE = new FfiConverterTypeDeviceInfo();

    public override DeviceInfo Read(BigEndianStream stream) {
        var name = FfiConverterString.INSTANCE.Read(stream);
        // ProtocolType is decoded by its own converter; this record only fixes its position
        // between the name and the addresses.
        var protocol = FfiConverterTypeProtocolType.INSTANCE.Read(stream);
        var addresses = FfiConverterSequenceTypeIpAddr.INSTANCE.Read(stream);
        // Read as an unsigned 16-bit value to match the ushort field, so the full 0 to 65535 port
        // range is covered.
        var port = FfiConverterUInt16.INSTANCE.Read(stream);
        var txtRecords = FfiConverterDictionaryStringString.INSTANCE.Read(stream);
        return new DeviceInfo(name, protocol, addresses, port, txtRecords);
    }

    public override int AllocationSize(DeviceInfo value) {
        // A field added to the record must also be added here, to Read and to Write, at the same
        // position; otherwise buffers will be mis-sized or misread.
        return FfiConverterString.INSTANCE.AllocationSize(value.Name)
            + FfiConverterTypeProtocolType.INSTANCE.AllocationSize(value.Protocol)
            + FfiConverterSequenceTypeIpAddr.INSTANCE.AllocationSize(value.Addresses)
            + FfiConverterUInt16.INSTANCE.AllocationSize(value.Port)
            + FfiConverterDictionaryStringString.INSTANCE.AllocationSize(value.TxtRecords);
    }

    public override void Write(DeviceInfo value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.Name, stream);
        FfiConverterTypeProtocolType.INSTANCE.Write(value.Protocol, stream);
        FfiConverterSequenceTypeIpAddr.INSTANCE.Write(value.Addresses, stream);
        FfiConverterUInt16.INSTANCE.Write(value.Port, stream);
        FfiConverterDictionaryStringString.INSTANCE.Write(value.TxtRecords, stream);
    }
}

    /**
     * Display resolution capability of the current device.
     * Null indicates there is no display connected
     */
public record DisplayCapabilities(VideoResolution? Resolution);

/// <summary>
/// Handles a nullable VideoResolution by delegating to the optional converter, which decides how an
/// absent resolution is written and read back.
/// </summary>
internal class FfiConverterTypeDisplayCapabilities : FfiConverterRustBuffer<DisplayCapabilities> {
    public static FfiConverterTypeDisplayCapabilities INSTANCE = new FfiConverterTypeDisplayCapabilities();

    public override DisplayCapabilities Read(BigEndianStream stream) {
        var resolution = FfiConverterOptionalTypeVideoResolution.INSTANCE.Read(stream);
        return new DisplayCapabilities(resolution);
    }

    public override int AllocationSize(DisplayCapabilities value) {
        return FfiConverterOptionalTypeVideoResolution.INSTANCE.AllocationSize(value.Resolution);
    }

    public override void Write(DisplayCapabilities value, BigEndianStream stream) {
        FfiConverterOptionalTypeVideoResolution.INSTANCE.Write(value.Resolution, stream);
    }
}


/**
 * Capabilities the current device can handle.
 */
public record MediaCapabilities(string[] Protocols, string[] Containers, string[] VideoFormats, string[] AudioFormats, string[] SubtitleFormats, string[] HdrFormats, string[] ImageFormats, bool ExternalSubtitles, bool Mirroring);

/// <summary>
/// Encodes MediaCapabilities as seven string arrays followed by two booleans, in the record's
/// parameter order.
/// </summary>
internal class FfiConverterTypeMediaCapabilities : FfiConverterRustBuffer<MediaCapabilities> {
    public static FfiConverterTypeMediaCapabilities INSTANCE = new FfiConverterTypeMediaCapabilities();

    public override MediaCapabilities Read(BigEndianStream stream) {
        // All seven arrays share one converter, so only position tells them apart. Reordering
        // these reads would silently move, for example, container names into the video formats
        // slot.
        var protocols = FfiConverterSequenceString.INSTANCE.Read(stream);
        var containers = FfiConverterSequenceString.INSTANCE.Read(stream);
        var videoFormats = FfiConverterSequenceString.INSTANCE.Read(stream);
        var audioFormats = FfiConverterSequenceString.INSTANCE.Read(stream);
        var subtitleFormats = FfiConverterSequenceString.INSTANCE.Read(stream);
        var hdrFormats = FfiConverterSequenceString.INSTANCE.Read(stream);
        var imageFormats = FfiConverterSequenceString.INSTANCE.Read(stream);
        // The two flags follow all the arrays because Write emits them last.
        var externalSubtitles = FfiConverterBoolean.INSTANCE.Read(stream);
        var mirroring = FfiConverterBoolean.INSTANCE.Read(stream);
        return new MediaCapabilities(protocols, containers, videoFormats, audioFormats, subtitleFormats, hdrFormats, imageFormats, externalSubtitles, mirroring);
    }

    /// <summary>
    /// Nine terms, one per field, in the same order as Read and Write.
    /// </summary>
    public override int AllocationSize(MediaCapabilities value) {
        return FfiConverterSequenceString.INSTANCE.AllocationSize(value.Protocols)
            + FfiConverterSequenceString.INSTANCE.AllocationSize(value.Containers)
            + FfiConverterSequenceString.INSTANCE.AllocationSize(value.VideoFormats)
            + FfiConverterSequenceString.INSTANCE.AllocationSize(value.AudioFormats)
            + FfiConverterSequenceString.INSTANCE.AllocationSize(value.SubtitleFormats)
            + FfiConverterSequenceString.INSTANCE.AllocationSize(value.HdrFormats)
            + FfiConverterSequenceString.INSTANCE.AllocationSize(value.ImageFormats)
            + FfiConverterBoolean.INSTANCE.AllocationSize(value.ExternalSubtitles)
            + FfiConverterBoolean.INSTANCE.AllocationSize(value.Mirroring);
    }

    /// <summary>
    /// The write order mirrors Read above, one call per field.
    /// </summary>
    public override void Write(MediaCapabilities value, BigEndianStream stream) {
        FfiConverterSequenceString.INSTANCE.Write(value.Protocols, stream);
        FfiConverterSequenceString.INSTANCE.Write(value.Containers, stream);
        FfiConverterSequenceString.INSTANCE.Write(value.VideoFormats, stream);
        FfiConverterSequenceString.INSTANCE.Write(value.AudioFormats, stream);
        FfiConverterSequenceString.INSTANCE.Write(value.SubtitleFormats, stream);
        FfiConverterSequenceString.INSTANCE.Write(value.HdrFormats, stream);
        FfiConverterSequenceString.INSTANCE.Write(value.ImageFormats, stream);
        // ExternalSubtitles is written before Mirroring, and Read depends on that order to assign
        // each flag correctly.
        FfiConverterBoolean.INSTANCE.Write(value.ExternalSubtitles, stream);
        FfiConverterBoolean.INSTANCE.Write(value.Mirroring, stream);
    }
}

}
