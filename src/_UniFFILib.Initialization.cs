/*
 * A static constructor runs once before the class is first used, running two checks and then
 * registering four callback interfaces.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCast.SenderSDK {
internal static partial class _UniFFILib {
    static _UniFFILib() {
        uniffiCheckContractApiVersion();
        uniffiCheckApiChecksums();
        // Callback registration starts only after both checks have returned.
        UniffiCallbackInterfaceDeviceDiscovererEventHandler.Register();
        UniffiCallbackInterfaceDeviceEventHandler.Register();
        UniffiCallbackInterfaceFwrtcSignaller.Register();
        UniffiCallbackInterfaceLogHandler.Register();
    }

}
}
