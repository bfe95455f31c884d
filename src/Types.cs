/*
 * Declares the enums, records and exceptions exchanged with the native library, and the converters
 * that write them to a byte stream and read them back. Each converter's Read, Write and
 * AllocationSize must agree on the same layout byte for byte. DeviceFeature travels as a 4-byte
 * tag equal to its position plus one; variants and errors as a tag followed by their fields;
 * records as their fields in declaration order. Optional values carry a flag byte before the
 * value, and sequences and maps carry a 4-byte count before their items. Converters are singletons
 * reached through INSTANCE and build on one another, such as a sequence of strings on the string
 * converter.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace FCast.SenderSDK {

public enum ProtocolType {
    Chromecast,
    FCast
}

public enum MediaTrackType {
    Video,
    Audio,
    Subtitle
}

public enum PlaybackState {
    Idle,
    Buffering,
    Playing,
    Paused,
    Ended
}

public enum LogLevel {
    Error,
    Warn,
    Info,
    Debug,
    Trace
}

public enum LogLevelFilter {
    Debug,
    Info
}

/// <summary>
/// What a receiver reports when it refuses a command.
/// </summary>
public enum ReceiverError {
    /// <summary>
    /// Delivered to the app through DeviceEventHandler.CommandError, where the example prints it.
    /// </summary>
    InvalidOpcode,
    ResourceNotFound,
    SeekOutOfRange,
    VolumeOutOfRange,
    RateOutOfRange,
    UnsupportedFormat,
    MalformedBody,
    InvalidState,
    QueuePositionOutOfRange,
    QueueRemovePlayingItem,
    QueueFull,
    InvalidPayloadType,
    Internal,
    Unknown
}

/// <summary>
/// A capability that a device may lack, one per group of device methods or kind of LoadRequest.
/// </summary>
public enum DeviceFeature {
    /// <summary>ChangeVolume, and a volume given with a load.</summary>
    SetVolume,
    /// <summary>ChangeSpeed, and a speed given with a load.</summary>
    SetSpeed,
    /// <summary>
    /// Declaration order fixes each member's wire tag in FfiConverterTypeDeviceFeature, so
    /// inserting or reordering members shifts the tags of all later ones.
    /// </summary>
    LoadUrl,
    LoadContent,
    LoadVideo,
    LoadImage,
    LoadPlaylist,
    /// <summary>Companion sources, in a load or as a queue item.</summary>
    LoadCompanionResource,
    /// <summary>PlaylistItemNext, PlaylistItemPrevious and SetPlaylistItemIndex.</summary>
    PlaylistNavigation,
    /// <summary>LoadQueue, QueueAdd, QueueInsert, QueueRemove, QueueSelect and a Queue load.</summary>
    Queue,
    /// <summary>AddSubtitleSource.</summary>
    Subtitles,
    /// <summary>ChangeTrack.</summary>
    TrackSelection,
    /// <summary>StartMirroringSession.</summary>
    MirroringSession,
    /// <summary>SetProgressUpdateInterval.</summary>
    ProgressUpdateInterval
}

/// <summary>
/// Tags 1..14 in declaration order.
/// </summary>
internal class FfiConverterTypeDeviceFeature: FfiConverterRustBuffer<DeviceFeature> {
    public static FfiConverterTypeDeviceFeature INSTANCE = new FfiConverterTypeDeviceFeature();

    public override DeviceFeature Read(BigEndianStream stream) {
        // Tags start at 1: subtracting one gives the position, so tag 1 is SetVolume and tag 14 is
        // ProgressUpdateInterval; tag 0 or 15 maps to no member and throws.
        var value = stream.ReadInt();
        if (!Enum.IsDefined(typeof(DeviceFeature), value - 1)) {
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeDeviceFeature.Read()", value));
        }
        return (DeviceFeature)(value - 1);
    }

    public override int AllocationSize(DeviceFeature value) {
        return 4;
    }

    public override void Write(DeviceFeature value, BigEndianStream stream) {
        // Rejects a value cast from an out-of-range integer, such as (DeviceFeature)20; Queue, at
        // position 9, is written as 10.
        if (!Enum.IsDefined(value)) {
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeDeviceFeature.Write()", value));
        }
        stream.WriteInt((int)value + 1);
    }
}

/// <summary>
/// The states a connection passes through; Connected names the receiver address in use.
/// </summary>
public record DeviceConnectionState {
    /// <summary>
    /// One record per state lets callers match by type, as the example does to read Connected's
    /// address.
    /// </summary>
    public record Disconnected(): DeviceConnectionState;
    public record Connecting(): DeviceConnectionState;
    public record Reconnecting(): DeviceConnectionState;
    public record Connected(IpAddr UsedRemoteAddr): DeviceConnectionState;
}

/// <summary>
/// Tags 1 = Disconnected, 2 = Connecting, 3 = Reconnecting, 4 = Connected with its address.
/// </summary>
internal class FfiConverterTypeDeviceConnectionState: FfiConverterRustBuffer<DeviceConnectionState> {
    public static FfiConverterTypeDeviceConnectionState INSTANCE = new FfiConverterTypeDeviceConnectionState();

    public override DeviceConnectionState Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        // Only tag 4 carries a payload, the address read right after the tag.
        switch (value) {
            case 1: return new DeviceConnectionState.Disconnected();
            case 2: return new DeviceConnectionState.Connecting();
            case 3: return new DeviceConnectionState.Reconnecting();
            case 4: return new DeviceConnectionState.Connected(FfiConverterTypeIpAddr.INSTANCE.Read(stream));
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeDeviceConnectionState.Read()", value));
        }
    }

    /// <summary>
    /// Connected takes the 4-byte tag plus the address's own size; the three other states are the
    /// tag alone.
    /// </summary>
    public override int AllocationSize(DeviceConnectionState value) {
        switch (value) {
            case DeviceConnectionState.Connected variant_value:
                return 4 + FfiConverterTypeIpAddr.INSTANCE.AllocationSize(variant_value.UsedRemoteAddr);
            default:
                return 4;
        }
    }

    public override void Write(DeviceConnectionState value, BigEndianStream stream) {
        switch (value) {
            case DeviceConnectionState.Disconnected:
                stream.WriteInt(1);
                break;
            case DeviceConnectionState.Connecting:
                stream.WriteInt(2);
                break;
            case DeviceConnectionState.Reconnecting:
                stream.WriteInt(3);
                break;
            case DeviceConnectionState.Connected variant_value:
                stream.WriteInt(4);
                FfiConverterTypeIpAddr.INSTANCE.Write(variant_value.UsedRemoteAddr, stream);
                break;
            // Reached only for a value that is none of the four variants, such as an instance of
            // the base record itself.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeDeviceConnectionState.Write()", value));
        }
    }
}

/// <summary>
/// What Connect tells the receiver about the sending application.
/// </summary>
public record ApplicationInfo(string Name, string Version, string DisplayName);

internal class FfiConverterTypeApplicationInfo: FfiConverterRustBuffer<ApplicationInfo> {
    public static FfiConverterTypeApplicationInfo INSTANCE = new FfiConverterTypeApplicationInfo();

    /// <summary>
    /// Fields are read in the order Write puts them, Name, Version, DisplayName; changing one side
    /// alone would mix up the strings without any error.
    /// </summary>
    public override ApplicationInfo Read(BigEndianStream stream) {
        return new ApplicationInfo(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ApplicationInfo value) {
        return FfiConverterString.INSTANCE.AllocationSize(value.Name)
            + FfiConverterString.INSTANCE.AllocationSize(value.Version)
            + FfiConverterString.INSTANCE.AllocationSize(value.DisplayName);
    }

    public override void Write(ApplicationInfo value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.Name, stream);
        FfiConverterString.INSTANCE.Write(value.Version, stream);
        FfiConverterString.INSTANCE.Write(value.DisplayName, stream);
    }
}

/// <summary>
/// Where a companion source's content comes from: the providing application and the resource it
/// serves.
/// </summary>
public record CompanionSourceDescriptor(string ProviderId, string ResourceId);

internal class FfiConverterTypeCompanionSourceDescriptor: FfiConverterRustBuffer<CompanionSourceDescriptor> {
    public static FfiConverterTypeCompanionSourceDescriptor INSTANCE = new FfiConverterTypeCompanionSourceDescriptor();

    /// <summary>
    /// ProviderId comes before ResourceId, the same order Write uses.
    /// </summary>
    public override CompanionSourceDescriptor Read(BigEndianStream stream) {
        return new CompanionSourceDescriptor(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(CompanionSourceDescriptor value) {
        return FfiConverterString.INSTANCE.AllocationSize(value.ProviderId)
            + FfiConverterString.INSTANCE.AllocationSize(value.ResourceId);
    }

    public override void Write(CompanionSourceDescriptor value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.ProviderId, stream);
        FfiConverterString.INSTANCE.Write(value.ResourceId, stream);
    }
}

/// <summary>
/// The ways a device call can fail on the native side. The constructor is private, so only the
/// nested kinds can be built.
/// </summary>
public class CastingDeviceException: UniffiException {
    CastingDeviceException(string message): base(message) {
    }

    public class NotConnected : CastingDeviceException {
        public NotConnected(string message): base(message) {}
    }

    public class MissingAddresses : CastingDeviceException {
        public MissingAddresses(string message): base(message) {}
    }

    public class AlreadyConnected : CastingDeviceException {
        public AlreadyConnected(string message): base(message) {}
    }

    public class UnsupportedFeature : CastingDeviceException {
        public UnsupportedFeature(string message): base(message) {}
    }
}

/// <summary>
/// A 4-byte tag (1 = NotConnected, 2 = MissingAddresses, 3 = AlreadyConnected,
/// 4 = UnsupportedFeature) followed by the message string.
/// </summary>
internal class FfiConverterTypeCastingDeviceError: FfiConverterRustBuffer<CastingDeviceException>, CallStatusErrorHandler<CastingDeviceException> {
    public static FfiConverterTypeCastingDeviceError INSTANCE = new FfiConverterTypeCastingDeviceError();

    /// <summary>
    /// The tag picks the exception kind and the string after it becomes the message; for example
    /// tag 2 followed by a string gives MissingAddresses.
    /// </summary>
    public override CastingDeviceException Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return new CastingDeviceException.NotConnected(FfiConverterString.INSTANCE.Read(stream));
            case 2: return new CastingDeviceException.MissingAddresses(FfiConverterString.INSTANCE.Read(stream));
            case 3: return new CastingDeviceException.AlreadyConnected(FfiConverterString.INSTANCE.Read(stream));
            case 4: return new CastingDeviceException.UnsupportedFeature(FfiConverterString.INSTANCE.Read(stream));
            default: throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeCastingDeviceError.Read()", value));
        }
    }

    public override int AllocationSize(CastingDeviceException value) {
        // The tag's 4 bytes plus the message, whatever the kind.
        return 4 + FfiConverterString.INSTANCE.AllocationSize(value.Message);
    }

    public override void Write(CastingDeviceException value, BigEndianStream stream) {
        // Matches by type, so a subclass of one of the kinds is written with that kind's tag.
        switch (value) {
            case CastingDeviceException.NotConnected: stream.WriteInt(1); break;
            case CastingDeviceException.MissingAddresses: stream.WriteInt(2); break;
            case CastingDeviceException.AlreadyConnected: stream.WriteInt(3); break;
            case CastingDeviceException.UnsupportedFeature: stream.WriteInt(4); break;
            default: throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeCastingDeviceError.Write()", value));
        }
        // Reached only after a tag has been written, since the default case throws first.
        FfiConverterString.INSTANCE.Write(value.Message, stream);
    }
}

/// <summary>
/// Tag 1 (FailedToBuild) followed by the message string.
/// </summary>
internal class FfiConverterTypeAsyncRuntimeError: FfiConverterRustBuffer<AsyncRuntimeException>, CallStatusErrorHandler<AsyncRuntimeException> {
    public static FfiConverterTypeAsyncRuntimeError INSTANCE = new FfiConverterTypeAsyncRuntimeError();

    /// <summary>
    /// Only tag 1 is known; any other tag throws instead of producing an exception of an unknown
    /// kind.
    /// </summary>
    public override AsyncRuntimeException Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return new AsyncRuntimeException.FailedToBuild(FfiConverterString.INSTANCE.Read(stream));
            default: throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeAsyncRuntimeError.Read()", value));
        }
    }

    public override int AllocationSize(AsyncRuntimeException value) {
        return 4 + FfiConverterString.INSTANCE.AllocationSize(value.Message);
    }

    public override void Write(AsyncRuntimeException value, BigEndianStream stream) {
        if (value is AsyncRuntimeException.FailedToBuild) {
            stream.WriteInt(1);
            FfiConverterString.INSTANCE.Write(value.Message, stream);
            return;
        }
        throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeAsyncRuntimeError.Write()", value));
    }
}

/// <summary>
/// A sequence is a 4-byte count followed by the items, each written by the element converter.
/// </summary>
internal class FfiConverterSequence<T, F>: FfiConverterRustBuffer<T[]> {
    /// <summary>
    /// Each element is read, written and sized through this converter; the sequence itself only
    /// adds the count.
    /// </summary>
    readonly FfiConverter<T, F> element;

    protected FfiConverterSequence(FfiConverter<T, F> element) {
        this.element = element;
    }

    public override T[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        // A negative count throws; a count of zero gives an empty array.
        if (length < 0) {
            throw new InternalException(String.Format("invalid sequence length '{0}'", length));
        }
        var result = new T[length];
        for (int i = 0; i < length; i++) {
            result[i] = element.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(T[] value) {
        // For example, two strings cost 4 bytes for the count plus each string's own size.
        var size = 4;
        foreach (var item in value) {
            size += element.AllocationSize(item);
        }
        return size;
    }

    public override void Write(T[] value, BigEndianStream stream) {
        stream.WriteInt(value.Length);
        foreach (var item in value) {
            element.Write(item, stream);
        }
    }
}

/// <summary>
/// Each element type gets a singleton with a private constructor, so INSTANCE is its only instance.
/// </summary>
internal class FfiConverterSequenceString: FfiConverterSequence<string, RustBuffer> {
    public static FfiConverterSequenceString INSTANCE = new FfiConverterSequenceString();
    FfiConverterSequenceString(): base(FfiConverterString.INSTANCE) {}
}

internal class FfiConverterSequenceTypeIpAddr: FfiConverterSequence<IpAddr, RustBuffer> {
    public static FfiConverterSequenceTypeIpAddr INSTANCE = new FfiConverterSequenceTypeIpAddr();
    FfiConverterSequenceTypeIpAddr(): base(FfiConverterTypeIpAddr.INSTANCE) {}
}

internal class FfiConverterSequenceTypeMediaTrack: FfiConverterSequence<MediaTrack, RustBuffer> {
    public static FfiConverterSequenceTypeMediaTrack INSTANCE = new FfiConverterSequenceTypeMediaTrack();
    FfiConverterSequenceTypeMediaTrack(): base(FfiConverterTypeMediaTrack.INSTANCE) {}
}

internal class FfiConverterSequenceTypePlaylistItem: FfiConverterSequence<PlaylistItem, RustBuffer> {
    public static FfiConverterSequenceTypePlaylistItem INSTANCE = new FfiConverterSequenceTypePlaylistItem();
    FfiConverterSequenceTypePlaylistItem(): base(FfiConverterTypePlaylistItem.INSTANCE) {}
}

internal class FfiConverterSequenceTypeQueueEntry: FfiConverterSequence<QueueEntry, RustBuffer> {
    public static FfiConverterSequenceTypeQueueEntry INSTANCE = new FfiConverterSequenceTypeQueueEntry();
    FfiConverterSequenceTypeQueueEntry(): base(FfiConverterTypeQueueEntry.INSTANCE) {}
}

internal class FfiConverterSequenceTypeQueueItem: FfiConverterSequence<QueueItem, RustBuffer> {
    public static FfiConverterSequenceTypeQueueItem INSTANCE = new FfiConverterSequenceTypeQueueItem();
    FfiConverterSequenceTypeQueueItem(): base(FfiConverterTypeQueueItem.INSTANCE) {}
}

/// <summary>
/// A map is a 4-byte count followed by key, value pairs.
/// </summary>
internal class FfiConverterDictionaryStringString: FfiConverterRustBuffer<Dictionary<string, string>> {
    public static FfiConverterDictionaryStringString INSTANCE = new FfiConverterDictionaryStringString();

    public override Dictionary<string, string> Read(BigEndianStream stream) {
        var result = new Dictionary<string, string>();
        var length = stream.ReadInt();
        // Assigning by key means a repeated key keeps the last value read, so the map can end up
        // with fewer entries than the count.
        for (int i = 0; i < length; i++) {
            var key = FfiConverterString.INSTANCE.Read(stream);
            result[key] = FfiConverterString.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(Dictionary<string, string> value) {
        // Same layout as Write: the 4-byte count, then the size of each key and each value.
        var size = 4;
        foreach (var entry in value) {
            size += FfiConverterString.INSTANCE.AllocationSize(entry.Key)
                + FfiConverterString.INSTANCE.AllocationSize(entry.Value);
        }
        return size;
    }

    public override void Write(Dictionary<string, string> value, BigEndianStream stream) {
        stream.WriteInt(value.Count);
        foreach (var entry in value) {
            FfiConverterString.INSTANCE.Write(entry.Key, stream);
            FfiConverterString.INSTANCE.Write(entry.Value, stream);
        }
    }
}

class FfiConverterOptionalDictionaryStringString: FfiConverterRustBuffer<Dictionary<string, string>?> {
    public static FfiConverterOptionalDictionaryStringString INSTANCE = new FfiConverterOptionalDictionaryStringString();
    public override Dictionary<string, string>? Read(BigEndianStream stream) {
        // Any nonzero flag byte counts as present; only 0 means null.
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterDictionaryStringString.INSTANCE.Read(stream);
    }
    public override int AllocationSize(Dictionary<string, string>? value) {
        // Null takes only the flag byte; a present map adds its own size after it.
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterDictionaryStringString.INSTANCE.AllocationSize(value);
        }
    }
    public override void Write(Dictionary<string, string>? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterDictionaryStringString.INSTANCE.Write(value, stream);
        }
    }
}

/// <summary>
/// Same flag-byte layout as the optional map, around a VideoResolution.
/// </summary>
class FfiConverterOptionalTypeVideoResolution: FfiConverterRustBuffer<VideoResolution?> {
    public static FfiConverterOptionalTypeVideoResolution INSTANCE = new FfiConverterOptionalTypeVideoResolution();
    public override VideoResolution? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeVideoResolution.INSTANCE.Read(stream);
    }
    public override int AllocationSize(VideoResolution? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeVideoResolution.INSTANCE.AllocationSize(value);
        }
    }
    public override void Write(VideoResolution? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeVideoResolution.INSTANCE.Write(value, stream);
        }
    }
}

}
