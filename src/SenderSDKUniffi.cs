/*
 * Defines immutable records for media items, tracks, metadata, playlist entries and queues, and
 * pairs each with a converter that turns it to and from a big-endian byte stream. Each converter
 * reads, sizes and writes its fields in the record's declared order, passing each field to the
 * converter for that field's type through that converter's shared INSTANCE. Queue hands its
 * entries to a sequence converter, and MediaItem hands its source to a MediaLocator converter. The
 * stream carries no field names, so only matching order links a Write to a later Read.
 */
namespace FCast.SenderSDK {
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

/// <summary>
/// Nullable members go through optional converters, so null stays null after a round trip instead
/// of becoming 0 or an empty string. Record equality compares RequestHeaders by reference, so two
/// items whose dictionaries hold the same pairs are still unequal.
/// </summary>
public record MediaItem (
    string ContentType, 
    MediaLocator Source, 
    double? StartTime, 
    double? Volume, 
    double? Speed, 
    Dictionary<string, string>? RequestHeaders, 
    string? Title, 
    string? ThumbnailUrl
) {}

}


namespace FCast.SenderSDK {

using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

class FfiConverterTypeMediaItem: FfiConverterRustBuffer<MediaItem> {
    /// <summary>
    /// The converter holds no fields, so this one shared instance serves every read and write.
    /// </summary>
    public static FfiConverterTypeMediaItem INSTANCE = new FfiConverterTypeMediaItem();

    public override MediaItem Read(BigEndianStream stream) {
        // C# evaluates named arguments in the order they are written, not in parameter order.
        // These lines therefore fix the order in which fields are read from the stream, and moving
        // one would shift every later field.
        return new MediaItem(
            ContentType: FfiConverterString.INSTANCE.Read(stream),
            Source: FfiConverterTypeMediaLocator.INSTANCE.Read(stream),
            StartTime: FfiConverterOptionalDouble.INSTANCE.Read(stream),
            Volume: FfiConverterOptionalDouble.INSTANCE.Read(stream),
            Speed: FfiConverterOptionalDouble.INSTANCE.Read(stream),
            RequestHeaders: FfiConverterOptionalDictionaryStringString.INSTANCE.Read(stream),
            Title: FfiConverterOptionalString.INSTANCE.Read(stream),
            ThumbnailUrl: FfiConverterOptionalString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The size is the sum of the per-field sizes and must equal the bytes Write emits for the same
    /// value. A new field has to be added here, in Read and in Write, at the same position in all
    /// three.
    /// </summary>
    public override int AllocationSize(MediaItem value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.ContentType) +
            FfiConverterTypeMediaLocator.INSTANCE.AllocationSize(value.Source) +
            FfiConverterOptionalDouble.INSTANCE.AllocationSize(value.StartTime) +
            FfiConverterOptionalDouble.INSTANCE.AllocationSize(value.Volume) +
            FfiConverterOptionalDouble.INSTANCE.AllocationSize(value.Speed) +
            FfiConverterOptionalDictionaryStringString.INSTANCE.AllocationSize(value.RequestHeaders) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.Title) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.ThumbnailUrl);
    }

    /// <summary>
    /// The field order must mirror Read exactly. Swapping Volume and Speed, for example, would
    /// still produce a valid stream, but the two values would be read back into each other's
    /// places.
    /// </summary>
    public override void Write(MediaItem value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.ContentType, stream);
            FfiConverterTypeMediaLocator.INSTANCE.Write(value.Source, stream);
            FfiConverterOptionalDouble.INSTANCE.Write(value.StartTime, stream);
            FfiConverterOptionalDouble.INSTANCE.Write(value.Volume, stream);
            FfiConverterOptionalDouble.INSTANCE.Write(value.Speed, stream);
            FfiConverterOptionalDictionaryStringString.INSTANCE.Write(value.RequestHeaders, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.Title, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.ThumbnailUrl, stream);
    }
}


}

namespace FCast.SenderSDK {

using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

/// <summary>
/// Title may be null while Language may not, so an unnamed track still needs a language string. Typ
/// is encoded by its own converter.
/// </summary>
public record MediaTrack (
    uint Id, 
    string? Title, 
    string Language, 
    MediaTrackType Typ
) {}
}


namespace FCast.SenderSDK {

using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

class FfiConverterTypeMediaTrack: FfiConverterRustBuffer<MediaTrack> {
    public static FfiConverterTypeMediaTrack INSTANCE = new FfiConverterTypeMediaTrack();

