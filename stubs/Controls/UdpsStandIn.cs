// Stand-in for the vendor's native Udps search control, not the vendor's code: the program creates
// it by its ProgID through CreateObject. It sends one search datagram to the loopback broadcast
// address only, gathers the device stand-ins' answers for a second, and raises its events on the
// thread that created it.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using UdpsAx;

namespace StandIn
{
    [ProgId("UdpsAx.Udps")]
    public class UdpsStandIn : Udps
    {
        readonly Control sync = new Control();
        readonly List<IPEndPoint> devices = new List<IPEndPoint>();
        UdpsStatusT status = UdpsStatusT.UDPS_STATUS_READY;

        public UdpsStandIn()
        {
            IntPtr handle = sync.Handle;
        }

        public string IP { get; private set; } = "";
        public int Port { get; private set; }

        public event IUdpsEvents_OnSearchEventHandler OnSearch;
        public event IUdpsEvents_OnSearchingEventHandler OnSearching;
        public event IUdpsEvents_OnSetupRunningEventHandler OnSetupRunning;
        public event IUdpsEvents_OnSetupEventHandler OnSetup;
        public event IUdpsEvents_OnErrorEventHandler OnError;

        public int Search()
        {
            status = UdpsStatusT.UDPS_STATUS_SEARCH;
            OnSearching?.Invoke();
            var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)) { EnableBroadcast = true };
            try
            {
                byte[] query = Encoding.ASCII.GetBytes("PS search\r\n");
                udp.Send(query, query.Length, new IPEndPoint(IPAddress.Parse("127.255.255.255"), Wire.SearchPort));
            }
            catch (SocketException)
            {
                udp.Close();
                status = UdpsStatusT.UDPS_STATUS_READY;
                OnError?.Invoke(UdpsErrorT.UDPS_ERROR_SEARCH);
                return -1;
            }
            new Thread(() => Gather(udp)) { IsBackground = true }.Start();
            return 0;
        }

        /// <summary>Collects the answers "PS port=N" for a second, then reports the search done.</summary>
        void Gather(UdpClient AUdp)
        {
            var found = new List<IPEndPoint>();
            DateTime end = DateTime.Now.AddSeconds(1);
            using (AUdp)
            {
                TimeSpan left;
                while ((left = end - DateTime.Now) > TimeSpan.Zero)
                {
                    if (!AUdp.Client.Poll((int)(left.TotalMilliseconds * 1000), SelectMode.SelectRead))
                        continue;
                    IPEndPoint from = null;
                    string answer = Encoding.ASCII.GetString(AUdp.Receive(ref from)).Trim();
                    int port;
                    if (answer.StartsWith("PS port=") && int.TryParse(answer.Substring(8), out port))
                        found.Add(new IPEndPoint(from.Address, port));
                }
            }
            sync.BeginInvoke((MethodInvoker)(() =>
            {
                devices.Clear();
                devices.AddRange(found);
                status = UdpsStatusT.UDPS_STATUS_READY;
                OnSearch?.Invoke();
            }));
        }

        public int GetCount()
        {
            return devices.Count;
        }

        public int GetDevice(int i)
        {
            if (i < 0 || i >= devices.Count)
                return -1;
            IP = devices[i].Address.ToString();
            Port = devices[i].Port;
            return 0;
        }

        public UdpsStatusT GetStatus()
        {
            return status;
        }

        public int Setup(int i)
        {
            throw new NotSupportedException();
        }

        public int SetDefault(int i)
        {
            throw new NotSupportedException();
        }

        public void GetLastError(out int ASdkCode, out int ASysCode, out string ASdkDesc, out string ASysDesc)
        {
            throw new NotSupportedException();
        }
    }
}
