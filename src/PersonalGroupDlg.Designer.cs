namespace BelnoTo
{
    partial class PersonalGroupDlg
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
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
            this.lblName = new System.Windows.Forms.Label();
            this.lblFurigana = new System.Windows.Forms.Label();
            this.bntCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtDomainName = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.lsvMember = new System.Windows.Forms.ListView();
            this.colSeqNo = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colAddress = new System.Windows.Forms.ColumnHeader();
            this.colKind = new System.Windows.Forms.ColumnHeader();
            this.cmbUserNo = new System.Windows.Forms.ComboBox();
            this.lblAddressListNo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 39);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(139, 12);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "個人宛先名（全角入力可）:";
            // 
            // lblFurigana
            // 
            this.lblFurigana.AutoSize = true;
            this.lblFurigana.Location = new System.Drawing.Point(12, 66);
            this.lblFurigana.Name = "lblFurigana";
            this.lblFurigana.Size = new System.Drawing.Size(114, 12);
            this.lblFurigana.TabIndex = 2;
            this.lblFurigana.Text = "ドメイン名（半角入力）:";
            // 
            // bntCancel
            // 
            this.bntCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bntCancel.Location = new System.Drawing.Point(410, 38);
            this.bntCancel.Name = "bntCancel";
            this.bntCancel.Size = new System.Drawing.Size(92, 22);
            this.bntCancel.TabIndex = 8;
            this.bntCancel.Text = "キャンセル";
            this.bntCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(410, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 22);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(190, 35);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 19);
            this.txtName.TabIndex = 2;
            this.txtName.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // txtDomainName
            // 
            this.txtDomainName.Location = new System.Drawing.Point(190, 61);
            this.txtDomainName.Name = "txtDomainName";
            this.txtDomainName.Size = new System.Drawing.Size(200, 19);
            this.txtDomainName.TabIndex = 3;
            this.txtDomainName.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(14, 87);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(71, 24);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "ﾒﾝﾊﾞｰ追加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(91, 87);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(71, 24);
            this.btnDel.TabIndex = 5;
            this.btnDel.Text = "削除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // lsvMember
            // 
            this.lsvMember.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSeqNo,
            this.colName,
            this.colAddress,
            this.colKind});
            this.lsvMember.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lsvMember.FullRowSelect = true;
            this.lsvMember.GridLines = true;
            this.lsvMember.Location = new System.Drawing.Point(14, 117);
            this.lsvMember.Name = "lsvMember";
            this.lsvMember.Size = new System.Drawing.Size(483, 196);
            this.lsvMember.TabIndex = 6;
            this.lsvMember.UseCompatibleStateImageBehavior = false;
            this.lsvMember.View = System.Windows.Forms.View.Details;
            this.lsvMember.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lsvMember_ColumnClick_1);
            this.lsvMember.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lsvMember_ColumnWidthChanging_1);
            // 
            // colSeqNo
            // 
            this.colSeqNo.Text = "SeqNo";
            this.colSeqNo.Width = 0;
            // 
            // colName
            // 
            this.colName.Text = "宛先名";
            this.colName.Width = 130;
            // 
            // colAddress
            // 
            this.colAddress.Text = "宛先";
            this.colAddress.Width = 220;
            // 
            // colKind
            // 
            this.colKind.Text = "種類";
            this.colKind.Width = 117;
            // 
            // cmbUserNo
            // 
            this.cmbUserNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserNo.FormattingEnabled = true;
            this.cmbUserNo.Location = new System.Drawing.Point(190, 9);
            this.cmbUserNo.Name = "cmbUserNo";
            this.cmbUserNo.Size = new System.Drawing.Size(113, 20);
            this.cmbUserNo.TabIndex = 1;
            this.cmbUserNo.SelectedIndexChanged += new System.EventHandler(this.cmbUserNo_SelectedIndexChanged);
            // 
            // lblAddressListNo
            // 
            this.lblAddressListNo.AutoSize = true;
            this.lblAddressListNo.Location = new System.Drawing.Point(12, 14);
            this.lblAddressListNo.Name = "lblAddressListNo";
            this.lblAddressListNo.Size = new System.Drawing.Size(71, 12);
            this.lblAddressListNo.TabIndex = 16;
            this.lblAddressListNo.Text = "ユーザー番号:";
            // 
            // PersonalGroupDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bntCancel;
            this.ClientSize = new System.Drawing.Size(509, 326);
            this.Controls.Add(this.cmbUserNo);
            this.Controls.Add(this.lblAddressListNo);
            this.Controls.Add(this.lsvMember);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtDomainName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.bntCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblFurigana);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PersonalGroupDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "個人";
            this.Load += new System.EventHandler(this.PersonalGroupDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblFurigana;
        private System.Windows.Forms.Button bntCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtDomainName;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.ListView lsvMember;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colAddress;
        private System.Windows.Forms.ColumnHeader colKind;
        private System.Windows.Forms.ColumnHeader colSeqNo;
        private System.Windows.Forms.ComboBox cmbUserNo;
        private System.Windows.Forms.Label lblAddressListNo;
    }
}
