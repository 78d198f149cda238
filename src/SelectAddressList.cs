/*
 * Shows a modal dialog where the user picks one of ten numbered address lists, plus an admin entry
 * when the machine group of the given AddressList reports address type "95". The choice is written
 * back as a 1-based number. The constructor stores the caller's AddressList and settings. Load
 * fills the combo box, sets the OK caption by mode and, when the previous screen is "2",
 * preselects the current number. btnOK_Click writes AddressNo into that same AddressList object,
 * so the caller reads the result from it after an OK result. Every handler logs entry and exit,
 * and Load and the button handlers turn exceptions into message 9999.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

namespace BelnoTo
{
    public partial class SelectAddressList : Form
    {
        #region 変数定義
        // mode(1:完了2:次へ)
        private int _dlgMode;
        // 設定ファイルデータ
        private SettingInfo _sInfo;
        // アドレスリストデータ
        private AddressList _addrList;

        private string _dataFilePath;

        /// <summary>
        /// Only the value "2" matters in this code: Load then preselects the entry that matches the
        /// list's current AddressNo.
        /// </summary>
        private string _preScreen;


        #endregion

        #region コンストラクタ
        /// <summary>
        /// With no fields set, Load's call to SetAddressNoList throws, which ends in message 9999.
        /// </summary>
        public SelectAddressList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fields are assigned before InitializeComponent, and the Load handler reads them when the
        /// form is first shown; addrList is kept by reference and is updated on OK.
        /// </summary>
        public SelectAddressList(AddressList addrList, SettingInfo sInfo, int mode, string filePath,string preScreen)
        {
            this._addrList = addrList;
            this._sInfo = sInfo;
            this._dlgMode = mode;
            this._dataFilePath = filePath;
            this._preScreen = preScreen;

            InitializeComponent();
        }
        #endregion
        /// <summary>
        /// Load時の処理を行う関数
        /// </summary>
        private void SelectAddressList_Load(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 宛先表を設定
                SetAddressNoList(this.cmbAddressList);
                

                #region ボタン名称
                // Mode 2 gives the "Next" caption with an N access key; any other value, including
                // 1, gives the finish caption. Only the caption changes, and the click handler
                // behaves the same in both modes.
                if (this._dlgMode == 2)
                {
                    this.btnOK.Text = "次へ(&N) ＞";
                }
                else
                {
                    this.btnOK.Text = "完了";
                }
                #endregion

                
                if (this._preScreen.CompareTo("2") == 0)
                {
                    // AddressNo is 1-based and item indexes are 0-based, e.g. AddressNo "3"
                    // selects index 2 (宛先表3). A non-numeric number, or one beyond the item count,
                    // throws and is reported by the catch below.
                    this.cmbAddressList.SelectedIndex = Int32.Parse(this._addrList.AddressNo) - 1;
                }

            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // With a DropDownList the text is empty only while nothing is selected; the dialog
                // stays open.
                if (String.IsNullOrEmpty(cmbAddressList.Text))
                {
                    //  3003:リストビューの編集を終了します、送信先の選択をしてください。
                    Message.ShowMessageDlg("3003");
                    // DialogResult.None keeps the modal dialog open so the user can still pick an
                    // entry.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // This is the inverse of the preselect in Load: index 0 becomes "1", index 9
                // becomes "10", and the admin entry at index 10 becomes "11".
                int tmpAddNo = cmbAddressList.SelectedIndex;
                tmpAddNo = tmpAddNo + 1;
                _addrList.AddressNo = tmpAddNo.ToString();
                // ダイアログを閉じる
                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                // Setting Cancel ends the modal dialog, so after a failure the caller sees a
                // cancelled selection rather than OK.
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// コンボボックスデータ設定
        /// </summary>
        /// <param name="addrCombo"></param>
        private void SetAddressNoList(ComboBox addrCombo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                
                //リストをクリア
                addrCombo.Items.Clear();
                //10件分
                for (int i = 0; i < 10; i++)
                {
                    //文字列型生成
                    StringBuilder tmpText = new StringBuilder();
                    tmpText.AppendFormat("宛先表{0}", (i + 1));
                    // Items are StringBuilder objects, so the combo shows their ToString text,
                    // "宛先表1" to "宛先表10". btnOK_Click reads that text only to check that something
                    // is selected.
                    addrCombo.Items.Add(tmpText);
                }

                // アドレスリストの機種IDを元に、その機種が「管理者アドレスブック登録可能かどうか」をみる。


                // 対象機種の取得
                MachineGroupInfo sInfo = _sInfo.GetMachineGroup(this._addrList.MachineId);
                // If no machine group matches MachineId, only the ten numbered lists are offered.
                if (sInfo != null)
                {
                    // アドレスType毎
                    foreach (string itemType in sInfo.AddressType)
                    {
                        // The admin entry is added at most once, at index 10 after the numbered
                        // ones, and the box is widened to 130 to fit its text.
                        if (itemType.Equals("95"))
                        {
                            addrCombo.Items.Add(CommonUtil.ADDRESSLISTNO_TEXT_ADMIN);
                            addrCombo.Width = 130;
                            break;// 管理者登録可能をみつけたらアドレスTypeのループを抜ける。
                        }
                    }                
                }
            }
            catch
            {
                // Rethrows so that Load's handler logs the exception and shows message 9999.
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void bntCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // The button's DialogResult is Cancel, so the caller sees Cancel, and this path
                // leaves AddressNo untouched.
                Close();
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        ///  閉じるの処理を行う関数
        /// </summary>
        private void SelectAddressList_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // Only a close whose reason is None is cancelled; closes with any other reason go
                // ahead.
                if (e.CloseReason == CloseReason.None)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
    }
}
