namespace BelnoTo
{
    partial class FileDlg
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を書き換えては
        /// いけません。
        /// </summary>
        private void InitializeComponent()
        {
            this.bntCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtFurigana = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblFurigana = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.txtFilePassword = new System.Windows.Forms.TextBox();
            this.lblFilePassword = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.txtHostName = new System.Windows.Forms.TextBox();
            this.lblHostName = new System.Windows.Forms.Label();
            this.cmbProtocol = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblAccessNo = new System.Windows.Forms.Label();
            this.txtAccessNo = new System.Windows.Forms.TextBox();
            this.chbEachInputSwitch = new System.Windows.Forms.CheckBox();
            this.txtOneTouch = new System.Windows.Forms.TextBox();
            this.lblOneTouch = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bntCancel
            // 
            this.bntCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bntCancel.Location = new System.Drawing.Point(410, 38);
            this.bntCancel.Name = "bntCancel";
            this.bntCancel.Size = new System.Drawing.Size(92, 22);
            this.bntCancel.TabIndex = 21;
            this.bntCancel.Text = "キャンセル";
            this.bntCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(410, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 22);
            this.btnOK.TabIndex = 20;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtFurigana
            // 
            this.txtFurigana.Location = new System.Drawing.Point(161, 41);
            this.txtFurigana.Name = "txtFurigana";
            this.txtFurigana.Size = new System.Drawing.Size(224, 19);
            this.txtFurigana.TabIndex = 3;
            this.txtFurigana.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(161, 15);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(224, 19);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblFurigana
            // 
            this.lblFurigana.AutoSize = true;
            this.lblFurigana.Location = new System.Drawing.Point(10, 46);
            this.lblFurigana.Name = "lblFurigana";
            this.lblFurigana.Size = new System.Drawing.Size(102, 12);
            this.lblFurigana.TabIndex = 2;
            this.lblFurigana.Text = "フリガナ（半角入力）:";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(10, 19);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(115, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "宛先名（全角入力可）:";
            // 
            // lblLine1
            // 
            this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine1.Location = new System.Drawing.Point(12, 83);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(490, 2);
            this.lblLine1.TabIndex = 6;
            // 
            // txtFilePassword
            // 
            this.txtFilePassword.Location = new System.Drawing.Point(161, 242);
            this.txtFilePassword.Name = "txtFilePassword";
            this.txtFilePassword.Size = new System.Drawing.Size(129, 19);
            this.txtFilePassword.TabIndex = 16;
            this.txtFilePassword.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblFilePassword
            // 
            this.lblFilePassword.AutoSize = true;
            this.lblFilePassword.Location = new System.Drawing.Point(10, 247);
            this.lblFilePassword.Name = "lblFilePassword";
            this.lblFilePassword.Size = new System.Drawing.Size(54, 12);
            this.lblFilePassword.TabIndex = 15;
            this.lblFilePassword.Text = "パスワード:";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(161, 208);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(129, 19);
            this.txtUserName.TabIndex = 14;
            this.txtUserName.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(10, 213);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(49, 12);
            this.lblUserName.TabIndex = 13;
            this.lblUserName.Text = "ユーザ名:";
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(161, 174);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(329, 19);
            this.txtFilePath.TabIndex = 12;
            this.txtFilePath.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(10, 178);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(26, 12);
            this.lblPath.TabIndex = 11;
            this.lblPath.Text = "パス:";
            // 
            // txtHostName
            // 
            this.txtHostName.Location = new System.Drawing.Point(161, 140);
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.Size = new System.Drawing.Size(207, 19);
            this.txtHostName.TabIndex = 10;
            this.txtHostName.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblHostName
            // 
            this.lblHostName.AutoSize = true;
            this.lblHostName.Location = new System.Drawing.Point(10, 143);
            this.lblHostName.Name = "lblHostName";
            this.lblHostName.Size = new System.Drawing.Size(46, 12);
            this.lblHostName.TabIndex = 9;
            this.lblHostName.Text = "ホスト名:";
            // 
            // cmbProtocol
            // 
            this.cmbProtocol.FormattingEnabled = true;
            this.cmbProtocol.Location = new System.Drawing.Point(161, 105);
            this.cmbProtocol.Name = "cmbProtocol";
            this.cmbProtocol.Size = new System.Drawing.Size(107, 20);
            this.cmbProtocol.TabIndex = 8;
            this.cmbProtocol.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "プロトコル:";
            // 
            // lblAccessNo
            // 
            this.lblAccessNo.AutoSize = true;
            this.lblAccessNo.Location = new System.Drawing.Point(12, 283);
            this.lblAccessNo.Name = "lblAccessNo";
            this.lblAccessNo.Size = new System.Drawing.Size(67, 12);
            this.lblAccessNo.TabIndex = 18;
            this.lblAccessNo.Text = "アクセス番号:";
            // 
            // txtAccessNo
            // 
            this.txtAccessNo.Location = new System.Drawing.Point(161, 280);
            this.txtAccessNo.Name = "txtAccessNo";
            this.txtAccessNo.Size = new System.Drawing.Size(129, 19);
            this.txtAccessNo.TabIndex = 19;
            this.txtAccessNo.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // chbEachInputSwitch
            // 
            this.chbEachInputSwitch.AutoSize = true;
            this.chbEachInputSwitch.Location = new System.Drawing.Point(311, 245);
            this.chbEachInputSwitch.Name = "chbEachInputSwitch";
            this.chbEachInputSwitch.Size = new System.Drawing.Size(166, 16);
            this.chbEachInputSwitch.TabIndex = 17;
            this.chbEachInputSwitch.Text = "パスワードをその都度入力する";
            this.chbEachInputSwitch.UseVisualStyleBackColor = true;
            this.chbEachInputSwitch.CheckedChanged += new System.EventHandler(this.Value_Changed);
            // 
            // txtOneTouch
            // 
            this.txtOneTouch.Location = new System.Drawing.Point(161, 69);
            this.txtOneTouch.Name = "txtOneTouch";
            this.txtOneTouch.Size = new System.Drawing.Size(115, 19);
            this.txtOneTouch.TabIndex = 5;
            this.txtOneTouch.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblOneTouch
            // 
            this.lblOneTouch.AutoSize = true;
            this.lblOneTouch.Location = new System.Drawing.Point(12, 72);
            this.lblOneTouch.Name = "lblOneTouch";
            this.lblOneTouch.Size = new System.Drawing.Size(141, 12);
            this.lblOneTouch.TabIndex = 4;
            this.lblOneTouch.Text = "ワンタッチ名称(全角入力可):";
            // 
            // FileDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bntCancel;
            this.ClientSize = new System.Drawing.Size(509, 328);
            this.Controls.Add(this.txtOneTouch);
            this.Controls.Add(this.lblOneTouch);
            this.Controls.Add(this.chbEachInputSwitch);
            this.Controls.Add(this.txtAccessNo);
            this.Controls.Add(this.lblAccessNo);
            this.Controls.Add(this.txtFilePassword);
            this.Controls.Add(this.lblFilePassword);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.txtHostName);
            this.Controls.Add(this.lblHostName);
            this.Controls.Add(this.cmbProtocol);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.txtFurigana);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblFurigana);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.bntCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ファイル";
            this.Load += new System.EventHandler(this.FileDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button bntCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtFurigana;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblFurigana;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.TextBox txtFilePassword;
        private System.Windows.Forms.Label lblFilePassword;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.TextBox txtHostName;
        private System.Windows.Forms.Label lblHostName;
        private System.Windows.Forms.ComboBox cmbProtocol;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblAccessNo;
        private System.Windows.Forms.TextBox txtAccessNo;
        private System.Windows.Forms.CheckBox chbEachInputSwitch;
        private System.Windows.Forms.TextBox txtOneTouch;
        private System.Windows.Forms.Label lblOneTouch;
    }
}
