namespace BelnoTo
{
    partial class SelectModelDlg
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
            this.lblTitle1 = new System.Windows.Forms.Label();
            this.lblModel = new System.Windows.Forms.Label();
            this.cmbModel = new System.Windows.Forms.ComboBox();
            this.grbAddressKind = new System.Windows.Forms.GroupBox();
            this.cmbIpfax = new System.Windows.Forms.ComboBox();
            this.chbIpfax = new System.Windows.Forms.CheckBox();
            this.chbGroup = new System.Windows.Forms.CheckBox();
            this.chbFile = new System.Windows.Forms.CheckBox();
            this.cmbFax = new System.Windows.Forms.ComboBox();
            this.chbFax = new System.Windows.Forms.CheckBox();
            this.chbIfax = new System.Windows.Forms.CheckBox();
            this.chbEmail = new System.Windows.Forms.CheckBox();
            this.grbAddressListKind = new System.Windows.Forms.GroupBox();
            this.rdbUserGroup = new System.Windows.Forms.RadioButton();
            this.rdbPersonal = new System.Windows.Forms.RadioButton();
            this.lblAddressNo = new System.Windows.Forms.Label();
            this.cmbAddressNoList = new System.Windows.Forms.ComboBox();
            this.rdbOneTouch = new System.Windows.Forms.RadioButton();
            this.rdbNormal = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.bntCancel = new System.Windows.Forms.Button();
            this.grbAddressKind.SuspendLayout();
            this.grbAddressListKind.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle1
            // 
            this.lblTitle1.AutoSize = true;
            this.lblTitle1.Location = new System.Drawing.Point(19, 20);
            this.lblTitle1.Name = "lblTitle1";
            this.lblTitle1.Size = new System.Drawing.Size(281, 12);
            this.lblTitle1.TabIndex = 0;
            this.lblTitle1.Text = "宛先を作成する対象の機種グループ名を選択してください。";
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = true;
            this.lblModel.Location = new System.Drawing.Point(39, 46);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(127, 12);
            this.lblModel.TabIndex = 1;
            this.lblModel.Text = "設定対象の機種グループ:";
            // 
            // cmbModel
            // 
            this.cmbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbModel.FormattingEnabled = true;
            this.cmbModel.Location = new System.Drawing.Point(39, 62);
            this.cmbModel.Name = "cmbModel";
            this.cmbModel.Size = new System.Drawing.Size(315, 20);
            this.cmbModel.TabIndex = 2;
            this.cmbModel.SelectedIndexChanged += new System.EventHandler(this.cmbModel_SelectedIndexChanged);
            // 
            // grbAddressKind
            // 
            this.grbAddressKind.Controls.Add(this.cmbIpfax);
            this.grbAddressKind.Controls.Add(this.chbIpfax);
            this.grbAddressKind.Controls.Add(this.chbGroup);
            this.grbAddressKind.Controls.Add(this.chbFile);
            this.grbAddressKind.Controls.Add(this.cmbFax);
            this.grbAddressKind.Controls.Add(this.chbFax);
            this.grbAddressKind.Controls.Add(this.chbIfax);
            this.grbAddressKind.Controls.Add(this.chbEmail);
            this.grbAddressKind.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grbAddressKind.Location = new System.Drawing.Point(39, 99);
            this.grbAddressKind.Name = "grbAddressKind";
            this.grbAddressKind.Size = new System.Drawing.Size(458, 86);
            this.grbAddressKind.TabIndex = 3;
            this.grbAddressKind.TabStop = false;
            this.grbAddressKind.Text = "設定可能な宛先の種類";
            // 
            // cmbIpfax
            // 
            this.cmbIpfax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIpfax.FormattingEnabled = true;
            this.cmbIpfax.Location = new System.Drawing.Point(278, 53);
            this.cmbIpfax.Name = "cmbIpfax";
            this.cmbIpfax.Size = new System.Drawing.Size(81, 20);
            this.cmbIpfax.TabIndex = 9;
            // 
            // chbIpfax
            // 
            this.chbIpfax.AutoSize = true;
            this.chbIpfax.Location = new System.Drawing.Point(203, 55);
            this.chbIpfax.Name = "chbIpfax";
            this.chbIpfax.Size = new System.Drawing.Size(68, 16);
            this.chbIpfax.TabIndex = 8;
            this.chbIpfax.Text = "IPファクス:";
            this.chbIpfax.UseVisualStyleBackColor = true;
            // 
            // chbGroup
            // 
            this.chbGroup.AutoSize = true;
            this.chbGroup.Location = new System.Drawing.Point(108, 55);
            this.chbGroup.Name = "chbGroup";
            this.chbGroup.Size = new System.Drawing.Size(62, 16);
            this.chbGroup.TabIndex = 7;
            this.chbGroup.Text = "グループ";
            this.chbGroup.UseVisualStyleBackColor = true;
            // 
            // chbFile
            // 
            this.chbFile.AutoSize = true;
            this.chbFile.Location = new System.Drawing.Point(13, 55);
            this.chbFile.Name = "chbFile";
            this.chbFile.Size = new System.Drawing.Size(58, 16);
            this.chbFile.TabIndex = 4;
            this.chbFile.Text = "ファイル";
            this.chbFile.UseVisualStyleBackColor = true;
            // 
            // cmbFax
            // 
            this.cmbFax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFax.FormattingEnabled = true;
            this.cmbFax.Location = new System.Drawing.Point(278, 18);
            this.cmbFax.Name = "cmbFax";
            this.cmbFax.Size = new System.Drawing.Size(81, 20);
            this.cmbFax.TabIndex = 3;
            // 
            // chbFax
            // 
            this.chbFax.AutoSize = true;
            this.chbFax.Location = new System.Drawing.Point(203, 20);
            this.chbFax.Name = "chbFax";
            this.chbFax.Size = new System.Drawing.Size(58, 16);
            this.chbFax.TabIndex = 2;
            this.chbFax.Text = "ファクス:";
            this.chbFax.UseVisualStyleBackColor = true;
            // 
            // chbIfax
            // 
            this.chbIfax.AutoSize = true;
            this.chbIfax.Location = new System.Drawing.Point(108, 20);
            this.chbIfax.Name = "chbIfax";
            this.chbIfax.Size = new System.Drawing.Size(59, 16);
            this.chbIfax.TabIndex = 1;
            this.chbIfax.Text = "Iファクス";
            this.chbIfax.UseVisualStyleBackColor = true;
            // 
            // chbEmail
            // 
            this.chbEmail.AutoSize = true;
            this.chbEmail.Location = new System.Drawing.Point(13, 20);
            this.chbEmail.Name = "chbEmail";
            this.chbEmail.Size = new System.Drawing.Size(59, 16);
            this.chbEmail.TabIndex = 0;
            this.chbEmail.Text = "Eメール";
            this.chbEmail.UseVisualStyleBackColor = true;
            // 
            // grbAddressListKind
            // 
            this.grbAddressListKind.Controls.Add(this.rdbUserGroup);
            this.grbAddressListKind.Controls.Add(this.rdbPersonal);
            this.grbAddressListKind.Controls.Add(this.lblAddressNo);
            this.grbAddressListKind.Controls.Add(this.cmbAddressNoList);
            this.grbAddressListKind.Controls.Add(this.rdbOneTouch);
            this.grbAddressListKind.Controls.Add(this.rdbNormal);
            this.grbAddressListKind.Location = new System.Drawing.Point(40, 202);
            this.grbAddressListKind.Name = "grbAddressListKind";
            this.grbAddressListKind.Size = new System.Drawing.Size(457, 116);
            this.grbAddressListKind.TabIndex = 4;
            this.grbAddressListKind.TabStop = false;
            this.grbAddressListKind.Text = "設定対象の宛先表種別";
            // 
            // rdbUserGroup
            // 
            this.rdbUserGroup.AutoSize = true;
            this.rdbUserGroup.Location = new System.Drawing.Point(12, 89);
            this.rdbUserGroup.Name = "rdbUserGroup";
            this.rdbUserGroup.Size = new System.Drawing.Size(137, 16);
            this.rdbUserGroup.TabIndex = 4;
            this.rdbUserGroup.Text = "ユーザーグループ宛先表";
            this.rdbUserGroup.UseVisualStyleBackColor = true;
            // 
            // rdbPersonal
            // 
            this.rdbPersonal.AutoSize = true;
            this.rdbPersonal.Location = new System.Drawing.Point(12, 67);
            this.rdbPersonal.Name = "rdbPersonal";
            this.rdbPersonal.Size = new System.Drawing.Size(83, 16);
            this.rdbPersonal.TabIndex = 3;
            this.rdbPersonal.Text = "個人宛先表";
            this.rdbPersonal.UseVisualStyleBackColor = true;
            // 
            // lblAddressNo
            // 
            this.lblAddressNo.AutoSize = true;
            this.lblAddressNo.Location = new System.Drawing.Point(161, 25);
            this.lblAddressNo.Name = "lblAddressNo";
            this.lblAddressNo.Size = new System.Drawing.Size(67, 12);
            this.lblAddressNo.TabIndex = 3;
            this.lblAddressNo.Text = "宛先表番号:";
            // 
            // cmbAddressNoList
            // 
            this.cmbAddressNoList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddressNoList.FormattingEnabled = true;
            this.cmbAddressNoList.Location = new System.Drawing.Point(242, 20);
            this.cmbAddressNoList.Name = "cmbAddressNoList";
            this.cmbAddressNoList.Size = new System.Drawing.Size(116, 20);
            this.cmbAddressNoList.TabIndex = 2;
            // 
            // rdbOneTouch
            // 
            this.rdbOneTouch.AutoSize = true;
            this.rdbOneTouch.Location = new System.Drawing.Point(12, 45);
            this.rdbOneTouch.Name = "rdbOneTouch";
            this.rdbOneTouch.Size = new System.Drawing.Size(101, 16);
            this.rdbOneTouch.TabIndex = 1;
            this.rdbOneTouch.Text = "ワンタッチ宛先表";
            this.rdbOneTouch.UseVisualStyleBackColor = true;
            // 
            // rdbNormal
            // 
            this.rdbNormal.AutoSize = true;
            this.rdbNormal.Checked = true;
            this.rdbNormal.Location = new System.Drawing.Point(12, 23);
            this.rdbNormal.Name = "rdbNormal";
            this.rdbNormal.Size = new System.Drawing.Size(93, 16);
            this.rdbNormal.TabIndex = 0;
            this.rdbNormal.TabStop = true;
            this.rdbNormal.Text = "標準の宛先表";
            this.rdbNormal.UseVisualStyleBackColor = true;
            this.rdbNormal.EnabledChanged += new System.EventHandler(this.rdbNormal_EnabledChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(317, 324);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 22);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // bntCancel
            // 
            this.bntCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bntCancel.Location = new System.Drawing.Point(412, 324);
            this.bntCancel.Name = "bntCancel";
            this.bntCancel.Size = new System.Drawing.Size(85, 22);
            this.bntCancel.TabIndex = 6;
            this.bntCancel.Text = "キャンセル";
            this.bntCancel.UseVisualStyleBackColor = true;
            this.bntCancel.Click += new System.EventHandler(this.bntCancel_Click);
            // 
            // SelectModelDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bntCancel;
            this.ClientSize = new System.Drawing.Size(517, 363);
            this.Controls.Add(this.bntCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbAddressListKind);
            this.Controls.Add(this.grbAddressKind);
            this.Controls.Add(this.cmbModel);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.lblTitle1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectModelDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "機種グループ選択";
            this.Load += new System.EventHandler(this.SelectModelDlg_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectModelDlg_FormClosing);
            this.grbAddressKind.ResumeLayout(false);
            this.grbAddressKind.PerformLayout();
            this.grbAddressListKind.ResumeLayout(false);
            this.grbAddressListKind.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle1;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.ComboBox cmbModel;
        private System.Windows.Forms.GroupBox grbAddressKind;
        private System.Windows.Forms.CheckBox chbEmail;
        private System.Windows.Forms.CheckBox chbGroup;
        private System.Windows.Forms.CheckBox chbFile;
        private System.Windows.Forms.ComboBox cmbFax;
        private System.Windows.Forms.CheckBox chbFax;
        private System.Windows.Forms.CheckBox chbIfax;
        private System.Windows.Forms.GroupBox grbAddressListKind;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button bntCancel;
        private System.Windows.Forms.RadioButton rdbNormal;
        private System.Windows.Forms.RadioButton rdbOneTouch;
        private System.Windows.Forms.Label lblAddressNo;
        private System.Windows.Forms.ComboBox cmbAddressNoList;
        private System.Windows.Forms.ComboBox cmbIpfax;
        private System.Windows.Forms.CheckBox chbIpfax;
        private System.Windows.Forms.RadioButton rdbUserGroup;
        private System.Windows.Forms.RadioButton rdbPersonal;
    }
}
