// Stand-in for the vendor's native PsDowl downloader control, not the vendor's code: the program
// creates it by its ProgID through CreateObject. It downloads from the device stand-in over TCP by
// this project's own protocol (see the README), connects to loopback addresses only, and raises
// every event on the thread that created it, as an ActiveX control does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using IoNvtAx;

namespace StandIn
{
    [ProgId("IoNvtAx.PsDowl")]
    public class PsDowlStandIn : PsDowl
    {
        /// <summary>One connection to a device, with the settings it was started with.</summary>
        sealed class Session
        {
            public TcpClient Client;
            public string IP;
            public int Port;
            public PsDowlStatusT Status;
            public string Command;
            public PsDowlModeT Mode;
            public int Tea, Nvt;
            public string TeaKeys;
        }

        readonly Control sync = new Control();
        readonly Queue<byte[]> chunks = new Queue<byte[]>();
        PsDowlStatusT status = PsDowlStatusT.PSDOWL_STATUS_CLOSE;
        TcpListener listener;
        Session session;

        public PsDowlStandIn()
        {
            // The window the workers post events through belongs to the creating thread.
            IntPtr handle = sync.Handle;
        }

        public string IP { get; set; } = "";
        public int Port { get; set; }
        public int Tea { get; set; }
        public int Server { get; set; }
        public int Nvt { get; set; }
        public string TeaKeys { get; set; } = "";
        public PsDowlModeT Mode { get; set; }

        public event IPsDowlEvents_OnStatusEventHandler OnStatus;
        public event IPsDowlEvents_OnReceiveEventHandler OnReceive;
        public event IPsDowlEvents_OnAutoDetectEventHandler OnAutoDetect;
        public event IPsDowlEvents_OnDisconnectEventHandler OnDisconnect;
        public event IPsDowlEvents_OnErrorEventHandler OnError;

        public PsDowlStatusT GetStatus()
        {
            return status;
        }

        public int Get()
        {
            return Connect(PsDowlStatusT.PSDOWL_STATUS_DOWNLOAD, "GET");
        }

        public int GetAll()
        {
            return Connect(PsDowlStatusT.PSDOWL_STATUS_DOWNLOAD_ALL, "ALL");
        }

        public int Delete()
        {
            return Connect(PsDowlStatusT.PSDOWL_STATUS_DELETE, "DEL");
        }

        Session NewSession(TcpClient AClient, string AIP, int APort, PsDowlStatusT AStatus, string ACommand)
        {
            return new Session { Client = AClient, IP = AIP, Port = APort, Status = AStatus, Command = ACommand, Mode = Mode, Tea = Tea, Nvt = Nvt, TeaKeys = TeaKeys };
        }

