/*
 * Declares the native entry points of the fcast_sender_sdk library, reached through P/Invoke with
 * the Cdecl convention, which the rest of the C# SDK wraps. The groups are: vtable registration
 * for callback interfaces implemented in C#; poll, cancel, free and complete calls for Rust
 * futures of each result type; checksum and contract-version queries for matching the loaded
 * library to these declarations; clone, free and method calls on objects identified by ulong
 * handles; free-standing functions; and RustBuffer management. Calls taking a ref
 * UniffiRustCallStatus report failure through it rather than by exception, so callers inspect it
 * before using any returned value.
 */
#pragma warning disable 8019
using System;
using System.Runtime.InteropServices;
using uniffi = FCast.SenderSDK;
using System.Runtime.CompilerServices;
#pragma warning restore 8019

namespace FCast.SenderSDK {
internal static partial class _UniFFILib {
            /// <summary>
            /// Gives Rust a pointer to the table of function pointers it uses to call C#
            /// implementations of DeviceDiscovererEventHandler. The argument is a raw IntPtr that
            /// Rust may hold on to, so the memory behind it must stay at a fixed address and alive
            /// for as long as any such handler can be invoked, and it must be registered before any
            /// handle of this interface is handed to Rust. The name fcast_sender_sdk is resolved by
            /// .NET probing, for example to fcast_sender_sdk.dll on Windows or
            /// libfcast_sender_sdk.so on Linux.
            /// </summary>
            [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void uniffi_fcast_sender_sdk_fn_init_callback_vtable_devicediscoverereventhandler(

            IntPtr vtable
            );
    /// <summary>
    /// Same registration for LogHandler. It has to happen before any LogHandler handle reaches
    /// Rust, because until then Rust has no table through which to reach the C# object behind that
    /// handle.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void uniffi_fcast_sender_sdk_fn_init_callback_vtable_loghandler(

            IntPtr vtable
            );
            /// <summary>
            /// Registers the DeviceEventHandler table. The registration takes an IntPtr and no
            /// handle because one table serves every instance of the interface; the individual
            /// object is identified by the handle Rust passes back when it calls through the table.
            /// </summary>
            [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void uniffi_fcast_sender_sdk_fn_init_callback_vtable_deviceeventhandler(

            IntPtr vtable
            );
    /// <summary>
    /// Registers the FwrtcSignaller table. MirroringOfferSink, by contrast, has clone, free and
    /// method calls below but no registration, so its objects can only be the Rust implementation,
    /// while FwrtcSignaller objects can also be supplied from C#.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void uniffi_fcast_sender_sdk_fn_init_callback_vtable_fwrtcsignaller(

            IntPtr vtable
            );
        /// <summary>
        /// Rust futures are driven in a fixed order: poll with a continuation callback, repeating
        /// until the callback signals that the future is ready; then the matching complete call to
        /// take the result and status; then free to release the handle. callbackData is handed back
        /// to the callback unchanged, so the C# side can use it to find the waiting task. A handle
        /// from a u8 future may only be used with the u8 poll, cancel, complete and free calls,
        /// since the result type is fixed per family.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_poll_u8(ulong handle,
        IntPtr callback,
        ulong callbackData );

    /// <summary>
    /// Cancelling does not release the handle; free_u8 is still required afterwards, and a handle
    /// that has been freed must not be cancelled or polled.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_cancel_u8(ulong handle );

    /// <summary>
    /// Releases the future's handle. Call it exactly once per handle, whether the future completed
    /// or was cancelled; after it returns, the handle value is dead and any further poll, cancel or
    /// complete with it is invalid.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_free_u8(ulong handle );

