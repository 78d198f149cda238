/*
 * A modal form that edits one IFaxAddress in place, either as a new entry seeded from setting
 * defaults or as an existing entry. The constructor keeps the address, settings and address type,
 * and looks up the machine group once. Load fills the controls, then enables, limits and shows
 * them according to what that machine group supports and the address type. OK builds text checkers
 * for the enabled text boxes and stops at the first failure with a message and focus; otherwise it
 * writes the control values back into the same address object and sets IsUpdate. Ticking colour
 * re-evaluates which colour lists can be edited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>
    /// Iファクスダイアログ
    /// </summary>
    public class IFaxDlg : Form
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
        /// Iファクスアドレス
        /// </summary>
        private IFaxAddress _ifax;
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
        /// コントロール-フィールド名 対応辞書
        /// </summary>
        private EMailDlg.CtrlFieldNameDict _ctrlFldDict;

        private IContainer components;
        private Label lblLine1;
        private TextBox txtFurigana;
        private TextBox txtName;
        private Label lblFurigana;
        private Label lblName;
        private Button bntCancel;
        private Button btnOK;
        private TextBox txtIFaxAddress;
        private Label lblIFaxAddress;
        private TextBox txtTransStr1;
        private Label lblTransStr1;
        private TextBox txtTransStr2;
        private Label lblTransStr2;
        /// <summary>
        /// Item order matters: Load and OK map index 0 to simple, index 1 to full, and -1 to no
        /// selection.
        /// </summary>
        private ComboBox cmbMode;
        private Label lblMode;
        private CheckBox chbDirect;
        /// <summary>
        /// A change to this box, whether from code or from the user, fires chbColor_CheckedChanged,
        /// which recomputes whether the colour lists are enabled.
        /// </summary>
        private CheckBox chbColor;
        private CheckBox chbDevideIFax;
        private CheckedListBox clbPaperSize;
        private Label lblPaperSize;
        private CheckedListBox clbCompression;
        private Label lblCompression;
        /// <summary>
        /// GetItemValue turns the item text into the stored value, so "200x400" is kept as "24";
        /// editing these strings in the designer changes what gets stored.
        /// </summary>
        private CheckedListBox clbResolution;
        private Label lblResolution;
        private CheckedListBox clbClPaperSize;
        private Label lblClPaperSize;
        private CheckedListBox clbClResolution;
        private Label lblClResolution;
        /// <summary>
        /// OK validates and writes the access number only while this box is enabled. Load disables
        /// it for one-touch, personal and user-group entries, for models without access-code
        /// support, and when the machine group disallows it.
        /// </summary>
        private TextBox txtAccessNo;
        private Label lblAccessNo;
        private TextBox txtOneTouch;
        private Label lblOneTouch;

        #region 機種名グループ：機能グループタイプコード定義クラス
        /// <summary>
        /// MgTypeCode
        /// 
        /// 機種名グループ情報の機能グループタイプコード定数を定義したクラス(本画面で使うものだけ)
        /// </summary>
        private class MgTypeCode
        {
            /// <summary>アドレス帳/アクセス権コードに対応</summary>
            public const String AccessCodeSupport = "92";
        };
        #endregion

        /// <summary>
        /// Iファクスダイアログ
        /// </summary>
        /// <param name="ifax">Iファクスアドレス</param>
        /// <param name="sInfo">設定情報</param>
        /// <param name="machineId">機種ID</param>
        /// <param name="addressType">アドレスタイプ</param>
        /// <param name="addFlag">新規追加フラグ</param>
        public IFaxDlg(IFaxAddress ifax, SettingInfo sInfo, String machineId, CommonUtil.AddressType addressType, Boolean addFlag)
        {
            // VisualStudio Designer上のコントロール名とDBフィールド名の対応定義（Form毎に異なるのはここだけ）
            String[,] nameTextArray = {
                                                {"txtName", "[宛先名]"}, 
                                                {"txtFurigana", "[フリガナ]"},
                                                {"txtOneTouch", "[ワンタッチ名称]" },
                                                {"txtIFaxAddress", "[Iファクスアドレス]"},
                                                {"txtTransStr1", "[定型文1]"},
                                                {"txtTransStr2", "[定型文2]"},
                                                {"txtAccessNo", "[アクセス番号]"}
                                            };
            // The table is EMailDlg's public dictionary class; it looks fields up by the designer
            // Name of each text box that gets a checker.
            this._ctrlFldDict = new EMailDlg.CtrlFieldNameDict(nameTextArray);

            // Both objects are stored before InitializeComponent. Load, which the designer code
            // wires up, reads them later when the form is shown.
            this._sInfo = sInfo;
            // The machine group is looked up once per dialog; every enable, length and colour rule
            // below reads this one object.
            this._mgInfo = _sInfo.GetMachineGroup(machineId);
            this._ifax = ifax;
            this._addFlag = addFlag;
            this._AddrType = addressType;
            InitializeComponent();
        }

        /// <summary>
        /// ダイアログロード時の処理
        /// </summary>
        private void IFaxDlg_Load(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // Computed once and reused: it gates the colour default when adding and the
                // visibility of every colour control.
                Boolean clReception = CommonUtil.IsEnabledMGVal(this._mgInfo.Ifaxclreception);

                #region 設定情報、機種名グループ情報の値により、コントロールの初期値を設定
                // Adding seeds the controls from the settings defaults, and editing copies the
                // address; both happen before any control is disabled.
                if (this._addFlag)
                {
                    // 追加時は、空文字初期化の後、設定情報の値から初期値を取得して設定(MainForm.SetIFax と同じ規則)
                    txtName.Text = "";
                    txtFurigana.Text = "";
                    txtOneTouch.Text = "";
                    // No control has been disabled yet, so SetControlPropBySIVal, which writes
                    // only to enabled controls, fills every one of these.
                    SetControlPropBySIVal(txtIFaxAddress, this._sInfo.IFaxAddress);
                    SetControlPropBySIVal(txtTransStr1, this._sInfo.TransSvcStr1);
                    SetControlPropBySIVal(txtTransStr2, this._sInfo.TransSvcStr2);
                    // "0" is simple mode, anything else full mode.
                    cmbMode.SelectedIndex = this._sInfo.IFaxMode.Equals("0") ? 0 : 1;
                    // As in SetIFax, the setting "0" means direct sending ("true").
                    chbDirect.Checked = this._sInfo.IFaxDirectMode.Equals("0");
                    // Colour starts ticked only when the model supports colour reception and the
                    // setting is not "0"; a change to Checked fires the CheckedChanged handler.
                    chbColor.Checked = clReception && !(this._sInfo.IFaxClReception.Equals("0"));
                    // Matching is by stored code and ignores case; setting values with no matching
                    // item are skipped.
                    SetCheckedItems(clbPaperSize, this._sInfo.BwPaperSize);
                    SetCheckedItems(clbCompression, this._sInfo.BwCompressionType);
                    SetCheckedItems(clbResolution, this._sInfo.BwResolution);
                    // Colour lists get defaults only when colour is on and the model supports that
                    // particular list; otherwise they stay unticked.
                    if (chbColor.Checked)
                    {
                        if (CommonUtil.IsEnabledMGVal(this._mgInfo.Clpapersize))
                        {
                            SetCheckedItems(clbClPaperSize, this._sInfo.ClPaperSize);
                        }
                        if (CommonUtil.IsEnabledMGVal(this._mgInfo.Clresolution))
                        {
                            SetCheckedItems(clbClResolution, this._sInfo.ClResolution);
                        }
                    }
                    // The partial-sending default applies only for models that support it;
                    // otherwise the checkbox keeps its unticked designer state.
                    if (CommonUtil.IsEnabledMGVal(this._mgInfo.EnablepartialIfax))
                    {
                        SetControlPropBySIVal(chbDevideIFax, this._sInfo.IFaxPartial);
                    }
                    // Filled even if the box is hidden below; OK reads it only while the box stays
                    // enabled.
                    SetControlPropBySIVal(txtAccessNo, this._sInfo.AccessCode);
                }
                else
                {
                    // 編集時は、データから設定
                    txtName.Text = this._ifax.Cn;
                    txtFurigana.Text = this._ifax.Cnread;
                    txtOneTouch.Text = this._ifax.Cnshort;
                    txtIFaxAddress.Text = this._ifax.MailAddress;
                    txtTransStr1.Text = this._ifax.Transsvcstr1;
                    txtTransStr2.Text = this._ifax.Transsvcstr2;
                    // A mode other than "simple"/"full" leaves the combo empty, and OK then keeps it.
                    cmbMode.SelectedIndex = this._ifax.Ifaxmode.Equals("simple") ? 0 : (this._ifax.Ifaxmode.Equals("full") ? 1 : -1);
                    // Only the exact string "true" ticks the box; "TRUE" or an empty value leaves
                    // it unticked.
                    chbDirect.Checked = this._ifax.Ifaxdirectmode.Equals("true");
                    // Only "mixed" means colour; "bw" or any other value leaves colour off.
                    chbColor.Checked = this._ifax.Documenttype.Equals("mixed");
                    SetCheckedItems(clbPaperSize, this._ifax.GetBwpapersize());
                    SetCheckedItems(clbCompression, this._ifax.GetBwcompressiontype());
                    SetCheckedItems(clbResolution, this._ifax.GetBwresolution());
                    // Colour lists are restored even with colour off; SetColorControlProp later
                    // disables them, and OK then clears them.
                    SetCheckedItems(clbClPaperSize, this._ifax.GetClpapersize());
                    SetCheckedItems(clbClResolution, this._ifax.GetClresolution());
                    chbDevideIFax.Checked = this._ifax.Enablepartial.Equals("true");
                    // The access code is shown as stored, and the steps below may disable or hide
                    // the box.
                    txtAccessNo.Text = this._ifax.Accesscode;
                }
                #endregion

                // 権限を設置（機種名グループ情報に依存）
                SetControlPropByMGVal(txtName, this._mgInfo.Cn);
                // Permissions are applied only after the values are filled, so a disabled control
                // still shows its loaded value. OK adds no text checker for a disabled box, though
                // the address and fixed-phrase texts are still written back unconditionally.
                SetControlPropByMGVal(txtFurigana, this._mgInfo.Cnread);
                SetControlPropByMGVal(txtIFaxAddress, this._mgInfo.MailaddressIfax);
                SetControlPropByMGVal(txtTransStr1, this._mgInfo.Transsvcstr1);
                SetControlPropByMGVal(txtTransStr2, this._mgInfo.Transsvcstr2);
                SetControlPropByMGVal(cmbMode, this._mgInfo.Ifaxmode);
                SetControlPropByMGVal(chbDirect, this._mgInfo.Ifaxdirectmode);
                SetControlPropByMGVal(clbPaperSize, this._mgInfo.Bwpapersize);
                SetControlPropByMGVal(clbCompression, this._mgInfo.Bwcompressiontype);
                SetControlPropByMGVal(clbResolution, this._mgInfo.Bwresolution);
                SetControlPropByMGVal(chbDevideIFax, this._mgInfo.EnablepartialIfax);
                // カラー関連は中継配布(ifaxclreception)対応機種のみ表示
                SetControlPropByMGVal(chbColor, this._mgInfo.Documenttype);
                // Keeps the result of SetControlPropByMGVal but also forces the box off without
                // colour reception, so it is enabled only when both allow it.
                chbColor.Enabled = chbColor.Enabled && clReception;
                // Without colour reception, the colour checkbox and both colour lists with their
                // labels are hidden entirely.
                chbColor.Visible = clReception;
                lblClPaperSize.Visible = clReception;
                clbClPaperSize.Visible = clReception;
                lblClResolution.Visible = clReception;
                clbClResolution.Visible = clReception;
                // Runs after chbColor has its final Checked and Enabled state, so the colour lists
                // match it even if no CheckedChanged fired.
                SetColorControlProp();

                // アクセス番号・ワンタッチ名称は EMailDlg と同じ規則で表示
                if (this._AddrType == CommonUtil.AddressType.OneTouch)
                {
                    // ワンタッチダイアログを表示しているとき
                    this.lblLine1.Visible = false;
                    // One-touch layout: show the short name, and hide the separator line and the
                    // access number.
                    this.lblOneTouch.Visible = true;
                    this.txtOneTouch.Visible = true;
                    this.lblAccessNo.Visible = false;
                    this.txtAccessNo.Visible = false;
                    // Only in this branch does the machine group decide the short name's
                    // enablement and length.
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
                    // Disabled as well as hidden, so OK adds no checker for it and passes Enabled
                    // false to OutputAddressCommonData.
                    txtOneTouch.Enabled = false;

                    // ユーザ固有(Personal UG)の場合はアクセス番号非表示、　Template/public/groupの場合は表示
                    if ((this._AddrType == CommonUtil.AddressType.Personal) || (this._AddrType == CommonUtil.AddressType.UserGroup))
                    {
                        // Personal and user-group entries hide and disable the access number, so
                        // OK neither checks nor stores it.
                        this.lblAccessNo.Visible = false;
                        this.txtAccessNo.Visible = false;
                        txtAccessNo.Enabled = false;
                    }
                    else
                    {
                        // アクセス権を使えないマシンでは、表示はすれど、アクセス権番号を編集させない
                        if (IsEnabledAccesscodeOnAddressType(this._mgInfo))
                        {
                            // Access-code support comes from the type code list; the field's own
                            // machine-group value then decides enablement and maximum length.
                            SetControlPropByMGVal(txtAccessNo, this._mgInfo.Accesscode);
                        }
                        else
                        {
                            // Shown but read-only: the box keeps any loaded value, and OK passes
                            // its Enabled flag as false.
                            txtAccessNo.Enabled = false;
                        }
                        this.txtAccessNo.Visible = true;
                        // The label follows the text box, which was just made visible.
                        this.lblAccessNo.Visible = this.txtAccessNo.Visible;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Helper errors are rethrown to here; the form still opens with whatever state was
                // reached.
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

                // 文字列チェッカーを作成、各制御 に入力値に対するチェッカーを追加(無効なコントロールは対象外)
                List<TextChecker> checkList = new List<TextChecker>();
                // Checkers run in this order and stop at the first failure, so the order decides
                // which field gets focus. Name and I-fax address pass false, so they must not be
                // empty; the rest may be empty.
                AddCheckerToList(checkList, this.txtName, this._mgInfo.Cn, false);
                AddCheckerToList(checkList, this.txtFurigana, this._mgInfo.Cnread, true);
                AddCheckerToList(checkList, this.txtOneTouch, this._mgInfo.Cnshort, true);
                AddCheckerToList(checkList, this.txtIFaxAddress, this._mgInfo.MailaddressIfax, false);
                AddCheckerToList(checkList, this.txtTransStr1, this._mgInfo.Transsvcstr1, true);
                AddCheckerToList(checkList, this.txtTransStr2, this._mgInfo.Transsvcstr2, true);
                if (this.txtAccessNo.Enabled)
                {
                    // The access number is checked against a fixed numeric rule rather than a
                    // machine-group value, and only while the box is enabled.
                    checkList.Add(new TextChecker(this.txtAccessNo, CommonUtil.REG_DEFAULT_ACCESSCODE_MAXBYTES, TextChecker.CheckType.Numeric, true));
                }

                // 文字列チェッカーのリストを使ってチェック　結果がNGならエラー内容表示とフォーカス移動
                Control errCtrl;
                // errCtrl stays null only when the result is OK.
                TextChecker.Result checkResult = ExecCheckAllListContained(checkList, out errCtrl);
                if (checkResult != TextChecker.Result.OK)
                {
                    // チェック結果に対応するエラーコードでメッセージを表示
                    String errCode = GetErrorCodeFromCheckerResult(checkResult);
                    // The field name comes from the control's designer Name, through the table
                    // built in the constructor.
                    Message.ShowMessageDlg(errCode, this._ctrlFldDict.GetFieldName(errCtrl));
                    // None keeps the modal dialog open so the user can correct the field; nothing
                    // has been written to the address yet.
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    errCtrl.Focus();
                    return;
                }

                // Name, reading, short name and access number are handed over together with each
                // control's Enabled flag.
                CommonUtil.OutputAddressCommonData(this._ifax,
                                                   txtName.Enabled, txtName.Text,
                                                   txtFurigana.Enabled, txtFurigana.Text,
                                                   txtOneTouch.Enabled, txtOneTouch.Text,
                                                   txtAccessNo.Enabled, txtAccessNo.Text);

                // These three are copied whether or not their boxes are enabled.
                this._ifax.MailAddress = txtIFaxAddress.Text;
                this._ifax.Transsvcstr1 = txtTransStr1.Text;
                this._ifax.Transsvcstr2 = txtTransStr2.Text;
                // -1 keeps the address's existing mode, so an unknown mode loaded for editing
                // survives an OK.
                if (cmbMode.SelectedIndex >= 0)
                {
                    this._ifax.Ifaxmode = (cmbMode.SelectedIndex == 0) ? "simple" : "full";
                }
                // Direct mode is always written, as "true" or "false".
                this._ifax.Ifaxdirectmode = chbDirect.Checked ? "true" : "false";
                // Like SetIFax, the document type is set only for models with colour reception.
                if (CommonUtil.IsEnabledMGVal(this._mgInfo.Ifaxclreception))
                {
                    this._ifax.Documenttype = chbColor.Checked ? "mixed" : "bw";
                }
                // The address's own lists are cleared and refilled in display order, so unticking
                // everything stores an empty list.
                StoreCheckedItems(clbPaperSize, this._ifax.GetBwpapersize(), true);
                StoreCheckedItems(clbCompression, this._ifax.GetBwcompressiontype(), true);
                StoreCheckedItems(clbResolution, this._ifax.GetBwresolution(), true);
                // カラー原稿サイズ・解像度はカラー(mixed)の場合のみ保持
                StoreCheckedItems(clbClPaperSize, this._ifax.GetClpapersize(), chbColor.Checked);
                // With colour off, both colour lists end up empty even if items were ticked.
                StoreCheckedItems(clbClResolution, this._ifax.GetClresolution(), chbColor.Checked);
                // Partial sending is written only when the model supports it; otherwise the loaded
                // value is kept.
                if (chbDevideIFax.Enabled)
                {
                    this._ifax.Enablepartial = chbDevideIFax.Checked ? "true" : "false";
                }

                // Set only after every write has succeeded; the caller reads it through IsUpdate.
                this._isUpdate = true;
                // OK closes the modal dialog.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (System.Exception ex)
            {
                // Cancel closes the dialog, and IsUpdate stays false.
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
                // Enabled is true only when the model has this element. MaxLength is applied only
                // to enabled text boxes, so other controls and disabled boxes keep their designer
                // limit.
                TextBox txt = ctrl as TextBox;
                if (ctrl.Enabled && (txt != null))
                {
                    txt.MaxLength = mgVal.MaxLength;
                }
            }
            catch (System.Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                // Rethrown after logging and showing a message, so the caller's own catch also
                // runs.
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
                // Disabled controls keep their current state. Only TextBox and CheckBox receive a
                // value; any other control type is left unchanged.
                if (ctrl.Enabled)
                {
                    // 指定されたコントロールに値を設定
                    if (ctrl is TextBox)
                    {
                        ((TextBox)ctrl).Text = siVal;
                    }
                    else if (ctrl is CheckBox)
                    {
                        ((CheckBox)ctrl).Checked = CommonUtil.IsTrueSIVal(siVal);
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
        /// カラー原稿サイズ・カラー解像度の有効/無効を設定
        /// - カラーが選択され、機種が対応している場合のみ有効
        /// </summary>
        private void SetColorControlProp()
        {
            // Each colour list is editable only while colour is ticked and the model supports that
            // list; both conditions are checked again on every call.
            clbClPaperSize.Enabled = chbColor.Checked && CommonUtil.IsEnabledMGVal(this._mgInfo.Clpapersize);
            clbClResolution.Enabled = chbColor.Checked && CommonUtil.IsEnabledMGVal(this._mgInfo.Clresolution);
        }

        /// <summary>
        /// 複数選択リストの選択状態を設定
        /// - 値の大文字小文字は区別しない("a4" と "A4" は同じ)
        /// </summary>
        /// <param name="clb">複数選択リスト</param>
        /// <param name="values">選択する値(解像度は "22" 等の2桁コード)、null時は何も選択しない</param>
        private void SetCheckedItems(CheckedListBox clb, IEnumerable<String> values)
        {
            // Null means there is nothing to tick. Existing ticks are never cleared here, only
            // added.
            if (values == null)
            {
                return;
            }
            foreach (String val in values)
            {
                for (Int32 idx = 0; idx < clb.Items.Count; idx++)
                {
                    // Example: value "24" matches item "200x400" because GetItemValue gives "24",
                    // and "a4" matches "A4" because case is ignored. Every matching item is
                    // ticked, so a duplicate value changes nothing.
                    if (String.Equals(GetItemValue(clb.Items[idx].ToString()), val, StringComparison.OrdinalIgnoreCase))
                    {
                        clb.SetItemChecked(idx, true);
                    }
                }
            }
        }

        /// <summary>
        /// 複数選択リストの選択値をアドレスのリストへ格納(クリア後、表示順に追加)
        /// </summary>
        /// <param name="clb">複数選択リスト</param>
        /// <param name="list">格納先のリスト(IFaxAddress.Get～の戻り値)</param>
        /// <param name="fill">false時はクリアのみ</param>
        private void StoreCheckedItems(CheckedListBox clb, List<String> list, Boolean fill)
        {
            // Cleared first even when fill is false; this list is the address's own field, so the
            // change takes effect immediately.
            list.Clear();
            if (!fill)
            {
                return;
            }
            // CheckedItems is in list order, so the stored order follows the designer order, not
            // the order of ticking.
            foreach (Object item in clb.CheckedItems)
            {
                list.Add(GetItemValue(item.ToString()));
            }
        }

        /// <summary>
        /// 表示文字列から格納値を取得
        /// - 解像度 "200x400" は ABKFile と同じく先頭桁の2桁コード "24" にする
        /// - それ以外("A4"、"MMR" 等)はそのまま
        /// </summary>
        /// <param name="item">表示文字列</param>
        /// <returns>格納値</returns>
        private static String GetItemValue(String item)
        {
            // Example: "200x400" has 'x' at index 3, so it yields "2" + "4" = "24", and "600x600"
            // gives "66". "A4" and "MMR" have no 'x' (IndexOf is -1) and pass through unchanged.
            return (item.IndexOf('x') == 3) ? item.Substring(0, 1) + item.Substring(4, 1) : item;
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
                // Disabled boxes get no checker, so their content is never validated.
                if (!(txt.Enabled))
                {
                    return;
                }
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
                // Assigned before the loop, so an empty list returns OK with a null control.
                errCtrl = null;
                TextChecker.Result result = TextChecker.Result.OK;
                // リスト内のすべての文字列チェッカーで入力値文字列をチェックします。(最初のエラーで終了)
                foreach (TextChecker chkr in chkrList)
                {
                    result = chkr.Check();
                    if (result != TextChecker.Result.OK)
                    {
                        // The failing checker's control is returned for the field-name lookup and
                        // for focus.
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
            // Known checker results map to message codes; any other non-OK result falls back to
            // the generic "9999".
            switch (chkrRslt)
            {
                case TextChecker.Result.NullOrEmptyError:
                    return "3008";
                case TextChecker.Result.LengthError:
                    return "3009";
                case TextChecker.Result.CharTypeError:
                    return "3010";
                default:
                    return "9999";
            }
        }

        /// <summary>
        /// 機種名グループのアドレスタイプに対し、アクセス権が利用可能か判定
        /// </summary>
        /// <param name="mgInfo">機種名グループ</param>
        /// <return>true=アクセス権が利用可能、false=アクセス権が利用不可</return>
        private Boolean IsEnabledAccesscodeOnAddressType(MachineGroupInfo mgInfo)
        {
            // Scans the model's type code list for "92"; an empty list gives false.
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
        /// イベントメソッド：カラーの選択が変更された時に発生
        /// </summary>
        private void chbColor_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // Re-evaluates whether the colour lists are enabled; their ticks are kept, and OK
                // later decides whether they are stored.
                SetColorControlProp();
            }
            catch (System.Exception ex)
            {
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
        /// データ更新フラグ(OKで値を格納した時 true)
        /// </summary>
        public Boolean IsUpdate
        {
            // False until OK succeeds; a Cancel, a failed check or an exception leaves it false.
            get { return this._isUpdate; }
        }
        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it is non-null; base.Dispose disposes the child
            // controls added to Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// Designer layout: builds every control, fills the list items whose text GetItemValue
        /// turns into stored values, and wires Load, the OK Click and the colour CheckedChanged.
        /// Cancel closes with DialogResult.Cancel, and Enter and Escape map to OK and Cancel.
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
            this.txtIFaxAddress = new System.Windows.Forms.TextBox();
            this.lblIFaxAddress = new System.Windows.Forms.Label();
            this.txtTransStr1 = new System.Windows.Forms.TextBox();
            this.lblTransStr1 = new System.Windows.Forms.Label();
            this.txtTransStr2 = new System.Windows.Forms.TextBox();
            this.lblTransStr2 = new System.Windows.Forms.Label();
            this.cmbMode = new System.Windows.Forms.ComboBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.chbDirect = new System.Windows.Forms.CheckBox();
            this.chbColor = new System.Windows.Forms.CheckBox();
            this.chbDevideIFax = new System.Windows.Forms.CheckBox();
            this.clbPaperSize = new System.Windows.Forms.CheckedListBox();
            this.lblPaperSize = new System.Windows.Forms.Label();
            this.clbCompression = new System.Windows.Forms.CheckedListBox();
            this.lblCompression = new System.Windows.Forms.Label();
            this.clbResolution = new System.Windows.Forms.CheckedListBox();
            this.lblResolution = new System.Windows.Forms.Label();
            this.clbClPaperSize = new System.Windows.Forms.CheckedListBox();
            this.lblClPaperSize = new System.Windows.Forms.Label();
            this.clbClResolution = new System.Windows.Forms.CheckedListBox();
            this.lblClResolution = new System.Windows.Forms.Label();
            this.txtAccessNo = new System.Windows.Forms.TextBox();
            this.lblAccessNo = new System.Windows.Forms.Label();
            this.txtOneTouch = new System.Windows.Forms.TextBox();
            this.lblOneTouch = new System.Windows.Forms.Label();
            this.SuspendLayout();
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
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(175, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 19);
            this.txtName.TabIndex = 1;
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
            // txtFurigana
            // 
            this.txtFurigana.Location = new System.Drawing.Point(175, 38);
            this.txtFurigana.Name = "txtFurigana";
            this.txtFurigana.Size = new System.Drawing.Size(200, 19);
            this.txtFurigana.TabIndex = 3;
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
            // txtOneTouch
            // 
            this.txtOneTouch.Location = new System.Drawing.Point(175, 70);
            this.txtOneTouch.Name = "txtOneTouch";
            this.txtOneTouch.Size = new System.Drawing.Size(115, 19);
            this.txtOneTouch.TabIndex = 5;
            // 
            // lblLine1
            // 
            this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine1.Location = new System.Drawing.Point(10, 80);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(490, 2);
            this.lblLine1.TabIndex = 6;
            // 
            // lblIFaxAddress
            // 
            this.lblIFaxAddress.AutoSize = true;
            this.lblIFaxAddress.Location = new System.Drawing.Point(7, 106);
            this.lblIFaxAddress.Name = "lblIFaxAddress";
            this.lblIFaxAddress.Size = new System.Drawing.Size(96, 12);
            this.lblIFaxAddress.TabIndex = 7;
            this.lblIFaxAddress.Text = "Iファクスアドレス:";
            // 
            // txtIFaxAddress
            // 
            this.txtIFaxAddress.Location = new System.Drawing.Point(175, 104);
            this.txtIFaxAddress.Name = "txtIFaxAddress";
            this.txtIFaxAddress.Size = new System.Drawing.Size(311, 19);
            this.txtIFaxAddress.TabIndex = 8;
            // 
            // lblTransStr1
            // 
            this.lblTransStr1.AutoSize = true;
            this.lblTransStr1.Location = new System.Drawing.Point(7, 132);
            this.lblTransStr1.Name = "lblTransStr1";
            this.lblTransStr1.Size = new System.Drawing.Size(47, 12);
            this.lblTransStr1.TabIndex = 9;
            this.lblTransStr1.Text = "定型文1:";
            // 
            // txtTransStr1
            // 
            this.txtTransStr1.Location = new System.Drawing.Point(175, 130);
            this.txtTransStr1.Name = "txtTransStr1";
            this.txtTransStr1.Size = new System.Drawing.Size(311, 19);
            this.txtTransStr1.TabIndex = 10;
            // 
            // lblTransStr2
            // 
            this.lblTransStr2.AutoSize = true;
            this.lblTransStr2.Location = new System.Drawing.Point(7, 158);
            this.lblTransStr2.Name = "lblTransStr2";
            this.lblTransStr2.Size = new System.Drawing.Size(47, 12);
            this.lblTransStr2.TabIndex = 11;
            this.lblTransStr2.Text = "定型文2:";
            // 
            // txtTransStr2
            // 
            this.txtTransStr2.Location = new System.Drawing.Point(175, 156);
            this.txtTransStr2.Name = "txtTransStr2";
            this.txtTransStr2.Size = new System.Drawing.Size(200, 19);
            this.txtTransStr2.TabIndex = 12;
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(7, 185);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(40, 12);
            this.lblMode.TabIndex = 13;
            this.lblMode.Text = "モード:";
            // 
            // cmbMode
            // 
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.Items.AddRange(new object[] {
            "簡易",
            "フル"});
            this.cmbMode.Location = new System.Drawing.Point(175, 182);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(100, 20);
            this.cmbMode.TabIndex = 14;
            // 
            // chbDirect
            // 
            this.chbDirect.AutoSize = true;
            this.chbDirect.Location = new System.Drawing.Point(11, 212);
            this.chbDirect.Name = "chbDirect";
            this.chbDirect.Size = new System.Drawing.Size(96, 16);
            this.chbDirect.TabIndex = 15;
            this.chbDirect.Text = "ダイレクト送信";
            this.chbDirect.UseVisualStyleBackColor = true;
            // 
            // chbColor
            // 
            this.chbColor.AutoSize = true;
            this.chbColor.Location = new System.Drawing.Point(175, 212);
            this.chbColor.Name = "chbColor";
            this.chbColor.Size = new System.Drawing.Size(53, 16);
            this.chbColor.TabIndex = 16;
            this.chbColor.Text = "カラー";
            this.chbColor.UseVisualStyleBackColor = true;
            this.chbColor.CheckedChanged += new System.EventHandler(this.chbColor_CheckedChanged);
            // 
            // chbDevideIFax
            // 
            this.chbDevideIFax.AutoSize = true;
            this.chbDevideIFax.Location = new System.Drawing.Point(300, 212);
            this.chbDevideIFax.Name = "chbDevideIFax";
            this.chbDevideIFax.Size = new System.Drawing.Size(76, 16);
            this.chbDevideIFax.TabIndex = 17;
            this.chbDevideIFax.Text = "データ分割";
            this.chbDevideIFax.UseVisualStyleBackColor = true;
            // 
            // lblPaperSize
            // 
            this.lblPaperSize.AutoSize = true;
            this.lblPaperSize.Location = new System.Drawing.Point(9, 240);
            this.lblPaperSize.Name = "lblPaperSize";
            this.lblPaperSize.Size = new System.Drawing.Size(65, 12);
            this.lblPaperSize.TabIndex = 18;
            this.lblPaperSize.Text = "原稿サイズ:";
            // 
            // clbPaperSize
            // 
            this.clbPaperSize.CheckOnClick = true;
            this.clbPaperSize.IntegralHeight = false;
            this.clbPaperSize.Items.AddRange(new object[] {
            "A4",
            "B4",
            "A3"});
            this.clbPaperSize.Location = new System.Drawing.Point(11, 260);
            this.clbPaperSize.Name = "clbPaperSize";
            this.clbPaperSize.Size = new System.Drawing.Size(110, 56);
            this.clbPaperSize.TabIndex = 19;
            // 
            // lblCompression
            // 
            this.lblCompression.AutoSize = true;
            this.lblCompression.Location = new System.Drawing.Point(132, 240);
            this.lblCompression.Name = "lblCompression";
            this.lblCompression.Size = new System.Drawing.Size(53, 12);
            this.lblCompression.TabIndex = 20;
            this.lblCompression.Text = "圧縮方式:";
            // 
            // clbCompression
            // 
            this.clbCompression.CheckOnClick = true;
            this.clbCompression.IntegralHeight = false;
            this.clbCompression.Items.AddRange(new object[] {
            "MH",
            "MR",
            "MMR"});
            this.clbCompression.Location = new System.Drawing.Point(134, 260);
            this.clbCompression.Name = "clbCompression";
            this.clbCompression.Size = new System.Drawing.Size(110, 56);
            this.clbCompression.TabIndex = 21;
            // 
            // lblResolution
            // 
            this.lblResolution.AutoSize = true;
            this.lblResolution.Location = new System.Drawing.Point(255, 240);
            this.lblResolution.Name = "lblResolution";
            this.lblResolution.Size = new System.Drawing.Size(41, 12);
            this.lblResolution.TabIndex = 22;
            this.lblResolution.Text = "解像度:";
            // 
            // clbResolution
            // 
            this.clbResolution.CheckOnClick = true;
            this.clbResolution.IntegralHeight = false;
            this.clbResolution.Items.AddRange(new object[] {
            "200x100",
            "200x200",
            "200x400",
            "300x300",
            "400x400",
            "600x600"});
            this.clbResolution.Location = new System.Drawing.Point(257, 260);
            this.clbResolution.Name = "clbResolution";
            this.clbResolution.Size = new System.Drawing.Size(110, 104);
            this.clbResolution.TabIndex = 23;
            // 
            // lblClPaperSize
            // 
            this.lblClPaperSize.AutoSize = true;
            this.lblClPaperSize.Location = new System.Drawing.Point(378, 240);
            this.lblClPaperSize.Name = "lblClPaperSize";
            this.lblClPaperSize.Size = new System.Drawing.Size(101, 12);
            this.lblClPaperSize.TabIndex = 24;
            this.lblClPaperSize.Text = "カラー原稿サイズ:";
            // 
            // clbClPaperSize
            // 
            this.clbClPaperSize.CheckOnClick = true;
            this.clbClPaperSize.IntegralHeight = false;
            this.clbClPaperSize.Items.AddRange(new object[] {
            "A4",
            "B4",
            "A3"});
            this.clbClPaperSize.Location = new System.Drawing.Point(380, 260);
            this.clbClPaperSize.Name = "clbClPaperSize";
            this.clbClPaperSize.Size = new System.Drawing.Size(110, 56);
            this.clbClPaperSize.TabIndex = 25;
            // 
            // lblClResolution
            // 
            this.lblClResolution.AutoSize = true;
            this.lblClResolution.Location = new System.Drawing.Point(378, 324);
            this.lblClResolution.Name = "lblClResolution";
            this.lblClResolution.Size = new System.Drawing.Size(77, 12);
            this.lblClResolution.TabIndex = 26;
            this.lblClResolution.Text = "カラー解像度:";
            // 
            // clbClResolution
            // 
            this.clbClResolution.CheckOnClick = true;
            this.clbClResolution.IntegralHeight = false;
            this.clbClResolution.Items.AddRange(new object[] {
            "100x100",
            "200x200",
            "300x300",
            "400x400",
            "600x600"});
            this.clbClResolution.Location = new System.Drawing.Point(380, 344);
            this.clbClResolution.Name = "clbClResolution";
            this.clbClResolution.Size = new System.Drawing.Size(110, 88);
            this.clbClResolution.TabIndex = 27;
            // 
            // lblAccessNo
            // 
            this.lblAccessNo.AutoSize = true;
            this.lblAccessNo.Location = new System.Drawing.Point(7, 449);
            this.lblAccessNo.Name = "lblAccessNo";
            this.lblAccessNo.Size = new System.Drawing.Size(67, 12);
            this.lblAccessNo.TabIndex = 28;
            this.lblAccessNo.Text = "アクセス番号:";
            // 
            // txtAccessNo
            // 
            this.txtAccessNo.Location = new System.Drawing.Point(175, 446);
            this.txtAccessNo.Name = "txtAccessNo";
            this.txtAccessNo.Size = new System.Drawing.Size(85, 19);
            this.txtAccessNo.TabIndex = 29;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(410, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 22);
            this.btnOK.TabIndex = 30;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // bntCancel
            // 
            this.bntCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bntCancel.Location = new System.Drawing.Point(410, 38);
            this.bntCancel.Name = "bntCancel";
            this.bntCancel.Size = new System.Drawing.Size(92, 22);
            this.bntCancel.TabIndex = 31;
            this.bntCancel.Text = "キャンセル";
            this.bntCancel.UseVisualStyleBackColor = true;
            // 
            // IFaxDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bntCancel;
            this.ClientSize = new System.Drawing.Size(509, 478);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblFurigana);
            this.Controls.Add(this.txtFurigana);
            this.Controls.Add(this.lblOneTouch);
            this.Controls.Add(this.txtOneTouch);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.lblIFaxAddress);
            this.Controls.Add(this.txtIFaxAddress);
            this.Controls.Add(this.lblTransStr1);
            this.Controls.Add(this.txtTransStr1);
            this.Controls.Add(this.lblTransStr2);
            this.Controls.Add(this.txtTransStr2);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.cmbMode);
            this.Controls.Add(this.chbDirect);
            this.Controls.Add(this.chbColor);
            this.Controls.Add(this.chbDevideIFax);
            this.Controls.Add(this.lblPaperSize);
            this.Controls.Add(this.clbPaperSize);
            this.Controls.Add(this.lblCompression);
            this.Controls.Add(this.clbCompression);
            this.Controls.Add(this.lblResolution);
            this.Controls.Add(this.clbResolution);
            this.Controls.Add(this.lblClPaperSize);
            this.Controls.Add(this.clbClPaperSize);
            this.Controls.Add(this.lblClResolution);
            this.Controls.Add(this.clbClResolution);
            this.Controls.Add(this.lblAccessNo);
            this.Controls.Add(this.txtAccessNo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.bntCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IFaxDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Iファクス";
            this.Load += new System.EventHandler(this.IFaxDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
