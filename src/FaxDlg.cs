/*
 * Edits one fax destination entry in a dialog. The constructor stores the entry, the setting info,
 * the machine group found by id and a fax-capability code. On Load, that code picks the
 * line-select and send-mode item groups for the combo boxes. Fields are then filled either from
 * setting-info defaults (for a new entry) or from the entry itself. A second pass enables, sizes
 * and shows each control according to the machine group and address type. Edits made after Load
 * set IsUpdate, and OK checks the enabled text boxes, stops at the first failure with a message,
 * and otherwise writes the enabled fields back into the same FaxAddress object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelnoTo
{
	public partial class FaxDlg : Form
	{
		/// <summary>
		/// Setting info. It supplies the defaults for a new entry, and the start speed that OK
		/// writes when the speed combo is disabled.
		/// </summary>
		private SettingInfo _sInfo;
		/// <summary>
		/// Machine group looked up in the constructor. Its per-field formats decide which controls
		/// are enabled, their maximum lengths, and the check limits used on OK.
		/// </summary>
		private MachineGroupInfo _mgInfo;
		/// <summary>
		/// One of the FaxEnableCode values. Load switches on it to choose combo contents and
		/// visibility, and any value it does not list is handled like G3L1.
		/// </summary>
		private int _faxEnable;
		/// <summary>
		/// Entry being edited. Load reads it when not adding, and OK writes into it in place, so
		/// the caller sees the changes through its own reference.
		/// </summary>
		private FaxAddress _fax;

		private CommonUtil.AddressType _AddrType;
		/// <summary>
		/// True for a new entry, in which case Load fills the fields from _sInfo instead of reading
		/// _fax.
		/// </summary>
		private bool _addFlag;
		private bool _isUpdate;
		/// <summary>
		/// Stays false while Load fills the controls, so those programmatic changes reach
		/// Value_Changed without marking the dialog as edited.
		/// </summary>
		private bool _finPageLoad;

		/// <summary>
		/// Code and display pairs, where the code is what the setting info and the entry store. For
		/// example, "14400" sits at index 2.
		/// </summary>
		private CmbItem.Group _cmbSendSpeedItems
			= new CmbItem.Group(new string[,]
			{
				{ "4800", "4,800bps" },
				{ "9600", "9,600bps" },
				{ "14400", "14,400bps" },
				{ "33600", "33,600bps" },
			});
		/// <summary>
		/// The codes "0" to "3" match ComModeCode, while the entry stores the word form from
		/// ComModeFaxAddressValue instead.
		/// </summary>
		private CmbItem.Group _cmbInternationalItems
			= new CmbItem.Group(new string[,]
			{
				{ "0", "国内送信" },
				{ "1", "国際送信(1)" },
				{ "2", "国際送信(2)" },
				{ "3", "国際送信(3)" },
			});
		/// <summary>
		/// Line groups per fax capability, growing from one line to eight. Code "9" is
		/// LineSelectCode.Auto and maps to "auto" in the entry.
		/// </summary>
		private CmbItem.Group _cmbNetSendItemsL1
			= new CmbItem.Group(new string[,]
			{
				{ "1", "回線1" },
			});
		private CmbItem.Group _cmbNetSendItemsL2
			= new CmbItem.Group(new string[,]
			{
				{ "1", "回線1" },
				{ "2", "回線2" },
				{ "9", "自動選択" },
			});
		private CmbItem.Group _cmbNetSendItemsL6
			= new CmbItem.Group(new string[,]
			{
				{ "1", "回線1" },
				{ "2", "回線2" },
				{ "3", "回線3" },
				{ "4", "回線4" },
				{ "5", "回線5" },
				{ "6", "回線6" },
				{ "9", "自動選択" },
			});
		private CmbItem.Group _cmbNetSendItemsL8
			= new CmbItem.Group(new string[,]
			{
				{ "1", "回線1" },
				{ "2", "回線2" },
				{ "3", "回線3" },
				{ "4", "回線4" },
				{ "5", "回線5" },
				{ "6", "回線6" },
				{ "7", "回線7" },
				{ "8", "回線8" },
				{ "9", "自動選択" },
			});
		/// <summary>
		/// Set in Load to one of the groups above. A line code missing from the chosen group makes
		/// GetIndexInGroup return -1.
		/// </summary>
		private CmbItem.Group _cmbNetSendItems;

		/// <summary>
		/// Send-mode groups. Only the G4 capability gets the two-item group, whose code "1" becomes
		/// "g4" on OK.
		/// </summary>
		private CmbItem.Group _cmbSendModeItemsG3
			= new CmbItem.Group(new string[,]
			{
				{ "0", "G3のみ" },
			});
		private CmbItem.Group _cmbSendModeItemsG3G4
			= new CmbItem.Group(new string[,]
			{
				{ "0", "G3のみ" },
				{ "1", "G3・G4" },
			});
		private CmbItem.Group _cmbSendModeItems;

		/// <summary>
		/// Maps a control's Name to the bracketed field name shown with check error messages. The
		/// keys must match the Name values set in InitializeComponent.
		/// </summary>
		private CtrlFieldNameDict _ctrlFldDict
			= new CtrlFieldNameDict(new string[,]
			{
				{ "txtName", "[宛先名]" },
				{ "txtFurigana", "[フリガナ]" },
				{ "txtOneTouch", "[ワンタッチ名称]" },
				{ "txtFaxNo", "[ファクス番号]" },
				{ "txtFCode", "[Fコード]" },
				{ "txtPassword", "[パスワード]" },
				{ "txtAccessNo", "[アクセス番号]" }
			});

		/// <summary>
		/// Read by the caller after the dialog closes to see whether any input changed after Load.
		/// </summary>
		public bool IsUpdate
		{
			get { return _isUpdate; }
			set { _isUpdate = value; }
		}

		public FaxDlg()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Fields are stored before InitializeComponent. Load, which runs when the form is shown,
		/// is the first method to use them.
		/// </summary>
		public FaxDlg(FaxAddress fax, SettingInfo sInfo,
				string machineId, int faxEnable,
				CommonUtil.AddressType addressType, bool addFlag)
		{
			_sInfo = sInfo;
			_mgInfo = _sInfo.GetMachineGroup(machineId);
			_faxEnable = faxEnable;
			_fax = fax;
			_AddrType = addressType;
			_addFlag = addFlag;

			InitializeComponent();
		}

		/// <summary>
		/// Runs three steps in a fixed order: choose combo groups, fill values, then apply the
		/// enable, length and visibility rules. Values must come first because the fill helpers
		/// only write into enabled controls, and every control is still enabled by default here.
		/// </summary>
		private void FaxDlg_Load(object sender, EventArgs e)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				// GUIの制御情報
				bool visibleFlag = true;
				// visibleFlag shows the line-select combo and stays true only for the two-, six-
				// and eight-line capabilities. visibleEcm shows the send-mode combo and is only
				// true for G4.
				bool visibleEcm = false;

				// FAXの利用可否によって、コンボボックスを設定
				switch (_faxEnable)
				{
				// A single line leaves nothing to choose, so the line-select combo is hidden.
				case FaxEnableCode.G3L1:
					_cmbNetSendItems = _cmbNetSendItemsL1;
					_cmbSendModeItems = _cmbSendModeItemsG3;
					visibleFlag = false;
					break;
				case FaxEnableCode.G3L2:
					_cmbNetSendItems = _cmbNetSendItemsL2;
					_cmbSendModeItems = _cmbSendModeItemsG3;
					break;
				case FaxEnableCode.G3L6:
					_cmbNetSendItems = _cmbNetSendItemsL6;
					_cmbSendModeItems = _cmbSendModeItemsG3;
					break;
				case FaxEnableCode.G3L8:
					_cmbNetSendItems = _cmbNetSendItemsL8;
					_cmbSendModeItems = _cmbSendModeItemsG3;
					break;
				// G4 has one line but offers the G3/G4 send-mode choice and shows that combo.
				case FaxEnableCode.G4:
					_cmbNetSendItems = _cmbNetSendItemsL1;
					_cmbSendModeItems = _cmbSendModeItemsG3G4;
					visibleFlag = false;
					visibleEcm = true;
					break;
				// Disabled and unknown codes fall back to single-line G3 with both optional combos
				// hidden.
				default:
					_cmbNetSendItems = _cmbNetSendItemsL1;
					_cmbSendModeItems = _cmbSendModeItemsG3;
					visibleFlag = false;
					break;
				}

				// 各コンボボックスを初期化
				InitCmb(cmbSendSpeed, _cmbSendSpeedItems);
				InitCmb(cmbInternational, _cmbInternationalItems);
				InitCmb(cmbNetSend, _cmbNetSendItems);
				InitCmb(cmbSendMode, _cmbSendModeItems);

				// addFlagの判定
				if (this._addFlag)
				{
					// 新規登録時
					#region 登録時初期値
					// 編集項目は空文字設定
					this.txtName.Text = "";
					this.txtFurigana.Text = "";
					this.txtOneTouch.Text = "";

					// その他項目は設定管理情報の値で初期化
					SetControlPropBySIVal(txtFaxNo, _sInfo.DialData);
					// These boxes are still enabled at this point, so the setting-info defaults
					// are always written.
					SetControlPropBySIVal(txtFCode, _sInfo.FaxSub);
					SetControlPropBySIVal(txtPassword, _sInfo.FaxPwd);
					// A code missing from the group gives -1, which leaves no item selected.
					cmbSendSpeed.SelectedIndex
						= _cmbSendSpeedItems.GetIndexInGroup(_sInfo.TxStartSpeed);
					cmbInternational.SelectedIndex
						= _cmbInternationalItems.GetIndexInGroup(_sInfo.ComMode);
					// A FaxProtocol of "0" in the setting info turns ECM on, and any other value
					// turns it off.
					if (_sInfo.FaxProtocol.Equals("0"))
					{
						this.rdbEcmTrue.Checked = true;
					}
					else
					{
						this.rdbEcmFalse.Checked = true;
					}
					// Both -1 (a code not offered on this machine) and 0 end up as the first item.
					// For example, LineSelect "5" on the two-line group gives -1, so index 0 is
					// selected.
					int i = _cmbNetSendItems.GetIndexInGroup(_sInfo.LineSelect);
					this.cmbNetSend.SelectedIndex = i > 0 ? i : 0;
					// The same fallback applies: a ComProtocol absent from a G3-only group selects
					// the first item.
					i = _cmbSendModeItems.GetIndexInGroup(_sInfo.ComProtocol);
					this.cmbSendMode.SelectedIndex = i > 0 ? i : 0;
					SetControlPropBySIVal(txtAccessNo, _sInfo.AccessCode);
					#endregion 登録時初期値
				}
				else
				{
					// 編集更新時
					#region 更新時初期値
					// 選択した編集項目を表示
					this.txtName.Text = this._fax.Cn;
					this.txtFurigana.Text = this._fax.Cnread;
					this.txtOneTouch.Text = this._fax.Cnshort;

					// その他項目はデータの値で初期化
					SetControlPropByString(txtFaxNo, _fax.Dialdata);
					// As with the defaults, the boxes are still enabled here, so the entry's
					// values are copied into them.
					SetControlPropByString(txtFCode, _fax.Sub);
					SetControlPropByString(txtPassword, _fax.Pwd);
					int idx = 0;
					// For example, "9600" gives index 1. A speed not in the group gives -1, which
					// becomes 0.
					idx = _cmbSendSpeedItems.GetIndexInGroup(_fax.Txstartspeed);
					this.cmbSendSpeed.SelectedIndex = idx > 0 ? idx : 0;
					idx = 0;
					// The entry stores words, which are turned back into combo codes here. A word
					// not listed leaves idx at 0, which is domestic.
					switch (_fax.Commode)
					{
					case "domestic":
						idx = _cmbInternationalItems.GetIndexInGroup("0");
						break;
					case "international1":
						idx = _cmbInternationalItems.GetIndexInGroup("1");
						break;
					case "international2":
						idx = _cmbInternationalItems.GetIndexInGroup("2");
						break;
					case "international3":
						idx = _cmbInternationalItems.GetIndexInGroup("3");
						break;
					}
					this.cmbInternational.SelectedIndex = idx;
					// The ECM radios and the send mode both come from this one field. "ecm" means
					// ECM on with G3, "g3" means ECM off with G3, "g4" means ECM off with code
					// "1", and any other value means ECM on.
					switch (_fax.Faxprotocol)
					{
					case "ecm":
						rdbEcmTrue.Checked = true;
						idx = _cmbSendModeItems.GetIndexInGroup("0");
						break;
					case "g3":
						rdbEcmFalse.Checked = true;
						idx = _cmbSendModeItems.GetIndexInGroup("0");
						break;
					case "g4":
						rdbEcmFalse.Checked = true;
						idx = _cmbSendModeItems.GetIndexInGroup("1");
						break;
					default:
						rdbEcmTrue.Checked = true;
						idx = _cmbSendModeItems.GetIndexInGroup("0");
						break;
					}
					this.cmbSendMode.SelectedIndex = idx;
					idx = 0;
					// Each word is turned into its code in _cmbNetSendItems. A word not listed
					// leaves idx at 0.
					switch (_fax.Lineselect)
					{
					case "line1":
						idx = _cmbNetSendItems.GetIndexInGroup("1");
						break;
					case "line2":
						idx = _cmbNetSendItems.GetIndexInGroup("2");
						break;
					case "line3":
						idx = _cmbNetSendItems.GetIndexInGroup("3");
						break;
					case "line4":
						idx = _cmbNetSendItems.GetIndexInGroup("4");
						break;
					case "line5":
						idx = _cmbNetSendItems.GetIndexInGroup("5");
						break;
					case "line6":
						idx = _cmbNetSendItems.GetIndexInGroup("6");
						break;
					case "line7":
						idx = _cmbNetSendItems.GetIndexInGroup("7");
						break;
					case "line8":
						idx = _cmbNetSendItems.GetIndexInGroup("8");
						break;
					case "auto":
						idx = _cmbNetSendItems.GetIndexInGroup("9");
						break;
					}
					// A line code the group lacks, such as "line7" on a two-line machine, gives -1
					// and falls back to the first item.
					if (idx < 0 && cmbNetSend.Items.Count > 0)
					{
						this.cmbNetSend.SelectedIndex = 0;
					}
					else
					{
						this.cmbNetSend.SelectedIndex = idx;
					}
					SetControlPropByString(txtAccessNo, _fax.Accesscode);
					#endregion 更新時初期値
				}
				#region GUI制御2回目
				// 動的に必須チェック設定
				SetControlPropByMGVal(txtName, _mgInfo.Cn);
				// Second pass. Each control's Enabled comes from its machine-group format, and
				// enabled text boxes get that format's maximum length. Values filled above stay in
				// disabled controls, but OK does not check them.
				SetControlPropByMGVal(txtFurigana, _mgInfo.Cnread);
				SetControlPropByMGVal(txtFaxNo, _mgInfo.Dialdata);
				SetControlPropByMGVal(txtFCode, _mgInfo.Sub);
				SetControlPropByMGVal(txtPassword, _mgInfo.Pwd);
				SetControlPropByMGVal(cmbSendSpeed, _mgInfo.Txstartspeed);
				SetControlPropByMGVal(cmbInternational, _mgInfo.Commode);
				// On G4 with G3G4 selected, ECM is forced on and both radios are disabled, so OK
				// then takes the protocol from the send-mode combo.
				if (visibleEcm
					&& ((CmbItem)cmbSendMode.SelectedItem).Code.Equals(ComProtocolCode.G3G4))
				{
					rdbEcmTrue.Checked = true;
					rdbEcmTrue.Enabled = false;
				}
				else
				{
					rdbEcmTrue.Enabled = true;
					// Otherwise the radios follow the Faxprotocol format, and rdbEcmFalse copies
					// rdbEcmTrue's state on the next line.
					SetControlPropByMGVal(rdbEcmTrue, _mgInfo.Faxprotocol);
				}
				rdbEcmFalse.Enabled = rdbEcmTrue.Enabled;
				// When hidden, the line combo is reset to its first item, but its Enabled still
				// follows the machine group. This means OK can still write that item's line code.
				if (visibleFlag)
				{
					cmbNetSend.Visible = true;
					SetControlPropByMGVal(cmbNetSend, _mgInfo.Lineselect);
				}
				else
				{
					this.cmbNetSend.SelectedIndex = 0;
					cmbNetSend.Visible = false;
					SetControlPropByMGVal(cmbNetSend, _mgInfo.Lineselect);
				}
				lblNetSend.Visible = cmbNetSend.Visible;
				// Works the same way for send mode, which shares the Faxprotocol format with the
				// ECM radios.
				if (visibleEcm)
				{
					cmbSendMode.Visible = true;
					SetControlPropByMGVal(cmbSendMode, _mgInfo.Faxprotocol);
				}
				else
				{
					this.cmbSendMode.SelectedIndex = 0;
					cmbSendMode.Visible = false;
					SetControlPropByMGVal(cmbSendMode, _mgInfo.Faxprotocol);
				}
				lblSendMode.Visible = cmbSendMode.Visible;

				// 動的に表示制御
				if (this._AddrType == CommonUtil.AddressType.OneTouch)
				{
					// OneTouchAdressの場合には、ワンタッチ短縮名のmaxlengthの値を変更して、フォームも変更する。
					this.lblLine1.Visible = false;
					// One-touch entries show the short-name box, enabled and sized by Cnshort, and
					// never use the access number. The separator is hidden because the short-name
					// row, y 67 to 86, covers its y of 80.
					this.lblOneTouch.Visible = true;
					this.txtOneTouch.Visible = true;
					this.lblAccessNo.Visible = false;
					this.txtAccessNo.Visible = false;
					SetControlPropByMGVal(this.txtOneTouch, _mgInfo.Cnshort);
					this.txtAccessNo.Enabled = false;
				}
				else
				{
					// OneTouchAdress以外の場合には
					// ワンタッチ登録用(S015)のコントロールは非表示
					this.lblLine1.Visible = true;
					this.lblOneTouch.Visible = false;
					this.txtOneTouch.Visible = false;
					this.txtOneTouch.Enabled = false;
					// Personal and user-group entries neither show nor check the access number.
					if ((this._AddrType == CommonUtil.AddressType.Personal)
						|| (this._AddrType == CommonUtil.AddressType.UserGroup))
					{
						this.lblAccessNo.Visible = false;
						this.txtAccessNo.Visible = false;
						this.txtAccessNo.Enabled = false;
					}
					else
					{
						// ワンタッチ短縮の以外の場合
						// アクセス番号
						if (IsEnabledAccesscodeOnAddressType(_mgInfo))
						{
							// The access number can only be edited when the machine group lists
							// AccessCodeSupport among its address types. For these entry types the
							// box is shown either way.
							SetControlPropByMGVal(this.txtAccessNo, _mgInfo.Accesscode);
						}
						else
						{
							this.txtAccessNo.Enabled = false;
						}
						this.txtAccessNo.Visible = true;
						this.lblAccessNo.Visible = this.txtAccessNo.Visible;
					}
				}
				#endregion GUI制御2回目
				// Attached only after all values are set, so Load's own SelectedIndex changes do
				// not re-run the ECM enable rule.
				cmbSendMode.SelectedIndexChanged += new EventHandler(cmbSendMode_SelectedIndexChanged);

				// 入力変更フラグの制御用
				this._finPageLoad = true;
			}
			catch (Exception ex)
			{
				// A failure here logs the error and shows message 9999. The dialog stays open with
				// whatever was filled so far.
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				return;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// Keeps both ECM radios disabled while G3G4 is selected and enabled otherwise. Unlike
		/// Load, it does not force ECM on.
		/// </summary>
		private void cmbSendMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				if (((CmbItem)cmbSendMode.SelectedItem).Code == ComProtocolCode.G3G4)
				{
					rdbEcmTrue.Enabled = false;
				}
				else
				{
					rdbEcmTrue.Enabled = true;
				}
				rdbEcmFalse.Enabled = rdbEcmTrue.Enabled;
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				return;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// btnOK closes the dialog with OK once the input passes the checks. Only enabled
		/// fields are validated and written. Disabled fields keep the values already in _fax,
		/// except the start speed.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				#region 入力チェック処理
				List<TextChecker> chkrList = new List<TextChecker>();
				Control chkErrCtrl;

				// Checkers run in the order they are added, so the first failing field in this
				// order gets the message and the focus. Name and fax number may not be empty.
				// Furigana and the one-touch name use the three-argument overload, which accepts
				// empty. The F-code and password may also be empty.
				AddCheckerToList(chkrList, txtName, _mgInfo.Cn, false);
				AddCheckerToList(chkrList, txtFurigana, _mgInfo.Cnread);
				AddCheckerToList(chkrList, txtOneTouch, _mgInfo.Cnshort);
				AddCheckerToList(
						chkrList, txtFaxNo, _mgInfo.Dialdata.MaxLength,
						TextChecker.CheckType.FaxNo, false);
				AddCheckerToList(
						chkrList, txtFCode, _mgInfo.Sub.MaxLength,
						TextChecker.CheckType.FaxPass, true);
				AddCheckerToList(
						chkrList, txtPassword, _mgInfo.Pwd.MaxLength,
						TextChecker.CheckType.FaxPass, true);
				// The access number is checked as numeric against a fixed byte limit from
				// CommonUtil rather than a machine-group format.
				if (this.txtAccessNo.Enabled)
				{
					AddCheckerToList(
							chkrList, txtAccessNo,
							CommonUtil.REG_DEFAULT_ACCESSCODE_MAXBYTES,
							TextChecker.CheckType.Numeric, true);
				}
				TextChecker.Result chkRslt = ExecCheckAllListContained(chkrList, out chkErrCtrl);
				if (chkRslt != TextChecker.Result.OK)
				{
					// The checker result becomes a message code, and the failing control's Name
					// becomes the field label passed with it.
					string errCode = GetErrorCodeFromCheckerResult(chkRslt);
					Message.ShowMessageDlg(errCode, _ctrlFldDict.GetFieldName(chkErrCtrl));
					// Keeps the form open, because btnOK has no DialogResult of its own and the
					// user must correct the field.
					DialogResult = DialogResult.None;
					chkErrCtrl.Focus();
					return;
				}
				#endregion 入力チェック処理

				// 共通項目セット
				OutputAddressCommonData(_fax, txtName, txtFurigana, txtOneTouch, txtAccessNo);

				// 送信先電話番号
				if (this.txtFaxNo.Enabled)
				{
					_fax.Dialdata = this.txtFaxNo.Text;
				}
				// Fコード
				if (this.txtFCode.Enabled)
				{
					_fax.Sub = this.txtFCode.Text;
				}
				// パスワード
				if (this.txtPassword.Enabled)
				{
					_fax.Pwd = this.txtPassword.Text;
				}
				// 送信スタートスピード
				if (this.cmbSendSpeed.Enabled)
				{
					_fax.Txstartspeed = ((CmbItem)cmbSendSpeed.SelectedItem).Code;
				}
				else
				{
					_fax.Txstartspeed = this._sInfo.TxStartSpeed;
				}
				// 国際送信コンボボックスの値
				if (this.cmbInternational.Enabled)
				{
					// Combo codes go back to the word form read on Load. For example, code "2"
					// becomes "international2". If the combo is disabled, Commode keeps its value.
					switch (((CmbItem)cmbInternational.SelectedItem).Code)
					{
					case ComModeCode.Domestic:
						_fax.Commode = ComModeFaxAddressValue.Domestic;
						break;
					case ComModeCode.International1:
						_fax.Commode = ComModeFaxAddressValue.International1;
						break;
					case ComModeCode.International2:
						_fax.Commode = ComModeFaxAddressValue.International2;
						break;
					case ComModeCode.International3:
						_fax.Commode = ComModeFaxAddressValue.International3;
						break;
					}
				}
				// ECM送信ラジオボタンの値・通信モードコンボボックスの値
				if (rdbEcmTrue.Enabled)
				{
					// While the radios are enabled, they alone decide between ecm and g3. The
					// send-mode combo decides only when the radios are disabled, either because
					// G3G4 is selected or because the machine group disables Faxprotocol. If both
					// are disabled, Faxprotocol keeps its value.
					if (this.rdbEcmTrue.Checked)
					{
						_fax.Faxprotocol = FaxprotocolFaxAddressValue.ECM;
					}
					else
					{
						_fax.Faxprotocol = FaxprotocolFaxAddressValue.G3;
					}
				}
				else if (this.cmbSendMode.Enabled)
				{
					if (((CmbItem)cmbSendMode.SelectedItem).Code.Equals(ComProtocolCode.G3G4))
					{
						_fax.Faxprotocol = FaxprotocolFaxAddressValue.G4;
					}
					else
					{
						_fax.Faxprotocol = FaxprotocolFaxAddressValue.G3;
					}
				}
				// 回線選択コンボボックスの値
				if (this.cmbNetSend.Enabled)
				{
					// Code "9" becomes "auto", and codes "1" to "8" become "line1" to "line8".
					switch (((CmbItem)cmbNetSend.SelectedItem).Code)
					{
					case LineSelectCode.Line1:
						_fax.Lineselect = LineSelectFaxAddressValue.Line1;
						break;
					case LineSelectCode.Line2:
						_fax.Lineselect = LineSelectFaxAddressValue.Line2;
						break;
					case LineSelectCode.Line3:
						_fax.Lineselect = LineSelectFaxAddressValue.Line3;
						break;
					case LineSelectCode.Line4:
						_fax.Lineselect = LineSelectFaxAddressValue.Line4;
						break;
					case LineSelectCode.Line5:
						_fax.Lineselect = LineSelectFaxAddressValue.Line5;
						break;
					case LineSelectCode.Line6:
						_fax.Lineselect = LineSelectFaxAddressValue.Line6;
						break;
					case LineSelectCode.Line7:
						_fax.Lineselect = LineSelectFaxAddressValue.Line7;
						break;
					case LineSelectCode.Line8:
						_fax.Lineselect = LineSelectFaxAddressValue.Line8;
						break;
					case LineSelectCode.Auto:
						_fax.Lineselect = LineSelectFaxAddressValue.Auto;
						break;
					}
				}
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				// Any exception closes the dialog with Cancel after logging, so _fax may hold only
				// part of the edits.
				this.DialogResult = DialogResult.Cancel;
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				return;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		#region GUI制御用関数
		private void InitCmb(ComboBox cmb, CmbItem.Group items)
		{
			InitCmb(cmb, items, true);
		}

		/// <summary>
		/// Clears the combo, makes it list-only and shows DisplayName. A null group leaves the
		/// combo empty and disabled. Load later overrides Enabled through SetControlPropByMGVal for
		/// all but the line and mode groups' own rules.
		/// </summary>
		private void InitCmb(ComboBox cmb, CmbItem.Group items, bool enableFlag)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				// Clearing first means a second call does not duplicate the items.
				cmb.Items.Clear();
				cmb.DropDownStyle = ComboBoxStyle.DropDownList;
				cmb.ValueMember = "Code";
				cmb.DisplayMember = "DisplayName";
				if (items == null)
				{
					cmb.Enabled = false;
					return;
				}

				foreach (CmbItem item in items)
				{
					cmb.Items.Add(item);
				}
				cmb.Enabled = enableFlag;
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				throw;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// Gives every control in the array the same Enabled value.
		/// </summary>
		private void ChangeEnabledProperty(bool toBe, Control[] controls)
		{
			foreach (Control c in controls)
			{
				c.Enabled = toBe;
			}
		}

		/// <summary>
		/// Gives every checkbox in the array the same Checked value.
		/// </summary>
		private void ChangeCheckedProperty(bool toBe, CheckBox[] checkBoxies)
		{
			foreach(CheckBox cb in checkBoxies)
			{
				cb.Checked = toBe;
			}
		}

		/// <summary>
		/// Uses the format's own MaxLength as the text limit.
		/// </summary>
		private void SetControlPropByMGVal(Control ctrl, MachineGroupFormat mgVal)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				SetControlPropByMGVal(ctrl, mgVal, mgVal.MaxLength);
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				throw;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		private void SetControlPropByMGVal(Control ctrl, MachineGroupFormat mgVal, int maxLength)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				// CommonUtil decides from the format whether the field applies. MaxLength is set
				// only on enabled TextBoxes, so combo boxes and radio buttons only have Enabled
				// changed.
				ctrl.Enabled = CommonUtil.IsEnabledMGVal(mgVal);
				if (ctrl.Enabled && (ctrl as TextBox) != null)
				{
					((TextBox)ctrl).MaxLength = maxLength;
				}
			}
			catch(Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				throw;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// Writes a setting-info value only into an enabled TextBox or CheckBox, and ignores other
		/// control types such as the combos and radio buttons. A CheckBox is checked through
		/// CommonUtil.IsTrueSIVal.
		/// </summary>
		private void SetControlPropBySIVal(Control ctrl, string siVal)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				if (ctrl.Enabled)
				{
					if ((ctrl as TextBox) != null)
					{
						TextBox txt = ctrl as TextBox;
						txt.Text = siVal;
					}
					else if ((ctrl as CheckBox) != null)
					{
						CheckBox chkBox = ctrl as CheckBox;
						chkBox.Checked = CommonUtil.IsTrueSIVal(siVal);
					}
				}
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				throw;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// Works like SetControlPropBySIVal for values taken from the entry, but interprets
		/// checkbox strings with CommonUtil.IsTrueString.
		/// </summary>
		private void SetControlPropByString(Control ctrl, string str)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				if (ctrl.Enabled)
				{
					if ((ctrl as TextBox) != null)
					{
						TextBox txt = ctrl as TextBox;
						txt.Text = str;
					}
					else if ((ctrl as CheckBox) != null)
					{
						CheckBox chkBox = ctrl as CheckBox;
						chkBox.Checked = CommonUtil.IsTrueString(str);
					}
				}
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				throw;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}
		#endregion GUI制御用関数

		#region CheckerList用関数
		/// <summary>
		/// Adds a checker only when the box is enabled, so disabled fields are never validated.
		/// </summary>
		private void AddCheckerToList(List<TextChecker> list, TextBox txt,
				int maxBytes, TextChecker.CheckType type,
				bool acceptNullOrEmpty)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				if (txt.Enabled)
				{
					list.Add(new TextChecker(txt, maxBytes, type, acceptNullOrEmpty));
				}
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				throw;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}
		/// <summary>
		/// Works the same way, with the limits taken from the machine-group format.
		/// </summary>
		private void AddCheckerToList(List<TextChecker> list, TextBox txt,
				MachineGroupFormat mgVal, bool acceptNullOrEmpty)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				if (txt.Enabled)
				{
					list.Add(new TextChecker(txt, mgVal, acceptNullOrEmpty));
				}
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				throw;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// Empty input is accepted for boxes added through this overload.
		/// </summary>
		private void AddCheckerToList(List<TextChecker> list, TextBox txt,
				MachineGroupFormat mgVal)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				AddCheckerToList(list, txt, mgVal, true);
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				throw;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// Stops at the first result that is not OK and reports that checker's control. An empty
		/// list returns OK with errCtrl left null.
		/// </summary>
		private TextChecker.Result ExecCheckAllListContained(List<TextChecker> chkrList,
				out Control errCtrl)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				errCtrl = null;
				TextChecker.Result chkRslt = TextChecker.Result.OK;

				foreach (TextChecker chkr in chkrList)
				{
					chkRslt = chkr.Check();
					if (chkRslt != TextChecker.Result.OK)
					{
						errCtrl = chkr.TargetControl;
						break;
					}
				}
				return chkRslt;
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				throw;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// NullOrEmptyError gives 3008, LengthError gives 3009 and CharTypeError gives 3010. Any
		/// other result gives 9999.
		/// </summary>
		private string GetErrorCodeFromCheckerResult(TextChecker.Result chkrRslt)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				string errCode = "9999";

				switch (chkrRslt)
				{
				case TextChecker.Result.NullOrEmptyError:
					errCode = "3008";
					break;
				case TextChecker.Result.LengthError:
					errCode = "3009";
					break;
				case TextChecker.Result.CharTypeError:
					errCode = "3010";
					break;
				default:
					errCode = "9999";
					break;
				}

				return errCode;
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				throw;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}
		#endregion CheckerList用関数

		#region CommonUtil用ラッパ関数
		/// <summary>
		/// Passes each box's Enabled state together with its text, so CommonUtil can decide field
		/// by field what to write into addr.
		/// </summary>
		private void OutputAddressCommonData(Address addr,
				TextBox txtCn, TextBox txtCnread, TextBox txtCnshort, TextBox txtAccesscode)
		{
			CommonUtil.OutputAddressCommonData(addr,
					txtCn.Enabled, txtCn.Text,
					txtCnread.Enabled, txtCnread.Text,
					txtCnshort.Enabled, txtCnshort.Text,
					txtAccesscode.Enabled, txtAccesscode.Text);
		}

		/// <summary>
		/// Returns true as soon as any of the group's address-type codes equals AccessCodeSupport,
		/// and false for an empty list.
		/// </summary>
		private bool IsEnabledAccesscodeOnAddressType(MachineGroupInfo mgInfo)
		{
			foreach (string type in mgInfo.AddressType)
			{
				if (type.Equals(MgTypeCode.AccessCodeSupport))
				{
					return true;
				}
			}
			return false;
		}
		#endregion CommonUtil用ラッパ関数

		/// <summary>
		/// Hooked to every input's change event in InitializeComponent. Before _finPageLoad is set,
		/// the changes made by Load are ignored.
		/// </summary>
		private void Value_Changed(object sender, EventArgs e)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				if (this._finPageLoad)
				{
					this._isUpdate = true;
				}
			}
			catch (Exception ex)
			{
				this.DialogResult = DialogResult.Cancel;
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				return;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		#region コード、値設定用内部クラス
		/// <summary>
		/// The values _faxEnable can take. Disabled has no case of its own and falls into Load's
		/// default branch.
		/// </summary>
		private class FaxEnableCode
		{
			public const int Disabled = 0;
			public const int G3L1 = 1;
			public const int G3L2 = 2;
			public const int G3L6 = 3;
			public const int G3L8 = 4;
			public const int G4 = 5;
		}
		/// <summary>
		/// Machine-group address-type codes. Only AccessCodeSupport is compared against here.
		/// </summary>
		private class MgTypeCode
		{
			public const string Group = "10";
			public const string Email = "30";
			public const string IFaxSimple = "40";
			public const string IFaxFull = "41";
			public const string FaxG3L1 = "50";
			public const string FaxG3L2 = "51";
			public const string FaxG3L6 = "52";
			public const string FaxG3L8 = "53";
			public const string FaxG4 = "54";
			public const string FileSMB = "80";
			public const string FileFTP = "81";
			public const string FileIPX = "82";
			public const string FileWebDAV = "83";
			public const string AddressListStandard = "90";
			public const string AddressListOneTouch = "91";
			public const string AccessCodeSupport = "92";
			public const string BoxSupport = "93";
			public const string PrintSupport = "94";
		}
		/// <summary>
		/// Start-speed codes, matching the first column of _cmbSendSpeedItems.
		/// </summary>
		private class TxStartSpeedCode
		{
			public const string Bps4800 = "4800";
			public const string Bps9600 = "9600";
			public const string Bps14400 = "14400";
			public const string Bps33600 = "33600";
		}
		/// <summary>
		/// Combo codes for the international combo. Load and OK translate them to and from
		/// ComModeFaxAddressValue.
		/// </summary>
		private class ComModeCode
		{
			public const string Domestic = "0";
			public const string International1 = "1";
			public const string International2 = "2";
			public const string International3 = "3";
		}
		/// <summary>
		/// Word forms stored in FaxAddress.Commode.
		/// </summary>
		private class ComModeFaxAddressValue
		{
			public const string Domestic = "domestic";
			public const string International1 = "international1";
			public const string International2 = "international2";
			public const string International3 = "international3";
		}
		/// <summary>
		/// Combo codes for line selection, paired one to one with LineSelectFaxAddressValue.
		/// </summary>
		private class LineSelectCode
		{
			public const string Line1 = "1";
			public const string Line2 = "2";
			public const string Line3 = "3";
			public const string Line4 = "4";
			public const string Line5 = "5";
			public const string Line6 = "6";
			public const string Line7 = "7";
			public const string Line8 = "8";
			public const string Auto = "9";
		}
		private class LineSelectFaxAddressValue
		{
			public const string Line1 = "line1";
			public const string Line2 = "line2";
			public const string Line3 = "line3";
			public const string Line4 = "line4";
			public const string Line5 = "line5";
			public const string Line6 = "line6";
			public const string Line7 = "line7";
			public const string Line8 = "line8";
			public const string Auto = "auto";
		}
		/// <summary>
		/// Send-mode combo codes. While G3G4 is selected, both ECM radios are disabled.
		/// </summary>
		private class ComProtocolCode
		{
			public const string G3= "0";
			public const string G3G4 = "1";
		}
		/// <summary>
		/// Values stored in Faxprotocol. ECM and G3 come from the radios, and G4 comes only from
		/// the send-mode combo.
		/// </summary>
		private class FaxprotocolFaxAddressValue
		{
			public const string ECM = "ecm";
			public const string G3 = "g3";
			public const string G4 = "g4";
		}
		#endregion コード、値設定用内部クラス

		#region 内部クラス
		public class CtrlFieldNameDict
		{
			private Dictionary<string, string> _dict;

			public CtrlFieldNameDict(string[,] nameTextArray)
			{
				try
				{
					DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

					_dict = new Dictionary<string, string>();
					// Column 0 of each row is a control Name and column 1 its label. A repeated
					// Name makes Dictionary.Add throw.
					int len = nameTextArray.GetLength(0);
					for (int i = 0; i < len; i++)
					{
						_dict.Add(nameTextArray[i, 0], nameTextArray[i, 1]);
					}
				}
				catch (Exception ex)
				{
					DebugLog.ExceptionWriteLog(ex, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
					Message.ShowMessageDlg("9999");
					throw;
				}
				finally
				{
					DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				}
			}

			/// <summary>
			/// Returns an empty string for a control whose Name is not in the table.
			/// </summary>
			public string GetFieldName(Control ctrl)
			{
				try
				{
					DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

					string fldName;

					if (!_dict.TryGetValue(ctrl.Name, out fldName))
					{
						fldName = "";
					}

					return fldName;
				}
				catch (Exception ex)
				{
					DebugLog.ExceptionWriteLog(ex, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
					Message.ShowMessageDlg("9999");
					throw;
				}
				finally
				{
					DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				}
			}
		}

		/// <summary>
		/// One combo entry. Code and DisplayName are the ValueMember and DisplayMember that InitCmb
		/// sets.
		/// </summary>
		private class CmbItem
		{
			private string _code;
			private string _dispName;

			public string Code
			{
				get { return _code; }
				private set { _code = value; }
			}
			public string DisplayName
			{
				get { return _dispName; }
				private set { _dispName = value; }
			}

			/// <summary>
			/// Private, so only the nested Group can create items.
			/// </summary>
			private CmbItem(string code, string dispName)
			{
				Code = code;
				DisplayName = dispName;
			}

			public class Group
			{
				/// <summary>
				/// The dictionary looks items up by code and the list keeps display order. Both
				/// hold the same instances, so IndexOf gives the position, for example "9" in the
				/// L2 group gives 2.
				/// </summary>
				private readonly Dictionary<string, CmbItem> _dict;
				private readonly List<CmbItem> _list;

				public Group(string[,] src)
				{
					_dict = new Dictionary<string, CmbItem>();
					_list = new List<CmbItem>();

					int len = src.GetLength(0);
					for (int i = 0; i < len; i++)
					{
						CmbItem item = new CmbItem(src[i, 0], src[i, 1]);
						// A duplicate code in the source array throws here.
						_dict.Add(item._code, item);
						_list.Add(item);
					}
				}

				/// <summary>
				/// Returns null when the code is not in the group.
				/// </summary>
				public CmbItem GetItem(string code)
				{
					CmbItem item;
					if (!_dict.TryGetValue(code, out item))
					{
						return null;
					}
					return item;
				}

				/// <summary>
				/// Returns -1 when the code is missing. A null code throws ArgumentNullException
				/// from TryGetValue.
				/// </summary>
				public int GetIndexInGroup(string code)
				{
					CmbItem item;
					if (_dict.TryGetValue(code, out item))
					{
						return _list.IndexOf(item);
					}
					return -1;
				}

				/// <summary>
				/// A public GetEnumerator lets the foreach in InitCmb walk the items in list order
				/// even though Group does not implement IEnumerable.
				/// </summary>
				public IEnumerator<CmbItem> GetEnumerator()
				{
					return _list.GetEnumerator();
				}
			}
		}
		#endregion 内部クラス
	}
}
