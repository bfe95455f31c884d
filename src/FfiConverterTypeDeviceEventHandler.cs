/*
 * Converts DeviceEventHandler callbacks to and from the 64-bit values passed across the native
 * boundary. Handlers written in C# are stored in a shared handle map and sent as their handle.
 * DeviceEventHandlerImpl values already wrap a native pointer and are sent as that pointer. Lift
 * tells the two cases apart by bit 0. The static constructor registers the callback table before
 * the converter is first used, so native code can call back into the handlers.
 */
namespace FCast.SenderSDK {

class FfiConverterTypeDeviceEventHandler: FfiConverter<DeviceEventHandler, ulong> {
    public static FfiConverterTypeDeviceEventHandler INSTANCE = new FfiConverterTypeDeviceEventHandler();
    // Registers the foreign callback with the Rust side.
    // This method is generated for each callback interface.
    static FfiConverterTypeDeviceEventHandler() {
            UniffiCallbackInterfaceDeviceEventHandler.Register();
    }
    /// <summary>
    /// Shared with the native callback entry points, which look handlers up here by handle; Lower
    /// adds entries and Lift removes them.
    /// </summary>
    public ConcurrentHandleMap<DeviceEventHandler> handleMap = new ConcurrentHandleMap<DeviceEventHandler>();

    public override ulong Lower(DeviceEventHandler value) {
        switch (value) {
            case DeviceEventHandlerImpl impl: {
                return impl.CallWithPointer(thisPtr => thisPtr);
            }
            default: {
                return handleMap.Insert(value);
            }
        }
    }

    public override DeviceEventHandler Lift(ulong value) {
        const ulong UNIFFI_FOREIGN_HANDLE_BASEMASK = 1;
        // Bit 0 clear means a native object pointer, which is wrapped without touching the map.
        // Bit 0 set means a map handle, so Insert must yield handles with that bit set for a C#
        // handler to come back as the same object.
        if ((value & UNIFFI_FOREIGN_HANDLE_BASEMASK) == 0) {
            return new DeviceEventHandlerImpl(value);
        }

        // Remove rather than TryGet: lifting a foreign handle takes its map entry, so the same
        // handle cannot be lifted twice.
        if (handleMap.Remove(value, out var result)) {
            return result;
        }
        throw new InternalException($"No callback in handlemap '{value}'");
    }

    public override DeviceEventHandler Read(BigEndianStream stream) => Lift(stream.ReadULong());

    /// <summary>
    /// Always 8 bytes, the size of the ulong that Write puts on the stream.
    /// </summary>
    public override int AllocationSize(DeviceEventHandler value) => 8;

    public override void Write(DeviceEventHandler value, BigEndianStream stream) => stream.WriteULong(Lower(value));
}


public interface DeviceEventHandler {
    
    void ConnectionStateChanged(
        
        FCast.SenderSDK.DeviceConnectionState state
        
        );

    void VolumeChanged(
        
        double volume
        
        );

    void TimeChanged(
        
        double time
        
        );

    void PlaybackStateChanged(
        
        FCast.SenderSDK.PlaybackState state
        
        );

    void DurationChanged(
        
        double duration
        
        );

    void SpeedChanged(
        
        double speed
        
        );

    void SourceChanged(
        
        FCast.SenderSDK.Source source
        
        );

    void PlaybackStopped(
        
        );

    void PlaybackError(
        
        string message
        
        );

    void TracksAvailable(
        
        FCast.SenderSDK.MediaTrack[] tracks
        
        );

    void TrackSelected(
        
        uint? id,
        
        FCast.SenderSDK.MediaTrackType typ
        
        );

    void TracksChanged(
        
        FCast.SenderSDK.TrackList tracks
        
        );

    void QueueChanged(
        
        FCast.SenderSDK.QueueState queue
        
        );

    void CommandError(
        
        FCast.SenderSDK.ReceiverError error
        
        );
    
}

}
