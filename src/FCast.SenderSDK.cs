/*
 * Bridges C# to a native library by converting values to and from a big-endian buffer and by
 * wrapping a native object handle in a managed class. Byte arrays are written as a 4-byte length
 * followed by the raw bytes. CastContext holds a native handle and keeps a counter so that the
 * handle is freed only once Destroy has run and every call using it has finished.
 * FfiConverterTypeCastContext turns a CastContext into a cloned handle and wraps a received handle
 * in a new CastContext.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Threading;

namespace FCast.SenderSDK {
    internal class FfiConverterByteArray : FfiConverterRustBuffer<byte[]> {
        public override byte[] Read(BigEndianStream stream) {
            // The 4-byte length prefix written by Write is read first and gives the number of
            // bytes that follow.
            var length = stream.ReadInt();
            return stream.ReadBytes(length);
        }

        public override int AllocationSize(byte[] value) {
            // The 4 bytes hold the length prefix, so a 3-byte array needs 7 bytes.
            return 4 + value.Length;
        }

        public override void Write(byte[] value, BigEndianStream stream) {
            stream.WriteInt(value.Length);
            stream.WriteBytes(value);
        }

        public static FfiConverterByteArray INSTANCE = new FfiConverterByteArray();
    }

    /// <summary>
    /// Context for managing protocol versions, discovery and
    /// creating CastingDevices
    /// </summary>
    public class CastContext: ICastContext, IDisposable
    {
        protected ulong pointer;
        int _wasDestroyed = 0;
        /// <summary>
        /// Starts at 1, which stands for the object's own reference; every in-flight call adds 1,
        /// and the handle is freed when the count drops to 0.
        /// </summary>
        long _callCounter = 1;

        public CastContext(ulong pointer) {
            this.pointer = pointer;
        }

        ~CastContext() {
            // Lets an undisposed instance still give up its reference when it is collected.
            Destroy();
        }

        protected void FreeRustArcPtr() {
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_free_castcontext(pointer, ref _status);
            });
        }

        protected ulong CloneRustArcPtr() {
            return _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            {
                return _UniFFILib.uniffi_fcast_sender_sdk_fn_clone_castcontext(pointer, ref _status);
            });
        }

        public void Destroy()
        {
            // Only the first Destroy gives up the object's own reference, so repeated Destroy or
            // Dispose calls cannot drive the counter down twice.
            if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0)
            {
                // If a call is still running, the count stays above 0 and that call's
                // DecrementCallCounter frees the handle instead, e.g. 1 → 2 on call start, 2 → 1
                // on Destroy, 1 → 0 on call end.
                if (Interlocked.Decrement(ref _callCounter) == 0)
                {
                    FreeRustArcPtr();
                }
            }
        }

        public void Dispose()
        {
            Destroy();
            // Destroy has already run, so the finalizer would only repeat a no-op.
            GC.SuppressFinalize(this);
        }

        private void IncrementCallCounter()
        {
            long n;
            // A compare-and-swap loop is used so that no call can raise the count once it has
            // reached 0. A plain increment could revive an object whose handle is already freed.
            do
            {
                n = Interlocked.Read(ref _callCounter);
                if (n == 0)
                {
                    throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
                }
                if (n == long.MaxValue)
                {
                    throw new OverflowException($"'{GetType().Name}' call counter would overflow");
                }
            }
            while (n != Interlocked.CompareExchange(ref _callCounter, n + 1, n));
        }

        private void DecrementCallCounter()
        {
            if (Interlocked.Decrement(ref _callCounter) == 0)
            {
                FreeRustArcPtr();
            }
        }

        /// <summary>
        /// <para>Used internally.</para>
        /// </summary>
        internal void CallWithPointer(Action<ulong> action)
        {
            IncrementCallCounter();
            try
            {
                // Native methods receive a freshly cloned handle from the clone function rather
                // than the stored pointer itself.
                action(CloneRustArcPtr());
            }
            finally
            {
                // Runs even when the action throws, so a failing call cannot keep the handle alive
                // forever.
                DecrementCallCounter();
            }
        }

        /// <summary>
        /// <para>Used internally.</para>
        /// </summary>
        internal T CallWithPointer<T>(Func<ulong, T> func)
        {
            IncrementCallCounter();
            try
            {
                return func(CloneRustArcPtr());
            }
            finally
            {
                DecrementCallCounter();
            }
        }

        public CastingDevice CreateDeviceFromInfo(DeviceInfo info) {
            return CallWithPointer((thisPtr) =>
            {
                return FfiConverterTypeCastingDevice.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                {
                    // The DeviceInfo is lowered inside the call, and the returned native value is
                    // lifted into a new CastingDevice.
                    return _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castcontext_create_device_from_info(thisPtr,
                        FfiConverterTypeDeviceInfo.INSTANCE.Lower(info), ref _status);
                }
                ));
            }
            );
        }

        /// <summary>
        /// Start discovery of casting devices
        /// 
        /// Requires all discovery services to be valid. See
        /// [`DeviceDiscovererEventHandler`] for all required functions.
        /// </summary>
        public void StartDiscovery(DeviceDiscovererEventHandler eventHandler) {
            CallWithPointer((thisPtr) =>
            {
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                {
                    _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castcontext_start_discovery(thisPtr,
                        FfiConverterTypeDeviceDiscovererEventHandler.INSTANCE.Lower(eventHandler), ref _status);
                }
                );
            }
            );
        }

        /// <summary>
        /// Create a new context
        /// </summary>
        public CastContext() : this(_UniffiHelpers.RustCallWithError(FfiConverterTypeAsyncRuntimeError.INSTANCE,
        (ref UniffiRustCallStatus _status) =>
        {
            // Failures reported through the status are converted with the AsyncRuntimeError
            // converter. The returned handle becomes the stored pointer.
            return _UniFFILib.uniffi_fcast_sender_sdk_fn_constructor_castcontext_new(ref _status);
        }
        )) {
        }
    }

    internal class FfiConverterTypeCastContext: FfiConverter<CastContext, ulong> {
        public static FfiConverterTypeCastContext INSTANCE = new FfiConverterTypeCastContext();

        public override ulong Lower(CastContext value) {
            // Returns the cloned handle that CallWithPointer produces, not the stored pointer.
            return value.CallWithPointer(thisPtr => thisPtr);
        }

        public override CastContext Lift(ulong value) {
            return new CastContext(value);
        }

        public override CastContext Read(BigEndianStream stream) {
            return Lift(stream.ReadULong());
        }

        public override int AllocationSize(CastContext value) {
            // A handle is always serialized as one 8-byte ulong.
            return 8;
        }

        public override void Write(CastContext value, BigEndianStream stream) {
            stream.WriteULong(Lower(value));
        }
    }
}
