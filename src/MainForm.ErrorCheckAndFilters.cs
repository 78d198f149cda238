/*
 * Validates the address grid before a filter change and then rebuilds the grid for the new kind or
 * address-number filter. ErrorCheck walks each row up to the new-row placeholder and each visible
 * text or combo cell, and picks a TextChecker whose limits come from the machine group of the
 * current address list. It stops at the first failure: it moves the grid's current cell there and
 * shows a numbered message. It then rejects duplicate keys across all personal groups or user
 * groups in the list. The filter handlers call ErrorCheck first; on failure they restore the
 * combo's earlier index, held in _beforeTscKindIndex or _beforeTscAddressNoIndex, and set _noCheck
 * so the next ErrorCheck passes through. MaxMemberCheck and the kind handler compare the entry
 * count with per-type limits, while GroupMemberChk, isPersonalGroup and isUserGroup answer
 * membership and Subdbid questions over an AddressList.
 */
namespace BelnoTo
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Reflection;
    using System.Runtime;
    using System.Text;
    using System.Windows.Forms;

    public partial class MainForm : Form
	{
        /// <summary>
        /// Returns true when every checked cell and every group key is acceptable, or false after
        /// showing a message for the first problem found. The checks run in a fixed order: per-row
        /// text and combo cells, then per-row file-address rules, then list-wide duplicate keys. A
        /// grid-level error is therefore always reported before a duplicate-key error. On success
        /// it also disables mnuItemCheck.
        /// </summary>
        private bool ErrorCheck()
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // _noCheck is a one-shot bypass. The filter handlers set it just before restoring
                // a combo's previous index, so the ErrorCheck reached through that programmatic
                // change returns true without validating. The flag is cleared here, so only one
                // call is skipped.
                if (_noCheck)
                {
                    _noCheck = false;
                    return true;
                }
                // The machine group supplies each field's Enable flag and MaxLength. The defaults
                // assigned below are stored on the setting objects reached through it, so they
                // stay there after this method returns.
                MachineGroupInfo machineGroup = _sInfo.GetMachineGroup(_addrList.MachineId);
                // Rows are scanned top to bottom. When the new-row placeholder is present it is
                // the last row, so reaching it ends the scan without validating the empty
                // placeholder.
                for (int rowIndex = 0; rowIndex < dgvMain.RowCount; rowIndex++)
                {
                    if (dgvMain.Rows[rowIndex].IsNewRow)
                    {
                        break;
                    }
                    // Columns 0 to 2 are not validated in this loop. Column 0 holds the entry's
                    // DN, used to look up the stored address, and column 1 holds its kind string;
                    // both are read for every row.
                    for (int columnIndex = 3; columnIndex < dgvMain.ColumnCount; columnIndex++)
                    {
                        // uriflag and uricommode are looked up again for every column from the
                        // row's IP-fax address. They stay false and empty for other kinds or when
                        // no address matches the DN. They feed both the IP-fax destination check
                        // and the URI_FLAG combo check further down.
                        bool uriflag = false;
                        string uricommode = "";
                        if (dgvMain[1, rowIndex].Value.ToString().Equals(KIND_IPFAX))
                        {
                            IPFaxAddress address = (IPFaxAddress)_addrList.GetAddressFromDn(dgvMain[0, rowIndex].Value.ToString());
                            if (address != null)
                            {
                                uricommode = address.Uricommode;
                                uriflag = CommonUtil.IsTrueString(address.Uriflag);
                            }
                        }
                        // EditType is the cell's editing-control type, and the text-box editing
                        // control derives from TextBox, so this test selects visible text cells. A
                        // throwaway TextBox carries the cell text because TextChecker reads its
                        // input from a TextBox; a null cell value is checked as an empty string.
                        if (dgvMain[columnIndex, rowIndex].Visible && dgvMain[columnIndex, rowIndex].EditType.BaseType.Name.Equals("TextBox"))
                        {
                            TextBox textBox = new TextBox();
                            textBox.Text = "";
                            if (dgvMain[columnIndex, rowIndex].Value != null)
                            {
                                // 外字チェック
                                textBox.Text = dgvMain[columnIndex, rowIndex].Value.ToString();
                                // When the code check fails, the user is asked through message
                                // 3021. Yes replaces each rejected character with ? through
                                // ReplaceErrorChar, writes the result back into the cell and goes
                                // on to validate the replaced text. Any other answer stops the
                                // whole check with false.
                                if (!CommonUtil.ChkCode(4, textBox.Text))
                                {
                                    // The grid is given a current cell if it has none, then moved
                                    // to the offending cell, so the dialog refers to a selected,
                                    // visible value.
                                    if (dgvMain.CurrentCell == null)
                                    {
                                        dgvMain.CurrentCell = dgvMain.FirstDisplayedCell;
                                    }
                                    dgvMain.CurrentCell = dgvMain[columnIndex, rowIndex];
                                    DialogResult dialogResult = Message.ShowMessageDlg("3021");
                                    if (dialogResult.Equals(DialogResult.Yes))
                                    {
                                        textBox.Text = CommonUtil.ReplaceErrorChar(textBox.Text, "?");
                                        dgvMain[columnIndex, rowIndex].Value = textBox.Text;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                            }
                            // index selects which slot of the per-protocol arrays UrlFile,
                            // PathFile, UsernameFile and PwdFile applies: ftp is 0, smb is 1, ipx
                            // is 2 and addonprotocol0225 is 3. It stays 0 for non-file rows, for
                            // an unmatched DN and for any other protocol string, so those fall
                            // back to slot 0.
                            int index = 0;
                            if (dgvMain[1, rowIndex].Value.ToString().Equals(KIND_FILE))
                            {
                                FileAddress address = (FileAddress)_addrList.GetAddressFromDn(dgvMain[0, rowIndex].Value.ToString());
                                if (address != null)
                                {
                                    if (address.Protocol.Equals("ftp"))
                                    {
                                        index = 0;
                                    }
                                    else if (address.Protocol.Equals("smb"))
                                    {
                                        index = 1;
                                    }
                                    else if (address.Protocol.Equals("ipx"))
                                    {
                                        index = 2;
                                    }
                                    else if (address.Protocol.Equals("addonprotocol0225"))
                                    {
                                        index = 3;
                                    }
                                }
                            }
                            // Each case below picks a TextChecker for the column. Where the
                            // setting is disabled (Enable equal to 0), it first overwrites
                            // MaxLength with a fixed default. text is the label used in the error
                            // message for the ADDRESS column. A column without a case leaves
                            // checker null and is skipped.
                            TextChecker checker = null;
                            string text = "";
                            switch (dgvMain.Columns[columnIndex].Name)
                            {
                                // The name column is checked against Cn for ordinary entries. In
                                // personal and user-group lists, a group row itself
                                // (KIND_PERSONALGROUP or KIND_USERGROUP) is checked against
                                // LoginUserName or UserGroupName instead. Address types outside
                                // these cases leave checker null, so the name column goes
                                // unchecked for them.
                                case "ADDRESS_NAME":
                                    switch (_addrList.AddrType)
                                    {
                                        case CommonUtil.AddressType.Standard:
                                        case CommonUtil.AddressType.OneTouch:
                                            if (machineGroup.Cn.Enable.Equals(0))
                                            {
                                                machineGroup.Cn.MaxLength = 24;
                                            }
                                            checker = new TextChecker(textBox, machineGroup.Cn, false);
                                            break;

                                        case CommonUtil.AddressType.Personal:
                                            if (dgvMain[1, rowIndex].Value.ToString().Equals(CommonUtil.KIND_PERSONALGROUP))
                                            {
                                                if (machineGroup.LoginUserName.Enable.Equals(0))
                                                {
                                                    machineGroup.LoginUserName.MaxLength = 24;
                                                }
                                                checker = new TextChecker(textBox, machineGroup.LoginUserName, false);
                                                break;
                                            }
                                            if (machineGroup.Cn.Enable.Equals(0))
                                            {
                                                machineGroup.Cn.MaxLength = 24;
                                            }
                                            checker = new TextChecker(textBox, machineGroup.Cn, false);
                                            break;

                                        case CommonUtil.AddressType.UserGroup:
                                            if (dgvMain[1, rowIndex].Value.ToString().Equals(CommonUtil.KIND_USERGROUP))
                                            {
                                                if (machineGroup.UserGroupName.Enable.Equals(0))
                                                {
                                                    machineGroup.UserGroupName.MaxLength = 24;
                                                }
                                                checker = new TextChecker(textBox, machineGroup.UserGroupName, false);
                                                break;
                                            }
                                            if (machineGroup.Cn.Enable.Equals(0))
                                            {
                                                machineGroup.Cn.MaxLength = 24;
                                            }
                                            checker = new TextChecker(textBox, machineGroup.Cn, false);
                                            break;
                                    }
                                    break;

                                // The reading column mirrors the name column: Cnread for ordinary
                                // entries, LoginDomainName for a personal-group row and PersonalID
                                // for a user-group row. All of these are built with true as the
                                // third argument, where the name column passes false.
                                case "ADDRESS_KANA":
                                    switch (_addrList.AddrType)
                                    {
                                        case CommonUtil.AddressType.Standard:
                                        case CommonUtil.AddressType.OneTouch:
                                            if (machineGroup.Cnread.Enable.Equals(0))
                                            {
                                                machineGroup.Cnread.MaxLength = 24;
                                            }
                                            checker = new TextChecker(textBox, machineGroup.Cnread, true);
                                            break;

                                        case CommonUtil.AddressType.Personal:
                                            if (dgvMain[1, rowIndex].Value.ToString().Equals(CommonUtil.KIND_PERSONALGROUP))
                                            {
                                                if (machineGroup.LoginDomainName.Enable.Equals(0))
                                                {
                                                    machineGroup.LoginDomainName.MaxLength = 24;
                                                }
                                                checker = new TextChecker(textBox, machineGroup.LoginDomainName, true);
                                                break;
                                            }
                                            if (machineGroup.Cnread.Enable.Equals(0))
                                            {
                                                machineGroup.Cnread.MaxLength = 24;
                                            }
                                            checker = new TextChecker(textBox, machineGroup.Cnread, true);
                                            break;

                                        case CommonUtil.AddressType.UserGroup:
                                            if (dgvMain[1, rowIndex].Value.ToString().Equals(CommonUtil.KIND_USERGROUP))
                                            {
                                                if (machineGroup.PersonalID.Enable.Equals(0))
                                                {
                                                    machineGroup.PersonalID.MaxLength = 24;
                                                }
                                                checker = new TextChecker(textBox, machineGroup.PersonalID, true);
                                                break;
                                            }
                                            if (machineGroup.Cnread.Enable.Equals(0))
                                            {
                                                machineGroup.Cnread.MaxLength = 24;
                                            }
                                            checker = new TextChecker(textBox, machineGroup.Cnread, true);
                                            break;
                                    }
                                    break;

                                // The one-touch short name gets a 12-character default, half the
                                // 24 used by the name and reading columns.
                                case "ONE_TOUCH_NAME":
                                    if (machineGroup.Cnshort.Enable.Equals(0))
                                    {
                                        machineGroup.Cnshort.MaxLength = 12;
                                    }
                                    checker = new TextChecker(textBox, machineGroup.Cnshort, true);
                                    break;

                                // These columns all hold the row's destination, so the rule
                                // depends on the row kind in column 1 rather than on the column
                                // itself. E-mail and I-fax addresses use their own settings with a
                                // default of 128. Fax numbers get a DialData check with a default
                                // of 120. File entries use the UrlFile slot chosen by index.
                                case "ADDRESS":
                                case "EMAIL_ADDRESS":
                                case "IFAX_ADDRESS":
                                case "FAX_NO":
                                case "FAX_NO_URI":
                                case "HOST_NAME":
                                case "MEMBER":
                                    if (dgvMain[1, rowIndex].Value.ToString().Equals(KIND_EMAIL))
                                    {
                                        if (machineGroup.Mailaddress.Enable.Equals(0))
                                        {
                                            machineGroup.Mailaddress.MaxLength = 128;
                                        }
                                        checker = new TextChecker(textBox, machineGroup.Mailaddress, false);
                                        text = "Eメールアドレス";
                                    }
                                    else if (dgvMain[1, rowIndex].Value.ToString().Equals(KIND_IFAX))
                                    {
                                        if (machineGroup.MailaddressIfax.Enable.Equals(0))
                                        {
                                            machineGroup.MailaddressIfax.MaxLength = 128;
                                        }
                                        checker = new TextChecker(textBox, machineGroup.MailaddressIfax, false);
                                        text = "Iファクスアドレス";
                                    }
                                    else if (dgvMain[1, rowIndex].Value.ToString().Equals(KIND_FAX))
                                    {
                                        if (machineGroup.Dialdata.Enable.Equals(0))
                                        {
                                            machineGroup.Dialdata.MaxLength = 120;
                                        }
                                        // For fax numbers only MaxLength is handed to the checker,
                                        // together with an explicit DialData type, so no other
                                        // property of Dialdata reaches the check.
                                        checker = new TextChecker(textBox, machineGroup.Dialdata.MaxLength, TextChecker.CheckType.DialData, false);
                                        text = "ファクス番号";
                                    }
                                    else if (dgvMain[1, rowIndex].Value.ToString().Equals(KIND_IPFAX))
                                    {
                                        // For an IP-fax row, uriflag decides the format. With the
                                        // flag set, the value is checked as ASCII against Uri_ip;
                                        // otherwise it is checked as dial data against
                                        // Dialdata_ip. Both default to 120 characters.
                                        if (uriflag)
                                        {
                                            if (machineGroup.Uri_ip.Enable.Equals(0))
                                            {
                                                machineGroup.Uri_ip.MaxLength = 120;
                                            }
                                            checker = new TextChecker(textBox, machineGroup.Uri_ip.MaxLength, TextChecker.CheckType.Ascii, false);
                                            text = "URI";
                                        }
                                        else
                                        {
                                            if (machineGroup.Dialdata_ip.Enable.Equals(0))
                                            {
                                                machineGroup.Dialdata_ip.MaxLength = 120;
                                            }
                                            checker = new TextChecker(textBox, machineGroup.Dialdata_ip.MaxLength, TextChecker.CheckType.DialData, false);
                                            text = "ファクス番号";
                                        }
                                    }
                                    else if (dgvMain[1, rowIndex].Value.ToString().Equals(KIND_FILE))
                                    {
                                        if (machineGroup.UrlFile[index].Enable.Equals(0))
                                        {
                                            machineGroup.UrlFile[index].MaxLength = 128;
                                        }
                                        // Only the smb slot (index 1) uses an explicit HostName
                                        // check built from MaxLength; the other protocols use the
                                        // checker built from their whole UrlFile setting. Example:
                                        // an smb row whose UrlFile[1].Enable is 0 is checked as a
                                        // host name of at most 128 characters.
                                        if (index.Equals(1))
                                        {
                                            checker = new TextChecker(textBox, machineGroup.UrlFile[index].MaxLength, TextChecker.CheckType.HostName, false);
                                        }
                                        else
                                        {
                                            checker = new TextChecker(textBox, machineGroup.UrlFile[index], false);
                                        }
                                        text = "ホスト名";
                                    }
                                    else if (dgvMain[1, rowIndex].Value.ToString().Equals(KIND_GROUP) && textBox.Text.Equals("0"))
                                    {
                                        Message.ShowMessageDlg("3013");
                                        if (dgvMain.CurrentCell == null)
                                        {
                                            dgvMain.CurrentCell = dgvMain.FirstDisplayedCell;
                                        }
                                        dgvMain.CurrentCell = dgvMain[1, rowIndex];
                                        return false;
                                    }
                                    break;

                                // The two fixed-text columns have different defaults, 40 and 16
                                // characters, and both are built with true.
                                case "TRANS_STR1":
                                    if (machineGroup.Transsvcstr1.Enable.Equals(0))
                                    {
                                        machineGroup.Transsvcstr1.MaxLength = 40;
                                    }
                                    checker = new TextChecker(textBox, machineGroup.Transsvcstr1, true);
                                    text = "定型文１";
                                    break;

                                case "TRANS_STR2":
                                    if (machineGroup.Transsvcstr2.Enable.Equals(0))
                                    {
                                        machineGroup.Transsvcstr2.MaxLength = 16;
                                    }
                                    checker = new TextChecker(textBox, machineGroup.Transsvcstr2, true);
                                    text = "定型文２";
                                    break;

                                // F_CODE and PASS_WORD share the FaxPass check with a default of
                                // 20 characters, built from MaxLength alone rather than from the
                                // whole setting.
                                case "F_CODE":
                                    if (machineGroup.Sub.Enable.Equals(0))
                                    {
                                        machineGroup.Sub.MaxLength = 20;
                                    }
                                    checker = new TextChecker(textBox, machineGroup.Sub.MaxLength, TextChecker.CheckType.FaxPass, true);
                                    text = "Fコード";
                                    break;

                                // PATH uses the protocol slot. The ipx slot (index 2) is built
                                // with false and every other slot with true. Example: an ftp row
                                // whose PathFile[0].Enable is 0 is limited to 255 characters.
                                case "PATH":
                                    if (machineGroup.PathFile[index].Enable.Equals(0))
                                    {
                                        machineGroup.PathFile[index].MaxLength = 255;
                                    }
                                    if (index.Equals(2))
                                    {
                                        checker = new TextChecker(textBox, machineGroup.PathFile[index], false);
                                    }
                                    else
                                    {
                                        checker = new TextChecker(textBox, machineGroup.PathFile[index], true);
                                    }
                                    text = "パス";
                                    break;

                                case "PASS_WORD":
                                    if (machineGroup.Pwd.Enable.Equals(0))
                                    {
                                        machineGroup.Pwd.MaxLength = 20;
                                    }
                                    checker = new TextChecker(textBox, machineGroup.Pwd.MaxLength, TextChecker.CheckType.FaxPass, true);
                                    text = "パスワード";
                                    break;

                                // USER_NAME defaults differ by protocol: 128 for smb and
                                // addonprotocol0225 (index 1 or 3), and 24 for ftp and ipx. Only
                                // the smb slot passes true to the checker.
                                case "USER_NAME":
                                    if (machineGroup.UsernameFile[index].Enable.Equals(0))
                                    {
                                        if (index.Equals(1) || index.Equals(3))
                                        {
                                            machineGroup.UsernameFile[index].MaxLength = 128;
                                        }
                                        else
                                        {
                                            machineGroup.UsernameFile[index].MaxLength = 24;
                                        }
                                    }
                                    if (index.Equals(1))
                                    {
                                        checker = new TextChecker(textBox, machineGroup.UsernameFile[index], true);
                                    }
                                    else
                                    {
                                        checker = new TextChecker(textBox, machineGroup.UsernameFile[index], false);
                                    }
                                    text = "ユーザ名";
                                    break;

                                // USER_PASS defaults to 14 characters for smb and 24 for the other
                                // slots, and it is always built with true.
                                case "USER_PASS":
                                    if (machineGroup.PwdFile[index].Enable.Equals(0))
                                    {
                                        if (index.Equals(1))
                                        {
                                            machineGroup.PwdFile[index].MaxLength = 14;
                                        }
                                        else
                                        {
                                            machineGroup.PwdFile[index].MaxLength = 24;
                                        }
                                    }
                                    checker = new TextChecker(textBox, machineGroup.PwdFile[index], true);
                                    text = "パスワード";
                                    break;

                                // ACCESS_NO has no machine-group setting; its numeric limit comes
                                // from the form's ACCESSNO_MAX.
                                case "ACCESS_NO":
                                    checker = new TextChecker(textBox, this.ACCESSNO_MAX, TextChecker.CheckType.Numeric, true);
                                    text = "アクセス番号";
                                    break;
                            }
                            // A null checker means the column has no rule for this row. This
                            // continue moves to the next column, not to the next row.
                            if (checker == null)
                            {
                                continue;
                            }
                            TextChecker.Result result = TextChecker.Result.OK;
                            result = checker.Check();
                            if (result == TextChecker.Result.OK)
                            {
                                continue;
                            }
                            // Each failing result maps to a message number: NullOrEmptyError is
                            // 3008, LengthError is 3009, CharTypeError is 3010, and any other
                            // result is 9999.
                            string messageNo = "9999";
                            switch (result)
                            {
                                case TextChecker.Result.NullOrEmptyError:
                                    messageNo = "3008";
                                    break;

                                case TextChecker.Result.LengthError:
                                    messageNo = "3009";
                                    break;

                                case TextChecker.Result.CharTypeError:
                                    messageNo = "3010";
                                    break;

                                default:
                                    messageNo = "9999";
                                    break;
                            }
                            // As in the code check, the grid is given a current cell if needed
                            // before moving to the failing cell. The filter handlers read this
                            // position back after a false return.
                            if (dgvMain.CurrentCell == null)
                            {
                                dgvMain.CurrentCell = dgvMain.FirstDisplayedCell;
                            }
                            dgvMain.CurrentCell = dgvMain[columnIndex, rowIndex];
                            // The ADDRESS column is shared by several row kinds, so its message
                            // names the kind-specific label held in text; other columns are named
                            // by their header text. Example: a fax row whose number is too long
                            // shows 3009 with [ファクス番号].
                            if (dgvMain.Columns[columnIndex].Name.Equals("ADDRESS"))
                            {
                                Message.ShowMessageDlg(messageNo, "[" + text + "]");
                            }
                            else
                            {
                                Message.ShowMessageDlg(messageNo, "[" + dgvMain.Columns[columnIndex].HeaderText + "]");
                            }
                            // Validation stops at the first failing cell; later cells and rows are
                            // not examined.
                            return false;
                        }
                        // Combo cells are found the same way, through the ComboBox base of their
                        // editing control. The only rule is on URI_FLAG: an IP-fax row whose URI
                        // flag is set but whose Uricommode is anything other than ip_lsv is
                        // rejected with 3023.
                        if (dgvMain[columnIndex, rowIndex].Visible && dgvMain[columnIndex, rowIndex].EditType.BaseType.Name.Equals("ComboBox"))
                        {
                            string comboColumnName = dgvMain.Columns[columnIndex].Name;
                            if (comboColumnName == null)
                            {
                                continue;
                            }
                            if ((comboColumnName == "URI_FLAG") && (!uricommode.Equals("ip_lsv") && uriflag))
                            {
                                dgvMain.CurrentCell = dgvMain[columnIndex, rowIndex];
                                Message.ShowMessageDlg("3023", "[" + dgvMain.Columns[columnIndex].HeaderText + "]");
                                return false;
                            }
                        }
                    }
                    // After its cells, a file row is checked against its stored FileAddress rather
                    // than the grid text. For ipx, an empty Path is reported with 3008. For smb,
                    // control leaves the row either through continue or through return, so smb
                    // rows never reach the user-name test.
                    if (dgvMain[1, rowIndex].Value.ToString().Equals(KIND_FILE))
                    {
                        FileAddress fileAddress = (FileAddress)_addrList.GetAddressFromDn(dgvMain[0, rowIndex].Value.ToString());
                        if (fileAddress != null)
                        {
                            if (fileAddress.Protocol.Equals("ipx") && string.IsNullOrEmpty(fileAddress.Path))
                            {
                                Message.ShowMessageDlg("3008", "[パス]");
                                dgvMain.CurrentCell = dgvMain[1, rowIndex];
                                return false;
                            }
                            if (fileAddress.Protocol.Equals("smb"))
                            {
                                // The smb URL passes when ChkNumeric rejects its first character
                                // or when ChkIpAddress accepts the whole URL. Only a URL that
                                // starts with a character ChkNumeric accepts, and that
                                // ChkIpAddress rejects, stops the check with 3010. This continue
                                // advances the row loop.
                                if (!CommonUtil.ChkNumeric(fileAddress.Url.Substring(0, 1)) || CommonUtil.ChkIpAddress(fileAddress.Url))
                                {
                                    continue;
                                }
                                Message.ShowMessageDlg("3010", "[ホスト名]");
                                dgvMain.CurrentCell = dgvMain[1, rowIndex];
                                return false;
                            }
                            // Every other file protocol, including ipx with a path, must carry a
                            // user name.
                            if (string.IsNullOrEmpty(fileAddress.Username))
                            {
                                Message.ShowMessageDlg("3008", "[ユーザ名]");
                                dgvMain.CurrentCell = dgvMain[1, rowIndex];
                                return false;
                            }
                        }
                    }
                }
                // The duplicate checks scan every entry in _addrList, not just the rows shown by
                // the current filters. They match the exact runtime type, so a subclass of the
                // group types is not counted. Each Hashtable records the keys already seen, and
                // the first repeat shows its message and returns false.
                Hashtable personalSubdbids = new Hashtable();
                Hashtable loginUserNames = new Hashtable();
                Hashtable userGroupSubdbids = new Hashtable();
                Hashtable userGroupNames = new Hashtable();
                Hashtable personalIds = new Hashtable();
                switch (_addrList.AddrType)
                {
                    // In a personal list, Subdbid and LoginUserName must each be unique among
                    // personal groups. Example: when two groups have Subdbid 5, the second one
                    // fails with 3028 before its login name is compared.
                    case CommonUtil.AddressType.Personal:
                        for (int i = 0; i < _addrList.GetCountAll(); i++)
                        {
                            Address address = _addrList.GetAddress(i);
                            if (address.GetType().Equals(typeof(PersonalGroupAddress)))
                            {
                                PersonalGroupAddress personalGroup = (PersonalGroupAddress)_addrList.GetAddress(i);
                                if (personalSubdbids.ContainsKey(personalGroup.Subdbid))
                                {
                                    Message.ShowMessageDlg("3028");
                                    return false;
                                }
                                personalSubdbids.Add(personalGroup.Subdbid, personalGroup.Subdbid);
                                if (loginUserNames.ContainsKey(personalGroup.LoginUserName))
                                {
                                    Message.ShowMessageDlg("3030");
                                    return false;
                                }
                                loginUserNames.Add(personalGroup.LoginUserName, personalGroup.LoginUserName);
                            }
                        }
                        break;

                    // In a user-group list, Subdbid, UserGroupName and PersonalID must each be
                    // unique among user groups; repeats are reported as 3037, 3039 and 3041. Other
                    // address types skip these checks entirely.
                    case CommonUtil.AddressType.UserGroup:
                        for (int j = 0; j < _addrList.GetCountAll(); j++)
                        {
                            Address groupEntry = _addrList.GetAddress(j);
                            if (groupEntry.GetType().Equals(typeof(UserGroupAddress)))
                            {
                                UserGroupAddress userGroup = (UserGroupAddress)_addrList.GetAddress(j);
                                if (userGroupSubdbids.ContainsKey(userGroup.Subdbid))
                                {
                                    Message.ShowMessageDlg("3037");
                                    return false;
                                }
                                userGroupSubdbids.Add(userGroup.Subdbid, userGroup.Subdbid);
                                if (userGroupNames.ContainsKey(userGroup.UserGroupName))
                                {
                                    Message.ShowMessageDlg("3039");
                                    return false;
                                }
                                userGroupNames.Add(userGroup.UserGroupName, userGroup.UserGroupName);
                                if (personalIds.ContainsKey(userGroup.PersonalID))
                                {
                                    Message.ShowMessageDlg("3041");
                                    return false;
                                }
                                personalIds.Add(userGroup.PersonalID, userGroup.PersonalID);
                            }
                        }
                        break;
                }
                // Reaching this line means the data passed every check, so the check menu item is
                // turned off.
                mnuItemCheck.Enabled = false;
                return true;
            }
            catch
            {
                // The exception is rethrown unchanged to the caller, and finally still writes the
                // trace-out entry.
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Returns false after showing 3007 when the list already holds as many entries as its
        /// address type allows; otherwise returns true. The limits are read as strings from the
        /// machine group and parsed with int.Parse, and any exception is rethrown to the caller.
        /// Address types outside the four cases are not limited.
        /// </summary>
        private bool MaxMemberCheck()
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                bool flag = false;
                switch (_addrList.AddrType)
                {
                    case CommonUtil.AddressType.Standard:
                        if (int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCount) <= _addrList.GetCountAll())
                        {
                            flag = true;
                        }
                        break;

                    case CommonUtil.AddressType.OneTouch:
                        if (int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountOneTouch) <= _addrList.GetCountAll())
                        {
                            flag = true;
                        }
                        break;

                    case CommonUtil.AddressType.Personal:
                        {
                            // A personal list's limit counts each group plus its members: groups +
                            // groups × members per group. Example: 10 groups with 5 members each
                            // gives 10 + 50 = 60, so a list of 60 entries already counts as full.
                            int count = int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountPersonal) + (int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountPersonal) * int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountPersonalMember));
                            if (count <= _addrList.GetCountAll())
                            {
                                flag = true;
                            }
                            break;
                        }
                    case CommonUtil.AddressType.UserGroup:
                        {
                            // User-group lists use the same groups-plus-members formula with their
                            // own two settings.
                            int maxVal = int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountUserGroup) + (int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountUserGroup) * int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountUserGroupMember));
                            if (maxVal <= _addrList.GetCountAll())
                            {
                                flag = true;
                            }
                            break;
                        }
                }
                if (flag)
                {
                    Message.ShowMessageDlg("3007");
                    return false;
                }
                return true;
            }
            catch
            {
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Finds each group in addrList that lists addr among its members, comparing with Equals,
        /// and appends that group to groupList. Returns true if at least one group was found.
        /// groupList is only added to, never cleared, so results accumulate onto whatever the
        /// caller passes. Personal groups, user groups and plain groups are each matched by exact
        /// type.
        /// </summary>
        private bool GroupMemberChk(AddressList addrList, Address addr, ref List<Address> groupList)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                bool flag = false;
                for (int i = 0; i < addrList.GetCountAll(); i++)
                {
                    if (addrList.GetAddress(i).GetType().Equals(typeof(PersonalGroupAddress)))
                    {
                        PersonalGroupAddress personalGroup = (PersonalGroupAddress)addrList.GetAddress(i);
                        List<object> member = personalGroup.GetMember();
                        // The inner loop stops at the first match, so a group is added once per
                        // call even if addr appears in its member list several times.
                        for (int j = 0; j < personalGroup.GetMember().Count; j++)
                        {
                            if (member[j].Equals(addr))
                            {
                                groupList.Add(personalGroup);
                                flag = true;
                                break;
                            }
                        }
                    }
                    if (addrList.GetAddress(i).GetType().Equals(typeof(UserGroupAddress)))
                    {
                        UserGroupAddress userGroup = (UserGroupAddress)addrList.GetAddress(i);
                        List<object> userGroupMembers = userGroup.GetMember();
                        for (int k = 0; k < userGroup.GetMember().Count; k++)
                        {
                            if (userGroupMembers[k].Equals(addr))
                            {
                                groupList.Add(userGroup);
                                flag = true;
                                break;
                            }
                        }
                    }
                    if (addrList.GetAddress(i).GetType().Equals(typeof(GroupAddress)))
                    {
                        GroupAddress group = (GroupAddress)addrList.GetAddress(i);
                        List<object> groupMembers = group.GetMember();
                        for (int m = 0; m < group.GetMember().Count; m++)
                        {
                            if (groupMembers[m].Equals(addr))
                            {
                                groupList.Add(group);
                                flag = true;
                                break;
                            }
                        }
                    }
                }
                return flag;
            }
            catch
            {
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Reports whether a personal group other than the one with Dn dn already uses
        /// changeSubdbid. Skipping the matching Dn lets a caller test a group's new Subdbid without
        /// colliding with the group's own current value. Example: with groups a (Subdbid 3) and b
        /// (Subdbid 4), dn a with 4 returns true, and dn a with 3 returns false.
        /// </summary>
        private bool isPersonalGroup(AddressList addrList, string dn, string changeSubdbid)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                bool flag = false;
                for (int i = 0; i < addrList.GetCountAll(); i++)
                {
                    Address address = addrList.GetAddress(i);
                    if (address.GetType().Equals(typeof(PersonalGroupAddress)))
                    {
                        PersonalGroupAddress personalGroup = (PersonalGroupAddress)addrList.GetAddress(i);
                        if (!personalGroup.Dn.Equals(dn) && personalGroup.Subdbid.Equals(changeSubdbid))
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                return flag;
            }
            catch
            {
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Applies the same test as isPersonalGroup to UserGroupAddress entries. It returns true as
        /// soon as a user group with a different Dn has a Subdbid equal to changeSubdbid.
        /// </summary>
        private bool isUserGroup(AddressList addrList, string dn, string changeSubdbid)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                bool flag = false;
                for (int i = 0; i < addrList.GetCountAll(); i++)
                {
                    Address address = addrList.GetAddress(i);
                    if (address.GetType().Equals(typeof(UserGroupAddress)))
                    {
                        UserGroupAddress userGroup = (UserGroupAddress)addrList.GetAddress(i);
                        if (!userGroup.Dn.Equals(dn) && userGroup.Subdbid.Equals(changeSubdbid))
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                return flag;
            }
            catch
            {
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Reacts to a new kind filter. Pending undo data is cleared in every case, but nothing
        /// else happens until _finPageLoad is set. Exceptions are logged and shown as message 9999
        /// instead of being rethrown.
        /// </summary>
        private void tscKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                clearPUndo();
                if (_finPageLoad)
                {
                    // When the user picked the new kind and the grid fails validation, the change
                    // is undone. For grid-level failures, ErrorCheck has already moved CurrentCell
                    // to the rejected cell. That position is saved, _noCheck is set so the
                    // re-raised selection event passes its own ErrorCheck, the index saved by
                    // tscKind_Enter is restored, and focus and the cell are put back.
                    if (tscKind.Enabled && tscKind.Selected && !ErrorCheck())
                    {
                        int rowIndex = dgvMain.CurrentCell.RowIndex;
                        int columnIndex = dgvMain.CurrentCell.ColumnIndex;
                        _noCheck = true;
                        tscKind.SelectedIndex = _beforeTscKindIndex;
                        dgvMain.Focus();
                        dgvMain.CurrentCell = dgvMain[columnIndex, rowIndex];
                    }
                    else if (tscKind.SelectedIndex >= 0)
                    {
                        // This is the same full-list test as MaxMemberCheck but without the
                        // message; when the list is full, no new row may be added.
                        bool flag = false;
                        switch (_addrList.AddrType)
                        {
                            case CommonUtil.AddressType.Standard:
                                if (int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCount) <= _addrList.GetCountAll())
                                {
                                    flag = true;
                                }
                                break;

                            case CommonUtil.AddressType.OneTouch:
                                if (int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountOneTouch) <= _addrList.GetCountAll())
                                {
                                    flag = true;
                                }
                                break;

                            case CommonUtil.AddressType.Personal:
                                {
                                    int personalMax = int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountPersonal) + (int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountPersonal) * int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountPersonalMember));
                                    if (personalMax <= _addrList.GetCountAll())
                                    {
                                        flag = true;
                                    }
                                    break;
                                }
                            case CommonUtil.AddressType.UserGroup:
                                {
                                    int userGroupMax = int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountUserGroup) + (int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountUserGroup) * int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountUserGroupMember));
                                    if (userGroupMax <= _addrList.GetCountAll())
                                    {
                                        flag = true;
                                    }
                                    break;
                                }
                        }
                        _noDelete = true;
                        SetDataGridColums();
                        SetAddresList();
                        // The all-kinds and group views, and a full list, get no new-row
                        // placeholder. In every other case, turning AllowUserToAddRows off and
                        // then on removes any placeholder and appends a fresh one after the
                        // reloaded rows.
                        if (tscKind.SelectedItem.Equals(KIND_ALL) || tscKind.SelectedItem.Equals(KIND_GROUP) || flag)
                        {
                            _noDelete = true;
                            dgvMain.AllowUserToAddRows = false;
                        }
                        else
                        {
                            _noDelete = true;
                            dgvMain.AllowUserToAddRows = false;
                            dgvMain.AllowUserToAddRows = true;
                        }
                        // When a placeholder row exists, the address-number filter is not at index
                        // 0 and the list is not one-touch, column 2 of the placeholder is made
                        // read-only.
                        if (((dgvMain.Rows.Count > 0) && dgvMain.Rows[dgvMain.Rows.Count - 1].IsNewRow) && ((tscAddressNo.SelectedIndex != 0) && (_addrList.AddrType != CommonUtil.AddressType.OneTouch)))
                        {
                            dgvMain[2, dgvMain.Rows.Count - 1].ReadOnly = true;
                        }
                        // With no current cell the grid has nothing selected, so the detail,
                        // delete and editing commands are disabled; they are not re-enabled here.
                        if (dgvMain.CurrentCell == null)
                        {
                            tsbDetail.Enabled = false;
                            tsbDelete.Enabled = false;
                            mnuItemCut.Enabled = false;
                            mnuItemCopy.Enabled = false;
                            mnuItemPaste.Enabled = false;
                            mnuItemSearch.Enabled = false;
                            mnuItemReplace.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Handles a change of the address-number filter with the same rollback as the kind
        /// handler, restoring _beforeTscAddressNoIndex when ErrorCheck fails. Unlike the kind
        /// handler, it clears all rows before reloading and leaves AllowUserToAddRows unchanged.
        /// </summary>
        private void tscAddressNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                clearPUndo();
                if (_finPageLoad)
                {
                    if (tscAddressNo.Enabled && tscAddressNo.Selected && !ErrorCheck())
                    {
                        int rowIndex = dgvMain.CurrentCell.RowIndex;
                        int columnIndex = dgvMain.CurrentCell.ColumnIndex;
                        _noCheck = true;
                        tscAddressNo.SelectedIndex = _beforeTscAddressNoIndex;
                        dgvMain.Focus();
                        dgvMain.CurrentCell = dgvMain[columnIndex, rowIndex];
                    }
                    else if (tscAddressNo.SelectedIndex >= 0)
                    {
                        _noDelete = true;
                        SetDataGridColums();
                        _noDelete = true;
                        dgvMain.Rows.Clear();
                        SetAddresList();
                        if (((dgvMain.Rows.Count > 0) && dgvMain.Rows[dgvMain.Rows.Count - 1].IsNewRow) && ((tscAddressNo.SelectedIndex != 0) && (_addrList.AddrType != CommonUtil.AddressType.OneTouch)))
                        {
                            dgvMain[2, dgvMain.Rows.Count - 1].ReadOnly = true;
                        }
                        if (dgvMain.CurrentCell == null)
                        {
                            tsbDetail.Enabled = false;
                            tsbDelete.Enabled = false;
                            mnuItemCut.Enabled = false;
                            mnuItemCopy.Enabled = false;
                            mnuItemPaste.Enabled = false;
                            mnuItemSearch.Enabled = false;
                            mnuItemReplace.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Records the kind index when the combo is entered, before the user can change it;
        /// tscKind_SelectedIndexChanged restores this value when validation fails. Unlike the other
        /// methods here, it writes no trace log.
        /// </summary>
        private void tscKind_Enter(object sender, EventArgs e)
        {
            try
            {
                _beforeTscKindIndex = tscKind.SelectedIndex;
            }
            catch (Exception exception)
            {
                DebugLog.ExceptionWriteLog(exception, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }
    }
}
