/*
 * Fills a newly added row of the address grid dgvMain with defaults for the kind chosen in
 * tscKind, loads recent-file entries from the registry, and sets the status-bar hint text in
 * tssLabel. dgvMain_RowsAdded first picks the value for column 2 (a one-touch label, a copied or
 * selected address table number, or a default based on the address type), then copies
 * kind-specific values from _sInfo into the later columns, shifting every index by one for
 * one-touch lists. The hint handlers write fixed texts on mouse entry, or while a selected menu
 * item paints, and label_MouseLeave puts back the ready text.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;

namespace BelnoTo
{
	public partial class MainForm : System.Windows.Forms.Form {

        /// <summary>
        /// Runs after rows are added to dgvMain. Every value is written into the grid's last row
        /// (RowCount-1), using _addrList for the list type and numbers already in use, and _sInfo
        /// for default field values. The shared _noChange flag is raised before several of these
        /// writes.
        /// </summary>
        private void dgvMain_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
			try {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
                // Nothing happens unless the grid allows adding rows and has at least one row, so
                // RowCount-1 is always a valid index below.
                if (this.dgvMain.AllowUserToAddRows && 0 < this.dgvMain.Rows.Count) 
                {
					// One-touch lists have one extra column, so every index from 4 upward is
					// offset by this flag; for example, the mail address goes to column 6 instead
					// of 5.
					int oneTouchFlg = 0;
					if(_addrList.AddrType == CommonUtil.AddressType.OneTouch) oneTouchFlg = 1;

					// Without column 1 there is nowhere to put the kind, so the handler returns
					// early; the finally block still writes the trace-out log.
					if(this.dgvMain.ColumnCount <2) {
						return;
					}
					// Column 1 now holds the toolbar's kind, and the searches below compare
					// earlier rows against this same text.
					this.dgvMain[1, this.dgvMain.RowCount-1].Value = tscKind.SelectedItem;

					if(_addrList.AddrType == CommonUtil.AddressType.OneTouch)
					{
						// The machine group's one-touch limit is stored as text; if it is not
						// numeric, int.Parse throws and the catch shows message 9999.
						int	machineMaxOneTouch = int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountOneTouch);

						string newDn = "1";
						// Walks upward from the row just above the new one, so the nearest earlier
						// row with the same kind is the one used.
						for(int i=this.dgvMain.Rows.Count-2; 0<=i; i--) {
							// With no current cell the search stops at once, and column 2 is
							// filled by the fallback loop after this one.
							if(this.dgvMain.CurrentCell == null) {
								break;
							}
							if(this.dgvMain[1,i].Value.ToString().Equals(tscKind.SelectedItem.ToString())) {
								bool	isUsed = false;
								// Strips the one-touch prefix and adds one to the number; for
								// example, "ﾜﾝﾀｯﾁ005" gives 5, and newDn becomes "6".
								newDn = (int.Parse(this.dgvMain[2,i].Value.ToString().Replace("ﾜﾝﾀｯﾁ", "")) + 1).ToString();
								// A number above the machine limit counts as taken; with a limit
								// of 100 and a previous number of 100, newDn is 101 and is
								// rejected.
								if(machineMaxOneTouch < int.Parse(newDn)) {
									isUsed = true;
								}
								// Keeps the previous row's number with its leading zeros removed
								// ("005" becomes "5"), so the fallback below can skip it.
								string	srcDn = int.Parse(this.dgvMain[2,i].Value.ToString().Replace("ﾜﾝﾀｯﾁ", "")).ToString();
								// A number that _addrList already holds an address for is also
								// treated as taken.
								if(_addrList.GetAddressFromDn(newDn) != null) {
									isUsed = true;
								}
								if(!isUsed) {
									//入力されている現在行の宛先番号に＋１して対象行に挿入する。
									for(int k = 0; k < this.dgvMain.RowCount; k++) {
										// Checks the other grid rows for the same zero-padded
										// label, such as "ﾜﾝﾀｯﾁ006". The current cell's row and
										// rows with an empty column 2 are skipped.
										if( !k.Equals(this.dgvMain.CurrentCell.RowIndex) 
											&& this.dgvMain[2, k].Value != null
											&& string.Format("ﾜﾝﾀｯﾁ{0:000}", int.Parse(newDn)).Equals(this.dgvMain[2, k].Value.ToString())) {
											isUsed = true;
											break;
										}
									}
								}
								// When the incremented number is free, it is written with
								// three-digit padding, and the break ends the search at this first
								// matching row.
								if(!isUsed) {
									_noChange=true;
									this.dgvMain[2,this.dgvMain.RowCount-1].Value = string.Format("ﾜﾝﾀｯﾁ{0:000}", int.Parse(newDn));
									break;
								} else {
									// Fallback: tries 1 up to the limit and takes the lowest
									// number that has no address in _addrList and is not the
									// previous row's number. For example, if 1 to 3 are used and
									// srcDn is "5", it picks 4. This loop checks only _addrList,
									// not other grid rows.
									for(int i2=1; i2<=machineMaxOneTouch; i2++) {
										newDn = i2.ToString();
										bool	isNotUsed = true;
										if(_addrList.GetAddressFromDn(newDn) != null || srcDn.Equals(newDn)) {
											isNotUsed = false;
										}
										if(isNotUsed) {
											_noChange=true;
											this.dgvMain[2,this.dgvMain.RowCount-1].Value = string.Format("ﾜﾝﾀｯﾁ{0:000}", int.Parse(newDn));
											break;
										}
									}
									// Stops after the nearest same-kind row whether or not the
									// fallback found a number; if none was found, column 2 is
									// still null and the next block runs.
									break;
								}
							}
						}

						// Runs when no same-kind row gave a number. It takes the lowest number
						// from 1 to the limit that has no address in _addrList. If every number is
						// taken, column 2 stays null.
						if(this.dgvMain[2,this.dgvMain.RowCount-1].Value == null) {
							for(int i=1; i<=machineMaxOneTouch; i++) {
								newDn = i.ToString();
								if(_addrList.GetAddressFromDn(newDn) == null) {
									_noChange=true;
									this.dgvMain[2,this.dgvMain.RowCount-1].Value = string.Format("ﾜﾝﾀｯﾁ{0:000}", int.Parse(newDn));
									break;
								}
							}
						}
					}
					else
					{
						// Any selection other than index 0 in tscAddressNo is copied into column 2
						// exactly as it is.
						if(this.tscAddressNo.SelectedIndex != 0) {
							// 宛先表番号指定の場合は現在表示している値を入力する。
							this.dgvMain[2,this.dgvMain.RowCount-1].Value = this.tscAddressNo.SelectedItem;
						} else {
							// 指定種別が既に存在する場合は存在するものと同じ宛先表番号にする。
							for(int i=this.dgvMain.Rows.Count-2; 0<=i; i--) 
							{
								// Copies column 2 from the nearest earlier row of the same kind.
								// _noChange is raised only around this single write.
								if(this.dgvMain[1,i].Value.ToString().Equals(tscKind.SelectedItem.ToString())) 
								{
									_noChange=true;
									this.dgvMain[2,this.dgvMain.RowCount-1].Value = this.dgvMain[2,i].Value.ToString();
									_noChange=false;
									break;
								}
							}

							// 指定種類が存在していない場合は基本の文字を入力する。
							if(this.dgvMain[2,this.dgvMain.RowCount-1].Value == null) 
							{
								_noChange=true;
								// Default text by list type: the personal and user-group prefixes
								// are joined with AddressNo, and any other type gets "宛先表" plus
								// the number.
								switch(_addrList.AddrType) 
								{
								case CommonUtil.AddressType.Personal:
									this.dgvMain[2,this.dgvMain.RowCount-1].Value = (CommonUtil.ADDRESSLISTNO_PERSONALGROUP + _addrList.AddressNo);
									break;
								case CommonUtil.AddressType.UserGroup:
									this.dgvMain[2,this.dgvMain.RowCount-1].Value = (CommonUtil.ADDRESSLISTNO_USERGROUP + _addrList.AddressNo);
									break;
								default:
									// AddressNo "3" gives "宛先表3", while AddressNo "11" gets the
									// CommonUtil.ADDRESSLISTNO_TEXT_ADMIN text instead.
									if(!_addrList.AddressNo.Equals("11")) 
									{
										this.dgvMain[2,this.dgvMain.RowCount-1].Value = "宛先表" + _addrList.AddressNo;
									} 
									else 
									{
										this.dgvMain[2,this.dgvMain.RowCount-1].Value = CommonUtil.ADDRESSLISTNO_TEXT_ADMIN;
									}
									break;
								}
								_noChange=false;
							}
						}
					}

					// 宛先情報を入力する。
					if(tscKind.SelectedItem.ToString().Equals(KIND_EMAIL)) {
						this.dgvMain[3,this.dgvMain.RowCount-1].Value = "";
						this.dgvMain[4,this.dgvMain.RowCount-1].Value = "";
						if(_addrList.AddrType == CommonUtil.AddressType.OneTouch) {
							// In a one-touch list, oneTouchFlg+4 is column 5, so that column is
							// cleared as well.
							this.dgvMain[oneTouchFlg+4,this.dgvMain.RowCount-1].Value = "";
						}
						this.dgvMain[oneTouchFlg+5,this.dgvMain.RowCount-1].Value = _sInfo.MailAddress;
						// The access code is written only for lists that are not one-touch and
						// that enable it; oneTouchFlg is then 0, so it lands in column 6.
						if(_addrList.AddrType != CommonUtil.AddressType.OneTouch && _addrList.AccesscodeEnable) {
							// 登録番号(アクセスコード)
							this.dgvMain[oneTouchFlg+6,this.dgvMain.RowCount-1].Value = _sInfo.AccessCode;
						}
					}
					else if(tscKind.SelectedItem.ToString().Equals(KIND_IFAX) && 7+oneTouchFlg < this.dgvMain.ColumnCount) {
						this.dgvMain[3,this.dgvMain.RowCount-1].Value = "";
						this.dgvMain[4,this.dgvMain.RowCount-1].Value = "";
						if(_addrList.AddrType == CommonUtil.AddressType.OneTouch) {
							this.dgvMain[oneTouchFlg+4,this.dgvMain.RowCount-1].Value = "";
						}
						this.dgvMain[oneTouchFlg+5,this.dgvMain.RowCount-1].Value = _sInfo.IFaxAddress;
						// The two transfer-service strings follow the address in the next two
						// columns.
						this.dgvMain[oneTouchFlg+6,this.dgvMain.RowCount-1].Value = _sInfo.TransSvcStr1;
						this.dgvMain[oneTouchFlg+7,this.dgvMain.RowCount-1].Value = _sInfo.TransSvcStr2;
						if(_addrList.AddrType != CommonUtil.AddressType.OneTouch && _addrList.AccesscodeEnable) {
							// 登録番号(アクセスコード)
							this.dgvMain[oneTouchFlg+8,this.dgvMain.RowCount-1].Value = _sInfo.AccessCode;
						}
					}
					else if(tscKind.SelectedItem.ToString().Equals(KIND_FAX) && 9+oneTouchFlg < this.dgvMain.ColumnCount) {
						this.dgvMain[3,this.dgvMain.RowCount-1].Value = "";
						this.dgvMain[4,this.dgvMain.RowCount-1].Value = "";
						if(_addrList.AddrType == CommonUtil.AddressType.OneTouch) {
							this.dgvMain[oneTouchFlg+4,this.dgvMain.RowCount-1].Value = "";
						}
						this.dgvMain[oneTouchFlg+5,this.dgvMain.RowCount-1].Value = _sInfo.DialData;
						this.dgvMain[oneTouchFlg+6,this.dgvMain.RowCount-1].Value = _sInfo.FaxSub;
						this.dgvMain[oneTouchFlg+7,this.dgvMain.RowCount-1].Value = _sInfo.FaxPwd;
						// The start speed is shown with a "bps" suffix; for example, a
						// TxStartSpeed of "14400" becomes "14400bps".
						this.dgvMain[oneTouchFlg+8,this.dgvMain.RowCount-1].Value = _sInfo.TxStartSpeed + "bps";
						string txt;
						// Mode codes "0" to "3" map to domestic and international sending texts;
						// any other code writes an empty string.
						switch(_sInfo.ComMode) {
							case "0":
								txt="国内送信";
								break;
							case "1":
								txt="国際送信1";
								break;
							case "2":
							txt="国際送信2";
								break;
							case "3":
								txt="国際送信3";
								break;
							default:
								txt="";
								break;
						}
						// _noChange is raised before the mode text is written and is not lowered
						// again in this branch.
						_noChange = true;
						this.dgvMain[oneTouchFlg+9,this.dgvMain.RowCount-1].Value = txt;
						if(_addrList.AddrType != CommonUtil.AddressType.OneTouch && _addrList.AccesscodeEnable) {
							// 登録番号(アクセスコード)
							this.dgvMain[oneTouchFlg+10,this.dgvMain.RowCount-1].Value = _sInfo.AccessCode;
						}
					}
					else if(tscKind.SelectedItem.ToString().Equals(KIND_IPFAX) && 11+oneTouchFlg < this.dgvMain.ColumnCount) {
						this.dgvMain[3,this.dgvMain.RowCount-1].Value = "";
						this.dgvMain[4,this.dgvMain.RowCount-1].Value = "";
						if(_addrList.AddrType == CommonUtil.AddressType.OneTouch) {
							this.dgvMain[oneTouchFlg+4,this.dgvMain.RowCount-1].Value = "";
						}
						// When CommonUtil.IsTrueSIVal accepts UriFlag_ip, the URI is shown;
						// otherwise the IP dial number is shown.
						this.dgvMain[oneTouchFlg+5,this.dgvMain.RowCount-1].Value = CommonUtil.IsTrueSIVal(_sInfo.UriFlag_ip) ? _sInfo.Uri_ip : _sInfo.DialData_ip;
						string txt = "";
						// Connection-mode codes "0", "2", "3", "4" and "5" get display texts; "1"
						// and any unknown code leave the cell empty.
						switch(_sInfo.UriComMode_ip) {
							case "0":
								txt = "自動";
								break;
							case "2":
								txt = "NGN";
								break;
							case "3":
								txt = "イントラネット";
								break;
							case "4":
								txt = "VoIPゲートウェイ";
								break;
							case "5":
								txt = "NGNマイナンバー";
								break;
						}
						_noChange = true;
						this.dgvMain[oneTouchFlg+6,this.dgvMain.RowCount-1].Value = txt;
						string txt1 = "";
						// This label is chosen by the raw text "0" or "1", while column 5 above
						// was chosen through IsTrueSIVal; any other value gives an empty label.
						switch(_sInfo.UriFlag_ip){
							case "0":
								txt1 = "ファクス番号";
								break;
							case "1":
								txt1 = "URI";
								break;
						}
						_noChange = true;
						this.dgvMain[oneTouchFlg+7,this.dgvMain.RowCount-1].Value = txt1;
						this.dgvMain[oneTouchFlg+8,this.dgvMain.RowCount-1].Value = _sInfo.FaxSub_ip;
						this.dgvMain[oneTouchFlg+9,this.dgvMain.RowCount-1].Value = _sInfo.FaxPwd_ip;
						this.dgvMain[oneTouchFlg+10,this.dgvMain.RowCount-1].Value = _sInfo.TxStartSpeed_ip + "bps";
						string txt2 ;
						// Same mode-to-text mapping as the fax branch, using the IP-specific mode
						// field.
						switch(_sInfo.ComMode_ip) {
							case "0":
								txt2 = "国内送信";
								break;
							case "1":
								txt2 = "国際送信1";
								break;
							case "2":
								txt2 = "国際送信2";
								break;
							case "3":
								txt2 = "国際送信3";
								break;
							default:
								txt2 = "";
								break;
						}
						_noChange = true;
						this.dgvMain[oneTouchFlg+11,this.dgvMain.RowCount-1].Value = txt2;
						if(_addrList.AddrType != CommonUtil.AddressType.OneTouch && _addrList.AccesscodeEnable) {
							// 登録番号(アクセスコード)
							this.dgvMain[oneTouchFlg+12,this.dgvMain.RowCount-1].Value = _sInfo.AccessCode;
						}
					}
					else if(tscKind.SelectedItem.ToString().Equals(KIND_FILE) && 9+oneTouchFlg < this.dgvMain.ColumnCount) {
						this.dgvMain[3,this.dgvMain.RowCount-1].Value = "";
						this.dgvMain[4,this.dgvMain.RowCount-1].Value = "";
						if(_addrList.AddrType == CommonUtil.AddressType.OneTouch) {
							this.dgvMain[oneTouchFlg+4,this.dgvMain.RowCount-1].Value = "";
						}
						this.dgvMain[oneTouchFlg+5,this.dgvMain.RowCount-1].Value = _sInfo.FileHost;
						this.dgvMain[oneTouchFlg+6,this.dgvMain.RowCount-1].Value = _sInfo.FilePath;
						this.dgvMain[oneTouchFlg+8,this.dgvMain.RowCount-1].Value = _sInfo.FileUser;
						this.dgvMain[oneTouchFlg+9,this.dgvMain.RowCount-1].Value = _sInfo.FilePwd;
						bool	ftp		= false;
						bool	smb		= false;
						bool	ipx		= false;
						bool	webdav	= false;
						// The same machine group supplies both the supported protocol list and the
						// per-protocol input limits used below.
						MachineGroupInfo mInfo = _sInfo.GetMachineGroup(_addrList.MachineId);
						// Codes "80" to "83" mark which file protocols the machine group supports;
						// any other code is ignored.
						foreach(string addrType in mInfo.AddressType) {
							if(addrType.Equals("80")) {
								smb		= true;
							} else if(addrType.Equals("81")) {
								ftp		= true;
							} else if(addrType.Equals("82")) {
								ipx		= true;
							} else if(addrType.Equals("83")) {
								webdav	= true;
							}
						}
						string	defSelMenu = "";
						// Default protocol when several are supported: FTP first, then SMB, IPX
						// and WebDAV.
						if(ftp) {
							defSelMenu = KIND_FTP;
						} else if(smb) {
							defSelMenu = KIND_SMB;
						} else if(ipx) {
							defSelMenu = KIND_IPX;
						} else if(webdav) {
							defSelMenu = KIND_WEBDAV;
						}
						// The stored FileProtocol replaces the default only when the machine
						// supports it. For example, with "80" and "81" supported, FileProtocol
						// "80" gives SMB instead of FTP, while "83" leaves FTP.
						switch(_sInfo.FileProtocol) {
							case "80":
								if(smb) {
									defSelMenu = KIND_SMB;
								}
								break;
							case "81":
								if(ftp) {
									defSelMenu = KIND_FTP;
								}
								break;
							case "82":
								if(ipx) {
									defSelMenu = KIND_IPX;
								}
								break;
							case "83":
								if(webdav) {
									defSelMenu = KIND_WEBDAV;
								}
								break;
						}
						int typeIdx=0;
						// Maps the chosen protocol text to an index into the machine group's limit
						// arrays by comparing literal strings; any text that matches no case
						// leaves index 0.
						switch(defSelMenu) {
							case "FTP":
								typeIdx=0;
								break;
							case "Windows(SMB)":
								typeIdx=1;
								break;
							case "NetWare(IPX)":
								typeIdx=2;
								break;
							case "WebDAV":
								typeIdx=3;
								break;
						}

// リンク変換対応 START
						DataGridViewTextBoxCell	hostCell		= (DataGridViewTextBoxCell)((DataGridViewEx)sender)[oneTouchFlg+5,e.RowIndex];
						hostCell.MaxInputLength					= mInfo.UrlFile[typeIdx].MaxLength;

						DataGridViewTextBoxCell	pathCell		= (DataGridViewTextBoxCell)((DataGridViewEx)sender)[oneTouchFlg+6,e.RowIndex];
						pathCell.MaxInputLength					= mInfo.PathFile[typeIdx].MaxLength;

						DataGridViewTextBoxCell	userCell		= (DataGridViewTextBoxCell)((DataGridViewEx)sender)[oneTouchFlg+8,e.RowIndex];
						userCell.MaxInputLength					= mInfo.UsernameFile[typeIdx].MaxLength;

						DataGridViewTextBoxCell	pwdCell			= (DataGridViewTextBoxCell)((DataGridViewEx)sender)[oneTouchFlg+9,e.RowIndex];
						pwdCell.MaxInputLength					= mInfo.PwdFile[typeIdx].MaxLength;
// リンク変換対応 END

						_noChange=true;
						// The protocol text goes into the column that was skipped above, between
						// the path and the user name.
						this.dgvMain[oneTouchFlg+7,this.dgvMain.RowCount-1].Value = defSelMenu;
						if(_addrList.AddrType != CommonUtil.AddressType.OneTouch && _addrList.AccesscodeEnable) {
							// 登録番号(アクセスコード)
							this.dgvMain[oneTouchFlg+10,this.dgvMain.RowCount-1].Value = _sInfo.AccessCode;
						}
					}
				}
			}
			catch (Exception ex) {
				// Any failure in this handler is logged and reported with message 9999 and is not
				// rethrown, so the row stays in whatever partly filled state it reached.
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
			}
			finally {
				// Runs on every exit, including the early return when there are fewer than two
				// columns.
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
			}
		}

        /// <summary>
        /// Reads the File1 to File4 values under the user's recent-file registry key into
        /// _recentFile1 to _recentFile4, in that order. Each slot that cannot be read is set to an
        /// empty string, and an empty value is written back so the next read finds it.
        /// </summary>
        private void GetRecentFileList() {
			try {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
                // The same read-or-create pattern repeats for all four slots; if a write fails,
                // AddressEditorException 9006 is thrown and the later slots are not read.
                if(!CommonUtil.GetRegValue(CommonUtil.RegType.CurrentUser, _sInfo.REG_KEY_RECENTFILELIST, "File1", out _recentFile1)) {
                    _recentFile1 = "";
					// リストファイルが存在しない場合ｷｰを作成する。
                    if(!CommonUtil.SetRegValue(CommonUtil.RegType.CurrentUser, CommonUtil.RegValueType.String, _sInfo.REG_KEY_RECENTFILELIST, "File1", "")) {
						throw (new AddressEditorException(9006));
					}
				}
                if(!CommonUtil.GetRegValue(CommonUtil.RegType.CurrentUser, _sInfo.REG_KEY_RECENTFILELIST, "File2", out _recentFile2)) {
                    _recentFile2 = "";
					// リストファイルが存在しない場合ｷｰを作成する。
                    if(!CommonUtil.SetRegValue(CommonUtil.RegType.CurrentUser, CommonUtil.RegValueType.String, _sInfo.REG_KEY_RECENTFILELIST, "File2", "")) {
						throw (new AddressEditorException(9006));
					}
				}
                if(!CommonUtil.GetRegValue(CommonUtil.RegType.CurrentUser, _sInfo.REG_KEY_RECENTFILELIST, "File3", out _recentFile3)) {
                    _recentFile3 = "";
					// リストファイルが存在しない場合ｷｰを作成する。
                    if(!CommonUtil.SetRegValue(CommonUtil.RegType.CurrentUser, CommonUtil.RegValueType.String, _sInfo.REG_KEY_RECENTFILELIST, "File3", "")) {
						throw (new AddressEditorException(9006));
					}
				}
                if(!CommonUtil.GetRegValue(CommonUtil.RegType.CurrentUser, _sInfo.REG_KEY_RECENTFILELIST, "File4", out _recentFile4)) {
                    _recentFile4 = "";
					// リストファイルが存在しない場合ｷｰを作成する。
                    if(!CommonUtil.SetRegValue(CommonUtil.RegType.CurrentUser, CommonUtil.RegValueType.String, _sInfo.REG_KEY_RECENTFILELIST, "File4", "")) {
						throw (new AddressEditorException(9006));
					}
				}
			}
			catch {
				// Rethrows to the caller unchanged; unlike the event handlers, this method shows
				// no message itself, but the finally block still logs the exit.
				throw;
			}
            finally {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
            }
		}

		/// <summary>
		/// 「状態表示」ラベルをリセット
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void label_MouseLeave(object sender, System.EventArgs e)
		{
			try
			{
				// Puts back the idle text, which ends any hint set by the enter and paint handlers
				// in this file.
				this.tssLabel.Text = "ﾚﾃﾞｨ";
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}

		}

		/// <summary>
		/// 「状態表示」ラベル（新規ﾌｧｲﾙ作成）の切り替え
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbNewFile_MouseEnter(object sender, System.EventArgs e)
		{
			try
			{
				// Uses the same text as mnuItemNew_Paint, so a change to one should be made in
				// both.
				this.tssLabel.Text = "新規にﾌｧｲﾙを作成";
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// "状態表示"ラベル（新規作成）の切り替え(ﾒﾆｭｰから)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuItemNew_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				// Paint runs on every repaint, and Selected is true while the item is highlighted,
				// so the hint follows menu navigation. The handler expects a ToolStripMenuItem as
				// sender; any other sender makes obj null, and the access below ends in the catch.
				System.Windows.Forms.ToolStripMenuItem obj = sender as System.Windows.Forms.ToolStripMenuItem;
				// There is no else branch, so painting an item that is not selected leaves the
				// current text as it is.
				if( obj.Selected )
				{
					this.tssLabel.Text = "新規にﾌｧｲﾙを作成";
				}
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// 「状態表示」ラベル（既存ﾌｧｲﾙを開く）の切り替え
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbOpen_MouseEnter(object sender, System.EventArgs e)
		{
			try
			{
				// Same text as mnuItemOpen_Paint; the two handlers serve the toolbar button and
				// the menu entry for one command.
				this.tssLabel.Text = "既存のﾌｧｲﾙを開く";
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// "状態表示"ラベル（開く）の切り替え(ﾒﾆｭｰから)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuItemOpen_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				// Follows the same selected-while-painting pattern as the other menu hints; the
				// text only changes while this item is highlighted.
				System.Windows.Forms.ToolStripMenuItem obj = sender as System.Windows.Forms.ToolStripMenuItem;
				if( obj.Selected )
				{
					this.tssLabel.Text = "既存のﾌｧｲﾙを開く";
				}
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// 「状態表示」ラベル（既存ﾌｧｲﾙを追加ｲﾝﾎﾟｰﾄする）の切り替え
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbImport_MouseEnter(object sender, System.EventArgs e)
		{
			try
			{
				// The text matches mnuItemImport_Paint for the same import command.
				this.tssLabel.Text = "既存のﾌｧｲﾙを追加ｲﾝﾎﾟｰﾄする";
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// "状態表示"ラベル（追加ｲﾝﾎﾟｰﾄ）の切り替え(ﾒﾆｭｰから)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuItemImport_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				// The sender's Selected state decides whether the import hint is shown during this
				// repaint.
				System.Windows.Forms.ToolStripMenuItem obj = sender as System.Windows.Forms.ToolStripMenuItem;
				if( obj.Selected )
				{
					this.tssLabel.Text = "既存のﾌｧｲﾙを追加ｲﾝﾎﾟｰﾄする";
				}
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// 「状態表示」ラベル（上書き保存）の切り替え
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbSave_MouseEnter(object sender, System.EventArgs e)
		{
			try
			{
				// Overwrite-save hint, kept in step with mnuItemSave_Paint.
				this.tssLabel.Text = "作業中のﾌｧｲﾙを上書きして保存";
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// "状態表示"ラベル（上書き保存）の切り替え(ﾒﾆｭｰから)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuItemSave_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				// Repaints of an unselected save item leave any earlier hint in place.
				System.Windows.Forms.ToolStripMenuItem obj = sender as System.Windows.Forms.ToolStripMenuItem;
				if( obj.Selected )
				{
					this.tssLabel.Text = "作業中のﾌｧｲﾙを上書きして保存";
				}
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// 「状態表示」ラベル（個人宛先新規作成）の切り替え
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbPersonal_MouseEnter(object sender, System.EventArgs e)
		{
			try
			{
				// Shares its text with mnuItemPersonalGroup_Paint.
				this.tssLabel.Text = "新規個人宛先を作成";
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// 「状態表示」ラベル（ﾕｰｻﾞｰｸﾞﾙｰﾌﾟ宛先新規作成）の切り替え
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbUserGroup_MouseEnter(object sender, System.EventArgs e)
		{
			try
			{
				// Shares its text with mnuItemUserGroup_Paint.
				this.tssLabel.Text = "新規ﾕｰｻﾞｰｸﾞﾙｰﾌﾟ宛先を作成";
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// 「状態表示」ラベル（ｸﾞﾙｰﾌﾟ新規作成）の切り替え
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbGroup_MouseEnter(object sender, System.EventArgs e)
		{
			try
			{
				// Shares its text with mnuItemGroup_Paint.
				this.tssLabel.Text = "新規ｸﾞﾙｰﾌﾟを作成";
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// "状態表示"ラベル（個人宛先新規作成）の切り替え(ﾒﾆｭｰから)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuItemPersonalGroup_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				// Shows the personal-destination hint only while this item is the highlighted one.
				System.Windows.Forms.ToolStripMenuItem obj = sender as System.Windows.Forms.ToolStripMenuItem;
				if( obj.Selected )
				{
					this.tssLabel.Text = "新規個人宛先を作成";
				}
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// "状態表示"ラベル（ﾕｰｻﾞｰｸﾞﾙｰﾌﾟ宛先新規作成）の切り替え(ﾒﾆｭｰから)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuItemUserGroup_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				// Shows the user-group hint only while this item is highlighted.
				System.Windows.Forms.ToolStripMenuItem obj = sender as System.Windows.Forms.ToolStripMenuItem;
				if( obj.Selected )
				{
					this.tssLabel.Text = "新規ﾕｰｻﾞｰｸﾞﾙｰﾌﾟ宛先を作成";
				}
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// "状態表示"ラベル（ｸﾞﾙｰﾌﾟ）の切り替え(ﾒﾆｭｰから)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuItemGroup_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				// Shows the group hint only while this item is highlighted.
				System.Windows.Forms.ToolStripMenuItem obj = sender as System.Windows.Forms.ToolStripMenuItem;
				if( obj.Selected )
				{
					this.tssLabel.Text = "新規ｸﾞﾙｰﾌﾟを作成";
				}
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// 「状態表示」ラベル（宛先新規作成）の切り替え
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbNewAddress_MouseEnter(object sender, System.EventArgs e)
		{
			try
			{
				// Shares its text with mnuItemAddress_Paint.
				this.tssLabel.Text = "新規宛先を作成";
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// "状態表示"ラベル（宛先作成）の切り替え(ﾒﾆｭｰから)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuItemAddress_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				// Shows the new-destination hint only while this item is highlighted.
				System.Windows.Forms.ToolStripMenuItem obj = sender as System.Windows.Forms.ToolStripMenuItem;
				if( obj.Selected )
				{
					this.tssLabel.Text = "新規宛先を作成";
				}
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// 「状態表示」ラベル（選択中の宛先を削除：宛先一覧）の切り替え
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbDelete_MouseEnter(object sender, System.EventArgs e)
		{
			try
			{
				// Shares its text with tsAddressDel_Paint, the menu form of the delete command.
				this.tssLabel.Text = "選択中の宛先を削除";
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// "状態表示"ラベル（選択中の宛先を削除）の切り替え(ﾒﾆｭｰから)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsAddressDel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				// Shows the delete hint only while this item is highlighted.
				System.Windows.Forms.ToolStripMenuItem obj = sender as System.Windows.Forms.ToolStripMenuItem;
				if( obj.Selected )
				{
					this.tssLabel.Text = "選択中の宛先を削除";
				}
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// 「状態表示」ラベル（選択中の宛先の詳細を表示：宛先一覧）の切り替え
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbDetail_MouseEnter(object sender, System.EventArgs e)
		{
			try
			{
				// Shares its text with tsDetails_Paint, the menu form of the detail command.
				this.tssLabel.Text = "選択中の宛先の詳細を表示";
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// "状態表示"ラベル（選択中の宛先の詳細を表示）の切り替え(ﾒﾆｭｰから)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsDetails_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				// Shows the detail hint only while this item is highlighted.
				System.Windows.Forms.ToolStripMenuItem obj = sender as System.Windows.Forms.ToolStripMenuItem;
				if( obj.Selected )
				{
					this.tssLabel.Text = "選択中の宛先の詳細を表示";
				}
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// 「状態表示」ラベル（表示する宛先表変更）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tscAddressNo_MouseEnter(object sender, System.EventArgs e)
		{
			try
			{
				// Hint for the address-table combo box, whose selection dgvMain_RowsAdded reads
				// when filling column 2.
				this.tssLabel.Text = "表示する宛先表番号を変更";
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// 「状態表示」ラベル（表示する指定種別）の切り替え
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tscKind_MouseEnter(object sender, System.EventArgs e)
		{
			try
			{
				// Hint for the kind combo box, whose selected item dgvMain_RowsAdded writes into
				// column 1 of each new row.
				this.tssLabel.Text = "表示する宛先の種類を変更";
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// "状態表示"ラベル（閉じる）の切り替え(ﾒﾆｭｰから)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuItemClose_MouseEnter(object sender, System.EventArgs e)
		{
			try
			{
				// The same close text is set here on mouse entry and in mnuItemClose_Paint while
				// the item is highlighted.
				this.tssLabel.Text = "作業中のﾌｧｲﾙを閉じる";
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// "状態表示"ラベル（閉じる）の切り替え(ﾒﾆｭｰから)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuItemClose_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				// Repeats the close hint on repaint, so keyboard highlighting shows it as well.
				System.Windows.Forms.ToolStripMenuItem obj = sender as System.Windows.Forms.ToolStripMenuItem;
				if( obj.Selected )
				{
					this.tssLabel.Text = "作業中のﾌｧｲﾙを閉じる";
				}
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// "状態表示"ラベル（名前を付けて保存）の切り替え(ﾒﾆｭｰから)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuItemSaveAs_MouseEnter(object sender, System.EventArgs e)
		{
			try
			{
				// This handler changes the text only on mouse entry, so the hint depends on the
				// pointer entering the item.
				this.tssLabel.Text = "作業中のﾌｧｲﾙを新しい名前で保存";
			}
			catch (Exception ex)
			{
				// ログ出力
				DebugLog.ExceptionWriteLog(ex,this.GetType().FullName,MethodBase.GetCurrentMethod().Name);
				// エラーメッセージ
				Message.ShowMessageDlg("9999");
			}
		}

	}
}
