/*
 * Declares the interfaces an app implements to hear about discovery, carry mirroring signalling
 * and receive log records, and lets native code call into them. An app object is lowered to a
 * numeric handle kept in a handle map that the converter and the matching trampolines share. Each
 * Register builds a table of function pointers to the static trampolines, pins it and hands its
 * address to native code once. When native code calls a trampoline, the trampoline lifts the raw
 * arguments, finds the object by handle and runs the method through UniffiCallbackInvoker, which
 * turns any exception into a status code. Native code copies handles through the clone entry and
 * drops them through the free entry.
 */
#nullable enable

using System;
using System.Runtime.InteropServices;

namespace FCast.SenderSDK {

/// <summary>
/// Context for managing protocol versions, discovery and creating CastingDevices.
/// </summary>
public interface ICastContext {
    CastingDevice CreateDeviceFromInfo(DeviceInfo info);
    void StartDiscovery(DeviceDiscovererEventHandler eventHandler);
}

/// <summary>
/// The commands and properties of one receiver, as IFCastDevice has them.
/// </summary>
public interface ICastingDevice : IFCastDevice {
}

public interface IChromecastDevice : IFCastDevice {
}

/// <summary>
/// The app implements this to hear about receivers found, changed and gone during discovery.
/// </summary>
public interface DeviceDiscovererEventHandler {
    void DeviceAvailable(DeviceInfo deviceInfo);
    void DeviceRemoved(string deviceName);
    void DeviceChanged(DeviceInfo deviceInfo);
}

/// <summary>
/// The app implements this to carry a mirroring session's signalling: it is handed the sink that
/// takes its SDP offer, and hears the receiver's answer.
/// </summary>
public interface FwrtcSignaller {
    void SetOfferSink(MirroringOfferSink sink);
    void OnAnswerReceived(string answer);
}

/// <summary>
/// The app implements this to receive the library's log records.
/// </summary>
public interface LogHandler {
    void Log(LogLevel level, string tag, string message);
}

/// <summary>
/// Runs one callback from the native side: looks the handler up by its handle and reports the
/// outcome in status, since a managed exception must not unwind into native frames.
/// </summary>
internal static class UniffiCallbackInvoker {
    /// <summary>
    /// The lookup uses TryGet, so the handle stays in the map; only UniffiFree removes it. Any
    /// exception, including one for an unknown handle, ends with status UNEXPECTED_ERROR, so
    /// nothing unwinds into the native caller.
    /// </summary>
    public static void Invoke<T>(ConcurrentHandleMap<T> handleMap, ulong handle, Action<T> call, ref UniffiRustCallStatus status) where T : notnull {
        try {
            if (!handleMap.TryGet(handle, out var obj)) {
                throw new InternalException($"No callback in handlemap '{handle}'");
            }
            call(obj);
            status.code = UniffiCallbackResponseStatus.SUCCESS;
        } catch (Exception e) {
            status.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
            try {
                // Lowering the message can itself throw; that second failure is swallowed so the
                // status code still goes back.
                status.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
            } catch {
                // The status code alone reports the failure.
            }
        }
    }

    /// <summary>
    /// A second handle for the same object; 0 when the handle is unknown.
    /// </summary>
    public static ulong Clone<T>(ConcurrentHandleMap<T> handleMap, ulong handle) where T : notnull {
        // Inserting the same object again yields a new handle, so the original and the copy are
        // freed independently.
        return handleMap.TryGet(handle, out var obj) ? handleMap.Insert(obj) : 0;
    }
}

internal class UniffiCallbackInterfaceDeviceDiscovererEventHandler {
    /// <summary>
    /// Read through the converter, so the handles created when an app object is lowered are the
    /// ones these trampolines find.
    /// </summary>
    static ConcurrentHandleMap<DeviceDiscovererEventHandler> HandleMap => FfiConverterTypeDeviceDiscovererEventHandler.INSTANCE.handleMap;

    /// <summary>
    /// The delegates are kept in static fields because native code holds only the function pointers
    /// taken from them; without these references the garbage collector could collect a delegate and
    /// leave its pointer dangling.
    /// </summary>
    private static _UniFFILib.UniffiCallbackInterfaceDeviceDiscovererEventHandlerMethod0 _m0 = DeviceAvailable;
    private static _UniFFILib.UniffiCallbackInterfaceDeviceDiscovererEventHandlerMethod1 _m1 = DeviceRemoved;
    private static _UniFFILib.UniffiCallbackInterfaceDeviceDiscovererEventHandlerMethod2 _m2 = DeviceChanged;
    private static _UniFFILib.UniffiCallbackInterfaceFree _callback_interface_free = UniffiFree;
    private static _UniFFILib.UniffiCallbackInterfaceClone _callback_interface_clone = UniffiClone;
    /// <summary>
    /// Non-null once Register has run; it keeps the pinned table at a fixed address while native
    /// code may read it, and also marks registration as done.
    /// </summary>
    private static GCHandle? _vtablePin = null;

