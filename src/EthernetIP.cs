/*
 * Edits MainDlg's connection address: Load fills the address control from ConnectIP_B, and
 * clicking SetIP copies the four bytes back, rebuilds the dotted ConnectIP string and closes.
 */
using System;
using System.Windows.Forms;

namespace MA5042
{
    public partial class EthernetIP : Form
    {
        MainDlg FormParent;
        public EthernetIP()
        {
            InitializeComponent();
        }

        private void SetIP_Click(object sender, EventArgs e)
        {
            byte[] IP_Buf = IPAddress.GetAddressBytes();
            Array.Copy(IP_Buf, FormParent.ConnectIP_B, 4);
            FormParent.ConnectIP = IP_Buf[0] + "." + IP_Buf[1] + "." + IP_Buf[2] + "." + IP_Buf[3];
            this.Close();
        }

        private void EthernetIP_Load(object sender, EventArgs e)
        {
            // Needs a MainDlg owner; SetIP_Click uses the field set here.
            FormParent = (MainDlg)Owner;
            IPAddress.SetAddressBytes(FormParent.ConnectIP_B);
        }
    }
}
