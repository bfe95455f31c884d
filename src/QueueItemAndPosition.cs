/*
 * Defines two closed record hierarchies, queue items (Url or FCompanion) and queue positions
 * (Front, Back or Index), and converters that move them and ReceiverError values to and from a
 * BigEndianStream. Each converter writes a variant tag first, counted as 4 bytes in
 * AllocationSize, and then that variant's fields in declaration order through other converters'
 * INSTANCE objects. Read consumes the same sequence, so Read, Write and AllocationSize must change
 * together. Unknown tags on read, and unmatched values on write, throw InternalException. The
 * records spell out their own equality, hashing, printing and copy constructors, and equality
 * always starts with a check of the exact runtime type.
 */
namespace FCast.SenderSDK;






using System;
using System.Text;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;


/// <summary>
/// Base of a two-variant union (Url and FCompanion). It holds no data, so at this level equality
/// and hashing depend only on the runtime type.
/// </summary>
public record QueueItem : IEquatable<QueueItem>
{
    /// <summary>
    /// Builds "TypeName { members }". The space before the closing brace is added only when
    /// PrintMembers returns true, so a bare base instance prints "QueueItem { }".
    /// </summary>
    public override string ToString()
    {
        StringBuilder s = new StringBuilder();
        s.Append("QueueItem");
        s.Append(" { ");
        if (PrintMembers(s)) {
            s.Append(' ');
        }
        s.Append('}');
        return s.ToString();
    }

    
    /// <summary>
    /// Returns false because the base has no members to print. Derived overrides call it first and
    /// add a ", " separator only when it returned true, so they never start with a stray comma.
    /// </summary>
    protected virtual Boolean PrintMembers(StringBuilder builder) { 
        return false;
    }

    
    /// <summary>
    /// Hashes only the runtime type, so every instance of one subtype starts from the same seed
    /// before its fields are mixed in.
    /// </summary>
    public override int GetHashCode()
    {
        return EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
    }
    
    /// <summary>
    /// Equal only for the same reference, or for a non-null argument with exactly the same runtime
    /// type. A Url therefore never equals an FCompanion, and null returns false.
    /// </summary>
    public virtual Boolean Equals(QueueItem? other)
    {
        return ReferenceEquals(this, other) || (other is not null && EqualityContract == other.EqualityContract);
    }

    /// <summary>
    /// Copy constructor that with-expressions use; the derived copy constructors chain to it.
    /// </summary>
    protected QueueItem(QueueItem original)
    {
        
    }
    public QueueItem()
    {
        
    }

    /// <summary>
    /// Variant holding a URL string, its content type, and optional metadata and request headers.
    /// The converter writes it with tag 1.
    /// </summary>
    public record Url : QueueItem, IEquatable<Url>
    {
        public string UrlValue { get; init; }
        public string ContentType { get; init; }
        public Metadata? Metadata { get; init; }
        public Dictionary<string, string>? RequestHeaders { get; init; }

        /// <summary>
        /// Assigns the arguments as given, with no checks; null strings are not rejected here.
        /// </summary>
        public Url(string UrlValue, string ContentType, Metadata? Metadata, Dictionary<string, string>? RequestHeaders)
        {
            this.UrlValue = UrlValue;
            this.ContentType = ContentType;
            this.Metadata = Metadata;
            this.RequestHeaders = RequestHeaders;
        }

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.Append("Url");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }

