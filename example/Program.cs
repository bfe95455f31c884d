// Casts one media URL to the first receiver that discovery reports:
//   dotnet run --project example -- http://127.0.0.1:8080/video.mp4
using System;
using System.Threading;
using FCast.SenderSDK;

// The media URL is the only argument; without it the program exits with code 1.
if (args.Length < 1)
{
    Console.Error.WriteLine("usage: example <media url>");
    return 1;
}

// Declared with using, so it is disposed when the program returns, after device, which is declared
// later and disposed first.
using var context = new CastContext();
var discoverer = new Discoverer();
// Discovery reports through Discoverer's methods; the main flow only waits on its Found event.
context.StartDiscovery(discoverer);
// Gives up if no receiver is reported within ten seconds.
if (!discoverer.Found.Wait(TimeSpan.FromSeconds(10)))
{
    Console.Error.WriteLine("no receiver found");
    return 1;
}
// Found is set only after First is assigned, so First is non-null once the wait succeeds.
var info = discoverer.First!;
Console.WriteLine($"receiver: {info.Name} ({info.Protocol}) port {info.Port}");

using var device = context.CreateDeviceFromInfo(info);
var printer = new EventPrinter();
// Connection progress arrives through printer, which sets Connected when a Connected state is
// reported.
device.Connect(new ApplicationInfo("FCast.SenderSDK.Example", "1.0", "FCast.SenderSDK example"), printer, 1000);
// Other connection states are only printed, so this wait ends only on a successful connection or
// after ten seconds.
if (!printer.Connected.Wait(TimeSpan.FromSeconds(10)))
{
    Console.Error.WriteLine("could not connect");
    return 1;
}

Console.WriteLine($"load {args[0]}");
// Loads the URL as video/mp4 with every optional field left null.
device.Load(new LoadRequest.Url("video/mp4", args[0], null, null, null, null, null), null);
Console.WriteLine("pause");
// Each command is sent straight after the previous one, without waiting for the receiver's events.
device.PausePlayback();
Console.WriteLine("seek 30");
device.Seek(30);
Console.WriteLine("volume 0.5");
device.ChangeVolume(0.5);
Console.WriteLine("stop");
device.StopPlayback();
Console.WriteLine("disconnect");
device.Disconnect();
return 0;

class Discoverer : DeviceDiscovererEventHandler
{
    public readonly ManualResetEventSlim Found = new();
    public DeviceInfo? First;

    public void DeviceAvailable(DeviceInfo deviceInfo)
    {
        Console.WriteLine($"discovered: {deviceInfo.Name}");
        // Keeps the first device reported; later ones are printed but never replace it.
        First ??= deviceInfo;
        // Set after First is assigned, so a waiter that wakes finds it.
        Found.Set();
    }

    public void DeviceChanged(DeviceInfo deviceInfo) => Console.WriteLine($"changed: {deviceInfo.Name}");
    public void DeviceRemoved(string deviceName) => Console.WriteLine($"removed: {deviceName}");
}

class EventPrinter : DeviceEventHandler
{
    public readonly ManualResetEventSlim Connected = new();

    public void ConnectionStateChanged(DeviceConnectionState state)
    {
        // Only Connected carries an address; it is formatted for display and the wait in the main
        // flow is released.
        if (state is DeviceConnectionState.Connected connected)
        {
            Console.WriteLine($"  connection: Connected to {FCastSenderSDKMethods.UrlFormatIpAddr(connected.UsedRemoteAddr)}");
            Connected.Set();
            return;
        }
        // Other states print their variant's type name, such as Connecting or Reconnecting.
        Console.WriteLine($"  connection: {state.GetType().Name}");
    }

    public void VolumeChanged(double volume) => Console.WriteLine($"  volume: {volume}");
    public void TimeChanged(double time) => Console.WriteLine($"  time: {time}");
    public void PlaybackStateChanged(PlaybackState state) => Console.WriteLine($"  playback: {state}");
    public void DurationChanged(double duration) => Console.WriteLine($"  duration: {duration}");
    public void SpeedChanged(double speed) => Console.WriteLine($"  speed: {speed}");
    public void SourceChanged(Source source) => Console.WriteLine($"  source: {source}");
    public void PlaybackStopped() => Console.WriteLine("  playback stopped");
    public void PlaybackError(string message) => Console.WriteLine($"  playback error: {message}");
    public void TracksAvailable(MediaTrack[] tracks) => Console.WriteLine($"  tracks available: {tracks.Length}");
    public void TrackSelected(uint? id, MediaTrackType typ) => Console.WriteLine($"  track selected: {typ} {id}");
    public void TracksChanged(TrackList tracks) => Console.WriteLine($"  tracks changed: {tracks.Tracks.Length}");
    public void QueueChanged(QueueState queue) => Console.WriteLine($"  queue: {queue.Items.Length} items");
    public void CommandError(ReceiverError error) => Console.WriteLine($"  command error: {error}");
}
