/*
 * Converts two variant record families, Source and SubtitleContent, and nullable values of several
 * types to and from a BigEndianStream, as subclasses of FfiConverterRustBuffer. Each converter
 * exposes a shared INSTANCE and three methods that must stay in step: AllocationSize predicts the
 * byte count, Write emits the bytes, and Read consumes them in exactly the same order. Variant
 * records are laid out as an integer tag followed by their fields in declaration order, and
 * optional values as a one-byte presence flag followed, when present, by the inner value. The
 * per-field encoding is delegated to other converters such as FfiConverterString and
 * FfiConverterUInt32, so these classes fix only the layout around those fields.
 */
using System;

namespace FCast.SenderSDK {

/// <summary>
/// Source acts as a closed union of the three nested records, which FfiConverterTypeSource maps to
/// tags 1, 2 and 3. The base record is not abstract, so a bare Source instance can exist, but it
/// matches no case in the converter and makes AllocationSize and Write throw.
/// </summary>
public record Source {
    public record Url(String UrlValue, String ContentType): Source;
    public record Content(String ContentValue): Source;
    /// <summary>
    /// Id is carried as an unsigned 32-bit value through FfiConverterUInt32, so it can never be
    /// negative on either side.
    /// </summary>
    public record CompanionResource(UInt32 Id, String ContentType): Source;
}


/// <summary>
/// Encodes a Source as a four-byte tag chosen by variant type, then that variant's fields.
/// AllocationSize, Write and Read must agree on both the tag numbers and the field order, because
/// nothing in the stream marks where one field ends.
/// </summary>
class FfiConverterTypeSource: FfiConverterRustBuffer<Source> {
    /// <summary>
    /// Shared across all callers; the class keeps no instance state, so one object serves every
    /// call.
    /// </summary>
    public static FfiConverterRustBuffer<Source> INSTANCE = new FfiConverterTypeSource();

