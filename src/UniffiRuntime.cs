#nullable enable

using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace FCast.SenderSDK {

/// <summary>
/// A buffer owned by the native side. Every buffer that crosses the boundary is allocated and freed
/// there; a buffer passed as an argument is consumed by the callee.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct RustBuffer {
    public ulong capacity;
    public ulong len;
    public IntPtr data;

    public static RustBuffer Alloc(int size) {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            return _UniFFILib.ffi_fcast_sender_sdk_rustbuffer_alloc(Convert.ToUInt64(size), ref status);
        });
    }

    public static void Free(RustBuffer buffer) {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            _UniFFILib.ffi_fcast_sender_sdk_rustbuffer_free(buffer, ref status);
        });
    }

    /// <summary>
    /// Reads the len bytes that the buffer holds.
    /// </summary>
    public unsafe BigEndianStream AsStream() {
        return new BigEndianStream(new UnmanagedMemoryStream((byte*)data.ToPointer(), Convert.ToInt64(len)));
    }

    /// <summary>
    /// Writes into the whole capacity; the native side sets len when it allocates the buffer.
    /// </summary>
    public unsafe BigEndianStream AsWriteableStream() {
        return new BigEndianStream(new UnmanagedMemoryStream((byte*)data.ToPointer(), 0, Convert.ToInt64(capacity), FileAccess.Write));
    }
}

/// <summary>
/// Bytes owned by C#, lent to the native side for the length of one call.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct ForeignBytes {
    public int len;
    public IntPtr data;
}

/// <summary>
/// code is 0 for success, 1 for an error whose encoded value is in error_buf, and 2 for an
/// unexpected error whose UTF-8 message is in error_buf.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct UniffiRustCallStatus {
    public sbyte code;
    public RustBuffer error_buf;
}

/// <summary>
/// Reads and writes the big-endian values that make up an encoded buffer.
/// </summary>
internal class BigEndianStream {
    Stream stream;

    public BigEndianStream(Stream stream) {
        this.stream = stream;
    }

    public byte ReadByte() {
        var value = stream.ReadByte();
        if (value < 0) {
            throw new InternalException("unexpected end of buffer");
        }
        return (byte)value;
    }

    public sbyte ReadSByte() => (sbyte)ReadByte();
    public ushort ReadUShort() => (ushort)((ReadByte() << 8) | ReadByte());
    public uint ReadUInt() => ((uint)ReadUShort() << 16) | ReadUShort();
    public int ReadInt() => (int)ReadUInt();
    public ulong ReadULong() => ((ulong)ReadUInt() << 32) | ReadUInt();
    public float ReadFloat() => BitConverter.Int32BitsToSingle(ReadInt());
    public double ReadDouble() => BitConverter.Int64BitsToDouble((long)ReadULong());

    public byte[] ReadBytes(int length) {
        var bytes = new byte[length];
        stream.ReadExactly(bytes, 0, length);
        return bytes;
    }

    public void WriteByte(byte value) => stream.WriteByte(value);
    public void WriteSByte(sbyte value) => WriteByte((byte)value);

    public void WriteUShort(ushort value) {
        WriteByte((byte)(value >> 8));
        WriteByte((byte)value);
    }

    public void WriteUInt(uint value) {
        WriteUShort((ushort)(value >> 16));
        WriteUShort((ushort)value);
    }

    public void WriteInt(int value) => WriteUInt((uint)value);

    public void WriteULong(ulong value) {
        WriteUInt((uint)(value >> 32));
        WriteUInt((uint)value);
    }

    public void WriteFloat(float value) => WriteInt(BitConverter.SingleToInt32Bits(value));
    public void WriteDouble(double value) => WriteULong((ulong)BitConverter.DoubleToInt64Bits(value));
    public void WriteBytes(byte[] value) => stream.Write(value, 0, value.Length);
}

