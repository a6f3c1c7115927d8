// Part of the device stand-in: builds the 256-byte EDID images that the device keeps for its
// inputs and for the displays on its outputs, a base block and one CEA extension, from the
// parameters that their names give.
using System;
using System.Text;

namespace DeviceStandIn
{
    public static class Edid
    {
        /// <summary>A detailed timing: pixel clock in 10 kHz, then active, blanking, sync offset and width.</summary>
        public struct Timing
        {
            public int Clock, H, HBlank, HSyncOffset, HSync, V, VBlank, VSyncOffset, VSync;
            public bool Interlaced;

            public Timing(int clock, int h, int hBlank, int hSyncOffset, int hSync, int v, int vBlank, int vSyncOffset, int vSync, bool interlaced = false)
            {
                Clock = clock; H = h; HBlank = hBlank; HSyncOffset = hSyncOffset; HSync = hSync;
                V = v; VBlank = vBlank; VSyncOffset = vSyncOffset; VSync = vSync; Interlaced = interlaced;
            }
        }

        public static readonly Timing P1080 = new Timing(14850, 1920, 280, 88, 44, 1080, 45, 4, 5);
        public static readonly Timing I1080 = new Timing(7425, 1920, 280, 88, 44, 540, 22, 2, 5, true);
        public static readonly Timing P720 = new Timing(7425, 1280, 370, 110, 40, 720, 30, 5, 5);
        public static readonly Timing W1366 = new Timing(8550, 1366, 426, 70, 143, 768, 30, 3, 3);
        public static readonly Timing W1280 = new Timing(7100, 1280, 160, 48, 32, 800, 23, 3, 6);
        public static readonly Timing W1920 = new Timing(15400, 1920, 160, 48, 32, 1200, 35, 3, 6);

        // CEA video codes: 1 640x480p, 2/3 720x480p, 4 720p, 5 1080i, 16 1080p.
        static readonly byte[] VideoHD = { 0x84, 5, 3, 2, 1 }, VideoFullHD = { 0x90, 4, 5, 3, 2, 1 };

        /// <summary>
        /// The six presets of "Learn EDID From Default", numbered 1 to 6 as in the program's list:
        /// 1080p or 1080i and 720p, 24 or 30 bit, 2 or 7.1 channels.
        /// </summary>
        public static byte[] Preset(int number)
        {
            bool fullHD = number != 3 && number != 4;
            bool deepColour = number >= 5;
            bool surround = number % 2 == 0;
            string name = (fullHD ? "FHD" : "HD") + (deepColour ? " 30b" : " 24b") + (surround ? " 7.1" : " 2ch");
            return Build("MAT", (ushort)(0x5040 + number), name, fullHD ? P1080 : P720, fullHD ? P720 : I1080,
                fullHD ? VideoFullHD : VideoHD, surround ? 8 : 2, deepColour,
                new byte[] { 0x81, 0xC0, 0x81, 0x80, 0x61, 0x40 });
        }

        /// <summary>The display on each output: its own name and timings.</summary>
        public static byte[] Display(int output)
        {
            switch (output)
            {
                case 1: return Build("SAM", 0x0C01, "WALL TV 1", P1080, P720, VideoFullHD, 2, false, new byte[] { 0xD1, 0xC0, 0x81, 0xC0 });
                case 2: return Build("LGD", 0x0C02, "WALL TV 2", W1366, P720, VideoHD, 2, false, new byte[] { 0x8F, 0xC0 });
                case 3: return Build("EPS", 0x0C03, "PROJECTOR 3", W1280, P720, VideoHD, 8, false, new byte[] { 0x81, 0x00, 0x61, 0x40 });
                default: return Build("DEL", 0x0C04, "MONITOR 4", W1920, P1080, VideoFullHD, 8, true, new byte[] { 0xD1, 0x00, 0xD1, 0xC0, 0xA9, 0x40 });
            }
        }

