/*
 * Converts several enums, tagged unions and one error type to and from a big-endian byte stream,
 * which is how these values cross to and from the native side through FfiConverterRustBuffer. Each
 * converter keeps one shared INSTANCE and no other state. Read takes a 4-byte integer tag and then
 * the fields of the matching variant in a fixed order. AllocationSize adds those 4 bytes to the
 * sizes of the same fields, and Write emits the tag and then the fields in that same order. The
 * three methods of a converter must agree on tag numbers and field order, or values are misread.
 * The MediaLocator record family carries its own equality, hashing and printing, in which the
 * runtime type is always part of the comparison.
 */
#pragma warning disable 8073

namespace FCast.SenderSDK {
using System;
using System.Collections.Generic;

/// <summary>
/// Maps LoadRequest's seven variants to wire tags 1 through 7, with Url as 1 and Queue as 7. The
/// tag alone decides which fields follow and how many bytes they take.
/// </summary>
internal class FfiConverterTypeLoadRequest: FfiConverterRustBuffer<LoadRequest>  {
    /// <summary>
    /// Typed as the base converter, so callers reach it only through Read, AllocationSize and
    /// Write. The class holds no fields, so one shared instance can serve every call.
    /// </summary>
    public static FfiConverterRustBuffer<LoadRequest> INSTANCE = new FfiConverterTypeLoadRequest();