/// <summary>
/// Moves a C# value across the boundary: Lift and Lower at the top level, Read, Write and
/// AllocationSize inside an encoded buffer.
/// </summary>
internal abstract class FfiConverter<CsType, FfiType> {
    public abstract CsType Lift(FfiType value);
    public abstract FfiType Lower(CsType value);
    public abstract CsType Read(BigEndianStream stream);
    public abstract int AllocationSize(CsType value);
    public abstract void Write(CsType value, BigEndianStream stream);
}

/// <summary>
/// For values that travel as an encoded buffer: Lift reads the buffer and frees it, Lower allocates
/// a buffer of AllocationSize bytes and writes the value into it.
/// </summary>
internal abstract class FfiConverterRustBuffer<CsType> : FfiConverter<CsType, RustBuffer> {
    public override CsType Lift(RustBuffer value) {
        try {
            var stream = value.AsStream();
            var result = Read(stream);
            return result;
        } finally {
            RustBuffer.Free(value);
        }
    }

    public override RustBuffer Lower(CsType value) {
        var buffer = RustBuffer.Alloc(AllocationSize(value));
        try {
            Write(value, buffer.AsWriteableStream());
            return buffer;
        } catch {
            RustBuffer.Free(buffer);
            throw;
        }
    }
}

internal class FfiConverterUInt8 : FfiConverter<byte, byte> {
    public static FfiConverterUInt8 INSTANCE = new FfiConverterUInt8();
    public override byte Lift(byte value) => value;
    public override byte Lower(byte value) => value;
    public override byte Read(BigEndianStream stream) => stream.ReadByte();
    public override int AllocationSize(byte value) => 1;
    public override void Write(byte value, BigEndianStream stream) => stream.WriteByte(value);
}

internal class FfiConverterUInt16 : FfiConverter<ushort, ushort> {
    public static FfiConverterUInt16 INSTANCE = new FfiConverterUInt16();
    public override ushort Lift(ushort value) => value;
    public override ushort Lower(ushort value) => value;
    public override ushort Read(BigEndianStream stream) => stream.ReadUShort();
    public override int AllocationSize(ushort value) => 2;
    public override void Write(ushort value, BigEndianStream stream) => stream.WriteUShort(value);
}

internal class FfiConverterUInt32 : FfiConverter<uint, uint> {
    public static FfiConverterUInt32 INSTANCE = new FfiConverterUInt32();
    public override uint Lift(uint value) => value;
    public override uint Lower(uint value) => value;
    public override uint Read(BigEndianStream stream) => stream.ReadUInt();
    public override int AllocationSize(uint value) => 4;
    public override void Write(uint value, BigEndianStream stream) => stream.WriteUInt(value);
}

internal class FfiConverterUInt64 : FfiConverter<ulong, ulong> {
    public static FfiConverterUInt64 INSTANCE = new FfiConverterUInt64();
    public override ulong Lift(ulong value) => value;
    public override ulong Lower(ulong value) => value;
    public override ulong Read(BigEndianStream stream) => stream.ReadULong();
    public override int AllocationSize(ulong value) => 8;
    public override void Write(ulong value, BigEndianStream stream) => stream.WriteULong(value);
}

internal class FfiConverterFloat : FfiConverter<float, float> {
    public static FfiConverterFloat INSTANCE = new FfiConverterFloat();
    public override float Lift(float value) => value;
    public override float Lower(float value) => value;
    public override float Read(BigEndianStream stream) => stream.ReadFloat();
    public override int AllocationSize(float value) => 4;
    public override void Write(float value, BigEndianStream stream) => stream.WriteFloat(value);
}

internal class FfiConverterDouble : FfiConverter<double, double> {
    public static FfiConverterDouble INSTANCE = new FfiConverterDouble();
    public override double Lift(double value) => value;
    public override double Lower(double value) => value;
    public override double Read(BigEndianStream stream) => stream.ReadDouble();
    public override int AllocationSize(double value) => 8;
    public override void Write(double value, BigEndianStream stream) => stream.WriteDouble(value);
}

