/*
 * Defines record types exchanged with the native SDK, each paired with a converter that moves it
 * into or out of a BigEndianStream, plus an exception type for async runtime failures. Each
 * converter has three methods that must agree with each other. Read rebuilds a record by reading
 * its fields in declaration order. Write emits the same fields in the same order. AllocationSize
 * adds up each field's size so a buffer can be sized before Write. Nested values, such as
 * QueueEntry inside QueueState or MediaTrack inside TrackList, are handled by the shared INSTANCE
 * of the element's converter, so a composite layout is simply its fields one after another.
 */
using FCast.SenderSDK;


namespace FCast.SenderSDK {
/// <summary>
/// PlaybackDuration is nullable and goes through the optional double converter, so an entry with no
/// known duration still round-trips.
/// </summary>
public record QueueEntry(MediaItem Item, double? PlaybackDuration) {
}

class FfiConverterTypeQueueEntry: FfiConverterRustBuffer<QueueEntry> {
    /// <summary>
    /// Shared singleton; the QueueEntry sequence converter reaches entries through converters like
    /// this one rather than creating new ones.
    /// </summary>
    public static FfiConverterTypeQueueEntry INSTANCE = new FfiConverterTypeQueueEntry();

    /// <summary>
    /// The item is read before the duration, matching Write; if only one side were reordered, each
    /// field would be decoded from the other's bytes.
    /// </summary>
    public override QueueEntry Read(BigEndianStream stream) {
        return new QueueEntry(
            FfiConverterTypeMediaItem.INSTANCE.Read(stream),
            FfiConverterOptionalDouble.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The total depends on the item's own encoded size and on whether PlaybackDuration is null, so
    /// it must be computed per value.
    /// </summary>
    public override int AllocationSize(QueueEntry value) {
        return (
            FfiConverterTypeMediaItem.INSTANCE.AllocationSize(value.Item) +
            FfiConverterOptionalDouble.INSTANCE.AllocationSize(value.PlaybackDuration)
        );
    }

    public override void Write(QueueEntry value, BigEndianStream stream) {
            FfiConverterTypeMediaItem.INSTANCE.Write(value.Item, stream);
            FfiConverterOptionalDouble.INSTANCE.Write(value.PlaybackDuration, stream);
    }
}


/// <summary>
/// CurrentIndex is nullable, so a queue can be described with no current entry, for example when
/// Items is empty.
/// </summary>
public record QueueState(QueueEntry[] Items, uint? CurrentIndex, bool Autoplay) {
}

class FfiConverterTypeQueueState: FfiConverterRustBuffer<QueueState> {
    public static FfiConverterTypeQueueState INSTANCE = new FfiConverterTypeQueueState();

    /// <summary>
    /// The order is the entry sequence, then the optional index, then the autoplay flag; Write
    /// below follows the same order.
    /// </summary>
    public override QueueState Read(BigEndianStream stream) {
        return new QueueState(
            FfiConverterSequenceTypeQueueEntry.INSTANCE.Read(stream),
            FfiConverterOptionalUInt32.INSTANCE.Read(stream),
            FfiConverterBoolean.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// This grows with the number and size of entries in Items, so it is recomputed for every state
    /// rather than cached.
    /// </summary>
    public override int AllocationSize(QueueState value) {
        return (
            FfiConverterSequenceTypeQueueEntry.INSTANCE.AllocationSize(value.Items) +
            FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.CurrentIndex) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.Autoplay)
        );
    }

    public override void Write(QueueState value, BigEndianStream stream) {
            FfiConverterSequenceTypeQueueEntry.INSTANCE.Write(value.Items, stream);
            FfiConverterOptionalUInt32.INSTANCE.Write(value.CurrentIndex, stream);
            FfiConverterBoolean.INSTANCE.Write(value.Autoplay, stream);
    }
}


/// <summary>
/// Each capability group is independently nullable; a receiver reporting only media capabilities
/// has Display and Audio set to null.
/// </summary>
public record ReceiverCapabilities(MediaCapabilities? Media, DisplayCapabilities? Display, AudioCapabilities? Audio) {
}

class FfiConverterTypeReceiverCapabilities: FfiConverterRustBuffer<ReceiverCapabilities> {
    public static FfiConverterTypeReceiverCapabilities INSTANCE = new FfiConverterTypeReceiverCapabilities();

    /// <summary>
    /// The fixed order is media, display, audio, each through its own optional converter.
    /// </summary>
    public override ReceiverCapabilities Read(BigEndianStream stream) {
        return new ReceiverCapabilities(
            FfiConverterOptionalTypeMediaCapabilities.INSTANCE.Read(stream),
            FfiConverterOptionalTypeDisplayCapabilities.INSTANCE.Read(stream),
            FfiConverterOptionalTypeAudioCapabilities.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ReceiverCapabilities value) {
        return (
            FfiConverterOptionalTypeMediaCapabilities.INSTANCE.AllocationSize(value.Media) +
            FfiConverterOptionalTypeDisplayCapabilities.INSTANCE.AllocationSize(value.Display) +
            FfiConverterOptionalTypeAudioCapabilities.INSTANCE.AllocationSize(value.Audio)
        );
    }

    public override void Write(ReceiverCapabilities value, BigEndianStream stream) {
            FfiConverterOptionalTypeMediaCapabilities.INSTANCE.Write(value.Media, stream);
            FfiConverterOptionalTypeDisplayCapabilities.INSTANCE.Write(value.Display, stream);
            FfiConverterOptionalTypeAudioCapabilities.INSTANCE.Write(value.Audio, stream);
    }
}


/// <summary>
/// The record has no fields, so its encoded form is empty.
/// </summary>
public record ResourceInfo() {
}

class FfiConverterTypeResourceInfo: FfiConverterRustBuffer<ResourceInfo> {
    public static FfiConverterTypeResourceInfo INSTANCE = new FfiConverterTypeResourceInfo();

    /// <summary>
    /// Nothing is read, so the stream position is unchanged, and the next field of any enclosing
    /// structure starts exactly here.
    /// </summary>
    public override ResourceInfo Read(BigEndianStream stream) {
        return new ResourceInfo(
        );
    }

    /// <summary>
    /// Zero matches Write emitting nothing; adding a field to the record means Read, Write and this
    /// size must all change together.
    /// </summary>
    public override int AllocationSize(ResourceInfo value) {
        return 0;
    }

    public override void Write(ResourceInfo value, BigEndianStream stream) {
    }
}


/// <summary>
/// Select is always present, while Name may be null.
/// </summary>
public record SubtitleSource(SubtitleContent Content, bool Select, string? Name) {
}

class FfiConverterTypeSubtitleSource: FfiConverterRustBuffer<SubtitleSource> {
    public static FfiConverterTypeSubtitleSource INSTANCE = new FfiConverterTypeSubtitleSource();

    /// <summary>
    /// The order is content, then the select flag, then the optional name, as in Write.
    /// </summary>
    public override SubtitleSource Read(BigEndianStream stream) {
        return new SubtitleSource(
            FfiConverterTypeSubtitleContent.INSTANCE.Read(stream),
            FfiConverterBoolean.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(SubtitleSource value) {
        return (
            FfiConverterTypeSubtitleContent.INSTANCE.AllocationSize(value.Content) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.Select) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.Name)
        );
    }

    public override void Write(SubtitleSource value, BigEndianStream stream) {
            FfiConverterTypeSubtitleContent.INSTANCE.Write(value.Content, stream);
            FfiConverterBoolean.INSTANCE.Write(value.Select, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.Name, stream);
    }
}


/// <summary>
/// Each of the three selections is separately optional, so any mix of set and null values is
/// representable.
/// </summary>
public record TrackList(MediaTrack[] Tracks, uint? SelectedVideo, uint? SelectedAudio, uint? SelectedSubtitle) {
}

class FfiConverterTypeTrackList: FfiConverterRustBuffer<TrackList> {
    public static FfiConverterTypeTrackList INSTANCE = new FfiConverterTypeTrackList();

    /// <summary>
    /// One sequence, then three optional unsigned values in the order video, audio, subtitle;
    /// changing the order on just one side would silently swap selections.
    /// </summary>
    public override TrackList Read(BigEndianStream stream) {
        return new TrackList(
            FfiConverterSequenceTypeMediaTrack.INSTANCE.Read(stream),
            FfiConverterOptionalUInt32.INSTANCE.Read(stream),
            FfiConverterOptionalUInt32.INSTANCE.Read(stream),
            FfiConverterOptionalUInt32.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(TrackList value) {
        return (
            FfiConverterSequenceTypeMediaTrack.INSTANCE.AllocationSize(value.Tracks) +
            FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.SelectedVideo) +
            FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.SelectedAudio) +
            FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.SelectedSubtitle)
        );
    }

    public override void Write(TrackList value, BigEndianStream stream) {
            FfiConverterSequenceTypeMediaTrack.INSTANCE.Write(value.Tracks, stream);
            FfiConverterOptionalUInt32.INSTANCE.Write(value.SelectedVideo, stream);
            FfiConverterOptionalUInt32.INSTANCE.Write(value.SelectedAudio, stream);
            FfiConverterOptionalUInt32.INSTANCE.Write(value.SelectedSubtitle, stream);
    }
}


/// <summary>
/// Both dimensions are required unsigned 32-bit values, with no optional wrapper.
/// </summary>
public record VideoResolution(uint Width, uint Height) {
}

class FfiConverterTypeVideoResolution: FfiConverterRustBuffer<VideoResolution> {
    public static FfiConverterTypeVideoResolution INSTANCE = new FfiConverterTypeVideoResolution();

    /// <summary>
    /// Width is read before Height, matching Write.
    /// </summary>
    public override VideoResolution Read(BigEndianStream stream) {
        return new VideoResolution(
            FfiConverterUInt32.INSTANCE.Read(stream),
            FfiConverterUInt32.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Both fields use the same fixed-type converter, so the size does not depend on the actual
    /// width or height.
    /// </summary>
    public override int AllocationSize(VideoResolution value) {
        return (
            FfiConverterUInt32.INSTANCE.AllocationSize(value.Width) +
            FfiConverterUInt32.INSTANCE.AllocationSize(value.Height)
        );
    }

    public override void Write(VideoResolution value, BigEndianStream stream) {
            FfiConverterUInt32.INSTANCE.Write(value.Width, stream);
            FfiConverterUInt32.INSTANCE.Write(value.Height, stream);
    }
}

/// <summary>
/// Errors from the async runtime are modelled as this base type, with each variant a nested
/// subclass that callers can catch separately.
/// </summary>
public class AsyncRuntimeException : UniffiException {
    // Each variant is a nested class
    // Flat enums carries a string error message, so no special implementation is necessary.
    public class FailedToBuild : AsyncRuntimeException {

        /// <summary>
        /// The message is passed unchanged to the base type.
        /// </summary>
        public FailedToBuild(string message) : base(message) {}
    }


    /// <summary>
    /// The private constructor lets only the nested variant types derive from this class, so every
    /// instance is one of the declared variants.
    /// </summary>
    private AsyncRuntimeException(string message) : base(message) {
    }
    
}

}