        /// <summary>
        /// Example: UrlValue "a" and ContentType "b", with both optional values null, gives "Url {
        /// UrlValue = a, ContentType = b, Metadata = , RequestHeaders =  }". StringBuilder appends
        /// nothing for null, and a non-null dictionary prints its type name rather than its
        /// entries.
        /// </summary>
        protected override Boolean PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder)) {
			    builder.Append(", ");
		    }
		    builder.Append("UrlValue = ");
            builder.Append(this.UrlValue);
            builder.Append(", ContentType = ");
            builder.Append(this.ContentType);
            builder.Append(", Metadata = ");
            builder.Append(this.Metadata);
            builder.Append(", RequestHeaders = ");
            builder.Append(this.RequestHeaders);
            return true;
        }
        
        /// <summary>
        /// Multiply-and-add folds each field's hash onto the type hash in declaration order, so the
        /// same strings in swapped fields hash differently. The dictionary hashes by reference
        /// identity, which matches Equals.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = base.GetHashCode();
            hash = hash * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.UrlValue);
            hash = hash * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.ContentType);
            hash = hash * -1521134295 + EqualityComparer<Metadata?>.Default.GetHashCode(this.Metadata);
            hash = hash * -1521134295 + EqualityComparer<Dictionary<string, string>?>.Default.GetHashCode(this.RequestHeaders);
            return hash;
        }

        /// <summary>
        /// The same reference returns true at once. Otherwise base.Equals rejects null and other
        /// runtime types before any field is read, so other is non-null by the time the field
        /// comparisons run.
        /// </summary>
        public virtual Boolean Equals(Url? other)
        {
            if (ReferenceEquals(this, other)) {
                return true;
            }
            // Dictionary does not override Equals, so RequestHeaders are compared by reference.
            // Two Urls whose separate dictionaries hold identical entries are not equal.
            return base.Equals(other)
                && EqualityComparer<string>.Default.Equals(this.UrlValue, other!.UrlValue)
                && EqualityComparer<string>.Default.Equals(this.ContentType, other.ContentType)
                && EqualityComparer<Metadata?>.Default.Equals(this.Metadata, other.Metadata)
                && EqualityComparer<Dictionary<string, string>?>.Default.Equals(this.RequestHeaders, other.RequestHeaders);
        }
        
        /// <summary>
        /// Copies each field as-is, so a with-expression copy shares the same RequestHeaders
        /// dictionary instance; changing that dictionary through one record is visible through the
        /// other.
        /// </summary>
        protected Url(Url original) : base(original)
        {
            this.UrlValue = original.UrlValue;
            this.ContentType = original.ContentType;
            this.Metadata = original.Metadata;
            this.RequestHeaders = original.RequestHeaders;
        }

        
        /// <summary>
        /// Backs the positional patterns in the converter, which bind the four fields in exactly
        /// this order.
        /// </summary>
        public void Deconstruct(out string UrlValue, out string ContentType, out Metadata? Metadata, out Dictionary<string, string>? RequestHeaders)
        {
            UrlValue = this.UrlValue;
            ContentType = this.ContentType;
            Metadata = this.Metadata;
            RequestHeaders = this.RequestHeaders;
        }
    }
    /// <summary>
    /// Variant holding a content type, a CompanionSource and optional metadata, with no request
    /// headers. The converter writes it with tag 2.
    /// </summary>
    public record FCompanion : QueueItem, IEquatable<FCompanion>
    {
        public string ContentType { get; init; }
        public CompanionSource Source { get; init; }
        public Metadata? Metadata { get; init; }

        public FCompanion(string ContentType, CompanionSource Source, Metadata? Metadata)
        {
            this.ContentType = ContentType;
            this.Source = Source;
            this.Metadata = Metadata;
        }

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.Append("FCompanion");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }

        /// <summary>
        /// Same layout as Url, e.g. "FCompanion { ContentType = x, Source = …, Metadata =  }".
        /// Source prints through its own ToString.
        /// </summary>
        protected override Boolean PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder)) {
			    builder.Append(", ");
		    }
		    builder.Append("ContentType = ");
            builder.Append(this.ContentType);
            builder.Append(", Source = ");
            builder.Append(this.Source);
            builder.Append(", Metadata = ");
            builder.Append(this.Metadata);
            return true;
        }

        /// <summary>
        /// Same multiply-and-add scheme over its three fields, seeded with the runtime-type hash.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = base.GetHashCode();
            hash = hash * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.ContentType);
            hash = hash * -1521134295 + EqualityComparer<CompanionSource>.Default.GetHashCode(this.Source);
            hash = hash * -1521134295 + EqualityComparer<Metadata?>.Default.GetHashCode(this.Metadata);
            return hash;
        }

        /// <summary>
        /// base.Equals screens out null and other types first; the remaining fields are then
        /// compared with default equality.
        /// </summary>
        public virtual Boolean Equals(FCompanion? other)
        {
            if (ReferenceEquals(this, other)) {
                return true;
            }
            return base.Equals(other)
                && EqualityComparer<string>.Default.Equals(this.ContentType, other!.ContentType)
                && EqualityComparer<CompanionSource>.Default.Equals(this.Source, other.Source)
                && EqualityComparer<Metadata?>.Default.Equals(this.Metadata, other.Metadata);
        }
        
        /// <summary>
        /// Field-by-field copy for with-expressions; Source and Metadata are assigned, not cloned.
        /// </summary>
        protected FCompanion(FCompanion original) : base(original)
        {
            this.ContentType = original.ContentType;
            this.Source = original.Source;
            this.Metadata = original.Metadata;
        }
        
        /// <summary>
        /// The parameter order must match the QueueItem.FCompanion(...) patterns in the converter.
        /// </summary>
        public void Deconstruct(out string ContentType, out CompanionSource Source, out Metadata? Metadata)
        {
            ContentType = this.ContentType;
            Source = this.Source;
            Metadata = this.Metadata;
        }
    }
}


