/*
 * Provides a modal WinForms dialog that edits one e-mail destination of the address book, held as
 * an EMailAddress passed in by the caller. The full constructor stores the entry, setting info,
 * add flag and address type, and looks up the machine group for the given machine id. On Load, the
 * fields are filled from SettingInfo defaults (add) or from the entry (edit), and only then
 * enabled, length-limited, shown or hidden by the machine group and the address type. OK validates
 * the enabled text boxes with a list of TextChecker objects and keeps the dialog open on the first
 * failure; otherwise it writes the values back into the same EMailAddress and closes with
 * DialogResult.OK. Value_Changed raises IsUpdate only after Load has finished, and
 * CtrlFieldNameDict turns a failing control into the field name shown in the error message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>
    /// Eメールダイアログ
    /// </summary>
    public class EMailDlg : Form
    {

        /// <summary>
        /// 設定情報クラス
        /// </summary>
        private SettingInfo _sInfo;
        /// <summary>
        /// 選択された機種名グループ情報
        /// </summary>
        private MachineGroupInfo _mgInfo;
        /// <summary>
        /// Eメールアドレス
        /// </summary>
        private EMailAddress _email;
        /// <summary>
        /// アドレスタイプ
        /// </summary>
        private CommonUtil.AddressType _AddrType;
        /// <summary>
        /// 新規追加フラグ
        /// </summary>
        private Boolean _addFlag;
        /// <summary>
        /// データ更新フラグ
        /// </summary>
        private Boolean _isUpdate;
        /// <summary>
        /// ページ初期化完了フラグ
        /// </summary>
        private Boolean _finPageLoad;
        /// <summary>
        /// コントロール-フィールド名 対応辞書
        /// </summary>
        private EMailDlg.CtrlFieldNameDict _ctrlFldDict;

        /// <summary>
        /// Container disposed in Dispose only when it is non-null.
        /// </summary>
        private IContainer components;
        private Label lblLine1;
        private TextBox txtFurigana;
        private TextBox txtName;
        private Label lblFurigana;
        private Label lblName;
        private Button bntCancel;
        private Button btnOK;
        /// <summary>
        /// Its Checked state is stored in the entry as the string "true" or "false", and Load reads
        /// it back with the same exact spelling.
        /// </summary>
        private CheckBox chbDevideEMail;
        private TextBox txtEMailAddress;
        private Label lblEMailAddress;
        /// <summary>
        /// Whether this box is Enabled after Load decides both whether OK validates it and the
        /// enabled flag passed for it to CommonUtil.OutputAddressCommonData.
        /// </summary>
        private TextBox txtAccessNo;
        private Label lblAccessNo;
        private TextBox txtOneTouch;
        private Label lblOneTouch;

        #region 機種名グループ：機能グループタイプコード定義クラス
        /// <summary>
        /// MgTypeCode
        /// 
        /// 機種名グループ情報の機能グループタイプコード定数を定義したクラス
        /// </summary>
        private class MgTypeCode
        {
            /// <summary>機能グループ</summary>
            public const String Group = "10";
            /// <summary>Eメール</summary>
            public const String Email = "30";
            /// <summary>簡易直接I-ファクス</summary>
            public const String IFaxSimple = "40";
            /// <summary>完全直接I-ファクス</summary>
            public const String IFaxFull = "41";
            /// <summary>G3回線1対応</summary>
            public const String FaxG3L1 = "50";
            /// <summary>G3回線2対応</summary>
            public const String FaxG3L2 = "51";
            /// <summary>G3回線6対応</summary>
            public const String FaxG3L6 = "52";
            /// <summary>G3回線8対応</summary>
            public const String FaxG3L8 = "53";
            /// <summary>G4回線対応</summary>
            public const String FaxG4 = "54";
            /// <summary>ファイル宛先(SMB)</summary>
            public const String FileSMB = "80";
            /// <summary>ファイル宛先(FTP)</summary>
            public const String FileFTP = "81";
            /// <summary>ファイル宛先(NetWare)</summary>
            public const String FileIPX = "82";
            /// <summary>ファイル宛先(WebDAV)</summary>
            public const String FileWebDAV = "83";
            /// <summary>アドレス帳/標準</summary>
            public const String AddressListStandard = "90";
            /// <summary>アドレス帳/ワンタッチ</summary>
            public const String AddressListOneTouch = "91";
            /// <summary>アドレス帳/アクセス権コードに対応</summary>
            public const String AccessCodeSupport = "92";
            /// <summary>アドレス帳/BOXに対応</summary>
            public const String BoxSupport = "93";
            /// <summary>アドレス帳/プリント対応</summary>
            public const String PrintSupport = "94";
        };
        #endregion
        #region コントロール-フィールド名 対応辞書クラス
        /// <summary>
        /// CtrlFieldNameDict
        /// 
        /// コントロール名(Form上に表示される項目の名称)とフィールド名（エラー表示する項目の名称）を
        /// 対応づける辞書クラス
        /// </summary>
        public class CtrlFieldNameDict
        {
            #region メンバ変数
            /// <summary>
            /// コントロール-フィールド名 保持辞書
            /// </summary>
            private Dictionary<String, String> _dict;
            #endregion

            #region メンバ関数
            #region 公開
            /// <summary>
            /// 
            /// コンストラクタ
            /// 
            /// </summary>
            /// <param name="nameTextArray">
            /// コントロール-フィールド名 対応二次元文字列配列
            ///  0列=VisualStudio Designer上のコントロール名
            ///  1列=DBフィールド名(Form上に表示されている正式名を入れてください）
            /// </param>
            public CtrlFieldNameDict(String[,] nameTextArray)
            {
                // Like the other logged methods here, the body is wrapped so that an exception is
                // logged, reported with message code 9999 and rethrown, with an In/Out trace pair
                // around it.
                try
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                    this._dict = new Dictionary<String, String>();
                    // GetLength(0) is the row count, so the 5x2 table in the dialog constructors
                    // yields five entries.
                    Int32 rowSize = nameTextArray.GetLength(0);
                    for (Int32 row = 0; row < rowSize; row++)
                    {
                        // Column 0 (control name) is the key and column 1 (display field name) the
                        // value; a duplicate control name makes Dictionary.Add throw, which the
                        // catch logs, reports and rethrows.
                        this._dict.Add(nameTextArray[row, 0], nameTextArray[row, 1]);
                    }
                }
                catch (System.Exception ex)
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
            /// 
            /// フィールド名取得関数
            /// 
            /// </summary>
            /// <param name="ctrl">コントロール</param>
            /// <returns>フィールド名</returns>
            /// <exception cref="System.Exception">予期せぬ例外</exception>
            public String GetFieldName(Control ctrl)
            {
                try
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                    String fieldName;
                    // Lookup is by the control's Name property, so the keys must match the Name
                    // values assigned in InitializeComponent; an unmapped control gives an empty
                    // field name rather than an error.
                    if (!(this._dict.TryGetValue(ctrl.Name, out fieldName)))
                    {
                        fieldName = ""; // 一致するものがなかったら空文字列を返却
                    }
                    return fieldName;
                }
                catch (System.Exception ex)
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
            #endregion
            #endregion
        };
        #endregion

        /// <summary>
        /// Eメール画面デフォルトコンストラクタ
        /// </summary>
        public EMailDlg()
        {
            // VisualStudio Designer上のコントロール名とDBフィールド名の対応定義（Form毎に異なるのはここだけ）
            String[,] nameTextArray =       { 
                                                {"txtName", "[宛先名]"}, 
                                                {"txtFurigana", "[フリガナ]"},
                                                {"txtOneTouch", "[ワンタッチ名称]" },
                                                {"txtEMailAddress", "[Eメールアドレス]"},
                                                {"txtAccessNo", "[アクセス番号]"}
                                            };
            // The keys here, such as "txtName", must equal the Name strings set by
            // InitializeComponent, or GetFieldName returns an empty name for that control in error
            // messages.
            this._ctrlFldDict = new CtrlFieldNameDict(nameTextArray);
            InitializeComponent();
        }

        /// <summary>
        /// Eメールダイアログ
        /// </summary>
        /// <param name="email">Eメールアドレス</param>
        /// <param name="sInfo">設定情報</param>
        /// <param name="machineId">機種ID</param>
        /// <param name="addressType">アドレスタイプ</param>
        /// <param name="addFlag">新規追加フラグ</param>
        public EMailDlg(EMailAddress email, SettingInfo sInfo, String machineId, CommonUtil.AddressType addressType, Boolean addFlag)
        {
            // VisualStudio Designer上のコントロール名とDBフィールド名の対応定義（Form毎に異なるのはここだけ）
            String[,] nameTextArray = {
                                                {"txtName", "[宛先名]"}, 
                                                {"txtFurigana", "[フリガナ]"},
                                                {"txtOneTouch", "[ワンタッチ名称]" },
                                                {"txtEMailAddress", "[Eメールアドレス]"},
                                                {"txtAccessNo", "[アクセス番号]"}
                                            };
            // Same mapping as the default constructor; on a validation error, txtName, for
            // example, is reported as "[宛先名]".
            this._ctrlFldDict = new CtrlFieldNameDict(nameTextArray);

            this._sInfo = sInfo;
            // The machine group found here supplies the enable state and maximum length of each
            // field on Load, and the checker rules on OK.
            this._mgInfo = _sInfo.GetMachineGroup(machineId);
            this._email = email;
            this._addFlag = addFlag;
            this._AddrType = addressType;
            // InitializeComponent attaches Load, OK and the change handlers, so the fields above
            // are already set when any of them can run.
            InitializeComponent();
        }

        /// <summary>
        /// ダイアログロード時の処理
        /// </summary>
        private void EMailDlg_Load(object sender, EventArgs e)
        {
            try
            {
                // Setting Text and Checked below raises TextChanged and CheckedChanged;
                // Value_Changed ignores those because _finPageLoad is still false until the end of
                // this method.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                #region 設定情報、機種名グループ情報の値により、テキストボックスの初期値を設定
                // Values are filled before any control is disabled, so in the add case
                // SetControlPropBySIVal still sees the controls as enabled and writes every
                // default.
                if (this._addFlag)
                {
                    // 追加時は、空文字初期化の後、設定情報、機種名グループ情報の値から初期値を取得して設定
                    txtName.Text = "";
                    txtFurigana.Text = "";
                    txtOneTouch.Text = "";
                    SetControlPropBySIVal(txtEMailAddress, this._sInfo.MailAddress);
                    SetControlPropBySIVal(chbDevideEMail, this._sInfo.EMailPartial);
                    SetControlPropBySIVal(txtAccessNo, this._sInfo.AccessCode);
                }
                else
                {
                    // 編集時は、データから設定
                    txtName.Text = this._email.Cn;
                    txtFurigana.Text = this._email.Cnread;
                    txtOneTouch.Text = this._email.Cnshort;
                    txtEMailAddress.Text = this._email.MailAddress;
                    // Only the exact string "true" checks the box; any other value, including a
                    // different letter case, leaves it unchecked.
                    if (this._email.Enablepartial.Equals("true"))
                    {
                        chbDevideEMail.Checked = true;
                    }
                    else
                    {
                        chbDevideEMail.Checked = false;
                    }
                    txtAccessNo.Text = this._email.Accesscode;
                }
                #endregion

                // 権限を設置（機種名グループ情報に依存）
                SetControlPropByMGVal(txtName, this._mgInfo.Cn);
                // These calls run after the values are filled: a field the machine group does not
                // support is disabled but keeps its text, and an enabled text box gets the group's
                // maximum length.
                SetControlPropByMGVal(txtFurigana, this._mgInfo.Cnread);
                SetControlPropByMGVal(txtEMailAddress, this._mgInfo.Mailaddress);
                SetControlPropByMGVal(chbDevideEMail, this._mgInfo.Enablepartial);
                // A one-touch entry shows the one-touch name and hides the separator line and the
                // access number; an address-book entry does the reverse for the one-touch field.
                if (this._AddrType == CommonUtil.AddressType.OneTouch)
                {
                    // ワンタッチダイアログを表示しているとき
                    this.lblLine1.Visible = false;
                    this.lblOneTouch.Visible = true;
                    this.txtOneTouch.Visible = true;
                    this.lblAccessNo.Visible = false;
                    this.txtAccessNo.Visible = false;
                    // Only in this branch can the one-touch name box be enabled, which is what
                    // later lets OK validate it and pass it on as enabled.
                    SetControlPropByMGVal(txtOneTouch, this._mgInfo.Cnshort);
                    // アクセス権はOneTouch画面では利用しない為、無効化
                    txtAccessNo.Enabled = false;
                }
                else
                {
                    // アドレス帳画面を表示しているとき
                    this.lblLine1.Visible = true;
                    this.lblOneTouch.Visible = false;
                    this.txtOneTouch.Visible = false;
                    // Disabled as well as hidden, so AddCheckerToList skips it on OK and it is
                    // passed as disabled when the entry is written.
                    txtOneTouch.Enabled = false;

                    // ユーザ固有(Personal UG)の場合はアクセス番号非表示、　Template/public/groupの場合は表示
                    if ((this._AddrType == CommonUtil.AddressType.Personal)||(this._AddrType == CommonUtil.AddressType.UserGroup))
                    {
                        // For Personal and UserGroup address types the access number is hidden and
                        // disabled; every other non-one-touch type shows it.
                        this.lblAccessNo.Visible = false;
                        this.txtAccessNo.Visible = false;
                        txtAccessNo.Enabled = false;
                    }
                    else
                    {
                        // アクセス権を使えないマシンでは、表示はすれど、アクセス権番号を編集させない
                        if (IsEnabledAccesscodeOnAddressType(this._mgInfo))
                        {
                            // The field is editable only if the machine group lists the
                            // access-code support type code; even then the group's own entry for
                            // it can still disable it.
                            SetControlPropByMGVal(txtAccessNo, this._mgInfo.Accesscode);
                        }
                        else
                        {
                            // The box stays visible but read-only, so its current text is shown
                            // and OK does not validate it.
                            txtAccessNo.Enabled = false;
                        }
                        this.txtAccessNo.Visible = true;
                        // The label follows the text box, so both are always shown together in
                        // this branch.
                        this.lblAccessNo.Visible = this.txtAccessNo.Visible;
                    }
                }

                // ページ初期化完了を通知！
                this._finPageLoad = true;
            }
            catch (System.Exception ex)
            {
                // The exception is not rethrown, so the dialog still opens; _finPageLoad then
                // stays false and later edits never set IsUpdate.
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// OKボタンクリック時の処理
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 文字列チェッカーを作成、各制御 に入力値に対するチェッカーを追加
                List<TextChecker> checkList = new List<TextChecker>();
                // Name and e-mail address use acceptNullOrEmpty false, so an empty value fails;
                // furigana and one-touch name go through the overload that allows empty input.
                AddCheckerToList(checkList, this.txtName, this._mgInfo.Cn, false);
                AddCheckerToList(checkList, this.txtFurigana, this._mgInfo.Cnread);
                AddCheckerToList(checkList, this.txtOneTouch, this._mgInfo.Cnshort);
                AddCheckerToList(checkList, this.txtEMailAddress, this._mgInfo.Mailaddress, false);
                // The access number is checked as numeric text up to
                // CommonUtil.REG_DEFAULT_ACCESSCODE_MAXBYTES bytes, with empty allowed, and only
                // when Load left it enabled.
                if (this.txtAccessNo.Enabled)
                {
                    AddCheckerToList(checkList, this.txtAccessNo, CommonUtil.REG_DEFAULT_ACCESSCODE_MAXBYTES, TextChecker.CheckType.Numeric, true);
                }

                // 文字列チェッカーのリストを使ってチェック　結果がNGならエラー内容表示とフォーカス移動
                Control errCtrl;
                // Checkers run in the order added (name, furigana, one-touch, e-mail, access
                // number), and only the first failure is reported.
                TextChecker.Result checkResult = ExecCheckAllListContained(checkList, out errCtrl);
                if (checkResult != TextChecker.Result.OK)
                {
                    // チェック結果に対応するエラーコードでメッセージを表示
                    String errCode = GetErrorCodeFromCheckerResult(checkResult);
                    // The result code picks the message and the dictionary supplies the field
                    // name, for example a blank txtName gives code 3008 with "[宛先名]".
                    Message.ShowMessageDlg(errCode, this._ctrlFldDict.GetFieldName(errCtrl));
                    // DialogResult stays None, so the dialog stays open for the user to correct the
                    // field.
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    // Focus goes to the failing box so the user can correct it without searching.
                    errCtrl.Focus();
                    return;
                }

                // Name, furigana, one-touch name and access number go through CommonUtil together
                // with each box's Enabled state.
                OutputAddressCommonData(this._email, txtName, txtFurigana, txtOneTouch, txtAccessNo);

                // The e-mail address and the split flag are copied whether or not their controls
                // are enabled.
                this._email.MailAddress = txtEMailAddress.Text;
                if (this.chbDevideEMail.Checked)
                {
                    // Stored as a lowercase string so that Load's exact comparison reads it back
                    // as checked.
                    this._email.Enablepartial = "true";
                }
                else
                {
                    this._email.Enablepartial = "false";
                }
                // btnOK has no DialogResult of its own in the designer, so setting it here is what
                // closes the modal dialog after a successful save.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (System.Exception ex)
            {
                // Closing as Cancel tells the caller not to use the result, although _email may
                // already be partly updated if the failure came after OutputAddressCommonData.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        #region メンバ関数
        #region private
        /// <summary>
        /// コントロールへの権限の設定
        ///
        /// 機種名グループ情報を使用するコントロールに対する権限設定
        /// - 当該要素が存在しない場合は機能を利用しない
        /// </summary>
        /// <param name="ctrl">権限設定対象のコントロール</param>
        /// <param name="mgVal">機種名グループ値情報(機種毎)</param>
        private void SetControlPropByMGVal(Control ctrl, MachineGroupFormat mgVal)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // プロパティを設定
                ctrl.Enabled = CommonUtil.IsEnabledMGVal(mgVal);
                // Enabled comes from CommonUtil.IsEnabledMGVal; a CheckBox, or any disabled
                // control, gets no MaxLength.
                if (ctrl.Enabled)
                {
                    TextBox txt = ctrl as TextBox;
                    if (txt != null)
                    {
                        // TextBox.MaxLength limits typed characters; the byte-based limits are
                        // applied separately by the checkers on OK.
                        txt.MaxLength = mgVal.MaxLength;
                    }
                }
            }
            catch (System.Exception ex)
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
        /// コントロールへのプロパティの設定
        ///
        /// 設定情報を使用するコントロールに対する設定
        /// </summary>
        /// <param name="ctrl">プロパティ設定対象のコントロール</param>
        /// <param name="siVal">設定に使うSettingInfo値(文字列)</param>
        private void SetControlPropBySIVal(Control ctrl, String siVal)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // A disabled control is left untouched, and a control that is neither TextBox nor
                // CheckBox is ignored.
                if (ctrl.Enabled)
                {
                    // 指定されたコントロールに値を設定
                    if (ctrl is TextBox)
                    {
                        TextBox txt = ctrl as TextBox;
                        txt.Text = siVal;
                    }
                    else if (ctrl is CheckBox)
                    {
                        CheckBox chb = ctrl as CheckBox;
                        // The setting string is turned into a Boolean by CommonUtil.IsTrueSIVal.
                        chb.Checked = CommonUtil.IsTrueSIVal(siVal);
                    }
                }
            }
            catch (System.Exception ex)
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
        /// 文字列チェッカーリストに追加する関数
        /// - 指定されたflagで文字列チェッカーを作成し、リストへ追加
        /// - 入力を受け付けないコントロールは無視
        /// </summary>
        /// <param name="list">追加先とする文字列チェッカーのリスト</param>
        /// <param name="txt">文字列チェッカーの追加先とするテキストボックス</param>
        /// <param name="maxBytes">バイト数上限値</param>
        /// <param name="type">入力値制限種別</param>
        /// <param name="acceptNullOrEmpty">true時は空文字入力を許可する。</param>
        private void AddCheckerToList(List<TextChecker> list, TextBox txt, Int32 maxBytes, TextChecker.CheckType type, Boolean acceptNullOrEmpty)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // A disabled box gets no checker, so whatever text it holds is never validated.
                if (!(txt.Enabled))
                {
                    return;
                }
                // This overload fixes the byte limit and character type explicitly instead of
                // taking them from a machine group entry.
                list.Add(new TextChecker(txt, maxBytes, type, acceptNullOrEmpty));
            }
            catch (System.Exception ex)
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
        /// 文字列チェッカーリストに追加する関数
        /// - 機種名グループ情報の値により制限の種別を切り替えた文字列チェッカーを作成し追加
        /// - 入力を受け付けないコントロールは無視
        /// </summary>
        /// <param name="list">追加先とする文字列チェッカーのリスト</param>
        /// <param name="txt">文字列チェッカーの追加先とするテキストボックス</param>
        /// <param name="mgVal">機種名グループ値情報(機種毎)</param>
        /// <param name="acceptNullOrEmpty">true時は空文字入力を許可する。</param>
        private void AddCheckerToList(List<TextChecker> list, TextBox txt, MachineGroupFormat mgVal, Boolean acceptNullOrEmpty)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // Same skip rule as the explicit overload: disabled boxes are not validated.
                if (!(txt.Enabled))
                {
                    return;
                }
                // Here the limits are taken from the machine group entry by the TextChecker
                // constructor.
                list.Add(new TextChecker(txt, mgVal, acceptNullOrEmpty));
            }
            catch (System.Exception ex)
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
        /// 文字列チェッカーリストに追加する関数
        /// - 機種名グループ情報の値により制限の種別を切り替えた文字列チェッカーを作成し追加
        /// - 空文字入力を許可する（acceptNullOrEmpty=trueと同義）
        /// - 入力を受け付けないコントロールは無視
        /// </summary>
        /// <param name="list">追加先とする文字列チェッカーのリスト</param>
        /// <param name="txt">文字列チェッカーの追加先とするテキストボックス</param>
        /// <param name="mgVal">機種名グループ値情報(機種毎)</param>
        private void AddCheckerToList(List<TextChecker> list, TextBox txt, MachineGroupFormat mgVal)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // Shorthand for the machine-group overload with empty input allowed.
                AddCheckerToList(list, txt, mgVal, true);
            }
            catch (System.Exception ex)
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
        /// 文字列チェッカーリストの全項目のチェックを実施
        /// </summary>
        /// <param name="chkrList">全項目の文字列チェッカーリスト</param>
        /// <param name="errCtrl">エラーになったコントロール（チェック結果がOK時はnull）</param>
        /// <returns>チェック結果</returns>
        /// <exception cref="System.Exception">予期せぬ例外</exception>
        private TextChecker.Result ExecCheckAllListContained(List<TextChecker> chkrList, out Control errCtrl)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // With an empty list the loop does nothing, so the result is OK and errCtrl stays
                // null.
                errCtrl = null;
                TextChecker.Result result = TextChecker.Result.OK;
                // リスト内のすべての文字列チェッカーで入力値文字列をチェックします。
                foreach (TextChecker chkr in chkrList)
                {
                    // The loop stops at the first non-OK result; later boxes are not checked, and
                    // that result and its control are returned.
                    result = chkr.Check();
                    if (result != TextChecker.Result.OK)
                    {
                        errCtrl = chkr.TargetControl;
                        break;
                    }
                }
                return result;
            }
            catch (System.Exception ex)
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
        /// エラー表示用エラーコード取得関数
        ///
        /// 文字列チェック結果に対応するエラー表示用のエラーコードを取得する関数
        /// </summary>
        /// <param name="chkrRslt">文字列チェック結果</param>
        /// <returns>エラーコード</returns>
        private String GetErrorCodeFromCheckerResult(TextChecker.Result chkrRslt)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // NullOrEmptyError maps to 3008, LengthError to 3009 and CharTypeError to 3010;
                // any other result, OK included, gives 9999.
                String result = "9999";
                switch (chkrRslt)
                {
                    case TextChecker.Result.NullOrEmptyError:
                        result = "3008";
                        break;
                    case TextChecker.Result.LengthError:
                        result = "3009";
                        break;
                    case TextChecker.Result.CharTypeError:
                        result = "3010";
                        break;
                    default:
                        result = "9999";
                        break;
                }
                return result;
            }
            catch (System.Exception ex)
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
        /// アドレス帳データ出力関数(宛先名、フリガナ、ワンタッチ名称、アクセス権番号が対象)
        ///
        /// 指定されたアドレス帳データに、テキストデータをセットする関数
        ///</summary>
        /// <param name="addr">アドレス帳データ</param>
        /// <param name="txtCn">宛先名テキストボックス</param>
        /// <param name="txtCnread">フリガナテキストボックス</param>
        /// <param name="txtCnshort">ワンタッチ名称テキストボックス</param>
        /// <param name="txtAccesscode">アクセス権番号テキストボックス</param>
        private void OutputAddressCommonData(Address addr, TextBox txtCn, TextBox txtCnread, TextBox txtCnshort, TextBox txtAccesscode)
        {
            // _email is passed here as an Address; what is done with the text of disabled boxes is
            // decided inside CommonUtil.
            CommonUtil.OutputAddressCommonData(
                                                addr,
                                                txtCn.Enabled,
                                                txtCn.Text,
                                                txtCnread.Enabled,
                                                txtCnread.Text,
                                                txtCnshort.Enabled,
                                                txtCnshort.Text,
                                                txtAccesscode.Enabled,
                                                txtAccesscode.Text
                                            );
        }

        /// <summary>
        /// 機種名グループのアドレスタイプに対し、アクセス権が利用可能か判定
        /// </summary>
        /// <param name="mgInfo">機種名グループ</param>
        /// <return>true=アクセス権が利用可能、false=アクセス権が利用不可</return>
        private Boolean IsEnabledAccesscodeOnAddressType(MachineGroupInfo mgInfo)
        {
            // Linear scan of the group's type codes for AccessCodeSupport ("92"); an empty list
            // returns false.
            foreach (String addrTypeCode in mgInfo.AddressType)
            {
                if (addrTypeCode.Equals(MgTypeCode.AccessCodeSupport))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        #endregion

        #region イベントメソッド
        /// <summary>
        /// イベントメソッド：文字列入力内容に変更があった時に発生
        /// </summary>
        private void Value_Changed(System.Object sender, System.EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // Only changes made after Load completes count as user edits.
                if (this._finPageLoad)
                {
                    this._isUpdate = true;
                }
            }
            catch (System.Exception ex)
            {
                // Setting DialogResult to Cancel closes the dialog when it is shown modally.
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// データ更新フラグ
        /// </summary>
        public Boolean IsUpdate
        {
            // Nothing inside the dialog clears this flag, so a caller reusing the value must reset
            // it through the setter.
            get { return this._isUpdate; }
            set { this._isUpdate = value; }
        }
        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created, and the base Form is disposed in
            // every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// Besides layout, this wires Load, the OK click and the change handlers of all five inputs
        /// to Value_Changed; Enter triggers OK through AcceptButton, and Escape or Cancel closes
        /// with DialogResult.Cancel without writing anything.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLine1 = new System.Windows.Forms.Label();
            this.txtFurigana = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblFurigana = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.bntCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.chbDevideEMail = new System.Windows.Forms.CheckBox();
            this.txtEMailAddress = new System.Windows.Forms.TextBox();
            this.lblEMailAddress = new System.Windows.Forms.Label();
            this.txtAccessNo = new System.Windows.Forms.TextBox();
            this.lblAccessNo = new System.Windows.Forms.Label();
            this.txtOneTouch = new System.Windows.Forms.TextBox();
            this.lblOneTouch = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblLine1
            // 
            this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine1.Location = new System.Drawing.Point(10, 80);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(490, 2);
            this.lblLine1.TabIndex = 6;
            // 
            // txtFurigana
            // 
            this.txtFurigana.Location = new System.Drawing.Point(175, 38);
            this.txtFurigana.Name = "txtFurigana";
            this.txtFurigana.Size = new System.Drawing.Size(200, 19);
            this.txtFurigana.TabIndex = 3;
            this.txtFurigana.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(175, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 19);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblFurigana
            // 
            this.lblFurigana.AutoSize = true;
            this.lblFurigana.Location = new System.Drawing.Point(7, 43);
            this.lblFurigana.Name = "lblFurigana";
            this.lblFurigana.Size = new System.Drawing.Size(102, 12);
            this.lblFurigana.TabIndex = 2;
            this.lblFurigana.Text = "フリガナ（半角入力）:";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(7, 16);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(115, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "宛先名（全角入力可）:";
            // 
            // bntCancel
            // 
            this.bntCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bntCancel.Location = new System.Drawing.Point(410, 38);
            this.bntCancel.Name = "bntCancel";
            this.bntCancel.Size = new System.Drawing.Size(92, 22);
            this.bntCancel.TabIndex = 13;
            this.bntCancel.Text = "キャンセル";
            this.bntCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(410, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 22);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chbDevideEMail
            // 
            this.chbDevideEMail.AutoSize = true;
            this.chbDevideEMail.Location = new System.Drawing.Point(11, 134);
            this.chbDevideEMail.Name = "chbDevideEMail";
            this.chbDevideEMail.Size = new System.Drawing.Size(76, 16);
            this.chbDevideEMail.TabIndex = 9;
            this.chbDevideEMail.Text = "データ分割";
            this.chbDevideEMail.UseVisualStyleBackColor = true;
            this.chbDevideEMail.CheckedChanged += new System.EventHandler(this.Value_Changed);
            // 
            // txtEMailAddress
            // 
            this.txtEMailAddress.Location = new System.Drawing.Point(175, 104);
            this.txtEMailAddress.Name = "txtEMailAddress";
            this.txtEMailAddress.Size = new System.Drawing.Size(311, 19);
            this.txtEMailAddress.TabIndex = 8;
            this.txtEMailAddress.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblEMailAddress
            // 
            this.lblEMailAddress.AutoSize = true;
            this.lblEMailAddress.Location = new System.Drawing.Point(7, 106);
            this.lblEMailAddress.Name = "lblEMailAddress";
            this.lblEMailAddress.Size = new System.Drawing.Size(78, 12);
            this.lblEMailAddress.TabIndex = 7;
            this.lblEMailAddress.Text = "Eメールアドレス:";
            // 
            // txtAccessNo
            // 
            this.txtAccessNo.Location = new System.Drawing.Point(175, 165);
            this.txtAccessNo.Name = "txtAccessNo";
            this.txtAccessNo.Size = new System.Drawing.Size(85, 19);
            this.txtAccessNo.TabIndex = 11;
            this.txtAccessNo.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblAccessNo
            // 
            this.lblAccessNo.AutoSize = true;
            this.lblAccessNo.Location = new System.Drawing.Point(7, 167);
            this.lblAccessNo.Name = "lblAccessNo";
            this.lblAccessNo.Size = new System.Drawing.Size(67, 12);
            this.lblAccessNo.TabIndex = 10;
            this.lblAccessNo.Text = "アクセス番号:";
            // 
            // txtOneTouch
            // 
            this.txtOneTouch.Location = new System.Drawing.Point(175, 70);
            this.txtOneTouch.Name = "txtOneTouch";
            this.txtOneTouch.Size = new System.Drawing.Size(115, 19);
            this.txtOneTouch.TabIndex = 5;
            this.txtOneTouch.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblOneTouch
            // 
            this.lblOneTouch.AutoSize = true;
            this.lblOneTouch.Location = new System.Drawing.Point(8, 73);
            this.lblOneTouch.Name = "lblOneTouch";
            this.lblOneTouch.Size = new System.Drawing.Size(141, 12);
            this.lblOneTouch.TabIndex = 4;
            this.lblOneTouch.Text = "ワンタッチ名称(全角入力可):";
            // 
            // EMailDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bntCancel;
            this.ClientSize = new System.Drawing.Size(509, 203);
            this.Controls.Add(this.txtOneTouch);
            this.Controls.Add(this.lblOneTouch);
            this.Controls.Add(this.txtAccessNo);
            this.Controls.Add(this.lblAccessNo);
            this.Controls.Add(this.chbDevideEMail);
            this.Controls.Add(this.txtEMailAddress);
            this.Controls.Add(this.lblEMailAddress);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.txtFurigana);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblFurigana);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.bntCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EMailDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Eメール";
            this.Load += new System.EventHandler(this.EMailDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
