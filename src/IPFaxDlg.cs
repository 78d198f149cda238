/*
 * Shows a modal dialog for adding or editing one IP fax destination held in an IPFaxAddress. The
 * main constructor stores the setting defaults, the machine-group format, the line capability
 * code, the address type and whether this is an add or an edit. FaxDlg_Load then fills every combo
 * box from prebuilt CmbItem.Group lists and loads values, from the setting defaults when adding or
 * from the stored address when editing. After that, machine-group values enable or disable each
 * control and set text length limits. Selection handlers, attached only at the end of Load, keep
 * the fax-number/URI mode, its label, its field name and the ECM radio buttons consistent.
 * btnOK_Click validates the enabled text boxes, stops at the first failure with a message naming
 * the field, and otherwise writes the enabled control values back into the same IPFaxAddress.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Reflection;

using System.ComponentModel;
using System.Windows.Forms;

namespace BelnoTo
{

    /// <summary>
    /// FaxDlg の概要の説明です
    /// </summary>
    public class IPFaxDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// A thin sunken line under the name rows; Load shows it for every address type except
        /// one-touch.
        /// </summary>
        private System.Windows.Forms.Label lblLine1;
        /// <summary>
        /// The reading field; FaxDlg_Load may disable it through the machine group's Cnread value,
        /// and then btnOK_Click skips checking it.
        /// </summary>
        private System.Windows.Forms.TextBox txtFurigana;
        /// <summary>
        /// The destination name; it is the only name field that btnOK_Click checks as required
        /// (empty not accepted).
        /// </summary>
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblFurigana;
        private System.Windows.Forms.Label lblName;
        /// <summary>
        /// Its DialogResult is Cancel and it is the form's CancelButton, so it closes the dialog
        /// without running any of the OK checks or writes.
        /// </summary>
        private System.Windows.Forms.Button bntCancel;
        /// <summary>
        /// The click handler closes the dialog with OK once the input passes the checks.
        /// </summary>
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// Holds the G3 or G3/G4 communication-mode items; it is visible only for G4-capable lines,
        /// and its selection can lock the ECM radio buttons.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSendMode;
        private System.Windows.Forms.Label lblSendMode;
        /// <summary>
        /// Holds the line-selection items for 1, 2, 6 or 8 lines; it stays enabled when hidden, so
        /// btnOK_Click still writes its auto selection.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbNetSend;
        private System.Windows.Forms.Label lblNetSend;
        /// <summary>
        /// Paired with rdbEcmTrue, and its Enabled state is always copied from it; btnOK_Click
        /// reads only rdbEcmTrue.Checked to tell the two apart.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbEcmFalse;
        private System.Windows.Forms.RadioButton rdbEcmTrue;
        private System.Windows.Forms.ComboBox cmbInternational;
        private System.Windows.Forms.Label lblInternational;
        private System.Windows.Forms.ComboBox cmbSendSpeed;
        private System.Windows.Forms.Label lblSendSpeed;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtFCode;
        private System.Windows.Forms.Label lblFCode;
        /// <summary>
        /// Shared by the fax number and the URI; ResetFaxNoUriUsing switches its label, its field
        /// name in error messages, its enabled state and its MaxLength.
        /// </summary>
        private System.Windows.Forms.TextBox txtFaxNoUri;
        private System.Windows.Forms.Label lblFaxNoUri;
        /// <summary>
        /// Access code entry; it is hidden and disabled for one-touch, personal and user-group
        /// addresses, and it is checked as numeric only while enabled.
        /// </summary>
        private System.Windows.Forms.TextBox txtAccessNo;
        /// <summary>
        /// Short name entry, shown only when the dialog is opened for a one-touch address.
        /// </summary>
        private System.Windows.Forms.TextBox txtOneTouch;
        private System.Windows.Forms.Label lblOneTouch;
        private System.Windows.Forms.Label lblAccessNo;
        private System.Windows.Forms.Label lblUriFlag;
        private System.Windows.Forms.Label lblUriComMode;
        private System.Windows.Forms.ComboBox cmbUriComMode;
        private System.Windows.Forms.Label lblEcm;
        /// <summary>
        /// Chooses between fax number and URI; any URI communication mode other than intranet
        /// forces it to fax number and disables it.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbUriFlag;

        #region 定数

        /// <summary>
        /// IPFaxEnable定数です。
        /// </summary>
        private class IpfaxEnableCode {
            // IPFaxEnable無効
            public const int Disabled = 0;
            // IPFaxG3(回線数1)
            public const int G3L1 = 1;
            // IPFaxG3(回線数2)
            public const int G3L2 = 2;
            // IPFaxG3(回線数6)
            public const int G3L6 = 3;
            // IPFaxG3(回線数8)
            public const int G3L8 = 4;
            // IPFaxG4
            public const int G4   = 5;
        }

        /// <summary>
        /// 宛先情報種別(種別は相手機のコンフィグ値である)定数です。
        /// </summary>
        private class MgTypeCode {
            // グループ
            public const string Group          = "10";
            // Eメール
            public const string Email          = "30";
            // IFax簡易
            public const string IFaxSimple     = "40";
            // IFax標準
            public const string IFaxFull       = "41";
            // Faxダイヤル(回線数1)
            public const string FaxG3L1        = "50";
            // Faxダイヤル(回線数2)
            public const string FaxG3L2        = "51";
            // Faxダイヤル(回線数6)
            public const string FaxG3L6        = "52";
            // Faxダイヤル(回線数8)
            public const string FaxG3L8        = "53";
            // FaxダイヤルG4
            public const string FaxG4          = "54";
            // IPFaxG3(回線数1)
            public const string IPFaxG3L1      = "60";
            // IPFaxG3(回線数2)
            public const string IPFaxG3L2      = "61";
            // IPFaxG3(回線数6)
            public const string IPFaxG3L6      = "62";
            // IPFaxG3(回線数8)
            public const string IPFaxG3L8      = "63";
            // IPFaxG4
            public const string IPFaxG4        = "64";
            // ファイル転送(SMB)
            public const string FileSMB        = "80";
            // ファイル転送(FTP)
            public const string FileFTP        = "81";
            // ファイル転送(IPX)
            public const string FileIPX        = "82";
            // ファイル転送(WebDAV)
            public const string FileWebDAV     = "83";
            // 標準サポート宛先リスト(Eメール, Fax, File対応)
            public const string AddressListStandard = "90";
            // ワンタッチ宛先リスト(Eメール, Fax対応)
            public const string AddressListOneTouch = "91";
            // アクセスコードサポート
            public const string AccessCodeSupport = "92";
            // BOXサポート
            public const string BoxSupport = "93";
            // PRINTサポート
            public const string PrintSupport = "94";
        }

        /// <summary>
        /// URI通信モードコンボボックスの値定数です。
        /// </summary>
        private class UriComModeCode {
            // イントラネット
            public const string Intranet      = "3";
            // NGN
            public const string Ngn           = "2";
            // NGNマイナンバー
            public const string NgnMyNumber   = "5";
            // VoIPゲートウェイ
            public const string VoIPGateway   = "4";
       }

        /// <summary>
        /// URI通信モードIPFaxAddress値定数です。
        /// </summary>
        private class UriComModeIPFaxAddressValue {
            // イントラネット
            public const string Intranet      = "ip_lsv";
            // NGN
            public const string Ngn           = "ip_ngn";
            // NGNマイナンバー
            public const string NgnMyNumber   = "ip_ngnmnum";
            // VoIPゲートウェイ
            public const string VoIPGateway   = "ip_gw";
       }

        /// <summary>
        /// ファクス番号/URIコンボボックスの値定数です。
        /// </summary>
        private class UriFlagCode {
            // ファクス番号
            public const string FaxNo = "0";
            // URI
            public const string Uri   = "1";
       }

        /// <summary>
        /// ファクス番号/URI値定数です。 
        /// </summary>
        private class UriFlagIPFaxAddressValue {
            // ファクス番号
            public const string FaxNo = "false";
            // URI
            public const string Uri   = "true";
       }

        /// <summary>
        /// 送信スタートスピードコンボボックスの値定数です。
        /// </summary>
        private class TxStartSpeedCode {
            // 4,800bps
            public const string Bps4800   = "4800";
            // 9,600bps
            public const string Bps9600   = "9600";
            // 14,400bps
            public const string Bps14400  = "14400";
            // 33,600bps
            public const string Bps33600  = "33600";
       }

        /// <summary>
        /// 国際送信コンボボックスの値定数です。
        /// </summary>
        private class ComModeCode {
            // 国内送信
            public const string Domestic       = "0";
            // 国際送信(1)
            public const string International1  = "1";
            // 国際送信(2)
            public const string International2  = "2";
            // 国際送信(3)
            public const string International3  = "3";
       }

        /// <summary>
        /// 国際送信IPFaxAddress値定数です。
        /// </summary>
        private class ComModeFaxAddressValue {
            // 国内送信
            public const string Domestic       = "domestic";
            // 国際送信(1)
            public const string International1  = "international1";
            // 国際送信(2)
            public const string International2  = "international2";
            // 国際送信(3)
            public const string International3  = "international3";
       }

        /// <summary>
        /// 回線選択コンボボックスの値定数です。
        /// </summary>
        private class LineSelectCode {
            // 回線1
            public const string Line1 = "1";
            // 回線2
            public const string Line2 = "2";
            // 回線3
            public const string Line3 = "3";
            // 回線4
            public const string Line4 = "4";
            // 回線5
            public const string Line5 = "5";
            // 回線6
            public const string Line6 = "6";
            // 回線7
            public const string Line7 = "7";
            // 回線8
            public const string Line8 = "8";
            // 自動
            public const string Auto  = "9";
       }

        /// <summary>
        /// 通信モードコンボボックスの値定数です。 
        /// </summary>
        private class ComProtocolCode {
            // G3のみ
            public const string G3   = "0";
            // G3・G4
            public const string G3G4 = "1";
       }

        /// <summary>
        /// 回線選択IPFaxAddress値定数です。 
        /// </summary>
        private class LineSelectFaxAddressValue {
            // 回線1
            public const string Line1 = "line1";

            // 回線2
            public const string Line2 = "line2";

            // 回線3
            public const string Line3 = "line3";

            // 回線4
            public const string Line4 = "line4";

            // 回線5
            public const string Line5 = "line5";

            // 回線6
            public const string Line6 = "line6";

            // 回線7
            public const string Line7 = "line7";

            // 回線8
            public const string Line8 = "line8";

            // 自動
            public const string Auto  = "auto";
       }

        /// <summary>
        /// ファクスプロトコルIPFaxAddress値定数です。 
        /// </summary>
        private class FaxprotocolFaxAddressValue {
            // ECM送信（する）
            public const string ECM   = "ecm";
            // G3のみ
            public const string G3    = "g3";
            // G3・G4
            public const string G4    = "g4";
        }

        /// <summary>
        /// ファクス番号/URIタグ名・画面名テキスト定数です。 
        /// </summary>
        private class FaxNoUriName
        {
            // ファクス番号
            public const string FaxNo = "ファクス番号";
            // URI
            public const string Uri   = "URI";
        }
        #endregion

        #region コントロールとフィールド値辞書

        /// <summary>
        /// Maps a control's Name to the bracketed field label that btnOK_Click puts into validation
        /// error messages. The entry for txtFaxNoUri is overwritten whenever the dialog switches
        /// between fax number and URI, so the message always names the field as it is currently
        /// labelled.
        /// </summary>
        public class CtrlFieldNameDict
        {
            // フィールド名・フィールド値辞書
            private System.Collections.Generic.Dictionary<string, string> _dict;
            /// <summary>
            /// コンストラクタです。
            /// </summary>
            /// <param name="nameTextArray">コントロール名・フィールド値配列</param>
            /// <exception cref="System.ArgumentException">例外が発生した場合️</exception>
            public CtrlFieldNameDict(string[,] nameTextArray)
            {
                // A duplicate control name makes Dictionary.Add throw ArgumentException; it is
                // logged, a generic message is shown, and the exception is rethrown to the dialog
                // constructor.
                try
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                    this._dict = new System.Collections.Generic.Dictionary<string, string>();
                    // GetLength(0) is the row count; column 0 of each row is the control name and
                    // column 1 the field label, so the seven-row table in the constructors yields
                    // seven entries.
                    int maxCnt = nameTextArray.GetLength(0);
                    for (int cnt = 0; cnt < maxCnt; cnt++)
                    {
                        this._dict.Add(nameTextArray[cnt, 0], nameTextArray[cnt, 1]);
                    }
                }
                catch (Exception ex)
                {
                    DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                    Message.ShowMessageDlg("9999");
                    throw;
                }
                finally
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                }
            }

            /// <summary>
            /// フィールド名を返します。
            /// </summary>
            /// <param name="ctrl">コントロールインスタンス</param>
            /// <returns>フィールド名</returns>
            public string GetFieldName(Control ctrl)
            {
                try
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                    // An unregistered control name yields an empty label instead of an exception,
                    // so the error message is still shown, only without a field name.
                    if (!_dict.TryGetValue(ctrl.Name, out string ret)) {
                        ret = "";
                    }
                    return ret;
                }
                catch (Exception ex)
                {
                    DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                    Message.ShowMessageDlg("9999");
                    throw;
                }
                finally
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                }
            }

            /// <summary>
            /// フィールド値を指定の値に置き換えます。
            /// </summary>
            /// <param name="ctrl">コントロールインスタンス</param>
            /// <param name="newVal">新しいフィールド値</param>
            public void ReplaceFieldValue(Control ctrl, string newVal)
            {
                try
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                    // The indexer adds the key when it is missing and overwrites it otherwise, so
                    // this never fails on an unknown control name.
                    this._dict[ctrl.Name] = newVal;
                }
                catch (Exception ex)
                {
                    DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                    Message.ShowMessageDlg("9999");
                    throw;
                }
                finally
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                }
            }
        }
        #endregion

        #region コンボボックスアイテム
        /// <summary>
        /// Pairs a stored code with the text shown in a combo box. The combo boxes hold these
        /// objects directly, and every handler casts SelectedItem back to CmbItem to read Code. The
        /// constructor is private, so instances come only from the nested Group class.
        /// </summary>
        private class CmbItem
        {
            private string _code;
            private string _dispName;

            #region プロパティ

            /// <summary>
            /// Read by the selection handlers and btnOK_Click to translate a selection into stored
            /// values; it is assigned only by the constructor.
            /// </summary>
            public string Code
            {
                get { return this._code; }
                private set { this._code = value; }
            }
            public string DisplayName
            {
                get { return this._dispName; }
                private set { this._dispName = value; }
            }
            #endregion

            #region コンストラクタ
            /// <summary>
            /// コンストラクタです。
            /// </summary>
            /// <param name="code">値文字列</param>
            /// <param name="dispName">表示名文字列</param>
            private CmbItem(string code, string dispName)
            {
                this.Code = code;
                this.DisplayName = dispName;
            }
            #endregion

            #region ネストクラス
            /// <summary>
            /// An ordered item list plus a code lookup. InitCmb adds the items in list order, so an
            /// item's list position is also its combo-box index, which is what lets GetIndexInGroup
            /// produce values for SelectedIndex.
            /// </summary>
            public class Group
            {
                private readonly Dictionary<string, CmbItem> _dict;
                private readonly List<CmbItem> _list;

                #region コンストラクタ

                /// <summary>
                /// コンストラクタです。
                /// </summary>
                /// <param name="src">コード・表示名配列</param>
                public Group(string[,] src)
                {
                    this._dict = new Dictionary<string, CmbItem>();
                    this._list = new List<CmbItem>();
                    // Rows are read in order; column 0 is the code and column 1 the display name.
                    int maxCnt = src.GetLength(0);
                    for (int cnt = 0; cnt < maxCnt; cnt++)
                    {
                        CmbItem item = new CmbItem(src[cnt, 0], src[cnt, 1]);
                        // A repeated code throws here, before the item reaches the list, so the
                        // dictionary and the list always hold the same items.
                        this._dict.Add(item._code, item);
                        this._list.Add(item);
                    }
                }
                #endregion

                #region メソッド

                /// <summary>
                /// アイテムを取得します。
                /// </summary>
                /// <param name="code">コード文字列</param>
                /// <returns>アイテム</returns>
                public CmbItem GetItem(string code)
                {
                    // Returns null instead of throwing when the code is not in the group.
                    if (!_dict.TryGetValue(code, out CmbItem item))
                    {
                        return null;
                    }
                    return item;
                }

                /// <summary>
                /// グループ内のインデックスを取得します。
                /// </summary>
                /// <param name="code">コード文字列</param>
                /// <returns>インデックス</returns>
                public int GetIndexInGroup(string code)
                {
                    // Gives the combo index of a code, or -1 when the code is absent. With the
                    // two-line list {"9","1","2"}, "2" gives 2, "9" gives 0 and "5" gives -1;
                    // assigning -1 to SelectedIndex leaves the combo box with no selection.
                    if (this._dict.TryGetValue(code, out CmbItem item))
                    {
                        return this._list.IndexOf(item);
                    }
                    return -1;
                }
                /// <summary>
                /// 反復子を返します。
                /// </summary>
                /// <returns>反復子</returns>
                public IEnumerator<CmbItem> GetEnumerator()
                {
                    // A public GetEnumerator is enough for foreach in InitCmb to walk the items in
                    // insertion order.
                    return this._list.GetEnumerator();
                }
                #endregion
            }
            #endregion
        }
        #endregion

        #region デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-owned components only on an explicit Dispose, then lets Form
            // release the controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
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
            this.cmbSendMode = new System.Windows.Forms.ComboBox();
            this.lblSendMode = new System.Windows.Forms.Label();
            this.cmbNetSend = new System.Windows.Forms.ComboBox();
            this.lblNetSend = new System.Windows.Forms.Label();
            this.rdbEcmFalse = new System.Windows.Forms.RadioButton();
            this.rdbEcmTrue = new System.Windows.Forms.RadioButton();
            this.cmbInternational = new System.Windows.Forms.ComboBox();
            this.lblInternational = new System.Windows.Forms.Label();
            this.cmbSendSpeed = new System.Windows.Forms.ComboBox();
            this.lblSendSpeed = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtFCode = new System.Windows.Forms.TextBox();
            this.lblFCode = new System.Windows.Forms.Label();
            this.txtFaxNoUri = new System.Windows.Forms.TextBox();
            this.lblFaxNoUri = new System.Windows.Forms.Label();
            this.txtAccessNo = new System.Windows.Forms.TextBox();
            this.txtOneTouch = new System.Windows.Forms.TextBox();
            this.lblOneTouch = new System.Windows.Forms.Label();
            this.lblAccessNo = new System.Windows.Forms.Label();
            this.lblUriFlag = new System.Windows.Forms.Label();
            this.lblUriComMode = new System.Windows.Forms.Label();
            this.cmbUriComMode = new System.Windows.Forms.ComboBox();
            this.lblEcm = new System.Windows.Forms.Label();
            this.cmbUriFlag = new System.Windows.Forms.ComboBox();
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
            this.txtFurigana.Location = new System.Drawing.Point(157, 38);
            this.txtFurigana.Name = "txtFurigana";
            this.txtFurigana.Size = new System.Drawing.Size(224, 19);
            this.txtFurigana.TabIndex = 3;
            this.txtFurigana.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(157, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(224, 19);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblFurigana
            // 
            this.lblFurigana.AutoSize = true;
            this.lblFurigana.Location = new System.Drawing.Point(8, 43);
            this.lblFurigana.Name = "lblFurigana";
            this.lblFurigana.Size = new System.Drawing.Size(102, 12);
            this.lblFurigana.TabIndex = 2;
            this.lblFurigana.Text = "フリガナ（半角入力）:";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(8, 16);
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
            this.bntCancel.TabIndex = 31;
            this.bntCancel.Text = "キャンセル";
            this.bntCancel.UseVisualStyleBackColor = true;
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
            // cmbSendMode
            // 
            this.cmbSendMode.FormattingEnabled = true;
            this.cmbSendMode.Location = new System.Drawing.Point(367, 285);
            this.cmbSendMode.Name = "cmbSendMode";
            this.cmbSendMode.Size = new System.Drawing.Size(97, 20);
            this.cmbSendMode.TabIndex = 27;
            this.cmbSendMode.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblSendMode
            // 
            this.lblSendMode.AutoSize = true;
            this.lblSendMode.Location = new System.Drawing.Point(297, 285);
            this.lblSendMode.Name = "lblSendMode";
            this.lblSendMode.Size = new System.Drawing.Size(59, 12);
            this.lblSendMode.TabIndex = 26;
            this.lblSendMode.Text = "通信モード:";
            // 
            // cmbNetSend
            // 
            this.cmbNetSend.FormattingEnabled = true;
            this.cmbNetSend.Location = new System.Drawing.Point(367, 255);
            this.cmbNetSend.Name = "cmbNetSend";
            this.cmbNetSend.Size = new System.Drawing.Size(97, 20);
            this.cmbNetSend.TabIndex = 25;
            this.cmbNetSend.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblNetSend
            // 
            this.lblNetSend.AutoSize = true;
            this.lblNetSend.Location = new System.Drawing.Point(297, 258);
            this.lblNetSend.Name = "lblNetSend";
            this.lblNetSend.Size = new System.Drawing.Size(55, 12);
            this.lblNetSend.TabIndex = 24;
            this.lblNetSend.Text = "回線選択:";
            // 
            // rdbEcmFalse
            // 
            this.rdbEcmFalse.AutoSize = true;
            this.rdbEcmFalse.Location = new System.Drawing.Point(160, 336);
            this.rdbEcmFalse.Name = "rdbEcmFalse";
            this.rdbEcmFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbEcmFalse.TabIndex = 23;
            this.rdbEcmFalse.TabStop = true;
            this.rdbEcmFalse.Text = "しない";
            this.rdbEcmFalse.UseVisualStyleBackColor = true;
            this.rdbEcmFalse.CheckedChanged += new System.EventHandler(this.Value_Changed);
            // 
            // rdbEcmTrue
            // 
            this.rdbEcmTrue.AutoSize = true;
            this.rdbEcmTrue.Location = new System.Drawing.Point(160, 317);
            this.rdbEcmTrue.Name = "rdbEcmTrue";
            this.rdbEcmTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbEcmTrue.TabIndex = 22;
            this.rdbEcmTrue.TabStop = true;
            this.rdbEcmTrue.Text = "する";
            this.rdbEcmTrue.UseVisualStyleBackColor = true;
            this.rdbEcmTrue.CheckedChanged += new System.EventHandler(this.Value_Changed);
            // 
            // cmbInternational
            // 
            this.cmbInternational.FormattingEnabled = true;
            this.cmbInternational.Location = new System.Drawing.Point(157, 285);
            this.cmbInternational.Name = "cmbInternational";
            this.cmbInternational.Size = new System.Drawing.Size(97, 20);
            this.cmbInternational.TabIndex = 20;
            this.cmbInternational.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblInternational
            // 
            this.lblInternational.AutoSize = true;
            this.lblInternational.Location = new System.Drawing.Point(11, 285);
            this.lblInternational.Name = "lblInternational";
            this.lblInternational.Size = new System.Drawing.Size(55, 12);
            this.lblInternational.TabIndex = 19;
            this.lblInternational.Text = "国際送信:";
            // 
            // cmbSendSpeed
            // 
            this.cmbSendSpeed.FormattingEnabled = true;
            this.cmbSendSpeed.Location = new System.Drawing.Point(157, 255);
            this.cmbSendSpeed.Name = "cmbSendSpeed";
            this.cmbSendSpeed.Size = new System.Drawing.Size(97, 20);
            this.cmbSendSpeed.TabIndex = 18;
            this.cmbSendSpeed.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblSendSpeed
            // 
            this.lblSendSpeed.AutoSize = true;
            this.lblSendSpeed.Location = new System.Drawing.Point(11, 258);
            this.lblSendSpeed.Name = "lblSendSpeed";
            this.lblSendSpeed.Size = new System.Drawing.Size(103, 12);
            this.lblSendSpeed.TabIndex = 17;
            this.lblSendSpeed.Text = "送信スタートスピード:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(157, 223);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(187, 19);
            this.txtPassword.TabIndex = 16;
            this.txtPassword.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(11, 226);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(54, 12);
            this.lblPassword.TabIndex = 15;
            this.lblPassword.Text = "パスワード:";
            // 
            // txtFCode
            // 
            this.txtFCode.Location = new System.Drawing.Point(157, 194);
            this.txtFCode.Name = "txtFCode";
            this.txtFCode.Size = new System.Drawing.Size(187, 19);
            this.txtFCode.TabIndex = 14;
            this.txtFCode.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblFCode
            // 
            this.lblFCode.AutoSize = true;
            this.lblFCode.Location = new System.Drawing.Point(11, 197);
            this.lblFCode.Name = "lblFCode";
            this.lblFCode.Size = new System.Drawing.Size(41, 12);
            this.lblFCode.TabIndex = 13;
            this.lblFCode.Text = "Fコード:";
            // 
            // txtFaxNoUri
            // 
            this.txtFaxNoUri.Location = new System.Drawing.Point(157, 163);
            this.txtFaxNoUri.Name = "txtFaxNoUri";
            this.txtFaxNoUri.Size = new System.Drawing.Size(307, 19);
            this.txtFaxNoUri.TabIndex = 12;
            this.txtFaxNoUri.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblFaxNoUri
            // 
            this.lblFaxNoUri.AutoSize = true;
            this.lblFaxNoUri.Location = new System.Drawing.Point(11, 166);
            this.lblFaxNoUri.Name = "lblFaxNoUri";
            this.lblFaxNoUri.Size = new System.Drawing.Size(63, 12);
            this.lblFaxNoUri.TabIndex = 11;
            this.lblFaxNoUri.Text = "ファクス番号:";
            // 
            // txtAccessNo
            // 
            this.txtAccessNo.Location = new System.Drawing.Point(157, 360);
            this.txtAccessNo.Name = "txtAccessNo";
            this.txtAccessNo.Size = new System.Drawing.Size(129, 19);
            this.txtAccessNo.TabIndex = 29;
            this.txtAccessNo.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // txtOneTouch
            // 
            this.txtOneTouch.Location = new System.Drawing.Point(157, 67);
            this.txtOneTouch.Name = "txtOneTouch";
            this.txtOneTouch.Size = new System.Drawing.Size(115, 19);
            this.txtOneTouch.TabIndex = 5;
            this.txtOneTouch.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblOneTouch
            // 
            this.lblOneTouch.AutoSize = true;
            this.lblOneTouch.Location = new System.Drawing.Point(8, 70);
            this.lblOneTouch.Name = "lblOneTouch";
            this.lblOneTouch.Size = new System.Drawing.Size(141, 12);
            this.lblOneTouch.TabIndex = 4;
            this.lblOneTouch.Text = "ワンタッチ名称(全角入力可):";
            // 
            // lblAccessNo
            // 
            this.lblAccessNo.AutoSize = true;
            this.lblAccessNo.Location = new System.Drawing.Point(11, 363);
            this.lblAccessNo.Name = "lblAccessNo";
            this.lblAccessNo.Size = new System.Drawing.Size(67, 12);
            this.lblAccessNo.TabIndex = 28;
            this.lblAccessNo.Text = "アクセス番号:";
            // 
            // lblUriFlag
            // 
            this.lblUriFlag.AutoSize = true;
            this.lblUriFlag.Location = new System.Drawing.Point(11, 135);
            this.lblUriFlag.Name = "lblUriFlag";
            this.lblUriFlag.Size = new System.Drawing.Size(88, 12);
            this.lblUriFlag.TabIndex = 9;
            this.lblUriFlag.Text = "ファクス番号/URI:";
            // 
            // lblUriComMode
            // 
            this.lblUriComMode.AutoSize = true;
            this.lblUriComMode.Location = new System.Drawing.Point(11, 105);
            this.lblUriComMode.Name = "lblUriComMode";
            this.lblUriComMode.Size = new System.Drawing.Size(78, 12);
            this.lblUriComMode.TabIndex = 7;
            this.lblUriComMode.Text = "URI通信モード:";
            // 
            // cmbUriComMode
            // 
            this.cmbUriComMode.FormattingEnabled = true;
            this.cmbUriComMode.Location = new System.Drawing.Point(157, 102);
            this.cmbUriComMode.Name = "cmbUriComMode";
            this.cmbUriComMode.Size = new System.Drawing.Size(130, 20);
            this.cmbUriComMode.TabIndex = 8;
            this.cmbUriComMode.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblEcm
            // 
            this.lblEcm.AutoSize = true;
            this.lblEcm.Location = new System.Drawing.Point(11, 319);
            this.lblEcm.Name = "lblEcm";
            this.lblEcm.Size = new System.Drawing.Size(55, 12);
            this.lblEcm.TabIndex = 21;
            this.lblEcm.Text = "ECM送信:";
            // 
            // cmbUriFlag
            // 
            this.cmbUriFlag.FormattingEnabled = true;
            this.cmbUriFlag.Location = new System.Drawing.Point(157, 132);
            this.cmbUriFlag.Name = "cmbUriFlag";
            this.cmbUriFlag.Size = new System.Drawing.Size(130, 20);
            this.cmbUriFlag.TabIndex = 10;
            this.cmbUriFlag.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // IPFaxDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bntCancel;
            this.ClientSize = new System.Drawing.Size(509, 399);
            this.Controls.Add(this.cmbUriFlag);
            this.Controls.Add(this.lblEcm);
            this.Controls.Add(this.cmbUriComMode);
            this.Controls.Add(this.lblUriComMode);
            this.Controls.Add(this.lblUriFlag);
            this.Controls.Add(this.txtOneTouch);
            this.Controls.Add(this.lblOneTouch);
            this.Controls.Add(this.txtAccessNo);
            this.Controls.Add(this.lblAccessNo);
            this.Controls.Add(this.cmbSendMode);
            this.Controls.Add(this.lblSendMode);
            this.Controls.Add(this.cmbNetSend);
            this.Controls.Add(this.lblNetSend);
            this.Controls.Add(this.rdbEcmFalse);
            this.Controls.Add(this.rdbEcmTrue);
            this.Controls.Add(this.cmbInternational);
            this.Controls.Add(this.lblInternational);
            this.Controls.Add(this.cmbSendSpeed);
            this.Controls.Add(this.lblSendSpeed);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtFCode);
            this.Controls.Add(this.lblFCode);
            this.Controls.Add(this.txtFaxNoUri);
            this.Controls.Add(this.lblFaxNoUri);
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
            this.Name = "IPFaxDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IPファクス";
            this.Load += new System.EventHandler(this.FaxDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

        #region フィールド変数

        /// <summary>
        /// Setting defaults; used to fill controls when adding and as fallbacks in btnOK_Click when
        /// a combo box is disabled.
        /// </summary>
        private SettingInfo _sInfo;
        /// <summary>
        /// Machine-group format values; each one decides whether a control is enabled and, for text
        /// boxes, its MaxLength and validation limits.
        /// </summary>
        private MachineGroupInfo _mgInfo;

        /// <summary>
        /// Line capability code, compared against IpfaxEnableCode in FaxDlg_Load to choose the line
        /// and mode lists.
        /// </summary>
        private int _ipfaxEnable;

        /// <summary>
        /// The address read from in edit mode and written into by btnOK_Click; the caller sees the
        /// results in the same instance it passed in.
        /// </summary>
        private IPFaxAddress _ipfax;

        /// <summary>
        /// Decides whether the one-touch layout is shown and whether the access code box appears.
        /// </summary>
        private CommonUtil.AddressType _AddrType;

        /// <summary>
        /// True when adding a destination, false when editing an existing one.
        /// </summary>
        private bool _addFlag;
        /// <summary>
        /// Backing field for IsUpdate; only Value_Changed sets it, and only after Load has
        /// finished.
        /// </summary>
        private bool _isUpdate;
        // Form_Load終了フラグ
        private bool _finPageLoad;

        // URIである
        private bool _uriFlag;

        /// <summary>
        /// Item groups built once per dialog instance and never changed after construction.
        /// </summary>
        private CmbItem.Group _cmbUriComModeItems;
        private CmbItem.Group _cmbUriFlagItems;
        private CmbItem.Group _cmbSendSpeedItems;
        private CmbItem.Group _cmbInternationalItems;
        private CmbItem.Group _cmbNetSendItemsL1;
        private CmbItem.Group _cmbNetSendItemsL2;
        private CmbItem.Group _cmbNetSendItemsL6;
        private CmbItem.Group _cmbNetSendItemsL8;
        /// <summary>
        /// Points to one of the four line lists, chosen in FaxDlg_Load from _ipfaxEnable.
        /// </summary>
        private CmbItem.Group _cmbNetSendItems;
        private CmbItem.Group _cmbSendModeItemsG3;
        private CmbItem.Group _cmbSendModeItemsG3G4;
        /// <summary>
        /// Points to the G3-only or G3/G4 list, chosen in FaxDlg_Load from _ipfaxEnable.
        /// </summary>
        private CmbItem.Group _cmbSendModeItems;

        /// <summary>
        /// Control-name to field-label table used for validation messages; see CtrlFieldNameDict.
        /// </summary>
        private CtrlFieldNameDict _ctrlFldDict;
        #endregion

        #region 公開プロパティ
        /// <summary>
        /// The caller can read this after the dialog closes to learn whether the user changed any
        /// input after loading.
        /// </summary>
        public bool IsUpdate
        {
            get
            {
                return _isUpdate;
            }
            set
            {
                _isUpdate = value;
            }
        }
        #endregion

        #region プロセスメソッド

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public IPFaxDlg()
        {
            // Builds the same item groups and field-label table as the main constructor, but
            // leaves the settings, machine-group and address fields unset.
            string[,] uriComModeCmbItems = new string[,]
            {
                    { UriComModeCode.Intranet,     "イントラネット" }
                   ,{ UriComModeCode.Ngn,          "NGN" }
                   ,{ UriComModeCode.NgnMyNumber,  "NGNマイナンバー" }
                   ,{ UriComModeCode.VoIPGateway,   "VoIPゲートウェイ" }
            };
            this._cmbUriComModeItems = new CmbItem.Group(uriComModeCmbItems);

            string[,] uriFlagCmbItems = new string[,]
            {
                    { UriFlagCode.FaxNo,      FaxNoUriName.FaxNo }
                   ,{ UriFlagCode.Uri,        FaxNoUriName.Uri }
            };
            this._cmbUriFlagItems = new CmbItem.Group(uriFlagCmbItems);

            string[,] sendSpeedCmbItems = new string[,]
            {
                    { TxStartSpeedCode.Bps4800,   "4,800bps" }
                   ,{ TxStartSpeedCode.Bps9600,   "9,600bps" }
                   ,{ TxStartSpeedCode.Bps14400,  "14,400bps" }
                   ,{ TxStartSpeedCode.Bps33600,  "33,600bps" }
            };
            this._cmbSendSpeedItems = new CmbItem.Group(sendSpeedCmbItems);

            string[,] interCmbItems = new string[,]
            {
                    { ComModeCode.Domestic,        "国内送信" }
                   ,{ ComModeCode.International1,  "国際送信(1)" }
                   ,{ ComModeCode.International2,  "国際送信(2)" }
                   ,{ ComModeCode.International3,  "国際送信(3)" }
            };
            this._cmbInternationalItems = new CmbItem.Group(interCmbItems);

            // Every line list starts with the auto code "9", so index 0 is always auto selection;
            // the add path relies on this when it falls back to 0.
            string[,] netSendCmbItemsL1 = new string[,]
            {
                    { "9", "自動選択" }
                   ,{ "1", "回線1" }
            };
            this._cmbNetSendItemsL1 = new CmbItem.Group(netSendCmbItemsL1);

            string[,] netSendCmbItemsL2 = new string[,]
            {
                    { "9", "自動選択" }
                   ,{ "1", "回線1" }
                   ,{ "2", "回線2" }
            };
            this._cmbNetSendItemsL2 = new CmbItem.Group(netSendCmbItemsL2);

            string[,] netSendCmbItemsL6 = new string[,]
            {
                    { "9", "自動選択" }
                   ,{ "1", "回線1" }
                   ,{ "2", "回線2" }
                   ,{ "3", "回線3" }
                   ,{ "4", "回線4" }
                   ,{ "5", "回線5" }
                   ,{ "6", "回線6" }
            };
            this._cmbNetSendItemsL6 = new CmbItem.Group(netSendCmbItemsL6);

            string[,] netSendCmbItemsL8 = new string[,]
            {
                    { "9", "自動選択" }
                   ,{ "1", "回線1" }
                   ,{ "2", "回線2" }
                   ,{ "3", "回線3" }
                   ,{ "4", "回線4" }
                   ,{ "5", "回線5" }
                   ,{ "6", "回線6" }
                   ,{ "7", "回線7" }
                   ,{ "8", "回線8" }
            };
            this._cmbNetSendItemsL8 = new CmbItem.Group(netSendCmbItemsL8);

            // A single-item list, so index 0 is always G3 only.
            string[,] sendModeCmbItemsG3 = new string[,]
            {
                    { ComProtocolCode.G3,    "G3のみ" }
            };
            this._cmbSendModeItemsG3 = new CmbItem.Group(sendModeCmbItemsG3);

            string[,] sendModeCmbItemsG3G4 = new string[,]
            {
                   { ComProtocolCode.G3,      "G3のみ" }
                  ,{ ComProtocolCode.G3G4,    "G3・G4" }
            };
            this._cmbSendModeItemsG3G4 = new CmbItem.Group(sendModeCmbItemsG3G4);

            // The txtFaxNoUri entry starts as the fax-number label; ResetFaxNoUriUsing replaces it
            // when URI mode is used.
            string[,] ctrlAndfldDict = new string[,]
            {
                 { "txtName", "[宛先名]" }
                ,{ "txtFurigana", "[フリガナ]" }
                ,{ "txtOneTouch", "[ワンタッチ名称]" }
                ,{ "txtFaxNoUri", "[ファクス番号]" }
                ,{ "txtFCode", "[Fコード]" }
                ,{ "txtPassword", "[パスワード]" }
                ,{ "txtAccessNo", "[アクセス番号]" }
            };
            this._ctrlFldDict = new CtrlFieldNameDict(ctrlAndfldDict);

            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="ipfax">IPFaxAddress情報</param>
        /// <param name="sInfo">setting.ini情報</param>
        /// <param name="machineId">機種名</param>
        /// <param name="ipfaxEnable">ダイヤルタイプ</param>
        /// <param name="addressType">起動画面種別</param>
        /// <param name="addFlag">登録ボタン・編集ボタンON/OF</param>
        public IPFaxDlg(IPFaxAddress ipfax, SettingInfo sInfo, string machineId, int ipfaxEnable, CommonUtil.AddressType addressType, bool addFlag)
        {
            // The item groups must exist before InitializeComponent, because the Load handler it
            // attaches reads them.
            string[,] uriComModeCmbItems = new string[,]
            {
                    { UriComModeCode.Intranet,     "イントラネット" }
                   ,{ UriComModeCode.Ngn,          "NGN" }
                   ,{ UriComModeCode.NgnMyNumber,  "NGNマイナンバー" }
                   ,{ UriComModeCode.VoIPGateway,   "VoIPゲートウェイ" }
            };
            this._cmbUriComModeItems = new CmbItem.Group(uriComModeCmbItems);

            string[,] uriFlagCmbItems = new string[,]
            {
                    { UriFlagCode.FaxNo,      FaxNoUriName.FaxNo }
                   ,{ UriFlagCode.Uri,        FaxNoUriName.Uri }
            };
            this._cmbUriFlagItems = new CmbItem.Group(uriFlagCmbItems);

            string[,] sendSpeedCmbItems = new string[,]
            {
                    { TxStartSpeedCode.Bps4800,   "4,800bps" }
                   ,{ TxStartSpeedCode.Bps9600,   "9,600bps" }
                   ,{ TxStartSpeedCode.Bps14400,  "14,400bps" }
                   ,{ TxStartSpeedCode.Bps33600,  "33,600bps" }
            };
            this._cmbSendSpeedItems = new CmbItem.Group(sendSpeedCmbItems);

            string[,] interCmbItems = new string[,]
            {
                    { ComModeCode.Domestic,        "国内送信" }
                   ,{ ComModeCode.International1,  "国際送信(1)" }
                   ,{ ComModeCode.International2,  "国際送信(2)" }
                   ,{ ComModeCode.International3,  "国際送信(3)" }
            };
            this._cmbInternationalItems = new CmbItem.Group(interCmbItems);

            string[,] netSendCmbItemsL1 = new string[,]
            {
                    { "9", "自動選択" }
                   ,{ "1", "回線1" }
            };
            this._cmbNetSendItemsL1 = new CmbItem.Group(netSendCmbItemsL1);

            string[,] netSendCmbItemsL2 = new string[,]
            {
                    { "9", "自動選択" }
                   ,{ "1", "回線1" }
                   ,{ "2", "回線2" }
            };
            this._cmbNetSendItemsL2 = new CmbItem.Group(netSendCmbItemsL2);

            string[,] netSendCmbItemsL6 = new string[,]
            {
                    { "9", "自動選択" }
                   ,{ "1", "回線1" }
                   ,{ "2", "回線2" }
                   ,{ "3", "回線3" }
                   ,{ "4", "回線4" }
                   ,{ "5", "回線5" }
                   ,{ "6", "回線6" }
            };
            this._cmbNetSendItemsL6 = new CmbItem.Group(netSendCmbItemsL6);

            string[,] netSendCmbItemsL8 = new string[,]
            {
                    { "9", "自動選択" }
                   ,{ "1", "回線1" }
                   ,{ "2", "回線2" }
                   ,{ "3", "回線3" }
                   ,{ "4", "回線4" }
                   ,{ "5", "回線5" }
                   ,{ "6", "回線6" }
                   ,{ "7", "回線7" }
                   ,{ "8", "回線8" }
            };
            this._cmbNetSendItemsL8 = new CmbItem.Group(netSendCmbItemsL8);

            string[,] sendModeCmbItemsG3 = new string[,]
            {
                    { ComProtocolCode.G3,    "G3のみ" }
            };
            this._cmbSendModeItemsG3 = new CmbItem.Group(sendModeCmbItemsG3);

            string[,] sendModeCmbItemsG3G4 = new string[,]
            {
                   { ComProtocolCode.G3,      "G3のみ" }
                  ,{ ComProtocolCode.G3G4,    "G3・G4" }
            };
            this._cmbSendModeItemsG3G4 = new CmbItem.Group(sendModeCmbItemsG3G4);

            string[,] ctrlAndfldDict = new string[,]
            {
                 { "txtName", "[宛先名]" }
                ,{ "txtFurigana", "[フリガナ]" }
                ,{ "txtOneTouch", "[ワンタッチ名称]" }
                ,{ "txtFaxNoUri", "[ファクス番号]" }
                ,{ "txtFCode", "[Fコード]" }
                ,{ "txtPassword", "[パスワード]" }
                ,{ "txtAccessNo", "[アクセス番号]" }
            };
            this._ctrlFldDict = new CtrlFieldNameDict(ctrlAndfldDict);

            //
            // setting.ini情報
            //
            _sInfo = sInfo;

            //
            // 機種情報
            //
            _mgInfo = _sInfo.GetMachineGroup(machineId);

            // Plain copies of the arguments; _ipfax is kept so btnOK_Click can write into the
            // caller's object.
            _ipfaxEnable = ipfaxEnable;
            _ipfax = ipfax;
            _AddrType = addressType;
            // The URI flag set next comes from the setting default when adding and from the stored
            // Uriflag string when editing; FaxDlg_Load relies on it to pick the URI or dial-number
            // source for txtFaxNoUri.
            _addFlag = addFlag;
            // 「URIである」
            _uriFlag = _addFlag ? CommonUtil.IsTrueSIVal(_sInfo.UriFlag_ip) : CommonUtil.IsTrueString(_ipfax.Uriflag);

            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary>
        /// FaxDlg_Loadページロードです。
        /// </summary>
        /// <param name="sender">発生元</param>
        /// <param name="e">イベント情報</param>
        private void FaxDlg_Load(object sender, EventArgs e)
        {
            // An exception anywhere in Load is logged and reported, and Load returns early; the
            // dialog still opens, with only the controls filled so far.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Defaults for the capability switch: the line combo is shown and ECM locking is
                // off, unless a case below changes them.
                bool lineSelect = true;
                bool enaableEcm = false;

                // Maps the capability code to lists. For example, G3L6 gives the seven-item line
                // list shown to the user with G3-only mode; G4 gives the single-line list hidden,
                // G3/G4 modes shown and ECM locking on. Disabled and any unknown code are handled
                // like G3L1.
                switch (_ipfaxEnable)
                {
                    case IpfaxEnableCode.G3L1:
                        _cmbNetSendItems = _cmbNetSendItemsL1;
                        _cmbSendModeItems = _cmbSendModeItemsG3;
                        lineSelect = false;
                        break;
                    case IpfaxEnableCode.G3L2:
                        _cmbNetSendItems = _cmbNetSendItemsL2;
                        _cmbSendModeItems = _cmbSendModeItemsG3;
                        break;
                    case IpfaxEnableCode.G3L6:
                        _cmbNetSendItems = _cmbNetSendItemsL6;
                        _cmbSendModeItems = _cmbSendModeItemsG3;
                        break;
                    case IpfaxEnableCode.G3L8:
                        _cmbNetSendItems = _cmbNetSendItemsL8;
                        _cmbSendModeItems = _cmbSendModeItemsG3;
                        break;
                    case IpfaxEnableCode.G4:
                        _cmbNetSendItems = _cmbNetSendItemsL1;
                        _cmbSendModeItems = _cmbSendModeItemsG3G4;
                        lineSelect = false;
                        enaableEcm = true;
                        break;
                    default:
                        _cmbNetSendItems = _cmbNetSendItemsL1;
                        _cmbSendModeItems = _cmbSendModeItemsG3;
                        lineSelect = false;
                        break;
                }

                //
                // コンボボックス(URI通信モード)
                // 
                InitCmb(cmbUriComMode, _cmbUriComModeItems);

                //
                // コンボボックス(ファクス番号/URI)
                // 
                InitCmb(cmbUriFlag, _cmbUriFlagItems);

                //
                // コンボボックス(送信スタートスピード)
                // 
                InitCmb(cmbSendSpeed, _cmbSendSpeedItems);

                //
                // コンボボックス(国際送信)
                // 
                InitCmb(cmbInternational, _cmbInternationalItems);

                //
                // コンボボックス(回線選択)
                // 
                InitCmb(cmbNetSend, _cmbNetSendItems);

                //
                // コンボボックス(通信モード)
                // 
                InitCmb(cmbSendMode, _cmbSendModeItems);

                // Add mode: values come from setting defaults. The text boxes are still enabled
                // here, so SetControlPropBySIVal writes them; the machine-group pass further down
                // may disable them afterwards without clearing the text.
                if (_addFlag)
                {
                    //
                    // 宛先－追加の場合
                    //
                    txtName.Text = "";
                    txtFurigana.Text = "";
                    txtOneTouch.Text = "";
                    // A setting value that is not in the group gives -1, which leaves the combo
                    // box without a selection.
                    cmbUriComMode.SelectedIndex = _cmbUriComModeItems.GetIndexInGroup(_sInfo.UriComMode_ip);
                    cmbUriFlag.SelectedIndex = _cmbUriFlagItems.GetIndexInGroup(_sInfo.UriFlag_ip);
                    // The fax number box is filled before ResetFaxNoUriUsing, which may disable it
                    // and would then make SetControlPropBySIVal skip the text.
                    SetControlPropBySIVal(txtFaxNoUri, _uriFlag ? _sInfo.Uri_ip : _sInfo.DialData_ip);
                    ResetFaxNoUriUsing();
                    SetControlPropBySIVal(txtFCode, _sInfo.FaxSub_ip);
                    SetControlPropBySIVal(txtPassword, _sInfo.FaxPwd_ip);


                    cmbSendSpeed.SelectedIndex = _cmbSendSpeedItems.GetIndexInGroup(_sInfo.TxStartSpeed_ip);
                    cmbInternational.SelectedIndex = _cmbInternationalItems.GetIndexInGroup(_sInfo.ComMode_ip);

                    // A setting of "0" checks the ECM on button; any other value checks the off
                    // button.
                    if (_sInfo.FaxProtocol_ip.Equals("0")) 
                    {
                        rdbEcmTrue.Checked = true;
                    } 
                    else 
                    {
                        rdbEcmFalse.Checked = true;
                    }

                    // Both a missing code (-1) and index 0 resolve to 0, which is auto selection
                    // in every line list. For example, a default of "7" on a two-line machine
                    // gives -1 and falls back to auto.
                    int indx = _cmbNetSendItems.GetIndexInGroup(_sInfo.LineSelect_ip);
                    cmbNetSend.SelectedIndex = 0 < indx ? indx : 0;

                    // Same fallback as the line selection; index 0 is G3 only in both mode lists.
                    int indx2 = _cmbSendModeItems.GetIndexInGroup(_sInfo.ComProtocol_ip);
                    cmbSendMode.SelectedIndex = 0 < indx2 ? indx2 : 0;
                    SetControlPropBySIVal(txtAccessNo, _sInfo.AccessCode);
                } 
                else 
                {
                    //
                    // 宛先－編集の場合
                    //
                    txtName.Text = _ipfax.Cn;
                    txtFurigana.Text = _ipfax.Cnread;
                    txtOneTouch.Text = _ipfax.Cnshort;
                    // An unrecognised stored mode keeps 0, the intranet item.
                    int work5 = 0;
                    switch (_ipfax.Uricommode) 
                    {
                        case UriComModeIPFaxAddressValue.Intranet:
                            work5 = _cmbUriComModeItems.GetIndexInGroup(UriComModeCode.Intranet);
                            break;
                        case UriComModeIPFaxAddressValue.Ngn:
                            work5 = _cmbUriComModeItems.GetIndexInGroup(UriComModeCode.Ngn);
                            break;
                        case UriComModeIPFaxAddressValue.NgnMyNumber:
                            work5 = _cmbUriComModeItems.GetIndexInGroup(UriComModeCode.NgnMyNumber);
                            break;
                        case UriComModeIPFaxAddressValue.VoIPGateway:
                            work5 = _cmbUriComModeItems.GetIndexInGroup(UriComModeCode.VoIPGateway);
                            break;
                    }
                    cmbUriComMode.SelectedIndex = work5;

                    // An unrecognised stored flag keeps 0, the fax-number item.
                    int work6 = 0;
                    switch (_ipfax.Uriflag)
                    {
                        case UriFlagIPFaxAddressValue.FaxNo:
                            work6 = _cmbUriFlagItems.GetIndexInGroup(UriFlagCode.FaxNo);
                            break;
                        case UriFlagIPFaxAddressValue.Uri:
                            work6 = _cmbUriFlagItems.GetIndexInGroup(UriFlagCode.Uri);
                            break;
                    }
                    cmbUriFlag.SelectedIndex = work6;

                    // _uriFlag still holds the stored Uriflag here, so the box shows the stored
                    // URI or the stored dial number to match the flag.
                    SetControlPropByString(txtFaxNoUri, _uriFlag ? _ipfax.Uri : _ipfax.Dialdata);
                    ResetFaxNoUriUsing();
                    SetControlPropByString(txtFCode, _ipfax.Sub);
                    SetControlPropByString(txtPassword, _ipfax.Pwd);

                    // A speed not in the list gives -1 and falls back to index 0, 4,800bps.
                    int indxSendSpeed = 0;
                    indxSendSpeed = _cmbSendSpeedItems.GetIndexInGroup(_ipfax.Txstartspeed);
                    cmbSendSpeed.SelectedIndex = indxSendSpeed > 0 ? indxSendSpeed : 0;

                    // An unrecognised stored value keeps 0, domestic.
                    int work8 = 0;
                    switch (_ipfax.Commode) 
                    {
                        case ComModeFaxAddressValue.Domestic:
                            work8 = _cmbInternationalItems.GetIndexInGroup(ComModeCode.Domestic);
                            break;
                        case ComModeFaxAddressValue.International1:
                            work8 = _cmbInternationalItems.GetIndexInGroup(ComModeCode.International1);
                            break;
                        case ComModeFaxAddressValue.International2:
                            work8 = _cmbInternationalItems.GetIndexInGroup(ComModeCode.International2);
                            break;
                        case ComModeFaxAddressValue.International3:
                            work8 = _cmbInternationalItems.GetIndexInGroup(ComModeCode.International3);
                            break;
                    }
                    cmbInternational.SelectedIndex = work8;

                    // The stored protocol sets both the ECM radio buttons and the mode combo: ecm
                    // and g3 both select G3 only and differ only in the radio button; g4 selects
                    // G3/G4 with ECM off. Any other value is treated like ecm.
                    int work9 = 0;
                    switch (_ipfax.Faxprotocol)
                    {
                        case FaxprotocolFaxAddressValue.ECM:
                            // ECM送信（する）
                            rdbEcmTrue.Checked = true;
                            work9 = _cmbSendModeItems.GetIndexInGroup(ComProtocolCode.G3);
                            break;
                        case FaxprotocolFaxAddressValue.G3:
                            // ECM送信（しない） - G3
                            rdbEcmFalse.Checked = true;
                            work9 = _cmbSendModeItems.GetIndexInGroup(ComProtocolCode.G3);
                            break;
                        case FaxprotocolFaxAddressValue.G4:
                            // ECM送信（しない） - G4
                            rdbEcmFalse.Checked = true;
                            work9 = _cmbSendModeItems.GetIndexInGroup(ComProtocolCode.G3G4);
                            break;
                        default:
                            // ECM送信（する）
                            rdbEcmTrue.Checked = true;
                            work9 = _cmbSendModeItems.GetIndexInGroup(ComProtocolCode.G3);
                            break;
                    }
                    cmbSendMode.SelectedIndex = work9;

                    // An unrecognised stored line keeps 0, which is auto in every line list.
                    int work10 = 0;
                    switch (_ipfax.Lineselect)
                    {
                        case LineSelectFaxAddressValue.Line1: work10 = _cmbNetSendItems.GetIndexInGroup(LineSelectCode.Line1); break;
                        case LineSelectFaxAddressValue.Line2: work10 = _cmbNetSendItems.GetIndexInGroup(LineSelectCode.Line2); break;
                        case LineSelectFaxAddressValue.Line3: work10 = _cmbNetSendItems.GetIndexInGroup(LineSelectCode.Line3); break;
                        case LineSelectFaxAddressValue.Line4: work10 = _cmbNetSendItems.GetIndexInGroup(LineSelectCode.Line4); break;
                        case LineSelectFaxAddressValue.Line5: work10 = _cmbNetSendItems.GetIndexInGroup(LineSelectCode.Line5); break;
                        case LineSelectFaxAddressValue.Line6: work10 = _cmbNetSendItems.GetIndexInGroup(LineSelectCode.Line6); break;
                        case LineSelectFaxAddressValue.Line7: work10 = _cmbNetSendItems.GetIndexInGroup(LineSelectCode.Line7); break;
                        case LineSelectFaxAddressValue.Line8: work10 = _cmbNetSendItems.GetIndexInGroup(LineSelectCode.Line8); break;
                        case LineSelectFaxAddressValue.Auto: work10 = _cmbNetSendItems.GetIndexInGroup(LineSelectCode.Auto); break;
                    }

                    // 既に登録されている回線設定が非対応アイテムの場合は、自動選択を採用する
                    if (work10 < 0 && cmbNetSend.Items.Count > 0)
                    {
                        // Reached when the stored line is not offered on this machine, for example
                        // line7 on a two-line list, where GetIndexInGroup returns -1; auto is
                        // selected instead of leaving the selection empty.
                        cmbNetSend.SelectedIndex = _cmbNetSendItems.GetIndexInGroup(LineSelectCode.Auto);
                    }
                    else
                    {
                        cmbNetSend.SelectedIndex = work10;
                    }

                    // Loaded while the box is still enabled; the address-type block below may hide
                    // or disable it afterwards.
                    SetControlPropByString(txtAccessNo, _ipfax.Accesscode);
                }
                //
                // 変換表、IPFaxAddress共通
                //
                SetControlPropByMGVal(this.txtName, _mgInfo.Cn);
                // Machine-group pass, common to add and edit: each call sets Enabled from the
                // format value and, for enabled text boxes, MaxLength. It runs after the values
                // are loaded so that disabling a control never blocks loading its value.
                SetControlPropByMGVal(this.txtFurigana, _mgInfo.Cnread);
                SetControlPropByMGVal(this.cmbUriComMode, _mgInfo.UriComMode_ip);
                SetControlPropByMGVal(this.cmbUriFlag, _mgInfo.UriFlag_ip);
                // A machine group that disables the fax-number/URI choice forces fax-number mode,
                // which also relabels the shared box and switches its limits to the dial-number
                // format.
                if (!cmbUriFlag.Enabled) 
                {
                    // 「ファクス番号扱いである」
                    SwitchFaxNoUriUsing(false);
                }
                // Uses _uriFlag as possibly just changed, so the enable state and MaxLength match
                // the mode in force.
                SetControlPropByMGVal(txtFaxNoUri, _uriFlag ? _mgInfo.Uri_ip : _mgInfo.Dialdata_ip);
                SetControlPropByMGVal(txtFCode, _mgInfo.Sub_ip);
                SetControlPropByMGVal(txtPassword, _mgInfo.Pwd_ip);
                SetControlPropByMGVal(cmbSendSpeed, _mgInfo.Txstartspeed_ip);
                SetControlPropByMGVal(cmbInternational, _mgInfo.Commode_ip);
                // On G4-capable lines with G3/G4 selected, ECM is checked and both radio buttons
                // are locked; otherwise the machine group's protocol value decides whether they
                // are enabled.
                if(enaableEcm && ((CmbItem)this.cmbSendMode.SelectedItem).Code.Equals(ComProtocolCode.G3G4)) 
                {
                    this.rdbEcmTrue.Checked = true;
                    rdbEcmTrue.Enabled = false;
                } 
                else 
                {
                    rdbEcmTrue.Enabled = true;
                    SetControlPropByMGVal(rdbEcmTrue, _mgInfo.Faxprotocol_ip);
                }
                // The off button always follows the on button's enabled state, so the pair is
                // locked or unlocked together.
                rdbEcmFalse.Enabled = rdbEcmTrue.Enabled;
                // When the line choice is not offered, auto is selected before hiding the combo;
                // since Enabled is still taken from the machine group, btnOK_Click can store auto
                // for single-line machines.
                if (lineSelect)
                {
                    this.cmbNetSend.Visible = true;
                    SetControlPropByMGVal(this.cmbNetSend, _mgInfo.Lineselect_ip);
                }
                else 
                {
                    this.cmbNetSend.SelectedIndex = _cmbNetSendItems.GetIndexInGroup(LineSelectCode.Auto);
                    this.cmbNetSend.Visible = false;
                    SetControlPropByMGVal(this.cmbNetSend, _mgInfo.Lineselect_ip);
                }
                lblNetSend.Visible = this.cmbNetSend.Visible;
                // When the mode choice is hidden, index 0 (G3 only) is selected; the combo's
                // Enabled still follows the machine group's protocol value, the same value that
                // controls the ECM radio buttons.
                if (enaableEcm)
                {
                    this.cmbSendMode.Visible = true;
                    SetControlPropByMGVal(this.cmbSendMode, _mgInfo.Faxprotocol_ip);
                }
                 else 
                 {
                    this.cmbSendMode.SelectedIndex = 0;
                    this.cmbSendMode.Visible = false;
                    SetControlPropByMGVal(this.cmbSendMode, _mgInfo.Faxprotocol_ip);
                }
                lblSendMode.Visible = this.cmbSendMode.Visible;
        
               
                // One-touch entries use the short name and never an access code. Other address
                // types hide the short name; personal and user-group entries also hide the access
                // code box, the rest show it, enabled only when the machine group lists access
                // code support and its own rule allows it.
                if (this._AddrType == CommonUtil.AddressType.OneTouch) 
                {
                    this.lblLine1.Visible = false;
                    this.lblOneTouch.Visible = true;
                    this.txtOneTouch.Visible = true;
                    this.lblAccessNo.Visible = false;
                    this.txtAccessNo.Visible = false;
                    // The short name box's enabled state and MaxLength come from the machine
                    // group, like the other text fields.
                    SetControlPropByMGVal(this.txtOneTouch, _mgInfo.Cnshort);
                    // Disabling the access code box makes btnOK_Click skip its numeric check and
                    // pass a disabled flag with its text to the common output.
                    this.txtAccessNo.Enabled = false;
                } 
                else 
                {
                    this.lblLine1.Visible = true;
                    this.lblOneTouch.Visible = false;
                    this.txtOneTouch.Visible = false;
                    this.txtOneTouch.Enabled = false;
                    // The access code box is enabled only when the machine group lists access code
                    // support and its own format value allows it; otherwise it is disabled but
                    // still shown.
                    if (IsEnabledAccesscodeOnAddressType(_mgInfo))
                    {
                        SetControlPropByMGVal(this.txtAccessNo, _mgInfo.Accesscode);
                    } 
                    else 
                    {
                        this.txtAccessNo.Enabled = false;
                    }
                    this.txtAccessNo.Visible = true;
                    this.lblAccessNo.Visible = this.txtAccessNo.Visible;
                    // For these two address types the box is hidden and disabled, overriding the
                    // support check just made.
                    if ((this._AddrType == CommonUtil.AddressType.Personal)
                        || (this._AddrType == CommonUtil.AddressType.UserGroup))
                    {
                        this.lblAccessNo.Visible = false;
                        this.txtAccessNo.Visible = false;
                        this.txtAccessNo.Enabled = false;
                    }
                }
                // These handlers are attached only after every value has been loaded, so the
                // SelectedIndex assignments above do not switch the fax-number/URI mode or the ECM
                // lock part-way through loading.
                cmbSendMode.SelectedIndexChanged += new System.EventHandler(this.cmbSendMode_SelectedIndexChanged);
                cmbUriFlag.SelectedIndexChanged += new System.EventHandler(this.cmbUriFlag_SelectedIndexChanged);
                cmbUriComMode.SelectedIndexChanged += new System.EventHandler(this.cmbUriComMode_SelectedIndexChanged);
                // Applies the communication-mode rules once to the loaded selection: any mode
                // other than intranet forces fax number and disables the flag combo.
                cmbUriComMode_SelectedIndexChanged(null, null);

                // From here on Value_Changed counts user edits; before this point every change
                // came from loading.
                _finPageLoad = true;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                return;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// cmbUriComMode_SelectedIndexChangedコンボボックス選択メソッドです。
        /// </summary>
        /// <param name="sender">発生元</param>
        /// <param name="e">イベント情報</param>
        private void cmbUriComMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // With no selection the cast gives null and reading Code throws; the catch logs
                // the exception and shows the generic message.
                switch (((CmbItem)this.cmbUriComMode.SelectedItem).Code) 
                {
                    case UriComModeCode.Intranet:
                        // Intranet allows URIs again. The flag combo is re-enabled only through
                        // the machine group's value, and only if that makes it enabled is its
                        // current choice applied to the shared box.
                        if (!cmbUriFlag.Enabled)
                        {
                            SetControlPropByMGVal(cmbUriFlag, _mgInfo.UriFlag_ip);
                            if(cmbUriFlag.Enabled) 
                            {
                                cmbUriFlag_SelectedIndexChanged(null, null);
                            }
                        }
                        break;
                    default:
                        // Other modes allow only fax numbers. The assignment can raise
                        // cmbUriFlag's handler, and the explicit switch then covers the case where
                        // the index did not change; SwitchFaxNoUriUsing does nothing when the mode
                        // is already fax number, so the repeat is harmless.
                        cmbUriFlag.SelectedIndex = _cmbUriFlagItems.GetIndexInGroup(UriFlagCode.FaxNo);
                        SwitchFaxNoUriUsing(false);
                        cmbUriFlag.Enabled = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                return;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// cmbUriFlag_SelectedIndexChanged選択メソッドです。
        /// </summary>
        /// <param name="sender">発生元</param>
        /// <param name="e">イベント情報</param>
        private void cmbUriFlag_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Applies the chosen flag to the shared box; a code outside the two known ones
                // changes nothing.
                switch (((CmbItem)this.cmbUriFlag.SelectedItem).Code)
                {
                    case UriFlagCode.FaxNo:
                        // 「ファクス番号扱いである」
                        SwitchFaxNoUriUsing(false);
                        break;

                    case UriFlagCode.Uri:
                        // 「URIである」
                        SwitchFaxNoUriUsing(true);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                return;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// cmbSendMode_SelectedIndexChanged選択メソッドです。
        /// </summary>
        /// <param name="sender">発生元</param>
        /// <param name="e">イベント情報</param>
        private void cmbSendMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Choosing G3/G4 locks both ECM radio buttons and any other choice unlocks them;
                // the checked state is left as it is, unlike in Load.
                switch (((CmbItem)this.cmbSendMode.SelectedItem).Code)
                {
                    case ComProtocolCode.G3G4:
                        rdbEcmTrue.Enabled = false;
                        break;
                    default:
                        rdbEcmTrue.Enabled = true;
                        break;
                }

               rdbEcmFalse.Enabled = rdbEcmTrue.Enabled;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                return;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region イベントハンドラ（ボタン）
        /// <summary>
        /// btnOK_Click送信先登録ボタン押下です。
        /// </summary>
        /// <param name="sender">発生元</param>
        /// <param name="e">イベント情報</param>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 入力値チェック
                System.Collections.Generic.List<TextChecker> chkrList = new System.Collections.Generic.List<TextChecker>();
                // Checkers are added in screen order and only for enabled boxes; the name is
                // required, while reading and short name use the overload that accepts an empty
                // value.
                AddCheckerToList(chkrList, txtName, _mgInfo.Cn, false);
                AddCheckerToList(chkrList, txtFurigana, _mgInfo.Cnread);
                AddCheckerToList(chkrList, txtOneTouch, _mgInfo.Cnshort);
                
                // The shared box is checked as ASCII against the URI length limit in URI mode, or
                // as a fax number against the dial-number limit otherwise; in both cases it must
                // not be empty.
                if(_uriFlag)
                {
                    AddCheckerToList(chkrList, txtFaxNoUri, _mgInfo.Uri_ip.MaxLength, TextChecker.CheckType.Ascii, false);
                }
                else 
                {
                    AddCheckerToList(chkrList, txtFaxNoUri, _mgInfo.Dialdata_ip.MaxLength, TextChecker.CheckType.FaxNo, false);
                }
                // F-code and password may be empty; both use the fax password character check with
                // their own machine-group length limits.
                AddCheckerToList(chkrList, txtFCode, _mgInfo.Sub_ip.MaxLength, TextChecker.CheckType.FaxPass, true);
                AddCheckerToList(chkrList, txtPassword, _mgInfo.Pwd_ip.MaxLength, TextChecker.CheckType.FaxPass, true);
                
                // The access code is checked only while enabled, as digits within the shared
                // default byte limit.
                if (txtAccessNo.Enabled) 
                {
                    AddCheckerToList(chkrList, txtAccessNo, CommonUtil.REG_DEFAULT_ACCESSCODE_MAXBYTES, TextChecker.CheckType.Numeric, true);
                }

                Control errCtrl;
                // Only the first failing checker is reported, so the user fixes one field at a
                // time in the order added above.
                TextChecker.Result chkrRslt = ExecCheckAllListContained(chkrList, out errCtrl);
                if (TextChecker.Result.OK != chkrRslt)
                {
                    // The result becomes a message ID; the field label comes from the control-name
                    // table, whose txtFaxNoUri entry follows the current fax-number/URI mode.
                    string errMsgId = GetErrorCodeFromCheckerResult(chkrRslt);
                    Message.ShowMessageDlg(errMsgId, _ctrlFldDict.GetFieldName(errCtrl));
                    // Keeping DialogResult at None leaves the dialog open so focus can move to the
                    // failing box.
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    errCtrl.Focus();
                    return;
                }

                //
                // 共通
                //
                OutputAddressCommonData(_ipfax, this.txtName, this.txtFurigana, this.txtOneTouch, this.txtAccessNo);

                // DialData = [ファクス番号]
                // URI      = [URI]

                //
                // IPFaxAddress
                //
                string uricommode;
                // A disabled mode combo stores the setting default instead of the displayed
                // selection.
                if (this.cmbUriComMode.Enabled) 
                {
                    uricommode = ((CmbItem)this.cmbUriComMode.SelectedItem).Code;
                } 
                else 
                {
                    uricommode = _sInfo.UriComMode_ip;
                }
                // A code outside the four known ones leaves the stored mode as it was.
                switch (uricommode)
                {
                    case UriComModeCode.Intranet:
                        _ipfax.Uricommode = UriComModeIPFaxAddressValue.Intranet;
                        break;
                    case UriComModeCode.Ngn:
                        _ipfax.Uricommode = UriComModeIPFaxAddressValue.Ngn;
                        break;
                    case UriComModeCode.NgnMyNumber:
                        _ipfax.Uricommode = UriComModeIPFaxAddressValue.NgnMyNumber;
                        break;
                    case UriComModeCode.VoIPGateway:
                        _ipfax.Uricommode = UriComModeIPFaxAddressValue.VoIPGateway;
                        break;
                }

                // The flag is written whatever the box's enabled state, so it always matches the
                // mode last applied by the handlers.
                if (_uriFlag) 
                {
                    _ipfax.Uriflag = UriFlagIPFaxAddressValue.Uri;
                } 
                else 
                {
                    _ipfax.Uriflag = UriFlagIPFaxAddressValue.FaxNo;
                }

                // Only an enabled box is written; the value goes to the field that matches the
                // mode and the other field is cleared, so the address never holds both a URI and a
                // dial number from this dialog.
                if (txtFaxNoUri.Enabled) 
                {
                    if (_uriFlag)
                    {
                        _ipfax.Uri = txtFaxNoUri.Text;
                        _ipfax.Dialdata = "";
                    } 
                    else 
                    {
                        _ipfax.Dialdata = txtFaxNoUri.Text;
                        _ipfax.Uri = "";
                    }
                }

                // Disabled F-code and password boxes leave the stored values untouched.
                if (txtFCode.Enabled) 
                {
                    _ipfax.Sub = txtFCode.Text;
                }
                if (txtPassword.Enabled) 
                {
                    _ipfax.Pwd = txtPassword.Text;
                }

                // Unlike the international setting, a disabled speed combo writes the setting
                // default rather than keeping the stored value.
                if (this.cmbSendSpeed.Enabled) 
                {
                    _ipfax.Txstartspeed = ((CmbItem)cmbSendSpeed.SelectedItem).Code;
                }
                 else 
                 {
                    _ipfax.Txstartspeed = _sInfo.TxStartSpeed_ip;
                }


                // Translates the combo code to the stored string; when disabled, the stored value
                // is kept.
                if (this.cmbInternational.Enabled) 
                {
                    switch (((CmbItem)this.cmbInternational.SelectedItem).Code) 
                    {
                        case ComModeCode.Domestic:
                            _ipfax.Commode = ComModeFaxAddressValue.Domestic;
                            break;
                        case ComModeCode.International1:
                            _ipfax.Commode = ComModeFaxAddressValue.International1;
                            break;
                        case ComModeCode.International2:
                            _ipfax.Commode = ComModeFaxAddressValue.International2;
                            break;
                        case ComModeCode.International3:
                            _ipfax.Commode = ComModeFaxAddressValue.International3;
                            break;
                    }
                }

                // Enabled radio buttons decide between ecm and g3; when they are locked the mode
                // combo decides between g4 and g3; when both are disabled the stored protocol is
                // kept. For example, a G4 line with G3/G4 selected locks the radios and stores g4.
                if (this.rdbEcmTrue.Enabled) 
                {
                    if (this.rdbEcmTrue.Checked) 
                    {
                        _ipfax.Faxprotocol = FaxprotocolFaxAddressValue.ECM;
                    } 
                    else 
                    {
                        _ipfax.Faxprotocol = FaxprotocolFaxAddressValue.G3;
                    }
                } 
                else if (this.cmbSendMode.Enabled) 
                {
                    if (((CmbItem)this.cmbSendMode.SelectedItem).Code.Equals(ComProtocolCode.G3G4)) 
                    {
                        _ipfax.Faxprotocol = FaxprotocolFaxAddressValue.G4;
                    } 
                    else 
                    {
                        _ipfax.Faxprotocol = FaxprotocolFaxAddressValue.G3;
                    }
                }

                // The combo can be hidden yet enabled, in which case the auto selection made in
                // Load is stored.
                if (cmbNetSend.Enabled)
                {
                    switch (((CmbItem)this.cmbNetSend.SelectedItem).Code) 
                    {
                        case LineSelectCode.Line1:
                            _ipfax.Lineselect = LineSelectFaxAddressValue.Line1;
                            break;
                        case LineSelectCode.Line2:
                            _ipfax.Lineselect = LineSelectFaxAddressValue.Line2;
                            break;
                        case LineSelectCode.Line3:
                            _ipfax.Lineselect = LineSelectFaxAddressValue.Line3;
                            break;
                        case LineSelectCode.Line4:
                            _ipfax.Lineselect = LineSelectFaxAddressValue.Line4;
                            break;
                        case LineSelectCode.Line5:
                            _ipfax.Lineselect = LineSelectFaxAddressValue.Line5;
                            break;
                        case LineSelectCode.Line6:
                            _ipfax.Lineselect = LineSelectFaxAddressValue.Line6;
                            break;
                        case LineSelectCode.Line7:
                            _ipfax.Lineselect = LineSelectFaxAddressValue.Line7;
                            break;
                        case LineSelectCode.Line8:
                            _ipfax.Lineselect = LineSelectFaxAddressValue.Line8;
                            break;
                        case LineSelectCode.Auto:
                            _ipfax.Lineselect = LineSelectFaxAddressValue.Auto;
                            break;
                    }
                }
                // Setting DialogResult on the modal form closes it with OK after all writes are
                // done.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The dialog closes with Cancel, but any fields written before the exception stay
                // changed in _ipfax.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                return;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// InitCmb初期化メソッドです。
        /// </summary>
        /// <param name="cmb">コンボボックスコントロールインスタンス</param>
        /// <param name="items">コンボボックスアイテムグループ</param>
        private void InitCmb(ComboBox cmb, CmbItem.Group items)
        {
            // Default overload: the combo box is enabled whenever items are given.
            this.InitCmb(cmb, items, true);
        }

        /// <summary>
        /// InitCmb初期化メソッドです。
        /// </summary>
        /// <param name="cmb">コンボボックスコントロールインスタンス</param>
        /// <param name="items">コンボボックスアイテムグループ</param>
        /// <param name="enableFlag">有効フラグ値</param>
        private void InitCmb(ComboBox cmb, CmbItem.Group items, bool enableFlag)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Clearing first lets the same combo be refilled; DropDownList prevents typed
                // text, so every selection is a CmbItem, and DisplayMember makes each item show
                // its DisplayName.
                cmb.Items.Clear();
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                cmb.ValueMember = "Code";
                cmb.DisplayMember = "DisplayName";
                // A null group leaves the combo box empty and disabled.
                if (items == null)
                {
                    cmb.Enabled = false;
                }
                else
                {
                    foreach (CmbItem item in items)
                    {
                        cmb.Items.Add(item);
                    }
                    cmb.Enabled = enableFlag;
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// ChangeEnabledPropertyEnabledプロパティ一括設定メソッドです。
        /// </summary>
        /// <param name="toBe">設定値</param>
        /// <param name="controls">コントロールインスタンス配列</param>
        private void ChangeEnabledProperty(bool toBe, Control[] controls)
        {
            // Applies the same Enabled value to every control in the array, in order.
            foreach (Control ctrl in controls)
            {
                ctrl.Enabled = toBe;
            }
        }

        /// <summary>
        /// ChangeCheckedPropertyCheckedプロパティ一括設定メソッドです。
        /// </summary>
        /// <param name="toBe">設定値</param>
        /// <param name="checkBoxies">チェックボックスインスタンス配列</param>
        private void ChangeCheckedProperty(bool toBe, CheckBox[] checkBoxies)
        {
            // Applies the same Checked value to every check box in the array, in order.
            foreach (CheckBox chk in checkBoxies)
            {
                chk.Checked = toBe;
            }
        }

        /// <summary>
        /// SetControlPropByMGValEnabledプロパティやTextプロパティごと一括設定メソッドです。
        /// </summary>
        /// <param name="ctrl">コントロールインスタンス</param>
        /// <param name="mgVal">MachineGroup型の値インスタンス</param>
        private void SetControlPropByMGVal(Control ctrl, MachineGroupFormat mgVal)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Uses the format's own MaxLength as the text limit.
                this.SetControlPropByMGVal(ctrl, mgVal, mgVal.MaxLength);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// SetControlPropByMGValEnabledプロパティやMaxLengthプロパティ一括設定メソッドです。
        /// </summary>
        /// <param name="ctrl">コントロールインスタンス</param>
        /// <param name="mgVal">MachineGroup型の値インスタンス</param>
        /// <param name="maxLength">テキストボックスの最大長値</param>
        private void SetControlPropByMGVal(Control ctrl, MachineGroupFormat mgVal, int maxLength)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Enabled comes from the machine-group value; MaxLength is set only on an enabled
                // TextBox, so combo boxes and radio buttons get only the enabled state, and no
                // Text is changed.
                ctrl.Enabled = CommonUtil.IsEnabledMGVal(mgVal);
                if (ctrl.Enabled && ctrl is TextBox textBox)
                {
                    textBox.MaxLength = maxLength;
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// SetControlPropBySIValEnabledプロパティやTextプロパティごと一括設定メソッドです。
        /// </summary>
        /// <param name="ctrl">コントロールインスタンス</param>
        /// <param name="siVal">setting.iniのデフォルト値</param>
        private void SetControlPropBySIVal(Control ctrl, string siVal)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Disabled controls are left unchanged; an enabled TextBox receives the text, an
                // enabled CheckBox is checked from the setting value, and any other control type
                // is ignored.
                if (ctrl.Enabled)
                {
                    switch (ctrl)
                    {
                        case TextBox textBox:
                            textBox.Text = siVal;
                            break;
                        case CheckBox checkBox:
                            checkBox.Checked = CommonUtil.IsTrueSIVal(siVal);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// SetControlPropByStringEnabledプロパティやTextプロパティごと一括設定メソッドです。
        /// </summary>
        /// <param name="ctrl">コントロールインスタンス</param>
        /// <param name="str">設定する文字列値</param>
        private void SetControlPropByString(Control ctrl, string str)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Same as SetControlPropBySIVal, but check boxes are read with the address's
                // true-string rule instead of the setting-file rule.
                if (ctrl.Enabled)
                {
                    switch (ctrl)
                    {
                        case TextBox textBox:
                            textBox.Text = str;
                            break;
                        case CheckBox checkBox:
                            checkBox.Checked = CommonUtil.IsTrueString(str);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// AddCheckerToListリストへのチェッカー登録メソッドです。
        /// </summary>
        /// <param name="list">TextCheckerリストインスタンス</param>
        /// <param name="txt">テキストボックスインスタンス</param>
        /// <param name="maxBytes">最大バイト数</param>
        /// <param name="type">Text.CheckTypeチェック種別列挙値</param>
        /// <param name="acceptNullOrEmpty">NullやEmptyの許可可否ビット</param>
        private void AddCheckerToList(System.Collections.Generic.List<TextChecker> list, TextBox txt, int maxBytes, TextChecker.CheckType type, bool acceptNullOrEmpty)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Disabled boxes get no checker, so their contents are never validated, whatever
                // they hold.
                if (txt.Enabled)
                {
                    list.Add(new TextChecker(txt, maxBytes, type, acceptNullOrEmpty));
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }

        }

        /// <summary>
        /// AddCheckerToList ※オーバーロードメソッドであるリストへのチェッカー登録メソッドです。
        /// </summary>
        /// <param name="list">TextCheckerリストインスタンス</param>
        /// <param name="txt">テキストボックスインスタンス</param>
        /// <param name="mgVal">MachineGroup型の値インスタンス</param>
        /// <param name="acceptNullOrEmpty">NullやEmptyの許可可否ビット</param>
        private void AddCheckerToList(System.Collections.Generic.List<TextChecker> list, TextBox txt, MachineGroupFormat mgVal, bool acceptNullOrEmpty)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                if (txt.Enabled)
                {
                    list.Add(new TextChecker(txt, mgVal, acceptNullOrEmpty));
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// AddCheckerToList ※オーバーロードメソッドであるリストへのチェッカー登録メソッドです。
        /// </summary>
        /// <param name="list">TextCheckerリストインスタンス</param>
        /// <param name="txt">テキストボックスインスタンス</param>
        /// <param name="mgVal">MachineGroup型の値インスタンス</param>
        private void AddCheckerToList(System.Collections.Generic.List<TextChecker> list, TextBox txt, MachineGroupFormat mgVal)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // This overload accepts empty input.
                AddCheckerToList(list, txt, mgVal, true);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// ExecCheckAllListContained全リストチェック実行メソッドです。
        /// </summary>
        /// <param name="chkrList">登録したTextCheckerリストインスタンス</param>
        /// <param name="errCtrl">out引数で返すエラーコントロールインスタンス</param>
        /// <returns>TextChecker.Check()チェック結果が返る</returns>
        private TextChecker.Result ExecCheckAllListContained(System.Collections.Generic.List<TextChecker> chkrList, out Control errCtrl)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Starts as OK with no control, so an empty list passes and errCtrl stays null.
                errCtrl = null;
                TextChecker.Result chkrRslt = TextChecker.Result.OK;
                // Checkers run in the order they were added; the first non-OK result stops the
                // loop and supplies the control to focus.
                foreach (TextChecker chkr in chkrList)
                {
                    chkrRslt = chkr.Check();
                    if (TextChecker.Result.OK != chkrRslt)
                    {
                        errCtrl = chkr.TargetControl;
                        break;
                    }
                }
                return chkrRslt;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// GetErrorCodeFromCheckerResultTextCheckerの結果値からエラー文字列を返します。
        /// </summary>
        /// <param name="chkrRslt">TextCheckerの結果値</param>
        /// <returns>エラー文字列が返る</returns>
        private string GetErrorCodeFromCheckerResult(TextChecker.Result chkrRslt)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                string errCode = "9999";
                // Maps the three known failure kinds to message IDs; any other result, including
                // OK, gives the generic ID.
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
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// OutputAddressCommonData宛先共通データ出力メソッドです。
        /// </summary>
        /// <param name="addr">Addressインスタンス</param>
        /// <param name="txtCn">テキストボックスインスタンス</param>
        /// <param name="txtCnread">テキストボックスインスタンス</param>
        /// <param name="txtCnshort">テキストボックスインスタンス</param>
        /// <param name="txtAccesscode">テキストボックスインスタンス</param>
        private void OutputAddressCommonData(Address addr, TextBox txtCn, TextBox txtCnread, TextBox txtCnshort, TextBox txtAccesscode)
        {
            // Passes each text together with its box's Enabled state to the shared CommonUtil
            // helper, with addr being the same IPFaxAddress that btnOK_Click then fills.
            CommonUtil.OutputAddressCommonData(addr   ,
                                               txtCn.Enabled, txtCn.Text,
                                               txtCnread.Enabled, txtCnread.Text,
                                               txtCnshort.Enabled, txtCnshort.Text,
                                               txtAccesscode.Enabled, txtAccesscode.Text);
        }

        /// <summary>
        /// IsEnabledAccesscodeOnAddressType処理メソッドです。
        /// </summary>
        /// <param name="mgInfo">MachineGroupInfoインスタンス</param>
        /// <returns>AddressType（宛先情報の種別）に「アクセスコードサポート」がある場合️true、他はfalse</returns>
        private bool IsEnabledAccesscodeOnAddressType(MachineGroupInfo mgInfo)
        {
            // Scans the machine group's address-type codes for the access code support code; an
            // empty list gives false.
            foreach (string tagVal in mgInfo.AddressType)
            {
                if (tagVal.Equals(MgTypeCode.AccessCodeSupport))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// SwitchFaxNoUriUsingファクス番号/URI仕様切替処理メソッドです。
        /// </summary>
        /// <param name="bUriFlag">URI扱いである場合はtrue、ファクス番号扱いである場合はfalse</param>
        private void SwitchFaxNoUriUsing(bool bUriFlag)
        {
            // Acts only on an actual change, so repeated calls from the selection handlers do not
            // reset the box's enabled state or MaxLength.
            if (bUriFlag != _uriFlag)
            {
                _uriFlag = bUriFlag;
                ResetFaxNoUriUsing();
            }
        }

        /// <summary>
        /// ResetFaxNoUriUsingファクス番号/URI仕様再設定処理メソッドです。
        /// </summary>
        private void ResetFaxNoUriUsing()
        {
            // In URI mode this yields the label "URI:" and the field name "[URI]"; in fax mode it
            // uses the fax-number text. The box's text is kept, and btnOK_Click stores it as a URI
            // or a dial number according to the new flag.
            string fromFaxNoURI = (_uriFlag ? FaxNoUriName.Uri : FaxNoUriName.FaxNo);

            // コントロール名対フィールド名辞書を入れ換える
            _ctrlFldDict.ReplaceFieldValue(txtFaxNoUri, GetFieldNameDictValue(fromFaxNoURI));
            
            // ラベルのテキストを入れ換える
            lblFaxNoUri.Text = GetLabelTextValue(fromFaxNoURI);
            
            // 有効状態と最大長を入れ換える
            if (_uriFlag) 
            {
                // The enabled state and MaxLength come from the URI format or the dial-number
                // format, matching the mode just chosen.
                SetControlPropByMGVal(txtFaxNoUri, _mgInfo.Uri_ip);
            } 
            else 
            {
                SetControlPropByMGVal(txtFaxNoUri, _mgInfo.Dialdata_ip);
            }
        }

        /// <summary>
        /// GetFieldNameDictValueフィールド名辞書値取得メソッドです。
        /// </summary>
        /// <param name="orgVal">オリジナルの文字列値</param>
        /// <returns>フィールド名の文字列が返る</returns>
        private string GetFieldNameDictValue(string orgVal)
        {
            // Wraps the name in square brackets, matching the style of the control-name table, for
            // example "[URI]".
            return "[" + orgVal + "]";
        }

        /// <summary>
        /// GetLabelTextValueラベル表示テキスト値取得メソッドです。
        /// </summary>
        /// <param name="orgVal">オリジナルの文字列値</param>
        /// <returns>ラベル表示テキストの文字列が返る</returns>
        private string GetLabelTextValue(string orgVal)
        {
            // Appends a colon, so "URI" becomes the label "URI:".
            return orgVal + ":";
        }

        /// <summary>
        /// Value_Changedプロパティ変更イベントハンドラです。
        /// </summary>
        /// <param name="sender">発生元</param>
        /// <param name="e">イベント情報</param>
        private void Value_Changed(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Events raised by InitializeComponent and by FaxDlg_Load while filling controls
                // arrive while _finPageLoad is still false and are ignored, so only changes made
                // after loading mark the dialog as updated.
                if(this._finPageLoad)
                {
                    _isUpdate = true;
                }
            }
            catch (Exception ex)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                return;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

    }

}