/// <summary>
/// Serializes QueueItem as a tag (1 = Url, 2 = FCompanion) followed by that variant's fields.
/// </summary>
class FfiConverterTypeQueueItem: FfiConverterRustBuffer<QueueItem> {
    /// <summary>
    /// Single shared converter, typed as the generic base so it can be used wherever a QueueItem
    /// converter is expected.
    /// </summary>
    public static FfiConverterRustBuffer<QueueItem> INSTANCE = new FfiConverterTypeQueueItem();

    /// <summary>
    /// Reads the tag and then builds the variant. C# evaluates constructor arguments left to right,
    /// so the field converters consume the stream in the same order Write produced it.
    /// </summary>
    public override QueueItem Read(BigEndianStream stream)
    {
        var value = stream.ReadInt();
        switch(value) {
            case 1: { 
                return new QueueItem.Url(
                    FfiConverterString.INSTANCE.Read(stream),
                    FfiConverterString.INSTANCE.Read(stream),
                    FfiConverterOptionalTypeMetadata.INSTANCE.Read(stream),
                    FfiConverterOptionalDictionaryStringString.INSTANCE.Read(stream)
                    );
            }
            case 2: { 
                return new QueueItem.FCompanion(
                    FfiConverterString.INSTANCE.Read(stream),
                    FfiConverterTypeCompanionSource.INSTANCE.Read(stream),
                    FfiConverterOptionalTypeMetadata.INSTANCE.Read(stream)
                    );
            }
            // Tags other than 1 or 2 (for example 0 or 3) throw instead of producing a default
            // item.
            default: 
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeQueueItem.Read()", value));
        }
    }

    /// <summary>
    /// Returns 4 for the tag plus each field converter's size. For example, a Url needs 4 +
    /// size(UrlValue) + size(ContentType) + size(optional Metadata) + size(optional headers). This
    /// must stay in step with Write so the buffer matches what is written.
    /// </summary>
    public override int AllocationSize(QueueItem value)
    {
        switch(value) {
            case QueueItem.Url(var UrlValue, var ContentType, var Metadata, var RequestHeaders):
                return 4
                      + FfiConverterString.INSTANCE.AllocationSize(UrlValue)
                      + FfiConverterString.INSTANCE.AllocationSize(ContentType)
                      + FfiConverterOptionalTypeMetadata.INSTANCE.AllocationSize(Metadata)
                      + FfiConverterOptionalDictionaryStringString.INSTANCE.AllocationSize(RequestHeaders)
                      ;
            case QueueItem.FCompanion(var ContentType, var Source, var Metadata):
                return 4
                      + FfiConverterString.INSTANCE.AllocationSize(ContentType)
                      + FfiConverterTypeCompanionSource.INSTANCE.AllocationSize(Source)
                      + FfiConverterOptionalTypeMetadata.INSTANCE.AllocationSize(Metadata)
                      ;
            // A null value or a plain QueueItem base instance matches neither positional pattern
            // and ends here.
            default: 
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeQueueItem.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Writes the tag, then the fields in the order Read expects. In the default case nothing is
    /// written before the throw.
    /// </summary>
    public override void Write(QueueItem value, BigEndianStream stream)
    {
        switch(value) {
            case QueueItem.Url(var UrlValue, var ContentType, var Metadata, var RequestHeaders):
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(UrlValue, stream);
                FfiConverterString.INSTANCE.Write(ContentType, stream);
                FfiConverterOptionalTypeMetadata.INSTANCE.Write(Metadata, stream);
                FfiConverterOptionalDictionaryStringString.INSTANCE.Write(RequestHeaders, stream);
                break;
            case QueueItem.FCompanion(var ContentType, var Source, var Metadata):
                stream.WriteInt(2);
                FfiConverterString.INSTANCE.Write(ContentType, stream);
                FfiConverterTypeCompanionSource.INSTANCE.Write(Source, stream);
                FfiConverterOptionalTypeMetadata.INSTANCE.Write(Metadata, stream);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeQueueItem.Write()", value));
        }

    }
}





/// <summary>
/// Union of queue positions: Front (tag 1), Back (tag 2) or Index with a byte (tag 3).
/// </summary>
public record QueuePosition : IEquatable<QueuePosition>
{
    public override string ToString()
    {
        StringBuilder s = new StringBuilder();
        s.Append("QueuePosition");
        s.Append(" { ");
        if (PrintMembers(s)) {
            s.Append(' ');
        }
        s.Append('}');
        return s.ToString();
    }

    
    /// <summary>
    /// No members at the base level, so a bare QueuePosition prints "QueuePosition { }".
    /// </summary>
    protected virtual Boolean PrintMembers(StringBuilder builder) { 
        return false;
    }

    
    /// <summary>
    /// Type-only hash. Front and Back add nothing to it, so all instances of either one share a
    /// single hash value.
    /// </summary>
    public override int GetHashCode()
    {
        return EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
    }
    
    /// <summary>
    /// Because Front and Back carry no fields, any two Front instances are equal, and a Front never
    /// equals a Back.
    /// </summary>
    public virtual Boolean Equals(QueuePosition? other)
    {
        return ReferenceEquals(this, other) || (other is not null && EqualityContract == other.EqualityContract);
    }

    protected QueuePosition(QueuePosition original)
    {
        
    }
    public QueuePosition()
    {
        
    }

    /// <summary>
    /// Data-less marker for the front of the queue; it prints "Front { }".
    /// </summary>
    public record Front : QueuePosition, IEquatable<Front>
    {
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.Append("Front");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }

        protected override Boolean PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }
        
        /// <summary>
        /// Keeps the type-only hash, which stays consistent with every Front being equal to every
        /// other Front.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = base.GetHashCode();
            return hash;
        }