    /// <summary>
    /// Reads the tag and then builds the variant from its constructor arguments. C# evaluates
    /// arguments left to right, so each Read call inside a case takes the next field from the
    /// stream in the order listed. Swapping two argument lines would give a field another field's
    /// bytes.
    /// </summary>
    public override LoadRequest Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            // For Url the order is content type, URL value, three optional doubles (resume
            // position, speed and volume, as Write shows), optional metadata and optional request
            // headers.
            case 1: return new LoadRequest.Url(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterOptionalDouble.INSTANCE.Read(stream),
                FfiConverterOptionalDouble.INSTANCE.Read(stream),
                FfiConverterOptionalDouble.INSTANCE.Read(stream),
                FfiConverterOptionalTypeMetadata.INSTANCE.Read(stream),
                FfiConverterOptionalDictionaryStringString.INSTANCE.Read(stream)
                );
            // Content differs from Url in one field: the third value is read with the plain double
            // converter. A resume position is always present here and carries no option marker.
            case 2: return new LoadRequest.Content(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterDouble.INSTANCE.Read(stream),
                FfiConverterOptionalDouble.INSTANCE.Read(stream),
                FfiConverterOptionalDouble.INSTANCE.Read(stream),
                FfiConverterOptionalTypeMetadata.INSTANCE.Read(stream),
                FfiConverterOptionalDictionaryStringString.INSTANCE.Read(stream)
                );
            case 3: return new LoadRequest.Video(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterDouble.INSTANCE.Read(stream),
                FfiConverterOptionalDouble.INSTANCE.Read(stream),
                FfiConverterOptionalDouble.INSTANCE.Read(stream),
                FfiConverterOptionalTypeMetadata.INSTANCE.Read(stream),
                FfiConverterOptionalDictionaryStringString.INSTANCE.Read(stream)
                );
            // Image carries no resume position, speed or volume, only the two strings, optional
            // metadata and optional headers.
            case 4: return new LoadRequest.Image(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterOptionalTypeMetadata.INSTANCE.Read(stream),
                FfiConverterOptionalDictionaryStringString.INSTANCE.Read(stream)
                );
            // Playlist is only a sequence of playlist items. Its whole size depends on the
            // sequence converter.
            case 5: return new LoadRequest.Playlist(
                FfiConverterSequenceTypePlaylistItem.INSTANCE.Read(stream)
                );
            // CompanionResource reads a CompanionSource where other variants have a URL string. It
            // has no request headers, so its field list ends at the metadata.
            case 6: return new LoadRequest.CompanionResource(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterTypeCompanionSource.INSTANCE.Read(stream),
                FfiConverterOptionalDouble.INSTANCE.Read(stream),
                FfiConverterOptionalDouble.INSTANCE.Read(stream),
                FfiConverterOptionalDouble.INSTANCE.Read(stream),
                FfiConverterOptionalTypeMetadata.INSTANCE.Read(stream)
                );
            // Queue reads its items and then an optional UInt8 start index. When the index is
            // absent, only the option's own marker is read.
            case 7: return new LoadRequest.Queue(
                FfiConverterSequenceTypeQueueItem.INSTANCE.Read(stream),
                FfiConverterOptionalUInt8.INSTANCE.Read(stream)
                );
            // Any other tag, such as 0 or 8, throws. By then the 4 tag bytes have already been
            // consumed from the stream.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeLoadRequest.Read()", value));
        }
    }

    /// <summary>
    /// Returns 4 for the tag plus the size of each field of the variant. For example, a Playlist
    /// takes 4 bytes plus whatever the playlist item sequence converter reports for Items.
    /// </summary>
    public override int AllocationSize(LoadRequest value) {
        switch (value) {
            case LoadRequest.Url variant_value: return 4
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.ContentType)
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.UrlValue)
                + FfiConverterOptionalDouble.INSTANCE.AllocationSize(variant_value.ResumePosition)
                + FfiConverterOptionalDouble.INSTANCE.AllocationSize(variant_value.Speed)
                + FfiConverterOptionalDouble.INSTANCE.AllocationSize(variant_value.Volume)
                + FfiConverterOptionalTypeMetadata.INSTANCE.AllocationSize(variant_value.Metadata)
                + FfiConverterOptionalDictionaryStringString.INSTANCE.AllocationSize(variant_value.RequestHeaders);
            case LoadRequest.Content variant_value: return 4
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.ContentType)
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.ContentValue)
                + FfiConverterDouble.INSTANCE.AllocationSize(variant_value.ResumePosition)
                + FfiConverterOptionalDouble.INSTANCE.AllocationSize(variant_value.Speed)
                + FfiConverterOptionalDouble.INSTANCE.AllocationSize(variant_value.Volume)
                + FfiConverterOptionalTypeMetadata.INSTANCE.AllocationSize(variant_value.Metadata)
                + FfiConverterOptionalDictionaryStringString.INSTANCE.AllocationSize(variant_value.RequestHeaders);
            case LoadRequest.Video variant_value: return 4
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.ContentType)
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.MediaUrl)
                + FfiConverterDouble.INSTANCE.AllocationSize(variant_value.ResumePosition)
                + FfiConverterOptionalDouble.INSTANCE.AllocationSize(variant_value.Speed)
                + FfiConverterOptionalDouble.INSTANCE.AllocationSize(variant_value.Volume)
                + FfiConverterOptionalTypeMetadata.INSTANCE.AllocationSize(variant_value.Metadata)
                + FfiConverterOptionalDictionaryStringString.INSTANCE.AllocationSize(variant_value.RequestHeaders);
            case LoadRequest.Image variant_value: return 4
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.ContentType)
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.MediaUrl)
                + FfiConverterOptionalTypeMetadata.INSTANCE.AllocationSize(variant_value.Metadata)
                + FfiConverterOptionalDictionaryStringString.INSTANCE.AllocationSize(variant_value.RequestHeaders);
            case LoadRequest.Playlist variant_value: return 4
                + FfiConverterSequenceTypePlaylistItem.INSTANCE.AllocationSize(variant_value.Items);
            case LoadRequest.CompanionResource variant_value: return 4
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.ContentType)
                + FfiConverterTypeCompanionSource.INSTANCE.AllocationSize(variant_value.Source)
                + FfiConverterOptionalDouble.INSTANCE.AllocationSize(variant_value.ResumePosition)
                + FfiConverterOptionalDouble.INSTANCE.AllocationSize(variant_value.Speed)
                + FfiConverterOptionalDouble.INSTANCE.AllocationSize(variant_value.Volume)
                + FfiConverterOptionalTypeMetadata.INSTANCE.AllocationSize(variant_value.Metadata);
            case LoadRequest.Queue variant_value: return 4
                + FfiConverterSequenceTypeQueueItem.INSTANCE.AllocationSize(variant_value.Items)
                + FfiConverterOptionalUInt8.INSTANCE.AllocationSize(variant_value.StartIndex);
        }
        // Reached when no case matches. This happens for null, since type patterns never match
        // null, and for any LoadRequest subtype not listed above.
        throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeLoadRequest.AllocationSize()", value));
    }

    /// <summary>
    /// Writes the tag and then the fields in exactly the order Read expects. A change to one case
    /// here must be made to the same case in Read and AllocationSize as well.
    /// </summary>
    public override void Write(LoadRequest value, BigEndianStream stream) {
        switch (value) {
            case LoadRequest.Url variant_value:
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(variant_value.ContentType, stream);
                FfiConverterString.INSTANCE.Write(variant_value.UrlValue, stream);
                FfiConverterOptionalDouble.INSTANCE.Write(variant_value.ResumePosition, stream);
                FfiConverterOptionalDouble.INSTANCE.Write(variant_value.Speed, stream);
                FfiConverterOptionalDouble.INSTANCE.Write(variant_value.Volume, stream);
                FfiConverterOptionalTypeMetadata.INSTANCE.Write(variant_value.Metadata, stream);
                FfiConverterOptionalDictionaryStringString.INSTANCE.Write(variant_value.RequestHeaders, stream);
                break;
            case LoadRequest.Content variant_value:
                stream.WriteInt(2);
                FfiConverterString.INSTANCE.Write(variant_value.ContentType, stream);
                FfiConverterString.INSTANCE.Write(variant_value.ContentValue, stream);
                // The non-optional double converter is used for Content's resume position,
                // matching case 2 of Read and its AllocationSize line.
                FfiConverterDouble.INSTANCE.Write(variant_value.ResumePosition, stream);
                FfiConverterOptionalDouble.INSTANCE.Write(variant_value.Speed, stream);
                FfiConverterOptionalDouble.INSTANCE.Write(variant_value.Volume, stream);
                FfiConverterOptionalTypeMetadata.INSTANCE.Write(variant_value.Metadata, stream);
                FfiConverterOptionalDictionaryStringString.INSTANCE.Write(variant_value.RequestHeaders, stream);
                break;
            case LoadRequest.Video variant_value:
                stream.WriteInt(3);
                FfiConverterString.INSTANCE.Write(variant_value.ContentType, stream);
                FfiConverterString.INSTANCE.Write(variant_value.MediaUrl, stream);
                FfiConverterDouble.INSTANCE.Write(variant_value.ResumePosition, stream);
                FfiConverterOptionalDouble.INSTANCE.Write(variant_value.Speed, stream);
                FfiConverterOptionalDouble.INSTANCE.Write(variant_value.Volume, stream);
                FfiConverterOptionalTypeMetadata.INSTANCE.Write(variant_value.Metadata, stream);
                FfiConverterOptionalDictionaryStringString.INSTANCE.Write(variant_value.RequestHeaders, stream);
                break;
            case LoadRequest.Image variant_value:
                stream.WriteInt(4);
                FfiConverterString.INSTANCE.Write(variant_value.ContentType, stream);
                FfiConverterString.INSTANCE.Write(variant_value.MediaUrl, stream);
                FfiConverterOptionalTypeMetadata.INSTANCE.Write(variant_value.Metadata, stream);
                FfiConverterOptionalDictionaryStringString.INSTANCE.Write(variant_value.RequestHeaders, stream);
                break;
            case LoadRequest.Playlist variant_value:
                stream.WriteInt(5);
                FfiConverterSequenceTypePlaylistItem.INSTANCE.Write(variant_value.Items, stream);
                break;
            case LoadRequest.CompanionResource variant_value:
                stream.WriteInt(6);
                FfiConverterString.INSTANCE.Write(variant_value.ContentType, stream);
                FfiConverterTypeCompanionSource.INSTANCE.Write(variant_value.Source, stream);
                FfiConverterOptionalDouble.INSTANCE.Write(variant_value.ResumePosition, stream);
                FfiConverterOptionalDouble.INSTANCE.Write(variant_value.Speed, stream);
                FfiConverterOptionalDouble.INSTANCE.Write(variant_value.Volume, stream);
                FfiConverterOptionalTypeMetadata.INSTANCE.Write(variant_value.Metadata, stream);
                break;
            case LoadRequest.Queue variant_value:
                stream.WriteInt(7);
                FfiConverterSequenceTypeQueueItem.INSTANCE.Write(variant_value.Items, stream);
                FfiConverterOptionalUInt8.INSTANCE.Write(variant_value.StartIndex, stream);
                break;
            // Taken for null or an unlisted subtype, before anything is written, so the stream is
            // left unchanged.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeLoadRequest.Write()", value));
        }
    }
}


