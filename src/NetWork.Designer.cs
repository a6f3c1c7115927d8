namespace MA5042
{
    partial class NetWork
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
            this.SubnetMask = new IPAddressControlLib.IPAddressControl();
            this.Gateway = new IPAddressControlLib.IPAddressControl();
            this.IPAddress_L = new System.Windows.Forms.Label();
            this.SubnetMask_L = new System.Windows.Forms.Label();
            this.Gateway_L = new System.Windows.Forms.Label();
            this.SetNetwork = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // IPAddress_L
            // 
            this.IPAddress_L.AutoSize = true;
            this.IPAddress_L.Location = new System.Drawing.Point(20, 24);
            this.IPAddress_L.Name = "IPAddress_L";
            this.IPAddress_L.Text = "IP Address :";
            // 
            // IPAddress
            // 
            this.IPAddress.AllowInternalTab = false;
            this.IPAddress.AutoHeight = true;
            this.IPAddress.BackColor = System.Drawing.SystemColors.Window;
            this.IPAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.IPAddress.Location = new System.Drawing.Point(120, 20);
            this.IPAddress.MinimumSize = new System.Drawing.Size(87, 23);
            this.IPAddress.Name = "IPAddress";
            this.IPAddress.ReadOnly = false;
            this.IPAddress.Size = new System.Drawing.Size(146, 23);
            this.IPAddress.TabIndex = 1;
            // 
            // SubnetMask_L
            // 
            this.SubnetMask_L.AutoSize = true;
            this.SubnetMask_L.Location = new System.Drawing.Point(20, 59);
            this.SubnetMask_L.Name = "SubnetMask_L";
            this.SubnetMask_L.Text = "Subnet Mask :";
            // 
            // SubnetMask
            // 
            this.SubnetMask.AllowInternalTab = false;
            this.SubnetMask.AutoHeight = true;
            this.SubnetMask.BackColor = System.Drawing.SystemColors.Window;
            this.SubnetMask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SubnetMask.Location = new System.Drawing.Point(120, 55);
            this.SubnetMask.MinimumSize = new System.Drawing.Size(87, 23);
            this.SubnetMask.Name = "SubnetMask";
            this.SubnetMask.ReadOnly = false;
            this.SubnetMask.Size = new System.Drawing.Size(146, 23);
            this.SubnetMask.TabIndex = 2;
            // 
            // Gateway_L
            // 
            this.Gateway_L.AutoSize = true;
            this.Gateway_L.Location = new System.Drawing.Point(20, 94);
            this.Gateway_L.Name = "Gateway_L";
            this.Gateway_L.Text = "Gateway :";
            // 
            // Gateway
            // 
            this.Gateway.AllowInternalTab = false;
            this.Gateway.AutoHeight = true;
            this.Gateway.BackColor = System.Drawing.SystemColors.Window;
            this.Gateway.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Gateway.Location = new System.Drawing.Point(120, 90);
            this.Gateway.MinimumSize = new System.Drawing.Size(87, 23);
            this.Gateway.Name = "Gateway";
            this.Gateway.ReadOnly = false;
            this.Gateway.Size = new System.Drawing.Size(146, 23);
            this.Gateway.TabIndex = 3;
            // 
            // SetNetwork
            // 
            this.SetNetwork.BackColor = System.Drawing.Color.Azure;
            this.SetNetwork.Location = new System.Drawing.Point(120, 130);
            this.SetNetwork.Name = "SetNetwork";
            this.SetNetwork.Size = new System.Drawing.Size(75, 28);
            this.SetNetwork.TabIndex = 4;
            this.SetNetwork.Text = "Set";
            this.SetNetwork.UseVisualStyleBackColor = false;
            this.SetNetwork.Click += new System.EventHandler(this.SetNetwork_Click);
            // 
            // NetWork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 175);
            this.Controls.Add(this.IPAddress_L);
            this.Controls.Add(this.IPAddress);
            this.Controls.Add(this.SubnetMask_L);
            this.Controls.Add(this.SubnetMask);
            this.Controls.Add(this.Gateway_L);
            this.Controls.Add(this.Gateway);
            this.Controls.Add(this.SetNetwork);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "NetWork";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Network Setting";
            this.Load += new System.EventHandler(this.NetWork_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IPAddressControlLib.IPAddressControl IPAddress;
        private IPAddressControlLib.IPAddressControl SubnetMask;
        private IPAddressControlLib.IPAddressControl Gateway;
        private System.Windows.Forms.Label IPAddress_L;
        private System.Windows.Forms.Label SubnetMask_L;
        private System.Windows.Forms.Label Gateway_L;
        private System.Windows.Forms.Button SetNetwork;
    }
}
