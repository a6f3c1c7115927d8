using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static MA5042.Tests.Ui;

namespace MA5042.Tests
{
    public class FirmwareTests
    {
        static readonly byte[] Image = Enumerable.Range(0, 9000).Select(i => (byte)(i * 7 + i / 256)).ToArray();

        static List<string> InFirmwareDialog(MainDlg dlg, Action<FirmwareUpdate> work, params object[] fileNames)
        {
            return InDialog(dlg, "firmwareUpdateToolStripMenuItem", f => work((FirmwareUpdate)f), fileNames);
        }

        static string Status(FirmwareUpdate f)
        {
            Until(() => !f.m_bTheadIsOn);
            // The worker's last status arrives through BeginInvoke.
            Application.DoEvents();
            return Get<Label>(f, "StatusInfo").Text;
        }

        [Fact]
        public void ControlBoardUploadGoesThroughTheBootloader()
        {
            string path = TempFile("board.bin", Image);
            using (MainDlg dlg = Open())
            {
                dlg.COMPort = Port;
                InFirmwareDialog(dlg, f =>
                {
                    Click(f, "MBLoadfile");
                    Click(f, "MB_Break");
                    Assert.StartsWith("Please power cycle device", Get<Label>(f, "StatusInfo").Text);
                    Click(f, "MB_Burn");
                    Assert.Equal("Control board update complete!", Status(f));
                }, path);
                Assert.Equal(Image, Device.Firmware["control board"]);
            }
        }

        [Fact]
        public void EthernetUploadGoesOverTheConnectedStream()
        {
            string path = TempFile("net.bin", Image);
            using (MainDlg dlg = Connect(tcp: true))
            {
                InFirmwareDialog(dlg, f =>
                {
                    Click(f, "NetLoadfile");
                    Click(f, "button2");
                    Assert.Equal("Ethernet control update complete!", Status(f));
                }, path);
                Assert.Equal(Image, Device.Firmware["Ethernet module"]);
            }
        }

        [Fact]
        public void FrontPanelUploadGoesOverTheOpenPort()
        {
            string path = TempFile("panel.bin", Image);
            // Another program holds the file open for reading.
            using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (MainDlg dlg = Connect())
            {
                InFirmwareDialog(dlg, f =>
                {
                    Click(f, "button5");
                    Click(f, "FB_Start");
                    Assert.Equal("Front panel update complete!", Status(f));
                    Assert.Equal("100%", Get<Label>(f, "ProgressNum").Text);
                }, path);
                Assert.Equal(Image, Device.Firmware["front panel"]);
            }
        }

        [Fact]
        public void AbortEndsTheUploadAndALaterStartWorks()
        {
            byte[] large = Enumerable.Range(0, 200000).Select(i => (byte)(i % 251)).ToArray();
            string path = TempFile("large.bin", large);
            string other = TempFile("other.bin", Image);
            using (MainDlg dlg = Connect())
            {
                Device.Firmware.Remove("front panel");
                InFirmwareDialog(dlg, f =>
                {
                    Click(f, "button5");
                    // Abort follows Start at once, while the worker is still sending.
                    Call(Get<Button>(f, "FB_Start"), "OnClick", EventArgs.Empty);
                    Click(f, "FB_Abort");
                    Assert.Equal("Front panel update aborted!", Status(f));
                    Assert.False(Device.Firmware.ContainsKey("front panel"));

                    // The Ethernet group's Start while the upload runs leaves the upload as it was.
                    Click(f, "NetLoadfile");
                    Call(Get<Button>(f, "FB_Start"), "OnClick", EventArgs.Empty);
                    Click(f, "button2");
                    Assert.Equal("Front panel update complete!", Status(f));
                }, path, other);
                Assert.Equal(large, Device.Firmware["front panel"]);
            }
        }

        [Fact]
        public void MissingFileLinkOrPortIsReported()
        {
            string small = TempFile("small.bin", new byte[200]);
            using (MainDlg dlg = Open())
            {
                dlg.COMPort = "/dev/ttyUSB77";
                List<string> messages = InFirmwareDialog(dlg, f =>
                {
                    Click(f, "FB_Start");
                    Click(f, "button2");
                    Click(f, "MB_Break");
                    Click(f, "button5");
                    Click(f, "FB_Start");
                    Assert.Equal("COM port is not open!", Status(f));
                    Click(f, "NetLoadfile");
                    Click(f, "button2");
                    Assert.Equal("Ethernet is not connected!", Status(f));
                }, small, small);
                Assert.Equal(new[] { "Load firmware file first.", "Load firmware file first.", "COM port is occupied!",
                    "You may choose the wrong file!", "You may choose the wrong file!" }, messages);
            }
        }
    }
}
