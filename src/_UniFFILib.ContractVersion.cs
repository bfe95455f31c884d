using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using System.Linq;

namespace FCast.SenderSDK;

internal static partial class _UniFFILib {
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
