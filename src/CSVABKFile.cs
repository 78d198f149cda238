/*
 * Imports and exports device address books as comma-separated text. ReadCSVABKFile reads records
 * with TextFieldParser and treats lines starting with '#' as header directives. It hands each
 * address row to GetCSVABKAddress, which loads the fields into a CSVRowData keyed by column name
 * and calls one Set...Addr method per object class. Each of those methods fills the shared columns
 * through SetAddr, checks its own fields against the limits in the machine group, and adds the
 * address to the AddressList; for personal and user group books, createPUGroupAddr then wraps the
 * imported addresses into container addresses. WriteCSVABKFile goes the other way: it writes
 * header lines, sorts the list and turns each address into a row through the Get...CSVABK methods.
 * Import state (the counters, the old-to-new Dn map and the one-touch flags) lives in instance
 * fields, so every import on one instance shares it.
 */
using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using Microsoft.VisualBasic.FileIO;

namespace BelnoTo
{
	/// <summary>
	/// Reads and writes address book CSV files
	/// </summary>
	public class CSVABKFile
	{
		/// <summary>
		/// Machine group information
		/// </summary>
		private MachineGroupInfo _MgInfo;			
		/// <summary>
		/// Setting information
		/// </summary>
		private SettingInfo _SInfo;
		/// <summary>
		/// FTP file addresses can be imported
		/// </summary>
		private bool _enableFTP;
		/// <summary>
		/// SMB file addresses can be imported
		/// </summary>
		private bool _enableSMB;
		/// <summary>
		/// IPX file addresses can be imported
		/// </summary>
		private bool _enableIPX;
		/// <summary>
		/// WebDAV file addresses can be imported
		/// </summary>
		private bool _enableWEBDAV;

		/// <summary>
		/// Maximum size of the sub address book name in bytes
		/// </summary>
		private readonly int MAX_ABKTITLE_SIZE = 16;
		/// <summary>
		/// Maximum number of addresses
		/// </summary>
		private int _maxCount;
		/// <summary>
		/// Maximum number of members
		/// </summary>
		private int _maxCountMember;

		/// <summary>
		/// Total number of processed rows
		/// </summary>
		private int _sum;
		/// <summary>
		/// Number of imported addresses
		/// </summary>
		private int _dnCount;
		/// <summary>
		/// Number of rejected addresses
		/// </summary>
		private int _dnErrCount;

		/// <summary>
		/// The file is a one-touch address file
		/// </summary>
		private bool _saveAsOneTouch;
		/// <summary>
		/// The file was opened as one-touch addresses
		/// </summary>
		private bool _openAsOneTouch;
		/// <summary>
		/// Maximum number of import errors
		/// </summary>
		readonly int MAX_IMPORT_ERROR_COUNT = 100;


		/// <summary>
		/// Header directive lines that WriteCSVABKFile writes. ReadCSVABKFile throws away the first
		/// record of a file without looking at it, so this version line is never checked on import.
		/// </summary>
		readonly string FIRST_ROW_COMMENT = "# Selnevel AddressBook CSV version: 0x0001";
		/// <summary>
		/// Marks a personal book. The reader numbers personal books by counting these lines, so no
		/// number is written after the text.
		/// </summary>
		readonly string SECOND_ROW_COMMENT_TYPE_PERSONAL = "# AddressBook Type: Personal";
		/// <summary>
		/// Marks a user group book. The writer appends the book number straight after the text,
		/// e.g. '# AddressBook Type: Group5'. The reader removes this prefix and int.Parse's the
		/// rest, so nothing else may follow the number.
		/// </summary>
		readonly string SECOND_ROW_COMMENT_TYPE_GROUP = "# AddressBook Type: Group";
		/// <summary>
		/// Written on every export. The reader only records that a CharSet line was present and
		/// always decodes the file as UTF-8.
		/// </summary>
		readonly string SECOND_ROW_COMMENT_UTF8 = "# CharSet: UTF-8";
		/// <summary>
		/// Third header line of a one-touch export. When read back it sets _saveAsOneTouch, which
		/// makes SetAddr keep each row's indxid instead of renumbering it, and check it against the
		/// one-touch maximum.
		/// </summary>
		readonly string THIRD_ROW_COMMENT_ONETOUCH = "# dn: fixed";
		/// <summary>
		/// The writer appends the sub address book name. The reader takes everything after the
		/// space that follows the colon as the title.
		/// </summary>
		readonly string THIRD_ROW_COMMENT_NORMAL = "# SubAddressBookName: ";
		/// <summary>
		/// User group name and personal id lines are written in each user group header block. The
		/// reader does not match them; it takes these values from the columns of each row instead.
		/// </summary>
		readonly string THIRD_ROW_COMMENT_USERGROUPNAME = "# UserGroupName: ";
		readonly string THIRD_ROW_COMMENT_PERSONALID = "# PersonalId: ";
		/// <summary>
		/// Values written to the protocol column for each address type. Fax and IP fax rows share
		/// one value, so on import they are told apart only by the objectclass column.
		/// </summary>
		readonly string BOTTOM_FOURTH_ROW_COMMENT_EMAIL = "smtp";
		/// <summary>
		/// Object class names that are written in, and read from, the first column of address rows.
		/// </summary>
		readonly string BOTTOM_FIRST_ROW_COMMENT_EMAIL = "email";
		readonly string BOTTOM_FOURTH_ROW_COMMENT_IFAX = "t34";
		readonly string BOTTOM_FIRST_ROW_COMMENT_IFAX = "ifax";
		readonly string BOTTOM_FOURTH_ROW_COMMENT_FAX = "t30";
		readonly string BOTTOM_FIRST_ROW_COMMENT_FAX = "g3fax";
		readonly string BOTTOM_FOURTH_ROW_COMMENT_IPFAX = "t30";
		readonly string BOTTOM_FIRST_ROW_COMMENT_IPFAX = "ipfax";
		/// <summary>
		/// ReadCSVABKFile passes a row on only when its first field equals one of the six object
		/// class names exactly, case included. The column-name row, the DB Version line and any
		/// other records are therefore skipped.
		/// </summary>
		readonly string BOTTOM_FIRST_ROW_COMMENT_FILE = "remotefilesystem";
		readonly string BOTTOM_FIRST_ROW_COMMENT_GROUP = "groupofids";
		/// <summary>
		/// Every imported IP fax address gets these two values before its row is read. Plain fax
		/// rows also get them on export when the machine group enables the uriflag and uricommode
		/// columns.
		/// </summary>
		readonly string DEFAULT_URI_FLAG = "FALSE";
		readonly string DEFAULT_URI_COM_MODE = "ip_g3";
		/// <summary>
		/// Written to the faxprotocol column of every IP fax row whose Faxprotocol is not empty,
		/// whatever value the address holds.
		/// </summary>
		readonly string CONST_IPFAX_FAXPROTOCOL = "ecm";

		/// <summary>
		/// Given back to the caller through the ht parameter of ReadCSVABKFile when a read ends.
		/// </summary>
		private Hashtable _ht = new Hashtable();
		/// <summary>
		/// Set to "1" when a CharSet header line is read. _wtCharSetFlag is set to "1" at the start
		/// of every write.
		/// </summary>
		string _rdCharSetFlag = String.Empty;
		string _wtCharSetFlag = String.Empty;
		/// <summary>
		/// Maps an indxid read from the file to the Dn the address really got. It is filled when
		/// SetAddr renumbers one-touch rows and when a Set...Addr method moves an address off a Dn
		/// that is already taken. SetGroupAddr looks members up through it, so a group row can keep
		/// using the numbers from the file. It is cleared at the start and at the end of each read.
		/// </summary>
		Hashtable _htOldDn = new Hashtable();

		// List of values to write to CSV
		static string[] CSV_DATA_HEADER = new string[]{	"objectclass",
															"cn",
															"cnread",
															"cnshort",
															"subdbid",
															"mailaddress",
															"dialdata",
															"uri",
															"url",
															"path",
															"protocol",
															"username",
															"pwd",
															"member",
															"indxid",
															"enablepartial",
															"sub",
															"faxprotocol",
															"ecm",
															"txstartspeed",
															"commode",
															"lineselect",
															"uricommode",
															"uriflag",
															"pwdinputflag",
															"ifaxmode",
															"transsvcstr1",
															"transsvcstr2",
															"ifaxdirectmode",
															"documenttype",
															"bwpapersize",
															"bwcompressiontype",
															"bwpixeltype",
															"bwbitsperpixel",
															"bwresolution",
															"clpapersize",
															"clcompressiontype",
															"clpixeltype",
															"clbitsperpixel",
															"clresolution",
															"accesscode",
															"uuid",
															"cnreadlang",
															"enablesfp",
															"memberobjectuuid",
															"loginusername",
															"logindomainname",
															"usergroupname",
															"personalid",
															""
														};

		// List of values to be molded (header comment)
		static string[] CSV_DATA_MOLD = new string[] {	"cn",
														"cnread",
														"mailaddress",
														"dialdata",
														"uri",
														"url",
														"path",
														"username",
														"bwpapersize",
														"bwcompressiontype",
														"bwresolution",
														"cnreadlang",
														"memberobjectuuid"
													};

		/// <summary>
		/// Reads an address book CSV file into the address list
		/// </summary>
		/// <param name="filePath">Path of the CSV file</param>
		/// <param name="fileCharSet">Character set of the file</param>
		/// <param name="addrList">Address list to fill</param>
		/// <param name="sInfo">Setting information</param>
		/// <param name="openAsOneTouch">Set when the file was opened as one-touch addresses</param>
		/// <param name="ht">Receives the conversion table</param>
		/// <param name="bCrypto">true: passwords are encrypted, false: plain text</param>
		/// <returns>0 on success, otherwise an error code</returns>
		public int ReadCSVABKFile(
			string filePath,
            string fileCharSet,
			AddressList addrList, 
			SettingInfo sInfo, 
			ref bool openAsOneTouch,
			ref Hashtable ht,
			bool bCrypto)
		{
			// Runs the whole import. It returns 0 once rows have been processed, including when
			// reading stops at the registration limit or at the error cap. It returns 9007 when
			// the parser cannot be created or the import log cannot be created. Exceptions from
			// number parsing or field reading are not caught; they reach the caller after the
			// finally blocks have run.
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			
				string[] tmpLineValue;
				TextFieldParser csvFile;
				// Counters for one import. _sum is derived from them for the summary line logged
				// with message 5001.
				_dnCount = 0;
				_dnErrCount = 0;
				int ln = 0;
				Hashtable htSubAddressBookName;
				MachineGroupInfo mgInfo;

				// Keeps sub address book names by AddressNo, so that createPUGroupAddr can attach
				// them to user group containers.
				htSubAddressBookName = new Hashtable();
				
				_SInfo = sInfo;
                
                // _MgInfo is read by every validation method of this class. Those methods also
                // write default MaxLength values into it when a field's Enable is not 1, and these
                // defaults stay in place for all later rows of the import.
                _MgInfo = _SInfo.GetMachineGroup(addrList.MachineId);

				try
				{ 
					// The file is always decoded as UTF-8. By default TextFieldParser honours
					// quoted fields, so a value written by moldValue with commas or doubled quotes
					// comes back as a single field. The parser does not treat '#' as a comment
					// marker, so header lines arrive as ordinary records; a header line without
					// commas arrives as one field.
					csvFile = new TextFieldParser(filePath, System.Text.Encoding.GetEncoding("UTF-8"));
					csvFile.TextFieldType = FieldType.Delimited;
					csvFile.SetDelimiters(",");
					// Spaces around field values are kept, so leading or trailing blanks count
					// toward the byte limits and the character checks.
					csvFile.TrimWhiteSpace = false;
				}
				catch
				{
					// Returned when the parser cannot be created. The outer finally still writes
					// the exit trace.
					return 9007;
				}

				// Cleared before reading, so Dn mappings left from an earlier import on this
				// instance cannot redirect group members.
				_htOldDn.Clear();
				try
				{
					_maxCount = 0;
					_maxCountMember = 0;
					mgInfo = sInfo.GetMachineGroup(addrList.MachineId);
					_maxCount = int.Parse(_MgInfo.MaxAddressCount);
					// The registration limit depends on the book type. For example, a Personal
					// book takes MaxAddressCountPersonal as the number of personal containers and
					// MaxAddressCountPersonalMember as the number of members per container. The
					// counts are strings in the machine group, and int.Parse throws if one is not
					// numeric. A book type outside the four cases keeps the value parsed just
					// above.
					switch(addrList.AddrType)
					{
						case CommonUtil.AddressType.Standard:
							_maxCount = int.Parse(mgInfo.MaxAddressCount);
							break;
						case CommonUtil.AddressType.OneTouch:
							_maxCount = int.Parse(mgInfo.MaxAddressCountOneTouch);
							break;
						case CommonUtil.AddressType.Personal:
							_maxCount = int.Parse(mgInfo.MaxAddressCountPersonal);
							_maxCountMember = int.Parse(mgInfo.MaxAddressCountPersonalMember);
							break;
						case CommonUtil.AddressType.UserGroup:
							_maxCount = int.Parse(mgInfo.MaxAddressCountUserGroup);
							_maxCountMember = int.Parse(mgInfo.MaxAddressCountUserGroupMember);
							break;
					}
					// Address type codes of the machine group decide which protocols SetFileAddr
					// accepts: 80 enables smb, 81 ftp, 82 ipx and 83 the addonprotocol0225 slot.
					// This class only ever sets these flags to true; it never clears them.
					foreach(string addresstype in mgInfo.AddressType)
					{
						switch (addresstype)
						{
							case "80":
								_enableSMB = true;
								break;
							case "81":
								_enableFTP = true;
								break;
							case "82":
								_enableIPX = true;
								break;
							case "83":
								_enableWEBDAV = true;
								break;
						}
					}

					// Reads the first record (the version line in files this class writes) and
					// discards it.
					tmpLineValue = csvFile.ReadFields();
					
					// The import log must exist before any row is read, because every validation
					// step writes to it.
					if (!ImportLog.CreateLogFile())
					{
						return 9007;
					}
					else
					{
						_sum = 0;
					}
				
					// Reads one record per pass until the parser reports the end of the data.
					// Header directives are matched first, in the order below. A record whose
					// first field is neither a directive nor an object class name falls through
					// and is ignored.
					do
					{
						tmpLineValue = csvFile.ReadFields();
						if(!csvFile.EndOfData && tmpLineValue.Length <= 0 && string.IsNullOrEmpty(tmpLineValue[0]))
						{
							break;
						}

						// Personal books are numbered by count: each header line increments ln, so
						// the first one gives AddressNo "1". SetAddr copies AddressNo into the
						// Subdbid of every address that follows.
						if (CommonUtil.HasString(tmpLineValue[0], SECOND_ROW_COMMENT_TYPE_PERSONAL))
						{
							ln ++;
							addrList.AddressNo = ln.ToString();
						}
						else if (CommonUtil.HasString(tmpLineValue[0], SECOND_ROW_COMMENT_TYPE_GROUP))
						{
							// A user group header carries its own number, e.g. 'Group3' at the end
							// sets AddressNo to "3".
							ln = int.Parse(tmpLineValue[0].Replace(SECOND_ROW_COMMENT_TYPE_GROUP, ""));
							addrList.AddressNo = ln.ToString();
						}
						else if (CommonUtil.HasString(tmpLineValue[0], "SubAddressBookName:"))
						{
							// Takes everything after the first space at or after index 2, that is,
							// after the colon: '# SubAddressBookName: Sales' gives 'Sales'.
							string abk_title = tmpLineValue[0].Substring(tmpLineValue[0].IndexOf(" ", 2) + 1);

							bool bRet = false;
							// The title is cut to 16 bytes, measured by CommonUtil.GetBytes. The
							// cut is logged with 5002 only when the result passes ChkCode with the
							// value 7, which is all three character-class weights added together.
							// A title that fails the check is blanked and 5003 is logged instead.
							if (MAX_ABKTITLE_SIZE < CommonUtil.GetBytes(abk_title))
							{
								abk_title = CommonUtil.CutStringByte(abk_title, MAX_ABKTITLE_SIZE);
								bRet = true;
							}

							if (!CommonUtil.ChkCode(7, abk_title))
							{
								abk_title = "";
								ImportLog.WriteLog(Message.GetMessage("5003"));
							}
							else if (bRet)
							{
								ImportLog.WriteLog(Message.GetMessage("5002"));
							}

							addrList.AddressBookName = abk_title;

							// Only the first title seen for each book number is kept for the user
							// group containers, although the list's own AddressBookName is
							// overwritten by every title line.
							if (!htSubAddressBookName.ContainsKey(addrList.AddressNo))
							{
								htSubAddressBookName.Add(addrList.AddressNo, addrList.AddressBookName);
							}
						}
						else if (CommonUtil.HasString(tmpLineValue[0].ToString(), "dn: fixed"))
						{
							// Marks the file as a one-touch export. SetAddr and the duplicate-Dn
							// handling in the Set...Addr methods read this flag for the rest of
							// the import.
							_saveAsOneTouch = true;
						} 
						else if (CommonUtil.HasString(tmpLineValue[0].ToString(), "CharSet:"))
						{
							_rdCharSetFlag = "1";
						}
						else
						{
							int rtn = 0;
							// Address rows are recognised by an exact, case-sensitive match of the
							// first field against the object class names.
							if(tmpLineValue[0].Equals(BOTTOM_FIRST_ROW_COMMENT_EMAIL)
								|| tmpLineValue[0].Equals(BOTTOM_FIRST_ROW_COMMENT_IFAX)
								|| tmpLineValue[0].Equals(BOTTOM_FIRST_ROW_COMMENT_FAX)
								|| tmpLineValue[0].Equals(BOTTOM_FIRST_ROW_COMMENT_IPFAX)
								|| tmpLineValue[0].Equals(BOTTOM_FIRST_ROW_COMMENT_FILE)
								|| tmpLineValue[0].Equals(BOTTOM_FIRST_ROW_COMMENT_GROUP))
							{
								rtn = GetCSVABKAddress(tmpLineValue, addrList, sInfo, bCrypto);

								// -1 comes only from the registration-limit checks in the
								// Set...Addr methods. Those checks run only for Standard and
								// OneTouch books and have already logged the summary.
								// createPUGroupAddr would do nothing for those book types, so
								// returning at once loses no containers.
								if(rtn == -1)
								{
									// Registration limit reached: stop reading
									return 0;
								}
								else if(rtn != 0)
								{
									// Any other non-zero result means the row was rejected. At the
									// 101st rejection, containers are still built from what was
									// imported, 5017 and the 5001 summary are logged, and the read
									// ends with 0.
									this._dnErrCount ++;
									if(MAX_IMPORT_ERROR_COUNT < _dnErrCount)
									{
										this.createPUGroupAddr(addrList, htSubAddressBookName);
										ImportLog.WriteLog(Message.GetMessage("5017"));
										_sum = _dnCount + _dnErrCount;
										ImportLog.WriteLog(Message.GetMessage("5001",_sum.ToString(), _dnCount.ToString()));
										return 0;
									}
								}
							}
						}

					}while(!csvFile.EndOfData);

					// Normal end. Containers are built before the summary because
					// createPUGroupAddr moves its own rejections from _dnCount to _dnErrCount, and
					// the summary must include them.
					this.createPUGroupAddr(addrList, htSubAddressBookName);
					_sum = _dnCount + _dnErrCount;
					ImportLog.WriteLog(Message.GetMessage("5001",_sum.ToString(), _dnCount.ToString()));
				}
				finally
				{
					// Runs on every exit from the inner try, including the early returns. The
					// caller therefore always gets the one-touch flag and the table, and the
					// parser is released.
					_htOldDn.Clear();
					openAsOneTouch = _openAsOneTouch;
					ht = _ht;

					csvFile.Close();
					csvFile.Dispose();
				}

				return 0;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}


