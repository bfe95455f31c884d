/*
 * Wraps a native casting-device handle held as a ulong and exposes device, playback and queue
 * control as C# methods. Every public operation goes through CallWithPointer, which raises a call
 * counter, hands the native function a freshly cloned handle, and lowers the counter in a finally
 * block. Arguments are lowered through FfiConverter instances before crossing to native code, and
 * results are lifted back. Most commands use RustCallWithError with the CastingDeviceError
 * converter, while the getters and the address, name and port setters use plain RustCall. Destroy,
 * Dispose and the finalizer share that counter, so the native handle is freed only after the
 * object is destroyed and no call is still running.
 */
using System;
using System.Threading;

namespace FCast.SenderSDK {



/// <summary>
/// Contract for a casting device; FCastDevice implements each member by forwarding to one native
/// function of the same role.
/// </summary>
public interface IFCastDevice {
    void AddSubtitleSource(SubtitleSource subtitle);
    ProtocolType CastingProtocol();
    void ChangeSpeed(double speed);
    void ChangeTrack(uint? id, MediaTrackType trackType);
    void ChangeVolume(double volume);
    void Connect(ApplicationInfo? appInfo, DeviceEventHandler eventHandler, ulong reconnectIntervalMillis);
    void Disconnect();
    IpAddr[] GetAddresses();
    DeviceInfo GetDeviceInfo();
    ushort GetPort();
    bool IsReady();
    void Load(LoadRequest request, ulong? progressUpdateIntervalMillis);
    void LoadQueue(Queue queue);
    string Name();
    void PausePlayback();
    void PlaylistItemNext();
    void PlaylistItemPrevious();
    void QueueAdd(QueueItem item, QueuePosition position);
    void QueueInsert(MediaItem item, double? playbackDuration, QueuePosition position);
    void QueueRemove(QueuePosition position);
    void QueueSelect(QueuePosition position);
    void ResumePlayback();
    void Seek(double timeSeconds);
    void SetAddresses(IpAddr[] addrs);
    void SetName(string name);
    void SetPlaylistItemIndex(uint index);
    void SetPort(ushort port);
    void SetProgressUpdateInterval(ulong intervalMillis);
    void StartMirroringSession(FwrtcSignaller signaller);
    void StopPlayback();
    bool SupportsFeature(DeviceFeature feature);
}

/// <summary>
/// Owns one native handle; freeing it waits for _callCounter to reach zero, so the handle stays
/// valid for calls already running when Destroy is invoked.
/// </summary>
public class FCastDevice: IFCastDevice, IDisposable {
    /// <summary>
    /// Native handle given to the constructor; methods never receive it directly, as it is only
    /// cloned by CloneRustArcPtr and released by FreeRustArcPtr.
    /// </summary>
    protected ulong pointer;
    /// <summary>
    /// 0 until the first Destroy, then 1; the compare-exchange in Destroy reads it so the object's
    /// own count is dropped at most once.
    /// </summary>
    private int _wasDestroyed = 0;
    /// <summary>
    /// Holds 1 for the object's own reference plus one per call in progress; whoever brings it to 0
    /// frees the handle, and once it is 0 every new call is refused.
    /// </summary>
    private long _callCounter = 1;

    /// <summary>
    /// Stores the handle as given; no clone is taken here.
    /// </summary>
    public FCastDevice(ulong pointer) {
        this.pointer = pointer;
    }

    /// <summary>
    /// Runs Destroy only when Dispose was never called, because Dispose suppresses finalization.
    /// </summary>
    ~FCastDevice() {
        Destroy();
    }