        /// <summary>
        /// With no fields, the result is just the runtime-type check in the base.
        /// </summary>
        public virtual Boolean Equals(Front? other)
        {
            if (ReferenceEquals(this, other)) {
                return true;
            }
            return base.Equals(other)
                ;
        }
        
        protected Front(Front original) : base(original)
        {
            
        }
        public Front()
        {
            
        }
    }
    /// <summary>
    /// Data-less marker for the back of the queue; it mirrors Front and prints "Back { }".
    /// </summary>
    public record Back : QueuePosition, IEquatable<Back>
    {
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.Append("Back");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }

        protected override Boolean PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }
        
        /// <summary>
        /// Type-only hash, so all Back instances hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = base.GetHashCode();
            return hash;
        }

        public virtual Boolean Equals(Back? other)
        {
            if (ReferenceEquals(this, other)) {
                return true;
            }
            return base.Equals(other)
                ;
        }
        
        protected Back(Back original) : base(original)
        {
            
        }
        public Back()
        {
            
        }
    }
    /// <summary>
    /// Position given as a byte, so only 0 to 255 can be expressed.
    /// </summary>
    public record Index : QueuePosition, IEquatable<Index>
    {
        public byte V1 { get; init; }

        public Index(byte V1)
        {
            this.V1 = V1;
        }

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.Append("Index");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }

        /// <summary>
        /// Index(3) prints "Index { V1 = 3 }".
        /// </summary>
        protected override Boolean PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder)) {
			    builder.Append(", ");
		    }
		    builder.Append("V1 = ");
            builder.Append(this.V1);
            return true;
        }
        
        /// <summary>
        /// Mixes V1 into the type hash, so Index(2) and Index(3) normally hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = base.GetHashCode();
            hash = hash * -1521134295 + EqualityComparer<byte>.Default.GetHashCode(this.V1);
            return hash;
        }

        /// <summary>
        /// Equal when both are Index and their V1 values match. Index(2) equals another Index(2)
        /// but not Index(3).
        /// </summary>
        public virtual Boolean Equals(Index? other)
        {
            if (ReferenceEquals(this, other)) {
                return true;
            }
            return base.Equals(other)
                && EqualityComparer<byte>.Default.Equals(this.V1, other!.V1);
        }
        
        protected Index(Index original) : base(original)
        {
            this.V1 = original.V1;
        }

        
        /// <summary>
        /// Backs the QueuePosition.Index(var V1) pattern in the converter.
        /// </summary>
        public void Deconstruct(out byte V1)
        {
            V1 = this.V1;
        }
    }
}


/// <summary>
/// Serializes QueuePosition as tag 1, 2 or 3. Only tag 3 is followed by a payload.
/// </summary>
class FfiConverterTypeQueuePosition: FfiConverterRustBuffer<QueuePosition> {
    public static FfiConverterRustBuffer<QueuePosition> INSTANCE = new FfiConverterTypeQueuePosition();