		/// <summary>
		/// Transfers one address row of the CSV file into the address list
		/// </summary>
		/// <param name="tmpLineValue">Fields of the row</param>
		/// <param name="addrList">Address list</param>
		/// <param name="sInfo">Setting information</param>
		/// <param name="bCrypto">true: passwords are encrypted, false: plain text</param>
		/// <returns>0: normal, 1: error, -1: stop</returns>
		private int GetCSVABKAddress(string[] tmpLineValue, AddressList addrList, SettingInfo sInfo, bool bCrypto)
		{
			// Turns positional fields into named columns: field i goes to the column
			// CSV_DATA_HEADER[i], so the column order in the file must match the order this class
			// writes. Columns missing from a short row stay as the empty strings set by the
			// CSVRowData constructor. A row with more than 50 fields runs past the header array
			// and throws. The object class in the first field then chooses the Set method, and its
			// 0, 1 or -1 result is passed through unchanged.
			try
			{
				int rtn = 0;
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				CSVRowData rowData = new CSVRowData();
				for (int i = 0; i <= tmpLineValue.Length - 1; i++)
				{
					rowData.setRowData(CSV_DATA_HEADER[i], tmpLineValue[i]);
				}

				if(tmpLineValue[0].Equals(BOTTOM_FIRST_ROW_COMMENT_EMAIL))
				{
					rtn = SetEMailAddr(rowData, addrList, sInfo);
				}
				else if(tmpLineValue[0].Equals(BOTTOM_FIRST_ROW_COMMENT_IFAX))
				{
					rtn = SetIFaxAddr(rowData, addrList, sInfo);
				}
				else if(tmpLineValue[0].Equals(BOTTOM_FIRST_ROW_COMMENT_FAX))
				{
					rtn = SetFaxAddr(rowData, addrList, sInfo, bCrypto);
				}
				else if(tmpLineValue[0].Equals(BOTTOM_FIRST_ROW_COMMENT_IPFAX))
				{
					rtn = SetIPFaxAddr(rowData, addrList, sInfo, bCrypto);
				}
				else if(tmpLineValue[0].Equals(BOTTOM_FIRST_ROW_COMMENT_FILE))
				{
					rtn = SetFileAddr(rowData, addrList, sInfo, bCrypto);
				}
				else if(tmpLineValue[0].Equals(BOTTOM_FIRST_ROW_COMMENT_GROUP))
				{
					rtn = SetGroupAddr(rowData, addrList, sInfo);
				}

				return rtn;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// Adds an e-mail address row to the address list
		/// </summary>
		/// <param name="rowData">Row data</param>
		/// <param name="addrList">Address list</param>
		/// <param name="sInfo">Setting information</param>
		/// <returns>0: normal, 1: error, -1: stop</returns>
		private int SetEMailAddr(CSVRowData rowData, AddressList addrList, SettingInfo sInfo)
		{
			// Builds an EMailAddress. SetAddr fills the shared columns first, then EmailEnable is
			// checked. A disabled type rejects the row with 5005 even when SetAddr succeeded; a
			// SetAddr failure is returned only after that check. Each field then follows one
			// pattern: read it, cut it to the machine group's byte limit, check it, log, and
			// return 1 on a hard failure. Cutting alone only logs and keeps the row.
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				EMailAddress email = new EMailAddress();
				int rtn = this.SetAddr(rowData, email, addrList, sInfo);
				email.AccesscodeEnable = addrList.AccesscodeEnable;
				if(addrList.EmailEnable == false )
				{
					ImportLog.WriteLog(Message.GetMessage("5005", "[" + email.Cn + "]"));
					return 1;
				}
				else
				{
					if(rtn != 0)
					{
						return rtn;
					}
					{
						bool fatalErrFlg = false;
						string wkMsgId="";
						string errValue="";
						string errName="";
						

						wkMsgId = "";
						// The mail address is required. An empty value first sets 5006 and rtn 1;
						// the character check below can replace the message with 5008, but the row
						// is rejected either way.
						errValue = rowData.getRowDataValue("mailaddress");
						if(string.IsNullOrEmpty(errValue))
						{
							wkMsgId = "5006";
							errName = "Eメールアドレス";
							rtn = 1;
						}
						bool notice_flg = false;
						// When the machine group does not enable this field, 128 bytes is written
						// into _MgInfo as its limit. The limit then holds for every later row of
						// the import.
						if (_MgInfo.Mailaddress.Enable != 1)
						{
							_MgInfo.Mailaddress.MaxLength = 128;
						}

						if (_MgInfo.Mailaddress.MaxLength < CommonUtil.GetBytes(errValue))
						{
							errValue = CommonUtil.CutStringByte(errValue, _MgInfo.Mailaddress.MaxLength);
							notice_flg = true;
						}

						// Character-class flags are packed into one number: CharAscii counts 1,
						// CharHankakuKana 2 and CharSJIS 4. For example, CharAscii 1,
						// CharHankakuKana 0 and CharSJIS 1 give 1 + 0 + 4 = 5, which is passed to
						// CommonUtil.ChkCode.
						int check_str = _MgInfo.Mailaddress.CharAscii
							+ (_MgInfo.Mailaddress.CharHankakuKana * 2)
							+ (_MgInfo.Mailaddress.CharSJIS * 4);
						// A value that fails the check is blanked and rejects the row with 5008. A
						// value that only had to be cut logs 5007 and is kept.
						if (!CommonUtil.ChkCode(check_str, errValue))
						{
							errValue = "";
							wkMsgId = "5008";
							errName = "Eメールアドレス";
							rtn = 1;
						}
						else if (notice_flg)
						{
							wkMsgId = "5007";
							errName = "Eメールアドレス";
						}
						email.MailAddress = errValue;
						// Logs against the row's cn. Only a hard failure (rtn 1) stops the row, so
						// a 5007 cut notice falls through to the next field.
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + email.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}

						wkMsgId = "";
						errValue = rowData.getRowDataValue("enablepartial");
						if(!string.IsNullOrEmpty(errValue))
						{
							// Accepts on or off in any letter case and stores it as "true" or
							// "false". An empty value leaves the property untouched; any other
							// text rejects the row with 5009.
							if(errValue.ToLower().CompareTo("on") == 0
								|| errValue.ToLower().CompareTo("off") == 0)
							{
								email.Enablepartial = (errValue.ToLower().CompareTo("on") == 0)?"true":"false";
							}
							else
							{
								wkMsgId = "5009";
								errName = "データ分割";
								rtn = 1;
							}
						}
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + email.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}

						wkMsgId = "";
						// The protocol is copied as read, without checks.
						errValue = rowData.getRowDataValue("protocol");
						email.Protocol = errValue;
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + email.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}

						if(fatalErrFlg)
						{
							return -1;
						}
					}

					string newDn;

					// Handle duplicate Dn when opened as one-touch addresses
					if (addrList.AddrType == CommonUtil.AddressType.OneTouch && addrList.GetAddressFromDn(email.Dn) != null)
					{
						// Reached when a one-touch book already holds this Dn. The address gets
						// the Dn returned by GetFreeDnOntouch, and the move is recorded in
						// _htOldDn so that group rows listing the old number still find it. The
						// notice shows the new number padded to three digits (7 becomes 007) and
						// is logged only for files marked 'dn: fixed'; otherwise SetAddr has
						// already renumbered the row. Int32.Parse requires the returned Dn to be
						// numeric.
						newDn = "1";
						newDn = addrList.GetFreeDnOntouch();
						if (this._saveAsOneTouch)
						{
							ImportLog.WriteLog(Message.GetMessage("5015", "[" + email.Cn + "]", "[" + String.Format("ﾜﾝﾀｯﾁ{0:000}", Int32.Parse(newDn)) + "]"));
						}
						this._htOldDn[email.Dn] = newDn;
						email.Dn = newDn;
					}

					// The maximum count is not checked for personal and user group address books
					switch (addrList.AddrType)
					{
						case CommonUtil.AddressType.Personal:
						case CommonUtil.AddressType.UserGroup:
							break;
						case CommonUtil.AddressType.Standard:
						case CommonUtil.AddressType.OneTouch:
						default:

							// Standard and one-touch books are capped by _maxCount, checked before
							// the address is added. With a limit of 1000 and 1000 addresses
							// already present, the row is not added, 5014 and the summary are
							// logged, and -1 makes ReadCSVABKFile stop. Personal and user group
							// books are limited later, in createPUGroupAddrList.
							if (_maxCount <= addrList.GetCountAll())
							{
								ImportLog.WriteLog(Message.GetMessage("5014", _maxCount.ToString()));

								this._sum = this._dnCount + this._dnErrCount;
								ImportLog.WriteLog(Message.GetMessage("5001", this._sum.ToString(), this._dnCount.ToString()));
								return -1;
							}
							break;
					}

                    // Only rows that pass every check are added and counted as imported.
                    addrList.AddAdress(email);
                    this._dnCount ++;
				}
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				return rtn;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Adds an internet fax address row to the address list
		/// </summary>
		/// <param name="rowData">Row data</param>
		/// <param name="addrList">Address list</param>
		/// <param name="sInfo">Setting information</param>
		/// <returns>0: normal, 1: error, -1: stop</returns>
		private int SetIFaxAddr(CSVRowData rowData, AddressList addrList, SettingInfo sInfo)
		{
			// Same flow as SetEMailAddr, for internet fax rows with more fields: the mail address,
			// two text fields, several enumerated settings and comma-separated lists of paper
			// sizes, compressions and resolutions.
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				
				IFaxAddress ifax = new IFaxAddress();
				int rtn = this.SetAddr(rowData, ifax, addrList, sInfo);
				ifax.AccesscodeEnable = addrList.AccesscodeEnable;
				if(addrList.IfaxEnable == false)
				{
					ImportLog.WriteLog(Message.GetMessage("5005", "[" + ifax.Cn + "]"));
					return 1;
				}
				else
				{
					if(rtn != 0)
					{
						return rtn;
					}
					{
						bool fatalErrFlg = false;
						string wkMsgId="";
						string errValue="";
						string errName="";

						MachineGroupInfo machineGroup;
						// machineGroup is the same object as _MgInfo, so default limits written
						// through it stay in place for the rest of the import.
						machineGroup = _MgInfo;
						int checChrCode = 0;
						bool errCutFlg = false;
						
						wkMsgId = "";
						// The internet fax mail address is required and follows the same rules as
						// the e-mail address, including the 128-byte default limit.
						errValue = rowData.getRowDataValue("mailaddress");
						if(string.IsNullOrEmpty(errValue))
						{
							wkMsgId = "5006";
							errName = "Iファクスアドレス";
							rtn = 1;
						}
						errCutFlg = false;
						if(machineGroup.MailaddressIfax.Enable != 1)
						{
							machineGroup.MailaddressIfax.MaxLength = 128;
						}

						if(machineGroup.MailaddressIfax.MaxLength < CommonUtil.GetBytes(errValue))
						{
							errValue = CommonUtil.CutStringByte(errValue, machineGroup.MailaddressIfax.MaxLength);
							errCutFlg = true;
						}

						checChrCode = machineGroup.MailaddressIfax.CharAscii
							+ (machineGroup.MailaddressIfax.CharHankakuKana * 2)
							+ (machineGroup.MailaddressIfax.CharSJIS * 4);
						if(!CommonUtil.ChkCode(checChrCode, errValue))
						{
							errValue = "";
							wkMsgId = "5008";
							errName = "Iファクスアドレス";
							rtn = 1;
						}
						else if(errCutFlg)
						{
							wkMsgId = "5007";
							errName = "Iファクスアドレス";
						}
						ifax.MailAddress = errValue;
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ifax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}
						
						wkMsgId = "";
						errValue = rowData.getRowDataValue("transsvcstr1");
						errCutFlg = false;
						// Default limits when the field is not enabled: 40 bytes for transsvcstr1
						// here, 16 bytes for transsvcstr2 below. Both fields are optional.
						if(machineGroup.Transsvcstr1.Enable != 1)
						{
							machineGroup.Transsvcstr1.MaxLength = 40;
						}

						if(machineGroup.Transsvcstr1.MaxLength < CommonUtil.GetBytes(errValue))
						{
							errValue = CommonUtil.CutStringByte(errValue, machineGroup.Transsvcstr1.MaxLength);
							errCutFlg = true;
						}

						checChrCode = machineGroup.Transsvcstr1.CharAscii
							+ (machineGroup.Transsvcstr1.CharHankakuKana * 2)
							+ (machineGroup.Transsvcstr1.CharSJIS * 4);
						if(!CommonUtil.ChkCode(checChrCode, errValue))
						{
							errValue = "";
							wkMsgId = "5008";
							errName = "定型文１";
							rtn = 1;
						}
						else if(errCutFlg)
						{
							wkMsgId = "5007";
							errName = "定型文１";
						}
						ifax.Transsvcstr1 = errValue;
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ifax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}

						wkMsgId = "";
						errValue = rowData.getRowDataValue("transsvcstr2");
						errCutFlg = false;
						if(machineGroup.Transsvcstr2.Enable != 1)
						{
							machineGroup.Transsvcstr2.MaxLength = 16;
						}

						if(machineGroup.Transsvcstr2.MaxLength < CommonUtil.GetBytes(errValue))
						{
							errValue = CommonUtil.CutStringByte(errValue, machineGroup.Transsvcstr2.MaxLength);
							errCutFlg = true;
						}

						checChrCode = machineGroup.Transsvcstr2.CharAscii
							+ (machineGroup.Transsvcstr2.CharHankakuKana * 2)
							+ (machineGroup.Transsvcstr2.CharSJIS * 4);
						if(!CommonUtil.ChkCode(checChrCode, errValue))
						{
							errValue = "";
							wkMsgId = "5008";
							errName = "定型文２";
							rtn = 1;
						}
						else if(errCutFlg)
						{
							wkMsgId = "5007";
							errName = "定型文２";
						}
						ifax.Transsvcstr2 = errValue;
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ifax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}
						
						wkMsgId = "";
						errValue = rowData.getRowDataValue("ifaxmode");
						if(!string.IsNullOrEmpty(errValue))
						{
							// ifaxmode is compared case-sensitively with simple and full. Any
							// other non-empty value logs 5010 and rejects the row; an empty value
							// keeps the IFaxAddress default.
							if(errValue.CompareTo("simple") == 0
								|| errValue.CompareTo("full") == 0)
							{
								ifax.Ifaxmode = errValue;
							}
							else
							{
								wkMsgId = "5010";
								errName = "モード選択";
								rtn = 1;
							}
						}
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ifax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}
						
