// Stand-in for the device's two connectors: TCP port 9760 on 127.0.0.1, and the RS232 port as a
// pseudo-terminal whose slave side is linked at a port name that Mono lists (/dev/ttyUSB9 unless
// an argument names another). Start it, then point the program at it: pick the port in the port
// list, or set 127.0.0.1 in the EthernetIP dialog.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;

namespace DeviceStandIn
{
    public static class Program
    {
        public const int TcpPort = 9760;

        public static void Main(string[] args)
        {
            Device device = new Device();
            string portName = args.Length > 0 ? args[0] : "/dev/ttyUSB9";
            ListenTcp(device);
            OpenSerial(device, portName);
            Console.WriteLine("Device stand-in on 127.0.0.1:" + TcpPort + " and " + portName);
            Thread.Sleep(Timeout.Infinite);
        }

        public static TcpListener ListenTcp(Device device)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, TcpPort);
            listener.Start();
            Background(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    Background(() =>
                    {
                        using (client)
                        {
                            device.Serve(new TcpLink(client.GetStream()));
                        }
                    });
                }
            });
            return listener;
        }

        public static void OpenSerial(Device device, string portName)
        {
            PtyLink link = new PtyLink(portName);
            Background(() => device.Serve(link));
        }

        static void Background(ThreadStart work)
        {
            new Thread(() => { try { work(); } catch (Exception e) { Console.WriteLine(e.Message); } }) { IsBackground = true }.Start();
        }
    }

    class TcpLink : ILink
    {
        readonly NetworkStream stream;

        public TcpLink(NetworkStream stream) { this.stream = stream; }
        public string Name { get { return "TCP"; } }
        public bool Serial { get { return false; } }

        public int ReadByte()
        {
            try { return stream.ReadByte(); }
            catch (IOException) { return -1; }
        }

        public int ReadByte(int timeoutMs)
        {
            stream.ReadTimeout = timeoutMs;
            try { return ReadByte(); }
            finally { stream.ReadTimeout = Timeout.Infinite; }
        }

        public void Write(byte[] data) { stream.Write(data, 0, data.Length); }
    }

    /// <summary>
    /// The master side of a pseudo-terminal. The stand-in also keeps the slave side open, in raw
    /// mode, so that reads go on while the program has the port closed.
    /// </summary>
    class PtyLink : ILink
    {
        const int O_RDWR = 2, O_NOCTTY = 0x100, TCSANOW = 0;
        readonly int master;
        readonly byte[] buffer = new byte[512];
        int count, next;

        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int tcgetattr(int fd, IntPtr termios);
        [DllImport("libc")] static extern void cfmakeraw(IntPtr termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int when, IntPtr termios);
        [DllImport("libc", SetLastError = true)] static extern int symlink(string target, string path);
        [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern int poll(ref PollFd fds, uint count, int timeout);

        struct PollFd
        {
            public int Fd;
            public short Events, Returned;
        }

        public PtyLink(string portName)
        {
            master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
                throw new IOException("no pseudo-terminal: errno " + Marshal.GetLastWin32Error());
            string slavePath = Marshal.PtrToStringAnsi(ptsname(master));
            int slave = open(slavePath, O_RDWR | O_NOCTTY);
            IntPtr termios = Marshal.AllocHGlobal(256);
            tcgetattr(slave, termios);
            cfmakeraw(termios);
            tcsetattr(slave, TCSANOW, termios);
            Marshal.FreeHGlobal(termios);
            File.Delete(portName);
            if (symlink(slavePath, portName) != 0)
                throw new IOException("cannot link " + portName + ": errno " + Marshal.GetLastWin32Error());
        }

        public string Name { get { return "RS232"; } }
        public bool Serial { get { return true; } }

        public int ReadByte()
        {
            return ReadByte(-1);
        }

        public int ReadByte(int timeoutMs)
        {
            while (next == count)
            {
                PollFd wait = new PollFd { Fd = master, Events = 1 };
                if (poll(ref wait, 1, timeoutMs) == 0) return -1;
                count = (int)read(master, buffer, (IntPtr)buffer.Length);
                next = 0;
                if (count <= 0)
                {
                    count = 0;
                    Thread.Sleep(50);
                }
            }
            return buffer[next++];
        }

        public void Write(byte[] data)
        {
            write(master, data, (IntPtr)data.Length);
        }
    }
}