/// <summary>
/// Maps the five log levels to wire numbers 1 (Error) through 5 (Trace). The switch sets these
/// numbers explicitly, so they do not depend on the C# enum's underlying values.
/// </summary>
internal class FfiConverterTypeLogLevel: FfiConverterRustBuffer<LogLevel>  {
    public static FfiConverterTypeLogLevel INSTANCE = new FfiConverterTypeLogLevel();

    public override LogLevel Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return LogLevel.Error;
            case 2: return LogLevel.Warn;
            case 3: return LogLevel.Info;
            case 4: return LogLevel.Debug;
            case 5: return LogLevel.Trace;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeLogLevel.Read()", value));
        }
    }

    /// <summary>
    /// A fieldless enum is only its tag, so every value takes the same 4 bytes.
    /// </summary>
    public override int AllocationSize(LogLevel value) {
        return 4;
    }

    public override void Write(LogLevel value, BigEndianStream stream) {
        switch (value) {
            case LogLevel.Error:
                stream.WriteInt(1);
                break;
            case LogLevel.Warn:
                stream.WriteInt(2);
                break;
            case LogLevel.Info:
                stream.WriteInt(3);
                break;
            case LogLevel.Debug:
                stream.WriteInt(4);
                break;
            case LogLevel.Trace:
                stream.WriteInt(5);
                break;
            // Reached by a value outside the named members, for example one made by casting an
            // arbitrary integer to LogLevel.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeLogLevel.Write()", value));
        }
    }
}


