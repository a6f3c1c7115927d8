using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using static MA5042.Tests.Ui;

namespace MA5042.Tests
{
    public class NetworkTests
    {
        static List<string> InNetworkDialog(MainDlg dlg, Action<Form> work)
        {
            return InDialog(dlg, "settingToolStripMenuItem", work);
        }

        static string Shown(Form f, string box)
        {
            return string.Join(".", Get<IPAddressControlLib.IPAddressControl>(f, box).GetAddressBytes());
        }

        [Fact]
        public void NetworkDialogShowsTheDeviceSettingsAndSetsAChangedAddress()
        {
            using (MainDlg dlg = Connect())
            {
                List<string> messages = InNetworkDialog(dlg, f =>
                {
                    Assert.Equal("192.168.1.1", Shown(f, "IPAddress"));
                    Assert.Equal("255.255.255.0", Shown(f, "SubnetMask"));
                    Assert.Equal("192.168.1.254", Shown(f, "Gateway"));
                    // The dialog's buffer holds the address in bytes 0-3 and the mask in bytes
                    // 4-7.
                    Assert.Equal(new byte[] { 192, 168, 1, 1, 255, 255, 255, 0 }, new ArraySegment<byte>(dlg.IPAddressData, 0, 8));
                    Get<Control>(f, "IPAddress").Text = "10.0.0.5";
                    Click(f, "SetNetwork");
                });
                Assert.Equal(new[] { "Complete" }, messages);
                Assert.Equal(new byte[] { 10, 0, 0, 5 }, new ArraySegment<byte>(Device.Network, 0, 4));

                // Reopening the dialog checks that the new address was read back, not just typed.
                InNetworkDialog(dlg, f => Assert.Equal("10.0.0.5", Shown(f, "IPAddress")));
                Assert.Equal(10, dlg.IPAddressData[0]);
            }
        }

        [Fact]
        public void OverTcpARefusedMaskOrAddressSaysFail()
        {
            using (MainDlg dlg = Connect(tcp: true))
            {
                List<string> messages = InNetworkDialog(dlg, f =>
                {
                    Assert.Equal("255.255.255.0", Shown(f, "SubnetMask"));
                    Get<Control>(f, "SubnetMask").Text = "255.0.255.0";
                    Click(f, "SetNetwork");
                    Get<Control>(f, "SubnetMask").Text = "255.255.0.0";
                    Get<Control>(f, "IPAddress").Text = "0.0.0.0";
                    Click(f, "SetNetwork");
                });
                Assert.Equal(new[] { "Fail", "Fail" }, messages);
                // Both refused writes must leave the device's first 8 bytes (address, then mask)
                // exactly as they started.
                Assert.Equal(new byte[] { 192, 168, 1, 1, 255, 255, 255, 0 }, new ArraySegment<byte>(Device.Network, 0, 8));
            }
        }
    }
}
