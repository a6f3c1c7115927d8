/*
 * Sends EDID commands to a device over either a serial port or a network stream, picked by the
 * owner's Net_RS232 flag, and shows a 256-byte EDID as readable text. The learn handlers build a
 * short command whose last byte is a wrapping sum of the bytes from index 3 on, and write it.
 * While the device works, a worker thread animates the progress bar by marshalling DoData back
 * onto the UI thread. A single status byte is then read. The file loader streams 256 file bytes
 * one at a time, each in answer to a request byte from the device. The viewer reads 256 bytes,
 * copies them into EDIDdata for the save button, and hands them to EDIDParser, which walks the
 * base block, its descriptors and a CEA extension through descriptorBlockPaser and ceaBlockPaser.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Net.Sockets;

namespace MA5042{
public class EDID:Form
{
    /// <summary>
    /// Arguments for DoData: BarMax is the number of progress steps and DelayNum the pause in
    /// milliseconds after each, so the animation lasts about BarMax × DelayNum ms (100 × 20 = 2 s).
    /// </summary>
    public struct ProgressParameter
    {
        public int BarMax;
        public int DelayNum;
    }
    /// <summary>
    /// Lets DoData call itself again on the thread that owns EDIDProgress when it was started on a
    /// worker thread.
    /// </summary>
    delegate void DoDataDelegate(object par);

/// <summary>
/// Designer container released in Dispose; it also owns the serial port object created in
/// InitializeComponent.
/// </summary>
System.ComponentModel.IContainer components;
    Panel panel1;
    Label DefaultEDID_L;
    Label label1;
    Button DefaultSubmit;
    ComboBox DefaultEDIDSel;
    Label label2;
    private System.Windows.Forms.ComboBox DefaultSrcSel;
    ProgressBar EDIDProgress;
    /// <summary>
    /// Replaced in the constructor by the port passed in, so every serial read and write goes
    /// through the caller's port.
    /// </summary>
    private System.IO.Ports.SerialPort serialPort1;
 
    /// <summary>
    /// Set from Owner in EDID_Load; its Net_RS232 flag picks the transport in each handler, true
    /// meaning the network stream.
    /// </summary>
    MainDlg FormParent;
    /// <summary>
    /// Last 256 bytes viewed, from the device or a file; SaveEDID_Click writes this array as is, so
    /// before any view it holds the zeros of the array allocated in EDID_Load.
    /// </summary>
    public byte[] EDIDdata;
    /// <summary>
    /// Network transport used by WriteData and ReadData when FormParent.Net_RS232 is true.
    /// </summary>
    public NetworkStream myNetworkStream;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.ComboBox DisplaySrcSel;
    private System.Windows.Forms.Button DisplaySubmit;
    private System.Windows.Forms.ComboBox DisplayEDIDSel;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label DisplayEDID_L;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.ComboBox FileSrcSel;
    private System.Windows.Forms.Button LoadEDID;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label EDIDFile_L;
    private System.Windows.Forms.OpenFileDialog openEDIDFile;
    private System.Windows.Forms.GroupBox ViewEDID_L;
    private System.Windows.Forms.Button SaveEDID;
    private System.Windows.Forms.RichTextBox ViewEDIDBoard;
    private System.Windows.Forms.Button ViewSubmit;
    private System.Windows.Forms.ComboBox ViewEDIDSel;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.SaveFileDialog saveEDIDFile;
 
    /// <summary>
    /// Releases the designer container's components only when disposing from code, then lets the
    /// base form finish its own cleanup.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
     if( disposing )
     {
      if (components != null)
      {
       components.Dispose();
      }
     }
     base.Dispose(disposing);
    }
 
    /// <summary>
    /// Builds the preset, display and file learn panels, the view group with its text board, the
    /// shared progress bar and the two file dialogs. The handlers add one to each combo box's
    /// zero-based position and place it in a command, so reordering the items changes the bytes
    /// sent.
    /// </summary>
    private void InitializeComponent()
    {
     this.components = new System.ComponentModel.Container();
     this.panel1 = new System.Windows.Forms.Panel();
     this.DefaultSrcSel = new System.Windows.Forms.ComboBox();
     this.DefaultSubmit = new System.Windows.Forms.Button();
     this.DefaultEDIDSel = new System.Windows.Forms.ComboBox();
     this.label2 = new System.Windows.Forms.Label();
     this.label1 = new System.Windows.Forms.Label();
     this.DefaultEDID_L = new System.Windows.Forms.Label();
     this.EDIDProgress = new System.Windows.Forms.ProgressBar();
     this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
     this.panel2 = new System.Windows.Forms.Panel();
     this.DisplaySrcSel = new System.Windows.Forms.ComboBox();
     this.DisplaySubmit = new System.Windows.Forms.Button();
     this.DisplayEDIDSel = new System.Windows.Forms.ComboBox();
     this.label3 = new System.Windows.Forms.Label();
     this.label4 = new System.Windows.Forms.Label();
     this.DisplayEDID_L = new System.Windows.Forms.Label();
     this.panel3 = new System.Windows.Forms.Panel();
     this.FileSrcSel = new System.Windows.Forms.ComboBox();
     this.LoadEDID = new System.Windows.Forms.Button();
     this.label5 = new System.Windows.Forms.Label();
     this.EDIDFile_L = new System.Windows.Forms.Label();
     this.openEDIDFile = new System.Windows.Forms.OpenFileDialog();
     this.ViewEDID_L = new System.Windows.Forms.GroupBox();
     this.SaveEDID = new System.Windows.Forms.Button();
     this.ViewEDIDBoard = new System.Windows.Forms.RichTextBox();
     this.ViewSubmit = new System.Windows.Forms.Button();
     this.ViewEDIDSel = new System.Windows.Forms.ComboBox();
     this.label6 = new System.Windows.Forms.Label();
     this.saveEDIDFile = new System.Windows.Forms.SaveFileDialog();
     this.panel1.SuspendLayout();
     this.panel2.SuspendLayout();
     this.panel3.SuspendLayout();
     this.ViewEDID_L.SuspendLayout();
     this.SuspendLayout();
     // 
     // panel1
     // 
     this.panel1.BackColor = System.Drawing.Color.LemonChiffon;
     this.panel1.Controls.Add(this.DefaultSrcSel);
     this.panel1.Controls.Add(this.DefaultSubmit);
     this.panel1.Controls.Add(this.DefaultEDIDSel);
     this.panel1.Controls.Add(this.label2);
     this.panel1.Controls.Add(this.label1);
     this.panel1.Controls.Add(this.DefaultEDID_L);
     this.panel1.Location = new System.Drawing.Point(12, 12);
     this.panel1.Name = "panel1";
     this.panel1.Size = new System.Drawing.Size(296, 139);
     this.panel1.TabIndex = 0;
     // 
     // DefaultSrcSel
     // 
     this.DefaultSrcSel.FormattingEnabled = true;
     this.DefaultSrcSel.Items.AddRange(new object[] {
            "Input1",
            "Input2",
            "Input3",
            "Input4",
            "All Inputs"});
     this.DefaultSrcSel.Location = new System.Drawing.Point(49, 65);
     this.DefaultSrcSel.Name = "DefaultSrcSel";
     this.DefaultSrcSel.Size = new System.Drawing.Size(227, 20);
     this.DefaultSrcSel.TabIndex = 3;
     this.DefaultSrcSel.SelectedIndexChanged += new System.EventHandler(this.DefaultSrcSel_SelectedIndexChanged);
     // 
     // DefaultSubmit
     // 
     this.DefaultSubmit.BackColor = System.Drawing.Color.Azure;
     this.DefaultSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
     this.DefaultSubmit.Location = new System.Drawing.Point(201, 101);
     this.DefaultSubmit.Name = "DefaultSubmit";
     this.DefaultSubmit.Size = new System.Drawing.Size(75, 23);
     this.DefaultSubmit.TabIndex = 1;
     this.DefaultSubmit.Text = "Learn";
     this.DefaultSubmit.UseVisualStyleBackColor = false;
     this.DefaultSubmit.Click += new System.EventHandler(this.DefaultSubmit_Click);
     // 
     // DefaultEDIDSel
     // 
     this.DefaultEDIDSel.FormattingEnabled = true;
     this.DefaultEDIDSel.Items.AddRange(new object[] {
            "1.Full-HD(1080p@60)-24bit 2D & 2ch",
            "2.Full-HD(1080p@60)-24bit 2D & 7.1ch",
            "3.HD(1080i@60)(720p@60)-24bit 2D & 2ch",
            "4.HD(1080i@60)(720p@60)-24bit 2D & 7.1ch",
            "5.Full-HD(1080p@60)-30bit 2D & 2ch",
            "6.Full-HD(1080p@60)-30bit 2D & 7.1ch"});
     this.DefaultEDIDSel.Location = new System.Drawing.Point(49, 29);
     this.DefaultEDIDSel.Name = "DefaultEDIDSel";
     this.DefaultEDIDSel.Size = new System.Drawing.Size(227, 20);
     this.DefaultEDIDSel.TabIndex = 2;
     this.DefaultEDIDSel.SelectedIndexChanged += new System.EventHandler(this.DefaultEDIDSel_SelectedIndexChanged);
     // 
     // label2
     // 
     this.label2.AutoSize = true;
     this.label2.ForeColor = System.Drawing.Color.Black;
     this.label2.Location = new System.Drawing.Point(11, 68);
     this.label2.Name = "label2";
     this.label2.Size = new System.Drawing.Size(18, 12);
     this.label2.TabIndex = 2;
     this.label2.Text = "To";
     // 
     // label1
     // 
     this.label1.AutoSize = true;
     this.label1.ForeColor = System.Drawing.Color.Black;
     this.label1.Location = new System.Drawing.Point(10, 32);
     this.label1.Name = "label1";
     this.label1.Size = new System.Drawing.Size(30, 12);
     this.label1.TabIndex = 1;
     this.label1.Text = "From";
     // 
     // DefaultEDID_L
     // 
     this.DefaultEDID_L.AutoSize = true;
     this.DefaultEDID_L.Font = new System.Drawing.Font("PMingLiU", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
     this.DefaultEDID_L.ForeColor = System.Drawing.Color.Black;
     this.DefaultEDID_L.Location = new System.Drawing.Point(6, 6);
     this.DefaultEDID_L.Name = "DefaultEDID_L";
     this.DefaultEDID_L.Size = new System.Drawing.Size(161, 13);
     this.DefaultEDID_L.TabIndex = 0;
     this.DefaultEDID_L.Text = "Learn  EDID From Default";
     // 
     // EDIDProgress
     // 
     this.EDIDProgress.Location = new System.Drawing.Point(12, 470);
     this.EDIDProgress.Name = "EDIDProgress";
     this.EDIDProgress.Size = new System.Drawing.Size(666, 23);
     this.EDIDProgress.TabIndex = 1;
     // 
     // panel2
     // 
     this.panel2.BackColor = System.Drawing.Color.LemonChiffon;
     this.panel2.Controls.Add(this.DisplaySrcSel);
     this.panel2.Controls.Add(this.DisplaySubmit);
     this.panel2.Controls.Add(this.DisplayEDIDSel);
     this.panel2.Controls.Add(this.label3);
     this.panel2.Controls.Add(this.label4);
     this.panel2.Controls.Add(this.DisplayEDID_L);
     this.panel2.Location = new System.Drawing.Point(12, 157);
     this.panel2.Name = "panel2";
     this.panel2.Size = new System.Drawing.Size(296, 139);
     this.panel2.TabIndex = 2;
     // 
     // DisplaySrcSel
     // 
     this.DisplaySrcSel.FormattingEnabled = true;
     this.DisplaySrcSel.Items.AddRange(new object[] {
            "Input1",
            "Input2",
            "Input3",
            "Input4",
            "All Inputs"});
     this.DisplaySrcSel.Location = new System.Drawing.Point(49, 65);
     this.DisplaySrcSel.Name = "DisplaySrcSel";
     this.DisplaySrcSel.Size = new System.Drawing.Size(227, 20);
     this.DisplaySrcSel.TabIndex = 3;
     // 
     // DisplaySubmit
     // 
     this.DisplaySubmit.BackColor = System.Drawing.Color.Azure;
     this.DisplaySubmit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
     this.DisplaySubmit.Location = new System.Drawing.Point(201, 101);
     this.DisplaySubmit.Name = "DisplaySubmit";
     this.DisplaySubmit.Size = new System.Drawing.Size(75, 23);
     this.DisplaySubmit.TabIndex = 1;
     this.DisplaySubmit.Text = "Learn";
     this.DisplaySubmit.UseVisualStyleBackColor = false;
     this.DisplaySubmit.Click += new System.EventHandler(this.DisplaySubmit_Click);
     // 
     // DisplayEDIDSel
     // 
     this.DisplayEDIDSel.FormattingEnabled = true;
     this.DisplayEDIDSel.Items.AddRange(new object[] {
            "1.Output1",
            "2.Output2",
            "3.Output3",
            "4.Output4"});
     this.DisplayEDIDSel.Location = new System.Drawing.Point(49, 29);
     this.DisplayEDIDSel.Name = "DisplayEDIDSel";
     this.DisplayEDIDSel.Size = new System.Drawing.Size(227, 20);
     this.DisplayEDIDSel.TabIndex = 2;
     // 
     // label3
     // 
     this.label3.AutoSize = true;
     this.label3.ForeColor = System.Drawing.Color.Black;
     this.label3.Location = new System.Drawing.Point(11, 68);
     this.label3.Name = "label3";
     this.label3.Size = new System.Drawing.Size(18, 12);
     this.label3.TabIndex = 2;
     this.label3.Text = "To";
     // 
     // label4
     // 
     this.label4.AutoSize = true;
     this.label4.ForeColor = System.Drawing.Color.Black;
     this.label4.Location = new System.Drawing.Point(10, 32);
     this.label4.Name = "label4";
     this.label4.Size = new System.Drawing.Size(30, 12);
     this.label4.TabIndex = 1;
     this.label4.Text = "From";
     // 
     // DisplayEDID_L
     // 
     this.DisplayEDID_L.AutoSize = true;
     this.DisplayEDID_L.Font = new System.Drawing.Font("PMingLiU", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
     this.DisplayEDID_L.ForeColor = System.Drawing.Color.Black;
     this.DisplayEDID_L.Location = new System.Drawing.Point(4, 5);
     this.DisplayEDID_L.Name = "DisplayEDID_L";
     this.DisplayEDID_L.Size = new System.Drawing.Size(159, 13);
     this.DisplayEDID_L.TabIndex = 0;
     this.DisplayEDID_L.Text = "Learn EDID From Display";
     // 
     // panel3
     // 
     this.panel3.BackColor = System.Drawing.Color.LemonChiffon;
     this.panel3.Controls.Add(this.FileSrcSel);
     this.panel3.Controls.Add(this.LoadEDID);
     this.panel3.Controls.Add(this.label5);
     this.panel3.Controls.Add(this.EDIDFile_L);
     this.panel3.Location = new System.Drawing.Point(12, 302);
     this.panel3.Name = "panel3";
     this.panel3.Size = new System.Drawing.Size(296, 105);
     this.panel3.TabIndex = 4;
     // 
     // FileSrcSel
     // 
     this.FileSrcSel.FormattingEnabled = true;
     this.FileSrcSel.Items.AddRange(new object[] {
            "Input1",
            "Input2",
            "Input3",
            "Input4",
            "All Inputs"});
     this.FileSrcSel.Location = new System.Drawing.Point(49, 32);
     this.FileSrcSel.Name = "FileSrcSel";
     this.FileSrcSel.Size = new System.Drawing.Size(227, 20);
     this.FileSrcSel.TabIndex = 3;
     // 
     // LoadEDID
     // 
     this.LoadEDID.BackColor = System.Drawing.Color.Azure;
     this.LoadEDID.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
     this.LoadEDID.Location = new System.Drawing.Point(201, 62);
     this.LoadEDID.Name = "LoadEDID";
     this.LoadEDID.Size = new System.Drawing.Size(75, 23);
     this.LoadEDID.TabIndex = 1;
     this.LoadEDID.Text = "Load";
     this.LoadEDID.UseVisualStyleBackColor = false;
     this.LoadEDID.Click += new System.EventHandler(this.LoadEDID_Click);
     // 
     // label5
     // 
     this.label5.AutoSize = true;
     this.label5.ForeColor = System.Drawing.Color.Black;
     this.label5.Location = new System.Drawing.Point(11, 35);
     this.label5.Name = "label5";
     this.label5.Size = new System.Drawing.Size(18, 12);
     this.label5.TabIndex = 2;
     this.label5.Text = "To";
     // 
     // EDIDFile_L
     // 
     this.EDIDFile_L.AutoSize = true;
     this.EDIDFile_L.Font = new System.Drawing.Font("PMingLiU", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
     this.EDIDFile_L.ForeColor = System.Drawing.Color.Black;
     this.EDIDFile_L.Location = new System.Drawing.Point(4, 5);
     this.EDIDFile_L.Name = "EDIDFile_L";
     this.EDIDFile_L.Size = new System.Drawing.Size(137, 13);
     this.EDIDFile_L.TabIndex = 0;
     this.EDIDFile_L.Text = "Learn EDID From File";
     // 
     // openEDIDFile
     // 
     this.openEDIDFile.FileName = "openFileDialog1";
     // 
     // ViewEDID_L
     // 
     this.ViewEDID_L.Controls.Add(this.SaveEDID);
     this.ViewEDID_L.Controls.Add(this.ViewEDIDBoard);
     this.ViewEDID_L.Controls.Add(this.ViewSubmit);
     this.ViewEDID_L.Controls.Add(this.ViewEDIDSel);
     this.ViewEDID_L.Controls.Add(this.label6);
     this.ViewEDID_L.Location = new System.Drawing.Point(325, 12);
     this.ViewEDID_L.Name = "ViewEDID_L";
     this.ViewEDID_L.Size = new System.Drawing.Size(353, 395);
     this.ViewEDID_L.TabIndex = 5;
     this.ViewEDID_L.TabStop = false;
     this.ViewEDID_L.Text = "View EDID";
     // 
     // SaveEDID
     // 
     this.SaveEDID.BackColor = System.Drawing.Color.PaleTurquoise;
     this.SaveEDID.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
     this.SaveEDID.Location = new System.Drawing.Point(270, 23);
     this.SaveEDID.Name = "SaveEDID";
     this.SaveEDID.Size = new System.Drawing.Size(69, 23);
     this.SaveEDID.TabIndex = 6;
     this.SaveEDID.Text = "Save as...";
     this.SaveEDID.UseVisualStyleBackColor = false;
     this.SaveEDID.Click += new System.EventHandler(this.SaveEDID_Click);
     // 
     // ViewEDIDBoard
     // 
     this.ViewEDIDBoard.Location = new System.Drawing.Point(22, 65);
     this.ViewEDIDBoard.Name = "ViewEDIDBoard";
     this.ViewEDIDBoard.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
     this.ViewEDIDBoard.Size = new System.Drawing.Size(308, 310);
     this.ViewEDIDBoard.TabIndex = 5;
     this.ViewEDIDBoard.Text = "";
     // 
     // ViewSubmit
     // 
     this.ViewSubmit.BackColor = System.Drawing.Color.PaleTurquoise;
     this.ViewSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
     this.ViewSubmit.Location = new System.Drawing.Point(192, 23);
     this.ViewSubmit.Name = "ViewSubmit";
     this.ViewSubmit.Size = new System.Drawing.Size(69, 23);
     this.ViewSubmit.TabIndex = 4;
     this.ViewSubmit.Text = "View";
     this.ViewSubmit.UseVisualStyleBackColor = false;
     this.ViewSubmit.Click += new System.EventHandler(this.ViewSubmit_Click);
     // 
     // ViewEDIDSel
     // 
     this.ViewEDIDSel.FormattingEnabled = true;
     this.ViewEDIDSel.Items.AddRange(new object[] {
            "Input1",
            "Input2",
            "Input3",
            "Input4",
            "Output1",
            "Output2",
            "Output3",
            "Output4",
            "File"});
     this.ViewEDIDSel.Location = new System.Drawing.Point(55, 25);
     this.ViewEDIDSel.Name = "ViewEDIDSel";
     this.ViewEDIDSel.Size = new System.Drawing.Size(128, 20);
     this.ViewEDIDSel.TabIndex = 3;
     // 
     // label6
     // 
     this.label6.AutoSize = true;
     this.label6.ForeColor = System.Drawing.Color.Black;
     this.label6.Location = new System.Drawing.Point(17, 29);
     this.label6.Name = "label6";
     this.label6.Size = new System.Drawing.Size(30, 12);
     this.label6.TabIndex = 2;
     this.label6.Text = "From";
     // 
     // EDID
     // 
     this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
     this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
     this.BackColor = System.Drawing.Color.Orange;
     this.ClientSize = new System.Drawing.Size(690, 509);
     this.Controls.Add(this.ViewEDID_L);
     this.Controls.Add(this.panel3);
     this.Controls.Add(this.panel2);
     this.Controls.Add(this.EDIDProgress);
     this.Controls.Add(this.panel1);
     this.MaximizeBox = false;
     this.Name = "EDID";
     this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
     this.Text = "EDID";
     this.Load += new System.EventHandler(this.EDID_Load);
     this.panel1.ResumeLayout(false);
     this.panel1.PerformLayout();
     this.panel2.ResumeLayout(false);
     this.panel2.PerformLayout();
     this.panel3.ResumeLayout(false);
     this.panel3.PerformLayout();
     this.ViewEDID_L.ResumeLayout(false);
     this.ViewEDID_L.PerformLayout();
     this.ResumeLayout(false);

    }
 
    /// <summary>
    /// InitializeComponent has to run first because it creates its own serialPort1; assigning the
    /// caller's port afterwards makes the caller's port the one actually used.
    /// </summary>
    public EDID(System.IO.Ports.SerialPort m_port, NetworkStream m_Net)
    {
        InitializeComponent();
        serialPort1 = m_port;
        myNetworkStream = m_Net;
    }
    
    void EDID_Load(object sender, System.EventArgs e)
    {
        // The cast throws unless the dialog is shown with an owner that is a MainDlg, so it must
        // be opened that way.
        FormParent = (MainDlg)this.Owner;
        EDIDdata = new byte[256];
        // Selecting index 0 everywhere means no handler sees SelectedIndex -1; the change handlers
        // wired on the preset panel also fire here and move focus to its Learn button.
        DefaultEDIDSel.SelectedIndex = 0;
        DefaultSrcSel.SelectedIndex = 0;
        DisplayEDIDSel.SelectedIndex = 0;
        DisplaySrcSel.SelectedIndex = 0;
        FileSrcSel.SelectedIndex = 0;
        ViewEDIDSel.SelectedIndex = 0;
    }
    void DefaultEDIDSel_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        // Moves focus to Learn after either preset-panel selection changes, so the next Enter or
        // Space press clicks it.
        DefaultSubmit.Focus();
    }
    void DefaultSrcSel_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        DefaultSubmit.Focus();
    }
    /// <summary>
    /// Applies one preset to one input or to all inputs. It animates the bar while the device
    /// works, then reads a status byte. 0xAA is reported as success; anything else, including no
    /// reply, is reported as failure.
    /// </summary>
    void DefaultSubmit_Click(object sender, System.EventArgs e)
    {
        ProgressParameter par= new ProgressParameter();

        par.BarMax=100;
        par.DelayNum=20;
        int i;
        
        // Bytes 8 and 9 are overwritten below with the input and preset numbers and byte 10 with
        // the checksum; the other bytes are sent as written.
        byte[] cmd={0x7A,0xC1,0x5F,0x08,0x02,0x0D,0x02,0x01,0x01,0x01,0x00};
        byte[] Reply=new byte[4];

        // The red button marks the request as running until the colours are restored at the end.
        DefaultSubmit.BackColor=Color.Red;
        DefaultSubmit.ForeColor=Color.White;
        
        // Both selections are zero-based, so one is added: Input1 becomes 1 and 'All Inputs'
        // (index 4) becomes 5.
        cmd[8]=(byte)DefaultSrcSel.SelectedIndex;
        cmd[9]=(byte)DefaultEDIDSel.SelectedIndex;
        cmd[8]=(byte)(cmd[8]+1);
        cmd[9]=(byte)(cmd[9]+1);
        
        // Writing to all inputs gets a longer animation, 100 steps × 50 ms, about 5 s instead of 2
        // s, so the status read below happens later.
        if(cmd[8]==0x05)
            par.DelayNum=50;
        
        // Byte additions wrap modulo 256, so cmd[10] is the low byte of the sum of cmd[3]..cmd[9];
        // with Input1 and the first preset that is 0x08+0x02+0x0D+0x02+0x01+0x01+0x01 = 0x1C.
        cmd[10]=0x00;
        for(i=3;i<10;i++)
            cmd[10]+= cmd[i];
        
        if (FormParent.Net_RS232)
        {
            WriteData(cmd, 0, 11);
        }

        else
        {
            // Discarding stale input first keeps an old byte from being taken as this command's
            // status reply.
            serialPort1.DiscardInBuffer();
            serialPort1.Write(cmd, 0, 11);
        }
        // The cursor is set directly and stays until it is reset to the arrow after the reply is
        // read.
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        // The worker thread only calls DoData, which uses Invoke to run itself back on this UI
        // thread. The loop below pumps messages with DoEvents so that marshalled call can run, and
        // it exits once the call returns and the thread ends.
        Thread DataThread=new Thread(new ParameterizedThreadStart(DoData));
        DataThread.Start(par);
        
        while(DataThread.IsAlive)
            Application.DoEvents();
        // Short pause after the animation, giving the device a little more time before its status
        // is read.
        Thread.Sleep(100);

        // The network read puts its one byte at index 3 so both transports leave the status byte
        // in Reply[3].
        if (FormParent.Net_RS232)
            i = ReadData(Reply, 3, 1);
        else
            i = RS232Read(Reply, 4);
        // A read that returns nothing gets one retry after 500 ms; if that also gets nothing,
        // Reply still holds zero at index 3 and the result shows as Fail.
        if(i==0)
        {
            Thread.Sleep(500);
            if (FormParent.Net_RS232)
                i = ReadData(Reply, 3, 1);
            else
                i = RS232Read(Reply, 4);
        }

        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
        // 0xAA in Reply[3] means the device accepted the command; any other value, including the
        // zero left by a missing reply, shows Fail.
        if(Reply[3]!=0xAA)
            MessageBox.Show("Fail");
        else
            MessageBox.Show("Complete");
        
        // Resets the bar and the button colours so the panel is ready for another request.
        EDIDProgress.Value=0;
        DefaultSubmit.BackColor=Color.Azure;
        DefaultSubmit.ForeColor=Color.Black;
    }

    /// <summary>
    /// Writes straight to the network stream; unlike ReadData it catches nothing, so a stream
    /// exception reaches the calling click handler.
    /// </summary>
    void WriteData(byte[] cmd, int offset, int Length)
    {
        
        this.myNetworkStream.Write(cmd, offset, Length);
        
    }

    /// <summary>
    /// Returns the count from one Stream.Read call, which may be less than Length. Any exception,
    /// such as a read timeout or a closed socket, is swallowed and reported as 0, the same value a
    /// closed connection gives.
    /// </summary>
    int ReadData(byte[] recieve, int offset, int Length)
    {
        try
        {
            return myNetworkStream.Read(recieve, offset, Length);
        }
        catch
        {
        }
        return 0;
    }
    
    /// <summary>
    /// Runs the progress animation. When started on the worker thread it finds InvokeRequired true
    /// and uses the blocking Invoke to run itself again on the UI thread, so the loop really runs
    /// on the UI thread while the worker waits for it.
    /// </summary>
    void DoData(object par)
    {
        if(EDIDProgress.InvokeRequired)
        {
            DoDataDelegate ReadDelegate = new DoDataDelegate(DoData);
            EDIDProgress.Invoke(ReadDelegate,new object[]{par});
        }
        else
        {
            ProgressParameter para = (ProgressParameter)par;
            // Maximum is BarMax-1 so the last value set fills the bar exactly; with 100 steps the
            // values run 0 to 99.
            EDIDProgress.Maximum=para.BarMax-1;
            
            for(int i=0;i<para.BarMax;i++)
            {
                EDIDProgress.Value=i;
                // DoEvents keeps the window painting during the sleeps, since this loop occupies
                // the UI thread.
                Application.DoEvents();
                Thread.Sleep(para.DelayNum);
            }
        }
    }
    /// <summary>
    /// Clears the first Len bytes so anything not received reads as zero instead of old data, then
    /// returns the count from one SerialPort.Read, which can be fewer than Len. Exceptions, for
    /// example a read timeout or a closed port, give 0.
    /// </summary>
    public int RS232Read(byte[] buf,int Len)
    {
        try
        {
            Array.Clear(buf,0,Len)
            ;
            return serialPort1.Read(buf,0,Len);
        }
        catch
        {
        }
        return 0;
    }
    /// <summary>
    /// Same flow as DefaultSubmit_Click, but cmd[7] differs and byte 9 carries the output number,
    /// so the EDID is taken from the chosen output and written to the chosen input or to all
    /// inputs.
    /// </summary>
    void DisplaySubmit_Click(object sender, System.EventArgs e)
    {
        ProgressParameter par= new ProgressParameter();

        par.BarMax=100;
        par.DelayNum=20;
        int i;
        
        byte[] cmd={0x7A,0xC1,0x5F,0x08,0x02,0x0D,0x02,0x02,0x01,0x01,0x00};
        byte[] Reply=new byte[4];

        DisplaySubmit.BackColor=Color.Red;
        DisplaySubmit.ForeColor=Color.White;

        cmd[8]=(byte)DisplaySrcSel.SelectedIndex;
        cmd[9]=(byte)DisplayEDIDSel.SelectedIndex;
        cmd[8]=(byte)(cmd[8]+1);
        cmd[9]=(byte)(cmd[9]+1);
        
        // All inputs (5) gets 100 × 80 ms, about 8 s of animation, before the status read.
        if(cmd[8]==0x05)
            par.DelayNum=80;
        
        // Same wrapping checksum over cmd[3]..cmd[9]; for Output1 to Input1 it is
        // 0x08+0x02+0x0D+0x02+0x02+0x01+0x01 = 0x1D.
        cmd[10]=0x00;
        for(i=3;i<10;i++)
            cmd[10]+= cmd[i];
        
        if (FormParent.Net_RS232)
        {
            WriteData(cmd, 0, 11);
        }
        else
        {
            serialPort1.DiscardInBuffer();
            serialPort1.Write(cmd, 0, 11);
        }
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        
        Thread DataThread=new Thread(new ParameterizedThreadStart(DoData));
        DataThread.Start(par);
        while(DataThread.IsAlive)
            Application.DoEvents();

        Thread.Sleep(100);
        if (FormParent.Net_RS232)
            i = ReadData(Reply, 3, 1);
        else
            i = RS232Read(Reply, 4);
        // One retry after 500 ms when the first read gets nothing, as on the preset panel.
        if (i == 0)
        {
            Thread.Sleep(500);
            if (FormParent.Net_RS232)
                i = ReadData(Reply, 3, 1);
            else
                i = RS232Read(Reply, 4);
        }         
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
        // 0xAA at index 3 is success; anything else, including the zero of an empty reply, is
        // Fail.
        if(Reply[3]!=0xAA)
            MessageBox.Show("Fail");
        else
            MessageBox.Show("Complete");
        EDIDProgress.Value=0;
        DisplaySubmit.BackColor=Color.Azure;
        DisplaySubmit.ForeColor=Color.Black;
    }

    /// <summary>
    /// Uploads a 256-byte EDID file to one input or to all four, over the serial port only.
    /// </summary>
    void LoadEDID_Click(object sender, System.EventArgs e)
    {
        // The network transport is refused because the byte-by-byte handshake below uses
        // serialPort1 directly.
        if (this.FormParent.Net_RS232)
        {
            MessageBox.Show("Please use serial port !");
            return;
        }
        LoadEDID.BackColor=Color.Red;
        LoadEDID.ForeColor=Color.White;

        // With CheckFileExists the dialog only accepts names of existing files, so the FileStream
        // below normally finds its file.
        openEDIDFile.Filter="BIN (*.bin)|*.bin|All Files (*.*)|*.*";
        openEDIDFile.CheckFileExists=true;
        openEDIDFile.CheckPathExists = false;
        DialogResult result=openEDIDFile.ShowDialog();
        
        if(result ==DialogResult.OK) 
        {
            byte[] newEDID;
            using(FileStream fs=new FileStream(openEDIDFile.FileName,FileMode.Open,FileAccess.Read))
            {
                // A file of any other size is refused with a message.
                if (fs.Length != 256)
                {
                    MessageBox.Show("File is not correct!");
                    LoadEDID.BackColor=Color.Azure;
                    LoadEDID.ForeColor=Color.Black;
                    return;
                }
                BinaryReader br = new BinaryReader(fs);
                // The length check above means ReadBytes gets the whole 256 bytes of the file.
                newEDID=br.ReadBytes(256);
                fs.Close();
            }
            int Counter = 0;
            int j;
            // Byte 8 is replaced with the input number and byte 9 with the checksum of bytes 3 to
            // 8 on each pass.
            byte[] cmd={0x7A, 0xC1, 0x5F, 0x07, 0x02, 0x0D, 0x02, 0x03, 0x01,0x00};
            byte[] Reply = new byte[4];
            // One is added to the zero-based selection, so 1–4 name a single input and 5 means all
            // inputs.
            byte index = (byte)FileSrcSel.SelectedIndex;
            index++;
            // One bar step per byte sent: 256 for one input, or 4 × 256 = 1024 for all inputs,
            // since the loop then runs once per input.
            EDIDProgress.Maximum=(index < 5)?256:1024;
            EDIDProgress.Value=0;
            // k counts inputs 1 to 4; for a single input the loop leaves through the break after
            // its first pass, so only the all-inputs case uses k.
            for(int k=1; k < 5; k++)
            {
                if(index == 5)
                    cmd[8]=(byte)k;
                else
                    cmd[8]=index;
                cmd[9]=0;
                // Wrapping byte sum of cmd[3]..cmd[8]; for Input1 it is
                // 0x07+0x02+0x0D+0x02+0x03+0x01 = 0x1A.
                for (j = 3; j < 9; j++)
                    cmd[9] += cmd[j];
                // When the port is closed the command is not sent, and the byte loop below then
                // fails after ten empty reads.
                if (this.serialPort1.IsOpen)
                {
                    serialPort1.DiscardInBuffer();
                    serialPort1.Write(cmd, 0, 10);
                    // The 30 ms pause gives the device time to answer before the 3-byte
                    // acknowledgement is read.
                    Thread.Sleep(30);
                    int ReadLength = this.RS232Read(Reply, 3);
                    // Only a full 3-byte reply whose first byte is not 0x03 counts as a refusal; a
                    // shorter or empty reply lets the upload go on.
                    if (((ReadLength == 3) && (Reply[0] != 0x03)))
                    {
                        MessageBox.Show("Fail!");
                        this.EDIDProgress.Value = 0;
                        this.LoadEDID.BackColor = Color.Azure;
                        this.LoadEDID.ForeColor = Color.Black;
                        return;
                    }
                }
                // The device asks for each byte by sending one byte; on a read that is not exactly
                // 1 byte the index is stepped back so the same byte is sent after the next
                // request. Ten such reads in a row (a closed port, or a device silent for about
                // five seconds) end the load as failed.
                int Misses = 0;
                for (int i = 0; i < 0x100; i++)
                {
                    if (this.RS232Read(Reply, 1) != 1)
                    {
                        if (++Misses == 10)
                        {
                            MessageBox.Show("Fail!");
                            this.EDIDProgress.Value = 0;
                            this.LoadEDID.BackColor = Color.Azure;
                            this.LoadEDID.ForeColor = Color.Black;
                            return;
                        }
                        i--;
                    }
                    else
                    {
                        Misses = 0;
                        // Sends the byte at position i of the file, so bytes go out strictly in
                        // file order; Counter runs across all passes and drives the bar.
                        this.serialPort1.Write(newEDID, i, 1);
                        this.EDIDProgress.Value = ++Counter;
                    }
                }
                // After 256 bytes the device's closing 3-byte reply is checked under the same rule
                // as the opening one.
                if ((this.RS232Read(Reply, 3) == 3) && (Reply[0] != 0x03))
                {
                    MessageBox.Show("Fail!");
                    this.EDIDProgress.Value = 0;
                    this.LoadEDID.BackColor = Color.Azure;
                    this.LoadEDID.ForeColor = Color.Black;
                    return;
                }
                // A single input needs only one pass.
                if (index != 5)
                    break;
                // In the all-inputs case the device gets a one-second pause between inputs, with
                // none after the fourth.
                if ((k < 4) && (index == 5))
                    Thread.Sleep(1000);
            }
            MessageBox.Show("Completed!");
            EDIDProgress.Value = 0;
            LoadEDID.BackColor = Color.Azure;
            LoadEDID.ForeColor = Color.Black;
            return;
        }
        LoadEDID.BackColor=Color.Azure;
        LoadEDID.ForeColor=Color.Black;
        return ;
    }
    /// <summary>
    /// Reads a 256-byte EDID from one of eight device ports, or from a file when 'File' is chosen.
    /// It keeps a copy in EDIDdata and shows EDIDParser's text on the board.
    /// </summary>
    private void ViewSubmit_Click(object sender, System.EventArgs e)
    {
        ViewSubmit.BackColor=Color.Red;
        ViewSubmit.ForeColor=Color.White;

        byte[] data;
        int sel;
        sel=ViewEDIDSel.SelectedIndex;
        // sel runs 1–8 for Input1–Input4 and Output1–Output4, and is 9 for File; only 1–8 reach
        // the device branch.
        sel++;
        EDIDProgress.Maximum=256;
        byte[] cmd={0x7A,0xC1,0x5F,0x06,0x02,0x0D,0x01,0x01,0x00};
        byte[] Reply=new byte[4];
        
        if(sel<9)
        {
            data=new byte[256];
            // cmd[7] carries the port number. cmd[8] starts at 0x00 from the initializer and
            // becomes the wrapping sum of cmd[3]..cmd[7]; for Input1 that is
            // 0x06+0x02+0x0D+0x01+0x01 = 0x17.
            cmd[7]=(byte)sel;
            int i;
            int ReadLength;
            int count;
            string str;
            for(i=3;i<8;i++)
                cmd[8]+= cmd[i];
            
            if (this.FormParent.Net_RS232)
            {
                this.WriteData(cmd, 0, 9);
                // The network path checks no acknowledgement and instead waits a second before
                // reading the data.
                System.Threading.Thread.Sleep(1000);
            }
            else
            {
                serialPort1.DiscardInBuffer();
                serialPort1.Write(cmd, 0, 9);
                // On the serial path the 3-byte acknowledgement read after 20 ms must start with
                // 0x03; RS232Read zeroes Reply first, so no reply also fails here.
                Thread.Sleep(20);
                RS232Read(Reply, 3);
                if(Reply[0]!=0x03)
                {
                    MessageBox.Show("Fail!");
                    ViewSubmit.BackColor=Color.Azure;
                    ViewSubmit.ForeColor=Color.Black;
                    return;
                }
            }
            if (this.FormParent.Net_RS232)
            {
            
                count = 0;
                // Keeps reading until all 256 bytes arrive; ReadData returns 0 on an error, a
                // timeout or a closed connection, and then the view fails.
                while (count < 256)
                {
                    ReadLength = ReadData(data, count, 256 - count);
                    if (ReadLength == 0)
                    {
                        MessageBox.Show("Fail!");
                        EDIDProgress.Value = 0;
                        ViewSubmit.BackColor = Color.Azure;
                        ViewSubmit.ForeColor = Color.Black;
                        return;
                    }
                    count += ReadLength;
                    EDIDProgress.Value = count;
                }
            }
            else
            {
                // The serial path reads one byte per call. RS232Read clears Reply[0] before each
                // read, so a byte that never arrives is stored as 0, and the loop always runs all
                // 256 times.
                for (int j = 0; j < 256; j++)
                {
                    RS232Read(Reply,1);
                    data[j] = Reply[0];
                    EDIDProgress.Value=j+1;
                }
            }
            // A first byte of 0xFF is taken as a failed read, and nothing is stored or shown.
            if (data[0] == 0xFF)
            {
                MessageBox.Show("Fail!");
                ViewSubmit.BackColor = Color.Azure;
                ViewSubmit.ForeColor = Color.Black;
                return;
            }
            // The copy in EDIDdata is what SaveEDID_Click writes, so Save stores the last EDID
            // viewed.
            Array.Copy(data, EDIDdata,256);
            
            str=EDIDParser(data);
            ViewEDIDBoard.Text=str;
            
            MessageBox.Show("Complete!");
            EDIDProgress.Value=0;
            ViewSubmit.BackColor=Color.Azure;
            ViewSubmit.ForeColor=Color.Black;
            return;
        }
        // The file branch uses the same dialog settings and the same 256-byte length rule as
        // LoadEDID_Click, and shows no Complete message.
        openEDIDFile.Filter="BIN (*.bin)|*.bin|All Files (*.*)|*.*";
        openEDIDFile.CheckFileExists=true;
        openEDIDFile.CheckPathExists = false;
        DialogResult result=openEDIDFile.ShowDialog();
        if(result ==DialogResult.OK) 
        {
            using(FileStream fs=new FileStream(openEDIDFile.FileName,FileMode.Open,FileAccess.Read))
            {
                if(fs.Length!=256)
                {
                    MessageBox.Show("File is not correct!");
                    ViewSubmit.BackColor=Color.Azure;
                    ViewSubmit.ForeColor=Color.Black;
                    return;
                }
                BinaryReader br=new BinaryReader(fs);
                data=br.ReadBytes(256);
                fs.Close();
            }
            Array.Copy(data, EDIDdata,256);
            string str;
            str=EDIDParser(data);
            ViewEDIDBoard.Text=str;
            ViewSubmit.BackColor=Color.Azure;
            ViewSubmit.ForeColor=Color.Black;
        }
    }
    /// <summary>
    /// Returns display text for a 256-byte EDID. A bad header or all-0xFF content returns a single
    /// error line. A bad checksum only adds a warning before the listing.
    /// </summary>
    public string EDIDParser(byte[] p)
    {
        int i=0;
        int sum=0;
        int days=0;
        int temp=0;
        string result="";
        string videoText="";
        // Bytes 0 to 7 must be the fixed EDID header 00 FF FF FF FF FF FF 00; any other value ends
        // parsing with an error string.
        if(p[i]!=0)
        {
            result+="error EDID format";
            return result;
        }
        i=1;
        for(;i<7;i++)
        {
            if(p[i]!=0xFF)
            {
                result+="error edid format";
                return result;
            }
        }
        if(p[i]!=0)
        {
            result+="error EDID format";
            return result;
        }
        i++;
        // days is reused as a flag. It becomes 5 as soon as any byte from 8 to 0xFD is not 0xFF,
        // so only a block that is all 0xFF after the header counts as empty.
        days=0;
        i=8;
        for(;i<0xFE;i++)
        {
            if(p[i]!=0xFF)
                days=5;
        }
        if(days==0)
        {
            result+="EDID is empty!";
            return result;
        }
        // All 128 bytes of a block must sum to 0 modulo 256; if bytes 0..0x7E sum to 0x1234, byte
        // 0x7F must be 0xCC, since 0x34 + 0xCC = 0x100.
        sum=0;
        i=0;
        for(;i<0x7F;i++)
            sum+=p[i];
        if(((p[0x7F]+ sum%256)%256)!=0)
        {
            result+="Note:  The EDID checksum returned by this device is incorrect.\r\n";
            result+="Please review this data carefully before using.\r\n";
        }
        else
        {
            // The extension block's checksum is checked only when the base block passed and byte
            // 126, the extension count, is exactly 1.
            if(p[126]==1)
            {
                sum=0;
                i=0x80;
                for(;i<0xFF;i++)
                    sum+=p[i];
                if((p[0xFF]+ sum%256)%256!=0)
                {
                    result+="Note:  The EDID checksum returned by this device is incorrect.\r\n";
                    result+="Please review this data carefully before using.\r\n";
                }
            }
        }
        days=0;
        i=8;

        // Block 0: edid 1.3 Standard Version
        // ======================
        // Manufacturer ID (Bytes 8 and 9)
        // -----------------------
        result+="Manufacturer ID: ";
        // Each letter is a 5-bit value plus 64, so 1 is 'A'; bytes 0x04 0x21 give the values 1, 1
        // and 1, i.e. 'AAA'.
        result+=(char)(((p[i]&0x7C)>>2)+64);
        i++;
        // Convert the 2-byte bitwise representation to a 3-character ASCII (Base 26) string
        result+=(char)(((p[i-1]&0x03)<<3)+((p[i]&0xE0)>>5)+64);
        result+=(char)((p[i]&0x1F)+64);
        i++;
        result+="\r\n";

        // From byte 10, the steps below move i to 12, 16, 18 and 20, then through 21 and 23 to 35,
        // where the established-timing bits start.
        i+=2;
        days=p[i++];
        days+=p[i++]<<8;
        days+=p[i++]<<16;
        days+=p[i++]<<24;
        
        //Find week & year of manufact
        days=p[i++];
        temp=p[i++];

        days = p[i++];
        temp = p[i++];
        i++;

        i+=2;
        i+=12;
        // videoText gathers the PC timings and is appended at the very end, after the descriptors
        // and CEA blocks.
        videoText+="**********PC Format Support Timing**********\r\n";
        // Byte 35 bit 0 and byte 36 bits 3 and 0 are the only established timings reported; byte
        // 37 is skipped.
        if((p[i++]&0x01)!=0)
            videoText+="800x600@60 Hz\r\n";
        if((p[i]&0x08)!=0)
            videoText+="1024x768@60 Hz\r\n";
        if((p[i++]&0x01)!=0)
            videoText+="1280x1024@75 Hz\r\n";
        i++;
        days=0;
        // Eight 2-byte standard timings sit at bytes 38–53, and a first byte of 1 marks an unused
        // slot. Width = byte × 8 + 248, height = width × aspect, refresh = low 6 bits of the
        // second byte + 60. So 0x81 0x40 gives 1280, aspect code 1 (4:3) so 960, at 60 Hz.
        for(;days<16;days+=2)
        {
            if(p[i+days]!=1)
            {
                temp=p[i+days]*8+248;
                videoText+=("Resolution : "+temp.ToString()+" x ");
                int AspectRatio = (p[i+days+1] & 0xC0)>>6;
                switch (AspectRatio)
                {
                    case 0:
                        // 16:10
                        videoText+=((temp*(10.0/16.0)).ToString());
                        videoText+=("@");
                        videoText+=(((p[i+days+1]&0x3F)+60).ToString());
                        videoText+=("\r\n");
                        break;
                    case 1:
                        // 4:3
                        videoText+=((temp*(3.0/4.0)).ToString());
                        videoText+=("@");
                        videoText+=(((p[i+days+1]&0x3F)+60).ToString());
                        videoText+=("\r\n");
                        break;
                    case 2:
                        // 5:4
                        videoText+=((temp*(4.0/5.0)).ToString());
                        videoText+=("@");
                        videoText+=(((p[i+days+1]&0x3F)+60).ToString());
                        videoText+=("\r\n");
                        break;
                    case 3:
                        //16:9
                        videoText += ((temp*(9.0/16.0)).ToString());
                        videoText += ("@");
                        videoText += (((p[i+days+1]&0x3F)+60).ToString());
                        videoText += ("\r\n");
                        break;
                }
            }
        };
        // i now points at byte 54, the first of four 18-byte descriptors, which end at byte 126.
        i+=16;

        days=1;
        for(;days<5;days++)
        {
            i= this.descriptorBlockPaser(p,ref result,i);
        }
        
        // Byte 126 must be 1 and byte 128, the extension tag, must be 2; otherwise only the base
        // block is reported and videoText is not appended.
        if(p[i]!=0x01)
            return result;
        i+=2;
        if(p[i]!=0x02)
            return result;
        i+=2;
        // Byte 130 is d, the offset in the extension where detailed timings begin. The data blocks
        // fill offsets 4 to d-1, so d-4 bytes from byte 132 are parsed; with d = 0x1A that is 22
        // bytes, bytes 132–153.
        days=p[i++];
        i++;
        // A d of 0 or 0xFF ends the report before the extension's descriptors and videoText.
        if((days==0)||(days==0xFF))
            return result;
        if((days > 4)&&(days<0x7c))
            i=this.ceaBlockPaser(p,ref result,i,days-4);
        // Descriptors are then read while a full 18 bytes fit before byte 256; a return of 0x100
        // from ceaBlockPaser skips this loop.
        while((i+18)<0x100)
            i=this.descriptorBlockPaser(p,ref result,i);
        result+="\r\n";
        result+=videoText;
        result+="\r\n";
        return result;

    }

   /// <summary>
   /// Reads one 18-byte descriptor at i and returns i + 18 on every path. When bytes 0 and 1 are
   /// both nonzero it is a detailed timing: its fields go into locals and nothing is added to
   /// result. Otherwise byte 3 is the tag, and only a monitor name (0xFC) adds text.
   /// </summary>
   public int descriptorBlockPaser(byte[] p, ref string result, int i)
   {
        int end=0;
        byte code;
        if((p[i]!=0)&&(p[i+1]!=0))
        {    
            end=((p[i+1]&0xff)<<8)+(p[i]&0xff);
            // Detailed Timing Descriptors
            // ---------------------------
            // Byte 54-55: Pixel Clock

            i+=2;

            // Bytes 56-58: Horizontal
            int blank=p[i+2];
            code =p[i];
            code=p[i+2];
            code=p[i+1]; 
            i+=3;
            end=(((p[i+2]&0xf0)>>4)<<8)+p[i];
            end=((p[i+2]&0x0f)<<8)+p[i+1];
            i+=3;

            //. Bytes 59-61: Vertical and border
            end=(((p[i+3]&0xC0)>>6)<<8)+p[i];
            end=(((p[i+3]&0X30)>>4)<<8)+p[i+1];
            end=(((p[i+3]&0xC)>>2)<<8)+((p[i+2]&0xF0)>>4);
            end=((p[i+3]&0x3)<<8)+(p[i+2]&0x0F);
            i+=4;
            
            end=(((p[i+2]&0xF0)>>4)<<8)+p[i];
            blank=p[i+2];
            code=p[i+1];
            i+=3;
            // The steps add up to 2 + 3 + 3 + 4 + 3 + 2 + 1 = 18, leaving i on the next
            // descriptor.
            i+=2;
            i++;
        }
        else
        {
            // i now points at descriptor byte 5, so the tag is at i-2 (byte 3) and end = i + 13 is
            // one past the descriptor's last byte.
            i+=5;
            //Descriptor Types
            // -----------------
            // 0xFF - Monitor Serial Number
            // 0xFE - ASCII Text
            // 0xFD - Monitor Range Limits
            // 0xFC - Monitor Description (i.e. name)
            end=i+13;
            switch(p[i-2])
            {

                        case 0xFC:
                            // Parse monitor description
                            result+="Monitor name : ";
                            // All 13 payload bytes are appended as characters, including any line
                            // feed or padding after the name.
                            for(;i!=end;i++)
                            {
                                result+=(char)(p[i]);
                            }
                            result+="\r\n";
                            break;
                        // Serial-number and text descriptors are stepped over and leave only an
                        // empty line.
                        case 0xFF:
                            for(;i!=end;i++)
                            {
                            }
                            result+="\r\n";
                            break;
                            case 0xFE:
                            for(;i!=end;i++)
                            {
                            }
                            result+="\r\n";
                            break;
                            case 0xfd:
                            // A range-limits descriptor is stepped over by 2 + 2 + 9 = 13 bytes,
                            // like an unknown tag, with no text added.
                            i+=2;
                            i+=2;
                            i+=9;
                            break;
                        default:
                            i+=13;
                            break;
            }
        }

        return i;
   }
    /// <summary>
    /// Walks CEA data blocks from i up to i + len. Each header byte holds the tag in bits 7–5 and
    /// the payload length in bits 4–0. Each case consumes header plus payload and leaves i on the
    /// next header.
    /// </summary>
    public int ceaBlockPaser(byte[] p, ref string result, int i, int len)
    {
        // len becomes the absolute end index; an end past 0xFF returns 0x100, which the caller
        // takes as nothing left to read.
        len+=i;
        if(len>0xFF)
            return 0x100;
        int end=0;
        int Index;
        while(i<len)
        {
            Index=(p[i]&0xE0)>>5;
        switch(Index)
        {
        //Describe the audio format support
                case 1:
                // end is the index of the block's last byte; a header 0x23 at byte 132 is tag 1
                // with 3 payload bytes, so end = 135.
                end = (p[i] &0x1f)+i;
                    i++;
                    if(end>=0xFF)
                        return 0x100;
                    result+="\r\n**********Audio Format Support**********\r\n";
                   // Each short audio descriptor is 3 bytes: a case adds 1 and the loop adds 2.
                   // Format is bits 6–3 of the first byte and channels are bits 2–0 plus one, but
                   // 5 and 7 show as 5.1 and 7.1; 0x09 gives LPCM 2 channels, 0x0F LPCM 7.1.
                   for(;i<=end;i+=2)
                    {
                    switch((p[i]&0x78)>>3)
                        {
                        case 0://Reserved
                            i+=3;
                            break;
                        case 1://LPCM
                            if(((p[i]&0x07)==5)||((p[i]&0x07)==7))
                                result+=("LPCM "+(p[i]&0x07).ToString()+".1 channels ");
                            else
                                result+=("LPCM "+((p[i]&0x07)+1).ToString()+" channels ");
                            i++;
                            break;
                        case 2://Dolby Digital
                            if(((p[i]&0x07)==5)||((p[i]&0x07)==7))
                                result+=("Dolby Digital "+(p[i]&0x07).ToString()+".1 channels ");
                            else
                                result+=("Dolby Digital "+((p[i]&0x07)+1).ToString()+" channels ");
                            i++;
                            break;
                        case 3://MPEG1 (Layer-1)*Bitrate is selectable. For decode-ability only.
                            if(((p[i]&0x07)==5)||((p[i]&0x07)==7))
                                result+=("MPEG1(Layers 1 & 2) "+(p[i]&0x07).ToString()+".1 channels ");
                            else
                                result+=("MPEG1(Layers 1 & 2) "+((p[i]&0x07)+1).ToString()+" channels ");
                            i++;
                            break;
                        case 4:
                            if(((p[i]&0x07)==5)||((p[i]&0x07)==7))
                                result+=("MP3 "+(p[i]&0x07).ToString()+".1 channels ");
                            else
                                result+=("MP3 "+((p[i]&0x07)+1).ToString()+" channels ");
                            i++;
                            break;
                        case 5:
                            if(((p[i]&0x07)==5)||((p[i]&0x07)==7))
                                result+=("MPEG2 "+(p[i]&0x07).ToString()+".1 channels ");
                            else
                                result+=("MPEG2 "+((p[i]&0x07)+1).ToString()+" channels ");
                            i++;
                            break;
                        case 6:
                            if(((p[i]&0x07)==5)||((p[i]&0x07)==7))
                                result+=("AAC "+(p[i]&0x07).ToString()+".1 channels ");
                            else
                                result+=("AAC "+((p[i]&0x07)+1).ToString()+" channels ");
                            i++;
                            break;
                    case 7:
                            if(((p[i]&0x07)==5)||((p[i]&0x07)==7))
                                result+=("DTS "+(p[i]&0x07).ToString()+".1 channels ");
                            else
                                result+=("DTS "+((p[i]&0x07)+1).ToString()+" channels ");
                            i++;
                            break;
                    case 8:
                            if(((p[i]&0x07)==5)||((p[i]&0x07)==7))
                                result+=("ATRAC "+(p[i]&0x07).ToString()+".1 channels ");
                            else
                                result+=("ATRAC "+((p[i]&0x07)+1).ToString()+" channels ");
                            i++;
                            break;
                    case 9:
                            if(((p[i]&0x07)==5)||((p[i]&0x07)==7))
                                result+=("One Bit Audio "+(p[i]&0x07).ToString()+".1 channels ");
                            else
                                result+=("One Bit Audio "+((p[i]&0x07)+1).ToString()+" channels ");
                            i++;
                            break;
                    case 10:
                            if(((p[i]&0x07)==5)||((p[i]&0x07)==7))
                                result+=("Dolby Digital + "+(p[i]&0x07).ToString()+".1 channels ");
                            else
                                result+=("Dolby Digital + "+((p[i]&0x07)+1).ToString()+" channels ");
                            i++;
                            break;
                        case 11:
                            // Bit 0 of the descriptor's third byte selects the 'Master' label.
                            if((p[i+2]&0x01)!=0)
                            {
                                if(((p[i]&0x07)==5)||((p[i]&0x07)==7))
                                    result+=("DTS-HD Master "+(p[i]&0x07).ToString()+".1 channels ");
                                else
                                    result+=("DTS-HD Master "+((p[i]&0x07)+1).ToString()+" channels ");
                            }
                            else
                            {
                                if(((p[i]&0x07)==5)||((p[i]&0x07)==7))
                                    result+=("DTS-HD "+(p[i]&0x07).ToString()+".1 channels ");
                                else
                                    result+=("DTS-HD "+((p[i]&0x07)+1).ToString()+" channels ");
                            }
                            i++;
                            break;
                    case 12:
                            if(((p[i]&0x07)==5)||((p[i]&0x07)==7))
                                result+=("Dolby TrueHD "+(p[i]&0x07).ToString()+".1 channels ");
                            else
                                result+=("Dolby TrueHD "+((p[i]&0x07)+1).ToString()+" channels ");
                            i++;
                            break;
                    case 13:
                            if(((p[i]&0x07)==5)||((p[i]&0x07)==7))
                                result+=("DST "+(p[i]&0x07).ToString()+".1 channels ");
                            else
                                result+=("DST "+((p[i]&0x07)+1).ToString()+" channels ");
                            i++;
                            break;
                    case 14:
                            if(((p[i]&0x07)==5)||((p[i]&0x07)==7))
                                result+=("WMA Pro "+(p[i]&0x07).ToString()+".1 channels ");
                            else
                                result+=("WMA Pro "+((p[i]&0x07)+1).ToString()+" channels ");
                            i++;
                            break;
                    case 15:
                            result+=("Reserved for audio format"+((p[i]&0x07)+1).ToString()+".1 channels ");
                            i++;
                            break;
                        }
                    result+=("\r\n");
                    }
                    break;
                case 2:
                //Describe the video format support
                    end = (p[i] &0x1f)+i;
                    i++;
                    if(end>=0xFF)
                        return 0x100;
                    result+="\r\n**********Video Format Support**********\r\n";
                    // Each payload byte is a video code in bits 6–0, with bit 7 masked off; 0x90
                    // gives code 16, 1920x1080p at 60 Hz.
                    for(;i<=end;i++)
                    {
                        switch((p[i]&0x7F))
                        {
                                case 0x00:
                                break;
                                case 1:
                                result+=("640x480p@59.94(60)Hz\r\n");
                                break;
                                case 2:
                                result+=("720x480p@59.94(60)Hz\r\n");
                                break;
                                case 3:
                                result+=("720x480p@59.94(60)Hz\r\n");
                                break;
                                case 4:
                                result+=("1280x720p@59.94(60)Hz\r\n");
                                break;
                                case 5:
                                result+=("1920x1080i@59.94(60)Hz\r\n");
                                break;
                                case 6:
                                result+=("720(1440)x480i@59.94(60)Hz\r\n");
                                break;
                                case 7:
                                result+=("720(1440)x480i@59.94(60)Hz\r\n");
                                break;
                                case 8:
                                result+=("720(1440)x240p@59.94(60)Hz\r\n");
                                break;
                                case 9:
                                result+=("720(1440)x240p@59.94(60)Hz\r\n");
                                break;
                                case 10:
                                result+=("2880x480i@59.94(60)Hz\r\n");
                                break;
                                case 11:
                                result+=("2880x480i@59.94(60)Hz\r\n");
                                break;
                                case 12:
                                result+=("2880x240p@59.94(60)Hz\r\n");
                                break;
                                case 13:
                                result+=("2880x240p@59.94(60)Hz\r\n");
                                break;
                                case 14:
                                result+=("1440x480p@59.94(60)Hz\r\n");
                                break;
                                case 15:
                                result+=("1440x480p@59.94(60)Hz\r\n");
                                break;
                                case 16:
                                result+=("1920x1080p@59.94(60)Hz\r\n");
                                break;
                                case 17:
                                result+=("720x576p@50Hz\r\n");
                                break;
                                case 18:
                                result+=("720x576p@50Hz\r\n");
                                break;
                                case 19:
                                result+=("1280x720p@50Hz\r\n");
                                break;
                                case 20:
                                result+=("1920x1080i@50Hz\r\n");
                                break;
                                case 21:
                                result+=("720(1440)x576i@50Hz\r\n");
                                break;
                                case 22:
                                result+=("720(1440)x576i@50Hz\r\n");
                                break;
                                case 23:
                                result+=("720(1440)x288p@50Hz\r\n");
                                break;
                                case 24:
                                result+=("720(1440)x288p@50Hz\r\n");
                                break;
                                case 25:
                                result+=("2880x576i@50Hz\r\n");
                                break;
                                case 26:
                                result+=("2880x576i@50Hz\r\n");
                                break;
                                case 27:
                                result+=("2880x288p@50Hz\r\n");
                                break;
                                case 28:
                                result+=("2880x288p@50Hz\r\n");
                                break;
                                case 29:
                                result+=("1440x576p@50Hz\r\n");
                                break;
                                case 30:
                                result+=("1440x576p@50Hz\r\n");
                                break;
                                case 31:
                                result+=("1920x1080p@50Hz\r\n");
                                break;
                                case 32:
                                result+=("1920x1080p@23.97(24)Hz\r\n");
                                break;
                                case 33:
                                result+=("1920x1080p@25Hz\r\n");
                                break;
                                case 34:
                                result+=("1920x1080p@29.97(30)Hz\r\n");
                                break;
                                case 35:
                                result+=("2880x480p@59.94(60)Hz\r\n");
                                break;
                                case 36:
                                result+=("2880x480p@59.94(60)Hz\r\n");
                                break;
                                case 37:
                                result+=("2880x576p@50Hz\r\n");
                                break;
                                case 38:
                                result+=("2880x576p@50Hz\r\n");
                                break;
                                case 39:
                                result+=("1920x1080i@50Hz\r\n");
                                break;
                                case 40:
                                result+=("1920x1080i@100Hz\r\n");
                                break;
                                case 41:
                                result+=("1280x720p@100Hz\r\n");
                                break;
                                case 42:
                                result+=("720x576p@100Hz\r\n");
                                break;
                                case 43:
                                result+=("720x576p@100Hz\r\n");
                                break;
                                case 44:
                                result+=("720(1440)x576i@100Hz\r\n");
                                break;
                                case 45:
                                result+=("720(1440)x576i@100Hz\r\n");
                                break;
                                case 46:
                                result+=("1920x1080i@119.88(120)Hz\r\n");
                                break;
                                case 47:
                                result+=("1280x720p@119.88(120)Hz\r\n");
                                break;
                                case 48:
                                result+=("720x480p@119.88(120)Hz\r\n");
                                break;
                                case 49:
                                result+=("720x480p@119.88(120)Hz\r\n");
                                break;
                                case 50:
                                result+=("720(1440)x480i@119.88(120)Hz\r\n");                                
                                break;
                                case 51:
                                result+=("720(1440)x480i@119.88(120)Hz\r\n");
                                break;
                                case 52:
                                result+=("720x576p@200Hz\r\n");
                                break;
                                case 53:
                                result+=("720x576p@200Hz\r\n");
                                break;
                                case 54:
                                result+=("720(1440)x576i@200Hz\r\n");
                                break;
                                case 55:
                                result+=("720(1440)x576i@200Hz\r\n");
                                break;
                                case 56:
                                result+=("720x480p@239.76(240)Hz\r\n");
                                break;
                                case 57:
                                result+=("720x480p@239.76(240)Hz\r\n");
                                break;
                                case 58:
                                result+=("720(1440)x480i@239.76(240)Hz\r\n");
                                break;
                                case 59:
                                result+=("720(1440)x480i@239.76(240)Hz\r\n");
                                break;
                                case 60:
                                result+=("1280x720p@23.97(24)Hz\r\n");
                                break;
                                case 61:
                                result+=("1280x720p@25Hz\r\n");
                                break;
                                case 62:
                                result+=("1280x720p@29.97(30)Hz\r\n");
                                break;
                                case 63:
                                result+=("1920x1080p@119.88(120)Hz\r\n");
                                break;
                                case 64:
                                result+=("1920x1080p@100Hz\r\n");
                                break;
                                default:
                                break;
                        }
                    }
                break;
                
                case 3:
                {
                    // A length below 6 skips the block unread; otherwise i moves onto the payload,
                    // whose byte 5 holds the deep-colour flags tested below.
                    int Vender_end=p[i]&0x1f;
                    if(Vender_end+i>=0xff)
                        return 0x100;
                    if(Vender_end < 6)
                    {
                        i+=Vender_end;
                        i++;
                    }
                    else
                    {
                        i++;
                        result+="**********Deep color Information**********\r\n";
                        if((p[i+5]&0x08)!=0)
                            result+="4:4:4 in deep color modes\r\n";
                        if((p[i+5]&0x10)!=0)
                            result+="10-bit-per-channel deep color\r\n";
                        if((p[i+5]&0x20)!=0)
                            result+="12-bit-per-channel deep color\r\n";
                        if((p[i+5]&0x40)!=0)
                            result+="16-bit-per-channel deep color\r\n";

                        // With 8 or more payload bytes, byte 7's flags decide what follows. Bits 7
                        // and 6 each add 2 latency bytes to skip. Bit 5 announces the byte at 8 +
                        // latency and a format list whose count is bits 7–5 of byte 9 + latency.
                        if(Vender_end>=8)
                        {
                            int Latency_length=0;
                            if((p[i+7]&0x80)!=0)
                                Latency_length=2;
                            if((p[i+7]&0x40)!=0)
                                Latency_length+=2;
                            if((p[i+7]&0x20)!=0)
                            {
                                int fmt1,fmt_Support_Max=0;
                                // Codes 1–4 in the list, starting at byte 10 + latency, are the
                                // four 4K modes named here; other codes add nothing.
                                fmt1 = (p[i+9+Latency_length]&0xE0)>>5;
                                for(int j=0; j<fmt1; j++)
                                {
                                    if(p[i+0xA+Latency_length+j]==0x01)
                                        result+=("4K x 2K@(29.97)30 Hz\r\n");               
                                    if(p[i+0xA+Latency_length+j]==0x02)
                                        result+=("4K x 2K@25 Hz\r\n");
                                    if(p[i+0xA+Latency_length+j]==0x03)
                                        result+=("4K x 2K@(23.98)24 Hz\r\n");
                                    if(p[i+0xA+Latency_length+j]==0x04)
                                        result+=("4K x 2K@24 Hz(SMPTE)\r\n");
                                }

                                /***For 3D formats Description***/
                                if((p[i+8+Latency_length]&0x80)!=0)
                                {
                                    // 3D details are read only when bit 7 of byte 8 + latency is
                                    // set and bits 6–5 give 1 or 2; the offsets first skip past
                                    // the format list.
                                    fmt_Support_Max = (p[i+8+Latency_length]&0x60)>>5;
                                    Latency_length+= fmt1;
                                    if((fmt_Support_Max==1)||(fmt_Support_Max==2))
                                    {
                                        result+="\r\n**********3D Support**********\r\n";                                                                           
                                        if(p[i+0xA+Latency_length]!=0)
                                            result+=("Side-by-Side(Half) with all sub-sampling\r\n"); 
                                        if((p[i+0xB+Latency_length]&0x01)!=0)
                                            result+=("Frame packing\r\n");
                                        if((p[i+0xB+Latency_length]&0x02)!=0)
                                            result+=("Field alternative\r\n");
                                        if((p[i+0xB+Latency_length]&0x04)!=0)
                                            result+=("Line alternative\r\n");
                                        if((p[i+0xB+Latency_length]&0x08)!=0)
                                            result+=("Side-by-Side(Full)\r\n");
                                        if((p[i+0xB+Latency_length]&0x10)!=0)
                                            result+=("L + depth\r\n");
                                        if((p[i+0xB+Latency_length]&0x20)!=0)
                                            result+=("L + depth + graphics + graphics-depth\r\n");
                                    }
                                }
                            }
                        }
                        // i was already moved past the header, so adding the length lands on the
                        // next header.
                        i+=Vender_end;
                    }
                }
                break;
                
                case 4:
                
                    // For tag 4 only a line break per 3 payload bytes is added, after the same end
                    // check as the audio and video blocks.
                    end = (p[i]&0x1F)+i;
                    i++;
                    if(end>=0xFF)
                        return 0x100;
                    for(;i<end;i+=3)
                    {
                        result+="\r\n";
                    }
                    break;
               
               
                case 5:
                case 6:
                case 7:
                {
                    // Tags 5, 6 and 7 are stepped over by header plus length.
                    int Vender_end=p[i]&0x1f;
                    i+=Vender_end;
                    i++;
                    
                }
                break;
                
                case 0:
                {
                    // Tag 0 is stepped over the same way, after checking that the block ends below
                    // byte 0xFF.
                    int Vender_end=p[i]&0x1f;
                    if(Vender_end+i>=0xff)
                        return 0x100;
                    i+=Vender_end;
                    i++;
                    
                }
                break;
                
                default:
                    i=len;
                    break;

        }
        }
        return i;

   }
    

    /// <summary>
    /// Writes the 256 bytes in EDIDdata to the chosen file; OpenFile creates or overwrites it, and
    /// closing the writer closes that stream.
    /// </summary>
    private void SaveEDID_Click(object sender, System.EventArgs e)
    {
        
       saveEDIDFile.Filter="BIN File | *.bin";
       saveEDIDFile.Title="Save an BIN File";
       DialogResult result=saveEDIDFile.ShowDialog();
        if (result == DialogResult.OK && saveEDIDFile.FileName != "")
        {            
            BinaryWriter bw=new BinaryWriter(saveEDIDFile.OpenFile());
            bw.Write(EDIDdata);
            bw.Close();
        }
    }
}
}
