// Stand-in for the serial-data buffer device, not the vendor's device: it holds a buffer and hands
// it out over TCP by this project's own protocol (see the README), and answers device searches on
// UDP. It talks to loopback addresses only.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandIn
{
    public class Device : IDisposable
    {
        readonly bool repBuf, nvt;
        readonly string teaKeys;
        readonly Random random = new Random();
        byte[] buffer;
        int downloaded;
        TcpListener listener;
        UdpClient search;

        /// <summary>The TCP port the device listens on.</summary>
        public int Port { get; private set; }

        /// <param name="ATeaKeys">The TEA keys the downloader must prove, or null for no TEA.</param>
        public Device(byte[] ABuffer, bool ARepBuf, bool ANvt, string ATeaKeys)
        {
            buffer = ABuffer;
            repBuf = ARepBuf;
            nvt = ANvt;
            teaKeys = ATeaKeys;
        }

        /// <summary>
        /// Listens on 127.0.0.1 at APort (0 takes a free port), serving one connection at a time,
        /// and answers each search datagram with its TCP port.
        /// </summary>
        public void Listen(int APort)
        {
            listener = new TcpListener(IPAddress.Loopback, APort);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            search = new UdpClient();
            search.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            search.Client.Bind(new IPEndPoint(IPAddress.Parse("127.255.255.255"), Wire.SearchPort));
            new Thread(AcceptLoop) { IsBackground = true }.Start();
            new Thread(AnswerSearches) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Connects once to a downloader listening at AHost:APort, a loopback address, runs the
        /// protocol and closes.
        /// </summary>
        public void Connect(string AHost, int APort)
        {
            IPAddress address = Dns.GetHostAddresses(AHost).First(IPAddress.IsLoopback);
            Serve(new TcpClient(address.ToString(), APort));
        }

        void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    try
                    {
                        Serve(client);
                    }
                    catch (IOException)
                    {
                        // The downloader went away; the next one is served.
                    }
                }
            }
            catch (SocketException)
            {
                // Disposed: the listener was stopped.
            }
        }

        void Serve(TcpClient AClient)
        {
            using (AClient)
            {
                NetworkStream stream = AClient.GetStream();
                Wire.WriteLine(stream, "PS repbuf=" + Flag(repBuf) + " nvt=" + Flag(nvt) + " tea=" + Flag(teaKeys != null));
                if (teaKeys != null)
                {
                    byte[] challenge = new byte[8];
                    random.NextBytes(challenge);
                    stream.Write(challenge, 0, challenge.Length);
                    bool right = Wire.ReadExactly(stream, 8).SequenceEqual(Wire.TeaEncrypt(challenge, teaKeys));
                    Wire.WriteLine(stream, right ? "OK" : "ERR");
                    if (!right)
                        return;
                }
                byte[] data = repBuf ? Command(Wire.ReadLine(stream)) : Buffer();
                if (nvt)
                    data = NvtEncode(data);
                for (int i = 0; i < data.Length; i += 1024)
                    stream.Write(data, i, Math.Min(1024, data.Length - i));
            }
        }

        static string Flag(bool AOn)
        {
            return AOn ? "1" : "0";
        }

        byte[] Buffer()
        {
            lock (this)
                return buffer;
        }

        /// <summary>
        /// GET hands out what was not downloaded yet and counts it as downloaded, ALL the whole
        /// buffer, DEL empties the buffer and hands out nothing.
        /// </summary>
        byte[] Command(string ACommand)
        {
            lock (this)
            {
                switch (ACommand)
                {
                    case "GET":
                        byte[] fresh = buffer.Skip(downloaded).ToArray();
                        downloaded = buffer.Length;
                        return fresh;
                    case "ALL":
                        return buffer;
                    case "DEL":
                        buffer = new byte[0];
                        downloaded = 0;
                        return buffer;
                    default:
                        throw new IOException("Unknown command " + ACommand);
                }
            }
        }

        /// <summary>IAC WILL BINARY, then the data with every IAC (FF) byte doubled.</summary>
        static byte[] NvtEncode(byte[] AData)
        {
            var encoded = new MemoryStream();
            encoded.Write(new byte[] { 0xFF, 0xFB, 0x00 }, 0, 3);
            foreach (byte b in AData)
            {
                encoded.WriteByte(b);
                if (b == 0xFF)
                    encoded.WriteByte(b);
            }
            return encoded.ToArray();
        }

        void AnswerSearches()
        {
            using (var reply = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                byte[] answer = Encoding.ASCII.GetBytes("PS port=" + Port + "\r\n");
                try
                {
                    while (true)
                    {
                        IPEndPoint from = null;
                        search.Receive(ref from);
                        reply.Send(answer, answer.Length, from);
                    }
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
                {
                    // Disposed: the search socket was closed.
                }
            }
        }

        public void Dispose()
        {
            listener?.Stop();
            search?.Close();
        }
    }

    static class Program
    {
        const string Usage = "usage: device [--port N | --connect HOST:PORT] [--data FILE] [--repbuf] [--nvt] [--tea KEYS]";

        static int Main(string[] args)
        {
            int port = 2323;
            string data = null, tea = null, connect = null;
            bool repBuf = false, nvt = false;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--data": data = args[++i]; break;
                    case "--tea": tea = args[++i]; break;
                    case "--connect": connect = args[++i]; break;
                    case "--repbuf": repBuf = true; break;
                    case "--nvt": nvt = true; break;
                    default: Console.Error.WriteLine(Usage); return 2;
                }
            }
            var device = new Device(data == null ? new byte[0] : File.ReadAllBytes(data), repBuf, nvt, tea);
            if (connect != null)
            {
                int colon = connect.LastIndexOf(':');
                device.Connect(connect.Substring(0, colon), int.Parse(connect.Substring(colon + 1)));
                Console.WriteLine("Device served the downloader at " + connect);
                return 0;
            }
            device.Listen(port);
            Console.WriteLine("Device listening on 127.0.0.1:" + device.Port + " (Ctrl+C stops it)");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
