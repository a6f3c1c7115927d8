// Stand-in for the 4x4 HDMI matrix with a video-wall scaler per output, which is a device and
// can't be had here. It keeps the state that the program's commands set and read back, and
// answers them as shared/protocol.md lays out: over TCP with the bare payload, over RS232 with a
// 3-byte header (status, code, payload length) or a single status byte. It also takes the network
// settings (code 0x12) and the firmware uploads (code 0x20, and the control board's bootloader).
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace DeviceStandIn
{
    public class Device
    {
        public const byte SerialOk = 0x03, SerialFail = 0x0E, NetOk = 0xAA, NetFail = 0xEE;
        public const int DefaultResolution = 12;

        // Input sizes are fixed at start, as the sources plugged into the inputs would be.
        public readonly int[] InputWidth = { 1920, 1280, 1024, 1920 };
        public readonly int[] InputHeight = { 1080, 720, 768, 1080 };
        public readonly string Version = "MA5042 FW V1.03";

        public int[] Route = new int[4];
        public int[] Resolution = new int[4];
        public int[] Area = new int[4], SplitH = new int[4], SplitV = new int[4];
        public int[,] MaskWords = new int[4, 4];
        public int RotationDirection, RotationMode;
        // Set by a test: the device takes every command and answers none, as one that has lost power.
        public bool Silent;
        public byte[][] InputEdid = new byte[4][];
        // The device's own network settings; the stand-in keeps listening on 127.0.0.1 whatever they are.
        public byte[] Network = new byte[12];
        public readonly byte[][] DisplayEdid = { Edid.Display(1), Edid.Display(2), Edid.Display(3), Edid.Display(4) };

        readonly object stateLock = new object();
        // The firmware each target took last, by target name.
        public readonly System.Collections.Generic.Dictionary<string, byte[]> Firmware = new System.Collections.Generic.Dictionary<string, byte[]>();
        // The framed firmware upload in progress: its target, announced length and next block.
        MemoryStream upload;
        int uploadTarget, uploadSeq;
        long uploadLength;

        public Device()
        {
            FactoryReset();
        }

        /// <summary>Input 1 to every output, no split, 1080p output, no rotation.</summary>
        public void FactoryReset()
        {
            for (int o = 0; o < 4; o++)
            {
                Route[o] = 1;
                Resolution[o] = DefaultResolution;
                Area[o] = SplitH[o] = SplitV[o] = 1;
                for (int m = 0; m < 4; m++) MaskWords[o, m] = 500;
                InputEdid[o] = Edid.Preset(1);
            }
            new byte[] { 192, 168, 1, 1, 255, 255, 255, 0, 192, 168, 1, 254 }.CopyTo(Network, 0);
            RotationDirection = 1;
            RotationMode = 0;
        }

        /// <summary>Reads frames from one link until it closes, answering each.</summary>
        public void Serve(ILink link)
        {
            byte[] frame;
            while ((frame = ReadFrame(link)) != null)
            {
                if (Silent) continue;
                lock (stateLock)
                {
                    Handle(link, frame);
                }
            }
        }

        static byte[] ReadFrame(ILink link)
        {
            while (true)
            {
                int b = link.ReadByte();
                if (b < 0) return null;
                // Outside a frame, a sync byte on RS232 is for the control board's bootloader.
                if (b == 0x7F && link.Serial) return new byte[] { 0x7F };
                if (b != 0x7A) continue;
                if (link.ReadByte() != 0xC1 || link.ReadByte() != 0x5F) continue;
                int len = link.ReadByte();
                if (len < 0) return null;
                if (len < 3) continue;
                byte[] frame = new byte[len + 3];
                frame[0] = 0x7A; frame[1] = 0xC1; frame[2] = 0x5F; frame[3] = (byte)len;
                for (int i = 4; i < frame.Length; i++)
                {
                    int v = link.ReadByte();
                    if (v < 0) return null;
                    frame[i] = (byte)v;
                }
                return frame;
            }
        }

        public static bool ChecksumOk(byte[] frame)
        {
            int sum = 0;
            for (int i = 3; i < frame.Length - 1; i++) sum += frame[i];
            return (byte)sum == frame[frame.Length - 1];
        }

        void Handle(ILink link, byte[] f)
        {
            if (f.Length == 1)
            {
                Bootloader(link);
                return;
            }
            byte code = f[5];
            // Arguments start at index 6; a short frame reads as zeros, which every check refuses.
            Func<int, int> arg = i => 6 + i < f.Length - 1 ? f[6 + i] : 0;
            if (!ChecksumOk(f))
            {
                Log(link, "code {0:X2}: bad checksum, refused: {1}", code, BitConverter.ToString(f));
                // Over TCP only the commands that the program reads an acknowledge for get one.
                if (link.Serial || code == 0x00 || (code == 0x0D && arg(0) == 2)) Ack(link, false, code);
                return;
            }
            switch (code)
            {
                case 0x01:
                    byte[] status = new byte[9];
                    for (int o = 0; o < 4; o++) { status[o] = (byte)Route[o]; status[4 + o] = (byte)Resolution[o]; }
                    status[8] = (byte)RotationMode;
                    Log(link, "status: routing {0} {1} {2} {3}", Route[0], Route[1], Route[2], Route[3]);
                    // The serial reply carries the rotation direction and a zero after the payload.
                    Data(link, true, code, status, new byte[] { (byte)RotationDirection, 0 });
                    break;
                case 0x00:
                    SetArea(link, arg(0), arg(1), arg(2), arg(3), f);
                    break;
                case 0x06:
                    SetRouting(link, arg(0), arg(1), arg(2));
                    break;
                case 0x0F:
                    OutputResolution(link, arg(0), arg(1), arg(2));
                    break;
                case 0x0B:
                    InputConfig(link, arg(0));
                    break;
                case 0x0C:
                    VideoWallConfig(link, arg(0));
                    break;
                case 0x15:
                    bool rotateOk = (arg(0) == 1 || arg(0) == 2) && (arg(1) == 0 || arg(1) == 3 || arg(1) == 4);
                    if (rotateOk) { RotationDirection = arg(0); RotationMode = arg(1); }
                    Log(link, "rotation {0}, mode {1}: {2}", arg(0) == 1 ? "+90" : "-90", arg(1), rotateOk ? "ok" : "refused");
                    if (link.Serial) Ack(link, rotateOk, code);
                    break;
                case 0x02:
                    FactoryReset();
                    Log(link, "factory reset");
                    Ack(link, true, code);
                    break;
                case 0x10:
                    Log(link, "version: {0}", Version);
                    Data(link, true, code, Encoding.ASCII.GetBytes(Version), null);
                    break;
                case 0x0D:
                    if (arg(0) == 1) ReadEdid(link, arg(1));
                    else if (arg(0) == 2 && arg(1) == 3 && link.Serial) LearnEdidFromFile(link, arg(2));
                    else LearnEdid(link, arg(0) == 2 ? arg(1) : 0, arg(2), arg(3));
                    break;
                case 0x12:
                    NetworkSettings(link, arg(0), f);
                    break;
                case 0x20:
                    FirmwareUpload(link, arg(0), arg(1), f);
                    break;
                default:
                    Log(link, "code {0:X2}: unknown, refused", code);
                    Ack(link, false, code);
                    break;
            }
        }

        void SetArea(ILink link, int output, int area, int h, int v, byte[] f)
        {
            bool ok = output < 4 && h >= 1 && h <= 4 && v >= 1 && v <= 4 && area >= 1 && area <= h * v && f.Length == 19;
            if (ok)
            {
                Area[output] = area; SplitH[output] = h; SplitV[output] = v;
                for (int m = 0; m < 4; m++) MaskWords[output, m] = (f[10 + 2 * m] << 8) | f[11 + 2 * m];
            }
            Log(link, "output {0}: area {1} of {2}x{3}, masks {4}: {5}", output + 1, area, h, v,
                f.Length == 19 ? ((f[10] << 8) | f[11]) + "," + ((f[12] << 8) | f[13]) + "," + ((f[14] << 8) | f[15]) + "," + ((f[16] << 8) | f[17]) : "-",
                ok ? "ok" : "refused");
            Ack(link, ok, 0x00);
        }

        void SetRouting(ILink link, int mode, int a, int b)
        {
            bool ok;
            if (mode == 0)
            {
                ok = a >= 1 && a <= 4;
                if (ok) for (int o = 0; o < 4; o++) Route[o] = a;
                Log(link, "input {0} to all outputs: {1}", a, ok ? "ok" : "refused");
            }
            else
            {
                ok = mode == 1 && a >= 1 && a <= 4 && b >= 1 && b <= 4;
                if (ok) Route[a - 1] = b;
                Log(link, "input {0} to output {1}: {2}", b, a, ok ? "ok" : "refused");
            }
            if (link.Serial) Ack(link, ok, 0x06);
        }

        void OutputResolution(ILink link, int mode, int output, int index)
        {
            if (mode == 1)
            {
                bool ok = output < 4 && index < 15;
                if (ok) Resolution[output] = index;
                Log(link, "output {0} resolution {1}: {2}", output + 1, index, ok ? "ok" : "refused");
                if (link.Serial) Ack(link, ok, 0x0F);
                return;
            }
            bool read = mode == 0 && output < 4;
            Log(link, "output {0} resolution read: {1}", output + 1, read ? Resolution[output].ToString() : "refused");
            Data(link, read, 0x0F, new[] { (byte)(read ? Resolution[output] : 0) }, null);
        }

        void InputConfig(ILink link, int input)
        {
            bool ok = input < 4;
            byte[] p = new byte[8];
            if (ok)
            {
                p[0] = (byte)(input + 1); p[1] = 1; p[3] = 60;
                p[4] = (byte)(InputWidth[input] >> 8); p[5] = (byte)InputWidth[input];
                p[6] = (byte)(InputHeight[input] >> 8); p[7] = (byte)InputHeight[input];
            }
            Log(link, "input {0} config: {1}", input + 1, ok ? InputWidth[input] + "x" + InputHeight[input] : "refused");
            Data(link, ok, 0x0B, p, null);
        }

        void VideoWallConfig(ILink link, int output)
        {
            bool ok = output < 4;
            byte[] p = new byte[11];
            if (ok)
            {
                p[0] = (byte)Area[output]; p[1] = (byte)SplitH[output]; p[2] = (byte)SplitV[output];
                for (int m = 0; m < 4; m++) { p[3 + 2 * m] = (byte)(MaskWords[output, m] >> 8); p[4 + 2 * m] = (byte)MaskWords[output, m]; }
            }
            Log(link, "output {0} video wall read: {1}", output + 1, ok ? "area " + Area[output] + " of " + SplitH[output] + "x" + SplitV[output] : "refused");
            Data(link, ok, 0x0C, p, null);
        }

        /// <summary>Image 1 to 4 is an input's, 5 to 8 the display's on output 1 to 4.</summary>
        void ReadEdid(ILink link, int which)
        {
            bool ok = which >= 1 && which <= 8;
            byte[] image = !ok ? null : which <= 4 ? InputEdid[which - 1] : DisplayEdid[which - 5];
            Log(link, "EDID read {0} {1}: {2}", which <= 4 ? "input" : "output", which <= 4 ? which : which - 4, ok ? "256 bytes" : "refused");
            // Over TCP, where nothing acknowledges the read, a refused one gets an image of no data.
            if (!ok && !link.Serial)
            {
                image = new byte[256];
                for (int i = 0; i < 256; i++) image[i] = 0xFF;
                ok = true;
            }
            Data(link, ok, 0x0D, image, null);
        }

        /// <summary>
        /// Copies preset 1 to 6 (source 1) or the display EDID of output 1 to 4 (source 2) to input
        /// 1 to 4, or to every input with 5.
        /// </summary>
        void LearnEdid(ILink link, int source, int input, int from)
        {
            byte[] image = source == 1 && from >= 1 && from <= 6 ? Edid.Preset(from)
                : source == 2 && from >= 1 && from <= 4 ? DisplayEdid[from - 1] : null;
            bool ok = image != null && input >= 1 && input <= 5;
            for (int i = 0; ok && i < 4; i++)
            {
                if (input == 5 || input == i + 1) InputEdid[i] = (byte[])image.Clone();
            }
            Log(link, "EDID learn {0} {1} to input {2}: {3}", source == 1 ? "preset" : "display of output", from,
                input == 5 ? "all" : input.ToString(), ok ? "ok" : "refused");
            byte result = ok ? NetOk : NetFail;
            link.Write(link.Serial ? new byte[] { ok ? SerialOk : SerialFail, 0x0D, 1, result } : new[] { result });
        }

        /// <summary>Takes a 256-byte image one byte per request, as the program answers them.</summary>
        void LearnEdidFromFile(ILink link, int input)
        {
            bool ok = input >= 1 && input <= 4;
            Data(link, ok, 0x0D, new byte[0], null);
            if (!ok)
            {
                Log(link, "EDID learn file to input {0}: refused", input);
                return;
            }
            byte[] image = new byte[256];
            for (int i = 0; i < 256; i++)
            {
                link.Write(new[] { (byte)i });
                int b = link.ReadByte();
                if (b < 0) return;
                image[i] = (byte)b;
            }
            InputEdid[input - 1] = image;
            Log(link, "EDID learn file to input {0}: 256 bytes, sum {1:X4}", input, Checksum(image));
            Data(link, true, 0x0D, new byte[0], null);
        }

        /// <summary>
        /// [6]=0 reads the address, mask and gateway; [6]=1 sets them from the 12 bytes that follow,
        /// refusing an address of 0.0.0.0 or a mask whose ones are not contiguous.
        /// </summary>
        void NetworkSettings(ILink link, int mode, byte[] f)
        {
            if (mode == 0)
            {
                Log(link, "network read: {0}", Dotted(Network, 0) + " " + Dotted(Network, 4) + " " + Dotted(Network, 8));
                Data(link, true, 0x12, (byte[])Network.Clone(), null);
                return;
            }
            bool ok = mode == 1 && f.Length == 20;
            if (ok)
            {
                uint address = (uint)((f[7] << 24) | (f[8] << 16) | (f[9] << 8) | f[10]);
                uint mask = (uint)((f[11] << 24) | (f[12] << 16) | (f[13] << 8) | f[14]);
                ok = address != 0 && mask != 0 && ((~mask + 1) & ~mask) == 0;
                if (ok) Array.Copy(f, 7, Network, 0, 12);
            }
            Log(link, "network set {0}: {1}", f.Length == 20 ? Dotted(f, 7) + " " + Dotted(f, 11) + " " + Dotted(f, 15) : "-", ok ? "ok" : "refused");
            Ack(link, ok, 0x12);
        }

        /// <summary>
        /// A firmware upload in frames to target 1 (the Ethernet module) or 2 (the front panel):
        /// [7]=0 starts it with the 32-bit length and the file name, [7]=1 carries block number
        /// and data, [7]=2 ends it with the 32-bit sum of the bytes, which must match what arrived.
        /// </summary>
        void FirmwareUpload(ILink link, int target, int phase, byte[] f)
        {
            string name = target == 1 ? "Ethernet module" : target == 2 ? "front panel" : "target " + target;
            int payload = f.Length - 9;
            bool ok = target == 1 || target == 2;
            bool current = ok && upload != null && target == uploadTarget;
            if (ok && phase == 0 && payload >= 4)
            {
                uploadTarget = target;
                uploadLength = Word(f, 8);
                uploadSeq = 0;
                upload = new MemoryStream();
                Log(link, "firmware {0}: start, {1} bytes {2}", name, uploadLength, Encoding.ASCII.GetString(f, 12, payload - 4));
            }
            else if (current && phase == 1 && payload > 2 && ((f[8] << 8) | f[9]) == uploadSeq)
            {
                upload.Write(f, 10, payload - 2);
                ok = upload.Length <= uploadLength;
                Log(link, "firmware {0}: block {1}, {2} bytes: {3}", name, uploadSeq++, payload - 2, ok ? "ok" : "refused");
            }
            else if (current && phase == 2 && payload == 4)
            {
                byte[] data = upload.ToArray();
                long sum = Checksum(data);
                ok = data.Length == uploadLength && sum == Word(f, 8);
                Log(link, "firmware {0}: received {1} bytes, checksum {2:X8}: {3}", name, data.Length, sum, ok ? "ok" : "refused");
                if (ok) Firmware[name] = data;
                upload = null;
            }
            else
            {
                ok = false;
                Log(link, "firmware {0}: step {1} refused", name, phase);
            }
            Ack(link, ok, 0x20);
        }

        /// <summary>
        /// The control board's bootloader, which a power cycle with the break held starts: it
        /// acknowledges sync bytes with 0x79, then takes 0x31 and a 32-bit length, blocks of a
        /// count less one, the bytes and their XOR, and 0x21 with the 32-bit sum; 0x1F refuses.
        /// Two seconds of silence end it.
        /// </summary>
        void Bootloader(ILink link)
        {
            const byte Ack = 0x79, Refuse = 0x1F;
            link.Write(new[] { Ack });
            byte[] head;
            while ((head = Read(link, 1)) != null && head[0] == 0x7F) link.Write(new[] { Ack });
            byte[] length = head != null && head[0] == 0x31 ? Read(link, 4) : null;
            if (length == null)
            {
                Log(link, "control board bootloader: no start");
                return;
            }
            link.Write(new[] { Ack });
            MemoryStream data = new MemoryStream();
            while (data.Length < Word(length, 0))
            {
                byte[] count = Read(link, 1);
                byte[] block = count == null ? null : Read(link, count[0] + 2);
                if (block == null)
                {
                    Log(link, "control board bootloader: stopped after {0} bytes", data.Length);
                    return;
                }
                byte check = 0;
                for (int i = 0; i <= count[0]; i++) check ^= block[i];
                bool good = check == block[count[0] + 1];
                if (good) data.Write(block, 0, count[0] + 1);
                link.Write(new[] { good ? Ack : Refuse });
            }
            byte[] end = Read(link, 5);
            long sum = Checksum(data.ToArray());
            bool ok = end != null && end[0] == 0x21 && Word(end, 1) == sum;
            Log(link, "firmware control board: received {0} bytes, checksum {1:X8}: {2}", data.Length, sum, ok ? "ok" : "refused");
            if (ok) Firmware["control board"] = data.ToArray();
            link.Write(new[] { ok ? Ack : Refuse });
        }

        /// <summary>Count bytes, or null when the link is silent for two seconds.</summary>
        static byte[] Read(ILink link, int count)
        {
            byte[] bytes = new byte[count];
            for (int i = 0; i < count; i++)
            {
                int b = link.ReadByte(2000);
                if (b < 0) return null;
                bytes[i] = (byte)b;
            }
            return bytes;
        }

        /// <summary>The 32-bit sum of the bytes.</summary>
        static long Checksum(byte[] data)
        {
            return data.Sum(b => (long)b) & 0xFFFFFFFF;
        }

        static long Word(byte[] b, int at)
        {
            return ((long)b[at] << 24) | ((long)b[at + 1] << 16) | ((long)b[at + 2] << 8) | b[at + 3];
        }

        static string Dotted(byte[] b, int at)
        {
            return b[at] + "." + b[at + 1] + "." + b[at + 2] + "." + b[at + 3];
        }

        /// <summary>One status byte: 0xAA or 0xEE over TCP, 0x03 or 0x0E over RS232.</summary>
        static void Ack(ILink link, bool ok, byte code)
        {
            link.Write(new[] { link.Serial ? (ok ? SerialOk : SerialFail) : (ok ? NetOk : NetFail) });
        }

        /// <summary>
        /// A reply with data: over TCP the payload alone, nothing when refused; over RS232 the
        /// header, then the payload and any serial-only bytes.
        /// </summary>
        static void Data(ILink link, bool ok, byte code, byte[] payload, byte[] serialTail)
        {
            if (!link.Serial)
            {
                if (ok) link.Write(payload);
                return;
            }
            int tail = serialTail == null ? 0 : serialTail.Length;
            byte[] reply = new byte[3 + (ok ? payload.Length + tail : 0)];
            reply[0] = ok ? SerialOk : SerialFail;
            reply[1] = code;
            reply[2] = (byte)(reply.Length - 3);
            if (ok)
            {
                Array.Copy(payload, 0, reply, 3, payload.Length);
                if (tail > 0) Array.Copy(serialTail, 0, reply, 3 + payload.Length, tail);
            }
            link.Write(reply);
        }

        static void Log(ILink link, string format, params object[] args)
        {
            Console.WriteLine("[" + link.Name + "] " + string.Format(format, args));
        }
    }

    /// <summary>One connection to the program: the TCP socket or the pseudo-terminal.</summary>
    public interface ILink
    {
        string Name { get; }
        bool Serial { get; }
        int ReadByte();
        /// <summary>A byte, or -1 when none comes within the time.</summary>
        int ReadByte(int timeoutMs);
        void Write(byte[] data);
    }
}
