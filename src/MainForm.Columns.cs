/*
 * Rebuilds the columns of the main grid dgvMain and then sets menu, toolbar and context-menu
 * enablement. SetDataGridColums clears the grid and adds columns in a fixed order: a hidden
 * sequence number, the type icon, a number combo that depends on _addrList.AddrType, name and
 * reading columns, a one-touch name column, the columns for the kind chosen in tscKind, and last
 * an access-number column. Most editable columns take MaxInputLength and ReadOnly from a field
 * descriptor of the MachineGroupInfo looked up for _addrList.MachineId; an Enable of 0 locks the
 * column. Widths scale as base * Magnification1 / Magnification2. SetFormItem checks whether the
 * grid has rows and passes that flag, with its status argument, to three enablement setters.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using BelnoTo.Data.IO;

namespace BelnoTo
{
    public partial class MainForm : Form
    {
        #region フォーム表示処理

        /// <summary>
        /// フォーム情報設定
        /// </summary>
        private void SetDataGridColums()
        {
            // The try only rethrows, so exceptions from the lookup, int.Parse or indexing below
            // reach the caller unchanged.
            try { 
                // マシン情報を取得する
                MachineGroupInfo machineInfo = _sInfo.GetMachineGroup(_addrList.MachineId);

                // メインの画面に表示設定する
                int tmpSel = 0;
                // Turns _sInfo.FileProtocol into tmpSel, the index into the per-protocol
                // descriptor arrays (UrlFile, PathFile, UsernameFile, PwdFile) used by the FILE
                // branch. "81" gives 0, "80" gives 1, "82" gives 2 and "83" gives 3. Any other
                // value leaves tmpSel at 0, the same slot as "81".
                switch (_sInfo.FileProtocol)
                {
                    case "80":
                        tmpSel = 1;
                        break;
                    case "81":
                        tmpSel = 0;
                        break;
                    case "82":
                        tmpSel = 2;
                        break;
                    case "83":
                        tmpSel = 3;
                        break;
                }

                // Clearing first lets repeated calls rebuild the grid instead of appending to it.
                // Column order then follows the order of the Add calls below.
                dgvMain.Columns.Clear();

                // 通番カラム (非表示)
                DataGridViewTextBoxColumn column0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                // The column stays in the grid but is hidden and read-only. Its Name is the key
                // used when the grid's Columns collection is indexed by name.
                column0.Name = "SEQ_NO";
                column0.HeaderText = "No";
                column0.ReadOnly = true;
                column0.Visible = false;
                dgvMain.Columns.Add(column0);

                // 種類カラム
                DataGridViewIconColumn column1 = new DataGridViewIconColumn();
                column1.Name = "TYPE";
                column1.HeaderText = "種類";
                column1.ReadOnly = true;
                // The multiplication runs before the integer division so precision is kept. With
                // factors 3 and 2, 90 * 3 / 2 = 270 / 2 = 135, while dividing first would give 90
                // * 1 = 90. Results are truncated toward zero.
                column1.Width = 90 * Magnification1 / Magnification2;
                dgvMain.Columns.Add(column1);

                // Adds at most one number combo column. Its name, header and items depend on the
                // address type. An AddrType matching none of the four cases adds no column here.
                switch (_addrList.AddrType)
                {
                    case CommonUtil.AddressType.Standard:
                        // 宛先表番号
                        DataGridViewComboBoxColumn column2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
                        column2.Name = "ADDRESS_LIST_NO";
                        column2.HeaderText = "宛先表番号";
                        column2.Width = 90;
                        column2.SortMode = DataGridViewColumnSortMode.Automatic;
                        // Always adds ten fixed entries, "宛先表1" to "宛先表10", whatever the machine
                        // allows.
                        for (int i = 0; i < 10; i++)
                        {
                            StringBuilder tmpStr = new StringBuilder();
                            tmpStr.AppendFormat("宛先表{0}", i + 1);
                            column2.Items.Add(tmpStr.ToString());
                        }

                        // This branch tests machineInfo for null. Without machine info the admin
                        // entry is simply not offered here.
                        if (machineInfo != null)
                        {
                            // 管理者宛先表を使用する場合、宛先表番号のコンボボックス項目に「管理者宛先表」を追加
                            foreach (string type in machineInfo.AddressType)
                            {
                                // When the machine's AddressType list contains the code "95", the
                                // admin address-list entry is appended as item 11 and the column
                                // is widened to 130 to fit it. The break stops at the first match,
                                // so a repeated code cannot add the entry twice.
                                if (type.Equals("95"))
                                {
                                    column2.Items.Add(CommonUtil.ADDRESSLISTNO_TEXT_ADMIN);
                                    column2.Width = 130;
                                    break;
                                }
                            }
                        }
                        dgvMain.Columns.Add(column2);
                        break;
                    case CommonUtil.AddressType.OneTouch:
                        // ワンタッチ番号
                        DataGridViewComboBoxColumn column3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
                        // The item count comes from parsing the string MaxAddressCountOneTouch,
                        // which the loop condition re-reads on every pass. A value such as "3"
                        // gives three items. A non-numeric value makes int.Parse throw, which the
                        // catch rethrows.
                        for (int i = 0; i < int.Parse(machineInfo.MaxAddressCountOneTouch); i++)
                        {
                            StringBuilder tmpStr = new StringBuilder();
                            // The 000 format pads to at least three digits: 7 gives "ﾜﾝﾀｯﾁ007" and
                            // 1000 gives "ﾜﾝﾀｯﾁ1000".
                            tmpStr.AppendFormat("ﾜﾝﾀｯﾁ{0:000}", i + 1);
                            column3.Items.Add(tmpStr.ToString());
                        }
                        column3.Name = "ONE_TOUCH_NO";
                        column3.HeaderText = "ﾜﾝﾀｯﾁ番号";
                        column3.Width = 90;
                        column3.SortMode = DataGridViewColumnSortMode.Automatic;
                        dgvMain.Columns.Add(column3);
                        break;
                    case CommonUtil.AddressType.Personal:
                        column1.Width = 150 * Magnification1 / Magnification2;

                        // 宛先表番号
                        DataGridViewComboBoxColumn column4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
                        // The count is parsed from MaxAddressCountPersonal in the same way as the
                        // one-touch case. Items read "ユーザー1", "ユーザー2", and so on.
                        for (int i = 0; i < int.Parse(machineInfo.MaxAddressCountPersonal); i++)
                        {
                            StringBuilder tmpStr = new StringBuilder();
                            tmpStr.AppendFormat("ユーザー{0}", i + 1);
                            column4.Items.Add(tmpStr.ToString());
                        }
                        // Personal and user-group lists reuse the column name ADDRESS_LIST_NO from
                        // the standard case, with different items. Lookups by name therefore find
                        // the same column name for all three types.
                        column4.Name = "ADDRESS_LIST_NO";
                        column4.HeaderText = "宛先表番号";
                        column4.Width = 90;
                        column4.SortMode = DataGridViewColumnSortMode.Automatic;
                        dgvMain.Columns.Add(column4);
                        break;
                    case CommonUtil.AddressType.UserGroup:
                        // Widens the type column to 200 scaled. As with personal lists, this holds
                        // only when the kind is KIND_ALL.
                        column1.Width = 200 * Magnification1 / Magnification2;

                        // 宛先表番号
                        DataGridViewComboBoxColumn column5 = new System.Windows.Forms.DataGridViewComboBoxColumn();
                        // Group entries count up from "グループ1" to the parsed value of
                        // MaxAddressCountUserGroup.
                        for (int i = 0; i < int.Parse(machineInfo.MaxAddressCountUserGroup); i++)
                        {
                            StringBuilder tmpStr = new StringBuilder();
                            tmpStr.AppendFormat("グループ{0}", i + 1);
                            column5.Items.Add(tmpStr.ToString());
                        }
                        column5.Name = "ADDRESS_LIST_NO";
                        column5.HeaderText = "宛先表番号";
                        column5.Width = 90;
                        column5.SortMode = DataGridViewColumnSortMode.Automatic;
                        dgvMain.Columns.Add(column5);
                        break;
                }

                // 宛先名カラム
                DataGridViewTextBoxColumn column = new System.Windows.Forms.DataGridViewTextBoxColumn();
                column.Name = "ADDRESS_NAME";
                column.HeaderText = "宛先名";
                // The limit on name length depends on the address type. Standard and one-touch
                // lists share the Cn limit, and the other two types use their own descriptors.
                column.Width = 150 * Magnification1 / Magnification2;
                switch (_addrList.AddrType)
                {
                    case CommonUtil.AddressType.Standard:
                    case CommonUtil.AddressType.OneTouch:
                        column.MaxInputLength = machineInfo.Cn.MaxLength;
                        break;
                    case CommonUtil.AddressType.Personal:
                        column.MaxInputLength = machineInfo.LoginUserName.MaxLength;
                        break;
                    case CommonUtil.AddressType.UserGroup:
                        column.MaxInputLength = machineInfo.UserGroupName.MaxLength;
                        break;
                }
                // The lock always comes from Cn.Enable, whatever the address type, even where the
                // length limit came from LoginUserName or UserGroupName.
                if (machineInfo.Cn.Enable.Equals(0))
                {
                    column.ReadOnly = true;
                }
                dgvMain.Columns.Add(column);

                DataGridViewTextBoxColumn column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                column12.Name = "ADDRESS_KANA";
                column12.HeaderText = "ﾌﾘｶﾞﾅ";
                // The reading column takes its limit from Cnread for standard and one-touch lists,
                // LoginDomainName for personal lists and PersonalID for user groups.
                column12.Width = 150 * Magnification1 / Magnification2;
                switch (_addrList.AddrType)
                {
                    case CommonUtil.AddressType.Standard:
                    case CommonUtil.AddressType.OneTouch:
                        column12.MaxInputLength = machineInfo.Cnread.MaxLength;
                        break;
                    case CommonUtil.AddressType.Personal:
                        column12.MaxInputLength = machineInfo.LoginDomainName.MaxLength;
                        break;
                    case CommonUtil.AddressType.UserGroup:
                        column12.MaxInputLength = machineInfo.PersonalID.MaxLength;
                        break;
                }
                // As with the name column, the lock here always follows Cnread.Enable, regardless
                // of which descriptor supplied the length.
                if (machineInfo.Cnread.Enable.Equals(0))
                {
                    column12.ReadOnly = true;
                }
                dgvMain.Columns.Add(column12);

                // Only one-touch lists get the short-name column. It is placed right after the
                // reading column, before any kind-specific columns.
                if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                {
                    DataGridViewTextBoxColumn column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                    column13.Name = "ONE_TOUCH_NAME";
                    column13.HeaderText = "ワンタッチ名称";
                    column13.Width = 120 * Magnification1 / Magnification2;
                    // Length and lock both come from Cnshort.
                    column13.MaxInputLength = machineInfo.Cnshort.MaxLength;
                    if (machineInfo.Cnshort.Enable.Equals(0))
                    {
                        column13.ReadOnly = true;
                    }
                    dgvMain.Columns.Add(column13);
                }

                // 種類カラム(全て)
                if (tscKind.SelectedItem.ToString().Equals(KIND_ALL))
                {
                    // アドレスカラム
                    DataGridViewTextBoxColumn column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                    // In the all-kinds view, this single generic address column replaces all
                    // kind-specific ones. It gets no MaxInputLength and no ReadOnly from
                    // machineInfo.
                    column14.Name = "ADDRESS";
                    column14.HeaderText = "アドレス";
                    // The 40 pixels are subtracted after scaling. With factors 3 and 2, 360 * 3 /
                    // 2 - 40 = 540 - 40 = 500.
                    column14.Width = 360 * Magnification1 / Magnification2 - 40;
                    dgvMain.Columns.Add(column14);
                }
                else
                {
                    // Restores the standard type-column width, undoing the wider widths set for
                    // personal and user-group lists.
                    column1.Width = 90 * Magnification1 / Magnification2;

                    // 種類カラム(E-mail)
                    if (tscKind.SelectedItem.ToString().Equals(KIND_EMAIL))
                    {
                        // アドレスカラム
                        DataGridViewTextBoxColumn column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        // The E-mail kind adds just one address column. Its limit and lock come
                        // from Mailaddress.
                        column20.Name = "EMAIL_ADDRESS";
                        column20.HeaderText = "Eメールアドレス";
                        column20.Width = 360 * Magnification1 / Magnification2;
                        column20.MaxInputLength = machineInfo.Mailaddress.MaxLength;
                        if (machineInfo.Mailaddress.Enable.Equals(0))
                        {
                            column20.ReadOnly = true;
                        }
                        dgvMain.Columns.Add(column20);
                    }

                    // 種類カラム(IFAX)
                    if (tscKind.SelectedItem.ToString().Equals(KIND_IFAX))
                    {
                        // IFAX 送信アドレスカラム
                        DataGridViewTextBoxColumn column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        // The IFAX kind adds three columns in this order: address, form text 1 and
                        // form text 2. Each takes its limit and lock from its own descriptor
                        // (MailaddressIfax, Transsvcstr1, Transsvcstr2).
                        column20.Name = "IFAX_ADDRESS";
                        column20.HeaderText = "Iファクスアドレス";
                        column20.Width = 200 * Magnification1 / Magnification2;
                        column20.MaxInputLength = machineInfo.MailaddressIfax.MaxLength;
                        if (machineInfo.MailaddressIfax.Enable.Equals(0))
                        {
                            column20.ReadOnly = true;
                        }
                        dgvMain.Columns.Add(column20);

                        // 定型文 1 カラム
                        DataGridViewTextBoxColumn column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        column21.Name = "TRANS_STR1";
                        column21.HeaderText = "定型文1";
                        column21.Width = 180 * Magnification1 / Magnification2;
                        column21.MaxInputLength = machineInfo.Transsvcstr1.MaxLength;
                        if (machineInfo.Transsvcstr1.Enable.Equals(0))
                        {
                            column21.ReadOnly = true;
                        }
                        dgvMain.Columns.Add(column21);

                        // 定型文 2 カラム
                        DataGridViewTextBoxColumn column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        column22.Name = "TRANS_STR2";
                        column22.HeaderText = "定型文2";
                        column22.Width = 180 * Magnification1 / Magnification2;
                        column22.MaxInputLength = machineInfo.Transsvcstr2.MaxLength;
                        if (machineInfo.Transsvcstr2.Enable.Equals(0))
                        {
                            column22.ReadOnly = true;
                        }
                        dgvMain.Columns.Add(column22);
                    }

                    // 種類カラム(FAX)
                    if (tscKind.SelectedItem.ToString().Equals(KIND_FAX))
                    {
                        // アドレスカラム
                        DataGridViewTextBoxColumn column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        // The FAX kind adds five columns in this order: fax number, F code,
                        // password, speed and international mode. Each is locked by its own Enable
                        // flag.
                        column20.Name = "FAX_NO";
                        column20.HeaderText = "ファクス番号";
                        column20.Width = 200 * Magnification1 / Magnification2;
                        column20.MaxInputLength = machineInfo.Dialdata.MaxLength;
                        if (machineInfo.Dialdata.Enable.Equals(0))
                        {
                            column20.ReadOnly = true;
                        }
                        dgvMain.Columns.Add(column20);

                        // Fコードカラム
                        DataGridViewTextBoxColumn column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        column21.Name = "F_CODE";
                        column21.HeaderText = "Fコード";
                        column21.Width = 120 * Magnification1 / Magnification2;
                        // The F code limit comes from the Sub descriptor.
                        column21.MaxInputLength = machineInfo.Sub.MaxLength;
                        if (machineInfo.Sub.Enable.Equals(0))
                        {
                            column21.ReadOnly = true;
                        }
                        dgvMain.Columns.Add(column21);
                        // パスワードカラム
                        DataGridViewTextBoxColumn column25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        column25.Name = "PASS_WORD";
                        column25.HeaderText = "パスワード";
                        column25.Width = 120 * Magnification1 / Magnification2;
                        column25.MaxInputLength = machineInfo.Pwd.MaxLength;
                        if (machineInfo.Pwd.Enable.Equals(0))
                        {
                            column25.ReadOnly = true;
                        }
                        dgvMain.Columns.Add(column25);
                        // スピード
                        DataGridViewComboBoxColumn column23 = new System.Windows.Forms.DataGridViewComboBoxColumn();
                        // The four speeds are fixed text items, not read from machineInfo. Only
                        // the lock depends on Txstartspeed.Enable.
                        column23.Items.Add("4800bps");
                        column23.Items.Add("9600bps");
                        column23.Items.Add("14400bps");
                        column23.Items.Add("33600bps");
                        column23.Name = "SPEED";
                        column23.HeaderText = "スピード";
                        column23.Width = 100 * Magnification1 / Magnification2;
                        column23.SortMode = DataGridViewColumnSortMode.Automatic;
                        if (machineInfo.Txstartspeed.Enable.Equals(0))
                        {
                            column23.ReadOnly = true;
                        }
                        dgvMain.Columns.Add(column23);

                        // 国際送信モード
                        DataGridViewComboBoxColumn column24 = new System.Windows.Forms.DataGridViewComboBoxColumn();
                        // The four mode texts are fixed. Only the lock depends on Commode.Enable.
                        column24.Items.Add("国内送信");
                        column24.Items.Add("国際送信1");
                        column24.Items.Add("国際送信2");
                        column24.Items.Add("国際送信3");
                        column24.Name = "COM_MODE";
                        column24.HeaderText = "国際送信";
                        column24.Width = 100 * Magnification1 / Magnification2;
                        column24.SortMode = DataGridViewColumnSortMode.Automatic;
                        if (machineInfo.Commode.Enable.Equals(0))
                        {
                            column24.ReadOnly = true;
                        }
                        dgvMain.Columns.Add(column24);
                    }

                    // 種類カラム(IP-Fax)
                    if (tscKind.SelectedItem.ToString().Equals(KIND_IPFAX))
                    {
                        // URI拡張の場合、アドレスカラム
                        bool uriExt = CommonUtil.IsTrueSIVal(_sInfo.UriFlag_ip);
                        // The column name is FAX_NO_URI either way. _sInfo.UriFlag_ip, tested
                        // through CommonUtil.IsTrueSIVal, picks which descriptor supplies its
                        // limit and lock: Uri_ip when true, Dialdata_ip otherwise.
                        DataGridViewTextBoxColumn column26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        column26.Name = "FAX_NO_URI";
                        column26.HeaderText = "ファクス番号・URI";
                        column26.Width = 200 * Magnification1 / Magnification2;
                        if (uriExt)
                        {
                            column26.MaxInputLength = machineInfo.Uri_ip.MaxLength;
                            if (machineInfo.Uri_ip.Enable.Equals(0))
                            {
                                column26.ReadOnly = true;
                            }
                        }
                        else
                        {
                            column26.MaxInputLength = machineInfo.Dialdata_ip.MaxLength;
                            if (machineInfo.Dialdata_ip.Enable.Equals(0))
                            {
                                column26.ReadOnly = true;
                            }
                        }

                        dgvMain.Columns.Add(column26);

                        // URI通信モード
                        DataGridViewComboBoxColumn column31 = new System.Windows.Forms.DataGridViewComboBoxColumn();
                        // The four communication-mode texts are fixed. The lock comes from
                        // UriComMode_ip.Enable.
                        column31.Items.Add("イントラネット");
                        column31.Items.Add("NGN");
                        column31.Items.Add("NGNマイナンバー");
                        column31.Items.Add("VoIPゲートウェイ");
                        column31.Name = "URI_COM_MODE";
                        column31.HeaderText = "URI通信モード";
                        column31.Width = 140 * Magnification1 / Magnification2;
                        column31.SortMode = DataGridViewColumnSortMode.Automatic;
                        if (machineInfo.UriComMode_ip.Enable.Equals(0))
                        {
                            column31.ReadOnly = true;
                        }
                        dgvMain.Columns.Add(column31);

                        // ファクス番号/URI
                        DataGridViewComboBoxColumn column32 = new System.Windows.Forms.DataGridViewComboBoxColumn();
                        // This two-item combo toggles between fax number and URI. It is locked by
                        // the per-field UriFlag_ip descriptor, not by the _sInfo flag used above.
                        column32.Items.Add("ファクス番号");
                        column32.Items.Add("URI");
                        column32.Name = "URI_FLAG";
                        column32.HeaderText = "ファクス番号/URI";
                        column32.Width = 140 * Magnification1 / Magnification2;
                        column32.SortMode = DataGridViewColumnSortMode.Automatic;
                        if (machineInfo.UriFlag_ip.Enable.Equals(0))
                        {
                            column32.ReadOnly = true;
                        }
                        dgvMain.Columns.Add(column32);

                        // Fコードカラム
                        DataGridViewTextBoxColumn column29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        // The names F_CODE and PASS_WORD repeat those of the FAX branch, so
                        // name-based access reaches the same column names for both kinds. Limits
                        // and locks come from the _ip descriptors.
                        column29.Name = "F_CODE";
                        column29.HeaderText = "Fコード";
                        column29.Width = 120 * Magnification1 / Magnification2;
                        column29.MaxInputLength = machineInfo.Sub_ip.MaxLength;
                        if (machineInfo.Sub_ip.Enable.Equals(0))
                        {
                            column29.ReadOnly = true;
                        }
                        dgvMain.Columns.Add(column29);

                        // パスワードカラム
                        DataGridViewTextBoxColumn column30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        column30.Name = "PASS_WORD";
                        column30.HeaderText = "パスワード";
                        column30.Width = 120 * Magnification1 / Magnification2;
                        column30.MaxInputLength = machineInfo.Pwd_ip.MaxLength;
                        if (machineInfo.Pwd_ip.Enable.Equals(0))
                        {
                            column30.ReadOnly = true;
                        }
                        dgvMain.Columns.Add(column30);

                        // スピード
                        DataGridViewComboBoxColumn column27 = new System.Windows.Forms.DataGridViewComboBoxColumn();
                        // Same fixed speed list as the FAX kind, locked by Txstartspeed_ip.Enable.
                        column27.Items.Add("4800bps");
                        column27.Items.Add("9600bps");
                        column27.Items.Add("14400bps");
                        column27.Items.Add("33600bps");
                        column27.Name = "SPEED";
                        column27.HeaderText = "スピード";
                        column27.Width = 100 * Magnification1 / Magnification2;
                        column27.SortMode = DataGridViewColumnSortMode.Automatic;
                        if (machineInfo.Txstartspeed_ip.Enable.Equals(0))
                        {
                            column27.ReadOnly = true;
                        }
                        dgvMain.Columns.Add(column27);

                        // 国際送信モード
                        DataGridViewComboBoxColumn column28 = new System.Windows.Forms.DataGridViewComboBoxColumn();
                        // Same fixed mode list as the FAX kind, locked by Commode_ip.Enable.
                        column28.Items.Add("国内送信");
                        column28.Items.Add("国際送信1");
                        column28.Items.Add("国際送信2");
                        column28.Items.Add("国際送信3");
                        column28.Name = "COM_MODE";
                        column28.HeaderText = "国際送信";
                        column28.Width = 100 * Magnification1 / Magnification2;
                        column28.SortMode = DataGridViewColumnSortMode.Automatic;
                        if (machineInfo.Commode_ip.Enable.Equals(0))
                        {
                            column28.ReadOnly = true;
                        }
                        dgvMain.Columns.Add(column28);
                    }

                    // 種類カラム(FILE)
                    if (tscKind.SelectedItem.ToString().Equals(KIND_FILE))
                    {
                        // アドレスカラム
                        DataGridViewTextBoxColumn column26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        // The FILE columns for host, path, user name and password get no
                        // MaxInputLength. Only their locks are set, each from the descriptor array
                        // entry at tmpSel. When FileProtocol is "83", each of those arrays must
                        // hold at least four entries or the indexing throws.
                        column26.Name = "HOST_NAME";
                        column26.HeaderText = "ホスト名";
                        column26.Width = 200 * Magnification1 / Magnification2;
                        if (machineInfo.UrlFile[tmpSel].Enable.Equals(0))
                        {
                            column26.ReadOnly = true;
                        }
                        dgvMain.Columns.Add(column26);

                        // パスカラム
                        DataGridViewTextBoxColumn column27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        column27.Name = "PATH";
                        column27.HeaderText = "パス";
                        column27.Width = 150 * Magnification1 / Magnification2;
                        if (machineInfo.PathFile[tmpSel].Enable.Equals(0))
                        {
                            column27.ReadOnly = true;
                        }
                        dgvMain.Columns.Add(column27);

                        // プロトコル
                        DataGridViewComboBoxColumn column28 = new System.Windows.Forms.DataGridViewComboBoxColumn();
                        // Each flag records whether a protocol code appears anywhere in the
                        // machine's AddressType list. A code listed twice still sets its flag
                        // once.
                        bool bFTP = false;
                        bool bFTPS = false;
                        bool bIPX = false;
                        bool bWEBDAV = false;
                        foreach (string type in machineInfo.AddressType)
                        {
                            if (type.Equals("80"))
                            {
                                bFTPS = true;
                            }
                            else if (type.Equals("81"))
                            {
                                bFTP = true;
                            }
                            else if (type.Equals("82"))
                            {
                                bIPX = true;
                            }
                            else if (type.Equals("83"))
                            {
                                bWEBDAV = true;
                            }
                        }

                        // Items are added in a fixed order: KIND_FTP, KIND_SMB, KIND_IPX, then
                        // KIND_WEBDAV. The order does not depend on how codes appear in
                        // AddressType. If no code matches, the combo has no items.
                        if (bFTP)
                        {
                            column28.Items.Add(KIND_FTP);

                        }
                        if (bFTPS)
                        {
                            column28.Items.Add(KIND_SMB);
                        }
                        if (bIPX)
                        {
                            column28.Items.Add(KIND_IPX);
                        }
                        if (bWEBDAV)
                        {
                            column28.Items.Add(KIND_WEBDAV);
                        }
                        column28.Name = "PROTOCOL";
                        column28.HeaderText = "プロトコル";
                        column28.Width = 120 * Magnification1 / Magnification2;
                        column28.SortMode = DataGridViewColumnSortMode.Automatic;
                        // Unlike the other FILE columns, the protocol combo gets no lock from
                        // machineInfo.
                        dgvMain.Columns.Add(column28);

                        // ユーザ名
                        DataGridViewTextBoxColumn column29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        column29.Name = "USER_NAME";
                        column29.HeaderText = "ユーザ名";
                        column29.Width = 150 * Magnification1 / Magnification2;
                        if (machineInfo.UsernameFile[tmpSel].Enable.Equals(0))
                        {
                            column29.ReadOnly = true;
                        }
                        dgvMain.Columns.Add(column29);

                        // パスワード
                        DataGridViewTextBoxColumn column30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        column30.Name = "USER_PASS";
                        column30.HeaderText = "パスワード";
                        column30.Width = 150 * Magnification1 / Magnification2;
                        if (machineInfo.PwdFile[tmpSel].Enable.Equals(0))
                        {
                            column30.ReadOnly = true;
                        }
                        dgvMain.Columns.Add(column30);
                    }

                    // 種類カラム(GROUP)
                    if (tscKind.SelectedItem.ToString().Equals(KIND_GROUP))
                    {
                        // メンバーカラム
                        DataGridViewTextBoxColumn column26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        // The member count is read-only in the grid, with input capped at 10
                        // characters. It takes nothing from machineInfo.
                        column26.Name = "MEMBER";
                        column26.HeaderText = "メンバー数";
                        column26.ReadOnly = true;
                        column26.Width = 360 * Magnification1 / Magnification2;
                        column26.MaxInputLength = 10;
                        dgvMain.Columns.Add(column26);
                    }
                }

                // アクセス番号
                if (_addrList.AddrType != CommonUtil.AddressType.OneTouch)
                {
                    // The access-number column is added only for non-one-touch lists whose
                    // AccesscodeEnable is set. Its width of 102 is fixed and not scaled.
                    if (_addrList.AccesscodeEnable)
                    {
                        DataGridViewTextBoxColumn column101 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        column101.Name = "ACCESS_NO";
                        column101.HeaderText = "アクセス番号";
                        column101.Width = 102;
                        // Input is capped at 7 characters. This is a constant, not read from
                        // Accesscode.MaxLength.
                        column101.MaxInputLength = 7;
                        if (machineInfo.Accesscode.Enable.Equals(0))
                        {
                            column101.ReadOnly = true;
                        }
                        // Personal and user-group lists always get a read-only access number, even
                        // when Accesscode.Enable would allow editing.
                        if (_addrList.AddrType == CommonUtil.AddressType.Personal || _addrList.AddrType == CommonUtil.AddressType.UserGroup)
                        {
                            column101.ReadOnly = true;
                        }
                        dgvMain.Columns.Add(column101);
                    }
                }
            }
            catch
            {
                // Rethrowing keeps the original stack trace. Columns added before the failure stay
                // in dgvMain, because the earlier Clear has already run.
                throw;
            }
        }

        /// <summary>
        /// フォーム情報設定
        /// </summary>
        /// <param name="status">0:未選択, 1:宛先表選択, 2:データ編集中</param>
        private void SetFormItem(int status)
        {
            // The catch only rethrows. Exceptions from the three setters reach the caller
            // unchanged.
            try
            {
                // データ件数が0件の時
                bool bDataExists = false;
                // bDataExists is true when the grid holds at least one row. If the grid allows
                // user-added rows, Rows.Count also includes the new-row placeholder. The flag is
                // computed once and shared by the three setters, so all of them see the same row
                // count.
                if (dgvMain.Rows.Count > 0)
                {
                    bDataExists = true;
                }

                //メニューバーの有効性設定
                SetMenuItem(status, bDataExists);

                //ツールバーの有効性設定
                SetToolBarItem(status, bDataExists);

                //コンテキストの有効性設定
                SetContextMenuItem(bDataExists);
            }
            catch
            {
                throw;
            }
        }

        #endregion
    }
}