    /// <summary>
    /// The argument is lifted inside the lambda, so a failure to decode it is reported through the
    /// status like any other exception.
    /// </summary>
    static void DeviceAvailable(ulong uniffiHandle, RustBuffer deviceInfo, IntPtr uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        UniffiCallbackInvoker.Invoke(HandleMap, uniffiHandle, obj => obj.DeviceAvailable(FfiConverterTypeDeviceInfo.INSTANCE.Lift(deviceInfo)), ref _uniffi_out_err);
    }

    static void DeviceRemoved(ulong uniffiHandle, RustBuffer deviceName, IntPtr uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        UniffiCallbackInvoker.Invoke(HandleMap, uniffiHandle, obj => obj.DeviceRemoved(FfiConverterString.INSTANCE.Lift(deviceName)), ref _uniffi_out_err);
    }

    static void DeviceChanged(ulong uniffiHandle, RustBuffer deviceInfo, IntPtr uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        UniffiCallbackInvoker.Invoke(HandleMap, uniffiHandle, obj => obj.DeviceChanged(FfiConverterTypeDeviceInfo.INSTANCE.Lift(deviceInfo)), ref _uniffi_out_err);
    }

    /// <summary>
    /// Called when native code drops a handle; after this that handle no longer finds the object.
    /// </summary>
    static void UniffiFree(ulong handle) => HandleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackInvoker.Clone(HandleMap, handle);

    /// <summary>
    /// A later call returns at once, so the table is built and installed at most once per
    /// interface.
    /// </summary>
    public static void Register() {
        if (_vtablePin != null) {
            return;
        }
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceDeviceDiscovererEventHandler {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_callback_interface_free),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_callback_interface_clone),
            deviceAvailable = Marshal.GetFunctionPointerForDelegate(_m0),
            deviceRemoved = Marshal.GetFunctionPointerForDelegate(_m1),
            deviceChanged = Marshal.GetFunctionPointerForDelegate(_m2),
        };
        // Pinned so the address given to native code stays valid; nothing here frees the handle,
        // so the pin lasts for the process.
        var vtableHandle = GCHandle.Alloc(vtable, GCHandleType.Pinned);
        _vtablePin = vtableHandle;
        _UniFFILib.uniffi_fcast_sender_sdk_fn_init_callback_vtable_devicediscoverereventhandler(vtableHandle.AddrOfPinnedObject());
    }
}

/// <summary>
/// Same handle and table pattern as the discoverer's, for the mirroring signaller.
/// </summary>
internal class UniffiCallbackInterfaceFwrtcSignaller {
    static ConcurrentHandleMap<FwrtcSignaller> HandleMap => FfiConverterTypeFwrtcSignaller.INSTANCE.handleMap;

    private static _UniFFILib.UniffiCallbackInterfaceFwrtcSignallerMethod0 _m0 = SetOfferSink;
    private static _UniFFILib.UniffiCallbackInterfaceFwrtcSignallerMethod1 _m1 = OnAnswerReceived;
    private static _UniFFILib.UniffiCallbackInterfaceFree _callback_interface_free = UniffiFree;
    private static _UniFFILib.UniffiCallbackInterfaceClone _callback_interface_clone = UniffiClone;
    private static GCHandle? _vtablePin = null;

    static void SetOfferSink(ulong uniffiHandle, ulong sink, IntPtr uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        // The sink arrives as a native object pointer, not a buffer, and Lift wraps it in a new
        // MirroringOfferSink that owns that pointer.
        UniffiCallbackInvoker.Invoke(HandleMap, uniffiHandle, obj => obj.SetOfferSink(FfiConverterTypeMirroringOfferSink.INSTANCE.Lift(sink)), ref _uniffi_out_err);
    }

    static void OnAnswerReceived(ulong uniffiHandle, RustBuffer answer, IntPtr uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        UniffiCallbackInvoker.Invoke(HandleMap, uniffiHandle, obj => obj.OnAnswerReceived(FfiConverterString.INSTANCE.Lift(answer)), ref _uniffi_out_err);
    }

    static void UniffiFree(ulong handle) => HandleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackInvoker.Clone(HandleMap, handle);