        /// <summary>
        /// Signed 8-bit family, completing into an sbyte. Boolean results travel at this width too,
        /// as the is_ready and supports_feature calls below show by returning sbyte.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_poll_i8(ulong handle,
        IntPtr callback,
        ulong callbackData );

    /// <summary>
    /// Counterpart of cancel_u8 for sbyte-producing futures; free_i8 still has to follow it.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_cancel_i8(ulong handle );

    /// <summary>
    /// After this free the i8 handle must not be passed to any future call again.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_free_i8(ulong handle );

        /// <summary>
        /// Unsigned 16-bit family, completing into a ushort with range 0 to 65535, the same width
        /// the port calls below use.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_poll_u16(ulong handle,
        IntPtr callback,
        ulong callbackData );

    /// <summary>
    /// Cancelling a ushort-producing future leaves the handle allocated until free_u16.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_cancel_u16(ulong handle );

    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_free_u16(ulong handle );

        /// <summary>
        /// Signed 16-bit family, completing into a short with range -32768 to 32767.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_poll_i16(ulong handle,
        IntPtr callback,
        ulong callbackData );

    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_cancel_i16(ulong handle );

    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_free_i16(ulong handle );

        /// <summary>
        /// Unsigned 32-bit family, completing into a uint, the width of the playlist index passed
        /// to set_playlist_item_index.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_poll_u32(ulong handle,
        IntPtr callback,
        ulong callbackData );

    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_cancel_u32(ulong handle );

    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_free_u32(ulong handle );

        /// <summary>
        /// Signed 32-bit family, completing into an int.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_poll_i32(ulong handle,
        IntPtr callback,
        ulong callbackData );

    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_cancel_i32(ulong handle );

    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_free_i32(ulong handle );

        /// <summary>
        /// Unsigned 64-bit family, completing into a ulong. Object handles are also ulong values
        /// throughout this class, so a future whose result is an object would complete through this
        /// family as well.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_poll_u64(ulong handle,
        IntPtr callback,
        ulong callbackData );

    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_cancel_u64(ulong handle );

    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_free_u64(ulong handle );

        /// <summary>
        /// Signed 64-bit family, completing into a long.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_poll_i64(ulong handle,
        IntPtr callback,
        ulong callbackData );

    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_cancel_i64(ulong handle );

    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_free_i64(ulong handle );

        /// <summary>
        /// 32-bit floating-point family, completing into a float.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_poll_f32(ulong handle,
        IntPtr callback,
        ulong callbackData );

    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_cancel_f32(ulong handle );

    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_free_f32(ulong handle );

        /// <summary>
        /// 64-bit floating-point family, completing into a double, the width the synchronous
        /// volume, speed, seek and time calls use.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_poll_f64(ulong handle,
        IntPtr callback,
        ulong callbackData );

    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_cancel_f64(ulong handle );

    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_free_f64(ulong handle );

        /// <summary>
        /// RustBuffer family, for futures whose result is a serialized value such as a string,
        /// sequence, record or enum. The buffer returned by complete_rust_buffer belongs to the
        /// caller, who reads it and then releases it with ffi_fcast_sender_sdk_rustbuffer_free.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_poll_rust_buffer(ulong handle,
        IntPtr callback,
        ulong callbackData );

    /// <summary>
    /// Cancelling a buffer-producing future before it completes means there is no result buffer to
    /// read or release; only the future handle itself still needs free_rust_buffer.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_cancel_rust_buffer(ulong handle );

    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_free_rust_buffer(ulong handle );

        /// <summary>
        /// Family for futures that produce no value. complete_void is still required, because the
        /// status it fills is the only place an error or panic from such a future is reported.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_poll_void(ulong handle,
        IntPtr callback,
        ulong callbackData );

    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_cancel_void(ulong handle );

    /// <summary>
    /// Freeing a void future before calling complete_void discards any error it reported, so the
    /// order complete then free matters even without a result.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ffi_fcast_sender_sdk_rust_future_free_void(ulong handle );

            /// <summary>
            /// Each checksum call returns a 16-bit value that Rust derives from the signature of
            /// the item named in the symbol, here init_custom_logger. Comparing it with the value
            /// the C# side expects catches a library whose interface has drifted from these
            /// declarations; without that check, P/Invoke would trust the declared parameter types
            /// and a mismatch would show up as corrupted arguments rather than a clear error.
            /// </summary>
            [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_func_init_custom_logger(
            );
    /// <summary>
    /// Free functions are checked through symbols with the checksum_func prefix, methods through
    /// checksum_method plus the lowercased interface name, and constructors through
    /// checksum_constructor.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_func_octets_from_ip_addr(
            );
    /// <summary>
    /// Guards try_ip_addr_from_str, whose string argument and result both cross as RustBuffer, so a
    /// change in either serialized shape shows up here first.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_func_try_ip_addr_from_str(
            );
    /// <summary>
    /// Guards url_format_ip_addr.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_func_url_format_ip_addr(
            );
    /// <summary>
    /// Guards device_info_from_url, the last of the free-standing functions checked here.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_func_device_info_from_url(
            );
    /// <summary>
    /// Checksums also cover the callback interfaces that C# implements, so a changed signature of
    /// device_available, the method Rust calls, is caught just like a changed method that C# calls.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_devicediscoverereventhandler_device_available(
            );
    /// <summary>
    /// Guards device_removed, which differs from available and changed in carrying only a name.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_devicediscoverereventhandler_device_removed(
            );
    /// <summary>
    /// Guards device_changed.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_devicediscoverereventhandler_device_changed(
            );
    /// <summary>
    /// Guards the single method of LogHandler, whose three buffer arguments must keep their order
    /// and count.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_loghandler_log(
            );
    /// <summary>
    /// First of the ChromecastDevice method checksums; this interface, CastingDevice and
    /// FcastDevice each have one checksum per method, covering the same 31 method names.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_add_subtitle_source(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_casting_protocol(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_change_speed(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_change_track(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_change_volume(
            );
    /// <summary>
    /// Guards the ChromecastDevice connect signature, which mixes a buffer, a handler handle and a
    /// 64-bit interval.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_connect(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_disconnect(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_get_addresses(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_get_device_info(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_get_port(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_is_ready(
            );
    /// <summary>
    /// Guards load, whose second argument is a buffer in the call below, unlike the plain ulong of
    /// set_progress_update_interval.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_load(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_load_queue(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_name(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_pause_playback(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_playlist_item_next(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_playlist_item_previous(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_queue_add(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_queue_insert(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_queue_remove(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_queue_select(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_resume_playback(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_seek(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_set_addresses(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_set_name(
            );
    /// <summary>
    /// Guards set_playlist_item_index, whose index is a uint at the call.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_set_playlist_item_index(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_set_port(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_set_progress_update_interval(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_start_mirroring_session(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_stop_playback(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_chromecastdevice_supports_feature(
            );
    /// <summary>
    /// CastContext method checksums; together with the constructor checksum further down they cover
    /// every CastContext entry point except clone and free.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castcontext_create_device_from_info(
            );
    /// <summary>
    /// Guards start_discovery, which takes a handler handle rather than a buffer.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castcontext_start_discovery(
            );
    /// <summary>
    /// CastingDevice method checksums, listed in an order different from the other two device
    /// interfaces; the order of these calls carries no meaning, each is checked against its own
    /// expected value.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_casting_protocol(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_is_ready(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_supports_feature(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_name(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_set_name(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_seek(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_stop_playback(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_pause_playback(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_resume_playback(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_load(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_playlist_item_next(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_playlist_item_previous(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_set_playlist_item_index(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_change_volume(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_change_speed(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_disconnect(
            );
    /// <summary>
    /// Guards CastingDevice connect.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_connect(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_get_device_info(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_get_addresses(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_set_addresses(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_get_port(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_set_port(
            );
    /// <summary>
    /// Guards CastingDevice start_mirroring_session, whose handle argument is named __signaller at
    /// the call while the ChromecastDevice version names it __sig.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_start_mirroring_session(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_change_track(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_queue_remove(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_queue_add(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_queue_select(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_load_queue(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_queue_insert(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_add_subtitle_source(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_castingdevice_set_progress_update_interval(
            );
    /// <summary>
    /// DeviceEventHandler method checksums, one per event method Rust can invoke on the C# handler.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_deviceeventhandler_connection_state_changed(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_deviceeventhandler_volume_changed(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_deviceeventhandler_time_changed(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_deviceeventhandler_playback_state_changed(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_deviceeventhandler_duration_changed(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_deviceeventhandler_speed_changed(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_deviceeventhandler_source_changed(
            );
    /// <summary>
    /// Guards playback_stopped, the one DeviceEventHandler method without a value argument.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_deviceeventhandler_playback_stopped(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_deviceeventhandler_playback_error(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_deviceeventhandler_tracks_available(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_deviceeventhandler_track_selected(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_deviceeventhandler_tracks_changed(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_deviceeventhandler_queue_changed(
            );
    /// <summary>
    /// Guards command_error, the last DeviceEventHandler method.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_deviceeventhandler_command_error(
            );
    /// <summary>
    /// FwrtcSignaller method checksums.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fwrtcsignaller_set_offer_sink(
            );
    /// <summary>
    /// Guards on_answer_received.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fwrtcsignaller_on_answer_received(
            );
    /// <summary>
    /// Guards the single MirroringOfferSink method.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_mirroringoffersink_send_offer(
            );
    /// <summary>
    /// FcastDevice method checksums, covering the same 31 methods as the other two device
    /// interfaces.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_add_subtitle_source(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_casting_protocol(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_change_speed(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_change_track(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_change_volume(
            );
    /// <summary>
    /// Guards FcastDevice connect.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_connect(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_disconnect(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_get_addresses(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_get_device_info(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_get_port(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_is_ready(
            );
    /// <summary>
    /// Guards FcastDevice load.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_load(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_load_queue(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_name(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_pause_playback(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_playlist_item_next(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_playlist_item_previous(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_queue_add(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_queue_insert(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_queue_remove(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_queue_select(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_resume_playback(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_seek(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_set_addresses(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_set_name(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_set_playlist_item_index(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_set_port(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_set_progress_update_interval(
            );
    /// <summary>
    /// Guards FcastDevice start_mirroring_session.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_start_mirroring_session(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_stop_playback(
            );
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_method_fcastdevice_supports_feature(
            );
    /// <summary>
    /// Guards the one constructor declared in this class, CastContext's new.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort uniffi_fcast_sender_sdk_checksum_constructor_castcontext_new(
            );
    /// <summary>
    /// Returns, as a uint, the version of the FFI contract the library was built for. A different
    /// version from the one the C# side assumes means the shared conventions themselves, such as
    /// how status and buffers are laid out, differ, so this is worth checking before relying on any
    /// checksum or making any other call.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ffi_fcast_sender_sdk_uniffi_contract_version(
            );
        
        /// <summary>
        /// Returns a second handle to the same DeviceDiscovererEventHandler object. Original and
        /// clone are each released with their own free call, and the object stays alive until every
        /// handle to it has been freed.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe ulong uniffi_fcast_sender_sdk_fn_clone_devicediscoverereventhandler(
            
            ulong __handle,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Releases one handle to a DeviceDiscovererEventHandler; the handle value must not be used
        /// again afterwards, not even for clone.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_free_devicediscoverereventhandler(
            ulong __handle,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Invokes device_available on a handler object, with deviceInfo serialized into a
        /// RustBuffer. A RustBuffer passed as an argument is handed over to Rust, so the caller
        /// must neither free nor reuse it after the call, whatever the status reports.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_devicediscoverereventhandler_device_available(
            ulong __ptr,
            RustBuffer __deviceInfo,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Takes only the device name as a serialized string buffer, whereas the available and
        /// changed calls carry full device info; a consumer keyed by name can match a removal to an
        /// earlier device_available only through that name.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_devicediscoverereventhandler_device_removed(
            ulong __ptr,
            RustBuffer __deviceName,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Same shape as device_available, a handle plus one buffer consumed by the call.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_devicediscoverereventhandler_device_changed(
            ulong __ptr,
            RustBuffer __deviceInfo,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Clones a LogHandler handle; each copy needs its own free_loghandler.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe ulong uniffi_fcast_sender_sdk_fn_clone_loghandler(
            
            ulong __handle,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Releases one LogHandler handle.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_free_loghandler(
            ulong __handle,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Passes level, tag and message as three separate buffers, all handed over to Rust by the
        /// one call. level is a buffer rather than an integer, so it crosses in serialized form
        /// like the two strings.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_loghandler_log(
            ulong __ptr,
            RustBuffer __level,
            RustBuffer __tag,
            RustBuffer __message,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Clones a ChromecastDevice handle so that two owners can each free their own copy without
        /// ending the object's life for the other.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe ulong uniffi_fcast_sender_sdk_fn_clone_chromecastdevice(
            
            ulong __handle,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Releases one ChromecastDevice handle; after this, the value must not be passed to any
        /// chromecastdevice method.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_free_chromecastdevice(
            ulong __handle,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Hands the serialized subtitle description to Rust; like every buffer argument, it is
        /// consumed by the call.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_add_subtitle_source(
            ulong __ptr,
            RustBuffer __subtitle,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Returns a RustBuffer owned by the caller, who must read the value out of it and then
        /// release it with ffi_fcast_sender_sdk_rustbuffer_free; reading it after that free is
        /// invalid.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe RustBuffer uniffi_fcast_sender_sdk_fn_method_chromecastdevice_casting_protocol(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// speed is passed as a plain double; any rejection of a value such as zero or a negative
        /// number would come back through the status, since nothing on this side restricts it.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_change_speed(
            ulong __ptr,
            double __speed,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Takes the track id and the track type as two buffers, both consumed by the call.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_change_track(
            ulong __ptr,
            RustBuffer __id,
            RustBuffer __trackType,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// volume crosses as a double with no range enforced in this declaration; an out-of-range
        /// value can only be refused on the Rust side and reported through the status.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_change_volume(
            ulong __ptr,
            double __volume,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Starts a connection: appInfo is a serialized buffer, eventHandler the handle of a
        /// handler object, and reconnectIntervalMillis a 64-bit count, so with the unit its name
        /// gives, 5000 means five seconds. Any table the handler relies on must already be
        /// registered, since Rust may call it from this point on.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_connect(
            ulong __ptr,
            RustBuffer __appInfo,
            ulong __eventHandler,
            ulong __reconnectIntervalMillis,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Takes only the device handle; failures surface through the status like every other
        /// method.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_disconnect(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Returns the device's addresses as one serialized buffer, which the caller reads and then
        /// frees.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe RustBuffer uniffi_fcast_sender_sdk_fn_method_chromecastdevice_get_addresses(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Returns the device info as a caller-owned buffer; it is a value read at the time of the
        /// call, not a live view of the device.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe RustBuffer uniffi_fcast_sender_sdk_fn_method_chromecastdevice_get_device_info(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Returns the port as a ushort, so every possible result lies in 0 to 65535.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe ushort uniffi_fcast_sender_sdk_fn_method_chromecastdevice_get_port(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Boolean results come back as an sbyte, with 1 for true and 0 for false, so the caller
        /// converts by comparison; the value is only meaningful when the status reports success.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe sbyte uniffi_fcast_sender_sdk_fn_method_chromecastdevice_is_ready(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// request and progressUpdateIntervalMillis are both buffers; the interval is serialized
        /// here but passed as a plain ulong to set_progress_update_interval, so the two calls need
        /// different lowering of what looks like the same quantity.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_load(
            ulong __ptr,
            RustBuffer __request,
            RustBuffer __progressUpdateIntervalMillis,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Replaces or starts playback from a serialized queue; the buffer belongs to Rust once the
        /// call is made.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_load_queue(
            ulong __ptr,
            RustBuffer __queue,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Returns the device name as a caller-owned string buffer.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe RustBuffer uniffi_fcast_sender_sdk_fn_method_chromecastdevice_name(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// No arguments beyond the handle; whether pausing is valid in the current state is decided
        /// in Rust and reported through the status.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_pause_playback(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Moves to the next playlist item; an end-of-list condition, if any, is reported through
        /// the status.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_playlist_item_next(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Moves to the previous playlist item.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_playlist_item_previous(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Adds an item at a position; position is a serialized buffer rather than the uint index
        /// of set_playlist_item_index, so it is lowered differently.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_queue_add(
            ulong __ptr,
            RustBuffer __item,
            RustBuffer __position,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Takes three buffers, item, playbackDuration and position, in that order; swapping two of
        /// them would still satisfy P/Invoke, since all share one type, and would only fail once
        /// Rust decodes them.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_queue_insert(
            ulong __ptr,
            RustBuffer __item,
            RustBuffer __playbackDuration,
            RustBuffer __position,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Removes the item at a serialized position.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_queue_remove(
            ulong __ptr,
            RustBuffer __position,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Selects the item at a serialized position.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_queue_select(
            ulong __ptr,
            RustBuffer __position,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Resumes playback; like pause, it takes only the handle.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_resume_playback(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// timeSeconds is a double, so fractional positions pass through directly: 90.5 is one
        /// minute thirty and a half seconds.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_seek(
            ulong __ptr,
            double __timeSeconds,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Replaces the device's addresses with a serialized sequence; read it back with
        /// get_addresses.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_set_addresses(
            ulong __ptr,
            RustBuffer __addrs,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Sets the name from a string buffer that Rust takes over.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_set_name(
            ulong __ptr,
            RustBuffer __name,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// index is a uint, so a negative int cast without checking reaches Rust as a large number:
        /// -1 becomes 4294967295.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_set_playlist_item_index(
            ulong __ptr,
            uint __index,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// port is a ushort; an int such as 65536 cast without checking arrives as 0, and 8080
        /// passes through unchanged.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_set_port(
            ulong __ptr,
            ushort __port,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// intervalMillis is a bare ulong, so 1000 is one second with the unit its name gives.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_set_progress_update_interval(
            ulong __ptr,
            ulong __intervalMillis,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// __sig is the handle of a signaller object; the same ulong type is used for every handle,
        /// so nothing stops a handle of another type being passed here, and the caller must supply
        /// the right one.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_start_mirroring_session(
            ulong __ptr,
            ulong __sig,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Stops playback; takes only the handle.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_chromecastdevice_stop_playback(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Takes the feature as a buffer and returns an sbyte boolean, 1 when supported and 0
        /// otherwise, valid only on a successful status.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe sbyte uniffi_fcast_sender_sdk_fn_method_chromecastdevice_supports_feature(
            ulong __ptr,
            RustBuffer __feature,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Clones a CastContext handle.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe ulong uniffi_fcast_sender_sdk_fn_clone_castcontext(
            
            ulong __handle,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Releases one CastContext handle; the context lives on while other clones remain.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_free_castcontext(
            ulong __handle,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Creates a CastContext and returns its handle, which the caller owns and must eventually
        /// free. It is the only constructor declared here and takes nothing but the status; if the
        /// status reports failure, the returned value is not a usable handle.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe ulong uniffi_fcast_sender_sdk_fn_constructor_castcontext_new(
            
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Builds a device from serialized info and returns a new handle owned by the caller, who
        /// must free it with the free call matching its type.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe ulong uniffi_fcast_sender_sdk_fn_method_castcontext_create_device_from_info(
            ulong __ptr,
            RustBuffer __info,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Starts discovery on a context, with eventHandler as the handle of the object Rust will
        /// notify; any callback table it relies on must already be registered, since notifications
        /// may arrive as soon as discovery runs.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castcontext_start_discovery(
            ulong __ptr,
            ulong __eventHandler,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Clones a CastingDevice handle. Handles carry no record of their type, so a CastingDevice
        /// handle must only be passed to castingdevice functions, never to the chromecastdevice or
        /// fcastdevice ones.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe ulong uniffi_fcast_sender_sdk_fn_clone_castingdevice(
            
            ulong __handle,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Releases one CastingDevice handle.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_free_castingdevice(
            ulong __handle,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// CastingDevice declares the same 31 methods as ChromecastDevice and FcastDevice, with
        /// matching parameter and return types; only the symbol prefix differs. This one returns a
        /// caller-owned buffer.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe RustBuffer uniffi_fcast_sender_sdk_fn_method_castingdevice_casting_protocol(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Boolean readiness as an sbyte, 1 or 0.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe sbyte uniffi_fcast_sender_sdk_fn_method_castingdevice_is_ready(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Feature query with a consumed buffer argument and an sbyte boolean result.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe sbyte uniffi_fcast_sender_sdk_fn_method_castingdevice_supports_feature(
            ulong __ptr,
            RustBuffer __feature,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Returns the name in a buffer the caller frees after reading.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe RustBuffer uniffi_fcast_sender_sdk_fn_method_castingdevice_name(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Sets the name; the buffer is consumed even if the status reports an error.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castingdevice_set_name(
            ulong __ptr,
            RustBuffer __name,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Seeks to a position in seconds given as a double.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castingdevice_seek(
            ulong __ptr,
            double __timeSeconds,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Stops playback on a CastingDevice.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castingdevice_stop_playback(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Pauses playback on a CastingDevice.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castingdevice_pause_playback(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Resumes playback on a CastingDevice.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castingdevice_resume_playback(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Loads media; as with the other two device kinds, the interval here travels as a buffer,
        /// not as a ulong.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castingdevice_load(
            ulong __ptr,
            RustBuffer __request,
            RustBuffer __progressUpdateIntervalMillis,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Advances to the next playlist item.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castingdevice_playlist_item_next(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Steps back to the previous playlist item.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castingdevice_playlist_item_previous(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Jumps to a playlist position given as a uint.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castingdevice_set_playlist_item_index(
            ulong __ptr,
            uint __index,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Changes volume with a double argument.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castingdevice_change_volume(
            ulong __ptr,
            double __volume,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castingdevice_change_speed(
            ulong __ptr,
            double __speed,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Disconnects the device; the handle itself stays valid and still needs freeing.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castingdevice_disconnect(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Connects with an app-info buffer, a handler handle and a reconnect interval, the same
        /// layout as the other two connect calls.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castingdevice_connect(
            ulong __ptr,
            RustBuffer __appInfo,
            ulong __eventHandler,
            ulong __reconnectIntervalMillis,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Returns device info in a caller-owned buffer.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe RustBuffer uniffi_fcast_sender_sdk_fn_method_castingdevice_get_device_info(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Returns the address list in a caller-owned buffer.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe RustBuffer uniffi_fcast_sender_sdk_fn_method_castingdevice_get_addresses(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Replaces the address list from a consumed buffer.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castingdevice_set_addresses(
            ulong __ptr,
            RustBuffer __addrs,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Returns the port, 0 to 65535.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe ushort uniffi_fcast_sender_sdk_fn_method_castingdevice_get_port(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Sets the port from a ushort.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castingdevice_set_port(
            ulong __ptr,
            ushort __port,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Starts mirroring with the handle of a signaller object.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castingdevice_start_mirroring_session(
            ulong __ptr,
            ulong __signaller,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Changes the track using id and trackType buffers.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castingdevice_change_track(
            ulong __ptr,
            RustBuffer __id,
            RustBuffer __trackType,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Removes a queue entry at a serialized position.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castingdevice_queue_remove(
            ulong __ptr,
            RustBuffer __position,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Adds a queue entry at a serialized position.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castingdevice_queue_add(
            ulong __ptr,
            RustBuffer __item,
            RustBuffer __position,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Selects a queue entry at a serialized position.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castingdevice_queue_select(
            ulong __ptr,
            RustBuffer __position,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Loads a serialized queue.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castingdevice_load_queue(
            ulong __ptr,
            RustBuffer __queue,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Inserts an item with duration and position, the three buffers in the same order as the
        /// other queue_insert calls.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castingdevice_queue_insert(
            ulong __ptr,
            RustBuffer __item,
            RustBuffer __playbackDuration,
            RustBuffer __position,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Adds a subtitle source from a consumed buffer.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castingdevice_add_subtitle_source(
            ulong __ptr,
            RustBuffer __subtitle,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Sets the progress interval from a bare ulong.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_castingdevice_set_progress_update_interval(
            ulong __ptr,
            ulong __intervalMillis,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Clones a DeviceEventHandler handle.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe ulong uniffi_fcast_sender_sdk_fn_clone_deviceeventhandler(
            
            ulong __handle,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Releases one DeviceEventHandler handle.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_free_deviceeventhandler(
            ulong __handle,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Calls connection_state_changed with the state serialized into a buffer, so the state is
        /// a structured value rather than a plain number.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_connection_state_changed(
            ulong __ptr,
            RustBuffer __state,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Reports a volume as a double.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_volume_changed(
            ulong __ptr,
            double __volume,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Reports a playback time as a double.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_time_changed(
            ulong __ptr,
            double __time,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Reports a playback state as a serialized buffer, consumed by the call.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_playback_state_changed(
            ulong __ptr,
            RustBuffer __state,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Reports a duration as a double.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_duration_changed(
            ulong __ptr,
            double __duration,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Reports a speed as a double.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_speed_changed(
            ulong __ptr,
            double __speed,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Reports a new source as a serialized buffer.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_source_changed(
            ulong __ptr,
            RustBuffer __source,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Carries no value; the event itself is the information.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_playback_stopped(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Reports a playback error message as a string buffer.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_playback_error(
            ulong __ptr,
            RustBuffer __message,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Reports the available tracks as one serialized buffer.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_tracks_available(
            ulong __ptr,
            RustBuffer __tracks,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Reports a selected track by id and type; the type argument is named __typ here and
        /// __trackType in the change_track calls, but both are buffers.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_track_selected(
            ulong __ptr,
            RustBuffer __id,
            RustBuffer __typ,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Reports changed tracks in one serialized buffer, the same shape as tracks_available.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_tracks_changed(
            ulong __ptr,
            RustBuffer __tracks,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Reports the queue as a serialized buffer.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_queue_changed(
            ulong __ptr,
            RustBuffer __queue,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Reports a command error as a serialized buffer, kept apart from playback_error.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_deviceeventhandler_command_error(
            ulong __ptr,
            RustBuffer __error,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Clones an FwrtcSignaller handle.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe ulong uniffi_fcast_sender_sdk_fn_clone_fwrtcsignaller(
            
            ulong __handle,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Releases one FwrtcSignaller handle.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_free_fwrtcsignaller(
            ulong __handle,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Gives a signaller the handle of a sink object; whether the signaller keeps its own
        /// reference is decided on the Rust side, so the caller still frees any handle it holds.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fwrtcsignaller_set_offer_sink(
            ulong __ptr,
            ulong __sink,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Passes the answer to the signaller as a string buffer that Rust takes over.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fwrtcsignaller_on_answer_received(
            ulong __ptr,
            RustBuffer __answer,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Clones a MirroringOfferSink handle.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe ulong uniffi_fcast_sender_sdk_fn_clone_mirroringoffersink(
            
            ulong __handle,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Releases one MirroringOfferSink handle.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_free_mirroringoffersink(
            ulong __handle,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Sends an offer through the sink; __sdp crosses as a buffer, consumed by the call.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_mirroringoffersink_send_offer(
            ulong __ptr,
            RustBuffer __sdp,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Clones an FcastDevice handle.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe ulong uniffi_fcast_sender_sdk_fn_clone_fcastdevice(
            
            ulong __handle,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Releases one FcastDevice handle; the object ends only when every clone is released.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_free_fcastdevice(
            ulong __handle,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Adds a subtitle source on an FcastDevice; the buffer is consumed.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fcastdevice_add_subtitle_source(
            ulong __ptr,
            RustBuffer __subtitle,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Returns the casting protocol in a buffer the caller frees.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe RustBuffer uniffi_fcast_sender_sdk_fn_method_fcastdevice_casting_protocol(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Speed change with a double, validated, if at all, in Rust.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fcastdevice_change_speed(
            ulong __ptr,
            double __speed,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Track change with id and type buffers.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fcastdevice_change_track(
            ulong __ptr,
            RustBuffer __id,
            RustBuffer __trackType,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Volume change with a double.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fcastdevice_change_volume(
            ulong __ptr,
            double __volume,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Connect with app info, handler handle and reconnect interval in that order; as
        /// elsewhere, the interval 2500 is two and a half seconds with the unit its name gives.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fcastdevice_connect(
            ulong __ptr,
            RustBuffer __appInfo,
            ulong __eventHandler,
            ulong __reconnectIntervalMillis,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Disconnects an FcastDevice.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fcastdevice_disconnect(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Returns addresses in a caller-owned buffer.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe RustBuffer uniffi_fcast_sender_sdk_fn_method_fcastdevice_get_addresses(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Returns device info in a caller-owned buffer.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe RustBuffer uniffi_fcast_sender_sdk_fn_method_fcastdevice_get_device_info(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Returns the port as a ushort.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe ushort uniffi_fcast_sender_sdk_fn_method_fcastdevice_get_port(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Readiness as an sbyte, 1 true and 0 false.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe sbyte uniffi_fcast_sender_sdk_fn_method_fcastdevice_is_ready(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Loads media with request and interval both as buffers.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fcastdevice_load(
            ulong __ptr,
            RustBuffer __request,
            RustBuffer __progressUpdateIntervalMillis,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Loads a serialized queue onto an FcastDevice.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fcastdevice_load_queue(
            ulong __ptr,
            RustBuffer __queue,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Returns the name in a caller-owned buffer.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe RustBuffer uniffi_fcast_sender_sdk_fn_method_fcastdevice_name(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Pauses playback on an FcastDevice.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fcastdevice_pause_playback(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Advances to the next item on an FcastDevice.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fcastdevice_playlist_item_next(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Steps back to the previous item on an FcastDevice.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fcastdevice_playlist_item_previous(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Adds a queue item at a buffer-encoded position.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fcastdevice_queue_add(
            ulong __ptr,
            RustBuffer __item,
            RustBuffer __position,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Inserts a queue item; item, playbackDuration and position are three same-typed buffers,
        /// so their order is checked only when Rust decodes them.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fcastdevice_queue_insert(
            ulong __ptr,
            RustBuffer __item,
            RustBuffer __playbackDuration,
            RustBuffer __position,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Removes a queue item at a buffer-encoded position.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fcastdevice_queue_remove(
            ulong __ptr,
            RustBuffer __position,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Selects a queue item at a buffer-encoded position.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fcastdevice_queue_select(
            ulong __ptr,
            RustBuffer __position,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Resumes playback on an FcastDevice.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fcastdevice_resume_playback(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Seeks to a double number of seconds, e.g. 12.25.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fcastdevice_seek(
            ulong __ptr,
            double __timeSeconds,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Replaces addresses from a consumed buffer.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fcastdevice_set_addresses(
            ulong __ptr,
            RustBuffer __addrs,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Renames the device from a consumed string buffer.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fcastdevice_set_name(
            ulong __ptr,
            RustBuffer __name,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Jumps to a uint index; 0 is the lowest value it can carry.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fcastdevice_set_playlist_item_index(
            ulong __ptr,
            uint __index,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Sets the port; 443 passes unchanged, 70000 cast without checking becomes 4464.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fcastdevice_set_port(
            ulong __ptr,
            ushort __port,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Sets the progress interval as a ulong.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fcastdevice_set_progress_update_interval(
            ulong __ptr,
            ulong __intervalMillis,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Starts mirroring with a signaller handle.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fcastdevice_start_mirroring_session(
            ulong __ptr,
            ulong __signaller,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Stops playback on an FcastDevice.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_method_fcastdevice_stop_playback(
            ulong __ptr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Feature query returning an sbyte boolean.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe sbyte uniffi_fcast_sender_sdk_fn_method_fcastdevice_supports_feature(
            ulong __ptr,
            RustBuffer __feature,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Installs a logger from the handle of a handler object; any callback table that handler
        /// relies on must already be registered, since Rust may start calling it once the status
        /// reports success.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void uniffi_fcast_sender_sdk_fn_func_init_custom_logger(
            ulong __handler,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Converts an address buffer into a result buffer; the input is consumed and the output is
        /// owned by the caller.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe RustBuffer uniffi_fcast_sender_sdk_fn_func_octets_from_ip_addr(
            RustBuffer __addr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Takes a string buffer and returns a buffer; a parse failure may show up either in the
        /// serialized result or in the status, so the caller checks both.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe RustBuffer uniffi_fcast_sender_sdk_fn_func_try_ip_addr_from_str(
            RustBuffer __s,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Turns an address buffer into a formatted string buffer owned by the caller.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe RustBuffer uniffi_fcast_sender_sdk_fn_func_url_format_ip_addr(
            RustBuffer __addr,
        ref UniffiRustCallStatus __uniffi_out_err
        );
        /// <summary>
        /// Builds device info from a URL string buffer; the returned buffer is read and then freed
        /// by the caller.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe RustBuffer uniffi_fcast_sender_sdk_fn_func_device_info_from_url(
            RustBuffer __url,
        ref UniffiRustCallStatus __uniffi_out_err
        );
            /// <summary>
            /// Allocates a Rust-owned buffer with room for size bytes, e.g. 16 for two 8-byte
            /// values, which C# can fill and then pass into a call that takes it over.
            /// </summary>
            [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe RustBuffer ffi_fcast_sender_sdk_rustbuffer_alloc(
            ulong size,
        ref UniffiRustCallStatus status
        );
    /// <summary>
    /// Produces a RustBuffer from bytes described by a ForeignBytes value; the result follows the
    /// same ownership rules as any other RustBuffer.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe RustBuffer ffi_fcast_sender_sdk_rustbuffer_from_bytes(
            ForeignBytes bytes,
        ref UniffiRustCallStatus status
        );
    /// <summary>
    /// Releases a RustBuffer that C# owns, such as one returned from a call, once its contents have
    /// been read. A buffer already passed as an argument belongs to Rust and must not be freed here
    /// as well, or it would be released twice.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void ffi_fcast_sender_sdk_rustbuffer_free(
            RustBuffer buf,
        ref UniffiRustCallStatus status
        );
    /// <summary>
    /// Grows a buffer by at least additional bytes and returns the resulting buffer. The data may
    /// move, so the argument must be treated as consumed and only the returned buffer used
    /// afterwards.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe RustBuffer ffi_fcast_sender_sdk_rustbuffer_reserve(
            RustBuffer buf,  ulong additional,
        ref UniffiRustCallStatus status
        );
        /// <summary>
        /// Collects a finished future's byte result. Call it only after poll has signalled
        /// readiness, read the status before trusting the value, and still call free_u8 afterwards.
        /// </summary>
        [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe byte ffi_fcast_sender_sdk_rust_future_complete_u8(ulong handle,
        ref UniffiRustCallStatus out_status
        );
    /// <summary>
    /// Collects an sbyte result, the width booleans use, from an i8 future.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe sbyte ffi_fcast_sender_sdk_rust_future_complete_i8(ulong handle,
        ref UniffiRustCallStatus out_status
        );
    /// <summary>
    /// Collects a ushort result from a u16 future.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe ushort ffi_fcast_sender_sdk_rust_future_complete_u16(ulong handle,
        ref UniffiRustCallStatus out_status
        );
    /// <summary>
    /// Collects a short result from an i16 future.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe short ffi_fcast_sender_sdk_rust_future_complete_i16(ulong handle,
        ref UniffiRustCallStatus out_status
        );
    /// <summary>
    /// Collects a uint result from a u32 future.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe uint ffi_fcast_sender_sdk_rust_future_complete_u32(ulong handle,
        ref UniffiRustCallStatus out_status
        );
    /// <summary>
    /// Collects an int result from an i32 future.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe int ffi_fcast_sender_sdk_rust_future_complete_i32(ulong handle,
        ref UniffiRustCallStatus out_status
        );
    /// <summary>
    /// Collects a ulong result from a u64 future, which is also how a handle would be returned.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe ulong ffi_fcast_sender_sdk_rust_future_complete_u64(ulong handle,
        ref UniffiRustCallStatus out_status
        );
    /// <summary>
    /// Collects a long result from an i64 future.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe long ffi_fcast_sender_sdk_rust_future_complete_i64(ulong handle,
        ref UniffiRustCallStatus out_status
        );
    /// <summary>
    /// Collects a float result from an f32 future.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe float ffi_fcast_sender_sdk_rust_future_complete_f32(ulong handle,
        ref UniffiRustCallStatus out_status
        );
    /// <summary>
    /// Collects a double result from an f64 future.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe double ffi_fcast_sender_sdk_rust_future_complete_f64(ulong handle,
        ref UniffiRustCallStatus out_status
        );
    /// <summary>
    /// Collects a RustBuffer result; the caller owns it, reads it, and releases it with
    /// ffi_fcast_sender_sdk_rustbuffer_free, separately from freeing the future handle.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe RustBuffer ffi_fcast_sender_sdk_rust_future_complete_rust_buffer(ulong handle,
        ref UniffiRustCallStatus out_status
        );
    /// <summary>
    /// Completes a future that has no value; the status it fills is the only outcome, so it must
    /// not be skipped before free_void.
    /// </summary>
    [DllImport("fcast_sender_sdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe void ffi_fcast_sender_sdk_rust_future_complete_void(ulong handle,
        ref UniffiRustCallStatus out_status
        );
    }
}
