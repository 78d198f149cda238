/*
 * Keeps a four-slot most-recently-used file list in step with the File menu and the current user's
 * registry, opens the right add or edit dialog for the address row selected in the main grid, and
 * classifies a file path as ABK, CSV or neither by its extension. AddRecentFileListMenuItem
 * reorders the _recentFile1 to _recentFile4 fields, then calls SetRecentFileListMenuItem to redraw
 * the menu. SaveRecentFileListMenuItem writes those same four fields to the registry as File1 to
 * File4. GetShowDlg reads the grid, runs a modal dialog, writes the result back through the
 * SetAddressList* methods and _addrList, and calls EditMode only when the dialog reports an
 * update. Each method writes In and Out trace entries through DebugLog.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BelnoTo;


namespace BelnoTo
{
	public partial class MainForm : Form
	{
		#region 関数
        /// <summary>
        /// 最近使用したファイルをメニューバーのファイルメニューに追加します
        /// </summary>
        /// <param name="filePath">最近使用したファイルのファイルパス</param>
        private void AddRecentFileListMenuItem(string filePath)
        {
            try
            {
                // The Out trace entry is written in the finally block, so it is logged on the
                // early return and on a thrown exception as well. filePath must not be null,
                // because Equals is called on it. The comparison is ordinal and case-sensitive, so
                // the same path with different casing counts as a new entry.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                // 引数として渡された最近使用したファイルのファイルパスをもとに
                // 画面レイアウトを更新する
                if (filePath.Equals(this._recentFile1))
                {
                    // ファイルパスが「1.最近使用したファイル」と等しい場合
                    // ﾒﾆｭｰ表示を変えず　何もしない
                    return;
                }

                // Moving an entry from slot 2 to the top swaps slots 1 and 2. For example, the
                // list A,B,C,D opened with B becomes B,A,C,D, and slots 3 and 4 keep their values.
                if (filePath.Equals(this._recentFile2))
                {
                    // ファイルパスが「2.最近使用したファイル」と等しい場合
                    // 1.最近使用したファイル、2.最近使用したファイルを入れ替える
                    _recentFile2 = _recentFile1;
                    _recentFile1 = filePath;
                }
                else if (filePath.Equals(this._recentFile3))
                {
                    // ファイルパスが「3.最近使用したファイル」と等しい場合
                    // 1.最近使用したファイル、2.最近使用したファイル、3.最近使用したファイルを入れ替える
                    _recentFile3 = _recentFile2;
                    // The list A,B,C,D opened with C becomes C,A,B,D. Slots 1 to 3 rotate, and
                    // slot 4 is left alone.
                    _recentFile2 = _recentFile1;
                    _recentFile1 = filePath;
                }
                else
                {
                    // 上記以外の場合
                    // 1.最近使用したファイル、2.最近使用したファイル、3.最近使用したファイル、
                    // 4.最近使用したファイルを順に繰り下げる
                    _recentFile4 = _recentFile3;
                    // This branch handles both a new path and one equal to slot 4. A new path E
                    // turns A,B,C,D into E,A,B,C and drops D. Opening D also gives D,A,B,C,
                    // because the old slot-4 value is overwritten before D is written to slot 1.
                    _recentFile3 = _recentFile2;
                    _recentFile2 = _recentFile1;
                    _recentFile1 = filePath;
                }
                // The menu is refreshed only when the order changed. The slot-1 case returns
                // before reaching this call.
                SetRecentFileListMenuItem();
            }
            catch
            {
                // The exception is rethrown with its original stack trace, so the caller handles
                // it. This catch block exists only so that the finally trace still runs.
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 「最近使用したファイル」をレジストリに保存する。
        /// </summary>
        private void SaveRecentFileListMenuItem()
        {
            try
            {
                // The four values are written in order, and the method stops at the first one that
                // fails. Values already written stay in the registry, so a failure on File3 leaves
                // File1 and File2 updated and File4 unchanged.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                // 最近使用したファイルリストのレジストリを更新する
                // 1.最近使用したファイル
                if (!CommonUtil.SetRegValue(CommonUtil.RegType.CurrentUser,
                    CommonUtil.RegValueType.String, this._sInfo.REG_KEY_RECENTFILELIST, "File1", this._recentFile1))
                {
                    //レジストリの保存に失敗
                    throw new AddressEditorException(9006);
                }
                // 2.最近使用したファイル
                if (!CommonUtil.SetRegValue(CommonUtil.RegType.CurrentUser,
                    CommonUtil.RegValueType.String, this._sInfo.REG_KEY_RECENTFILELIST, "File2", this._recentFile2))
                {
                    //レジストリの保存に失敗
                    throw new AddressEditorException(9006);
                }
                // 3.最近使用したファイル
                if (!CommonUtil.SetRegValue(CommonUtil.RegType.CurrentUser,
                    CommonUtil.RegValueType.String, this._sInfo.REG_KEY_RECENTFILELIST, "File3", this._recentFile3))
                {
                    //レジストリの保存に失敗
                    throw new AddressEditorException(9006);
                }
                // 4.最近使用したファイル
                if (!CommonUtil.SetRegValue(CommonUtil.RegType.CurrentUser,
                    CommonUtil.RegValueType.String, this._sInfo.REG_KEY_RECENTFILELIST, "File4", this._recentFile4))
                {
                    //レジストリの保存に失敗
                    throw new AddressEditorException(9006);
                }
            }
            catch
            {
                // AddressEditorException(9006), or any other error from SetRegValue, is passed up
                // to the caller unchanged.
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

		/// <summary>
		/// 選択セルの行から送信先を識別しダイアログを起動する
		/// </summary>
		private void GetShowDlg()
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
				// This flag stays false unless a dialog returns something other than Cancel and
				// reports IsUpdate. It alone decides whether EditMode is called at the end.
				bool m_dlgOk = false;
				// With no current cell, the method does nothing apart from writing the trace
				// entries.
				if (dgvMain.CurrentCell != null)
				{
					// The grid columns are used by position: column 0 holds the number, column 1
					// the kind text, and column 2 the list-number text.
					string machineId = _addrList.MachineId;
					DialogResult retdlg = DialogResult.None;
					Address addr = null;
					// A new-address row has no number, so Dn stays "0" and int.Parse(Dn) passes 0
					// to the SetAddressList* methods. An existing row replaces it with the text
					// from column 0.
					string Dn = "0";
					int rIndex = dgvMain.CurrentCellAddress.Y;
					// A null value in column 0 marks the row used to add a destination. Column 1
					// must then hold one of five kind strings. Any other text matches no branch,
					// so nothing is added and m_dlgOk stays false.
					if (dgvMain.Rows[rIndex].Cells[0].Value == null)
					{
						//宛先追加 先頭row::Dn==nullを選択
						string kind = dgvMain.Rows[rIndex].Cells[1].Value.ToString();

						// Eメール
						if (kind.Equals("Eメール"))
						{
							// A blank address is created and passed to the dialog, with the final
							// argument true. The dialog fills the object in, and the same object
							// is then given a Subdbid and added to _addrList.
							addr = new EMailAddress();
							EMailDlg emailDlg = new EMailDlg((EMailAddress)addr, _sInfo, machineId, _addrList.AddrType, true);
							// Cancel returns at once, before Subdbid is set or AddAdress is
							// called, so the list and the grid stay unchanged.
							retdlg = emailDlg.ShowDialog();
							if (retdlg.Equals(DialogResult.Cancel))
							{
								return;
							}
							m_dlgOk = emailDlg.IsUpdate;
							// kindTitle is the prefix that is removed from the column 2 text to
							// leave only the number. Any AddrType not listed keeps "宛先表".
							string kindTitle = "宛先表";
							switch (_addrList.AddrType)
							{
								case CommonUtil.AddressType.Standard:
									kindTitle = "宛先表";
									break;
								case CommonUtil.AddressType.OneTouch:
									kindTitle = "ﾜﾝﾀｯﾁ";
									break;
								case CommonUtil.AddressType.Personal:
									kindTitle = CommonUtil.ADDRESSLISTNO_PERSONALGROUP;
									break;
								case CommonUtil.AddressType.UserGroup:
									kindTitle = CommonUtil.ADDRESSLISTNO_USERGROUP;
									break;
								default:
									break;
							}
							// In a Standard list, a row whose column 2 equals
							// ADDRESSLISTNO_TEXT_ADMIN gets the fixed Subdbid "11" and does not go
							// through prefix removal.
							if ((_addrList.AddrType == CommonUtil.AddressType.Standard)
								&& dgvMain.Rows[rIndex].Cells[2].Value.ToString().Equals(CommonUtil.ADDRESSLISTNO_TEXT_ADMIN))
							{
								addr.Subdbid = "11";
							}
							else
							{
								// Replace removes every occurrence of kindTitle, not just a
								// leading one. With AddrType OneTouch and a cell reading
								// "ﾜﾝﾀｯﾁ012", Subdbid becomes "012".
								addr.Subdbid = dgvMain.Rows[rIndex].Cells[2].Value.ToString().
									Replace(kindTitle, "");
							}

							// ワンタッチの場合はFAXと同じように番号を入れる（2009/11/30追加）
							if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
							{
								// For one-touch lists the number is normalised and also copied to
								// Dn, so "012" becomes "12". A Subdbid that is not an integer
								// throws FormatException here, and the outer catch handles it.
								addr.Dn = int.Parse(addr.Subdbid).ToString();
							}
							else
							{
								int rVal = 0;
								// A numeric access code loses its leading zeros, so "007" becomes
								// "7". A code that is not numeric, or is null, makes TryParse
								// return false and is left as it is.
								if (int.TryParse(addr.Accesscode, out rVal))
								{
									addr.Accesscode = int.Parse(addr.Accesscode).ToString();
								}
							}
							
							// The grid row is updated before the address is added to _addrList,
							// using the same object and the number 0 taken from Dn.
							SetAddressListEmail((EMailAddress)addr, int.Parse(Dn), addr.Subdbid, rIndex);

							_addrList.AddAdress(addr);
						}
						else if (kind.Equals("Iファクス"))
						{
							// The I-fax, fax, IP-fax and file branches below follow the same steps
							// as the e-mail branch. Only the address class, the dialog, and the
							// Set method called at the end differ.
							addr = new IFaxAddress();
							IFaxDlg ifaxDlg = new IFaxDlg((IFaxAddress)addr, _sInfo, machineId, _addrList.AddrType, true);
							retdlg = ifaxDlg.ShowDialog();
							if (retdlg.Equals(DialogResult.Cancel))
							{
								return;
							}
							m_dlgOk = ifaxDlg.IsUpdate;
							string kindTitle = "宛先表";
							switch (_addrList.AddrType)
							{
								case CommonUtil.AddressType.Standard:
									kindTitle = "宛先表";
									break;
								case CommonUtil.AddressType.OneTouch:
									kindTitle = "ﾜﾝﾀｯﾁ";
									break;
								case CommonUtil.AddressType.Personal:
									kindTitle = CommonUtil.ADDRESSLISTNO_PERSONALGROUP;
									break;
								case CommonUtil.AddressType.UserGroup:
									kindTitle = CommonUtil.ADDRESSLISTNO_USERGROUP;
									break;
								default:
									break;
							}
							if ((_addrList.AddrType == CommonUtil.AddressType.Standard)
								&& dgvMain.Rows[rIndex].Cells[2].Value.ToString().Equals(CommonUtil.ADDRESSLISTNO_TEXT_ADMIN))
							{
								addr.Subdbid = "11";
							}
							else
							{
								addr.Subdbid = dgvMain.Rows[rIndex].Cells[2].Value.ToString().
									Replace(kindTitle, "");
							}

							// ワンタッチの場合はFAXと同じように番号を入れる（2009/11/30追加）
							if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
							{
								addr.Dn = int.Parse(addr.Subdbid).ToString();
							}
							else
							{
								int rVal = 0;
								if (int.TryParse(addr.Accesscode, out rVal))
								{
									addr.Accesscode = int.Parse(addr.Accesscode).ToString();
								}
							}
							
							SetAddressListIfax((IFaxAddress)addr, int.Parse(Dn), addr.Subdbid, rIndex);

							_addrList.AddAdress(addr);
						}
						else if (kind.Equals("ファクス"))
						{
							// The fax and IP-fax dialogs also take _addrList.FaxEnable or
							// IpfaxEnable, which the other kinds do not receive.
							addr = new FaxAddress();
							FaxDlg faxDlg = new FaxDlg((FaxAddress)addr, _sInfo,
								machineId, _addrList.FaxEnable, _addrList.AddrType, true);
							retdlg = faxDlg.ShowDialog();
							if (retdlg.Equals(DialogResult.Cancel))
							{
								return;
							}
							m_dlgOk = faxDlg.IsUpdate;
							string kindTitle = "宛先表";
							switch (_addrList.AddrType)
							{
								case CommonUtil.AddressType.Standard:
									kindTitle = "宛先表";
									break;
								case CommonUtil.AddressType.OneTouch:
									kindTitle = "ﾜﾝﾀｯﾁ";
									break;
								case CommonUtil.AddressType.Personal:
									kindTitle = CommonUtil.ADDRESSLISTNO_PERSONALGROUP;
									break;
								case CommonUtil.AddressType.UserGroup:
									kindTitle = CommonUtil.ADDRESSLISTNO_USERGROUP;
									break;
								default:
									break;
							}
							if ((_addrList.AddrType == CommonUtil.AddressType.Standard)
								&& dgvMain.Rows[rIndex].Cells[2].Value.ToString().Equals(CommonUtil.ADDRESSLISTNO_TEXT_ADMIN))
							{
								addr.Subdbid = "11";
							}
							else
							{
								addr.Subdbid = dgvMain.Rows[rIndex].Cells[2].Value.ToString().
									Replace(kindTitle, "");
							}

							// ワンタッチの場合はFAXと同じように番号を入れる（2009/11/30追加）
							if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
							{
								addr.Dn = int.Parse(addr.Subdbid).ToString();
							}
							else
							{
								int rVal = 0;
								if (int.TryParse(addr.Accesscode, out rVal))
								{
									addr.Accesscode = int.Parse(addr.Accesscode).ToString();
								}
							}
							
							SetAddressListFax((FaxAddress)addr, int.Parse(Dn), addr.Subdbid, rIndex);

							_addrList.AddAdress(addr);
						}
						else if (kind.Equals("IPファクス"))
						{
							addr = new IPFaxAddress();
							IPFaxDlg ipfaxDlg = new IPFaxDlg((IPFaxAddress)addr, _sInfo,
								machineId, _addrList.IpfaxEnable, _addrList.AddrType, true);
							retdlg = ipfaxDlg.ShowDialog();
							if (retdlg.Equals(DialogResult.Cancel))
							{
								return;
							}
							m_dlgOk = ipfaxDlg.IsUpdate;
							string kindTitle = "宛先表";
							switch (_addrList.AddrType)
							{
								case CommonUtil.AddressType.Standard:
									kindTitle = "宛先表";
									break;
								case CommonUtil.AddressType.OneTouch:
									kindTitle = "ﾜﾝﾀｯﾁ";
									break;
								case CommonUtil.AddressType.Personal:
									kindTitle = CommonUtil.ADDRESSLISTNO_PERSONALGROUP;
									break;
								case CommonUtil.AddressType.UserGroup:
									kindTitle = CommonUtil.ADDRESSLISTNO_USERGROUP;
									break;
								default:
									break;
							}
							if ((_addrList.AddrType == CommonUtil.AddressType.Standard)
								&& dgvMain.Rows[rIndex].Cells[2].Value.ToString().Equals(CommonUtil.ADDRESSLISTNO_TEXT_ADMIN))
							{
								addr.Subdbid = "11";
							}
							else
							{
								addr.Subdbid = dgvMain.Rows[rIndex].Cells[2].Value.ToString().
									Replace(kindTitle, "");
							}

							// ワンタッチの場合はFAXと同じように番号を入れる（2009/11/30追加）
							if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
							{
								addr.Dn = int.Parse(addr.Subdbid).ToString();
							}
							else
							{
								int rVal = 0;
								if (int.TryParse(addr.Accesscode, out rVal))
								{
									addr.Accesscode = int.Parse(addr.Accesscode).ToString();
								}
							}
							
							SetAddressListIPFax((IPFaxAddress)addr, int.Parse(Dn), addr.Subdbid, rIndex);

							_addrList.AddAdress(addr);
						}
						else if (kind.Equals("ファイル"))
						{
							addr = new FileAddress();
							FileDlg fileDlg = new FileDlg((FileAddress)addr, _sInfo, machineId, _addrList.AddrType, true);
							retdlg = fileDlg.ShowDialog();
							if (retdlg.Equals(DialogResult.Cancel))
							{
								return;
							}
							m_dlgOk = fileDlg.IsUpdate;
							string kindTitle = "宛先表";
							switch (_addrList.AddrType)
							{
								case CommonUtil.AddressType.Standard:
									kindTitle = "宛先表";
									break;
								case CommonUtil.AddressType.OneTouch:
									kindTitle = "ﾜﾝﾀｯﾁ";
									break;
								case CommonUtil.AddressType.Personal:
									kindTitle = CommonUtil.ADDRESSLISTNO_PERSONALGROUP;
									break;
								case CommonUtil.AddressType.UserGroup:
									kindTitle = CommonUtil.ADDRESSLISTNO_USERGROUP;
									break;
								default:
									break;
							}
							if ((_addrList.AddrType == CommonUtil.AddressType.Standard)
								&& dgvMain.Rows[rIndex].Cells[2].Value.ToString().Equals(CommonUtil.ADDRESSLISTNO_TEXT_ADMIN))
							{
								addr.Subdbid = "11";
							}
							else
							{
								addr.Subdbid = dgvMain.Rows[rIndex].Cells[2].Value.ToString().
									Replace(kindTitle, "");
							}

							// ワンタッチの場合はFAXと同じように番号を入れる（2009/11/30追加）
							if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
							{
								addr.Dn = int.Parse(addr.Subdbid).ToString();
							}
							else
							{
								int rVal = 0;
								if (int.TryParse(addr.Accesscode, out rVal))
								{
									addr.Accesscode = int.Parse(addr.Accesscode).ToString();
								}
							}
							
							SetAddressListFile((FileAddress)addr, int.Parse(Dn), addr.Subdbid, rIndex);

							_addrList.AddAdress(addr);
						}
					}
					else
					{
						// For an existing row, the number in column 0 is used to look up the
						// stored address, and the dialog receives false as its last argument. The
						// object is edited in place, and nothing is passed to AddAdress.
						Dn = dgvMain.Rows[rIndex].Cells[0].Value.ToString();
						addr = _addrList.GetAddressFromDn(Dn);
						// These checks use exact runtime types, so a subclass of any of these
						// classes matches none of them. The checks are separate if statements, but
						// an object has one runtime type, so at most one dialog opens.
						if (addr.GetType().Equals(typeof(EMailAddress)))
						{
							EMailDlg emailDlg = new EMailDlg((EMailAddress)addr, _sInfo, machineId, _addrList.AddrType, false);
							retdlg = emailDlg.ShowDialog();
							if (retdlg.Equals(DialogResult.Cancel))
							{
								return;
							}
							// （2009/11/30追加）
							int rVal = 0;
							if (int.TryParse(addr.Accesscode, out rVal))
							{
								addr.Accesscode = int.Parse(addr.Accesscode).ToString();
							}
							m_dlgOk = emailDlg.IsUpdate;
							
							SetAddressListEmail((EMailAddress)addr, int.Parse(Dn), addr.Subdbid, rIndex);
						}
						if (addr.GetType().Equals(typeof(IFaxAddress)))
						{
							IFaxDlg ifaxDlg = new IFaxDlg((IFaxAddress)addr, _sInfo, machineId, _addrList.AddrType, false);
							retdlg = ifaxDlg.ShowDialog();
							if (retdlg.Equals(DialogResult.Cancel))
							{
								return;
							}
							// （2009/11/30追加）
							int rVal = 0;
							if (int.TryParse(addr.Accesscode, out rVal))
							{
								addr.Accesscode = int.Parse(addr.Accesscode).ToString();
							}
							m_dlgOk = ifaxDlg.IsUpdate;

							SetAddressListIfax((IFaxAddress)addr, int.Parse(Dn), addr.Subdbid, rIndex);
						}
						if (addr.GetType().Equals(typeof(FaxAddress)))
						{
							FaxDlg faxDlg = new FaxDlg((FaxAddress)addr, _sInfo, machineId, _addrList.FaxEnable, _addrList.AddrType, false);
							retdlg = faxDlg.ShowDialog();
							if (retdlg.Equals(DialogResult.Cancel))
							{
								return;
							}
							// （2009/11/30追加）
							int rVal = 0;
							if (int.TryParse(addr.Accesscode, out rVal))
							{
								addr.Accesscode = int.Parse(addr.Accesscode).ToString();
							}
							m_dlgOk = faxDlg.IsUpdate;

							SetAddressListFax((FaxAddress)addr, int.Parse(Dn), addr.Subdbid, rIndex);
						}
						if (addr.GetType().Equals(typeof(IPFaxAddress)))
						{
							IPFaxDlg ipfaxDlg = new IPFaxDlg((IPFaxAddress)addr, _sInfo, machineId, _addrList.IpfaxEnable, _addrList.AddrType, false);
							retdlg = ipfaxDlg.ShowDialog();
							if (retdlg.Equals(DialogResult.Cancel))
							{
								return;
							}
							// （2009/11/30追加）
							int rVal = 0;
							if (int.TryParse(addr.Accesscode, out rVal))
							{
								addr.Accesscode = int.Parse(addr.Accesscode).ToString();
							}
							m_dlgOk = ipfaxDlg.IsUpdate;

							SetAddressListIPFax((IPFaxAddress)addr, int.Parse(Dn), addr.Subdbid, rIndex);
						}
						if (addr.GetType().Equals(typeof(FileAddress)))
						{
							FileDlg fileDlg = new FileDlg((FileAddress)addr, _sInfo, machineId, _addrList.AddrType, false);
							retdlg = fileDlg.ShowDialog();
							if (retdlg.Equals(DialogResult.Cancel))
							{
								return;
							}
							// （2009/11/30追加）
							int rVal = 0;
							if (int.TryParse(addr.Accesscode, out rVal))
							{
								addr.Accesscode = int.Parse(addr.Accesscode).ToString();
							}
							m_dlgOk = fileDlg.IsUpdate;

							SetAddressListFile((FileAddress)addr, int.Parse(Dn), addr.Subdbid, rIndex);
						}
						if (addr.GetType().Equals(typeof(PersonalGroupAddress)))
						{
							// The list number is saved before the group dialog runs, so a change
							// made inside the dialog can be detected afterwards.
							string currentDn = addr.Subdbid;

							PersonalGroupDlg personalDlg = new PersonalGroupDlg(_addrList, (PersonalGroupAddress)addr, _sInfo, machineId, false);
							retdlg = personalDlg.ShowDialog();
							if (retdlg.Equals(DialogResult.Cancel))
							{
								return;
							}
							// _noChange is set to true only when the dialog changed Subdbid. It is
							// never reset to false here.
							if (!currentDn.Equals(addr.Subdbid))
							{
								// 送信先番号が変更されて入れば変更されフラグを有効にする
								_noChange = true;
							}
							// （2009/11/30追加）
							int rVal = 0;
							if (int.TryParse(addr.Accesscode, out rVal))
							{
								addr.Accesscode = int.Parse(addr.Accesscode).ToString();
							}
							m_dlgOk = personalDlg.IsUpdate;

							SetAddressListPersonalGroup((PersonalGroupAddress)addr, int.Parse(Dn), addr.Subdbid, rIndex);
						}
						if (addr.GetType().Equals(typeof(UserGroupAddress)))
						{
							string currentDn = addr.Subdbid;

							UserGroupDlg userDlg = new UserGroupDlg(_addrList, (UserGroupAddress)addr, _sInfo, machineId, false);
							retdlg = userDlg.ShowDialog();
							if (retdlg.Equals(DialogResult.Cancel))
							{
								return;
							}
							if (!currentDn.Equals(addr.Subdbid))
							{
								// 送信先番号が変更されればフラグを有効にする
								_noChange = true;
							}
							// （2009/11/30追加）
							int rVal = 0;
							if (int.TryParse(addr.Accesscode, out rVal))
							{
								addr.Accesscode = int.Parse(addr.Accesscode).ToString();
							}
							m_dlgOk = userDlg.IsUpdate;

							SetAddressListUserGroup((UserGroupAddress)addr, int.Parse(Dn), addr.Subdbid, rIndex);

						}
						if (addr.GetType().Equals(typeof(GroupAddress)))
						{
							// 2009/11/11　グループ情報追加
							string currentDn = addr.Subdbid;

							GroupDlg groupDlg = new GroupDlg(_addrList, (GroupAddress)addr, _sInfo, machineId, false);
							retdlg = groupDlg.ShowDialog();
							if (retdlg.Equals(DialogResult.Cancel))
							{
								return;
							}
							if (!currentDn.Equals(addr.Subdbid))
							{
								// 送信先番号が変更されて入れば変更されフラグを有効にする
								_noChange = true;
							}
							// （2009/11/30追加）
							int rVal = 0;
							if (int.TryParse(addr.Accesscode, out rVal))
							{
								addr.Accesscode = int.Parse(addr.Accesscode).ToString();
							}
							m_dlgOk = groupDlg.IsUpdate;

							SetAddressListGroup((GroupAddress)addr, int.Parse(Dn), addr.Subdbid, rIndex);
						}
					}
					// EditMode runs only when the dialog that ran reported an update. A dialog
					// that closes with OK but makes no change leaves the mode as it was.
					if (m_dlgOk)
					{
						EditMode();
					}
				}
			}
			catch (System.Exception ex)
			{
				// Unlike the other methods in this part of the class, GetShowDlg does not rethrow.
				// Any failure, such as a bad int.Parse or a missing cell value, is logged and
				// reported with message "9999". Changes made before the failure are not rolled
				// back.
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
				// システムエラーです。メッセージを表示して終了します。
				Message.ShowMessageDlg("9999");
				return;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// CSVかABKかチェックする
		/// </summary>
		/// <param name="filePath">開く又は保存するファイルのフルパス</param>
		/// <returns>int = 1:ABK、2:CSV、 0:ｴﾗｰ</returns>
		private int GetFileType(string filePath)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
				// 拡張子を取得する
				string extension = System.IO.Path.GetExtension(filePath);
       
				// The comparison ignores case, so "a.CSV" returns 2 and "b.Abk" returns 1. A name
				// without an extension gives "", and a null path gives null; both compare as
				// unequal and return 0.
				int rValue = string.Compare(extension, ".csv", true);
				if (rValue.Equals(0))
				{
					return 2;
				}
				if (string.Compare(extension, ".abk", true).Equals(0))
				{
					return 1;
				}
				// Zero means the extension is neither .csv nor .abk, and the caller has to treat
				// it as an error.
				return 0;
			}
			catch
			{
				throw;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
			}
		}

		#endregion

	} // public class MainForm : System.Windows.Forms.Form

} // namespace BelnoTo