/// <summary>
/// Has only two wire values: Debug is 1 and Info is 2. In LogLevel, Info is 3 and Debug is 4, so
/// numbers cannot be shared between the two converters.
/// </summary>
internal class FfiConverterTypeLogLevelFilter: FfiConverterRustBuffer<LogLevelFilter>  {
    public static FfiConverterTypeLogLevelFilter INSTANCE = new FfiConverterTypeLogLevelFilter();

    public override LogLevelFilter Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return LogLevelFilter.Debug;
            case 2: return LogLevelFilter.Info;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeLogLevelFilter.Read()", value));
        }
    }

    public override int AllocationSize(LogLevelFilter value) {
        return 4;
    }

    public override void Write(LogLevelFilter value, BigEndianStream stream) {
        switch (value) {
            case LogLevelFilter.Debug:
                stream.WriteInt(1);
                break;
            case LogLevelFilter.Info:
                stream.WriteInt(2);
                break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeLogLevelFilter.Write()", value));
        }
    }
}


/// <summary>
/// Base of the locator variants Url and FCompanion. Equality, hashing and printing start from
/// EqualityContract, so values of different variant types never compare equal. Each variant then
/// adds its own field.
/// </summary>
public record MediaLocator: IEquatable<MediaLocator> {
    
    /// <summary>
    /// Each variant overrides this with its own type. Base Equals compares it, so a Url and an
    /// FCompanion differ even when seen only as MediaLocator.
    /// </summary>
    protected virtual Type EqualityContract => typeof(MediaLocator);

    /// <summary>
    /// Traced for a plain base instance: "MediaLocator" and " { " are appended, PrintMembers
    /// returns false so no space is added, then "}" closes it, giving "MediaLocator { }".
    /// </summary>
    public override string ToString() {
        var sb = new System.Text.StringBuilder();
        sb.Append("MediaLocator");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    /// <summary>
    /// The base has no members to print and returns false. That tells overriding versions not to
    /// write a ", " separator before their own field.
    /// </summary>
    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        
        return false;
    }

