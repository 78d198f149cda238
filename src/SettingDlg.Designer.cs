namespace BelnoTo
{
	partial class SettingDlg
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
			this.tabSetting = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.lblModel = new System.Windows.Forms.Label();
			this.cmbModel = new System.Windows.Forms.ComboBox();
			this.lblDefaultType = new System.Windows.Forms.Label();
			this.clbDefaultType = new System.Windows.Forms.CheckedListBox();
			this.lblAccessNo = new System.Windows.Forms.Label();
			this.txtAccessNo = new System.Windows.Forms.TextBox();
			this.lblLogTime = new System.Windows.Forms.Label();
			this.nudLogTime = new System.Windows.Forms.NumericUpDown();
			this.tabEMail = new System.Windows.Forms.TabPage();
			this.lblMailAddress = new System.Windows.Forms.Label();
			this.txtMailAddress = new System.Windows.Forms.TextBox();
			this.chbDevideEMail = new System.Windows.Forms.CheckBox();
			this.lblLine1 = new System.Windows.Forms.Label();
			this.lblIFaxAddress = new System.Windows.Forms.Label();
			this.txtIFaxAddress = new System.Windows.Forms.TextBox();
			this.lblTransStr1 = new System.Windows.Forms.Label();
			this.txtTransStr1 = new System.Windows.Forms.TextBox();
			this.lblTransStr2 = new System.Windows.Forms.Label();
			this.txtTransStr2 = new System.Windows.Forms.TextBox();
			this.lblMode = new System.Windows.Forms.Label();
			this.cmbMode = new System.Windows.Forms.ComboBox();
			this.chbDirect = new System.Windows.Forms.CheckBox();
			this.chbColor = new System.Windows.Forms.CheckBox();
			this.chbDevideIFax = new System.Windows.Forms.CheckBox();
			this.tabFax = new System.Windows.Forms.TabPage();
			this.lblFaxNo = new System.Windows.Forms.Label();
			this.txtFaxNo = new System.Windows.Forms.TextBox();
			this.lblFCode = new System.Windows.Forms.Label();
			this.txtFCode = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.lblSendSpeed = new System.Windows.Forms.Label();
			this.cmbSendSpeed = new System.Windows.Forms.ComboBox();
			this.lblInternational = new System.Windows.Forms.Label();
			this.cmbInternational = new System.Windows.Forms.ComboBox();
			this.lblEcm = new System.Windows.Forms.Label();
			this.rdbEcmTrue = new System.Windows.Forms.RadioButton();
			this.rdbEcmFalse = new System.Windows.Forms.RadioButton();
			this.lblNetSend = new System.Windows.Forms.Label();
			this.cmbNetSend = new System.Windows.Forms.ComboBox();
			this.lblSendMode = new System.Windows.Forms.Label();
			this.cmbSendMode = new System.Windows.Forms.ComboBox();
			this.tabIPFax = new System.Windows.Forms.TabPage();
			this.lblUriFlag = new System.Windows.Forms.Label();
			this.cmbUriFlag = new System.Windows.Forms.ComboBox();
			this.lblUri = new System.Windows.Forms.Label();
			this.txtUri = new System.Windows.Forms.TextBox();
			this.lblUriComMode = new System.Windows.Forms.Label();
			this.cmbUriComMode = new System.Windows.Forms.ComboBox();
			this.lblIpFaxNo = new System.Windows.Forms.Label();
			this.txtIpFaxNo = new System.Windows.Forms.TextBox();
			this.lblIpFCode = new System.Windows.Forms.Label();
			this.txtIpFCode = new System.Windows.Forms.TextBox();
			this.lblIpPassword = new System.Windows.Forms.Label();
			this.txtIpPassword = new System.Windows.Forms.TextBox();
			this.lblIpSendSpeed = new System.Windows.Forms.Label();
			this.cmbIpSendSpeed = new System.Windows.Forms.ComboBox();
			this.lblIpInternational = new System.Windows.Forms.Label();
			this.cmbIpInternational = new System.Windows.Forms.ComboBox();
			this.lblIpEcm = new System.Windows.Forms.Label();
			this.rdbIpEcmTrue = new System.Windows.Forms.RadioButton();
			this.rdbIpEcmFalse = new System.Windows.Forms.RadioButton();
			this.lblIpNetSend = new System.Windows.Forms.Label();
			this.cmbIpNetSend = new System.Windows.Forms.ComboBox();
			this.lblIpSendMode = new System.Windows.Forms.Label();
			this.cmbIpSendMode = new System.Windows.Forms.ComboBox();
			this.tabFile = new System.Windows.Forms.TabPage();
			this.lblProtocol = new System.Windows.Forms.Label();
			this.cmbProtocol = new System.Windows.Forms.ComboBox();
			this.lblHostName = new System.Windows.Forms.Label();
			this.txtHostName = new System.Windows.Forms.TextBox();
			this.lblFilePath = new System.Windows.Forms.Label();
			this.txtFilePath = new System.Windows.Forms.TextBox();
			this.lblUserName = new System.Windows.Forms.Label();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.lblFilePassword = new System.Windows.Forms.Label();
			this.txtFilePassword = new System.Windows.Forms.TextBox();
			this.chbEachInputSwitch = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.bntCancel = new System.Windows.Forms.Button();
			this.tabSetting.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.tabEMail.SuspendLayout();
			this.tabFax.SuspendLayout();
			this.tabIPFax.SuspendLayout();
			this.tabFile.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLogTime)).BeginInit();
			this.SuspendLayout();
			//
			// tabSetting
			//
			this.tabSetting.Controls.Add(this.tabGeneral);
			this.tabSetting.Controls.Add(this.tabEMail);
			this.tabSetting.Controls.Add(this.tabFax);
			this.tabSetting.Controls.Add(this.tabIPFax);
			this.tabSetting.Controls.Add(this.tabFile);
			this.tabSetting.Location = new System.Drawing.Point(8, 9);
			this.tabSetting.Name = "tabSetting";
			this.tabSetting.SelectedIndex = 0;
			this.tabSetting.Size = new System.Drawing.Size(394, 336);
			this.tabSetting.TabIndex = 0;
			//
			// tabGeneral
			//
			this.tabGeneral.Controls.Add(this.lblModel);
			this.tabGeneral.Controls.Add(this.cmbModel);
			this.tabGeneral.Controls.Add(this.lblDefaultType);
			this.tabGeneral.Controls.Add(this.clbDefaultType);
			this.tabGeneral.Controls.Add(this.lblAccessNo);
			this.tabGeneral.Controls.Add(this.txtAccessNo);
			this.tabGeneral.Controls.Add(this.lblLogTime);
			this.tabGeneral.Controls.Add(this.nudLogTime);
			this.tabGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tabGeneral.Size = new System.Drawing.Size(386, 310);
			this.tabGeneral.TabIndex = 0;
			this.tabGeneral.Text = "全般";
			this.tabGeneral.UseVisualStyleBackColor = true;
			//
			// lblModel
			//
			this.lblModel.AutoSize = true;
			this.lblModel.Location = new System.Drawing.Point(8, 15);
			this.lblModel.Name = "lblModel";
			this.lblModel.Size = new System.Drawing.Size(79, 12);
			this.lblModel.TabIndex = 0;
			this.lblModel.Text = "機種グループ:";
			//
			// cmbModel
			//
			this.cmbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbModel.SelectedIndexChanged += new System.EventHandler(this.cmbModel_SelectedIndexChanged);
			this.cmbModel.Location = new System.Drawing.Point(130, 12);
			this.cmbModel.Name = "cmbModel";
			this.cmbModel.Size = new System.Drawing.Size(200, 20);
			this.cmbModel.TabIndex = 1;
			//
			// lblDefaultType
			//
			this.lblDefaultType.AutoSize = true;
			this.lblDefaultType.Location = new System.Drawing.Point(8, 44);
			this.lblDefaultType.Name = "lblDefaultType";
			this.lblDefaultType.Size = new System.Drawing.Size(67, 12);
			this.lblDefaultType.TabIndex = 2;
			this.lblDefaultType.Text = "宛先の種類:";
			//
			// clbDefaultType
			//
			this.clbDefaultType.CheckOnClick = true;
			this.clbDefaultType.IntegralHeight = false;
			this.clbDefaultType.Location = new System.Drawing.Point(130, 42);
			this.clbDefaultType.Name = "clbDefaultType";
			this.clbDefaultType.Size = new System.Drawing.Size(200, 164);
			this.clbDefaultType.TabIndex = 3;
			//
			// lblAccessNo
			//
			this.lblAccessNo.AutoSize = true;
			this.lblAccessNo.Location = new System.Drawing.Point(8, 221);
			this.lblAccessNo.Name = "lblAccessNo";
			this.lblAccessNo.Size = new System.Drawing.Size(79, 12);
			this.lblAccessNo.TabIndex = 4;
			this.lblAccessNo.Text = "アクセス番号:";
			//
			// txtAccessNo
			//
			this.txtAccessNo.Location = new System.Drawing.Point(130, 218);
			this.txtAccessNo.Name = "txtAccessNo";
			this.txtAccessNo.Size = new System.Drawing.Size(85, 19);
			this.txtAccessNo.TabIndex = 5;
			//
			// lblLogTime
			//
			this.lblLogTime.AutoSize = true;
			this.lblLogTime.Location = new System.Drawing.Point(8, 247);
			this.lblLogTime.Name = "lblLogTime";
			this.lblLogTime.Size = new System.Drawing.Size(79, 12);
			this.lblLogTime.TabIndex = 6;
			this.lblLogTime.Text = "ログ保存日数:";
			//
			// nudLogTime
			//
			this.nudLogTime.Location = new System.Drawing.Point(130, 244);
			this.nudLogTime.Name = "nudLogTime";
			this.nudLogTime.Size = new System.Drawing.Size(60, 19);
			this.nudLogTime.TabIndex = 7;
			//
			// tabEMail
			//
			this.tabEMail.Controls.Add(this.lblMailAddress);
			this.tabEMail.Controls.Add(this.txtMailAddress);
			this.tabEMail.Controls.Add(this.chbDevideEMail);
			this.tabEMail.Controls.Add(this.lblLine1);
			this.tabEMail.Controls.Add(this.lblIFaxAddress);
			this.tabEMail.Controls.Add(this.txtIFaxAddress);
			this.tabEMail.Controls.Add(this.lblTransStr1);
			this.tabEMail.Controls.Add(this.txtTransStr1);
			this.tabEMail.Controls.Add(this.lblTransStr2);
			this.tabEMail.Controls.Add(this.txtTransStr2);
			this.tabEMail.Controls.Add(this.lblMode);
			this.tabEMail.Controls.Add(this.cmbMode);
			this.tabEMail.Controls.Add(this.chbDirect);
			this.tabEMail.Controls.Add(this.chbColor);
			this.tabEMail.Controls.Add(this.chbDevideIFax);
			this.tabEMail.Location = new System.Drawing.Point(4, 22);
			this.tabEMail.Name = "tabEMail";
			this.tabEMail.Padding = new System.Windows.Forms.Padding(3);
			this.tabEMail.Size = new System.Drawing.Size(386, 310);
			this.tabEMail.TabIndex = 1;
			this.tabEMail.Text = "Eメール・Iファクス";
			this.tabEMail.UseVisualStyleBackColor = true;
			//
			// lblMailAddress
			//
			this.lblMailAddress.AutoSize = true;
			this.lblMailAddress.Location = new System.Drawing.Point(8, 15);
			this.lblMailAddress.Name = "lblMailAddress";
			this.lblMailAddress.Size = new System.Drawing.Size(97, 12);
			this.lblMailAddress.TabIndex = 0;
			this.lblMailAddress.Text = "Eメールアドレス:";
			//
			// txtMailAddress
			//
			this.txtMailAddress.Location = new System.Drawing.Point(130, 12);
			this.txtMailAddress.Name = "txtMailAddress";
			this.txtMailAddress.Size = new System.Drawing.Size(240, 19);
			this.txtMailAddress.TabIndex = 1;
			//
			// chbDevideEMail
			//
			this.chbDevideEMail.AutoSize = true;
			this.chbDevideEMail.Location = new System.Drawing.Point(130, 38);
			this.chbDevideEMail.Name = "chbDevideEMail";
			this.chbDevideEMail.Size = new System.Drawing.Size(81, 16);
			this.chbDevideEMail.TabIndex = 2;
			this.chbDevideEMail.Text = "データ分割";
			this.chbDevideEMail.UseVisualStyleBackColor = true;
			//
			// lblLine1
			//
			this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLine1.Location = new System.Drawing.Point(8, 66);
			this.lblLine1.Name = "lblLine1";
			this.lblLine1.Size = new System.Drawing.Size(368, 2);
			this.lblLine1.TabIndex = 3;
			//
			// lblIFaxAddress
			//
			this.lblIFaxAddress.AutoSize = true;
			this.lblIFaxAddress.Location = new System.Drawing.Point(8, 83);
			this.lblIFaxAddress.Name = "lblIFaxAddress";
			this.lblIFaxAddress.Size = new System.Drawing.Size(109, 12);
			this.lblIFaxAddress.TabIndex = 4;
			this.lblIFaxAddress.Text = "Iファクスアドレス:";
			//
			// txtIFaxAddress
			//
			this.txtIFaxAddress.Location = new System.Drawing.Point(130, 80);
			this.txtIFaxAddress.Name = "txtIFaxAddress";
			this.txtIFaxAddress.Size = new System.Drawing.Size(240, 19);
			this.txtIFaxAddress.TabIndex = 5;
			//
			// lblTransStr1
			//
			this.lblTransStr1.AutoSize = true;
			this.lblTransStr1.Location = new System.Drawing.Point(8, 109);
			this.lblTransStr1.Name = "lblTransStr1";
			this.lblTransStr1.Size = new System.Drawing.Size(49, 12);
			this.lblTransStr1.TabIndex = 6;
			this.lblTransStr1.Text = "定型文1:";
			//
			// txtTransStr1
			//
			this.txtTransStr1.Location = new System.Drawing.Point(130, 106);
			this.txtTransStr1.Name = "txtTransStr1";
			this.txtTransStr1.Size = new System.Drawing.Size(240, 19);
			this.txtTransStr1.TabIndex = 7;
			//
			// lblTransStr2
			//
			this.lblTransStr2.AutoSize = true;
			this.lblTransStr2.Location = new System.Drawing.Point(8, 135);
			this.lblTransStr2.Name = "lblTransStr2";
			this.lblTransStr2.Size = new System.Drawing.Size(49, 12);
			this.lblTransStr2.TabIndex = 8;
			this.lblTransStr2.Text = "定型文2:";
			//
			// txtTransStr2
			//
			this.txtTransStr2.Location = new System.Drawing.Point(130, 132);
			this.txtTransStr2.Name = "txtTransStr2";
			this.txtTransStr2.Size = new System.Drawing.Size(150, 19);
			this.txtTransStr2.TabIndex = 9;
			//
			// lblMode
			//
			this.lblMode.AutoSize = true;
			this.lblMode.Location = new System.Drawing.Point(8, 161);
			this.lblMode.Name = "lblMode";
			this.lblMode.Size = new System.Drawing.Size(43, 12);
			this.lblMode.TabIndex = 10;
			this.lblMode.Text = "モード:";
			//
			// cmbMode
			//
			this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMode.Location = new System.Drawing.Point(130, 158);
			this.cmbMode.Name = "cmbMode";
			this.cmbMode.Size = new System.Drawing.Size(100, 20);
			this.cmbMode.TabIndex = 11;
			//
			// chbDirect
			//
			this.chbDirect.AutoSize = true;
			this.chbDirect.Location = new System.Drawing.Point(130, 186);
			this.chbDirect.Name = "chbDirect";
			this.chbDirect.Size = new System.Drawing.Size(105, 16);
			this.chbDirect.TabIndex = 12;
			this.chbDirect.Text = "ダイレクト送信";
			this.chbDirect.UseVisualStyleBackColor = true;
			//
			// chbColor
			//
			this.chbColor.AutoSize = true;
			this.chbColor.Location = new System.Drawing.Point(236, 186);
			this.chbColor.Name = "chbColor";
			this.chbColor.Size = new System.Drawing.Size(57, 16);
			this.chbColor.TabIndex = 13;
			this.chbColor.Text = "カラー";
			this.chbColor.UseVisualStyleBackColor = true;
			//
			// chbDevideIFax
			//
			this.chbDevideIFax.AutoSize = true;
			this.chbDevideIFax.Location = new System.Drawing.Point(130, 208);
			this.chbDevideIFax.Name = "chbDevideIFax";
			this.chbDevideIFax.Size = new System.Drawing.Size(81, 16);
			this.chbDevideIFax.TabIndex = 14;
			this.chbDevideIFax.Text = "データ分割";
			this.chbDevideIFax.UseVisualStyleBackColor = true;
			//
			// tabFax
			//
			this.tabFax.Controls.Add(this.lblFaxNo);
			this.tabFax.Controls.Add(this.txtFaxNo);
			this.tabFax.Controls.Add(this.lblFCode);
			this.tabFax.Controls.Add(this.txtFCode);
			this.tabFax.Controls.Add(this.lblPassword);
			this.tabFax.Controls.Add(this.txtPassword);
			this.tabFax.Controls.Add(this.lblSendSpeed);
			this.tabFax.Controls.Add(this.cmbSendSpeed);
			this.tabFax.Controls.Add(this.lblInternational);
			this.tabFax.Controls.Add(this.cmbInternational);
			this.tabFax.Controls.Add(this.lblEcm);
			this.tabFax.Controls.Add(this.rdbEcmTrue);
			this.tabFax.Controls.Add(this.rdbEcmFalse);
			this.tabFax.Controls.Add(this.lblNetSend);
			this.tabFax.Controls.Add(this.cmbNetSend);
			this.tabFax.Controls.Add(this.lblSendMode);
			this.tabFax.Controls.Add(this.cmbSendMode);
			this.tabFax.Location = new System.Drawing.Point(4, 22);
			this.tabFax.Name = "tabFax";
			this.tabFax.Padding = new System.Windows.Forms.Padding(3);
			this.tabFax.Size = new System.Drawing.Size(386, 310);
			this.tabFax.TabIndex = 2;
			this.tabFax.Text = "ファクス";
			this.tabFax.UseVisualStyleBackColor = true;
			//
			// lblFaxNo
			//
			this.lblFaxNo.AutoSize = true;
			this.lblFaxNo.Location = new System.Drawing.Point(8, 15);
			this.lblFaxNo.Name = "lblFaxNo";
			this.lblFaxNo.Size = new System.Drawing.Size(79, 12);
			this.lblFaxNo.TabIndex = 0;
			this.lblFaxNo.Text = "ファクス番号:";
			//
			// txtFaxNo
			//
			this.txtFaxNo.Location = new System.Drawing.Point(150, 12);
			this.txtFaxNo.Name = "txtFaxNo";
			this.txtFaxNo.Size = new System.Drawing.Size(187, 19);
			this.txtFaxNo.TabIndex = 1;
			//
			// lblFCode
			//
			this.lblFCode.AutoSize = true;
			this.lblFCode.Location = new System.Drawing.Point(8, 41);
			this.lblFCode.Name = "lblFCode";
			this.lblFCode.Size = new System.Drawing.Size(49, 12);
			this.lblFCode.TabIndex = 2;
			this.lblFCode.Text = "Fコード:";
			//
			// txtFCode
			//
			this.txtFCode.Location = new System.Drawing.Point(150, 38);
			this.txtFCode.Name = "txtFCode";
			this.txtFCode.Size = new System.Drawing.Size(187, 19);
			this.txtFCode.TabIndex = 3;
			//
			// lblPassword
			//
			this.lblPassword.AutoSize = true;
			this.lblPassword.Location = new System.Drawing.Point(8, 67);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(67, 12);
			this.lblPassword.TabIndex = 4;
			this.lblPassword.Text = "パスワード:";
			//
			// txtPassword
			//
			this.txtPassword.Location = new System.Drawing.Point(150, 64);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(187, 19);
			this.txtPassword.TabIndex = 5;
			//
			// lblSendSpeed
			//
			this.lblSendSpeed.AutoSize = true;
			this.lblSendSpeed.Location = new System.Drawing.Point(8, 93);
			this.lblSendSpeed.Name = "lblSendSpeed";
			this.lblSendSpeed.Size = new System.Drawing.Size(127, 12);
			this.lblSendSpeed.TabIndex = 6;
			this.lblSendSpeed.Text = "送信スタートスピード:";
			//
			// cmbSendSpeed
			//
			this.cmbSendSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSendSpeed.Location = new System.Drawing.Point(150, 90);
			this.cmbSendSpeed.Name = "cmbSendSpeed";
			this.cmbSendSpeed.Size = new System.Drawing.Size(110, 20);
			this.cmbSendSpeed.TabIndex = 7;
			//
			// lblInternational
			//
			this.lblInternational.AutoSize = true;
			this.lblInternational.Location = new System.Drawing.Point(8, 119);
			this.lblInternational.Name = "lblInternational";
			this.lblInternational.Size = new System.Drawing.Size(55, 12);
			this.lblInternational.TabIndex = 8;
			this.lblInternational.Text = "国際送信:";
			//
			// cmbInternational
			//
			this.cmbInternational.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbInternational.Location = new System.Drawing.Point(150, 116);
			this.cmbInternational.Name = "cmbInternational";
			this.cmbInternational.Size = new System.Drawing.Size(110, 20);
			this.cmbInternational.TabIndex = 9;
			//
			// lblEcm
			//
			this.lblEcm.AutoSize = true;
			this.lblEcm.Location = new System.Drawing.Point(8, 145);
			this.lblEcm.Name = "lblEcm";
			this.lblEcm.Size = new System.Drawing.Size(49, 12);
			this.lblEcm.TabIndex = 10;
			this.lblEcm.Text = "ECM送信:";
			//
			// rdbEcmTrue
			//
			this.rdbEcmTrue.AutoSize = true;
			this.rdbEcmTrue.Location = new System.Drawing.Point(150, 143);
			this.rdbEcmTrue.Name = "rdbEcmTrue";
			this.rdbEcmTrue.Size = new System.Drawing.Size(45, 16);
			this.rdbEcmTrue.TabIndex = 11;
			this.rdbEcmTrue.Text = "する";
			this.rdbEcmTrue.TabStop = true;
			this.rdbEcmTrue.UseVisualStyleBackColor = true;
			//
			// rdbEcmFalse
			//
			this.rdbEcmFalse.AutoSize = true;
			this.rdbEcmFalse.Location = new System.Drawing.Point(210, 143);
			this.rdbEcmFalse.Name = "rdbEcmFalse";
			this.rdbEcmFalse.Size = new System.Drawing.Size(57, 16);
			this.rdbEcmFalse.TabIndex = 12;
			this.rdbEcmFalse.Text = "しない";
			this.rdbEcmFalse.TabStop = true;
			this.rdbEcmFalse.UseVisualStyleBackColor = true;
			//
			// lblNetSend
			//
			this.lblNetSend.AutoSize = true;
			this.lblNetSend.Location = new System.Drawing.Point(8, 171);
			this.lblNetSend.Name = "lblNetSend";
			this.lblNetSend.Size = new System.Drawing.Size(55, 12);
			this.lblNetSend.TabIndex = 13;
			this.lblNetSend.Text = "回線選択:";
			//
			// cmbNetSend
			//
			this.cmbNetSend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNetSend.Location = new System.Drawing.Point(150, 168);
			this.cmbNetSend.Name = "cmbNetSend";
			this.cmbNetSend.Size = new System.Drawing.Size(110, 20);
			this.cmbNetSend.TabIndex = 14;
			//
			// lblSendMode
			//
			this.lblSendMode.AutoSize = true;
			this.lblSendMode.Location = new System.Drawing.Point(8, 197);
			this.lblSendMode.Name = "lblSendMode";
			this.lblSendMode.Size = new System.Drawing.Size(67, 12);
			this.lblSendMode.TabIndex = 15;
			this.lblSendMode.Text = "通信モード:";
			//
			// cmbSendMode
			//
			this.cmbSendMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSendMode.Location = new System.Drawing.Point(150, 194);
			this.cmbSendMode.Name = "cmbSendMode";
			this.cmbSendMode.Size = new System.Drawing.Size(110, 20);
			this.cmbSendMode.TabIndex = 16;
			//
			// tabIPFax
			//
			this.tabIPFax.Controls.Add(this.lblUriFlag);
			this.tabIPFax.Controls.Add(this.cmbUriFlag);
			this.tabIPFax.Controls.Add(this.lblUri);
			this.tabIPFax.Controls.Add(this.txtUri);
			this.tabIPFax.Controls.Add(this.lblUriComMode);
			this.tabIPFax.Controls.Add(this.cmbUriComMode);
			this.tabIPFax.Controls.Add(this.lblIpFaxNo);
			this.tabIPFax.Controls.Add(this.txtIpFaxNo);
			this.tabIPFax.Controls.Add(this.lblIpFCode);
			this.tabIPFax.Controls.Add(this.txtIpFCode);
			this.tabIPFax.Controls.Add(this.lblIpPassword);
			this.tabIPFax.Controls.Add(this.txtIpPassword);
			this.tabIPFax.Controls.Add(this.lblIpSendSpeed);
			this.tabIPFax.Controls.Add(this.cmbIpSendSpeed);
			this.tabIPFax.Controls.Add(this.lblIpInternational);
			this.tabIPFax.Controls.Add(this.cmbIpInternational);
			this.tabIPFax.Controls.Add(this.lblIpEcm);
			this.tabIPFax.Controls.Add(this.rdbIpEcmTrue);
			this.tabIPFax.Controls.Add(this.rdbIpEcmFalse);
			this.tabIPFax.Controls.Add(this.lblIpNetSend);
			this.tabIPFax.Controls.Add(this.cmbIpNetSend);
			this.tabIPFax.Controls.Add(this.lblIpSendMode);
			this.tabIPFax.Controls.Add(this.cmbIpSendMode);
			this.tabIPFax.Location = new System.Drawing.Point(4, 22);
			this.tabIPFax.Name = "tabIPFax";
			this.tabIPFax.Padding = new System.Windows.Forms.Padding(3);
			this.tabIPFax.Size = new System.Drawing.Size(386, 310);
			this.tabIPFax.TabIndex = 3;
			this.tabIPFax.Text = "IPファクス";
			this.tabIPFax.UseVisualStyleBackColor = true;
			//
			// lblUriFlag
			//
			this.lblUriFlag.AutoSize = true;
			this.lblUriFlag.Location = new System.Drawing.Point(8, 15);
			this.lblUriFlag.Name = "lblUriFlag";
			this.lblUriFlag.Size = new System.Drawing.Size(103, 12);
			this.lblUriFlag.TabIndex = 0;
			this.lblUriFlag.Text = "ファクス番号/URI:";
			//
			// cmbUriFlag
			//
			this.cmbUriFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbUriFlag.Location = new System.Drawing.Point(150, 12);
			this.cmbUriFlag.Name = "cmbUriFlag";
			this.cmbUriFlag.Size = new System.Drawing.Size(110, 20);
			this.cmbUriFlag.TabIndex = 1;
			//
			// lblUri
			//
			this.lblUri.AutoSize = true;
			this.lblUri.Location = new System.Drawing.Point(8, 41);
			this.lblUri.Name = "lblUri";
			this.lblUri.Size = new System.Drawing.Size(25, 12);
			this.lblUri.TabIndex = 2;
			this.lblUri.Text = "URI:";
			//
			// txtUri
			//
			this.txtUri.Location = new System.Drawing.Point(150, 38);
			this.txtUri.Name = "txtUri";
			this.txtUri.Size = new System.Drawing.Size(220, 19);
			this.txtUri.TabIndex = 3;
			//
			// lblUriComMode
			//
			this.lblUriComMode.AutoSize = true;
			this.lblUriComMode.Location = new System.Drawing.Point(8, 67);
			this.lblUriComMode.Name = "lblUriComMode";
			this.lblUriComMode.Size = new System.Drawing.Size(85, 12);
			this.lblUriComMode.TabIndex = 4;
			this.lblUriComMode.Text = "URI通信モード:";
			//
			// cmbUriComMode
			//
			this.cmbUriComMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbUriComMode.Location = new System.Drawing.Point(150, 64);
			this.cmbUriComMode.Name = "cmbUriComMode";
			this.cmbUriComMode.Size = new System.Drawing.Size(110, 20);
			this.cmbUriComMode.TabIndex = 5;
			//
			// lblIpFaxNo
			//
			this.lblIpFaxNo.AutoSize = true;
			this.lblIpFaxNo.Location = new System.Drawing.Point(8, 93);
			this.lblIpFaxNo.Name = "lblIpFaxNo";
			this.lblIpFaxNo.Size = new System.Drawing.Size(79, 12);
			this.lblIpFaxNo.TabIndex = 6;
			this.lblIpFaxNo.Text = "ファクス番号:";
			//
			// txtIpFaxNo
			//
			this.txtIpFaxNo.Location = new System.Drawing.Point(150, 90);
			this.txtIpFaxNo.Name = "txtIpFaxNo";
			this.txtIpFaxNo.Size = new System.Drawing.Size(187, 19);
			this.txtIpFaxNo.TabIndex = 7;
			//
			// lblIpFCode
			//
			this.lblIpFCode.AutoSize = true;
			this.lblIpFCode.Location = new System.Drawing.Point(8, 119);
			this.lblIpFCode.Name = "lblIpFCode";
			this.lblIpFCode.Size = new System.Drawing.Size(49, 12);
			this.lblIpFCode.TabIndex = 8;
			this.lblIpFCode.Text = "Fコード:";
			//
			// txtIpFCode
			//
			this.txtIpFCode.Location = new System.Drawing.Point(150, 116);
			this.txtIpFCode.Name = "txtIpFCode";
			this.txtIpFCode.Size = new System.Drawing.Size(187, 19);
			this.txtIpFCode.TabIndex = 9;
			//
			// lblIpPassword
			//
			this.lblIpPassword.AutoSize = true;
			this.lblIpPassword.Location = new System.Drawing.Point(8, 145);
			this.lblIpPassword.Name = "lblIpPassword";
			this.lblIpPassword.Size = new System.Drawing.Size(67, 12);
			this.lblIpPassword.TabIndex = 10;
			this.lblIpPassword.Text = "パスワード:";
			//
			// txtIpPassword
			//
			this.txtIpPassword.Location = new System.Drawing.Point(150, 142);
			this.txtIpPassword.Name = "txtIpPassword";
			this.txtIpPassword.Size = new System.Drawing.Size(187, 19);
			this.txtIpPassword.TabIndex = 11;
			//
			// lblIpSendSpeed
			//
			this.lblIpSendSpeed.AutoSize = true;
			this.lblIpSendSpeed.Location = new System.Drawing.Point(8, 171);
			this.lblIpSendSpeed.Name = "lblIpSendSpeed";
			this.lblIpSendSpeed.Size = new System.Drawing.Size(127, 12);
			this.lblIpSendSpeed.TabIndex = 12;
			this.lblIpSendSpeed.Text = "送信スタートスピード:";
			//
			// cmbIpSendSpeed
			//
			this.cmbIpSendSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbIpSendSpeed.Location = new System.Drawing.Point(150, 168);
			this.cmbIpSendSpeed.Name = "cmbIpSendSpeed";
			this.cmbIpSendSpeed.Size = new System.Drawing.Size(110, 20);
			this.cmbIpSendSpeed.TabIndex = 13;
			//
			// lblIpInternational
			//
			this.lblIpInternational.AutoSize = true;
			this.lblIpInternational.Location = new System.Drawing.Point(8, 197);
			this.lblIpInternational.Name = "lblIpInternational";
			this.lblIpInternational.Size = new System.Drawing.Size(55, 12);
			this.lblIpInternational.TabIndex = 14;
			this.lblIpInternational.Text = "国際送信:";
			//
			// cmbIpInternational
			//
			this.cmbIpInternational.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbIpInternational.Location = new System.Drawing.Point(150, 194);
			this.cmbIpInternational.Name = "cmbIpInternational";
			this.cmbIpInternational.Size = new System.Drawing.Size(110, 20);
			this.cmbIpInternational.TabIndex = 15;
			//
			// lblIpEcm
			//
			this.lblIpEcm.AutoSize = true;
			this.lblIpEcm.Location = new System.Drawing.Point(8, 223);
			this.lblIpEcm.Name = "lblIpEcm";
			this.lblIpEcm.Size = new System.Drawing.Size(49, 12);
			this.lblIpEcm.TabIndex = 16;
			this.lblIpEcm.Text = "ECM送信:";
			//
			// rdbIpEcmTrue
			//
			this.rdbIpEcmTrue.AutoSize = true;
			this.rdbIpEcmTrue.Location = new System.Drawing.Point(150, 221);
			this.rdbIpEcmTrue.Name = "rdbIpEcmTrue";
			this.rdbIpEcmTrue.Size = new System.Drawing.Size(45, 16);
			this.rdbIpEcmTrue.TabIndex = 17;
			this.rdbIpEcmTrue.Text = "する";
			this.rdbIpEcmTrue.TabStop = true;
			this.rdbIpEcmTrue.UseVisualStyleBackColor = true;
			//
			// rdbIpEcmFalse
			//
			this.rdbIpEcmFalse.AutoSize = true;
			this.rdbIpEcmFalse.Location = new System.Drawing.Point(210, 221);
			this.rdbIpEcmFalse.Name = "rdbIpEcmFalse";
			this.rdbIpEcmFalse.Size = new System.Drawing.Size(57, 16);
			this.rdbIpEcmFalse.TabIndex = 18;
			this.rdbIpEcmFalse.Text = "しない";
			this.rdbIpEcmFalse.TabStop = true;
			this.rdbIpEcmFalse.UseVisualStyleBackColor = true;
			//
			// lblIpNetSend
			//
			this.lblIpNetSend.AutoSize = true;
			this.lblIpNetSend.Location = new System.Drawing.Point(8, 249);
			this.lblIpNetSend.Name = "lblIpNetSend";
			this.lblIpNetSend.Size = new System.Drawing.Size(55, 12);
			this.lblIpNetSend.TabIndex = 19;
			this.lblIpNetSend.Text = "回線選択:";
			//
			// cmbIpNetSend
			//
			this.cmbIpNetSend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbIpNetSend.Location = new System.Drawing.Point(150, 246);
			this.cmbIpNetSend.Name = "cmbIpNetSend";
			this.cmbIpNetSend.Size = new System.Drawing.Size(110, 20);
			this.cmbIpNetSend.TabIndex = 20;
			//
			// lblIpSendMode
			//
			this.lblIpSendMode.AutoSize = true;
			this.lblIpSendMode.Location = new System.Drawing.Point(8, 275);
			this.lblIpSendMode.Name = "lblIpSendMode";
			this.lblIpSendMode.Size = new System.Drawing.Size(67, 12);
			this.lblIpSendMode.TabIndex = 21;
			this.lblIpSendMode.Text = "通信モード:";
			//
			// cmbIpSendMode
			//
			this.cmbIpSendMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbIpSendMode.Location = new System.Drawing.Point(150, 272);
			this.cmbIpSendMode.Name = "cmbIpSendMode";
			this.cmbIpSendMode.Size = new System.Drawing.Size(110, 20);
			this.cmbIpSendMode.TabIndex = 22;
			//
			// tabFile
			//
			this.tabFile.Controls.Add(this.lblProtocol);
			this.tabFile.Controls.Add(this.cmbProtocol);
			this.tabFile.Controls.Add(this.lblHostName);
			this.tabFile.Controls.Add(this.txtHostName);
			this.tabFile.Controls.Add(this.lblFilePath);
			this.tabFile.Controls.Add(this.txtFilePath);
			this.tabFile.Controls.Add(this.lblUserName);
			this.tabFile.Controls.Add(this.txtUserName);
			this.tabFile.Controls.Add(this.lblFilePassword);
			this.tabFile.Controls.Add(this.txtFilePassword);
			this.tabFile.Controls.Add(this.chbEachInputSwitch);
			this.tabFile.Location = new System.Drawing.Point(4, 22);
			this.tabFile.Name = "tabFile";
			this.tabFile.Padding = new System.Windows.Forms.Padding(3);
			this.tabFile.Size = new System.Drawing.Size(386, 310);
			this.tabFile.TabIndex = 4;
			this.tabFile.Text = "ファイル";
			this.tabFile.UseVisualStyleBackColor = true;
			//
			// lblProtocol
			//
			this.lblProtocol.AutoSize = true;
			this.lblProtocol.Location = new System.Drawing.Point(8, 15);
			this.lblProtocol.Name = "lblProtocol";
			this.lblProtocol.Size = new System.Drawing.Size(67, 12);
			this.lblProtocol.TabIndex = 0;
			this.lblProtocol.Text = "プロトコル:";
			//
			// cmbProtocol
			//
			this.cmbProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbProtocol.Location = new System.Drawing.Point(130, 12);
			this.cmbProtocol.Name = "cmbProtocol";
			this.cmbProtocol.Size = new System.Drawing.Size(130, 20);
			this.cmbProtocol.TabIndex = 1;
			//
			// lblHostName
			//
			this.lblHostName.AutoSize = true;
			this.lblHostName.Location = new System.Drawing.Point(8, 41);
			this.lblHostName.Name = "lblHostName";
			this.lblHostName.Size = new System.Drawing.Size(55, 12);
			this.lblHostName.TabIndex = 2;
			this.lblHostName.Text = "ホスト名:";
			//
			// txtHostName
			//
			this.txtHostName.Location = new System.Drawing.Point(130, 38);
			this.txtHostName.Name = "txtHostName";
			this.txtHostName.Size = new System.Drawing.Size(240, 19);
			this.txtHostName.TabIndex = 3;
			//
			// lblFilePath
			//
			this.lblFilePath.AutoSize = true;
			this.lblFilePath.Location = new System.Drawing.Point(8, 67);
			this.lblFilePath.Name = "lblFilePath";
			this.lblFilePath.Size = new System.Drawing.Size(31, 12);
			this.lblFilePath.TabIndex = 4;
			this.lblFilePath.Text = "パス:";
			//
			// txtFilePath
			//
			this.txtFilePath.Location = new System.Drawing.Point(130, 64);
			this.txtFilePath.Name = "txtFilePath";
			this.txtFilePath.Size = new System.Drawing.Size(240, 19);
			this.txtFilePath.TabIndex = 5;
			//
			// lblUserName
			//
			this.lblUserName.AutoSize = true;
			this.lblUserName.Location = new System.Drawing.Point(8, 93);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(55, 12);
			this.lblUserName.TabIndex = 6;
			this.lblUserName.Text = "ユーザ名:";
			//
			// txtUserName
			//
			this.txtUserName.Location = new System.Drawing.Point(130, 90);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(240, 19);
			this.txtUserName.TabIndex = 7;
			//
			// lblFilePassword
			//
			this.lblFilePassword.AutoSize = true;
			this.lblFilePassword.Location = new System.Drawing.Point(8, 119);
			this.lblFilePassword.Name = "lblFilePassword";
			this.lblFilePassword.Size = new System.Drawing.Size(67, 12);
			this.lblFilePassword.TabIndex = 8;
			this.lblFilePassword.Text = "パスワード:";
			//
			// txtFilePassword
			//
			this.txtFilePassword.Location = new System.Drawing.Point(130, 116);
			this.txtFilePassword.Name = "txtFilePassword";
			this.txtFilePassword.Size = new System.Drawing.Size(150, 19);
			this.txtFilePassword.TabIndex = 9;
			//
			// chbEachInputSwitch
			//
			this.chbEachInputSwitch.AutoSize = true;
			this.chbEachInputSwitch.Location = new System.Drawing.Point(130, 142);
			this.chbEachInputSwitch.Name = "chbEachInputSwitch";
			this.chbEachInputSwitch.Size = new System.Drawing.Size(189, 16);
			this.chbEachInputSwitch.TabIndex = 10;
			this.chbEachInputSwitch.Text = "パスワードをその都度入力する";
			this.chbEachInputSwitch.UseVisualStyleBackColor = true;
			//
			// btnOK
			//
			this.btnOK.Location = new System.Drawing.Point(410, 31);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			//
			// bntCancel
			//
			this.bntCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bntCancel.Location = new System.Drawing.Point(410, 60);
			this.bntCancel.Name = "bntCancel";
			this.bntCancel.Size = new System.Drawing.Size(92, 22);
			this.bntCancel.TabIndex = 2;
			this.bntCancel.Text = "キャンセル";
			this.bntCancel.UseVisualStyleBackColor = true;
			//
			// SettingDlg
			//
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bntCancel;
			this.ClientSize = new System.Drawing.Size(509, 354);
			this.Controls.Add(this.tabSetting);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.bntCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "標準設定";
			this.Load += new System.EventHandler(this.SettingDlg_Load);
			this.tabSetting.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.tabGeneral.PerformLayout();
			this.tabEMail.ResumeLayout(false);
			this.tabEMail.PerformLayout();
			this.tabFax.ResumeLayout(false);
			this.tabFax.PerformLayout();
			this.tabIPFax.ResumeLayout(false);
			this.tabIPFax.PerformLayout();
			this.tabFile.ResumeLayout(false);
			this.tabFile.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLogTime)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TabControl tabSetting;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.Label lblModel;
		private System.Windows.Forms.ComboBox cmbModel;
		private System.Windows.Forms.Label lblDefaultType;
		private System.Windows.Forms.CheckedListBox clbDefaultType;
		private System.Windows.Forms.Label lblAccessNo;
		private System.Windows.Forms.TextBox txtAccessNo;
		private System.Windows.Forms.Label lblLogTime;
		private System.Windows.Forms.NumericUpDown nudLogTime;
		private System.Windows.Forms.TabPage tabEMail;
		private System.Windows.Forms.Label lblMailAddress;
		private System.Windows.Forms.TextBox txtMailAddress;
		private System.Windows.Forms.CheckBox chbDevideEMail;
		private System.Windows.Forms.Label lblLine1;
		private System.Windows.Forms.Label lblIFaxAddress;
		private System.Windows.Forms.TextBox txtIFaxAddress;
		private System.Windows.Forms.Label lblTransStr1;
		private System.Windows.Forms.TextBox txtTransStr1;
		private System.Windows.Forms.Label lblTransStr2;
		private System.Windows.Forms.TextBox txtTransStr2;
		private System.Windows.Forms.Label lblMode;
		private System.Windows.Forms.ComboBox cmbMode;
		private System.Windows.Forms.CheckBox chbDirect;
		private System.Windows.Forms.CheckBox chbColor;
		private System.Windows.Forms.CheckBox chbDevideIFax;
		private System.Windows.Forms.TabPage tabFax;
		private System.Windows.Forms.Label lblFaxNo;
		private System.Windows.Forms.TextBox txtFaxNo;
		private System.Windows.Forms.Label lblFCode;
		private System.Windows.Forms.TextBox txtFCode;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label lblSendSpeed;
		private System.Windows.Forms.ComboBox cmbSendSpeed;
		private System.Windows.Forms.Label lblInternational;
		private System.Windows.Forms.ComboBox cmbInternational;
		private System.Windows.Forms.Label lblEcm;
		private System.Windows.Forms.RadioButton rdbEcmTrue;
		private System.Windows.Forms.RadioButton rdbEcmFalse;
		private System.Windows.Forms.Label lblNetSend;
		private System.Windows.Forms.ComboBox cmbNetSend;
		private System.Windows.Forms.Label lblSendMode;
		private System.Windows.Forms.ComboBox cmbSendMode;
		private System.Windows.Forms.TabPage tabIPFax;
		private System.Windows.Forms.Label lblUriFlag;
		private System.Windows.Forms.ComboBox cmbUriFlag;
		private System.Windows.Forms.Label lblUri;
		private System.Windows.Forms.TextBox txtUri;
		private System.Windows.Forms.Label lblUriComMode;
		private System.Windows.Forms.ComboBox cmbUriComMode;
		private System.Windows.Forms.Label lblIpFaxNo;
		private System.Windows.Forms.TextBox txtIpFaxNo;
		private System.Windows.Forms.Label lblIpFCode;
		private System.Windows.Forms.TextBox txtIpFCode;
		private System.Windows.Forms.Label lblIpPassword;
		private System.Windows.Forms.TextBox txtIpPassword;
		private System.Windows.Forms.Label lblIpSendSpeed;
		private System.Windows.Forms.ComboBox cmbIpSendSpeed;
		private System.Windows.Forms.Label lblIpInternational;
		private System.Windows.Forms.ComboBox cmbIpInternational;
		private System.Windows.Forms.Label lblIpEcm;
		private System.Windows.Forms.RadioButton rdbIpEcmTrue;
		private System.Windows.Forms.RadioButton rdbIpEcmFalse;
		private System.Windows.Forms.Label lblIpNetSend;
		private System.Windows.Forms.ComboBox cmbIpNetSend;
		private System.Windows.Forms.Label lblIpSendMode;
		private System.Windows.Forms.ComboBox cmbIpSendMode;
		private System.Windows.Forms.TabPage tabFile;
		private System.Windows.Forms.Label lblProtocol;
		private System.Windows.Forms.ComboBox cmbProtocol;
		private System.Windows.Forms.Label lblHostName;
		private System.Windows.Forms.TextBox txtHostName;
		private System.Windows.Forms.Label lblFilePath;
		private System.Windows.Forms.TextBox txtFilePath;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.Label lblFilePassword;
		private System.Windows.Forms.TextBox txtFilePassword;
		private System.Windows.Forms.CheckBox chbEachInputSwitch;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button bntCancel;
	}
}
