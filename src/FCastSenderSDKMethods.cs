#nullable enable

namespace FCast.SenderSDK {

/// <summary>
/// The library's top-level functions.
/// </summary>
public static class FCastSenderSDKMethods {
    /// <summary>
    /// Installs handler to receive the library's log records; only the first call installs one.
    /// </summary>
    public static void InitCustomLogger(LogHandler handler) {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_fcast_sender_sdk_fn_func_init_custom_logger(
                FfiConverterTypeLogHandler.INSTANCE.Lower(handler), ref _status));
    }

    /// <summary>
    /// Parses IPv4 or IPv6 text; throws ParseIpAddrException.FailedToParse for anything else.
    /// </summary>
    public static IpAddr TryIpAddrFromStr(string s) {
        return FfiConverterTypeIpAddr.INSTANCE.Lift(_UniffiHelpers.RustCallWithError(FfiConverterTypeParseIpAddrError.INSTANCE,
            (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_fcast_sender_sdk_fn_func_try_ip_addr_from_str(FfiConverterString.INSTANCE.Lower(s), ref _status)));
    }

    /// <summary>
    /// The address's 4 or 16 bytes.
    /// </summary>
    public static byte[] OctetsFromIpAddr(IpAddr addr) {
        return FfiConverterByteArray.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_fcast_sender_sdk_fn_func_octets_from_ip_addr(FfiConverterTypeIpAddr.INSTANCE.Lower(addr), ref _status)));
    }

    /// <summary>
    /// The address as it stands as a URL's host: IPv6 in brackets.
    /// </summary>
    public static string UrlFormatIpAddr(IpAddr addr) {
        return FfiConverterString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_fcast_sender_sdk_fn_func_url_format_ip_addr(FfiConverterTypeIpAddr.INSTANCE.Lower(addr), ref _status)));
    }

    /// <summary>
    /// The receiver that a URL such as fcast://192.168.1.2:46899/Name names, or null.
    /// </summary>
    public static DeviceInfo? DeviceInfoFromUrl(string url) {
        return FfiConverterOptionalTypeDeviceInfo.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_fcast_sender_sdk_fn_func_device_info_from_url(FfiConverterString.INSTANCE.Lower(url), ref _status)));
    }
}

}
