using System.Linq;
using Xunit;

/// <summary>Form1's client jobs against the device stand-in: Download, Download All, Delete.</summary>
public class DownloadTests
{
    [Fact]
    public void RawDownloadWritesTheBufferAndAppendsOnTheNext()
    {
        byte[] buffer = FormDriver.Buffer(10000, 1);
        using (var ui = new FormDriver())
        using (var device = ui.Device(buffer))
        {
            ui.Check("rbRaw");
            ui.ClickAndWait("GetButton", "Download data was");
            string at = "127.0.0.1:" + device.Port;
            // A successful download passes through connecting, connected, waiting and disconnect
            // before the success line, each with the device's loopback address and port.
            Assert.Equal(new[] { "Connecting to device " + at + "..", "Connection to the device " + at, "Please, wait...", "Disconnect device " + at, "Download data was sufccessful" }, ui.Log);
            Assert.Equal(buffer, ui.Output);
            Assert.Equal("10000 bytes", ui.Text("CountLabel"));
            Assert.Equal("Down&load", ui.Text("GetButton"));
            // This device is not in RepBuf mode, so every connection gets the whole 10000-byte
            // buffer again. The second download's bytes follow the first in Output.
            ui.ClickAndWait("GetButton", "Download data was");
            Assert.Equal(buffer.Concat(buffer), ui.Output);
        }
    }

    [Fact]
    public void RepBufDownloadGetsOnlyNewDataDownloadAllEverythingDeleteEmpties()
    {
        byte[] buffer = FormDriver.Buffer(3000, 2);
        using (var ui = new FormDriver())
        using (ui.Device(buffer, ARepBuf: true))
        {
            ui.Check("rbRepBuf");
            ui.ClickAndWait("GetButton", "Download data was");
            // The first GET counted all 3000 bytes as downloaded, so this GET gets nothing: the
            // label shows 0 bytes and Output is unchanged.
            ui.ClickAndWait("GetButton", "Download data was");
            Assert.Equal("0 bytes", ui.Text("CountLabel"));
            Assert.Equal(buffer, ui.Output);
            // ALL ignores the downloaded count and sends all 3000 bytes again, doubling Output.
            ui.ClickAndWait("GetAllButton", "Download all data was");
            Assert.Equal("3000 bytes", ui.Text("CountLabel"));
            Assert.Equal(buffer.Concat(buffer), ui.Output);
            ui.ClickAndWait("DeleteButton", "Delete buffer was sufccessful");
            // DEL emptied the device's buffer, so even ALL now brings 0 bytes.
            ui.ClickAndWait("GetAllButton", "Download all data was");
            Assert.Equal("0 bytes", ui.Text("CountLabel"));
        }
    }

    [Fact]
    public void AutodetectFollowsARepBufDeviceWithTea()
    {
        byte[] buffer = FormDriver.Buffer(2000, 3);
        using (var ui = new FormDriver())
        using (ui.Device(buffer, ARepBuf: true, ATeaKeys: "01020304:05060708:090A0B0C:0D0E0F10"))
        {
            // No mode is checked, and the test expects the form's starting mode to autodetect.
            // AutoLabel shows the device's settings line, repbuf=1 nvt=0 tea=1. The download
            // succeeds only if the keys the form starts with answer this device's challenge.
            ui.ClickAndWait("GetButton", "Download data was");
            Assert.Equal("RepBuf mode, NVT: 0, TEA: 1", ui.Text("AutoLabel"));
            Assert.Equal(buffer, ui.Output);
        }
    }

    [Fact]
    public void TeaRightKeysDownloadWrongKeysFailAndAMissingTeaIsReported()
    {
        byte[] buffer = FormDriver.Buffer(500, 4);
        using (var ui = new FormDriver())
        using (ui.Device(buffer, ATeaKeys: "0000000A:0000000B:0000000C:0000000D"))
        {
            ui.Check("rbRaw");
            // With the TEA box unchecked, the downloader refuses a device that announces tea=1
            // before it sends any answer.
            ui.ClickAndWait("GetButton", "Error: Probably the device expects authorization");
            ui.Check("TeaCheckBox");
            // The keys the form holds here don't encrypt the challenge as the device's keys do, so
            // the device replies ERR and nothing reaches Output.
            ui.ClickAndWait("GetButton", "Error: Authorization failed");
            Assert.Empty(ui.Output);
            // The keys are parsed as hex words, so A:B:C:D gives the same four numbers as
            // 0000000A:0000000B:0000000C:0000000D, and the answer matches.
            ui.Text("KeysEdit", "A:B:C:D");
            ui.ClickAndWait("GetButton", "Download data was");
            Assert.Equal(buffer, ui.Output);
        }
    }

    [Fact]
    public void NvtDownloadUndoesTheDevicesNvtEncoding()
    {
        byte[] buffer = FormDriver.Buffer(5000, 5);
        using (var ui = new FormDriver())
        using (ui.Device(buffer, ANvt: true))
        {
            ui.Check("rbRaw");
            ui.Check("NvtCheckBox");
            // The device first sends IAC WILL BINARY (FF FB 00) and doubles every FF byte. The
            // downloader drops the negotiation and turns each FF FF back into one FF, so Output
            // equals the buffer.
            ui.ClickAndWait("GetButton", "Download data was");
            Assert.Equal(buffer, ui.Output);
        }
    }

    [Fact]
    public void AnEmptyPortIsReportedAndStartsNoSession()
    {
        using (var ui = new FormDriver())
        {
            ui.Text("PortEdit", "");
            ui.Click("GetButton");
            // A port that is not a number is rejected before any connection, so the log holds only
            // that error and the button keeps its idle text.
            Assert.Equal(new[] { "Error: Port must be a number" }, ui.Log);
            Assert.Equal("Down&load", ui.Text("GetButton"));
        }
    }

    [Fact]
    public void NoDeviceLogsTheConnectErrorAndCloseEndsADownloadWithoutSuccess()
    {
        using (var ui = new FormDriver())
        {
            // The test expects nothing to listen on this port, so the connect attempt fails.
            int port = FormDriver.FreePort();
            ui.Text("PortEdit", port.ToString());
            ui.ClickAndWait("GetButton", "Error: Connect to device 127.0.0.1:" + port + " failed");
            Assert.Equal("Down&load", ui.Text("GetButton"));
            Assert.True(ui.Find<System.Windows.Forms.Button>("SearchButton").Enabled);
            using (ui.Device(FormDriver.Buffer(100, 6), ARepBuf: true))
            {
                // Raw mode against a RepBuf device: the downloader sends no command while the
                // device waits for one. The session stays open with the button reading &Close.
                ui.Check("rbRaw");
                ui.ClickAndWait("GetButton", "Please, wait...");
                Assert.Equal("&Close", ui.Text("GetButton"));
                // Closing the client ends the session with no data, so the log gets a disconnect
                // line but no success line.
                ui.ClickAndWait("GetButton", "Disconnect device");
                Assert.DoesNotContain(ui.Log, l => l.StartsWith("Download data was"));
                Assert.Equal("Down&load", ui.Text("GetButton"));
            }
        }
    }
}
