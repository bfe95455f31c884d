using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using System.Linq;

namespace FCast.SenderSDK;

internal static partial class _UniFFILib {
    /// <summary>
    /// Every import here passes the object handle as a plain ulong and reports failure through the
    /// trailing UniffiRustCallStatus rather than by throwing. Callers must check that status after
    /// each call, because the return value is meaningless when the call failed.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_fcast_sender_sdk_fn_method_fcastdevice_queue_add(ulong ptr,RustBuffer item,RustBuffer position,ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// RustBuffer arguments are serialized values, so optional or compound parameters such as the
    /// playback duration and position travel as encoded bytes and not as native types.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_fcast_sender_sdk_fn_method_fcastdevice_queue_insert(ulong ptr,RustBuffer item,RustBuffer playbackDuration,RustBuffer position,ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_fcast_sender_sdk_fn_method_fcastdevice_queue_remove(ulong ptr,RustBuffer position,ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_fcast_sender_sdk_fn_method_fcastdevice_queue_select(ulong ptr,RustBuffer position,ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_fcast_sender_sdk_fn_method_fcastdevice_resume_playback(ulong ptr,ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// The position is given in seconds as a double, so fractional positions are allowed; seconds
    /// must not be confused with the millisecond unit used by the progress interval.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_fcast_sender_sdk_fn_method_fcastdevice_seek(ulong ptr,double timeSeconds,ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_fcast_sender_sdk_fn_method_fcastdevice_set_addresses(ulong ptr,RustBuffer addrs,ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_fcast_sender_sdk_fn_method_fcastdevice_set_name(ulong ptr,RustBuffer name,ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_fcast_sender_sdk_fn_method_fcastdevice_set_playlist_item_index(ulong ptr,uint index,ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// The port is a ushort, so only values from 0 to 65535 can be expressed.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_fcast_sender_sdk_fn_method_fcastdevice_set_port(ulong ptr,ushort port,ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// The interval is in milliseconds, as a ulong.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_fcast_sender_sdk_fn_method_fcastdevice_set_progress_update_interval(ulong ptr,ulong intervalMillis,ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// The signaller travels as a ulong handle, not as a managed reference, so the object behind it
    /// must remain valid on the native side for as long as the mirroring session uses it.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_fcast_sender_sdk_fn_method_fcastdevice_start_mirroring_session(ulong ptr,ulong signaller,ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_fcast_sender_sdk_fn_method_fcastdevice_stop_playback(ulong ptr,ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// The result comes back as an sbyte rather than a bool; it must be converted to a boolean
    /// after the call status has been checked.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial sbyte uniffi_fcast_sender_sdk_fn_method_fcastdevice_supports_feature(ulong ptr,RustBuffer feature,ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// The handler is a ulong handle for a callback registered across the boundary, not a delegate
    /// pointer.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_fcast_sender_sdk_fn_func_init_custom_logger(ulong handler,ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// Functions that return a RustBuffer hand ownership of native memory to the caller. Each such
    /// buffer must be released exactly once through the rustbuffer free function, or native memory
    /// leaks.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial RustBuffer uniffi_fcast_sender_sdk_fn_func_octets_from_ip_addr(RustBuffer addr,ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial RustBuffer uniffi_fcast_sender_sdk_fn_func_try_ip_addr_from_str(RustBuffer s,ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial RustBuffer uniffi_fcast_sender_sdk_fn_func_url_format_ip_addr(RustBuffer addr,ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial RustBuffer uniffi_fcast_sender_sdk_fn_func_device_info_from_url(RustBuffer url,ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// Allocates a buffer that native code owns, so that the managed side can fill it before
    /// passing it as an argument.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial RustBuffer ffi_fcast_sender_sdk_rustbuffer_alloc(ulong size,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    /// <summary>
    /// Copies the caller's bytes into a new native buffer, so the managed memory that ForeignBytes
    /// points at only has to stay pinned for the duration of the call.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial RustBuffer ffi_fcast_sender_sdk_rustbuffer_from_bytes(ForeignBytes bytes,
        ref UniffiRustCallStatus _uniffi_out_err
    );

    /// <summary>
    /// After this call the buffer is invalid; freeing it twice or reading it afterwards is
    /// undefined behaviour.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void ffi_fcast_sender_sdk_rustbuffer_free(RustBuffer buf,
        ref UniffiRustCallStatus _uniffi_out_err
    );

    /// <summary>
    /// May return a different buffer from the one passed in, so only the returned value may be used
    /// afterwards.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial RustBuffer ffi_fcast_sender_sdk_rustbuffer_reserve(RustBuffer buf,
        ulong additional,
        ref UniffiRustCallStatus _uniffi_out_err
    );

    /// <summary>
    /// Each complete function collects the result of a finished async operation identified by its
    /// handle. The variant called has to match the return type of that operation, because the value
    /// is read back as that exact primitive type.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial byte ffi_fcast_sender_sdk_rust_future_complete_u8(ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial sbyte ffi_fcast_sender_sdk_rust_future_complete_i8(ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial ushort ffi_fcast_sender_sdk_rust_future_complete_u16(ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial short ffi_fcast_sender_sdk_rust_future_complete_i16(ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial uint ffi_fcast_sender_sdk_rust_future_complete_u32(ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial int ffi_fcast_sender_sdk_rust_future_complete_i32(ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial ulong ffi_fcast_sender_sdk_rust_future_complete_u64(ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial long ffi_fcast_sender_sdk_rust_future_complete_i64(ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial float ffi_fcast_sender_sdk_rust_future_complete_f32(ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial double ffi_fcast_sender_sdk_rust_future_complete_f64(ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    /// <summary>
    /// A buffer returned by a completed future is owned by the caller and must be freed exactly as
    /// a synchronous RustBuffer result would be.
    /// </summary>
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial RustBuffer ffi_fcast_sender_sdk_rust_future_complete_rust_buffer(ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("fcast_sender_sdk")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void ffi_fcast_sender_sdk_rust_future_complete_void(ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );

    /// <summary>
    /// Fails fast at startup if the native library was built against a different bindings contract
    /// than these declarations. Every signature in this class assumes that contract, so a
    /// mismatched library could corrupt the stack or misread buffers instead of raising a clean
    /// error.
    /// </summary>
    static void uniffiCheckContractApiVersion() {
        // Get the bindings contract version from our ComponentInterface
        uint expectedVersion = 30;
        // Get the scaffolding contract version by calling the into the dylib
        uint actualVersion = ffi_fcast_sender_sdk_uniffi_contract_version();
        // The comparison is exact equality, so a native library reporting either a newer or an
        // older contract than 30 is rejected; there is no range of accepted versions.
        if (expectedVersion != actualVersion) {
            throw new UniffiContractVersionException($"FCast.SenderSDK: uniffi bindings expected version `{expectedVersion}`, library returned `{actualVersion}`");
        }
    }
}
