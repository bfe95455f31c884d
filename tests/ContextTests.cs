using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using FCast.SenderSDK;

namespace FCast.SenderSDK.Tests;

/// <summary>
/// Discovery, the custom log handler, the IP and URL helpers and mirroring, through the public
/// classes against the native stand-in.
/// </summary>
public class ContextTests
{
    /// <summary>The native side reads the process environment, which Environment.SetEnvironmentVariable leaves alone.</summary>
    [DllImport("libc")]
    static extern int setenv(string name, string value, int overwrite);

    class Discoverer : DeviceDiscovererEventHandler
    {
        public readonly List<string> Heard = new();
        public void DeviceAvailable(DeviceInfo info) => Heard.Add($"available {info.Name} {info.Protocol} {info.Port} {string.Join(" ", info.Addresses.Select(FCastSenderSDKMethods.UrlFormatIpAddr))}");
        public void DeviceChanged(DeviceInfo info) => Heard.Add($"changed {info.Name} {info.Port}");
        public void DeviceRemoved(string name) => Heard.Add($"removed {name}");
    }

    [Fact]
    public void DiscoveryReportsReceiversSeenAgainAndRemoved()
    {
        setenv("FCAST_STANDIN_DEVICES", "Living Room,fcast,46899,127.0.0.1;TV,chromecast,8009,::1,127.0.0.2;Living Room,fcast,46900,127.0.0.1;-TV", 1);
        using var context = new CastContext();
        var discoverer = new Discoverer();
        context.StartDiscovery(discoverer);
        Assert.Equal(new[]
        {
            "available Living Room FCast 46899 127.0.0.1",
            "available TV Chromecast 8009 [::1] 127.0.0.2",
            "changed Living Room 46900",
            "removed TV",
        }, discoverer.Heard);
    }

    class Logger : LogHandler
    {
        public readonly List<(LogLevel, string, string)> Records = new();
        public void Log(LogLevel level, string tag, string message)
        {
            lock (Records) Records.Add((level, tag, message));
        }
    }

    [Fact]
    public void CustomLoggerHearsAConnect()
    {
        var logger = new Logger();
        FCastSenderSDKMethods.InitCustomLogger(logger);
        var (device, _) = DeviceTests.Connected();
        device.Dispose();
        lock (logger.Records)
        {
            Assert.Contains(logger.Records, r => r.Item1 == LogLevel.Info && r.Item3.Contains("Living Room"));
        }
    }

    [Fact]
    public void IpHelpersParseFormatAndSplitAddresses()
    {
        var v4 = FCastSenderSDKMethods.TryIpAddrFromStr("192.168.1.20");
        Assert.Equal(new IpAddr.V4(192, 168, 1, 20), v4);
        Assert.Equal(new byte[] { 192, 168, 1, 20 }, FCastSenderSDKMethods.OctetsFromIpAddr(v4));
        Assert.Equal("192.168.1.20", FCastSenderSDKMethods.UrlFormatIpAddr(v4));

        var v6 = FCastSenderSDKMethods.TryIpAddrFromStr("fe80::1");
        Assert.IsType<IpAddr.V6>(v6);
        var octets = FCastSenderSDKMethods.OctetsFromIpAddr(v6);
        Assert.Equal(16, octets.Length);
        Assert.Equal((0xfe, 0x80, 1), (octets[0], octets[1], octets[15]));
        Assert.Equal("[fe80::1]", FCastSenderSDKMethods.UrlFormatIpAddr(v6));

        var error = Assert.Throws<ParseIpAddrException.FailedToParse>(() => FCastSenderSDKMethods.TryIpAddrFromStr("not an address"));
        Assert.Contains("not an address", error.Message);
    }

    [Fact]
    public void DeviceInfoFromUrlReadsGoodUrlsOnly()
    {
        var info = FCastSenderSDKMethods.DeviceInfoFromUrl("fcast://[::1]:46899/Living%20Room");
        Assert.NotNull(info);
        Assert.Equal(("Living Room", ProtocolType.FCast, (ushort)46899), (info.Name, info.Protocol, info.Port));
        Assert.Equal(new[] { FCastSenderSDKMethods.TryIpAddrFromStr("::1") }, info.Addresses);
        Assert.Empty(info.TxtRecords);

        Assert.Equal(ProtocolType.Chromecast, FCastSenderSDKMethods.DeviceInfoFromUrl("chromecast://10.0.0.3:8009/")!.Protocol);
        Assert.Null(FCastSenderSDKMethods.DeviceInfoFromUrl("http://10.0.0.3:8009/TV"));
        Assert.Null(FCastSenderSDKMethods.DeviceInfoFromUrl("fcast://not-an-ip:8009/TV"));
    }

    class Signaller : FwrtcSignaller
    {
        public string? Answer;
        public void SetOfferSink(MirroringOfferSink sink)
        {
            using (sink) sink.SendOffer("v=0\r\no=- 1 1 IN IP4 127.0.0.1\r\na=setup:actpass\r\na=sendonly\r\n");
        }
        public void OnAnswerReceived(string answer) => Answer = answer;
    }

    [Fact]
    public void MirroringSessionAnswersTheOffer()
    {
        var (device, _) = DeviceTests.Connected();
        using var __ = device;
        var signaller = new Signaller();
        device.StartMirroringSession(signaller);
        Assert.NotNull(signaller.Answer);
        Assert.StartsWith("v=0", signaller.Answer);
        Assert.Contains("a=setup:active", signaller.Answer);
        Assert.Contains("a=recvonly", signaller.Answer);

        var (chromecast, ___) = DeviceTests.Connected(ProtocolType.Chromecast);
        using var ____ = chromecast;
        Assert.Throws<CastingDeviceException.UnsupportedFeature>(() => chromecast.StartMirroringSession(new Signaller()));
    }
}
