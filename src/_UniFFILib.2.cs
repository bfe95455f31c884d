using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCast.SenderSDK {
internal static partial class _UniFFILib {
    /// <summary>
    /// Runs once, before the first use of any member of this class. The version and checksum checks
    /// come first so a native library built from a different interface definition fails here, not
    /// on a later call with mismatched arguments.
    /// </summary>
    static _UniFFILib() {
        uniffiCheckContractApiVersion();
        uniffiCheckApiChecksums();
        // Each callback interface registers its vtable with the native side before any handle for
        // it can be passed across. Without this, native code calling back into a handler such as a
        // log or discovery handler would have no managed functions to reach.
        UniffiCallbackInterfaceDeviceDiscovererEventHandler.Register();
        UniffiCallbackInterfaceDeviceEventHandler.Register();
        UniffiCallbackInterfaceFwrtcSignaller.Register();
        UniffiCallbackInterfaceLogHandler.Register();
    }

    /// <summary>
    /// Clone returns a new handle to the same native object. Each handle, including the one
    /// returned here, must be released exactly once through the matching free function, or the
    /// native object is leaked or freed twice.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_fcast_sender_sdk_fn_clone_devicediscoverereventhandler(
        ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Releases one handle. After this call, neither the handle value nor any copy of it may be
    /// passed to another function.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_free_devicediscoverereventhandler(
        ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Object methods take the handle as their first argument and an out status as their last. The
    /// caller must inspect the status after every call, because native errors are reported only
    /// through it and never as a managed exception.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_devicediscoverereventhandler_device_available(
        ulong ptr,
        RustBuffer deviceInfo,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_devicediscoverereventhandler_device_removed(
        ulong ptr,
        RustBuffer deviceName,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_devicediscoverereventhandler_device_changed(
        ulong ptr,
        RustBuffer deviceInfo,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_fcast_sender_sdk_fn_clone_loghandler(
        ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_free_loghandler(
        ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// The three strings each cross as a separate RustBuffer in the native serialized form, not as
    /// managed strings.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_loghandler_log(
        ulong ptr,
        RustBuffer level,
        RustBuffer tag,
        RustBuffer message,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_fcast_sender_sdk_fn_clone_chromecastdevice(
        ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_free_chromecastdevice(
        ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_add_subtitle_source(
        ulong ptr,
        RustBuffer subtitle,
        ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// A returned RustBuffer is owned by the caller, which must read it and then free it so native
    /// memory is not leaked.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_fcast_sender_sdk_fn_method_chromecastdevice_casting_protocol(
        ulong ptr,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_change_speed(
        ulong ptr,
        double speed,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_change_track(
        ulong ptr,
        RustBuffer id,
        RustBuffer trackType,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_change_volume(
        ulong ptr,
        double volume,
        ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// The event handler crosses as a callback-interface handle, not as a managed object. The
    /// native side keeps it for events that arrive after this call returns.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_connect(
        ulong ptr,
        RustBuffer appInfo,
        ulong eventHandler,
        ulong reconnectIntervalMillis,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_disconnect(
        ulong ptr,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_fcast_sender_sdk_fn_method_chromecastdevice_get_addresses(
        ulong ptr,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_fcast_sender_sdk_fn_method_chromecastdevice_get_device_info(
        ulong ptr,
        ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Ports cross as an unsigned 16-bit value, so the range is 0 to 65535.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial ushort uniffi_fcast_sender_sdk_fn_method_chromecastdevice_get_port(
        ulong ptr,
        ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// The native side returns a boolean as a signed byte. Map nonzero to true rather than testing
    /// for exactly 1.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial sbyte uniffi_fcast_sender_sdk_fn_method_chromecastdevice_is_ready(
        ulong ptr,
        ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// The interval is a serialized optional value inside a RustBuffer, so it can be absent. This
    /// differs from set_progress_update_interval, which takes a plain ulong.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_load(
        ulong ptr,
        RustBuffer request,
        RustBuffer progressUpdateIntervalMillis,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_load_queue(
        ulong ptr,
        RustBuffer queue,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_fcast_sender_sdk_fn_method_chromecastdevice_name(
        ulong ptr,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_pause_playback(
        ulong ptr,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_playlist_item_next(
        ulong ptr,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_playlist_item_previous(
        ulong ptr,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_queue_add(
        ulong ptr,
        RustBuffer item,
        RustBuffer position,
        ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Duration and position are optional values, each passed in its own RustBuffer, so either can
    /// be left out independently.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_queue_insert(
        ulong ptr,
        RustBuffer item,
        RustBuffer playbackDuration,
        RustBuffer position,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_queue_remove(
        ulong ptr,
        RustBuffer position,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_queue_select(
        ulong ptr,
        RustBuffer position,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_resume_playback(
        ulong ptr,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_seek(
        ulong ptr,
        double timeSeconds,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_set_addresses(
        ulong ptr,
        RustBuffer addrs,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_set_name(
        ulong ptr,
        RustBuffer name,
        ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// The index is unsigned 32-bit, so negative managed values cannot be sent.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_set_playlist_item_index(
        ulong ptr,
        uint index,
        ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Ports cross as an unsigned 16-bit value, so the range is 0 to 65535.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_set_port(
        ulong ptr,
        ushort port,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_set_progress_update_interval(
        ulong ptr,
        ulong intervalMillis,
        ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// The signaller is a callback-interface handle and must refer to an implementation registered
    /// in the static constructor.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_start_mirroring_session(
        ulong ptr,
        ulong sig,
        ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new System.Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_stop_playback(
        ulong ptr,
        ref UniffiRustCallStatus _uniffi_out_err);
}
}
