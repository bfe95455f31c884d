using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCast.SenderSDK {

    internal static partial class _UniFFILib {
        /// <summary>
        /// Every import binds by symbol name to the native library "fcast_sender_sdk" with the
        /// cdecl convention. A renamed or re-signed Rust export surfaces only at first call, as an
        /// EntryPointNotFoundException or a corrupted stack, never at build time. Booleans come
        /// back as sbyte rather than bool, so the caller must treat any nonzero value as true.
        /// RustBuffer arguments carry serialized values whose layout must match the Rust side byte
        /// for byte.
        /// </summary>
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial sbyte uniffi_fcast_sender_sdk_fn_method_chromecastdevice_supports_feature(
            ulong ptr,
            RustBuffer feature,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// Objects cross the boundary as opaque ulong handles. Cloning returns a new handle that
        /// shares the same Rust object. Each handle obtained from a clone or constructor must later
        /// be passed to the matching free exactly once; skipping it leaks the Rust object, and
        /// freeing twice or using a handle after its free is undefined behaviour on the native
        /// side.
        /// </summary>
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial ulong uniffi_fcast_sender_sdk_fn_clone_castcontext(
            ulong handle,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// After this call the handle is dead. Any later method call or clone with it reaches freed
        /// memory. Errors are reported through the status argument like every other call, so the
        /// caller still has to check it after freeing.
        /// </summary>
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_free_castcontext(
            ulong handle,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// Takes no arguments besides the status. A handle returned while the status signals an
        /// error must not be used or freed.
        /// </summary>
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial ulong uniffi_fcast_sender_sdk_fn_constructor_castcontext_new(
            ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// The device description goes in as a serialized buffer. The result is a new castingdevice
        /// handle, which the caller owns and must release with the castingdevice free function.
        /// </summary>
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial ulong uniffi_fcast_sender_sdk_fn_method_castcontext_create_device_from_info(
            ulong ptr,
            RustBuffer info,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// The event handler is passed as a ulong, meaning a handle or callback-interface reference
        /// rather than a managed object. Whatever it refers to has to stay valid for as long as the
        /// native side may call back into it.
        /// </summary>
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castcontext_start_discovery(
            ulong ptr,
            ulong eventHandler,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// Handles for casting devices follow the same clone and free pairing as those for
        /// contexts.
        /// </summary>
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial ulong uniffi_fcast_sender_sdk_fn_clone_castingdevice(
            ulong handle,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_free_castingdevice(
            ulong handle,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// A returned RustBuffer is memory owned by Rust. After reading it, the caller must give it
        /// back through the library's buffer-free routine, or the bytes leak.
        /// </summary>
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial RustBuffer uniffi_fcast_sender_sdk_fn_method_castingdevice_casting_protocol(
            ulong ptr,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// The result is sbyte so that it can be read as a one-byte integer. Zero means false.
        /// </summary>
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial sbyte uniffi_fcast_sender_sdk_fn_method_castingdevice_is_ready(
            ulong ptr,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial sbyte uniffi_fcast_sender_sdk_fn_method_castingdevice_supports_feature(
            ulong ptr,
            RustBuffer feature,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial RustBuffer uniffi_fcast_sender_sdk_fn_method_castingdevice_name(
            ulong ptr,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castingdevice_set_name(
            ulong ptr,
            RustBuffer name,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// Seek, volume and speed pass raw doubles. The shown code checks no range, so values such
        /// as NaN or negative numbers go straight to Rust, and any rejection arrives only through
        /// the status argument.
        /// </summary>
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castingdevice_seek(
            ulong ptr,
            double timeSeconds,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castingdevice_stop_playback(
            ulong ptr,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castingdevice_pause_playback(
            ulong ptr,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castingdevice_resume_playback(
            ulong ptr,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// The progress interval is a RustBuffer rather than a plain number, which suggests an
        /// optional value serialized the same way as other complex arguments. Its encoding must
        /// match what the Rust side expects.
        /// </summary>
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castingdevice_load(
            ulong ptr,
            RustBuffer request,
            RustBuffer progressUpdateIntervalMillis,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castingdevice_playlist_item_next(
            ulong ptr,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castingdevice_playlist_item_previous(
            ulong ptr,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// The index is an unsigned 32-bit value, so a negative managed int has to be converted by
        /// the caller before the call. Whether the index is in range is decided only in Rust.
        /// </summary>
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castingdevice_set_playlist_item_index(
            ulong ptr,
            uint index,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castingdevice_change_volume(
            ulong ptr,
            double volume,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castingdevice_change_speed(
            ulong ptr,
            double speed,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castingdevice_disconnect(
            ulong ptr,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// The argument order here is app info, event handler, then reconnect interval. Because all
        /// three are plain values on the native stack, reordering the parameters would not fail to
        /// compile. It would silently pass the wrong values.
        /// </summary>
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castingdevice_connect(
            ulong ptr,
            RustBuffer appInfo,
            ulong eventHandler,
            ulong reconnectIntervalMillis,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial RustBuffer uniffi_fcast_sender_sdk_fn_method_castingdevice_get_device_info(
            ulong ptr,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial RustBuffer uniffi_fcast_sender_sdk_fn_method_castingdevice_get_addresses(
            ulong ptr,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// The address list is serialized into a single buffer. An empty list is still a valid
        /// buffer, and the shown code does not decide what an empty list means.
        /// </summary>
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castingdevice_set_addresses(
            ulong ptr,
            RustBuffer addrs,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// The port is a 16-bit unsigned value on both sides. Widening or narrowing it in this
        /// signature would misread the return register.
        /// </summary>
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial ushort uniffi_fcast_sender_sdk_fn_method_castingdevice_get_port(
            ulong ptr,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castingdevice_set_port(
            ulong ptr,
            ushort port,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// The signaller is passed as a handle in the same way as the event handlers, with the same
        /// requirement to stay alive while the native side uses it.
        /// </summary>
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castingdevice_start_mirroring_session(
            ulong ptr,
            ulong signaller,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castingdevice_change_track(
            ulong ptr,
            RustBuffer id,
            RustBuffer trackType,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castingdevice_queue_remove(
            ulong ptr,
            RustBuffer position,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castingdevice_queue_add(
            ulong ptr,
            RustBuffer item,
            RustBuffer position,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castingdevice_queue_select(
            ulong ptr,
            RustBuffer position,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castingdevice_load_queue(
            ulong ptr,
            RustBuffer queue,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// Playback duration and position are separate serialized buffers, presumably optionals.
        /// They must be passed in exactly this order, since they share one type and a swap would
        /// not be caught at compile time.
        /// </summary>
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castingdevice_queue_insert(
            ulong ptr,
            RustBuffer item,
            RustBuffer playbackDuration,
            RustBuffer position,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castingdevice_add_subtitle_source(
            ulong ptr,
            RustBuffer subtitle,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// Unlike the interval argument of load, this one is a plain ulong. A caller cannot express
        /// "no value" here, only a number.
        /// </summary>
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_method_castingdevice_set_progress_update_interval(
            ulong ptr,
            ulong intervalMillis,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// The device event handler handle is cloned and freed in the same pairs as the other
        /// object handles.
        /// </summary>
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial ulong uniffi_fcast_sender_sdk_fn_clone_deviceeventhandler(
            ulong handle,
            ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("fcast_sender_sdk")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_fcast_sender_sdk_fn_free_deviceeventhandler(
            ulong handle,
            ref UniffiRustCallStatus _uniffi_out_err
        );
    }
}
