/*
 * Each test wraps one shared FakeConnectionPoint in an interop event provider, attaches handlers
 * to the provider's events and then calls methods on every advised sink. The assertions check
 * three things: the IID the provider asked the container for, which handlers ran in which order
 * with which arguments, and which sinks stay advised after a handler is removed or the provider is
 * disposed. xUnit builds a new instance for each test, so cp and got start empty every time.
 */
using System.Collections.Generic;
using IoNvtAx;
using PosDamAx;
using UdpsAx;
using Xunit;

/// <summary>
/// The interop libraries' event providers, driven through a stand-in connection point.
/// </summary>
public class EventProviderTests
{
    /// <summary>
    /// Records the requested IID and the sinks, keyed by the cookies 1, 2, ... it hands out.
    /// </summary>
    readonly FakeConnectionPoint cp = new FakeConnectionPoint();
    /// <summary>
    /// Handlers append here in call order, so an assertion on the whole sequence also checks that
    /// no extra handler fired.
    /// </summary>
    readonly List<string> got = new List<string>();

    [Fact]
    public void UdpsHandlerGetsOnlyItsOwnEvent()
    {
        IUdpsEvents_Event events = new IUdpsEvents_EventProvider(cp);
        events.OnSearch += () => got.Add("search");
        events.OnError += code => got.Add("error " + code);
        // Fire calls the lambda on every advised sink, including the one added for OnSearch, so a
        // single "error" entry shows that each sink forwards only the event it was advised for.
        cp.Fire<IUdpsEvents>(s => s.OnError(UdpsErrorT.UDPS_ERROR_SETUP));
        // The provider must ask FindConnectionPoint for the events interface's own GUID.
        Assert.Equal(typeof(IUdpsEvents).GUID, cp.Requested);
        Assert.Equal(new[] { "error UDPS_ERROR_SETUP" }, got);
    }

    [Fact]
    public void UdpsRemovingOneOfTwoHandlersUnadvisesOnlyItsSink()
    {
        IUdpsEvents_Event events = new IUdpsEvents_EventProvider(cp);
        IUdpsEvents_OnSearchingEventHandler searching = () => got.Add("searching");
        events.OnSearching += searching;
        events.OnSearch += () => got.Add("search");
        events.OnSearching -= searching;
        // Both calls go to every sink still advised, so a "searching" entry would mean the removed
        // handler's sink was still connected.
        cp.Fire<IUdpsEvents>(s => { s.OnSearching(); s.OnSearch(); });
        // Each added handler advised its own sink (cookies 1 and 2), and removing one unadvised
        // just that cookie.
        Assert.Single(cp.Sinks);
        Assert.Equal(new[] { "search" }, got);
    }

    [Fact]
    public void UdpsDisposeUnadvisesEverySink()
    {
        var provider = new IUdpsEvents_EventProvider(cp);
        IUdpsEvents_Event events = provider;
        events.OnSearch += () => got.Add("search");
        events.OnError += code => got.Add("error");
        // ReleaseComObject, which follows the unadvising, refuses the managed stand-in.
        Assert.Throws<System.ArgumentException>(() => provider.Dispose());
        // The sinks are already gone although Dispose threw, so unadvising happens before the
        // failing release.
        Assert.Empty(cp.Sinks);
    }

    [Fact]
    public void PsDowlHandlerGetsOnlyItsOwnEventWithItsArguments()
    {
        IPsDowlEvents_Event events = new IPsDowlEvents_EventProvider(cp);
        events.OnStatus += (ip, port, status) => got.Add("status");
        events.OnDisconnect += (ip, port, status, ready) => got.Add(ip + ":" + port + " " + status + " " + ready);
        events.OnError += (code, sdk, desc) => got.Add("error");
        // The expected line shows that the string, the int, the enum (printed by name) and the
        // last int all reach the handler unchanged.
        cp.Fire<IPsDowlEvents>(s => s.OnDisconnect("127.0.0.1", 2323, PsDowlStatusT.PSDOWL_STATUS_DOWNLOAD_ALL, 1));
        Assert.Equal(typeof(IPsDowlEvents).GUID, cp.Requested);
        Assert.Equal(new[] { "127.0.0.1:2323 PSDOWL_STATUS_DOWNLOAD_ALL 1" }, got);
    }

