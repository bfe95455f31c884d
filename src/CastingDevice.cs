/*
 * Wraps a handle to a native casting-device object and forwards each device operation to a
 * matching native function. Every public method goes through CallWithPointer, which raises a
 * shared call counter, passes a freshly cloned handle to a lambda, and lowers the arguments with
 * FfiConverter instances. The lambda calls the native function through _UniffiHelpers.RustCall or
 * RustCallWithError and lifts any return value. The counter starts at 1 for the object's own
 * reference, and whichever decrement brings it to zero frees the handle. So a call that is running
 * when Destroy happens keeps the handle alive until it returns, and calls made after destruction
 * throw ObjectDisposedException.
 */
namespace FCast.SenderSDK;

using System;
using System.Collections.Concurrent;
using System.Threading;

/// <summary>
/// Cleanup can be started from Dispose, an explicit Destroy or the finalizer, and it stays correct
/// when these overlap with calls in flight on other threads.
/// </summary>
public class CastingDevice : ICastingDevice, IDisposable
{
    /// <summary>
    /// Native handle given to the constructor; the free and clone calls read it, and no shown code
    /// reassigns it after construction.
    /// </summary>
    protected ulong pointer;
    /// <summary>
    /// 0 until the first Destroy, then 1; flipped with CompareExchange so the object's own
    /// reference is released at most once, even if Dispose, Destroy and the finalizer all run or
    /// race.
    /// </summary>
    private int _wasDestroyed;
    /// <summary>
    /// Starts at 1 for the object's own reference and is raised by one for each call in flight.
    /// Trace: a call raises it from 1 to 2, Destroy lowers it to 1 and does not free, and the
    /// call's finally lowers it to 0 and frees the handle.
    /// </summary>
    private long _callCounter = 1;

    /// <summary>
    /// Stores the handle as given, without checking it; the new object owns one reference, which
    /// the starting counter value of 1 accounts for.
    /// </summary>
    public CastingDevice(ulong pointer)
    {
        this.pointer = pointer;
    }

    /// <summary>
    /// Runs only if Dispose was not called, because Dispose suppresses finalization; it goes
    /// through the same guarded Destroy path, so the handle is freed at most once.
    /// </summary>
    ~CastingDevice()
    {
        Destroy();
    }

