namespace CardControler
{
    partial class FrmLogin
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox txtName;
        internal System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.ErrorProvider errorProviderIP;
        public IPTextBox txtIP;
        private System.Windows.Forms.Label lblPort;
        public NumericTextBox txtPort;
        private System.Windows.Forms.ErrorProvider errProviderPort;
        private System.Windows.Forms.CheckBox chkDHCP;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.errorProviderIP = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblPort = new System.Windows.Forms.Label();
            this.txtIP = new CardControler.IPTextBox();
            this.txtPort = new CardControler.NumericTextBox();
            this.errProviderPort = new System.Windows.Forms.ErrorProvider(this.components);
            this.chkDHCP = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderIP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProviderPort)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.errorProviderIP.SetError(this.label1, resources.GetString("label1.Error"));
            this.errProviderPort.SetError(this.label1, resources.GetString("label1.Error1"));
            this.errorProviderIP.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errProviderPort.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment1"))));
            this.errorProviderIP.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.errProviderPort.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding1"))));
            this.label1.Name = "label1";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.errProviderPort.SetError(this.txtName, resources.GetString("txtName.Error"));
            this.errorProviderIP.SetError(this.txtName, resources.GetString("txtName.Error1"));
            this.errProviderPort.SetIconAlignment(this.txtName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtName.IconAlignment"))));
            this.errorProviderIP.SetIconAlignment(this.txtName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtName.IconAlignment1"))));
            this.errProviderPort.SetIconPadding(this.txtName, ((int)(resources.GetObject("txtName.IconPadding"))));
            this.errorProviderIP.SetIconPadding(this.txtName, ((int)(resources.GetObject("txtName.IconPadding1"))));
            this.txtName.Name = "txtName";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.errorProviderIP.SetError(this.label2, resources.GetString("label2.Error"));
            this.errProviderPort.SetError(this.label2, resources.GetString("label2.Error1"));
            this.errorProviderIP.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.errProviderPort.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment1"))));
            this.errorProviderIP.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.errProviderPort.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding1"))));
            this.label2.Name = "label2";
            // 
            // txtPwd
            // 
            resources.ApplyResources(this.txtPwd, "txtPwd");
            this.errProviderPort.SetError(this.txtPwd, resources.GetString("txtPwd.Error"));
            this.errorProviderIP.SetError(this.txtPwd, resources.GetString("txtPwd.Error1"));
            this.errProviderPort.SetIconAlignment(this.txtPwd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtPwd.IconAlignment"))));
            this.errorProviderIP.SetIconAlignment(this.txtPwd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtPwd.IconAlignment1"))));
            this.errProviderPort.SetIconPadding(this.txtPwd, ((int)(resources.GetObject("txtPwd.IconPadding"))));
            this.errorProviderIP.SetIconPadding(this.txtPwd, ((int)(resources.GetObject("txtPwd.IconPadding1"))));
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.UseSystemPasswordChar = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.errorProviderIP.SetError(this.btnOK, resources.GetString("btnOK.Error"));
            this.errProviderPort.SetError(this.btnOK, resources.GetString("btnOK.Error1"));
            this.errorProviderIP.SetIconAlignment(this.btnOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnOK.IconAlignment"))));
            this.errProviderPort.SetIconAlignment(this.btnOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnOK.IconAlignment1"))));
            this.errorProviderIP.SetIconPadding(this.btnOK, ((int)(resources.GetObject("btnOK.IconPadding"))));
            this.errProviderPort.SetIconPadding(this.btnOK, ((int)(resources.GetObject("btnOK.IconPadding1"))));
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProviderIP.SetError(this.btnCancel, resources.GetString("btnCancel.Error"));
            this.errProviderPort.SetError(this.btnCancel, resources.GetString("btnCancel.Error1"));
            this.errorProviderIP.SetIconAlignment(this.btnCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnCancel.IconAlignment"))));
            this.errProviderPort.SetIconAlignment(this.btnCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnCancel.IconAlignment1"))));
            this.errorProviderIP.SetIconPadding(this.btnCancel, ((int)(resources.GetObject("btnCancel.IconPadding"))));
            this.errProviderPort.SetIconPadding(this.btnCancel, ((int)(resources.GetObject("btnCancel.IconPadding1"))));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.errorProviderIP.SetError(this.label3, resources.GetString("label3.Error"));
            this.errProviderPort.SetError(this.label3, resources.GetString("label3.Error1"));
            this.errorProviderIP.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            this.errProviderPort.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment1"))));
            this.errorProviderIP.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
            this.errProviderPort.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding1"))));
            this.label3.Name = "label3";
            // 
            // errorProviderIP
            // 
            this.errorProviderIP.ContainerControl = this;
            resources.ApplyResources(this.errorProviderIP, "errorProviderIP");
            // 
            // lblPort
            // 
            resources.ApplyResources(this.lblPort, "lblPort");
            this.errorProviderIP.SetError(this.lblPort, resources.GetString("lblPort.Error"));
            this.errProviderPort.SetError(this.lblPort, resources.GetString("lblPort.Error1"));
            this.errorProviderIP.SetIconAlignment(this.lblPort, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPort.IconAlignment"))));
            this.errProviderPort.SetIconAlignment(this.lblPort, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPort.IconAlignment1"))));
            this.errorProviderIP.SetIconPadding(this.lblPort, ((int)(resources.GetObject("lblPort.IconPadding"))));
            this.errProviderPort.SetIconPadding(this.lblPort, ((int)(resources.GetObject("lblPort.IconPadding1"))));
            this.lblPort.Name = "lblPort";
            // 
            // txtIP
            // 
            resources.ApplyResources(this.txtIP, "txtIP");
            this.errorProviderIP.SetError(this.txtIP, resources.GetString("txtIP.Error"));
            this.errProviderPort.SetError(this.txtIP, resources.GetString("txtIP.Error1"));
            this.txtIP.errProvider = this.errorProviderIP;
            this.errProviderPort.SetIconAlignment(this.txtIP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtIP.IconAlignment"))));
            this.errorProviderIP.SetIconAlignment(this.txtIP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtIP.IconAlignment1"))));
            this.errorProviderIP.SetIconPadding(this.txtIP, ((int)(resources.GetObject("txtIP.IconPadding"))));
            this.errProviderPort.SetIconPadding(this.txtIP, ((int)(resources.GetObject("txtIP.IconPadding1"))));
            this.txtIP.isGateway = false;
            this.txtIP.isMask = false;
            this.txtIP.Name = "txtIP";
            // 
            // txtPort
            // 
            resources.ApplyResources(this.txtPort, "txtPort");
            this.errorProviderIP.SetError(this.txtPort, resources.GetString("txtPort.Error"));
            this.errProviderPort.SetError(this.txtPort, resources.GetString("txtPort.Error1"));
            this.txtPort.errProvider = this.errProviderPort;
            this.errProviderPort.SetIconAlignment(this.txtPort, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtPort.IconAlignment"))));
            this.errorProviderIP.SetIconAlignment(this.txtPort, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtPort.IconAlignment1"))));
            this.errorProviderIP.SetIconPadding(this.txtPort, ((int)(resources.GetObject("txtPort.IconPadding"))));
            this.errProviderPort.SetIconPadding(this.txtPort, ((int)(resources.GetObject("txtPort.IconPadding1"))));
            this.txtPort.isLimited = true;
            this.txtPort.maxValue = 65534;
            this.txtPort.minValue = 1;
            this.txtPort.Name = "txtPort";
            this.txtPort.needValidate = true;
            // 
            // errProviderPort
            // 
            this.errProviderPort.ContainerControl = this;
            resources.ApplyResources(this.errProviderPort, "errProviderPort");
            // 
            // chkDHCP
            // 
            resources.ApplyResources(this.chkDHCP, "chkDHCP");
            this.errorProviderIP.SetError(this.chkDHCP, resources.GetString("chkDHCP.Error"));
            this.errProviderPort.SetError(this.chkDHCP, resources.GetString("chkDHCP.Error1"));
            this.errProviderPort.SetIconAlignment(this.chkDHCP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkDHCP.IconAlignment"))));
            this.errorProviderIP.SetIconAlignment(this.chkDHCP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkDHCP.IconAlignment1"))));
            this.errorProviderIP.SetIconPadding(this.chkDHCP, ((int)(resources.GetObject("chkDHCP.IconPadding"))));
            this.errProviderPort.SetIconPadding(this.chkDHCP, ((int)(resources.GetObject("chkDHCP.IconPadding1"))));
            this.chkDHCP.Name = "chkDHCP";
            this.chkDHCP.UseVisualStyleBackColor = true;
            this.chkDHCP.CheckedChanged += new System.EventHandler(this.chkDHCP_CheckedChanged);
            // 
            // FrmLogin
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.chkDHCP);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmLogin";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmLogin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderIP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProviderPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