        int Connect(PsDowlStatusT AStatus, string ACommand)
        {
            Session s = session = NewSession(new TcpClient(), IP, Port, AStatus, ACommand);
            status = PsDowlStatusT.PSDOWL_STATUS_CONNECTING;
            OnStatus?.Invoke(s.IP, s.Port, status);
            new Thread(() =>
            {
                try
                {
                    IPAddress address = Dns.GetHostAddresses(s.IP).FirstOrDefault(IPAddress.IsLoopback);
                    if (address == null)
                        throw new SocketException((int)SocketError.AccessDenied);
                    s.Client.Connect(address, s.Port);
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
                {
                    Post(s, () => { End(); OnError?.Invoke(PsDowlErrorT.PSDOWL_ERROR_CONNECT, (e as SocketException)?.ErrorCode ?? 0, e.Message); });
                    return;
                }
                Run(s, false);
            }) { IsBackground = true }.Start();
            return 0;
        }

        public int Listen()
        {
            var l = new TcpListener(IPAddress.Loopback, Port);
            try
            {
                l.Start();
            }
            catch (SocketException e)
            {
                status = PsDowlStatusT.PSDOWL_STATUS_CLOSE;
                OnError?.Invoke(PsDowlErrorT.PSDOWL_ERROR_LISTEN, e.ErrorCode, e.Message);
                return -1;
            }
            listener = l;
            status = PsDowlStatusT.PSDOWL_STATUS_LISTEN;
            OnStatus?.Invoke(IP, Port, status);
            new Thread(() => Accept(l)) { IsBackground = true }.Start();
            return 0;
        }

        /// <summary>Serves the devices that connect, one after the other, until Close.</summary>
        void Accept(TcpListener AListener)
        {
            try
            {
                while (true)
                {
                    TcpClient client = AListener.AcceptTcpClient();
                    var from = (IPEndPoint)client.Client.RemoteEndPoint;
                    Session s = NewSession(client, from.Address.ToString(), from.Port, PsDowlStatusT.PSDOWL_STATUS_DOWNLOAD, "GET");
                    sync.BeginInvoke((MethodInvoker)(() =>
                    {
                        if (listener != AListener)
                            return;
                        session = s;
                        status = s.Status;
                        OnStatus?.Invoke(s.IP, s.Port, s.Status);
                    }));
                    Run(s, true);
                }
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
            {
                // Close stopped the listener.
            }
        }

        /// <summary>
        /// The session on a connected socket: the device's settings line, TEA, the command, then
        /// the data until the device closes. Server sessions are announced when they connect.
        /// </summary>
        void Run(Session s, bool AServer)
        {
            try
            {
                using (s.Client)
                {
                    NetworkStream stream = s.Client.GetStream();
                    string line = Wire.ReadLine(stream);
                    int repBuf = Setting(line, "repbuf"), nvt = Setting(line, "nvt"), tea = Setting(line, "tea");
                    if (s.Mode == PsDowlModeT.PSDOWL_MODE_AUTO)
                    {
                        Post(s, () => OnAutoDetect?.Invoke(repBuf, nvt, tea));
                    }
                    else
                    {
                        repBuf = s.Mode == PsDowlModeT.PSDOWL_MODE_REPBUF ? 1 : 0;
                        nvt = s.Nvt;
                        if (tea == 1 && s.Tea == 0)
                        {
                            Fail(s, PsDowlErrorT.PSDOWL_ERROR_TEA_AUTH_EXPECT, "The device expects TEA authorization");
                            return;
                        }
                    }
                    if (tea == 1)
                    {
                        byte[] answer = Wire.TeaEncrypt(Wire.ReadExactly(stream, 8), s.TeaKeys);
                        stream.Write(answer, 0, answer.Length);
                        if (Wire.ReadLine(stream) != "OK")
                        {
                            Fail(s, PsDowlErrorT.PSDOWL_ERROR_TEA_AUTH, "TEA authorization failed");
                            return;
                        }
                    }
                    if (!AServer)
                        Post(s, () => { status = s.Status; OnStatus?.Invoke(s.IP, s.Port, s.Status); });
                    if (repBuf == 1)
                        Wire.WriteLine(stream, s.Command);
                    var decoder = new NvtDecoder(nvt == 1);
                    byte[] buf = new byte[4096];
                    int n;
                    while ((n = stream.Read(buf, 0, buf.Length)) > 0)
                    {
                        byte[] chunk = decoder.Decode(buf, n);
                        if (chunk.Length > 0)
                            Post(s, () => { chunks.Enqueue(chunk); OnReceive?.Invoke(chunk.Length); });
                    }
                }
                Post(s, () => Disconnected(s, 1));
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException || e is FormatException)
            {
                Fail(s, PsDowlErrorT.PSDOWL_ERROR_THREAD_EXIT, e.Message);
            }
        }

        /// <summary>The value of "name=V" in the device's line "PS repbuf=R nvt=N tea=T".</summary>
        static int Setting(string ALine, string AName)
        {
            string field = ALine.Split(' ').FirstOrDefault(f => f.StartsWith(AName + "="));
            if (!ALine.StartsWith("PS ") || field == null)
                throw new FormatException("Not a device: " + ALine);
            return int.Parse(field.Substring(AName.Length + 1));
        }

        void Fail(Session s, PsDowlErrorT ACode, string ADesc)
        {
            Post(s, () => { End(); OnError?.Invoke(ACode, 0, ADesc); });
        }

        /// <summary>Runs AAction on the creating thread, unless the session has ended by then.</summary>
        void Post(Session s, Action AAction)
        {
            sync.BeginInvoke((MethodInvoker)(() =>
            {
                if (session == s)
                    AAction();
            }));
        }

        /// <summary>Ends the session: a server listens on, a client is closed.</summary>
        void End()
        {
            session = null;
            status = listener != null ? PsDowlStatusT.PSDOWL_STATUS_LISTEN : PsDowlStatusT.PSDOWL_STATUS_CLOSE;
        }

        void Disconnected(Session s, int AReady)
        {
            End();
            OnDisconnect?.Invoke(s.IP, s.Port, s.Status, AReady);
        }

        public int CloseClient()
        {
            Session s = session;
            if (s != null)
            {
                s.Client.Close();
                Disconnected(s, 0);
            }
            return 0;
        }

        public int Close()
        {
            if (listener == null)
                return CloseClient();
            listener.Stop();
            listener = null;
            session?.Client.Close();
            End();
            OnStatus?.Invoke(IP, Port, status);
            return 0;
        }

        public int Read(out object AData, int ASize)
        {
            byte[] chunk = chunks.Count > 0 ? chunks.Dequeue() : new byte[0];
            AData = chunk;
            return chunk.Length;
        }

        public object ReadArray(int ASize)
        {
            throw new NotSupportedException();
        }

        public void GetLastError(ref int ASdkCode, ref int ASysCode, ref string ASdkDesc, ref string ASysDesc, int AGlobal)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Undoes NVT: drops IAC option negotiation and other IAC commands and turns IAC IAC back
        /// into one FF byte, carrying its state from chunk to chunk.
        /// </summary>
        sealed class NvtDecoder
        {
            readonly bool on;
            int state;

            public NvtDecoder(bool AOn)
            {
                on = AOn;
            }

            public byte[] Decode(byte[] ABuf, int ACount)
            {
                if (!on)
                    return ABuf.Take(ACount).ToArray();
                var data = new MemoryStream();
                for (int i = 0; i < ACount; i++)
                {
                    byte b = ABuf[i];
                    if (state == 0 && b != 0xFF)
                        data.WriteByte(b);
                    else if (state == 0)
                        state = 1;
                    else if (state == 1 && b == 0xFF)
                    {
                        data.WriteByte(b);
                        state = 0;
                    }
                    else
                        state = state == 1 && b >= 0xFB && b <= 0xFE ? 2 : 0;
                }
                return data.ToArray();
            }
        }
    }
}
