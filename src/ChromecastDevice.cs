/*
 * Wraps a handle to a native Chromecast device object exposed through UniFFI, turning each C#
 * method into one call on that handle. Every public method goes through CallWithPointer. That
 * method raises a shared call counter, obtains a cloned handle, passes it to the native function,
 * and lowers the counter again when the call ends. Arguments are lowered and results lifted by
 * FfiConverter singletons, and native errors are mapped through the casting-device error
 * converter. Destroy, Dispose and the finalizer drop the object's own share of the counter once.
 * The native free runs only when the counter reaches zero, so a Destroy during a running call is
 * delayed until that call finishes.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Threading;
using InteropServices = System.Runtime.InteropServices;

namespace FCast.SenderSDK {
    public class ChromecastDevice: IChromecastDevice, IDisposable {
        /// <summary>
        /// Opaque handle to the native object, set once by the constructor; it is the source for
        /// cloning and the handle that is finally freed.
        /// </summary>
        protected ulong pointer;

        /// <summary>
        /// A 0/1 flag flipped by the first Destroy, so that the object's own counter share is
        /// dropped only once even if Dispose, Destroy and the finalizer all run.
        /// </summary>
        private int _wasDestroyed;
        /// <summary>
        /// Starts at 1 for the object's own reference, and each in-flight CallWithPointer adds one.
        /// Reaching 0 frees the native object, and IncrementCallCounter refuses to raise it from 0
        /// again.
        /// </summary>
        private long _callCounter = 1;

        /// <summary>
        /// Takes the handle as given; the counter starts at 1 and the destroyed flag at 0.
        /// </summary>
        public ChromecastDevice(ulong pointer) {
            this.pointer = pointer;
        }

        /// <summary>
        /// Releases the handle for an instance that was never disposed; Dispose suppresses this
        /// once it has run Destroy.
        /// </summary>
        ~ChromecastDevice() {
            Destroy();
        }

        /// <summary>
        /// Frees the native object behind pointer; reached only from a decrement that brings the
        /// call counter to 0.
        /// </summary>
        protected void FreeRustArcPtr() {
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_free_chromecastdevice(this.pointer, ref status);
            });
        }
        /// <summary>
        /// Asks the native side for a new handle to the same object; CallWithPointer hands this
        /// clone, not pointer itself, to each method call.
        /// </summary>
        protected ulong CloneRustArcPtr() {
            return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
                return _UniFFILib.uniffi_fcast_sender_sdk_fn_clone_chromecastdevice(this.pointer, ref status);
            });
        }

        public void Destroy()
        {
            // CompareExchange sets the flag from 0 to 1 for the first caller only; every later
            // Destroy finds 1 and does nothing.
            if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0)
            {
                // Drops the object's own count. If calls are in flight the counter stays above 0,
                // and the last call's DecrementCallCounter frees instead. Example: one call
                // running makes the counter 2, Destroy makes it 1, and that call's finally makes
                // it 0 and frees.
                if (Interlocked.Decrement(ref _callCounter) == 0)
                {
                    FreeRustArcPtr();
                }
            }
        }


        /// <summary>
        /// Deterministic release; calling it more than once is harmless because of the flag check
        /// in Destroy.
        /// </summary>
        public void Dispose() {
            Destroy();
            // The handle is already released or scheduled for release, so the finalizer would only
            // repeat a no-op Destroy.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Lock-free increment that also checks the value it starts from, which a plain
        /// Interlocked.Increment could not do.
        /// </summary>
        private void IncrementCallCounter()
        {
            long initialValue, newValue;
            do
            {
                // Interlocked.Read gives an atomic 64-bit read even where long reads are not
                // atomic.
                initialValue = Interlocked.Read(ref _callCounter);
                // A counter of 0 means the native object has been freed; throwing here stops a
                // call from cloning a freed handle.
                if (initialValue == 0)
                {
                    throw new System.ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
                }
                // At long.MaxValue one more increment would wrap negative and break the zero test,
                // so the call is refused instead.
                if (initialValue == long.MaxValue)
                {
                    throw new System.OverflowException($"'{GetType().Name}' call counter would overflow");
                }
                // The CompareExchange below stores this only if the counter still equals
                // initialValue; if another thread changed it, the loop rereads and retries.
                newValue = initialValue + 1;
            }
            while (Interlocked.CompareExchange(ref _callCounter, newValue, initialValue) != initialValue);
        }

        /// <summary>
        /// Mirrors the decrement in Destroy; whichever of them brings the counter to 0 performs the
        /// single free.
        /// </summary>
        private void DecrementCallCounter()
        {
            if (Interlocked.Decrement(ref _callCounter) == 0)
            {
                FreeRustArcPtr();
            }
        }


        /// <summary>
        /// Runs action with a cloned handle while the counter keeps the native object alive; it
        /// throws ObjectDisposedException if the object is already freed.
        /// </summary>
        internal void CallWithPointer(Action<ulong> action) {
            // The increment must come before CloneRustArcPtr so the handle cannot be freed between
            // the clone and the native call.
            IncrementCallCounter();
            try
            {
                // The cloned handle, not pointer, is what the native method receives.
                action(CloneRustArcPtr());
            }
            finally
            {
                // The finally block lowers the counter even when the native call throws; a missed
                // decrement would keep the counter above 0 and the native object would never be
                // freed.
                DecrementCallCounter();
            }
        }

        /// <summary>
        /// Same protocol as the void overload, returning whatever func produces from the cloned
        /// handle.
        /// </summary>
        internal T CallWithPointer<T>(Func<ulong, T> func) {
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


        /// <summary>
        /// The subtitle is lowered to its FFI form, and a native failure surfaces as
        /// CastingDeviceException.
        /// </summary>
        public void AddSubtitleSource(SubtitleSource subtitle) {
            CallWithPointer((thisPtr) =>
            {
                _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_add_subtitle_source(
                    thisPtr,
                    FfiConverterTypeSubtitleSource.INSTANCE.Lower(subtitle), ref _status)
                );
            }
            );
        }
        /// <summary>
        /// Uses plain RustCall, which has no casting-device error converter, and lifts the returned
        /// value into a ProtocolType.
        /// </summary>
        public ProtocolType CastingProtocol() {
            return CallWithPointer(
                (thisPtr) => FfiConverterTypeProtocolType.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_casting_protocol(
                    thisPtr,
                    ref _status)
                ))
            );
        }
        /// <summary>
        /// The speed is passed as a double with no range check on this side; any limits are applied
        /// natively.
        /// </summary>
        public void ChangeSpeed(double speed) {
            CallWithPointer((thisPtr) =>
            {
                _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_change_speed(
                    thisPtr,
                    FfiConverterDouble.INSTANCE.Lower(speed), ref _status)
                );
            }
            );
        }
        /// <summary>
        /// A null id is lowered through the optional converter, so the native side receives "no
        /// track" rather than a number.
        /// </summary>
        public void ChangeTrack(uint? id, MediaTrackType trackType) {
            CallWithPointer((thisPtr) =>
            {
                _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_change_track(
                    thisPtr,
                    FfiConverterOptionalUInt32.INSTANCE.Lower(id),
                    FfiConverterTypeMediaTrackType.INSTANCE.Lower(trackType), ref _status)
                );
            }
            );
        }
        /// <summary>
        /// The volume goes to the native side unchecked, as with ChangeSpeed.
        /// </summary>
        public void ChangeVolume(double volume) {
            CallWithPointer((thisPtr) =>
            {
                _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_change_volume(
                    thisPtr,
                    FfiConverterDouble.INSTANCE.Lower(volume), ref _status)
                );
            }
            );
        }
        /// <summary>
        /// appInfo may be null. The event handler is lowered to a native callback handle, and
        /// reconnectIntervalMillis is passed through unchanged.
        /// </summary>
        public void Connect(ApplicationInfo? appInfo, DeviceEventHandler eventHandler, ulong reconnectIntervalMillis) {
            CallWithPointer((thisPtr) =>
            {
                _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_connect(
                    thisPtr,
                    FfiConverterOptionalTypeApplicationInfo.INSTANCE.Lower(appInfo),
                    FfiConverterTypeDeviceEventHandler.INSTANCE.Lower(eventHandler),
                    FfiConverterUInt64.INSTANCE.Lower(reconnectIntervalMillis), ref _status)
                );
            }
            );
        }
        /// <summary>
        /// The non-generic RustCallWithError overload is used; the error type comes from the
        /// converter argument.
        /// </summary>
        public void Disconnect() {
            CallWithPointer(
               (thisPtr) => _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
               _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_disconnect(
                   thisPtr,
                   ref _status)
               ));
        }
        /// <summary>
        /// The native sequence is lifted into a new IpAddr array on each call.
        /// </summary>
        public IpAddr[] GetAddresses() {
            return CallWithPointer(
                (thisPtr) => FfiConverterSequenceTypeIpAddr.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_get_addresses(
                    thisPtr,
                    ref _status)
                ))
            );
        }
        /// <summary>
        /// Lifts the native record into a DeviceInfo value.
        /// </summary>
        public DeviceInfo GetDeviceInfo() {
            return CallWithPointer(
                (thisPtr) => FfiConverterTypeDeviceInfo.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_get_device_info(
                    thisPtr,
                    ref _status)
                ))
            );
        }
        /// <summary>
        /// The port is lifted from a native 16-bit unsigned value.
        /// </summary>
        public ushort GetPort() {
            return CallWithPointer(
                (thisPtr) => FfiConverterUInt16.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_get_port(
                    thisPtr,
                    ref _status)
                ))
            );
        }
        /// <summary>
        /// Getter that uses plain RustCall, so native failures are not mapped to
        /// CastingDeviceException.
        /// </summary>
        public bool IsReady() {
            return CallWithPointer(
                (thisPtr) => FfiConverterBoolean.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_is_ready(
                    thisPtr,
                    ref _status)
                ))
            );
        }
        /// <summary>
        /// A null progressUpdateIntervalMillis is sent as an absent optional, leaving the interval
        /// choice to the native side.
        /// </summary>
        public void Load(LoadRequest request, ulong? progressUpdateIntervalMillis) {
            CallWithPointer((thisPtr) =>
            {
                _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_load(
                    thisPtr,
                    FfiConverterTypeLoadRequest.INSTANCE.Lower(request),
                    FfiConverterOptionalUInt64.INSTANCE.Lower(progressUpdateIntervalMillis), ref _status)
                );
            }
            );
        }
        /// <summary>
        /// The whole queue is lowered in one call.
        /// </summary>
        public void LoadQueue(Queue queue) {
            CallWithPointer((thisPtr) =>
            {
                _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_load_queue(
                    thisPtr,
                    FfiConverterTypeQueue.INSTANCE.Lower(queue), ref _status)
                );
            }
            );
        }
        /// <summary>
        /// The name is lifted from a native string buffer into a new C# string.
        /// </summary>
        public string Name() {
            return CallWithPointer(
                (thisPtr) => FfiConverterString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_name(
                    thisPtr,
                    ref _status)
                ))
            );
        }
        /// <summary>
        /// Takes no arguments; only the handle and status cross the boundary.
        /// </summary>
        public void PausePlayback() {
            CallWithPointer(
               (thisPtr) => _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
               _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_pause_playback(
                   thisPtr,
                   ref _status)
               ));
        }
        /// <summary>
        /// Same shape as PausePlayback, using the next-item native function.
        /// </summary>
        public void PlaylistItemNext() {
            CallWithPointer(
               (thisPtr) => _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
               _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_playlist_item_next(
                   thisPtr,
                   ref _status)
               ));
        }
        /// <summary>
        /// Same shape as PlaylistItemNext, moving backwards.
        /// </summary>
        public void PlaylistItemPrevious() {
            CallWithPointer(
               (thisPtr) => _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
               _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_playlist_item_previous(
                   thisPtr,
                   ref _status)
               ));
        }
        /// <summary>
        /// Both the item and its position are lowered, and the native side decides where the item
        /// goes.
        /// </summary>
        public void QueueAdd(QueueItem item, QueuePosition position) {
            CallWithPointer((thisPtr) =>
            {
                _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_queue_add(
                    thisPtr,
                    FfiConverterTypeQueueItem.INSTANCE.Lower(item),
                    FfiConverterTypeQueuePosition.INSTANCE.Lower(position), ref _status)
                );
            }
            );
        }
        /// <summary>
        /// Unlike QueueAdd this takes a bare MediaItem, and a null playbackDuration is sent as an
        /// absent optional.
        /// </summary>
        public void QueueInsert(MediaItem item, double? playbackDuration, QueuePosition position) {
            CallWithPointer((thisPtr) =>
            {
                _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_queue_insert(
                    thisPtr,
                    FfiConverterTypeMediaItem.INSTANCE.Lower(item),
                    FfiConverterOptionalDouble.INSTANCE.Lower(playbackDuration),
                    FfiConverterTypeQueuePosition.INSTANCE.Lower(position), ref _status)
                );
            }
            );
        }
        /// <summary>
        /// Only the position is sent; native errors surface as CastingDeviceException.
        /// </summary>
        public void QueueRemove(QueuePosition position) {
            CallWithPointer((thisPtr) =>
            {
                _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_queue_remove(
                    thisPtr,
                    FfiConverterTypeQueuePosition.INSTANCE.Lower(position), ref _status)
                );
            }
            );
        }
        /// <summary>
        /// Selects by the same QueuePosition form used by QueueAdd and QueueRemove.
        /// </summary>
        public void QueueSelect(QueuePosition position) {
            CallWithPointer((thisPtr) =>
            {
                _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_queue_select(
                    thisPtr,
                    FfiConverterTypeQueuePosition.INSTANCE.Lower(position), ref _status)
                );
            }
            );
        }
        /// <summary>
        /// Counterpart of PausePlayback with the same error mapping.
        /// </summary>
        public void ResumePlayback() {
            CallWithPointer(
               (thisPtr) => _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
               _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_resume_playback(
                   thisPtr,
                   ref _status)
               ));
        }
        /// <summary>
        /// timeSeconds is a double in seconds, lowered unchanged.
        /// </summary>
        public void Seek(double timeSeconds) {
            CallWithPointer((thisPtr) =>
            {
                _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_seek(
                    thisPtr,
                    FfiConverterDouble.INSTANCE.Lower(timeSeconds), ref _status)
                );
            }
            );
        }
        /// <summary>
        /// This setter, like SetName and SetPort, uses plain RustCall, so a native failure here is
        /// not mapped to CastingDeviceException.
        /// </summary>
        public void SetAddresses(IpAddr[] addrs) {
            CallWithPointer((thisPtr) =>
            {
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_set_addresses(
                    thisPtr,
                    FfiConverterSequenceTypeIpAddr.INSTANCE.Lower(addrs), ref _status)
                );
            }
            );
        }
        /// <summary>
        /// The string is lowered to a native buffer before the call.
        /// </summary>
        public void SetName(string name) {
            CallWithPointer((thisPtr) =>
            {
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_set_name(
                    thisPtr,
                    FfiConverterString.INSTANCE.Lower(name), ref _status)
                );
            }
            );
        }
        /// <summary>
        /// Takes an unsigned index, so negative values cannot be passed.
        /// </summary>
        public void SetPlaylistItemIndex(uint index) {
            CallWithPointer((thisPtr) =>
            {
                _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_set_playlist_item_index(
                    thisPtr,
                    FfiConverterUInt32.INSTANCE.Lower(index), ref _status)
                );
            }
            );
        }
        /// <summary>
        /// The port is lowered as a 16-bit unsigned value, so 0 to 65535 is the full range that can
        /// be sent.
        /// </summary>
        public void SetPort(ushort port) {
            CallWithPointer((thisPtr) =>
            {
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_set_port(
                    thisPtr,
                    FfiConverterUInt16.INSTANCE.Lower(port), ref _status)
                );
            }
            );
        }
        /// <summary>
        /// Unlike SetPort, failures here surface as CastingDeviceException.
        /// </summary>
        public void SetProgressUpdateInterval(ulong intervalMillis) {
            CallWithPointer((thisPtr) =>
            {
                _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_set_progress_update_interval(
                    thisPtr,
                    FfiConverterUInt64.INSTANCE.Lower(intervalMillis), ref _status)
                );
            }
            );
        }
        /// <summary>
        /// The signaller is lowered to its native handle before the session call.
        /// </summary>
        public void StartMirroringSession(FwrtcSignaller sig) {
            CallWithPointer((thisPtr) =>
            {
                _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_start_mirroring_session(
                    thisPtr,
                    FfiConverterTypeFwrtcSignaller.INSTANCE.Lower(sig), ref _status)
                );
            }
            );
        }
        /// <summary>
        /// Same no-argument shape as PausePlayback and ResumePlayback.
        /// </summary>
        public void StopPlayback() {
            CallWithPointer(
               (thisPtr) => _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
               _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_stop_playback(
                   thisPtr,
                   ref _status)
               ));
        }
        /// <summary>
        /// The feature is lowered and the native boolean lifted, with no casting-device error
        /// mapping.
        /// </summary>
        public bool SupportsFeature(DeviceFeature feature) {
            return CallWithPointer(
                (thisPtr) => FfiConverterBoolean.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_chromecastdevice_supports_feature(
                    thisPtr,
                    FfiConverterTypeDeviceFeature.INSTANCE.Lower(feature),
                    ref _status)
                ))
            );
        }
    }
}
