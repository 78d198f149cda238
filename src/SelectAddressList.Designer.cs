namespace BelnoTo
{
    partial class SelectAddressList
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

        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.cmbAddressList = new System.Windows.Forms.ComboBox();
            this.lblModel = new System.Windows.Forms.Label();
            this.lblTitle1 = new System.Windows.Forms.Label();
            this.bntCancel = new System.Windows.Forms.Button();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(295, 282);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 22);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "完了";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cmbAddressList
            // 
            this.cmbAddressList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddressList.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbAddressList.FormattingEnabled = true;
            this.cmbAddressList.Location = new System.Drawing.Point(112, 42);
            this.cmbAddressList.Name = "cmbAddressList";
            this.cmbAddressList.Size = new System.Drawing.Size(77, 20);
            this.cmbAddressList.TabIndex = 8;
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = true;
            this.lblModel.Location = new System.Drawing.Point(30, 46);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(67, 12);
            this.lblModel.TabIndex = 7;
            this.lblModel.Text = "宛先表番号:";
            // 
            // lblTitle1
            // 
            this.lblTitle1.AutoSize = true;
            this.lblTitle1.Location = new System.Drawing.Point(20, 20);
            this.lblTitle1.Name = "lblTitle1";
            this.lblTitle1.Size = new System.Drawing.Size(326, 12);
            this.lblTitle1.TabIndex = 6;
            this.lblTitle1.Text = "追加インポートするデータを保持する宛先表番号を選択してください。";
            // 
            // bntCancel
            // 
            this.bntCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bntCancel.Location = new System.Drawing.Point(395, 282);
            this.bntCancel.Name = "bntCancel";
            this.bntCancel.Size = new System.Drawing.Size(85, 22);
            this.bntCancel.TabIndex = 10;
            this.bntCancel.Text = "キャンセル";
            this.bntCancel.UseVisualStyleBackColor = true;
            this.bntCancel.Click += new System.EventHandler(this.bntCancel_Click);
            // 
            // lblLine1
            // 
            this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine1.Location = new System.Drawing.Point(12, 271);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(467, 2);
            this.lblLine1.TabIndex = 27;
            // 
            // SelectAddressList
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bntCancel;
            this.ClientSize = new System.Drawing.Size(492, 316);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.bntCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbAddressList);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.lblTitle1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectAddressList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "インポートウィザード";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectAddressList_FormClosing);
            this.Load += new System.EventHandler(this.SelectAddressList_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ComboBox cmbAddressList;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.Label lblTitle1;
        private System.Windows.Forms.Button bntCancel;
        private System.Windows.Forms.Label lblLine1;
    }
}
