/*
 * Models an IP address as a base record with two nested immutable record variants, V4 holding four
 * bytes and V6 holding sixteen bytes plus a uint scope id, and converts them to and from a stream.
 * FfiConverterTypeIpAddr writes an int tag (1 for V4, 2 for V6) and then the variant's fields in
 * declaration order. It reads them back purely by position in that same order, and sizes the
 * output as the tag plus each field. Equality, hashing and printing are written out per record:
 * the base contributes only the runtime type, and each variant adds its own fields after it. A
 * value that is neither variant, including a bare IpAddr or null, makes the converter throw
 * InternalException.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Text;

namespace FCast.SenderSDK {
#pragma warning disable 8625
#nullable enable


/// <summary>
/// Base of the two variants. It holds no data, so base-level comparison sees only the runtime type.
/// It is not abstract and has a public constructor, so it can be created directly, but the
/// converter rejects such a value.
/// </summary>
public record IpAddr {
    /// <summary>
    /// Names the concrete record type for equality. Each variant overrides it, so Equals here
    /// already finds a V4 and a V6 unequal before any field is compared.
    /// </summary>
    protected virtual System.Type EqualityContract {
        get {
            return typeof(IpAddr);
        }
    }

/// <summary>
/// Yields "IpAddr { }" because PrintMembers returns false, so no space is added before the closing
/// brace.
/// </summary>
public override string ToString() 
{
    StringBuilder stringBuilder = new StringBuilder();
    stringBuilder.Append ( "IpAddr" );
    stringBuilder.Append ( " { " );
    if (PrintMembers(stringBuilder)) 
    {
        stringBuilder.Append(' ');
    }
    stringBuilder.Append('}');
    return stringBuilder.ToString();
}
/// <summary>
/// Returns false to report that the base printed nothing. Variants check this result to decide
/// whether a comma must come before their first member.
/// </summary>
protected virtual  bool PrintMembers(System.Text.StringBuilder builder) 
{
    return false;
}
/// <summary>
/// Hashes only the EqualityContract, which gives each variant a type-specific starting value to mix
/// its fields into.
/// </summary>
public override int GetHashCode() {
    return EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract);
}
/// <summary>
/// True for the same reference; otherwise true only when other is non-null and has the identical
/// record type. Variant overloads call this first, so it serves as their null and type check.
/// </summary>
public virtual bool Equals(IpAddr? other) {
    return ((object)this == (object?)other) || ((object?)other != null && this.EqualityContract == other.EqualityContract);
}
/// <summary>
/// Copy constructor used when a with-expression clones the record; the base has no state to copy.
/// </summary>
protected IpAddr(IpAddr original) {
    
}

    public IpAddr() {
    }
/// <summary>
/// Four-byte variant. Its init-only properties let a value be set only through construction, an
/// object initializer or a with-expression.
/// </summary>
public record V4 : IpAddr, System.IEquatable<V4> {
    /// <summary>
    /// Readonly backing fields; the init accessors can still assign them, but only while the object
    /// is being initialized.
    /// </summary>
    readonly byte @o1;
    readonly byte @o2;
    readonly byte @o3;
    readonly byte @o4;
    
    /// <summary>
    /// Stores the bytes in argument order; the converter treats O1 as the first byte written and
    /// read.
    /// </summary>
    public V4(byte @O1, byte @O2, byte @O3, byte @O4) {
        this.@o1 = @O1;
        this.@o2 = @O2;
        this.@o3 = @O3;
        this.@o4 = @O4;
    }
    protected override System.Type EqualityContract {
        get {
            return typeof(V4);
        }
    }

    public byte @O1 { 
        get {
            return this.@o1;
        }
        init {
            this.@o1 = value;
        }
    }

    public byte @O2 { 
        get {
            return this.@o2;
        }
        init {
            this.@o2 = value;
        }
    }

    public byte @O3 { 
        get {
            return this.@o3;
        }
        init {
            this.@o3 = value;
        }
    }

    public byte @O4 { 
        get {
            return this.@o4;
        }
        init {
            this.@o4 = value;
        }
    }

    /// <summary>
    /// Example: new V4(192, 168, 0, 1) prints as "V4 { O1 = 192, O2 = 168, O3 = 0, O4 = 1 }". The
    /// space before the brace appears because PrintMembers returns true.
    /// </summary>
    public override string ToString() 
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append ( "V4" );
        stringBuilder.Append ( " { " );
        if (PrintMembers(stringBuilder)) 
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }
    /// <summary>
    /// The base prints nothing and returns false, so no comma comes before O1. Each byte is written
    /// in decimal.
    /// </summary>
    protected override  bool PrintMembers(System.Text.StringBuilder builder) 
    {
        if (base.PrintMembers(builder)) 
        {
            builder.Append(", ");
        }
        builder.Append("O1 = ");
        builder.Append(((System.Object?)(this.@o1))?.ToString() ?? "");
        builder.Append(", O2 = ");
        builder.Append(((System.Object?)(this.@o2))?.ToString() ?? "");
        builder.Append(", O3 = ");
        builder.Append(((System.Object?)(this.@o3))?.ToString() ?? "");
        builder.Append(", O4 = ");
        builder.Append(((System.Object?)(this.@o4))?.ToString() ?? "");
        return true;
    }
    /// <summary>
    /// Starts from the type-based base hash h and, for each byte in order, multiplies the running
    /// value by -1521134295 (k) and adds the byte's hash, which is its value. Order matters: V4(0,
    /// 0, 0, 1) gives h*k^4 + 1, while V4(1, 0, 0, 0) gives (h*k + 1)*k^3. Overflow wraps unless
    /// the build enables checked arithmetic.
    /// </summary>
    public override int GetHashCode() {
        return (((((base.GetHashCode() * -1521134295 + EqualityComparer<byte>.Default.GetHashCode(this.@o1)) * -1521134295 + EqualityComparer<byte>.Default.GetHashCode(this.@o2)) * -1521134295 + EqualityComparer<byte>.Default.GetHashCode(this.@o3)) * -1521134295 + EqualityComparer<byte>.Default.GetHashCode(this.@o4)));
    }
    /// <summary>
    /// The base call returns false for null or a different record type, so other is known to be
    /// non-null when the bytes are compared. Comparison stops at the first differing byte.
    /// </summary>
    public virtual bool Equals(V4? other) {
        return ((object)this == (object?)other) || (base.Equals((IpAddr?)other) && EqualityComparer<byte>.Default.Equals(this.@o1, other!.@o1) && EqualityComparer<byte>.Default.Equals(this.@o2, other.@o2) && EqualityComparer<byte>.Default.Equals(this.@o3, other.@o3) && EqualityComparer<byte>.Default.Equals(this.@o4, other.@o4));
    }
    /// <summary>
    /// Copies all four bytes; a with-expression clones through this before applying its init
    /// setters.
    /// </summary>
    protected V4(V4 original): base(original) {
        this.@o1 = original.@o1;
        this.@o2 = original.@o2;
        this.@o3 = original.@o3;
        this.@o4 = original.@o4;
    }
    /// <summary>
    /// Supports positional patterns and tuple deconstruction, yielding the bytes in O1 to O4 order.
    /// </summary>
    public void Deconstruct(out byte @O1, out byte @O2, out byte @O3, out byte @O4) {
        @O1 = this.@O1;
        @O2 = this.@O2;
        @O3 = this.@O3;
        @O4 = this.@O4;
    }
}
/// <summary>
/// Sixteen-byte variant with an added uint ScopeId. The scope id takes part in equality, hashing,
/// printing and conversion like the bytes do, so equal bytes with different scope ids give distinct
/// values.
/// </summary>
public record V6 : IpAddr, System.IEquatable<V6> {
    readonly byte @o1;
    readonly byte @o2;
    readonly byte @o3;
    readonly byte @o4;
    readonly byte @o5;
    readonly byte @o6;
    readonly byte @o7;
    readonly byte @o8;
    readonly byte @o9;
    readonly byte @o10;
    readonly byte @o11;
    readonly byte @o12;
    readonly byte @o13;
    readonly byte @o14;
    readonly byte @o15;
    readonly byte @o16;
    /// <summary>
    /// Always handled last: in the constructor, printing, hashing, equality, copying,
    /// deconstruction and the converter's read and write.
    /// </summary>
    readonly uint @scopeId;
    
    /// <summary>
    /// Takes the sixteen bytes in O1 to O16 order, followed by the scope id; the converter's Read
    /// supplies them in exactly that order.
    /// </summary>
    public V6(byte @O1, byte @O2, byte @O3, byte @O4, byte @O5, byte @O6, byte @O7, byte @O8, byte @O9, byte @O10, byte @O11, byte @O12, byte @O13, byte @O14, byte @O15, byte @O16, uint @ScopeId) {
        this.@o1 = @O1;
        this.@o2 = @O2;
        this.@o3 = @O3;
        this.@o4 = @O4;
        this.@o5 = @O5;
        this.@o6 = @O6;
        this.@o7 = @O7;
        this.@o8 = @O8;
        this.@o9 = @O9;
        this.@o10 = @O10;
        this.@o11 = @O11;
        this.@o12 = @O12;
        this.@o13 = @O13;
        this.@o14 = @O14;
        this.@o15 = @O15;
        this.@o16 = @O16;
        this.@scopeId = @ScopeId;
    }
    protected override System.Type EqualityContract {
        get {
            return typeof(V6);
        }
    }

    public byte @O1 { 
        get {
            return this.@o1;
        }
        init {
            this.@o1 = value;
        }
    }

    public byte @O2 { 
        get {
            return this.@o2;
        }
        init {
            this.@o2 = value;
        }
    }

    public byte @O3 { 
        get {
            return this.@o3;
        }
        init {
            this.@o3 = value;
        }
    }

    public byte @O4 { 
        get {
            return this.@o4;
        }
        init {
            this.@o4 = value;
        }
    }

    public byte @O5 { 
        get {
            return this.@o5;
        }
        init {
            this.@o5 = value;
        }
    }

    public byte @O6 { 
        get {
            return this.@o6;
        }
        init {
            this.@o6 = value;
        }
    }

    public byte @O7 { 
        get {
            return this.@o7;
        }
        init {
            this.@o7 = value;
        }
    }

    public byte @O8 { 
        get {
            return this.@o8;
        }
        init {
            this.@o8 = value;
        }
    }

    public byte @O9 { 
        get {
            return this.@o9;
        }
        init {
            this.@o9 = value;
        }
    }

    public byte @O10 { 
        get {
            return this.@o10;
        }
        init {
            this.@o10 = value;
        }
    }

    public byte @O11 { 
        get {
            return this.@o11;
        }
        init {
            this.@o11 = value;
        }
    }

    public byte @O12 { 
        get {
            return this.@o12;
        }
        init {
            this.@o12 = value;
        }
    }

    public byte @O13 { 
        get {
            return this.@o13;
        }
        init {
            this.@o13 = value;
        }
    }

    public byte @O14 { 
        get {
            return this.@o14;
        }
        init {
            this.@o14 = value;
        }
    }

    public byte @O15 { 
        get {
            return this.@o15;
        }
        init {
            this.@o15 = value;
        }
    }

    public byte @O16 { 
        get {
            return this.@o16;
        }
        init {
            this.@o16 = value;
        }
    }

    public uint @ScopeId { 
        get {
            return this.@scopeId;
        }
        init {
            this.@scopeId = value;
        }
    }

    /// <summary>
    /// Prints all seventeen members, for example "V6 { O1 = 0, ..., O16 = 1, ScopeId = 0 }".
    /// </summary>
    public override string ToString() 
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append ( "V6" );
        stringBuilder.Append ( " { " );
        if (PrintMembers(stringBuilder)) 
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }
    /// <summary>
    /// Same layout as V4's, with ScopeId printed last as an unsigned decimal.
    /// </summary>
    protected override  bool PrintMembers(System.Text.StringBuilder builder) 
    {
        if (base.PrintMembers(builder)) 
        {
            builder.Append(", ");
        }
        builder.Append("O1 = ");
        builder.Append(((System.Object?)(this.@o1))?.ToString() ?? "");
        builder.Append(", O2 = ");
        builder.Append(((System.Object?)(this.@o2))?.ToString() ?? "");
        builder.Append(", O3 = ");
        builder.Append(((System.Object?)(this.@o3))?.ToString() ?? "");
        builder.Append(", O4 = ");
        builder.Append(((System.Object?)(this.@o4))?.ToString() ?? "");
        builder.Append(", O5 = ");
        builder.Append(((System.Object?)(this.@o5))?.ToString() ?? "");
        builder.Append(", O6 = ");
        builder.Append(((System.Object?)(this.@o6))?.ToString() ?? "");
        builder.Append(", O7 = ");
        builder.Append(((System.Object?)(this.@o7))?.ToString() ?? "");
        builder.Append(", O8 = ");
        builder.Append(((System.Object?)(this.@o8))?.ToString() ?? "");
        builder.Append(", O9 = ");
        builder.Append(((System.Object?)(this.@o9))?.ToString() ?? "");
        builder.Append(", O10 = ");
        builder.Append(((System.Object?)(this.@o10))?.ToString() ?? "");
        builder.Append(", O11 = ");
        builder.Append(((System.Object?)(this.@o11))?.ToString() ?? "");
        builder.Append(", O12 = ");
        builder.Append(((System.Object?)(this.@o12))?.ToString() ?? "");
        builder.Append(", O13 = ");
        builder.Append(((System.Object?)(this.@o13))?.ToString() ?? "");
        builder.Append(", O14 = ");
        builder.Append(((System.Object?)(this.@o14))?.ToString() ?? "");
        builder.Append(", O15 = ");
        builder.Append(((System.Object?)(this.@o15))?.ToString() ?? "");
        builder.Append(", O16 = ");
        builder.Append(((System.Object?)(this.@o16))?.ToString() ?? "");
        builder.Append(", ScopeId = ");
        builder.Append(((System.Object?)(this.@scopeId))?.ToString() ?? "");
        return true;
    }
    /// <summary>
    /// The same multiply-and-add fold as V4's, over seventeen values, with the scope id's hash
    /// mixed in last.
    /// </summary>
    public override int GetHashCode() {
        return ((((((((((((((((((base.GetHashCode() * -1521134295 + EqualityComparer<byte>.Default.GetHashCode(this.@o1)) * -1521134295 + EqualityComparer<byte>.Default.GetHashCode(this.@o2)) * -1521134295 + EqualityComparer<byte>.Default.GetHashCode(this.@o3)) * -1521134295 + EqualityComparer<byte>.Default.GetHashCode(this.@o4)) * -1521134295 + EqualityComparer<byte>.Default.GetHashCode(this.@o5)) * -1521134295 + EqualityComparer<byte>.Default.GetHashCode(this.@o6)) * -1521134295 + EqualityComparer<byte>.Default.GetHashCode(this.@o7)) * -1521134295 + EqualityComparer<byte>.Default.GetHashCode(this.@o8)) * -1521134295 + EqualityComparer<byte>.Default.GetHashCode(this.@o9)) * -1521134295 + EqualityComparer<byte>.Default.GetHashCode(this.@o10)) * -1521134295 + EqualityComparer<byte>.Default.GetHashCode(this.@o11)) * -1521134295 + EqualityComparer<byte>.Default.GetHashCode(this.@o12)) * -1521134295 + EqualityComparer<byte>.Default.GetHashCode(this.@o13)) * -1521134295 + EqualityComparer<byte>.Default.GetHashCode(this.@o14)) * -1521134295 + EqualityComparer<byte>.Default.GetHashCode(this.@o15)) * -1521134295 + EqualityComparer<byte>.Default.GetHashCode(this.@o16)) * -1521134295 + EqualityComparer<uint>.Default.GetHashCode(this.@scopeId)));
    }
    /// <summary>
    /// Short-circuits on the first mismatch. Null and V4 arguments are rejected by the base call
    /// and never reach the byte comparisons.
    /// </summary>
    public virtual bool Equals(V6? other) {
        return ((object)this == (object?)other) || (base.Equals((IpAddr?)other) && EqualityComparer<byte>.Default.Equals(this.@o1, other!.@o1) && EqualityComparer<byte>.Default.Equals(this.@o2, other.@o2) && EqualityComparer<byte>.Default.Equals(this.@o3, other.@o3) && EqualityComparer<byte>.Default.Equals(this.@o4, other.@o4) && EqualityComparer<byte>.Default.Equals(this.@o5, other.@o5) && EqualityComparer<byte>.Default.Equals(this.@o6, other.@o6) && EqualityComparer<byte>.Default.Equals(this.@o7, other.@o7) && EqualityComparer<byte>.Default.Equals(this.@o8, other.@o8) && EqualityComparer<byte>.Default.Equals(this.@o9, other.@o9) && EqualityComparer<byte>.Default.Equals(this.@o10, other.@o10) && EqualityComparer<byte>.Default.Equals(this.@o11, other.@o11) && EqualityComparer<byte>.Default.Equals(this.@o12, other.@o12) && EqualityComparer<byte>.Default.Equals(this.@o13, other.@o13) && EqualityComparer<byte>.Default.Equals(this.@o14, other.@o14) && EqualityComparer<byte>.Default.Equals(this.@o15, other.@o15) && EqualityComparer<byte>.Default.Equals(this.@o16, other.@o16) && EqualityComparer<uint>.Default.Equals(this.@scopeId, other.@scopeId));
    }
    /// <summary>
    /// Copies all sixteen bytes and the scope id when a with-expression clones the record.
    /// </summary>
    protected V6(V6 original): base(original) {
        this.@o1 = original.@o1;
        this.@o2 = original.@o2;
        this.@o3 = original.@o3;
        this.@o4 = original.@o4;
        this.@o5 = original.@o5;
        this.@o6 = original.@o6;
        this.@o7 = original.@o7;
        this.@o8 = original.@o8;
        this.@o9 = original.@o9;
        this.@o10 = original.@o10;
        this.@o11 = original.@o11;
        this.@o12 = original.@o12;
        this.@o13 = original.@o13;
        this.@o14 = original.@o14;
        this.@o15 = original.@o15;
        this.@o16 = original.@o16;
        this.@scopeId = original.@scopeId;
    }
    /// <summary>
    /// Has seventeen outputs, so a positional pattern on V6 must list every byte and the scope id.
    /// </summary>
    public void Deconstruct(out byte @O1, out byte @O2, out byte @O3, out byte @O4, out byte @O5, out byte @O6, out byte @O7, out byte @O8, out byte @O9, out byte @O10, out byte @O11, out byte @O12, out byte @O13, out byte @O14, out byte @O15, out byte @O16, out uint @ScopeId) {
        @O1 = this.@O1;
        @O2 = this.@O2;
        @O3 = this.@O3;
        @O4 = this.@O4;
        @O5 = this.@O5;
        @O6 = this.@O6;
        @O7 = this.@O7;
        @O8 = this.@O8;
        @O9 = this.@O9;
        @O10 = this.@O10;
        @O11 = this.@O11;
        @O12 = this.@O12;
        @O13 = this.@O13;
        @O14 = this.@O14;
        @O15 = this.@O15;
        @O16 = this.@O16;
        @ScopeId = this.@ScopeId;
    }
}
}
/// <summary>
/// Read, Write and AllocationSize must agree on the tag numbers and the field order, because Read
/// recovers fields purely by position after the tag.
/// </summary>
class FfiConverterTypeIpAddr: FfiConverterRustBuffer<IpAddr> {
    /// <summary>
    /// One shared instance; the converter keeps no state between calls.
    /// </summary>
    public static FfiConverterRustBuffer<IpAddr> INSTANCE = new FfiConverterTypeIpAddr();

    /// <summary>
    /// Reads the int tag first, then the variant's fields. C# evaluates constructor arguments left
    /// to right, so successive Read calls fill O1, O2 and so on in stream order. Example: tag 1
    /// followed by bytes 10, 0, 0, 1 yields V4(10, 0, 0, 1).
    /// </summary>
    public override IpAddr Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1:
                return new IpAddr.V4(
                    FfiConverterUInt8.INSTANCE.Read(stream),
                    FfiConverterUInt8.INSTANCE.Read(stream),
                    FfiConverterUInt8.INSTANCE.Read(stream),
                    FfiConverterUInt8.INSTANCE.Read(stream)
                );
            // Tag 2 consumes sixteen bytes, then a uint32 scope id.
            case 2:
                return new IpAddr.V6(
                    FfiConverterUInt8.INSTANCE.Read(stream),
                    FfiConverterUInt8.INSTANCE.Read(stream),
                    FfiConverterUInt8.INSTANCE.Read(stream),
                    FfiConverterUInt8.INSTANCE.Read(stream),
                    FfiConverterUInt8.INSTANCE.Read(stream),
                    FfiConverterUInt8.INSTANCE.Read(stream),
                    FfiConverterUInt8.INSTANCE.Read(stream),
                    FfiConverterUInt8.INSTANCE.Read(stream),
                    FfiConverterUInt8.INSTANCE.Read(stream),
                    FfiConverterUInt8.INSTANCE.Read(stream),
                    FfiConverterUInt8.INSTANCE.Read(stream),
                    FfiConverterUInt8.INSTANCE.Read(stream),
                    FfiConverterUInt8.INSTANCE.Read(stream),
                    FfiConverterUInt8.INSTANCE.Read(stream),
                    FfiConverterUInt8.INSTANCE.Read(stream),
                    FfiConverterUInt8.INSTANCE.Read(stream),
                    FfiConverterUInt32.INSTANCE.Read(stream)
                );
            // Any other tag, such as 0 or 3, throws InternalException with the tag in the message;
            // only the tag has been consumed at that point.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeIpAddr.Read()", value));
        }
    }

    /// <summary>
    /// Returns the size Write will produce: 4 for the int tag plus whatever each field converter
    /// reports for its value.
    /// </summary>
    public override int AllocationSize(IpAddr value) {
        switch (value) {
            case IpAddr.V4 variant_value:
                return 4
                    + FfiConverterUInt8.INSTANCE.AllocationSize(variant_value.@O1)
                    + FfiConverterUInt8.INSTANCE.AllocationSize(variant_value.@O2)
                    + FfiConverterUInt8.INSTANCE.AllocationSize(variant_value.@O3)
                    + FfiConverterUInt8.INSTANCE.AllocationSize(variant_value.@O4);
            case IpAddr.V6 variant_value:
                return 4
                    + FfiConverterUInt8.INSTANCE.AllocationSize(variant_value.@O1)
                    + FfiConverterUInt8.INSTANCE.AllocationSize(variant_value.@O2)
                    + FfiConverterUInt8.INSTANCE.AllocationSize(variant_value.@O3)
                    + FfiConverterUInt8.INSTANCE.AllocationSize(variant_value.@O4)
                    + FfiConverterUInt8.INSTANCE.AllocationSize(variant_value.@O5)
                    + FfiConverterUInt8.INSTANCE.AllocationSize(variant_value.@O6)
                    + FfiConverterUInt8.INSTANCE.AllocationSize(variant_value.@O7)
                    + FfiConverterUInt8.INSTANCE.AllocationSize(variant_value.@O8)
                    + FfiConverterUInt8.INSTANCE.AllocationSize(variant_value.@O9)
                    + FfiConverterUInt8.INSTANCE.AllocationSize(variant_value.@O10)
                    + FfiConverterUInt8.INSTANCE.AllocationSize(variant_value.@O11)
                    + FfiConverterUInt8.INSTANCE.AllocationSize(variant_value.@O12)
                    + FfiConverterUInt8.INSTANCE.AllocationSize(variant_value.@O13)
                    + FfiConverterUInt8.INSTANCE.AllocationSize(variant_value.@O14)
                    + FfiConverterUInt8.INSTANCE.AllocationSize(variant_value.@O15)
                    + FfiConverterUInt8.INSTANCE.AllocationSize(variant_value.@O16)
                    + FfiConverterUInt32.INSTANCE.AllocationSize(variant_value.@ScopeId);
        }
        // Reached for null, because type patterns never match null, or for a bare IpAddr that is
        // neither variant.
        throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeIpAddr.AllocationSize()", value));
    }

    /// <summary>
    /// Emits the tag, then the fields in the order Read consumes them.
    /// </summary>
    public override void Write(IpAddr value, BigEndianStream stream) {
        switch (value) {
            case IpAddr.V4 variant_value:
                // Tag 1 marks V4 and must match case 1 in Read.
                stream.WriteInt(1);
                FfiConverterUInt8.INSTANCE.Write(variant_value.@O1, stream);
                FfiConverterUInt8.INSTANCE.Write(variant_value.@O2, stream);
                FfiConverterUInt8.INSTANCE.Write(variant_value.@O3, stream);
                FfiConverterUInt8.INSTANCE.Write(variant_value.@O4, stream);
                return;
            case IpAddr.V6 variant_value:
                // Tag 2 marks V6; ScopeId goes last, after O16.
                stream.WriteInt(2);
                FfiConverterUInt8.INSTANCE.Write(variant_value.@O1, stream);
                FfiConverterUInt8.INSTANCE.Write(variant_value.@O2, stream);
                FfiConverterUInt8.INSTANCE.Write(variant_value.@O3, stream);
                FfiConverterUInt8.INSTANCE.Write(variant_value.@O4, stream);
                FfiConverterUInt8.INSTANCE.Write(variant_value.@O5, stream);
                FfiConverterUInt8.INSTANCE.Write(variant_value.@O6, stream);
                FfiConverterUInt8.INSTANCE.Write(variant_value.@O7, stream);
                FfiConverterUInt8.INSTANCE.Write(variant_value.@O8, stream);
                FfiConverterUInt8.INSTANCE.Write(variant_value.@O9, stream);
                FfiConverterUInt8.INSTANCE.Write(variant_value.@O10, stream);
                FfiConverterUInt8.INSTANCE.Write(variant_value.@O11, stream);
                FfiConverterUInt8.INSTANCE.Write(variant_value.@O12, stream);
                FfiConverterUInt8.INSTANCE.Write(variant_value.@O13, stream);
                FfiConverterUInt8.INSTANCE.Write(variant_value.@O14, stream);
                FfiConverterUInt8.INSTANCE.Write(variant_value.@O15, stream);
                FfiConverterUInt8.INSTANCE.Write(variant_value.@O16, stream);
                FfiConverterUInt32.INSTANCE.Write(variant_value.@ScopeId, stream);
                return;
        }
        // The same fallthrough as in AllocationSize: for null or a bare IpAddr nothing is written
        // before the throw.
        throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeIpAddr.Write()", value));
    }
}
#pragma warning restore 8625
#nullable disable
}