    /// <summary>
    /// Releases the native handle; it is reached only from a decrement that brings _callCounter to
    /// zero, so no call can still be using the pointer.
    /// </summary>
    protected void FreeRustArcPtr()
    {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        {
            _UniFFILib.uniffi_fcast_sender_sdk_fn_free_castingdevice(pointer, ref _status);
        });
    }

    /// <summary>
    /// Asks the native side for a second handle to the same object; CallWithPointer passes this
    /// clone to each native method rather than the stored pointer.
    /// </summary>
    protected ulong CloneRustArcPtr()
    {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        {
            return _UniFFILib.uniffi_fcast_sender_sdk_fn_clone_castingdevice(pointer, ref _status);
        });
    }

    /// <summary>
    /// Safe to call repeatedly: only the first call gets past the flag and drops the object's
    /// reference.
    /// </summary>
    public void Destroy()
    {
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0)
        {
            // Frees the handle right away only when no call is in flight; otherwise the last
            // DecrementCallCounter frees it.
            if (Interlocked.Decrement(ref _callCounter) == 0)
            {
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose()
    {
        Destroy();
        // Finalization would only repeat a Destroy that is now a no-op, so it is suppressed.
        GC.SuppressFinalize(this);
    }

    private void IncrementCallCounter()
    {
        // Check and increase the call counter, to keep the object valid
        // during the call. This is needed for orderly shutdown
        long oldCount;
        // Compare-and-swap loop: read the count, validate it, then raise it only if no other
        // thread changed it in between, retrying otherwise.
        do
        {
            oldCount = Interlocked.Read(ref _callCounter);
            // Zero means the handle was already freed; raising the count from zero would hand a
            // freed pointer to the native call.
            if (oldCount == 0)
            {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            // Raising the count past long.MaxValue would wrap it negative and break the zero test
            // that decides when to free.
            if (oldCount == long.MaxValue)
            {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, oldCount + 1, oldCount) != oldCount);
    }

    /// <summary>
    /// Pairs with IncrementCallCounter; if Destroy ran while the call was active, this decrement
    /// reaches zero and performs the deferred free.
    /// </summary>
    private void DecrementCallCounter()
    {
        // Decrease the call counter, after the call has finished.
        // This is needed for orderly shutdown
        if (Interlocked.Decrement(ref _callCounter) == 0)
        {
            FreeRustArcPtr();
        }
    }

    /// <summary>
    /// The counter is raised before the clone, so the stored pointer cannot be freed between the
    /// check and the clone. The finally block lowers it even when the action throws, for example on
    /// a native error.
    /// </summary>
    internal void CallWithPointer(Action<ulong> action)
    {
        IncrementCallCounter();
        try
        {
            action(CloneRustArcPtr());
        }
        finally
        {
            DecrementCallCounter();
        }
    }

    /// <summary>
    /// Same protocol as the Action overload, but returns the lambda's result after the counter is
    /// lowered again.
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

    

    /// <summary>
    /// Getter pattern: the native result is lifted by the type's converter, and plain RustCall is
    /// used, with no typed error converter.
    /// </summary>
    public ProtocolType CastingProtocol()
    {
        return CallWithPointer(thisPtr =>
            FfiConverterTypeProtocolType.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_casting_protocol(
            thisPtr, ref _status))
));
    }

    public bool IsReady()
    {
        return CallWithPointer(thisPtr =>
            FfiConverterBoolean.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_is_ready(
            thisPtr, ref _status))
));
    }

    /// <summary>
    /// The enum is lowered to its FFI form before the native call; the boolean result is lifted
    /// back.
    /// </summary>
    public bool SupportsFeature(DeviceFeature feature)
    {
        return CallWithPointer(thisPtr =>
            FfiConverterBoolean.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_supports_feature(
            thisPtr,
            FfiConverterTypeDeviceFeature.INSTANCE.Lower(feature), ref _status))
));
    }

    public string Name()
    {
        return CallWithPointer(thisPtr =>
            FfiConverterString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_name(
            thisPtr, ref _status))
));
    }

    /// <summary>
    /// Uses RustCall rather than RustCallWithError, like SetAddresses and SetPort, so no
    /// CastingDeviceError converter is involved for this setter.
    /// </summary>
    public void SetName(string name)
    {
        CallWithPointer(thisPtr =>
        {
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_set_name(
            thisPtr,
            FfiConverterString.INSTANCE.Lower(name), ref _status);
            });
        }
        );

    }

    /// <summary>
    /// Playback commands use RustCallWithError with FfiConverterTypeCastingDeviceError, so a native
    /// failure status is converted through that error type.
    /// </summary>
    public void Seek(double timeSeconds)
    {
        CallWithPointer(thisPtr =>
        {
            _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_seek(
            thisPtr,
            FfiConverterDouble.INSTANCE.Lower(timeSeconds), ref _status);
            });
        }
        );

    }

    public void StopPlayback()
    {
        CallWithPointer(thisPtr =>
        {
            _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_stop_playback(
            thisPtr, ref _status);
            });
        }
        );

    }

    public void PausePlayback()
    {
        CallWithPointer(thisPtr =>
        {
            _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_pause_playback(
            thisPtr, ref _status);
            });
        }
        );

    }

    public void ResumePlayback()
    {
        CallWithPointer(thisPtr =>
        {
            _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_resume_playback(
            thisPtr, ref _status);
            });
        }
        );

    }

    /// <summary>
    /// The optional converter lowers a null interval distinctly from 0, so "no interval given" and
    /// a zero interval reach the native side as different values.
    /// </summary>
    public void Load(LoadRequest request, ulong? progressUpdateIntervalMillis)
    {
        CallWithPointer(thisPtr =>
        {
            _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_load(
            thisPtr,
            FfiConverterTypeLoadRequest.INSTANCE.Lower(request),
            FfiConverterOptionalUInt64.INSTANCE.Lower(progressUpdateIntervalMillis), ref _status);
            });
        }
        );

    }

    public void PlaylistItemNext()
    {
        CallWithPointer(thisPtr =>
        {
            _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_playlist_item_next(
            thisPtr, ref _status);
            });
        }
        );

    }

    public void PlaylistItemPrevious()
    {
        CallWithPointer(thisPtr =>
        {
            _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_playlist_item_previous(
            thisPtr, ref _status);
            });
        }
        );

    }

    /// <summary>
    /// The index is lowered as an unsigned 32-bit value, so negative indexes cannot be expressed.
    /// </summary>
    public void SetPlaylistItemIndex(uint index)
    {
        CallWithPointer(thisPtr =>
        {
            _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_set_playlist_item_index(
            thisPtr,
            FfiConverterUInt32.INSTANCE.Lower(index), ref _status);
            });
        }
        );

    }

    public void ChangeVolume(double volume)
    {
        CallWithPointer(thisPtr =>
        {
            _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_change_volume(
            thisPtr,
            FfiConverterDouble.INSTANCE.Lower(volume), ref _status);
            });
        }
        );

    }

    public void ChangeSpeed(double speed)
    {
        CallWithPointer(thisPtr =>
        {
            _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_change_speed(
            thisPtr,
            FfiConverterDouble.INSTANCE.Lower(speed), ref _status);
            });
        }
        );

    }

    public void Disconnect()
    {
        CallWithPointer(thisPtr =>
        {
            _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_disconnect(
            thisPtr, ref _status);
            });
        }
        );

    }

    /// <summary>
    /// appInfo may be null and goes through the optional converter; the event handler is lowered
    /// through its own converter, while reconnectIntervalMillis is always required.
    /// </summary>
    public void Connect(ApplicationInfo? appInfo, DeviceEventHandler eventHandler, ulong reconnectIntervalMillis)
    {
        CallWithPointer(thisPtr =>
        {
            _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_connect(
            thisPtr,
            FfiConverterOptionalTypeApplicationInfo.INSTANCE.Lower(appInfo),
            FfiConverterTypeDeviceEventHandler.INSTANCE.Lower(eventHandler),
            FfiConverterUInt64.INSTANCE.Lower(reconnectIntervalMillis), ref _status);
            });
        }
        );

    }

    /// <summary>
    /// Returns a lifted DeviceInfo value built from the native result.
    /// </summary>
    public DeviceInfo GetDeviceInfo()
    {
        return CallWithPointer(thisPtr =>
            FfiConverterTypeDeviceInfo.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_get_device_info(
            thisPtr, ref _status))
));
    }

    /// <summary>
    /// The native sequence is lifted into a new array on each call.
    /// </summary>
    public IpAddr[] GetAddresses()
    {
        return CallWithPointer(thisPtr =>
            FfiConverterSequenceTypeIpAddr.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_get_addresses(
            thisPtr, ref _status))
));
    }

    /// <summary>
    /// The whole array is lowered as one sequence, so the addresses are passed in a single native
    /// call.
    /// </summary>
    public void SetAddresses(IpAddr[] addrs)
    {
        CallWithPointer(thisPtr =>
        {
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_set_addresses(
            thisPtr,
            FfiConverterSequenceTypeIpAddr.INSTANCE.Lower(addrs), ref _status);
            });
        }
        );

    }

    /// <summary>
    /// The port is a ushort, so it is limited to 0 through 65535 on both the get and set paths.
    /// </summary>
    public ushort GetPort()
    {
        return CallWithPointer(thisPtr =>
            FfiConverterUInt16.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_get_port(
            thisPtr, ref _status))
));
    }

    public void SetPort(ushort port)
    {
        CallWithPointer(thisPtr =>
        {
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_set_port(
            thisPtr,
            FfiConverterUInt16.INSTANCE.Lower(port), ref _status);
            });
        }
        );

    }

    /// <summary>
    /// The signaller object is lowered through its converter and passed with the cloned device
    /// handle.
    /// </summary>
    public void StartMirroringSession(FwrtcSignaller signaller)
    {
        CallWithPointer(thisPtr =>
        {
            _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_start_mirroring_session(
            thisPtr,
            FfiConverterTypeFwrtcSignaller.INSTANCE.Lower(signaller), ref _status);
            });
        }
        );

    }

    /// <summary>
    /// A null id is lowered through the optional converter, distinct from any real track id;
    /// trackType chooses which kind of track the id refers to.
    /// </summary>
    public void ChangeTrack(uint? id, MediaTrackType trackType)
    {
        CallWithPointer(thisPtr =>
        {
            _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_change_track(
            thisPtr,
            FfiConverterOptionalUInt32.INSTANCE.Lower(id),
            FfiConverterTypeMediaTrackType.INSTANCE.Lower(trackType), ref _status);
            });
        }
        );

    }

    /// <summary>
    /// Queue operations share FfiConverterTypeQueuePosition for lowering the position argument.
    /// </summary>
    public void QueueRemove(QueuePosition position)
    {
        CallWithPointer(thisPtr =>
        {
            _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_queue_remove(
            thisPtr,
            FfiConverterTypeQueuePosition.INSTANCE.Lower(position), ref _status);
            });
        }
        );

    }

    public void QueueAdd(QueueItem item, QueuePosition position)
    {
        CallWithPointer(thisPtr =>
        {
            _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_queue_add(
            thisPtr,
            FfiConverterTypeQueueItem.INSTANCE.Lower(item),
            FfiConverterTypeQueuePosition.INSTANCE.Lower(position), ref _status);
            });
        }
        );

    }

    public void QueueSelect(QueuePosition position)
    {
        CallWithPointer(thisPtr =>
        {
            _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_queue_select(
            thisPtr,
            FfiConverterTypeQueuePosition.INSTANCE.Lower(position), ref _status);
            });
        }
        );

    }

    public void LoadQueue(Queue queue)
    {
        CallWithPointer(thisPtr =>
        {
            _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_load_queue(
            thisPtr,
            FfiConverterTypeQueue.INSTANCE.Lower(queue), ref _status);
            });
        }
        );

    }

    /// <summary>
    /// playbackDuration is optional and lowered through FfiConverterOptionalDouble, so null is
    /// distinct from a 0.0 duration.
    /// </summary>
    public void QueueInsert(MediaItem item, double? playbackDuration, QueuePosition position)
    {
        CallWithPointer(thisPtr =>
        {
            _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_queue_insert(
            thisPtr,
            FfiConverterTypeMediaItem.INSTANCE.Lower(item),
            FfiConverterOptionalDouble.INSTANCE.Lower(playbackDuration),
            FfiConverterTypeQueuePosition.INSTANCE.Lower(position), ref _status);
            });
        }
        );

    }

    public void AddSubtitleSource(SubtitleSource subtitle)
    {
        CallWithPointer(thisPtr =>
        {
            _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_add_subtitle_source(
            thisPtr,
            FfiConverterTypeSubtitleSource.INSTANCE.Lower(subtitle), ref _status);
            });
        }
        );

    }

    /// <summary>
    /// Unlike Load, the interval here is not optional and must be given as a plain unsigned value.
    /// </summary>
    public void SetProgressUpdateInterval(ulong intervalMillis)
    {
        CallWithPointer(thisPtr =>
        {
            _UniffiHelpers.RustCallWithError(FfiConverterTypeCastingDeviceError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_fcast_sender_sdk_fn_method_castingdevice_set_progress_update_interval(
            thisPtr,
            FfiConverterUInt64.INSTANCE.Lower(intervalMillis), ref _status);
            });
        }
        );

    }
    

}