    public override Source Read(BigEndianStream stream) {
        // The tag is consumed first and alone decides how many fields follow and which converters
        // read them.
        var value = stream.ReadInt();
        switch (value)
        {
            case 1:
                // C# evaluates constructor arguments left to right, so the first string read
                // becomes UrlValue and the second becomes ContentType, matching the order in which
                // Write emits them.
                return new Source.Url(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 2:
                return new Source.Content(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 3:
                // Example: Write for CompanionResource(7, "x") emits tag 3, then 7 through the
                // UInt32 converter, then "x"; this branch reads them back in that order into an
                // equal record.
                return new Source.CompanionResource(
                FfiConverterUInt32.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream)
                );
            default:
                // An unknown tag means the stream is out of step with the writer; the exception
                // leaves the stream positioned just past the bad tag, so later fields are not
                // read.
                throw new InternalException(System.String.Format("invalid enum value '{0}' in FfiConverterTypeSource.Read()", value));
        }
    }

    /// <summary>
    /// Returns the exact byte count Write will produce for the value, so the buffer can be sized
    /// before writing.
    /// </summary>
    public override int AllocationSize(Source value) {
        switch (value)
        {
            case Source.Url variant_value:
                // The leading 4 covers the tag that Write emits with WriteInt; the remaining terms
                // are the encoded sizes of each field in this variant.
                return 4
                     + FfiConverterString.INSTANCE.AllocationSize(variant_value.UrlValue)
                     + FfiConverterString.INSTANCE.AllocationSize(variant_value.ContentType)
                    ;
            case Source.Content variant_value:
                return 4
                     + FfiConverterString.INSTANCE.AllocationSize(variant_value.ContentValue)
                    ;
            case Source.CompanionResource variant_value:
                return 4
                     + FfiConverterUInt32.INSTANCE.AllocationSize(variant_value.Id)
                     + FfiConverterString.INSTANCE.AllocationSize(variant_value.ContentType)
                    ;
            // Reached for null, because type patterns never match null, and for a bare Source that
            // is none of the three variants.
            default:
                throw new InternalException(System.String.Format("invalid enum value '{0}' in FfiConverterTypeSource.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Emits the tag and then the fields in declaration order; each tag here has to equal the case
    /// number that Read switches on.
    /// </summary>
    public override void Write(Source value, BigEndianStream stream) {
        switch (value)
        {
            case Source.Url variant_value:
                // Tag 1 for Url; changing any tag number here requires the same change in Read, or
                // values are decoded as the wrong variant.
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(variant_value.UrlValue, stream);
                FfiConverterString.INSTANCE.Write(variant_value.ContentType, stream);
                break;
            case Source.Content variant_value:
                stream.WriteInt(2);
                FfiConverterString.INSTANCE.Write(variant_value.ContentValue, stream);
                break;
            case Source.CompanionResource variant_value:
                stream.WriteInt(3);
                FfiConverterUInt32.INSTANCE.Write(variant_value.Id, stream);
                FfiConverterString.INSTANCE.Write(variant_value.ContentType, stream);
                break;
            default:
                throw new InternalException(System.String.Format("invalid enum value '{0}' in FfiConverterTypeSource.Write()", value));
        }
    }
}
/// <summary>
/// A two-variant union: a subtitle either referenced by URL or carried inline as bytes with their
/// content type.
/// </summary>
public record SubtitleContent {
    public record Url(String UrlValue): SubtitleContent;
    /// <summary>
    /// Record equality compares DataValue by array reference, so two Data values holding equal
    /// bytes in different arrays compare unequal.
    /// </summary>
    public record Data(byte[] DataValue, String ContentType): SubtitleContent;
}


/// <summary>
/// Same tag-then-fields layout as FfiConverterTypeSource, with tag 1 for Url and tag 2 for Data.
/// </summary>
class FfiConverterTypeSubtitleContent: FfiConverterRustBuffer<SubtitleContent> {
    public static FfiConverterRustBuffer<SubtitleContent> INSTANCE = new FfiConverterTypeSubtitleContent();

    public override SubtitleContent Read(BigEndianStream stream) {
        // The tag determines whether one field, a string, or two fields, a byte array and then a
        // string, follow.
        var value = stream.ReadInt();
        switch (value)
        {
            case 1:
                return new SubtitleContent.Url(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 2:
                // The bytes are read before the content type, mirroring the order in which Write
                // emits them.
                return new SubtitleContent.Data(
                FfiConverterByteArray.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream)
                );
            // Any tag other than 1 or 2 ends decoding with an InternalException.
            default:
                throw new InternalException(System.String.Format("invalid enum value '{0}' in FfiConverterTypeSubtitleContent.Read()", value));
        }
    }

    public override int AllocationSize(SubtitleContent value) {
        switch (value)
        {
            case SubtitleContent.Url variant_value:
                return 4
                     + FfiConverterString.INSTANCE.AllocationSize(variant_value.UrlValue)
                    ;
            case SubtitleContent.Data variant_value:
                // Example: Data with a byte array and a content type costs 4 for the tag plus the
                // byte-array size plus the string size, as reported by their converters.
                return 4
                     + FfiConverterByteArray.INSTANCE.AllocationSize(variant_value.DataValue)
                     + FfiConverterString.INSTANCE.AllocationSize(variant_value.ContentType)
                    ;
            default:
                throw new InternalException(System.String.Format("invalid enum value '{0}' in FfiConverterTypeSubtitleContent.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Each case writes its tag first, then the same fields in the same order that Read expects.
    /// </summary>
    public override void Write(SubtitleContent value, BigEndianStream stream) {
        switch (value)
        {
            case SubtitleContent.Url variant_value:
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(variant_value.UrlValue, stream);
                break;
            case SubtitleContent.Data variant_value:
                stream.WriteInt(2);
                FfiConverterByteArray.INSTANCE.Write(variant_value.DataValue, stream);
                FfiConverterString.INSTANCE.Write(variant_value.ContentType, stream);
                break;
            default:
                throw new InternalException(System.String.Format("invalid enum value '{0}' in FfiConverterTypeSubtitleContent.Write()", value));
        }
    }
}


/// <summary>
/// Nullable pattern shared by every converter below: a flag byte of 0 means null, and 1 means the
/// wrapped value follows, encoded by the non-optional converter for that type.
/// </summary>
class FfiConverterOptionalUInt8: FfiConverterRustBuffer<byte?> {
    public static FfiConverterOptionalUInt8 INSTANCE = new FfiConverterOptionalUInt8();

    public override byte? Read(BigEndianStream stream) {
        // Only a flag of 0 yields null; any other flag byte is treated as present, and the inner
        // value is read.
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterUInt8.INSTANCE.Read(stream);
    }

    public override int AllocationSize(byte? value) {
        if (value == null) {
            // A null value costs only the flag byte.
            return 1;
        } else {
            // The cast is valid because the null branch has already returned; the size is the flag
            // byte plus the inner converter's size.
            return 1 + FfiConverterUInt8.INSTANCE.AllocationSize((byte)value);
        }
    }

    public override void Write(byte? value, BigEndianStream stream) {
        if (value == null) {
            // Writes a lone 0 and nothing else, so Read stops after the flag.
            stream.WriteByte(0);
        } else {
            // Write always emits exactly 1 for present values, although Read accepts any non-zero
            // flag.
            stream.WriteByte(1);
            FfiConverterUInt8.INSTANCE.Write((byte)value, stream);
        }
    }
}


/// <summary>
/// Example: null encodes as the single byte 0; a present value such as 5 encodes as byte 1 followed
/// by FfiConverterUInt32's encoding of 5.
/// </summary>
class FfiConverterOptionalUInt32: FfiConverterRustBuffer<uint?> {
    public static FfiConverterOptionalUInt32 INSTANCE = new FfiConverterOptionalUInt32();

    public override uint? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterUInt32.INSTANCE.Read(stream);
    }

    public override int AllocationSize(uint? value) {
        if (value == null) {
            return 1;
        } else {
            // One flag byte plus whatever FfiConverterUInt32 reports for the unwrapped value.
            return 1 + FfiConverterUInt32.INSTANCE.AllocationSize((uint)value);
        }
    }

    public override void Write(uint? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterUInt32.INSTANCE.Write((uint)value, stream);
        }
    }
}


/// <summary>
/// Same flag-then-value layout, wrapping FfiConverterUInt64.
/// </summary>
class FfiConverterOptionalUInt64: FfiConverterRustBuffer<ulong?> {
    public static FfiConverterOptionalUInt64 INSTANCE = new FfiConverterOptionalUInt64();

    public override ulong? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterUInt64.INSTANCE.Read(stream);
    }

    public override int AllocationSize(ulong? value) {
        if (value == null) {
            return 1;
        } else {
            // The cast unwraps the nullable only after the null check, so it cannot throw here.
            return 1 + FfiConverterUInt64.INSTANCE.AllocationSize((ulong)value);
        }
    }

    public override void Write(ulong? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterUInt64.INSTANCE.Write((ulong)value, stream);
        }
    }
}


/// <summary>
/// Same flag-then-value layout, wrapping FfiConverterDouble; NaN is a present value and is written
/// with flag 1.
/// </summary>
class FfiConverterOptionalDouble: FfiConverterRustBuffer<double?> {
    public static FfiConverterOptionalDouble INSTANCE = new FfiConverterOptionalDouble();

    public override double? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterDouble.INSTANCE.Read(stream);
    }

    public override int AllocationSize(double? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterDouble.INSTANCE.AllocationSize((double)value);
        }
    }

    public override void Write(double? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterDouble.INSTANCE.Write((double)value, stream);
        }
    }
}


/// <summary>
/// Same layout for a nullable string; an empty string is present, written as flag 1 plus an encoded
/// empty string, and so stays distinct from null.
/// </summary>
class FfiConverterOptionalString: FfiConverterRustBuffer<string?> {
    public static FfiConverterOptionalString INSTANCE = new FfiConverterOptionalString();

    public override string? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterString.INSTANCE.Read(stream);
    }

    public override int AllocationSize(string? value) {
        if (value == null) {
            return 1;
        } else {
            // No cast is needed here: after the null check the reference itself is passed to the
            // string converter.
            return 1 + FfiConverterString.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(string? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterString.INSTANCE.Write(value, stream);
        }
    }
}


/// <summary>
/// Same flag-then-value layout, delegating the present case to FfiConverterTypeApplicationInfo.
/// </summary>
class FfiConverterOptionalTypeApplicationInfo: FfiConverterRustBuffer<ApplicationInfo?> {
    public static FfiConverterOptionalTypeApplicationInfo INSTANCE = new FfiConverterOptionalTypeApplicationInfo();

    public override ApplicationInfo? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        // The record's own field layout comes entirely from FfiConverterTypeApplicationInfo; this
        // class only adds the leading flag.
        return FfiConverterTypeApplicationInfo.INSTANCE.Read(stream);
    }

    public override int AllocationSize(ApplicationInfo? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeApplicationInfo.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(ApplicationInfo? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeApplicationInfo.INSTANCE.Write(value, stream);
        }
    }
}


/// <summary>
/// Same flag-then-value layout around FfiConverterTypeAudioCapabilities.
/// </summary>
class FfiConverterOptionalTypeAudioCapabilities: FfiConverterRustBuffer<AudioCapabilities?> {
    public static FfiConverterOptionalTypeAudioCapabilities INSTANCE = new FfiConverterOptionalTypeAudioCapabilities();

