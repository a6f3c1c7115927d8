using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Edid = DeviceStandIn.Edid;
using Xunit;
using static MA5042.Tests.Ui;

namespace MA5042.Tests
{
    public class EdidTests
    {
        /// <summary>
        /// Opens the dialog through the named menu item; the file names go on to InDialog, one for
        /// each file the dialog asks for, in order.
        /// </summary>
        static List<string> InEdidDialog(MainDlg dlg, Action<Form> work, params object[] fileNames)
        {
            return InDialog(dlg, "eDIDSettingToolStripMenuItem", work, fileNames);
        }

        static string Report(Form f)
        {
            return Get<RichTextBox>(f, "ViewEDIDBoard").Text;
        }

        [Fact]
        public void LearnFromDefaultCopiesAPresetToOneInputOrAllAndSaysFailWhenRefused()
        {
            using (MainDlg dlg = Connect())
            {
                List<string> messages = InEdidDialog(dlg, f =>
                {
                    // Preset index n selects Preset(n + 1), so index 4 is Preset(5), "FHD 30b
                    // 2ch". Source index 1 writes input 1 only, and input 0 must still hold
                    // Preset(1).
                    Get<ComboBox>(f, "DefaultEDIDSel").SelectedIndex = 4;
                    Get<ComboBox>(f, "DefaultSrcSel").SelectedIndex = 1;
                    Click(f, "DefaultSubmit");
                    Assert.Equal(Edid.Preset(5), Device.InputEdid[1]);
                    Assert.Equal(Edid.Preset(1), Device.InputEdid[0]);

                    Get<ComboBox>(f, "DefaultEDIDSel").SelectedIndex = 1;
                    // Source index 4 stands for every input, so all of them become Preset(2), "FHD
                    // 24b 7.1".
                    Get<ComboBox>(f, "DefaultSrcSel").SelectedIndex = 4;
                    Click(f, "DefaultSubmit");
                    Assert.All(Device.InputEdid, image => Assert.Equal(Edid.Preset(2), image));

                    // With no preset selected, the third submit yields "Fail" and leaves every
                    // input as it was.
                    Get<ComboBox>(f, "DefaultEDIDSel").SelectedIndex = -1;
                    Click(f, "DefaultSubmit");
                    Assert.All(Device.InputEdid, image => Assert.Equal(Edid.Preset(2), image));
                });
                Assert.Equal(new[] { "Complete", "Complete", "Fail" }, messages);
            }
        }

        [Fact]
        public void OverTcpLearnFromDisplayAndViewWorkAndFileLearningAsksForTheSerialPort()
        {
            using (MainDlg dlg = Connect(tcp: true))
            {
                List<string> messages = InEdidDialog(dlg, f =>
                {
                    // Display index 1 is the second output's display (LGD, "WALL TV 2"); its image
                    // is copied to input 2.
                    Get<ComboBox>(f, "DisplayEDIDSel").SelectedIndex = 1;
                    Get<ComboBox>(f, "DisplaySrcSel").SelectedIndex = 2;
                    Click(f, "DisplaySubmit");
                    Assert.Equal(Device.DisplayEdid[1], Device.InputEdid[2]);

                    // View index 2 reads input 2, which now holds that display's image, so the
                    // report names it.
                    Get<ComboBox>(f, "ViewEDIDSel").SelectedIndex = 2;
                    Click(f, "ViewSubmit");
                    Assert.Contains("Monitor name : WALL TV 2", Report(f));
                    Assert.Contains("Manufacturer ID: LGD", Report(f));

                    // A device that sends no image ends the view as failed.
                    Device.Silent = true;
                    Click(f, "ViewSubmit");
                    Device.Silent = false;

                    // Over TCP, file learning stops with the serial-port message, so no file names
                    // are passed.
                    Click(f, "LoadEDID");
                });
                Assert.Equal(new[] { "Complete", "Complete!", "Fail!", "Please use serial port !" }, messages);
            }
        }

        [Fact]
        public void LearnFromFileSendsTheImageOneByteARequest()
        {
            byte[] image = Edid.Display(3);
            string path = TempFile("learn.bin", image);
            // wrong.bin has 128 bytes, one block instead of the 256 that Build makes.
            string wrongSize = TempFile("wrong.bin", new byte[128]);
            // Another program holds the image open for reading.
            using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (MainDlg dlg = Connect())
            {
                // The three names answer the three LoadEDID clicks in order. The open FileStream
                // shares only reading, so each load can succeed only if the program opens the file
                // for reading alone.
                List<string> messages = InEdidDialog(dlg, f =>
                {
                    Get<ComboBox>(f, "FileSrcSel").SelectedIndex = 3;
                    Click(f, "LoadEDID");
                    Assert.Equal(image, Device.InputEdid[3]);
                    // This click gets wrong.bin and yields "File is not correct!".
                    Click(f, "LoadEDID");

                    // A device that stops asking for bytes ends the load as failed.
                    Device.Silent = true;
                    Click(f, "LoadEDID");
                    Device.Silent = false;
                }, path, wrongSize, path);
                Assert.Equal(new[] { "Completed!", "File is not correct!", "Fail!" }, messages);
                Assert.Equal(image, Device.InputEdid[3]);
            }
        }

