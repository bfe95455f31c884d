/*
 * Converts CastingDevice objects to and from a 64-bit handle for foreign calls, and reads or
 * writes that handle as one big-endian ulong in serialized buffers.
 */
#nullable enable
using System.Collections.Concurrent;
namespace FCast.SenderSDK {
    class FfiConverterTypeCastingDevice: FfiConverter<CastingDevice, ulong> {
        public static FfiConverterTypeCastingDevice INSTANCE = new FfiConverterTypeCastingDevice();

        public override ulong Lower(CastingDevice value) {
            // The result is the pointer that CallWithPointer passes to this callback.
            return value.CallWithPointer(thisPtr => {
                return thisPtr;
            });
        }

        public override CastingDevice Lift(ulong value) {
            return new CastingDevice(value);
        }

        public override CastingDevice Read(BigEndianStream stream) {
            // Write emits the same ulong through Lower, so this reverses it.
            return Lift(stream.ReadULong());
        }

        public override int AllocationSize(CastingDevice value) {
            // Always 8, the size of the single ulong that Write emits.
            return 8;
        }

        public override void Write(CastingDevice value, BigEndianStream stream) {
            stream.WriteULong(Lower(value));
        }
    }
}