    /// <summary>
    /// Releases this.pointer through the native free function; reached only from Destroy or
    /// DecrementCallCounter when the counter hits zero.
    /// </summary>
    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        {
_UniFFILib.uniffi_fcast_sender_sdk_fn_free_fcastdevice(this.pointer, ref _status);
        });
    }

    /// <summary>
    /// Returns a new handle from the native clone function; CallWithPointer gives this value, not
    /// this.pointer, to each native method.
    /// </summary>
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        {
return _UniFFILib.uniffi_fcast_sender_sdk_fn_clone_fcastdevice(this.pointer, ref _status);
});
    }

    /// <summary>
    /// Drops the object's own count once. With no calls running, 1 becomes 0 and the handle is
    /// freed here. With two calls running, 3 becomes 2, and the last of those calls to finish frees
    /// it. A second Destroy fails the compare-exchange and does nothing.
    /// </summary>
    public void Destroy()
    {
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }
    }

    /// <summary>
    /// Dispose and the finalizer both end in Destroy; suppressing finalization here skips a later
    /// pass that _wasDestroyed would turn into a no-op anyway.
    /// </summary>
    public void Dispose()
    {
        this.Destroy();
        GC.SuppressFinalize(this);
    }

    private void IncrementCallCounter()
    {
        // This is only useful for giving nicer error messages when user deliberately destroys the object.
        // To actually be thread-safe we'd need ARC on the Rust side.
        long oldCount;
        // The loop retries when another thread changed the counter between the read and the
        // exchange, so the zero and overflow checks always apply to the value actually replaced.
        do {
            oldCount = Interlocked.Read(ref _callCounter);
            // Zero means the handle has been freed, so a call after Destroy with nothing in flight
            // fails here instead of reaching native code.
            if (oldCount == 0) {
                throw new ObjectDisposedException($"'{this.GetType().Name}' object has already been destroyed");
            }
            // Stops the count from wrapping to a negative number, which would break the zero test
            // that triggers the free.
            if (oldCount == long.MaxValue) {
                throw new OverflowException($"'{this.GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, oldCount + 1, oldCount) != oldCount);
    }

     /// <summary>
     /// Counterpart of the increment; if Destroy ran while this call was in flight, this is the
     /// decrement that reaches 0 and frees the handle.
     /// </summary>
     private void DecrementCallCounter()
     {
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    /// <summary>
    /// Brackets one native call. The counter is raised before the clone, so a concurrent Destroy
    /// cannot free the handle mid-call. The finally block lowers it even when cloning or the action
    /// throws.
    /// </summary>
    internal void CallWithPointer(Action<ulong> action) {
        this.IncrementCallCounter();
        try {
            action(this.CloneRustArcPtr());
        } finally {
            this.DecrementCallCounter();
        }
    }

    /// <summary>
    /// Same bracketing as the Action overload; the result is produced inside the try, so the
    /// counter is lowered only after the native call has returned its value.
    /// </summary>
    internal T CallWithPointer<T>(Func<ulong, T> func) {
        this.IncrementCallCounter();
        try {
            return func(this.CloneRustArcPtr());
        } finally {
            this.DecrementCallCounter();
        }
    }


    /// <summary>
    /// Pattern for commands: the argument is lowered, the native method runs on the cloned handle,
    /// and the call goes through RustCallWithError with the CastingDeviceError converter rather
    /// than plain RustCall.
    /// </summary>
    public void AddSubtitleSource(SubtitleSource subtitle) =>
        
        
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_add_subtitle_source(
        thisPtr,
        FfiConverterTypeSubtitleSource.INSTANCE.Lower(subtitle)
        ,ref _status)
        )
        );
    


    /// <summary>
    /// Pattern for queries: CallWithPointer returns the raw native result, and Lift converts it to
    /// ProtocolType after the counter has already been lowered.
    /// </summary>
    public ProtocolType CastingProtocol() =>
        
        FfiConverterTypeProtocolType.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_casting_protocol(
        thisPtr,
        
        ref _status)
        )
        ));
    


    public void ChangeSpeed(double speed) =>
        
        
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_change_speed(
        thisPtr,
        FfiConverterDouble.INSTANCE.Lower(speed)
        ,ref _status)
        )
        );
    


    /// <summary>
    /// A null id is lowered through the optional UInt32 converter, so an absent track id is sent as
    /// an absent value rather than as a number.
    /// </summary>
    public void ChangeTrack(uint? id, MediaTrackType trackType) =>
        
        
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_change_track(
        thisPtr,
        FfiConverterOptionalUInt32.INSTANCE.Lower(id),FfiConverterTypeMediaTrackType.INSTANCE.Lower(trackType)
        ,ref _status)
        )
        );
    


    /// <summary>
    /// volume, like speed above, is lowered as a plain double; no range check happens on this side.
    /// </summary>
    public void ChangeVolume(double volume) =>
        
        
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_change_volume(
        thisPtr,
        FfiConverterDouble.INSTANCE.Lower(volume)
        ,ref _status)
        )
        );
    


    /// <summary>
    /// The optional app info and the event handler are lowered by their converters here;
    /// reconnectIntervalMillis passes as an unsigned 64-bit count of milliseconds.
    /// </summary>
    public void Connect(ApplicationInfo? appInfo, DeviceEventHandler eventHandler, ulong reconnectIntervalMillis) =>
        
        
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_connect(
        thisPtr,
        FfiConverterOptionalTypeApplicationInfo.INSTANCE.Lower(appInfo),FfiConverterTypeDeviceEventHandler.INSTANCE.Lower(eventHandler),FfiConverterUInt64.INSTANCE.Lower(reconnectIntervalMillis)
        ,ref _status)
        )
        );
    


    public void Disconnect() =>
        
        
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_disconnect(
        thisPtr,
        
        ref _status)
        )
        );
    


    /// <summary>
    /// Lifts the native sequence into an IpAddr array through the sequence converter.
    /// </summary>
    public IpAddr[] GetAddresses() =>
        
        FfiConverterSequenceTypeIpAddr.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_get_addresses(
        thisPtr,
        
        ref _status)
        )
        ));
    


    public DeviceInfo GetDeviceInfo() =>
        
        FfiConverterTypeDeviceInfo.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_get_device_info(
        thisPtr,
        
        ref _status)
        )
        ));
    


    public ushort GetPort() =>
        
        FfiConverterUInt16.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_get_port(
        thisPtr,
        
        ref _status)
        )
        ));
    


    public bool IsReady() =>
        
        FfiConverterBoolean.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_is_ready(
        thisPtr,
        
        ref _status)
        )
        ));
    


    /// <summary>
    /// progressUpdateIntervalMillis may be null; it is lowered through the optional UInt64
    /// converter, so null is sent as an absent value.
    /// </summary>
    public void Load(LoadRequest request, ulong? progressUpdateIntervalMillis) =>
        
        
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_load(
        thisPtr,
        FfiConverterTypeLoadRequest.INSTANCE.Lower(request),FfiConverterOptionalUInt64.INSTANCE.Lower(progressUpdateIntervalMillis)
        ,ref _status)
        )
        );
    


    public void LoadQueue(Queue queue) =>
        
        
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_load_queue(
        thisPtr,
        FfiConverterTypeQueue.INSTANCE.Lower(queue)
        ,ref _status)
        )
        );
    


    public string Name() =>
        
        FfiConverterString.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_name(
        thisPtr,
        
        ref _status)
        )
        ));
    


    /// <summary>
    /// PausePlayback, ResumePlayback and StopPlayback send only the cloned handle and the status,
    /// with no further arguments.
    /// </summary>
    public void PausePlayback() =>
        
        
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_pause_playback(
        thisPtr,
        
        ref _status)
        )
        );
    


    /// <summary>
    /// Next and previous take no index; SetPlaylistItemIndex further down selects an item by
    /// position instead.
    /// </summary>
    public void PlaylistItemNext() =>
        
        
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_playlist_item_next(
        thisPtr,
        
        ref _status)
        )
        );
    


    public void PlaylistItemPrevious() =>
        
        
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_playlist_item_previous(
        thisPtr,
        
        ref _status)
        )
        );
    


    public void QueueAdd(QueueItem item, QueuePosition position) =>
        
        
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_queue_add(
        thisPtr,
        FfiConverterTypeQueueItem.INSTANCE.Lower(item),FfiConverterTypeQueuePosition.INSTANCE.Lower(position)
        ,ref _status)
        )
        );
    


    /// <summary>
    /// playbackDuration may be null. Unlike QueueAdd, which takes a ready QueueItem, this method
    /// takes a MediaItem and the duration as separate arguments.
    /// </summary>
    public void QueueInsert(MediaItem item, double? playbackDuration, QueuePosition position) =>
        
        
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_queue_insert(
        thisPtr,
        FfiConverterTypeMediaItem.INSTANCE.Lower(item),FfiConverterOptionalDouble.INSTANCE.Lower(playbackDuration),FfiConverterTypeQueuePosition.INSTANCE.Lower(position)
        ,ref _status)
        )
        );
    


    public void QueueRemove(QueuePosition position) =>
        
        
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_queue_remove(
        thisPtr,
        FfiConverterTypeQueuePosition.INSTANCE.Lower(position)
        ,ref _status)
        )
        );
    


    public void QueueSelect(QueuePosition position) =>
        
        
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_queue_select(
        thisPtr,
        FfiConverterTypeQueuePosition.INSTANCE.Lower(position)
        ,ref _status)
        )
        );
    


    public void ResumePlayback() =>
        
        
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_resume_playback(
        thisPtr,
        
        ref _status)
        )
        );
    


    /// <summary>
    /// timeSeconds passes through FfiConverterDouble unchanged; negative or out-of-range values are
    /// not checked on this side.
    /// </summary>
    public void Seek(double timeSeconds) =>
        
        
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_seek(
        thisPtr,
        FfiConverterDouble.INSTANCE.Lower(timeSeconds)
        ,ref _status)
        )
        );
    


    /// <summary>
    /// The address, name and port setters use plain RustCall instead of the CastingDeviceError
    /// path, as do all the getters in this class.
    /// </summary>
    public void SetAddresses(IpAddr[] addrs) =>
        
        
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_set_addresses(
        thisPtr,
        FfiConverterSequenceTypeIpAddr.INSTANCE.Lower(addrs)
        ,ref _status)
        )
        );
    


    public void SetName(string name) =>
        
        
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_set_name(
        thisPtr,
        FfiConverterString.INSTANCE.Lower(name)
        ,ref _status)
        )
        );
    


    /// <summary>
    /// index is lowered as an unsigned 32-bit value, so a negative position cannot be expressed
    /// from C#.
    /// </summary>
    public void SetPlaylistItemIndex(uint index) =>
        
        
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_set_playlist_item_index(
        thisPtr,
        FfiConverterUInt32.INSTANCE.Lower(index)
        ,ref _status)
        )
        );
    


    public void SetPort(ushort port) =>
        
        
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_set_port(
        thisPtr,
        FfiConverterUInt16.INSTANCE.Lower(port)
        ,ref _status)
        )
        );
    


    /// <summary>
    /// Takes a new interval in milliseconds after loading, separate from the optional one given to
    /// Load.
    /// </summary>
    public void SetProgressUpdateInterval(ulong intervalMillis) =>
        
        
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_set_progress_update_interval(
        thisPtr,
        FfiConverterUInt64.INSTANCE.Lower(intervalMillis)
        ,ref _status)
        )
        );
    


    /// <summary>
    /// The signaller is lowered through its converter and handed to the native mirroring call on
    /// the cloned handle.
    /// </summary>
    public void StartMirroringSession(FwrtcSignaller signaller) =>
        
        
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_start_mirroring_session(
        thisPtr,
        FfiConverterTypeFwrtcSignaller.INSTANCE.Lower(signaller)
        ,ref _status)
        )
        );
    


    public void StopPlayback() =>
        
        
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCallWithError<CastingDeviceException>(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_stop_playback(
        thisPtr,
        
        ref _status)
        )
        );
    


    /// <summary>
    /// The feature is lowered and the native boolean is lifted through the Boolean converter; this
    /// is a plain RustCall like the other queries.
    /// </summary>
    public bool SupportsFeature(DeviceFeature feature) =>
        
        FfiConverterBoolean.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_fcast_sender_sdk_fn_method_fcastdevice_supports_feature(
        thisPtr,
        FfiConverterTypeDeviceFeature.INSTANCE.Lower(feature),
        ref _status)
        )
        ));
    
}
}