    /// <summary>
    /// Hashes only the contract type, so all base instances share one hash. Variants mix their
    /// field into this value.
    /// </summary>
    public override int GetHashCode() {
        return EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
    }

    /// <summary>
    /// True for the same reference, or for a non-null value with an identical EqualityContract.
    /// Variants call this first and then compare their field.
    /// </summary>
    public virtual bool Equals(MediaLocator? other) {
        return ReferenceEquals(this, other) || (other is not null && EqualityContract == other.EqualityContract);
    }
    /// <summary>
    /// Copy constructor used by with-expressions. The base has no state to copy.
    /// </summary>
    protected MediaLocator(MediaLocator original) {}
    public MediaLocator() {}
    /// <summary>
    /// Locator holding a single URL string.
    /// </summary>
    public record Url: MediaLocator, IEquatable<Url> {
        private readonly string _UrlValue;
        public Url(string UrlValue): base() {
            
            this._UrlValue = UrlValue;
        }

        /// <summary>
        /// Makes Url's contract distinct from the base and from FCompanion.
        /// </summary>
        protected override Type EqualityContract => typeof(Url);

        /// <summary>
        /// The init accessor lets a with-expression or object initializer replace the URL. The
        /// backing field is readonly after construction.
        /// </summary>
        public string UrlValue { get { return this._UrlValue; } init { this._UrlValue = value; } }

        /// <summary>
        /// For Url("abc"), the result is "Url" + " { " + "UrlValue = abc" + " " + "}", which is
        /// "Url { UrlValue = abc }".
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("Url");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

        /// <summary>
        /// The base call returns false, so no comma comes before "UrlValue = ". The method returns
        /// true so ToString adds the space before the closing brace.
        /// </summary>
        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("UrlValue = ");
            builder.Append(UrlValue);
            return true;
        }

        public override int GetHashCode() {
            // Combines the base hash, which comes from the type, with the string's hash. The
            // default string comparer hashes a null UrlValue as 0, so a null URL does not throw
            // here.
            return base.GetHashCode() * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this._UrlValue);
        }

        /// <summary>
        /// Requires base equality (same reference, or a non-null value with the same contract type)
        /// and then equal strings. The default string comparer compares ordinally and treats two
        /// null values as equal.
        /// </summary>
        public virtual bool Equals(Url? other) {
            return ReferenceEquals(this, other) || (other is not null && base.Equals(other)
                && EqualityComparer<string>.Default.Equals(this._UrlValue, other._UrlValue));
        }
        /// <summary>
        /// Copies the URL field after the base copy. A with-expression on a Url uses this
        /// constructor to build its copy.
        /// </summary>
        protected Url(Url original)
        : base(original) {
            this._UrlValue = original._UrlValue;
        }
        /// <summary>
        /// Allows positional patterns and deconstruction, such as matching MediaLocator.Url(var u)
        /// to pull out the string.
        /// </summary>
        public void Deconstruct(out string UrlValue) {
            UrlValue = this.UrlValue;
        }
    }
    /// <summary>
    /// Locator holding a CompanionSource instead of a URL string.
    /// </summary>
    public record FCompanion: MediaLocator, IEquatable<FCompanion> {
        private readonly CompanionSource _Source;
        public FCompanion(CompanionSource Source): base() {
            
            this._Source = Source;
        }

        protected override Type EqualityContract => typeof(FCompanion);

        public CompanionSource Source { get { return this._Source; } init { this._Source = value; } }

        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("FCompanion");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("Source = ");
            // Append(object) writes Source's own ToString text. A null Source appends nothing
            // after "Source = ".
            builder.Append(Source);
            return true;
        }

        public override int GetHashCode() {
            // Same scheme as Url. The Source part of the hash comes from CompanionSource's own
            // GetHashCode, through the default comparer.
            return base.GetHashCode() * -1521134295 + EqualityComparer<CompanionSource>.Default.GetHashCode(this._Source);
        }

        /// <summary>
        /// Source is compared with CompanionSource's own equality, so whether two FCompanion values
        /// match depends on how that type defines Equals.
        /// </summary>
        public virtual bool Equals(FCompanion? other) {
            return ReferenceEquals(this, other) || (other is not null && base.Equals(other)
                && EqualityComparer<CompanionSource>.Default.Equals(this._Source, other._Source));
        }
        protected FCompanion(FCompanion original)
        : base(original) {
            this._Source = original._Source;
        }
        public void Deconstruct(out CompanionSource Source) {
            Source = this.Source;
        }
    }
}

