/*
 * Drives a four-output video-wall switcher over either a serial port or a TCP link, chosen by
 * Net_RS232, and mirrors the device's state in preview pictures. Each command built here is a byte
 * array whose last byte is the low byte of the sum of its bytes from index 3 on. It goes out
 * through WriteData or serialPort1.Write, usually followed by a sleep and a short read; serial
 * replies are accepted on a leading 3, network replies on 0xAA or on a full byte count. Each
 * output's layout is kept twice: VWsetting holds it in input pixels and VWShow in 320x180 preview
 * pixels, both indexed by Global.TV_Num. The output selectors set TV_Num before ReadParameter,
 * FineTune or Apply act on it. Connecting reads all four outputs' parameters, and accepted layout
 * changes are redrawn through PreViewVW and the VWDefault overview.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.IO.Ports;



namespace MA5042
{
	public partial class MainDlg : Form
	{
		/// <summary>
		/// Parsed with IPAddress.Parse on every connect click, so a malformed string throws there.
		/// </summary>
		public String ConnectIP = "192.168.1.1";
        public byte[] IPAddressData;
        public Byte[] ConnectIP_B = { 192, 168, 1,1};


		/// <summary>
		/// Kept equal to ComSel.Text by MainDlg_Load and ComSel_SelectedIndexChanged; the connect
		/// code reads ComSel.Text itself when it names the serial port.
		/// </summary>
		public String COMPort;
        /// <summary>
        /// Put in front of the device's firmware reply in the Version message box.
        /// </summary>
        const String softVersion = "Software version: 4x4A_SW_00_04";

        /// <summary>
        /// Net_RS232 picks the link: true sends through myNetworkStream, false through serialPort1.
        /// NetIsOpen is true only while the TcpClient opened by pictureBox2_Click is open;
        /// Global.DeviceOn is the separate flag for a device that answered the status query.
        /// </summary>
        public bool Net_RS232,NetIsOpen;
        /// <summary>
        /// Taken from m_NetFunc after a successful connect and used by WriteData, ReadData and the
        /// child dialogs; its 500 ms read timeout makes a silent device show up as ReadData
        /// returning 0.
        /// </summary>
        public NetworkStream myNetworkStream;
        TcpClient m_NetFunc;


        /// <summary>
        /// One rectangle per output in the 320x180 preview space, indexed like VWsetting; PreViewVW
        /// crops the preview picture with it and DrawSingleTV outlines it on the overview.
        /// </summary>
        Rectangle[] VWShow;


        #region Video_Wall_基本設定相關

        // Divided tv numbers and outputs

        

        public struct VWParameter
        {
            /// <summary>
            /// One output's video-wall layout in input pixels. The picture is cut into DH by DV
            /// cells numbered from 1 row by row; SelectArea picks the cell, and the four masks push
            /// its edges outward from the cell border (a positive MaskL moves the left edge further
            /// left).
            /// </summary>
            public int DH;                      //水平方向分割數
            public int DV;                      //垂直方向分割數

            /// <summary>
            /// Cell number from 1, row-major: with DH = 2, area 3 is column (3-1)%2 = 0, row
            /// (3-1)/2 = 1.
            /// </summary>
            public int SelectArea;   //選取要傳哪個區塊過去

            /// <summary>
            /// Signed pixel counts. On the wire the left and top masks are sent as 500 minus the
            /// value and the right and bottom masks as 500 plus it, so zero travels as 500, the
            /// 0x01,0xF4 pair in every layout command template.
            /// </summary>
            public int MaskL;
            public int MaskR;
            public int MaskT;
            public int MaskB;
            /// <summary>
            /// HS and VS are the area's top-left corner in input pixels, Width and Height its size,
            /// all derived from the split, area and masks together with the input resolution.
            /// </summary>
            public int HS;
            public int VS;
            public int Width;
            public int Height;
            /// <summary>
            /// Index into the OutputRS list, as last read from the device by ReadParameter.
            /// </summary>
            public int OutputResolution;

            /// <summary>
            /// Arguments follow field order: DH, DV, SelectArea, MaskL, MaskR, MaskT, MaskB, HS,
            /// VS, Width, Height, OutputResolution.
            /// </summary>
            public VWParameter(int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9, int p10, int p11,int p12)
            {
                DH              =     p1;
                DV              =     p2;
                SelectArea      =     p3;
                MaskL           =     p4;
                MaskR           =     p5;
                MaskT           =     p6;
                MaskB           =     p7;
                HS              =     p8;
                VS              =     p9;
                Width           =     p10;
                Height          =     p11;
                OutputResolution =    p12;
            }
        };




        /// <summary>
        /// One entry per output, indexed by Global.TV_Num (0 to 3); each starts as a single full
        /// 1920x1080 cell with no masks.
        /// </summary>
        public VWParameter[] VWsetting = new VWParameter[4]//放目前狀態
            {
                new VWParameter(1,1,1,0,0,0,0,0,0,1920,1080,0),
                new VWParameter(1,1,1,0,0,0,0,0,0,1920,1080,0),
                new VWParameter(1,1,1,0,0,0,0,0,0,1920,1080,0),
                new VWParameter(1,1,1,0,0,0,0,0,0,1920,1080,0),
                
            };
        
        #endregion


      
        /// <summary>
        /// Size of the preview pictures the layout is drawn in, set to 320x180 at load.
        /// </summary>
        int ResolutionH,ResolutionV;
        /// <summary>
        /// Input pixels per preview pixel, RealResolution divided by Resolution; 6 on both axes for
        /// a 1920x1080 input.
        /// </summary>
        float RatioH,RatioV;
        /// <summary>
        /// Input resolution of the output last read by ReadParameter, replaced only when the device
        /// reports 1 to 1920 wide and 1 to 1200 high.
        /// </summary>
        int RealResolutionH, RealResolutionV;
        

		#region  初始設定
		/// <summary>
		/// Only builds the controls; all state is set in MainDlg_Load.
		/// </summary>
		public MainDlg()
		{

			InitializeComponent();


		}


		/// <summary>
		/// Connect button that toggles the link. With no device on, it opens the selected link,
		/// sends the status query and, on a full reply, fills Global.OutputInfo and reads every
		/// output's layout; with a device on, it closes the link that Net_RS232 names.
		/// </summary>
		private void pictureBox2_Click(object sender, EventArgs e)
		{                                            //connect~~
            // Status query; its last byte 0x07 is 0x04 + 0x02 + 0x01, the checksum rule used
            // throughout. UpdateStatus resends the same bytes.
            Byte[] s1DeviceSelect = { 0x7A, 0xC1, 0x5F, 0x04, 0x02, 0x01, 0x07 };
            Byte[] CheckComm = new Byte[20];
            int Count;

            // Parsed before the link type is checked, so a malformed ConnectIP throws even when
            // the serial link is selected.
            IPAddress addr = IPAddress.Parse(ConnectIP);


            #region 建立連線
			if(Global.DeviceOn==false)
			{
                if (Net_RS232)  //Ethernet
                { 
                    if (NetIsOpen == false)
                    {
                        m_NetFunc = new TcpClient();

                        try
                        {

                            Cursor.Current = Cursors.WaitCursor;

                            // Blocking connect on the UI thread; a refused or unreachable host
                            // throws into the catch below.
                            m_NetFunc.Connect(addr, 9760);
                            NetIsOpen = true;

                            Cursor.Current = Cursors.Arrow;

                            // Connect_E marks a socket that is open but not yet confirmed; it
                            // becomes Connect only after the reply checks out, or goes back to
                            // Connect_D.
                            pictureBox1.Image = MA5042.Properties.Resources.Connect_E;
                            pictureBox1.Refresh();

                            myNetworkStream = m_NetFunc.GetStream();
                            myNetworkStream.ReadTimeout = 500;


                            //send command check status

                            WriteData(s1DeviceSelect, 7);
                            // The device gets half a second to answer before a single Read, which
                            // returns only what has arrived, so a reply still in transit comes
                            // back short and fails the count check.
                            Thread.Sleep(500);

                            // The network reply is read from index 0, so the four routed inputs
                            // are bytes 0 to 3; the serial branch reads 14 bytes and finds them at
                            // 3 to 6.
                            Count = ReadData(CheckComm,0,9);

                            if (Count != 9)
                            {
                                NetIsOpen = false;
                                m_NetFunc.Close();

                                pictureBox1.Image = MA5042.Properties.Resources.Connect_D;
                                pictureBox1.Refresh();
                                return;
                            }
                            


                             // OutputInfo[n] is the input, numbered 1 to 4, routed to output n+1.
                             Global.OutputInfo[0] = CheckComm[0];
                             Global.OutputInfo[1] = CheckComm[1];
                             Global.OutputInfo[2] = CheckComm[2];
                             Global.OutputInfo[3] = CheckComm[3];


                            Global.DeviceOn = true;

                            pictureBox1.Image = MA5042.Properties.Resources.Connect;
                            pictureBox1.Refresh();

                            // Uses Global.TV_Num before it is reset below; a routed input outside
                            // 1 to 4 makes SelectedIndex throw, which the catch treats as a failed
                            // connect.
                            SingleSel.SelectedIndex = Global.OutputInfo[Global.TV_Num] - 1;

                            // Outputs are read from 3 down to 0, so the last ReadParameter call
                            // leaves TV_Num at 0 and the shared boxes, RealResolution and the
                            // ratios describing output 1. Each network read sleeps about 6
                            // seconds, so the four take over 20 seconds.
                            Global.TV_Num = 3;
                            ReadParameter();
                            Global.TV_Num = 2;
                            ReadParameter();
                            Global.TV_Num = 1;
                            ReadParameter();
                            Global.TV_Num = 0;
                            ReadParameter();

                            // Output 1's radio is checked to match the TV_Num the reads leave
                            // behind.
                            VWRadioChange(1);

                            VW1.Invalidate(); VW2.Refresh(); VW3.Refresh(); VW4.Refresh(); VWDefault.Invalidate();

                            // Setting Checked from code does not raise the Click handlers, so no
                            // split or rotate command is sent here; only the radios are reset to
                            // None.
                            QuickSplit0.Checked = true;
                            QuickSplit1.Checked = false;
                            QuickSplit2.Checked = false;
                            QuickSplit3.Checked = false;

                            QuickRotate0.Checked = true;
                            QuickRotate1.Checked = false;
                            QuickRotate2.Checked = false;

                        }
                        catch
                        {
                            Cursor.Current = Cursors.Arrow;

                            // A failed connect, write or read closes the client and marks the
                            // link down, so the next click connects again.
                            NetIsOpen = false;
                            Global.DeviceOn = false;
                            m_NetFunc.Close();

                            pictureBox1.Image = MA5042.Properties.Resources.Connect_D;
                            pictureBox1.Refresh();
                            return;
                            
                        }
                        



                    }



                }
                else  // serial port
                {

             

                    // A port left open from an earlier attempt is closed first, because PortName
                    // cannot be changed while the port is open.
                    if (serialPort1.IsOpen) serialPort1.Close();

                    try
                    {
                        // Empty when no COM port was found at load; the failure then lands in the
                        // catch below.
                        serialPort1.PortName =  ComSel.Text;


                        serialPort1.ReadTimeout = 500;
                        serialPort1.WriteTimeout = 1000;

					   serialPort1.BaudRate = 115200;


                        serialPort1.Open();
                      
                    }
                    catch
                    {
                        // Any failure to name or open the port is reported as the port being in
                        // use.
                        MessageBox.Show(ComSel.Text + " port used");
                        return;
                    }

                    if (serialPort1.IsOpen)
                    {
                        pictureBox1.Image = MA5042.Properties.Resources.Connect_E;  //點綠燈
                        pictureBox1.Refresh();


                        // Stale bytes are dropped so that the 14-byte read sees only this reply.
                        serialPort1.DiscardInBuffer();
                        serialPort1.Write(s1DeviceSelect, 0, 7);      //送指令出去  

                        Thread.Sleep(500);

                        // The serial reply has three bytes before the four routed inputs, so a
                        // full reply is 14 bytes.
                        Count = Global.RS232Read(serialPort1,CheckComm, 14);
                        if (Count == 14)
                        {

							// device power on
							Global.OutputInfo[0] = CheckComm[3];
							Global.OutputInfo[1] = CheckComm[4];
							Global.OutputInfo[2] = CheckComm[5];
							Global.OutputInfo[3] = CheckComm[6];


							// Reconstruct the GUI


							Global.DeviceOn = true;

							pictureBox1.Image = MA5042.Properties.Resources.Connect;  //點綠燈
							pictureBox1.Refresh();

							SingleSel.SelectedIndex = Global.OutputInfo[Global.TV_Num] - 1;

							Global.TV_Num = 3;
							ReadParameter();
							Global.TV_Num = 2;
							ReadParameter();
							Global.TV_Num = 1;
							ReadParameter();
							Global.TV_Num = 0;
							ReadParameter();

							VWRadioChange(1);

							VW1.Invalidate(); VW2.Refresh(); VW3.Refresh(); VW4.Refresh(); VWDefault.Invalidate();

							QuickSplit0.Checked = true;
							QuickSplit1.Checked = false;
							QuickSplit2.Checked = false;
							QuickSplit3.Checked = false;

							QuickRotate0.Checked = true;
							QuickRotate1.Checked = false;
							QuickRotate2.Checked = false;
							




						}
						else
						{
							// A short serial reply leaves the port open and DeviceOn false, so the
							// next click closes and reopens it.
							pictureBox1.Image = MA5042.Properties.Resources.Connect_D;
							pictureBox1.Refresh();


						}
                    }
                    else
                    {
                        MessageBox.Show("Open COM port fail");
                        return;
                    }
                }
                                 

            }
            #endregion

            #region  解除連線
			else                       //device is on
            {
                // Disconnect closes only the link Net_RS232 names; UseRS232_Click and UseNet_Click
                // close links when the type is switched.
                if (Net_RS232 == true)
                {
                    m_NetFunc.Close();
                    NetIsOpen = false;
  

                }
                else
                {
				
					serialPort1.Close();
				

                }
                Global.DeviceOn = false;
                pictureBox1.Image = MA5042.Properties.Resources.Connect_D;
                pictureBox1.Refresh();


            }
            #endregion 


		}
		/// <summary>
		/// Sets the starting state: a full-frame layout on every output, input 1 routed everywhere,
		/// the serial link selected, and the 320x180 preview scaled against a 1920x1080 input.
		/// </summary>
		private void MainDlg_Load(object sender, EventArgs e)
		{
            
            //取得所有現在裝置

            ComSel.Items.AddRange(SerialPort.GetPortNames());

            // Port names from SerialPort.GetPortNames fill the list; when there are none, the
            // index stays -1 and ComSel.Text is empty.
            if (ComSel.Items.Count != 0)
            {
                ComSel.SelectedIndex = 0;
            }
            else
            {
                ComSel.SelectedIndex = -1;
            }


            QuickInputSel.SelectedIndex = 0;

			Global.DeviceOn = false;

			Global.DrawOn = 0;					//Set video wall 1 on draw line mode

			Global.VWMouseDown = false;


			// Four preview rectangles, one per output, all set below to the whole 320x180 preview.
			VWShow = new Rectangle[4];


			COMPort =  ComSel.Text;
            
			Global.VWSelectNum = 1;
			// VWSelectNum and VWANAreaNum hold the selected area and the cell count; the layout
			// methods later set them to SelectArea and DH * DV.
			Global.VWANAreaNum = 1;

			// The input is taken as 1920x1080 until ReadParameter reads a real resolution.
			ResolutionH = 320;
			ResolutionV = 180;
			RealResolutionH = 1920;
			RealResolutionV = 1080;

			// Divided as floats so the fraction stays: 1920 / 320 = 6 and 1080 / 180 = 6, and an
			// input of 1366 wide gives 4.27.
			RatioH = ((float)RealResolutionH / ResolutionH);		//x6
			RatioV = ((float)RealResolutionV / ResolutionV);		//x6

			VWShow[0].X = 0;
			VWShow[0].Width = 320;
			VWShow[0].Y = 0;
			VWShow[0].Height = 180;

			// Rectangle is a struct, so this chained assignment gives each output its own copy.
			VWShow[3] =VWShow[2] =VWShow[1]= VWShow[0];


			// Input 1 is taken as routed to every output until the device reports otherwise on
			// connect.
			Global.OutputInfo = new Int32[4]{ 1,1,1,1};
			Global.TV_Num = 0;

			NetIsOpen = false;
			Net_RS232 = false;

			Global.DefaultImage=MA5042.Properties.Resources.VW;
			// Setting SelectedIndex from code does not raise SelectionChangeCommitted, so no
			// resolution or routing command is sent at load.
			OutputRS.SelectedIndex =0;

			QuickSplit0.Checked = true;
			QuickRotate0.Checked = true;

			SingleSel.SelectedIndex = 0;						//SIG sel
			RotateAngle.SelectedIndex = 0;

			SaveMappingSel.SelectedIndex = 0;					//Recall and save num
			PresetMappingSel.SelectedIndex = 0;

            IPAddressData = new byte[20];

		}

        #endregion


		//分割數 單項調整
        private void SplitH_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only the digits 1 to 4 and backspace (8) get through; with MaxLength 1 the box holds
			// a single split count.
			if ((e.KeyChar< char.Parse("1") | (e.KeyChar> char.Parse("4"))) & (e.KeyChar !=8))
			{
				e.Handled = true;
			}
		}
		/// <summary>
		/// Same filter for the vertical split count.
		/// </summary>
		private void SplitHV_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((e.KeyChar< char.Parse("1") | (e.KeyChar> char.Parse("4"))) & (e.KeyChar !=8))
			{
				e.Handled = true;
			}
		}


		//Select Area 調整
        private void SplitHSel_KeyPress(object sender, KeyPressEventArgs e)
		{


		}



		/// <summary>
		/// Works out output 1's area from the split and mask boxes without contacting the device,
		/// stores it in VWsetting[0] and redraws its preview. Example: SplitH 2, SplitV 1, area 2,
		/// masks 0 gives Widths 160 and X 160, so at ratio 6 the area runs from 960 to 1920, width
		/// 960.
		/// </summary>
		private void VWPreView_Click(object sender, EventArgs e)
		{
			Rectangle IntSelRect = new Rectangle();
            Byte i ;
			int X,Y;
			int SelectArea = int.Parse(SplitHSel.Text);

            int DH = int.Parse(SplitH.Text);
            int DV = int.Parse(SplitV.Text);
			// Integer division: with three columns, 320/3 = 106, so the cells cover 318 preview
			// pixels.
			int Widths = ResolutionH / DH;
			int Heights = ResolutionV / DV;

			int MaskLL,MaskRR,MaskTT,MaskBB;


            i = 0;
			// This path always edits output 1 and forces TV_Num to 0.
			Global.TV_Num = 0;

			Global.VWSelectNum = SelectArea;
			Global.VWANAreaNum = DH * DV;



			X = ((SelectArea - 1) % DH) * Widths;
			Y = ((SelectArea - 1) / DH) * Heights;

			IntSelRect.X = X;
			IntSelRect.Width = Widths;
			IntSelRect.Y = Y;
			IntSelRect.Height = Heights;



			// Each edge is checked against the input frame before anything is stored; any left
			// mask on the first column, where X is 0, stops here with Out Of Range.
			MaskLL = (int)(X * RatioH) - int.Parse(MaskLeft.Text);
			if (MaskLL<0)
			{
				MessageBox.Show("Out Of Range");
				return;
			}

			MaskRR = (int)(IntSelRect.Right * RatioH) + int.Parse(MaskRight.Text);
			if(MaskRR>RealResolutionH)
			{
				MessageBox.Show("Out Of Range");
				return;

			}

			MaskTT = (int)(Y * RatioV) - int.Parse(MaskUpper.Text);
			if(MaskTT<0)
			{
				MessageBox.Show("Out Of Range");
				return;

			}

			MaskBB = (int)(IntSelRect.Bottom * RatioV) + int.Parse(MaskBottom.Text);
			if(MaskBB>RealResolutionV)
			{
				MessageBox.Show("Out Of Range");
				return;

			}



			SelectAreaHS.Text = MaskLL.ToString();
			SelectAreaH.Text = (MaskRR - MaskLL).ToString();
			SelectAreaVS.Text = MaskTT.ToString();
			SelectAreaV.Text = (MaskBB - MaskTT).ToString();

			VWsetting[i].DH = DH;
			VWsetting[i].DV = DV;
			VWsetting[i].SelectArea = SelectArea;
			VWsetting[i].MaskL = int.Parse(MaskLeft.Text);
			VWsetting[i].MaskR = int.Parse(MaskRight.Text);
			VWsetting[i].MaskT = int.Parse(MaskUpper.Text);
			VWsetting[i].MaskB = int.Parse(MaskBottom.Text);
			VWsetting[i].HS = MaskLL;
			VWsetting[i].VS = MaskTT;
			VWsetting[i].Width = (MaskRR - MaskLL);
			VWsetting[i].Height = MaskBB - MaskTT;

            //scale
            VWShow[i].X = (int)(MaskLL / RatioH);
            VWShow[i].Width = (int)((MaskRR - MaskLL) / RatioH);
			
            VWShow[i].Y = (int)(MaskTT / RatioV);
			VWShow[i].Height = (int)((MaskBB - MaskTT) / RatioV);
			
            
			// PreViewVW crops the routed input's picture with VWShow[0] into VW1.
			PreViewVW(i);
			
            
            VWDefault.Invalidate(); 

}

		#region Active box set

		/// <summary>
		/// Keeps the selected area within the current DH * DV cells; an empty box is left as it is.
		/// </summary>
		private void SplitHSel_TextChanged(object sender, EventArgs e)
		{
			int m;
			int n;
			if (SplitHSel.Text == "")
			{


				return;

			}
			else
			{
				// Reads SplitH and SplitV as they stand, so code that sets all three boxes must
				// set the split counts first. With 2x2, typing 5 resets the box to 1.
				m = int.Parse(SplitH.Text) * int.Parse(SplitV.Text);
				n = int.Parse(SplitHSel.Text);

				// Areas are numbered from 1, so zero is rejected as well.
				if (n<1 | n> m)
				{
					// Assigning Text raises this handler again; "1" passes the check, so it stops
					// there.
					SplitHSel.Text = "1";
				}
			}
		}



		//All 視頻牆輸出入調整並且顯示到畫面上
		private void pictureBox3_MouseMove(object sender, MouseEventArgs e)
		{


		}
		private void pictureBox3_MouseDown(object sender, MouseEventArgs e)
		{


		}
		private void pictureBox3_MouseUp(object sender, MouseEventArgs e)
		{



		}


		#endregion

	
		private void Network_Click(object sender, EventArgs e)
		{

		

		}

		private void EDIDControl_Click(object sender, EventArgs e)
		{
		
	
		}

		private void DefaultReset_Click(object sender, EventArgs e)
		{

	}


	/// <summary>
	/// Sends one output's layout exactly as stored in VWsetting, which loadToolStripMenuItem_Click
	/// fills. When the device acknowledges, it stores the derived HS, VS, Width and Height and
	/// redraws the preview. A mask that pushes an edge off the input shows Out Of Range, and
	/// nothing is sent.
	/// </summary>
	private void UpdateSettingFromFile(Byte TVNum)
	{
		int MaskLL,MaskRR,MaskTT,MaskBB;
		Int32 RecievedCount;
		// Layout command template, with the bytes set below: byte 6 is the output, 7 the area, 8
		// and 9 the split counts, 10 to 17 four big-endian mask words and 18 the checksum. The
		// template's mask words are 0x01F4, which is 500, a zero mask.
		Byte[] s1User = new Byte[]
			{0x7A,0xC1,0x5F, 0X10,0X02,0X00,0X01,0X01,0X01,0X01,0X01,0XF4,0X01,0XF4,0X01,0XF4,0x01,0XF4,0X00    }; 


		Byte[] ReceivedData = new Byte[20];
		Rectangle SelectRect;
		SelectRect = new Rectangle();

		int SelectArea;
		int DH;
		int DV;

		int OneScreenX, OneScreenY;
	


		int OriginalX,OriginalY;

		Int16 MaskValue;


		SelectArea = VWsetting[TVNum].SelectArea;
		DH = VWsetting[TVNum].DH;
		DV =VWsetting[TVNum].DV;

		// Cell size in preview pixels, for example 320/4 = 80 for four columns; integer division
		// drops any remainder.
		OneScreenX = ResolutionH / DH;
		OneScreenY = ResolutionV / DV;




		// Set for this output; when Apply calls this for all four outputs, output 4's values are
		// left.
		Global.VWSelectNum = SelectArea;
		Global.VWANAreaNum = DH * DV;



		// Top-left of the cell in preview pixels: area 4 of a 2x2 split is column 1, row 1, so
		// (160, 90).
		OriginalX = ((SelectArea -1) % DH) * OneScreenX;
		OriginalY = ((SelectArea -1) / DH) * OneScreenY;

		SelectRect.X = OriginalX;
		SelectRect.Width = OneScreenX;
		SelectRect.Y = OriginalY;
		SelectRect.Height = OneScreenY;

		s1User[6] = TVNum;
		s1User[7] = (byte)(SelectArea);



		s1User[8] = (byte)(DH);
		s1User[9] = (byte)(DV);
	

		// Divided as floats, so the ratio keeps its fraction.
		RatioH = ((float)RealResolutionH / ResolutionH);
		RatioV = ((float)RealResolutionV / ResolutionV); 

		// Each edge is converted to input pixels and moved outward by its mask; with ratio 6, area
		// 4 of a 2x2 split has edges 960, 1920, 540 and 1080 before masks.
		MaskLL = (int)(OriginalX * RatioH) - VWsetting[TVNum].MaskL;
		if (MaskLL<0)
		{
			MessageBox.Show("Out Of Range");
			return;
		}

		MaskRR = (int)(SelectRect.Right * RatioH) + VWsetting[TVNum].MaskR;
		if(MaskRR > RealResolutionH)
		{
			MessageBox.Show("Out Of Range");
			return;

		}

		MaskTT = (int)(OriginalY * RatioV) - VWsetting[TVNum].MaskT;
		if(MaskTT<0)
		{
			MessageBox.Show("Out Of Range");
			return;

		}

		MaskBB = (int)(SelectRect.Bottom * RatioV) + VWsetting[TVNum].MaskB;
		if(MaskBB>RealResolutionV)
		{
			MessageBox.Show("Out Of Range");
			return;

		}



		// Masks are encoded around 500 so that negative values stay positive on the wire: MaskL 3
		// gives 497, bytes 0x01 and 0xF1. ReadParameter reverses this encoding.
		MaskValue = (Int16)(500 - VWsetting[TVNum].MaskL);
		s1User[10] = (Byte)(MaskValue >> 8);
		s1User[11] = (Byte)(MaskValue & 0xFF);

		MaskValue = (Int16)(500 + VWsetting[TVNum].MaskR);
		s1User[12] = (Byte)(MaskValue >> 8);
		s1User[13] = (Byte)(MaskValue & 0xFF);

		MaskValue = (Int16)(500 - VWsetting[TVNum].MaskT);
		s1User[14] = (Byte)(MaskValue >> 8);
		s1User[15] = (Byte)(MaskValue & 0xFF);

		MaskValue = (Int16)(500 + VWsetting[TVNum].MaskB);
		s1User[16] = (Byte)(MaskValue >> 8);
		s1User[17] = (Byte)(MaskValue & 0xFF);


		Cursor.Current = Cursors.WaitCursor;


			//for loop sum
			for(int LoopSum = 3;LoopSum<18;LoopSum++)
			{
				// Byte 18 starts at 0 and becomes the low byte of the sum of bytes 3 to 17; the
				// byte cast wraps, so a sum of 1003 becomes 0xEB.
				s1User[18] = (Byte)(s1User[18] + s1User[LoopSum]);
			}


			// Only a link that is both selected and open is used; with neither, the method only
			// restores the cursor.
			if (Net_RS232 == true & NetIsOpen == true)
			{
				WriteData(s1User,19);
				Thread.Sleep(1000);

				// One acknowledgement byte is expected. If none has arrived after a second, one
				// more read is tried after another second, and the byte is then judged as it
				// stands.
				RecievedCount = ReadData(ReceivedData,0,1);
				if (RecievedCount != 1)         //Pass or not
				{
					Thread.Sleep(1000);
					ReadData(ReceivedData,0,1);
				}

                

				// Over the network an accepted command is answered with 0xAA; the serial branch
				// below accepts 3.
				if( ReceivedData[0] == 0xaa)
				{
					VWsetting[TVNum].HS = MaskLL;
					VWsetting[TVNum].VS = MaskTT;
					VWsetting[TVNum].Width =( MaskRR - MaskLL) ;
					VWsetting[TVNum].Height = (MaskBB - MaskTT);

					/////////////////////////////////////////////////////////
					/////////////////////////////////////////////////////////

					VWShow[TVNum].X = (int)(MaskLL / RatioH); 
					VWShow[TVNum].Width =(int) ((MaskRR - MaskLL)/ RatioH) ;

					VWShow[TVNum].Y = (int)(MaskTT / RatioV);
					VWShow[TVNum].Height = (int)((MaskBB - MaskTT)/ RatioV);

					


					PreViewVW(TVNum);

					Cursor.Current = Cursors.Arrow;

				}
				else
				{
					// A refused or missing reply returns without touching VWsetting or the
					// preview.
					return;
				}

			}
			else if((Net_RS232 == false) & serialPort1.IsOpen)
			{
				serialPort1.DiscardInBuffer();
				serialPort1.Write(s1User, 0, 19);      //送指令出去

				Thread.Sleep(1000);


					RecievedCount = Global.RS232Read(serialPort1,ReceivedData, 1);     //只讀一個byte 就好
				
				if(RecievedCount != 1)         //Pass or not
				{
					Thread.Sleep(500);
					Global.RS232Read(serialPort1,ReceivedData, 1);
				}
				
				Cursor.Current = Cursors.Arrow;

				// ReceivedData starts as zeros, so if nothing was read the check fails and nothing is
				// updated.
				if(ReceivedData[0] == 3)
				{
					VWsetting[TVNum].HS = MaskLL;
					VWsetting[TVNum].VS = MaskTT;
					VWsetting[TVNum].Width = (MaskRR - MaskLL);
					VWsetting[TVNum].Height = (MaskBB - MaskTT);
                    /////////////////////////////////////////////////////////
                    /////////////////////////////////////////////////////////

                    VWShow[TVNum].X = (int)(MaskLL / RatioH);
                    VWShow[TVNum].Width = (int)((MaskRR - MaskLL) / RatioH);

                    VWShow[TVNum].Y = (int)(MaskTT / RatioV);
                    VWShow[TVNum].Height = (int)((MaskBB - MaskTT) / RatioV);


					PreViewVW(TVNum);

					Cursor.Current = Cursors.Arrow;
				}
				else
				{

					Cursor.Current = Cursors.Arrow;
					return;
				}


            }
		else
		{
			Cursor.Current = Cursors.Arrow;
	
		}

	}
	
	/// <summary>
	/// Apply button. In file mode (UserSet unchecked) it sends all four stored layouts through
	/// UpdateSettingFromFile and shows the current output's values. Otherwise it sends the current
	/// output's split and area from the boxes with every mask at zero and, on acknowledgement,
	/// stores that layout with its masks cleared.
	/// </summary>
	private void UpdateSetting_Click(object sender, EventArgs e)
	{
		#region 產生會更改視頻牆對應參數指令

		int MaskLL,MaskRR,MaskTT,MaskBB;
		Int32 RecievedCount;


		Byte[] s1User = new Byte[]
			{0x7A,0xC1,0x5F, 0X10,0X02,0X00,0X01,0X01,0X01,0X01,0X01,0XF4,0X01,0XF4,0X01,0XF4,0x01,0XF4,0X00    };

		Byte[] ReceivedData = new Byte[20];
		Rectangle SelectRect;
		SelectRect = new Rectangle();

		int SelectArea;
		int DH;
		int DV;

		int OneScreenX, OneScreenY;

		int OriginalX, OriginalY;





		// Copied once, so the whole apply targets the output that was selected when the button was
		// pressed.
		Byte TV_Num = Global.TV_Num;


		if(Global.DeviceOn == false) {MessageBox.Show("Connect Device!"); return;}


		SelectArea = int.Parse(SplitHSel.Text);
		DH =  int.Parse(SplitH.Text);
		DV = int.Parse(SplitV.Text);

		OneScreenX = ResolutionH / DH;
		OneScreenY = ResolutionV / DV;



		Global.VWSelectNum = SelectArea;
		Global.VWANAreaNum = DH * DV;



		OriginalX = ((SelectArea -1) % DH) * OneScreenX;
		OriginalY = ((SelectArea -1) / DH) * OneScreenY;

		SelectRect.X = OriginalX;
		SelectRect.Width = OneScreenX;
		SelectRect.Y = OriginalY;
		SelectRect.Height = OneScreenY;





		//Convert

		MaskLL = (int)(OriginalX * RatioH);
	


		// No masks are added on this path, because the template's mask words go out unchanged as
		// the zero value 0x01F4.
		MaskRR = (int)(SelectRect.Right * RatioH);	  
		
		MaskTT = (int)(OriginalY * RatioV);
	

		MaskBB = (int)(SelectRect.Bottom * RatioV);    


		// File mode ignores the split boxes and sends what the loaded file put in VWsetting, then
		// copies the current output's entry back into the boxes; SplitH and SplitV are set before
		// SplitHSel so that its range check sees the new counts.
		if (UserSet.Checked == false)
		{
			UpdateSettingFromFile(0);
			UpdateSettingFromFile(1);
			UpdateSettingFromFile(2);
			UpdateSettingFromFile(3);

			SplitH.Text = VWsetting[TV_Num].DH.ToString();
			SplitV.Text = VWsetting[TV_Num].DV.ToString();
			SplitHSel.Text = VWsetting[TV_Num].SelectArea.ToString();

			SelectAreaHS.Text = VWsetting[TV_Num].HS.ToString();
			SelectAreaH.Text = VWsetting[TV_Num].Width.ToString();
			SelectAreaVS.Text = VWsetting[TV_Num].VS.ToString();
			SelectAreaV.Text = VWsetting[TV_Num].Height.ToString();
			return;
		}


		s1User[6] = TV_Num;
		// The key filters keep the split boxes to 1 to 4, and SplitHSel_TextChanged keeps the area
		// within DH * DV.
		s1User[7] = byte.Parse(SplitHSel.Text);



		s1User[8] = byte.Parse(SplitH.Text);
		s1User[9] = byte.Parse(SplitV.Text);



		Cursor.Current = Cursors.WaitCursor;


			//for loop sum
			for(int LoopSum = 3;LoopSum<18;LoopSum++)
			{
				// Same checksum rule as in UpdateSettingFromFile.
				s1User[18] = (Byte)(s1User[18] + s1User[LoopSum]);
			}


			if (Net_RS232 == true && NetIsOpen == true)
			{
				WriteData(s1User,19);
				Thread.Sleep(1000);
				RecievedCount = ReadData(ReceivedData,0,1);
				if (RecievedCount != 1)         //Pass or not
				{
					Thread.Sleep(1000);
					ReadData(ReceivedData,0,1);
				}

				if( ReceivedData[0] == 0xaa)
				{
					SelectAreaHS.Text = MaskLL.ToString();
					SelectAreaH.Text = (MaskRR - MaskLL).ToString() ;
					SelectAreaVS.Text = MaskTT.ToString();
					SelectAreaV.Text = (MaskBB - MaskTT).ToString() ;


					VWsetting[TV_Num].DH = DH;
					VWsetting[TV_Num].DV = DV;
					VWsetting[TV_Num].SelectArea = SelectArea;
					// Masks are stored as zero because the template's zero mask words were what
					// was sent.
					VWsetting[TV_Num].MaskL = 0;
					VWsetting[TV_Num].MaskR = 0;
					VWsetting[TV_Num].MaskT = 0;
					VWsetting[TV_Num].MaskB = 0;
					VWsetting[TV_Num].HS = MaskLL;
					VWsetting[TV_Num].VS = MaskTT;
					VWsetting[TV_Num].Width = (MaskRR - MaskLL) ;
					VWsetting[TV_Num].Height = (MaskBB - MaskTT) ;

					
					/////////////////////////////////////////////////////////
					/////////////////////////////////////////////////////////

					VWShow[TV_Num].X = (int)(MaskLL / RatioH);
					VWShow[TV_Num].Width =(int)( (MaskRR - MaskLL) / RatioH) ;

					VWShow[TV_Num].Y = (int)(MaskTT / RatioV);
					VWShow[TV_Num].Height = (int)((MaskBB - MaskTT) /RatioV);

					

					PreViewVW(TV_Num);

					VWDefault.Invalidate(); 

					Cursor.Current = Cursors.Arrow;

				}
				else
				{
					return;
				}

			}
			else if((Net_RS232 == false) & serialPort1.IsOpen)
			{
				serialPort1.DiscardInBuffer();
				serialPort1.Write(s1User, 0, 19);      //送指令出去

				Thread.Sleep(1000);

				RecievedCount = Global.RS232Read(serialPort1,ReceivedData, 1);     //只讀一個byte 就好
				if(RecievedCount != 1)         //Pass or not
				{
					Thread.Sleep(500);
					Global.RS232Read(serialPort1,ReceivedData, 1);
				}
				
				Cursor.Current = Cursors.Arrow;

				if(ReceivedData[0] == 3)
				{
					
					SelectAreaHS.Text = MaskLL.ToString();
					SelectAreaH.Text = (MaskRR - MaskLL).ToString() ;
					SelectAreaVS.Text = MaskTT.ToString();
					SelectAreaV.Text = (MaskBB - MaskTT).ToString() ;

					VWsetting[TV_Num].DH = DH;
					VWsetting[TV_Num].DV = DV;
					VWsetting[TV_Num].SelectArea = SelectArea;
					VWsetting[TV_Num].MaskL = 0;
					VWsetting[TV_Num].MaskR = 0;
					VWsetting[TV_Num].MaskT = 0;
					VWsetting[TV_Num].MaskB = 0;
					VWsetting[TV_Num].HS = MaskLL;
					VWsetting[TV_Num].VS = MaskTT;
					VWsetting[TV_Num].Width = (MaskRR - MaskLL) ;
					VWsetting[TV_Num].Height = (MaskBB - MaskTT) ;
				
									

					VWShow[TV_Num].X = (int)(MaskLL / RatioH);
					VWShow[TV_Num].Width =(int)( (MaskRR - MaskLL) / RatioH) ;
					VWShow[TV_Num].Y = (int)(MaskTT / RatioV);
					VWShow[TV_Num].Height = (int)((MaskBB - MaskTT) / RatioV );


				


					PreViewVW(TV_Num);

					VWDefault.Invalidate(); 
				}
				else
				{

					Cursor.Current = Cursors.Arrow;
					return;
				}


			}
			else
			{
					Cursor.Current = Cursors.Arrow;
	
			}


		#endregion


	}
	private void Routing1_SelectionChangeCommitted(object sender, EventArgs e)
	{


	}
	/// <summary>
	/// Routes input Select to output Outport, both numbered from 1, and records it in
	/// Global.OutputInfo[Outport - 1]. Over the network the record is updated after 150 ms without
	/// reading a reply; on serial it is updated only after a reply byte of 3.
	/// </summary>
	private void SingleRouting(Byte Outport,Byte Select)
	{
		Byte[] s1SingleRouting = { 0x7A, 0xC1, 0x5F,0x07, 0x02, 0x06, 0x01, 0x01,0x01, 0x00 };	


		s1SingleRouting[7] = Outport;
		s1SingleRouting[8] = Select;

		// Checksum over bytes 3 to 8 into byte 9.
		for(int LoopSum = 3; LoopSum < 9;LoopSum++)
		{
			s1SingleRouting[9] =(Byte) (s1SingleRouting[LoopSum] + s1SingleRouting[9]);
		}

		if (Net_RS232 == true )
		{
			if (NetIsOpen == true)
			{
				WriteData(s1SingleRouting,10);

				Thread.Sleep(150);

				Global.OutputInfo[Outport-1] = Select;	

			}
		}
		else
		{

			if (serialPort1.IsOpen)
			{


				serialPort1.DiscardInBuffer();
				serialPort1.Write(s1SingleRouting, 0, 10);      //送指令出去

				Thread.Sleep(150);

				Byte[] CheckStatus = new Byte[20];

				Global.RS232Read(serialPort1,CheckStatus,1);

				if (CheckStatus[0] == 3)
				{
					//更改 輸出入
					Global.OutputInfo[Outport -1] = Select;	
				}

			}
		}




	}


		// The font of the output numbers on the previews and the overview, made once rather than
		// on every paint.
		readonly Font NumberFont = new Font("Calibri", 30);

		//VW1 ->Num 0
		private void VW1_Paint(object sender, PaintEventArgs e)
		{
			// The outline is drawn at (2, 2), the offset PreViewVW uses for the picture inside its
			// 324x184 bitmap, so it frames the 320x180 picture.
			Rectangle Rect = new Rectangle(0, 0, 320, 180);



			Rect.X += 2;
			Rect.Y +=2;





			// Only the preview whose index matches Global.DrawOn is outlined and numbered; the
			// click handlers set DrawOn and repaint all four previews so the highlight moves.
			switch(Global.DrawOn)
			{
				case 0:

					Graphics g1 = e.Graphics;
					Pen Blue = new Pen(Color.Blue);
					Pen White = new Pen(Color.White);

					Blue.Width = 5;


					White.Width = 1;



					SolidBrush S1 = new SolidBrush(Color.Blue);
					g1.DrawRectangle(Blue, Rect);

					g1.DrawRectangle(White,Rect);


					g1.DrawString("1", NumberFont, S1, new PointF(0, 0));

					// Pens and brush are made and disposed on each paint; only the number font is
					// shared.
					Blue.Dispose();
					White.Dispose(); 
					S1.Dispose();
					break;
			}
		}


		/// <summary>
		/// Rebuilds one output's preview: picks the picture of the input routed to that output and
		/// copies the part under VWShow[TV_Num], stretched to fill 320x180. A narrow area such as
		/// 80x180 in a 4x1 split is shown stretched four times horizontally.
		/// </summary>
		private void PreViewVW(Byte TV_Num)
		{
			#region Preview Image
			Bitmap BM = new Bitmap(324,184, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			Graphics g = Graphics.FromImage(BM); 
   

			// OutputInfo holds 1 to 4; any other value leaves Global.DefaultImage as the last
			// picture set, which PreRotate4 also draws from.
			switch(Global.OutputInfo[TV_Num])
			{
				case 1:
					Global.DefaultImage=MA5042.Properties.Resources.VW;

					break;

				case 2:
 
					Global.DefaultImage=MA5042.Properties.Resources.VW2;

					break;

				case 3:
	
					Global.DefaultImage= MA5042.Properties.Resources.VW3;

					break;

				case 4:
					Global.DefaultImage=MA5042.Properties.Resources.VW4;

					break;

			}


			// The source is VWShow shifted by 2 pixels on both axes; the destination is the
			// 320x180 area inside a 2-pixel border.
			g.DrawImage(Global.DefaultImage, new Rectangle(2,2,320,180), new Rectangle(VWShow[TV_Num].Left + 2,VWShow[TV_Num].Top + 2,VWShow[TV_Num].Width,VWShow[TV_Num].Height)
				,GraphicsUnit.Pixel);
			g.Dispose();

			// The bitmap that BM replaces is released once the box shows BM.
			Image Replaced;

			switch( TV_Num)
			{
				case 0:

					Replaced = VW1.Image;
					VW1.Image =  BM;

					break;
				case 1:

					Replaced = VW2.Image;
					VW2.Image =  BM;

					break;

				case 2:

					Replaced = VW3.Image;
					VW3.Image = BM;
					break;

				default: 
					Replaced = VW4.Image;
					VW4.Image =BM;
					break;
			}
			// The old image is disposed only after the box has switched to BM, so the box never
			// holds a disposed image.
			if (Replaced != null) Replaced.Dispose();

			#endregion

		}



		/// <summary>
		/// Builds one of three portrait previews for the 1x3 rotation: a 107-pixel-wide slice of
		/// the input picture stretched into 153x272. The slices start at 2, 109 and, after the
		/// adjustment below, 215.
		/// </summary>
		private void PreRotate3(Byte TV_Num)
		{
			Bitmap BM = new Bitmap(157,276,System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			Graphics g = Graphics.FromImage(BM); 

			int ShowStart = 107 * TV_Num + 2;

			// For the third slice the start of 216 is pulled back to 215, so the slice ends at
			// column 322.
			if(TV_Num == 2) ShowStart -= 1;

            // Always draws from the VW picture and leaves Global.DefaultImage set to it for later
            // previews.
            Global.DefaultImage = MA5042.Properties.Resources.VW;
			g.DrawImage(Global.DefaultImage, new Rectangle(2,2,153,272), new Rectangle(ShowStart,2,107,180)
				,GraphicsUnit.Pixel);

			

			switch( TV_Num)
			{
				case 0:

					RoataOut1.Image = BM;
					break;
				case 1:

					RoataOut2.Image =  BM;
					break;

				case 2:

					RoataOut3.Image =  BM;
					break;

				default: 
 
					RoataOut3.Image =  BM;
					break;
			}






		}
		/// <summary>
		/// The 1x4 counterpart of PreRotate3: 80-pixel slices starting at 2, 82, 162 and 242,
		/// stretched into 153x272, drawn from whatever Global.DefaultImage holds.
		/// </summary>
		private void PreRotate4(Byte TV_Num)
		{
			Bitmap BM = new Bitmap(157,276,System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			Graphics g = Graphics.FromImage(BM); 

			int ShowStart = 80 * TV_Num + 2;


			g.DrawImage(Global.DefaultImage, new Rectangle(2,2,153,272), new Rectangle(ShowStart,2,80,180)
				,GraphicsUnit.Pixel);



			switch( TV_Num)
			{
				case 0:

					RoataOut1.Image = BM;
					break;
				case 1:

					RoataOut2.Image = BM;
					break;

				case 2:

					RoataOut3.Image = BM;
					break;

				default: 

					RoataOut4.Image = BM;
					break;
			}





		}



		private void ROutput1_Click(object sender, EventArgs e)
		{


		}

		private void ROutput2_Click(object sender, EventArgs e)
		{


		}

		private void ROutput3_Click(object sender, EventArgs e)
		{


		}

		private void ROutput4_Click(object sender, EventArgs e)
		{


		}

		private void VW2_Paint(object sender, PaintEventArgs e)
		{
			Rectangle Rect = new Rectangle(0, 0, 320, 180);

			Rect.X += 2;
			Rect.Y +=2;



			switch(Global.DrawOn)
			{
				case 1:

					Graphics g1 = e.Graphics;
					Pen Blue = new Pen(Color.Blue);
					Pen White = new Pen(Color.White);

					Blue.Width = 5;

					White.Width = 1;

					SolidBrush S1 = new SolidBrush(Color.Blue);
					g1.DrawRectangle(Blue, Rect);

					g1.DrawRectangle(White,Rect);

					g1.DrawString("2", NumberFont, S1, new PointF(0, 0));

					Blue.Dispose();
					White.Dispose();
					S1.Dispose();
					
					break;


			}
		}


		private void VW3_Paint(object sender, PaintEventArgs e)
		{
			Rectangle Rect = new Rectangle(0, 0, 320, 180);

			Rect.X += 2;
			Rect.Y +=2;





			switch(Global.DrawOn)
			{
				case 2:

					Graphics g1 = e.Graphics;
					Pen Blue =new Pen(Color.Blue);
					Pen White =new Pen(Color.White);

					Blue.Width = 5;

					White.Width = 1;


					SolidBrush S1 = new SolidBrush(Color.Blue);

					g1.DrawRectangle(Blue, Rect);

					g1.DrawRectangle(White,Rect);

					g1.DrawString("3", NumberFont, S1, new PointF(0, 0));

					Blue.Dispose();
					White.Dispose();
					S1.Dispose();


					break;


			}
		}


		//VW4 -> Num 3
		private void VW4_Paint(object sender, PaintEventArgs e)
		{
			Rectangle Rect = new Rectangle(0, 0, 320, 180);

			Rect.X += 2;
			Rect.Y +=2;



			switch(Global.DrawOn)
			{
				case 3:

					Graphics g1 = e.Graphics;
					Pen Blue =new Pen(Color.Blue);
					Pen White =new Pen(Color.White);

					Blue.Width = 5;

					White.Width = 1;

					SolidBrush S1 = new SolidBrush(Color.Blue);
					g1.DrawRectangle(Blue, Rect);

					g1.DrawRectangle(White,Rect);

					g1.DrawString("4", NumberFont, S1, new PointF(0, 0));

					Blue.Dispose();
					White.Dispose(); 
					S1.Dispose();

					break;


			}
		}

		/// <summary>
		/// Outlines one output's preview rectangle on the overview in its own colour (blue, red,
		/// green and violet for outputs 1 to 4) and writes its number in a different corner for
		/// each output.
		/// </summary>
		private void DrawSingleTV(Graphics g,Int32 TVindex)
		{



			Rectangle DrawRect;

			Color PenColor;

			if(TVindex == 0)
			{
				PenColor = Color.Blue;
			}
			else if (TVindex == 1)
			{
				PenColor = Color.Red;
			}
			else if (TVindex == 2)
			{
				PenColor = Color.Green;
			}
			else
			{
				PenColor = Color.BlueViolet;
			}
			

			Pen Pen1 = new Pen( PenColor);
			SolidBrush NumberBrush = new SolidBrush(PenColor);





			Pen1.Width = 3;

			DrawRect = VWShow[TVindex];

			DrawRect.X +=1;
			DrawRect.Y +=1;
			DrawRect.Width +=1;
			DrawRect.Height +=1;
			g.DrawRectangle(Pen1, DrawRect);



			// Outputs 2 and 4 put the number 35 pixels in from the right edge, and outputs 3 and 4
			// put it 45 pixels up from the bottom.
			switch(TVindex)
			{
				case 0:
					g.DrawString((TVindex + 1).ToString(), NumberFont, NumberBrush, new PointF(VWShow[TVindex].Left,VWShow[TVindex].Top));
					break;
				case 1:
				
                    g.DrawString((TVindex + 1).ToString(), NumberFont, NumberBrush, new PointF(VWShow[TVindex].Right - 35, VWShow[TVindex].Top));
					break;
				case 2:
					g.DrawString((TVindex + 1).ToString(), NumberFont, NumberBrush, new PointF(VWShow[TVindex].Left,VWShow[TVindex].Bottom - 45));
					break;
				case 3:
					g.DrawString((TVindex + 1).ToString(), NumberFont, NumberBrush, new PointF(VWShow[TVindex].Right - 35, VWShow[TVindex].Bottom-45));
					break;


			}


			Pen1.Dispose();

			NumberBrush.Dispose();




		}

		/// <summary>
		/// Draws all four outlines in an order that leaves the selected output (Global.TV_Num)
		/// last, so its outline lies on top; for TV_Num 1 the order is outputs 3, 4, 1 and 2.
		/// </summary>
		private void VWDefault_Paint(object sender, PaintEventArgs e)
		{

			Graphics g = e.Graphics;


			int TVNum = Global.TV_Num;


			int DT1, DT2, DT3, DT4;


			switch(TVNum)
			{
				case 0:
					DT1 = 1;
					DT2 = 2;
					DT3 = 3;
					DT4 = 0;
					break;

				case 1:
					DT1 = 2;
					DT2 = 3;
					DT3 = 0;
					DT4 = 1;
					break;

				case 2:
					DT1 = 3;
					DT2 = 0;
					DT3 = 1;
					DT4 = 2;
					break;

				default:
					DT1 = 0;
					DT2 = 1;
					DT3 = 2;
					DT4 = 3;
					break;


			}


			DrawSingleTV(g,DT1);
			DrawSingleTV(g,DT2);
			DrawSingleTV(g,DT3);
			DrawSingleTV(g,DT4);




		}
		/// <summary>
		/// After a confirmation, sends the chosen list index as the current output's resolution.
		/// Nothing is sent while disconnected. Over the network no reply is read; on serial any
		/// reply other than 3 shows Fail, and the list stays on the new index either way.
		/// </summary>
		private void OutputRS_SelectionChangeCommitted(object sender, EventArgs e)
		{
			Byte  RSol;


			RSol = (Byte) OutputRS.SelectedIndex;


			Byte[] s1Resolution = new Byte[] { 0x7A, 0xC1, 0x5F, 0x07, 0x02,  0x0F, 0x01,   0x01,   0x01,     0x00 };	

			Byte[] CheckBuffer = new Byte[20];
			
			// Byte 7 is the 0-based output, byte 8 the 0-based list index and byte 9 the checksum
			// of bytes 3 to 8.
			s1Resolution[7] = Global.TV_Num;
			s1Resolution[8] = RSol;

			for(int LoopSum = 3; LoopSum < 9;LoopSum++)
			{
				s1Resolution[9] =(Byte) (s1Resolution[LoopSum] + s1Resolution[9]);
			}


			if (Global.DeviceOn == false)
			{
				MessageBox.Show("Connet Device first!");
				return;
			}

			if (MessageBox.Show("If you want to modify output resolution,please wait 5 second)",
				"Modify Output Resolution",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)
				== DialogResult.OK)
			{
				if( Net_RS232 == true)
				{
					if (NetIsOpen == true)
					{
						Cursor.Current = Cursors.WaitCursor;

						WriteData(s1Resolution,10);

						// The UI thread sleeps 2.5 s here, so the window does not repaint in the
						// meantime.
						Thread.Sleep(2500);

						Cursor.Current = Cursors.Arrow;

					}
				}
				else
				{
					if (serialPort1.IsOpen)
					{
						serialPort1.DiscardInBuffer();
						serialPort1.Write(s1Resolution, 0, 10);      //送指令出去

						Thread.Sleep(2500);


						Global.RS232Read(serialPort1,CheckBuffer, 1);

						if (CheckBuffer[0] != 3)
						{
							MessageBox.Show("Fail!");
						}
					}
				}
            




			}

		}
		/// <summary>
		/// Reads the current output's state in three exchanges: its output resolution, the width
		/// and height of the input routed to it, and its video-wall layout. The results fill
		/// VWsetting[TV_Num], the resolution, input and area boxes, RealResolution, the ratios and
		/// the output's preview. A serial reply without a leading 3 shows Fail and stops, leaving
		/// the later exchanges undone.
		/// </summary>
		private void ReadParameter()
		{
			#region  新方法 很多legacy code remain


			//****         configuration/inquiry read outputconfiguration
			//****         configuration/inquiry read videowall configuration
			//****         configuartion/inquiry read inputconfiguration






			if (Global.DeviceOn == false) return;


			// Reused as 16-bit scratch for every big-endian word decoded below.
			Int16 InputResolution;

			// Checksums are recomputed from the output number: s1ReadVW[8] = 0x17 + TV_Num because
			// 0x06 + 0x02 + 0x0F + 0x00 = 0x17. The input and layout queries follow the same rule
			// with 0x12 and 0x13.
			Byte[] s1ReadVW = new Byte[] { 0x7A, 0xC1, 0x5F, 0x06, 0x02,  0x0F, 0x00,   0x02,  0X19 };	
			
			Byte[] s1ReadIP = new Byte[] { 0x7A, 0xC1, 0x5F, 0x05, 0x02, 0x0B,   0x00, 0x02 };

			Byte[] s1ReadRS = new Byte[]  { 0x7A, 0xC1, 0x5F, 0x05, 0x02,  0x0C,   0x00,   0x00 };

	

			Byte[] CheckBuffer = new Byte[20];
		
            


			int Xpos,Ypos, WidthReSize, HeightReSize;
			Rectangle SelectRect;
			SelectRect = new Rectangle();

			Byte TV_Num = Global.TV_Num;



            s1ReadVW[7] = TV_Num;
            s1ReadVW[8] = (byte)(0x17 + TV_Num);

			// The input query is addressed by the input routed to this output, 0-based, not by the
			// output itself, so it depends on Global.OutputInfo being current.
			s1ReadIP[6] =  (byte)(Global.OutputInfo[TV_Num]-1);
			s1ReadIP[7] = (byte)(0x12 + s1ReadIP[6]);

            s1ReadRS[6] = TV_Num;
            s1ReadRS[7] = (byte)(0x13 + TV_Num);

			Cursor.Current = Cursors.WaitCursor;

			// Over the network one byte is read into index 0. On serial three bytes are read, the
			// first is checked for 3, and one more byte is read back into index 0, so both paths
			// leave the resolution index in CheckBuffer[0].
			if (Net_RS232 == true && NetIsOpen == true)
			{

				WriteData(s1ReadVW,9);
				Thread.Sleep(2000);
				ReadData(CheckBuffer,0,1);




			}
			else if ((Net_RS232 == false) & (serialPort1.IsOpen))
			{
				
				
				serialPort1.DiscardInBuffer();
				serialPort1.Write(s1ReadVW, 0, 9);      //送指令出去

				Thread.Sleep(100);

				Global.RS232Read(serialPort1,CheckBuffer, 3);

				if(CheckBuffer[0] != 3)
				{
				
					MessageBox.Show("Fail!");
					return;
				}
				
				
				Global.RS232Read(serialPort1,CheckBuffer,1);


			}
			else
			{
				return;
			}

			VWsetting[TV_Num].OutputResolution = CheckBuffer[0];
			// Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
			// value read is not sent back; a value past the 15 list entries throws.
			OutputRS.SelectedIndex = CheckBuffer[0];





			// These two exchanges test only Net_RS232, because the first exchange has already
			// returned when the selected link is closed.
			if(Net_RS232 == true)
			{
				WriteData(s1ReadIP,8);
				Thread.Sleep(2000);
				// Read to offset 3 so that width and height land at indices 7 to 10, where the
				// serial reply, read from index 0 with its three leading bytes, also puts them.
				ReadData(CheckBuffer,3,8);


			}
			else
			{
				serialPort1.DiscardInBuffer();
				serialPort1.Write(s1ReadIP, 0, 8);      //送指令出去

				Thread.Sleep(100);

				Global.RS232Read(serialPort1,CheckBuffer, 11);

				if(CheckBuffer[0] != 3)
				{
					
					MessageBox.Show("Fail!");
					return;
				}


			}

			// Width and height are big-endian: bytes 0x07 and 0x80 give 1920. Values outside 1 to
			// 1920 or 1 to 1200 show No Sync and leave RealResolution at its previous value.
			InputResolution = (Int16) (CheckBuffer[7] << 8);			//寬
			InputResolution += CheckBuffer[8];
			if(InputResolution >0 && InputResolution <= 1920)
			{
				RealResolutionH = InputResolution;
				InputH.Text =  RealResolutionH.ToString();
			}
			else
			{
				InputH.Text = "No Sync";
			}


			InputResolution = (Int16)(CheckBuffer[9] << 8);			//高
			InputResolution += CheckBuffer[10];
			if(InputResolution >0 && InputResolution <= 1200)
			{
				RealResolutionV = InputResolution;
				InputV.Text = RealResolutionV.ToString() ;
			}
			else
			{
				InputV.Text =  "No Sync";
			}




			if(Net_RS232 == true)
			{
				WriteData(s1ReadRS,8);
				Thread.Sleep(2000);
				// Over the network the layout reply must be all 11 bytes, placed at 3 to 13 like
				// the serial reply's payload; a short read returns before anything is stored.
				if(ReadData(CheckBuffer,3,11) != 11)
				{
					return;
				}


			}
			else
			{
				serialPort1.DiscardInBuffer();
				serialPort1.Write(s1ReadRS, 0, 8);      //送指令出去

				Thread.Sleep(1000);

				// Serial layout reply is read whole, 14 bytes, with its check byte at index 0.
				Global.RS232Read(serialPort1,CheckBuffer, 14);

				if(CheckBuffer[0] != 3)
				{
					
					MessageBox.Show("Fail!");
					return;
				}

			}



			// Layout reply: byte 3 is the area, 4 and 5 the split counts, then four big-endian
			// mask words. The split counts go in first, since SplitHSel_TextChanged resets an
			// area beyond the count in the boxes to 1.
			SplitH.Text = CheckBuffer[4].ToString();

			SplitV.Text = CheckBuffer[5].ToString();

			SplitHSel.Text = CheckBuffer[3].ToString();

			VWsetting[TV_Num].SelectArea = CheckBuffer[3];
			VWsetting[TV_Num].DH = CheckBuffer[4];
			VWsetting[TV_Num].DV = CheckBuffer[5];



			// Masks decode as the reverse of the send side: left and top are 500 minus the word,
			// right and bottom the word minus 500, so a left word of 497 is MaskL 3.
			InputResolution = (Int16) (CheckBuffer[6] << 8);
			InputResolution += CheckBuffer[7];
			InputResolution = (Int16) (500 - InputResolution);
			VWsetting[TV_Num].MaskL = InputResolution;




			InputResolution = (Int16) (CheckBuffer[8] << 8);
			InputResolution += CheckBuffer[9];
			InputResolution = (Int16) (InputResolution - 500);
			VWsetting[TV_Num].MaskR = InputResolution;


			InputResolution = (Int16) (CheckBuffer[10] << 8);
			InputResolution += CheckBuffer[11];
			InputResolution = (Int16) (500 - InputResolution);
			VWsetting[TV_Num].MaskT = InputResolution;





			InputResolution = (Int16) (CheckBuffer[12] << 8);
			InputResolution += CheckBuffer[13];
			InputResolution = (Int16) (InputResolution - 500);
			VWsetting[TV_Num].MaskB = InputResolution;

		


			// Recomputed from the input resolution just read, so later conversions use this
			// output's routed input.
			RatioH =  ((float)RealResolutionH / ResolutionH);
			RatioV =  ((float)RealResolutionV / ResolutionV);

			 

			// Same cell and edge arithmetic as UpdateSettingFromFile, now with the ratio of this
			// output's input; a DH or DV of 0 in the reply would divide by zero here.
			WidthReSize = (ResolutionH / VWsetting[TV_Num].DH);
			HeightReSize = (ResolutionV / VWsetting[TV_Num].DV);


			Xpos = ((VWsetting[TV_Num].SelectArea - 1) % VWsetting[TV_Num].DH) * WidthReSize;
			Ypos = ((VWsetting[TV_Num].SelectArea - 1) / VWsetting[TV_Num].DH) * HeightReSize;

		    

			SelectRect.X = Xpos;
			SelectRect.Width = WidthReSize;
			SelectRect.Y = Ypos;
			SelectRect.Height = HeightReSize;



			//memory and panel
			VWsetting[TV_Num].HS = (int)(Xpos * RatioH) - VWsetting[TV_Num].MaskL;
			// WEnd and HEnd are the right and bottom edges in input pixels; with a 1366x768 input
			// the ratio is 4.26875, and the right cell of a 2x1 split starts at (int)(160 *
			// 4.26875) = 683.
			int WEnd =(int)( SelectRect.Right  * RatioH) + VWsetting[TV_Num].MaskR;


			VWsetting[TV_Num].VS = (int)(Ypos * RatioV) - VWsetting[TV_Num].MaskT;
			int HEnd = (int)(SelectRect.Bottom  * RatioV) + VWsetting[TV_Num].MaskB;


			VWsetting[TV_Num].Width = (WEnd - VWsetting[TV_Num].HS);
			VWsetting[TV_Num].Height = (HEnd - VWsetting[TV_Num].VS);

            //顯示 目前的狀態
			SelectAreaHS.Text =  VWsetting[TV_Num].HS.ToString();
			SelectAreaH.Text  = (WEnd - VWsetting[TV_Num].HS).ToString();

			SelectAreaVS.Text =  VWsetting[TV_Num].VS.ToString();
			SelectAreaV.Text =(HEnd - (VWsetting[TV_Num].VS)).ToString();



			// The preview rectangle is converted back from input pixels, so it can be a pixel off
			// the cell where the float products were truncated.
			VWShow[TV_Num].X = (int)(VWsetting[TV_Num].HS / RatioH);
			VWShow[TV_Num].Width =(int) (( WEnd - VWsetting[TV_Num].HS)/RatioH);


			VWShow[TV_Num].Y =(int)( VWsetting[TV_Num].VS / RatioV);
			VWShow[TV_Num].Height =(int) (( HEnd -VWsetting[TV_Num].VS) / RatioV);


			// The preview is rebuilt last, after VWShow holds the new area.
			PreViewVW(TV_Num);



			Cursor.Current = Cursors.Arrow;

			#endregion
	


		}

        public void UpdateSrcOfPicture(byte OutputIndex)
        {
            switch (OutputIndex)
            {
                case 1:
                    
                    break;
                case 2:

                    break;
                case 3:

            
                    break;
                case 4:


                    break;

            }

        }

		private void ReadSetting_Click(object sender, EventArgs e)
		{


		}
		/// <summary>
		/// Fills VWsetting for a 2x2 wall with output n showing area n+1 and no masks, and sets the
		/// boxes to match the current output. HS, VS, Width and Height are left as they were.
		/// </summary>
		private void QuickSplit1_Setting()
		{
			VWsetting[0].DH = 2;
			VWsetting[0].DV = 2;
			VWsetting[0].SelectArea = 1;
			VWsetting[0].MaskB = 0;
			VWsetting[0].MaskL = 0;
			VWsetting[0].MaskR = 0;
			VWsetting[0].MaskT = 0;

			VWsetting[1].DH = 2;
			VWsetting[1].DV = 2;
			VWsetting[1].SelectArea = 2;
			VWsetting[1].MaskB = 0;
			VWsetting[1].MaskL =0;
			VWsetting[1].MaskR = 0 ;
			VWsetting[1].MaskT = 0;


			VWsetting[2].DH = 2;
			VWsetting[2].DV = 2;
			VWsetting[2].SelectArea = 3;
			VWsetting[2].MaskB = 0;
			VWsetting[2].MaskL = 0;
			VWsetting[2].MaskR = 0;
			VWsetting[2].MaskT = 0;

			VWsetting[3].DH = 2;
			VWsetting[3].DV = 2;
			VWsetting[3].SelectArea = 4;
			VWsetting[3].MaskB =0;
			VWsetting[3].MaskL =0;
			VWsetting[3].MaskR =0;
			VWsetting[3].MaskT = 0;


			SplitH.Text = "2";
			SplitV.Text = "2";

			// SplitH and SplitV are set first, so SplitHSel_TextChanged checks the area against 4
			// cells.
			switch(Global.TV_Num)
			{
				case 0 :
					SplitHSel.Text = "1";
					break;
				case 1 :
					SplitHSel.Text = "2";
					break;
				case 2 :
					SplitHSel.Text = "3";
					break;
				case 3 :
					SplitHSel.Text = "4";
					break;
			}



		}



		/// <summary>
		/// Same as QuickSplit1_Setting for one column of four rows (DH 1, DV 4).
		/// </summary>
		private void QuickSplit2_Setting()
		{
			VWsetting[0].DH = 1;
			VWsetting[0].DV = 4;
			VWsetting[0].SelectArea = 1;
			VWsetting[0].MaskB = 0;
			VWsetting[0].MaskL = 0;
			VWsetting[0].MaskR = 0;
			VWsetting[0].MaskT = 0;

			VWsetting[1].DH = 1;
			VWsetting[1].DV = 4;
			VWsetting[1].SelectArea = 2;
			VWsetting[1].MaskB = 0;
			VWsetting[1].MaskL = 0;
			VWsetting[1].MaskR = 0 ;
			VWsetting[1].MaskT = 0;


			VWsetting[2].DH = 1;
			VWsetting[2].DV = 4;
			VWsetting[2].SelectArea = 3;
			VWsetting[2].MaskB = 0;
			VWsetting[2].MaskL = 0;
			VWsetting[2].MaskR = 0;
			VWsetting[2].MaskT = 0;

			VWsetting[3].DH = 1;
			VWsetting[3].DV = 4;
			VWsetting[3].SelectArea = 4;
			VWsetting[3].MaskB =0;
			VWsetting[3].MaskL =0;
			VWsetting[3].MaskR =0;
			VWsetting[3].MaskT = 0;


			SplitH.Text = "1";
			SplitV.Text = "4";


			switch(Global.TV_Num)
			{
				case 0 :
					SplitHSel.Text = "1";
					break;
				case 1 :
					SplitHSel.Text = "2";
					break;
				case 2 :
					SplitHSel.Text = "3";
					break;
				case 3 :
					SplitHSel.Text = "4";
					break;
			}



		}

		/// <summary>
		/// Same as QuickSplit1_Setting for four columns in one row (DH 4, DV 1).
		/// </summary>
		private void QuickSplit3_Setting()
		{
			VWsetting[0].DH = 4;
			VWsetting[0].DV = 1;
			VWsetting[0].SelectArea = 1;
			VWsetting[0].MaskB = 0;
			VWsetting[0].MaskL = 0;
			VWsetting[0].MaskR = 0;
			VWsetting[0].MaskT = 0;

			VWsetting[1].DH = 4;
			VWsetting[1].DV = 1;
			VWsetting[1].SelectArea = 2;
			VWsetting[1].MaskB = 0;
			VWsetting[1].MaskL = 0;
			VWsetting[1].MaskR = 0 ;
			VWsetting[1].MaskT = 0;


			VWsetting[2].DH = 4;
			VWsetting[2].DV = 1;
			VWsetting[2].SelectArea = 3;
			VWsetting[2].MaskB = 0;
			VWsetting[2].MaskL = 0;
			VWsetting[2].MaskR = 0;
			VWsetting[2].MaskT = 0;

			VWsetting[3].DH = 4;
			VWsetting[3].DV = 1;
			VWsetting[3].SelectArea = 4;
			VWsetting[3].MaskB =0;
			VWsetting[3].MaskL =0;
			VWsetting[3].MaskR =0;
			VWsetting[3].MaskT = 0;


			SplitH.Text = "4";
			SplitV.Text = "1";


			switch(Global.TV_Num)
			{
				case 0 :
					SplitHSel.Text = "1";
					break;
				case 1 :
					SplitHSel.Text = "2";
					break;
				case 2 :
					SplitHSel.Text = "3";
					break;
				case 3 :
					SplitHSel.Text = "4";
					break;
			}



		}




		/// <summary>
		/// Sends the 2x2 layout to each output in turn, output 0 with area 1 through output 3 with
		/// area 4. It then updates VWsetting and the previews; the replies are read but not
		/// checked. Serial sends are 500 ms apart, network sends 1500 ms.
		/// </summary>
		private void QuickSplit1_Click(object sender, EventArgs e)
		{

			// The last byte is a hand-written checksum: bytes 3 to 17 sum to 1003, 0xEB. Each
			// later send raises bytes 6 and 7 by one, so the checksum rises by 2 each time (0xED,
			// 0xEF, 0xF1); changing any byte means recomputing these constants.
			Byte[] s1Split2 = new Byte[] { 0x7A, 0xC1, 0x5F, 0x10, 0x02, 0x00, 0x00, 0x01, 0x02,0x02,0x01,0xf4,0x01,0xf4,0x01,0xf4,0x01,0xf4,0xEB    };
			Byte[] RecievedData = new Byte[4];


			if (Global.DeviceOn == false) return;
			if (Net_RS232 == false && serialPort1.IsOpen) 

			{
				serialPort1.DiscardInBuffer();
				serialPort1.Write(s1Split2, 0, 19);      //送指令出去
				Cursor.Current = Cursors.WaitCursor;

				Thread.Sleep(500);

				Global.RS232Read(serialPort1,RecievedData, 1);

				Thread.Sleep(30);

				serialPort1.DiscardInBuffer();
				s1Split2[6] = 1;
				s1Split2[7] = 2;
				s1Split2[18] = 0xED;
				serialPort1.Write(s1Split2, 0, 19);      //送指令出去

				Thread.Sleep(500);
				Global.RS232Read(serialPort1,RecievedData , 1);




				serialPort1.DiscardInBuffer();
				s1Split2[6] = 2;
				s1Split2[7] = 3;
				s1Split2[18] = 0xEF;

				serialPort1.Write(s1Split2, 0, 19);      //送指令出去

				Thread.Sleep(500);
				Global.RS232Read(serialPort1,RecievedData , 1);








				serialPort1.DiscardInBuffer();
				s1Split2[6] = 3;
				s1Split2[7] = 4;

				s1Split2[18] = 0xF1;

				serialPort1.Write(s1Split2, 0, 19);      //送指令出去

				Thread.Sleep(500);
				Global.RS232Read(serialPort1,RecievedData , 1);
				Cursor.Current = Cursors.Arrow;


			}
			else if (Net_RS232 == true && NetIsOpen == true)
			{
				Cursor.Current = Cursors.WaitCursor;

				WriteData(s1Split2,19);

				Thread.Sleep(1500);

				ReadData(RecievedData, 0 ,1);

				s1Split2[6] = 1;
				s1Split2[7] = 2;
				s1Split2[18] = 0xED;
				WriteData(s1Split2,19);
				Thread.Sleep(1500);
				ReadData(RecievedData,0,1);

				s1Split2[6] = 2;
				s1Split2[7] = 3;
				s1Split2[18] = 0xEF;
				WriteData(s1Split2,19);
				Thread.Sleep(1500);
				ReadData(RecievedData,0,1);


				s1Split2[6] = 3;
				s1Split2[7] = 4;
				s1Split2[18] = 0xF1;
				WriteData(s1Split2,19);
				Thread.Sleep(1500);
				ReadData(RecievedData,0,1);
				Cursor.Current = Cursors.Arrow;

			}




			QuickSplit1_Setting();


			// Preview rectangles are written directly as 160x90 quarters of the 320x180 preview
			// rather than derived through the ratios.
			VWShow[0].X = 0;
			VWShow[0].Width = 160;
			VWShow[0].Y = 0;
			VWShow[0].Height = 90;

			VWShow[1].X = 160;
			VWShow[1].Width = 160;
			VWShow[1].Y = 0;
			VWShow[1].Height = 90;

			VWShow[2].X = 0;
			VWShow[2].Width = 160;
			VWShow[2].Y = 90;
			VWShow[2].Height = 90;

			VWShow[3].X = 160;
			VWShow[3].Width = 160;
			VWShow[3].Y = 90;
			VWShow[3].Height = 90;


			// All four previews are rebuilt because every output's layout changed.
			PreViewVW(0);
			PreViewVW(1);
			PreViewVW(2);
			PreViewVW(3);
			VWDefault.Invalidate();



		}


		/// <summary>
		/// Returns the wall to one full-frame cell on all four outputs. Unlike the other quick
		/// splits, it does nothing when its radio is not checked, and it needs the selected link to
		/// be open before it changes VWsetting.
		/// </summary>
		private void QuickSplit0_Click(object sender, EventArgs e)
		{
			// Area 1 of a 1x1 split with zero masks; only byte 6, the output, changes per send, so
			// the hand-written checksum goes 0xE9, 0xEA, 0xEB, 0xEC.
			Byte[] s1Split0 = new Byte[] { 0x7A, 0xC1, 0x5F, 0x10, 0x02, 0x00, 0x00, 0x01, 0x01,0x01,0x01,0xf4,0x01,0xf4,0x01,0xf4,0x01,0xf4,0xE9    };
			Byte[] RecievedData = new Byte[4];

			if (Global.DeviceOn == false) return;
			if (QuickSplit0.Checked == false) return;

			if (Net_RS232 == false) 
			{
				if (serialPort1.IsOpen == false) return;


				serialPort1.DiscardInBuffer();
				serialPort1.Write(s1Split0, 0, 19);      //送指令出去
				Cursor.Current = Cursors.WaitCursor;
				Thread.Sleep(500);
				Global.RS232Read(serialPort1,RecievedData, 1);


				serialPort1.DiscardInBuffer();
				s1Split0[6] = 1;
				s1Split0[18] = 0xEA;

				serialPort1.Write(s1Split0, 0, 19);      //送指令出去

				Thread.Sleep(500);
				Global.RS232Read(serialPort1,RecievedData , 1);



				serialPort1.DiscardInBuffer();
				s1Split0[6] = 2;
				s1Split0[18] = 0xEB;

				serialPort1.Write(s1Split0, 0, 19);      //送指令出去

				Thread.Sleep(500);
				Global.RS232Read(serialPort1,RecievedData , 1);

				serialPort1.DiscardInBuffer();
				s1Split0[6] = 3;
				s1Split0[18] = 0xEC;


				serialPort1.Write(s1Split0, 0, 19);      //送指令出去

				Thread.Sleep(500);
				Global.RS232Read(serialPort1,RecievedData , 1);
				Cursor.Current = Cursors.Arrow;
			}
			else
			{
				if(NetIsOpen == false) return;
				Cursor.Current = Cursors.WaitCursor;

				WriteData(s1Split0,19);

				Thread.Sleep(1500);
				ReadData(RecievedData,0,1);

				s1Split0[6] = 1;
				s1Split0[18] = 0xEA;
				WriteData(s1Split0,19);
				Thread.Sleep(1500);
				ReadData(RecievedData,0,1);

				s1Split0[6] = 2;
				s1Split0[18] = 0xEB;
				WriteData(s1Split0,19);
				Thread.Sleep(1500);
				ReadData(RecievedData,0,1);

				s1Split0[6] = 3;
				s1Split0[18] = 0xEC;
				WriteData(s1Split0,19);
				Thread.Sleep(1500);
				ReadData(RecievedData,0,1);
				Cursor.Current = Cursors.Arrow;



			}





			VWsetting[0].DH = 1;
			VWsetting[0].DV = 1;
			VWsetting[0].SelectArea = 1;
			VWsetting[0].MaskB =0;
			VWsetting[0].MaskL =0;
			VWsetting[0].MaskR =0;
			VWsetting[0].MaskT = 0;

			// VWParameter is a struct, so each output receives its own copy of entry 0, including
			// its current HS, VS, Width and Height.
			VWsetting[1] = VWsetting[0];
			VWsetting[2] = VWsetting[0];
			VWsetting[3] = VWsetting[0];


			SplitH.Text = "1";
			SplitV.Text = "1";
			SplitHSel.Text = "1";



			VWShow[0].X = 0;
			VWShow[0].Width = 320;
			VWShow[0].Y = 0;
			VWShow[0].Height = 180;




			VWShow[1]=VWShow[2] = VWShow[3]= VWShow[0];


			PreViewVW(0);
			PreViewVW(1);
			PreViewVW(2);
			PreViewVW(3);
			VWDefault.Invalidate();



		}





		/// <summary>
		/// Writes to the network stream without catching, so a dropped connection throws into the
		/// calling handler.
		/// </summary>
		private void WriteData(byte[] cmd,int Length)
		{
			myNetworkStream.Write(cmd, 0, Length);
		}
		/// <summary>
		/// Returns the count NetworkStream.Read delivers, which can be fewer than Length; a timeout
		/// or other failure returns 0, which callers treat as no reply.
		/// </summary>
		private int ReadData(byte[] recieve,int offset, int Length)
		{
			try
			{
				return myNetworkStream.Read(recieve, offset, Length);
				}
			catch
			{
				return 0;
			}

		}
		/// <summary>
		/// Reads one byte, returning -1 at end of stream or on any failure such as the read
		/// timeout.
		/// </summary>
		private int ClearReadBuffer()
		{

			try
			{


				return myNetworkStream.ReadByte();         //最原始的讀一個byte
			}
			catch
			{
				return -1;


			}
		}

		/// <summary>
		/// Selects the serial link. An open network link is closed and the device is marked off; an
		/// open serial port is left as it is.
		/// </summary>
		private void UseRS232_Click(object sender, EventArgs e)
		{


			UseRS232.Image = MA5042.Properties.Resources.RS232_B;
			UseRS232.Refresh();

			UseNet.Image = MA5042.Properties.Resources.NET_W;
			UseNet.Refresh();

			if(Net_RS232 == true && NetIsOpen == true)
			{
				m_NetFunc.Close();
				NetIsOpen = false;
				pictureBox1.Image = MA5042.Properties.Resources.Connect_D;
				pictureBox1.Refresh();
				Global.DeviceOn = false;

			}

			Net_RS232 = false;

		}

		/// <summary>
		/// Selects the network link, closes both links, marks the device off and shows the
		/// EthernetIP dialog modally before returning.
		/// </summary>
		private void UseNet_Click(object sender, EventArgs e)
		{

			UseRS232.Image = MA5042.Properties.Resources.RS232_W;
			UseRS232.Refresh();

			UseNet.Image = MA5042.Properties.Resources.NET_B;
			UseNet.Refresh();

			Net_RS232 = true;


			EthernetIP formChild = new EthernetIP();

			if (serialPort1.IsOpen) serialPort1.Close();

			if(NetIsOpen == true)
			{
				m_NetFunc.Close();
				NetIsOpen = false;




			}

			pictureBox1.Image = MA5042.Properties.Resources.Connect_D;
			pictureBox1.Refresh();
			Global.DeviceOn = false;


			formChild.Owner=this;
			formChild.ShowDialog(this);
			formChild.Dispose();
		}


		/// <summary>
		/// Switches to the 1x3 rotation: locks the input, split and video-wall controls, sends the
		/// rotation with the angle from RotateAngle, and replaces the preview panel with three
		/// portrait previews. With no device on, only the previews change.
		/// </summary>
		private void QuickRotate1_Click(object sender, EventArgs e)
		{
			#region Quick Rotate 1xN
			Byte Angle;



			Angle = (byte) RotateAngle.SelectedIndex;



			QuickInputSel.Enabled = false;
			panel4.Enabled = false;


			GroupVWset.Enabled = false;


			if(Global.DeviceOn == true)
			{
				// RotateAngle index 1 (-90) changes byte 6 from 1 to 2, so the checksum byte
				// changes from 0x21 to 0x22.
				Byte[] s1Rotate1xN_3 = new Byte[] { 0x7A, 0xC1, 0x5F, 0x06, 0x02, 0x15, 0x01, 0x03, 0x21 };
				Byte[] CheckBuffer = new Byte[4];

				if (Angle == 1)
				{
					s1Rotate1xN_3[6] = 0x02;
					s1Rotate1xN_3[8] = 0x22;
				}

				if (serialPort1.IsOpen == true && Net_RS232 == false)
				{

					serialPort1.DiscardInBuffer();
					serialPort1.Write(s1Rotate1xN_3, 0, 9);      //送指令出去
					Thread.Sleep(500);

					Global.RS232Read(serialPort1, CheckBuffer,1 );


				}
				else if (Net_RS232 == true && NetIsOpen == true)
				{
					WriteData(s1Rotate1xN_3,9);
					Thread.Sleep(500);


				}
				else
				{
					return;
				}
			}



			PreRotate3(0);
			PreRotate3(1);
			PreRotate3(2);


			// Moved to 116, 275 and 435 for three across, instead of the 35, 194, 354 and 513 used
			// for four.
			RoataOut1.Left = 116;
			RoataOut2.Left = 275;
			RoataOut3.Left = 435;


			panel2.Visible =false;
			
			RoataOut1.Visible = true;
			RoataOut2.Visible = true;
			RoataOut3.Visible = true;
			RoataOut4.Visible = false;

			#endregion
		}

		/// <summary>
		/// Cancels rotation: re-enables the controls first, then sends the no-rotation command and
		/// shows the preview panel again. If the device is on but no link is open, it returns
		/// before the previews switch back.
		/// </summary>
		private void QuickRotate0_Click(object sender, System.EventArgs e)
		{
			#region Quick Rotate 1x1

			QuickInputSel.Enabled = true;
			panel4.Enabled = true;
			GroupVWset.Enabled = true;


			if(Global.DeviceOn == true)
			{
				// No-rotation command: byte 7 is 0, and the checksum 0x1E is 0x06 + 0x02 + 0x15 +
				// 0x01.
				Byte[] s1Rotate1_1 = new Byte[] { 0x7A, 0xC1, 0x5F, 0x06, 0x02, 0x15, 0x01, 0x00, 0x1E };
				Byte[] CheckBuffer = new Byte[4];

				if (serialPort1.IsOpen == true && Net_RS232 == false)
				{

					serialPort1.DiscardInBuffer();
					serialPort1.Write(s1Rotate1_1, 0, 9);      //送指令出去
					Thread.Sleep(500);

					Global.RS232Read(serialPort1, CheckBuffer,1 );


				}
				else if (Net_RS232 == true && NetIsOpen == true)
				{


					WriteData(s1Rotate1_1,9);
					Thread.Sleep(500);

				}
				else
				{
					return;
				}
			}



			panel2.Visible = true;
			RoataOut1.Visible = false;
			RoataOut2.Visible = false;
			RoataOut3.Visible = false;
			RoataOut4.Visible = false;

				#endregion
			
		}

		/// <summary>
		/// The 1x4 counterpart of QuickRotate1_Click: four portrait previews built by PreRotate4.
		/// The -90 angle changes byte 6 to 2 and the checksum from 0x22 to 0x23.
		/// </summary>
		private void QuickRotate2_Click(object sender, EventArgs e)
		{
			#region Quick Rotate 1xN
			Byte Angle;


			Angle = (byte) RotateAngle.SelectedIndex;




			QuickInputSel.Enabled = false;
			panel4.Enabled = false;


			GroupVWset.Enabled = false;


			if(Global.DeviceOn == true)
			{
				Byte[] s1Rotate1xN_3 = new Byte[] { 0x7A, 0xC1, 0x5F, 0x06, 0x02, 0x15, 0x01, 0x04, 0x22 };
				Byte[] CheckBuffer = new Byte[4];

				if (Angle == 1)
				{
					s1Rotate1xN_3[6] = 0x02;
					s1Rotate1xN_3[8] = 0x23;
				}

				if (serialPort1.IsOpen == true && Net_RS232 == false)
				{

					serialPort1.DiscardInBuffer();
					serialPort1.Write(s1Rotate1xN_3, 0, 9);      //送指令出去
					Thread.Sleep(500);

					Global.RS232Read(serialPort1, CheckBuffer,1 );


				}
				else if (Net_RS232 == true && NetIsOpen == true)
				{


					WriteData(s1Rotate1xN_3,9);
					Thread.Sleep(500);

				}
				else
				{
					return;
				}
			}

			PreRotate4(0);
			PreRotate4(1);
			PreRotate4(2);
			PreRotate4(3);

			RoataOut1.Left = 35;
			RoataOut2.Left = 194;
			RoataOut3.Left = 354;
			RoataOut4.Left = 513;


			panel2.Visible = false;
			RoataOut1.Visible = true;
			RoataOut2.Visible = true;
			RoataOut3.Visible = true;
			RoataOut4.Visible = true;

				#endregion

		}

		private void Test_Click(object sender, EventArgs e)
		{
			
			
		}

		private void FirmwareGrade_Click(object sender, EventArgs e)
		{

		}




		private void ComSel_SelectedIndexChanged(object sender, EventArgs e)
		{
			COMPort = ComSel.Text;
		}

		/// <summary>
		/// Sends a one-column, four-row layout (DH 1, DV 4) to each output with areas 1 to 4, then
		/// sets VWsetting and the previews as 320x45 strips.
		/// </summary>
		private void QuickSplit2_Click(object sender, EventArgs e)
		{

			// Bytes 3 to 17 sum to 1004, 0xEC; each later send raises bytes 6 and 7 by one, giving
			// 0xEE, 0xF0 and 0xF2.
			Byte[] s1Split2 = new Byte[] { 0x7A, 0xC1, 0x5F, 0x10, 0x02, 0x00, 0x00, 0x01, 0x01,0x04,0x01,0xf4,0x01,0xf4,0x01,0xf4,0x01,0xf4,0xEC    };
			Byte[] RecievedData = new Byte[4];


			if (Global.DeviceOn == false) return;
			if (Net_RS232 == false && serialPort1.IsOpen) 
			{
				serialPort1.DiscardInBuffer();
				serialPort1.Write(s1Split2, 0, 19);      //送指令出去

				Cursor.Current = Cursors.WaitCursor;

				Thread.Sleep(500);

				Global.RS232Read(serialPort1,RecievedData, 1);

				Thread.Sleep(30);

				serialPort1.DiscardInBuffer();
				s1Split2[6] = 1;
				s1Split2[7] = 2;
				s1Split2[18] = 0xEE;


				serialPort1.Write(s1Split2, 0, 19);      //送指令出去

				Thread.Sleep(500);
				Global.RS232Read(serialPort1,RecievedData , 1);




				serialPort1.DiscardInBuffer();
				s1Split2[6] = 2;
				s1Split2[7] = 3;
				s1Split2[18] = 0xF0;

				serialPort1.Write(s1Split2, 0, 19);      //送指令出去

				Thread.Sleep(500);
				Global.RS232Read(serialPort1,RecievedData , 1);








				serialPort1.DiscardInBuffer();
				s1Split2[6] = 3;
				s1Split2[7] = 4;

				s1Split2[18] = 0xF2;

				serialPort1.Write(s1Split2, 0, 19);      //送指令出去

				Thread.Sleep(500);
				Global.RS232Read(serialPort1,RecievedData , 1);



				Cursor.Current = Cursors.Arrow;
			}
			else if (Net_RS232 == true && NetIsOpen == true)
			{
				Cursor.Current = Cursors.WaitCursor;

				WriteData(s1Split2,19);

				Thread.Sleep(1500);
				ReadData(RecievedData, 0,1);

				s1Split2[6] = 1;
				s1Split2[7] = 2;
				s1Split2[18] = 0xEE;
				WriteData(s1Split2,19);
				Thread.Sleep(1500);
				ReadData(RecievedData,0,1);



				s1Split2[6] = 2;
				s1Split2[7] = 3;
				s1Split2[18] = 0xF0;
				WriteData(s1Split2,19);
				Thread.Sleep(1500);
				ReadData(RecievedData,0,1);




				s1Split2[6] = 3;
				s1Split2[7] = 4;
				s1Split2[18] = 0xF2;
				WriteData(s1Split2,19);
				Thread.Sleep(1500);
				ReadData(RecievedData,0,1);

				Cursor.Current = Cursors.Arrow;

			}








			QuickSplit2_Setting();

			VWShow[0].X = 0;
			VWShow[0].Width = 320;
			VWShow[0].Y = 0;
			VWShow[0].Height = 45;

			VWShow[1].X = 0;
			VWShow[1].Width = 320;
			VWShow[1].Y = 45;
			VWShow[1].Height = 45;

			VWShow[2].X = 0;
			VWShow[2].Width = 320;
			VWShow[2].Y = 90;
			VWShow[2].Height = 45;

			VWShow[3].X = 0;
			VWShow[3].Width = 320;
			VWShow[3].Y = 135;
			VWShow[3].Height = 45;


			PreViewVW(0);
			PreViewVW(1);
			PreViewVW(2);
			PreViewVW(3);
			VWDefault.Invalidate();
		}

		/// <summary>
		/// Four-column, one-row counterpart of QuickSplit2_Click with 80x180 preview strips. Its
		/// template differs only in bytes 8 and 9 (4 and 1), whose sum is the same, so the
		/// checksums match QuickSplit2_Click's.
		/// </summary>
		private void QuickSplit3_Click(object sender, EventArgs e)
		{

			Byte[] s1Split3 = new Byte[] { 0x7A, 0xC1, 0x5F, 0x10, 0x02, 0x00, 0x00, 0x01, 0x04,0x01,0x01,0xf4,0x01,0xf4,0x01,0xf4,0x01,0xf4,0xEC    };
			Byte[] RecievedData = new Byte[4];


			if (Global.DeviceOn == false) return;
			if (Net_RS232 == false && serialPort1.IsOpen) 
			{
				serialPort1.DiscardInBuffer();
				serialPort1.Write(s1Split3, 0, 19);      //送指令出去

				Cursor.Current = Cursors.WaitCursor;

				Thread.Sleep(500);

				Global.RS232Read(serialPort1,RecievedData, 1);

				Thread.Sleep(30);

				serialPort1.DiscardInBuffer();
				s1Split3[6] = 1;
				s1Split3[7] = 2;
				s1Split3[18] = 0xEE;


				serialPort1.Write(s1Split3, 0, 19);      //送指令出去

				Thread.Sleep(500);
				Global.RS232Read(serialPort1,RecievedData , 1);




				serialPort1.DiscardInBuffer();
				s1Split3[6] = 2;
				s1Split3[7] = 3;
				s1Split3[18] = 0xF0;

				serialPort1.Write(s1Split3, 0, 19);      //送指令出去

				Thread.Sleep(500);
				Global.RS232Read(serialPort1,RecievedData , 1);








				serialPort1.DiscardInBuffer();
				s1Split3[6] = 3;
				s1Split3[7] = 4;

				s1Split3[18] = 0xF2;

				serialPort1.Write(s1Split3, 0, 19);      //送指令出去

				Thread.Sleep(500);
				Global.RS232Read(serialPort1,RecievedData , 1);



				Cursor.Current = Cursors.Arrow;
			}
			else if (Net_RS232 == true && NetIsOpen == true)
			{
				Cursor.Current = Cursors.WaitCursor;
				WriteData(s1Split3,19);

				Thread.Sleep(1500);
				ReadData(RecievedData, 0,1);

				s1Split3[6] = 1;
				s1Split3[7] = 2;
				s1Split3[18] = 0xEE;
				WriteData(s1Split3,19);
				Thread.Sleep(1500);
				ReadData(RecievedData,0,1);



				s1Split3[6] = 2;
				s1Split3[7] = 3;
				s1Split3[18] = 0xF0;
				WriteData(s1Split3,19);
				Thread.Sleep(1500);
				ReadData(RecievedData,0,1);




				s1Split3[6] = 3;
				s1Split3[7] = 4;
				s1Split3[18] = 0xF2;
				WriteData(s1Split3,19);
				Thread.Sleep(1500);
				ReadData(RecievedData,0,1);

				Cursor.Current = Cursors.Arrow;




			}


			///////////////////////////////////////////////////////// 
			/////////////////////////////////////////////////////////
			QuickSplit3_Setting();


			VWShow[0].X = 0;
			VWShow[0].Width = 80;
			VWShow[0].Y = 0;
			VWShow[0].Height = 180;

			VWShow[1].X = 80;
			VWShow[1].Width = 80;
			VWShow[1].Y = 0;
			VWShow[1].Height = 180;

			VWShow[2].X = 160;
			VWShow[2].Width = 80;
			VWShow[2].Y = 0;
			VWShow[2].Height = 180;

			VWShow[3].X = 240;
			VWShow[3].Width = 80;
			VWShow[3].Y = 0;
			VWShow[3].Height = 180;


			PreViewVW(0);
			PreViewVW(1);
			PreViewVW(2);
			PreViewVW(3);
			VWDefault.Invalidate();
		}

		/// <summary>
		/// Asks the device to store the current mapping in slot SaveMappingSel.SelectedIndex,
		/// counted from 0. It sends only over serial, and no reply is read.
		/// </summary>
		private void MSave_Click(object sender, EventArgs e)
		{

			#region Save action


			if(!Global.DeviceOn)
			{
				MessageBox.Show("Please connect to Device.");
			}

			Byte[] SendData = new Byte[] {0x7A,0xC1,0x5F, 0x06, 0x02, 0X05, 0x00,	0x00,	0x00    }; 



			SendData[7] = (Byte)(SaveMappingSel.SelectedIndex);

			// Checksum over bytes 3 to 7 into byte 8, which starts at 0; the byte += wraps.
			for(int LoopSum = 3;LoopSum < 8;LoopSum ++)
			{
				SendData[8] += SendData[LoopSum];
			}


			if(serialPort1.IsOpen == true)
			{
				serialPort1.DiscardInBuffer();
				serialPort1.Write(SendData,0,9);
				Thread.Sleep(100);
			}
			#endregion  



		}

		/// <summary>
		/// Recall counterpart of MSave_Click: byte 6 is 1 instead of 0, and the slot comes from
		/// PresetMappingSel.
		/// </summary>
		private void MRecall_Click(object sender, System.EventArgs e)
		{

			#region Recall action

			if(!Global.DeviceOn)
			{
				MessageBox.Show("Please connect to Device.");
			}

			Byte[] SendData = new Byte[] {0x7A,0xC1,0x5F, 0x06, 0x02, 0x05, 0x01,	0x00,	0x00    }; 



			SendData[7] = (Byte)(PresetMappingSel.SelectedIndex);

			for(int LoopSum = 3;LoopSum < 8;LoopSum ++)
			{
				SendData[8] += SendData[LoopSum];
			}


			if(serialPort1.IsOpen == true)
			{
				serialPort1.DiscardInBuffer();
				serialPort1.Write(SendData,0,9);
				Thread.Sleep(100);
			}


			#endregion

		}

		/// <summary>
		/// Passes both serialPort1 and myNetworkStream to the modal NetWork dialog, which opens
		/// only while a device is connected.
		/// </summary>
		private void settingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Global.DeviceOn == true)
			{
				Network.Image = MA5042.Properties.Resources.NS_D;
				Network.Refresh();

                NetWork NetworkDlg = new NetWork(serialPort1, myNetworkStream);
                NetworkDlg.Owner = this;
                NetworkDlg.ShowDialog(this);
                NetworkDlg.Dispose();

				Network.Image = MA5042.Properties.Resources.NS;
				Network.Refresh();
			}
			else
			{
				MessageBox.Show("Please connect to Device.");
			}
		}

		/// <summary>
		/// Same pattern for the EDID dialog, which also gets both links.
		/// </summary>
		private void eDIDSettingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(Global.DeviceOn == true)
			{
				EDIDControl.Image = MA5042.Properties.Resources.EDID_D;
				EDIDControl.Refresh();

				EDID eDID= new EDID(serialPort1, myNetworkStream);
                eDID.Owner = this;
                eDID.ShowDialog(this);
                eDID.Dispose();



				EDIDControl.Image = MA5042.Properties.Resources.EDID;
				EDIDControl.Refresh();


			}
			else
			{
				MessageBox.Show("Please connect to Device.");
			}





		}



		/// <summary>
		/// Resets the window to input 1, no split or rotation, output 1 selected, resolution index
		/// 12 (1080p@60 in the list) and a full 1920x1080 area on every output. Nothing is sent to
		/// the device.
		/// </summary>
		void GUIfactoryReset()
		{
			QuickInputSel.SelectedIndex = 0;
			SingleSel.SelectedIndex = 0;
			QuickSplit0.Checked = true;
			QuickSplit1.Checked = false;
			QuickSplit2.Checked = false;
			QuickSplit3.Checked = false;
			QuickRotate0.Checked = true;
			QuickRotate1.Checked = false;
			QuickRotate2.Checked =false;

			VWRadioChange(1);

			OutputRS.SelectedIndex = 12;

			SplitH.Text = "1";
			SplitV.Text = "1";
			SplitHSel.Text = "1";

			SelectAreaHS.Text = "0";
			SelectAreaH.Text = "1920";

			SelectAreaVS.Text = "0";

			SelectAreaV.Text = "1080";

			panel2.Visible = true;
			RoataOut1.Visible = false;
			RoataOut2.Visible = false;
			RoataOut3.Visible = false;
			RoataOut4.Visible = false;




			VWsetting[0].DH = 1;
			VWsetting[0].DV=1;
			VWsetting[0].SelectArea=1;
			VWsetting[0].MaskL=0;
			VWsetting[0].MaskR=0;
			VWsetting[0].MaskT=0;
			VWsetting[0].MaskB=0;
			VWsetting[0].HS=0;
			VWsetting[0].VS=0;
			VWsetting[0].Width=1920;
			VWsetting[0].Height=1080;


			VWShow[0].X = 0;
			VWShow[0].Width = 320;
			VWShow[0].Y = 0;
			VWShow[0].Height = 180;

			// Struct copies, so each output gets its own full-frame entry.
			VWsetting[1] =VWsetting[2] =VWsetting[3]= VWsetting[0];

			VWShow[1] =VWShow[2] =VWShow[3]= VWShow[0];




			VW1.Invalidate(); VW2.Refresh(); VW3.Refresh(); VW4.Refresh(); VWDefault.Invalidate();

		}
		/// <summary>
		/// After a confirmation, sends the reset command over serial only and waits 5 seconds on
		/// the UI thread. On a reply of 3 it resets the window through GUIfactoryReset; over the
		/// network nothing is sent.
		/// </summary>
		private void factoryResetToolStripMenuItem_Click(object sender, EventArgs e)
		{
			#region Factory Reset By Software
			if(Global.DeviceOn == true)
			{

				DefaultReset.Image = MA5042.Properties.Resources.DR_D;
				DefaultReset.Refresh();


				// Checksum 0x08 is 0x04 + 0x02 + 0x02.
				Byte[] System_Reset = new Byte[7]{ 0x7A, 0xC1, 0x5F, 0x04, 0x02, 0x02, 0x08};
				Byte[] ReceivedData = new Byte[4];

			

				if (MessageBox.Show("Are you sure you want to perform Factory-Reset command?\r\n (The process will take about 10 seconds!)",
					"Confirm", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
				{

					if(serialPort1.IsOpen == true)
					{

						serialPort1.DiscardInBuffer();
						serialPort1.Write(System_Reset, 0, 7);      //送指令出去
						Cursor.Current = Cursors.WaitCursor;
						Thread.Sleep(5000);

						Global.RS232Read(serialPort1,ReceivedData, 1);
						Cursor.Current = Cursors.Arrow;

						if(ReceivedData[0] != 0x03)
						{
							MessageBox.Show("Factory Reset fail!");
						}
						else
						{
							GUIfactoryReset();


							MessageBox.Show("Complete");

						}
					}
				}


				DefaultReset.Image = MA5042.Properties.Resources.DR;
				DefaultReset.Refresh();
			}
			else
			{
				MessageBox.Show("Please connect to Device.");
			}

			#endregion

		}

		/// <summary>
		/// Runs the FirmwareUpdate dialog modally with both links, then sets the serial port's
		/// timeouts, baud rate and break state back to the connect-time values, so that later
		/// exchanges here use them whatever the dialog left.
		/// </summary>
		private void firmwareUpdateToolStripMenuItem_Click(object sender, EventArgs e)
		{


			FirmwareGrade.Image = MA5042.Properties.Resources.FU_D;
			FirmwareGrade.Refresh();



			FirmwareUpdate formChild = new FirmwareUpdate(serialPort1, myNetworkStream);
            formChild.Owner = this;
            formChild.ShowDialog(this);
            formChild.Dispose();


            FirmwareGrade.Image = MA5042.Properties.Resources.FU;
            FirmwareGrade.Refresh();

            if (serialPort1.IsOpen)
            {
                serialPort1.ReadTimeout = 500;
                serialPort1.WriteTimeout = 1000;

                serialPort1.BaudRate = 115200;
                serialPort1.BreakState = false;

            }








		}

		/// <summary>
		/// Routes one input to all four outputs. The list index plus one becomes the input byte;
		/// SingleSel is moved to match even when no device is connected, and inputs above 1 disable
		/// the rotation panel.
		/// </summary>
		private void QuickInputSel_SelectionChangeCommitted(object sender, EventArgs e)
		{
			Byte[] QuickInputCMd = new byte[] { 0x7A, 0xC1, 0x5F,0x06, 0x02,0x06,  0x00,   0x01,     0x00 };	

			Byte[] CheckStatus = new Byte[10];


			QuickInputCMd[7] = (byte)(QuickInputSel.SelectedIndex+1);
			SingleSel.SelectedIndex =QuickInputSel.SelectedIndex;



			if(QuickInputCMd[7] > 1)
			{
				panel5.Enabled = false;
			}
			else
			{
				panel5.Enabled = true;
			}


			if(!Global.DeviceOn) return;
			//set checksum

			for(int LoopNum = 3;LoopNum<8;LoopNum++)
			{
				// Byte 8 starts at 0 and becomes the sum of bytes 3 to 7.
				QuickInputCMd[8] += QuickInputCMd[LoopNum];


			}






			if(Net_RS232 == true)
			{
				if(NetIsOpen == true)
				{
					WriteData(QuickInputCMd,9);
					Thread.Sleep(150);

					// Over the network the routing table is updated after 150 ms without reading a
					// reply; on serial it is updated only after a reply of 3.
					Global.OutputInfo[0] = QuickInputCMd[7];
					Global.OutputInfo[1] = QuickInputCMd[7];
					Global.OutputInfo[2] = QuickInputCMd[7];
					Global.OutputInfo[3] = QuickInputCMd[7];

					PreViewVW(0);  //Base setting is going to change
					PreViewVW(1);
					PreViewVW(2);
					PreViewVW(3);

				}
				
			}
			else
			{
				if (serialPort1.IsOpen)
				{
					serialPort1.DiscardInBuffer();
					serialPort1.Write(QuickInputCMd, 0, 9);
					Thread.Sleep(150);
					Global.RS232Read(serialPort1,CheckStatus, 1);

					if(CheckStatus[0] == 3)
					{
						Global.OutputInfo[0] = QuickInputCMd[7];
						Global.OutputInfo[1] = QuickInputCMd[7];
						Global.OutputInfo[2] = QuickInputCMd[7];
						Global.OutputInfo[3] = QuickInputCMd[7];

						PreViewVW(0);  //Base setting is going to change
						PreViewVW(1);
						PreViewVW(2);
						PreViewVW(3);
					}
				}
			}
			
		}



		/// <summary>
		/// Repeats the connect-time status query and refreshes Global.OutputInfo and SingleSel; a
		/// short reply (fewer than 9 network or 14 serial bytes) leaves both unchanged.
		/// </summary>
		void UpdateStatus()
		{
			Byte[] QuickInputCMd = new byte[] { 0x7A, 0xC1, 0x5F,0x04, 0x02,0x01,  0x07    };	

			Byte[] CheckStatus = new Byte[20];


			int ReadCount;





			if(Net_RS232 == true)
			{
				WriteData(QuickInputCMd,7);
				Thread.Sleep(500);

				ReadCount = ReadData(CheckStatus, 0,9);

				if(ReadCount !=9 ) return;


					Global.OutputInfo[0] = CheckStatus[0];
					Global.OutputInfo[1] = CheckStatus[1];
					Global.OutputInfo[2] = CheckStatus[2];
					Global.OutputInfo[3] = CheckStatus[3];

					// Valid only for a TV_Num of 0 to 3 and a reported input of 1 to 4.
					SingleSel.SelectedIndex = Global.OutputInfo[Global.TV_Num] - 1;

				
			}
			else
			{

					serialPort1.DiscardInBuffer();
					serialPort1.Write(QuickInputCMd, 0, 7);
					Thread.Sleep(500);

					ReadCount = Global.RS232Read(serialPort1,CheckStatus, 14);
					if(ReadCount !=14 ) return;

						Global.OutputInfo[0] = CheckStatus[3];
						Global.OutputInfo[1] = CheckStatus[4];
						Global.OutputInfo[2] = CheckStatus[5];
						Global.OutputInfo[3] = CheckStatus[6];

						SingleSel.SelectedIndex = Global.OutputInfo[Global.TV_Num] - 1;

					
				}
			
		}

		/// <summary>
		/// Checks one of the four output radios by its 1-based number and clears the others; values
		/// outside 1 to 4 change nothing. Setting Checked does not raise their Click handlers.
		/// </summary>
		void VWRadioChange(UInt32 Sel)
		{
			switch( Sel)
			{
				case 1:
				
					OutputSel1.Checked = true;
					OutputSel2.Checked = false; 
					OutputSel3.Checked = false;
					OutputSel4.Checked = false;
					break;

				case 2:

					OutputSel2.Checked = true;
					OutputSel1.Checked = false;
					OutputSel3.Checked = false;
					OutputSel4.Checked = false;
					break;


				case 3:

					OutputSel3.Checked = true;
					OutputSel1.Checked = false;
					OutputSel2.Checked = false;
					OutputSel4.Checked = false;
					break;


				case 4:

					OutputSel4.Checked = true;
					OutputSel1.Checked = false;
					OutputSel2.Checked = false;
					OutputSel3.Checked = false;
					break;

			}



		}



		/// <summary>
		/// Moves the highlight through DrawOn, then sets TV_Num, which ReadParameter and
		/// UpdateStatus read, so TV_Num must be set before they run. With a device on, it rereads
		/// the output's state and the routing table and redraws the overview.
		/// </summary>
		private void VW1_Click(object sender, EventArgs e)
		{
			VWRadioChange(1);
			Global.DrawOn = 0;

			VW1.Invalidate(); VW2.Refresh(); VW3.Refresh(); VW4.Refresh();



			Global.TV_Num = 0;

			if(!Global.DeviceOn)
			{
				VWDefault.Invalidate();
			}
			else
			{
				ReadParameter();

				VWDefault.Invalidate();
				UpdateStatus();
			}

		}

		/// <summary>
		/// Same as VW1_Click for output 2, index 1.
		/// </summary>
		private void VW2_Click(object sender, EventArgs e)
		{
			VWRadioChange(2);

			Global.DrawOn = 1;
			VW2.Invalidate(); VW1.Refresh(); VW3.Refresh(); VW4.Refresh();



			Global.TV_Num = 1;
			if(!Global.DeviceOn)
			{
				VWDefault.Invalidate();
			}
			else
			{
				ReadParameter();

				VWDefault.Invalidate();
				UpdateStatus();
			}

		}

		/// <summary>
		/// Same as VW1_Click for output 3, index 2.
		/// </summary>
		private void VW3_Click(object sender, EventArgs e)
		{
			VWRadioChange(3);

			Global.DrawOn = 2;
			VW3.Invalidate(); VW1.Refresh(); VW2.Refresh(); VW4.Refresh();



			Global.TV_Num = 2;
			if(!Global.DeviceOn)
			{
				VWDefault.Invalidate();
			}
			else
			{
				ReadParameter();



				VWDefault.Invalidate();
				UpdateStatus();
			}

		}

		/// <summary>
		/// Same as VW1_Click for output 4, index 3, with the overview redrawn after the status
		/// read.
		/// </summary>
		private void VW4_Click(object sender, EventArgs e)
		{
			VWRadioChange(4);

			Global.DrawOn = 3;
			VW4.Invalidate(); VW1.Refresh(); VW2.Refresh(); VW3.Refresh();



			Global.TV_Num = 3;
			if(!Global.DeviceOn)
			{
				VWDefault.Invalidate();
			}
			else
			{
				ReadParameter();
				UpdateStatus();

				VWDefault.Invalidate();

			}

		}

		/// <summary>
		/// Routes the chosen input to the current output and rebuilds that output's preview from
		/// the new input's picture; while disconnected only the list changes.
		/// </summary>
		private void SingleSel_SelectionChangeCommitted(object sender, EventArgs e)
		{
			byte Outport = (byte) (Global.TV_Num + 1);
			byte Select = (byte)(SingleSel.SelectedIndex + 1);

			if(Global.DeviceOn)
			{
				SingleRouting(Outport,Select);	

				PreViewVW(Global.TV_Num);
			}

		}

	
		/// <summary>
		/// Each fine-tune button turns its arrow green, moves the area by one input pixel through
		/// FineTune, redraws the overview and restores the arrow; Refresh repaints the arrow before
		/// the blocking exchange.
		/// </summary>
		private void FT_Right_Click(object sender, EventArgs e)
		{
			if(!Global.DeviceOn) 
			{

				MessageBox.Show("Connect Device!");
				return;
			}

			FT_Right.Image = MA5042.Properties.Resources.arrowGR;
			FT_Right.Refresh();

			FineTune(1);
			
			
			VWDefault.Invalidate();


			FT_Right.Image = MA5042.Properties.Resources.arrow_RR;
			FT_Right.Refresh();
		}

		/// <summary>
		/// Moves or trims the current output's area by one input pixel. Directions 0 to 3 shift the
		/// whole area left, right, up or down by moving two opposite masks; 4 to 7 pull in only the
		/// left, right, top or bottom edge. It takes DH, DV and the area from the boxes, not from
		/// VWsetting, sends the result, and stores it only on acknowledgement.
		/// </summary>
		void FineTune(Byte Direction)
		{
			#region 產生會更改視頻牆對應參數指令
			

			
				int RecievedCount;
				Rectangle SelectRect;
				SelectRect = new Rectangle();

				Byte[] s1User = new Byte[]
					{0x7A,0xC1,0x5F, 0X10,0X02,0X00,0X01,0X01,0X01,0X01,0X01,0XF4,0X01,0XF4,0X01,0XF4,0x01,0XF4,0X00    };

				Byte[] ReceivedData = new Byte[20];

				Byte TV_Num = Global.TV_Num;



				int OriginalX,OriginalY;
				int FTSelectArea;
				int DH;
				int DV;

				int WidthReSize;
				int HeightReSize;

				int MaskLL,MaskRR,MaskTT,MaskBB;

				Int16 MaskValue;




				FTSelectArea = int.Parse(SplitHSel.Text);


				DH =  int.Parse(SplitH.Text);
				DV = int.Parse(SplitV.Text);

				WidthReSize = ResolutionH / DH;
				HeightReSize = ResolutionV / DV;



				Global.VWSelectNum = FTSelectArea;
				Global.VWANAreaNum = DH * DV;


                OriginalX = ((FTSelectArea - 1) % DH) * WidthReSize;
				OriginalY = ((FTSelectArea  - 1) / DH) * HeightReSize;

				SelectRect.X = OriginalX;
				SelectRect.Width = WidthReSize;
				SelectRect.Y = OriginalY;
				SelectRect.Height = HeightReSize;





				s1User[6] = TV_Num;
				s1User[7] = byte.Parse(SplitHSel.Text);

				s1User[8] = byte.Parse(SplitH.Text);
				s1User[9] = byte.Parse(SplitV.Text);







			// The move is worked out on a copy of the stored layout; VWsetting takes it only when
			// the device acknowledges, so a refused move leaves it as it was.
			VWParameter Moved = VWsetting[TV_Num];
			// Example for direction 0 on area 2 of a 2x1 split at ratio 6 with no masks: MaskL 1
			// and MaskR -1 move the edges from 960 and 1920 to 959 and 1919, one pixel left at the
			// same width.
			switch (Direction)
			{
				case 0:
					Moved.MaskR -= 1;
					Moved.MaskL += 1;
					break;
				case 1:
					Moved.MaskR += 1;
					Moved.MaskL -= 1;
					break;
				case 2:
					Moved.MaskT += 1;
					Moved.MaskB -= 1;

					break;
				case 3:
					Moved.MaskT -= 1;
					Moved.MaskB += 1;
					break;
				case 4:
					Moved.MaskL -= 1;

					break;
				case 5:
					Moved.MaskR -= 1;
					break;
				case 6:
					Moved.MaskT -= 1;
					break;
				case 7:
					Moved.MaskB -= 1;
					break;
			}


			

			// On a 1x1 full-frame area any outward move stops here, since the left edge is 0 and
			// the right edge is already 1920 at a 1920-wide input.
			MaskLL = (int)(OriginalX * RatioH) - Moved.MaskL;
			if (MaskLL<0)
			{
				MessageBox.Show("Out Of Range");
				return;
			}

			MaskRR = (int)(SelectRect.Right * RatioH) + Moved.MaskR;
			if(MaskRR > RealResolutionH)
			{
				MessageBox.Show("Out Of Range");
				return;

			}

			MaskTT = (int)(OriginalY * RatioV) - Moved.MaskT;
			if(MaskTT<0)
			{
				MessageBox.Show("Out Of Range");
				return;

			}

			MaskBB = (int)(SelectRect.Bottom * RatioV) + Moved.MaskB;
			if(MaskBB>RealResolutionV)
			{
				MessageBox.Show("Out Of Range");
				return;

			}



			// Same 500-based encoding as UpdateSettingFromFile; a MaskR of -1 sends 499, bytes
			// 0x01 and 0xF3.
			MaskValue = (Int16)(500 - Moved.MaskL);
			s1User[10] = (Byte)(MaskValue >> 8);
			s1User[11] = (Byte)(MaskValue & 0xFF);


			MaskValue = (Int16)(500 + Moved.MaskR);
			s1User[12] = (Byte)(MaskValue >> 8);
			s1User[13] = (Byte)(MaskValue & 0xFF);


			MaskValue = (Int16)(500 - Moved.MaskT);
			s1User[14] = (Byte)(MaskValue >> 8);
			s1User[15] = (Byte)(MaskValue & 0xFF);


			MaskValue = (Int16)(500 + Moved.MaskB);
			s1User[16] = (Byte)(MaskValue >> 8);
			s1User[17] = (Byte)(MaskValue & 0xFF);



			Cursor.Current = Cursors.WaitCursor;

			for(int LoopSum = 3;LoopSum<18;LoopSum++)
			{
				s1User[18] = (Byte)(s1User[18] + s1User[LoopSum]);
			}


			if (Net_RS232 == true && NetIsOpen == true)
			{
				WriteData(s1User,19);
				Thread.Sleep(1000);

				RecievedCount = ReadData(ReceivedData,0,1);
				if (RecievedCount != 1)         //Pass or not
				{
					Thread.Sleep(1000);
					ReadData(ReceivedData,0,1);
				}
				
                

				if( ReceivedData[0] == 0xaa)
				{

					
					SelectAreaHS.Text = MaskLL.ToString();
					SelectAreaH.Text = (MaskRR - MaskLL).ToString() ;
					SelectAreaVS.Text = MaskTT.ToString();
					SelectAreaV.Text = (MaskBB - MaskTT).ToString() ;

					// The accepted copy replaces the stored entry, then the split and area taken
					// from the boxes are written over it.
					VWsetting[TV_Num] = Moved;
					VWsetting[TV_Num].DH = DH;
					VWsetting[TV_Num].DV = DV;
					VWsetting[TV_Num].SelectArea = FTSelectArea;

					VWsetting[TV_Num].HS = MaskLL;
					VWsetting[TV_Num].VS = MaskTT;
					VWsetting[TV_Num].Width = (MaskRR - MaskLL) ;
					VWsetting[TV_Num].Height = (MaskBB - MaskTT) ;

					VWShow[TV_Num].X = (int)(MaskLL / RatioH);
					VWShow[TV_Num].Width =(int)( (MaskRR - MaskLL) / RatioH) ;

					VWShow[TV_Num].Y = (int)(MaskTT / RatioV);
					VWShow[TV_Num].Height = (int)((MaskBB - MaskTT) /RatioV);

					

					PreViewVW(TV_Num);

					Cursor.Current = Cursors.Arrow;

				}
				else
				{
					return;
				}

			}
			else if((Net_RS232 == false) & serialPort1.IsOpen)
			{
				serialPort1.DiscardInBuffer();
				serialPort1.Write(s1User, 0, 19);      //送指令出去

				Thread.Sleep(1000);

				RecievedCount = Global.RS232Read(serialPort1,ReceivedData, 1);     //只讀一個byte 就好
				if(RecievedCount != 1)         //Pass or not
				{
					Thread.Sleep(500);
					Global.RS232Read(serialPort1,ReceivedData, 1);
				}
				
				Cursor.Current = Cursors.Arrow;

				if(ReceivedData[0] == 3)
				{

					
					SelectAreaHS.Text = MaskLL.ToString();
					SelectAreaH.Text = (MaskRR - MaskLL).ToString() ;
					SelectAreaVS.Text = MaskTT.ToString();
					SelectAreaV.Text = (MaskBB - MaskTT).ToString() ;

					VWsetting[TV_Num] = Moved;
					VWsetting[TV_Num].DH = DH;
					VWsetting[TV_Num].DV = DV;
					VWsetting[TV_Num].SelectArea = FTSelectArea;

					VWsetting[TV_Num].HS = MaskLL;
					VWsetting[TV_Num].VS = MaskTT;
					VWsetting[TV_Num].Width = (MaskRR - MaskLL) ;
					VWsetting[TV_Num].Height = (MaskBB - MaskTT) ;

					


					VWShow[TV_Num].X = (int)(MaskLL / RatioH);
					VWShow[TV_Num].Width =(int)( (MaskRR - MaskLL) / RatioH) ;
					VWShow[TV_Num].Y = (int)(MaskTT / RatioV);
					VWShow[TV_Num].Height = (int)((MaskBB - MaskTT) / RatioV );

					PreViewVW(TV_Num);

					return;
				}
				else
				{

					Cursor.Current = Cursors.Arrow;
					return;
				}


			}
		else
		{
			Cursor.Current = Cursors.Arrow;
	
		}

			#endregion






		}

		/// <summary>
		/// Direction 0 shifts the area one pixel left.
		/// </summary>
		private void FT_Left_Click(object sender, EventArgs e)
		{
			if(!Global.DeviceOn) 
			{

				MessageBox.Show("Connect Device!");
				return;
			}

			FT_Left.Image = MA5042.Properties.Resources.arrowGL;
			FT_Left.Refresh();

			FineTune(0);

			VWDefault.Invalidate();


			FT_Left.Image = MA5042.Properties.Resources.arrow_RL;
			FT_Left.Refresh();
		}

		/// <summary>
		/// Direction 2 shifts the area one pixel up.
		/// </summary>
		private void FT_Up_Click(object sender, EventArgs e)
		{
			if(!Global.DeviceOn) 
			{

				MessageBox.Show("Connect Device!");
				return;
			}

			FT_Up.Image = MA5042.Properties.Resources.arrowGU;
			FT_Up.Refresh();

			FineTune(2);

			VWDefault.Invalidate();


			FT_Up.Image = MA5042.Properties.Resources.arrow_RU;
			FT_Up.Refresh();
		}

		/// <summary>
		/// Direction 3 shifts the area one pixel down.
		/// </summary>
		private void FT_Down_Click(object sender, EventArgs e)
		{
			if(!Global.DeviceOn) 
			{

				MessageBox.Show("Connect Device!");
				return;
			}

			FT_Down.Image = MA5042.Properties.Resources.arrowGD;
			FT_Down.Refresh();

			FineTune(3);

			VWDefault.Invalidate();


			FT_Down.Image = MA5042.Properties.Resources.arrow_RD;
			FT_Down.Refresh();
		}





		/// <summary>
		/// Direction 6 decreases MaskT, which moves the top edge down into the area.
		/// </summary>
		private void MaskU_Click(object sender, EventArgs e)
		{
			if(!Global.DeviceOn) 
			{

				MessageBox.Show("Connect Device!");
				return;
			}

			MaskU.Image = MA5042.Properties.Resources.arrowGU;
			MaskU.Refresh();

			FineTune(6);

			VWDefault.Invalidate();


			MaskU.Image = MA5042.Properties.Resources.arrow_RU;
			MaskU.Refresh();
		}

		/// <summary>
		/// Direction 4 decreases MaskL, which moves the left edge right into the area.
		/// </summary>
		private void MaskL_Click(object sender, EventArgs e)
		{
			if(!Global.DeviceOn) 
			{

				MessageBox.Show("Connect Device!");
				return;
			}

			MaskL.Image = MA5042.Properties.Resources.arrowGL;
			MaskL.Refresh();

			FineTune(4);

			VWDefault.Invalidate();


			MaskL.Image = MA5042.Properties.Resources.arrow_RL;
			MaskL.Refresh();
		}

		/// <summary>
		/// Direction 5 decreases MaskR, which moves the right edge left into the area.
		/// </summary>
		private void MaskR_Click(object sender, EventArgs e)
		{
			if(!Global.DeviceOn) 
			{

				MessageBox.Show("Connect Device!");
				return;
			}

			MaskR.Image = MA5042.Properties.Resources.arrowGR;
			MaskR.Refresh();

			FineTune(5);

			VWDefault.Invalidate();


			MaskR.Image = MA5042.Properties.Resources.arrow_RR;
			MaskR.Refresh();
		}

		/// <summary>
		/// Direction 7 decreases MaskB, which moves the bottom edge up into the area.
		/// </summary>
		private void MaskB_Click(object sender, EventArgs e)
		{
			if(!Global.DeviceOn) 
			{

				MessageBox.Show("Connect Device!");
				return;
			}

			MaskB.Image = MA5042.Properties.Resources.arrowGD;
			MaskB.Refresh();

			FineTune(7);

			VWDefault.Invalidate();


			MaskB.Image = MA5042.Properties.Resources.arrow_RD;
			MaskB.Refresh();
		}

		/// <summary>
		/// Radio counterpart of VW1_Click without the call to VWRadioChange; it reads the
		/// parameters and the routing table, then redraws the overview.
		/// </summary>
		private void OutputSel1_Click(object sender, EventArgs e)
		{
			Global.DrawOn = 0;						//VW1 on Draw
			VW1.Invalidate(); VW2.Refresh(); VW3.Refresh(); VW4.Refresh();



			Global.TV_Num = 0;

			if(!Global.DeviceOn)
			{
				VWDefault.Invalidate();
			}
			else
			{
				ReadParameter();


				UpdateStatus();
				VWDefault.Invalidate();
			}
		}

		private void OutputSel2_Click(object sender, EventArgs e)
		{
			Global.DrawOn = 1;
			VW2.Invalidate(); VW1.Refresh(); VW3.Refresh(); VW4.Refresh();



			Global.TV_Num = 1;
			if(!Global.DeviceOn)
			{
				VWDefault.Invalidate();
			}
			else
			{
				ReadParameter();
				UpdateStatus();


				VWDefault.Invalidate();
			}

		}

		private void OutputSel3_Click(object sender, EventArgs e)
		{
			Global.DrawOn = 2;
			VW3.Invalidate(); VW1.Refresh(); VW2.Refresh(); VW4.Refresh();



			Global.TV_Num = 2;

			if(!Global.DeviceOn)
			{
				VWDefault.Invalidate();
			}
			else
			{
				ReadParameter();

				UpdateStatus();
				VWDefault.Invalidate();
			}

		}

		private void OutputSel4_Click(object sender, EventArgs e)
		{
			Global.DrawOn = 3;
			VW4.Invalidate(); VW1.Refresh(); VW2.Refresh(); VW3.Refresh();



			Global.TV_Num = 3;

			if(!Global.DeviceOn)
			{
				VWDefault.Invalidate();
			}
			else
			{
				ReadParameter();
				UpdateStatus();

				VWDefault.Invalidate();
			}
		}

		/// <summary>
		/// Writes seven lines per output, 28 in all, in the order DH, DV, SelectArea, MaskL, MaskR,
		/// MaskT, MaskB, which loadToolStripMenuItem_Click reads back in the same order. The
		/// derived HS, VS, Width and Height are not saved.
		/// </summary>
		private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {




            SaveFileDialog VW_para_save = new SaveFileDialog();
            VW_para_save.Filter = "Text File | *.txt";
            VW_para_save.Title = "Save an TXT File";
            VW_para_save.ShowDialog();


            // A cancelled dialog leaves FileName empty, so nothing is written.
            if (VW_para_save.FileName != "")
            {
                System.IO.StreamWriter SaveFile = new System.IO.StreamWriter(VW_para_save.OpenFile());
                for (int i = 0; i < 4; i++)
                {

                    SaveFile.WriteLine(VWsetting[i].DH);
                    SaveFile.WriteLine(VWsetting[i].DV);
                    SaveFile.WriteLine(VWsetting[i].SelectArea); 
                    SaveFile.WriteLine(VWsetting[i].MaskL); 
                    SaveFile.WriteLine(VWsetting[i].MaskR); 
                    SaveFile.WriteLine(VWsetting[i].MaskT);
                    SaveFile.WriteLine(VWsetting[i].MaskB);



                }

                //關檔
                SaveFile.Dispose(); SaveFile.Close();





            }


        }

		/// <summary>
		/// Loads a layout saved by "Save as" into VWsetting only. When the whole file reads, it then
		/// switches Apply to file mode, which is what sends the layout to the device.
		/// </summary>
		private void loadToolStripMenuItem_Click(object sender, EventArgs e)
		{
			VW_para_open.Filter = "TXT (*.txt)|*.txt|All Files (*.*)|*.*";

			VW_para_open.CheckFileExists = true ;

			VW_para_open.CheckPathExists = false;




			DialogResult dr = VW_para_open.ShowDialog();

			if (dr == DialogResult.OK)
			{

				using (System.IO.StreamReader parameter_file = new System.IO.StreamReader(VW_para_open.FileName))
				{
                    
					try
					{

						string LineString;
						int ReadLine;

                        for (int Loop = 0; Loop < 4; Loop++)
                        {

                            ReadLine = 0;

                            while (ReadLine < 7)
                            {

                                if ((LineString = parameter_file.ReadLine())!= null) ++ReadLine;
                                else
                                {
                                    ReadLine = 8;
                                    break;





                                }
                                switch (ReadLine)
                                {
                                    case 1:

                                        // Int32.Parse throws on a non-number and reaches the catch
                                        // below; entries already read stay in VWsetting.
                                        VWsetting[Loop].DH = Int32.Parse(LineString);
                                        break;
                                    case 2:

                                        VWsetting[Loop].DV = Int32.Parse(LineString);
                                        break;
                                    case 3:

                                        VWsetting[Loop].SelectArea = Int32.Parse(LineString);
                                        break;


                                    case 4: VWsetting[Loop].MaskL = Int32.Parse(LineString); break;

                                    case 5: VWsetting[Loop].MaskR = Int32.Parse(LineString); break;

                                    case 6: VWsetting[Loop].MaskT = Int32.Parse(LineString); break;

                                    case 7: VWsetting[Loop].MaskB = Int32.Parse(LineString); break;

                                    default: break;

                                }

                            }

                            if (ReadLine > 7)
                            {
                                MessageBox.Show("File is not correct!");
                                return;
                            }









                        }

						// Only a file read whole switches Apply to file mode.
						FileSet.Checked = true;
						UserSet.Checked = false;





					}
					catch
					{
						MessageBox.Show("File is not correct!");
						return;
					}
					finally
					{



						parameter_file.Close();


					}






              }



			}



		}

		/// <summary>
		/// Shows the software version together with the device's reply to the board query. On
		/// serial it reads 3 bytes and then 15 more into the same buffer from index 0, so the first
		/// three are overwritten. The whole 20-byte buffer, trailing zeros included, is decoded
		/// with the system default encoding.
		/// </summary>
		private void versionToolStripMenuItem_Click(object sender, EventArgs e)
		{

			if(Global.DeviceOn)
			{

				String MachineID;
				String FirmwareVer;


				// Checksum 0x16 is 0x04 + 0x02 + 0x10.
				Byte[] CheckBoardID = new Byte[]{ 0x7A, 0xC1, 0x5F, 0x04, 0x02, 0x10, 0x16};


                Byte[] CheckData = new Byte[20];
                if(Net_RS232 == false)
                {
                    if (serialPort1.IsOpen)
                    {

                        serialPort1.DiscardInBuffer();
                        serialPort1.Write(CheckBoardID, 0, 7);      //送指令出去

                        Cursor.Current = Cursors.WaitCursor;

                        Thread.Sleep(500);

                        Global.RS232Read(serialPort1, CheckData, 3);

                        Global.RS232Read(serialPort1, CheckData, 15);
                        MachineID = Encoding.Default.GetString(CheckData);
                        MachineID = "Firmware version: " + MachineID;

                        FirmwareVer = softVersion + Environment.NewLine + MachineID;


                        MessageBox.Show(FirmwareVer, "Version");

                        Cursor.Current = Cursors.Arrow;
                        
                    }


                }
                else
                {
                    if(NetIsOpen == true)
                    {

                        Cursor.Current = Cursors.WaitCursor;

                        WriteData(CheckBoardID, 7);

                        Thread.Sleep(500);
                        ReadData(CheckData, 0, 15);
                        MachineID = Encoding.Default.GetString(CheckData);
                        MachineID = "Firmware version: " + MachineID;

                        FirmwareVer = softVersion + Environment.NewLine + MachineID;

                        MessageBox.Show(FirmwareVer, "Version");

                        Cursor.Current = Cursors.Arrow;



                    }




                }


			}
			else
			{
				MessageBox.Show("Not connect","Error");

			}





		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
            Close();

		}












	}
}