    [Fact]
    public void PsDowlRemovingOneOfTwoHandlersUnadvisesOnlyItsSink()
    {
        IPsDowlEvents_Event events = new IPsDowlEvents_EventProvider(cp);
        // Two handlers on the same event get two separate sinks; removing by delegate must pick
        // out the first one.
        IPsDowlEvents_OnReceiveEventHandler first = size => got.Add("first " + size);
        events.OnReceive += first;
        events.OnReceive += size => got.Add("second " + size);
        events.OnReceive -= first;
        cp.Fire<IPsDowlEvents>(s => s.OnReceive(7));
        Assert.Single(cp.Sinks);
        Assert.Equal(new[] { "second 7" }, got);
    }

    [Fact]
    public void IoNvtHandlerGetsOnlyItsOwnEvent()
    {
        IIoNvtEvents_Event events = new IIoNvtEvents_EventProvider(cp);
        events.OnReceive += size => got.Add("receive " + size);
        events.OnError += code => got.Add("error");
        cp.Fire<IIoNvtEvents>(s => s.OnReceive(3));
        Assert.Equal(typeof(IIoNvtEvents).GUID, cp.Requested);
        Assert.Equal(new[] { "receive 3" }, got);
    }

    [Fact]
    public void IoXmlHandlerGetsOnlyItsOwnEventAndRemoveUnadvisesOnlyItsSink()
    {
        IIoXmlEvents_Event events = new IIoXmlEvents_EventProvider(cp);
        IIoXmlEvents_OnValuesXmlEventHandler values = count => got.Add("values " + count);
        events.OnValuesXml += values;
        events.OnSetupXml += (status, count) => got.Add("setup " + count);
        // Fired before the removal: only the OnSetupXml handler adds an entry ("setup 4").
        cp.Fire<IIoXmlEvents>(s => s.OnSetupXml(0, 4));
        events.OnValuesXml -= values;
        // After the removal, no sink handles OnValuesXml, so 5 never shows up in got.
        cp.Fire<IIoXmlEvents>(s => s.OnValuesXml(5));
        Assert.Equal(typeof(IIoXmlEvents).GUID, cp.Requested);
        Assert.Single(cp.Sinks);
        Assert.Equal(new[] { "setup 4" }, got);
    }

    [Fact]
    public void PosLogHandlerGetsOnlyItsOwnEvent()
    {
        IPosLogEvents_Event events = new IPosLogEvents_EventProvider(cp);
        events.OnDownload += (csv, count) => got.Add("download " + csv + " " + count);
        events.OnDelete += all => got.Add("delete");
        cp.Fire<IPosLogEvents>(s => s.OnDownload(1, 12));
        Assert.Equal(typeof(IPosLogEvents).GUID, cp.Requested);
        Assert.Equal(new[] { "download 1 12" }, got);
    }

    [Fact]
    public void SnmpTrapsHandlerGetsOnlyItsOwnEvent()
    {
        ISnmpTrapsEvents_Event events = new ISnmpTrapsEvents_EventProvider(cp);
        events.OnAgent += (type, ip, version, stamp, from) => got.Add("agent " + ip + " " + version);
        events.OnInput += (ip, s1, s2, analog, mac, time, stamp, from) => got.Add("input");
        cp.Fire<ISnmpTrapsEvents>(s => s.OnAgent(0, "127.0.0.2", 2, "now", "127.0.0.1"));
        Assert.Equal(typeof(ISnmpTrapsEvents).GUID, cp.Requested);
        Assert.Equal(new[] { "agent 127.0.0.2 2" }, got);
    }
}
