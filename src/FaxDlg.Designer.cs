namespace BelnoTo
{
	partial class FaxDlg
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.lblLine1 = new System.Windows.Forms.Label();
			this.txtFurigana = new System.Windows.Forms.TextBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblFurigana = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.bntCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.cmbSendMode = new System.Windows.Forms.ComboBox();
			this.lblSendMode = new System.Windows.Forms.Label();
			this.cmbNetSend = new System.Windows.Forms.ComboBox();
			this.lblNetSend = new System.Windows.Forms.Label();
			this.rdbEcmFalse = new System.Windows.Forms.RadioButton();
			this.rdbEcmTrue = new System.Windows.Forms.RadioButton();
			this.lblEcm = new System.Windows.Forms.Label();
			this.cmbInternational = new System.Windows.Forms.ComboBox();
			this.lblInternational = new System.Windows.Forms.Label();
			this.cmbSendSpeed = new System.Windows.Forms.ComboBox();
			this.lblSendSpeed = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtFCode = new System.Windows.Forms.TextBox();
			this.lblFCode = new System.Windows.Forms.Label();
			this.txtFaxNo = new System.Windows.Forms.TextBox();
			this.lblFaxNo = new System.Windows.Forms.Label();
			this.txtAccessNo = new System.Windows.Forms.TextBox();
			this.lblAccessNo = new System.Windows.Forms.Label();
			this.txtOneTouch = new System.Windows.Forms.TextBox();
			this.lblOneTouch = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// lblLine1
			//
			this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLine1.Location = new System.Drawing.Point(10, 80);
			this.lblLine1.Name = "lblLine1";
			this.lblLine1.Size = new System.Drawing.Size(490, 2);
			this.lblLine1.TabIndex = 6;
			//
			// txtFurigana
			//
			this.txtFurigana.Location = new System.Drawing.Point(157, 38);
			this.txtFurigana.Name = "txtFurigana";
			this.txtFurigana.Size = new System.Drawing.Size(224, 19);
			this.txtFurigana.TabIndex = 3;
			this.txtFurigana.TextChanged += new System.EventHandler(this.Value_Changed);
			//
			// txtName
			//
			this.txtName.Location = new System.Drawing.Point(157, 12);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(224, 19);
			this.txtName.TabIndex = 1;
			this.txtName.TextChanged += new System.EventHandler(this.Value_Changed);
			//
			// lblFurigana
			//
			this.lblFurigana.AutoSize = true;
			this.lblFurigana.Location = new System.Drawing.Point(8, 43);
			this.lblFurigana.Name = "lblFurigana";
			this.lblFurigana.Size = new System.Drawing.Size(102, 12);
			this.lblFurigana.TabIndex = 2;
			this.lblFurigana.Text = "フリガナ（半角入力）:";
			//
			// lblName
			//
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(8, 16);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(115, 12);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "宛先名（全角入力可）:";
			//
			// bntCancel
			//
			this.bntCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bntCancel.Location = new System.Drawing.Point(410, 38);
			this.bntCancel.Name = "bntCancel";
			this.bntCancel.Size = new System.Drawing.Size(92, 22);
			this.bntCancel.TabIndex = 27;
			this.bntCancel.Text = "キャンセル";
			this.bntCancel.UseVisualStyleBackColor = true;
			//
			// btnOK
			//
			this.btnOK.Location = new System.Drawing.Point(410, 9);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 26;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			//
			// cmbSendMode
			//
			this.cmbSendMode.FormattingEnabled = true;
			this.cmbSendMode.Location = new System.Drawing.Point(367, 220);
			this.cmbSendMode.Name = "cmbSendMode";
			this.cmbSendMode.Size = new System.Drawing.Size(97, 20);
			this.cmbSendMode.TabIndex = 23;
			this.cmbSendMode.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
			//
			// lblSendMode
			//
			this.lblSendMode.AutoSize = true;
			this.lblSendMode.Location = new System.Drawing.Point(297, 224);
			this.lblSendMode.Name = "lblSendMode";
			this.lblSendMode.Size = new System.Drawing.Size(59, 12);
			this.lblSendMode.TabIndex = 22;
			this.lblSendMode.Text = "通信モード:";
			//
			// cmbNetSend
			//
			this.cmbNetSend.FormattingEnabled = true;
			this.cmbNetSend.Location = new System.Drawing.Point(367, 189);
			this.cmbNetSend.Name = "cmbNetSend";
			this.cmbNetSend.Size = new System.Drawing.Size(97, 20);
			this.cmbNetSend.TabIndex = 21;
			this.cmbNetSend.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
			//
			// lblNetSend
			//
			this.lblNetSend.AutoSize = true;
			this.lblNetSend.Location = new System.Drawing.Point(298, 193);
			this.lblNetSend.Name = "lblNetSend";
			this.lblNetSend.Size = new System.Drawing.Size(55, 12);
			this.lblNetSend.TabIndex = 20;
			this.lblNetSend.Text = "回線選択:";
			//
			// rdbEcmFalse
			//
			this.rdbEcmFalse.AutoSize = true;
			this.rdbEcmFalse.Location = new System.Drawing.Point(160, 270);
			this.rdbEcmFalse.Name = "rdbEcmFalse";
			this.rdbEcmFalse.Size = new System.Drawing.Size(52, 16);
			this.rdbEcmFalse.TabIndex = 19;
			this.rdbEcmFalse.TabStop = true;
			this.rdbEcmFalse.Text = "しない";
			this.rdbEcmFalse.UseVisualStyleBackColor = true;
			this.rdbEcmFalse.CheckedChanged += new System.EventHandler(this.Value_Changed);
			//
			// rdbEcmTrue
			//
			this.rdbEcmTrue.AutoSize = true;
			this.rdbEcmTrue.Location = new System.Drawing.Point(160, 251);
			this.rdbEcmTrue.Name = "rdbEcmTrue";
			this.rdbEcmTrue.Size = new System.Drawing.Size(42, 16);
			this.rdbEcmTrue.TabIndex = 18;
			this.rdbEcmTrue.TabStop = true;
			this.rdbEcmTrue.Text = "する";
			this.rdbEcmTrue.UseVisualStyleBackColor = true;
			this.rdbEcmTrue.CheckedChanged += new System.EventHandler(this.Value_Changed);
			//
			// lblEcm
			//
			this.lblEcm.AutoSize = true;
			this.lblEcm.Location = new System.Drawing.Point(11, 252);
			this.lblEcm.Name = "lblEcm";
			this.lblEcm.Size = new System.Drawing.Size(55, 12);
			this.lblEcm.TabIndex = 17;
			this.lblEcm.Text = "ECM送信:";
			//
			// cmbInternational
			//
			this.cmbInternational.FormattingEnabled = true;
			this.cmbInternational.Location = new System.Drawing.Point(157, 219);
			this.cmbInternational.Name = "cmbInternational";
			this.cmbInternational.Size = new System.Drawing.Size(97, 20);
			this.cmbInternational.TabIndex = 16;
			this.cmbInternational.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
			//
			// lblInternational
			//
			this.lblInternational.AutoSize = true;
			this.lblInternational.Location = new System.Drawing.Point(11, 223);
			this.lblInternational.Name = "lblInternational";
			this.lblInternational.Size = new System.Drawing.Size(55, 12);
			this.lblInternational.TabIndex = 15;
			this.lblInternational.Text = "国際送信:";
			//
			// cmbSendSpeed
			//
			this.cmbSendSpeed.FormattingEnabled = true;
			this.cmbSendSpeed.Location = new System.Drawing.Point(157, 189);
			this.cmbSendSpeed.Name = "cmbSendSpeed";
			this.cmbSendSpeed.Size = new System.Drawing.Size(97, 20);
			this.cmbSendSpeed.TabIndex = 14;
			this.cmbSendSpeed.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
			//
			// lblSendSpeed
			//
			this.lblSendSpeed.AutoSize = true;
			this.lblSendSpeed.Location = new System.Drawing.Point(11, 194);
			this.lblSendSpeed.Name = "lblSendSpeed";
			this.lblSendSpeed.Size = new System.Drawing.Size(103, 12);
			this.lblSendSpeed.TabIndex = 13;
			this.lblSendSpeed.Text = "送信スタートスピード:";
			//
			// txtPassword
			//
			this.txtPassword.Location = new System.Drawing.Point(157, 160);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(187, 19);
			this.txtPassword.TabIndex = 12;
			this.txtPassword.TextChanged += new System.EventHandler(this.Value_Changed);
			//
			// lblPassword
			//
			this.lblPassword.AutoSize = true;
			this.lblPassword.Location = new System.Drawing.Point(11, 164);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(54, 12);
			this.lblPassword.TabIndex = 11;
			this.lblPassword.Text = "パスワード:";
			//
			// txtFCode
			//
			this.txtFCode.Location = new System.Drawing.Point(157, 131);
			this.txtFCode.Name = "txtFCode";
			this.txtFCode.Size = new System.Drawing.Size(187, 19);
			this.txtFCode.TabIndex = 10;
			this.txtFCode.TextChanged += new System.EventHandler(this.Value_Changed);
			//
			// lblFCode
			//
			this.lblFCode.AutoSize = true;
			this.lblFCode.Location = new System.Drawing.Point(11, 132);
			this.lblFCode.Name = "lblFCode";
			this.lblFCode.Size = new System.Drawing.Size(41, 12);
			this.lblFCode.TabIndex = 9;
			this.lblFCode.Text = "Fコード:";
			//
			// txtFaxNo
			//
			this.txtFaxNo.Location = new System.Drawing.Point(157, 102);
			this.txtFaxNo.Name = "txtFaxNo";
			this.txtFaxNo.Size = new System.Drawing.Size(187, 19);
			this.txtFaxNo.TabIndex = 8;
			this.txtFaxNo.TextChanged += new System.EventHandler(this.Value_Changed);
			//
			// lblFaxNo
			//
			this.lblFaxNo.AutoSize = true;
			this.lblFaxNo.Location = new System.Drawing.Point(11, 104);
			this.lblFaxNo.Name = "lblFaxNo";
			this.lblFaxNo.Size = new System.Drawing.Size(63, 12);
			this.lblFaxNo.TabIndex = 7;
			this.lblFaxNo.Text = "ファクス番号:";
			//
			// txtAccessNo
			//
			this.txtAccessNo.Location = new System.Drawing.Point(157, 294);
			this.txtAccessNo.Name = "txtAccessNo";
			this.txtAccessNo.Size = new System.Drawing.Size(129, 19);
			this.txtAccessNo.TabIndex = 25;
			this.txtAccessNo.TextChanged += new System.EventHandler(this.Value_Changed);
			//
			// lblAccessNo
			//
			this.lblAccessNo.AutoSize = true;
			this.lblAccessNo.Location = new System.Drawing.Point(10, 297);
			this.lblAccessNo.Name = "lblAccessNo";
			this.lblAccessNo.Size = new System.Drawing.Size(67, 12);
			this.lblAccessNo.TabIndex = 24;
			this.lblAccessNo.Text = "アクセス番号:";
			//
			// txtOneTouch
			//
			this.txtOneTouch.Location = new System.Drawing.Point(157, 67);
			this.txtOneTouch.Name = "txtOneTouch";
			this.txtOneTouch.Size = new System.Drawing.Size(115, 19);
			this.txtOneTouch.TabIndex = 5;
			this.txtOneTouch.TextChanged += new System.EventHandler(this.Value_Changed);
			//
			// lblOneTouch
			//
			this.lblOneTouch.AutoSize = true;
			this.lblOneTouch.Location = new System.Drawing.Point(8, 70);
			this.lblOneTouch.Name = "lblOneTouch";
			this.lblOneTouch.Size = new System.Drawing.Size(141, 12);
			this.lblOneTouch.TabIndex = 4;
			this.lblOneTouch.Text = "ワンタッチ名称(全角入力可):";
			//
			// FaxDlg
			//
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bntCancel;
			this.ClientSize = new System.Drawing.Size(509, 328);
			this.Controls.Add(this.txtOneTouch);
			this.Controls.Add(this.lblOneTouch);
			this.Controls.Add(this.txtAccessNo);
			this.Controls.Add(this.lblAccessNo);
			this.Controls.Add(this.cmbSendMode);
			this.Controls.Add(this.lblSendMode);
			this.Controls.Add(this.cmbNetSend);
			this.Controls.Add(this.lblNetSend);
			this.Controls.Add(this.rdbEcmFalse);
			this.Controls.Add(this.rdbEcmTrue);
			this.Controls.Add(this.lblEcm);
			this.Controls.Add(this.cmbInternational);
			this.Controls.Add(this.lblInternational);
			this.Controls.Add(this.cmbSendSpeed);
			this.Controls.Add(this.lblSendSpeed);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.txtFCode);
			this.Controls.Add(this.lblFCode);
			this.Controls.Add(this.txtFaxNo);
			this.Controls.Add(this.lblFaxNo);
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
			this.Name = "FaxDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ファクス";
			this.Load += new System.EventHandler(this.FaxDlg_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblLine1;
		private System.Windows.Forms.TextBox txtFurigana;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblFurigana;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Button bntCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.ComboBox cmbSendMode;
		private System.Windows.Forms.Label lblSendMode;
		private System.Windows.Forms.ComboBox cmbNetSend;
		private System.Windows.Forms.Label lblNetSend;
		private System.Windows.Forms.RadioButton rdbEcmFalse;
		private System.Windows.Forms.RadioButton rdbEcmTrue;
		private System.Windows.Forms.Label lblEcm;
		private System.Windows.Forms.ComboBox cmbInternational;
		private System.Windows.Forms.Label lblInternational;
		private System.Windows.Forms.ComboBox cmbSendSpeed;
		private System.Windows.Forms.Label lblSendSpeed;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtFCode;
		private System.Windows.Forms.Label lblFCode;
		private System.Windows.Forms.TextBox txtFaxNo;
		private System.Windows.Forms.Label lblFaxNo;
		private System.Windows.Forms.TextBox txtAccessNo;
		private System.Windows.Forms.Label lblAccessNo;
		private System.Windows.Forms.TextBox txtOneTouch;
		private System.Windows.Forms.Label lblOneTouch;
	}
}
