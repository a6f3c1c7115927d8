using System;
using System.Text;

namespace MA5042
{
    /// <summary>
    /// Runs one firmware upload on a worker thread for the FirmwareUpdate form in p, through the
    /// form's public helpers: the control board through its RS232 bootloader, the Ethernet module
    /// over the TCP stream, and the front panel over the open RS232 port. Each sends the whole of
    /// m_pBuf in blocks that the target acknowledges, and stops when Abort sets m_bStop.
    /// </summary>
    public class FirmwareFunc
    {
        public FirmwareUpdate p;

        // Bootloader bytes: sync, acknowledge, refusal, start (with the length) and end (with the sum).
        const byte Sync = 0x7F, Ack = 0x79, Start = 0x31, End = 0x21;
        const int BootBlock = 256, FrameBlock = 128;
        // Device command for the framed uploads: [6] target, [7] 0 start, 1 block, 2 end.
        const byte Upload = 0x20, EthernetTarget = 1, FrontPanelTarget = 2;

        public void Excute()
        {
            Run("Control board", () =>
            {
                // Reopening the port releases the break that held the board in its bootloader.
                if (!p.SerialPortOpen(115200))
                    return "COM port is not open!";
                byte[] ack = new byte[1];
                int tries = 0;
                // The bootloader answers the sync byte once the board has been power cycled.
                do
                {
                    if (p.m_bStop)
                        return null;
                    if (tries++ == 3)
                        return "No answer from the control board bootloader!";
                    p.ClearReadBuf();
                    p.RS232Write(new byte[] { Sync }, 0, 1);
                }
                while (!(p.RS232Read(ack, 0, 1) == 1 && ack[0] == Ack));
                if (!BootSend(Lead(Start, Word(p.m_Len))))
                    return "Control board refused the file!";
                for (int offset = 0; offset < p.m_Len; offset += BootBlock)
                {
                    if (p.m_bStop)
                        return null;
                    int n = (int)Math.Min(BootBlock, p.m_Len - offset);
                    byte[] block = new byte[n + 2];
                    block[0] = (byte)(n - 1);
                    Array.Copy(p.m_pBuf, offset, block, 1, n);
                    for (int i = 1; i <= n; i++)
                        block[n + 1] ^= block[i];
                    if (!BootSend(block))
                        return "Control board refused the file!";
                    Progress(offset + n);
                }
                return BootSend(Lead(End, Word(Sum()))) ? "" : "Control board refused the file!";
            });
        }

        public void ExcuteEthernet()
        {
            Run("Ethernet control", () =>
            {
                if (p.myNetworkStream == null)
                    return "Ethernet is not connected!";
                return SendFramed(EthernetTarget, Encoding.ASCII.GetBytes(p.NetFileName), long.Parse(p.NetFileLen), frame =>
                {
                    p.myNetworkStream.Write(frame, 0, frame.Length);
                    return p.myNetworkStream.ReadByte() == 0xAA;
                });
            });
        }

        public void ExcuteFrontPanel()
        {
            Run("Front panel", () =>
            {
                if (!p.IsPortOpen())
                    return "COM port is not open!";
                byte[] ack = new byte[1];
                return SendFramed(FrontPanelTarget, new byte[0], p.m_Len, frame =>
                {
                    p.ClearReadBuf();
                    p.RS232Write(frame, 0, frame.Length);
                    return p.RS232Read(ack, 0, 1) == 1 && ack[0] == 0x03;
                });
            });
        }

        /// <summary>
        /// Shows the loading picture while upload runs and ends with a status line: complete for
        /// "", aborted for null, else the error it returns. Clears m_bTheadIsOn at the end.
        /// </summary>
        void Run(string target, Func<string> upload)
        {
            // The loading picture starts hidden, without a window handle; posted through the form,
            // its handle is made on the form's thread, so ShowLoading's InvokeRequired holds.
            p.BeginInvoke(new FirmwareUpdate.EnableLoad(p.ShowLoading), true);
            p.ShowProgressText(true);
            p.SetProgressNum("0%");
            p.SetStatusInfo(target + " updating...");
            string result;
            try
            {
                result = upload();
            }
            catch (Exception e)
            {
                result = target + " update failed: " + e.Message;
            }
            p.SetStatusInfo(result == null ? target + " update aborted!" : result == "" ? target + " update complete!" : result);
            p.BeginInvoke(new FirmwareUpdate.EnableLoad(p.ShowLoading), false);
            p.m_bTheadIsOn = false;
        }

        bool BootSend(byte[] data)
        {
            byte[] ack = new byte[1];
            p.RS232Write(data, 0, data.Length);
            return p.RS232Read(ack, 0, 1) == 1 && ack[0] == Ack;
        }

        /// <summary>Sends start, the blocks and end as device frames, each acknowledged through exchange.</summary>
        string SendFramed(byte target, byte[] name, long length, Func<byte[], bool> exchange)
        {
            byte[] start = new byte[4 + name.Length];
            Word(length).CopyTo(start, 0);
            name.CopyTo(start, 4);
            if (!exchange(Frame(target, 0, start)))
                return "The target refused the file!";
            for (int offset = 0, seq = 0; offset < p.m_Len; offset += FrameBlock, seq++)
            {
                if (p.m_bStop)
                    return null;
                int n = (int)Math.Min(FrameBlock, p.m_Len - offset);
                byte[] block = new byte[n + 2];
                block[0] = (byte)(seq >> 8);
                block[1] = (byte)seq;
                Array.Copy(p.m_pBuf, offset, block, 2, n);
                if (!exchange(Frame(target, 1, block)))
                    return "The target refused block " + seq + "!";
                Progress(offset + n);
            }
            return exchange(Frame(target, 2, Word(Sum()))) ? "" : "The target refused the file!";
        }

        static byte[] Frame(byte target, byte phase, byte[] payload)
        {
            byte[] frame = new byte[9 + payload.Length];
            new byte[] { 0x7A, 0xC1, 0x5F, (byte)(frame.Length - 3), 0x02, Upload, target, phase }.CopyTo(frame, 0);
            payload.CopyTo(frame, 8);
            for (int i = 3; i < frame.Length - 1; i++)
                frame[frame.Length - 1] += frame[i];
            return frame;
        }

        static byte[] Word(long value)
        {
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        static byte[] Lead(byte lead, byte[] data)
        {
            byte[] all = new byte[1 + data.Length];
            all[0] = lead;
            data.CopyTo(all, 1);
            return all;
        }

        long Sum()
        {
            long sum = 0;
            for (long i = 0; i < p.m_Len; i++)
                sum += p.m_pBuf[i];
            return sum & 0xFFFFFFFF;
        }

        void Progress(long sent)
        {
            p.SetProgressNum((sent * 100 / p.m_Len) + "%");
        }
    }
}