    public override AudioCapabilities? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeAudioCapabilities.INSTANCE.Read(stream);
    }

    public override int AllocationSize(AudioCapabilities? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeAudioCapabilities.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(AudioCapabilities? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeAudioCapabilities.INSTANCE.Write(value, stream);
        }
    }
}


/// <summary>
/// Same flag-then-value layout around FfiConverterTypeDeviceInfo.
/// </summary>
class FfiConverterOptionalTypeDeviceInfo: FfiConverterRustBuffer<DeviceInfo?> {
    public static FfiConverterOptionalTypeDeviceInfo INSTANCE = new FfiConverterOptionalTypeDeviceInfo();

    public override DeviceInfo? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeDeviceInfo.INSTANCE.Read(stream);
    }

    public override int AllocationSize(DeviceInfo? value) {
        if (value == null) {
            return 1;
        } else {
            // The size is the flag byte plus the size that FfiConverterTypeDeviceInfo reports for
            // the value.
            return 1 + FfiConverterTypeDeviceInfo.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(DeviceInfo? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeDeviceInfo.INSTANCE.Write(value, stream);
        }
    }
}


/// <summary>
/// Same flag-then-value layout around FfiConverterTypeDisplayCapabilities.
/// </summary>
class FfiConverterOptionalTypeDisplayCapabilities: FfiConverterRustBuffer<DisplayCapabilities?> {
    public static FfiConverterOptionalTypeDisplayCapabilities INSTANCE = new FfiConverterOptionalTypeDisplayCapabilities();