        [Fact]
        public void ViewShowsTheParsedReportAndSaveWritesTheImage()
        {
            string saved = TempFile("saved.bin");
            // blank.bin is 256 bytes of 0xFF, so header bytes 0 and 7 are not 0.
            string blank = TempFile("blank.bin", Enumerable.Repeat((byte)0xFF, 256).ToArray());
            string fromDisk = TempFile("disk.bin", Edid.Preset(4));
            using (MainDlg dlg = Connect())
            {
                List<string> messages = InEdidDialog(dlg, f =>
                {
                    // View index 4 reads the first display, Display(1): maker SAM, preferred
                    // P1080, VideoFullHD with code 16 (1080p) and 2 LPCM channels.
                    Get<ComboBox>(f, "ViewEDIDSel").SelectedIndex = 4;
                    Click(f, "ViewSubmit");
                    string report = Report(f);
                    Assert.Contains("Manufacturer ID: SAM", report);
                    Assert.Contains("Monitor name : WALL TV 1", report);
                    Assert.Contains("1920x1080p@59.94(60)Hz", report);
                    Assert.Contains("LPCM 2 channels", report);
                    // 60 Hz comes from P1080: 148.5 MHz / ((1920 + 280) × (1080 + 45)) =
                    // 148,500,000 / 2,475,000 = 60.
                    Assert.Contains("Resolution : 1920 x 1080@60", report);

                    Click(f, "SaveEDID");
                    // SaveEDID must write the viewed image byte for byte to the first file name.
                    Assert.Equal(Device.DisplayEdid[0], File.ReadAllBytes(saved));

                    // The image at view index 8 has 7.1 LPCM and no 1080p video code.
                    Get<ComboBox>(f, "ViewEDIDSel").SelectedIndex = 8;
                    Click(f, "ViewSubmit");
                    Assert.Contains("LPCM 7.1 channels", Report(f));
                    Assert.DoesNotContain("1920x1080p", Report(f));
                }, saved, fromDisk);
                Assert.Equal(new[] { "Complete!" }, messages);

                messages = InEdidDialog(dlg, f =>
                {
                    // Loading blank.bin to input 0 reports "Completed!" despite its header;
                    // viewing input 0 afterwards yields "Fail!".
                    Get<ComboBox>(f, "FileSrcSel").SelectedIndex = 0;
                    Click(f, "LoadEDID");
                    Get<ComboBox>(f, "ViewEDIDSel").SelectedIndex = 0;
                    Click(f, "ViewSubmit");
                }, blank);
                Assert.Equal(new[] { "Completed!", "Fail!" }, messages);
            }
        }

        /// <summary>
        /// Builds the dialog with null arguments and never shows it. EDIDParser's string is the
        /// whole report or an error text, and the dialog is disposed afterwards.
        /// </summary>
        static string Parse(byte[] image)
        {
            using (EDID dialog = new EDID(null, null))
            {
                return dialog.EDIDParser(image);
            }
        }

        [Fact]
        public void ParserRejectsABadHeaderAndAnEmptyImage()
        {
            byte[] image = Edid.Preset(1);
            // A zero in header byte 3 gives the lowercase message. Once byte 0 is also wrong, the
            // message changes to "error EDID format", so the test tells the two checks apart by
            // case.
            image[3] = 0;
            Assert.Equal("error edid format", Parse(image));
            image[0] = 1;
            Assert.Equal("error EDID format", Parse(image));

            byte[] empty = Enumerable.Repeat((byte)0xFF, 256).ToArray();
            // Zeroing bytes 0 and 7 leaves a valid header with nothing but 0xFF after it.
            empty[0] = empty[7] = 0;
            Assert.Equal("EDID is empty!", Parse(empty));
        }

        [Fact]
        public void ParserNotesABadChecksumInEitherBlock()
        {
            // Checksum sets byte 127 of each block so the block sums to 0 mod 256. If the other
            // 127 bytes sum to 4660, then 4660 % 256 = 52, the byte is 204, and the total is 4864
            // = 19 × 256. Adding one to 0x7F or 0xFF breaks the base or the extension block.
            Assert.DoesNotContain("checksum", Parse(Edid.Preset(1)));
            byte[] image = Edid.Preset(1);
            image[0x7F]++;
            Assert.Contains("Note:  The EDID checksum returned by this device is incorrect.", Parse(image));
            image = Edid.Preset(1);
            image[0xFF]++;
            Assert.Contains("Note:  The EDID checksum returned by this device is incorrect.", Parse(image));
        }

        [Fact]
        public void ParserReadsCeaAudioVideoAndDeepColourBlocks()
        {
            // Preset(6) is FHD, 30 bit, 7.1. VideoFullHD holds codes 16 and 5, eight channels add
            // the Dolby Digital descriptor, and the HDMI vendor block's byte is 0x18.
            string report = Parse(Edid.Preset(6));
            Assert.Contains("**********Video Format Support**********", report);
            Assert.Contains("1920x1080p@59.94(60)Hz", report);
            Assert.Contains("1920x1080i@59.94(60)Hz", report);
            Assert.Contains("LPCM 7.1 channels", report);
            Assert.Contains("Dolby Digital 5.1 channels", report);
            Assert.Contains("10-bit-per-channel deep color", report);

            // Preset(3) is HD, 24 bit, 2 channels. VideoHD has code 5 (1080i) but not 16, the
            // audio is 2-channel LPCM only, and the vendor deep-colour byte is 0.
            report = Parse(Edid.Preset(3));
            Assert.Contains("LPCM 2 channels", report);
            Assert.DoesNotContain("1920x1080p", report);
            Assert.DoesNotContain("deep color", report);
        }
    }
}
