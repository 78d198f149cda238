namespace BelnoTo
{
    partial class SelectCsvDataDlg
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region クラス内で使用する定数
        // 項目名(TITLE_*)は、CSVFileのエクスポートでもCSVファイルの項目名として使用する
        internal static readonly string TITLE_ADDRESS_NAME = "宛先名(必須)";
        internal static readonly string TITLE_FURIGANA = "ﾌﾘｶﾞﾅ";
        internal static readonly string TITLE_ONE_TOUCH_NAME = "ワンタッチ名称";
        internal static readonly string TITLE_EMAILE = "Eメール(必須)";
        internal static readonly string TITLE_ACCESS_NO = "アクセス番号";
        internal static readonly string TITLE_IFAX_ADDRESS = "Iﾌｧｸｽｱﾄﾞﾚｽ(必須)";
        internal static readonly string TITLE_TRANSSVCSTR1 = "定型文1";
        internal static readonly string TITLE_TRANSSVCSTR2 = "定型文2";
        internal static readonly string TITLE_FAX_NO = "ﾌｧｸｽ番号(必須)";
        internal static readonly string TITLE_FCODE = "Fコード";
        internal static readonly string TITLE_PASSWORD = "パスワード";
        internal static readonly string TITLE_HOST_NAME = "ホスト名(必須)";
        internal static readonly string TITLE_PATH_NAME = "パス名";
        internal static readonly string TITLE_PATH_NAME_NEED = "パス名(必須)";
        internal static readonly string TITLE_USER_NAME = "ユーザ名";
        internal static readonly string TITLE_USER_NAME_NEED = "ユーザ名(必須)";
        internal static readonly string TITLE_URI = "URI(必須)";

        private static readonly string ADDRESS_TYPE_MAILE = "Eメール";
        private static readonly string ADDRESS_TYPE_IFAX = "Iファクス";
        private static readonly string ADDRESS_TYPE_FAX = "ファクス";
        private static readonly string ADDRESS_TYPE_FILE_SMB = "ファイル:Windows(SMB)";
        private static readonly string ADDRESS_TYPE_FILE_FTP = "ファイル:FTP";
        private static readonly string ADDRESS_TYPE_FILE_WEBDAV = "ファイル:WebDAV";
        private static readonly string ADDRESS_TYPE_IPFAX_INTRANET_DIALDATA = "IPファクス:イントラネット(ファクス番号)";
        private static readonly string ADDRESS_TYPE_IPFAX_INTRANET_URI = "IPファクス:イントラネット(URI)";
        private static readonly string ADDRESS_TYPE_IPFAX_NGN = "IPファクス:NGN";
        private static readonly string ADDRESS_TYPE_IPFAX_NGNMYNUMBER = "IPファクス:NGNマイナンバー";
        private static readonly string ADDRESS_TYPE_IPFAX_VOIPGATEWAY = "IPファクス:VoIPゲートウェイ";
        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を設定し、
        /// 破棄しない場合は false を設定します。</param>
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
            this.lblTitle1 = new System.Windows.Forms.Label();
            this.lblCsv = new System.Windows.Forms.Label();
            this.lsvCsvData = new System.Windows.Forms.ListView();
            this.coCsvData = new System.Windows.Forms.ColumnHeader();
            this.lblAddressKind = new System.Windows.Forms.Label();
            this.cmbAddressKind = new System.Windows.Forms.ComboBox();
            this.lsvAddress = new System.Windows.Forms.ListView();
            this.colTitle = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.colNo = new System.Windows.Forms.ColumnHeader();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.bntCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.chkFirstNoRead = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblTitle1
            // 
            this.lblTitle1.AutoSize = true;
            this.lblTitle1.Location = new System.Drawing.Point(12, 20);
            this.lblTitle1.Name = "lblTitle1";
            this.lblTitle1.Size = new System.Drawing.Size(444, 12);
            this.lblTitle1.TabIndex = 1;
            this.lblTitle1.Text = "宛先の種類を選択し、ドラッグ＆ドロップで元の項目と宛先の項目との対応づけをしてください。";
            // 
            // lblCsv
            // 
            this.lblCsv.AutoSize = true;
            this.lblCsv.Location = new System.Drawing.Point(12, 43);
            this.lblCsv.Name = "lblCsv";
            this.lblCsv.Size = new System.Drawing.Size(56, 12);
            this.lblCsv.TabIndex = 2;
            this.lblCsv.Text = "CSVデータ";
            // 
            // lsvCsvData
            // 
            this.lsvCsvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.coCsvData});
            this.lsvCsvData.FullRowSelect = true;
            this.lsvCsvData.GridLines = true;
            this.lsvCsvData.Location = new System.Drawing.Point(12, 58);
            this.lsvCsvData.MultiSelect = false;
            this.lsvCsvData.Name = "lsvCsvData";
            this.lsvCsvData.Size = new System.Drawing.Size(224, 193);
            this.lsvCsvData.TabIndex = 3;
            this.lsvCsvData.UseCompatibleStateImageBehavior = false;
            this.lsvCsvData.View = System.Windows.Forms.View.Details;
            this.lsvCsvData.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lsvCsvData_MouseUp);
            this.lsvCsvData.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lsvCsvData_MouseMove);
            this.lsvCsvData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lsvCsvData_MouseDown);
            this.lsvCsvData.MouseLeave += new System.EventHandler(this.lsvCsvData_MouseLeave);
            // 
            // coCsvData
            // 
            this.coCsvData.Text = "CSVデータ";
            this.coCsvData.Width = 200;
            // 
            // lblAddressKind
            // 
            this.lblAddressKind.AutoSize = true;
            this.lblAddressKind.Location = new System.Drawing.Point(264, 43);
            this.lblAddressKind.Name = "lblAddressKind";
            this.lblAddressKind.Size = new System.Drawing.Size(65, 12);
            this.lblAddressKind.TabIndex = 4;
            this.lblAddressKind.Text = "宛先の種類:";
            // 
            // cmbAddressKind
            // 
            this.cmbAddressKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddressKind.FormattingEnabled = true;
            this.cmbAddressKind.Location = new System.Drawing.Point(335, 40);
            this.cmbAddressKind.Name = "cmbAddressKind";
            this.cmbAddressKind.Size = new System.Drawing.Size(207, 20);
            this.cmbAddressKind.TabIndex = 5;
            this.cmbAddressKind.SelectedIndexChanged += new System.EventHandler(this.cmbAddressKind_SelectedIndexChanged);
            // 
            // lsvAddress
            // 
            this.lsvAddress.AllowDrop = true;
            this.lsvAddress.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTitle,
            this.colValue,
            this.colNo});
            this.lsvAddress.FullRowSelect = true;
            this.lsvAddress.GridLines = true;
            this.lsvAddress.Location = new System.Drawing.Point(266, 66);
            this.lsvAddress.MultiSelect = false;
            this.lsvAddress.Name = "lsvAddress";
            this.lsvAddress.Size = new System.Drawing.Size(276, 170);
            this.lsvAddress.TabIndex = 6;
            this.lsvAddress.UseCompatibleStateImageBehavior = false;
            this.lsvAddress.View = System.Windows.Forms.View.Details;
            this.lsvAddress.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lsvAddress_MouseUp);
            this.lsvAddress.DragDrop += new System.Windows.Forms.DragEventHandler(this.lsvAddress_DragDrop);
            this.lsvAddress.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lsvAddress_MouseMove);
            this.lsvAddress.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lsvAddress_MouseDown);
            this.lsvAddress.DragEnter += new System.Windows.Forms.DragEventHandler(this.lsvAddress_DragEnter);
            this.lsvAddress.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lsvAddress_ColumnWidthChanging);
            this.lsvAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lsvAddress_KeyDown);
            this.lsvAddress.DragOver += new System.Windows.Forms.DragEventHandler(this.lsvAddress_DragOver);
            // 
            // colTitle
            // 
            this.colTitle.Text = "項目対象";
            this.colTitle.Width = 105;
            // 
            // colValue
            // 
            this.colValue.Text = "値";
            this.colValue.Width = 154;
            // 
            // colNo
            // 
            this.colNo.Text = "行番号";
            this.colNo.Width = 0;
            // 
            // lblLine1
            // 
            this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine1.Location = new System.Drawing.Point(14, 269);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(527, 2);
            this.lblLine1.TabIndex = 26;
            // 
            // bntCancel
            // 
            this.bntCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bntCancel.Location = new System.Drawing.Point(456, 284);
            this.bntCancel.Name = "bntCancel";
            this.bntCancel.Size = new System.Drawing.Size(85, 22);
            this.bntCancel.TabIndex = 28;
            this.bntCancel.Text = "キャンセル";
            this.bntCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(361, 284);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 22);
            this.btnOK.TabIndex = 27;
            this.btnOK.Text = "完了";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnBack
            // 
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btnBack.Location = new System.Drawing.Point(277, 284);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(85, 22);
            this.btnBack.TabIndex = 29;
            this.btnBack.Text = "＜戻る(&B)";
            this.btnBack.UseVisualStyleBackColor = true;
            // 
            // chkFirstNoRead
            // 
            this.chkFirstNoRead.AutoSize = true;
            this.chkFirstNoRead.Location = new System.Drawing.Point(266, 243);
            this.chkFirstNoRead.Name = "chkFirstNoRead";
            this.chkFirstNoRead.Size = new System.Drawing.Size(122, 16);
            this.chkFirstNoRead.TabIndex = 30;
            this.chkFirstNoRead.Text = "先頭行を読込まない";
            this.chkFirstNoRead.UseVisualStyleBackColor = true;
            // 
            // SelectCsvDataDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bntCancel;
            this.ClientSize = new System.Drawing.Size(554, 324);
            this.Controls.Add(this.chkFirstNoRead);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.bntCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.lsvAddress);
            this.Controls.Add(this.cmbAddressKind);
            this.Controls.Add(this.lblAddressKind);
            this.Controls.Add(this.lsvCsvData);
            this.Controls.Add(this.lblCsv);
            this.Controls.Add(this.lblTitle1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectCsvDataDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "インポートウィザード";
            this.Load += new System.EventHandler(this.SelectCsvDataDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblTitle1;
        private System.Windows.Forms.Label lblCsv;
        private System.Windows.Forms.ListView lsvCsvData;
        private System.Windows.Forms.ColumnHeader coCsvData;
        private System.Windows.Forms.Label lblAddressKind;
        private System.Windows.Forms.ComboBox cmbAddressKind;
        private System.Windows.Forms.ListView lsvAddress;
        private System.Windows.Forms.ColumnHeader colTitle;
        private System.Windows.Forms.ColumnHeader colValue;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Button bntCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.ColumnHeader colNo;
        private System.Windows.Forms.CheckBox chkFirstNoRead;
    }
}
