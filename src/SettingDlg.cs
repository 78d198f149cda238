/*
 * Lets the user edit the default values for new destinations and the log retention days. On load,
 * each control is filled from the SettingInfo; code-valued combo boxes get their items from the
 * (code, display name) tables, and the table is kept in the combo's Tag. On OK, CheckValues
 * validates every field, and then SettingInfo reads the values back through this dialog's
 * ISettingInfoDefaultValuesServer properties and writes them to the registry and BelnoTo.ini. The
 * properties turn the control state back into setting strings: combo selection back to a code,
 * check states to ConvertToSIVal values. Values that this dialog does not edit pass through from
 * SettingInfo unchanged.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace BelnoTo
{
	/// <summary>
	/// 標準設定ダイアログ
	/// 新規宛先の初期値(レジストリ)とログ保存日数(BelnoTo.ini)を編集する
	/// </summary>
	public partial class SettingDlg : Form, SettingInfo.ISettingInfoDefaultValuesServer
	{
		/// <summary>
		/// 設定情報クラス
		/// </summary>
		private SettingInfo _sInfo;
		/// <summary>
		/// 宛先の種類リストの各項目の種類コード(リストと同じ順)
		/// </summary>
		private List<string> _kindCodes = new List<string>();

		#region コンボボックス・リストの項目(コード, 表示名)
		/// <summary>
		/// 宛先の種類(機種グループの対象アドレスタイプのうち、初期値として選べるもの)
		/// </summary>
		private static readonly string[,] KIND_ITEMS =
		{
			{ "10", "グループ" }, { "30", "Eメール" }, { "40", "Iファクス(簡易)" }, { "41", "Iファクス(フル)" },
			{ "50", "ファクス(G3:1回線)" }, { "51", "ファクス(G3:2回線)" }, { "52", "ファクス(G3:6回線)" },
			{ "53", "ファクス(G3:8回線)" }, { "54", "ファクス(G4)" },
			{ "60", "IPファクス(1回線)" }, { "61", "IPファクス(2回線)" }, { "62", "IPファクス(6回線)" },
			{ "63", "IPファクス(8回線)" }, { "64", "IPファクス(G4)" },
			{ "80", "ファイル(Windows(SMB))" }, { "81", "ファイル(FTP)" }, { "82", "ファイル(NetWare(IPX))" },
			{ "83", "ファイル(WebDAV)" }
		};
		/// <summary>
		/// Each table below is (code, display name) rows. The row order is the display order, and
		/// GetCode maps a selected index back to the code in that row.
		/// </summary>
		private static readonly string[,] IFAXMODE_ITEMS = { { "0", "簡易" }, { "1", "フル" } };
		private static readonly string[,] SENDSPEED_ITEMS =
		{
			{ "4800", "4,800bps" }, { "9600", "9,600bps" }, { "14400", "14,400bps" }, { "33600", "33,600bps" }
		};
		private static readonly string[,] INTERNATIONAL_ITEMS =
		{
			{ "0", "国内送信" }, { "1", "国際送信(1)" }, { "2", "国際送信(2)" }, { "3", "国際送信(3)" }
		};
		private static readonly string[,] NETSEND_ITEMS =
		{
			{ "1", "回線1" }, { "2", "回線2" }, { "3", "回線3" }, { "4", "回線4" }, { "5", "回線5" },
			{ "6", "回線6" }, { "7", "回線7" }, { "8", "回線8" }, { "9", "自動選択" }
		};
		private static readonly string[,] SENDMODE_ITEMS = { { "0", "G3のみ" }, { "1", "G3・G4" } };
		private static readonly string[,] URIFLAG_ITEMS = { { "0", "ファクス番号" }, { "1", "URI" } };
		/// <summary>
		/// The display order does not follow the numeric codes. This is harmless because only the
		/// row index links the display to its code.
		/// </summary>
		private static readonly string[,] URICOMMODE_ITEMS =
		{
			{ "3", "イントラネット" }, { "2", "NGN" }, { "5", "NGNマイナンバー" }, { "4", "VoIPゲートウェイ" }
		};
		/// <summary>
		/// These codes match the file entries in KIND_ITEMS (80–83), but the list shows FTP first.
		/// </summary>
		private static readonly string[,] PROTOCOL_ITEMS =
		{
			{ "81", "FTP" }, { "80", "Windows(SMB)" }, { "82", "NetWare(IPX)" }, { "83", "WebDAV" }
		};
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="sInfo">設定情報</param>
		public SettingDlg(SettingInfo sInfo)
		{
			// This is the shared settings object. Load reads the current values from it, and OK
			// writes the edited values back into it and saves them.
			_sInfo = sInfo;
			InitializeComponent();
		}

		#region イベントメソッド
		/// <summary>
		/// ダイアログロード時の処理(設定情報の現在値を表示)
		/// </summary>
		private void SettingDlg_Load(object sender, EventArgs e)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

				// 全般(機種グループの選択時に宛先の種類リストを作成)
				List<MachineGroupInfo> groupList = _sInfo.GetMachineGroupList();
				// Converts the machine group list into the same (code, display name) shape as the
				// static tables so that InitCmb and GetCode can handle it too.
				string[,] modelItems = new string[groupList.Count, 2];
				for (int i = 0; i < groupList.Count; i++)
				{
					modelItems[i, 0] = groupList[i].MachineGroupId;
					modelItems[i, 1] = groupList[i].MachineGroupName;
				}
				// The kind list is not built here. It is rebuilt by cmbModel_SelectedIndexChanged
				// when the model selection changes, which can happen when InitCmb sets
				// SelectedIndex.
				InitCmb(cmbModel, modelItems, _sInfo.ModelId);
				txtAccessNo.Text = _sInfo.AccessCode;
				// Maximum must be set before Value. A NumericUpDown throws if Value is above
				// Maximum, and that would end this load in the catch below with the later fields
				// left empty.
				nudLogTime.Maximum = CommonUtil.LOGTIME_MAX;
				// If LogTime is not a decimal number, Parse throws. Control then goes to the
				// generic 9999 handler, and the fields after this one are not filled.
				nudLogTime.Value = decimal.Parse(_sInfo.LogTime);

				// Eメール・Iファクス(ダイレクト送信は設定値 "0"、IFaxDlg と同じ)
				txtMailAddress.Text = _sInfo.MailAddress;
				chbDevideEMail.Checked = CommonUtil.IsTrueSIVal(_sInfo.EMailPartial);
				txtIFaxAddress.Text = _sInfo.IFaxAddress;
				txtTransStr1.Text = _sInfo.TransSvcStr1;
				txtTransStr2.Text = _sInfo.TransSvcStr2;
				InitCmb(cmbMode, IFAXMODE_ITEMS, _sInfo.IFaxMode);
				// The check state is inverted: the box is checked when IFaxDirectMode is not a
				// true value. The IFaxDirectMode property inverts it again, so an unchanged box
				// saves the same value.
				chbDirect.Checked = !CommonUtil.IsTrueSIVal(_sInfo.IFaxDirectMode);
				chbColor.Checked = CommonUtil.IsTrueSIVal(_sInfo.IFaxClReception);
				chbDevideIFax.Checked = CommonUtil.IsTrueSIVal(_sInfo.IFaxPartial);

				// ファクス(ECM送信は設定値 "0"、FaxDlg と同じ)
				txtFaxNo.Text = _sInfo.DialData;
				txtFCode.Text = _sInfo.FaxSub;
				txtPassword.Text = _sInfo.FaxPwd;
				InitCmb(cmbSendSpeed, SENDSPEED_ITEMS, _sInfo.TxStartSpeed);
				InitCmb(cmbInternational, INTERNATIONAL_ITEMS, _sInfo.ComMode);
				// ECM is shown as on when FaxProtocol is not true. The FaxProtocol property saves
				// rdbEcmFalse.Checked, so choosing ECM on saves the false value again.
				rdbEcmTrue.Checked = !CommonUtil.IsTrueSIVal(_sInfo.FaxProtocol);
				// The pair is always set as opposites, so exactly one of the two radio buttons is
				// checked.
				rdbEcmFalse.Checked = !rdbEcmTrue.Checked;
				InitCmb(cmbNetSend, NETSEND_ITEMS, _sInfo.LineSelect);
				InitCmb(cmbSendMode, SENDMODE_ITEMS, _sInfo.ComProtocol);

				// IPファクス
				InitCmb(cmbUriFlag, URIFLAG_ITEMS, _sInfo.UriFlag_ip);
				txtUri.Text = _sInfo.Uri_ip;
				InitCmb(cmbUriComMode, URICOMMODE_ITEMS, _sInfo.UriComMode_ip);
				txtIpFaxNo.Text = _sInfo.DialData_ip;
				txtIpFCode.Text = _sInfo.FaxSub_ip;
				txtIpPassword.Text = _sInfo.FaxPwd_ip;
				InitCmb(cmbIpSendSpeed, SENDSPEED_ITEMS, _sInfo.TxStartSpeed_ip);
				InitCmb(cmbIpInternational, INTERNATIONAL_ITEMS, _sInfo.ComMode_ip);
				// Same inverted mapping as the line-fax ECM buttons, using the _ip values.
				rdbIpEcmTrue.Checked = !CommonUtil.IsTrueSIVal(_sInfo.FaxProtocol_ip);
				rdbIpEcmFalse.Checked = !rdbIpEcmTrue.Checked;
				InitCmb(cmbIpNetSend, NETSEND_ITEMS, _sInfo.LineSelect_ip);
				InitCmb(cmbIpSendMode, SENDMODE_ITEMS, _sInfo.ComProtocol_ip);

				// ファイル
				InitCmb(cmbProtocol, PROTOCOL_ITEMS, _sInfo.FileProtocol);
				txtHostName.Text = _sInfo.FileHost;
				txtFilePath.Text = _sInfo.FilePath;
				txtUserName.Text = _sInfo.FileUser;
				txtFilePassword.Text = _sInfo.FilePwd;
				chbEachInputSwitch.Checked = CommonUtil.IsTrueSIVal(_sInfo.PwdInputFlag);
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
				// Any load failure is logged and shows the generic error. The dialog stays open
				// with whatever fields were filled before the failure.
				Message.ShowMessageDlg("9999");
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// 機種グループの選択が変更された時の処理(宛先の種類リストを作成し直す)
		/// </summary>
		private void cmbModel_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

				// Uses the combo's current code through the ModelId property. If nothing is
				// selected, this is the stored model ID.
				SetDefaultTypeList(ModelId);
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
		/// OKボタンクリック時の処理
		/// 入力チェックの後、設定情報に格納してレジストリ(HKCU)と BelnoTo.ini に保存する
		/// チェックNG・保存失敗時はメッセージを表示して画面を閉じない
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

				// Validation runs before anything is stored. On failure, CheckValue has already
				// shown the message and focused the field, and setting None keeps the dialog open.
				if (!CheckValues())
				{
					this.DialogResult = DialogResult.None;
					return;
				}
				// BelnoTo.ini に書き込めない場合は、レジストリも更新しない
				if (!CommonUtil.WriteFileCheck(_sInfo.GetIniFilePath()))
				{
					throw new AddressEditorException(3022);
				}
				// Passes this dialog as the value source. SettingInfo then reads the properties at
				// the end of this class, which must already hold values that passed CheckValues.
				_sInfo.SetDefaultValuesWithoutValidation(this);
				_sInfo.UpdateReg();
				_sInfo.UpdateFile();
				// DialogResult is set to OK only after both stores have been written.
				this.DialogResult = DialogResult.OK;
			}
			catch (AddressEditorException ex)
			{
				// 9011:レジストリ保存失敗、3022:BelnoTo.ini 書き込み失敗
				this.DialogResult = DialogResult.None;
				DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg(ex.GetErrorCode());
			}
			catch (Exception ex)
			{
				// Any other failure closes the dialog with Cancel after showing the generic error.
				this.DialogResult = DialogResult.Cancel;
				DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
			}
		}
		#endregion

		#region メンバ関数
		/// <summary>
		/// 宛先の種類リストを設定
		/// 設定中の機種グループは設定値の種類を、それ以外は機種グループの初期表示タイプをチェックする
		/// </summary>
		/// <param name="modelId">機種グループID</param>
		private void SetDefaultTypeList(string modelId)
		{
			MachineGroupInfo mgInfo = _sInfo.GetMachineGroup(modelId);
			// For the model already saved in the settings, the saved default kinds are checked.
			// For any other model, the group's own defaults are checked. So switching models and
			// back restores the saved choices.
			string[] checkedCodes = modelId.Equals(_sInfo.ModelId) ? _sInfo.ModelDefaultType : mgInfo.DefaultAddressType;

			clbDefaultType.Items.Clear();
			// _kindCodes must stay parallel to the CheckedListBox items. ModelDefaultType maps
			// checked indices through it, so both lists are cleared and filled together.
			_kindCodes.Clear();
			for (int i = 0; i < KIND_ITEMS.GetLength(0); i++)
			{
				// Only kinds in the group's AddressType are listed, in KIND_ITEMS order. Example:
				// AddressType {"50","30"} with checked {"50"} lists Eメール unchecked and
				// ファクス(G3:1回線) checked, with _kindCodes = ["30","50"].
				if (Array.IndexOf(mgInfo.AddressType, KIND_ITEMS[i, 0]) >= 0)
				{
					_kindCodes.Add(KIND_ITEMS[i, 0]);
					clbDefaultType.Items.Add(KIND_ITEMS[i, 1], Array.IndexOf(checkedCodes, KIND_ITEMS[i, 0]) >= 0);
				}
			}
		}

		/// <summary>
		/// コンボボックスに項目を設定し、コードが一致する項目を選択(一致しない場合は未選択)
		/// </summary>
		/// <param name="cmb">コンボボックス</param>
		/// <param name="items">項目(コード, 表示名)</param>
		/// <param name="code">選択するコード</param>
		private void InitCmb(ComboBox cmb, string[,] items, string code)
		{
			// The table is stored in Tag so that GetCode can later turn the selected index back
			// into its code.
			cmb.Tag = items;
			// Clearing the items also clears any previous selection, so a code with no match
			// leaves the combo unselected (index -1).
			cmb.Items.Clear();
			for (int i = 0; i < items.GetLength(0); i++)
			{
				cmb.Items.Add(items[i, 1]);
				// The comparison is an exact, case-sensitive string match. If codes repeated, the
				// last matching row would be selected.
				if (items[i, 0].Equals(code))
				{
					cmb.SelectedIndex = i;
				}
			}
		}

		/// <summary>
		/// コンボボックスで選択された項目のコードを取得
		/// </summary>
		/// <param name="cmb">コンボボックス</param>
		/// <param name="siVal">未選択時の値(設定情報の値)</param>
		/// <returns>コード</returns>
		private static string GetCode(ComboBox cmb, string siVal)
		{
			// When nothing is selected, the stored settings value is returned unchanged. Example:
			// a stored TxStartSpeed of "7200" matches no row, so it comes back as "7200" and is
			// then judged by the candidate check in CheckValues.
			return (cmb.SelectedIndex < 0) ? siVal : ((string[,])cmb.Tag)[cmb.SelectedIndex, 0];
		}

		/// <summary>
		/// 全項目の入力チェック(画面の順、最初のエラーで終了)
		/// 規則はレジストリからの読込時(SettingInfo.GetDefaultRegValue)と同じ
		/// チェックボックス・ラジオボタンの値(ConvertToSIVal による "0"/"1")と宛先の種類(空も可)は規則を外れないため対象外
		/// </summary>
		/// <returns>正常:true 異常:false</returns>
		private bool CheckValues()
		{
			// int.MaxValue effectively removes the byte limit for fields whose only rule is the
			// code check.
			int anyBytes = int.MaxValue;
			// The fax number limit is the fax-number byte limit plus the F-code byte limit plus
			// one.
			int dialBytes = CommonUtil.REG_DEFAULT_FAXNO_BYTES + 1 + CommonUtil.REG_DEFAULT_FCODE_BYTES;

			// The chained && stops at the first failing field, so only one message is shown and
			// focus goes to that field. Each rule result is still computed before its CheckValue
			// call.
			return CheckValue(cmbModel, "[機種グループ]", ModelId, anyBytes, CommonUtil.ChkString(ModelId, false, false))
				&& CheckValue(txtAccessNo, "[アクセス番号]", AccessCode, CommonUtil.REG_DEFAULT_ACCESSCODE_MAXBYTES, CommonUtil.ChkNumeric(AccessCode))
				&& CheckValue(nudLogTime, "[ログ保存日数]", LogTime, anyBytes,
						CommonUtil.ChkNumericValue(LogTime, (byte)CommonUtil.EmptyType.EmptyNo, 0, CommonUtil.LOGTIME_MAX))
				&& CheckValue(txtMailAddress, "[Eメールアドレス]", MailAddress, CommonUtil.REG_DEFAULT_MAILADDRESS_MAXBYTES, CommonUtil.ChkString(MailAddress, true, true))
				&& CheckValue(txtIFaxAddress, "[Iファクスアドレス]", IFaxAddress, CommonUtil.REG_DEFAULT_IFAXADDRESS_MAXBYTES, CommonUtil.ChkString(IFaxAddress, true, true))
				&& CheckValue(txtTransStr1, "[定型文1]", TransSvcStr1, CommonUtil.REG_DEFAULT_TRANSSVCSTR1_MAXBYTES, CommonUtil.ChkString(TransSvcStr1, true, true))
				&& CheckValue(txtTransStr2, "[定型文2]", TransSvcStr2, CommonUtil.REG_DEFAULT_TRANSSVCSTR2_MAXBYTES, CommonUtil.ChkString(TransSvcStr2, true, true))
				&& CheckValue(cmbMode, "[モード]", IFaxMode, anyBytes, CommonUtil.ChkCandidateEnumRegDw(IFaxMode, typeof(CommonUtil.RegDwIFaxMode)))
				&& CheckValue(txtFaxNo, "[ファクス番号]", DialData, dialBytes, CommonUtil.ValidateRegSzDialdata(DialData))
				&& CheckValue(txtFCode, "[Fコード]", FaxSub, CommonUtil.REG_DEFAULT_FAXSUB_MAXBYTES, CommonUtil.ChkPass(FaxSub))
				&& CheckValue(txtPassword, "[パスワード]", FaxPwd, CommonUtil.REG_DEFAULT_FAXPWD_MAXBYTES, CommonUtil.ChkPass(FaxPwd))
				&& CheckValue(cmbSendSpeed, "[送信スタートスピード]", TxStartSpeed, anyBytes, CommonUtil.ChkCandidateString(TxStartSpeed, CommonUtil.RegSzTxStartSpeed))
				&& CheckValue(cmbInternational, "[国際送信]", ComMode, anyBytes, CommonUtil.ChkCandidateEnumRegDw(ComMode, typeof(CommonUtil.RegDwComMode)))
				&& CheckValue(cmbNetSend, "[回線選択]", LineSelect, anyBytes, CommonUtil.ChkCandidateEnumRegDw(LineSelect, typeof(CommonUtil.RegDwLineSelect)))
				&& CheckValue(cmbSendMode, "[通信モード]", ComProtocol, anyBytes, CommonUtil.ChkCandidateEnumRegDw(ComProtocol, typeof(CommonUtil.RegDwComProtocol)))
				&& CheckValue(cmbUriFlag, "[ファクス番号/URI]", UriFlag_ip, anyBytes, CommonUtil.ChkCandidateEnumRegDw(UriFlag_ip, typeof(CommonUtil.RegDwUriFlag)))
				&& CheckValue(txtUri, "[URI]", Uri_ip, CommonUtil.REG_DEFAULT_URI_MAXBYTES, CommonUtil.ChkString(Uri_ip, true, true))
				&& CheckValue(cmbUriComMode, "[URI通信モード]", UriComMode_ip, anyBytes, CommonUtil.ChkCandidateEnumRegDw(UriComMode_ip, typeof(CommonUtil.RegDwUriComMode)))
				&& CheckValue(txtIpFaxNo, "[ファクス番号]", DialData_ip, dialBytes, CommonUtil.ValidateRegSzDialdata(DialData_ip))
				&& CheckValue(txtIpFCode, "[Fコード]", FaxSub_ip, CommonUtil.REG_DEFAULT_FAXSUB_MAXBYTES, CommonUtil.ChkPass(FaxSub_ip))
				&& CheckValue(txtIpPassword, "[パスワード]", FaxPwd_ip, CommonUtil.REG_DEFAULT_FAXPWD_MAXBYTES, CommonUtil.ChkPass(FaxPwd_ip))
				&& CheckValue(cmbIpSendSpeed, "[送信スタートスピード]", TxStartSpeed_ip, anyBytes, CommonUtil.ChkCandidateString(TxStartSpeed_ip, CommonUtil.RegSzTxStartSpeed))
				&& CheckValue(cmbIpInternational, "[国際送信]", ComMode_ip, anyBytes, CommonUtil.ChkCandidateEnumRegDw(ComMode_ip, typeof(CommonUtil.RegDwComMode)))
				&& CheckValue(cmbIpNetSend, "[回線選択]", LineSelect_ip, anyBytes, CommonUtil.ChkCandidateEnumRegDw(LineSelect_ip, typeof(CommonUtil.RegDwLineSelect)))
				&& CheckValue(cmbIpSendMode, "[通信モード]", ComProtocol_ip, anyBytes, CommonUtil.ChkCandidateEnumRegDw(ComProtocol_ip, typeof(CommonUtil.RegDwComProtocol)))
				&& CheckValue(cmbProtocol, "[プロトコル]", FileProtocol, anyBytes, CommonUtil.ChkCandidateEnumRegDw(FileProtocol, typeof(CommonUtil.RegDwFileProtocol)))
				&& CheckValue(txtHostName, "[ホスト名]", FileHost, CommonUtil.REG_DEFAULT_FILEHOST_MAXBYTES, true)
				&& CheckValue(txtFilePath, "[パス]", FilePath, CommonUtil.REG_DEFAULT_FILEPATH_MAXBYTES, true)
				&& CheckValue(txtUserName, "[ユーザ名]", FileUser, CommonUtil.REG_DEFAULT_FILEUSER_MAXBYTES, true)
				&& CheckValue(txtFilePassword, "[パスワード]", FilePwd, CommonUtil.REG_DEFAULT_FILEPWD_MAXBYTES, CommonUtil.ChkString(FilePwd, true, true));
		}

		/// <summary>
		/// 入力値チェック(空文字・バイト数・規則の順、TextChecker と同じエラーコード)
		/// エラー時はメッセージを表示し、コントロールのあるタブを選択してフォーカスを移動する
		/// </summary>
		/// <param name="ctrl">チェック対象のコントロール(タブページ直下)</param>
		/// <param name="fldName">項目名</param>
		/// <param name="value">値</param>
		/// <param name="maxBytes">バイト数上限値</param>
		/// <param name="valid">規則のチェック結果</param>
		/// <returns>正常:true 異常:false</returns>
		private bool CheckValue(Control ctrl, string fldName, string value, int maxBytes, bool valid)
		{
			// The order of the checks decides the error code. An empty value is reported only when
			// its rule also fails. An over-long value gives 3009 even if its rule also fails. Only
			// a value within the limit that breaks its rule gives 3010.
			string errCode;
			// Fields whose rule accepts empty (valid true) skip this branch and go on to the byte
			// check, which has a minimum of 0.
			if (string.IsNullOrEmpty(value) && !valid)
			{
				errCode = "3008";
			}
			else if (!CommonUtil.ChkStringBytes(value, 0, maxBytes))
			{
				errCode = "3009";
			}
			else if (!valid)
			{
				errCode = "3010";
			}
			else
			{
				return true;
			}
			Message.ShowMessageDlg(errCode, fldName);
			// Precondition: the control's direct parent must be a TabPage. Any other parent makes
			// this cast throw, and the exception reaches the caller's generic handler.
			tabSetting.SelectedTab = (TabPage)ctrl.Parent;
			ctrl.Focus();
			return false;
		}
		#endregion

		#region ISettingInfoDefaultValuesServer(画面の値、画面で編集しない値は設定情報の値のまま)
		// その他値
		public string ModelId { get { return GetCode(cmbModel, _sInfo.ModelId); } }
		/// <summary>
		/// Builds the saved default kinds by mapping each checked index through _kindCodes. With
		/// nothing checked, this is an empty array, which CheckValues allows.
		/// </summary>
		public string[] ModelDefaultType
		{
			get
			{
				List<string> codes = new List<string>();
				foreach (int idx in clbDefaultType.CheckedIndices)
				{
					codes.Add(_kindCodes[idx]);
				}
				return codes.ToArray();
			}
		}
		/// <summary>
		/// Text fields return the raw control text, which CheckValues checks for bytes and rules
		/// before saving.
		/// </summary>
		public string MailAddress { get { return txtMailAddress.Text; } }
		public string IFaxAddress { get { return txtIFaxAddress.Text; } }
		public string TransSvcStr1 { get { return txtTransStr1.Text; } }
		public string TransSvcStr2 { get { return txtTransStr2.Text; } }
		public string IFaxMode { get { return GetCode(cmbMode, _sInfo.IFaxMode); } }
		/// <summary>
		/// Inverted so that the checked box saves the value Load treats as direct mode.
		/// </summary>
		public string IFaxDirectMode { get { return CommonUtil.ConvertToSIVal(!chbDirect.Checked); } }
		/// <summary>
		/// The black-and-white and color image lists are not edited in this dialog, so the stored
		/// values pass through unchanged.
		/// </summary>
		public string[] BwPaperSize { get { return _sInfo.BwPaperSize; } }
		public string[] BwCompressionType { get { return _sInfo.BwCompressionType; } }
		public string[] BwResolution { get { return _sInfo.BwResolution; } }

		// FAX値
		public string DialData { get { return txtFaxNo.Text; } }
		public string FaxSub { get { return txtFCode.Text; } }
		public string FaxPwd { get { return txtPassword.Text; } }
		public string TxStartSpeed { get { return GetCode(cmbSendSpeed, _sInfo.TxStartSpeed); } }
		public string ComMode { get { return GetCode(cmbInternational, _sInfo.ComMode); } }
		/// <summary>
		/// Saves rdbEcmFalse.Checked, so selecting ECM on stores the false value, matching the
		/// inverted read in Load.
		/// </summary>
		public string FaxProtocol { get { return CommonUtil.ConvertToSIVal(rdbEcmFalse.Checked); } }
		public string LineSelect { get { return GetCode(cmbNetSend, _sInfo.LineSelect); } }
		public string ComProtocol { get { return GetCode(cmbSendMode, _sInfo.ComProtocol); } }

		// ファイル送信値
		public string FileHost { get { return txtHostName.Text; } }
		public string FilePath { get { return txtFilePath.Text; } }
		/// <summary>
		/// The protocol combo maps the selection to a code through PROTOCOL_ITEMS, so the FTP row
		/// saves "81" even though it is listed first.
		/// </summary>
		public string FileProtocol { get { return GetCode(cmbProtocol, _sInfo.FileProtocol); } }
		public string FileUser { get { return txtUserName.Text; } }
		public string FilePwd { get { return txtFilePassword.Text; } }
		/// <summary>
		/// Check boxes return ConvertToSIVal of their state, whose values CheckValues treats as
		/// always valid.
		/// </summary>
		public string PwdInputFlag { get { return CommonUtil.ConvertToSIVal(chbEachInputSwitch.Checked); } }

		// 部分操作制限値
		public string EMailPartial { get { return CommonUtil.ConvertToSIVal(chbDevideEMail.Checked); } }
		public string IFaxPartial { get { return CommonUtil.ConvertToSIVal(chbDevideIFax.Checked); } }
		public string IFaxClReception { get { return CommonUtil.ConvertToSIVal(chbColor.Checked); } }
		public string[] ClPaperSize { get { return _sInfo.ClPaperSize; } }
		public string[] ClResolution { get { return _sInfo.ClResolution; } }

		// アクセスコード
		public string AccessCode { get { return txtAccessNo.Text; } }

		// ログ保持日数
		public string LogTime { get { return nudLogTime.Value.ToString(); } }

		// インターネットファクス時のFAX値
		public string DialData_ip { get { return txtIpFaxNo.Text; } }
		public string Uri_ip { get { return txtUri.Text; } }
		public string FaxSub_ip { get { return txtIpFCode.Text; } }
		public string FaxPwd_ip { get { return txtIpPassword.Text; } }
		public string TxStartSpeed_ip { get { return GetCode(cmbIpSendSpeed, _sInfo.TxStartSpeed_ip); } }
		public string ComMode_ip { get { return GetCode(cmbIpInternational, _sInfo.ComMode_ip); } }
		/// <summary>
		/// Same inversion as FaxProtocol, applied to the IP fax ECM buttons.
		/// </summary>
		public string FaxProtocol_ip { get { return CommonUtil.ConvertToSIVal(rdbIpEcmFalse.Checked); } }
		public string LineSelect_ip { get { return GetCode(cmbIpNetSend, _sInfo.LineSelect_ip); } }
		public string ComProtocol_ip { get { return GetCode(cmbIpSendMode, _sInfo.ComProtocol_ip); } }
		public string UriComMode_ip { get { return GetCode(cmbUriComMode, _sInfo.UriComMode_ip); } }
		/// <summary>
		/// The combo getters fall back to the stored _ip value when nothing is selected, as GetCode
		/// does for every combo.
		/// </summary>
		public string UriFlag_ip { get { return GetCode(cmbUriFlag, _sInfo.UriFlag_ip); } }
		#endregion
	}
}
