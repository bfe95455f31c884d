/*
 * Passes discovery event handlers and Chromecast devices across the FFI boundary as 64-bit values.
 * DeviceDiscovererEventHandlerImpl wraps a Rust-owned pointer. It counts calls in progress, so the
 * pointer is freed only after Destroy has run and the last call has finished. Each forwarded event
 * clones the pointer, lowers its arguments and goes through _UniffiHelpers.RustCall. The handler
 * converter lowers Impl objects to cloned pointers and other implementations to handle-map
 * entries, and Lift tells the two apart by the low bit.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.ExceptionServices;

namespace FCast.SenderSDK {
internal class FfiConverterTypeChromecastDevice: FfiConverter<ChromecastDevice, ulong> {
    public static FfiConverterTypeChromecastDevice INSTANCE = new FfiConverterTypeChromecastDevice();

    public override ulong Lower(ChromecastDevice value) {
        // Lower returns a pointer cloned while the call counter is held, so whoever receives it
        // owns a separate reference.
        return value.CallWithPointer(thisPtr => thisPtr);
    }

    public override ChromecastDevice Lift(ulong value) {
        return new ChromecastDevice(value);
    }

    public override ChromecastDevice Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(ChromecastDevice value) {
        // Every value travels as one ulong, so its encoded size is a fixed 8 bytes.
        return 8;
    }

    public override void Write(ChromecastDevice value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
}

public class DeviceDiscovererEventHandlerImpl: DeviceDiscovererEventHandler, IDisposable {
    protected ulong pointer;
    private int _wasDestroyed = 0;
    /// <summary>
    /// Starts at 1 for the object's own reference, and each active CallWithPointer adds 1. Reaching
    /// 0 frees the Rust pointer. Example: 1, a call enters and makes it 2, Destroy drops it to 1,
    /// and the call ends at 0 and frees.
    /// </summary>
    private long _callCounter = 1;
    public DeviceDiscovererEventHandlerImpl(ulong pointer) {
        this.pointer = pointer;
    }

    ~DeviceDiscovererEventHandlerImpl() {
        Destroy();
    }

    protected void FreeRustArcPtr() {
_UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
    _UniFFILib.uniffi_fcast_sender_sdk_fn_free_devicediscoverereventhandler(this.pointer, ref status);
});
    }

    protected ulong CloneRustArcPtr() {
return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
    return _UniFFILib.uniffi_fcast_sender_sdk_fn_clone_devicediscoverereventhandler(this.pointer, ref status);
});
    }

    public void Destroy() {
        // The exchange lets only the first Destroy remove the initial reference, whether it comes
        // from Dispose or the finalizer. Later calls do nothing.
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose() {
        Destroy();
        // The reference is already released here, so the finalizer has no work left.
        GC.SuppressFinalize(this);
    }

    private void IncrementCallCounter() {
        // Call counter.  If this is 0 that means the object is free'd, and we should throw an
        // exception since it's too late to make the FFI call.
        // We also need to check for overflow, since that can lead to memory unsafety bugs.
        long currentCount;
        do {
            currentCount = Interlocked.Read(ref this._callCounter);
            if (currentCount == 0) {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            if (currentCount == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
            // Make sure `_callCounter` is still `currentCount`, otherwise, try again
        } while (Interlocked.CompareExchange(ref _callCounter, currentCount + 1, currentCount) != currentCount);
    }

    private void DecrementCallCounter() {
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    /// <summary>
    /// Incrementing before cloning keeps the pointer alive through both the clone and the action.
    /// The finally releases the count even if the action throws.
    /// </summary>
    internal void CallWithPointer(Action<ulong> action) {
        this.IncrementCallCounter();
        try {
            action(this.CloneRustArcPtr());
        } finally {
            this.DecrementCallCounter();
        }
    }
    internal T CallWithPointer<T>(Func<ulong, T> func) {
        this.IncrementCallCounter();
        try {
            return func(this.CloneRustArcPtr());
        } finally {
            this.DecrementCallCounter();
        }
    }

    public void DeviceAvailable(DeviceInfo deviceInfo) =>
        CallWithPointer(thisPtr => {
    // The argument is lowered inside the call, after the counter is already held.
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) => {
    _UniFFILib.uniffi_fcast_sender_sdk_fn_method_devicediscoverereventhandler_device_available((thisPtr), FfiConverterTypeDeviceInfo.INSTANCE.Lower(deviceInfo), ref _status);
});
});
    public void DeviceRemoved(string deviceName) =>
        CallWithPointer(thisPtr => {
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) => {
    _UniFFILib.uniffi_fcast_sender_sdk_fn_method_devicediscoverereventhandler_device_removed((thisPtr), FfiConverterString.INSTANCE.Lower(deviceName), ref _status);
});
});
    public void DeviceChanged(DeviceInfo deviceInfo) =>
        CallWithPointer(thisPtr => {
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) => {
    _UniFFILib.uniffi_fcast_sender_sdk_fn_method_devicediscoverereventhandler_device_changed((thisPtr), FfiConverterTypeDeviceInfo.INSTANCE.Lower(deviceInfo), ref _status);
});
});
}

internal static class UniffiCallbackResponseStatus {
    public static sbyte SUCCESS = 0;
    public static sbyte ERROR = 1;
    public static sbyte UNEXPECTED_ERROR = 2;
}
internal class FfiConverterTypeDeviceDiscovererEventHandler: FfiConverter<DeviceDiscovererEventHandler, ulong> {
    public static FfiConverterTypeDeviceDiscovererEventHandler INSTANCE;
    public ConcurrentHandleMap<DeviceDiscovererEventHandler> handleMap = new ConcurrentHandleMap<DeviceDiscovererEventHandler>();

    /// <summary>
    /// Registering the callback interface in the static constructor makes it happen before INSTANCE
    /// is first used.
    /// </summary>
    static FfiConverterTypeDeviceDiscovererEventHandler() {
        INSTANCE = new FfiConverterTypeDeviceDiscovererEventHandler();
UniffiCallbackInterfaceDeviceDiscovererEventHandler.Register();
    }

    public override ulong Lower(DeviceDiscovererEventHandler value) {
        if (value is DeviceDiscovererEventHandlerImpl objectValue) {
            // Impl objects already wrap a Rust pointer, so they pass a clone of it instead of a
            // handle.
            return objectValue.CallWithPointer(thisPtr => thisPtr);
        }
        // Any other implementation is stored in the map and referred to by its handle.
        return handleMap.Insert(value);
    }

    public override DeviceDiscovererEventHandler Lift(ulong value) {
        // An even value is read as a Rust object pointer and wrapped, and an odd one as a
        // handle-map key.
        if ((value & 1) == 0) {
            return new DeviceDiscovererEventHandlerImpl(value);
        }
        // Remove takes the entry out, so each handle lifts once, and lifting the same value again
        // throws.
        if (handleMap.Remove(value, out DeviceDiscovererEventHandler item)) {
            return item;
        }
        throw new InternalException($"No callback in handlemap '{value}'");
    }

    public override DeviceDiscovererEventHandler Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(DeviceDiscovererEventHandler value) {
        return 8;
    }

    public override void Write(DeviceDiscovererEventHandler value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
}

}
