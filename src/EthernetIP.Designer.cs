namespace MA5042
{
    partial class EthernetIP
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.IPAddress = new IPAddressControlLib.IPAddressControl();
            this.SetIP = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.SetIP)).BeginInit();
            this.SuspendLayout();
            // 
            // IPAddress
            // 
            this.IPAddress.AllowInternalTab = false;
            this.IPAddress.AutoHeight = true;
            this.IPAddress.BackColor = System.Drawing.SystemColors.Window;
            this.IPAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.IPAddress.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.IPAddress.Font = new System.Drawing.Font("PMingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.IPAddress.ForeColor = System.Drawing.Color.Black;
            this.IPAddress.Location = new System.Drawing.Point(67, 30);
            this.IPAddress.MinimumSize = new System.Drawing.Size(87, 23);
            this.IPAddress.Name = "IPAddress";
            this.IPAddress.ReadOnly = false;
            this.IPAddress.Size = new System.Drawing.Size(146, 23);
            this.IPAddress.TabIndex = 2;
            this.IPAddress.Text = "192.168.1.1";
            // 
            // SetIP
            // 
            this.SetIP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SetIP.Image = global::MA5042.Properties.Resources.comfirm;
            this.SetIP.Location = new System.Drawing.Point(116, 65);
            this.SetIP.Name = "SetIP";
            this.SetIP.Size = new System.Drawing.Size(38, 39);
            this.SetIP.TabIndex = 3;
            this.SetIP.TabStop = false;
            this.SetIP.Click += new System.EventHandler(this.SetIP_Click);
            // 
            // EthernetIP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 117);
            this.Controls.Add(this.SetIP);
            this.Controls.Add(this.IPAddress);
            this.Name = "EthernetIP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EthernetIP";
            this.Load += new System.EventHandler(this.EthernetIP_Load);
            ((System.ComponentModel.ISupportInitialize)(this.SetIP)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private IPAddressControlLib.IPAddressControl IPAddress;
        private System.Windows.Forms.PictureBox SetIP;


    }
}
