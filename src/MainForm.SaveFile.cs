/*
 * Saves address lists to disk, either to a remembered path or to one the user picks in a custom
 * save dialog. The dialog always has a character-set combo box, and SaveFile can also add a title
 * box. SaveFileAddressList handles only Personal and UserGroup types and can write several
 * AddressList objects into one file, passing a serial number from write to write. SaveFile writes
 * one Standard or OneTouch list. Both add a CSV filter when the machine group lists address type
 * "98", choose ABKFile or CSVABKFile from GetFileType, and keep the chosen path and character set
 * in form fields so a later call with saveType "0" skips the dialog. Both add the path to the
 * recent-file menu and log entry and exit traces.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

using System.Windows.Forms.VisualStyles;

using Microsoft.VisualBasic.FileIO;

namespace BelnoTo
{
    /// <summary>
    /// MainForm クラスの概要の説明です
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 宛先表ファイル保存処理
        /// </summary>
        /// <param name="addrType">宛先表種別</param>
        /// <history>
        /// 2010/11/05　初版
        /// </history>
        private bool SaveFileAddressList(CommonUtil.AddressType addrType, List<AddressList> saveAddressList, string machineId, string saveType)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name );

                // Only Personal and UserGroup lists are handled here; any other type returns false
                // at once, the same value a cancelled dialog produces.
                if (addrType != CommonUtil.AddressType.Personal && addrType != CommonUtil.AddressType.UserGroup) {
                    return false;
                }
                // The machine group is looked up from the form's current list (_addrList), not
                // from the machineId parameter; it may be null, and then only SJIS and the
                // ABK-only filter are offered.
                MachineGroupInfo machineInfo = _sInfo.GetMachineGroup(_addrList.MachineId);

                // 保存時の文字コードの指定
                string charSet = "SJIS";

                // 文字コードコントロールの生成
                Label lblCharSet = new Label();
                lblCharSet.Text = "文字コード(&C):";
                ComboBox cmbCharSet = new ComboBox();
                cmbCharSet.Items.Add("SJIS");
                // UTF-8 is added only when the machine group enables it; index 0 ("SJIS") is
                // preselected, so cmbCharSet.Text stays "SJIS" unless the user changes it.
                if (machineInfo != null && machineInfo.CharSetUTF8.Enable == 1)
                {
                    cmbCharSet.Items.Add("UTF-8");
                }
                cmbCharSet.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbCharSet.SelectedIndex = 0;

                // 上書き保存用フラグ
                string filter = ""; 	// ファイルダイアログのフィルタ
                string dirName = ""; 	// 保存ディレクトリ名
                string fileName = "";	// ファイル名
                bool overWriteFlag = false; // 上書き保存フラグ

                // 個人登録、グループ登録ABK用の保存ダイアログ・ファイル名セット。個人／グループ／ワンタッチ共有ABK時用の上書保存特殊処理

                filter = "ｻﾝﾌﾟﾙﾃﾞｰﾀﾌｧｲﾙ (*.abk)\0*.abk\0";
                // The filter is a run of NUL-separated description/pattern pairs; the CSV pair is
                // appended when any of the machine group's address types equals "98", and the
                // search stops at the first match.
                if (machineInfo != null)
                {
                    foreach (string type in machineInfo.AddressType)
                    {
                        if (type.Equals("98"))
                        {
                            filter = "ｻﾝﾌﾟﾙﾃﾞｰﾀﾌｧｲﾙ (*.abk)\0*.abk\0ｻﾝﾌﾟﾙﾃﾞｰﾀﾌｧｲﾙ (*.csv)\0*.csv\0";
                            break;
                        }
                    }
                }

                // Address and CharSet hold the path and character set remembered from the last
                // dialog save of this type, kept in separate Personal and UserGroup fields.
                string Address = addrType == CommonUtil.AddressType.Personal ? this._addrListFilePathPersonal : this._addrListFilePathUserGroup;
                string CharSet = addrType == CommonUtil.AddressType.Personal ? this._addrListCharSetPersonal : this._addrListCharSetUserGroup;

                // With saveType "0" and a remembered path, the file is overwritten in place with
                // its earlier character set and no dialog appears; any other saveType, or no
                // remembered path, goes through the dialog.
                if (!string.IsNullOrEmpty(Address) && saveType.Equals("0"))
                {
                    charSet = CharSet;
                    fileName = Address;
                    overWriteFlag = true;
                }
                else
                {
                    switch (addrType)
                    {
                        // 個人宛先表
                        case CommonUtil.AddressType.Personal:
                            dirName = "個人宛先表の保存";
                            fileName = "abook_Personal";
                            // The suggested name is the base name of the last saved file, e.g. a
                            // remembered "team.abk" proposes "team"; with nothing remembered the
                            // fixed default is used.
                            if (!string.IsNullOrEmpty(this._addrListFilePathPersonal))
                            {
                                fileName = Path.GetFileNameWithoutExtension(this._addrListFilePathPersonal);
                            }
                            break;

                        // ユーザーグループ宛先表
                        case CommonUtil.AddressType.UserGroup:
                            dirName = "ユーザーグループ宛先表の保存";
                            fileName = "abook_UserGroup";
                            if (!string.IsNullOrEmpty(this._addrListFilePathUserGroup))
                            {
                                fileName = Path.GetFileNameWithoutExtension(this._addrListFilePathUserGroup);
                            }
                            break;

                        default:
                            return false;
                    }

                    // 保存ダイアログの表示
                    OpenFileDialogCustom dlg = new OpenFileDialogCustom(".abk", fileName, filter,
                        dirName, lblCharSet, cmbCharSet);
                    // The dialog reopens until the user either cancels, which returns false
                    // without writing, or picks a path that is new or confirmed for overwrite.
                    while (true)
                    {
                        if (!dlg.Show())
                        {
                            return false;
                        }
                        // overWriteFlag is still false in this branch, so every existing file
                        // prompts; answering No reopens the dialog rather than cancelling the
                        // save.
                        if (File.Exists(dlg.SelectedPath) && !overWriteFlag)
                        {
                            string msg = dlg.SelectedPath + "は既に存在します。\r\n上書きしますか？";
                            string title = addrType == CommonUtil.AddressType.Personal ? 
                                "個人宛先表の保存" :
                                "ユーザーグループ宛先表の保存";

                            if (!MessageBox.Show(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation).Equals(DialogResult.Yes))
                            {
                                continue;
                            }
                        }
                        break;
                    }

                    // 各種変数格納
                    charSet = cmbCharSet.Text;
                    // The dialog was built with the label and combo box created above, so the
                    // chosen character set is read back from cmbCharSet after it closes.
                    fileName = dlg.SelectedPath;

                    // 上書き保存用変数に値を格納
                    switch (addrType)
                    {
                        case CommonUtil.AddressType.Personal:
                            // Remembering path and character set here lets the next save with
                            // saveType "0" take the no-dialog branch above.
                            this._addrListCharSetPersonal = charSet;
                            this._addrListFilePathPersonal = fileName;
                            break;
                        case CommonUtil.AddressType.UserGroup:
                            this._addrListCharSetUserGroup = charSet;
                            this._addrListFilePathUserGroup = fileName;
                            break;
                        default:
                            break;
                    }
                }

                // 宛先ファイルの書込み
                bool result = true;
                // The target is deleted once before the loop, in both the overwrite and dialog
                // paths, so every list in saveAddressList is written by successive writer calls
                // into a file that starts out absent.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }

                // The starting serial number is chosen by list type from CommonUtil constants,
                // e.g. a Personal save starts from SERIALNUMBER_PERSONALGROUP.
                int serialNumber = 1;
                switch(addrType)
                {
                    case CommonUtil.AddressType.Standard :
                        serialNumber = CommonUtil.SERIALNUMBER_STANDARD;
                        break;
                    case CommonUtil.AddressType.OneTouch:
                        serialNumber = CommonUtil.SERIALNUMBER_ONETOUCH;
                        break;
                    case CommonUtil.AddressType.Personal:
                        serialNumber = CommonUtil.SERIALNUMBER_PERSONALGROUP;
                        break;
                    case CommonUtil.AddressType.UserGroup:
                        serialNumber = CommonUtil.SERIALNUMBER_USERGROUP;
                        break;
                }

                // GetFileType returning 2 selects the CSV writer; any other value uses the ABK
                // writer.
                if (GetFileType(fileName) != 2)
                {
                    ABKFile file = new ABKFile();

                    foreach (AddressList addr in saveAddressList)
                    {
                        // Lists with no entries are skipped, so they write nothing and leave
                        // serialNumber unchanged.
                        if (addr.GetCountAll() < 1)
                        {
                            continue;
                        }

                        // serialNumber is passed by ref, so whatever value one write leaves in it
                        // is the start for the next list's write. A failed write sets result
                        // false, but the remaining lists are still written.
                        if (!file.WriteABKFile(fileName, addr, _sInfo, machineId, charSet, ref serialNumber))
                        {
                            result = false;
                        }
                    }
                }
                else
                {
                    CSVABKFile file = new CSVABKFile();

                    foreach (AddressList addr in saveAddressList)
                    {
                        if (addr.GetCountAll() < 1)
                        {
                            continue;
                        }

                        if (!file.WriteCSVABKFile(fileName, addr, _sInfo, machineId, charSet, ref serialNumber))
                        {
                            result = false;
                        }
                    }
                }
                // result only decides whether the completion message appears; the recent-file list
                // is still updated and true is returned after a failed write.
                if (result)
                {
                    // The completion message id depends on type: "2008" for Personal, "2009" for
                    // UserGroup.
                    string strMessage = addrType == CommonUtil.AddressType.Personal ? "2008" : "2009";

                    Message.ShowMessageDlg(strMessage);
                }
                // 最近使ったファイルの更新
                AddRecentFileListMenuItem(fileName);
                return true;
            }
            catch
            {
                // Exceptions are rethrown unchanged; the finally block still records the exit
                // trace.
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// ファイル保存処理
        /// </summary>
        /// <param name="addrNo">保存宛先表番号</param>
        /// <returns>
        /// True:保存成功
        /// False:保存キャンセル</returns>
        /// <hitoty>
        /// 2010/11/05　初版
        /// </hitoty>
        private Boolean SaveFile(string addrNo, AddressList addrList, string saveType)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // An empty list returns true at once: no dialog, no file written and no
                // recent-file update.
                if (addrList.GetCountAll() < 1)
                {
                    return true;
                }

                // As in SaveFileAddressList, the machine group comes from _addrList, and a null
                // group removes the UTF-8 option and the CSV filter.
                MachineGroupInfo machineInfo = _sInfo.GetMachineGroup(_addrList.MachineId);

                // 宛先表タイトルコントロールの生成
                Label lblAddrTitle = new Label();
                lblAddrTitle.Text = "宛先表タイトル(&A):";
                // The title box is prefilled with the form's current list name; MaxLength limits
                // typed input to 16 characters.
                TextBox txtAddrTitle = new TextBox();
                txtAddrTitle.BorderStyle = BorderStyle.Fixed3D;
                txtAddrTitle.Text = _addrList.AddressBookName;
                txtAddrTitle.MaxLength = 16;

                // 保存時の文字コードの指定
                string charSet = "SJIS";

                // 文字コードコントロールの生成
                Label lblCharSet = new Label();
                lblCharSet.Text = "文字コード(&C):";
                ComboBox cmbCharSet = new ComboBox();
                cmbCharSet.Items.Add("SJIS");
                if (machineInfo != null && machineInfo.CharSetUTF8.Enable == 1)
                {
                    cmbCharSet.Items.Add("UTF-8");
                }
                cmbCharSet.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbCharSet.SelectedIndex = 0;

                // 上書き保存用フラグ
                string filter = "";     // ファイルダイアログのフィルタ
                string dirName = "";    // 保存ディレクトリ名
                string fileName = "";   // ファイル名
                bool overWriteFlag = false; // 上書き保存フラグ

                filter = "ｻﾝﾌﾟﾙﾃﾞｰﾀﾌｧｲﾙ (*.abk)\0*.abk\0";
                if (machineInfo != null)
                {
                    foreach (string type in machineInfo.AddressType)
                    {
                        if (type.Equals("98"))
                        {
                            filter = "ｻﾝﾌﾟﾙﾃﾞｰﾀﾌｧｲﾙ (*.abk)\0*.abk\0ｻﾝﾌﾟﾙﾃﾞｰﾀﾌｧｲﾙ (*.csv)\0*.csv\0";
                            break;
                        }
                    }
                }

                // Overwrite save reuses the path and character set stored on addrList itself; it
                // needs saveType "0" and a non-empty FilePath, otherwise the dialog is shown.
                if (!string.IsNullOrEmpty(addrList.FilePath) && saveType.Equals("0"))
                {
                    fileName = addrList.FilePath;
                    charSet = addrList.CharSet;

                    // 上書きフラグ有効
                    overWriteFlag = true;
                }
                else
                {
                    // 保存先ダイアログ表示
                    switch (_addrList.AddrType)
                    {
                        // 標準宛先表
                        case CommonUtil.AddressType.Standard:
                            // For Standard lists the caption and default name include addrNo, e.g.
                            // addrNo "3" gives "abook_3" unless GetFilePath("3") returns a path,
                            // whose base name is then suggested.
                            dirName = "宛先表" + addrNo + "の保存";
                            fileName = "abook_" + addrNo;
                            string tempPath = GetFilePath(addrNo);
                            if (!string.IsNullOrEmpty(tempPath))
                            {
                                fileName = Path.GetFileNameWithoutExtension(tempPath);
                            }
                            break;

                        // ワンタッチ宛先表
                        case CommonUtil.AddressType.OneTouch:
                            dirName = "ワンタッチ宛先表の保存";
                            fileName = "OneTouch";
                            if (!string.IsNullOrEmpty(this._addrListFilePathOneTouch))
                            {
                                fileName = Path.GetFileNameWithoutExtension(this._addrListFilePathOneTouch);
                            }
                            break;
                    }

                    // The title controls are added to the dialog only for non-OneTouch lists whose
                    // machine group enables SubAddressBookName; otherwise only the character-set
                    // controls are shown.
                    if (_addrList.AddrType != CommonUtil.AddressType.OneTouch
                        && _sInfo.GetMachineGroup(_addrList.MachineId).SubAddressBookName.Enable.Equals(1))
                    {
                        // 保存ダイアログの表示
                        OpenFileDialogCustom dlg = new OpenFileDialogCustom(".abk", fileName, filter,
                            dirName, lblCharSet, cmbCharSet, lblAddrTitle, txtAddrTitle);

                        while (true)
                        {
                            if (!dlg.Show())
                            {
                                return false;
                            }

                            // A title rejected by CommonUtil.ChkStringBytes with the bounds 0 and
                            // 16 shows message "3009" naming the title field and reopens the
                            // dialog.
                            if (!CommonUtil.ChkStringBytes(txtAddrTitle.Text, 0, 16))
                            {
                                Message.ShowMessageDlg("3009", "宛先表タイトル");
                                continue;
                            }

                            // Answering No to the overwrite prompt reopens the dialog; cancelling
                            // the dialog returns false without writing.
                            if (File.Exists(dlg.SelectedPath) && !overWriteFlag)
                            {
                                if (!MessageBox.Show(dlg.SelectedPath + "は既に存在します。\r\n上書きしますか？",
                                    "宛先表" + addrNo + "の保存", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation).Equals(DialogResult.Yes))
                                {
                                    continue;
                                }
                            }
                            break;
                        }

                        // 各種変数格納
                        charSet = cmbCharSet.Text;
                        fileName = dlg.SelectedPath;
                    }
                    else
                    {
                        // Same loop without the title check, used when title editing is not
                        // offered.
                        OpenFileDialogCustom dlgTemp = new OpenFileDialogCustom(".abk", fileName, filter,
                            dirName, lblCharSet, cmbCharSet);
                        while (true)
                        {
                            if (!dlgTemp.Show())
                            {
                                return false;
                            }
                            if (File.Exists(dlgTemp.SelectedPath) && !overWriteFlag)
                            {
                                if (!MessageBox.Show(dlgTemp.SelectedPath + "は既に存在します。\r\n上書きしますか？",
                                    "宛先表" + addrNo + "の保存", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation).Equals(DialogResult.Yes))
                                {
                                    continue;
                                }
                            }
                            break;
                        }

                        // 各種変数格納
                        charSet = cmbCharSet.Text;
                        fileName = dlgTemp.SelectedPath;
                    }

                    // 上書き保存用変数に値を格納
                    if (_addrList.AddrType != CommonUtil.AddressType.OneTouch)
                    {
                        // Non-OneTouch saves keep path and character set in the numbered fields
                        // for addrNo; a number matching no case stores nothing.
                        switch (addrNo)
                        {
                            case "1":
                                this._addrListFilePath01 = fileName;
                                this._addrListCharSet01 = charSet;
                                break;
                            case "2":
                                this._addrListFilePath02 = fileName;
                                this._addrListCharSet02 = charSet;
                                break;
                            case "3":
                                this._addrListFilePath03 = fileName;
                                this._addrListCharSet03 = charSet;
                                break;
                            case "4":
                                this._addrListFilePath04 = fileName;
                                this._addrListCharSet04 = charSet;
                                break;
                            case "5":
                                this._addrListFilePath05 = fileName;
                                this._addrListCharSet05 = charSet;
                                break;
                            case "6":
                                this._addrListFilePath06 = fileName;
                                this._addrListCharSet06 = charSet;
                                break;
                            case "7":
                                this._addrListFilePath07 = fileName;
                                this._addrListCharSet07 = charSet;
                                break;
                            case "8":
                                this._addrListFilePath08 = fileName;
                                this._addrListCharSet08 = charSet;
                                break;
                            case "9":
                                this._addrListFilePath09 = fileName;
                                this._addrListCharSet09 = charSet;
                                break;
                            case "10":
                                this._addrListFilePath10 = fileName;
                                this._addrListCharSet10 = charSet;
                                break;
                            case "11":
                            case"12":
                                this._addrListFilePath12 = fileName;
                                this._addrListCharSet12 = charSet;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // OneTouch saves keep path and character set in the OneTouch fields, which
                        // also supply the suggested file name next time.
                        this._addrListFilePathOneTouch = fileName;
                        this._addrListCharSetOneTouch = charSet;
                    }
                }

                // ファイル名設定
                addrList.FilePath = fileName;
                // 文字コード設定
                addrList.CharSet = charSet;
                // The title is taken from txtAddrTitle even when the box was not shown, so it then
                // keeps the prefilled _addrList.AddressBookName. FilePath and CharSet are set on
                // addrList before writing, so a later saveType "0" call overwrites this path.
                addrList.AddressBookName = txtAddrTitle.Text;

                // ファイルの書込み
                if (GetFileType(fileName) != 2)
                {
                    ABKFile file = new ABKFile();
                    // After a successful OneTouch write the change flag is cleared and
                    // FormTileDisplay runs; a Standard list shows message "2003" with its number.
                    // A failed write shows no message.
                    if (file.WriteABKFile(fileName, addrList, _sInfo, _addrList.MachineId, charSet))
                    {
                        if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                        {
                            Message.ShowMessageDlg("2004");
                            _chgFlg = false;
                            FormTileDisplay();
                        }
                        else
                        {
                            Message.ShowMessageDlg("2003", addrNo);
                        }
                    }
                }
                else
                {
                    // The CSV branch deletes an existing target before writing; the ABK branch
                    // passes the path straight to WriteABKFile.
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }

                    CSVABKFile file = new CSVABKFile();
                    if (file.WriteCSVABKFile(fileName, addrList, _sInfo, _addrList.MachineId, charSet))
                    {
                        if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                        {
                            Message.ShowMessageDlg("2004");

                            _chgFlg = false;
                            FormTileDisplay();
                        }
                        else
                        {
                            Message.ShowMessageDlg("2003", addrNo);
                        }
                    }
                }
                // 最近使ったファイルの更新
                AddRecentFileListMenuItem(fileName);

                // true means the save was not cancelled, whether or not the writer reported
                // success.
                return true;
            }
            catch
            {
                // Exceptions are rethrown unchanged after the finally block logs the exit trace.
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
    }
}
