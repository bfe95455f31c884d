/*
 * Defines the native calling shapes that let Rust code call into C# objects and finish
 * asynchronous work, plus the converter that moves strings across that boundary. For each callback
 * interface, cdecl delegates describe one method each. A sequential vtable struct holds the
 * matching function pointers together with free and clone entries, so native code can invoke a C#
 * object it knows only by a ulong handle. Result structs pair a return value with a call status
 * for the foreign-future completion delegates. FfiConverterString either owns a whole RustBuffer
 * (Lift frees what it reads, Lower allocates) or reads and writes a length-prefixed string inside
 * a larger stream, whose size AllocationSize predicts.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Text;


namespace FCast.SenderSDK {
static internal partial class _UniFFILib {

        /// <summary>
        /// Every CastingDevice delegate starts with the ulong handle of the target object and ends
        /// with an IntPtr return slot and the call status passed by ref, so the callee writes into
        /// the caller's own status struct; only the arguments between them vary. The number in the
        /// name is the method's position among the vtable's method fields after uniffiFree and
        /// uniffiClone. Method0 is castingProtocol, and Method13, taking volume, is changeVolume,
        /// the sixteenth field of the struct.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod0(ulong uniffiHandle,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod1(ulong uniffiHandle,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// Declarations are sorted by name as text, so Method10 and Method11 appear before Method2.
        /// It is the numeric order, not this textual order, that lines up with the vtable fields.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod10(ulong uniffiHandle,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod11(ulong uniffiHandle,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// Primitive arguments such as this uint index, or the double, ushort and ulong values
        /// elsewhere, travel by value. The remaining arguments arrive as RustBuffer values, whose
        /// layout depends on each argument's converter, as FfiConverterString shows for strings.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod12(ulong uniffiHandle,uint index,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod13(ulong uniffiHandle,double volume,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod14(ulong uniffiHandle,double speed,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod15(ulong uniffiHandle,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// Method16 is connect; eventHandler arrives as a ulong handle, like uniffiHandle, rather
        /// than serialized in a buffer. signaller in Method22 and sink in the signaller's Method0
        /// follow the same pattern.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod16(ulong uniffiHandle,RustBuffer appInfo,ulong eventHandler,ulong reconnectIntervalMillis,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod17(ulong uniffiHandle,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod18(ulong uniffiHandle,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod19(ulong uniffiHandle,RustBuffer addrs,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod2(ulong uniffiHandle,RustBuffer feature,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod20(ulong uniffiHandle,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod21(ulong uniffiHandle,ushort port,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod22(ulong uniffiHandle,ulong signaller,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod23(ulong uniffiHandle,RustBuffer id,RustBuffer trackType,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// Method24 and Method26 have identical signatures, as do the many methods with no
        /// arguments beyond the handle. Storing the wrong delegate's pointer in a slot would
        /// therefore compile and marshal without complaint, yet call the wrong method.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod24(ulong uniffiHandle,RustBuffer position,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod25(ulong uniffiHandle,RustBuffer item,RustBuffer position,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod26(ulong uniffiHandle,RustBuffer position,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod27(ulong uniffiHandle,RustBuffer queue,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// queueInsert takes three RustBuffer arguments between the handle and the return slot.
        /// Marshalling is positional, so parameter order here must match the native argument order
        /// exactly.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod28(ulong uniffiHandle,RustBuffer item,RustBuffer playbackDuration,RustBuffer position,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod29(ulong uniffiHandle,RustBuffer subtitle,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod3(ulong uniffiHandle,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod30(ulong uniffiHandle,ulong intervalMillis,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod4(ulong uniffiHandle,RustBuffer name,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod5(ulong uniffiHandle,double timeSeconds,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod6(ulong uniffiHandle,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod7(ulong uniffiHandle,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod8(ulong uniffiHandle,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// Method9 is load, taking request and progressUpdateIntervalMillis as buffers, whereas
        /// Method30, setProgressUpdateInterval, takes intervalMillis as a plain ulong.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCastingDeviceMethod9(ulong uniffiHandle,RustBuffer request,RustBuffer progressUpdateIntervalMillis,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// Clone takes a handle and returns a ulong, unlike the method delegates, which answer
        /// through an out pointer and a call status.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate ulong UniffiCallbackInterfaceClone(
        ulong handle
    );
    
              /// <summary>
              /// The discoverer's three methods line up with deviceAvailable, deviceRemoved and
              /// deviceChanged in that order. Removal carries only deviceName, while the other two
              /// carry a deviceInfo buffer.
              /// </summary>
              [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceDeviceDiscovererEventHandlerMethod0(ulong uniffiHandle,RustBuffer deviceInfo,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceDeviceDiscovererEventHandlerMethod1(ulong uniffiHandle,RustBuffer deviceName,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceDeviceDiscovererEventHandlerMethod2(ulong uniffiHandle,RustBuffer deviceInfo,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// Method0 through Method13 line up with connectionStateChanged through commandError.
        /// Method7, playbackStopped, is the only one with no argument beyond the handle.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceDeviceEventHandlerMethod0(ulong uniffiHandle,RustBuffer state,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceDeviceEventHandlerMethod1(ulong uniffiHandle,double volume,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceDeviceEventHandlerMethod10(ulong uniffiHandle,RustBuffer id,RustBuffer typ,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceDeviceEventHandlerMethod11(ulong uniffiHandle,RustBuffer tracks,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceDeviceEventHandlerMethod12(ulong uniffiHandle,RustBuffer queue,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceDeviceEventHandlerMethod13(ulong uniffiHandle,RustBuffer error,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceDeviceEventHandlerMethod2(ulong uniffiHandle,double time,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceDeviceEventHandlerMethod3(ulong uniffiHandle,RustBuffer state,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceDeviceEventHandlerMethod4(ulong uniffiHandle,double duration,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceDeviceEventHandlerMethod5(ulong uniffiHandle,double speed,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceDeviceEventHandlerMethod6(ulong uniffiHandle,RustBuffer source,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceDeviceEventHandlerMethod7(ulong uniffiHandle,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceDeviceEventHandlerMethod8(ulong uniffiHandle,RustBuffer message,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceDeviceEventHandlerMethod9(ulong uniffiHandle,RustBuffer tracks,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// Free takes only the handle to release. Like Clone it has no status argument, so nothing
        /// that goes wrong inside it can be reported back through this signature.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceFree(
        ulong handle
    );
    
              /// <summary>
              /// setOfferSink receives sink as a ulong handle, and onAnswerReceived receives the
              /// answer in a RustBuffer.
              /// </summary>
              [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceFwrtcSignallerMethod0(ulong uniffiHandle,ulong sink,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceFwrtcSignallerMethod1(ulong uniffiHandle,RustBuffer answer,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// The single LogHandler method receives level, tag and message as three separate
        /// RustBuffer arguments, in that order.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceLogHandlerMethod0(ulong uniffiHandle,RustBuffer level,RustBuffer tag,RustBuffer message,IntPtr uniffiOutReturn,ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// Each completion delegate takes a ulong callbackData and a result struct passed by value,
        /// so the whole struct layout crosses the boundary. One delegate exists per result type
        /// because each result struct has a different size and layout.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteF32(
        ulong callbackData,
        UniffiForeignFutureResultF32 result
    );
    
              [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteF64(
        ulong callbackData,
        UniffiForeignFutureResultF64 result
    );
    
              [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteI16(
        ulong callbackData,
        UniffiForeignFutureResultI16 result
    );
    
              [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteI32(
        ulong callbackData,
        UniffiForeignFutureResultI32 result
    );
    
              [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteI64(
        ulong callbackData,
        UniffiForeignFutureResultI64 result
    );
    
              [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteI8(
        ulong callbackData,
        UniffiForeignFutureResultI8 result
    );
    
              /// <summary>
              /// The RustBuffer variant covers any result carried in a buffer, strings included.
              /// </summary>
              [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteRustBuffer(
        ulong callbackData,
        UniffiForeignFutureResultRustBuffer result
    );
    
              [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteU16(
        ulong callbackData,
        UniffiForeignFutureResultU16 result
    );
    
              [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteU32(
        ulong callbackData,
        UniffiForeignFutureResultU32 result
    );
    
              [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteU64(
        ulong callbackData,
        UniffiForeignFutureResultU64 result
    );
    
              [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteU8(
        ulong callbackData,
        UniffiForeignFutureResultU8 result
    );
    
              /// <summary>
              /// The void completion still passes a result struct, holding only callStatus, so
              /// success or failure reaches the callee even when there is no value.
              /// </summary>
              [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteVoid(
        ulong callbackData,
        UniffiForeignFutureResultVoid result
    );
    
              /// <summary>
              /// The dropped callback receives just a ulong handle, the same shape as the handle
              /// half of UniffiForeignFutureDroppedCallbackStruct.
              /// </summary>
              [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureDroppedCallback(
        ulong handle
    );
    
          /// <summary>
          /// Sequential layout keeps handle first and free second, matching the native struct. free
          /// is an IntPtr, so a delegate instance has to be turned into a function pointer before
          /// it can be stored here.
          /// </summary>
          [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureDroppedCallbackStruct {
        public ulong handle;
        public IntPtr free;
    }

    
        /// <summary>
        /// In each result struct returnValue precedes callStatus. Sequential layout fixes this
        /// order and the padding between them, so reordering the fields would misread both on the
        /// native side.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureResultF32 {
        public float returnValue;
        public UniffiRustCallStatus callStatus;
                
    }
        [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureResultF64 {
        public double returnValue;
        public UniffiRustCallStatus callStatus;
                
    }
        [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureResultI16 {
        public short returnValue;
        public UniffiRustCallStatus callStatus;
                
    }
        [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureResultI32 {
        public int returnValue;
        public UniffiRustCallStatus callStatus;
                
    }
        [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureResultI64 {
        public long returnValue;
        public UniffiRustCallStatus callStatus;
                
    }
        [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureResultI8 {
        public sbyte returnValue;
        public UniffiRustCallStatus callStatus;
                
    }
        [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureResultRustBuffer {
        /// <summary>
        /// The RustBuffer is embedded by value, so the struct carries the buffer's own fields
        /// rather than a pointer to them.
        /// </summary>
        public RustBuffer returnValue;
        public UniffiRustCallStatus callStatus;
                
    }
        [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureResultU16 {
        public ushort returnValue;
        public UniffiRustCallStatus callStatus;
                
    }
        [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureResultU32 {
        public uint returnValue;
        public UniffiRustCallStatus callStatus;
                
    }
        [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureResultU64 {
        public ulong returnValue;
        public UniffiRustCallStatus callStatus;
                
    }
        [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureResultU8 {
        public byte returnValue;
        public UniffiRustCallStatus callStatus;
                
    }
        [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureResultVoid {
        /// <summary>
        /// With no returnValue field, this struct's whole content is the call status.
        /// </summary>
        public UniffiRustCallStatus callStatus;
                    }
        /// <summary>
        /// The continuation callback receives a ulong data value and an sbyte pollResult, with no
        /// call status argument, so it has no channel for reporting failure.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiRustFutureContinuationCallback(
        ulong data, sbyte pollResult);
    
          /// <summary>
          /// Vtable fields are raw function pointers in a fixed order: uniffiFree, uniffiClone,
          /// then one entry per method in delegate-number order. Native code finds each method by
          /// position, so inserting, removing or reordering a field shifts every later slot and
          /// calls the wrong function. Each slot takes a pointer whose signature matches the
          /// delegate of the same number, for example changeSpeed with Method14.
          /// </summary>
          [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceCastingDevice {
        public IntPtr uniffiFree;
        public IntPtr uniffiClone;
        public IntPtr castingProtocol;
        public IntPtr isReady;
        public IntPtr supportsFeature;
        public IntPtr name;
        public IntPtr setName;
        public IntPtr seek;
        public IntPtr stopPlayback;
        public IntPtr pausePlayback;
        public IntPtr resumePlayback;
        public IntPtr load;
        public IntPtr playlistItemNext;
        public IntPtr playlistItemPrevious;
        public IntPtr setPlaylistItemIndex;
        public IntPtr changeVolume;
        public IntPtr changeSpeed;
        public IntPtr disconnect;
        public IntPtr connect;
        public IntPtr getDeviceInfo;
        public IntPtr getAddresses;
        public IntPtr setAddresses;
        public IntPtr getPort;
        public IntPtr setPort;
        public IntPtr startMirroringSession;
        public IntPtr changeTrack;
        public IntPtr queueRemove;
        public IntPtr queueAdd;
        public IntPtr queueSelect;
        public IntPtr loadQueue;
        public IntPtr queueInsert;
        public IntPtr addSubtitleSource;
        public IntPtr setProgressUpdateInterval;
    }
    
          /// <summary>
          /// Five slots: free, clone, then the three discoverer methods numbered 0 to 2.
          /// </summary>
          [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceDeviceDiscovererEventHandler {
        public IntPtr uniffiFree;
        public IntPtr uniffiClone;
        public IntPtr deviceAvailable;
        public IntPtr deviceRemoved;
        public IntPtr deviceChanged;
    }
    
          /// <summary>
          /// Sixteen slots: free, clone, then the fourteen event methods numbered 0 to 13.
          /// </summary>
          [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceDeviceEventHandler {
        public IntPtr uniffiFree;
        public IntPtr uniffiClone;
        public IntPtr connectionStateChanged;
        public IntPtr volumeChanged;
        public IntPtr timeChanged;
        public IntPtr playbackStateChanged;
        public IntPtr durationChanged;
        public IntPtr speedChanged;
        public IntPtr sourceChanged;
        public IntPtr playbackStopped;
        public IntPtr playbackError;
        public IntPtr tracksAvailable;
        public IntPtr trackSelected;
        public IntPtr tracksChanged;
        public IntPtr queueChanged;
        public IntPtr commandError;
    }
    
          /// <summary>
          /// Four slots: free, clone, setOfferSink for Method0 and onAnswerReceived for Method1.
          /// </summary>
          [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceFwrtcSignaller {
        public IntPtr uniffiFree;
        public IntPtr uniffiClone;
        public IntPtr setOfferSink;
        public IntPtr onAnswerReceived;
    }
    
          /// <summary>
          /// Three slots: free, clone and log, the only LogHandler method.
          /// </summary>
          [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceLogHandler {
        public IntPtr uniffiFree;
        public IntPtr uniffiClone;
        public IntPtr log;
}
}
}

namespace FCast.SenderSDK {



    // The FfiConverter interface handles marshalling of data when passing it
    // across the FFI boundary.

    // FfiConverter which handles String.
    class FfiConverterString : FfiConverter<String, RustBuffer> {
    /// <summary>
    /// One shared instance serves every string conversion; the converter keeps no fields, so
    /// sharing it needs no synchronisation.
    /// </summary>
    public static FfiConverterString INSTANCE = new FfiConverterString();

    /// <summary>
    /// Lift treats the entire buffer as the string's UTF-8 bytes with no length prefix, reading
    /// value.len bytes. The finally releases the buffer whether decoding succeeds or throws, so the
    /// caller gives up the buffer and must not touch it afterwards. If len does not fit in an int,
    /// Convert.ToInt32 throws OverflowException before any read, and the buffer is still freed.
    /// </summary>
    public override String Lift(RustBuffer value) {
        try {
            var byteArr = value.AsStream().ReadBytes(Convert.ToInt32(value.len));
            // Encoding.UTF8 replaces invalid byte sequences with U+FFFD rather than throwing, so
            // malformed bytes yield a string instead of an exception.
            return Encoding.UTF8.GetString(byteArr);
        } finally {
            RustBuffer.Free(value);
        }
    }

    /// <summary>
    /// Read handles a string inside a larger serialized value: a 4-byte int length, then exactly
    /// that many UTF-8 bytes. Unlike Lift it frees nothing and leaves the stream positioned just
    /// after the string, ready for the next field.
    /// </summary>
    public override String Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        var byteArr = stream.ReadBytes(length);
        return Encoding.UTF8.GetString(byteArr);
    }

    /// <summary>
    /// Lower is the inverse of Lift: it allocates a buffer sized to the UTF-8 byte count and fills
    /// it with the bytes alone, no prefix. The returned buffer is not freed here. For "héllo" the
    /// buffer holds 6 bytes, since é takes two. A null value makes Encoding.UTF8.GetBytes throw
    /// ArgumentNullException before anything is allocated.
    /// </summary>
    public override RustBuffer Lower(String value) {
        var byteArr = Encoding.UTF8.GetBytes(value);
        var buf = RustBuffer.Alloc(byteArr.Length);
        buf.AsWriteableStream().WriteBytes(byteArr);
        return buf;
    }

    /// <summary>
    /// AllocationSize must equal what Write emits: 4 bytes of length prefix plus the UTF-8 byte
    /// count, not the character count. "€" is one char but three bytes, giving 7, and "héllo" gives
    /// 10.
    /// </summary>
    public override int AllocationSize(String value) {
        var byteCount = Encoding.UTF8.GetByteCount(value);
        return 4 + byteCount;
    }

    /// <summary>
    /// Write emits the byte count and then the bytes, the layout Read consumes, so a written string
    /// reads back unchanged. The string is encoded once and the same array supplies both the prefix
    /// and the payload, so the two cannot disagree.
    /// </summary>
    public override void Write(String value, BigEndianStream stream) {
        var byteArr = Encoding.UTF8.GetBytes(value);
        stream.WriteInt(byteArr.Length);
        stream.WriteBytes(byteArr);
    }
}

}