    /// <summary>
    /// Front and Back consume only the tag. Index reads one more value through FfiConverterUInt8.
    /// </summary>
    public override QueuePosition Read(BigEndianStream stream)
    {
        var value = stream.ReadInt();
        switch(value) {
            case 1: { 
                return new QueuePosition.Front(
                    );
            }
            case 2: { 
                return new QueuePosition.Back(
                    );
            }
            case 3: { 
                return new QueuePosition.Index(
                    FfiConverterUInt8.INSTANCE.Read(stream)
                    );
            }
            default: 
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeQueuePosition.Read()", value));
        }
    }

    /// <summary>
    /// Front and Back need only the 4-byte tag. Index adds the UInt8 converter's size for V1.
    /// </summary>
    public override int AllocationSize(QueuePosition value)
    {
        switch(value) {
            case QueuePosition.Front: {
                return 4;
            }
            case QueuePosition.Back: {
                return 4;
            }
            case QueuePosition.Index(var V1):
                return 4
                      + FfiConverterUInt8.INSTANCE.AllocationSize(V1)
                      ;
            // Reached for null or a bare QueuePosition base instance.
            default: 
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeQueuePosition.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Mirrors Read: the same tag numbers, and V1 is written after tag 3.
    /// </summary>
    public override void Write(QueuePosition value, BigEndianStream stream)
    {
        switch(value) {
            case QueuePosition.Front: {
                stream.WriteInt(1);
                break;
            }
            case QueuePosition.Back: {
                stream.WriteInt(2);
                break;
            }
            case QueuePosition.Index(var V1):
                stream.WriteInt(3);
                FfiConverterUInt8.INSTANCE.Write(V1, stream);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeQueuePosition.Write()", value));
        }

    }
}






/// <summary>
/// Maps each ReceiverError value to a fixed code from 1 to 14, with no payload after it.
/// </summary>
class FfiConverterTypeReceiverError: FfiConverterRustBuffer<ReceiverError> {
    public static FfiConverterTypeReceiverError INSTANCE = new FfiConverterTypeReceiverError();

    /// <summary>
    /// Read and Write must keep the same value-to-code pairs. Changing a number on only one side
    /// would make a decoded error come back as a different value.
    /// </summary>
    public override ReceiverError Read(BigEndianStream stream)
    {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return ReceiverError.InvalidOpcode;
            case 2: return ReceiverError.ResourceNotFound;
            case 3: return ReceiverError.SeekOutOfRange;
            case 4: return ReceiverError.VolumeOutOfRange;
            case 5: return ReceiverError.RateOutOfRange;
            case 6: return ReceiverError.UnsupportedFormat;
            case 7: return ReceiverError.MalformedBody;
            case 8: return ReceiverError.InvalidState;
            case 9: return ReceiverError.QueuePositionOutOfRange;
            case 10: return ReceiverError.QueueRemovePlayingItem;
            case 11: return ReceiverError.QueueFull;
            case 12: return ReceiverError.InvalidPayloadType;
            case 13: return ReceiverError.Internal;
            case 14: return ReceiverError.Unknown;
            // Code 0, 15 or any other unlisted number throws rather than falling back to Unknown,
            // which has its own code, 14.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeReceiverError.Read()", value));
        }
    }

    /// <summary>
    /// Always 4, even for a value Write would reject.
    /// </summary>
    public override int AllocationSize(ReceiverError value)
    {
        return 4;
    }

    public override void Write(ReceiverError value, BigEndianStream stream)
    {
        switch(value) {
            case ReceiverError.InvalidOpcode:
                stream.WriteInt(1);
                break;
            case ReceiverError.ResourceNotFound:
                stream.WriteInt(2);
                break;
            case ReceiverError.SeekOutOfRange:
                stream.WriteInt(3);
                break;
            case ReceiverError.VolumeOutOfRange:
                stream.WriteInt(4);
                break;
            case ReceiverError.RateOutOfRange:
                stream.WriteInt(5);
                break;
            case ReceiverError.UnsupportedFormat:
                stream.WriteInt(6);
                break;
            case ReceiverError.MalformedBody:
                stream.WriteInt(7);
                break;
            case ReceiverError.InvalidState:
                stream.WriteInt(8);
                break;
            case ReceiverError.QueuePositionOutOfRange:
                stream.WriteInt(9);
                break;
            case ReceiverError.QueueRemovePlayingItem:
                stream.WriteInt(10);
                break;
            case ReceiverError.QueueFull:
                stream.WriteInt(11);
                break;
            case ReceiverError.InvalidPayloadType:
                stream.WriteInt(12);
                break;
            case ReceiverError.Internal:
                stream.WriteInt(13);
                break;
            case ReceiverError.Unknown:
                stream.WriteInt(14);
                break;
            // Any value not listed above throws before anything is written.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeReceiverError.Write()", value));
        }
    }
}
