namespace MA5042
{
	partial class MainDlg
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ComSel = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.QuickInputSel = new System.Windows.Forms.ComboBox();
			this.panel5 = new System.Windows.Forms.Panel();
			this.RotateAngle = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.QuickRotate0 = new System.Windows.Forms.RadioButton();
			this.QuickRotate1 = new System.Windows.Forms.RadioButton();
			this.QuickRotate2 = new System.Windows.Forms.RadioButton();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label13 = new System.Windows.Forms.Label();
			this.QuickSplit0 = new System.Windows.Forms.RadioButton();
			this.QuickSplit3 = new System.Windows.Forms.RadioButton();
			this.QuickSplit1 = new System.Windows.Forms.RadioButton();
			this.QuickSplit2 = new System.Windows.Forms.RadioButton();
			this.panel6 = new System.Windows.Forms.Panel();
			this.FT_Down = new System.Windows.Forms.PictureBox();
			this.FT_Right = new System.Windows.Forms.PictureBox();
			this.FT_Left = new System.Windows.Forms.PictureBox();
			this.FT_Up = new System.Windows.Forms.PictureBox();
			this.OutputRS = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.VW_RS_Tip = new System.Windows.Forms.ToolTip(this.components);
			this.panel7 = new System.Windows.Forms.Panel();
			this.InputV = new System.Windows.Forms.TextBox();
			this.InputH = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.panel8 = new System.Windows.Forms.Panel();
			this.SelectAreaVS = new System.Windows.Forms.TextBox();
			this.SelectAreaHS = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.SelectAreaV = new System.Windows.Forms.TextBox();
			this.SelectAreaH = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.FileSet = new System.Windows.Forms.RadioButton();
			this.UserSet = new System.Windows.Forms.RadioButton();
			this.SplitHSel = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.SplitH = new System.Windows.Forms.TextBox();
			this.UpdateSetting = new System.Windows.Forms.Button();
			this.SplitV = new System.Windows.Forms.TextBox();
			this.VWPreView = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.MaskBottom = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.MaskUpper = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.MaskLeft = new System.Windows.Forms.TextBox();
			this.MaskRight = new System.Windows.Forms.TextBox();
			this.GroupVWset = new System.Windows.Forms.GroupBox();
			this.OutputSel4 = new System.Windows.Forms.RadioButton();
			this.OutputSel3 = new System.Windows.Forms.RadioButton();
			this.OutputSel2 = new System.Windows.Forms.RadioButton();
			this.OutputSel1 = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panel10 = new System.Windows.Forms.Panel();
			this.MaskB = new System.Windows.Forms.PictureBox();
			this.MaskR = new System.Windows.Forms.PictureBox();
			this.MaskL = new System.Windows.Forms.PictureBox();
			this.MaskU = new System.Windows.Forms.PictureBox();
			this.label16 = new System.Windows.Forms.Label();
			this.SingleSel = new System.Windows.Forms.ComboBox();
			this.groupMatrix = new System.Windows.Forms.GroupBox();
			this.Test = new System.Windows.Forms.Button();
			this.ReadSetting = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.VW1 = new System.Windows.Forms.PictureBox();
			this.VW4 = new System.Windows.Forms.PictureBox();
			this.VW2 = new System.Windows.Forms.PictureBox();
			this.VW3 = new System.Windows.Forms.PictureBox();
			this.panel9 = new System.Windows.Forms.Panel();
			this.MRecall = new System.Windows.Forms.Button();
			this.MSave = new System.Windows.Forms.Button();
			this.PresetMappingSel = new System.Windows.Forms.ComboBox();
			this.SaveMappingSel = new System.Windows.Forms.ComboBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.networkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.settingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.eDIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.eDIDSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.systemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.firmwareUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.factoryResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FirmwareGrade = new System.Windows.Forms.PictureBox();
			this.RoataOut4_2 = new System.Windows.Forms.PictureBox();
			this.RoataOut4 = new System.Windows.Forms.PictureBox();
			this.RoataOut3 = new System.Windows.Forms.PictureBox();
			this.UseNet = new System.Windows.Forms.PictureBox();
			this.RoataOut2 = new System.Windows.Forms.PictureBox();
			this.UseRS232 = new System.Windows.Forms.PictureBox();
			this.RoataOut1 = new System.Windows.Forms.PictureBox();
			this.VWDefault = new System.Windows.Forms.PictureBox();
			this.DefaultReset = new System.Windows.Forms.PictureBox();
			this.EDIDControl = new System.Windows.Forms.PictureBox();
			this.Network = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.VW_para_open = new System.Windows.Forms.OpenFileDialog();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.groupBox2.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.FT_Down)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FT_Right)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FT_Left)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FT_Up)).BeginInit();
			this.panel7.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.GroupVWset.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.MaskB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MaskR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MaskL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MaskU)).BeginInit();
			this.groupMatrix.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.VW1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VW4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VW2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VW3)).BeginInit();
			this.panel9.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.FirmwareGrade)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RoataOut4_2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RoataOut4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RoataOut3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UseNet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RoataOut2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UseRS232)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RoataOut1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VWDefault)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DefaultReset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EDIDControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Network)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// ComSel
			// 
			this.ComSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComSel.FormattingEnabled = true;
			this.ComSel.Location = new System.Drawing.Point(782, 31);
			this.ComSel.Name = "ComSel";
			this.ComSel.Size = new System.Drawing.Size(121, 20);
			this.ComSel.TabIndex = 0;
			this.ComSel.SelectedIndexChanged += new System.EventHandler(this.ComSel_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label1.ForeColor = System.Drawing.SystemColors.Desktop;
			this.label1.Location = new System.Drawing.Point(12, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "Input";
			// 
			// serialPort1
			// 
			this.serialPort1.BaudRate = 115200;
			this.serialPort1.ReadTimeout = 500;
			this.serialPort1.WriteBufferSize = 4096;
			this.serialPort1.WriteTimeout = 500;
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.DarkGray;
			this.groupBox2.Controls.Add(this.QuickInputSel);
			this.groupBox2.Controls.Add(this.panel5);
			this.groupBox2.Controls.Add(this.panel4);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Location = new System.Drawing.Point(715, 64);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(308, 130);
			this.groupBox2.TabIndex = 6;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Quick Selection";
			// 
			// QuickInputSel
			// 
			this.QuickInputSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.QuickInputSel.FormattingEnabled = true;
			this.QuickInputSel.Items.AddRange(new object[] {
			"Input1",
			"Input2",
			"Input3",
			"Input4"});
			this.QuickInputSel.Location = new System.Drawing.Point(59, 20);
			this.QuickInputSel.Name = "QuickInputSel";
			this.QuickInputSel.Size = new System.Drawing.Size(158, 20);
			this.QuickInputSel.TabIndex = 29;
			this.QuickInputSel.SelectionChangeCommitted += new System.EventHandler(this.QuickInputSel_SelectionChangeCommitted);
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.Gainsboro;
			this.panel5.Controls.Add(this.RotateAngle);
			this.panel5.Controls.Add(this.label14);
			this.panel5.Controls.Add(this.QuickRotate0);
			this.panel5.Controls.Add(this.QuickRotate1);
			this.panel5.Controls.Add(this.QuickRotate2);
			this.panel5.Location = new System.Drawing.Point(9, 87);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(289, 39);
			this.panel5.TabIndex = 5;
			// 
			// RotateAngle
			// 
			this.RotateAngle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RotateAngle.FormattingEnabled = true;
			this.RotateAngle.Items.AddRange(new object[] {
			"+90",
			"-90"});
			this.RotateAngle.Location = new System.Drawing.Point(79, 11);
			this.RotateAngle.Name = "RotateAngle";
			this.RotateAngle.Size = new System.Drawing.Size(47, 20);
			this.RotateAngle.TabIndex = 8;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label14.Location = new System.Drawing.Point(4, 12);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(65, 16);
			this.label14.TabIndex = 7;
			this.label14.Text = "Rotation:";
			// 
			// QuickRotate0
			// 
			this.QuickRotate0.AutoSize = true;
			this.QuickRotate0.Checked = true;
			this.QuickRotate0.Location = new System.Drawing.Point(137, 13);
			this.QuickRotate0.Name = "QuickRotate0";
			this.QuickRotate0.Size = new System.Drawing.Size(48, 16);
			this.QuickRotate0.TabIndex = 0;
			this.QuickRotate0.TabStop = true;
			this.QuickRotate0.Text = "None";
			this.QuickRotate0.UseVisualStyleBackColor = true;
			this.QuickRotate0.Click += new System.EventHandler(this.QuickRotate0_Click);
			// 
			// QuickRotate1
			// 
			this.QuickRotate1.AutoSize = true;
			this.QuickRotate1.Location = new System.Drawing.Point(189, 13);
			this.QuickRotate1.Name = "QuickRotate1";
			this.QuickRotate1.Size = new System.Drawing.Size(41, 16);
			this.QuickRotate1.TabIndex = 1;
			this.QuickRotate1.Text = "1x3";
			this.QuickRotate1.UseVisualStyleBackColor = true;
			this.QuickRotate1.Click += new System.EventHandler(this.QuickRotate1_Click);
			// 
			// QuickRotate2
			// 
			this.QuickRotate2.AutoSize = true;
			this.QuickRotate2.Location = new System.Drawing.Point(241, 13);
			this.QuickRotate2.Name = "QuickRotate2";
			this.QuickRotate2.Size = new System.Drawing.Size(41, 16);
			this.QuickRotate2.TabIndex = 2;
			this.QuickRotate2.Text = "1x4";
			this.QuickRotate2.UseVisualStyleBackColor = true;
			this.QuickRotate2.Click += new System.EventHandler(this.QuickRotate2_Click);
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.Gainsboro;
			this.panel4.Controls.Add(this.label13);
			this.panel4.Controls.Add(this.QuickSplit0);
			this.panel4.Controls.Add(this.QuickSplit3);
			this.panel4.Controls.Add(this.QuickSplit1);
			this.panel4.Controls.Add(this.QuickSplit2);
			this.panel4.Location = new System.Drawing.Point(9, 48);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(289, 39);
			this.panel4.TabIndex = 4;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label13.Location = new System.Drawing.Point(4, 12);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(79, 16);
			this.label13.TabIndex = 7;
			this.label13.Text = "Splitted by:";
			// 
			// QuickSplit0
			// 
			this.QuickSplit0.AutoSize = true;
			this.QuickSplit0.Checked = true;
			this.QuickSplit0.Location = new System.Drawing.Point(89, 13);
			this.QuickSplit0.Name = "QuickSplit0";
			this.QuickSplit0.Size = new System.Drawing.Size(48, 16);
			this.QuickSplit0.TabIndex = 0;
			this.QuickSplit0.TabStop = true;
			this.QuickSplit0.Text = "None";
			this.QuickSplit0.UseVisualStyleBackColor = true;
			this.QuickSplit0.Click += new System.EventHandler(this.QuickSplit0_Click);
			// 
			// QuickSplit3
			// 
			this.QuickSplit3.AutoSize = true;
			this.QuickSplit3.Location = new System.Drawing.Point(241, 13);
			this.QuickSplit3.Name = "QuickSplit3";
			this.QuickSplit3.Size = new System.Drawing.Size(41, 16);
			this.QuickSplit3.TabIndex = 3;
			this.QuickSplit3.Text = "4x1";
			this.QuickSplit3.UseVisualStyleBackColor = true;
			this.QuickSplit3.Click += new System.EventHandler(this.QuickSplit3_Click);
			// 
			// QuickSplit1
			// 
			this.QuickSplit1.AutoSize = true;
			this.QuickSplit1.Location = new System.Drawing.Point(137, 13);
			this.QuickSplit1.Name = "QuickSplit1";
			this.QuickSplit1.Size = new System.Drawing.Size(41, 16);
			this.QuickSplit1.TabIndex = 1;
			this.QuickSplit1.Text = "2x2";
			this.QuickSplit1.UseVisualStyleBackColor = true;
			this.QuickSplit1.Click += new System.EventHandler(this.QuickSplit1_Click);
			// 
			// QuickSplit2
			// 
			this.QuickSplit2.AutoSize = true;
			this.QuickSplit2.Location = new System.Drawing.Point(189, 13);
			this.QuickSplit2.Name = "QuickSplit2";
			this.QuickSplit2.Size = new System.Drawing.Size(41, 16);
			this.QuickSplit2.TabIndex = 2;
			this.QuickSplit2.Text = "1x4";
			this.QuickSplit2.UseVisualStyleBackColor = true;
			this.QuickSplit2.Click += new System.EventHandler(this.QuickSplit2_Click);
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(171)))), ((int)(((byte)(231)))));
			this.panel6.Controls.Add(this.FT_Down);
			this.panel6.Controls.Add(this.FT_Right);
			this.panel6.Controls.Add(this.FT_Left);
			this.panel6.Controls.Add(this.FT_Up);
			this.panel6.Location = new System.Drawing.Point(4, 17);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(139, 108);
			this.panel6.TabIndex = 6;
			// 
			// FT_Down
			// 
			this.FT_Down.Image = MA5042.Properties.Resources.arrow_RD;
			this.FT_Down.Location = new System.Drawing.Point(53, 75);
			this.FT_Down.Name = "FT_Down";
			this.FT_Down.Size = new System.Drawing.Size(33, 30);
			this.FT_Down.TabIndex = 3;
			this.FT_Down.TabStop = false;
			this.FT_Down.Click += new System.EventHandler(this.FT_Down_Click);
			// 
			// FT_Right
			// 
			this.FT_Right.Image = MA5042.Properties.Resources.arrow_RR;
			this.FT_Right.Location = new System.Drawing.Point(89, 40);
			this.FT_Right.Name = "FT_Right";
			this.FT_Right.Size = new System.Drawing.Size(30, 33);
			this.FT_Right.TabIndex = 2;
			this.FT_Right.TabStop = false;
			this.FT_Right.Click += new System.EventHandler(this.FT_Right_Click);
			// 
			// FT_Left
			// 
			this.FT_Left.Image = MA5042.Properties.Resources.arrow_RL;
			this.FT_Left.Location = new System.Drawing.Point(20, 40);
			this.FT_Left.Name = "FT_Left";
			this.FT_Left.Size = new System.Drawing.Size(30, 33);
			this.FT_Left.TabIndex = 1;
			this.FT_Left.TabStop = false;
			this.FT_Left.Click += new System.EventHandler(this.FT_Left_Click);
			// 
			// FT_Up
			// 
			this.FT_Up.Image = MA5042.Properties.Resources.arrow_RU;
			this.FT_Up.Location = new System.Drawing.Point(53, 8);
			this.FT_Up.Name = "FT_Up";
			this.FT_Up.Size = new System.Drawing.Size(33, 30);
			this.FT_Up.TabIndex = 0;
			this.FT_Up.TabStop = false;
			this.FT_Up.Click += new System.EventHandler(this.FT_Up_Click);
			// 
			// OutputRS
			// 
			this.OutputRS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.OutputRS.FormattingEnabled = true;
			this.OutputRS.Items.AddRange(new object[] {
			"640x480@60",
			"480p",
			"576p",
			"800x600@60",
			"1024x768@60",
			"720p@60",
			"1280x768@60",
			"1280x960@60",
			"1280x1024@60",
			"1366x768@60",
			"1440x900@60",
			"1680x1050@60",
			"1080p@60",
			"1920x1200@60",
			"1600x1200@60"});
			this.OutputRS.Location = new System.Drawing.Point(155, 78);
			this.OutputRS.Name = "OutputRS";
			this.OutputRS.Size = new System.Drawing.Size(144, 20);
			this.OutputRS.TabIndex = 18;
			this.OutputRS.SelectionChangeCommitted += new System.EventHandler(this.OutputRS_SelectionChangeCommitted);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(19, 80);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(130, 16);
			this.label2.TabIndex = 17;
			this.label2.Text = "Output Resolution :";
			// 
			// VW_RS_Tip
			// 
			this.VW_RS_Tip.AutoPopDelay = 5000;
			this.VW_RS_Tip.InitialDelay = 500;
			this.VW_RS_Tip.ReshowDelay = 500;
			// 
			// panel7
			// 
			this.panel7.BackColor = System.Drawing.Color.Silver;
			this.panel7.Controls.Add(this.InputV);
			this.panel7.Controls.Add(this.InputH);
			this.panel7.Controls.Add(this.label22);
			this.panel7.Controls.Add(this.label21);
			this.panel7.Controls.Add(this.label20);
			this.panel7.Location = new System.Drawing.Point(26, 535);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(172, 99);
			this.panel7.TabIndex = 8;
			// 
			// InputV
			// 
			this.InputV.Location = new System.Drawing.Point(57, 56);
			this.InputV.Name = "InputV";
			this.InputV.ReadOnly = true;
			this.InputV.Size = new System.Drawing.Size(83, 22);
			this.InputV.TabIndex = 11;
			this.InputV.Text = "N/A";
			this.InputV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// InputH
			// 
			this.InputH.Location = new System.Drawing.Point(57, 28);
			this.InputH.Name = "InputH";
			this.InputH.ReadOnly = true;
			this.InputH.Size = new System.Drawing.Size(83, 22);
			this.InputH.TabIndex = 10;
			this.InputH.Text = "N/A";
			this.InputH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.ForeColor = System.Drawing.Color.Black;
			this.label22.Location = new System.Drawing.Point(16, 63);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(39, 12);
			this.label22.TabIndex = 9;
			this.label22.Text = "Height:";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.ForeColor = System.Drawing.Color.Black;
			this.label21.Location = new System.Drawing.Point(16, 33);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(37, 12);
			this.label21.TabIndex = 8;
			this.label21.Text = "Width:";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label20.ForeColor = System.Drawing.Color.Black;
			this.label20.Location = new System.Drawing.Point(42, 6);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(112, 16);
			this.label20.TabIndex = 7;
			this.label20.Text = "Input Resolution";
			// 
			// panel8
			// 
			this.panel8.BackColor = System.Drawing.Color.Silver;
			this.panel8.Controls.Add(this.SelectAreaVS);
			this.panel8.Controls.Add(this.SelectAreaHS);
			this.panel8.Controls.Add(this.label26);
			this.panel8.Controls.Add(this.label27);
			this.panel8.Controls.Add(this.SelectAreaV);
			this.panel8.Controls.Add(this.SelectAreaH);
			this.panel8.Controls.Add(this.label23);
			this.panel8.Controls.Add(this.label24);
			this.panel8.Controls.Add(this.label25);
			this.panel8.Location = new System.Drawing.Point(715, 567);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(313, 99);
			this.panel8.TabIndex = 9;
			// 
			// SelectAreaVS
			// 
			this.SelectAreaVS.Location = new System.Drawing.Point(72, 60);
			this.SelectAreaVS.Name = "SelectAreaVS";
			this.SelectAreaVS.ReadOnly = true;
			this.SelectAreaVS.Size = new System.Drawing.Size(83, 22);
			this.SelectAreaVS.TabIndex = 15;
			this.SelectAreaVS.Text = "0";
			this.SelectAreaVS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// SelectAreaHS
			// 
			this.SelectAreaHS.Location = new System.Drawing.Point(72, 31);
			this.SelectAreaHS.Name = "SelectAreaHS";
			this.SelectAreaHS.ReadOnly = true;
			this.SelectAreaHS.Size = new System.Drawing.Size(83, 22);
			this.SelectAreaHS.TabIndex = 14;
			this.SelectAreaHS.Text = "0";
			this.SelectAreaHS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.ForeColor = System.Drawing.Color.Black;
			this.label26.Location = new System.Drawing.Point(26, 66);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(40, 12);
			this.label26.TabIndex = 13;
			this.label26.Text = "V Start:";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.ForeColor = System.Drawing.Color.Black;
			this.label27.Location = new System.Drawing.Point(26, 36);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(40, 12);
			this.label27.TabIndex = 12;
			this.label27.Text = "H Start:";
			// 
			// SelectAreaV
			// 
			this.SelectAreaV.Location = new System.Drawing.Point(201, 59);
			this.SelectAreaV.Name = "SelectAreaV";
			this.SelectAreaV.ReadOnly = true;
			this.SelectAreaV.Size = new System.Drawing.Size(83, 22);
			this.SelectAreaV.TabIndex = 11;
			this.SelectAreaV.Text = "1080";
			this.SelectAreaV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// SelectAreaH
			// 
			this.SelectAreaH.Location = new System.Drawing.Point(201, 31);
			this.SelectAreaH.Name = "SelectAreaH";
			this.SelectAreaH.ReadOnly = true;
			this.SelectAreaH.Size = new System.Drawing.Size(83, 22);
			this.SelectAreaH.TabIndex = 10;
			this.SelectAreaH.Text = "1920";
			this.SelectAreaH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.ForeColor = System.Drawing.Color.Black;
			this.label23.Location = new System.Drawing.Point(159, 66);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(39, 12);
			this.label23.TabIndex = 9;
			this.label23.Text = "Height:";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.ForeColor = System.Drawing.Color.Black;
			this.label24.Location = new System.Drawing.Point(159, 36);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(37, 12);
			this.label24.TabIndex = 8;
			this.label24.Text = "Width:";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label25.ForeColor = System.Drawing.Color.Black;
			this.label25.Location = new System.Drawing.Point(108, 6);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(94, 16);
			this.label25.TabIndex = 7;
			this.label25.Text = "Selected Area";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.LightSteelBlue;
			this.panel1.Controls.Add(this.FileSet);
			this.panel1.Controls.Add(this.UserSet);
			this.panel1.Controls.Add(this.SplitHSel);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.SplitH);
			this.panel1.Controls.Add(this.UpdateSetting);
			this.panel1.Controls.Add(this.SplitV);
			this.panel1.Location = new System.Drawing.Point(10, 104);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(297, 112);
			this.panel1.TabIndex = 6;
			// 
			// FileSet
			// 
			this.FileSet.AutoSize = true;
			this.FileSet.ForeColor = System.Drawing.Color.Black;
			this.FileSet.Location = new System.Drawing.Point(203, 32);
			this.FileSet.Name = "FileSet";
			this.FileSet.Size = new System.Drawing.Size(91, 16);
			this.FileSet.TabIndex = 16;
			this.FileSet.Text = "Load from file";
			this.FileSet.UseVisualStyleBackColor = true;
			// 
			// UserSet
			// 
			this.UserSet.AutoSize = true;
			this.UserSet.Checked = true;
			this.UserSet.ForeColor = System.Drawing.Color.Black;
			this.UserSet.Location = new System.Drawing.Point(203, 10);
			this.UserSet.Name = "UserSet";
			this.UserSet.Size = new System.Drawing.Size(61, 16);
			this.UserSet.TabIndex = 15;
			this.UserSet.TabStop = true;
			this.UserSet.Text = "User Set";
			this.UserSet.UseVisualStyleBackColor = true;
			// 
			// SplitHSel
			// 
			this.SplitHSel.Location = new System.Drawing.Point(90, 75);
			this.SplitHSel.MaxLength = 2;
			this.SplitHSel.Name = "SplitHSel";
			this.SplitHSel.Size = new System.Drawing.Size(63, 22);
			this.SplitHSel.TabIndex = 11;
			this.SplitHSel.Text = "1";
			this.SplitHSel.TextChanged += new System.EventHandler(this.SplitHSel_TextChanged);
			this.SplitHSel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SplitHSel_KeyPress);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label7.ForeColor = System.Drawing.Color.Black;
			this.label7.Location = new System.Drawing.Point(3, 76);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(45, 16);
			this.label7.TabIndex = 14;
			this.label7.Text = "Select";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.Location = new System.Drawing.Point(3, 51);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(85, 16);
			this.label6.TabIndex = 13;
			this.label6.Text = "Divide V by";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label5.ForeColor = System.Drawing.Color.Black;
			this.label5.Location = new System.Drawing.Point(4, 25);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(85, 16);
			this.label5.TabIndex = 12;
			this.label5.Text = "Divide H by";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Location = new System.Drawing.Point(3, 3);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(74, 16);
			this.label4.TabIndex = 8;
			this.label4.Text = "Split (1~4)";
			// 
			// SplitH
			// 
			this.SplitH.Location = new System.Drawing.Point(90, 24);
			this.SplitH.MaxLength = 1;
			this.SplitH.Name = "SplitH";
			this.SplitH.Size = new System.Drawing.Size(63, 22);
			this.SplitH.TabIndex = 9;
			this.SplitH.Text = "1";
			this.SplitH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SplitH_KeyPress);
			// 
			// UpdateSetting
			// 
			this.UpdateSetting.ForeColor = System.Drawing.Color.Black;
			this.UpdateSetting.Location = new System.Drawing.Point(231, 70);
			this.UpdateSetting.Name = "UpdateSetting";
			this.UpdateSetting.Size = new System.Drawing.Size(57, 29);
			this.UpdateSetting.TabIndex = 10;
			this.UpdateSetting.Text = "Apply";
			this.UpdateSetting.UseVisualStyleBackColor = true;
			this.UpdateSetting.Click += new System.EventHandler(this.UpdateSetting_Click);
			// 
			// SplitV
			// 
			this.SplitV.Location = new System.Drawing.Point(90, 50);
			this.SplitV.MaxLength = 1;
			this.SplitV.Name = "SplitV";
			this.SplitV.Size = new System.Drawing.Size(63, 22);
			this.SplitV.TabIndex = 10;
			this.SplitV.Text = "1";
			this.SplitV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SplitHV_KeyPress);
			// 
			// VWPreView
			// 
			this.VWPreView.ForeColor = System.Drawing.Color.Black;
			this.VWPreView.Location = new System.Drawing.Point(12, 693);
			this.VWPreView.Name = "VWPreView";
			this.VWPreView.Size = new System.Drawing.Size(110, 35);
			this.VWPreView.TabIndex = 8;
			this.VWPreView.Text = "Preview";
			this.VWPreView.UseVisualStyleBackColor = true;
			this.VWPreView.Visible = false;
			this.VWPreView.Click += new System.EventHandler(this.VWPreView_Click);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(171)))), ((int)(((byte)(231)))));
			this.panel3.Controls.Add(this.MaskBottom);
			this.panel3.Controls.Add(this.label12);
			this.panel3.Controls.Add(this.MaskUpper);
			this.panel3.Controls.Add(this.label8);
			this.panel3.Controls.Add(this.label9);
			this.panel3.Controls.Add(this.label10);
			this.panel3.Controls.Add(this.label11);
			this.panel3.Controls.Add(this.MaskLeft);
			this.panel3.Controls.Add(this.MaskRight);
			this.panel3.Location = new System.Drawing.Point(1053, 183);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(157, 147);
			this.panel3.TabIndex = 9;
			this.panel3.Visible = false;
			// 
			// MaskBottom
			// 
			this.MaskBottom.Location = new System.Drawing.Point(88, 118);
			this.MaskBottom.MaxLength = 4;
			this.MaskBottom.Name = "MaskBottom";
			this.MaskBottom.Size = new System.Drawing.Size(63, 22);
			this.MaskBottom.TabIndex = 16;
			this.MaskBottom.Text = "0";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label12.ForeColor = System.Drawing.Color.Black;
			this.label12.Location = new System.Drawing.Point(1, 118);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(54, 16);
			this.label12.TabIndex = 15;
			this.label12.Text = "Bottom";
			// 
			// MaskUpper
			// 
			this.MaskUpper.Location = new System.Drawing.Point(88, 86);
			this.MaskUpper.MaxLength = 4;
			this.MaskUpper.Name = "MaskUpper";
			this.MaskUpper.Size = new System.Drawing.Size(63, 22);
			this.MaskUpper.TabIndex = 11;
			this.MaskUpper.Text = "0";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label8.ForeColor = System.Drawing.Color.Black;
			this.label8.Location = new System.Drawing.Point(1, 86);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(47, 16);
			this.label8.TabIndex = 14;
			this.label8.Text = "Upper";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label9.ForeColor = System.Drawing.Color.Black;
			this.label9.Location = new System.Drawing.Point(1, 54);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(42, 16);
			this.label9.TabIndex = 13;
			this.label9.Text = "Right";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label10.ForeColor = System.Drawing.Color.Black;
			this.label10.Location = new System.Drawing.Point(3, 24);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(33, 16);
			this.label10.TabIndex = 12;
			this.label10.Text = "Left";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label11.ForeColor = System.Drawing.Color.Black;
			this.label11.Location = new System.Drawing.Point(3, 3);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(83, 16);
			this.label11.TabIndex = 8;
			this.label11.Text = "Mask(pixel)";
			// 
			// MaskLeft
			// 
			this.MaskLeft.Location = new System.Drawing.Point(88, 22);
			this.MaskLeft.MaxLength = 4;
			this.MaskLeft.Name = "MaskLeft";
			this.MaskLeft.Size = new System.Drawing.Size(63, 22);
			this.MaskLeft.TabIndex = 9;
			this.MaskLeft.Text = "0";
			// 
			// MaskRight
			// 
			this.MaskRight.Location = new System.Drawing.Point(88, 54);
			this.MaskRight.MaxLength = 4;
			this.MaskRight.Name = "MaskRight";
			this.MaskRight.Size = new System.Drawing.Size(63, 22);
			this.MaskRight.TabIndex = 10;
			this.MaskRight.Text = "0";
			// 
			// GroupVWset
			// 
			this.GroupVWset.BackColor = System.Drawing.Color.LightSlateGray;
			this.GroupVWset.Controls.Add(this.OutputSel4);
			this.GroupVWset.Controls.Add(this.OutputSel3);
			this.GroupVWset.Controls.Add(this.OutputSel2);
			this.GroupVWset.Controls.Add(this.OutputSel1);
			this.GroupVWset.Controls.Add(this.groupBox1);
			this.GroupVWset.Controls.Add(this.OutputRS);
			this.GroupVWset.Controls.Add(this.label16);
			this.GroupVWset.Controls.Add(this.label2);
			this.GroupVWset.Controls.Add(this.SingleSel);
			this.GroupVWset.Controls.Add(this.panel1);
			this.GroupVWset.Controls.Add(this.groupMatrix);
			this.GroupVWset.ForeColor = System.Drawing.Color.White;
			this.GroupVWset.Location = new System.Drawing.Point(715, 200);
			this.GroupVWset.Name = "GroupVWset";
			this.GroupVWset.Size = new System.Drawing.Size(313, 360);
			this.GroupVWset.TabIndex = 13;
			this.GroupVWset.TabStop = false;
			this.GroupVWset.Text = "Video Wall Setting";
			// 
			// OutputSel4
			// 
			this.OutputSel4.AutoSize = true;
			this.OutputSel4.Location = new System.Drawing.Point(238, 21);
			this.OutputSel4.Name = "OutputSel4";
			this.OutputSel4.Size = new System.Drawing.Size(61, 16);
			this.OutputSel4.TabIndex = 22;
			this.OutputSel4.Text = "Output4";
			this.OutputSel4.UseVisualStyleBackColor = true;
			this.OutputSel4.Click += new System.EventHandler(this.OutputSel4_Click);
			// 
			// OutputSel3
			// 
			this.OutputSel3.AutoSize = true;
			this.OutputSel3.Location = new System.Drawing.Point(164, 21);
			this.OutputSel3.Name = "OutputSel3";
			this.OutputSel3.Size = new System.Drawing.Size(61, 16);
			this.OutputSel3.TabIndex = 21;
			this.OutputSel3.Text = "Output3";
			this.OutputSel3.UseVisualStyleBackColor = true;
			this.OutputSel3.Click += new System.EventHandler(this.OutputSel3_Click);
			// 
			// OutputSel2
			// 
			this.OutputSel2.AutoSize = true;
			this.OutputSel2.Location = new System.Drawing.Point(90, 21);
			this.OutputSel2.Name = "OutputSel2";
			this.OutputSel2.Size = new System.Drawing.Size(61, 16);
			this.OutputSel2.TabIndex = 20;
			this.OutputSel2.Text = "Output2";
			this.OutputSel2.UseVisualStyleBackColor = true;
			this.OutputSel2.Click += new System.EventHandler(this.OutputSel2_Click);
			// 
			// OutputSel1
			// 
			this.OutputSel1.AutoSize = true;
			this.OutputSel1.Checked = true;
			this.OutputSel1.Location = new System.Drawing.Point(16, 21);
			this.OutputSel1.Name = "OutputSel1";
			this.OutputSel1.Size = new System.Drawing.Size(61, 16);
			this.OutputSel1.TabIndex = 19;
			this.OutputSel1.TabStop = true;
			this.OutputSel1.Text = "Output1";
			this.OutputSel1.UseVisualStyleBackColor = true;
			this.OutputSel1.Click += new System.EventHandler(this.OutputSel1_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.panel10);
			this.groupBox1.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.groupBox1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.groupBox1.Location = new System.Drawing.Point(161, 219);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(146, 130);
			this.groupBox1.TabIndex = 29;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Masking";
			// 
			// panel10
			// 
			this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(171)))), ((int)(((byte)(231)))));
			this.panel10.Controls.Add(this.MaskB);
			this.panel10.Controls.Add(this.MaskR);
			this.panel10.Controls.Add(this.MaskL);
			this.panel10.Controls.Add(this.MaskU);
			this.panel10.Location = new System.Drawing.Point(4, 17);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(139, 108);
			this.panel10.TabIndex = 6;
			// 
			// MaskB
			// 
			this.MaskB.Image = MA5042.Properties.Resources.arrow_RD;
			this.MaskB.Location = new System.Drawing.Point(53, 76);
			this.MaskB.Name = "MaskB";
			this.MaskB.Size = new System.Drawing.Size(33, 30);
			this.MaskB.TabIndex = 7;
			this.MaskB.TabStop = false;
			this.MaskB.Click += new System.EventHandler(this.MaskB_Click);
			// 
			// MaskR
			// 
			this.MaskR.Image = MA5042.Properties.Resources.arrow_RR;
			this.MaskR.Location = new System.Drawing.Point(89, 41);
			this.MaskR.Name = "MaskR";
			this.MaskR.Size = new System.Drawing.Size(30, 33);
			this.MaskR.TabIndex = 6;
			this.MaskR.TabStop = false;
			this.MaskR.Click += new System.EventHandler(this.MaskR_Click);
			// 
			// MaskL
			// 
			this.MaskL.Image = MA5042.Properties.Resources.arrow_RL;
			this.MaskL.Location = new System.Drawing.Point(20, 41);
			this.MaskL.Name = "MaskL";
			this.MaskL.Size = new System.Drawing.Size(30, 33);
			this.MaskL.TabIndex = 5;
			this.MaskL.TabStop = false;
			this.MaskL.Click += new System.EventHandler(this.MaskL_Click);
			// 
			// MaskU
			// 
			this.MaskU.Image = MA5042.Properties.Resources.arrow_RU;
			this.MaskU.Location = new System.Drawing.Point(53, 9);
			this.MaskU.Name = "MaskU";
			this.MaskU.Size = new System.Drawing.Size(33, 30);
			this.MaskU.TabIndex = 4;
			this.MaskU.TabStop = false;
			this.MaskU.Click += new System.EventHandler(this.MaskU_Click);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label16.ForeColor = System.Drawing.Color.White;
			this.label16.Location = new System.Drawing.Point(19, 47);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(49, 16);
			this.label16.TabIndex = 14;
			this.label16.Text = "Input :";
			// 
			// SingleSel
			// 
			this.SingleSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SingleSel.FormattingEnabled = true;
			this.SingleSel.Items.AddRange(new object[] {
			"Input1",
			"Input2",
			"Input3",
			"Input4"});
			this.SingleSel.Location = new System.Drawing.Point(155, 46);
			this.SingleSel.Name = "SingleSel";
			this.SingleSel.Size = new System.Drawing.Size(144, 20);
			this.SingleSel.TabIndex = 13;
			this.SingleSel.SelectionChangeCommitted += new System.EventHandler(this.SingleSel_SelectionChangeCommitted);
			// 
			// groupMatrix
			// 
			this.groupMatrix.Controls.Add(this.panel6);
			this.groupMatrix.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.groupMatrix.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.groupMatrix.Location = new System.Drawing.Point(9, 219);
			this.groupMatrix.Name = "groupMatrix";
			this.groupMatrix.Size = new System.Drawing.Size(146, 130);
			this.groupMatrix.TabIndex = 27;
			this.groupMatrix.TabStop = false;
			this.groupMatrix.Text = "Fine tune";
			// 
			// Test
			// 
			this.Test.ForeColor = System.Drawing.Color.Black;
			this.Test.Location = new System.Drawing.Point(128, 693);
			this.Test.Name = "Test";
			this.Test.Size = new System.Drawing.Size(110, 35);
			this.Test.TabIndex = 12;
			this.Test.Text = "Test";
			this.Test.UseVisualStyleBackColor = true;
			this.Test.Visible = false;
			this.Test.Click += new System.EventHandler(this.Test_Click);
			// 
			// ReadSetting
			// 
			this.ReadSetting.ForeColor = System.Drawing.Color.Black;
			this.ReadSetting.Location = new System.Drawing.Point(244, 693);
			this.ReadSetting.Name = "ReadSetting";
			this.ReadSetting.Size = new System.Drawing.Size(110, 35);
			this.ReadSetting.TabIndex = 11;
			this.ReadSetting.Text = "ReadSetting";
			this.ReadSetting.UseVisualStyleBackColor = true;
			this.ReadSetting.Visible = false;
			this.ReadSetting.Click += new System.EventHandler(this.ReadSetting_Click);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Black;
			this.panel2.Controls.Add(this.VW1);
			this.panel2.Controls.Add(this.VW4);
			this.panel2.Controls.Add(this.VW2);
			this.panel2.Controls.Add(this.VW3);
			this.panel2.Location = new System.Drawing.Point(21, 62);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(660, 380);
			this.panel2.TabIndex = 17;
			// 
			// VW1
			// 
			this.VW1.BackColor = System.Drawing.Color.Black;
			this.VW1.Image = MA5042.Properties.Resources.VW;
			this.VW1.Location = new System.Drawing.Point(5, 5);
			this.VW1.Name = "VW1";
			this.VW1.Size = new System.Drawing.Size(324, 184);
			this.VW1.TabIndex = 4;
			this.VW1.TabStop = false;
			this.VW1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox3_MouseMove);
			this.VW1.Click += new System.EventHandler(this.VW1_Click);
			this.VW1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox3_MouseDown);
			this.VW1.Paint += new System.Windows.Forms.PaintEventHandler(this.VW1_Paint);
			this.VW1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox3_MouseUp);
			// 
			// VW4
			// 
			this.VW4.BackColor = System.Drawing.Color.Black;
			this.VW4.Image = MA5042.Properties.Resources.VW;
			this.VW4.Location = new System.Drawing.Point(333, 193);
			this.VW4.Name = "VW4";
			this.VW4.Size = new System.Drawing.Size(324, 184);
			this.VW4.TabIndex = 16;
			this.VW4.TabStop = false;
			this.VW4.Click += new System.EventHandler(this.VW4_Click);
			this.VW4.Paint += new System.Windows.Forms.PaintEventHandler(this.VW4_Paint);
			// 
			// VW2
			// 
			this.VW2.BackColor = System.Drawing.Color.Black;
			this.VW2.Image = MA5042.Properties.Resources.VW;
			this.VW2.Location = new System.Drawing.Point(333, 5);
			this.VW2.Name = "VW2";
			this.VW2.Size = new System.Drawing.Size(324, 184);
			this.VW2.TabIndex = 14;
			this.VW2.TabStop = false;
			this.VW2.Click += new System.EventHandler(this.VW2_Click);
			this.VW2.Paint += new System.Windows.Forms.PaintEventHandler(this.VW2_Paint);
			// 
			// VW3
			// 
			this.VW3.BackColor = System.Drawing.Color.Black;
			this.VW3.Image = MA5042.Properties.Resources.VW;
			this.VW3.Location = new System.Drawing.Point(5, 193);
			this.VW3.Name = "VW3";
			this.VW3.Size = new System.Drawing.Size(324, 184);
			this.VW3.TabIndex = 15;
			this.VW3.TabStop = false;
			this.VW3.Click += new System.EventHandler(this.VW3_Click);
			this.VW3.Paint += new System.Windows.Forms.PaintEventHandler(this.VW3_Paint);
			// 
			// panel9
			// 
			this.panel9.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.panel9.Controls.Add(this.MRecall);
			this.panel9.Controls.Add(this.MSave);
			this.panel9.Controls.Add(this.PresetMappingSel);
			this.panel9.Controls.Add(this.SaveMappingSel);
			this.panel9.Controls.Add(this.label15);
			this.panel9.Controls.Add(this.label3);
			this.panel9.Location = new System.Drawing.Point(373, 660);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(297, 68);
			this.panel9.TabIndex = 7;
			this.panel9.Visible = false;
			// 
			// MRecall
			// 
			this.MRecall.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.MRecall.Location = new System.Drawing.Point(212, 35);
			this.MRecall.Name = "MRecall";
			this.MRecall.Size = new System.Drawing.Size(75, 23);
			this.MRecall.TabIndex = 5;
			this.MRecall.Text = "Recall";
			this.MRecall.UseVisualStyleBackColor = true;
			this.MRecall.Click += new System.EventHandler(this.MRecall_Click);
			// 
			// MSave
			// 
			this.MSave.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.MSave.Location = new System.Drawing.Point(227, 8);
			this.MSave.Name = "MSave";
			this.MSave.Size = new System.Drawing.Size(75, 23);
			this.MSave.TabIndex = 4;
			this.MSave.Text = "Save";
			this.MSave.UseVisualStyleBackColor = true;
			this.MSave.Click += new System.EventHandler(this.MSave_Click);
			// 
			// PresetMappingSel
			// 
			this.PresetMappingSel.FormattingEnabled = true;
			this.PresetMappingSel.Items.AddRange(new object[] {
			"Mapping 1",
			"Mapping 2",
			"Mapping 3",
			"Mapping 4",
			"Mapping 5",
			"Mapping 6",
			"Mapping 7",
			"Mapping 8"});
			this.PresetMappingSel.Location = new System.Drawing.Point(144, 37);
			this.PresetMappingSel.Name = "PresetMappingSel";
			this.PresetMappingSel.Size = new System.Drawing.Size(57, 20);
			this.PresetMappingSel.TabIndex = 3;
			// 
			// SaveMappingSel
			// 
			this.SaveMappingSel.FormattingEnabled = true;
			this.SaveMappingSel.Items.AddRange(new object[] {
			"Mapping 1",
			"Mapping 2",
			"Mapping 3",
			"Mapping 4",
			"Mapping 5",
			"Mapping 6",
			"Mapping 7",
			"Mapping 8"});
			this.SaveMappingSel.Location = new System.Drawing.Point(144, 8);
			this.SaveMappingSel.Name = "SaveMappingSel";
			this.SaveMappingSel.Size = new System.Drawing.Size(77, 20);
			this.SaveMappingSel.TabIndex = 2;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label15.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label15.Location = new System.Drawing.Point(14, 38);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(142, 16);
			this.label15.TabIndex = 1;
			this.label15.Text = "Preset Mapping From";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label3.Location = new System.Drawing.Point(13, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(119, 16);
			this.label3.TabIndex = 0;
			this.label3.Text = "Save Mapping To";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.networkToolStripMenuItem,
			this.eDIDToolStripMenuItem,
			this.systemToolStripMenuItem,
			this.aboutToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1039, 24);
			this.menuStrip1.TabIndex = 28;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.saveAsToolStripMenuItem,
			this.loadToolStripMenuItem,
			this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
			this.fileToolStripMenuItem.Text = "File";
			// 
			// saveAsToolStripMenuItem
			// 
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.saveAsToolStripMenuItem.Text = "Save as...";
			this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
			// 
			// loadToolStripMenuItem
			// 
			this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
			this.loadToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.loadToolStripMenuItem.Text = "Load";
			this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// networkToolStripMenuItem
			// 
			this.networkToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.settingToolStripMenuItem});
			this.networkToolStripMenuItem.Name = "networkToolStripMenuItem";
			this.networkToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
			this.networkToolStripMenuItem.Text = "Network";
			// 
			// settingToolStripMenuItem
			// 
			this.settingToolStripMenuItem.Name = "settingToolStripMenuItem";
			this.settingToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
			this.settingToolStripMenuItem.Text = "Setting";
			this.settingToolStripMenuItem.Click += new System.EventHandler(this.settingToolStripMenuItem_Click);
			// 
			// eDIDToolStripMenuItem
			// 
			this.eDIDToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.eDIDSettingToolStripMenuItem});
			this.eDIDToolStripMenuItem.Name = "eDIDToolStripMenuItem";
			this.eDIDToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
			this.eDIDToolStripMenuItem.Text = "EDID";
			// 
			// eDIDSettingToolStripMenuItem
			// 
			this.eDIDSettingToolStripMenuItem.Name = "eDIDSettingToolStripMenuItem";
			this.eDIDSettingToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
			this.eDIDSettingToolStripMenuItem.Text = "EDID setting";
			this.eDIDSettingToolStripMenuItem.Click += new System.EventHandler(this.eDIDSettingToolStripMenuItem_Click);
			// 
			// systemToolStripMenuItem
			// 
			this.systemToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.firmwareUpdateToolStripMenuItem,
			this.factoryResetToolStripMenuItem});
			this.systemToolStripMenuItem.Name = "systemToolStripMenuItem";
			this.systemToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
			this.systemToolStripMenuItem.Text = "System";
			// 
			// firmwareUpdateToolStripMenuItem
			// 
			this.firmwareUpdateToolStripMenuItem.Name = "firmwareUpdateToolStripMenuItem";
			this.firmwareUpdateToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
			this.firmwareUpdateToolStripMenuItem.Text = "Firmware update";
			this.firmwareUpdateToolStripMenuItem.Click += new System.EventHandler(this.firmwareUpdateToolStripMenuItem_Click);
			// 
			// factoryResetToolStripMenuItem
			// 
			this.factoryResetToolStripMenuItem.Name = "factoryResetToolStripMenuItem";
			this.factoryResetToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
			this.factoryResetToolStripMenuItem.Text = "Factory reset";
			this.factoryResetToolStripMenuItem.Click += new System.EventHandler(this.factoryResetToolStripMenuItem_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.versionToolStripMenuItem});
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
			this.aboutToolStripMenuItem.Text = "About";
			// 
			// versionToolStripMenuItem
			// 
			this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
			this.versionToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
			this.versionToolStripMenuItem.Text = "Version";
			this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
			// 
			// FirmwareGrade
			// 
			this.FirmwareGrade.Cursor = System.Windows.Forms.Cursors.Hand;
			this.FirmwareGrade.Image = MA5042.Properties.Resources.FU;
			this.FirmwareGrade.Location = new System.Drawing.Point(1022, 688);
			this.FirmwareGrade.Name = "FirmwareGrade";
			this.FirmwareGrade.Size = new System.Drawing.Size(108, 40);
			this.FirmwareGrade.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.FirmwareGrade.TabIndex = 26;
			this.FirmwareGrade.TabStop = false;
			this.FirmwareGrade.Visible = false;
			this.FirmwareGrade.Click += new System.EventHandler(this.FirmwareGrade_Click);
			// 
			// RoataOut4_2
			// 
			this.RoataOut4_2.BackColor = System.Drawing.Color.Black;
			this.RoataOut4_2.Image = MA5042.Properties.Resources.VW;
			this.RoataOut4_2.Location = new System.Drawing.Point(1038, 67);
			this.RoataOut4_2.Name = "RoataOut4_2";
			this.RoataOut4_2.Size = new System.Drawing.Size(93, 76);
			this.RoataOut4_2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.RoataOut4_2.TabIndex = 25;
			this.RoataOut4_2.TabStop = false;
			this.RoataOut4_2.Visible = false;
			// 
			// RoataOut4
			// 
			this.RoataOut4.BackColor = System.Drawing.Color.Black;
			this.RoataOut4.Location = new System.Drawing.Point(513, 96);
			this.RoataOut4.Name = "RoataOut4";
			this.RoataOut4.Size = new System.Drawing.Size(157, 276);
			this.RoataOut4.TabIndex = 24;
			this.RoataOut4.TabStop = false;
			this.RoataOut4.Visible = false;
			// 
			// RoataOut3
			// 
			this.RoataOut3.BackColor = System.Drawing.Color.Black;
			this.RoataOut3.Location = new System.Drawing.Point(354, 96);
			this.RoataOut3.Name = "RoataOut3";
			this.RoataOut3.Size = new System.Drawing.Size(157, 276);
			this.RoataOut3.TabIndex = 23;
			this.RoataOut3.TabStop = false;
			this.RoataOut3.Visible = false;
			// 
			// UseNet
			// 
			this.UseNet.Image = MA5042.Properties.Resources.NET_W;
			this.UseNet.Location = new System.Drawing.Point(715, 28);
			this.UseNet.Name = "UseNet";
			this.UseNet.Size = new System.Drawing.Size(29, 28);
			this.UseNet.TabIndex = 20;
			this.UseNet.TabStop = false;
			this.UseNet.Click += new System.EventHandler(this.UseNet_Click);
			// 
			// RoataOut2
			// 
			this.RoataOut2.BackColor = System.Drawing.Color.Black;
			this.RoataOut2.Location = new System.Drawing.Point(194, 96);
			this.RoataOut2.Name = "RoataOut2";
			this.RoataOut2.Size = new System.Drawing.Size(157, 276);
			this.RoataOut2.TabIndex = 22;
			this.RoataOut2.TabStop = false;
			this.RoataOut2.Visible = false;
			// 
			// UseRS232
			// 
			this.UseRS232.Image = MA5042.Properties.Resources.RS232_B;
			this.UseRS232.Location = new System.Drawing.Point(748, 28);
			this.UseRS232.Name = "UseRS232";
			this.UseRS232.Size = new System.Drawing.Size(29, 28);
			this.UseRS232.TabIndex = 19;
			this.UseRS232.TabStop = false;
			this.UseRS232.Click += new System.EventHandler(this.UseRS232_Click);
			// 
			// RoataOut1
			// 
			this.RoataOut1.BackColor = System.Drawing.Color.Black;
			this.RoataOut1.Location = new System.Drawing.Point(35, 96);
			this.RoataOut1.Name = "RoataOut1";
			this.RoataOut1.Size = new System.Drawing.Size(157, 276);
			this.RoataOut1.TabIndex = 21;
			this.RoataOut1.TabStop = false;
			this.RoataOut1.Visible = false;
			// 
			// VWDefault
			// 
			this.VWDefault.BackColor = System.Drawing.Color.WhiteSmoke;
			this.VWDefault.Location = new System.Drawing.Point(211, 450);
			this.VWDefault.Name = "VWDefault";
			this.VWDefault.Size = new System.Drawing.Size(324, 184);
			this.VWDefault.TabIndex = 18;
			this.VWDefault.TabStop = false;
			this.VWDefault.Paint += new System.Windows.Forms.PaintEventHandler(this.VWDefault_Paint);
			// 
			// DefaultReset
			// 
			this.DefaultReset.Cursor = System.Windows.Forms.Cursors.Hand;
			this.DefaultReset.Image = MA5042.Properties.Resources.DR;
			this.DefaultReset.Location = new System.Drawing.Point(1038, 418);
			this.DefaultReset.Name = "DefaultReset";
			this.DefaultReset.Size = new System.Drawing.Size(108, 40);
			this.DefaultReset.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.DefaultReset.TabIndex = 12;
			this.DefaultReset.TabStop = false;
			this.DefaultReset.Visible = false;
			this.DefaultReset.Click += new System.EventHandler(this.DefaultReset_Click);
			// 
			// EDIDControl
			// 
			this.EDIDControl.Cursor = System.Windows.Forms.Cursors.Hand;
			this.EDIDControl.Image = MA5042.Properties.Resources.EDID;
			this.EDIDControl.Location = new System.Drawing.Point(1038, 418);
			this.EDIDControl.Name = "EDIDControl";
			this.EDIDControl.Size = new System.Drawing.Size(108, 40);
			this.EDIDControl.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.EDIDControl.TabIndex = 11;
			this.EDIDControl.TabStop = false;
			this.EDIDControl.Visible = false;
			this.EDIDControl.Click += new System.EventHandler(this.EDIDControl_Click);
			// 
			// Network
			// 
			this.Network.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Network.Image = MA5042.Properties.Resources.NS;
			this.Network.Location = new System.Drawing.Point(1038, 418);
			this.Network.Name = "Network";
			this.Network.Size = new System.Drawing.Size(108, 40);
			this.Network.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.Network.TabIndex = 10;
			this.Network.TabStop = false;
			this.Network.Visible = false;
			this.Network.Click += new System.EventHandler(this.Network_Click);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = MA5042.Properties.Resources.Disconnect;
			this.pictureBox2.Location = new System.Drawing.Point(1012, 29);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(25, 25);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox2.TabIndex = 3;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = MA5042.Properties.Resources.Connect_D;
			this.pictureBox1.InitialImage = MA5042.Properties.Resources.Connect_D;
			this.pictureBox1.Location = new System.Drawing.Point(908, 29);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(100, 23);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label17.ForeColor = System.Drawing.Color.White;
			this.label17.Location = new System.Drawing.Point(23, 43);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(63, 16);
			this.label17.TabIndex = 30;
			this.label17.Text = "Output 1";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label18.ForeColor = System.Drawing.Color.White;
			this.label18.Location = new System.Drawing.Point(618, 43);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(63, 16);
			this.label18.TabIndex = 31;
			this.label18.Text = "Output 2";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label19.ForeColor = System.Drawing.Color.White;
			this.label19.Location = new System.Drawing.Point(23, 445);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(63, 16);
			this.label19.TabIndex = 32;
			this.label19.Text = "Output 3";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label28.ForeColor = System.Drawing.Color.White;
			this.label28.Location = new System.Drawing.Point(618, 442);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(63, 16);
			this.label28.TabIndex = 33;
			this.label28.Text = "Output 4";
			// 
			// MainDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(1039, 680);
			this.Controls.Add(this.RoataOut3);
			this.Controls.Add(this.RoataOut1);
			this.Controls.Add(this.RoataOut2);
			this.Controls.Add(this.label28);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.panel9);
			this.Controls.Add(this.FirmwareGrade);
			this.Controls.Add(this.RoataOut4_2);
			this.Controls.Add(this.RoataOut4);
			this.Controls.Add(this.Test);
			this.Controls.Add(this.UseNet);
			this.Controls.Add(this.ReadSetting);
			this.Controls.Add(this.panel7);
			this.Controls.Add(this.VWPreView);
			this.Controls.Add(this.panel8);
			this.Controls.Add(this.UseRS232);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.VWDefault);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.GroupVWset);
			this.Controls.Add(this.DefaultReset);
			this.Controls.Add(this.EDIDControl);
			this.Controls.Add(this.Network);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.ComSel);
			this.Controls.Add(this.menuStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.Name = "MainDlg";
			this.Load += new System.EventHandler(this.MainDlg_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.FT_Down)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FT_Right)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FT_Left)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FT_Up)).EndInit();
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			this.panel8.ResumeLayout(false);
			this.panel8.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.GroupVWset.ResumeLayout(false);
			this.GroupVWset.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.MaskB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MaskR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MaskL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MaskU)).EndInit();
			this.groupMatrix.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.VW1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VW4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VW2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VW3)).EndInit();
			this.panel9.ResumeLayout(false);
			this.panel9.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.FirmwareGrade)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RoataOut4_2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RoataOut4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RoataOut3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UseNet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RoataOut2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UseRS232)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RoataOut1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VWDefault)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DefaultReset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EDIDControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Network)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ComboBox ComSel;
		private System.Windows.Forms.Label label1;
		public System.IO.Ports.SerialPort serialPort1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox VW1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ToolTip VW_RS_Tip;
		private System.Windows.Forms.RadioButton QuickSplit3;
		private System.Windows.Forms.RadioButton QuickSplit2;
		private System.Windows.Forms.RadioButton QuickSplit1;
		private System.Windows.Forms.RadioButton QuickSplit0;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.RadioButton QuickRotate0;
		private System.Windows.Forms.RadioButton QuickRotate1;
		private System.Windows.Forms.RadioButton QuickRotate2;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.TextBox InputV;
		private System.Windows.Forms.TextBox InputH;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.TextBox SelectAreaV;
		private System.Windows.Forms.TextBox SelectAreaH;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.TextBox SelectAreaVS;
		private System.Windows.Forms.TextBox SelectAreaHS;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.ComboBox RotateAngle;
		private System.Windows.Forms.PictureBox Network;
		private System.Windows.Forms.PictureBox EDIDControl;
		private System.Windows.Forms.PictureBox DefaultReset;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox SplitHSel;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox SplitH;
		private System.Windows.Forms.TextBox SplitV;
		private System.Windows.Forms.Button VWPreView;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TextBox MaskBottom;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox MaskUpper;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox MaskLeft;
		private System.Windows.Forms.TextBox MaskRight;
		private System.Windows.Forms.GroupBox GroupVWset;
		private System.Windows.Forms.Button UpdateSetting;
		private System.Windows.Forms.PictureBox VW2;
		private System.Windows.Forms.PictureBox VW3;
		private System.Windows.Forms.PictureBox VW4;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.PictureBox VWDefault;
		private System.Windows.Forms.ComboBox OutputRS;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button ReadSetting;
		private System.Windows.Forms.PictureBox UseRS232;
		private System.Windows.Forms.PictureBox UseNet;
		private System.Windows.Forms.PictureBox RoataOut3;
		private System.Windows.Forms.PictureBox RoataOut2;
		private System.Windows.Forms.PictureBox RoataOut1;
		private System.Windows.Forms.PictureBox RoataOut4;
		private System.Windows.Forms.PictureBox RoataOut4_2;
		private System.Windows.Forms.Button Test;
		private System.Windows.Forms.PictureBox FirmwareGrade;
		private System.Windows.Forms.GroupBox groupMatrix;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox PresetMappingSel;
		private System.Windows.Forms.ComboBox SaveMappingSel;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Button MRecall;
		private System.Windows.Forms.Button MSave;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem networkToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem settingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem eDIDToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem eDIDSettingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem systemToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem firmwareUpdateToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem factoryResetToolStripMenuItem;
		private System.Windows.Forms.ComboBox QuickInputSel;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.ComboBox SingleSel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.PictureBox FT_Left;
		private System.Windows.Forms.PictureBox FT_Up;
		private System.Windows.Forms.PictureBox FT_Down;
		private System.Windows.Forms.PictureBox FT_Right;
		private System.Windows.Forms.PictureBox MaskB;
		private System.Windows.Forms.PictureBox MaskR;
		private System.Windows.Forms.PictureBox MaskL;
		private System.Windows.Forms.PictureBox MaskU;
		private System.Windows.Forms.RadioButton OutputSel4;
		private System.Windows.Forms.RadioButton OutputSel3;
		private System.Windows.Forms.RadioButton OutputSel2;
		private System.Windows.Forms.RadioButton OutputSel1;
		private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
		private System.Windows.Forms.OpenFileDialog VW_para_open;
		private System.Windows.Forms.RadioButton FileSet;
		private System.Windows.Forms.RadioButton UserSet;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
	}
}
