using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing;

namespace HpNetworkDiscoveryTool
{
    public partial class Form1 : Form
    {
        private struct NicType
        {
            public String ip { get; set; }
            public String subnetMask { get; set; }
            public String mac { get; set; }
            public long rangeStart { get; set; }
            public long rangeEnd { get; set; }
            public AddressFamily addressFamily { get; set; }
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridViewTextBoxColumn mySnmpUptime;
        public System.Windows.Forms.ToolStripTextBox toolStripTextBoxSearch;
        public System.Windows.Forms.ToolStripTextBox toolStripTextBoxIpStart;
        public System.Windows.Forms.ToolStripTextBox toolStripTextBoxIpEnd;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelDiscovering;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelDiscovered;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelStopping;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelStatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRefresh;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIpRange;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIpRangeClear;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAbout;
        private System.Windows.Forms.Button buttonDiscovering;
        private System.Windows.Forms.Button buttonCancel;
        public System.Windows.Forms.ToolStripTextBox toolStripTextBoxIp2;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSearchClear;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSearchButton;
        private System.Windows.Forms.GroupBox groupBoxSettings;
        private System.Windows.Forms.Button buttonSettingsSave;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.CheckBox checkBoxMacAddress;
        private System.Windows.Forms.CheckBox checkBoxUpTime;
        private System.Windows.Forms.CheckBox checkBoxName;
        private System.Windows.Forms.CheckBox checkBoxContact;
        private System.Windows.Forms.CheckBox checkBoxLocation;
        private System.Windows.Forms.CheckBox checkBoxDescription;
        private System.Windows.Forms.RadioButton radioButtonIPv6;
        private System.Windows.Forms.RadioButton radioButtonIPv4;
        private System.Windows.Forms.RadioButton radioButtonNewAndOld;
        private System.Windows.Forms.RadioButton radioButtonRecentlyAdded;
        private System.Windows.Forms.RadioButton radioButtonAllDevices;
        private System.Windows.Forms.RadioButton radioButtonSnmpSupportedDevices;
        private System.Windows.Forms.RadioButton radioButtonHpNetworkingDevices;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeviceType;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHpNetworking;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSnmpSupported;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAllDevices;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSettings;
        private System.Windows.Forms.CheckBox checkBoxIpAddress;
        private System.Windows.Forms.CheckBox checkBoxCounter;
        private System.Windows.Forms.Button buttonSettingsCancel;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox textBoxSettingsSearchText;
        private System.Windows.Forms.GroupBox groupBoxSettingsRange;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxSettingsRange2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxSettingsRange1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton radioButtonUseHttps;
        private System.Windows.Forms.RadioButton radioButtonUseHttp;
        public System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonHttp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHttp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHTTPS;
        private System.Windows.Forms.Button buttonSetToFactoryDefaults;
        public System.Windows.Forms.ProgressBar progressBarDiscovering;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox textBoxSettingsCommunity;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIpVersion;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIPv4Ucast;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIPv6LinkLocal;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRecentlyAdded;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNew;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNewAndOld;
        private GroupBox groupBoxSplash;
        private Button buttonCustomSettings;
        private Button buttonStandardSettings;
        private Button buttonCancelling;
        private DataGridViewTextBoxColumn IpAddress;
        private DataGridViewTextBoxColumn MacAddress;
        private DataGridViewTextBoxColumn mySnmpName;
        private DataGridViewTextBoxColumn mySnmpContact;
        private DataGridViewTextBoxColumn mySnmpLocation;
        private DataGridViewTextBoxColumn columnCounter;
        private DataGridViewTextBoxColumn mySnmpDescription;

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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.IpAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MacAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mySnmpUptime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mySnmpName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mySnmpContact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mySnmpLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnCounter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mySnmpDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelDiscovering = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelDiscovered = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelStopping = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripDropDownButtonHttp = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItemHttp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHTTPS = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemIpVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemIPv4Ucast = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemIPv6LinkLocal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRecentlyAdded = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemNewAndOld = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeviceType = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHpNetworking = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSnmpSupported = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAllDevices = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemIpRange = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBoxIpStart = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripTextBoxIp2 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripTextBoxIpEnd = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripMenuItemIpRangeClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSearchButton = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBoxSearch = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripMenuItemSearchClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonDiscovering = new System.Windows.Forms.Button();
            this.progressBarDiscovering = new System.Windows.Forms.ProgressBar();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxSettings = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.textBoxSettingsCommunity = new System.Windows.Forms.TextBox();
            this.buttonSetToFactoryDefaults = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radioButtonUseHttps = new System.Windows.Forms.RadioButton();
            this.radioButtonUseHttp = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.textBoxSettingsSearchText = new System.Windows.Forms.TextBox();
            this.groupBoxSettingsRange = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxSettingsRange2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxSettingsRange1 = new System.Windows.Forms.TextBox();
            this.buttonSettingsCancel = new System.Windows.Forms.Button();
            this.buttonSettingsSave = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonNewAndOld = new System.Windows.Forms.RadioButton();
            this.radioButtonRecentlyAdded = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButtonAllDevices = new System.Windows.Forms.RadioButton();
            this.radioButtonSnmpSupportedDevices = new System.Windows.Forms.RadioButton();
            this.radioButtonHpNetworkingDevices = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonIPv6 = new System.Windows.Forms.RadioButton();
            this.radioButtonIPv4 = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxIpAddress = new System.Windows.Forms.CheckBox();
            this.checkBoxMacAddress = new System.Windows.Forms.CheckBox();
            this.checkBoxUpTime = new System.Windows.Forms.CheckBox();
            this.checkBoxName = new System.Windows.Forms.CheckBox();
            this.checkBoxContact = new System.Windows.Forms.CheckBox();
            this.checkBoxLocation = new System.Windows.Forms.CheckBox();
            this.checkBoxCounter = new System.Windows.Forms.CheckBox();
            this.checkBoxDescription = new System.Windows.Forms.CheckBox();
            this.groupBoxSplash = new System.Windows.Forms.GroupBox();
            this.buttonCustomSettings = new System.Windows.Forms.Button();
            this.buttonStandardSettings = new System.Windows.Forms.Button();
            this.buttonCancelling = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.groupBoxSettings.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBoxSettingsRange.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.groupBoxSplash.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.SteelBlue;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.dataGridView1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IpAddress,
            this.MacAddress,
            this.mySnmpUptime,
            this.mySnmpName,
            this.mySnmpContact,
            this.mySnmpLocation,
            this.columnCounter,
            this.mySnmpDescription});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.GridColor = System.Drawing.SystemColors.HotTrack;
            this.dataGridView1.Location = new System.Drawing.Point(0, 54);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1115, 608);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dataGridView_SortCompare);
            this.dataGridView1.Disposed += new System.EventHandler(this.dataGridView1_Disposed);
            // 
            // IpAddress
            // 
            this.IpAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.IpAddress.FillWeight = 30F;
            this.IpAddress.HeaderText = "IP Address";
            this.IpAddress.MinimumWidth = 70;
            this.IpAddress.Name = "IpAddress";
            this.IpAddress.ReadOnly = true;
            this.IpAddress.ToolTipText = "Device IP address and link to web UI";
            // 
            // MacAddress
            // 
            this.MacAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.MacAddress.FillWeight = 24F;
            this.MacAddress.HeaderText = "MAC Address";
            this.MacAddress.MinimumWidth = 117;
            this.MacAddress.Name = "MacAddress";
            this.MacAddress.ReadOnly = true;
            this.MacAddress.ToolTipText = "Device MAC Address";
            this.MacAddress.Width = 117;
            // 
            // mySnmpUptime
            // 
            this.mySnmpUptime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.mySnmpUptime.HeaderText = "Uptime";
            this.mySnmpUptime.MinimumWidth = 60;
            this.mySnmpUptime.Name = "mySnmpUptime";
            this.mySnmpUptime.ReadOnly = true;
            this.mySnmpUptime.ToolTipText = "Device uptime (DDDD HH:MM)";
            this.mySnmpUptime.Width = 65;
            // 
            // mySnmpName
            // 
            this.mySnmpName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.mySnmpName.HeaderText = "Name";
            this.mySnmpName.MinimumWidth = 7;
            this.mySnmpName.Name = "mySnmpName";
            this.mySnmpName.ReadOnly = true;
            this.mySnmpName.ToolTipText = "Device name";
            this.mySnmpName.Width = 68;
            // 
            // mySnmpContact
            // 
            this.mySnmpContact.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.mySnmpContact.HeaderText = "Contact";
            this.mySnmpContact.MinimumWidth = 10;
            this.mySnmpContact.Name = "mySnmpContact";
            this.mySnmpContact.ReadOnly = true;
            this.mySnmpContact.ToolTipText = "Device contact";
            this.mySnmpContact.Width = 81;
            // 
            // mySnmpLocation
            // 
            this.mySnmpLocation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.mySnmpLocation.FillWeight = 20F;
            this.mySnmpLocation.HeaderText = "Location";
            this.mySnmpLocation.MinimumWidth = 9;
            this.mySnmpLocation.Name = "mySnmpLocation";
            this.mySnmpLocation.ReadOnly = true;
            this.mySnmpLocation.ToolTipText = "Device location";
            this.mySnmpLocation.Width = 88;
            // 
            // columnCounter
            // 
            this.columnCounter.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.columnCounter.DefaultCellStyle = dataGridViewCellStyle4;
            this.columnCounter.HeaderText = "Counter";
            this.columnCounter.Name = "columnCounter";
            this.columnCounter.ReadOnly = true;
            this.columnCounter.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnCounter.ToolTipText = "The number of times this device has been discovered";
            this.columnCounter.Width = 65;
            // 
            // mySnmpDescription
            // 
            this.mySnmpDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.mySnmpDescription.HeaderText = "Description";
            this.mySnmpDescription.MinimumWidth = 100;
            this.mySnmpDescription.Name = "mySnmpDescription";
            this.mySnmpDescription.ReadOnly = true;
            this.mySnmpDescription.ToolTipText = "Device description";
            this.mySnmpDescription.Width = 105;
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelDiscovering,
            this.toolStripStatusLabelDiscovered,
            this.toolStripStatusLabelStopping,
            this.toolStripStatusLabelStatus,
            this.toolStripStatusLabel2,
            this.toolStripDropDownButtonHttp});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.MaximumSize = new System.Drawing.Size(0, 22);
            this.statusStrip1.MinimumSize = new System.Drawing.Size(0, 22);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(0, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.Stretch = false;
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Visible = false;
            // 
            // toolStripStatusLabelDiscovering
            // 
            this.toolStripStatusLabelDiscovering.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabelDiscovering.Image")));
            this.toolStripStatusLabelDiscovering.Name = "toolStripStatusLabelDiscovering";
            this.toolStripStatusLabelDiscovering.Size = new System.Drawing.Size(94, 17);
            this.toolStripStatusLabelDiscovering.Text = "Discovering...";
            this.toolStripStatusLabelDiscovering.Visible = false;
            // 
            // toolStripStatusLabelDiscovered
            // 
            this.toolStripStatusLabelDiscovered.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabelDiscovered.Image")));
            this.toolStripStatusLabelDiscovered.Name = "toolStripStatusLabelDiscovered";
            this.toolStripStatusLabelDiscovered.Size = new System.Drawing.Size(16, 17);
            this.toolStripStatusLabelDiscovered.Visible = false;
            // 
            // toolStripStatusLabelStopping
            // 
            this.toolStripStatusLabelStopping.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabelStopping.Image")));
            this.toolStripStatusLabelStopping.Name = "toolStripStatusLabelStopping";
            this.toolStripStatusLabelStopping.Size = new System.Drawing.Size(76, 17);
            this.toolStripStatusLabelStopping.Text = "Canceling";
            this.toolStripStatusLabelStopping.Visible = false;
            // 
            // toolStripStatusLabelStatus
            // 
            this.toolStripStatusLabelStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.toolStripStatusLabelStatus.Name = "toolStripStatusLabelStatus";
            this.toolStripStatusLabelStatus.Size = new System.Drawing.Size(37, 17);
            this.toolStripStatusLabelStatus.Text = "          ";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.toolStripStatusLabel2.Margin = new System.Windows.Forms.Padding(60, 3, 0, 2);
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(228, 17);
            this.toolStripStatusLabel2.Text = "Click on an IP address to invoke its web UI";
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripDropDownButtonHttp
            // 
            this.toolStripDropDownButtonHttp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemHttp,
            this.toolStripMenuItemHTTPS});
            this.toolStripDropDownButtonHttp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButtonHttp.Image")));
            this.toolStripDropDownButtonHttp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonHttp.Margin = new System.Windows.Forms.Padding(12, 2, 0, 0);
            this.toolStripDropDownButtonHttp.Name = "toolStripDropDownButtonHttp";
            this.toolStripDropDownButtonHttp.Size = new System.Drawing.Size(178, 20);
            this.toolStripDropDownButtonHttp.Text = "Use HTTP to access web UI";
            this.toolStripDropDownButtonHttp.ToolTipText = "You can use either http or https to invoke a web UI";
            this.toolStripDropDownButtonHttp.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripMenuItemHttpDropDownItem_Click);
            // 
            // toolStripMenuItemHttp
            // 
            this.toolStripMenuItemHttp.Name = "toolStripMenuItemHttp";
            this.toolStripMenuItemHttp.Size = new System.Drawing.Size(222, 22);
            this.toolStripMenuItemHttp.Text = "Use HTTP to access web UI";
            // 
            // toolStripMenuItemHTTPS
            // 
            this.toolStripMenuItemHTTPS.Name = "toolStripMenuItemHTTPS";
            this.toolStripMenuItemHTTPS.Size = new System.Drawing.Size(222, 22);
            this.toolStripMenuItemHTTPS.Text = "Use HTTPS to access web UI";
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemRefresh,
            this.toolStripMenuItemIpVersion,
            this.toolStripMenuItemRecentlyAdded,
            this.toolStripMenuItemDeviceType,
            this.toolStripMenuItemIpRange,
            this.toolStripTextBoxIpStart,
            this.toolStripTextBoxIp2,
            this.toolStripTextBoxIpEnd,
            this.toolStripMenuItemIpRangeClear,
            this.toolStripMenuItemSearchButton,
            this.toolStripTextBoxSearch,
            this.toolStripMenuItemSearchClear,
            this.toolStripMenuItemAbout,
            this.toolStripMenuItemHelp,
            this.toolStripMenuItemSettings});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.ShowItemToolTips = true;
            this.menuStrip1.Size = new System.Drawing.Size(1119, 29);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // toolStripMenuItemRefresh
            // 
            this.toolStripMenuItemRefresh.AutoToolTip = true;
            this.toolStripMenuItemRefresh.Enabled = false;
            this.toolStripMenuItemRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemRefresh.Image")));
            this.toolStripMenuItemRefresh.Margin = new System.Windows.Forms.Padding(0, 0, -4, 0);
            this.toolStripMenuItemRefresh.Name = "toolStripMenuItemRefresh";
            this.toolStripMenuItemRefresh.Size = new System.Drawing.Size(80, 25);
            this.toolStripMenuItemRefresh.Text = "Discover";
            this.toolStripMenuItemRefresh.ToolTipText = "Discover Network Devices";
            this.toolStripMenuItemRefresh.Click += new System.EventHandler(this.toolStripMenuItemRefresh_Click);
            // 
            // toolStripMenuItemIpVersion
            // 
            this.toolStripMenuItemIpVersion.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemIPv4Ucast,
            this.toolStripMenuItemIPv6LinkLocal});
            this.toolStripMenuItemIpVersion.Enabled = false;
            this.toolStripMenuItemIpVersion.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemIpVersion.Image")));
            this.toolStripMenuItemIpVersion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripMenuItemIpVersion.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemIpVersion.Margin = new System.Windows.Forms.Padding(0, 0, -4, 0);
            this.toolStripMenuItemIpVersion.Name = "toolStripMenuItemIpVersion";
            this.toolStripMenuItemIpVersion.Size = new System.Drawing.Size(55, 25);
            this.toolStripMenuItemIpVersion.Text = "IPv4";
            this.toolStripMenuItemIpVersion.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolStripMenuItemIpVersion.ToolTipText = "IP Version";
            this.toolStripMenuItemIpVersion.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripMenuItemIpVersion_Click);
            // 
            // toolStripMenuItemIPv4Ucast
            // 
            this.toolStripMenuItemIPv4Ucast.Name = "toolStripMenuItemIPv4Ucast";
            this.toolStripMenuItemIPv4Ucast.Size = new System.Drawing.Size(96, 22);
            this.toolStripMenuItemIPv4Ucast.Text = "IPv4";
            // 
            // toolStripMenuItemIPv6LinkLocal
            // 
            this.toolStripMenuItemIPv6LinkLocal.Name = "toolStripMenuItemIPv6LinkLocal";
            this.toolStripMenuItemIPv6LinkLocal.Size = new System.Drawing.Size(96, 22);
            this.toolStripMenuItemIPv6LinkLocal.Text = "IPv6";
            // 
            // toolStripMenuItemRecentlyAdded
            // 
            this.toolStripMenuItemRecentlyAdded.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemNew,
            this.toolStripMenuItemNewAndOld});
            this.toolStripMenuItemRecentlyAdded.Enabled = false;
            this.toolStripMenuItemRecentlyAdded.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemRecentlyAdded.Image")));
            this.toolStripMenuItemRecentlyAdded.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripMenuItemRecentlyAdded.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemRecentlyAdded.Margin = new System.Windows.Forms.Padding(0, 0, -4, 0);
            this.toolStripMenuItemRecentlyAdded.Name = "toolStripMenuItemRecentlyAdded";
            this.toolStripMenuItemRecentlyAdded.Size = new System.Drawing.Size(102, 25);
            this.toolStripMenuItemRecentlyAdded.Text = "New and Old";
            this.toolStripMenuItemRecentlyAdded.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolStripMenuItemRecentlyAdded.ToolTipText = "Filter on Device Age";
            this.toolStripMenuItemRecentlyAdded.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripMenuItemRecentlyAddedDropDownItem_Click);
            // 
            // toolStripMenuItemNew
            // 
            this.toolStripMenuItemNew.Name = "toolStripMenuItemNew";
            this.toolStripMenuItemNew.Size = new System.Drawing.Size(157, 22);
            this.toolStripMenuItemNew.Text = "Recently Added";
            // 
            // toolStripMenuItemNewAndOld
            // 
            this.toolStripMenuItemNewAndOld.Name = "toolStripMenuItemNewAndOld";
            this.toolStripMenuItemNewAndOld.Size = new System.Drawing.Size(157, 22);
            this.toolStripMenuItemNewAndOld.Text = "New and Old";
            // 
            // toolStripMenuItemDeviceType
            // 
            this.toolStripMenuItemDeviceType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemHpNetworking,
            this.toolStripMenuItemSnmpSupported,
            this.toolStripMenuItemAllDevices});
            this.toolStripMenuItemDeviceType.Enabled = false;
            this.toolStripMenuItemDeviceType.ForeColor = System.Drawing.Color.Black;
            this.toolStripMenuItemDeviceType.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemDeviceType.Image")));
            this.toolStripMenuItemDeviceType.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemDeviceType.Margin = new System.Windows.Forms.Padding(0, 0, -4, 0);
            this.toolStripMenuItemDeviceType.Name = "toolStripMenuItemDeviceType";
            this.toolStripMenuItemDeviceType.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.toolStripMenuItemDeviceType.Size = new System.Drawing.Size(86, 25);
            this.toolStripMenuItemDeviceType.Text = "All Devices";
            this.toolStripMenuItemDeviceType.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolStripMenuItemDeviceType.ToolTipText = "Filter on Device Type";
            this.toolStripMenuItemDeviceType.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripMenuItemDeviceTypeDropDownItem_Click);
            // 
            // toolStripMenuItemHpNetworking
            // 
            this.toolStripMenuItemHpNetworking.Name = "toolStripMenuItemHpNetworking";
            this.toolStripMenuItemHpNetworking.Size = new System.Drawing.Size(209, 22);
            this.toolStripMenuItemHpNetworking.Text = "DRARORO Networking Devices";
            this.toolStripMenuItemHpNetworking.ToolTipText = "DRARORO Networking Devices";
            // 
            // toolStripMenuItemSnmpSupported
            // 
            this.toolStripMenuItemSnmpSupported.Name = "toolStripMenuItemSnmpSupported";
            this.toolStripMenuItemSnmpSupported.Size = new System.Drawing.Size(209, 22);
            this.toolStripMenuItemSnmpSupported.Text = "SNMP-supported Devices";
            this.toolStripMenuItemSnmpSupported.ToolTipText = "Devices that support SNMP";
            // 
            // toolStripMenuItemAllDevices
            // 
            this.toolStripMenuItemAllDevices.Name = "toolStripMenuItemAllDevices";
            this.toolStripMenuItemAllDevices.Size = new System.Drawing.Size(209, 22);
            this.toolStripMenuItemAllDevices.Text = "All Devices";
            this.toolStripMenuItemAllDevices.ToolTipText = "All Devices that respond to ping";
            // 
            // toolStripMenuItemIpRange
            // 
            this.toolStripMenuItemIpRange.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.toolStripMenuItemIpRange.CheckOnClick = true;
            this.toolStripMenuItemIpRange.Enabled = false;
            this.toolStripMenuItemIpRange.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemIpRange.Image")));
            this.toolStripMenuItemIpRange.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripMenuItemIpRange.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemIpRange.Name = "toolStripMenuItemIpRange";
            this.toolStripMenuItemIpRange.Size = new System.Drawing.Size(82, 25);
            this.toolStripMenuItemIpRange.Text = "IP Range";
            this.toolStripMenuItemIpRange.ToolTipText = "Manually Specify IP Address Range";
            this.toolStripMenuItemIpRange.Click += new System.EventHandler(this.toolStripMenuItemIpRange_Click);
            // 
            // toolStripTextBoxIpStart
            // 
            this.toolStripTextBoxIpStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBoxIpStart.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.toolStripTextBoxIpStart.Margin = new System.Windows.Forms.Padding(4, 0, 1, 0);
            this.toolStripTextBoxIpStart.Name = "toolStripTextBoxIpStart";
            this.toolStripTextBoxIpStart.Size = new System.Drawing.Size(100, 25);
            this.toolStripTextBoxIpStart.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolStripTextBoxIpStart.ToolTipText = "First IP Address in Discovery Range";
            this.toolStripTextBoxIpStart.Visible = false;
            this.toolStripTextBoxIpStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripTextBoxIpEnd_Enter_KeyPress);
            // 
            // toolStripTextBoxIp2
            // 
            this.toolStripTextBoxIp2.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.toolStripTextBoxIp2.Name = "toolStripTextBoxIp2";
            this.toolStripTextBoxIp2.ReadOnly = true;
            this.toolStripTextBoxIp2.ShortcutsEnabled = false;
            this.toolStripTextBoxIp2.Size = new System.Drawing.Size(20, 25);
            this.toolStripTextBoxIp2.Text = "To";
            this.toolStripTextBoxIp2.Visible = false;
            // 
            // toolStripTextBoxIpEnd
            // 
            this.toolStripTextBoxIpEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBoxIpEnd.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.toolStripTextBoxIpEnd.Name = "toolStripTextBoxIpEnd";
            this.toolStripTextBoxIpEnd.Size = new System.Drawing.Size(100, 25);
            this.toolStripTextBoxIpEnd.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolStripTextBoxIpEnd.ToolTipText = "Last IP Address in Discovery Range";
            this.toolStripTextBoxIpEnd.Visible = false;
            this.toolStripTextBoxIpEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripTextBoxIpEnd_Enter_KeyPress);
            // 
            // toolStripMenuItemIpRangeClear
            // 
            this.toolStripMenuItemIpRangeClear.Image = global::DraroroNetworkDiscoveryTool.Properties.Resources.Close_RGB_gray_NT;
            this.toolStripMenuItemIpRangeClear.Margin = new System.Windows.Forms.Padding(-4, 0, 4, 0);
            this.toolStripMenuItemIpRangeClear.Name = "toolStripMenuItemIpRangeClear";
            this.toolStripMenuItemIpRangeClear.Size = new System.Drawing.Size(28, 25);
            this.toolStripMenuItemIpRangeClear.ToolTipText = "Cancel Range and Discover Local Subnet";
            this.toolStripMenuItemIpRangeClear.Visible = false;
            this.toolStripMenuItemIpRangeClear.Click += new System.EventHandler(this.toolStripMenuItemIpRangeClear_Click);
            // 
            // toolStripMenuItemSearchButton
            // 
            this.toolStripMenuItemSearchButton.Enabled = false;
            this.toolStripMenuItemSearchButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemSearchButton.Image")));
            this.toolStripMenuItemSearchButton.Margin = new System.Windows.Forms.Padding(0, 0, -4, 0);
            this.toolStripMenuItemSearchButton.Name = "toolStripMenuItemSearchButton";
            this.toolStripMenuItemSearchButton.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.toolStripMenuItemSearchButton.Size = new System.Drawing.Size(66, 25);
            this.toolStripMenuItemSearchButton.Text = "Search";
            this.toolStripMenuItemSearchButton.ToolTipText = "Filter on Simple Text Match Spanning All Fields";
            this.toolStripMenuItemSearchButton.Click += new System.EventHandler(this.toolStripMenuItemSearchButton_Click);
            // 
            // toolStripTextBoxSearch
            // 
            this.toolStripTextBoxSearch.BackColor = System.Drawing.SystemColors.HighlightText;
            this.toolStripTextBoxSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBoxSearch.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.toolStripTextBoxSearch.Name = "toolStripTextBoxSearch";
            this.toolStripTextBoxSearch.Size = new System.Drawing.Size(200, 25);
            this.toolStripTextBoxSearch.ToolTipText = "Text to be searched for in all fields";
            this.toolStripTextBoxSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SearchEnter_KeyPress);
            // 
            // toolStripMenuItemSearchClear
            // 
            this.toolStripMenuItemSearchClear.BackColor = System.Drawing.Color.Transparent;
            this.toolStripMenuItemSearchClear.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemSearchClear.Image")));
            this.toolStripMenuItemSearchClear.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemSearchClear.Margin = new System.Windows.Forms.Padding(-4, 0, 0, 0);
            this.toolStripMenuItemSearchClear.Name = "toolStripMenuItemSearchClear";
            this.toolStripMenuItemSearchClear.Size = new System.Drawing.Size(23, 25);
            this.toolStripMenuItemSearchClear.ToolTipText = "Clear Search Field";
            this.toolStripMenuItemSearchClear.Click += new System.EventHandler(this.toolStripMenuItemSearchClear_Click);
            // 
            // toolStripMenuItemAbout
            // 
            this.toolStripMenuItemAbout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripMenuItemAbout.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemAbout.Image")));
            this.toolStripMenuItemAbout.Name = "toolStripMenuItemAbout";
            this.toolStripMenuItemAbout.Size = new System.Drawing.Size(56, 25);
            this.toolStripMenuItemAbout.Text = "Info";
            this.toolStripMenuItemAbout.ToolTipText = "Product/System Information";
            this.toolStripMenuItemAbout.Click += new System.EventHandler(this.toolStripMenuItemAbout_Click);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripMenuItemHelp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemHelp.Image")));
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            this.toolStripMenuItemHelp.Size = new System.Drawing.Size(60, 25);
            this.toolStripMenuItemHelp.Text = "Help";
            this.toolStripMenuItemHelp.ToolTipText = "Detailed Help Text";
            this.toolStripMenuItemHelp.Click += new System.EventHandler(this.toolStripMenuItemHelp_Click);
            // 
            // toolStripMenuItemSettings
            // 
            this.toolStripMenuItemSettings.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripMenuItemSettings.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemSettings.Image")));
            this.toolStripMenuItemSettings.Name = "toolStripMenuItemSettings";
            this.toolStripMenuItemSettings.Size = new System.Drawing.Size(77, 25);
            this.toolStripMenuItemSettings.Text = "Settings";
            this.toolStripMenuItemSettings.ToolTipText = "Set Default and Current Filter Values";
            this.toolStripMenuItemSettings.Click += new System.EventHandler(this.toolStripMenuItemSettings_Click);
            // 
            // buttonDiscovering
            // 
            this.buttonDiscovering.AutoSize = true;
            this.buttonDiscovering.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonDiscovering.BackColor = System.Drawing.Color.LightGray;
            this.buttonDiscovering.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonDiscovering.FlatAppearance.BorderSize = 0;
            this.buttonDiscovering.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDiscovering.Font = new System.Drawing.Font("Microsoft Sans Serif", 60F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDiscovering.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonDiscovering.Image = ((System.Drawing.Image)(resources.GetObject("buttonDiscovering.Image")));
            this.buttonDiscovering.Location = new System.Drawing.Point(301, 236);
            this.buttonDiscovering.Name = "buttonDiscovering";
            this.buttonDiscovering.Size = new System.Drawing.Size(527, 101);
            this.buttonDiscovering.TabIndex = 2;
            this.buttonDiscovering.Text = "Discovering";
            this.buttonDiscovering.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonDiscovering.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonDiscovering.UseVisualStyleBackColor = false;
            this.buttonDiscovering.Visible = false;
            // 
            // progressBarDiscovering
            // 
            this.progressBarDiscovering.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBarDiscovering.Location = new System.Drawing.Point(0, 639);
            this.progressBarDiscovering.Name = "progressBarDiscovering";
            this.progressBarDiscovering.Size = new System.Drawing.Size(1115, 23);
            this.progressBarDiscovering.Step = 1;
            this.progressBarDiscovering.TabIndex = 3;
            this.progressBarDiscovering.Visible = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.BackColor = System.Drawing.Color.Gray;
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.Location = new System.Drawing.Point(480, 353);
            this.buttonCancel.MaximumSize = new System.Drawing.Size(179, 43);
            this.buttonCancel.MinimumSize = new System.Drawing.Size(179, 43);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(179, 43);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Visible = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.AutoSize = true;
            this.groupBoxSettings.Controls.Add(this.groupBox7);
            this.groupBoxSettings.Controls.Add(this.buttonSetToFactoryDefaults);
            this.groupBoxSettings.Controls.Add(this.groupBox5);
            this.groupBoxSettings.Controls.Add(this.groupBox6);
            this.groupBoxSettings.Controls.Add(this.groupBoxSettingsRange);
            this.groupBoxSettings.Controls.Add(this.buttonSettingsCancel);
            this.groupBoxSettings.Controls.Add(this.buttonSettingsSave);
            this.groupBoxSettings.Controls.Add(this.groupBox2);
            this.groupBoxSettings.Controls.Add(this.groupBox3);
            this.groupBoxSettings.Controls.Add(this.groupBox1);
            this.groupBoxSettings.Controls.Add(this.groupBox4);
            this.groupBoxSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSettings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxSettings.Location = new System.Drawing.Point(0, 0);
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.Size = new System.Drawing.Size(1115, 639);
            this.groupBoxSettings.TabIndex = 5;
            this.groupBoxSettings.TabStop = false;
            this.groupBoxSettings.Text = "SELECT DEFAULT (AND CURRENT) SETTINGS";
            this.groupBoxSettings.Visible = false;
            // 
            // groupBox7
            // 
            this.groupBox7.AutoSize = true;
            this.groupBox7.Controls.Add(this.textBoxSettingsCommunity);
            this.groupBox7.Location = new System.Drawing.Point(253, 324);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(203, 72);
            this.groupBox7.TabIndex = 9;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "SNMP Community Name";
            // 
            // textBoxSettingsCommunity
            // 
            this.textBoxSettingsCommunity.Location = new System.Drawing.Point(21, 33);
            this.textBoxSettingsCommunity.Name = "textBoxSettingsCommunity";
            this.textBoxSettingsCommunity.Size = new System.Drawing.Size(160, 20);
            this.textBoxSettingsCommunity.TabIndex = 3;
            this.textBoxSettingsCommunity.Text = "public";
            // 
            // buttonSetToFactoryDefaults
            // 
            this.buttonSetToFactoryDefaults.BackColor = System.Drawing.Color.SteelBlue;
            this.buttonSetToFactoryDefaults.Location = new System.Drawing.Point(480, 311);
            this.buttonSetToFactoryDefaults.Name = "buttonSetToFactoryDefaults";
            this.buttonSetToFactoryDefaults.Size = new System.Drawing.Size(136, 31);
            this.buttonSetToFactoryDefaults.TabIndex = 10;
            this.buttonSetToFactoryDefaults.Text = "Set to Factory Defaults";
            this.buttonSetToFactoryDefaults.UseVisualStyleBackColor = false;
            this.buttonSetToFactoryDefaults.Click += new System.EventHandler(this.buttonSetToFactoryDefaults_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.AutoSize = true;
            this.groupBox5.Controls.Add(this.radioButtonUseHttps);
            this.groupBox5.Controls.Add(this.radioButtonUseHttp);
            this.groupBox5.Location = new System.Drawing.Point(253, 216);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(203, 82);
            this.groupBox5.TabIndex = 9;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Web UI Protocol";
            // 
            // radioButtonUseHttps
            // 
            this.radioButtonUseHttps.AutoSize = true;
            this.radioButtonUseHttps.Location = new System.Drawing.Point(26, 44);
            this.radioButtonUseHttps.Name = "radioButtonUseHttps";
            this.radioButtonUseHttps.Size = new System.Drawing.Size(89, 19);
            this.radioButtonUseHttps.TabIndex = 7;
            this.radioButtonUseHttps.Text = "Use HTTPS";
            this.radioButtonUseHttps.UseVisualStyleBackColor = true;
            // 
            // radioButtonUseHttp
            // 
            this.radioButtonUseHttp.AutoSize = true;
            this.radioButtonUseHttp.Checked = true;
            this.radioButtonUseHttp.Location = new System.Drawing.Point(26, 19);
            this.radioButtonUseHttp.Name = "radioButtonUseHttp";
            this.radioButtonUseHttp.Size = new System.Drawing.Size(81, 19);
            this.radioButtonUseHttp.TabIndex = 6;
            this.radioButtonUseHttp.TabStop = true;
            this.radioButtonUseHttp.Text = "Use HTTP";
            this.radioButtonUseHttp.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.AutoSize = true;
            this.groupBox6.Controls.Add(this.textBoxSettingsSearchText);
            this.groupBox6.Location = new System.Drawing.Point(253, 132);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(203, 72);
            this.groupBox6.TabIndex = 8;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Search Text (all fields)";
            // 
            // textBoxSettingsSearchText
            // 
            this.textBoxSettingsSearchText.Location = new System.Drawing.Point(21, 33);
            this.textBoxSettingsSearchText.Name = "textBoxSettingsSearchText";
            this.textBoxSettingsSearchText.Size = new System.Drawing.Size(160, 20);
            this.textBoxSettingsSearchText.TabIndex = 3;
            // 
            // groupBoxSettingsRange
            // 
            this.groupBoxSettingsRange.AutoSize = true;
            this.groupBoxSettingsRange.Controls.Add(this.label2);
            this.groupBoxSettingsRange.Controls.Add(this.textBoxSettingsRange2);
            this.groupBoxSettingsRange.Controls.Add(this.label1);
            this.groupBoxSettingsRange.Controls.Add(this.textBoxSettingsRange1);
            this.groupBoxSettingsRange.Location = new System.Drawing.Point(253, 35);
            this.groupBoxSettingsRange.Name = "groupBoxSettingsRange";
            this.groupBoxSettingsRange.Size = new System.Drawing.Size(203, 87);
            this.groupBoxSettingsRange.TabIndex = 7;
            this.groupBoxSettingsRange.TabStop = false;
            this.groupBoxSettingsRange.Text = "IP Range (e.g., 192.168.0.3)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "To";
            // 
            // textBoxSettingsRange2
            // 
            this.textBoxSettingsRange2.Location = new System.Drawing.Point(81, 48);
            this.textBoxSettingsRange2.Name = "textBoxSettingsRange2";
            this.textBoxSettingsRange2.Size = new System.Drawing.Size(100, 20);
            this.textBoxSettingsRange2.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "From";
            // 
            // textBoxSettingsRange1
            // 
            this.textBoxSettingsRange1.Location = new System.Drawing.Point(81, 22);
            this.textBoxSettingsRange1.Name = "textBoxSettingsRange1";
            this.textBoxSettingsRange1.Size = new System.Drawing.Size(100, 20);
            this.textBoxSettingsRange1.TabIndex = 0;
            // 
            // buttonSettingsCancel
            // 
            this.buttonSettingsCancel.BackColor = System.Drawing.Color.Gray;
            this.buttonSettingsCancel.Location = new System.Drawing.Point(480, 357);
            this.buttonSettingsCancel.Name = "buttonSettingsCancel";
            this.buttonSettingsCancel.Size = new System.Drawing.Size(136, 31);
            this.buttonSettingsCancel.TabIndex = 6;
            this.buttonSettingsCancel.Text = "Cancel";
            this.buttonSettingsCancel.UseVisualStyleBackColor = false;
            this.buttonSettingsCancel.Visible = false;
            this.buttonSettingsCancel.Click += new System.EventHandler(this.buttonSettingsCancel_Click);
            // 
            // buttonSettingsSave
            // 
            this.buttonSettingsSave.BackColor = System.Drawing.Color.SteelBlue;
            this.buttonSettingsSave.Location = new System.Drawing.Point(480, 267);
            this.buttonSettingsSave.Name = "buttonSettingsSave";
            this.buttonSettingsSave.Size = new System.Drawing.Size(136, 31);
            this.buttonSettingsSave.TabIndex = 5;
            this.buttonSettingsSave.Text = "Save and Continue";
            this.buttonSettingsSave.UseVisualStyleBackColor = false;
            this.buttonSettingsSave.Click += new System.EventHandler(this.buttonSettingsSave_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.Controls.Add(this.radioButtonNewAndOld);
            this.groupBox2.Controls.Add(this.radioButtonRecentlyAdded);
            this.groupBox2.Location = new System.Drawing.Point(21, 260);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(203, 82);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Device Age (recent = 18 hours)";
            // 
            // radioButtonNewAndOld
            // 
            this.radioButtonNewAndOld.AutoSize = true;
            this.radioButtonNewAndOld.Location = new System.Drawing.Point(26, 44);
            this.radioButtonNewAndOld.Name = "radioButtonNewAndOld";
            this.radioButtonNewAndOld.Size = new System.Drawing.Size(96, 19);
            this.radioButtonNewAndOld.TabIndex = 7;
            this.radioButtonNewAndOld.Text = "New and Old";
            this.radioButtonNewAndOld.UseVisualStyleBackColor = true;
            // 
            // radioButtonRecentlyAdded
            // 
            this.radioButtonRecentlyAdded.AutoSize = true;
            this.radioButtonRecentlyAdded.Checked = true;
            this.radioButtonRecentlyAdded.Location = new System.Drawing.Point(26, 19);
            this.radioButtonRecentlyAdded.Name = "radioButtonRecentlyAdded";
            this.radioButtonRecentlyAdded.Size = new System.Drawing.Size(110, 19);
            this.radioButtonRecentlyAdded.TabIndex = 6;
            this.radioButtonRecentlyAdded.TabStop = true;
            this.radioButtonRecentlyAdded.Text = "Recently Added";
            this.radioButtonRecentlyAdded.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.AutoSize = true;
            this.groupBox3.Controls.Add(this.radioButtonAllDevices);
            this.groupBox3.Controls.Add(this.radioButtonSnmpSupportedDevices);
            this.groupBox3.Controls.Add(this.radioButtonHpNetworkingDevices);
            this.groupBox3.Location = new System.Drawing.Point(21, 132);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(203, 107);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Device Type (filter on type)";
            // 
            // radioButtonAllDevices
            // 
            this.radioButtonAllDevices.AutoSize = true;
            this.radioButtonAllDevices.Location = new System.Drawing.Point(26, 69);
            this.radioButtonAllDevices.Name = "radioButtonAllDevices";
            this.radioButtonAllDevices.Size = new System.Drawing.Size(84, 19);
            this.radioButtonAllDevices.TabIndex = 8;
            this.radioButtonAllDevices.Text = "All Devices";
            this.radioButtonAllDevices.UseVisualStyleBackColor = true;
            this.radioButtonAllDevices.CheckedChanged += new System.EventHandler(this.radioButtonAllDevices_CheckedChanged);
            // 
            // radioButtonSnmpSupportedDevices
            // 
            this.radioButtonSnmpSupportedDevices.AutoSize = true;
            this.radioButtonSnmpSupportedDevices.Location = new System.Drawing.Point(26, 44);
            this.radioButtonSnmpSupportedDevices.Name = "radioButtonSnmpSupportedDevices";
            this.radioButtonSnmpSupportedDevices.Size = new System.Drawing.Size(166, 19);
            this.radioButtonSnmpSupportedDevices.TabIndex = 7;
            this.radioButtonSnmpSupportedDevices.Text = "SNMP-supported Devices";
            this.radioButtonSnmpSupportedDevices.UseVisualStyleBackColor = true;
            // 
            // radioButtonHpNetworkingDevices
            // 
            this.radioButtonHpNetworkingDevices.AutoSize = true;
            this.radioButtonHpNetworkingDevices.Checked = true;
            this.radioButtonHpNetworkingDevices.Location = new System.Drawing.Point(26, 19);
            this.radioButtonHpNetworkingDevices.Name = "radioButtonHpNetworkingDevices";
            this.radioButtonHpNetworkingDevices.Size = new System.Drawing.Size(153, 19);
            this.radioButtonHpNetworkingDevices.TabIndex = 6;
            this.radioButtonHpNetworkingDevices.TabStop = true;
            this.radioButtonHpNetworkingDevices.Text = "DRARORO Networking Devices";
            this.radioButtonHpNetworkingDevices.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.radioButtonIPv6);
            this.groupBox1.Controls.Add(this.radioButtonIPv4);
            this.groupBox1.Location = new System.Drawing.Point(21, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(203, 85);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Protocol (IP Version)";
            // 
            // radioButtonIPv6
            // 
            this.radioButtonIPv6.AutoSize = true;
            this.radioButtonIPv6.Location = new System.Drawing.Point(26, 47);
            this.radioButtonIPv6.Name = "radioButtonIPv6";
            this.radioButtonIPv6.Size = new System.Drawing.Size(48, 19);
            this.radioButtonIPv6.TabIndex = 5;
            this.radioButtonIPv6.Text = "IPv6";
            this.radioButtonIPv6.UseVisualStyleBackColor = true;
            this.radioButtonIPv6.CheckedChanged += new System.EventHandler(this.radioButtonIPv6_CheckedChanged);
            // 
            // radioButtonIPv4
            // 
            this.radioButtonIPv4.AutoSize = true;
            this.radioButtonIPv4.Checked = true;
            this.radioButtonIPv4.Location = new System.Drawing.Point(26, 22);
            this.radioButtonIPv4.Name = "radioButtonIPv4";
            this.radioButtonIPv4.Size = new System.Drawing.Size(48, 19);
            this.radioButtonIPv4.TabIndex = 4;
            this.radioButtonIPv4.TabStop = true;
            this.radioButtonIPv4.Text = "IPv4";
            this.radioButtonIPv4.UseVisualStyleBackColor = true;
            this.radioButtonIPv4.CheckedChanged += new System.EventHandler(this.radioButtonIPv4_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.flowLayoutPanel2);
            this.groupBox4.Location = new System.Drawing.Point(480, 35);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(139, 234);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Columns Displayed";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BackColor = System.Drawing.SystemColors.Control;
            this.flowLayoutPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.flowLayoutPanel2.Controls.Add(this.checkBoxIpAddress);
            this.flowLayoutPanel2.Controls.Add(this.checkBoxMacAddress);
            this.flowLayoutPanel2.Controls.Add(this.checkBoxUpTime);
            this.flowLayoutPanel2.Controls.Add(this.checkBoxName);
            this.flowLayoutPanel2.Controls.Add(this.checkBoxContact);
            this.flowLayoutPanel2.Controls.Add(this.checkBoxLocation);
            this.flowLayoutPanel2.Controls.Add(this.checkBoxCounter);
            this.flowLayoutPanel2.Controls.Add(this.checkBoxDescription);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(26, 19);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(110, 203);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // checkBoxIpAddress
            // 
            this.checkBoxIpAddress.AutoSize = true;
            this.checkBoxIpAddress.Checked = true;
            this.checkBoxIpAddress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxIpAddress.Enabled = false;
            this.checkBoxIpAddress.Location = new System.Drawing.Point(3, 3);
            this.checkBoxIpAddress.Name = "checkBoxIpAddress";
            this.checkBoxIpAddress.Size = new System.Drawing.Size(84, 19);
            this.checkBoxIpAddress.TabIndex = 4;
            this.checkBoxIpAddress.Text = "IP Address";
            this.checkBoxIpAddress.UseVisualStyleBackColor = true;
            // 
            // checkBoxMacAddress
            // 
            this.checkBoxMacAddress.AutoSize = true;
            this.checkBoxMacAddress.Checked = true;
            this.checkBoxMacAddress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMacAddress.Location = new System.Drawing.Point(3, 28);
            this.checkBoxMacAddress.Name = "checkBoxMacAddress";
            this.checkBoxMacAddress.Size = new System.Drawing.Size(99, 19);
            this.checkBoxMacAddress.TabIndex = 3;
            this.checkBoxMacAddress.Text = "MAC Address";
            this.checkBoxMacAddress.UseVisualStyleBackColor = true;
            // 
            // checkBoxUpTime
            // 
            this.checkBoxUpTime.AutoSize = true;
            this.checkBoxUpTime.Checked = true;
            this.checkBoxUpTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUpTime.Location = new System.Drawing.Point(3, 53);
            this.checkBoxUpTime.Name = "checkBoxUpTime";
            this.checkBoxUpTime.Size = new System.Drawing.Size(66, 19);
            this.checkBoxUpTime.TabIndex = 0;
            this.checkBoxUpTime.Text = "Uptime";
            this.checkBoxUpTime.UseVisualStyleBackColor = true;
            // 
            // checkBoxName
            // 
            this.checkBoxName.AutoSize = true;
            this.checkBoxName.Checked = true;
            this.checkBoxName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxName.Location = new System.Drawing.Point(3, 78);
            this.checkBoxName.Name = "checkBoxName";
            this.checkBoxName.Size = new System.Drawing.Size(60, 19);
            this.checkBoxName.TabIndex = 1;
            this.checkBoxName.Text = "Name";
            this.checkBoxName.UseVisualStyleBackColor = true;
            // 
            // checkBoxContact
            // 
            this.checkBoxContact.AutoSize = true;
            this.checkBoxContact.Checked = true;
            this.checkBoxContact.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxContact.Location = new System.Drawing.Point(3, 103);
            this.checkBoxContact.Name = "checkBoxContact";
            this.checkBoxContact.Size = new System.Drawing.Size(67, 19);
            this.checkBoxContact.TabIndex = 2;
            this.checkBoxContact.Text = "Contact";
            this.checkBoxContact.UseVisualStyleBackColor = true;
            // 
            // checkBoxLocation
            // 
            this.checkBoxLocation.AutoSize = true;
            this.checkBoxLocation.Checked = true;
            this.checkBoxLocation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLocation.Location = new System.Drawing.Point(3, 128);
            this.checkBoxLocation.Name = "checkBoxLocation";
            this.checkBoxLocation.Size = new System.Drawing.Size(73, 19);
            this.checkBoxLocation.TabIndex = 5;
            this.checkBoxLocation.Text = "Location";
            this.checkBoxLocation.UseVisualStyleBackColor = true;
            // 
            // checkBoxCounter
            // 
            this.checkBoxCounter.AutoSize = true;
            this.checkBoxCounter.Checked = true;
            this.checkBoxCounter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCounter.Location = new System.Drawing.Point(3, 153);
            this.checkBoxCounter.Name = "checkBoxCounter";
            this.checkBoxCounter.Size = new System.Drawing.Size(69, 19);
            this.checkBoxCounter.TabIndex = 6;
            this.checkBoxCounter.Text = "Counter";
            this.checkBoxCounter.UseVisualStyleBackColor = true;
            // 
            // checkBoxDescription
            // 
            this.checkBoxDescription.AutoSize = true;
            this.checkBoxDescription.Checked = true;
            this.checkBoxDescription.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDescription.Location = new System.Drawing.Point(3, 178);
            this.checkBoxDescription.Name = "checkBoxDescription";
            this.checkBoxDescription.Size = new System.Drawing.Size(88, 19);
            this.checkBoxDescription.TabIndex = 7;
            this.checkBoxDescription.Text = "Description";
            this.checkBoxDescription.UseVisualStyleBackColor = true;
            // 
            // groupBoxSplash
            // 
            this.groupBoxSplash.AutoSize = true;
            this.groupBoxSplash.Controls.Add(this.buttonCustomSettings);
            this.groupBoxSplash.Controls.Add(this.buttonStandardSettings);
            this.groupBoxSplash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxSplash.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSplash.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxSplash.Location = new System.Drawing.Point(0, 0);
            this.groupBoxSplash.Name = "groupBoxSplash";
            this.groupBoxSplash.Size = new System.Drawing.Size(1115, 639);
            this.groupBoxSplash.TabIndex = 6;
            this.groupBoxSplash.TabStop = false;
            this.groupBoxSplash.Text = "Select Default Settings";
            this.groupBoxSplash.Visible = false;
            // 
            // buttonCustomSettings
            // 
            this.buttonCustomSettings.BackColor = System.Drawing.Color.SteelBlue;
            this.buttonCustomSettings.Location = new System.Drawing.Point(28, 82);
            this.buttonCustomSettings.Name = "buttonCustomSettings";
            this.buttonCustomSettings.Size = new System.Drawing.Size(136, 31);
            this.buttonCustomSettings.TabIndex = 10;
            this.buttonCustomSettings.Text = "Custom Settings";
            this.buttonCustomSettings.UseVisualStyleBackColor = false;
            this.buttonCustomSettings.Click += new System.EventHandler(this.buttonCustomSettings_Click);
            // 
            // buttonStandardSettings
            // 
            this.buttonStandardSettings.BackColor = System.Drawing.Color.Gray;
            this.buttonStandardSettings.Location = new System.Drawing.Point(28, 35);
            this.buttonStandardSettings.Name = "buttonStandardSettings";
            this.buttonStandardSettings.Size = new System.Drawing.Size(136, 31);
            this.buttonStandardSettings.TabIndex = 6;
            this.buttonStandardSettings.Text = "Standard Settings";
            this.buttonStandardSettings.UseVisualStyleBackColor = false;
            this.buttonStandardSettings.Click += new System.EventHandler(this.buttonStandardSettings_Click);
            // 
            // buttonCancelling
            // 
            this.buttonCancelling.AutoSize = true;
            this.buttonCancelling.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonCancelling.BackColor = System.Drawing.Color.LightGray;
            this.buttonCancelling.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonCancelling.FlatAppearance.BorderSize = 0;
            this.buttonCancelling.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancelling.Font = new System.Drawing.Font("Microsoft Sans Serif", 60F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancelling.ForeColor = System.Drawing.Color.DarkRed;
            this.buttonCancelling.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancelling.Image")));
            this.buttonCancelling.Location = new System.Drawing.Point(301, 279);
            this.buttonCancelling.Name = "buttonCancelling";
            this.buttonCancelling.Size = new System.Drawing.Size(481, 101);
            this.buttonCancelling.TabIndex = 7;
            this.buttonCancelling.Text = "Cancelling";
            this.buttonCancelling.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCancelling.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCancelling.UseVisualStyleBackColor = false;
            this.buttonCancelling.Visible = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1115, 662);
            this.Controls.Add(this.buttonCancelling);
            this.Controls.Add(this.groupBoxSplash);
            this.Controls.Add(this.groupBoxSettings);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.progressBarDiscovering);
            this.Controls.Add(this.buttonDiscovering);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.statusStrip1);
            this.Icon = global::DraroroNetworkDiscoveryTool.Properties.Resources.draroroDiscovery;
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "Form1";
            this.Text = "Network Discovery Tool";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxSettings.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBoxSettingsRange.ResumeLayout(false);
            this.groupBoxSettingsRange.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.groupBoxSplash.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