    public static void Register() {
        if (_vtablePin != null) {
            return;
        }
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceFwrtcSignaller {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_callback_interface_free),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_callback_interface_clone),
            setOfferSink = Marshal.GetFunctionPointerForDelegate(_m0),
            onAnswerReceived = Marshal.GetFunctionPointerForDelegate(_m1),
        };
        var vtableHandle = GCHandle.Alloc(vtable, GCHandleType.Pinned);
        _vtablePin = vtableHandle;
        _UniFFILib.uniffi_fcast_sender_sdk_fn_init_callback_vtable_fwrtcsignaller(vtableHandle.AddrOfPinnedObject());
    }
}

/// <summary>
/// Same pattern again; the level is lifted through the LogLevel converter before the handler sees
/// it.
/// </summary>
internal class UniffiCallbackInterfaceLogHandler {
    static ConcurrentHandleMap<LogHandler> HandleMap => FfiConverterTypeLogHandler.INSTANCE.handleMap;

    private static _UniFFILib.UniffiCallbackInterfaceLogHandlerMethod0 _m0 = Log;
    private static _UniFFILib.UniffiCallbackInterfaceFree _callback_interface_free = UniffiFree;
    private static _UniFFILib.UniffiCallbackInterfaceClone _callback_interface_clone = UniffiClone;
    private static GCHandle? _vtablePin = null;

    /// <summary>
    /// The three buffers are lifted in the order level, tag, message, matching the handler's
    /// parameters.
    /// </summary>
    static void Log(ulong uniffiHandle, RustBuffer level, RustBuffer tag, RustBuffer message, IntPtr uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        UniffiCallbackInvoker.Invoke(HandleMap, uniffiHandle, obj => obj.Log(
            FfiConverterTypeLogLevel.INSTANCE.Lift(level),
            FfiConverterString.INSTANCE.Lift(tag),
            FfiConverterString.INSTANCE.Lift(message)), ref _uniffi_out_err);
    }

    static void UniffiFree(ulong handle) => HandleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackInvoker.Clone(HandleMap, handle);

    public static void Register() {
        if (_vtablePin != null) {
            return;
        }
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceLogHandler {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_callback_interface_free),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_callback_interface_clone),
            log = Marshal.GetFunctionPointerForDelegate(_m0),
        };
        var vtableHandle = GCHandle.Alloc(vtable, GCHandleType.Pinned);
        _vtablePin = vtableHandle;
        _UniFFILib.uniffi_fcast_sender_sdk_fn_init_callback_vtable_loghandler(vtableHandle.AddrOfPinnedObject());
    }
}

/// <summary>
/// Converts between an app-side callback object and the odd handle passed across the boundary.
/// Lowering puts the object in the handle map; the native side gives the handle back through the
/// vtable's free.
/// </summary>
internal class FfiConverterCallbackInterface<T>: FfiConverter<T, ulong> where T : notnull {
    /// <summary>
    /// Shared with the trampolines through their HandleMap property, so entries inserted by Lower
    /// are the ones callbacks find.
    /// </summary>
    public ConcurrentHandleMap<T> handleMap = new ConcurrentHandleMap<T>();

    /// <summary>
    /// Every lower inserts again, so lowering one object twice gives two handles, each needing its
    /// own free.
    /// </summary>
    public override ulong Lower(T value) => handleMap.Insert(value);

    public override T Lift(ulong value) {
        // Lift removes the entry, so a handle can be lifted only once; a second Lift of the same
        // value throws.
        if (handleMap.Remove(value, out var result)) {
            return result;
        }
        throw new InternalException($"No callback in handlemap '{value}'");
    }

    public override T Read(BigEndianStream stream) => Lift(stream.ReadULong());

    /// <summary>
    /// Eight bytes, the size of the ulong handle that Write puts in the stream.
    /// </summary>
    public override int AllocationSize(T value) => 8;

    public override void Write(T value, BigEndianStream stream) => stream.WriteULong(Lower(value));
}

internal class FfiConverterTypeFwrtcSignaller: FfiConverterCallbackInterface<FwrtcSignaller> {
    public static FfiConverterTypeFwrtcSignaller INSTANCE = new FfiConverterTypeFwrtcSignaller();

    /// <summary>
    /// The static constructor runs before INSTANCE is first used, so the table is installed before
    /// any signaller handle is handed to native code.
    /// </summary>
    static FfiConverterTypeFwrtcSignaller() {
        UniffiCallbackInterfaceFwrtcSignaller.Register();
    }
}

internal class FfiConverterTypeLogHandler: FfiConverterCallbackInterface<LogHandler> {
    public static FfiConverterTypeLogHandler INSTANCE = new FfiConverterTypeLogHandler();

    static FfiConverterTypeLogHandler() {
        UniffiCallbackInterfaceLogHandler.Register();
    }
}

}