						wkMsgId = "";
						errValue = rowData.getRowDataValue("ifaxdirectmode");
						if(!string.IsNullOrEmpty(errValue))
						{
							// on or off in any case is stored as "true" or "false"; other text
							// rejects the row with 5010.
							if(errValue.ToLower().CompareTo("on") == 0
								|| errValue.ToLower().CompareTo("off") == 0)
							{
								ifax.Ifaxdirectmode = (errValue.ToLower().CompareTo("on") == 0)?"true":"false";
							}
							else
							{
								wkMsgId = "5010";
								errName = "サーバを経由する";
								rtn = 1;
							}
						}
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ifax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}
						
						wkMsgId = "";
						errValue = rowData.getRowDataValue("documenttype");
						// documenttype is lower-cased before the check, so 'BW' and 'Mixed' are
						// accepted as bw and mixed.
						errValue = errValue.ToLower();
						if(!string.IsNullOrEmpty(errValue))
						{
							if(errValue.CompareTo("bw") == 0
								|| errValue.CompareTo("mixed") == 0)
							{
								ifax.Documenttype = errValue;
							}
							else
							{
								wkMsgId = "5010";
								errName = "カラー受信";
								rtn = 1;
							}
						}
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ifax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}

						wkMsgId = "";
						errValue = rowData.getRowDataValue("bwpapersize");
						errValue = errValue.ToLower();
						if(!string.IsNullOrEmpty(errValue))
						{
							// The paper size column holds a comma-separated list, which was quoted
							// in the file, so TextFieldParser returns it as one field. Each
							// non-empty entry, lower-cased, must be a4, b4 or a3: 'A4,,B4' adds a4
							// and b4. The first invalid entry stops the loop and rejects the row.
							foreach(string wkVal in errValue.Split(','))
							{
								if(!string.IsNullOrEmpty(wkVal))
								{
									if(wkVal.CompareTo("a4") == 0
										|| wkVal.CompareTo("b4") == 0
										|| wkVal.CompareTo("a3") == 0)
									{
										ifax.SetBwpapersize(wkVal);
									}
									else
									{
										wkMsgId = "5010";
										errName = "用紙サイズ";
										rtn = 1;
										break;
									}
								}
							}
						}
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ifax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}

						wkMsgId = "";
						errValue = rowData.getRowDataValue("bwcompressiontype");
						errValue = errValue.ToLower();
						if(!string.IsNullOrEmpty(errValue))
						{
							// Compression types follow the same list rule with mh, mr and mmr.
							foreach(string wkVal in errValue.Split(','))
							{
								if(!string.IsNullOrEmpty(wkVal))
								{
									if(wkVal.CompareTo("mh") == 0
										|| wkVal.CompareTo("mr") == 0
										|| wkVal.CompareTo("mmr") == 0)
									{
										ifax.SetBwcompressiontype(wkVal);
									}
									else
									{
										wkMsgId = "5010";
										errName = "圧縮方式";
										rtn = 1;
										break;
									}
								}
							}
						}
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ifax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}

						// Pixel type and bits per pixel are copied as read. On export,
						// GetIFaxCSVABK always writes bw and 1 for these columns instead.
						wkMsgId = "";
						errValue = rowData.getRowDataValue("bwpixeltype");
						ifax.Bwpixeltype = errValue;
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ifax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}
						
						wkMsgId = "";
						errValue = rowData.getRowDataValue("bwbitsperpixel");
						ifax.Bwbitsperpixel = errValue;
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ifax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}
						
						wkMsgId = "";
						errValue = rowData.getRowDataValue("bwresolution");
						// Resolutions are compared exactly, without lower-casing, and stored in
						// two characters: the first digit of each side. '200x400' gives '2' + '4'
						// = '24', which GetIFaxCSVABK expands back to '200x400'.
						if(!string.IsNullOrEmpty(errValue))
						{
							foreach(string wkVal in errValue.Split(','))
							{
								if(!string.IsNullOrEmpty(wkVal))
								{
									if(wkVal.CompareTo("200x100") == 0
										|| wkVal.CompareTo("200x200") == 0
										|| wkVal.CompareTo("200x400") == 0
										|| wkVal.CompareTo("300x300") == 0
										|| wkVal.CompareTo("400x400") == 0
										|| wkVal.CompareTo("600x600") == 0)
									{
										ifax.SetBwresolution(wkVal.Substring(0, 1) + wkVal.Substring(4, 1));
									}
									else
									{
										wkMsgId = "5010";
										errName = "解像度";
										rtn = 1;
										break;
									}
								}
							}
						}
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ifax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}

						wkMsgId = "";
						errValue = rowData.getRowDataValue("clpapersize");
						errValue = errValue.ToLower();
						// Color paper sizes use the same list rule as the black-and-white sizes;
						// an invalid entry rejects the row with 5010.
						if (!string.IsNullOrEmpty(errValue))
						{
							foreach (string wkVal in errValue.Split(','))
							{
								if (!string.IsNullOrEmpty(wkVal))
								{
									if (wkVal.CompareTo("a4") == 0
										|| wkVal.CompareTo("b4") == 0
										|| wkVal.CompareTo("a3") == 0)
									{
										ifax.SetClpapersize(wkVal);
									}
									else
									{
										wkMsgId = "5010";
										errName = "用紙サイズ（カラー）";
										rtn = 1;
									}
								}
							}
						}
						if (!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ifax.Cn + "]", "[" + errName + "]"));
							if (rtn == 1)
							{
								return rtn;
							}
						}

						// Color compression, pixel type and bits per pixel are copied unchecked.
						// On export they are replaced by jpeg, rgb and 8.
						wkMsgId = "";
						errValue = rowData.getRowDataValue("clcompressiontype");
						ifax.Clcompressiontype = errValue;
						if (!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ifax.Cn + "]", "[" + errName + "]"));
							if (rtn == 1)
							{
								return rtn;
							}
						}

						wkMsgId = "";
						errValue = rowData.getRowDataValue("clpixeltype");
						ifax.Clpixeltype = errValue;
						if (!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ifax.Cn + "]", "[" + errName + "]"));
							if (rtn == 1)
							{
								return rtn;
							}
						}

						wkMsgId = "";
						errValue = rowData.getRowDataValue("clbitsperpixel");
						ifax.Clbitsperpixel = errValue;
						if (!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ifax.Cn + "]", "[" + errName + "]"));
							if (rtn == 1)
							{
								return rtn;
							}
						}

						wkMsgId = "";
						errValue = rowData.getRowDataValue("clresolution");
						if (!string.IsNullOrEmpty(errValue))
						{
							foreach (string wkVal in errValue.Split(','))
							{
								if (!string.IsNullOrEmpty(wkVal))
								{
									// The color list allows 100x100 but not 200x100 or 200x400,
									// unlike the black-and-white list. '100x100' is stored as
									// '11'.
									if (wkVal.CompareTo("100x100") == 0
										|| wkVal.CompareTo("200x200") == 0
										|| wkVal.CompareTo("300x300") == 0
										|| wkVal.CompareTo("400x400") == 0
										|| wkVal.CompareTo("600x600") == 0)
									{
										ifax.SetClresolution(wkVal.Substring(0, 1) + wkVal.Substring(4, 1));
									}
									else
									{
										wkMsgId = "5010";
										errName = "解像度（カラー）";
										rtn = 1;
									}
								}
							}
						}
						if (!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ifax.Cn + "]", "[" + errName + "]"));
							if (rtn == 1)
							{
								return rtn;
							}
						}

						wkMsgId = "";
						// An invalid enablepartial value logs 5010 here, whereas SetEMailAddr logs
						// 5009 for the same column.
						errValue = rowData.getRowDataValue("enablepartial");
						if(!string.IsNullOrEmpty(errValue))
						{
							if(errValue.ToLower().CompareTo("on") == 0
								|| errValue.ToLower().CompareTo("off") == 0)
							{
								ifax.Enablepartial = (errValue.ToLower().CompareTo("on") == 0)?"true":"false";
							}
							else
							{
								wkMsgId = "5010";
								errName = "データ分割";
								rtn = 1;
							}
						}
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ifax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}

						wkMsgId = "";
						errValue = rowData.getRowDataValue("protocol");
						ifax.Protocol = errValue;
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ifax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}

						if(fatalErrFlg)
						{
							return -1;
						}
					}

					string newDn;

					// Handle duplicate Dn when opened as one-touch addresses
					if (addrList.AddrType == CommonUtil.AddressType.OneTouch && addrList.GetAddressFromDn(ifax.Dn) != null)
					{
						newDn = "1";
						newDn = addrList.GetFreeDnOntouch();
						if (this._saveAsOneTouch)
						{
							ImportLog.WriteLog(Message.GetMessage("5015", "[" + ifax.Cn + "]", "[" + String.Format("ﾜﾝﾀｯﾁ{0:000}", Int32.Parse(newDn)) + "]"));
						}
						this._htOldDn[ifax.Dn] = newDn;
						ifax.Dn = newDn;
					}

					// The maximum count is not checked for personal and user group address books
					switch (addrList.AddrType)
					{
						case CommonUtil.AddressType.Personal:
						case CommonUtil.AddressType.UserGroup:
							break;
						case CommonUtil.AddressType.Standard:
						case CommonUtil.AddressType.OneTouch:
						default:

							if (_maxCount <= addrList.GetCountAll())
							{
								ImportLog.WriteLog(Message.GetMessage("5014", _maxCount.ToString()));

								this._sum = this._dnCount + this._dnErrCount;
								ImportLog.WriteLog(Message.GetMessage("5001", this._sum.ToString(), this._dnCount.ToString()));
								return -1;
							}
							break;
					}

					addrList.AddAdress(ifax);
					this._dnCount ++;
				}
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				return rtn;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Adds a fax address row to the address list
		/// </summary>
		/// <param name="rowData">Row data</param>
		/// <param name="addrList">Address list</param>
		/// <param name="sInfo">Setting information</param>
		/// <param name="bCrypto">true: passwords are encrypted, false: plain text</param>
		/// <returns>0: normal, 1: error, -1: stop</returns>
		private int SetFaxAddr(CSVRowData rowData, AddressList addrList, SettingInfo sInfo, bool bCrypto)
		{
			// Builds a FaxAddress. The fax number is required and checked with
			// CommonUtil.ChkFaxNo. The sub and pwd columns are checked with CommonUtil.ChkPass
			// instead of the character-class check. Enumerated settings reject unknown values,
			// except lineselect.
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				
				FaxAddress fax = new FaxAddress();
				int rtn = this.SetAddr(rowData, fax, addrList, sInfo);
				fax.AccesscodeEnable = addrList.AccesscodeEnable;
				// FaxEnable is numeric, and only 0 counts as disabled.
				if(addrList.FaxEnable == 0)
				{
					ImportLog.WriteLog(Message.GetMessage("5005", "[" + fax.Cn + "]"));
					return 1;
				}
				else
				{
					if(rtn != 0)
					{
						return rtn;
					}
					{
						bool fatalErrFlg = false;
						string wkMsgId="";
						string errValue="";
						string errName="";
						
						MachineGroupInfo machineGroup;
						machineGroup = _MgInfo;
						bool errCutFlg = false;
						
						wkMsgId = "";
						// dialdata is required and has a default limit of 120 bytes. An empty
						// value ends with rtn 1, whether the logged message is 5006 or 5008.
						errValue = rowData.getRowDataValue("dialdata");
						if(string.IsNullOrEmpty(errValue))
						{
							wkMsgId = "5006";
							errName = "ファクス番号";
							rtn = 1;
						}
						errCutFlg = false;
						if(machineGroup.Dialdata.Enable != 1)
						{
							machineGroup.Dialdata.MaxLength = 120;
						}

						if(machineGroup.Dialdata.MaxLength < CommonUtil.GetBytes(errValue))
						{
							errValue = CommonUtil.CutStringByte(errValue, machineGroup.Dialdata.MaxLength);
							errCutFlg = true;
						}

						if(!CommonUtil.ChkFaxNo(errValue))
						{
							errValue = "";
							wkMsgId = "5008";
							errName = "ファクス番号";
							rtn = 1;
						}
						else if(errCutFlg)
						{
							wkMsgId = "5007";
							errName = "ファクス番号";
						}
						fax.Dialdata = errValue;
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + fax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}
						
						wkMsgId = "";
						errValue = rowData.getRowDataValue("sub");
						errCutFlg = false;
						// sub has a default limit of 20 bytes, as does pwd below.
						if(machineGroup.Sub.Enable != 1)
						{
							machineGroup.Sub.MaxLength = 20;
						}

						if(machineGroup.Sub.MaxLength < CommonUtil.GetBytes(errValue))
						{
							errValue = CommonUtil.CutStringByte(errValue, machineGroup.Sub.MaxLength);
							errCutFlg = true;
						}

						if(!CommonUtil.ChkPass(errValue))
						{
							errValue = "";
							wkMsgId = "5008";
							errName = "Fコード";
							rtn = 1;
						}
						else if(errCutFlg)
						{
							wkMsgId = "5007";
							errName = "Fコード";
						}
						fax.Sub = errValue;
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + fax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}
						
						wkMsgId = "";
						// When bCrypto is set, the pwd column is not read at all and this method
						// leaves Pwd unset; passwords are imported only from plain-text files.
						if(!bCrypto)
						{
							errValue = rowData.getRowDataValue("pwd");
							errCutFlg = false;
							if(machineGroup.Pwd.Enable != 1)
							{
								machineGroup.Pwd.MaxLength = 20;
							}

							if(machineGroup.Pwd.MaxLength < CommonUtil.GetBytes(errValue))
							{
								errValue = CommonUtil.CutStringByte(errValue, machineGroup.Pwd.MaxLength);
								errCutFlg = true;
							}

							if(!CommonUtil.ChkPass(errValue))
							{
								errValue = "";
								wkMsgId = "5008";
								errName = "パスワード";
								rtn = 1;
							}
							else if(errCutFlg)
							{
								wkMsgId = "5007";
								errName = "パスワード";
							}
							fax.Pwd = errValue;
							if(!string.IsNullOrEmpty(wkMsgId))
							{
								ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + fax.Cn + "]", "[" + errName + "]"));
								if(rtn == 1)
								{
									return rtn;
								}
							}
						}
						
						wkMsgId = "";
						errValue = rowData.getRowDataValue("txstartspeed");
						if(!string.IsNullOrEmpty(errValue))
						{
							// Accepted speeds are the exact strings 4800, 9600, 14400 and 33600;
							// any other non-empty value rejects the row with 5009.
							if(errValue.CompareTo("4800") == 0
								|| errValue.CompareTo("9600") == 0
								|| errValue.CompareTo("14400") == 0
								|| errValue.CompareTo("33600") == 0)
							{
								fax.Txstartspeed = errValue;
							}
							else
							{
								wkMsgId = "5009";
								errName = "スピード";
								rtn = 1;
							}
						}
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + fax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}
						
						wkMsgId = "";
						errValue = rowData.getRowDataValue("commode");
						if(!string.IsNullOrEmpty(errValue))
						{
							if(errValue.CompareTo("domestic") == 0
								|| errValue.CompareTo("international1") == 0
								|| errValue.CompareTo("international2") == 0
								|| errValue.CompareTo("international3") == 0)
							{
								fax.Commode = errValue;
							}
							else
							{
								wkMsgId = "5010";
								errName = "国際送信";
								rtn = 1;
							}
						}
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + fax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}
						
						wkMsgId = "";
						errValue = rowData.getRowDataValue("lineselect");
						// lineselect starts as line1. An empty or unknown value silently keeps
						// line1 without a log entry, so this field never rejects a row.
						fax.Lineselect = "line1";
						if(!string.IsNullOrEmpty(errValue))
						{
							if(errValue.CompareTo("line1") == 0
								|| errValue.CompareTo("line2") == 0
								|| errValue.CompareTo("line3") == 0
								|| errValue.CompareTo("line4") == 0
								|| errValue.CompareTo("line5") == 0
								|| errValue.CompareTo("line6") == 0
								|| errValue.CompareTo("line7") == 0
								|| errValue.CompareTo("line8") == 0
								|| errValue.CompareTo("auto") == 0)
							{
								fax.Lineselect = errValue;
							}
						}
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + fax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}

						wkMsgId = "";
						errValue = rowData.getRowDataValue("faxprotocol");
						if(!string.IsNullOrEmpty(errValue))
						{
							// A non-empty faxprotocol must be ecm, g3 or g4. The separate ecm
							// column is not read; GetFaxCSVABK derives it from this value on
							// export.
							if(errValue.CompareTo("ecm") == 0
								|| errValue.CompareTo("g3") == 0
								|| errValue.CompareTo("g4") == 0)
							{
								fax.Faxprotocol = errValue;
							}
							else
							{
								wkMsgId = "5010";
								errName = "ECM送信";
								rtn = 1;
							}
						}
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + fax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}

						wkMsgId = "";
						errValue = rowData.getRowDataValue("protocol");
						fax.Protocol = errValue;
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + fax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}

						if(fatalErrFlg)
						{
							return -1;
						}
					}

					string newDn;

					// Handle duplicate Dn when opened as one-touch addresses
					if (addrList.AddrType == CommonUtil.AddressType.OneTouch && addrList.GetAddressFromDn(fax.Dn) != null)
					{
						newDn = "1";
						newDn = addrList.GetFreeDnOntouch();
						if (this._saveAsOneTouch)
						{
							ImportLog.WriteLog(Message.GetMessage("5015", "[" + fax.Cn + "]", "[" + String.Format("ﾜﾝﾀｯﾁ{0:000}", Int32.Parse(newDn)) + "]"));
						}
						this._htOldDn[fax.Dn] = newDn;
						fax.Dn = newDn;
					}

					// The maximum count is not checked for personal and user group address books
					switch (addrList.AddrType)
					{
						case CommonUtil.AddressType.Personal:
						case CommonUtil.AddressType.UserGroup:
							break;
						case CommonUtil.AddressType.Standard:
						case CommonUtil.AddressType.OneTouch:
						default:

							if (_maxCount <= addrList.GetCountAll())
							{
								ImportLog.WriteLog(Message.GetMessage("5014", _maxCount.ToString()));

								this._sum = this._dnCount + this._dnErrCount;
								ImportLog.WriteLog(Message.GetMessage("5001", this._sum.ToString(), this._dnCount.ToString()));
								return -1;
							}
							break;
					}

					addrList.AddAdress(fax);
					this._dnCount ++;
				}
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				return rtn;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Adds an IP fax address row to the address list
		/// </summary>
		/// <param name="rowData">Row data</param>
		/// <param name="addrList">Address list</param>
		/// <param name="sInfo">Setting information</param>
		/// <param name="bCrypto">true: passwords are encrypted, false: plain text</param>
		/// <returns>0: normal, 1: error, -1: stop</returns>
		private int SetIPFaxAddr(CSVRowData rowData, AddressList addrList, SettingInfo sInfo, bool bCrypto)
		{
			// Builds an IPFaxAddress. The uriflag column chooses how the row is addressed: by
			// dialdata when it is false, by uri when it is true. Only the chosen field is required
			// and stored. The other settings follow the plain fax rules, using the _ip variants of
			// the machine group limits.
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				
				IPFaxAddress ipfax = new IPFaxAddress();
				int rtn = this.SetAddr(rowData, ipfax, addrList, sInfo);
				ipfax.AccesscodeEnable = addrList.AccesscodeEnable;
				if(addrList.IpfaxEnable == 0)
				{
					ImportLog.WriteLog(Message.GetMessage("5005", "[" + ipfax.Cn + "]"));
					return 1;
				}
				else
				{
					if(rtn != 0)
					{
						return rtn;
					}
				
					// Preset so that an empty uricommode column leaves the default value in place.
					ipfax.Uriflag = this.DEFAULT_URI_FLAG;
					ipfax.Uricommode = this.DEFAULT_URI_COM_MODE;

					{
						bool fatalErrFlg = false;
						string wkMsgId="";
						string errValue="";
						string errName="";
						
						MachineGroupInfo machineGroup;
						machineGroup = _MgInfo;
						bool errCutFlg = false;
						
						wkMsgId = "";
						errValue = rowData.getRowDataValue("sub");
						errCutFlg = false;
						// Sub_ip, Pwd_ip, Dialdata_ip and Uri_ip default to 20, 20, 120 and 120
						// bytes, the same as the plain fax fields.
						if(machineGroup.Sub_ip.Enable != 1)
						{
							machineGroup.Sub_ip.MaxLength = 20;
						}

						if(machineGroup.Sub_ip.MaxLength < CommonUtil.GetBytes(errValue))
						{
							errValue = CommonUtil.CutStringByte(errValue, machineGroup.Sub_ip.MaxLength);
							errCutFlg = true;
						}

						if(!CommonUtil.ChkPass(errValue))
						{
							errValue = "";
							wkMsgId = "5008";
							errName = "Fコード";
							rtn = 1;
						}
						else if(errCutFlg)
						{
							wkMsgId = "5007";
							errName = "Fコード";
						}
						ipfax.Sub = errValue;
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ipfax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}
						
						wkMsgId = "";
						if(!bCrypto)
						{
							errValue = rowData.getRowDataValue("pwd");
							errCutFlg = false;
							if(machineGroup.Pwd_ip.Enable != 1)
							{
								machineGroup.Pwd_ip.MaxLength = 20;
							}

							if(machineGroup.Pwd_ip.MaxLength < CommonUtil.GetBytes(errValue))
							{
								errValue = CommonUtil.CutStringByte(errValue, machineGroup.Pwd_ip.MaxLength);
								errCutFlg = true;
							}

							if(!CommonUtil.ChkPass(errValue))
							{
								errValue = "";
								wkMsgId = "5008";
								errName = "パスワード";
								rtn = 1;
							}
							else if(errCutFlg)
							{
								wkMsgId = "5007";
								errName = "パスワード";
							}
							ipfax.Pwd = errValue;
							if(!string.IsNullOrEmpty(wkMsgId))
							{
								ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ipfax.Cn + "]", "[" + errName + "]"));
								if(rtn == 1)
								{
									return rtn;
								}
							}
						}
						
						wkMsgId = "";
						errValue = rowData.getRowDataValue("txstartspeed");
						if(!string.IsNullOrEmpty(errValue))
						{
							if(errValue.CompareTo("4800") == 0
								|| errValue.CompareTo("9600") == 0
								|| errValue.CompareTo("14400") == 0
								|| errValue.CompareTo("33600") == 0)
							{
								ipfax.Txstartspeed = errValue;
							}
							else
							{
								wkMsgId = "5009";
								errName = "スピード";
								rtn = 1;
							}
						}
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ipfax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}
						
						wkMsgId = "";
						errValue = rowData.getRowDataValue("commode");
						if(!string.IsNullOrEmpty(errValue))
						{
							if(errValue.CompareTo("domestic") == 0
								|| errValue.CompareTo("international1") == 0
								|| errValue.CompareTo("international2") == 0
								|| errValue.CompareTo("international3") == 0)
							{
								ipfax.Commode = errValue;
							}
							else
							{
								wkMsgId = "5010";
								errName = "国際送信";
								rtn = 1;
							}
						}
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ipfax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}
						
						wkMsgId = "";
						errValue = rowData.getRowDataValue("lineselect");
						ipfax.Lineselect = "line1";
						if(!string.IsNullOrEmpty(errValue))
						{
							if(errValue.CompareTo("line1") == 0
								|| errValue.CompareTo("line2") == 0
								|| errValue.CompareTo("line3") == 0
								|| errValue.CompareTo("line4") == 0
								|| errValue.CompareTo("line5") == 0
								|| errValue.CompareTo("line6") == 0
								|| errValue.CompareTo("line7") == 0
								|| errValue.CompareTo("line8") == 0
								|| errValue.CompareTo("auto") == 0)
							{
								ipfax.Lineselect = errValue;
							}
						}
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ipfax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}
						
						wkMsgId = "";
						errValue = rowData.getRowDataValue("uriflag");
						// Only 'true', in any case, gives "true". An empty value, 'FALSE' or any
						// other text gives "false", so a row without the column is addressed by
						// number and needs dialdata.
						ipfax.Uriflag = (errValue.ToLower().CompareTo("true") == 0)?"true":"false";

						wkMsgId = "";
						if (ipfax.Uriflag.ToLower().Equals("false"))
						{
							errValue = rowData.getRowDataValue("dialdata");
							if(string.IsNullOrEmpty(errValue))
							{
								wkMsgId = "5006";
								errName = "ファクス番号";
								rtn = 1;
							}
							errCutFlg = false;
							if(machineGroup.Dialdata_ip.Enable != 1)
							{
								machineGroup.Dialdata_ip.MaxLength = 120;
							}

							if(machineGroup.Dialdata_ip.MaxLength < CommonUtil.GetBytes(errValue))
							{
								errValue = CommonUtil.CutStringByte(errValue, machineGroup.Dialdata_ip.MaxLength);
								errCutFlg = true;
							}

							if(!CommonUtil.ChkFaxNo(errValue))
							{
								errValue = "";
								wkMsgId = "5008";
								errName = "ファクス番号";
								rtn = 1;
							}
							else if(errCutFlg)
							{
								wkMsgId = "5007";
								errName = "ファクス番号";
							}
							ipfax.Dialdata = errValue;
							if(!string.IsNullOrEmpty(wkMsgId))
							{
								ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ipfax.Cn + "]", "[" + errName + "]"));
								if(rtn == 1)
								{
									return rtn;
								}
							}
						}
						
						wkMsgId = "";
						if (ipfax.Uriflag.ToLower().Equals("true"))
						{
							errValue = rowData.getRowDataValue("uri");
							if(string.IsNullOrEmpty(errValue))
							{
								wkMsgId = "5006";
								errName = "URI";
								rtn = 1;
							}
							errCutFlg = false;
							if(machineGroup.Uri_ip.Enable != 1)
							{
								machineGroup.Uri_ip.MaxLength = 120;
							}

							if(machineGroup.Uri_ip.MaxLength < CommonUtil.GetBytes(errValue))
							{
								errValue = CommonUtil.CutStringByte(errValue, machineGroup.Uri_ip.MaxLength);
								errCutFlg = true;
							}

							// The URI is checked with the value 1 alone, the CharAscii weight,
							// rather than with the machine group's flags.
							if(!CommonUtil.ChkCode(1, errValue))
							{
								errValue = "";
								wkMsgId = "5008";
								errName = "URI";
								rtn = 1;
							}
							else if(errCutFlg)
							{
								wkMsgId = "5007";
								errName = "URI";
							}
							ipfax.Uri = errValue;
							if(!string.IsNullOrEmpty(wkMsgId))
							{
								ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ipfax.Cn + "]", "[" + errName + "]"));
								if(rtn == 1)
								{
									return rtn;
								}
							}
						}

						wkMsgId = "";
						errValue = rowData.getRowDataValue("uricommode");
						if(!string.IsNullOrEmpty(errValue))
						{
							// A non-empty uricommode must be one of these four values; anything
							// else rejects the row with 5010.
							if(errValue.CompareTo("ip_ngn") == 0
								|| errValue.CompareTo("ip_lsv") == 0
								|| errValue.CompareTo("ip_gw") == 0
								|| errValue.CompareTo("ip_ngnmnum") == 0)
							{
								ipfax.Uricommode = errValue;
							}
							else
							{
								wkMsgId = "5010";
								errName = "URI通信モード";
								rtn = 1;
							}
						}
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ipfax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}
						
						wkMsgId = "";
						errValue = rowData.getRowDataValue("faxprotocol");
						if(!string.IsNullOrEmpty(errValue))
						{
							if(errValue.CompareTo("ecm") == 0
								|| errValue.CompareTo("g3") == 0
								|| errValue.CompareTo("g4") == 0)
							{
								ipfax.Faxprotocol = errValue;
							}
							else
							{
								wkMsgId = "5010";
								errName = "ECM送信";
								rtn = 1;
							}
						}
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ipfax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}

						wkMsgId = "";
						errValue = rowData.getRowDataValue("protocol");
						ipfax.Protocol = errValue;
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + ipfax.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}

						if(fatalErrFlg)
						{
							return -1;
						}
					}

					string newDn;

					// Handle duplicate Dn when opened as one-touch addresses
					if (addrList.AddrType == CommonUtil.AddressType.OneTouch && addrList.GetAddressFromDn(ipfax.Dn) != null)
					{
						newDn = "1";
						newDn = addrList.GetFreeDnOntouch();
						if (this._saveAsOneTouch)
						{
							ImportLog.WriteLog(Message.GetMessage("5015", "[" + ipfax.Cn + "]", "[" + String.Format("ﾜﾝﾀｯﾁ{0:000}", Int32.Parse(newDn)) + "]"));
						}
						this._htOldDn[ipfax.Dn] = newDn;
						ipfax.Dn = newDn;
					}

					// The maximum count is not checked for personal and user group address books
					switch (addrList.AddrType)
					{
						case CommonUtil.AddressType.Personal:
						case CommonUtil.AddressType.UserGroup:
							break;
						case CommonUtil.AddressType.Standard:
						case CommonUtil.AddressType.OneTouch:
						default:

							if (_maxCount <= addrList.GetCountAll())
							{
								ImportLog.WriteLog(Message.GetMessage("5014", _maxCount.ToString()));

								this._sum = this._dnCount + this._dnErrCount;
								ImportLog.WriteLog(Message.GetMessage("5001", this._sum.ToString(), this._dnCount.ToString()));
								return -1;
							}
							break;
					}

					addrList.AddAdress(ipfax);
					this._dnCount ++;
				}
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				return rtn;
			}
			catch
			{
				throw;
			}
		}
		
		/// <summary>
		/// Adds a file address row to the address list
		/// </summary>
		/// <param name="rowData">Row data</param>
		/// <param name="addrList">Address list</param>
		/// <param name="sInfo">Setting information</param>
		/// <param name="bCrypto">true: passwords are encrypted, false: plain text</param>
		/// <returns>0: normal, 1: error, -1: stop</returns>
		private int SetFileAddr(CSVRowData rowData, AddressList addrList, SettingInfo sInfo, bool bCrypto)
		{
			// Builds a FileAddress. The protocol column decides both whether the row is valid and
			// the index urlId into the per-protocol limit arrays: ftp 0, smb 1, ipx 2,
			// addonprotocol0225 3. A protocol the machine group did not enable rejects the row
			// with 5005 before url, path, username and password are checked.
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				
				FileAddress file = new FileAddress();
				int rtn = this.SetAddr(rowData, file, addrList, sInfo);

				file.AccesscodeEnable = addrList.AccesscodeEnable;
				if(addrList.FileEnable == false)
				{
					ImportLog.WriteLog(Message.GetMessage("5005", "[" + file.Cn + "]"));
					return 1;
				}
				else
				{
					if(rtn != 0)
					{
						return rtn;
					}

					int urlId = 0;
					string errValue = "";
					bool fatalErrFlg = false;

					errValue = rowData.getRowDataValue("protocol");
					// An empty protocol leaves urlId at 0 and Protocol unset, so the row is
					// checked against the ftp slot's limits and gated by the ftp flag.
					if(!string.IsNullOrEmpty(errValue))
					{
						if(errValue.CompareTo("ftp") == 0
							|| errValue.CompareTo("smb") == 0
							|| errValue.CompareTo("ipx") == 0
							|| errValue.CompareTo("addonprotocol0225") == 0)
						{
							file.Protocol = errValue;
						}
						else
						{
							rtn = 1;
							ImportLog.WriteLog(Message.GetMessage("5010", "[" + file.Cn + "]", "[プロトコル]"));
							if (rtn == 1)
							{
								return rtn;
							}
						}
						switch (errValue)
						{
							case "ftp":
								urlId = 0;
								break;
							case "smb":
								urlId = 1;
								break;
							case "ipx":
								urlId = 2;
								break;
							case "addonprotocol0225":
								urlId = 3;
								break;
							default:
								break;
						}
					}

					if(fatalErrFlg)
					{
						return -1;
					}

					// Gate built from the flags that ReadCSVABKFile sets from the machine group's
					// address type codes.
					if ((urlId == 0 && !_enableFTP) || (urlId == 1 && !_enableSMB) || (urlId == 2 && !_enableIPX) || (urlId == 3 && !_enableWEBDAV))
					{
						ImportLog.WriteLog(Message.GetMessage("5005", "[" + file.Cn + "]"));
						return 1;
					}

					{
						string wkMsgId="";
						string errName="";

						MachineGroupInfo machineGroup;
						machineGroup = _MgInfo;
						int checChrCode = 0;
						bool errCutFlg = false;
						
						wkMsgId = "";
						// url is required. Its default limit is 128 bytes; path below defaults to
						// 255 bytes and is optional.
						errValue = rowData.getRowDataValue("url");
						if(string.IsNullOrEmpty(errValue))
						{
							wkMsgId = "5006";
							errName = "ホスト名";
							rtn = 1;
						}
						errCutFlg = false;
						if(machineGroup.UrlFile[urlId].Enable != 1)
						{
							machineGroup.UrlFile[urlId].MaxLength = 128;
						}

						if(machineGroup.UrlFile[urlId].MaxLength < CommonUtil.GetBytes(errValue))
						{
							errValue = CommonUtil.CutStringByte(errValue, machineGroup.UrlFile[urlId].MaxLength);
							errCutFlg = true;
						}

						checChrCode = machineGroup.UrlFile[urlId].CharAscii
							+ (machineGroup.UrlFile[urlId].CharHankakuKana * 2)
							+ (machineGroup.UrlFile[urlId].CharSJIS * 4);
						if(!CommonUtil.ChkCode(checChrCode, errValue))
						{
							errValue = "";
							wkMsgId = "5008";
							errName = "ホスト名";
							rtn = 1;
						}
						else if(errCutFlg)
						{
							wkMsgId = "5007";
							errName = "ホスト名";
						}
						file.Url = errValue;
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + file.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}

						wkMsgId = "";
						errValue = rowData.getRowDataValue("path");
						errCutFlg = false;
						if(machineGroup.PathFile[urlId].Enable != 1)
						{
							machineGroup.PathFile[urlId].MaxLength = 255;
						}

						if(machineGroup.PathFile[urlId].MaxLength < CommonUtil.GetBytes(errValue))
						{
							errValue = CommonUtil.CutStringByte(errValue, machineGroup.PathFile[urlId].MaxLength);
							errCutFlg = true;
						}

						checChrCode = machineGroup.PathFile[urlId].CharAscii
							+ (machineGroup.PathFile[urlId].CharHankakuKana * 2)
							+ (machineGroup.PathFile[urlId].CharSJIS * 4);
						if(!CommonUtil.ChkCode(checChrCode, errValue))
						{
							errValue = "";
							wkMsgId = "5008";
							errName = "パス";
							rtn = 1;
						}
						else if(errCutFlg)
						{
							wkMsgId = "5007";
							errName = "パス";
						}
						file.Path = errValue;
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + file.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}
						
						wkMsgId = "";
						errValue = rowData.getRowDataValue("username");
						errCutFlg = false;
						// The default username limit depends on the protocol: 24 bytes for ipx and
						// ftp, 128 for the others.
						if(machineGroup.UsernameFile[urlId].Enable != 1)
						{
							if (file.Protocol.CompareTo("ipx") == 0 || file.Protocol.CompareTo("ftp") == 0)
							{
								machineGroup.UsernameFile[urlId].MaxLength = 24;
							}
							else
							{
								machineGroup.UsernameFile[urlId].MaxLength = 128;
                            }
						}

						if(machineGroup.UsernameFile[urlId].MaxLength < CommonUtil.GetBytes(errValue))
						{
							errValue = CommonUtil.CutStringByte(errValue, machineGroup.UsernameFile[urlId].MaxLength);
							errCutFlg = true;
						}

						checChrCode = machineGroup.UsernameFile[urlId].CharAscii
							+ (machineGroup.UsernameFile[urlId].CharHankakuKana * 2)
							+ (machineGroup.UsernameFile[urlId].CharSJIS * 4);
						if(!CommonUtil.ChkCode(checChrCode, errValue))
						{
							errValue = "";
							wkMsgId = "5008";
							errName = "ユーザ名";
							rtn = 1;
						}
						else if(errCutFlg)
						{
							wkMsgId = "5007";
							errName = "ユーザ名";
						}
						file.Username = errValue;
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + file.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}
						
						wkMsgId = "";
						// As in the fax readers, the password column is skipped entirely when
						// bCrypto is set. Its default limit is 14 bytes for smb and 24 otherwise.
						if(!bCrypto)
						{
							errValue = rowData.getRowDataValue("pwd");
							errCutFlg = false;
							if(machineGroup.PwdFile[urlId].Enable != 1)
							{
								if (file.Protocol.CompareTo("smb") == 0)
								{
									machineGroup.PwdFile[urlId].MaxLength = 14;
								}
								else
								{
									machineGroup.PwdFile[urlId].MaxLength = 24;
                                }
							}

							if(machineGroup.PwdFile[urlId].MaxLength < CommonUtil.GetBytes(errValue))
							{
								errValue = CommonUtil.CutStringByte(errValue, machineGroup.PwdFile[urlId].MaxLength);
								errCutFlg = true;
							}

							checChrCode = machineGroup.PwdFile[urlId].CharAscii
								+ (machineGroup.PwdFile[urlId].CharHankakuKana * 2)
								+ (machineGroup.PwdFile[urlId].CharSJIS * 4);
							if(!CommonUtil.ChkCode(checChrCode, errValue))
							{
								errValue = "";
								wkMsgId = "5008";
								errName = "パスワード";
								rtn = 1;
							}
							else if(errCutFlg)
							{
								wkMsgId = "5007";
								errName = "パスワード";
							}
							file.Pwd = errValue;
							if(!string.IsNullOrEmpty(wkMsgId))
							{
								ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + file.Cn + "]", "[" + errName + "]"));
								if(rtn == 1)
								{
									return rtn;
								}
							}
						}

						wkMsgId = "";
						// pwdinputflag accepts on or off in any case. Any other value is ignored
						// without a log entry and never rejects the row.
						errValue = rowData.getRowDataValue("pwdinputflag");
						if(!string.IsNullOrEmpty(errValue))
						{
							if(errValue.ToLower().CompareTo("on") == 0
								|| errValue.ToLower().CompareTo("off") == 0)
							{
								file.Pwdinputflag = (errValue.ToLower().CompareTo("on") == 0)?"true":"false";
							}
						}
						if(!string.IsNullOrEmpty(wkMsgId))
						{
							ImportLog.WriteLog(Message.GetMessage(wkMsgId, "[" + file.Cn + "]", "[" + errName + "]"));
							if(rtn == 1)
							{
								return rtn;
							}
						}
					}

					if(fatalErrFlg)
					{
						return -1;
					}

					string newDn;

					// Handle duplicate Dn when opened as one-touch addresses
					if (addrList.AddrType == CommonUtil.AddressType.OneTouch && addrList.GetAddressFromDn(file.Dn) != null)
					{
						newDn = "1";
						newDn = addrList.GetFreeDnOntouch();
						if (this._saveAsOneTouch)
						{
							ImportLog.WriteLog(Message.GetMessage("5015", "[" + file.Cn + "]", "[" + String.Format("ﾜﾝﾀｯﾁ{0:000}", Int32.Parse(newDn)) + "]"));
						}
						this._htOldDn[file.Dn] = newDn;
						file.Dn = newDn;
					}

					// The maximum count is not checked for personal and user group address books
					switch (addrList.AddrType)
					{
						case CommonUtil.AddressType.Personal:
						case CommonUtil.AddressType.UserGroup:
							break;
						case CommonUtil.AddressType.Standard:
						case CommonUtil.AddressType.OneTouch:
						default:

							if (_maxCount <= addrList.GetCountAll())
							{
								ImportLog.WriteLog(Message.GetMessage("5014", _maxCount.ToString()));

								this._sum = this._dnCount + this._dnErrCount;
								ImportLog.WriteLog(Message.GetMessage("5001", this._sum.ToString(), this._dnCount.ToString()));
								return -1;
							}
							break;
					}

					addrList.AddAdress(file);
					this._dnCount ++;
				}
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				return rtn;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Adds a group address row to the address list
		/// </summary>
		/// <param name="rowData">Row data</param>
		/// <param name="addrList">Address list</param>
		/// <param name="sInfo">Setting information</param>
		/// <returns>0: normal, 1: error, -1: stop</returns>
		private int SetGroupAddr(CSVRowData rowData, AddressList addrList, SettingInfo sInfo)
		{
			// Builds a GroupAddress from a list of member references. Standard and one-touch books
			// list members by Dn in the member column; personal and user group books list them by
			// uuid in memberobjectuuid. Members are looked up among addresses already in addrList,
			// so they must come earlier in the file than the group. An unknown reference logs 5012
			// but does not reject the row. A group left with no members and no local box is
			// rejected.
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				
				GroupAddress group = new GroupAddress();
				int rtn = this.SetAddr(rowData, group, addrList, sInfo);
				group.AccesscodeEnable = addrList.AccesscodeEnable;
				if(addrList.GroupEnable == false )
				{
					ImportLog.WriteLog(Message.GetMessage("5005", "[" + group.Cn + "]"));
					return 1;
				}
				else
				{
					int memberCnt=0;
					string errValue="";
					string errName="";

					errName="";
					if(rtn != 0)
					{
						return rtn;
					}

					memberCnt = 0;
					errValue = "";
					errName = "";
					string member;
					switch (addrList.AddrType)
					{
						case CommonUtil.AddressType.Standard:
						case CommonUtil.AddressType.OneTouch:
							member = rowData.getRowDataValue("member");
							// Entries are handled in order. Once memberCnt reaches
							// MaxMember.MaxLength, each further entry logs 5011 and is skipped;
							// the group itself is not rejected.
							foreach (string wkAddrNo in member.Split(','))
							{
								errValue = "";
								errName = "";
								if (_MgInfo.MaxMember.MaxLength <= memberCnt)
								{
									// Too many members
									ImportLog.WriteLog(Message.GetMessage("5011", "[" + group.Cn + "]", "[" + errName + "]"));
									continue;
								}
								if (!String.IsNullOrEmpty(wkAddrNo))
								{
									// A localbox entry names a box numbered 0 to 99: 'localbox05'
									// gives Substring(8) = '05', which is 5, stored in
									// group.Localbox. A later localbox entry replaces the earlier
									// one but is still counted. These entries are skipped silently
									// when boxes are disabled for the list or the machine group. A
									// bare 'localbox', a non-number or a value outside 0..99
									// rejects the row with 5009.
									if (wkAddrNo.StartsWith("localbox"))
									{
										if (!addrList.BoxEnable || _MgInfo.Box.Enable == 0)
										{
											continue;
										}
										int val = 0;
										if (Int32.TryParse(wkAddrNo.Substring(8), out val))
										{
											if (0 <= val && val <= 99)
											{
												group.Localbox = wkAddrNo;
												memberCnt++;
												continue;
											}
											else
											{
												errValue = "5009";
												errName = "メンバ";
												rtn = 1;
											}
										}
										else
										{
											errValue = "5009";
											errName = "メンバ";
											rtn = 1;
										}
									}
									else if (wkAddrNo.CompareTo("localprinter") == 0)
									{
										// localprinter entries are skipped and not counted.
										continue;
									}
									if (String.IsNullOrEmpty(errValue))
									{
										int address;
										// Any other entry must be a positive integer; 0, negative
										// numbers and text reject the row with 5009.
										if(!int.TryParse(wkAddrNo, out address))
										{
											errValue = "5009";
											errName = "メンバ";
											rtn = 1;
										}
										else if(address <= 0)
										{
											errValue = "5009";
											errName = "メンバ";
											rtn = 1;
										}

										// Check that the member exists
										if(String.IsNullOrEmpty(errValue))
										{
											bool chkRegMember = true;
											// Skips a reference that is already in the group. In a
											// one-touch book the file number is first mapped
											// through _htOldDn, so '12' renumbered to '3' is
											// compared as '3'.
											for (int i = 0; i < group.GetMember().Count; i++)
											{
												Address addrTmp = (Address)group.GetMember()[i];
												string tmpWkAddrNo;
												if (addrList.AddrType == CommonUtil.AddressType.OneTouch)
												{
													tmpWkAddrNo = "";
													if (!string.IsNullOrEmpty(wkAddrNo) && _htOldDn.ContainsKey(wkAddrNo))
													{
														tmpWkAddrNo = _htOldDn[wkAddrNo].ToString();
													}
													else
													{
														tmpWkAddrNo = wkAddrNo;
													}
													if (!addrTmp.Dn.Equals(tmpWkAddrNo))
													{
														continue;
													}
													else
													{
														chkRegMember = false;
														break;
													}
												}
												else if (addrTmp.Dn.Equals(wkAddrNo))
												{
													chkRegMember = false;
													break;
												}
											}
											if (chkRegMember)
											{
                                                // The same mapped number is looked up in the list. A
                                                // miss logs 5012 with rtn reset to 0, so the entry
                                                // is dropped and the group goes on.
                                                string tmpWkAddrNo = wkAddrNo;
												if (addrList.AddrType == CommonUtil.AddressType.OneTouch && !string.IsNullOrEmpty(wkAddrNo) && _htOldDn.ContainsKey(wkAddrNo))
												{
													tmpWkAddrNo = _htOldDn[wkAddrNo].ToString();
												}
												Address addr = (Address)addrList.GetAddressFromDn(tmpWkAddrNo);
												if (addr == null)
												{
													errValue = "5012";
													rtn = 0;
												}
												else
												{
													group.SetMember(addr);
													memberCnt ++;
												}
											}
										}
									}
								}
								if(!string.IsNullOrEmpty(errValue))
								{
									ImportLog.WriteLog(Message.GetMessage(errValue, "[" + group.Cn + "]", "[" + errName + "]"));
									if(rtn == 1)
									{
										return rtn;
									}
								}
							}
							break;
						case CommonUtil.AddressType.Personal:
						case CommonUtil.AddressType.UserGroup:
							member = rowData.getRowDataValue("memberobjectuuid");
							// Same rules as the Dn list, except that entries are uuids matched
							// against Address.Uuid and looked up with GetAddressFromUuid; no
							// numeric check or renumbering applies.
							foreach (string wkAddrUuid in member.Split(','))
							{
								errValue = "";
								errName = "";
								if (_MgInfo.MaxMember.MaxLength <= memberCnt)
								{
									// Too many members
									ImportLog.WriteLog(Message.GetMessage("5011", "[" + group.Cn + "]", "[" + errName + "]"));
									continue;
								}
								if (!String.IsNullOrEmpty(wkAddrUuid))
								{
									if (wkAddrUuid.StartsWith("localbox"))
									{
										if (!addrList.BoxEnable || _MgInfo.Box.Enable == 0)
										{
											continue;
										}
										int val = 0;
										if (Int32.TryParse(wkAddrUuid.Substring(8), out val))
										{
											if (0 <= val && val <= 99)
											{
												group.Localbox = wkAddrUuid;
												memberCnt++;
												continue;
											}
											else
											{
												errValue = "5009";
												errName = "メンバ";
												rtn = 1;
											}
										}
										else
										{
											errValue = "5009";
											errName = "メンバ";
											rtn = 1;
										}
									}
									else if (wkAddrUuid.CompareTo("localprinter") == 0)
									{
										continue;
									}
									if (String.IsNullOrEmpty(errValue))
									{
										// Check that the member exists
										if (String.IsNullOrEmpty(errValue))
										{
											bool chkRegMember = true;
											for (int i = 0; i < group.GetMember().Count; i++)
											{
												Address addrTmp = (Address)group.GetMember()[i];
												if (addrTmp.Uuid.Equals(wkAddrUuid))
												{
													chkRegMember = false;
													break;
												}
											}
											if (chkRegMember)
											{
												Address addr = (Address)addrList.GetAddressFromUuid(wkAddrUuid);
												if (addr == null)
												{
													errValue = "5012";
													rtn = 0;
												}
												else
												{
													group.SetMember(addr);
													memberCnt++;
												}
											}
										}
									}
								}
								if (!string.IsNullOrEmpty(errValue))
								{
									ImportLog.WriteLog(Message.GetMessage(errValue, "[" + group.Cn + "]", "[" + errName + "]"));
									if (rtn == 1)
									{
										return rtn;
									}
								}
							}
							break;
					}

					// A group must end up with at least one member or a local box; otherwise 5013
					// rejects it.
					if (group.GetMember().Count < 1 && string.IsNullOrEmpty(group.Localbox))
					{
						ImportLog.WriteLog(Message.GetMessage("5013", "[" + group.Cn + "]"));
						return 1;
					}

					string cMessage;

					// Handle duplicate Dn when opened as one-touch addresses
					if (addrList.AddrType == CommonUtil.AddressType.OneTouch && addrList.GetAddressFromDn(group.Dn) != null)
					{
						// Same duplicate-Dn handling as in the other Set...Addr methods; cMessage
						// holds the new Dn.
						cMessage = "1";
						cMessage = addrList.GetFreeDnOntouch();
						if (this._saveAsOneTouch)
						{
							ImportLog.WriteLog(Message.GetMessage("5015", "[" + group.Cn + "]", "[" + String.Format("ﾜﾝﾀｯﾁ{0:000}", Int32.Parse(cMessage)) + "]"));
						}
						this._htOldDn[group.Dn] = cMessage;
						group.Dn = cMessage;
					}

					// The maximum count is not checked for personal and user group address books
					switch (addrList.AddrType)
					{
						// Groups in personal and user group books are added without the count cap.
						// createPUGroupAddrList later keeps them out of the containers' member
						// lists.
						case CommonUtil.AddressType.Personal:
						case CommonUtil.AddressType.UserGroup:
							group.SetRead(true);
							addrList.AddAdress(group);
							this._dnCount ++;
							break;
						case CommonUtil.AddressType.Standard:
						case CommonUtil.AddressType.OneTouch:
						default:

							if (_maxCount <= addrList.GetCountAll())
							{
								ImportLog.WriteLog(Message.GetMessage("5014", _maxCount.ToString()));

								this._sum = this._dnCount + this._dnErrCount;
								ImportLog.WriteLog(Message.GetMessage("5001", this._sum.ToString(), this._dnCount.ToString()));
								return -1;
							}
							group.SetRead(true);
							addrList.AddAdress(group);
							this._dnCount ++;
							break;
					}
				}
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				return rtn;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Creates the personal / user group addresses from the read addresses
		/// </summary>
		/// <param name="addrList">Address list</param>
		/// <param name="htSubAddressBookName">Sub address book names by number</param>
		private int createPUGroupAddr(AddressList addrList, Hashtable htSubAddressBookName)
		{
			// For personal and user group books, wraps the imported addresses into container
			// addresses and adds the containers to the same list. Each address goes through
			// createPUGroupAddrList, which finds or creates its container in tmpAddrList.
			// Addresses it rejects are collected and removed only after the loop, because removing
			// them inside the loop would shift the indices being walked. Other book types pass
			// through unchanged, and the result is 0 whenever no exception is thrown.
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				if (addrList.AddrType == CommonUtil.AddressType.Personal || addrList.AddrType == CommonUtil.AddressType.UserGroup)
				{
					AddressList tmpAddrList = new AddressList();
					List<Address> removeAddrList = new List<Address>();
					// serialNumber starts at 1 and counts the containers created, so
					// createPUGroupAddrList can compare it with _maxCount.
					int serialNumber = 1;
					int errAddrCount = 0;
					int errMemberCount = 0;

					for (int i = 0; i < addrList.GetCountAll(); i++)
					{
						Address addr = addrList.GetAddress(i); 
						if (createPUGroupAddrList(addrList.AddrType, addr, tmpAddrList, htSubAddressBookName, ref serialNumber, ref errAddrCount, ref errMemberCount) < 0)
						{
							removeAddrList.Add(addr);
						}
					}

					for (int i = 0; i < removeAddrList.Count; i++)
					{
						addrList.RemoveAdress(removeAddrList[i]);
					}

					// Containers get their Dn from GetFreeDn2, seeded with the type's serial
					// number constant and then with each previous result. When it returns an empty
					// string, the container keeps the Dn it had.
					string groupDn;
					if (addrList.AddrType != CommonUtil.AddressType.Personal)
					{
						groupDn = CommonUtil.SERIALNUMBER_USERGROUP.ToString();
					}
					else
					{
						groupDn = CommonUtil.SERIALNUMBER_PERSONALGROUP.ToString();
					}
					for (int i = 0; i < tmpAddrList.GetCountAll(); i++)
					{
						Address addr = tmpAddrList.GetAddress(i);
						groupDn = addrList.GetFreeDn2(groupDn);
						if (!string.IsNullOrEmpty(groupDn))
						{
							addr.Dn = groupDn;
						}
						addrList.AddAdress(addr);
					}
					// Addresses rejected here were counted as imported by the Set...Addr methods,
					// so they are moved over: 10 imported with 2 rejected here ends at 8 imported
					// and 2 more errors.
					this._dnErrCount += errAddrCount + errMemberCount;
					this._dnCount -= errAddrCount + errMemberCount;
				}
			
				return 0;
			}
			catch
			{
				throw;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// Registers an address in its personal / user group address
		/// </summary>
		/// <param name="addrType">Address book type</param>
		/// <param name="addr">Address</param>
		/// <param name="addrList">List of group addresses</param>
		/// <param name="htSubAddressBookName">Sub address book names by number</param>
		/// <param name="serialNumber">Next serial number</param>
		/// <param name="errAddrCount">Number of rejected group addresses</param>
		/// <param name="errMemberCount">Number of rejected members</param>
		/// <returns>0: registered, -1: rejected</returns>
		private int createPUGroupAddrList(CommonUtil.AddressType addrType, Address addr, AddressList addrList, Hashtable htSubAddressBookName, ref int serialNumber, ref int errAddrCount, ref int errMemberCount)
		{
			// Places one imported address into its container. Personal books key containers by
			// login user name and domain name; user group books key them by group name and
			// personal id. A missing container is created while serialNumber is within _maxCount.
			// The address is then added as a member, unless a member with the same Dn is already
			// there or the container is full. Returns -1 for a rejected address and 0 otherwise.
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				int rtn = 0;
				string subDbId = "";
				string dn = "";
				string cnName = "";
				string cnReadName = "";
				string loginUserName = "";
				string loginDomainName = "";
				string userGroupName = "";
				string personalId = "";
                // GetType().Equals is an exact type match. An address of any type not listed here
                // leaves all the key fields empty and is grouped under empty keys.
                if (addr.GetType().Equals(typeof(EMailAddress)))
				{
					EMailAddress tmpAddr = (EMailAddress)addr;
					subDbId = tmpAddr.Subdbid;
					dn = tmpAddr.Dn;
					cnName = tmpAddr.Cn;
					cnReadName = tmpAddr.Cnread;
					loginUserName = tmpAddr.LoginUserName;
					loginDomainName = tmpAddr.LoginDomainName;
					userGroupName = tmpAddr.UserGroupName;
					personalId = tmpAddr.PersonalID;
				}
				else if (addr.GetType().Equals(typeof(IFaxAddress)))
				{
					IFaxAddress tmpAddr = (IFaxAddress)addr;
					subDbId = tmpAddr.Subdbid;
					dn = tmpAddr.Dn;
					cnName = tmpAddr.Cn;
					cnReadName = tmpAddr.Cnread;
					loginUserName = tmpAddr.LoginUserName;
					loginDomainName = tmpAddr.LoginDomainName;
					userGroupName = tmpAddr.UserGroupName;
					personalId = tmpAddr.PersonalID;
				}
                else if (addr.GetType().Equals(typeof(FaxAddress)))
				{
					FaxAddress tmpAddr = (FaxAddress)addr;
					subDbId = tmpAddr.Subdbid;
					dn = tmpAddr.Dn;
					cnName = tmpAddr.Cn;
					cnReadName = tmpAddr.Cnread;
					loginUserName = tmpAddr.LoginUserName;
					loginDomainName = tmpAddr.LoginDomainName;
					userGroupName = tmpAddr.UserGroupName;
					personalId = tmpAddr.PersonalID;
                }
                else if (addr.GetType().Equals(typeof(IPFaxAddress)))
				{
					IPFaxAddress tmpAddr = (IPFaxAddress)addr;
					subDbId = tmpAddr.Subdbid;
					dn = tmpAddr.Dn;
					cnName = tmpAddr.Cn;
					cnReadName = tmpAddr.Cnread;
					loginUserName = tmpAddr.LoginUserName;
					loginDomainName = tmpAddr.LoginDomainName;
					userGroupName = tmpAddr.UserGroupName;
					personalId = tmpAddr.PersonalID;
                }
                else if (addr.GetType().Equals(typeof(FileAddress)))
				{
					FileAddress tmpAddr = (FileAddress)addr;
					subDbId = tmpAddr.Subdbid;
					dn = tmpAddr.Dn;
					cnName = tmpAddr.Cn;
					cnReadName = tmpAddr.Cnread;
					loginUserName = tmpAddr.LoginUserName;
					loginDomainName = tmpAddr.LoginDomainName;
					userGroupName = tmpAddr.UserGroupName;
					personalId = tmpAddr.PersonalID;
                }
                else if (addr.GetType().Equals(typeof(GroupAddress)))
				{
					GroupAddress tmpAddr = (GroupAddress)addr;
					subDbId = tmpAddr.Subdbid;
					dn = tmpAddr.Dn;
					cnName = tmpAddr.Cn;
					cnReadName = tmpAddr.Cnread;
					loginUserName = tmpAddr.LoginUserName;
					loginDomainName = tmpAddr.LoginDomainName;
					userGroupName = tmpAddr.UserGroupName;
					personalId = tmpAddr.PersonalID;
                }

				if (addrType == CommonUtil.AddressType.Personal)
				{
					// Check whether the personal group address is registered
					bool chkRegPersonalGroup = true;
					// Every entry is cast to PersonalGroupAddress, so the list passed in must hold
					// only containers built by this method.
					for (int i = 0; i < addrList.GetCountAll(); i++)
					{
						PersonalGroupAddress pgTmp = (PersonalGroupAddress)addrList.GetAddress(i);
						if (pgTmp.LoginUserName.Equals(loginUserName) && pgTmp.LoginDomainName.Equals(loginDomainName))
						{
							chkRegPersonalGroup = false;
							break;
						}
					}
					if (chkRegPersonalGroup)
					{
						// Check the maximum number of addresses
						if (serialNumber > _maxCount)
						{
							// Past the limit, 5021 is logged only for the first rejected address
							// (while errAddrCount is still 0); every further one is still counted.
							if (errAddrCount == 0)
							{
								ImportLog.WriteLog(Message.GetMessage("5021", this._maxCount.ToString()));
							}
							errAddrCount ++;
							return -1;
						}
						// The new container takes the next serial number as its Subdbid, with the
						// login user name as Cn and the domain name as Cnread.
						PersonalGroupAddress pgAddr = new PersonalGroupAddress();
						pgAddr.Subdbid = serialNumber.ToString();
						pgAddr.Cn = loginUserName;
						pgAddr.Cnread = loginDomainName;
						pgAddr.LoginUserName = loginUserName;
						pgAddr.LoginDomainName = loginDomainName;
						pgAddr.SetRead(true);
						addrList.AddAdress(pgAddr);
						serialNumber ++;
					}

					// Check whether the member is registered
					bool chkRegMember = true;
					for (int i = 0; i < addrList.GetCountAll(); i++)
					{
						PersonalGroupAddress pgTmp = (PersonalGroupAddress)addrList.GetAddress(i);
						if (pgTmp.LoginUserName.Equals(loginUserName) && pgTmp.LoginDomainName.Equals(loginDomainName))
						{
							for (int j = 0; j < pgTmp.GetMember().Count; j++)
							{
								Address addrTmp = (Address)pgTmp.GetMember()[j];
								// Membership is matched by Dn, so a second address with the same
								// Dn under the same container is neither added nor rejected.
								if (addrTmp.Dn.Equals(dn))
								{
									chkRegMember = false;
									break;
								}
							}
							if (chkRegMember)
							{
								// Check the maximum number of members
								if (pgTmp.GetMember().Count >= _maxCountMember)
								{
									ImportLog.WriteLog(Message.GetMessage("5022", pgTmp.LoginUserName, _maxCountMember.ToString()));
									errMemberCount ++;
									return -1;
								}
								// The member takes its container's serial number as Subdbid. Group
								// addresses also get this Subdbid but are never added as members.
								addr.Subdbid = pgTmp.Subdbid;
								if (addr.GetType().Equals(typeof(GroupAddress)))
								{
									break;
								}
								pgTmp.SetMember(addr);
								break;
							}
						}
					}
				}
				else
				{
					// Check whether the user group address is registered
					bool chkRegUserGroup = true;
					for (int i = 0; i < addrList.GetCountAll(); i++)
					{
						UserGroupAddress ugTmp = (UserGroupAddress)addrList.GetAddress(i);
						if (ugTmp.UserGroupName.Equals(userGroupName) && ugTmp.PersonalID.Equals(personalId))
						{
							chkRegUserGroup = false;
							break;
						}
					}
					if (chkRegUserGroup)
					{
						// Check the maximum number of addresses
						if (serialNumber > _maxCount)
						{
							if (errAddrCount == 0)
							{
								ImportLog.WriteLog(Message.GetMessage("5023", this._maxCount.ToString()));
							}
							errAddrCount ++;
							return -1;
						}
						UserGroupAddress ugAddr = new UserGroupAddress();
						// A user group container keeps the address's book number as Subdbid and,
						// if one was recorded for that number, the sub address book name.
						ugAddr.Subdbid = subDbId;
						ugAddr.Cn = userGroupName;
						ugAddr.Cnread = personalId;
						ugAddr.UserGroupName = userGroupName;
						ugAddr.PersonalID = personalId;
						ugAddr.SetRead(true);
						if (htSubAddressBookName.ContainsKey(subDbId))
						{
							ugAddr.AddressBookName = htSubAddressBookName[subDbId].ToString();
						}
						addrList.AddAdress(ugAddr);
						serialNumber ++;
					}

					// Check whether the member is registered
					bool chkRegMember = true;
					for (int i = 0; i < addrList.GetCountAll(); i++)
					{
						UserGroupAddress ugTmp = (UserGroupAddress)addrList.GetAddress(i);
						if (ugTmp.UserGroupName.Equals(userGroupName) && ugTmp.PersonalID.Equals(personalId))
						{
							for (int j = 0; j < ugTmp.GetMember().Count; j++)
							{
								Address addrTmp = (Address)ugTmp.GetMember()[j];
								if (addrTmp.Dn.Equals(dn))
								{
									chkRegMember = false;
									break;
								}
							}
							if (chkRegMember)
							{
								// Check the maximum number of members
								if (ugTmp.GetMember().Count >= _maxCountMember)
								{
									ImportLog.WriteLog(Message.GetMessage("5024", ugTmp.UserGroupName, _maxCountMember.ToString()));
									errMemberCount ++;
									return -1;
								}
								if (addr.GetType().Equals(typeof(GroupAddress)))
								{
									break;
								}
								ugTmp.SetMember(addr);
								break;
							}
						}
					}
				}
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				return rtn;
			}
			catch
			{
				throw;
			}
		}


		/// <summary>
		/// Sets the columns common to all address types
		/// </summary>
		/// <param name="rowData">Row data</param>
		/// <param name="addr">Address</param>
		/// <param name="addrList">Address list</param>
		/// <param name="sInfo">Setting information</param>
		/// <returns>0: normal, 1: error, -1: stop</returns>
		private int SetAddr(CSVRowData rowData, Address addr, AddressList addrList, SettingInfo sInfo)
		{
			// Fills the columns that every address type shares and checks them against _MgInfo. It
			// returns 1 at the first hard failure so that the caller drops the row; fields set
			// before the failure stay on the discarded address. Subdbid comes from the current
			// book number and the Dn from the indxid column, unless the book is one-touch.
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				
				addr.Subdbid = addrList.AddressNo;
				string errId = "";
				int rtn = 0;
				bool chkUuidFlg = false;
				bool chkOneTouchDnFlag = false;
				string errValue = "";
				string errName = "";
				bool fatalErrFlg = false;
				
				errValue = "";
				errValue = rowData.getRowDataValue("indxid");

				string oldDn;

				// Dn of one-touch addresses
				if (addr.Subdbid == "0")
				{
					// Book number "0" marks one-touch rows. In files marked 'dn: fixed' the indxid
					// is kept, and a value above MaxAddressCountOneTouch is flagged and rejected
					// at the end with 5019. Int32.Parse throws here on a non-numeric indxid.
					if (_saveAsOneTouch)
					{
						// Check the maximum number of one-touch addresses
						if (Int32.Parse(_MgInfo.MaxAddressCountOneTouch) < Int32.Parse(errValue))
						{
							chkOneTouchDnFlag = true;
						}
					}
					else
					{
						// Otherwise the row is renumbered to the smaller of GetFreeDnOntouch's
						// value and the list count plus one. With 4 addresses read and a free Dn
						// of 2, the count 5 is greater than 2, so 2 is used; with a free Dn of 9,
						// 5 is used. The old indxid is recorded for group members, and
						// _openAsOneTouch tells the caller the file was loaded this way.
						oldDn = errValue;
						int indx = Int32.Parse(addrList.GetFreeDnOntouch());
						int count = addrList.GetCountAll()+1;
						if (count > indx)
						{
							errValue = indx.ToString();
						}
						else
						{
							errValue = count.ToString();
                        }
						this._htOldDn[oldDn] = errValue;
						this._openAsOneTouch = true;
					}
				}
				// For other book types the indxid is used unchanged as the Dn.
				addr.Dn = errValue;

				if(!string.IsNullOrEmpty(errId))
				{
					ImportLog.WriteLog(Message.GetMessage(errId, "[" + addr.Cn +  "]", "[" + errName + "]"));
				}

				errId = "";
				errValue = "";
				errValue = rowData.getRowDataValue("uuid");
				// The uuid is stored as read. Groups in personal and user group books find their
				// members through it.
				addr.Uuid = errValue;

				errValue = "";
				errValue = rowData.getRowDataValue("cn");
				bool errCutFlg = false;
				if(_MgInfo.Cn.Enable != 1)
				{
					// Default limits when a field is not enabled: 24 bytes for cn, cnread, login
					// user name and user group name, and 12 bytes for cnshort.
					_MgInfo.Cn.MaxLength = 24;
				}

				if (_MgInfo.Cn.MaxLength < CommonUtil.GetBytes(errValue))
				{
					errValue = CommonUtil.CutStringByte(errValue, _MgInfo.Cn.MaxLength);
					errCutFlg = true;
				}

				int checChrCode = _MgInfo.Cn.CharAscii
					+ (_MgInfo.Cn.CharHankakuKana * 2)
					+ (_MgInfo.Cn.CharSJIS * 4);

				// Unlike most fields, a cn that fails the check is kept rather than blanked, and
				// the log line shows it.
				if(!CommonUtil.ChkCode(checChrCode, errValue))
				{
					errId = "5008";
					errName = "宛先名";
					rtn = 1;
				}
				else if(errCutFlg)
				{
					errId = "5007";
					errName = "宛先名";
				}
				addr.Cn = errValue;
				if(!string.IsNullOrEmpty(errId))
				{
					ImportLog.WriteLog(Message.GetMessage(errId, "[" + addr.Cn + "]", "[" + errName + "]"));
					if(rtn == 1)
					{
						return rtn;
					}
				}

				errId = "";
				errValue = rowData.getRowDataValue("cnread");
				errCutFlg = false;
				if(_MgInfo.Cnread.Enable != 1)
				{
					_MgInfo.Cnread.MaxLength = 24;
				}

				if(_MgInfo.Cnread.MaxLength < CommonUtil.GetBytes(errValue))
				{
					errValue = CommonUtil.CutStringByte(errValue, _MgInfo.Cnread.MaxLength);
					errCutFlg = true;
				}

				checChrCode = _MgInfo.Cnread.CharAscii
					+ (_MgInfo.Cnread.CharHankakuKana * 2)
					+ (_MgInfo.Cnread.CharSJIS * 4);

				if(!CommonUtil.ChkCode(checChrCode, errValue))
				{
					errValue = "";
					errId = "5008";
					errName = "フリガナ";
					rtn = 1;
				}
				else if(errCutFlg)
				{
					errId = "5007";
					errName = "フリガナ";
				}
				addr.Cnread = errValue;
				if(!string.IsNullOrEmpty(errId))
				{
					ImportLog.WriteLog(Message.GetMessage(errId, "[" + addr.Cn + "]", "[" + errName + "]"));
					if(rtn == 1)
					{
						return rtn;
					}
				}

				errId = "";
				
				errValue = rowData.getRowDataValue("cnshort");
				errCutFlg = false;
				if(_MgInfo.Cnshort.Enable != 1)
				{
					_MgInfo.Cnshort.MaxLength = 12;
				}

				if(_MgInfo.Cnshort.MaxLength < CommonUtil.GetBytes(errValue))
				{
					errValue = CommonUtil.CutStringByte(errValue, _MgInfo.Cnshort.MaxLength);
					errCutFlg = true;
				}

				checChrCode = _MgInfo.Cnshort.CharAscii
					+ (_MgInfo.Cnshort.CharHankakuKana * 2)
					+ (_MgInfo.Cnshort.CharSJIS * 4);

				if(!CommonUtil.ChkCode(checChrCode, errValue))
				{
					errValue = "";
					errId = "5008";
					errName = "ワンタッチ名称";
					rtn = 1;
				}
				else if(errCutFlg)
				{
					errId = "5007";
					errName = "ワンタッチ名称";
				}
				addr.Cnshort = errValue;
				if(!string.IsNullOrEmpty(errId))
				{
					ImportLog.WriteLog(Message.GetMessage(errId, "[" + addr.Cn + "]", "[" + errName + "]"));
					if(rtn == 1)
					{
						return rtn;
					}
				}

				errId = "";
				// The access code from the settings is the default; a non-empty column replaces it
				// as text. Text that does not fit an int (e.g. 99999999999) or is negative rejects
				// the row with 5008. Values above 9999999, such as 12345678, reject it with 5009.
				addr.Accesscode = sInfo.AccessCode;
				errValue = rowData.getRowDataValue("accesscode");
				errCutFlg = false;
				bool errIntFlg = false;
				int accCode = 0;
				if(!string.IsNullOrEmpty(errValue))
				{
					if((!Int32.TryParse(errValue, out accCode)))
					{
						errIntFlg = true;
					}
					else
					{
						if(accCode < 0)
						{
							errIntFlg = true;
						}
						
						// The access code has at most 7 digits
						if(9999999 < accCode)
						{
							errCutFlg = true;
						}
					}
					if(errIntFlg)
					{
						errId = "5008";
						errName = "アクセスコード";
						rtn = 1;
					}
					else if(errCutFlg)
					{
						errId = "5009";
						errName = "アクセスコード";
						rtn = 1;
					}
					addr.Accesscode = errValue;
				}
				if(!string.IsNullOrEmpty(errId))
				{
					ImportLog.WriteLog(Message.GetMessage(errId, "[" + addr.Cn + "]", "[" + errName + "]"));
					if(rtn == 1)
					{
						return rtn;
					}
				}

				errId = "";
				errValue = rowData.getRowDataValue("objectclass");
				// SetObjectClass receives the object class name as read.
				addr.SetObjectClass(errValue);
				if(!string.IsNullOrEmpty(errId))
				{
					ImportLog.WriteLog(Message.GetMessage(errId, "[" + addr.Cn + "]", "[" + errName + "]"));
					if(rtn == 1)
					{
						return rtn;
					}
				}

				errId = "";
				errValue = rowData.getRowDataValue("loginusername");
				errCutFlg = false;
				
				if(_MgInfo.LoginUserName.Enable != 1)
				{
					_MgInfo.LoginUserName.MaxLength = 24;
				}

				if (_MgInfo.LoginUserName.MaxLength < CommonUtil.GetBytes(errValue))
				{
					errValue = CommonUtil.CutStringByte(errValue, _MgInfo.LoginUserName.MaxLength);
					errCutFlg = true;
				}

				checChrCode = _MgInfo.LoginUserName.CharAscii
					+ (_MgInfo.LoginUserName.CharHankakuKana * 2)
					+ (_MgInfo.LoginUserName.CharSJIS * 4);

				// A login user name that fails the check is kept, and the log line names the row
				// by it. The user group name below is handled the same way.
				if(!CommonUtil.ChkCode(checChrCode, errValue))
				{
					errId = "5008";
					errName = "個人宛先名";
					rtn = 1;
				}
				else if(errCutFlg)
				{
					errId = "5007";
					errName = "個人宛先名";
				}

				addr.LoginUserName = errValue;

				if(!string.IsNullOrEmpty(errId))
				{
					ImportLog.WriteLog(Message.GetMessage(errId, "[" + addr.LoginUserName + "]", "[" + errName + "]"));
					if(rtn == 1)
					{
						return rtn;
					}
				}

				errId = "";
				errValue = rowData.getRowDataValue("logindomainname");
				// The login domain name and, further down, the personal id are copied without
				// length or character checks.
				addr.LoginDomainName = errValue;

				if(!string.IsNullOrEmpty(errId))
				{
					ImportLog.WriteLog(Message.GetMessage(errId, "[" + addr.LoginDomainName + "]", "[" + errName + "]"));
					if(rtn == 1)
					{
						return rtn;
					}
				}

				errId = "";
				errValue = rowData.getRowDataValue("usergroupname");
				errCutFlg = false;
				
				if(_MgInfo.UserGroupName.Enable != 1)
				{
					_MgInfo.UserGroupName.MaxLength = 24;
				}

				if (_MgInfo.UserGroupName.MaxLength < CommonUtil.GetBytes(errValue))
				{
					errValue = CommonUtil.CutStringByte(errValue, _MgInfo.UserGroupName.MaxLength);
					errCutFlg = true;
				}

				checChrCode = _MgInfo.UserGroupName.CharAscii
					+ (_MgInfo.UserGroupName.CharHankakuKana * 2)
					+ (_MgInfo.UserGroupName.CharSJIS * 4);

				if(!CommonUtil.ChkCode(checChrCode, errValue))
				{
					errId = "5008";
					errName = "ユーザーグループ宛先名";
					rtn = 1;
				}
				else if(errCutFlg)
				{
					errId = "5007";
					errName = "ユーザーグループ宛先名";
				}

				addr.UserGroupName = errValue;

				if(!string.IsNullOrEmpty(errId))
				{
					ImportLog.WriteLog(Message.GetMessage(errId, "[" + addr.UserGroupName + "]", "[" + errName + "]"));
					if(rtn == 1)
					{
						return rtn;
					}
				}

				errValue = rowData.getRowDataValue("personalid");
				addr.PersonalID = errValue;

				if(!string.IsNullOrEmpty(errId))
				{
					ImportLog.WriteLog(Message.GetMessage(errId, "[" + addr.PersonalID + "]", "[" + errName + "]"));
					if(rtn == 1)
					{
						return rtn;
					}
				}

				if(fatalErrFlg)
				{
					return -1;
				}

				if(chkUuidFlg)
				{
					rtn = 1;
					ImportLog.WriteLog(Message.GetMessage("5006", "[" + addr.Cn + "]", "[Uuid]"));
				}

				// Duplicate one-touch Dn
				if (chkOneTouchDnFlag)
				{
					// Reported after all fields are set, so the rejected address already holds its
					// values when the caller discards it.
					rtn = 1;
					ImportLog.WriteLog(Message.GetMessage("5019", "[" + addr.Cn + "]"));
				}

				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				return rtn;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Writes the address list to an address book CSV file
		/// </summary>
		/// <param name="filePath">Path of the CSV file</param>
		/// <param name="addrList">Address list</param>
		/// <param name="sInfo">Setting information</param>
		/// <param name="machineId">MachineId</param>
		/// <param name="ofdCharSet">Character set chosen in the file dialog</param>
		/// <returns>true: normal</returns>
		public bool WriteCSVABKFile(
			string filePath,
			AddressList addrList,
			SettingInfo sInfo,
			String machineId,
			string ofdCharSet)
		{
			// Writes one book with serialNumber 1. Its header is written only when this value
			// equals the serial number constant of the book type.
			int serialNumber = 1;
			return this.WriteCSVABKFile(filePath, addrList, sInfo, machineId, ofdCharSet, ref serialNumber);
		}

		/// <summary>
		/// Writes the address list to an address book CSV file
		/// </summary>
		/// <param name="filePath">Path of the CSV file</param>
		/// <param name="addrList">Address list</param>
		/// <param name="sInfo">Setting information</param>
		/// <param name="machineId">MachineId</param>
		/// <param name="ofdCharSet">Character set chosen in the file dialog</param>
		/// <param name="serialNumber">Serial number</param>
		/// <returns>true: normal</returns>
		public bool WriteCSVABKFile(
			string filePath,
			AddressList addrList,
			SettingInfo sInfo,
			String machineId,
			string ofdCharSet,
			ref int serialNumber)
		{
			// Writes one address book in two WriteLineFile calls: header lines first, address rows
			// second. serialNumber marks the first book of a run. Only then are the Standard,
			// OneTouch and Personal headers produced and bHeader set to true. A user group book
			// always gets its own header block, preceded by an empty line when it is not the
			// first. Several user group books can therefore follow each other in one file, and
			// ReadCSVABKFile reads each book number from its Group line.
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				_SInfo = sInfo;
                
                _MgInfo = _SInfo.GetMachineGroup(machineId);
                
                ArrayList outputList = new ArrayList();

				bool bHeader;
				bHeader = false;
				_wtCharSetFlag = "1";
				switch (addrList.AddrType)
				{
					case CommonUtil.AddressType.Standard:
						if (serialNumber == CommonUtil.SERIALNUMBER_STANDARD)
						{
							bHeader = true;
							outputList.Add(FIRST_ROW_COMMENT);
							outputList.Add(SECOND_ROW_COMMENT_UTF8);
							outputList.Add(THIRD_ROW_COMMENT_NORMAL + addrList.AddressBookName);
							outputList.Add("# DB Version: " + this._MgInfo.DBVersion);
							// The column-name line ends with a comma because CSV_DATA_HEADER ends
							// with an empty name. Every data row from getWriteCSVData ends the
							// same way, so field positions line up on import.
							outputList.Add(string.Join(",", CSV_DATA_HEADER));
						}
						break;
					case CommonUtil.AddressType.OneTouch:
						if (serialNumber == CommonUtil.SERIALNUMBER_ONETOUCH)
						{
							bHeader = true;
							outputList.Add(FIRST_ROW_COMMENT);
							outputList.Add(SECOND_ROW_COMMENT_UTF8);
							outputList.Add(THIRD_ROW_COMMENT_ONETOUCH);
							outputList.Add("# DB Version: " + this._MgInfo.DBVersion);
							outputList.Add(string.Join(",", CSV_DATA_HEADER));
						}
						break;
					case CommonUtil.AddressType.Personal:
						if (serialNumber == CommonUtil.SERIALNUMBER_PERSONALGROUP)
						{
							bHeader = true;
							outputList.Add(FIRST_ROW_COMMENT);
							// The personal header has no book number; the reader numbers personal
							// books by counting these lines.
							outputList.Add(SECOND_ROW_COMMENT_TYPE_PERSONAL);
							outputList.Add(SECOND_ROW_COMMENT_UTF8);
							// Written without a name, which the reader stores as an empty title.
							outputList.Add(THIRD_ROW_COMMENT_NORMAL);
							outputList.Add("# DB Version: " + this._MgInfo.DBVersion);
							outputList.Add(string.Join(",", CSV_DATA_HEADER));
						}
						break;
					case CommonUtil.AddressType.UserGroup:
						if (serialNumber == CommonUtil.SERIALNUMBER_USERGROUP)
						{
							bHeader = true;
						}
						else
						{
							outputList.Add("");
						}
						outputList.Add(FIRST_ROW_COMMENT);
						outputList.Add(SECOND_ROW_COMMENT_TYPE_GROUP + addrList.AddressNo);
						outputList.Add(SECOND_ROW_COMMENT_UTF8);
						outputList.Add(THIRD_ROW_COMMENT_NORMAL + addrList.AddressBookName);
						outputList.Add("# DB Version: " + this._MgInfo.DBVersion);
						outputList.Add(THIRD_ROW_COMMENT_USERGROUPNAME + addrList.UserGroupName);
						outputList.Add(THIRD_ROW_COMMENT_PERSONALID + addrList.PersonalID);
						outputList.Add(string.Join(",", CSV_DATA_HEADER));
						break;
				}
				// Write the header
				CommonUtil.WriteLineFile(filePath, outputList, "UTF-8", bHeader);
				// A fresh list for the address rows, so the header lines are not written a second
				// time.
				outputList = new ArrayList();

				// Sort the addresses
				switch (addrList.AddrType)
				{
					// Rows are written in sorted order. Personal and user group books sort through
					// SortGroup, which takes serialNumber by ref and can hand a changed number
					// back to the caller.
					case CommonUtil.AddressType.Standard:
						addrList.Sort();
						break;
					case CommonUtil.AddressType.OneTouch:
						addrList.SortOneTouch();
						break;
					case CommonUtil.AddressType.Personal:
						addrList.SortGroup(ref serialNumber);
						break;
					case CommonUtil.AddressType.UserGroup:
						addrList.SortGroup(ref serialNumber);
						break;
				}

				// Address rows
				for (int i = 0; i < addrList.GetCountAll(); i++)
				{
					if (addrList.GetAddress(i).GetType().Equals(typeof(EMailAddress)))
					{
						EMailAddress email = (EMailAddress)addrList.GetAddress(i);
						// In a one-touch book an empty access code is set to "0" on the address
						// object itself, so writing also changes the list in memory.
						if (addrList.AddrType == CommonUtil.AddressType.OneTouch && string.IsNullOrEmpty(email.Accesscode))
						{
							email.Accesscode = "0";
						}
						CSVRowData dRow = new CSVRowData();
						// A row whose Get...CSVABK method returns false is left out of the output.
						if (this.GetEmailCSVABK(email, addrList.AddrType, addrList.AddressNo, ref dRow))
						{
							outputList.Add(dRow.getWriteCSVData());
						}
					}
					else if (addrList.GetAddress(i).GetType().Equals(typeof(IFaxAddress)))
					{
						IFaxAddress ifax = (IFaxAddress)addrList.GetAddress(i);
						if (addrList.AddrType == CommonUtil.AddressType.OneTouch && string.IsNullOrEmpty(ifax.Accesscode))
						{
							ifax.Accesscode = "0";
						}
						CSVRowData dRow = new CSVRowData();
						if (this.GetIFaxCSVABK(ifax, addrList.AddrType, addrList.AddressNo, ref dRow))
						{
							outputList.Add(dRow.getWriteCSVData());
						}
					}
					else if (addrList.GetAddress(i).GetType().Equals(typeof(FaxAddress)))
					{
						FaxAddress fax = (FaxAddress)addrList.GetAddress(i);
						if (addrList.AddrType == CommonUtil.AddressType.OneTouch && string.IsNullOrEmpty(fax.Accesscode))
						{
							fax.Accesscode = "0";
						}
						CSVRowData dRow = new CSVRowData();
						if (this.GetFaxCSVABK(fax, addrList.AddrType, addrList.AddressNo, ref dRow))
						{
							outputList.Add(dRow.getWriteCSVData());
						}
					}
					else if (addrList.GetAddress(i).GetType().Equals(typeof(IPFaxAddress)))
					{
						IPFaxAddress ipfax = (IPFaxAddress)addrList.GetAddress(i);
						if (addrList.AddrType == CommonUtil.AddressType.OneTouch && string.IsNullOrEmpty(ipfax.Accesscode))
						{
							ipfax.Accesscode = "0";
						}
						CSVRowData dRow = new CSVRowData();
						if (this.GetIPFaxCSVABK(ipfax, addrList.AddrType, addrList.AddressNo, ref dRow))
						{
							outputList.Add(dRow.getWriteCSVData());
						}
					}
					else if (addrList.GetAddress(i).GetType().Equals(typeof(FileAddress)))
					{
						FileAddress file = (FileAddress)addrList.GetAddress(i);
						if (addrList.AddrType == CommonUtil.AddressType.OneTouch && string.IsNullOrEmpty(file.Accesscode))
						{
							file.Accesscode = "0";
						}
						CSVRowData dRow = new CSVRowData();
						if (this.GetFileCSVABK(file, addrList.AddrType, addrList.AddressNo, ref dRow))
						{
							outputList.Add(dRow.getWriteCSVData());
						}
					}
					else if (addrList.GetAddress(i).GetType().Equals(typeof(GroupAddress)))
					{
						GroupAddress group = (GroupAddress)addrList.GetAddress(i);
						if (addrList.AddrType == CommonUtil.AddressType.OneTouch && string.IsNullOrEmpty(group.Accesscode))
						{
							group.Accesscode = "0";
						}
						CSVRowData dRow = new CSVRowData();
						if (this.GetGroupCSVABK(group, addrList.AddrType, addrList.AddressNo, ref dRow))
						{
							outputList.Add(dRow.getWriteCSVData());
						}
					}
				}
				// Write the address rows
				CommonUtil.WriteLineFile(filePath, outputList, "UTF-8", false);
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				return true;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Fills a CSV row from an e-mail address
		/// </summary>
		/// <param name="email">E-mail address</param>
		/// <param name="addrType">Address book type</param>
		/// <param name="addrNo">Address book number</param>
		/// <param name="dRow">Row to fill</param>
		/// <returns>true: normal, false: error</returns>
		private bool GetEmailCSVABK(EMailAddress email, CommonUtil.AddressType addrType, string addrNo, ref CSVRowData dRow)
		{
			// Fills the common columns first, then the e-mail fields. Empty values stay as the
			// empty strings CSVRowData starts with, and enablepartial is written back in the
			// on/off form that the reader accepts.
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				if (!this.GetCommonCSVABK(addrType, email, addrNo, ref dRow))
				{
					return false;
				}

				if (!string.IsNullOrEmpty(email.MailAddress))
				{
					string tmp = email.MailAddress;
					dRow.setRowData("mailaddress", tmp);
				}
				if (!string.IsNullOrEmpty(email.Enablepartial))
				{
					dRow.setRowData("enablepartial", (email.Enablepartial.ToLower().Equals("true")) ? "on" : "off");
				}
				// cnreadlang is written as ja for every row when the machine group enables the
				// column; the reader never reads it back.
				if (this._MgInfo.Cnreadlang.Enable == 1)
				{
					dRow.setRowData("cnreadlang", "ja");
				}
				if (!string.IsNullOrEmpty(email.Accesscode))
				{
					dRow.setRowData("accesscode", email.Accesscode);
				}
				dRow.setRowData("protocol", BOTTOM_FOURTH_ROW_COMMENT_EMAIL);
				dRow.setRowData("objectclass", BOTTOM_FIRST_ROW_COMMENT_EMAIL);
				// Personal and user group books also write the owner keys that
				// createPUGroupAddrList used to group addresses on import.
				switch (addrType)
				{
					case CommonUtil.AddressType.Personal:
						if (!this.GetCommonCSVABKPersonal(email.LoginUserName, email.LoginDomainName, ref dRow))
						{
							return false;
						}
						break;
					case CommonUtil.AddressType.UserGroup:
						if (!this.GetCommonCSVABKUserGroup(email.UserGroupName, email.PersonalID, ref dRow))
						{
							return false;
						}
						break;
				}
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				return true;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Fills a CSV row from an internet fax address
		/// </summary>
		/// <param name="ifax">Internet fax address</param>
		/// <param name="addrType">Address book type</param>
		/// <param name="addrNo">Address book number</param>
		/// <param name="dRow">Row to fill</param>
		/// <returns>true: normal, false: error</returns>
		private bool GetIFaxCSVABK(IFaxAddress ifax, CommonUtil.AddressType addrType, string addrNo, ref CSVRowData dRow)
		{
			// Writes internet fax rows, turning stored values back into file form: true/false into
			// on/off, and two-digit resolutions into their full text.
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				if (!this.GetCommonCSVABK(addrType, ifax, addrNo, ref dRow))
				{
					return false;
				}
				string tmp = ifax.MailAddress;
				dRow.setRowData("mailaddress", tmp);
				
				if (!string.IsNullOrEmpty(ifax.Transsvcstr1))
				{
					tmp = ifax.Transsvcstr1;
					dRow.setRowData("transsvcstr1", tmp);
				}
				
				if (!string.IsNullOrEmpty(ifax.Transsvcstr2))
				{
					tmp = ifax.Transsvcstr2;
					dRow.setRowData("transsvcstr2", tmp);
				}
				// ifaxmode is written only when it holds one of the two values the reader accepts;
				// ifaxdirectmode is treated the same way below.
				if (ifax.Ifaxmode.Equals("simple") || ifax.Ifaxmode.Equals("full"))
				{
					dRow.setRowData("ifaxmode", ifax.Ifaxmode);
				}
				if (ifax.Ifaxdirectmode.ToLower().Equals("true") || ifax.Ifaxdirectmode.ToLower().Equals("false"))
				{
					dRow.setRowData("ifaxdirectmode", (ifax.Ifaxdirectmode.ToLower().Equals("true")) ? "on" : "off");
				}
				
				// Color data is written only when the document type is mixed and
				// CommonUtil.IsEnabledMGVal reports Ifaxclreception as enabled. Otherwise a bw or
				// mixed type is written as bw and the color columns stay empty.
				bool cl = ifax.Documenttype.Equals("mixed");
				if (cl || ifax.Documenttype.Equals("bw"))
				{
					if (CommonUtil.IsEnabledMGVal(this._MgInfo.Ifaxclreception))
					{
						dRow.setRowData("documenttype", ifax.Documenttype);
					}
					else
					{
						dRow.setRowData("documenttype", "bw");
						cl = false;
					}
				}
				List<string> lstBwpapersize = ifax.GetBwpapersize();
				if (lstBwpapersize.Count >= 1)
				{
					StringBuilder tmpData = new StringBuilder();
					for (int i = 0; i < lstBwpapersize.Count; i++)
					{
						// Joins the sizes with commas in lower case: A4 and B4 give 'a4,b4'.
						// moldValue quotes the result because the column is in CSV_DATA_MOLD.
						tmpData.Append(tmpData.Length == 0 ? lstBwpapersize[i].ToLower() : "," + lstBwpapersize[i].ToLower());
					}
					dRow.setRowData("bwpapersize", tmpData.ToString());
				}
				List<string> lstBwcompressiontype = ifax.GetBwcompressiontype();
				if (lstBwcompressiontype.Count >= 1)
				{
					StringBuilder tmpData = new StringBuilder();
					for (int i = 0; i < lstBwcompressiontype.Count; i++)
					{
						tmpData.Append(tmpData.Length == 0 ? lstBwcompressiontype[i].ToLower() : "," + lstBwcompressiontype[i].ToLower());
					}
					dRow.setRowData("bwcompressiontype", tmpData.ToString());
				}
				// Fixed values, whatever the address holds.
				dRow.setRowData("bwpixeltype", "bw");
				dRow.setRowData("bwbitsperpixel", "1");
				List<string> lstBwresolution = ifax.GetBwresolution();
				if (lstBwresolution.Count >= 1)
				{
					StringBuilder tmpData = new StringBuilder();
					for (int i = 0; i < lstBwresolution.Count; i++)
					{
						// Expands the stored two-digit form: '24' becomes '2' + '00x' + '4' + '00'
						// = '200x400'.
						string getData = lstBwresolution[i].Substring(0, 1) + "00x" + lstBwresolution[i].Substring(1, 1) + "00";
						tmpData.Append(tmpData.Length == 0 ? getData : "," + getData);
					}
					dRow.setRowData("bwresolution", tmpData.ToString());
				}
				if (cl)
				{
					List<string> lstClpapersize = ifax.GetClpapersize();
					if (lstClpapersize.Count >= 1)
					{
						StringBuilder tmpData = new StringBuilder();
						for (int i = 0; i < lstClpapersize.Count; i++)
						{
							tmpData.Append(tmpData.Length == 0 ? lstClpapersize[i].ToLower() : "," + lstClpapersize[i].ToLower());
							// Set inside the loop, so each pass overwrites the column; the last
							// pass leaves the full list.
							dRow.setRowData("clpapersize", tmpData.ToString());
						}
					}
					// The color columns are fixed to jpeg, rgb and 8 bits.
					dRow.setRowData("clcompressiontype", "jpeg");
					dRow.setRowData("clpixeltype", "rgb");
					dRow.setRowData("clbitsperpixel", "8");
					List<string> lstClresolution = ifax.GetClresolution();
					if (lstClresolution.Count >= 1)
					{
						StringBuilder tmpData = new StringBuilder();
						for (int i = 0; i < lstClresolution.Count; i++)
						{
							string getData = lstClresolution[i].Substring(0, 1) + "00x" + lstClresolution[i].Substring(1, 1) + "00";
							tmpData.Append(tmpData.Length == 0 ? getData : "," + getData);
						}
						dRow.setRowData("clresolution", tmpData.ToString());
					}
				}
				if (ifax.Enablepartial.ToLower().Equals("true") || ifax.Enablepartial.ToLower().Equals("false"))
				{
					dRow.setRowData("enablepartial", (ifax.Enablepartial.ToLower().Equals("true")) ? "on" : "off");
				}
				if (this._MgInfo.Cnreadlang.Enable == 1)
				{
					dRow.setRowData("cnreadlang", "ja");
				}
				if (!string.IsNullOrEmpty(ifax.Accesscode))
				{
					dRow.setRowData("accesscode", ifax.Accesscode);
				}
				dRow.setRowData("protocol", BOTTOM_FOURTH_ROW_COMMENT_IFAX);
				dRow.setRowData("objectclass", BOTTOM_FIRST_ROW_COMMENT_IFAX);
				switch (addrType)
				{
					case CommonUtil.AddressType.Personal:
						if (!this.GetCommonCSVABKPersonal(ifax.LoginUserName, ifax.LoginDomainName, ref dRow))
						{
							return false;
						}
						break;
					case CommonUtil.AddressType.UserGroup:
						if (!this.GetCommonCSVABKUserGroup(ifax.UserGroupName, ifax.PersonalID, ref dRow))
						{
							return false;
						}
						break;
				}
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				return true;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Fills a CSV row from a fax address
		/// </summary>
		/// <param name="fax">Fax address</param>
		/// <param name="addrType">Address book type</param>
		/// <param name="addrNo">Address book number</param>
		/// <param name="dRow">Row to fill</param>
		/// <returns>true: normal, false: error</returns>
		private bool GetFaxCSVABK(FaxAddress fax, CommonUtil.AddressType addrType, string addrNo, ref CSVRowData dRow)
		{
			// Writes plain fax rows. The dial number is always written, even when empty; the other
			// columns only when they have a value.
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				if (!this.GetCommonCSVABK(addrType, fax, addrNo, ref dRow))
				{
					return false;
				}
				string tmp = fax.Dialdata;
				dRow.setRowData("dialdata", tmp);
				
				if (!string.IsNullOrEmpty(fax.Sub))
				{
					tmp = fax.Sub;
					dRow.setRowData("sub", tmp);
				}
				if (!string.IsNullOrEmpty(fax.Pwd))
				{
					tmp = fax.Pwd;
					dRow.setRowData("pwd", tmp);
				}

				if (!string.IsNullOrEmpty(fax.Txstartspeed))
				{
					dRow.setRowData("txstartspeed", fax.Txstartspeed);
				}
				if (!string.IsNullOrEmpty(fax.Commode))
				{
					dRow.setRowData("commode", fax.Commode);
				}
				if (!string.IsNullOrEmpty(fax.Lineselect))
				{
					dRow.setRowData("lineselect", fax.Lineselect);
				}
				// uriflag and uricommode are written with their default values for plain fax rows
				// when the machine group enables those columns.
				if (this._MgInfo.UriFlag.Enable == 1)
				{
					dRow.setRowData("uriflag", this.DEFAULT_URI_FLAG);
                }
                if (this._MgInfo.UriComMode.Enable == 1)
                {
                    dRow.setRowData("uricommode", this.DEFAULT_URI_COM_MODE);
                }
                if (!string.IsNullOrEmpty(fax.Faxprotocol))
				{
					dRow.setRowData("faxprotocol", fax.Faxprotocol);
					// The ecm column is derived: on when faxprotocol is ecm in any case, off for
					// g3 or g4.
					dRow.setRowData("ecm", (fax.Faxprotocol.ToLower().Equals("ecm")) ? "on" : "off");
				}
				if (this._MgInfo.Cnreadlang.Enable == 1)
				{
					dRow.setRowData("cnreadlang", "ja");
				}
				if (!string.IsNullOrEmpty(fax.Accesscode))
				{
					dRow.setRowData("accesscode", fax.Accesscode);
				}
				dRow.setRowData("protocol", BOTTOM_FOURTH_ROW_COMMENT_FAX);
				dRow.setRowData("objectclass", BOTTOM_FIRST_ROW_COMMENT_FAX);
				switch (addrType)
				{
					case CommonUtil.AddressType.Personal:
						if (!this.GetCommonCSVABKPersonal(fax.LoginUserName, fax.LoginDomainName, ref dRow))
						{
							return false;
						}
						break;
					case CommonUtil.AddressType.UserGroup:
						if (!this.GetCommonCSVABKUserGroup(fax.UserGroupName, fax.PersonalID, ref dRow))
						{
							return false;
						}
						break;
				}
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				return true;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Fills a CSV row from an IP fax address
		/// </summary>
		/// <param name="ipfax">IP fax address</param>
		/// <param name="addrType">Address book type</param>
		/// <param name="addrNo">Address book number</param>
		/// <param name="dRow">Row to fill</param>
		/// <returns>true: normal, false: error</returns>
		private bool GetIPFaxCSVABK(IPFaxAddress ipfax, CommonUtil.AddressType addrType, string addrNo, ref CSVRowData dRow)
		{
			// Unlike plain fax rows, IP fax rows write their stored uriflag, uri and uricommode,
			// and the faxprotocol value is replaced by CONST_IPFAX_FAXPROTOCOL.
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				if (!this.GetCommonCSVABK(addrType, ipfax, addrNo, ref dRow))
				{
					return false;
				}
				
				if (!string.IsNullOrEmpty(ipfax.Dialdata))
				{
					string tmp = ipfax.Dialdata;
					dRow.setRowData("dialdata", tmp);
				}
				
				if (!string.IsNullOrEmpty(ipfax.Sub))
				{
					string tmp = ipfax.Sub;
					dRow.setRowData("sub", tmp);
				}
				if (!string.IsNullOrEmpty(ipfax.Pwd))
				{
					string tmp = ipfax.Pwd;
					dRow.setRowData("pwd", tmp);
				}

				if (!string.IsNullOrEmpty(ipfax.Txstartspeed))
				{
					dRow.setRowData("txstartspeed", ipfax.Txstartspeed);
				}
				if (!string.IsNullOrEmpty(ipfax.Commode))
				{
					dRow.setRowData("commode", ipfax.Commode);
				}
				if (!string.IsNullOrEmpty(ipfax.Lineselect))
				{
					dRow.setRowData("lineselect", ipfax.Lineselect);
				}
				if (!string.IsNullOrEmpty(ipfax.Uriflag))
				{
					dRow.setRowData("uriflag", (ipfax.Uriflag.ToLower().Equals("true")) ? "true" : "false");
				}
				
				if (!string.IsNullOrEmpty(ipfax.Uri))
				{
					string tmp = ipfax.Uri;
					dRow.setRowData("uri", tmp);
				}
				
				// uricommode is written whenever uriflag is not empty, which holds for every IP
				// fax imported by this class because SetIPFaxAddr always sets Uriflag.
				if (!string.IsNullOrEmpty(ipfax.Uriflag))
				{
					dRow.setRowData("uricommode", ipfax.Uricommode);
				}
				if (!string.IsNullOrEmpty(ipfax.Faxprotocol))
				{
					dRow.setRowData("faxprotocol", this.CONST_IPFAX_FAXPROTOCOL);
				}
				if (this._MgInfo.Cnreadlang.Enable == 1)
				{
					dRow.setRowData("cnreadlang", "ja");
				}
				if (!string.IsNullOrEmpty(ipfax.Accesscode))
				{
					dRow.setRowData("accesscode", ipfax.Accesscode);
				}
				dRow.setRowData("protocol", BOTTOM_FOURTH_ROW_COMMENT_IPFAX);
				dRow.setRowData("objectclass", BOTTOM_FIRST_ROW_COMMENT_IPFAX);
				switch (addrType)
				{
					case CommonUtil.AddressType.Personal:
						if (!this.GetCommonCSVABKPersonal(ipfax.LoginUserName, ipfax.LoginDomainName, ref dRow))
						{
							return false;
						}
						break;
					case CommonUtil.AddressType.UserGroup:
						if (!this.GetCommonCSVABKUserGroup(ipfax.UserGroupName, ipfax.PersonalID, ref dRow))
						{
							return false;
						}
						break;
				}
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				return true;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Fills a CSV row from a file address
		/// </summary>
		/// <param name="file">File address</param>
		/// <param name="addrType">Address book type</param>
		/// <param name="addrNo">Address book number</param>
		/// <param name="dRow">Row to fill</param>
		/// <returns>true: normal, false: error</returns>
		private bool GetFileCSVABK(FileAddress file, CommonUtil.AddressType addrType, string addrNo, ref CSVRowData dRow)
		{
			// Writes file rows. The protocol column carries the address's own protocol rather than
			// a fixed value. pwdinputflag is written only when CommonUtil.IsEnabledMGVal reports
			// the machine group's PwdInputFlag as enabled.
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
	
				if (!this.GetCommonCSVABK(addrType, file, addrNo, ref dRow))
				{
					return false;
				}
				string tmp = file.Url;
				dRow.setRowData("url", tmp);
				
				if (!string.IsNullOrEmpty(file.Path))
				{
					tmp = file.Path;
					dRow.setRowData("path", tmp);
				}
				
				if (!string.IsNullOrEmpty(file.Username))
				{
					tmp = file.Username;
					dRow.setRowData("username", tmp);
				}
				
				if (!string.IsNullOrEmpty(file.Pwd))
				{
					tmp = file.Pwd;
					dRow.setRowData("pwd", tmp);
				}
				if (!string.IsNullOrEmpty(file.Pwdinputflag) && CommonUtil.IsEnabledMGVal(_MgInfo.PwdInputFlag))
				{
					dRow.setRowData("pwdinputflag", (file.Pwdinputflag.ToLower().Equals("true")) ? "on" : "off");
				}
				if (this._MgInfo.Cnreadlang.Enable == 1)
				{
					dRow.setRowData("cnreadlang", "ja");
				}
				if (!string.IsNullOrEmpty(file.Accesscode))
				{
					dRow.setRowData("accesscode", file.Accesscode);
				}
				if (!string.IsNullOrEmpty(file.Protocol))
				{
					dRow.setRowData("protocol", file.Protocol);
				}
				dRow.setRowData("objectclass", BOTTOM_FIRST_ROW_COMMENT_FILE);

				switch (addrType)
				{
					case CommonUtil.AddressType.Personal:
						if (!GetCommonCSVABKPersonal(file.LoginUserName, file.LoginDomainName, ref dRow))
						{
							return false;
						}
						break;
					case CommonUtil.AddressType.UserGroup:
						if (!GetCommonCSVABKUserGroup(file.UserGroupName, file.PersonalID, ref dRow))
						{
							return false;
						}
						break;
				}
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				return true;

			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Fills a CSV row from a group address
		/// </summary>
		/// <param name="group">Group address</param>
		/// <param name="addrType">Address book type</param>
		/// <param name="addrNo">Address book number</param>
		/// <param name="dRow">Row to fill</param>
		/// <returns>true: normal, false: error</returns>
		private bool GetGroupCSVABK(GroupAddress group, CommonUtil.AddressType addrType, string addrNo, ref CSVRowData dRow)
		{
			// Writes a group's member list in the form the reader expects for the book type: uuids
			// in memberobjectuuid for personal and user group books, Dn numbers in member
			// otherwise. The local box, if any, is appended last. For example, members 3 and 5
			// with localbox02 give '3,5,localbox02', which moldValue quotes because it contains
			// commas.
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				
				if (!this.GetCommonCSVABK(addrType, group, addrNo, ref dRow))
				{
					return false;
				}
				
				List<Object> members = group.GetMember();
				string tmp = "";
				if (addrType == CommonUtil.AddressType.Personal || addrType == CommonUtil.AddressType.UserGroup)
				{
					for (int i = 0; i < members.Count; i++)
					{
						Address address = (Address)members[i];
						if (!string.IsNullOrEmpty(address.Uuid))
						{
							tmp = string.IsNullOrEmpty(tmp) ? address.Uuid : tmp + "," + address.Uuid;
						}
					}
					if (!string.IsNullOrEmpty(group.Localbox))
					{
						tmp = string.IsNullOrEmpty(tmp) ? group.Localbox : tmp + "," + group.Localbox;
					}
					if (!string.IsNullOrEmpty(tmp))
					{
						dRow.setRowData("memberobjectuuid", tmp);
					}
				}
				else
				{
					for (int i = 0; i < members.Count; i++)
					{
						Address address = (Address)members[i];
						// DnWrite is preferred and Dn used when it is empty. This matches the
						// value GetCommonCSVABK writes to the indxid column of Standard rows, so
						// member numbers point at written indxid values.
						if (!string.IsNullOrEmpty(address.DnWrite))
						{
							tmp = string.IsNullOrEmpty(tmp) ? address.DnWrite : tmp + "," + address.DnWrite;
						}
						else
						{
							tmp = string.IsNullOrEmpty(tmp) ? address.Dn : tmp + "," + address.Dn;
						}
					}
					if (!string.IsNullOrEmpty(group.Localbox))
					{
						tmp = string.IsNullOrEmpty(tmp) ? group.Localbox : tmp + "," + group.Localbox;
					}
					if (!string.IsNullOrEmpty(tmp))
					{
						dRow.setRowData("member", tmp);
					}
				}
				if (this._MgInfo.Cnreadlang.Enable == 1)
				{
					dRow.setRowData("cnreadlang", "ja");
				}
				if (!string.IsNullOrEmpty(group.Accesscode))
				{
					dRow.setRowData("accesscode", group.Accesscode);
				}
				dRow.setRowData("objectclass", BOTTOM_FIRST_ROW_COMMENT_GROUP);
				switch (addrType)
				{
					case CommonUtil.AddressType.Personal:
						if (!GetCommonCSVABKPersonal(group.LoginUserName, group.LoginDomainName, ref dRow))
						{
							return false;
						}
						break;
					case CommonUtil.AddressType.UserGroup:
						if (!GetCommonCSVABKUserGroup(group.UserGroupName, group.PersonalID, ref dRow))
						{
							return false;
						}
						break;
				}
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				return true;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Fills the columns common to all address types
		/// </summary>
		/// <param name="AddrType">Address book type</param>
		/// <param name="address">Address</param>
		/// <param name="addrNo">Address book number</param>
		/// <param name="dRow">Row to fill</param>
		/// <returns>true: normal, false: error</returns>
		private bool GetCommonCSVABK(CommonUtil.AddressType AddrType, Address address, string addrNo, ref CSVRowData dRow)
		{
			// Writes subdbid, indxid, uuid and names, plus cnshort for one-touch books. It returns
			// true whenever no exception is thrown.
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				// An address without a Subdbid gets the book number passed in. Otherwise the value
				// depends on the book type: a Standard book writes its Subdbid but turns 11 into
				// 12, a one-touch book always writes 11, and personal and user group books always
				// write 63.
				if (string.IsNullOrEmpty(address.Subdbid))
				{
					dRow.setRowData("subdbid", addrNo);
				}
				else
				{
					switch (AddrType)
					{
						case CommonUtil.AddressType.Standard:
							if (address.Subdbid.Equals("11"))
							{
								dRow.setRowData("subdbid", "12");
							}
							else
							{
								dRow.setRowData("subdbid", address.Subdbid);
							}
							break;
						case CommonUtil.AddressType.OneTouch:
							dRow.setRowData("subdbid", "11");
							break;
						case CommonUtil.AddressType.Personal:
						case CommonUtil.AddressType.UserGroup:
							dRow.setRowData("subdbid", "63");
							break;
					}
				}
				switch (AddrType)
				{
					case CommonUtil.AddressType.Standard:
					case CommonUtil.AddressType.Personal:
					case CommonUtil.AddressType.UserGroup:
						// indxid is DnWrite for every type except one-touch, which writes Dn. On
						// import the indxid becomes the Dn again.
						dRow.setRowData("indxid", address.DnWrite);
						break;
					case CommonUtil.AddressType.OneTouch:
						dRow.setRowData("indxid", address.Dn);
						break;
				}
                
                if (!string.IsNullOrEmpty(address.Uuid))
                {
                    dRow.setRowData("uuid", address.Uuid);
                }
                
				if (!string.IsNullOrEmpty(address.Cn))
				{
					string tmp = address.Cn;
					dRow.setRowData("cn", tmp);
				}
				if (!string.IsNullOrEmpty(address.Cnread))
				{
					string tmp = address.Cnread;
					dRow.setRowData("cnread", tmp);
				}

				if (AddrType == CommonUtil.AddressType.OneTouch)
				{
					if (!string.IsNullOrEmpty(address.Cnshort))
					{
						string tmp = address.Cnshort;
						dRow.setRowData("cnshort", tmp);
					}
				}
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
			catch
			{
				throw;
			}
			return true;
		}

		/// <summary>
		/// Fills the personal address book columns
		/// </summary>
		/// <param name="loginUserName">Login user name</param>
		/// <param name="loginDomaiNname">Login domain name</param>
		/// <param name="dRow">Row to fill</param>
		/// <returns>true: normal, false: error</returns>
		private bool GetCommonCSVABKPersonal(string loginUserName, string loginDomaiNname, ref CSVRowData dRow)
		{
            // Writes the login user name and domain name, the key that createPUGroupAddrList uses
            // for personal containers. Empty values leave the columns empty, and the method always
            // returns true unless an exception is thrown.
            try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				if (!string.IsNullOrEmpty(loginUserName))
				{
					string tmp = loginUserName;
					dRow.setRowData("loginusername", tmp);
				}
				
				if (!string.IsNullOrEmpty(loginDomaiNname))
				{
					string tmp = loginDomaiNname;
					dRow.setRowData("logindomainname", tmp);
				}
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
			catch
			{
				throw;
			}
			return true;
		}

		/// <summary>
		/// Fills the user group address book columns
		/// </summary>
		/// <param name="userGroupName">User group name</param>
		/// <param name="personalID">Personal id</param>
		/// <param name="dRow">Row to fill</param>
		/// <returns>true: normal, false: error</returns>
		private bool GetCommonCSVABKUserGroup(string userGroupName, string personalID, ref CSVRowData dRow)
		{
			try
			{
				// Writes the user group name and personal id, the key for user group containers,
				// with the same empty-value rule as the personal variant.
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				if (!string.IsNullOrEmpty(userGroupName))
				{
					string tmp = userGroupName;
					dRow.setRowData("usergroupname", tmp);
				}
				
				if (!string.IsNullOrEmpty(personalID))
				{
					string tmp = personalID;
					dRow.setRowData("personalid", tmp);
				}
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
			catch
			{
				throw;
			}
			return true;
		}

		/// <summary>
		/// One row of CSV data
		/// </summary>
		class CSVRowData
		{
			/// <summary>
			/// Column values by name. The constructor adds every name in CSV_DATA_HEADER with an
			/// empty value, so every column exists and reads as empty until it is set. setRowData
			/// with an unknown key adds an extra entry that getWriteCSVData never writes.
			/// getRowDataValue with an unknown key throws, because the lookup gives null.
			/// </summary>
			private Hashtable rowData = new Hashtable();

			public CSVRowData()
			{
				// Hashtable.Add throws on a repeated key, so CSV_DATA_HEADER must not contain
				// duplicates; its single empty name is a valid key.
				foreach (string h in CSV_DATA_HEADER)
				{
					this.rowData.Add(h, "");
				}
			}

			/// <summary>
			/// Sets a column value
			/// </summary>
			/// <param name="key">Column name</param>
			/// <param name="val">Value</param>
			public void setRowData(string key, string val)
			{
				this.rowData[key] = val;
			}

			/// <summary>
			/// Gets a column value
			/// </summary>
			/// <param name="key">Column name</param>
			/// <returns>Value</returns>
			public string getRowDataValue(string key)
			{
				return this.rowData[key].ToString();
			}

			/// <summary>
			/// Builds the CSV line
			/// </summary>
			/// <returns>CSV line</returns>
			public string getWriteCSVData()
			{
				// Walks the columns in CSV_DATA_HEADER order, so output positions match the
				// reader's positional mapping. Columns in CSV_DATA_MOLD are always quoted when not
				// empty; others only when needed. The separator is added only once data is
				// non-empty, so the first column must be filled for the positions to hold; every
				// Get...CSVABK method sets objectclass.
				string data = "";

				foreach (string head in CSV_DATA_HEADER)
				{
					bool flg = false;
					foreach (string mold in CSV_DATA_MOLD)
					{
						if (mold.Equals(head))
						{
							flg = true;
							break;
						}
					}
					if (string.IsNullOrEmpty(data))
					{
						data = moldValue(this.rowData[head].ToString(), flg);
					}
					else
					{
						data = data + "," + moldValue(this.rowData[head].ToString(), flg);
					}
				}
				return data;
			}

			/// <summary>
			/// Quotes a CSV value
			/// </summary>
			/// <param name="val">Value</param>
			/// <param name="flg">true: always quote, false: quote only when the value holds a comma or a quote</param>
			/// <returns>Quoted value</returns>
			private string moldValue(string val, bool flg)
			{
				// Doubles every quote, then wraps the value in quotes when flg is set or the value
				// contains a comma or a quote: ab"c becomes "ab""c". An empty value stays empty
				// even when flg is set, which TextFieldParser reads back as an empty field.
				try
				{
					string data = "";
					DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
					if (!string.IsNullOrEmpty(val))
					{
						data = val;
						// Double the quotes
						if (CommonUtil.HasString(data, "\""))
						{
							data = data.Replace("\"", "\"\"");
						}
						// Enclose in quotes
						if ((flg) || (CommonUtil.HasString(data, ",")) || (CommonUtil.HasString(data, "\"")))
						{
							data = "\"" + data + "\"";
						}
					}
					return data;
				}
				catch
				{
					throw;
				}
			}
		}
	}
}