/// <summary>
/// Converts MediaLocator with tag 1 for Url, followed by a string, and tag 2 for FCompanion,
/// followed by a CompanionSource.
/// </summary>
internal class FfiConverterTypeMediaLocator: FfiConverterRustBuffer<MediaLocator>  {
    public static FfiConverterRustBuffer<MediaLocator> INSTANCE = new FfiConverterTypeMediaLocator();

    /// <summary>
    /// Arms match Write: tag 1 reads a string and tag 2 a CompanionSource. Any other tag throws
    /// once its 4 bytes have been consumed.
    /// </summary>
    public override MediaLocator Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return new MediaLocator.Url(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 2: return new MediaLocator.FCompanion(
                FfiConverterTypeCompanionSource.INSTANCE.Read(stream)
                );
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeMediaLocator.Read()", value));
        }
    }

    /// <summary>
    /// For example, a Url takes 4 bytes plus the string converter's size for UrlValue.
    /// </summary>
    public override int AllocationSize(MediaLocator value) {
        switch (value) {
            case MediaLocator.Url variant_value: return 4
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.UrlValue);
            case MediaLocator.FCompanion variant_value: return 4
                + FfiConverterTypeCompanionSource.INSTANCE.AllocationSize(variant_value.Source);
        }
        // Reached for null and also for a plain MediaLocator made with the public parameterless
        // constructor, because it matches neither variant pattern.
        throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeMediaLocator.AllocationSize()", value));
    }

    public override void Write(MediaLocator value, BigEndianStream stream) {
        switch (value) {
            case MediaLocator.Url variant_value:
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(variant_value.UrlValue, stream);
                break;
            case MediaLocator.FCompanion variant_value:
                stream.WriteInt(2);
                FfiConverterTypeCompanionSource.INSTANCE.Write(variant_value.Source, stream);
                break;
            // Same cases as above: null or a bare base instance throws before any bytes are
            // written.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeMediaLocator.Write()", value));
        }
    }
}


/// <summary>
/// Maps track types to wire numbers 1 (Video), 2 (Audio) and 3 (Subtitle). Like the other enums, it
/// has no payload and takes 4 bytes.
/// </summary>
internal class FfiConverterTypeMediaTrackType: FfiConverterRustBuffer<MediaTrackType>  {
    public static FfiConverterTypeMediaTrackType INSTANCE = new FfiConverterTypeMediaTrackType();

    public override MediaTrackType Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return MediaTrackType.Video;
            case 2: return MediaTrackType.Audio;
            case 3: return MediaTrackType.Subtitle;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeMediaTrackType.Read()", value));
        }
    }

    public override int AllocationSize(MediaTrackType value) {
        return 4;
    }

    public override void Write(MediaTrackType value, BigEndianStream stream) {
        switch (value) {
            case MediaTrackType.Video:
                stream.WriteInt(1);
                break;
            case MediaTrackType.Audio:
                stream.WriteInt(2);
                break;
            case MediaTrackType.Subtitle:
                stream.WriteInt(3);
                break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeMediaTrackType.Write()", value));
        }
    }
}


/// <summary>
/// The constructor has no access modifier, so it is private. Only nested types can call it, which
/// makes FailedToParse the only way to create one of these exceptions.
/// </summary>
public class ParseIpAddrException: UniffiException {

    ParseIpAddrException(string message): base(message) {
    }

    /// <summary>
    /// Passes the message to the base chain, where it becomes the exception's Message and is what
    /// the converter writes.
    /// </summary>
    public class FailedToParse : ParseIpAddrException {
        public FailedToParse(string message): base(message) {
        }
    }
}

