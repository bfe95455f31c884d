/*
 * Wraps a native mirroring offer sink behind a reference count, so its native pointer is freed
 * once and only after Destroy and every call in progress have finished. Each method goes through
 * CallWithPointer, which hands the native call a fresh clone of the pointer, and the converter
 * wraps incoming pointers in new objects.
 */
using System;
using System.Threading;

namespace FCast.SenderSDK {
    /// <summary>
    /// The native object that a mirroring session hands to FwrtcSignaller.SetOfferSink; the
    /// signaller gives it the SDP offer, and the receiver's answer comes back through
    /// FwrtcSignaller.OnAnswerReceived.
    /// </summary>
    public class MirroringOfferSink: IDisposable
    {
        protected ulong pointer;
        /// <summary>
        /// Set to 1 by the first Destroy, which makes later Destroy and Dispose calls, and the
        /// finalizer's, do nothing.
        /// </summary>
        int _wasDestroyed = 0;
        /// <summary>
        /// Starts at 1 for the reference the object itself holds, plus one for each call in
        /// progress; the native pointer is freed when it reaches zero.
        /// </summary>
        long _callCounter = 1;

        public MirroringOfferSink(ulong pointer) {
            this.pointer = pointer;
        }

        ~MirroringOfferSink() {
            Destroy();
        }

        protected void FreeRustArcPtr() {
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_free_mirroringoffersink(pointer, ref _status);
            });
        }

        protected ulong CloneRustArcPtr() {
            return _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            {
                return _UniFFILib.uniffi_fcast_sender_sdk_fn_clone_mirroringoffersink(pointer, ref _status);
            });
        }

        public void Destroy()
        {
            // The first Destroy gives up the object's own reference; if a call is in progress the
            // counter stays above zero and that call's finally frees the pointer. Example: counter
            // 1, a call raises it to 2, Destroy lowers it to 1, the call's end lowers it to 0 and
            // frees.
            if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0)
            {
                if (Interlocked.Decrement(ref _callCounter) == 0)
                {
                    FreeRustArcPtr();
                }
            }
        }

        public void Dispose()
        {
            Destroy();
            GC.SuppressFinalize(this);
        }

        internal void CallWithPointer(Action<ulong> action)
        {
            long n;
            do
            {
                // Compare-and-swap loop: it retries if another thread changed the counter between
                // the read and the swap, and never raises a counter that has reached zero, so a
                // freed pointer is never used.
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
            try
            {
                // The action receives a clone, not the stored pointer, so the stored pointer stays
                // owned by this object until its count reaches zero.
                action(CloneRustArcPtr());
            }
            finally
            {
                if (Interlocked.Decrement(ref _callCounter) == 0)
                {
                    FreeRustArcPtr();
                }
            }
        }

        /// <summary>
        /// Sends the SDP offer to the receiver.
        /// </summary>
        public void SendOffer(string sdp) {
            CallWithPointer((thisPtr) =>
            {
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                {
                    _UniFFILib.uniffi_fcast_sender_sdk_fn_method_mirroringoffersink_send_offer(thisPtr,
                        FfiConverterString.INSTANCE.Lower(sdp), ref _status);
                });
            });
        }
    }

    internal class FfiConverterTypeMirroringOfferSink: FfiConverter<MirroringOfferSink, ulong> {
        public static FfiConverterTypeMirroringOfferSink INSTANCE = new FfiConverterTypeMirroringOfferSink();

        public override ulong Lower(MirroringOfferSink value) {
            ulong handle = 0;
            // The handle returned is the clone made inside CallWithPointer, so the wrapper keeps
            // its own pointer after lowering.
            value.CallWithPointer(thisPtr => handle = thisPtr);
            return handle;
        }

        public override MirroringOfferSink Lift(ulong value) {
            // The new wrapper owns the pointer it is given, with its counter starting at 1.
            return new MirroringOfferSink(value);
        }

        public override MirroringOfferSink Read(BigEndianStream stream) {
            return Lift(stream.ReadULong());
        }

        public override int AllocationSize(MirroringOfferSink value) {
            return 8;
        }

        public override void Write(MirroringOfferSink value, BigEndianStream stream) {
            stream.WriteULong(Lower(value));
        }
    }
}
