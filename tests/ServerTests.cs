/*
 * Runs Form1 as a TCP server that devices connect to. Listening picks a free port, chooses raw
 * mode and server mode, and clicks GetButton, whose caption moves from &Listen to &Close while
 * listening and to &Disconnect while a device is connected. Devices connect from thread-pool
 * tasks, while WaitFor keeps the UI thread pumping so the form can accept connections and log
 * them.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using StandIn;
using Xunit;

/// <summary>Form1 as a TCP server the device stand-in connects to: Listen, Close, Disconnect.</summary>
public class ServerTests
{
    static FormDriver Listening(out int APort)
    {
        var ui = new FormDriver();
        // The port is checked to be free and then given to the form, which opens its own listener
        // on it.
        APort = FormDriver.FreePort();
        ui.Text("PortEdit", APort.ToString());
        ui.Check("rbRaw");
        ui.Check("ServerCheckBox");
        Assert.Equal("&Listen", ui.Text("GetButton"));
        ui.ClickAndWait("GetButton", "Listening on port " + APort + " successfully");
        return ui;
    }

    static Task Connect(int APort, byte[] ABuffer, bool ARepBuf = false)
    {
        // Task.Run keeps the device off the UI thread, which must stay free to pump messages in
        // WaitFor.
        return Task.Run(() => new Device(ABuffer, ARepBuf, false, null).Connect("127.0.0.1", APort));
    }

    [Fact]
    public void TwoDevicesConnectInTurnAndTheirBuffersLandInTheFile()
    {
        // A 6000-byte and a 300-byte buffer from fixed seeds; each has 0xFF at its first, middle
        // and last byte.
        byte[] first = FormDriver.Buffer(6000, 7), second = FormDriver.Buffer(300, 8);
        int port;
        using (var ui = Listening(out port))
        {
            foreach (byte[] buffer in new[] { first, second })
            {
                // The count before this device connects lets the wait ignore the success line the
                // previous device already logged.
                int successes = ui.Log.Count(l => l == "Download data was sufccessful");
                Task device = Connect(port, buffer);
                ui.WaitFor(() => device.IsCompleted && ui.Log.Count(l => l == "Download data was sufccessful") > successes, "success line");
                // After a download the server is listening again rather than holding a connection.
                Assert.Equal("&Close", ui.Text("GetButton"));
            }
            Assert.Equal(2, ui.Log.Count(l => l.StartsWith("Client device 127.0.0.1:") && l.EndsWith(" connected")));
            // The file holds both buffers back to back in connect order, 6300 bytes in all.
            Assert.Equal(first.Concat(second), ui.Output);
        }
    }

    [Fact]
    public void DisconnectDropsTheDeviceAndCloseStopsListening()
    {
        int port;
        using (var ui = Listening(out port))
        {
            Task device = Connect(port, FormDriver.Buffer(100, 9), ARepBuf: true);
            // The caption turns to &Disconnect only once the form has accepted the device.
            ui.WaitFor(() => ui.Text("GetButton") == "&Disconnect", "connected device");
            ui.ClickAndWait("GetButton", "Disconnect device 127.0.0.1:");
            ui.WaitFor(() => device.IsCompleted, "device end");
            // A dropped device must leave no download result line in the log.
            Assert.DoesNotContain(ui.Log, l => l.StartsWith("Download data was"));
            Assert.Equal("&Close", ui.Text("GetButton"));
            ui.ClickAndWait("GetButton", "Close server listening on port " + port);
            Assert.Equal("&Listen", ui.Text("GetButton"));
            // With the listener closed the connection fails, and Wait wraps that failure in an
            // AggregateException.
            Assert.Throws<AggregateException>(() => Connect(port, new byte[1]).Wait());
        }
    }

    [Fact]
    public void ListeningOnATakenPortLogsTheError()
    {
        // Port 0 lets the OS choose; the listener holds the port so the form's own listen on it
        // fails.
        var taken = new TcpListener(IPAddress.Loopback, 0);
        taken.Start();
        int port = ((IPEndPoint)taken.LocalEndpoint).Port;
        try
        {
            using (var ui = new FormDriver())
            {
                ui.Text("PortEdit", port.ToString());
                ui.Check("rbRaw");
                ui.Check("ServerCheckBox");
                ui.ClickAndWait("GetButton", "Error: Listening on port " + port + " failed");
                Assert.Equal("&Listen", ui.Text("GetButton"));
            }
        }
        finally
        {
            // Released in finally so the port is freed even when an assertion fails.
            taken.Stop();
        }
    }
}