/// <summary>
/// Implements CallStatusErrorHandler as well as the byte conversion, so this one instance can turn
/// an error payload into a ParseIpAddrException.
/// </summary>
internal class FfiConverterTypeParseIpAddrError: FfiConverterRustBuffer<ParseIpAddrException>, CallStatusErrorHandler<ParseIpAddrException> {
    public static FfiConverterTypeParseIpAddrError INSTANCE = new FfiConverterTypeParseIpAddrError();

    /// <summary>
    /// Tag 1 becomes FailedToParse with the string that follows as its message. Any other tag
    /// throws an InternalException rather than a ParseIpAddrException.
    /// </summary>
    public override ParseIpAddrException Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return new ParseIpAddrException.FailedToParse(
                FfiConverterString.INSTANCE.Read(stream)
                );
            default: throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeParseIpAddrError.Read()", value));
        }
    }

    /// <summary>
    /// Counts the 4-byte tag plus the Message string, using the same layout Write emits for
    /// FailedToParse.
    /// </summary>
    public override int AllocationSize(ParseIpAddrException value) {
        return 4 + FfiConverterString.INSTANCE.AllocationSize(value.Message);
    }

    /// <summary>
    /// Only FailedToParse is written: tag 1 followed by the exception's Message. Any other value
    /// reaches the throw below without writing any bytes.
    /// </summary>
    public override void Write(ParseIpAddrException value, BigEndianStream stream) {
        if (value is ParseIpAddrException.FailedToParse) {
            stream.WriteInt(1);
            FfiConverterString.INSTANCE.Write(value.Message, stream);
            return;
        }
        throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeParseIpAddrError.Write()", value));
    }
}



/// <summary>
/// Maps playback states to wire numbers 1 (Idle) through 5 (Ended), with Buffering as 2, Playing as
/// 3 and Paused as 4.
/// </summary>
internal class FfiConverterTypePlaybackState: FfiConverterRustBuffer<PlaybackState>  {
    public static FfiConverterTypePlaybackState INSTANCE = new FfiConverterTypePlaybackState();

    public override PlaybackState Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return PlaybackState.Idle;
            case 2: return PlaybackState.Buffering;
            case 3: return PlaybackState.Playing;
            case 4: return PlaybackState.Paused;
            case 5: return PlaybackState.Ended;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePlaybackState.Read()", value));
        }
    }

    /// <summary>
    /// No payload follows the tag, so the size is always 4 bytes.
    /// </summary>
    public override int AllocationSize(PlaybackState value) {
        return 4;
    }

    public override void Write(PlaybackState value, BigEndianStream stream) {
        switch (value) {
            case PlaybackState.Idle:
                stream.WriteInt(1);
                break;
            case PlaybackState.Buffering:
                stream.WriteInt(2);
                break;
            case PlaybackState.Playing:
                stream.WriteInt(3);
                break;
            case PlaybackState.Paused:
                stream.WriteInt(4);
                break;
            case PlaybackState.Ended:
                stream.WriteInt(5);
                break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePlaybackState.Write()", value));
        }
    }
}


/// <summary>
/// Maps ProtocolType to wire numbers 1 (Chromecast) and 2 (FCast). Any other number read from the
/// stream throws.
/// </summary>
internal class FfiConverterTypeProtocolType: FfiConverterRustBuffer<ProtocolType>  {
    public static FfiConverterTypeProtocolType INSTANCE = new FfiConverterTypeProtocolType();

    public override ProtocolType Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return ProtocolType.Chromecast;
            case 2: return ProtocolType.FCast;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeProtocolType.Read()", value));
        }
    }

    public override int AllocationSize(ProtocolType value) {
        return 4;
    }

    /// <summary>
    /// Writes only the tag, the same 4 bytes AllocationSize reports. An unnamed enum value throws
    /// before writing.
    /// </summary>
    public override void Write(ProtocolType value, BigEndianStream stream) {
        switch (value) {
            case ProtocolType.Chromecast:
                stream.WriteInt(1);
                break;
            case ProtocolType.FCast:
                stream.WriteInt(2);
                break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeProtocolType.Write()", value));
        }
    }
}
}
