/*
 * Fills the rows of the dgvMain grid from address-list entries of five kinds (IP fax, file,
 * personal group, user group and group), and refreshes the recent-file items under the File menu.
 * Each row method first skips entries hidden by the tscKind and tscAddressNo filters. It then
 * builds a new row from dgvMain's columns or rewrites an existing row in place, and gets a new Dn
 * through _addrList when the entry's Dn is empty or shared. Next it writes the label, name and
 * kind-specific cells, taking input-length and read-only limits from the machine group that _sInfo
 * returns for _addrList.MachineId. The row methods share _addrList, _sInfo, _ht, _openAsOneTouch
 * and _noChange with the rest of the form, and they catch every exception, log it and show message
 * "9999" instead of rethrowing.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using BelnoTo;

namespace BelnoTo
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Writes one IP fax entry into dgvMain. A negative rowNo appends a new row at the end,
        /// while any other rowNo overwrites the row at that index without adding it again. The
        /// entry's Dn can be changed here, both by free-number allocation and by the one-touch
        /// mapping through _ht, so the caller's ipfax object leaves holding the value shown in
        /// column 0.
        /// </summary>
        private void SetAddressListIPFax(IPFaxAddress ipfax, int seqNo, string addrNo, int rowNo)
        {
            try
            {
                // Entry trace; the matching exit trace is written in finally, so it is logged on
                // the early returns below and after an exception as well.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                
                // The entry is shown only in the all-kinds view or the IP fax view; otherwise
                // nothing is written and no row is added.
                if (!(tscKind.SelectedItem.ToString().Equals(KIND_ALL)) && 
                    !(tscKind.SelectedItem.ToString().Equals(KIND_IPFAX)))
                {
                    return;
                }

                // Index 0 of tscAddressNo means no list filter; any other index must equal addrNo
                // as text, so index 3 keeps only entries whose addrNo is "3".
                if (!tscAddressNo.SelectedIndex.Equals(0))
                {
                    if (!tscAddressNo.SelectedIndex.ToString().Equals(addrNo))
                    {
                        return;
                    }
                }

                // One-touch lists use column 5 for the abbreviation, so every kind-specific column
                // after it moves right by one; for the other list types the offset stays 0.
                int skipCell = 0;
                if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                {
                    skipCell = 1;
                }

                // Supplies the MaxLength and Enable values that bound the URI or dial-data cell in
                // the all-kinds view below.
                MachineGroupInfo machineGroup = _sInfo.GetMachineGroup(_addrList.MachineId);

                DataGridViewRow row = new DataGridViewRow();
                // With a negative rowNo, CreateCells builds one cell per dgvMain column so indexes
                // such as Cells[12] exist before the row joins the grid; otherwise the grid's own
                // row object is edited directly.
                if (rowNo < 0)
                {
                    row.CreateCells(dgvMain);
                }
                else
                {
                    row = dgvMain.Rows[rowNo];
                }

                // A new Dn is fetched when the entry has none, or, outside one-touch lists, when
                // GetAddressCountFromDn reports it on more than one address. For example, two
                // standard entries that both carry "5" give a count of 2, so this entry is
                // renumbered. One-touch lists only replace an empty Dn.
                if ((_addrList.AddrType == CommonUtil.AddressType.OneTouch && string.IsNullOrEmpty(ipfax.Dn)) ||
                    (!(_addrList.AddrType == CommonUtil.AddressType.OneTouch) && (string.IsNullOrEmpty(ipfax.Dn) || _addrList.GetAddressCountFromDn(ipfax.Dn) > 1)))
                {
                    string result = "";
                    switch (_addrList.AddrType)
                    {
                        // Personal and user-group lists call GetFreeDn2 with the serial-number
                        // kind of their own list type; every other list type falls to GetFreeDn.
                        case CommonUtil.AddressType.Personal:
                        case CommonUtil.AddressType.UserGroup:
                            string kind = "";
                            kind = _addrList.AddrType == CommonUtil.AddressType.Personal ? 
                                CommonUtil.SERIALNUMBER_PERSONALGROUP.ToString() : CommonUtil.SERIALNUMBER_USERGROUP.ToString();

                            result = _addrList.GetFreeDn2(kind);
                            break;
                        default:
                            // Preset so that if GetFreeDn returns an empty string, the entry ends
                            // up with "1" rather than its empty or shared value.
                            ipfax.Dn = "1";
                            result = _addrList.GetFreeDn();
                            break;
                    }

                    // An empty result leaves Dn as it stood; a non-empty one replaces Dn and is
                    // passed to LockDn at once, before any cell is written.
                    if (!string.IsNullOrEmpty(result))
                    {
                        ipfax.Dn = result;
                        _addrList.LockDn(ipfax.Dn);
                    }
                }

                row.Cells[1].Value = KIND_IPFAX;
                switch (_addrList.AddrType)
                {
                    case CommonUtil.AddressType.Standard:
                        // Standard lists label column 2 with the prefix plus addrNo, except
                        // numbers ending in "11", which get ADDRESSLISTNO_TEXT_ADMIN; for example,
                        // "3" gives the prefix followed by 3, and "11" gives the admin text.
                        if (!addrNo.EndsWith("11"))
                        {
                            row.Cells[2].Value = "宛先表" + addrNo.ToString();
                           
                        }
                        else
                        {
                            row.Cells[2].Value = CommonUtil.ADDRESSLISTNO_TEXT_ADMIN;
                        }
                        
                        break;
                    // The one-touch label is the fixed prefix plus a number zero-padded to three
                    // digits by the 000 format, so 7 becomes 007 and 125 stays 125.
                    case CommonUtil.AddressType.OneTouch:
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();

                        // When the list was opened as one-touch and _ht holds a value for this Dn,
                        // that value is shown and also replaces Dn, so column 0 below gets the
                        // mapped number. A non-numeric value makes int.Parse throw, which ends in
                        // the catch block with a new row left unadded.
                        if (_openAsOneTouch && _ht[ipfax.Dn] != null)
                        {
                            sb.AppendFormat("ﾜﾝﾀｯﾁ{0:000}", int.Parse(_ht[ipfax.Dn].ToString()));
                            ipfax.Dn = _ht[ipfax.Dn].ToString();
                        }
                        else
                        {
                            sb.AppendFormat("ﾜﾝﾀｯﾁ{0:000}", int.Parse(ipfax.Dn));
                        }

                        //one_touch表示名
                        row.Cells[2].Value = sb.ToString();

                        //略称
                        row.Cells[5].Value = ipfax.Cnshort;
                        break;
                    case CommonUtil.AddressType.Personal:
                        row.Cells[2].Value = CommonUtil.ADDRESSLISTNO_PERSONALGROUP + addrNo.ToString();
                        break;
                    case CommonUtil.AddressType.UserGroup:
                        row.Cells[2].Value = CommonUtil.ADDRESSLISTNO_USERGROUP + addrNo.ToString();
                        break;
                }

                //ff:役目
                row.Cells[0].Value = ipfax.Dn;

                //ss:宛先名
                row.Cells[3].Value = ipfax.Cn;

                //ss:宛先名読み
                row.Cells[4].Value = ipfax.Cnread;

                // The flag must equal "true" exactly, with case counted, so any other text such as
                // "True" or an empty string selects the dial-data fields.
                bool isURI = ipfax.Uriflag.Equals("true");

                // The all-kinds view shows one shared address column plus the access code. The IP
                // fax view instead fills the full set of IP fax columns, from 5 + skipCell up to
                // 11 + skipCell.
                if (tscKind.SelectedItem.ToString().Equals(KIND_ALL))
                {
                    //dad:ダイヤルデータ/dau:URI
                    row.Cells[5 + skipCell].Value = isURI ? ipfax.Uri : ipfax.Dialdata;
                    DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)row.Cells[5 + skipCell];
                    // The length limit and read-only state follow whichever field is displayed:
                    // the URI settings when isURI is true, and the dial-data settings otherwise;
                    // an Enable of 0 locks the cell.
                    cell.MaxInputLength = isURI ? machineGroup.Uri_ip.MaxLength : machineGroup.Dialdata_ip.MaxLength;
                    if (isURI ? machineGroup.Uri_ip.Enable.Equals(0) : machineGroup.Dialdata_ip.Enable.Equals(0))
                    {
                        cell.ReadOnly = true;
                    }

                    //ワンタッチﾌｧｲﾙでは「ワンタッチ登録名略称」項目は非表示
                    if (!(_addrList.AddrType == CommonUtil.AddressType.OneTouch) && _addrList.AccesscodeEnable)
                    {
                        //currentcellがない場合(新規行追加)と、一行目をコピーする場合にはeditingcontrolがない
                        if (dgvMain.CurrentCell == null || tscKind.SelectedIndex.Equals(0))
                        {
                            // Direct write when there is no current cell or tscKind's index is 0.
                            // This block runs only for non-one-touch lists, so skipCell is 0 and
                            // 12 + skipCell - 6 is column 6, the access-code column of the
                            // all-kinds view.
                            row.Cells[12 + skipCell - 6].Value = ipfax.Accesscode;
                        }
                        else
                        {
                            // Otherwise the value goes in through the editing control. The
                            // access-code cell becomes current, BeginEdit(true) opens it with its
                            // text selected, the text is replaced and _noChange is set, and then
                            // moving the current cell back to column 1 ends the edit.
                            dgvMain.CurrentCell = row.Cells[12 + skipCell - 6];
                            dgvMain.BeginEdit(true);
                            //editingcontrolに値(アクセスコード)をセットする
                            dgvMain.EditingControl.Text = ipfax.Accesscode;
                            _noChange = true;
                            dgvMain.CurrentCell = row.Cells[1];
                        }
                    }
                }
                else
                {
                    //dad:ダイヤルデータ/dau:URI
                    row.Cells[5 + skipCell].Value = isURI ? ipfax.Uri : ipfax.Dialdata;
                    string commode = "";
                    // Maps the stored IP communication mode to its display label; a value outside
                    // these four cases leaves the cell empty.
                    switch (ipfax.Uricommode)
                    {
                        case "ip_lsv":
                            commode = "イントラネット";
                            break;
                        case "ip_ngn":
                            commode = "NGN";
                            break;
                        case "ip_ngnmnum":
                            commode = "NGNマイナンバー";
                            break;
                        case "ip_gw":
                            commode = "VoIPゲートウェイ";
                            break;
                    }

                    row.Cells[6 + skipCell].Value = commode;

                    //dau:URI
                    string str = "";
                    // Column 7 + skipCell names which field column 5 + skipCell holds: the URI or
                    // the fax number, matching the isURI choice above.
                    if (isURI)
                    {
                        str = "URI";
                    }
                    else
                    {
                        str = "ファクス番号";
                    }
                    row.Cells[7 + skipCell].Value = str;

                    //hfj:サブアドレス
                    row.Cells[8 + skipCell].Value = ipfax.Sub;

                    //hff:F-CODEパスワード
                    row.Cells[9 + skipCell].Value = ipfax.Pwd;

                    //dbr:送信ボー速度
                    row.Cells[10 + skipCell].Value = ipfax.Txstartspeed + "bps";

                    string mode = "";
                    // Maps the transmission mode to its label in the same way; an unmatched value
                    // also gives an empty cell.
                    switch (ipfax.Commode)
                    {
                        case "domestic":
                            mode = "国内送信";
                            break;
                        case "international1":
                            mode = "国際送信1";
                            break;
                        case "international2":
                            mode = "国際送信2";
                            break;
                        case "international3":
                            mode = "国際送信3";
                            break;
                    }

                    // The access code that follows is written to column 12 only for non-one-touch
                    // lists with AccesscodeEnable set, where skipCell is 0.
                    row.Cells[11 + skipCell].Value = mode;

                    //ワンタッチﾌｧｲﾙでは「ワンタッチ登録名略称」項目は非表示
                    if (!(_addrList.AddrType == CommonUtil.AddressType.OneTouch) && _addrList.AccesscodeEnable)
                    {
                        //bnw:アクセスコード
                        row.Cells[12 + skipCell].Value = ipfax.Accesscode;

                    }
                }


                // Only a row built by CreateCells is added; a reused row is already part of
                // dgvMain, and adding it again would fail.
                if (rowNo < 0)
                {
                    dgvMain.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                // Any failure, for example int.Parse on a non-numeric Dn, is logged and reported
                // with message "9999". The method then returns normally, and a new row is not
                // added.
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999"); 
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            
        }

        /// <summary>
        /// Writes one file-transfer entry to dgvMain with the same filtering, row reuse, Dn
        /// allocation and label rules as SetAddressListIPFax. Its kind-specific columns hold the
        /// URL, path, protocol, user name and password, each bounded by the settings for the
        /// entry's protocol.
        /// </summary>
        private void SetAddressListFile(FileAddress file, int seqNo, string addrNo, int rowNo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                
                // Only the all-kinds view and the file view show file entries.
                if (!(tscKind.SelectedItem.ToString().Equals(KIND_ALL)) && 
                    !(tscKind.SelectedItem.ToString().Equals(KIND_FILE)))
                {
                    return;
                }

                // Same list-number filter as the other row methods: index 0 shows every list, and
                // any other index must equal addrNo as text.
                if (!tscAddressNo.SelectedIndex.Equals(0))
                {
                    if (!tscAddressNo.SelectedIndex.ToString().Equals(addrNo))
                    {
                        return;
                    }
                }

                // iIndex picks the per-protocol entry in the machine group's UrlFile, PathFile,
                // UsernameFile and PwdFile tables, and style is the label for the protocol column.
                int iIndex = 0; //vxx:プロトコル
                string style = KIND_FTP;

                // ftp, smb, ipx and addonprotocol0225 map to indexes 0 to 3; any other protocol
                // string keeps index 0 and the FTP label.
                switch (file.Protocol)
                {
                    case "ftp":
                        iIndex = 0;
                        style = KIND_FTP;
                        break;
                    case "smb":
                        iIndex = 1;
                        style = KIND_SMB;
                        break;
                    case "ipx":
                        iIndex = 2;
                        style = KIND_IPX;
                        break;
                    case "addonprotocol0225":
                        iIndex = 3;
                        style = KIND_WEBDAV;
                        break;
                }


                // One-touch lists shift the URL and later columns right by one, past the
                // abbreviation in column 5.
                int skipCell = 0;
                if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                {
                    skipCell = 1;
                }

                MachineGroupInfo machineGroup = _sInfo.GetMachineGroup(_addrList.MachineId);
                DataGridViewRow row = new DataGridViewRow();
                if (rowNo < 0)
                {
                    row.CreateCells(dgvMain);
                }
                else
                {
                    row = dgvMain.Rows[rowNo];
                }

                // Dn is replaced under the same conditions as in the IP fax rows: when it is
                // empty, or outside one-touch lists when it is shared by more than one address.
                if ((_addrList.AddrType == CommonUtil.AddressType.OneTouch && string.IsNullOrEmpty(file.Dn)) ||
                   ( !(_addrList.AddrType == CommonUtil.AddressType.OneTouch) && (string.IsNullOrEmpty(file.Dn) || _addrList.GetAddressCountFromDn(file.Dn) > 1)))
                {
                    string result = "";
                    switch (_addrList.AddrType)
                    {
                        case CommonUtil.AddressType.Personal:
                        case CommonUtil.AddressType.UserGroup:
                            string kind = "";
                            kind = _addrList.AddrType == CommonUtil.AddressType.Personal ? 
                                CommonUtil.SERIALNUMBER_PERSONALGROUP.ToString() : CommonUtil.SERIALNUMBER_USERGROUP.ToString();

                            result = _addrList.GetFreeDn2(kind);
                            break;
                        default:
                            // The fallback "1" is kept only if GetFreeDn returns an empty string.
                            file.Dn = "1";
                            result = _addrList.GetFreeDn();
                            break;
                    }

                    if (!string.IsNullOrEmpty(result))
                    {
                        file.Dn = result;
                        _addrList.LockDn(file.Dn);
                    }
                }


                row.Cells[1].Value = KIND_FILE;
                switch (_addrList.AddrType)
                {
                    case CommonUtil.AddressType.Standard:
                        // An addrNo ending in "11" shows the admin text; any other number shows
                        // the prefix followed by the number.
                        if (!addrNo.EndsWith("11"))
                        {
                            row.Cells[2].Value = "宛先表" + addrNo.ToString();
                        }
                        else
                        {
                            row.Cells[2].Value = CommonUtil.ADDRESSLISTNO_TEXT_ADMIN;
                        }

                        break;
                    case CommonUtil.AddressType.OneTouch:
                        //ワンタッチ名
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        // Maps through _ht only when the list was opened as one-touch and an entry
                        // exists. The mapped value replaces file.Dn, so it also goes into column
                        // 0.
                        if(_openAsOneTouch && _ht[file.Dn] != null)
                        {
                            //ワンタッチを開く
                            sb.AppendFormat("ﾜﾝﾀｯﾁ{0:000}", int.Parse(_ht[file.Dn].ToString()));
                            file.Dn = _ht[file.Dn].ToString();
                        }
                        else
                        {
                            //アドレス帳を開く
                            sb.AppendFormat("ﾜﾝﾀｯﾁ{0:000}", int.Parse(file.Dn));
                        }

                        row.Cells[2].Value = sb.ToString();

                        //略称
                        row.Cells[5].Value = file.Cnshort;
                        break;
                    case CommonUtil.AddressType.Personal:
                        row.Cells[2].Value = CommonUtil.ADDRESSLISTNO_PERSONALGROUP + addrNo.ToString();
                        break;
                    case CommonUtil.AddressType.UserGroup:
                        row.Cells[2].Value = CommonUtil.ADDRESSLISTNO_USERGROUP + addrNo.ToString();
                        break;
                }

                //ff:役目
                row.Cells[0].Value = file.Dn;

                //ss:宛先名
                row.Cells[3].Value = file.Cn;

                //ss:宛先名読み
                row.Cells[4].Value = file.Cnread;

                if (tscKind.SelectedItem.ToString().Equals(KIND_ALL))
                {
                    // In the all-kinds view the URL fills the shared address column, bounded by
                    // the protocol's URL length and locked when that protocol's URL Enable is 0.
                    row.Cells[5 + skipCell].Value = file.Url;
                    DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)row.Cells[5 + skipCell];
                    cell.MaxInputLength = machineGroup.UrlFile[iIndex].MaxLength;
                    if (machineGroup.UrlFile[iIndex].Enable.Equals(0))
                    {
                        cell.ReadOnly = true;
                    }
                    
                    //ワンタッチﾌｧｲﾙでは「ワンタッチ登録名略称」項目は非表示
                    if (!(_addrList.AddrType == CommonUtil.AddressType.OneTouch) && _addrList.AccesscodeEnable)
                    {
                        //currentcellがない場合(新規行追加)と、一行目をコピーする場合にはeditingcontrolがない
                        if (dgvMain.CurrentCell == null || tscKind.SelectedIndex.Equals(0))
                        {
                            // For non-one-touch lists, 10 + skipCell - 4 evaluates to column 6,
                            // the same access-code column the IP fax rows use in this view.
                            row.Cells[10 + skipCell - 4].Value = file.Accesscode;
                        }
                        else
                        {
                            // Same editing-control path as the IP fax rows: the access code is
                            // typed into the cell through BeginEdit, _noChange is set, and moving
                            // back to column 1 ends the edit.
                            dgvMain.CurrentCell = row.Cells[10 + skipCell - 4];
                            dgvMain.BeginEdit(true);
                            //editingcontrolに値(アクセスコード)をセットする
                            dgvMain.EditingControl.Text = file.Accesscode;
                            _noChange = true;
                            dgvMain.CurrentCell = row.Cells[1];
                        }
                    }
                }
                else
                {
                    // In the file view only length limits are applied to URL, path, user name and
                    // password; Enable is not checked here, so none of these cells is made
                    // read-only.
                    row.Cells[5 + skipCell].Value = file.Url;
                    DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)row.Cells[5 + skipCell];
                    cell.MaxInputLength = machineGroup.UrlFile[iIndex].MaxLength;

                    //vxd:パス
                    row.Cells[6 + skipCell].Value = file.Path;
                    DataGridViewTextBoxCell cell2 = (DataGridViewTextBoxCell)row.Cells[6 + skipCell];
                    cell2.MaxInputLength = machineGroup.PathFile[iIndex].MaxLength;

                    //vx1:プロトコル
                    row.Cells[7 + skipCell].Value = style;

                    //vzu:ユーザ名
                    row.Cells[8 + skipCell].Value = file.Username;
                    // The user-name and password limits use the same iIndex, so an smb entry
                    // (index 1) takes UsernameFile[1] and PwdFile[1].
                    DataGridViewTextBoxCell cell4 = (DataGridViewTextBoxCell)row.Cells[8 + skipCell];
                    cell4.MaxInputLength = machineGroup.UsernameFile[iIndex].MaxLength;

                    //vzp:パスワード
                    row.Cells[9 + skipCell].Value = file.Pwd;
                    DataGridViewTextBoxCell cell3 = (DataGridViewTextBoxCell)row.Cells[9 + skipCell];
                    cell3.MaxInputLength = machineGroup.PwdFile[iIndex].MaxLength;

                    //ワンタッチﾌｧｲﾙでは「ワンタッチ登録名略称」項目は非表示
                    if (!(_addrList.AddrType == CommonUtil.AddressType.OneTouch) && _addrList.AccesscodeEnable)
                    {
                        //bnw:アクセスコード
                        row.Cells[10 + skipCell].Value = file.Accesscode;
                    }
                }

                // Only a newly created row is appended.
                if (rowNo < 0)
                {
                    dgvMain.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                // Logged and reported with message "9999" without rethrowing, so the caller
                // carries on with the next entry.
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Writes one personal-group entry. Filtering and Dn allocation follow the other row
        /// methods, but columns 1 and 2 always carry the personal-group kind and a label built from
        /// personalGroupNumber, whatever the list type. No one-touch column shift is applied.
        /// </summary>
        private void SetAddressListPersonalGroup(PersonalGroupAddress personalGroup, int seqNo, string personalGroupNumber, int rowNo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                
                // Shown only in the all-kinds view or the personal-group view.
                if (!(tscKind.SelectedItem.ToString().Equals(KIND_ALL)) && 
                    !(tscKind.SelectedItem.ToString().Equals(CommonUtil.KIND_PERSONALGROUP)))
                {
                    return;
                }

                if (!tscAddressNo.SelectedIndex.Equals(0))
                {
                    if (!tscAddressNo.SelectedIndex.ToString().Equals(personalGroupNumber))
                    {
                        return;
                    }
                }

                MachineGroupInfo machineGroup = _sInfo.GetMachineGroup(_addrList.MachineId);

                // Fixed at 0, so the member count always lands in column 5.
                int skipCell = 0;

                DataGridViewRow row = new DataGridViewRow();
                if (rowNo < 0)
                {
                    row.CreateCells(dgvMain);
                }
                else
                {
                    row = dgvMain.Rows[rowNo];
                }

                if ((_addrList.AddrType == CommonUtil.AddressType.OneTouch && string.IsNullOrEmpty(personalGroup.Dn)) ||
                   ( !(_addrList.AddrType == CommonUtil.AddressType.OneTouch) && (string.IsNullOrEmpty(personalGroup.Dn) || _addrList.GetAddressCountFromDn(personalGroup.Dn) > 1)))
                {
                    string result = "";
                    switch (_addrList.AddrType)
                    {
                        case CommonUtil.AddressType.Personal:
                        case CommonUtil.AddressType.UserGroup:
                            string kind = "";
                            kind = _addrList.AddrType == CommonUtil.AddressType.Personal ? 
                                CommonUtil.SERIALNUMBER_PERSONALGROUP.ToString() : CommonUtil.SERIALNUMBER_USERGROUP.ToString();

                            result = _addrList.GetFreeDn2(kind);
                            break;
                        default:
                            personalGroup.Dn = "1";
                            result = _addrList.GetFreeDn();
                            break;
                    }

                    if (!string.IsNullOrEmpty(result))
                    {
                        personalGroup.Dn = result;
                        _addrList.LockDn(personalGroup.Dn);
                    }
                }
                row.Cells[1].Value = CommonUtil.KIND_PERSONALGROUP;
                row.Cells[2].Value = CommonUtil.ADDRESSLISTNO_PERSONALGROUP + personalGroupNumber.ToString();

                //ff:役目
                row.Cells[0].Value = personalGroup.Dn;

                //ss:宛先名
                row.Cells[3].Value = personalGroup.Cn;
                // When iSRead() is true, the name cell is locked.
                if (personalGroup.iSRead())
                {
                    row.Cells[3].ReadOnly = true;
                }

                //ss:宛先名読み
                row.Cells[4].Value = personalGroup.Cnread;

                // The reading cell is locked when LoginDomainName.Enable is 0 or below, or when
                // iSRead() is true; for example, Enable 1 with iSRead() false leaves it editable.
                if (!(machineGroup.LoginDomainName.Enable > 0) || personalGroup.iSRead())
                {
                    row.Cells[4].ReadOnly = true;
                }

                // Column 5 shows the number of items from GetMember as text, so three members give
                // "3"; in the all-kinds view that count cell is read-only.
                List<object> flist = personalGroup.GetMember();
                int fileCount = flist.Count;

                if (tscKind.SelectedItem.ToString().Equals(KIND_ALL))
                {
                    row.Cells[5 + skipCell].Value = fileCount.ToString();
                    DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)row.Cells[5 + skipCell];
                    cell.ReadOnly = true;
                }
                else
                {
                    row.Cells[5 + skipCell].Value = fileCount.ToString();
                }

                //グループの場合アクセスコードは編集不可
                row.Cells[6].ReadOnly = true;

                // Only a row created above is appended; a reused row already sits at rowNo.
                if (rowNo < 0)
                {
                    dgvMain.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and reported with message "9999" rather than passed to the
                // caller.
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            
        }

        /// <summary>
        /// Writes one user-group entry in the same flow as the personal-group rows, using
        /// KIND_USERGROUP and the user-group label. Here, however, the column offset follows the
        /// list type, and the name and reading cells lock only on iSRead().
        /// </summary>
        private void SetAddressListUserGroup(UserGroupAddress userGroup, int seqNo, string userGroupNumber, int rowNo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                
                if (!(tscKind.SelectedItem.ToString().Equals(KIND_ALL)) && 
                    !(tscKind.SelectedItem.ToString().Equals(CommonUtil.KIND_USERGROUP)))
                {
                    return;
                }

                if (!tscAddressNo.SelectedIndex.Equals(0))
                {
                    if (!tscAddressNo.SelectedIndex.ToString().Equals(userGroupNumber))
                    {
                        return;
                    }
                }

                // For one-touch lists the member count moves from column 5 to column 6.
                int skipCell = 0;
                if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                {
                    skipCell = 1;
                }

                DataGridViewRow row = new DataGridViewRow();
                if (rowNo < 0)
                {
                    row.CreateCells(dgvMain);
                }
                else
                {
                    row = dgvMain.Rows[rowNo];
                }

                // A new Dn is drawn when the current one is empty, or, outside one-touch lists,
                // shared with another address.
                if ((_addrList.AddrType == CommonUtil.AddressType.OneTouch && string.IsNullOrEmpty(userGroup.Dn)) ||
                   ( !(_addrList.AddrType == CommonUtil.AddressType.OneTouch) && (string.IsNullOrEmpty(userGroup.Dn) || _addrList.GetAddressCountFromDn(userGroup.Dn) > 1)))
                {
                    string result = "";
                    switch (_addrList.AddrType)
                    {
                        case CommonUtil.AddressType.Personal:
                        case CommonUtil.AddressType.UserGroup:
                            string kind = "";
                            kind = _addrList.AddrType == CommonUtil.AddressType.Personal ? 
                                CommonUtil.SERIALNUMBER_PERSONALGROUP.ToString() : CommonUtil.SERIALNUMBER_USERGROUP.ToString();

                            result = _addrList.GetFreeDn2(kind);
                            break;
                        default:
                            userGroup.Dn = "1";
                            result = _addrList.GetFreeDn();
                            break;
                    }

                    if (!string.IsNullOrEmpty(result))
                    {
                        userGroup.Dn = result;
                        _addrList.LockDn(userGroup.Dn);
                    }
                }

                // The kind and label columns are fixed for user groups rather than chosen by
                // _addrList.AddrType.
                row.Cells[1].Value = CommonUtil.KIND_USERGROUP;
                row.Cells[2].Value = CommonUtil.ADDRESSLISTNO_USERGROUP + userGroupNumber.ToString();

                //ff:役目
                row.Cells[0].Value = userGroup.Dn;

                //ss:宛先名
                row.Cells[3].Value = userGroup.Cn;
                // The name cell is read-only when iSRead() is true.
                if (userGroup.iSRead())
                {
                    row.Cells[3].ReadOnly = true;
                }

                //ss:宛先名読み
                row.Cells[4].Value = userGroup.Cnread;
                // The reading cell locks on the same iSRead() result, without the LoginDomainName
                // check used for personal groups.
                if (userGroup.iSRead())
                {
                    row.Cells[4].ReadOnly = true;
                }

                // The member count from GetMember is written as text; in the all-kinds view the
                // cell is read-only, so the count can't be typed over.
                List<object> flist = userGroup.GetMember();
                int fileCount = flist.Count;

                if (tscKind.SelectedItem.ToString().Equals(KIND_ALL))
                {
                    row.Cells[5 + skipCell].Value = fileCount.ToString();
                    DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)row.Cells[5 + skipCell];
                    cell.ReadOnly = true;
                }
                else
                {
                    row.Cells[5 + skipCell].Value = fileCount.ToString();
                }

                //グループの場合アクセスコードは編集不可
                row.Cells[6].ReadOnly = true;

                // Appends only newly built rows.
                if (rowNo < 0)
                {
                    dgvMain.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                // Logged and reported with message "9999" without rethrowing.
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            
        }

        /// <summary>
        /// Writes one group entry. Labels and the one-touch mapping work as in the IP fax and file
        /// rows, while column 5 + skipCell holds the member count and column 6 + skipCell the
        /// access code.
        /// </summary>
        private void SetAddressListGroup(GroupAddress group, int seqNo, string addrNo, int rowNo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                
                if (!(tscKind.SelectedItem.ToString().Equals(KIND_ALL)) && 
                    !(tscKind.SelectedItem.ToString().Equals(KIND_GROUP)))
                {
                    return;
                }

                if (!tscAddressNo.SelectedIndex.Equals(0))
                {
                    if (!tscAddressNo.SelectedIndex.ToString().Equals(addrNo))
                    {
                        return;
                    }
                }

                // The one-touch offset moves the count and access-code columns right by one.
                int skipCell = 0;
                if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                {
                    skipCell = 1;
                }

                DataGridViewRow row = new DataGridViewRow();
                if (rowNo < 0)
                {
                    row.CreateCells(dgvMain);
                }
                else
                {
                    row = dgvMain.Rows[rowNo];
                }
                // Same Dn replacement rule: an empty Dn always, and a shared Dn outside one-touch
                // lists.
                if ((_addrList.AddrType == CommonUtil.AddressType.OneTouch && string.IsNullOrEmpty(group.Dn)) ||
                   ( !(_addrList.AddrType == CommonUtil.AddressType.OneTouch) && (string.IsNullOrEmpty(group.Dn) || _addrList.GetAddressCountFromDn(group.Dn) > 1)))
                {
                    string result = "";
                    switch (_addrList.AddrType)
                    {
                        case CommonUtil.AddressType.Personal:
                        case CommonUtil.AddressType.UserGroup:
                            string kind = "";
                            kind = _addrList.AddrType == CommonUtil.AddressType.Personal ? 
                                CommonUtil.SERIALNUMBER_PERSONALGROUP.ToString() : CommonUtil.SERIALNUMBER_USERGROUP.ToString();

                            result = _addrList.GetFreeDn2(kind);
                            break;
                        default:
                            group.Dn = "1";
                            result = _addrList.GetFreeDn();
                            break;
                    }

                    if (!string.IsNullOrEmpty(result))
                    {
                        group.Dn = result;
                        _addrList.LockDn(group.Dn);
                    }
                }

                row.Cells[1].Value = KIND_GROUP;
                switch (_addrList.AddrType)
                {
                    case CommonUtil.AddressType.Standard:
                        if (!addrNo.EndsWith("11"))
                        {
                            row.Cells[2].Value = "宛先表" + addrNo.ToString();
                           
                        }
                        else
                        {
                            row.Cells[2].Value = CommonUtil.ADDRESSLISTNO_TEXT_ADMIN;
                        }

                        break;
                    case CommonUtil.AddressType.OneTouch:
                        //ワンタッチ名
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        // The mapped value from _ht, when present, is shown and also replaces
                        // group.Dn before column 0 is written.
                        if (_openAsOneTouch && _ht[group.Dn] != null)
                        {
                            //ワンタッチを開く
                            sb.AppendFormat("ﾜﾝﾀｯﾁ{0:000}", int.Parse(_ht[group.Dn].ToString()));
                            group.Dn = _ht[group.Dn].ToString();
                        }
                        else
                        {
                            //アドレス帳を開く
                            sb.AppendFormat("ﾜﾝﾀｯﾁ{0:000}", int.Parse(group.Dn));
                        }

                        row.Cells[2].Value = sb.ToString();

                        //略称
                        row.Cells[5].Value = group.Cnshort;
                        break;
                    case CommonUtil.AddressType.Personal:
                        row.Cells[2].Value = CommonUtil.ADDRESSLISTNO_PERSONALGROUP + addrNo.ToString();
                        break;
                    case CommonUtil.AddressType.UserGroup:
                        row.Cells[2].Value = CommonUtil.ADDRESSLISTNO_USERGROUP + addrNo.ToString();
                        break;
                        
                }

                //ff:役目
                row.Cells[0].Value = group.Dn;

                //ss:宛先名
                row.Cells[3].Value = group.Cn;
                // Read-only marking of the name, reading and access-code cells happens only in
                // personal and user-group lists; in standard and one-touch lists these cells stay
                // editable whatever iSRead() returns.
                if (_addrList.AddrType == CommonUtil.AddressType.Personal ||
                    _addrList.AddrType == CommonUtil.AddressType.UserGroup)
                {
                    if (group.iSRead())
                    {
                        row.Cells[3].ReadOnly = true;
                    }
                }

                //ss:宛先名読み
                row.Cells[4].Value = group.Cnread;
                if (_addrList.AddrType == CommonUtil.AddressType.Personal ||
                    _addrList.AddrType == CommonUtil.AddressType.UserGroup)
                {
                    if (group.iSRead())
                    {
                        row.Cells[4].ReadOnly = true;
                    }
                }
                List<object> flist = group.GetMember();
                int fileCount = flist.Count;

                // A non-empty Localbox counts as one extra member, so two members plus a Localbox
                // value give "3".
                if (!string.IsNullOrEmpty(group.Localbox))
                {
                    fileCount++;
                }

                // In the all-kinds view the count cell is read-only.
                if (tscKind.SelectedItem.ToString().Equals(KIND_ALL))
                {
                    row.Cells[5 + skipCell].Value = fileCount.ToString();
                    DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)row.Cells[5 + skipCell];
                    cell.ReadOnly = true;
                }
                else
                {
                    row.Cells[5 + skipCell].Value = fileCount.ToString();
                }

                //ワンタッチﾌｧｲﾙでは「ワンタッチ登録名略称」項目は非表示
                if (!(_addrList.AddrType == CommonUtil.AddressType.OneTouch) && _addrList.AccesscodeEnable)
                {
                    //bnw:アクセスコード
                    row.Cells[6 + skipCell].Value = group.Accesscode;
                }
                // The access-code cell is locked on iSRead() only in personal and user-group
                // lists.
                if (_addrList.AddrType == CommonUtil.AddressType.Personal ||
                    _addrList.AddrType == CommonUtil.AddressType.UserGroup)
                {
                    if (group.iSRead())
                    {
                        row.Cells[6 + skipCell].ReadOnly = true;
                    }
                }
                if (rowNo < 0)
                {
                    dgvMain.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                // Logged and reported with message "9999"; a new row is not added when the failure
                // comes before Rows.Add.
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            
        }

        /// <summary>
        /// メニュー[ファイル]配下の最近使用したデータファイルメニュー項目を変更する
        /// </summary>
        private void SetRecentFileListMenuItem()
        {
            // Shows one File-menu item for each non-empty recent path, _recentFile1 to
            // _recentFile4, labelled with "&n " and the file name only, so the digit becomes the
            // item's access key. An empty path hides its item. Unlike the row methods, this method
            // rethrows exceptions, while finally still writes the exit trace.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                
                if (!string.IsNullOrEmpty(_recentFile1))
                {
                    // Path.GetFileName drops the folder part, so a path ending in list.csv appears
                    // as "&1 list.csv".
                    mnuItemFile1.Text = "&1 " + Path.GetFileName(_recentFile1);
                    mnuItemFile1.Available = true;
                    mnuItemFile1.Enabled = true;
                }
                else
                {
                    // A hidden item keeps its previous text; only Available changes.
                    mnuItemFile1.Available = false;
                }

                if (!string.IsNullOrEmpty(_recentFile2))
                {
                    mnuItemFile2.Text = "&2 " + Path.GetFileName(_recentFile2);
                    mnuItemFile2.Available = true;
                    mnuItemFile2.Enabled = true;
                }
                else
                {
                    mnuItemFile2.Available = false;
                }

                if (!string.IsNullOrEmpty(_recentFile3))
                {
                    mnuItemFile3.Text = "&3 " + Path.GetFileName(_recentFile3);
                    mnuItemFile3.Available = true;
                    mnuItemFile3.Enabled = true;
                }
                else
                {
                    mnuItemFile3.Available = false;
                }

                if (!string.IsNullOrEmpty(_recentFile4))
                {
                    mnuItemFile4.Text = "&4 " + Path.GetFileName(_recentFile4);
                    mnuItemFile4.Available = true;
                    mnuItemFile4.Enabled = true;
                }
                else
                {
                    mnuItemFile4.Available = false;
                }

                // The separator is visible when at least one of the four items is, and hidden when
                // all four paths are empty.
                if (mnuItemFile1.Available || mnuItemFile2.Available || mnuItemFile3.Available || mnuItemFile4.Available)
                {
                    toolStripSeparator5.Available = true;
                }
                else
                {
                    toolStripSeparator5.Available = false;
                }
            }
            catch
            {
                // A bare throw passes the exception on with its original stack trace after finally
                // has run.
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
    }
}
