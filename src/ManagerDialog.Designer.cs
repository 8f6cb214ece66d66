namespace zenteVex
{
    partial class ManagerDialog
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManagerDialog));
            this._grpServices = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._label1 = new System.Windows.Forms.Label();
            this._label2 = new System.Windows.Forms.Label();
            this._label3 = new System.Windows.Forms.Label();
            this._label4 = new System.Windows.Forms.Label();
            this._grppixin = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this._label5 = new System.Windows.Forms.Label();
            this._btnClose = new System.Windows.Forms.Button();
            this._btnStartStopAll = new System.Windows.Forms.Button();
            this._grpLogging = new System.Windows.Forms.GroupBox();
            this._lblLogging = new System.Windows.Forms.Label();
            this._openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this._chkAutostart = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this._btnConfig = new System.Windows.Forms.Button();
            this._btnKillGfx = new System.Windows.Forms.Button();
            this._statusGfxKernel = new System.Windows.Forms.PictureBox();
            this._btnWebConfig = new System.Windows.Forms.Button();
            this._btnHelp = new System.Windows.Forms.Button();
            this._btnClearSemaphore = new System.Windows.Forms.Button();
            this._statusSemaphore = new System.Windows.Forms.PictureBox();
            this._btnInstallService1 = new System.Windows.Forms.Button();
            this._btnInstallService2 = new System.Windows.Forms.Button();
            this._btnInstallService3 = new System.Windows.Forms.Button();
            this._btnInstallService4 = new System.Windows.Forms.Button();
            this._btnStartStop1 = new System.Windows.Forms.Button();
            this._btnStartStop2 = new System.Windows.Forms.Button();
            this._btnStartStop3 = new System.Windows.Forms.Button();
            this._btnStartStop4 = new System.Windows.Forms.Button();
            this._btnConfigure1 = new System.Windows.Forms.Button();
            this._btnConfigure2 = new System.Windows.Forms.Button();
            this._btnConfigure3 = new System.Windows.Forms.Button();
            this._btnConfigure4 = new System.Windows.Forms.Button();
            this._ampel4 = new System.Windows.Forms.PictureBox();
            this._ampel3 = new System.Windows.Forms.PictureBox();
            this._ampel2 = new System.Windows.Forms.PictureBox();
            this._ampel1 = new System.Windows.Forms.PictureBox();
            this._grpServices.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this._grppixin.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this._grpLogging.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._statusGfxKernel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._statusSemaphore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ampel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ampel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ampel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ampel1)).BeginInit();
            this.SuspendLayout();
            // 
            // _grpServices
            // 
            this._grpServices.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._grpServices.Controls.Add(this.tableLayoutPanel1);
            this._grpServices.Location = new System.Drawing.Point(14, 12);
            this._grpServices.Name = "_grpServices";
            this._grpServices.Size = new System.Drawing.Size(419, 175);
            this._grpServices.TabIndex = 0;
            this._grpServices.TabStop = false;
            this._grpServices.Text = "mivenia Services";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.Controls.Add(this._btnInstallService1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this._btnInstallService2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this._btnInstallService3, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this._btnInstallService4, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this._btnStartStop1, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this._btnStartStop2, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this._btnStartStop3, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this._btnStartStop4, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this._btnConfigure1, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this._btnConfigure2, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this._btnConfigure3, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this._btnConfigure4, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this._ampel4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this._ampel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this._ampel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._ampel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._label1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this._label2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this._label3, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this._label4, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(413, 156);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // _label1
            // 
            this._label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._label1.Location = new System.Drawing.Point(33, 0);
            this._label1.Name = "_label1";
            this._label1.Size = new System.Drawing.Size(294, 39);
            this._label1.TabIndex = 6;
            this._label1.Text = "mivenia Import Service";
            this._label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _label2
            // 
            this._label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this._label2.Location = new System.Drawing.Point(33, 39);
            this._label2.Name = "_label2";
            this._label2.Size = new System.Drawing.Size(294, 39);
            this._label2.TabIndex = 8;
            this._label2.Text = "mivenia Import Helper Service";
            this._label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _label3
            // 
            this._label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this._label3.Location = new System.Drawing.Point(33, 78);
            this._label3.Name = "_label3";
            this._label3.Size = new System.Drawing.Size(294, 43);
            this._label3.TabIndex = 9;
            this._label3.Text = "mivenia Tagging Service";
            this._label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _label4
            // 
            this._label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this._label4.Location = new System.Drawing.Point(33, 121);
            this._label4.Name = "_label4";
            this._label4.Size = new System.Drawing.Size(294, 35);
            this._label4.TabIndex = 10;
            this._label4.Text = "mivenia Websurrogat Service";
            this._label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _grppixin
            // 
            this._grppixin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._grppixin.Controls.Add(this.tableLayoutPanel2);
            this._grppixin.Location = new System.Drawing.Point(14, 217);
            this._grppixin.Name = "_grppixin";
            this._grppixin.Size = new System.Drawing.Size(419, 53);
            this._grppixin.TabIndex = 1;
            this._grppixin.TabStop = false;
            this._grppixin.Text = "pixin Job Control";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.Controls.Add(this._btnClearSemaphore, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this._label5, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this._statusSemaphore, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(413, 34);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // _label5
            // 
            this._label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this._label5.Location = new System.Drawing.Point(33, 0);
            this._label5.Name = "_label5";
            this._label5.Size = new System.Drawing.Size(347, 34);
            this._label5.TabIndex = 10;
            this._label5.Text = "pixin Application Status";
            this._label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _btnClose
            // 
            this._btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnClose.Location = new System.Drawing.Point(329, 414);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new System.Drawing.Size(102, 26);
            this._btnClose.TabIndex = 2;
            this._btnClose.Text = "Schließen";
            this._btnClose.UseVisualStyleBackColor = true;
            this._btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // _btnStartStopAll
            // 
            this._btnStartStopAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnStartStopAll.Location = new System.Drawing.Point(221, 414);
            this._btnStartStopAll.Name = "_btnStartStopAll";
            this._btnStartStopAll.Size = new System.Drawing.Size(102, 26);
            this._btnStartStopAll.TabIndex = 4;
            this._btnStartStopAll.Text = "Alle Starten";
            this._btnStartStopAll.UseVisualStyleBackColor = true;
            this._btnStartStopAll.Click += new System.EventHandler(this.BtnstartStopAll);
            // 
            // _grpLogging
            // 
            this._grpLogging.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._grpLogging.Controls.Add(this._lblLogging);
            this._grpLogging.Location = new System.Drawing.Point(14, 340);
            this._grpLogging.Name = "_grpLogging";
            this._grpLogging.Size = new System.Drawing.Size(419, 68);
            this._grpLogging.TabIndex = 5;
            this._grpLogging.TabStop = false;
            this._grpLogging.Text = "Status";
            // 
            // _lblLogging
            // 
            this._lblLogging.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblLogging.Location = new System.Drawing.Point(3, 16);
            this._lblLogging.Name = "_lblLogging";
            this._lblLogging.Size = new System.Drawing.Size(413, 49);
            this._lblLogging.TabIndex = 0;
            this._lblLogging.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _openFileDialog
            // 
            this._openFileDialog.FileName = "openFileDialog1";
            // 
            // _chkAutostart
            // 
            this._chkAutostart.AutoSize = true;
            this._chkAutostart.Location = new System.Drawing.Point(20, 194);
            this._chkAutostart.Name = "_chkAutostart";
            this._chkAutostart.Size = new System.Drawing.Size(415, 17);
            this._chkAutostart.TabIndex = 9;
            this._chkAutostart.Text = "Services beim Start des Computers automatisch starten (erfordert Service Neustart)";
            this._chkAutostart.UseVisualStyleBackColor = true;
            this._chkAutostart.CheckedChanged += new System.EventHandler(this.ChkAutostartCheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.tableLayoutPanel3);
            this.groupBox1.Location = new System.Drawing.Point(16, 273);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(419, 53);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "GFX Kernel";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.Controls.Add(this._btnKillGfx, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this._statusGfxKernel, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(413, 34);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(33, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(347, 34);
            this.label1.TabIndex = 10;
            this.label1.Text = "GFX Kernel Status";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _btnConfig
            // 
            this._btnConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnConfig.FlatAppearance.BorderSize = 0;
            this._btnConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnConfig.Image = global::zenteVex.Properties.Resources.Tools_16;
            this._btnConfig.Location = new System.Drawing.Point(70, 413);
            this._btnConfig.Name = "_btnConfig";
            this._btnConfig.Size = new System.Drawing.Size(24, 29);
            this._btnConfig.TabIndex = 11;
            this._btnConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnConfig.UseVisualStyleBackColor = true;
            this._btnConfig.Click += new System.EventHandler(this._btnConfig_Click);
            // 
            // _btnKillGfx
            // 
            this._btnKillGfx.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnKillGfx.Enabled = false;
            this._btnKillGfx.FlatAppearance.BorderSize = 0;
            this._btnKillGfx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnKillGfx.Image = global::zenteVex.Properties.Resources.free;
            this._btnKillGfx.Location = new System.Drawing.Point(386, 3);
            this._btnKillGfx.Name = "_btnKillGfx";
            this._btnKillGfx.Size = new System.Drawing.Size(24, 28);
            this._btnKillGfx.TabIndex = 11;
            this._btnKillGfx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnKillGfx.UseVisualStyleBackColor = true;
            this._btnKillGfx.Click += new System.EventHandler(this.BtnKillGfxClick);
            // 
            // _statusGfxKernel
            // 
            this._statusGfxKernel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._statusGfxKernel.Image = global::zenteVex.Properties.Resources.AmpelGelb;
            this._statusGfxKernel.Location = new System.Drawing.Point(3, 3);
            this._statusGfxKernel.Name = "_statusGfxKernel";
            this._statusGfxKernel.Size = new System.Drawing.Size(24, 28);
            this._statusGfxKernel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._statusGfxKernel.TabIndex = 6;
            this._statusGfxKernel.TabStop = false;
            // 
            // _btnWebConfig
            // 
            this._btnWebConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnWebConfig.FlatAppearance.BorderSize = 0;
            this._btnWebConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnWebConfig.Image = global::zenteVex.Properties.Resources.Settings;
            this._btnWebConfig.Location = new System.Drawing.Point(40, 413);
            this._btnWebConfig.Name = "_btnWebConfig";
            this._btnWebConfig.Size = new System.Drawing.Size(24, 29);
            this._btnWebConfig.TabIndex = 8;
            this._btnWebConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnWebConfig.UseVisualStyleBackColor = true;
            // 
            // _btnHelp
            // 
            this._btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnHelp.FlatAppearance.BorderSize = 0;
            this._btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnHelp.Image = global::zenteVex.Properties.Resources.Help;
            this._btnHelp.Location = new System.Drawing.Point(14, 417);
            this._btnHelp.Name = "_btnHelp";
            this._btnHelp.Size = new System.Drawing.Size(20, 20);
            this._btnHelp.TabIndex = 3;
            this._btnHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnHelp.UseVisualStyleBackColor = true;
            this._btnHelp.Click += new System.EventHandler(this.BtnHelpClick);
            // 
            // _btnClearSemaphore
            // 
            this._btnClearSemaphore.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnClearSemaphore.Enabled = false;
            this._btnClearSemaphore.FlatAppearance.BorderSize = 0;
            this._btnClearSemaphore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnClearSemaphore.Image = global::zenteVex.Properties.Resources.free;
            this._btnClearSemaphore.Location = new System.Drawing.Point(386, 3);
            this._btnClearSemaphore.Name = "_btnClearSemaphore";
            this._btnClearSemaphore.Size = new System.Drawing.Size(24, 28);
            this._btnClearSemaphore.TabIndex = 11;
            this._btnClearSemaphore.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnClearSemaphore.UseVisualStyleBackColor = true;
            this._btnClearSemaphore.Click += new System.EventHandler(this.BtnClearSemaphoreClick);
            // 
            // _statusSemaphore
            // 
            this._statusSemaphore.Dock = System.Windows.Forms.DockStyle.Fill;
            this._statusSemaphore.Image = global::zenteVex.Properties.Resources.AmpelGelb;
            this._statusSemaphore.Location = new System.Drawing.Point(3, 3);
            this._statusSemaphore.Name = "_statusSemaphore";
            this._statusSemaphore.Size = new System.Drawing.Size(24, 28);
            this._statusSemaphore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._statusSemaphore.TabIndex = 6;
            this._statusSemaphore.TabStop = false;
            // 
            // _btnInstallService1
            // 
            this._btnInstallService1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnInstallService1.FlatAppearance.BorderSize = 0;
            this._btnInstallService1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnInstallService1.Image = global::zenteVex.Properties.Resources.Setup;
            this._btnInstallService1.Location = new System.Drawing.Point(333, 3);
            this._btnInstallService1.Name = "_btnInstallService1";
            this._btnInstallService1.Size = new System.Drawing.Size(22, 33);
            this._btnInstallService1.TabIndex = 9;
            this._btnInstallService1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnInstallService1.UseVisualStyleBackColor = true;
            // 
            // _btnInstallService2
            // 
            this._btnInstallService2.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnInstallService2.FlatAppearance.BorderSize = 0;
            this._btnInstallService2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnInstallService2.Image = global::zenteVex.Properties.Resources.Setup;
            this._btnInstallService2.Location = new System.Drawing.Point(333, 42);
            this._btnInstallService2.Name = "_btnInstallService2";
            this._btnInstallService2.Size = new System.Drawing.Size(22, 33);
            this._btnInstallService2.TabIndex = 10;
            this._btnInstallService2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnInstallService2.UseVisualStyleBackColor = true;
            // 
            // _btnInstallService3
            // 
            this._btnInstallService3.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnInstallService3.FlatAppearance.BorderSize = 0;
            this._btnInstallService3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnInstallService3.Image = global::zenteVex.Properties.Resources.Setup;
            this._btnInstallService3.Location = new System.Drawing.Point(333, 81);
            this._btnInstallService3.Name = "_btnInstallService3";
            this._btnInstallService3.Size = new System.Drawing.Size(22, 37);
            this._btnInstallService3.TabIndex = 11;
            this._btnInstallService3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnInstallService3.UseVisualStyleBackColor = true;
            // 
            // _btnInstallService4
            // 
            this._btnInstallService4.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnInstallService4.FlatAppearance.BorderSize = 0;
            this._btnInstallService4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnInstallService4.Image = global::zenteVex.Properties.Resources.Setup;
            this._btnInstallService4.Location = new System.Drawing.Point(333, 124);
            this._btnInstallService4.Name = "_btnInstallService4";
            this._btnInstallService4.Size = new System.Drawing.Size(22, 29);
            this._btnInstallService4.TabIndex = 12;
            this._btnInstallService4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnInstallService4.UseVisualStyleBackColor = true;
            // 
            // _btnStartStop1
            // 
            this._btnStartStop1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnStartStop1.FlatAppearance.BorderSize = 0;
            this._btnStartStop1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnStartStop1.Image = global::zenteVex.Properties.Resources.Start;
            this._btnStartStop1.Location = new System.Drawing.Point(387, 3);
            this._btnStartStop1.Name = "_btnStartStop1";
            this._btnStartStop1.Size = new System.Drawing.Size(23, 33);
            this._btnStartStop1.TabIndex = 7;
            this._btnStartStop1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnStartStop1.UseVisualStyleBackColor = true;
            // 
            // _btnStartStop2
            // 
            this._btnStartStop2.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnStartStop2.FlatAppearance.BorderSize = 0;
            this._btnStartStop2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnStartStop2.Image = global::zenteVex.Properties.Resources.Start;
            this._btnStartStop2.Location = new System.Drawing.Point(387, 42);
            this._btnStartStop2.Name = "_btnStartStop2";
            this._btnStartStop2.Size = new System.Drawing.Size(23, 33);
            this._btnStartStop2.TabIndex = 8;
            this._btnStartStop2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnStartStop2.UseVisualStyleBackColor = true;
            // 
            // _btnStartStop3
            // 
            this._btnStartStop3.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnStartStop3.FlatAppearance.BorderSize = 0;
            this._btnStartStop3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnStartStop3.Image = global::zenteVex.Properties.Resources.Start;
            this._btnStartStop3.Location = new System.Drawing.Point(387, 81);
            this._btnStartStop3.Name = "_btnStartStop3";
            this._btnStartStop3.Size = new System.Drawing.Size(23, 37);
            this._btnStartStop3.TabIndex = 9;
            this._btnStartStop3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnStartStop3.UseVisualStyleBackColor = true;
            // 
            // _btnStartStop4
            // 
            this._btnStartStop4.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnStartStop4.FlatAppearance.BorderSize = 0;
            this._btnStartStop4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnStartStop4.Image = global::zenteVex.Properties.Resources.Start;
            this._btnStartStop4.Location = new System.Drawing.Point(387, 124);
            this._btnStartStop4.Name = "_btnStartStop4";
            this._btnStartStop4.Size = new System.Drawing.Size(23, 29);
            this._btnStartStop4.TabIndex = 10;
            this._btnStartStop4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnStartStop4.UseVisualStyleBackColor = true;
            // 
            // _btnConfigure1
            // 
            this._btnConfigure1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnConfigure1.Enabled = false;
            this._btnConfigure1.FlatAppearance.BorderSize = 0;
            this._btnConfigure1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnConfigure1.Image = global::zenteVex.Properties.Resources.Settings;
            this._btnConfigure1.Location = new System.Drawing.Point(361, 3);
            this._btnConfigure1.Name = "_btnConfigure1";
            this._btnConfigure1.Size = new System.Drawing.Size(20, 33);
            this._btnConfigure1.TabIndex = 4;
            this._btnConfigure1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnConfigure1.UseVisualStyleBackColor = true;
            // 
            // _btnConfigure2
            // 
            this._btnConfigure2.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnConfigure2.Enabled = false;
            this._btnConfigure2.FlatAppearance.BorderSize = 0;
            this._btnConfigure2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnConfigure2.Image = global::zenteVex.Properties.Resources.Settings;
            this._btnConfigure2.Location = new System.Drawing.Point(361, 42);
            this._btnConfigure2.Name = "_btnConfigure2";
            this._btnConfigure2.Size = new System.Drawing.Size(20, 33);
            this._btnConfigure2.TabIndex = 5;
            this._btnConfigure2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnConfigure2.UseVisualStyleBackColor = true;
            // 
            // _btnConfigure3
            // 
            this._btnConfigure3.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnConfigure3.Enabled = false;
            this._btnConfigure3.FlatAppearance.BorderSize = 0;
            this._btnConfigure3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnConfigure3.Image = global::zenteVex.Properties.Resources.Settings;
            this._btnConfigure3.Location = new System.Drawing.Point(361, 81);
            this._btnConfigure3.Name = "_btnConfigure3";
            this._btnConfigure3.Size = new System.Drawing.Size(20, 37);
            this._btnConfigure3.TabIndex = 6;
            this._btnConfigure3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnConfigure3.UseVisualStyleBackColor = true;
            // 
            // _btnConfigure4
            // 
            this._btnConfigure4.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnConfigure4.Enabled = false;
            this._btnConfigure4.FlatAppearance.BorderSize = 0;
            this._btnConfigure4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnConfigure4.Image = global::zenteVex.Properties.Resources.Settings;
            this._btnConfigure4.Location = new System.Drawing.Point(361, 124);
            this._btnConfigure4.Name = "_btnConfigure4";
            this._btnConfigure4.Size = new System.Drawing.Size(20, 29);
            this._btnConfigure4.TabIndex = 7;
            this._btnConfigure4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnConfigure4.UseVisualStyleBackColor = true;
            // 
            // _ampel4
            // 
            this._ampel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ampel4.Image = global::zenteVex.Properties.Resources.AmpelGrau;
            this._ampel4.Location = new System.Drawing.Point(3, 124);
            this._ampel4.Name = "_ampel4";
            this._ampel4.Size = new System.Drawing.Size(24, 29);
            this._ampel4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._ampel4.TabIndex = 6;
            this._ampel4.TabStop = false;
            // 
            // _ampel3
            // 
            this._ampel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ampel3.Image = global::zenteVex.Properties.Resources.AmpelGrau;
            this._ampel3.Location = new System.Drawing.Point(3, 81);
            this._ampel3.Name = "_ampel3";
            this._ampel3.Size = new System.Drawing.Size(24, 37);
            this._ampel3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._ampel3.TabIndex = 5;
            this._ampel3.TabStop = false;
            // 
            // _ampel2
            // 
            this._ampel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ampel2.Image = global::zenteVex.Properties.Resources.AmpelGrau;
            this._ampel2.Location = new System.Drawing.Point(3, 42);
            this._ampel2.Name = "_ampel2";
            this._ampel2.Size = new System.Drawing.Size(24, 33);
            this._ampel2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._ampel2.TabIndex = 5;
            this._ampel2.TabStop = false;
            // 
            // _ampel1
            // 
            this._ampel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ampel1.Image = global::zenteVex.Properties.Resources.AmpelGrau;
            this._ampel1.Location = new System.Drawing.Point(3, 3);
            this._ampel1.Name = "_ampel1";
            this._ampel1.Size = new System.Drawing.Size(24, 33);
            this._ampel1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._ampel1.TabIndex = 4;
            this._ampel1.TabStop = false;
            // 
            // ManagerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 452);
            this.Controls.Add(this._btnConfig);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._chkAutostart);
            this.Controls.Add(this._btnWebConfig);
            this.Controls.Add(this._grpLogging);
            this.Controls.Add(this._btnStartStopAll);
            this.Controls.Add(this._btnHelp);
            this.Controls.Add(this._btnClose);
            this.Controls.Add(this._grppixin);
            this.Controls.Add(this._grpServices);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(463, 490);
            this.Name = "ManagerDialog";
            this.Text = "mivenia IxvoRia";
            this._grpServices.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this._grppixin.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this._grpLogging.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._statusGfxKernel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._statusSemaphore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ampel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ampel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ampel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ampel1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox _grpServices;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox _grppixin;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button _btnClose;
        private System.Windows.Forms.Button _btnHelp;
        private System.Windows.Forms.PictureBox _ampel1;
        private System.Windows.Forms.PictureBox _ampel3;
        private System.Windows.Forms.PictureBox _ampel2;
        private System.Windows.Forms.Label _label1;
        private System.Windows.Forms.Label _label2;
        private System.Windows.Forms.Label _label3;
        private System.Windows.Forms.Button _btnConfigure3;
        private System.Windows.Forms.Button _btnConfigure2;
        private System.Windows.Forms.Button _btnConfigure1;
        private System.Windows.Forms.PictureBox _statusSemaphore;
        private System.Windows.Forms.Label _label5;
        private System.Windows.Forms.Button _btnStartStop1;
        private System.Windows.Forms.Button _btnStartStop3;
        private System.Windows.Forms.Button _btnStartStop2;
        private System.Windows.Forms.Button _btnConfigure4;
        private System.Windows.Forms.PictureBox _ampel4;
        private System.Windows.Forms.Label _label4;
        private System.Windows.Forms.Button _btnStartStop4;
        private System.Windows.Forms.Button _btnClearSemaphore;
        private System.Windows.Forms.Button _btnStartStopAll;
        private System.Windows.Forms.GroupBox _grpLogging;
        private System.Windows.Forms.Label _lblLogging;
        private System.Windows.Forms.Button _btnWebConfig;
        private System.Windows.Forms.OpenFileDialog _openFileDialog;
        private System.Windows.Forms.Button _btnInstallService1;
        private System.Windows.Forms.Button _btnInstallService2;
        private System.Windows.Forms.Button _btnInstallService3;
        private System.Windows.Forms.Button _btnInstallService4;
        private System.Windows.Forms.CheckBox _chkAutostart;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button _btnKillGfx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox _statusGfxKernel;
        private System.Windows.Forms.Button _btnConfig;
    }
}
