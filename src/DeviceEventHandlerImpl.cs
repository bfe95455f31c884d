/*
 * Forwards playback-device events such as connection, volume, time, track and queue changes to a
 * native handler object reached through a ulong handle. Each event method lowers its argument with
 * an FfiConverter and calls the matching native function on a cloned handle. A shared call counter
 * starts at 1 for the owner's reference and is raised for the length of each call. Destroy,
 * Dispose or the finalizer drop that owner reference, and whichever decrement reaches zero frees
 * the native handle.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Runtime.CompilerServices;
using FCast.SenderSDK;

#pragma warning disable 8625
#nullable enable

namespace FCast.SenderSDK {
public class DeviceEventHandlerImpl: DeviceEventHandler, IDisposable {
    /// <summary>
    /// Native handle owned by this wrapper; it is only released through FreeRustArcPtr once
    /// _callCounter hits zero.
    /// </summary>
    protected ulong pointer;
    /// <summary>
    /// 0 until Destroy runs, then 1; the compare-exchange on it makes Destroy take effect once even
    /// if Dispose and the finalizer both reach it.
    /// </summary>
    private int _wasDestroyed = 0;
    /// <summary>
    /// Starts at 1 for the owner's reference, and each call running through CallWithPointer adds
    /// one; zero means the handle has been freed and must not be used again.
    /// </summary>
    private long _callCounter = 1;

    public DeviceEventHandlerImpl(ulong pointer) {
        this.pointer = pointer;
    }

    /// <summary>
    /// Ensures the native handle is still released if Dispose was never called; the guard in
    /// Destroy prevents a second release.
    /// </summary>
    ~DeviceEventHandlerImpl()  {
        
        Destroy();
    }

    /// <summary>
    /// RustCall supplies the status struct the native free function reports into.
    /// </summary>
    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
    _UniFFILib.uniffi_fcast_sender_sdk_fn_free_deviceeventhandler(
        pointer, ref status);

        });
    }

    /// <summary>
    /// Returns a fresh handle from the native clone function rather than the stored pointer;
    /// CallWithPointer passes this to each native method.
    /// </summary>
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
    return _UniFFILib.uniffi_fcast_sender_sdk_fn_clone_deviceeventhandler(
        pointer, ref status);
});
    }

    public void Destroy() {
        // Only allow a single call to this method.
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
            // This decrement always matches the initial count of 1 given at creation time.
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                // With no call in flight the counter goes 1 to 0 and frees here; with one call
                // running it goes 2 to 1 and that call's DecrementCallCounter frees instead.
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose() {
        Destroy();
        // The finalizer is no longer needed because the owner reference has already been dropped.
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Fails rather than revive an object whose counter already reached zero.
    /// </summary>
    private void IncrementCallCounter() {
        // Check and increment the call counter, to keep the object alive.
        // This needs a compare-and-set retry loop in case of concurrent updates.
        long c;
        do {
            c = Interlocked.Read(ref _callCounter);
            // Zero means FreeRustArcPtr has run or is about to, so the handle can't be cloned.
            if (c == 0) {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            // Stops c + 1 from wrapping to a negative count.
            if (c == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, c + 1, c) != c);
    }

    /// <summary>
    /// If Destroy ran while this call was in flight, this is the decrement that reaches zero and
    /// frees the handle.
    /// </summary>
    private void DecrementCallCounter() {
        // This decrement always matches the increment we performed above.
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    /// <summary>
    /// Keeps the handle alive for the whole action: increment first so a concurrent Destroy can't
    /// free it, clone, run, then decrement.
    /// </summary>
    internal void CallWithPointer(Action<ulong> action) {
        IncrementCallCounter();
        try {
            action(CloneRustArcPtr());
        } finally {
            // Runs even if the clone or the action throws, so the counter always returns to its
            // earlier value.
            DecrementCallCounter();
        }
    }

    /// <summary>
    /// Same lifetime steps as the Action overload, but returns the function's result.
    /// </summary>
    internal T CallWithPointer<T>(Func<ulong, T> func) {
        IncrementCallCounter();
        try {
            return func(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }
    
    /// <summary>
    /// Every event method below follows this shape: lower the argument with its FfiConverter and
    /// call the native method on the cloned handle.
    /// </summary>
    public void ConnectionStateChanged(DeviceConnectionState
        state) {
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_connection_state_changed(thisPtr, FfiConverterTypeDeviceConnectionState.INSTANCE.Lower(state), ref _status)
)
);
    }
    

    public void VolumeChanged(double
        volume) {
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_volume_changed(thisPtr, FfiConverterDouble.INSTANCE.Lower(volume), ref _status)
)
);
    }
    

    public void TimeChanged(double
        time) {
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_time_changed(thisPtr, FfiConverterDouble.INSTANCE.Lower(time), ref _status)
)
);
    }
    

    public void PlaybackStateChanged(PlaybackState
        state) {
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_playback_state_changed(thisPtr, FfiConverterTypePlaybackState.INSTANCE.Lower(state), ref _status)
)
);
    }
    

    public void DurationChanged(double
        duration) {
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_duration_changed(thisPtr, FfiConverterDouble.INSTANCE.Lower(duration), ref _status)
)
);
    }
    

    public void SpeedChanged(double
        speed) {
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_speed_changed(thisPtr, FfiConverterDouble.INSTANCE.Lower(speed), ref _status)
)
);
    }
    

    public void SourceChanged(Source
        source) {
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_source_changed(thisPtr, FfiConverterTypeSource.INSTANCE.Lower(source), ref _status)
)
);
    }
    

    /// <summary>
    /// Takes no argument, so only the handle and status are passed.
    /// </summary>
    public void PlaybackStopped() {
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_playback_stopped(thisPtr, ref _status)
)
);
    }
    

    public void PlaybackError(string
        message) {
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_playback_error(thisPtr, FfiConverterString.INSTANCE.Lower(message), ref _status)
)
);
    }
    

    public void TracksAvailable(MediaTrack[]
        tracks) {
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_tracks_available(thisPtr, FfiConverterSequenceTypeMediaTrack.INSTANCE.Lower(tracks), ref _status)
)
);
    }
    

    /// <summary>
    /// id is nullable, so it is lowered with the optional UInt32 converter alongside the track
    /// type.
    /// </summary>
    public void TrackSelected(uint?
        id, MediaTrackType
        typ) {
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_track_selected(thisPtr, FfiConverterOptionalUInt32.INSTANCE.Lower(id), FfiConverterTypeMediaTrackType.INSTANCE.Lower(typ), ref _status)
)
);
    }
    

    public void TracksChanged(TrackList
        tracks) {
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_tracks_changed(thisPtr, FfiConverterTypeTrackList.INSTANCE.Lower(tracks), ref _status)
)
);
    }
    

    public void QueueChanged(QueueState
        queue) {
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_queue_changed(thisPtr, FfiConverterTypeQueueState.INSTANCE.Lower(queue), ref _status)
)
);
    }
    

    public void CommandError(ReceiverError
        error) {
            // Like the other methods, this throws ObjectDisposedException if called after the
            // handle was freed.
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_command_error(thisPtr, FfiConverterTypeReceiverError.INSTANCE.Lower(error), ref _status)
)
);
    }
    
}
}
#pragma warning restore 8625
