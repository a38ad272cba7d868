using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ex518_ps_downloader;
using StandIn;

/// <summary>
/// Drives Form1 as a user would: created as Program creates it and shown, so that Form1_Load
/// makes the controls; fields set and buttons clicked by name; events pumped with a bounded wait.
/// </summary>
sealed class FormDriver : IDisposable
{
    public readonly Form1 Form = new Form1();
    public readonly string OutFile = Path.GetTempFileName();

    public FormDriver()
    {
        File.Delete(OutFile);
        Form.Show();
        Application.DoEvents();
        Text("IPEdit", "127.0.0.1");
        Text("FileNameEdit", OutFile);
    }

    public T Find<T>(string AName) where T : Control
    {
        return (T)Form.Controls.Find(AName, true).Single();
    }

    public void Text(string AName, string AText)
    {
        Find<Control>(AName).Text = AText;
    }

    public string Text(string AName)
    {
        return Find<Control>(AName).Text;
    }

    public void Check(string AName, bool AChecked = true)
    {
        Control c = Find<Control>(AName);
        if (c is RadioButton)
            ((RadioButton)c).Checked = AChecked;
        else
            ((CheckBox)c).Checked = AChecked;
    }

    public void Click(string AButton)
    {
        Find<Button>(AButton).PerformClick();
    }

    /// <summary>Clicks the button, then pumps until the log has a line starting with ALine.</summary>
    public void ClickAndWait(string AButton, string ALine)
    {
        Click(AButton);
        WaitFor(() => Log.Any(l => l.StartsWith(ALine)), "log line " + ALine);
    }

    public void WaitFor(Func<bool> ACondition, string AWhat)
    {
        var clock = Stopwatch.StartNew();
        while (!ACondition())
        {
            if (clock.ElapsedMilliseconds > 10000)
                throw new TimeoutException("No " + AWhat + "; log: " + string.Join(" | ", Log));
            Application.DoEvents();
            Thread.Sleep(5);
        }
        Application.DoEvents();
    }

    public string[] Log
    {
        get { return Find<ListView>("LogListBox").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); }
    }

    public byte[] Output
    {
        get { return File.Exists(OutFile) ? File.ReadAllBytes(OutFile) : new byte[0]; }
    }

    /// <summary>A device stand-in listening on a free loopback port, whose port the form is set to.</summary>
    public Device Device(byte[] ABuffer, bool ARepBuf = false, bool ANvt = false, string ATeaKeys = null)
    {
        var device = new Device(ABuffer, ARepBuf, ANvt, ATeaKeys);
        device.Listen(0);
        Text("PortEdit", device.Port.ToString());
        return device;
    }

    public static int FreePort()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    public static byte[] Buffer(int ASize, int ASeed)
    {
        var data = new byte[ASize];
        new Random(ASeed).NextBytes(data);
        data[0] = data[ASize / 2] = data[ASize - 1] = 0xFF;
        return data;
    }

    public void Dispose()
    {
        Form.Close();
        Form.Dispose();
        File.Delete(OutFile);
    }
}