    public override DisplayCapabilities? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeDisplayCapabilities.INSTANCE.Read(stream);
    }

    public override int AllocationSize(DisplayCapabilities? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeDisplayCapabilities.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(DisplayCapabilities? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeDisplayCapabilities.INSTANCE.Write(value, stream);
        }
    }
}


/// <summary>
/// Same flag-then-value layout around FfiConverterTypeMediaCapabilities.
/// </summary>
class FfiConverterOptionalTypeMediaCapabilities: FfiConverterRustBuffer<MediaCapabilities?> {
    public static FfiConverterOptionalTypeMediaCapabilities INSTANCE = new FfiConverterOptionalTypeMediaCapabilities();

    public override MediaCapabilities? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeMediaCapabilities.INSTANCE.Read(stream);
    }

    public override int AllocationSize(MediaCapabilities? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeMediaCapabilities.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(MediaCapabilities? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeMediaCapabilities.INSTANCE.Write(value, stream);
        }
    }
}


/// <summary>
/// Same flag-then-value layout around FfiConverterTypeMetadata.
/// </summary>
class FfiConverterOptionalTypeMetadata: FfiConverterRustBuffer<Metadata?> {
    public static FfiConverterOptionalTypeMetadata INSTANCE = new FfiConverterOptionalTypeMetadata();

    public override Metadata? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeMetadata.INSTANCE.Read(stream);
    }

    public override int AllocationSize(Metadata? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeMetadata.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(Metadata? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            // Once the flag byte 1 has been written, the Metadata encoding must follow directly,
            // since Read decodes it straight after the flag.
            FfiConverterTypeMetadata.INSTANCE.Write(value, stream);
        }
    }
}
}
