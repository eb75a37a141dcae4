namespace CardControler
{
    partial class FrmCardCode
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblCode;
        internal System.Windows.Forms.TextBox txtName;
        internal System.Windows.Forms.TextBox txtCode;
        internal System.Windows.Forms.CheckBox checkBoxDoor1;
        internal System.Windows.Forms.CheckBox checkBoxDoor2;
        internal System.Windows.Forms.CheckBox checkBoxDoor3;
        internal System.Windows.Forms.CheckBox checkBoxDoor4;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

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
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.checkBoxDoor1 = new System.Windows.Forms.CheckBox();
            this.checkBoxDoor2 = new System.Windows.Forms.CheckBox();
            this.checkBoxDoor3 = new System.Windows.Forms.CheckBox();
            this.checkBoxDoor4 = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(110, 12);
            this.txtName.MaxLength = 32;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 20);
            this.txtName.TabIndex = 0;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(12, 41);
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = "Card code (16)";
            // 
            // txtCode
            // 
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(110, 38);
            this.txtCode.MaxLength = 16;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(200, 20);
            this.txtCode.TabIndex = 1;
            // 
            // checkBoxDoor1
            // 
            this.checkBoxDoor1.AutoSize = true;
            this.checkBoxDoor1.Checked = true;
            this.checkBoxDoor1.Location = new System.Drawing.Point(15, 70);
            this.checkBoxDoor1.Name = "checkBoxDoor1";
            this.checkBoxDoor1.TabIndex = 2;
            this.checkBoxDoor1.Text = "Door 1";
            // 
            // checkBoxDoor2
            // 
            this.checkBoxDoor2.AutoSize = true;
            this.checkBoxDoor2.Checked = true;
            this.checkBoxDoor2.Location = new System.Drawing.Point(90, 70);
            this.checkBoxDoor2.Name = "checkBoxDoor2";
            this.checkBoxDoor2.TabIndex = 3;
            this.checkBoxDoor2.Text = "Door 2";
            // 
            // checkBoxDoor3
            // 
            this.checkBoxDoor3.AutoSize = true;
            this.checkBoxDoor3.Checked = true;
            this.checkBoxDoor3.Location = new System.Drawing.Point(165, 70);
            this.checkBoxDoor3.Name = "checkBoxDoor3";
            this.checkBoxDoor3.TabIndex = 4;
            this.checkBoxDoor3.Text = "Door 3";
            // 
            // checkBoxDoor4
            // 
            this.checkBoxDoor4.AutoSize = true;
            this.checkBoxDoor4.Checked = true;
            this.checkBoxDoor4.Location = new System.Drawing.Point(240, 70);
            this.checkBoxDoor4.Name = "checkBoxDoor4";
            this.checkBoxDoor4.TabIndex = 5;
            this.checkBoxDoor4.Text = "Door 4";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(154, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(235, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            // 
            // FrmCardCode
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 150);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.checkBoxDoor4);
            this.Controls.Add(this.checkBoxDoor3);
            this.Controls.Add(this.checkBoxDoor2);
            this.Controls.Add(this.checkBoxDoor1);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmCardCode";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add card by code";
            this.Load += new System.EventHandler(this.FrmCardCode_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
