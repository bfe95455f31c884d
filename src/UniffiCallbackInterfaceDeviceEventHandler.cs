/*
 * Exposes the DeviceEventHandler methods to native code as a table of function pointers, so native
 * code can raise events on handlers created in C#. Each entry point receives a handle and finds
 * the handler in the handle map owned by FfiConverterTypeDeviceEventHandler. It lifts the
 * arguments from their native form, calls the matching interface method, and reports success or
 * failure through a status struct, so no exception crosses the boundary. Free and clone entries
 * let native code drop or duplicate handles. Register builds and pins the table once and passes
 * its address to the native library; the converter's static constructor calls it.
 */
#pragma warning disable 8625

using System;
using System.Runtime.InteropServices;

namespace FCast.SenderSDK {

// DeviceEventHandler

internal class UniffiCallbackInterfaceDeviceEventHandler {

        /// <summary>
        /// The delegates are held in static fields because native code keeps only the function
        /// pointers that Register makes from them; if a delegate were collected, its pointer would
        /// no longer be valid. _m0 to _m13 follow the interface's method order and fill the
        /// matching table slots.
        /// </summary>
        private static _UniFFILib.UniffiCallbackInterfaceDeviceEventHandlerMethod0 _m0 = ConnectionStateChanged;

        private static _UniFFILib.UniffiCallbackInterfaceDeviceEventHandlerMethod1 _m1 = VolumeChanged;

        private static _UniFFILib.UniffiCallbackInterfaceDeviceEventHandlerMethod2 _m2 = TimeChanged;

        private static _UniFFILib.UniffiCallbackInterfaceDeviceEventHandlerMethod3 _m3 = PlaybackStateChanged;

        private static _UniFFILib.UniffiCallbackInterfaceDeviceEventHandlerMethod4 _m4 = DurationChanged;

        private static _UniFFILib.UniffiCallbackInterfaceDeviceEventHandlerMethod5 _m5 = SpeedChanged;

        private static _UniFFILib.UniffiCallbackInterfaceDeviceEventHandlerMethod6 _m6 = SourceChanged;

        private static _UniFFILib.UniffiCallbackInterfaceDeviceEventHandlerMethod7 _m7 = PlaybackStopped;

        private static _UniFFILib.UniffiCallbackInterfaceDeviceEventHandlerMethod8 _m8 = PlaybackError;

        private static _UniFFILib.UniffiCallbackInterfaceDeviceEventHandlerMethod9 _m9 = TracksAvailable;

        private static _UniFFILib.UniffiCallbackInterfaceDeviceEventHandlerMethod10 _m10 = TrackSelected;

        private static _UniFFILib.UniffiCallbackInterfaceDeviceEventHandlerMethod11 _m11 = TracksChanged;

        private static _UniFFILib.UniffiCallbackInterfaceDeviceEventHandlerMethod12 _m12 = QueueChanged;

        private static _UniFFILib.UniffiCallbackInterfaceDeviceEventHandlerMethod13 _m13 = CommandError;


