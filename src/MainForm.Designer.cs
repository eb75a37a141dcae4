using System.Windows.Forms;
namespace CardControler
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        this.toolStripMenuMain = new System.Windows.Forms.ToolStrip();
        this.tsbtnConnect = new System.Windows.Forms.ToolStripButton();
        System.Windows.Forms.ToolStripSeparator toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
        System.Windows.Forms.ToolStripSeparator toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.tsbtnEnd = new System.Windows.Forms.ToolStripButton();
        System.Windows.Forms.ToolStripSeparator toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.tsttxtStatus = new System.Windows.Forms.ToolStripTextBox();
        this.tsSepWork = new System.Windows.Forms.ToolStripSeparator();
        this.tslWork = new System.Windows.Forms.ToolStripLabel();
        this.toolStripDropDownButtonCards = new System.Windows.Forms.ToolStripDropDownButton();
        this.toolStripMenuItemSwipe = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItemCode = new System.Windows.Forms.ToolStripMenuItem();
        this.tsbtnEvents = new System.Windows.Forms.ToolStripDropDownButton();
        this.tsMenuItmReadEvents = new System.Windows.Forms.ToolStripMenuItem();
        this.tsMenuItmExportEvents = new System.Windows.Forms.ToolStripMenuItem();
        this.tsSepExpUsers = new System.Windows.Forms.ToolStripSeparator();
        this.tsbtnUsers = new System.Windows.Forms.ToolStripDropDownButton();
        this.tsMenuItmExportUsers = new System.Windows.Forms.ToolStripMenuItem();
        this.tsMenuItmImportUsers = new System.Windows.Forms.ToolStripMenuItem();
        this.tsMenuItemImportMdb = new System.Windows.Forms.ToolStripMenuItem();
        this.tsMenuItmClearUsers = new System.Windows.Forms.ToolStripMenuItem();
        this.tabControlMain = new System.Windows.Forms.TabControl();
        this.tabPageUsers = new System.Windows.Forms.TabPage();
        this.dataGridViewUsers = new System.Windows.Forms.DataGridView();
        this.colIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colCardNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colDoor1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        this.colDoor2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        this.colDoor3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        this.colDoor4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        this.bindingSourceUsers = new System.Windows.Forms.BindingSource(this.components);
        this.controllerData = new CardControler.ControllerData();
        this.tabPageEvents = new System.Windows.Forms.TabPage();
        this.dataGridViewEvents = new System.Windows.Forms.DataGridView();
        this.colIDDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colCardNoDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colNameDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colDateTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.bindingSourceEvents = new System.Windows.Forms.BindingSource(this.components);
        this.tabSettings = new System.Windows.Forms.TabPage();
        this.gBoxTime = new System.Windows.Forms.GroupBox();
        this.btnSetTimeByPc = new System.Windows.Forms.Button();
        this.txtDateTimeInControler = new System.Windows.Forms.TextBox();
        this.lblTimeDiff = new System.Windows.Forms.Label();
        this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
        this.btnSetTime = new System.Windows.Forms.Button();
        this.gBoxSuperkarty = new System.Windows.Forms.GroupBox();
        this.txtSupercard2 = new CardControler.NumericTextBox();
        this.txtSupercard1 = new CardControler.NumericTextBox();
        this.btnSupecard = new System.Windows.Forms.Button();
        this.lblSupercard2 = new System.Windows.Forms.Label();
        this.lblSupercard1 = new System.Windows.Forms.Label();
        this.gboxIPAddress = new System.Windows.Forms.GroupBox();
        this.txtExtPort = new System.Windows.Forms.TextBox();
        this.txtExtAddr = new System.Windows.Forms.TextBox();
        this.lblExtPort = new System.Windows.Forms.Label();
        this.lblExtAddr = new System.Windows.Forms.Label();
        this.txtMac = new System.Windows.Forms.TextBox();
        this.lblMac = new System.Windows.Forms.Label();
        this.txtGateway = new CardControler.IPTextBox();
        this.errorProviderGw = new System.Windows.Forms.ErrorProvider(this.components);
        this.lblGateway = new System.Windows.Forms.Label();
        this.txtPort = new CardControler.NumericTextBox();
        this.errorProviderPort = new System.Windows.Forms.ErrorProvider(this.components);
        this.lblPort = new System.Windows.Forms.Label();
        this.cboMaskNetwork = new System.Windows.Forms.ComboBox();
        this.btnIPAddress = new System.Windows.Forms.Button();
        this.txtIPAddress = new CardControler.IPTextBox();
        this.errorProviderIPAddr = new System.Windows.Forms.ErrorProvider(this.components);
        this.label6 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.gBoxPassword = new System.Windows.Forms.GroupBox();
        this.textBoxConfirm = new System.Windows.Forms.TextBox();
        this.label4 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.textBoxPassword = new System.Windows.Forms.TextBox();
        this.textBoxName = new System.Windows.Forms.TextBox();
        this.label2 = new System.Windows.Forms.Label();
        this.btnNamePwd = new System.Windows.Forms.Button();
        this.gBoxDoor = new System.Windows.Forms.GroupBox();
        this.lblDoorName4 = new System.Windows.Forms.Label();
        this.lblDoorName3 = new System.Windows.Forms.Label();
        this.txtDoorName4 = new System.Windows.Forms.TextBox();
        this.txtDoorName3 = new System.Windows.Forms.TextBox();
        this.lblSecond4 = new System.Windows.Forms.Label();
        this.lblSecond3 = new System.Windows.Forms.Label();
        this.textBoxDelay4 = new CardControler.NumericTextBox();
        this.textBoxDelay3 = new CardControler.NumericTextBox();
        this.btnOpen4 = new System.Windows.Forms.Button();
        this.btnOpen3 = new System.Windows.Forms.Button();
        this.lblDoorName2 = new System.Windows.Forms.Label();
        this.lblDoorName1 = new System.Windows.Forms.Label();
        this.txtDoorName2 = new System.Windows.Forms.TextBox();
        this.lblSecond2 = new System.Windows.Forms.Label();
        this.textBoxDelay2 = new CardControler.NumericTextBox();
        this.btnOpen2 = new System.Windows.Forms.Button();
        this.btnDoorName = new System.Windows.Forms.Button();
        this.txtDoorName = new System.Windows.Forms.TextBox();
        this.textBoxDelay = new CardControler.NumericTextBox();
        this.btnDelay = new System.Windows.Forms.Button();
        this.lblSecond = new System.Windows.Forms.Label();
        this.btnOpen = new System.Windows.Forms.Button();
        this.timerRTC = new System.Windows.Forms.Timer(this.components);
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.toolStripMenuMain.SuspendLayout();
        this.tabControlMain.SuspendLayout();
        this.tabPageUsers.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUsers)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUsers)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.controllerData)).BeginInit();
        this.tabPageEvents.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEvents)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEvents)).BeginInit();
        this.tabSettings.SuspendLayout();
        this.gBoxTime.SuspendLayout();
        this.gBoxSuperkarty.SuspendLayout();
        this.gboxIPAddress.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.errorProviderGw)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.errorProviderPort)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.errorProviderIPAddr)).BeginInit();
        this.gBoxPassword.SuspendLayout();
        this.gBoxDoor.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // toolStripMenuMain
        // 
        this.toolStripMenuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnConnect,
            toolStripSeparator3,
            this.tsbtnSave,
            toolStripSeparator4,
            this.tsbtnEnd,
            toolStripSeparator1,
            this.tsttxtStatus,
            this.tsSepWork,
            this.tslWork,
            this.toolStripDropDownButtonCards,
            this.tsbtnEvents,
            this.tsSepExpUsers,
            this.tsbtnUsers});
        resources.ApplyResources(this.toolStripMenuMain, "toolStripMenuMain");
        this.toolStripMenuMain.Name = "toolStripMenuMain";
        // 
        // tsbtnConnect
        // 
        this.tsbtnConnect.BackColor = System.Drawing.Color.LightSteelBlue;
        this.tsbtnConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        resources.ApplyResources(this.tsbtnConnect, "tsbtnConnect");
        this.tsbtnConnect.Name = "tsbtnConnect";
        this.tsbtnConnect.Click += new System.EventHandler(this.tsbtnConnect_Click);
        // 
        // toolStripSeparator3
        // 
        toolStripSeparator3.Name = "toolStripSeparator3";
        resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
        // 
        // tsbtnSave
        // 
        this.tsbtnSave.BackColor = System.Drawing.Color.LightSteelBlue;
        this.tsbtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        resources.ApplyResources(this.tsbtnSave, "tsbtnSave");
        this.tsbtnSave.Name = "tsbtnSave";
        this.tsbtnSave.Click += new System.EventHandler(this.tsbtnSave_Click);
        // 
        // toolStripSeparator4
        // 
        toolStripSeparator4.Name = "toolStripSeparator4";
        resources.ApplyResources(toolStripSeparator4, "toolStripSeparator4");
        // 
        // tsbtnEnd
        // 
        this.tsbtnEnd.BackColor = System.Drawing.Color.LightSteelBlue;
        this.tsbtnEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        resources.ApplyResources(this.tsbtnEnd, "tsbtnEnd");
        this.tsbtnEnd.Name = "tsbtnEnd";
        this.tsbtnEnd.Click += new System.EventHandler(this.tsbtnEnd_Click);
        // 
        // toolStripSeparator1
        // 
        toolStripSeparator1.Name = "toolStripSeparator1";
        resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
        // 
        // tsttxtStatus
        // 
        this.tsttxtStatus.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.tsttxtStatus, "tsttxtStatus");
        this.tsttxtStatus.ForeColor = System.Drawing.Color.DarkRed;
        this.tsttxtStatus.Name = "tsttxtStatus";
        this.tsttxtStatus.ReadOnly = true;
        // 
        // tsSepWork
        // 
        this.tsSepWork.Name = "tsSepWork";
        resources.ApplyResources(this.tsSepWork, "tsSepWork");
        // 
        // tslWork
        // 
        resources.ApplyResources(this.tslWork, "tslWork");
        this.tslWork.ForeColor = System.Drawing.Color.Red;
        this.tslWork.Name = "tslWork";
        // 
        // toolStripDropDownButtonCards
        // 
        this.toolStripDropDownButtonCards.BackColor = System.Drawing.Color.Yellow;
        this.toolStripDropDownButtonCards.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.toolStripDropDownButtonCards.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSwipe,
            this.toolStripMenuItemCode});
        resources.ApplyResources(this.toolStripDropDownButtonCards, "toolStripDropDownButtonCards");
        this.toolStripDropDownButtonCards.Name = "toolStripDropDownButtonCards";
        // 
        // toolStripMenuItemSwipe
        // 
        this.toolStripMenuItemSwipe.Name = "toolStripMenuItemSwipe";
        resources.ApplyResources(this.toolStripMenuItemSwipe, "toolStripMenuItemSwipe");
        this.toolStripMenuItemSwipe.Click += new System.EventHandler(this.toolStripMenuItemSwipe_Click);
        // 
        // toolStripMenuItemCode
        // 
        this.toolStripMenuItemCode.Name = "toolStripMenuItemCode";
        resources.ApplyResources(this.toolStripMenuItemCode, "toolStripMenuItemCode");
        this.toolStripMenuItemCode.Click += new System.EventHandler(this.toolStripMenuItemCode_Click);
        // 
        // tsbtnEvents
        // 
        this.tsbtnEvents.BackColor = System.Drawing.Color.Yellow;
        this.tsbtnEvents.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.tsbtnEvents.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItmReadEvents,
            this.tsMenuItmExportEvents});
        resources.ApplyResources(this.tsbtnEvents, "tsbtnEvents");
        this.tsbtnEvents.Name = "tsbtnEvents";
        // 
        // tsMenuItmReadEvents
        // 
        this.tsMenuItmReadEvents.Name = "tsMenuItmReadEvents";
        resources.ApplyResources(this.tsMenuItmReadEvents, "tsMenuItmReadEvents");
        this.tsMenuItmReadEvents.Click += new System.EventHandler(this.tsMenuItmReadEvents_Click);
        // 
        // tsMenuItmExportEvents
        // 
        this.tsMenuItmExportEvents.Name = "tsMenuItmExportEvents";
        resources.ApplyResources(this.tsMenuItmExportEvents, "tsMenuItmExportEvents");
        this.tsMenuItmExportEvents.Click += new System.EventHandler(this.tsMenuItmExportEvents_Click);
        // 
        // tsSepExpUsers
        // 
        this.tsSepExpUsers.Name = "tsSepExpUsers";
        resources.ApplyResources(this.tsSepExpUsers, "tsSepExpUsers");
        // 
        // tsbtnUsers
        // 
        this.tsbtnUsers.BackColor = System.Drawing.Color.Yellow;
        this.tsbtnUsers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.tsbtnUsers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItmExportUsers,
            this.tsMenuItmImportUsers,
            this.tsMenuItemImportMdb,
            this.tsMenuItmClearUsers});
        resources.ApplyResources(this.tsbtnUsers, "tsbtnUsers");
        this.tsbtnUsers.Name = "tsbtnUsers";
        // 
        // tsMenuItmExportUsers
        // 
        this.tsMenuItmExportUsers.Name = "tsMenuItmExportUsers";
        resources.ApplyResources(this.tsMenuItmExportUsers, "tsMenuItmExportUsers");
        this.tsMenuItmExportUsers.Click += new System.EventHandler(this.tsMenuItmExportUsers_Click);
        // 
        // tsMenuItmImportUsers
        // 
        this.tsMenuItmImportUsers.Name = "tsMenuItmImportUsers";
        resources.ApplyResources(this.tsMenuItmImportUsers, "tsMenuItmImportUsers");
        this.tsMenuItmImportUsers.Click += new System.EventHandler(this.tsMenuItmImportUsers_Click);
        // 
        // tsMenuItemImportMdb
        // 
        this.tsMenuItemImportMdb.Name = "tsMenuItemImportMdb";
        resources.ApplyResources(this.tsMenuItemImportMdb, "tsMenuItemImportMdb");
        this.tsMenuItemImportMdb.Click += new System.EventHandler(this.tsMenuItemImportMdb_Click);
        // 
        // tsMenuItmClearUsers
        // 
        this.tsMenuItmClearUsers.Name = "tsMenuItmClearUsers";
        resources.ApplyResources(this.tsMenuItmClearUsers, "tsMenuItmClearUsers");
        this.tsMenuItmClearUsers.Click += new System.EventHandler(this.tsMenuItmClearUsers_Click);
        // 
        // tabControlMain
        // 
        this.tabControlMain.Controls.Add(this.tabPageUsers);
        this.tabControlMain.Controls.Add(this.tabPageEvents);
        this.tabControlMain.Controls.Add(this.tabSettings);
        resources.ApplyResources(this.tabControlMain, "tabControlMain");
        this.tabControlMain.Name = "tabControlMain";
        this.tabControlMain.SelectedIndex = 0;
        // 
        // tabPageUsers
        // 
        this.tabPageUsers.Controls.Add(this.dataGridViewUsers);
        resources.ApplyResources(this.tabPageUsers, "tabPageUsers");
        this.tabPageUsers.Name = "tabPageUsers";
        this.tabPageUsers.UseVisualStyleBackColor = true;
        this.tabPageUsers.Enter += new System.EventHandler(this.tabPageUsers_Enter);
        // 
        // dataGridViewUsers
        // 
        this.dataGridViewUsers.AllowUserToResizeRows = false;
        this.dataGridViewUsers.AutoGenerateColumns = false;
        this.dataGridViewUsers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridViewUsers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIDDataGridViewTextBoxColumn,
            this.colNameDataGridViewTextBoxColumn,
            this.colCardNoDataGridViewTextBoxColumn,
            this.colDoor1,
            this.colDoor2,
            this.colDoor3,
            this.colDoor4});
        this.dataGridViewUsers.DataSource = this.bindingSourceUsers;
        resources.ApplyResources(this.dataGridViewUsers, "dataGridViewUsers");
        this.dataGridViewUsers.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
        this.dataGridViewUsers.Name = "dataGridViewUsers";
        this.dataGridViewUsers.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewUsers_CellBeginEdit);
        this.dataGridViewUsers.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewUsers_CellEndEdit);
        this.dataGridViewUsers.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewUsers_CellFormatting);
        this.dataGridViewUsers.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewUsers_CellValidating);
        // 
        // colIDDataGridViewTextBoxColumn
        // 
        this.colIDDataGridViewTextBoxColumn.DataPropertyName = "colID";
        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        this.colIDDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
        resources.ApplyResources(this.colIDDataGridViewTextBoxColumn, "colIDDataGridViewTextBoxColumn");
        this.colIDDataGridViewTextBoxColumn.MaxInputLength = 6;
        this.colIDDataGridViewTextBoxColumn.Name = "colIDDataGridViewTextBoxColumn";
        this.colIDDataGridViewTextBoxColumn.ReadOnly = true;
        // 
        // colNameDataGridViewTextBoxColumn
        // 
        this.colNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.colNameDataGridViewTextBoxColumn.DataPropertyName = "colName";
        resources.ApplyResources(this.colNameDataGridViewTextBoxColumn, "colNameDataGridViewTextBoxColumn");
        this.colNameDataGridViewTextBoxColumn.MaxInputLength = 32;
        this.colNameDataGridViewTextBoxColumn.Name = "colNameDataGridViewTextBoxColumn";
        // 
        // colCardNoDataGridViewTextBoxColumn
        // 
        this.colCardNoDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.colCardNoDataGridViewTextBoxColumn.DataPropertyName = "colCardNo";
        dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlLight;
        this.colCardNoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
        this.colCardNoDataGridViewTextBoxColumn.FillWeight = 50F;
        resources.ApplyResources(this.colCardNoDataGridViewTextBoxColumn, "colCardNoDataGridViewTextBoxColumn");
        this.colCardNoDataGridViewTextBoxColumn.MaxInputLength = CARD_ID_LENGTH;
        this.colCardNoDataGridViewTextBoxColumn.Name = "colCardNoDataGridViewTextBoxColumn";
        // 
        // colDoor1
        // 
        this.colDoor1.DataPropertyName = "Door1";
        resources.ApplyResources(this.colDoor1, "colDoor1");
        this.colDoor1.Name = "colDoor1";
        // 
        // colDoor2
        // 
        this.colDoor2.DataPropertyName = "Door2";
        resources.ApplyResources(this.colDoor2, "colDoor2");
        this.colDoor2.Name = "colDoor2";
        // 
        // colDoor3
        // 
        this.colDoor3.DataPropertyName = "Door3";
        resources.ApplyResources(this.colDoor3, "colDoor3");
        this.colDoor3.Name = "colDoor3";
        // 
        // colDoor4
        // 
        this.colDoor4.DataPropertyName = "Door4";
        resources.ApplyResources(this.colDoor4, "colDoor4");
        this.colDoor4.Name = "colDoor4";
        // 
        // bindingSourceUsers
        // 
        this.bindingSourceUsers.DataMember = "tblUser";
        this.bindingSourceUsers.DataSource = this.controllerData;
        // 
        // controllerData
        // 
        this.controllerData.DataSetName = "ControllerData";
        this.controllerData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
        // 
        // tabPageEvents
        // 
        this.tabPageEvents.Controls.Add(this.dataGridViewEvents);
        resources.ApplyResources(this.tabPageEvents, "tabPageEvents");
        this.tabPageEvents.Name = "tabPageEvents";
        this.tabPageEvents.UseVisualStyleBackColor = true;
        this.tabPageEvents.Enter += new System.EventHandler(this.tabPageEvents_Enter);
        // 
        // dataGridViewEvents
        // 
        this.dataGridViewEvents.AllowUserToAddRows = false;
        this.dataGridViewEvents.AllowUserToDeleteRows = false;
        this.dataGridViewEvents.AutoGenerateColumns = false;
        this.dataGridViewEvents.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridViewEvents.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIDDataGridViewTextBoxColumn1,
            this.colCardNoDataGridViewTextBoxColumn1,
            this.colNameDataGridViewTextBoxColumn2,
            this.colStatus,
            this.colDateTimeDataGridViewTextBoxColumn});
        this.dataGridViewEvents.DataSource = this.bindingSourceEvents;
        resources.ApplyResources(this.dataGridViewEvents, "dataGridViewEvents");
        this.dataGridViewEvents.Name = "dataGridViewEvents";
        this.dataGridViewEvents.ReadOnly = true;
        this.dataGridViewEvents.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewEvents_CellFormatting);
        // 
        // colIDDataGridViewTextBoxColumn1
        // 
        this.colIDDataGridViewTextBoxColumn1.DataPropertyName = "colID";
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        this.colIDDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
        resources.ApplyResources(this.colIDDataGridViewTextBoxColumn1, "colIDDataGridViewTextBoxColumn1");
        this.colIDDataGridViewTextBoxColumn1.Name = "colIDDataGridViewTextBoxColumn1";
        this.colIDDataGridViewTextBoxColumn1.ReadOnly = true;
        // 
        // colCardNoDataGridViewTextBoxColumn1
        // 
        this.colCardNoDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
        this.colCardNoDataGridViewTextBoxColumn1.DataPropertyName = "colCardNo";
        resources.ApplyResources(this.colCardNoDataGridViewTextBoxColumn1, "colCardNoDataGridViewTextBoxColumn1");
        this.colCardNoDataGridViewTextBoxColumn1.Name = "colCardNoDataGridViewTextBoxColumn1";
        this.colCardNoDataGridViewTextBoxColumn1.ReadOnly = true;
        // 
        // colNameDataGridViewTextBoxColumn2
        // 
        this.colNameDataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.colNameDataGridViewTextBoxColumn2.DataPropertyName = "colName";
        resources.ApplyResources(this.colNameDataGridViewTextBoxColumn2, "colNameDataGridViewTextBoxColumn2");
        this.colNameDataGridViewTextBoxColumn2.Name = "colNameDataGridViewTextBoxColumn2";
        this.colNameDataGridViewTextBoxColumn2.ReadOnly = true;
        // 
        // colStatus
        // 
        this.colStatus.DataPropertyName = "colStatus";
        resources.ApplyResources(this.colStatus, "colStatus");
        this.colStatus.Name = "colStatus";
        this.colStatus.ReadOnly = true;
        // 
        // colDateTimeDataGridViewTextBoxColumn
        // 
        this.colDateTimeDataGridViewTextBoxColumn.DataPropertyName = "colDateTime";
        resources.ApplyResources(this.colDateTimeDataGridViewTextBoxColumn, "colDateTimeDataGridViewTextBoxColumn");
        this.colDateTimeDataGridViewTextBoxColumn.Name = "colDateTimeDataGridViewTextBoxColumn";
        this.colDateTimeDataGridViewTextBoxColumn.ReadOnly = true;
        // 
        // bindingSourceEvents
        // 
        this.bindingSourceEvents.AllowNew = false;
        this.bindingSourceEvents.DataMember = "tblEvent";
        this.bindingSourceEvents.DataSource = this.controllerData;
        // 
        // tabSettings
        // 
        this.tabSettings.Controls.Add(this.gBoxTime);
        this.tabSettings.Controls.Add(this.gBoxSuperkarty);
        this.tabSettings.Controls.Add(this.gboxIPAddress);
        this.tabSettings.Controls.Add(this.gBoxPassword);
        this.tabSettings.Controls.Add(this.gBoxDoor);
        resources.ApplyResources(this.tabSettings, "tabSettings");
        this.tabSettings.Name = "tabSettings";
        this.tabSettings.UseVisualStyleBackColor = true;
        this.tabSettings.Enter += new System.EventHandler(this.tabSettings_Enter);
        // 
        // gBoxTime
        // 
        this.gBoxTime.Controls.Add(this.btnSetTimeByPc);
        this.gBoxTime.Controls.Add(this.txtDateTimeInControler);
        this.gBoxTime.Controls.Add(this.lblTimeDiff);
        this.gBoxTime.Controls.Add(this.dateTimePicker);
        this.gBoxTime.Controls.Add(this.btnSetTime);
        resources.ApplyResources(this.gBoxTime, "gBoxTime");
        this.gBoxTime.Name = "gBoxTime";
        this.gBoxTime.TabStop = false;
        // 
        // btnSetTimeByPc
        // 
        resources.ApplyResources(this.btnSetTimeByPc, "btnSetTimeByPc");
        this.btnSetTimeByPc.Name = "btnSetTimeByPc";
        this.btnSetTimeByPc.UseVisualStyleBackColor = true;
        this.btnSetTimeByPc.Click += new System.EventHandler(this.btnSetTimeByPc_Click);
        // 
        // txtDateTimeInControler
        // 
        resources.ApplyResources(this.txtDateTimeInControler, "txtDateTimeInControler");
        this.txtDateTimeInControler.Name = "txtDateTimeInControler";
        this.txtDateTimeInControler.ReadOnly = true;
        // 
        // lblTimeDiff
        // 
        resources.ApplyResources(this.lblTimeDiff, "lblTimeDiff");
        this.lblTimeDiff.Name = "lblTimeDiff";
        // 
        // dateTimePicker
        // 
        resources.ApplyResources(this.dateTimePicker, "dateTimePicker");
        this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.dateTimePicker.Name = "dateTimePicker";
        this.dateTimePicker.ShowUpDown = true;
        // 
        // btnSetTime
        // 
        resources.ApplyResources(this.btnSetTime, "btnSetTime");
        this.btnSetTime.Name = "btnSetTime";
        this.btnSetTime.UseVisualStyleBackColor = true;
        this.btnSetTime.Click += new System.EventHandler(this.btnSetTime_Click);
        // 
        // gBoxSuperkarty
        // 
        this.gBoxSuperkarty.Controls.Add(this.txtSupercard2);
        this.gBoxSuperkarty.Controls.Add(this.txtSupercard1);
        this.gBoxSuperkarty.Controls.Add(this.btnSupecard);
        this.gBoxSuperkarty.Controls.Add(this.lblSupercard2);
        this.gBoxSuperkarty.Controls.Add(this.lblSupercard1);
        resources.ApplyResources(this.gBoxSuperkarty, "gBoxSuperkarty");
        this.gBoxSuperkarty.Name = "gBoxSuperkarty";
        this.gBoxSuperkarty.TabStop = false;
        // 
        // txtSupercard2
        // 
        this.txtSupercard2.errProvider = null;
        this.txtSupercard2.isLimited = false;
        resources.ApplyResources(this.txtSupercard2, "txtSupercard2");
        this.txtSupercard2.maxValue = 0;
        this.txtSupercard2.minValue = 0;
        this.txtSupercard2.Name = "txtSupercard2";
        this.txtSupercard2.needValidate = false;
        // 
        // txtSupercard1
        // 
        this.txtSupercard1.errProvider = null;
        this.txtSupercard1.isLimited = false;
        resources.ApplyResources(this.txtSupercard1, "txtSupercard1");
        this.txtSupercard1.maxValue = 0;
        this.txtSupercard1.minValue = 0;
        this.txtSupercard1.Name = "txtSupercard1";
        this.txtSupercard1.needValidate = false;
        // 
        // btnSupecard
        // 
        resources.ApplyResources(this.btnSupecard, "btnSupecard");
        this.btnSupecard.Name = "btnSupecard";
        this.btnSupecard.UseVisualStyleBackColor = true;
        this.btnSupecard.Click += new System.EventHandler(this.btnSupecard_Click);
        // 
        // lblSupercard2
        // 
        resources.ApplyResources(this.lblSupercard2, "lblSupercard2");
        this.lblSupercard2.Name = "lblSupercard2";
        // 
        // lblSupercard1
        // 
        resources.ApplyResources(this.lblSupercard1, "lblSupercard1");
        this.lblSupercard1.Name = "lblSupercard1";
        // 
        // gboxIPAddress
        // 
        this.gboxIPAddress.Controls.Add(this.txtExtPort);
        this.gboxIPAddress.Controls.Add(this.txtExtAddr);
        this.gboxIPAddress.Controls.Add(this.lblExtPort);
        this.gboxIPAddress.Controls.Add(this.lblExtAddr);
        this.gboxIPAddress.Controls.Add(this.txtMac);
        this.gboxIPAddress.Controls.Add(this.lblMac);
        this.gboxIPAddress.Controls.Add(this.txtGateway);
        this.gboxIPAddress.Controls.Add(this.lblGateway);
        this.gboxIPAddress.Controls.Add(this.txtPort);
        this.gboxIPAddress.Controls.Add(this.lblPort);
        this.gboxIPAddress.Controls.Add(this.cboMaskNetwork);
        this.gboxIPAddress.Controls.Add(this.btnIPAddress);
        this.gboxIPAddress.Controls.Add(this.txtIPAddress);
        this.gboxIPAddress.Controls.Add(this.label6);
        this.gboxIPAddress.Controls.Add(this.label5);
        resources.ApplyResources(this.gboxIPAddress, "gboxIPAddress");
        this.gboxIPAddress.Name = "gboxIPAddress";
        this.gboxIPAddress.TabStop = false;
        // 
        // txtExtPort
        // 
        resources.ApplyResources(this.txtExtPort, "txtExtPort");
        this.txtExtPort.Name = "txtExtPort";
        this.txtExtPort.ReadOnly = true;
        // 
        // txtExtAddr
        // 
        resources.ApplyResources(this.txtExtAddr, "txtExtAddr");
        this.txtExtAddr.Name = "txtExtAddr";
        this.txtExtAddr.ReadOnly = true;
        // 
        // lblExtPort
        // 
        resources.ApplyResources(this.lblExtPort, "lblExtPort");
        this.lblExtPort.Name = "lblExtPort";
        // 
        // lblExtAddr
        // 
        resources.ApplyResources(this.lblExtAddr, "lblExtAddr");
        this.lblExtAddr.Name = "lblExtAddr";
        // 
        // txtMac
        // 
        resources.ApplyResources(this.txtMac, "txtMac");
        this.txtMac.Name = "txtMac";
        this.txtMac.ReadOnly = true;
        // 
        // lblMac
        // 
        resources.ApplyResources(this.lblMac, "lblMac");
        this.lblMac.Name = "lblMac";
        // 
        // txtGateway
        // 
        this.txtGateway.errProvider = this.errorProviderGw;
        this.txtGateway.isGateway = true;
        this.txtGateway.isMask = false;
        resources.ApplyResources(this.txtGateway, "txtGateway");
        this.txtGateway.Name = "txtGateway";
        // 
        // errorProviderGw
        // 
        this.errorProviderGw.ContainerControl = this;
        // 
        // lblGateway
        // 
        resources.ApplyResources(this.lblGateway, "lblGateway");
        this.lblGateway.Name = "lblGateway";
        // 
        // txtPort
        // 
        this.txtPort.errProvider = this.errorProviderPort;
        this.txtPort.isLimited = true;
        resources.ApplyResources(this.txtPort, "txtPort");
        this.txtPort.maxValue = 65534;
        this.txtPort.minValue = 1;
        this.txtPort.Name = "txtPort";
        this.txtPort.needValidate = true;
        // 
        // errorProviderPort
        // 
        this.errorProviderPort.ContainerControl = this;
        // 
        // lblPort
        // 
        resources.ApplyResources(this.lblPort, "lblPort");
        this.lblPort.Name = "lblPort";
        // 
        // cboMaskNetwork
        // 
        this.cboMaskNetwork.FormattingEnabled = true;
        this.cboMaskNetwork.Items.AddRange(new object[] {
            resources.GetString("cboMaskNetwork.Items"),
            resources.GetString("cboMaskNetwork.Items1")});
        resources.ApplyResources(this.cboMaskNetwork, "cboMaskNetwork");
        this.cboMaskNetwork.Name = "cboMaskNetwork";
        // 
        // btnIPAddress
        // 
        resources.ApplyResources(this.btnIPAddress, "btnIPAddress");
        this.btnIPAddress.Name = "btnIPAddress";
        this.btnIPAddress.UseVisualStyleBackColor = true;
        this.btnIPAddress.Click += new System.EventHandler(this.btnIPAddress_Click);
        // 
        // txtIPAddress
        // 
        this.txtIPAddress.errProvider = this.errorProviderIPAddr;
        this.txtIPAddress.isGateway = false;
        this.txtIPAddress.isMask = false;
        resources.ApplyResources(this.txtIPAddress, "txtIPAddress");
        this.txtIPAddress.Name = "txtIPAddress";
        // 
        // errorProviderIPAddr
        // 
        this.errorProviderIPAddr.ContainerControl = this;
        // 
        // label6
        // 
        resources.ApplyResources(this.label6, "label6");
        this.label6.Name = "label6";
        // 
        // label5
        // 
        resources.ApplyResources(this.label5, "label5");
        this.label5.Name = "label5";
        // 
        // gBoxPassword
        // 
        resources.ApplyResources(this.gBoxPassword, "gBoxPassword");
        this.gBoxPassword.Controls.Add(this.textBoxConfirm);
        this.gBoxPassword.Controls.Add(this.label4);
        this.gBoxPassword.Controls.Add(this.label3);
        this.gBoxPassword.Controls.Add(this.textBoxPassword);
        this.gBoxPassword.Controls.Add(this.textBoxName);
        this.gBoxPassword.Controls.Add(this.label2);
        this.gBoxPassword.Controls.Add(this.btnNamePwd);
        this.gBoxPassword.Name = "gBoxPassword";
        this.gBoxPassword.TabStop = false;
        // 
        // textBoxConfirm
        // 
        resources.ApplyResources(this.textBoxConfirm, "textBoxConfirm");
        this.textBoxConfirm.Name = "textBoxConfirm";
        this.textBoxConfirm.UseSystemPasswordChar = true;
        // 
        // label4
        // 
        resources.ApplyResources(this.label4, "label4");
        this.label4.Name = "label4";
        // 
        // label3
        // 
        resources.ApplyResources(this.label3, "label3");
        this.label3.Name = "label3";
        // 
        // textBoxPassword
        // 
        resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
        this.textBoxPassword.Name = "textBoxPassword";
        this.textBoxPassword.UseSystemPasswordChar = true;
        // 
        // textBoxName
        // 
        resources.ApplyResources(this.textBoxName, "textBoxName");
        this.textBoxName.Name = "textBoxName";
        // 
        // label2
        // 
        resources.ApplyResources(this.label2, "label2");
        this.label2.Name = "label2";
        // 
        // btnNamePwd
        // 
        resources.ApplyResources(this.btnNamePwd, "btnNamePwd");
        this.btnNamePwd.Name = "btnNamePwd";
        this.btnNamePwd.UseVisualStyleBackColor = true;
        this.btnNamePwd.Click += new System.EventHandler(this.btnNamePwd_Click);
        // 
        // gBoxDoor
        // 
        resources.ApplyResources(this.gBoxDoor, "gBoxDoor");
        this.gBoxDoor.Controls.Add(this.lblDoorName4);
        this.gBoxDoor.Controls.Add(this.lblDoorName3);
        this.gBoxDoor.Controls.Add(this.txtDoorName4);
        this.gBoxDoor.Controls.Add(this.txtDoorName3);
        this.gBoxDoor.Controls.Add(this.lblSecond4);
        this.gBoxDoor.Controls.Add(this.lblSecond3);
        this.gBoxDoor.Controls.Add(this.textBoxDelay4);
        this.gBoxDoor.Controls.Add(this.textBoxDelay3);
        this.gBoxDoor.Controls.Add(this.btnOpen4);
        this.gBoxDoor.Controls.Add(this.btnOpen3);
        this.gBoxDoor.Controls.Add(this.lblDoorName2);
        this.gBoxDoor.Controls.Add(this.lblDoorName1);
        this.gBoxDoor.Controls.Add(this.txtDoorName2);
        this.gBoxDoor.Controls.Add(this.lblSecond2);
        this.gBoxDoor.Controls.Add(this.textBoxDelay2);
        this.gBoxDoor.Controls.Add(this.btnOpen2);
        this.gBoxDoor.Controls.Add(this.btnDoorName);
        this.gBoxDoor.Controls.Add(this.txtDoorName);
        this.gBoxDoor.Controls.Add(this.textBoxDelay);
        this.gBoxDoor.Controls.Add(this.btnDelay);
        this.gBoxDoor.Controls.Add(this.lblSecond);
        this.gBoxDoor.Controls.Add(this.btnOpen);
        this.gBoxDoor.Name = "gBoxDoor";
        this.gBoxDoor.TabStop = false;
        // 
        // lblDoorName4
        // 
        resources.ApplyResources(this.lblDoorName4, "lblDoorName4");
        this.lblDoorName4.Name = "lblDoorName4";
        // 
        // lblDoorName3
        // 
        resources.ApplyResources(this.lblDoorName3, "lblDoorName3");
        this.lblDoorName3.Name = "lblDoorName3";
        // 
        // txtDoorName4
        // 
        resources.ApplyResources(this.txtDoorName4, "txtDoorName4");
        this.txtDoorName4.Name = "txtDoorName4";
        // 
        // txtDoorName3
        // 
        resources.ApplyResources(this.txtDoorName3, "txtDoorName3");
        this.txtDoorName3.Name = "txtDoorName3";
        // 
        // lblSecond4
        // 
        resources.ApplyResources(this.lblSecond4, "lblSecond4");
        this.lblSecond4.Name = "lblSecond4";
        // 
        // lblSecond3
        // 
        resources.ApplyResources(this.lblSecond3, "lblSecond3");
        this.lblSecond3.Name = "lblSecond3";
        // 
        // textBoxDelay4
        // 
        this.textBoxDelay4.errProvider = null;
        this.textBoxDelay4.isLimited = false;
        resources.ApplyResources(this.textBoxDelay4, "textBoxDelay4");
        this.textBoxDelay4.maxValue = 0;
        this.textBoxDelay4.minValue = 0;
        this.textBoxDelay4.Name = "textBoxDelay4";
        this.textBoxDelay4.needValidate = true;
        // 
        // textBoxDelay3
        // 
        this.textBoxDelay3.errProvider = null;
        this.textBoxDelay3.isLimited = false;
        resources.ApplyResources(this.textBoxDelay3, "textBoxDelay3");
        this.textBoxDelay3.maxValue = 0;
        this.textBoxDelay3.minValue = 0;
        this.textBoxDelay3.Name = "textBoxDelay3";
        this.textBoxDelay3.needValidate = true;
        // 
        // btnOpen4
        // 
        resources.ApplyResources(this.btnOpen4, "btnOpen4");
        this.btnOpen4.Name = "btnOpen4";
        this.btnOpen4.UseVisualStyleBackColor = true;
        this.btnOpen4.Click += new System.EventHandler(this.btnOpen4_Click);
        // 
        // btnOpen3
        // 
        resources.ApplyResources(this.btnOpen3, "btnOpen3");
        this.btnOpen3.Name = "btnOpen3";
        this.btnOpen3.UseVisualStyleBackColor = true;
        this.btnOpen3.Click += new System.EventHandler(this.btnOpen3_Click);
        // 
        // lblDoorName2
        // 
        resources.ApplyResources(this.lblDoorName2, "lblDoorName2");
        this.lblDoorName2.Name = "lblDoorName2";
        // 
        // lblDoorName1
        // 
        resources.ApplyResources(this.lblDoorName1, "lblDoorName1");
        this.lblDoorName1.Name = "lblDoorName1";
        // 
        // txtDoorName2
        // 
        resources.ApplyResources(this.txtDoorName2, "txtDoorName2");
        this.txtDoorName2.Name = "txtDoorName2";
        // 
        // lblSecond2
        // 
        resources.ApplyResources(this.lblSecond2, "lblSecond2");
        this.lblSecond2.Name = "lblSecond2";
        // 
        // textBoxDelay2
        // 
        this.textBoxDelay2.errProvider = null;
        this.textBoxDelay2.isLimited = false;
        resources.ApplyResources(this.textBoxDelay2, "textBoxDelay2");
        this.textBoxDelay2.maxValue = 0;
        this.textBoxDelay2.minValue = 0;
        this.textBoxDelay2.Name = "textBoxDelay2";
        this.textBoxDelay2.needValidate = true;
        // 
        // btnOpen2
        // 
        resources.ApplyResources(this.btnOpen2, "btnOpen2");
        this.btnOpen2.Name = "btnOpen2";
        this.btnOpen2.UseVisualStyleBackColor = true;
        this.btnOpen2.Click += new System.EventHandler(this.btnOpen2_Click);
        // 
        // btnDoorName
        // 
        resources.ApplyResources(this.btnDoorName, "btnDoorName");
        this.btnDoorName.Name = "btnDoorName";
        this.btnDoorName.UseVisualStyleBackColor = true;
        this.btnDoorName.Click += new System.EventHandler(this.btnDoorName_Click);
        // 
        // txtDoorName
        // 
        resources.ApplyResources(this.txtDoorName, "txtDoorName");
        this.txtDoorName.Name = "txtDoorName";
        // 
        // textBoxDelay
        // 
        this.textBoxDelay.errProvider = null;
        this.textBoxDelay.isLimited = false;
        resources.ApplyResources(this.textBoxDelay, "textBoxDelay");
        this.textBoxDelay.maxValue = 0;
        this.textBoxDelay.minValue = 0;
        this.textBoxDelay.Name = "textBoxDelay";
        this.textBoxDelay.needValidate = true;
        // 
        // btnDelay
        // 
        resources.ApplyResources(this.btnDelay, "btnDelay");
        this.btnDelay.Name = "btnDelay";
        this.btnDelay.UseVisualStyleBackColor = true;
        this.btnDelay.Click += new System.EventHandler(this.btnDelay_Click);
        // 
        // lblSecond
        // 
        resources.ApplyResources(this.lblSecond, "lblSecond");
        this.lblSecond.Name = "lblSecond";
        // 
        // btnOpen
        // 
        resources.ApplyResources(this.btnOpen, "btnOpen");
        this.btnOpen.Name = "btnOpen";
        this.btnOpen.UseVisualStyleBackColor = true;
        this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
        // 
        // timerRTC
        // 
        this.timerRTC.Interval = 1000;
        // 
        // pictureBox1
        // 
        this.pictureBox1.Image = global::CardControler.Properties.Resources.TimeData;
        resources.ApplyResources(this.pictureBox1, "pictureBox1");
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.TabStop = false;
        // 
        // MainForm
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.tabControlMain);
        this.Controls.Add(this.toolStripMenuMain);
        this.Name = "MainForm";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
        this.Load += new System.EventHandler(this.MainForm_Load);
        this.toolStripMenuMain.ResumeLayout(false);
        this.toolStripMenuMain.PerformLayout();
        this.tabControlMain.ResumeLayout(false);
        this.tabPageUsers.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUsers)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUsers)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.controllerData)).EndInit();
        this.tabPageEvents.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEvents)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEvents)).EndInit();
        this.tabSettings.ResumeLayout(false);
        this.gBoxTime.ResumeLayout(false);
        this.gBoxTime.PerformLayout();
        this.gBoxSuperkarty.ResumeLayout(false);
        this.gBoxSuperkarty.PerformLayout();
        this.gboxIPAddress.ResumeLayout(false);
        this.gboxIPAddress.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.errorProviderGw)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.errorProviderPort)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.errorProviderIPAddr)).EndInit();
        this.gBoxPassword.ResumeLayout(false);
        this.gBoxPassword.PerformLayout();
        this.gBoxDoor.ResumeLayout(false);
        this.gBoxDoor.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

        }

        #endregion
        private ToolStrip toolStripMenuMain;
        private ToolStripButton tsbtnConnect;
        private ToolStripButton tsbtnSave;
        private ToolStripButton tsbtnEnd;
        private ToolStripSeparator tsSepWork;
        private TabControl tabControlMain;
        private TabPage tabPageUsers;
        private TabPage tabPageEvents;
        private BindingSource bindingSourceUsers;
        private ControllerData controllerData;
        private BindingSource bindingSourceEvents;
        private DataGridView dataGridViewUsers;
        private DataGridView dataGridViewEvents;
        private ToolStripLabel tslWork;
        private TabPage tabSettings;
        private GroupBox gBoxDoor;
        private TextBox txtDoorName2;
        private TextBox txtDoorName;
        private Label lblSecond2;
        private Label lblSecond;
        private Button btnDoorName;
        private Button btnOpen2;
        private Button btnOpen;
        private Button btnDelay;
        private GroupBox gBoxPassword;
        private Button btnNamePwd;
        private Label label3;
        private TextBox textBoxPassword;
        private TextBox textBoxName;
        private Label label2;
        private TextBox textBoxConfirm;
        private Label label4;
        private GroupBox gboxIPAddress;
        private Label label6;
        private Label label5;
        private IPTextBox txtIPAddress;
        private Button btnIPAddress;
        private ErrorProvider errorProviderIPAddr;
        private ComboBox cboMaskNetwork;
        private ToolStripTextBox tsttxtStatus;
        private NumericTextBox textBoxDelay;
        private ToolStripDropDownButton tsbtnEvents;
        private ToolStripMenuItem tsMenuItmReadEvents;
        private ToolStripMenuItem tsMenuItmExportEvents;
        private ToolStripSeparator tsSepExpUsers;
        private Label lblPort;
        private NumericTextBox txtPort;
        private ErrorProvider errorProviderPort;
        private IPTextBox txtGateway;
        private Label lblGateway;
        private ErrorProvider errorProviderGw;
        private TextBox txtDoorName4;
        private TextBox txtDoorName3;
        private Label lblMac;
        private TextBox txtMac;
        private TextBox txtExtAddr;
        private Label lblExtPort;
        private Label lblExtAddr;
        private TextBox txtExtPort;
        private ToolStripDropDownButton tsbtnUsers;
        private ToolStripMenuItem tsMenuItmExportUsers;
        private ToolStripMenuItem tsMenuItmImportUsers;
        private ToolStripMenuItem tsMenuItmClearUsers;
        private Button btnOpen3;
        private Button btnOpen4;
        private NumericTextBox textBoxDelay4;
        private NumericTextBox textBoxDelay3;
        private NumericTextBox textBoxDelay2;
        private Label lblSecond3;
        private Label lblSecond4;
        private GroupBox gBoxSuperkarty;
        private Label lblSupercard2;
        private Label lblSupercard1;
        private Button btnSupecard;
        private GroupBox gBoxTime;
        private Label lblDoorName4;
        private Label lblDoorName3;
        private Label lblDoorName2;
        private Label lblDoorName1;
        private DateTimePicker dateTimePicker;
        private Button btnSetTime;
        private TextBox txtDateTimeInControler;
        private Label lblTimeDiff;
        private NumericTextBox txtSupercard1;
        private NumericTextBox txtSupercard2;
        private Timer timerRTC;
        private Button btnSetTimeByPc;
        private ToolStripDropDownButton toolStripDropDownButtonCards;
        private ToolStripMenuItem toolStripMenuItemSwipe;
        private ToolStripMenuItem toolStripMenuItemCode;
        private ToolStripMenuItem tsMenuItemImportMdb;
        private DataGridViewTextBoxColumn colIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn colNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn colCardNoDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn colDoor1;
        private DataGridViewCheckBoxColumn colDoor2;
        private DataGridViewCheckBoxColumn colDoor3;
        private DataGridViewCheckBoxColumn colDoor4;
        private DataGridViewTextBoxColumn colIDDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn colCardNoDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn colNameDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn colStatus;
        private DataGridViewTextBoxColumn colDateTimeDataGridViewTextBoxColumn;
        private PictureBox pictureBox1;
    }
}