/// <summary>
/// A bool is an sbyte at the top level and one byte inside a buffer; any nonzero value is true.
/// </summary>
internal class FfiConverterBoolean : FfiConverter<bool, sbyte> {
    public static FfiConverterBoolean INSTANCE = new FfiConverterBoolean();
    public override bool Lift(sbyte value) => value != 0;
    public override sbyte Lower(bool value) => value ? (sbyte)1 : (sbyte)0;
    public override bool Read(BigEndianStream stream) => Lift(stream.ReadSByte());
    public override int AllocationSize(bool value) => 1;
    public override void Write(bool value, BigEndianStream stream) => stream.WriteSByte(Lower(value));
}

/// <summary>
/// Turns the encoded error of a status 1 into the exception it describes.
/// </summary>
internal interface CallStatusErrorHandler<E> where E : Exception {
    E Lift(RustBuffer error_buf);
}

/// <summary>
/// For calls that declare no error type: a status 1 from them is a contract violation.
/// </summary>
internal class NullCallStatusErrorHandler : CallStatusErrorHandler<UniffiException> {
    public static NullCallStatusErrorHandler INSTANCE = new NullCallStatusErrorHandler();

    public UniffiException Lift(RustBuffer error_buf) {
        RustBuffer.Free(error_buf);
        return new InternalException("error returned by a function that declares none");
    }
}

internal delegate void RustCallAction(ref UniffiRustCallStatus status);
internal delegate U RustCallFunc<out U>(ref UniffiRustCallStatus status);

internal static class _UniffiHelpers {
    public static U RustCallWithError<U, E>(CallStatusErrorHandler<E> errorHandler, RustCallFunc<U> callback)
        where E : UniffiException
    {
        var status = new UniffiRustCallStatus();
        var returnValue = callback(ref status);
        switch (status.code) {
            case 0:
                return returnValue;
            case 1:
                throw errorHandler.Lift(status.error_buf);
            case 2:
                throw new PanicException(FfiConverterString.INSTANCE.Lift(status.error_buf));
            default:
                throw new InternalException($"Unknown RustCall status code: {status.code}");
        }
    }

    public static void RustCallWithError<E>(CallStatusErrorHandler<E> errorHandler, RustCallAction callback)
        where E : UniffiException
    {
        RustCallWithError(errorHandler, (ref UniffiRustCallStatus status) => {
            callback(ref status);
            return 0;
        });
    }

    public static U RustCall<U>(RustCallFunc<U> callback) {
        return RustCallWithError(NullCallStatusErrorHandler.INSTANCE, callback);
    }

    public static void RustCall(RustCallAction callback) {
        RustCallWithError(NullCallStatusErrorHandler.INSTANCE, callback);
    }
}

/// <summary>
/// Hands C# objects to the native side as handles. Handles are odd, so that they never collide with
/// native object pointers, which are even.
/// </summary>
internal class ConcurrentHandleMap<T> where T : notnull {
    Dictionary<ulong, T> map = new Dictionary<ulong, T>();
    object lock_ = new object();
    ulong currentHandle = 1;

    public ulong Insert(T obj) {
        lock (lock_) {
            var handle = currentHandle;
            currentHandle += 2;
            map[handle] = obj;
            return handle;
        }
    }

    public bool TryGet(ulong handle, out T result) {
        lock (lock_) {
            return map.TryGetValue(handle, out result!);
        }
    }

    public bool Remove(ulong handle) {
        return Remove(handle, out _);
    }

    public bool Remove(ulong handle, out T result) {
        lock (lock_) {
            return map.Remove(handle, out result!);
        }
    }
}

public class UniffiException : Exception {
    public UniffiException() : base() {}
    public UniffiException(string message) : base(message) {}
}

public class InternalException : UniffiException {
    public InternalException(string message) : base(message) {}
}

/// <summary>
/// An unexpected failure on the native side (status 2), carrying its message.
/// </summary>
public class PanicException : UniffiException {
    public PanicException(string message) : base(message) {}
}

public class UniffiContractVersionException : UniffiException {
    public UniffiContractVersionException(string message) : base(message) {}
}

public class UniffiContractChecksumException : UniffiException {
    public UniffiContractChecksumException(string message) : base(message) {}
}

}
