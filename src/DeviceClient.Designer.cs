namespace com.mirolia.device
{
    partial class DeviceClient
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cmbPorts;
        private System.Windows.Forms.Label lblPorts;
        private System.Windows.Forms.TextBox txtScale;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbDevice;
        private System.Windows.Forms.TextBox txtRFID;
        private System.Windows.Forms.TextBox txtBarcode;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.TextBox txtTemp;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblPortProps;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtBaudRate;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbParity;
        private System.Windows.Forms.ComboBox cmbStopBits;
        private System.Windows.Forms.ComboBox cmbHandShake;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtHost;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.NumericUpDown numDataBits;
        private System.Windows.Forms.NumericUpDown numSample;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtToken;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtGPS;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox ckLogging;
        private System.Windows.Forms.CheckBox ckSecurePort;
        private System.Windows.Forms.CheckBox ckReadLine;
        private System.Windows.Forms.NumericUpDown numBufferTime;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnTestMsg;
        private System.Windows.Forms.Button btnUpdateLocation;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.TextBox txtSvrPort;
        private System.Windows.Forms.Timer reconnectTimer;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtUHF;
        private System.Windows.Forms.Timer portTimer;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown numPortTimeout;
        private System.Windows.Forms.TextBox txtTruckScale;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cmbScaleIndicator;
        private System.Windows.Forms.Label label22;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceClient));
            this.cmbPorts = new System.Windows.Forms.ComboBox();
            this.lblPorts = new System.Windows.Forms.Label();
            this.txtScale = new System.Windows.Forms.TextBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbDevice = new System.Windows.Forms.ComboBox();
            this.txtRFID = new System.Windows.Forms.TextBox();
            this.txtBarcode = new System.Windows.Forms.TextBox();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.txtTemp = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbScaleIndicator = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.numPortTimeout = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.btnCopy = new System.Windows.Forms.Button();
            this.numBufferTime = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.ckReadLine = new System.Windows.Forms.CheckBox();
            this.txtToken = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.numDataBits = new System.Windows.Forms.NumericUpDown();
            this.numSample = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbParity = new System.Windows.Forms.ComboBox();
            this.cmbStopBits = new System.Windows.Forms.ComboBox();
            this.cmbHandShake = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtBaudRate = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lblPortProps = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.txtHost = new System.Windows.Forms.TextBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtTruckScale = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtUHF = new System.Windows.Forms.TextBox();
            this.btnTestMsg = new System.Windows.Forms.Button();
            this.txtGPS = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.ckLogging = new System.Windows.Forms.CheckBox();
            this.ckSecurePort = new System.Windows.Forms.CheckBox();
            this.btnUpdateLocation = new System.Windows.Forms.Button();
            this.txtSvrPort = new System.Windows.Forms.TextBox();
            this.reconnectTimer = new System.Windows.Forms.Timer(this.components);
            this.portTimer = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPortTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBufferTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDataBits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSample)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbPorts
            // 
            this.cmbPorts.FormattingEnabled = true;
            this.cmbPorts.Location = new System.Drawing.Point(89, 66);
            this.cmbPorts.Name = "cmbPorts";
            this.cmbPorts.Size = new System.Drawing.Size(121, 21);
            this.cmbPorts.TabIndex = 6;
            this.cmbPorts.SelectionChangeCommitted += new System.EventHandler(this.cmbPorts_SelectionChangeCommitted);
            // 
            // lblPorts
            // 
            this.lblPorts.AutoSize = true;
            this.lblPorts.Location = new System.Drawing.Point(54, 69);
            this.lblPorts.Name = "lblPorts";
            this.lblPorts.Size = new System.Drawing.Size(31, 13);
            this.lblPorts.TabIndex = 1;
            this.lblPorts.Text = "Ports";
            // 
            // txtScale
            // 
            this.txtScale.Location = new System.Drawing.Point(79, 38);
            this.txtScale.Name = "txtScale";
            this.txtScale.Size = new System.Drawing.Size(279, 20);
            this.txtScale.TabIndex = 13;
            // 
            // btnOpen
            // 
            this.btnOpen.Enabled = false;
            this.btnOpen.Location = new System.Drawing.Point(216, 66);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 7;
            this.btnOpen.Text = "No Port";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(53, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(166, 26);
            this.label1.TabIndex = 5;
            this.label1.Text = "Incoming Data";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(60, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Device";
            // 
            // cmbDevice
            // 
            this.cmbDevice.FormattingEnabled = true;
            this.cmbDevice.Location = new System.Drawing.Point(107, 42);
            this.cmbDevice.Name = "cmbDevice";
            this.cmbDevice.Size = new System.Drawing.Size(225, 21);
            this.cmbDevice.TabIndex = 21;
            this.cmbDevice.SelectedIndexChanged += new System.EventHandler(this.cmbDevice_SelectedIndexChanged);
            // 
            // txtRFID
            // 
            this.txtRFID.Location = new System.Drawing.Point(79, 92);
            this.txtRFID.Name = "txtRFID";
            this.txtRFID.Size = new System.Drawing.Size(279, 20);
            this.txtRFID.TabIndex = 15;
            // 
            // txtBarcode
            // 
            this.txtBarcode.Location = new System.Drawing.Point(79, 118);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(279, 20);
            this.txtBarcode.TabIndex = 16;
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(79, 144);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(279, 20);
            this.txtHeight.TabIndex = 17;
            // 
            // txtTemp
            // 
            this.txtTemp.Location = new System.Drawing.Point(79, 170);
            this.txtTemp.Name = "txtTemp";
            this.txtTemp.Size = new System.Drawing.Size(279, 20);
            this.txtTemp.TabIndex = 18;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(39, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Scale";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(39, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "RFID";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(28, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Barcode";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(41, 147);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Height";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(41, 173);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(34, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "Temp";
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(148, 5);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 11;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // panel1
            // 
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cmbScaleIndicator);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.numPortTimeout);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.btnCopy);
            this.panel1.Controls.Add(this.numBufferTime);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.ckReadLine);
            this.panel1.Controls.Add(this.txtToken);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.numDataBits);
            this.panel1.Controls.Add(this.numSample);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.cmbParity);
            this.panel1.Controls.Add(this.cmbStopBits);
            this.panel1.Controls.Add(this.cmbHandShake);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.txtBaudRate);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.lblPortProps);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.cmbDevice);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(390, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(367, 415);
            this.panel1.TabIndex = 0;
            // 
            // cmbScaleIndicator
            // 
            this.cmbScaleIndicator.DropDownWidth = 350;
            this.cmbScaleIndicator.FormattingEnabled = true;
            this.cmbScaleIndicator.Location = new System.Drawing.Point(107, 68);
            this.cmbScaleIndicator.Name = "cmbScaleIndicator";
            this.cmbScaleIndicator.Size = new System.Drawing.Size(225, 21);
            this.cmbScaleIndicator.TabIndex = 22;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(22, 71);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(78, 13);
            this.label22.TabIndex = 32;
            this.label22.Text = "Scale Indicator";
            // 
            // numPortTimeout
            // 
            this.numPortTimeout.Location = new System.Drawing.Point(107, 334);
            this.numPortTimeout.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numPortTimeout.Name = "numPortTimeout";
            this.numPortTimeout.Size = new System.Drawing.Size(225, 20);
            this.numPortTimeout.TabIndex = 32;
            this.numPortTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(34, 337);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(67, 13);
            this.label20.TabIndex = 29;
            this.label20.Text = "Port Timeout";
            // 
            // btnCopy
            // 
            this.btnCopy.AutoSize = true;
            this.btnCopy.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.Location = new System.Drawing.Point(338, 95);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(21, 21);
            this.btnCopy.TabIndex = 18;
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // numBufferTime
            // 
            this.numBufferTime.Location = new System.Drawing.Point(107, 306);
            this.numBufferTime.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numBufferTime.Name = "numBufferTime";
            this.numBufferTime.Size = new System.Drawing.Size(225, 20);
            this.numBufferTime.TabIndex = 31;
            this.numBufferTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numBufferTime.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(11, 308);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(90, 13);
            this.label18.TabIndex = 19;
            this.label18.Text = "Serial Buffer Time";
            // 
            // ckReadLine
            // 
            this.ckReadLine.AutoSize = true;
            this.ckReadLine.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckReadLine.Location = new System.Drawing.Point(16, 282);
            this.ckReadLine.Name = "ckReadLine";
            this.ckReadLine.Size = new System.Drawing.Size(117, 27);
            this.ckReadLine.TabIndex = 30;
            this.ckReadLine.Text = "Serial Read Line";
            this.ckReadLine.UseVisualStyleBackColor = true;
            this.ckReadLine.CheckedChanged += new System.EventHandler(this.ckReadLine_CheckedChanged);
            // 
            // txtToken
            // 
            this.txtToken.Enabled = false;
            this.txtToken.Location = new System.Drawing.Point(107, 95);
            this.txtToken.Name = "txtToken";
            this.txtToken.Size = new System.Drawing.Size(225, 20);
            this.txtToken.TabIndex = 23;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(32, 98);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(69, 13);
            this.label16.TabIndex = 16;
            this.label16.Text = "Token Name";
            // 
            // numDataBits
            // 
            this.numDataBits.Location = new System.Drawing.Point(107, 147);
            this.numDataBits.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numDataBits.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numDataBits.Name = "numDataBits";
            this.numDataBits.Size = new System.Drawing.Size(225, 20);
            this.numDataBits.TabIndex = 25;
            this.numDataBits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDataBits.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numSample
            // 
            this.numSample.Location = new System.Drawing.Point(107, 252);
            this.numSample.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numSample.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSample.Name = "numSample";
            this.numSample.Size = new System.Drawing.Size(225, 20);
            this.numSample.TabIndex = 29;
            this.numSample.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSample.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(36, 255);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 13);
            this.label13.TabIndex = 13;
            this.label13.Text = "Sample Size";
            // 
            // cmbParity
            // 
            this.cmbParity.FormattingEnabled = true;
            this.cmbParity.Location = new System.Drawing.Point(107, 225);
            this.cmbParity.Name = "cmbParity";
            this.cmbParity.Size = new System.Drawing.Size(225, 21);
            this.cmbParity.TabIndex = 28;
            // 
            // cmbStopBits
            // 
            this.cmbStopBits.FormattingEnabled = true;
            this.cmbStopBits.Location = new System.Drawing.Point(107, 198);
            this.cmbStopBits.Name = "cmbStopBits";
            this.cmbStopBits.Size = new System.Drawing.Size(225, 21);
            this.cmbStopBits.TabIndex = 27;
            // 
            // cmbHandShake
            // 
            this.cmbHandShake.FormattingEnabled = true;
            this.cmbHandShake.Location = new System.Drawing.Point(107, 171);
            this.cmbHandShake.Name = "cmbHandShake";
            this.cmbHandShake.Size = new System.Drawing.Size(225, 21);
            this.cmbHandShake.TabIndex = 26;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(68, 228);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(33, 13);
            this.label12.TabIndex = 9;
            this.label12.Text = "Parity";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(52, 201);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 13);
            this.label11.TabIndex = 8;
            this.label11.Text = "Stop Bits";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(39, 174);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(62, 13);
            this.label10.TabIndex = 7;
            this.label10.Text = "Handshake";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(51, 150);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 13);
            this.label9.TabIndex = 5;
            this.label9.Text = "Data Bits";
            // 
            // txtBaudRate
            // 
            this.txtBaudRate.Location = new System.Drawing.Point(107, 121);
            this.txtBaudRate.Name = "txtBaudRate";
            this.txtBaudRate.Size = new System.Drawing.Size(225, 20);
            this.txtBaudRate.TabIndex = 24;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(43, 124);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(58, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Baud Rate";
            // 
            // lblPortProps
            // 
            this.lblPortProps.AutoSize = true;
            this.lblPortProps.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPortProps.Location = new System.Drawing.Point(104, 13);
            this.lblPortProps.Name = "lblPortProps";
            this.lblPortProps.Size = new System.Drawing.Size(193, 26);
            this.lblPortProps.TabIndex = 2;
            this.lblPortProps.Text = "No Port Selected";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(258, 375);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 34;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(177, 375);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 33;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(16, 13);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(69, 13);
            this.label14.TabIndex = 21;
            this.label14.Text = "Remote Host";
            // 
            // txtHost
            // 
            this.txtHost.Location = new System.Drawing.Point(89, 10);
            this.txtHost.Name = "txtHost";
            this.txtHost.Size = new System.Drawing.Size(121, 20);
            this.txtHost.TabIndex = 1;
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(265, 8);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(99, 23);
            this.btnConnect.TabIndex = 3;
            this.btnConnect.Text = "Save && Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(37, 42);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(48, 13);
            this.label15.TabIndex = 24;
            this.label15.Text = "Location";
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(89, 39);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(121, 20);
            this.txtLocation.TabIndex = 4;
            this.txtLocation.TextChanged += new System.EventHandler(this.txtLocation_TextChanged);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.txtTruckScale);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.txtUHF);
            this.panel2.Controls.Add(this.btnTestMsg);
            this.panel2.Controls.Add(this.txtGPS);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Controls.Add(this.txtScale);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.txtRFID);
            this.panel2.Controls.Add(this.txtBarcode);
            this.panel2.Controls.Add(this.txtHeight);
            this.panel2.Controls.Add(this.txtTemp);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Location = new System.Drawing.Point(12, 171);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(369, 254);
            this.panel2.TabIndex = 0;
            // 
            // txtTruckScale
            // 
            this.txtTruckScale.Location = new System.Drawing.Point(79, 64);
            this.txtTruckScale.Name = "txtTruckScale";
            this.txtTruckScale.Size = new System.Drawing.Size(279, 20);
            this.txtTruckScale.TabIndex = 14;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(8, 67);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(65, 13);
            this.label21.TabIndex = 23;
            this.label21.Text = "Truck Scale";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(43, 224);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(29, 13);
            this.label19.TabIndex = 21;
            this.label19.Text = "UHF";
            // 
            // txtUHF
            // 
            this.txtUHF.Location = new System.Drawing.Point(79, 221);
            this.txtUHF.Name = "txtUHF";
            this.txtUHF.Size = new System.Drawing.Size(279, 20);
            this.txtUHF.TabIndex = 20;
            // 
            // btnTestMsg
            // 
            this.btnTestMsg.Location = new System.Drawing.Point(229, 5);
            this.btnTestMsg.Name = "btnTestMsg";
            this.btnTestMsg.Size = new System.Drawing.Size(106, 23);
            this.btnTestMsg.TabIndex = 12;
            this.btnTestMsg.Text = "Send Test Msg";
            this.btnTestMsg.UseVisualStyleBackColor = true;
            this.btnTestMsg.Click += new System.EventHandler(this.btnTestMsg_Click);
            // 
            // txtGPS
            // 
            this.txtGPS.Location = new System.Drawing.Point(79, 196);
            this.txtGPS.Name = "txtGPS";
            this.txtGPS.Size = new System.Drawing.Size(279, 20);
            this.txtGPS.TabIndex = 19;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(44, 199);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(29, 13);
            this.label17.TabIndex = 19;
            this.label17.Text = "GPS";
            // 
            // ckLogging
            // 
            this.ckLogging.AutoSize = true;
            this.ckLogging.Location = new System.Drawing.Point(89, 95);
            this.ckLogging.Name = "ckLogging";
            this.ckLogging.Size = new System.Drawing.Size(218, 27);
            this.ckLogging.TabIndex = 8;
            this.ckLogging.Text = "Enable RAW device message logging";
            this.ckLogging.UseVisualStyleBackColor = true;
            this.ckLogging.CheckedChanged += new System.EventHandler(this.ckLogging_CheckedChanged);
            // 
            // ckSecurePort
            // 
            this.ckSecurePort.AutoSize = true;
            this.ckSecurePort.Location = new System.Drawing.Point(89, 120);
            this.ckSecurePort.Name = "ckSecurePort";
            this.ckSecurePort.Size = new System.Drawing.Size(114, 27);
            this.ckSecurePort.TabIndex = 9;
            this.ckSecurePort.Text = "Use secure port";
            this.ckSecurePort.UseVisualStyleBackColor = true;
            this.ckSecurePort.CheckedChanged += new System.EventHandler(this.ckSecure_CheckedChanged);
            // 
            // btnUpdateLocation
            // 
            this.btnUpdateLocation.Location = new System.Drawing.Point(216, 37);
            this.btnUpdateLocation.Name = "btnUpdateLocation";
            this.btnUpdateLocation.Size = new System.Drawing.Size(75, 23);
            this.btnUpdateLocation.TabIndex = 5;
            this.btnUpdateLocation.Text = "Update";
            this.btnUpdateLocation.UseVisualStyleBackColor = true;
            this.btnUpdateLocation.Click += new System.EventHandler(this.btnUpdateLocation_Click);
            // 
            // txtSvrPort
            // 
            this.txtSvrPort.Location = new System.Drawing.Point(216, 10);
            this.txtSvrPort.Name = "txtSvrPort";
            this.txtSvrPort.Size = new System.Drawing.Size(43, 20);
            this.txtSvrPort.TabIndex = 2;
            this.txtSvrPort.Text = "8080";
            // 
            // reconnectTimer
            // 
            this.reconnectTimer.Enabled = true;
            this.reconnectTimer.Interval = 30000;
            this.reconnectTimer.Tick += new System.EventHandler(this.attemptReconnection);
            // 
            // portTimer
            // 
            this.portTimer.Enabled = true;
            this.portTimer.Interval = 15000;
            this.portTimer.Tick += new System.EventHandler(this.portTimer_Tick);
            // 
            // DeviceClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(769, 459);
            this.Controls.Add(this.txtSvrPort);
            this.Controls.Add(this.btnUpdateLocation);
            this.Controls.Add(this.ckLogging);
            this.Controls.Add(this.ckSecurePort);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtHost);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.lblPorts);
            this.Controls.Add(this.cmbPorts);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DeviceClient";
            this.ShowInTaskbar = false;
            this.Text = "MIROLIA Device Client";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceClient_FormClosing);
            this.Resize += new System.EventHandler(this.DeviceClient_Resize);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPortTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBufferTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDataBits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSample)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
