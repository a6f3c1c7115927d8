/*
 * Lets the user pick a firmware file and hand it to a background worker over one of three paths: a
 * serial control board, an Ethernet link, or a front panel. Each Load File button only reads the
 * chosen file's size and shows its path. The matching Start button reads the whole file into
 * m_pBuf and m_Len, clears m_bStop, sets m_bTheadIsOn and starts a FirmwareFunc worker on a new
 * thread, with this form as p. The serial Start stays disabled until Break opens the port at
 * 115200 baud and asserts break. The worker can reach the serial read and write helpers and the
 * BeginInvoke-based UI setters, and every Abort button sets the same m_bStop flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace MA5042
{
    public class FirmwareUpdate : Form
    {
        /// <summary>
        /// Owns the SerialPort that InitializeComponent creates, so Dispose releases that one and
        /// not the port later assigned from the constructor.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button MBLoadfile;
        private TextBox FilePath_L;
        private Label FWFileSize;
        private Label FWFileSize_L;
        private OpenFileDialog OpenFWFile;
        private System.IO.Ports.SerialPort m_Port;
        private Button MB_Break;
        private Label StatusInfo;
        private Label Status;
        private Button MB_Burn;
        private GroupBox MBGroup;
        private Button MB_Abort;
        private Label ProgressNum;
        private PictureBox Loading;
        private GroupBox EthernetGroup;
        private Button button1;
        private TextBox NetFilePath_L;
        private Button button2;
        private Button NetLoadfile;
        private Label FWFileSize_L2;
        private Label FWFileSize2;
        private GroupBox FBGroup;
        private Button FB_Abort;
        private TextBox FBFilePath_L;
        private Button FB_Start;
        private Button button5;
        private Label FWFileSize_L3;
        private Label FWFileSize3;
        /// <summary>
        /// Set in FirmwareUpdate_Load from Owner; SerialPortOpen reads its COMPort, so the form
        /// must be shown with a MainDlg owner before Break is used.
        /// </summary>
        private MainDlg FormParent;
        public delegate void EnableLoad(bool en);
        public delegate void SetText(string text);
        /// <summary>
        /// Shared by all three Start handlers, so only one transfer of any kind can be started at a
        /// time.
        /// </summary>
        public bool m_bTheadIsOn;
        /// <summary>
        /// Polled state rather than a signal: setting it does not interrupt the thread, and one
        /// flag serves all three Abort buttons.
        /// </summary>
        public bool m_bStop;
        /// <summary>
        /// Raw bytes of the whole selected file, read at Start time, not at Load File time.
        /// </summary>
        public byte[] m_pBuf;
        public long m_Len;
        public NetworkStream myNetworkStream;
        /// <summary>
        /// File name without its directory, and below it the length as a decimal string; only
        /// NetLoadfile_Click sets these.
        /// </summary>
        public string NetFileName;
        public string NetFileLen;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MBLoadfile = new System.Windows.Forms.Button();
            this.FilePath_L = new System.Windows.Forms.TextBox();
            this.FWFileSize = new System.Windows.Forms.Label();
            this.FWFileSize_L = new System.Windows.Forms.Label();
            this.OpenFWFile = new System.Windows.Forms.OpenFileDialog();
            this.m_Port = new System.IO.Ports.SerialPort(this.components);
            this.MB_Break = new System.Windows.Forms.Button();
            this.StatusInfo = new System.Windows.Forms.Label();
            this.Status = new System.Windows.Forms.Label();
            this.MB_Burn = new System.Windows.Forms.Button();
            this.MBGroup = new System.Windows.Forms.GroupBox();
            this.MB_Abort = new System.Windows.Forms.Button();
            this.ProgressNum = new System.Windows.Forms.Label();
            this.Loading = new System.Windows.Forms.PictureBox();
            this.EthernetGroup = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.NetFilePath_L = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.NetLoadfile = new System.Windows.Forms.Button();
            this.FWFileSize_L2 = new System.Windows.Forms.Label();
            this.FWFileSize2 = new System.Windows.Forms.Label();
            this.FBGroup = new System.Windows.Forms.GroupBox();
            this.FB_Abort = new System.Windows.Forms.Button();
            this.FBFilePath_L = new System.Windows.Forms.TextBox();
            this.FB_Start = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.FWFileSize_L3 = new System.Windows.Forms.Label();
            this.FWFileSize3 = new System.Windows.Forms.Label();
            this.MBGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Loading)).BeginInit();
            this.EthernetGroup.SuspendLayout();
            this.FBGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // MBLoadfile
            // 
            this.MBLoadfile.ForeColor = System.Drawing.Color.Black;
            this.MBLoadfile.Location = new System.Drawing.Point(14, 19);
            this.MBLoadfile.Name = "MBLoadfile";
            this.MBLoadfile.Size = new System.Drawing.Size(75, 23);
            this.MBLoadfile.TabIndex = 0;
            this.MBLoadfile.Text = "Load File";
            this.MBLoadfile.UseVisualStyleBackColor = true;
            this.MBLoadfile.Click += new System.EventHandler(this.MBLoadfile_Click);
            // 
            // FilePath_L
            // 
            this.FilePath_L.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FilePath_L.ForeColor = System.Drawing.Color.Black;
            this.FilePath_L.Location = new System.Drawing.Point(95, 21);
            this.FilePath_L.Name = "FilePath_L";
            this.FilePath_L.ReadOnly = true;
            this.FilePath_L.Size = new System.Drawing.Size(343, 22);
            this.FilePath_L.TabIndex = 2;
            // 
            // FWFileSize
            // 
            this.FWFileSize.AutoSize = true;
            this.FWFileSize.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FWFileSize.ForeColor = System.Drawing.Color.Black;
            this.FWFileSize.Location = new System.Drawing.Point(101, 57);
            this.FWFileSize.Name = "FWFileSize";
            this.FWFileSize.Size = new System.Drawing.Size(16, 16);
            this.FWFileSize.TabIndex = 5;
            this.FWFileSize.Text = "0";
            // 
            // FWFileSize_L
            // 
            this.FWFileSize_L.AutoSize = true;
            this.FWFileSize_L.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FWFileSize_L.ForeColor = System.Drawing.Color.Black;
            this.FWFileSize_L.Location = new System.Drawing.Point(20, 57);
            this.FWFileSize_L.Name = "FWFileSize_L";
            this.FWFileSize_L.Size = new System.Drawing.Size(69, 16);
            this.FWFileSize_L.TabIndex = 4;
            this.FWFileSize_L.Text = "File Size :";
            // 
            // MB_Break
            // 
            this.MB_Break.ForeColor = System.Drawing.Color.Black;
            this.MB_Break.Location = new System.Drawing.Point(201, 50);
            this.MB_Break.Name = "MB_Break";
            this.MB_Break.Size = new System.Drawing.Size(75, 23);
            this.MB_Break.TabIndex = 6;
            this.MB_Break.Text = "Break";
            this.MB_Break.UseVisualStyleBackColor = true;
            this.MB_Break.Click += new System.EventHandler(this.MB_Break_Click);
            // 
            // StatusInfo
            // 
            this.StatusInfo.AutoSize = true;
            this.StatusInfo.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.StatusInfo.ForeColor = System.Drawing.Color.Black;
            this.StatusInfo.Location = new System.Drawing.Point(128, 400);
            this.StatusInfo.Name = "StatusInfo";
            this.StatusInfo.Size = new System.Drawing.Size(0, 16);
            this.StatusInfo.TabIndex = 11;
            // 
            // Status
            // 
            this.Status.AutoSize = true;
            this.Status.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Status.ForeColor = System.Drawing.Color.Black;
            this.Status.Location = new System.Drawing.Point(66, 399);
            this.Status.Name = "Status";
            this.Status.Size = new System.Drawing.Size(53, 16);
            this.Status.TabIndex = 10;
            this.Status.Text = "Status :";
            // 
            // MB_Burn
            // 
            this.MB_Burn.ForeColor = System.Drawing.Color.Black;
            this.MB_Burn.Location = new System.Drawing.Point(282, 50);
            this.MB_Burn.Name = "MB_Burn";
            this.MB_Burn.Size = new System.Drawing.Size(75, 23);
            this.MB_Burn.TabIndex = 12;
            this.MB_Burn.Text = "Start";
            this.MB_Burn.UseVisualStyleBackColor = true;
            this.MB_Burn.Click += new System.EventHandler(this.MB_Burn_Click);
            // 
            // MBGroup
            // 
            this.MBGroup.Controls.Add(this.MB_Abort);
            this.MBGroup.Controls.Add(this.FilePath_L);
            this.MBGroup.Controls.Add(this.MB_Burn);
            this.MBGroup.Controls.Add(this.MBLoadfile);
            this.MBGroup.Controls.Add(this.FWFileSize_L);
            this.MBGroup.Controls.Add(this.MB_Break);
            this.MBGroup.Controls.Add(this.FWFileSize);
            this.MBGroup.ForeColor = System.Drawing.Color.Black;
            this.MBGroup.Location = new System.Drawing.Point(55, 12);
            this.MBGroup.Name = "MBGroup";
            this.MBGroup.Size = new System.Drawing.Size(460, 95);
            this.MBGroup.TabIndex = 13;
            this.MBGroup.TabStop = false;
            this.MBGroup.Text = "Control Board";
            // 
            // MB_Abort
            // 
            this.MB_Abort.ForeColor = System.Drawing.Color.Black;
            this.MB_Abort.Location = new System.Drawing.Point(363, 50);
            this.MB_Abort.Name = "MB_Abort";
            this.MB_Abort.Size = new System.Drawing.Size(75, 23);
            this.MB_Abort.TabIndex = 13;
            this.MB_Abort.Text = "Abort";
            this.MB_Abort.UseVisualStyleBackColor = true;
            this.MB_Abort.Click += new System.EventHandler(this.MB_Abort_Click);
            // 
            // ProgressNum
            // 
            this.ProgressNum.AutoSize = true;
            this.ProgressNum.ForeColor = System.Drawing.Color.Red;
            this.ProgressNum.Location = new System.Drawing.Point(265, 352);
            this.ProgressNum.Name = "ProgressNum";
            this.ProgressNum.Size = new System.Drawing.Size(0, 12);
            this.ProgressNum.TabIndex = 14;
            // 
            // Loading
            // 
            this.Loading.Image = global::MA5042.Properties.Resources.load;
            this.Loading.Location = new System.Drawing.Point(256, 312);
            this.Loading.Name = "Loading";
            this.Loading.Size = new System.Drawing.Size(32, 32);
            this.Loading.TabIndex = 15;
            this.Loading.TabStop = false;
            this.Loading.Visible = false;
            // 
            // EthernetGroup
            // 
            this.EthernetGroup.Controls.Add(this.button1);
            this.EthernetGroup.Controls.Add(this.NetFilePath_L);
            this.EthernetGroup.Controls.Add(this.button2);
            this.EthernetGroup.Controls.Add(this.NetLoadfile);
            this.EthernetGroup.Controls.Add(this.FWFileSize_L2);
            this.EthernetGroup.Controls.Add(this.FWFileSize2);
            this.EthernetGroup.ForeColor = System.Drawing.Color.Black;
            this.EthernetGroup.Location = new System.Drawing.Point(55, 114);
            this.EthernetGroup.Name = "EthernetGroup";
            this.EthernetGroup.Size = new System.Drawing.Size(460, 90);
            this.EthernetGroup.TabIndex = 16;
            this.EthernetGroup.TabStop = false;
            this.EthernetGroup.Text = "Ethernet Control";
            // 
            // button1
            // 
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Location = new System.Drawing.Point(282, 50);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 13;
            this.button1.Text = "Abort";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // NetFilePath_L
            // 
            this.NetFilePath_L.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NetFilePath_L.ForeColor = System.Drawing.Color.Black;
            this.NetFilePath_L.Location = new System.Drawing.Point(95, 21);
            this.NetFilePath_L.Name = "NetFilePath_L";
            this.NetFilePath_L.ReadOnly = true;
            this.NetFilePath_L.Size = new System.Drawing.Size(343, 22);
            this.NetFilePath_L.TabIndex = 2;
            // 
            // button2
            // 
            this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Location = new System.Drawing.Point(201, 50);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 12;
            this.button2.Text = "Start";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // NetLoadfile
            // 
            this.NetLoadfile.ForeColor = System.Drawing.Color.Black;
            this.NetLoadfile.Location = new System.Drawing.Point(14, 19);
            this.NetLoadfile.Name = "NetLoadfile";
            this.NetLoadfile.Size = new System.Drawing.Size(75, 23);
            this.NetLoadfile.TabIndex = 0;
            this.NetLoadfile.Text = "Load File";
            this.NetLoadfile.UseVisualStyleBackColor = true;
            this.NetLoadfile.Click += new System.EventHandler(this.NetLoadfile_Click);
            // 
            // FWFileSize_L2
            // 
            this.FWFileSize_L2.AutoSize = true;
            this.FWFileSize_L2.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FWFileSize_L2.ForeColor = System.Drawing.Color.Black;
            this.FWFileSize_L2.Location = new System.Drawing.Point(20, 57);
            this.FWFileSize_L2.Name = "FWFileSize_L2";
            this.FWFileSize_L2.Size = new System.Drawing.Size(69, 16);
            this.FWFileSize_L2.TabIndex = 4;
            this.FWFileSize_L2.Text = "File Size :";
            // 
            // FWFileSize2
            // 
            this.FWFileSize2.AutoSize = true;
            this.FWFileSize2.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FWFileSize2.ForeColor = System.Drawing.Color.Black;
            this.FWFileSize2.Location = new System.Drawing.Point(101, 57);
            this.FWFileSize2.Name = "FWFileSize2";
            this.FWFileSize2.Size = new System.Drawing.Size(16, 16);
            this.FWFileSize2.TabIndex = 5;
            this.FWFileSize2.Text = "0";
            // 
            // FBGroup
            // 
            this.FBGroup.Controls.Add(this.FB_Abort);
            this.FBGroup.Controls.Add(this.FBFilePath_L);
            this.FBGroup.Controls.Add(this.FB_Start);
            this.FBGroup.Controls.Add(this.button5);
            this.FBGroup.Controls.Add(this.FWFileSize_L3);
            this.FBGroup.Controls.Add(this.FWFileSize3);
            this.FBGroup.ForeColor = System.Drawing.Color.Black;
            this.FBGroup.Location = new System.Drawing.Point(55, 216);
            this.FBGroup.Name = "FBGroup";
            this.FBGroup.Size = new System.Drawing.Size(460, 90);
            this.FBGroup.TabIndex = 17;
            this.FBGroup.TabStop = false;
            this.FBGroup.Text = "Front Panel";
            // 
            // FB_Abort
            // 
            this.FB_Abort.ForeColor = System.Drawing.Color.Black;
            this.FB_Abort.Location = new System.Drawing.Point(282, 50);
            this.FB_Abort.Name = "FB_Abort";
            this.FB_Abort.Size = new System.Drawing.Size(75, 23);
            this.FB_Abort.TabIndex = 13;
            this.FB_Abort.Text = "Abort";
            this.FB_Abort.UseVisualStyleBackColor = true;
            this.FB_Abort.Click += new System.EventHandler(this.FB_Abort_Click);
            // 
            // FBFilePath_L
            // 
            this.FBFilePath_L.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FBFilePath_L.ForeColor = System.Drawing.Color.Black;
            this.FBFilePath_L.Location = new System.Drawing.Point(95, 21);
            this.FBFilePath_L.Name = "FBFilePath_L";
            this.FBFilePath_L.ReadOnly = true;
            this.FBFilePath_L.Size = new System.Drawing.Size(343, 22);
            this.FBFilePath_L.TabIndex = 2;
            // 
            // FB_Start
            // 
            this.FB_Start.ForeColor = System.Drawing.Color.Black;
            this.FB_Start.Location = new System.Drawing.Point(201, 50);
            this.FB_Start.Name = "FB_Start";
            this.FB_Start.Size = new System.Drawing.Size(75, 23);
            this.FB_Start.TabIndex = 12;
            this.FB_Start.Text = "Start";
            this.FB_Start.UseVisualStyleBackColor = true;
            this.FB_Start.Click += new System.EventHandler(this.FB_Start_Click);
            // 
            // button5
            // 
            this.button5.ForeColor = System.Drawing.Color.Black;
            this.button5.Location = new System.Drawing.Point(14, 19);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 23);
            this.button5.TabIndex = 0;
            this.button5.Text = "Load File";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // FWFileSize_L3
            // 
            this.FWFileSize_L3.AutoSize = true;
            this.FWFileSize_L3.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FWFileSize_L3.ForeColor = System.Drawing.Color.Black;
            this.FWFileSize_L3.Location = new System.Drawing.Point(20, 57);
            this.FWFileSize_L3.Name = "FWFileSize_L3";
            this.FWFileSize_L3.Size = new System.Drawing.Size(69, 16);
            this.FWFileSize_L3.TabIndex = 4;
            this.FWFileSize_L3.Text = "File Size :";
            // 
            // FWFileSize3
            // 
            this.FWFileSize3.AutoSize = true;
            this.FWFileSize3.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FWFileSize3.ForeColor = System.Drawing.Color.Black;
            this.FWFileSize3.Location = new System.Drawing.Point(101, 57);
            this.FWFileSize3.Name = "FWFileSize3";
            this.FWFileSize3.Size = new System.Drawing.Size(16, 16);
            this.FWFileSize3.TabIndex = 5;
            this.FWFileSize3.Text = "0";
            // 
            // FirmwareUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(570, 424);
            this.Controls.Add(this.FBGroup);
            this.Controls.Add(this.EthernetGroup);
            this.Controls.Add(this.Loading);
            this.Controls.Add(this.ProgressNum);
            this.Controls.Add(this.StatusInfo);
            this.Controls.Add(this.MBGroup);
            this.Controls.Add(this.Status);
            this.MaximizeBox = false;
            this.Name = "FirmwareUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FirmwareUpdate";
            this.Load += new System.EventHandler(this.FirmwareUpdate_Load);
            this.MBGroup.ResumeLayout(false);
            this.MBGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Loading)).EndInit();
            this.EthernetGroup.ResumeLayout(false);
            this.EthernetGroup.PerformLayout();
            this.FBGroup.ResumeLayout(false);
            this.FBGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// InitializeComponent runs first because it assigns m_Port; the caller's port then
        /// replaces it, so serial I/O uses the shared port while the designer's instance stays in
        /// components.
        /// </summary>
        public FirmwareUpdate(System.IO.Ports.SerialPort port, NetworkStream m_Net)
        {
            InitializeComponent();
            m_Port = port;
            myNetworkStream = m_Net;
        }
        /// <summary>
        /// The file is opened only to read its length, and the path is kept even after the warning.
        /// For example, a 200-byte file shows "200" and warns, but Start can still send it.
        /// </summary>
        private void MBLoadfile_Click(object sender, EventArgs e)
        {
            OpenFWFile.Filter      = "HEX (*.hex)|*.hex|BIN (*.bin)|*.bin|All Files (*.*)|*.*";
            OpenFWFile.CheckFileExists = true;
            OpenFWFile.CheckPathExists = false;
            DialogResult DlgResult = this.OpenFWFile.ShowDialog();
            if (DlgResult == DialogResult.OK)
            {
                using (FileStream fs = new FileStream(OpenFWFile.FileName, FileMode.Open, FileAccess.Read))
                {
                    this.FWFileSize.Text = fs.Length.ToString();
                    this.FilePath_L.Text = OpenFWFile.FileName;
                    if (fs.Length <= 256)
                    {
                        MessageBox.Show("You may choose the wrong file!");
                    }
                    fs.Close();
                }
            }
        }
        /// <summary>
        /// Start begins disabled, so the serial path needs a successful Break before anything can
        /// be sent.
        /// </summary>
        private void FirmwareUpdate_Load(object sender, EventArgs e)
        {
            FormParent = (MainDlg)(Owner);
            m_bTheadIsOn = false;
            m_bStop = false;
            MB_Burn.Enabled = false;
        }
        /// <summary>
        /// Opens at 115200 baud, raises RTS and lowers DTR, drops unsent output, then holds the
        /// line in break. The break state is left set when this method returns. Start is enabled
        /// only when the port opened.
        /// </summary>
        private void MB_Break_Click(object sender, EventArgs e)
        {
            if (SerialPortOpen(115200))
            {
                m_Port.RtsEnable = true;
                m_Port.DtrEnable = false;
                m_Port.DiscardOutBuffer();
                m_Port.BreakState = true;
                StatusInfo.Text = "Please power cycle device then click \"Start\" to into bootloader entry!";
                MB_Burn.Enabled = true;
            }
            else
            {
                MessageBox.Show("COM port is occupied!");
            }
        }
        /// <summary>
        /// Closes the port first because PortName cannot be changed while it is open. Any exception
        /// gives false, so a wrong name, a null FormParent or a busy port all show the same
        /// "occupied" message.
        /// </summary>
        public bool SerialPortOpen(int Baudrate)
        {
            if (m_Port.IsOpen)
            {
                m_Port.Close();
            }
            try
            {
                m_Port.PortName     = FormParent.COMPort;
                m_Port.BaudRate     = Baudrate;
                // A read or write that waits 5000 ms gets a TimeoutException; RS232Read turns that
                // into 0, but RS232Write lets it propagate.
                m_Port.ReadTimeout  = 5000;
                m_Port.WriteTimeout = 5000;
                m_Port.Open();
                return true;
            }
            catch
            {
                return false;
            }
        }
        public bool IsPortOpen()
        {
            if (m_Port.IsOpen)
            {
                return true;
            }
            return false;
        }
        public void ClearReadBuf()
        {
            m_Port.DiscardInBuffer();
        }
        /// <summary>
        /// Changes the baud rate without closing, so the worker can switch speed on the open port.
        /// </summary>
        public void SetBuadrate(int buadrate)
        {
            m_Port.BaudRate = buadrate;
        }
        public void RS232Write(byte[] buf, int offset, int Len)
        {
            m_Port.Write(buf, offset, Len);
        }
        /// <summary>
        /// SerialPort.Read blocks until at least one byte arrives, so a result of 0 means a timeout
        /// or error, and a positive result can be less than Len.
        /// </summary>
        public int  RS232Read(byte[] buf, int offset, int Len)
        {
            try
            {
                // Clears from index 0, not from offset. With offset 4 and Len 8, bytes 0 to 7 are
                // zeroed and the read fills 4 to 11.
                Array.Clear(buf, 0, Len);
                return m_Port.Read(buf, offset, Len);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Same as RS232Read but leaves earlier buffer contents in place, for appending after a
        /// partial read.
        /// </summary>
        public int RS232Read_NC(byte[] buf, int offset, int Len)
        {
            try
            {
                return m_Port.Read(buf, offset, Len);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// BeginInvoke only posts the call, so this returns before the picture changes. The posted
        /// call runs this method again on the UI thread and takes the else branch.
        /// </summary>
        public void ShowLoading(bool en)
        {
            if (Loading.InvokeRequired)
            {
                EnableLoad setpos = new EnableLoad(ShowLoading);
                object[] en_ena = new object[] { en };
                this.BeginInvoke(setpos, en_ena);
                return;
            }
            else
            {
                Loading.Visible = en;
            }
        }
        public void ShowProgressText(bool en)
        {
            if (ProgressNum.InvokeRequired)
            {
                EnableLoad setpos = new EnableLoad(ShowProgressText);
                object[] en_ena = new object[] { en };
                this.BeginInvoke(setpos, en_ena);
                return;
            }
            else
            {
                ProgressNum.Visible = en;
            }
        }
        public void SetStatusInfo(string text)
        {
            if (StatusInfo.InvokeRequired)
            {
                SetText setpos = new SetText(SetStatusInfo);
                object[] sendtext = new object[] { text };
                this.BeginInvoke(setpos, sendtext);
                return;
            }
            else
            {
                StatusInfo.Text = text;
            }
        }
        public void SetProgressNum(string text)
        {
            if (ProgressNum.InvokeRequired)
            {
                SetText setpos = new SetText(SetProgressNum);
                object[] sendtext = new object[] { text };
                this.BeginInvoke(setpos, sendtext);
                return;
            }
            else
            {
                ProgressNum.Text = text;
            }
        }
        /// <summary>
        /// The length read here sets m_Len, so a file changed after Load File is sent as it is now,
        /// not as its label shows.
        /// </summary>
        private void MB_Burn_Click(object sender, EventArgs e)
        {
            if (this.FilePath_L.Text == "")
            {
                MessageBox.Show("Load firmware file first.");
                return;
            }
            // While a worker runs, a click does nothing, so the buffer it sends stays as it is.
            if (m_bTheadIsOn)
                return;
            //读取整个文件，并写到Buffer中
            using (FileStream fs = new FileStream(this.FilePath_L.Text, FileMode.Open, FileAccess.Read))
            {
                m_Len = fs.Length;
                if (m_pBuf != null)
                {
                    m_pBuf = null;
                }
                BinaryReader read = new BinaryReader(fs);
                // The (int) cast limits this path to files whose length fits in an int.
                m_pBuf = read.ReadBytes((int)m_Len);
                fs.Close();
            }
            // m_bTheadIsOn stays set until the worker ends, so the early return above allows one at a time.
            m_bTheadIsOn = true;
            m_bStop = false;
            // A new worker each run, given this form as p. A new Thread is a foreground thread, so
            // it keeps the process alive until Excute returns.
            FirmwareFunc m_firmwareFunc = new FirmwareFunc();
            m_firmwareFunc.p = this;
            Thread thead = new Thread(new ThreadStart(m_firmwareFunc.Excute));
            thead.Start();
        }

        /// <summary>
        /// Also disables Start, so another Break is needed before the next serial transfer.
        /// </summary>
        private void MB_Abort_Click(object sender, EventArgs e)
        {
            m_bStop = true;
            MB_Burn.Enabled = false;
        }
        /// <summary>
        /// Same as MBLoadfile_Click, and also stores the name and length text used by the Ethernet
        /// path.
        /// </summary>
        private void NetLoadfile_Click(object sender, EventArgs e)
        {
            OpenFWFile.Filter = "HEX (*.hex)|*.hex|BIN (*.bin)|*.bin|All Files (*.*)|*.*";
            OpenFWFile.CheckFileExists = true;
            OpenFWFile.CheckPathExists = false;
            DialogResult DlgResult = this.OpenFWFile.ShowDialog();
            if (DlgResult == DialogResult.OK)
            {
                using (FileStream fs = new FileStream(OpenFWFile.FileName, FileMode.Open, FileAccess.Read))
                {
                    FWFileSize2.Text = fs.Length.ToString();
                    NetFileName = Path.GetFileName(OpenFWFile.FileName);
                    NetFileLen = fs.Length.ToString();
                    NetFilePath_L.Text = OpenFWFile.FileName;
                    if (fs.Length <= 256)
                    {
                        MessageBox.Show("You may choose the wrong file!");
                    }
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Same buffer setup as MB_Burn_Click but runs ExcuteEthernet, which needs no Break step.
        /// Its stream is the one passed to the constructor.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (NetFilePath_L.Text == "")
            {
                MessageBox.Show("Load firmware file first.");
                return;
            }
            if (m_bTheadIsOn)
                return;
            using (FileStream fs = new FileStream(NetFilePath_L.Text, FileMode.Open, FileAccess.Read))
            {
                m_Len = fs.Length;
                if (m_pBuf != null)
                {
                    m_pBuf = null;
                }
                BinaryReader read = new BinaryReader(fs);
                m_pBuf = read.ReadBytes((int)m_Len);
                fs.Close();
            }
            m_bTheadIsOn = true;
            m_bStop = false;
            FirmwareFunc m_firmwareFunc = new FirmwareFunc();
            m_firmwareFunc.p = this;
            Thread thead = new Thread(new ThreadStart(m_firmwareFunc.ExcuteEthernet));
            thead.Start();
        }

        /// <summary>
        /// Only raises m_bStop. Unlike MB_Abort_Click, it leaves every button enabled.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            m_bStop = true;
        }

        private void FB_Abort_Click(object sender, EventArgs e)
        {
            m_bStop = true;
        }

        /// <summary>
        /// BIN is listed first here, so the dialog opens filtered to .bin files.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            OpenFWFile.Filter = "BIN (*.bin)|*.bin|HEX (*.hex)|*.hex|All Files (*.*)|*.*";
            OpenFWFile.CheckFileExists = true;
            OpenFWFile.CheckPathExists = false;
            DialogResult DlgResult = this.OpenFWFile.ShowDialog();
            if (DlgResult == DialogResult.OK)
            {
                using (FileStream fs = new FileStream(OpenFWFile.FileName, FileMode.Open, FileAccess.Read))
                {
                    FWFileSize3.Text = fs.Length.ToString();
                    FBFilePath_L.Text = OpenFWFile.FileName;
                    if (fs.Length <= 256)
                    {
                        MessageBox.Show("You may choose the wrong file!");
                    }
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Same buffer and flag setup as the other Start handlers, then runs ExcuteFrontPanel.
        /// </summary>
        private void FB_Start_Click(object sender, EventArgs e)
        {
            if (FBFilePath_L.Text == "")
            {
                MessageBox.Show("Load firmware file first.");
                return;
            }
            if (m_bTheadIsOn)
                return;
            using (FileStream fs = new FileStream(FBFilePath_L.Text, FileMode.Open, FileAccess.Read))
            {
                m_Len = fs.Length;
                if (m_pBuf != null)
                {
                    m_pBuf = null;
                }
                BinaryReader read = new BinaryReader(fs);
                m_pBuf = read.ReadBytes((int)m_Len);
                fs.Close();
            }
            m_bTheadIsOn = true;
            m_bStop = false;
            FirmwareFunc m_firmwareFunc = new FirmwareFunc();
            m_firmwareFunc.p = this;
            Thread thead = new Thread(new ThreadStart(m_firmwareFunc.ExcuteFrontPanel));
            thead.Start();
        }

      
    }
}