        /// <param name="standard">Standard timings, two bytes each: (width / 8 - 31), then aspect and refresh.</param>
        public static byte[] Build(string maker, ushort product, string name, Timing preferred, Timing second,
            byte[] videoCodes, int channels, bool deepColour, byte[] standard)
        {
            byte[] e = new byte[256];
            byte[] header = { 0, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0 };
            header.CopyTo(e, 0);
            int id = ((maker[0] - 64) << 10) | ((maker[1] - 64) << 5) | (maker[2] - 64);
            e[8] = (byte)(id >> 8); e[9] = (byte)id;
            e[10] = (byte)product; e[11] = (byte)(product >> 8);
            e[12] = 1;
            e[16] = 10; e[17] = 2026 - 1990;
            e[18] = 1; e[19] = 3;
            e[20] = 0x80;
            e[21] = (byte)(preferred.H / 20); e[22] = (byte)(preferred.V / 20);
            e[23] = 120; e[24] = 0x0A;
            byte[] colour = { 0xEE, 0x91, 0xA3, 0x54, 0x4C, 0x99, 0x26, 0x0F, 0x50, 0x54 };
            colour.CopyTo(e, 25);
            e[35] = 0x21; e[36] = 0x08;
            for (int i = 38; i < 54; i++) e[i] = 1;
            Array.Copy(standard, 0, e, 38, Math.Min(standard.Length, 16));
            Detailed(e, 54, preferred);
            Text(e, 72, 0xFC, name);
            // Range limits: 24-75 Hz vertical, 15-80 kHz horizontal, up to 170 MHz.
            byte[] range = { 0, 0, 0, 0xFD, 0, 24, 75, 15, 80, 17, 0, 0x0A, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20 };
            range.CopyTo(e, 90);
            Text(e, 108, 0xFF, product.ToString("X4") + "0001");
            e[126] = 1;
            Checksum(e, 0);

            // CEA extension: video, audio, speaker and HDMI vendor blocks, then the timings.
            e[128] = 2; e[129] = 3;
            int at = 132;
            e[at++] = (byte)(0x40 | videoCodes.Length);
            videoCodes.CopyTo(e, at); at += videoCodes.Length;
            // LPCM with the channel count, 32/44.1/48 kHz, 16/20/24 bit; 7.1 adds Dolby Digital 5.1.
            byte[] audio = channels > 2 ? new byte[] { 0x0F, 0x07, 0x07, 0x15, 0x07, 0x50 } : new byte[] { 0x09, 0x07, 0x07 };
            e[at++] = (byte)(0x20 | audio.Length);
            audio.CopyTo(e, at); at += audio.Length;
            e[at++] = 0x83; e[at++] = (byte)(channels > 2 ? 0x4F : 0x01); e[at++] = 0; e[at++] = 0;
            byte[] vendor = { 0x03, 0x0C, 0x00, 0x10, 0x00, (byte)(deepColour ? 0x18 : 0x00), 0x2D };
            e[at++] = (byte)(0x60 | vendor.Length);
            vendor.CopyTo(e, at); at += vendor.Length;
            e[130] = (byte)(at - 128);
            e[131] = (byte)(0x70 | 1);
            Detailed(e, at, second);
            Checksum(e, 128);
            return e;
        }

        static void Detailed(byte[] e, int at, Timing t)
        {
            e[at] = (byte)t.Clock; e[at + 1] = (byte)(t.Clock >> 8);
            e[at + 2] = (byte)t.H; e[at + 3] = (byte)t.HBlank;
            e[at + 4] = (byte)(((t.H >> 8) << 4) | (t.HBlank >> 8));
            e[at + 5] = (byte)t.V; e[at + 6] = (byte)t.VBlank;
            e[at + 7] = (byte)(((t.V >> 8) << 4) | (t.VBlank >> 8));
            e[at + 8] = (byte)t.HSyncOffset; e[at + 9] = (byte)t.HSync;
            e[at + 10] = (byte)(((t.VSyncOffset & 0x0F) << 4) | (t.VSync & 0x0F));
            e[at + 11] = (byte)(((t.HSyncOffset >> 8) << 6) | ((t.HSync >> 8) << 4) | ((t.VSyncOffset >> 4) << 2) | (t.VSync >> 4));
            e[at + 12] = (byte)(t.H / 4); e[at + 13] = (byte)(t.V / 4);
            e[at + 17] = (byte)((t.Interlaced ? 0x80 : 0) | 0x1E);
        }

        /// <summary>A display descriptor with up to 13 characters, ended by a line feed and padded with spaces.</summary>
        static void Text(byte[] e, int at, byte tag, string text)
        {
            e[at + 3] = tag;
            byte[] chars = Encoding.ASCII.GetBytes((text.Length < 13 ? text + "\n" : text).PadRight(13).Substring(0, 13));
            chars.CopyTo(e, at + 5);
        }

        static void Checksum(byte[] e, int block)
        {
            int sum = 0;
            for (int i = block; i < block + 127; i++) sum += e[i];
            e[block + 127] = (byte)(256 - sum % 256);
        }
    }
}