    /// <summary>
    /// Title is read between Id and Language, so it is the only optional value in the middle of
    /// this layout.
    /// </summary>
    public override MediaTrack Read(BigEndianStream stream) {
        return new MediaTrack(
            Id: FfiConverterUInt32.INSTANCE.Read(stream),
            Title: FfiConverterOptionalString.INSTANCE.Read(stream),
            Language: FfiConverterString.INSTANCE.Read(stream),
            Typ: FfiConverterTypeMediaTrackType.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Sums the four field sizes in the same order Write uses.
    /// </summary>
    public override int AllocationSize(MediaTrack value) {
        return 
            FfiConverterUInt32.INSTANCE.AllocationSize(value.Id) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.Title) +
            FfiConverterString.INSTANCE.AllocationSize(value.Language) +
            FfiConverterTypeMediaTrackType.INSTANCE.AllocationSize(value.Typ);
    }

    /// <summary>
    /// Writes the four fields in the same order as Read.
    /// </summary>
    public override void Write(MediaTrack value, BigEndianStream stream) {
            FfiConverterUInt32.INSTANCE.Write(value.Id, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.Title, stream);
            FfiConverterString.INSTANCE.Write(value.Language, stream);
            FfiConverterTypeMediaTrackType.INSTANCE.Write(value.Typ, stream);
    }
}


}

namespace FCast.SenderSDK {

using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

/// <summary>
/// Both members are optional, so a value with neither set still writes two absent markers rather
/// than nothing.
/// </summary>
public record Metadata (
    string? Title, 
    string? ThumbnailUrl
) {}
}


namespace FCast.SenderSDK {

using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

class FfiConverterTypeMetadata: FfiConverterRustBuffer<Metadata> {
    public static FfiConverterTypeMetadata INSTANCE = new FfiConverterTypeMetadata();

    /// <summary>
    /// Reads Title first, then ThumbnailUrl, matching Write.
    /// </summary>
    public override Metadata Read(BigEndianStream stream) {
        return new Metadata(
            Title: FfiConverterOptionalString.INSTANCE.Read(stream),
            ThumbnailUrl: FfiConverterOptionalString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Sums the sizes of the two optional fields.
    /// </summary>
    public override int AllocationSize(Metadata value) {
        return 
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.Title) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.ThumbnailUrl);
    }

    public override void Write(Metadata value, BigEndianStream stream) {
            FfiConverterOptionalString.INSTANCE.Write(value.Title, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.ThumbnailUrl, stream);
    }
}


}

namespace FCast.SenderSDK {

using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

/// <summary>
/// ContentLocation is a plain required string here, unlike MediaItem, whose source goes through the
/// MediaLocator converter.
/// </summary>
public record PlaylistItem (
    string ContentType, 
    string ContentLocation, 
    double? StartTime
) {}
}

namespace FCast.SenderSDK {

using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

class FfiConverterTypePlaylistItem: FfiConverterRustBuffer<PlaylistItem> {
    public static FfiConverterTypePlaylistItem INSTANCE = new FfiConverterTypePlaylistItem();

    /// <summary>
    /// Both strings are required, so only StartTime can come back as null.
    /// </summary>
    public override PlaylistItem Read(BigEndianStream stream) {
        return new PlaylistItem(
            ContentType: FfiConverterString.INSTANCE.Read(stream),
            ContentLocation: FfiConverterString.INSTANCE.Read(stream),
            StartTime: FfiConverterOptionalDouble.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Sums the field sizes in the same order Write uses.
    /// </summary>
    public override int AllocationSize(PlaylistItem value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.ContentType) +
            FfiConverterString.INSTANCE.AllocationSize(value.ContentLocation) +
            FfiConverterOptionalDouble.INSTANCE.AllocationSize(value.StartTime);
    }

    /// <summary>
    /// Writes the fields in the same order as Read.
    /// </summary>
    public override void Write(PlaylistItem value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.ContentType, stream);
            FfiConverterString.INSTANCE.Write(value.ContentLocation, stream);
            FfiConverterOptionalDouble.INSTANCE.Write(value.StartTime, stream);
    }
}


}

namespace FCast.SenderSDK {

using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

/// <summary>
/// A null StartIndex is distinct from 0 on the wire because it goes through the optional converter.
/// Record equality compares the Items array by reference, not element by element.
/// </summary>
public record Queue (
    QueueEntry[] Items, 
    uint? StartIndex, 
    bool Autoplay
) {}

}

namespace FCast.SenderSDK {

using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

class FfiConverterTypeQueue: FfiConverterRustBuffer<Queue> {
    public static FfiConverterTypeQueue INSTANCE = new FfiConverterTypeQueue();

    /// <summary>
    /// The sequence converter reads the whole entry array before the optional index and the flag,
    /// so a short or reordered sequence shifts both of them.
    /// </summary>
    public override Queue Read(BigEndianStream stream) {
        return new Queue(
            Items: FfiConverterSequenceTypeQueueEntry.INSTANCE.Read(stream),
            StartIndex: FfiConverterOptionalUInt32.INSTANCE.Read(stream),
            Autoplay: FfiConverterBoolean.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The array's size comes from the sequence converter, which sizes each QueueEntry in turn,
    /// plus the sizes of the optional index and the boolean.
    /// </summary>
    public override int AllocationSize(Queue value) {
        return 
            FfiConverterSequenceTypeQueueEntry.INSTANCE.AllocationSize(value.Items) +
            FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.StartIndex) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.Autoplay);
    }

    /// <summary>
    /// Writes the entries, then StartIndex, then Autoplay, the same order Read expects.
    /// </summary>
    public override void Write(Queue value, BigEndianStream stream) {
            FfiConverterSequenceTypeQueueEntry.INSTANCE.Write(value.Items, stream);
            FfiConverterOptionalUInt32.INSTANCE.Write(value.StartIndex, stream);
            FfiConverterBoolean.INSTANCE.Write(value.Autoplay, stream);
    }
}
}