    /// <summary>
    /// Every entry point below follows this pattern. TryGet looks the handler up without removing
    /// it, so the handle stays valid for later events. The arguments are lifted and the method is
    /// called, and only then is the status set to SUCCESS. Any exception, including a missing
    /// handle or a failed lift, goes to the catch instead.
    /// </summary>
    static void ConnectionStateChanged(ulong uniffiHandle, RustBuffer state, IntPtr uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            // A handle that was freed, or never inserted, becomes an InternalException here and so
            // reaches the caller as UNEXPECTED_ERROR.
            if (!FfiConverterTypeDeviceEventHandler.INSTANCE.handleMap.TryGet(uniffiHandle, out var uniffiObj)) {
                throw new InternalException($"No callback in handlemap '{uniffiHandle}'");
            }
            
                // The connection state arrives as a RustBuffer and is decoded by its converter
                // before the call; if decoding fails, the handler is never called.
                uniffiObj .ConnectionStateChanged(
                        FfiConverterTypeDeviceConnectionState.INSTANCE.Lift(state))
            ;

            // Reached only after the handler returns normally.
            _uniffi_out_err.code = UniffiCallbackResponseStatus.SUCCESS;
        }
        catch(Exception e) {
            // Unexpected error
            _uniffi_out_err.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
            // The error code is set before the message is lowered. If lowering the message throws
            // and is swallowed, native code still sees UNEXPECTED_ERROR, with error_buf left as it
            // was.
            try {
                // Try to serialize the error into a string
                _uniffi_out_err.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
            } catch {
                // Swallow all exceptions, since this is an unknown type
            }
        }
    }
    /// <summary>
    /// Numeric events like this one receive their value as a plain double rather than a RustBuffer,
    /// but the value still passes through FfiConverterDouble before reaching the handler.
    /// </summary>
    static void VolumeChanged(ulong uniffiHandle, double volume, IntPtr uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            if (!FfiConverterTypeDeviceEventHandler.INSTANCE.handleMap.TryGet(uniffiHandle, out var uniffiObj)) {
                throw new InternalException($"No callback in handlemap '{uniffiHandle}'");
            }
            
                uniffiObj .VolumeChanged(
                        FfiConverterDouble.INSTANCE.Lift(volume))
            ;

            _uniffi_out_err.code = UniffiCallbackResponseStatus.SUCCESS;
        }
        catch(Exception e) {
            // Unexpected error
            _uniffi_out_err.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
            try {
                // Try to serialize the error into a string
                _uniffi_out_err.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
            } catch {
                // Swallow all exceptions, since this is an unknown type
            }
        }
    }
    /// <summary>
    /// Same flow as VolumeChanged, carrying the time value.
    /// </summary>
    static void TimeChanged(ulong uniffiHandle, double time, IntPtr uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            if (!FfiConverterTypeDeviceEventHandler.INSTANCE.handleMap.TryGet(uniffiHandle, out var uniffiObj)) {
                throw new InternalException($"No callback in handlemap '{uniffiHandle}'");
            }
            
                uniffiObj .TimeChanged(
                        FfiConverterDouble.INSTANCE.Lift(time))
            ;

            _uniffi_out_err.code = UniffiCallbackResponseStatus.SUCCESS;
        }
        catch(Exception e) {
            // Unexpected error
            _uniffi_out_err.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
            try {
                // Try to serialize the error into a string
                _uniffi_out_err.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
            } catch {
                // Swallow all exceptions, since this is an unknown type
            }
        }
    }
    /// <summary>
    /// Decodes the playback state from its RustBuffer and then calls the handler; failures are
    /// reported as in ConnectionStateChanged.
    /// </summary>
    static void PlaybackStateChanged(ulong uniffiHandle, RustBuffer state, IntPtr uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            if (!FfiConverterTypeDeviceEventHandler.INSTANCE.handleMap.TryGet(uniffiHandle, out var uniffiObj)) {
                throw new InternalException($"No callback in handlemap '{uniffiHandle}'");
            }
            
                uniffiObj .PlaybackStateChanged(
                        FfiConverterTypePlaybackState.INSTANCE.Lift(state))
            ;

            _uniffi_out_err.code = UniffiCallbackResponseStatus.SUCCESS;
        }
        catch(Exception e) {
            // Unexpected error
            _uniffi_out_err.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
            try {
                // Try to serialize the error into a string
                _uniffi_out_err.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
            } catch {
                // Swallow all exceptions, since this is an unknown type
            }
        }
    }
    /// <summary>
    /// The duration is passed as a double and handled like VolumeChanged.
    /// </summary>
    static void DurationChanged(ulong uniffiHandle, double duration, IntPtr uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            if (!FfiConverterTypeDeviceEventHandler.INSTANCE.handleMap.TryGet(uniffiHandle, out var uniffiObj)) {
                throw new InternalException($"No callback in handlemap '{uniffiHandle}'");
            }
            
                uniffiObj .DurationChanged(
                        FfiConverterDouble.INSTANCE.Lift(duration))
            ;

            _uniffi_out_err.code = UniffiCallbackResponseStatus.SUCCESS;
        }
        catch(Exception e) {
            // Unexpected error
            _uniffi_out_err.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
            try {
                // Try to serialize the error into a string
                _uniffi_out_err.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
            } catch {
                // Swallow all exceptions, since this is an unknown type
            }
        }
    }
    /// <summary>
    /// The speed is passed as a double and handled like VolumeChanged.
    /// </summary>
    static void SpeedChanged(ulong uniffiHandle, double speed, IntPtr uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            if (!FfiConverterTypeDeviceEventHandler.INSTANCE.handleMap.TryGet(uniffiHandle, out var uniffiObj)) {
                throw new InternalException($"No callback in handlemap '{uniffiHandle}'");
            }
            
                uniffiObj .SpeedChanged(
                        FfiConverterDouble.INSTANCE.Lift(speed))
            ;

            _uniffi_out_err.code = UniffiCallbackResponseStatus.SUCCESS;
        }
        catch(Exception e) {
            // Unexpected error
            _uniffi_out_err.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
            try {
                // Try to serialize the error into a string
                _uniffi_out_err.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
            } catch {
                // Swallow all exceptions, since this is an unknown type
            }
        }
    }
    /// <summary>
    /// FfiConverterTypeSource decodes the Source value from its RustBuffer before the handler sees
    /// it.
    /// </summary>
    static void SourceChanged(ulong uniffiHandle, RustBuffer source, IntPtr uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            if (!FfiConverterTypeDeviceEventHandler.INSTANCE.handleMap.TryGet(uniffiHandle, out var uniffiObj)) {
                throw new InternalException($"No callback in handlemap '{uniffiHandle}'");
            }
            
                uniffiObj .SourceChanged(
                        FfiConverterTypeSource.INSTANCE.Lift(source))
            ;

            _uniffi_out_err.code = UniffiCallbackResponseStatus.SUCCESS;
        }
        catch(Exception e) {
            // Unexpected error
            _uniffi_out_err.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
            try {
                // Try to serialize the error into a string
                _uniffi_out_err.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
            } catch {
                // Swallow all exceptions, since this is an unknown type
            }
        }
    }
    /// <summary>
    /// Takes no event arguments, so the only failure possible before the call is a missing handle.
    /// </summary>
    static void PlaybackStopped(ulong uniffiHandle, IntPtr uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            if (!FfiConverterTypeDeviceEventHandler.INSTANCE.handleMap.TryGet(uniffiHandle, out var uniffiObj)) {
                throw new InternalException($"No callback in handlemap '{uniffiHandle}'");
            }
            
                uniffiObj .PlaybackStopped(
                        )
            ;

            _uniffi_out_err.code = UniffiCallbackResponseStatus.SUCCESS;
        }
        catch(Exception e) {
            // Unexpected error
            _uniffi_out_err.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
            try {
                // Try to serialize the error into a string
                _uniffi_out_err.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
            } catch {
                // Swallow all exceptions, since this is an unknown type
            }
        }
    }
    /// <summary>
    /// The message text arrives as a RustBuffer and is decoded by FfiConverterString, the same
    /// converter the catch block uses in the other direction.
    /// </summary>
    static void PlaybackError(ulong uniffiHandle, RustBuffer message, IntPtr uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            if (!FfiConverterTypeDeviceEventHandler.INSTANCE.handleMap.TryGet(uniffiHandle, out var uniffiObj)) {
                throw new InternalException($"No callback in handlemap '{uniffiHandle}'");
            }
            
                uniffiObj .PlaybackError(
                        FfiConverterString.INSTANCE.Lift(message))
            ;

            _uniffi_out_err.code = UniffiCallbackResponseStatus.SUCCESS;
        }
        catch(Exception e) {
            // Unexpected error
            _uniffi_out_err.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
            try {
                // Try to serialize the error into a string
                _uniffi_out_err.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
            } catch {
                // Swallow all exceptions, since this is an unknown type
            }
        }
    }
    /// <summary>
    /// The sequence converter decodes the whole array of tracks from one RustBuffer, and the
    /// handler receives the decoded array.
    /// </summary>
    static void TracksAvailable(ulong uniffiHandle, RustBuffer tracks, IntPtr uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            if (!FfiConverterTypeDeviceEventHandler.INSTANCE.handleMap.TryGet(uniffiHandle, out var uniffiObj)) {
                throw new InternalException($"No callback in handlemap '{uniffiHandle}'");
            }
            
                uniffiObj .TracksAvailable(
                        FfiConverterSequenceTypeMediaTrack.INSTANCE.Lift(tracks))
            ;

            _uniffi_out_err.code = UniffiCallbackResponseStatus.SUCCESS;
        }
        catch(Exception e) {
            // Unexpected error
            _uniffi_out_err.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
            try {
                // Try to serialize the error into a string
                _uniffi_out_err.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
            } catch {
                // Swallow all exceptions, since this is an unknown type
            }
        }
    }
    /// <summary>
    /// The only entry point with two event arguments, each in its own RustBuffer. They are lifted
    /// left to right: id first, through the optional converter, so the handler may get null, and
    /// then typ. If id decodes but typ throws, the handler is not called and the status is
    /// UNEXPECTED_ERROR.
    /// </summary>
    static void TrackSelected(ulong uniffiHandle, RustBuffer id, RustBuffer typ, IntPtr uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            if (!FfiConverterTypeDeviceEventHandler.INSTANCE.handleMap.TryGet(uniffiHandle, out var uniffiObj)) {
                throw new InternalException($"No callback in handlemap '{uniffiHandle}'");
            }
            
                uniffiObj .TrackSelected(
                        FfiConverterOptionalUInt32.INSTANCE.Lift(id), 
                        FfiConverterTypeMediaTrackType.INSTANCE.Lift(typ))
            ;

            _uniffi_out_err.code = UniffiCallbackResponseStatus.SUCCESS;
        }
        catch(Exception e) {
            // Unexpected error
            _uniffi_out_err.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
            try {
                // Try to serialize the error into a string
                _uniffi_out_err.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
            } catch {
                // Swallow all exceptions, since this is an unknown type
            }
        }
    }
    /// <summary>
    /// Unlike TracksAvailable, this passes a single TrackList value rather than an array.
    /// </summary>
    static void TracksChanged(ulong uniffiHandle, RustBuffer tracks, IntPtr uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            if (!FfiConverterTypeDeviceEventHandler.INSTANCE.handleMap.TryGet(uniffiHandle, out var uniffiObj)) {
                throw new InternalException($"No callback in handlemap '{uniffiHandle}'");
            }
            
                uniffiObj .TracksChanged(
                        FfiConverterTypeTrackList.INSTANCE.Lift(tracks))
            ;

            _uniffi_out_err.code = UniffiCallbackResponseStatus.SUCCESS;
        }
        catch(Exception e) {
            // Unexpected error
            _uniffi_out_err.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
            try {
                // Try to serialize the error into a string
                _uniffi_out_err.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
            } catch {
                // Swallow all exceptions, since this is an unknown type
            }
        }
    }
    /// <summary>
    /// The queue state is decoded from its RustBuffer before the call.
    /// </summary>
    static void QueueChanged(ulong uniffiHandle, RustBuffer queue, IntPtr uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            if (!FfiConverterTypeDeviceEventHandler.INSTANCE.handleMap.TryGet(uniffiHandle, out var uniffiObj)) {
                throw new InternalException($"No callback in handlemap '{uniffiHandle}'");
            }
            
                uniffiObj .QueueChanged(
                        FfiConverterTypeQueueState.INSTANCE.Lift(queue))
            ;

            _uniffi_out_err.code = UniffiCallbackResponseStatus.SUCCESS;
        }
        catch(Exception e) {
            // Unexpected error
            _uniffi_out_err.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
            try {
                // Try to serialize the error into a string
                _uniffi_out_err.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
            } catch {
                // Swallow all exceptions, since this is an unknown type
            }
        }
    }
    /// <summary>
    /// Receives a ReceiverError value decoded from a RustBuffer. An exception thrown by the handler
    /// itself is reported back through _uniffi_out_err like any other.
    /// </summary>
    static void CommandError(ulong uniffiHandle, RustBuffer error, IntPtr uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            if (!FfiConverterTypeDeviceEventHandler.INSTANCE.handleMap.TryGet(uniffiHandle, out var uniffiObj)) {
                throw new InternalException($"No callback in handlemap '{uniffiHandle}'");
            }
            
                uniffiObj .CommandError(
                        FfiConverterTypeReceiverError.INSTANCE.Lift(error))
            ;

            _uniffi_out_err.code = UniffiCallbackResponseStatus.SUCCESS;
        }
        catch(Exception e) {
            // Unexpected error
            _uniffi_out_err.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
            try {
                // Try to serialize the error into a string
                _uniffi_out_err.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
            } catch {
                // Swallow all exceptions, since this is an unknown type
            }
        }
    }

    /// <summary>
    /// Native code calls this when it drops a handle. It removes only that handle's entry, so other
    /// handles that UniffiClone made for the same handler stay usable.
    /// </summary>
    static void UniffiFree(ulong handle) {
        FfiConverterTypeDeviceEventHandler.INSTANCE.handleMap.Remove(handle);
    }

    /// <summary>
    /// Duplicates a handle by inserting the same handler again under a new handle, so native code
    /// then owns two handles and must free each one. Example: cloning handle h returns h2, and
    /// after UniffiFree(h), h2 still maps to the handler.
    /// </summary>
    static ulong UniffiClone(ulong handle) {
        try {
            if (!FfiConverterTypeDeviceEventHandler.INSTANCE.handleMap.TryGet(handle, out var obj)) {
                throw new InternalException($"No callback in handlemap '{handle}'");
            }
            return FfiConverterTypeDeviceEventHandler.INSTANCE.handleMap.Insert(obj);
        }
        catch (Exception) {
            // Optimization: Since this function only fails on an invalid/deleted handle,
            // and Rust will never invoke this method with an incorrect handle, ignore the
            // error and return a default value. The default value will not be deleted,
            // since the underlying clone implementation will not register the additional
            // handle with the handle map.
            return 0;
        }
    }

    /// <summary>
    /// Kept in static fields for the same reason as _m0 to _m13: native code holds pointers made
    /// from these delegates.
    /// </summary>
    private static _UniFFILib.UniffiCallbackInterfaceFree _callback_interface_free = UniffiFree;
    private static _UniFFILib.UniffiCallbackInterfaceClone _callback_interface_clone = UniffiClone;

    /// <summary>
    /// Stays null until Register runs. Once set it is never freed, so the pinned table keeps a
    /// fixed address.
    /// </summary>
    private static GCHandle? _vtablePin = null;

    /// <summary>
    /// Once _vtablePin is set, later calls return at once, so the table is built and passed to
    /// native code only once.
    /// </summary>
    public static void Register() {
        if (_vtablePin != null) {
            return;
        }
        // Each slot gets a function pointer made from a delegate held in a static field. Slots are
        // assigned by name: one per interface method, plus the free and clone entries.
        _UniFFILib.UniffiVTableCallbackInterfaceDeviceEventHandler vtable = new _UniFFILib.UniffiVTableCallbackInterfaceDeviceEventHandler {
                connectionStateChanged = Marshal.GetFunctionPointerForDelegate(_m0),
                volumeChanged = Marshal.GetFunctionPointerForDelegate(_m1),
                timeChanged = Marshal.GetFunctionPointerForDelegate(_m2),
                playbackStateChanged = Marshal.GetFunctionPointerForDelegate(_m3),
                durationChanged = Marshal.GetFunctionPointerForDelegate(_m4),
                speedChanged = Marshal.GetFunctionPointerForDelegate(_m5),
                sourceChanged = Marshal.GetFunctionPointerForDelegate(_m6),
                playbackStopped = Marshal.GetFunctionPointerForDelegate(_m7),
                playbackError = Marshal.GetFunctionPointerForDelegate(_m8),
                tracksAvailable = Marshal.GetFunctionPointerForDelegate(_m9),
                trackSelected = Marshal.GetFunctionPointerForDelegate(_m10),
                tracksChanged = Marshal.GetFunctionPointerForDelegate(_m11),
                queueChanged = Marshal.GetFunctionPointerForDelegate(_m12),
                commandError = Marshal.GetFunctionPointerForDelegate(_m13),

            uniffiFree = Marshal.GetFunctionPointerForDelegate(_callback_interface_free),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_callback_interface_clone)
        };
        // The table is pinned so that AddrOfPinnedObject returns an address that stays fixed while
        // the pin is held. That is why the handle is stored rather than freed.
        var vtableHandle = GCHandle.Alloc(vtable, GCHandleType.Pinned);
        _vtablePin = vtableHandle;
        // Passes the pinned table's address to the native library; the pointers in it lead back to
        // the static methods above.
        _UniFFILib.uniffi_fcast_sender_sdk_fn_init_callback_vtable_deviceeventhandler(vtableHandle.AddrOfPinnedObject());
    }
}

}
