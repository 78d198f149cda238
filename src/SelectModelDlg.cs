/*
 * A dialog for choosing a machine group, the address kinds to offer (group, email, I-fax, fax
 * lines, IP fax lines, file) and the address-list kind and number, writing the result into the
 * AddressList passed to the constructor. Load binds the group list from SettingInfo, then fills
 * the address-number list, then calls SetAddressType. SetAddressType clears and disables every
 * choice, re-enables those whose string codes the group lists, and applies defaults from the
 * source that _preScreen names. Choosing another group repeats this with the group's own defaults.
 * On OK the choices are validated and GetAddressType copies them into _addrList, with fax and IP
 * fax stored as integers 0 to 5. FormClosing cancels any close whose reason is None, so the dialog
 * shuts only through the Close calls in the button handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>
    /// 機種グループ選択クラス
    /// </summary>
    public partial class SelectModelDlg : Form
    {
        #region Fields

        /// <summary>
        /// Set to 1 or 2 by the caller; any other value gets a plain OK button. Mode 2 also moves
        /// the "no address kind" check after the list checks and reports it with message 3004
        /// instead of 3002.
        /// </summary>
        private int _dlgMode;
        /// <summary>
        /// Source of the machine-group list, each group's supported codes and defaults, the
        /// model-wide defaults and the starting group id (ModelId).
        /// </summary>
        private SettingInfo _sInfo;
        /// <summary>
        /// Read as the starting state when _preScreen is "2", and overwritten by GetAddressType
        /// when OK passes validation, so the caller sees the result in the same object it passed
        /// in.
        /// </summary>
        private AddressList _addrList;
        private string _dataFilePath;
        /// <summary>
        /// Picks where SetAddressType takes its initial ticks from: "0" the group defaults, "1"
        /// SettingInfo.ModelDefaultType, "2" _addrList. Any other value applies no defaults. A
        /// group change forces it to "0" for the rest of the dialog's life.
        /// </summary>
        private string _preScreen;
        /// <summary>
        /// One-shot flag. Load raises it just before it reselects the group in code, so the
        /// SelectedIndexChanged that assignment raises is swallowed and does not replace the
        /// caller's defaults with group defaults. The handler lowers it again.
        /// </summary>
        private bool _noChange;
        /// <summary>
        /// True when the current group lists code "92". It has no control of its own and only
        /// reaches the output through GetAddressType.
        /// </summary>
        private bool _accesscodeEnabled;
        /// <summary>
        /// Same as the flag above, but for code "93".
        /// </summary>
        private bool _boxEnabled;

        #endregion

        #region Constructor

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public SelectModelDlg()
        {
            // Only InitializeComponent runs, so _sInfo and _addrList stay null. Load reads _sInfo
            // and OK writes _addrList, so this form is only usable through the other constructor.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectModelDlg(AddressList addrList, SettingInfo sInfo, int mode, string filePath, string preScreen)
        {
            // The arguments are only stored here. Nothing reads them until Load, after
            // InitializeComponent has built the controls.
            _addrList = addrList;
            _sInfo = sInfo;
            _dlgMode = mode;
            _dataFilePath = filePath;
            _preScreen = preScreen;

            InitializeComponent();
        }
        #endregion

        #region Events
        /// <summary>
        /// ロードイベント
        /// </summary>
        private void SelectModelDlg_Load(object sender, EventArgs e)
        {
            // Any exception from the setup steps below is logged and shown as message 9999, and
            // the form still opens with whatever had been set up by then.
            try
            {
                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);

                // 初期化
                // 機種グループ
                SetModelList();
                // After binding, SelectedValue is the first row's ID. Only when it differs from
                // the wanted group does the next assignment raise SelectedIndexChanged, so only
                // then is the flag needed. With an empty group list SelectedValue is null and this
                // line throws into the catch.
                if (!cmbModel.SelectedValue.Equals(_sInfo.ModelId))
                {
                    _noChange = true;
                }
                // The address-number list is filled before SetAddressType runs, because in the "2"
                // case the defaults set cmbAddressNoList.SelectedIndex, which needs the items to
                // exist.
                cmbModel.SelectedValue = _sInfo.ModelId;

                // 宛先表番号
                SetAddressNoList();

                // 設定可能な宛先の種類
                SetAddressType(_sInfo.ModelId);

                // ダイアログのモードに合わせてボタンを変更する
                if (_dlgMode == 1)
                {
                    // Mode 1 labels the button as the last step.
                    btnOK.Text = "完了";
                }
                else if (_dlgMode == 2)
                {
                    // Mode 2 labels it as a step to a following screen. The ampersand makes Alt+N
                    // the button's keyboard shortcut.
                    btnOK.Text = "次へ(&N) ＞";
                }
                else
                {
                    btnOK.Text = "OK";
                }
            }
            catch (Exception ex)
            {
                // Only logs and reports. Controls filled before the failure keep their state.
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // エラーメッセージ
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// OKボタンイベント
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The checks run in a fixed order and stop at the first failure, leaving the dialog
            // open and _addrList untouched. Group (chbGroup) is not among the checked boxes, so a
            // group-only choice counts as no address kind.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName,
                                       MethodBase.GetCurrentMethod().Name);

                // In modes other than 2 an empty address-kind choice is reported first, before any
                // list check.
                if (_dlgMode != 2 && !chbEmail.Checked && !chbIfax.Checked && !chbFax.Checked && !chbIpfax.Checked && !chbFile.Checked)
                {
                    //宛先の種類が未選択
                    Message.ShowMessageDlg("3002");
                    return;
                }

                // Radio buttons sharing a group box check each other off, so at most one of these
                // four is checked. None is checked when the group disables the saved or default
                // kind.
                if (!rdbNormal.Checked && !rdbOneTouch.Checked && !rdbPersonal.Checked && !rdbUserGroup.Checked)
                {
                    //宛先表の種類が未選択
                    Message.ShowMessageDlg("3003");
                    // Focus goes to the number list even though the missing choice is a radio
                    // button.
                    cmbAddressNoList.Focus();
                    return;
                }

                // 標準選択時のみ、宛先表No.のチェック
                if (rdbNormal.Checked && string.IsNullOrEmpty(cmbAddressNoList.Text))
                {
                    //宛先表番号が未選択
                    Message.ShowMessageDlg("3003");
                    // Only the standard list needs a number. Text is empty when SelectedIndex is
                    // -1, as it is right after a group change.
                    cmbAddressNoList.Focus();
                    return;
                }

                // Mode 2 reaches this check only once the list checks above have passed.
                if (_dlgMode == 2 && !chbEmail.Checked && !chbIfax.Checked && !chbFax.Checked && !chbIpfax.Checked && !chbFile.Checked)
                {
                    //追加の場合、宛先の種類が未選択
                    Message.ShowMessageDlg("3004");
                    return;
                }

                // Writes every choice into _addrList. The caller's object is changed only from
                // here on.
                GetAddressType();

                // The result is OK only once the checks pass. The explicit Close is needed because
                // a close raised by DialogResult alone is cancelled in SelectModelDlg_FormClosing.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // A failure while copying into _addrList lands here after the object may already
                // be partly overwritten.
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // エラーメッセージ
                Message.ShowMessageDlg("9999");
                // The result becomes Cancel, but no Close follows, so the dialog stays open.
                DialogResult = DialogResult.Cancel;
            }
            finally
            {
                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 機種グループ変更イベント
        /// </summary>
        private void cmbModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs for user changes and for the selection changes Load makes in code.
            try
            {
                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);

                // Consumes the flag raised in Load, so at most one event is skipped per raise.
                if (_noChange)
                {
                    // 初回表示時、もしくは同一機種選択時は何もしない
                    _noChange = false;
                    return;
                }

                int modelGroupId;
                // The reset below needs the ID to parse as an integer. A non-numeric ID skips it
                // and only rebuilds the number list.
                if (int.TryParse(cmbModel.SelectedValue.ToString(), out modelGroupId))
                {
                    // 機種グループのデフォルトで初期化する
                    _preScreen = "0";

                    // 機種グループ
                    SetAddressType(cmbModel.SelectedValue.ToString());
                    // 宛先表の種類
                    if (rdbNormal.Enabled)
                    {
                        // A disabled standard radio is left alone. SetAddressType has then already
                        // moved the choice to one-touch if that is available.
                        rdbNormal.Checked = true;
                    }
                    // Clears the number, so a standard list needs a fresh pick before OK passes.
                    cmbAddressNoList.SelectedIndex = -1;
                }

                // 宛先表番号
                SetAddressNoList();

                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // エラーメッセージ
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// キャンセルボタンイベント
        /// </summary>
        private void bntCancel_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is Cancel, but the handler still calls Close itself, since
            // the close that DialogResult starts is cancelled in FormClosing.
            try
            {
                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);

                // Goes through FormClosing with a reason other than None, so it is not cancelled
                // there.
                Close();
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // エラーメッセージ
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// SetAddressType and ClearAddressType toggle rdbNormal.Enabled. This keeps the number
        /// label greyed out exactly when the standard list is unavailable.
        /// </summary>
        private void rdbNormal_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);

                // L_ADDL_NO変更に伴うソース修正
                lblAddressNo.Enabled = rdbNormal.Enabled;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // エラーメッセージ
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);
            }
        }


        #endregion

        #region Method

        /// <summary>
        /// ダイアログ戻り値設定
        /// </summary>
        private void GetAddressType()
        {
            // Copies the dialog state into _addrList. Any exception is rethrown to btnOK_Click,
            // which reports it.
            try
            {
                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);

                // Stores the selected group's ID string, the ID column bound in SetModelList.
                _addrList.MachineId = cmbModel.SelectedValue.ToString();
                _addrList.EmailEnable = chbEmail.Checked;
                _addrList.IfaxEnable = chbIfax.Checked;

                // SelectedValue is null when the group offered no fax codes and the bound table is
                // empty. That gives 0 whatever the checkbox says.
                if (cmbFax.SelectedValue == null)
                {
                    _addrList.FaxEnable = 0;
                }
                else if (chbFax.Checked && cmbFax.SelectedValue.ToString().Equals("50"))
                {
                    // Fax codes "50" to "54" map to 1 to 5 in list order, for example "52" gives
                    // 3. An unticked box gives 0 even with a line type selected.
                    _addrList.FaxEnable = 1;
                }
                else if (chbFax.Checked && cmbFax.SelectedValue.ToString().Equals("51"))
                {
                    _addrList.FaxEnable = 2;
                }
                else if (chbFax.Checked && cmbFax.SelectedValue.ToString().Equals("52"))
                {
                    _addrList.FaxEnable = 3;
                }
                else if (chbFax.Checked && cmbFax.SelectedValue.ToString().Equals("53"))
                {
                    _addrList.FaxEnable = 4;
                }
                else if (chbFax.Checked && cmbFax.SelectedValue.ToString().Equals("54"))
                {
                    _addrList.FaxEnable = 5;
                }
                else
                {
                    _addrList.FaxEnable = 0;
                }

                // Same mapping for IP fax: "60" to "64" give 1 to 5, for example "63" gives 4, and
                // null, unticked or anything else gives 0.
                if (cmbIpfax.SelectedValue == null)
                {
                    _addrList.IpfaxEnable = 0;
                }
                else if (chbIpfax.Checked && cmbIpfax.SelectedValue.ToString().Equals("60"))
                {
                    _addrList.IpfaxEnable = 1;
                }
                else if (chbIpfax.Checked && cmbIpfax.SelectedValue.ToString().Equals("61"))
                {
                    _addrList.IpfaxEnable = 2;
                }
                else if (chbIpfax.Checked && cmbIpfax.SelectedValue.ToString().Equals("62"))
                {
                    _addrList.IpfaxEnable = 3;
                }
                else if (chbIpfax.Checked && cmbIpfax.SelectedValue.ToString().Equals("63"))
                {
                    _addrList.IpfaxEnable = 4;
                }
                else if (chbIpfax.Checked && cmbIpfax.SelectedValue.ToString().Equals("64"))
                {
                    _addrList.IpfaxEnable = 5;
                }
                else
                {
                    _addrList.IpfaxEnable = 0;
                }

                _addrList.FileEnable = chbFile.Checked;
                _addrList.GroupEnable = chbGroup.Checked;
                // Standard is the fallback when no radio is checked. Each later check can
                // overwrite it, so the last checked radio in this order wins.
                _addrList.AddrType = CommonUtil.AddressType.Standard;
                if (rdbNormal.Checked)
                {
                    _addrList.AddrType = CommonUtil.AddressType.Standard;
                }

                if (rdbOneTouch.Checked)
                {
                    _addrList.AddrType = CommonUtil.AddressType.OneTouch;
                }

                if (rdbPersonal.Checked)
                {
                    _addrList.AddrType = CommonUtil.AddressType.Personal;
                }

                if (rdbUserGroup.Checked)
                {
                    _addrList.AddrType = CommonUtil.AddressType.UserGroup;
                }

                //L_ADDL_NO変更に伴いソース修正
                if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                {
                    //addressNoはOneTouchの場合、使用してはいけない
                    _addrList.AddressNo = "0";
                }
                else
                {
                    // The number is the one-based list position, for example the third entry gives
                    // "3" and the admin entry (index 10) gives "11". With nothing selected, -1 + 1
                    // gives "0".
                    _addrList.AddressNo = (cmbAddressNoList.SelectedIndex + 1).ToString();
                }

                // These come from the group's codes "92" and "93" as seen by the last
                // SetAddressType run, not from any control.
                _addrList.AccesscodeEnable = _accesscodeEnabled;
                _addrList.BoxEnable = _boxEnabled;

                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 宛先表番号の設定
        /// </summary>
        private void SetAddressNoList()
        {
            // Rebuilds the number list for the selected group. Clearing the items also drops any
            // current selection.
            try
            {
                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);

                cmbAddressNoList.Items.Clear();
                // Ten fixed entries, "宛先表1" to "宛先表10", at indexes 0 to 9, which GetAddressType
                // turns into numbers 1 to 10.
                for (int i = 0; i < 10; i++)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendFormat("宛先表{0}", (i + 1));
                    // The StringBuilder itself is the item, and the combo box shows its ToString
                    // text.
                    cmbAddressNoList.Items.Add(sb);
                }

                // Needs a non-null selected value. A group id that SettingInfo does not know
                // leaves just the ten entries.
                var target = _sInfo.GetMachineGroup(cmbModel.SelectedValue.ToString());
                if (target != null)
                {
                    foreach (var s in target.AddressType)
                    {
                        // Code "95" adds one extra admin entry at index 10, so a saved AddressNo
                        // of "11" is only selectable for groups that list it.
                        if (s.Equals("95"))
                        {
                            cmbAddressNoList.Items.Add(CommonUtil.ADDRESSLISTNO_TEXT_ADMIN);
                            // Stops at the first "95", so the entry is added once even if the code
                            // repeats.
                            break;
                        }
                    }
                }

                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 機種グループリスト設定
        /// </summary>
        private void SetModelList()
        {
            // Binds the machine groups to cmbModel with NAME shown and ID as the value, in the
            // order SettingInfo returns them.
            try
            {
                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);

                // An empty list leaves the combo box with no rows, and Load then fails reading
                // SelectedValue.
                List<MachineGroupInfo> grouplist = _sInfo.GetMachineGroupList();

                // コンボボックスにIDと名前を設定するデータソースを作成
                DataTable source = new DataTable();
                source.Columns.Add("ID", typeof(string));
                source.Columns.Add("NAME", typeof(string));

                foreach (MachineGroupInfo s in grouplist)
                {
                    DataRow row = source.NewRow();
                    row["ID"] = s.MachineGroupId;
                    row["NAME"] = s.MachineGroupName;
                    source.Rows.Add(row);
                }

                // DisplayMember and ValueMember are set after DataSource, so SelectedValue gives
                // the ID string only once these lines have run.
                cmbModel.DataSource = source;
                cmbModel.DisplayMember = "NAME";
                cmbModel.ValueMember = "ID";

                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 設定可能な宛先の種類設定
        /// </summary>
        private void SetAddressType(string machineId)
        {
            try
            {
                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);

                // Looked up by the id passed in, which is the group's ID string.
                var target = _sInfo.GetMachineGroup(machineId);
                // Everything starts unchecked and disabled, so after the loop only the choices the
                // group lists are usable. Radio ticks are not cleared there.
                ClearAddressType();

                // コンボボックスにIDと名前を設定するデータソースを作成
                DataTable sourceFax = new DataTable();
                sourceFax.Columns.Add("ID", typeof(string));
                sourceFax.Columns.Add("NAME", typeof(string));
                DataTable sourceIpfax = new DataTable();
                sourceIpfax.Columns.Add("ID", typeof(string));
                sourceIpfax.Columns.Add("NAME", typeof(string));

                // Each code enables one choice. Unknown codes are ignored here, for example "95",
                // which SetAddressNoList handles. Fax and IP fax rows are added in the order the
                // codes appear.
                foreach (string s in target.AddressType)
                {
                    // 宛先の種類判定
                    if (s.Equals("10"))
                    {
                        // グループ
                        chbGroup.Enabled = true;
                    }
                    else if (s.Equals("30"))
                    {
                        // Eメール
                        chbEmail.Enabled = true;
                    }
                    else if (s.Equals("40") || s.Equals("41"))
                    {
                        // Iファクス
                        chbIfax.Enabled = true;
                    }
                    else if (s.Equals("50"))
                    {
                        // ファクス
                        // コンボボックスにデータオブジェクトを追加
                        DataRow r1 = sourceFax.NewRow();
                        // The ID column holds the raw code, so GetAddressType and the defaults can
                        // match on it. For example a group listing "50" and "52" offers two fax
                        // rows with values "50" and "52".
                        r1["ID"] = s;
                        r1["NAME"] = "G3:1回線";
                        sourceFax.Rows.Add(r1);
                        chbFax.Enabled = true;
                        cmbFax.Enabled = true;
                    }
                    else if (s.Equals("51"))
                    {
                        DataRow r2 = sourceFax.NewRow();
                        r2["ID"] = s;
                        r2["NAME"] = "G3:2回線";
                        sourceFax.Rows.Add(r2);
                        chbFax.Enabled = true;
                        cmbFax.Enabled = true;
                    }
                    else if (s.Equals("52"))
                    {
                        DataRow r3 = sourceFax.NewRow();
                        r3["ID"] = s;
                        r3["NAME"] = "G3:6回線";
                        sourceFax.Rows.Add(r3);
                        chbFax.Enabled = true;
                        cmbFax.Enabled = true;
                    }
                    else if (s.Equals("53"))
                    {
                        DataRow r4 = sourceFax.NewRow();
                        r4["ID"] = s;
                        r4["NAME"] = "G3:8回線";
                        sourceFax.Rows.Add(r4);
                        chbFax.Enabled = true;
                        cmbFax.Enabled = true;
                    }
                    else if (s.Equals("54"))
                    {
                        DataRow r5 = sourceFax.NewRow();
                        r5["ID"] = s;
                        r5["NAME"] = "G4";
                        sourceFax.Rows.Add(r5);
                        chbFax.Enabled = true;
                        cmbFax.Enabled = true;
                    }
                    else if (s.Equals("60"))
                    {
                        //IPファクス
                        DataRow r6 = sourceIpfax.NewRow();
                        r6["ID"] = s;
                        r6["NAME"] = "1回線";
                        sourceIpfax.Rows.Add(r6);
                        chbIpfax.Enabled = true;
                        cmbIpfax.Enabled = true;
                    }
                    else if (s.Equals("61"))
                    {
                        DataRow r7 = sourceIpfax.NewRow();
                        r7["ID"] = s;
                        r7["NAME"] = "2回線";
                        sourceIpfax.Rows.Add(r7);
                        chbIpfax.Enabled = true;
                        cmbIpfax.Enabled = true;
                    }
                    else if (s.Equals("62"))
                    {
                        DataRow r8 = sourceIpfax.NewRow();
                        r8["ID"] = s;
                        r8["NAME"] = "6回線";
                        sourceIpfax.Rows.Add(r8);
                        chbIpfax.Enabled = true;
                        cmbIpfax.Enabled = true;
                    }
                    else if (s.Equals("63"))
                    {
                        DataRow r9 = sourceIpfax.NewRow();
                        r9["ID"] = s;
                        r9["NAME"] = "8回線";
                        sourceIpfax.Rows.Add(r9);
                        chbIpfax.Enabled = true;
                        cmbIpfax.Enabled = true;
                    }
                    else if (s.Equals("64"))
                    {
                        DataRow r10 = sourceIpfax.NewRow();
                        r10["ID"] = s;
                        r10["NAME"] = "G4";
                        sourceIpfax.Rows.Add(r10);
                        chbIpfax.Enabled = true;
                        cmbIpfax.Enabled = true;
                    }
                    else if (s.Equals("80") || s.Equals("81") ||
                             s.Equals("82") || s.Equals("83"))
                    {
                        // ファイル
                        chbFile.Enabled = true;
                    }
                    else if (s.Equals("90"))
                    {
                        // 標準
                        rdbNormal.Enabled = true;
                        // The number list is usable only together with the standard list.
                        cmbAddressNoList.Enabled = true;
                    }
                    else if (s.Equals("91"))
                    {
                        // ワンタッチ
                        rdbOneTouch.Enabled = true;
                    }
                    else if (s.Equals("92"))
                    {
                        // アクセスコード
                        _accesscodeEnabled = true;
                    }
                    else if (s.Equals("93"))
                    {
                        // メモリボックス
                        _boxEnabled = true;
                    }
                    else if (s.Equals("96"))
                    {
                        // 個人宛先表
                        rdbPersonal.Enabled = true;
                    }
                    else if (s.Equals("97"))
                    {
                        // ユーザーグループ宛先表
                        rdbUserGroup.Enabled = true;
                    }
                }

                // コンボボックスにデータソースを設定
                cmbFax.DataSource = sourceFax;
                // Binding picks the first row if there is one. An empty table leaves SelectedValue
                // null, which GetAddressType reads as "no fax".
                cmbFax.DisplayMember = "NAME";
                cmbFax.ValueMember = "ID";
                // The same applies to IP fax.
                cmbIpfax.DataSource = sourceIpfax;
                cmbIpfax.DisplayMember = "NAME";
                cmbIpfax.ValueMember = "ID";

                // 呼び出し元画面に応じて初期値を設定
                switch (_preScreen)
                {
                    // Group defaults, used on first display with "0" and after every group change.
                    case "0":
                        // 機種グループのデフォルト
                        SetAddressTypeDefault(target.DefaultAddressType);
                        break;

                    // Model-wide defaults from SettingInfo, applied to whichever group is
                    // selected.
                    case "1":
                        // モデル別のデフォルト
                        SetAddressTypeDefault(_sInfo.ModelDefaultType);
                        break;

                    // Restores the caller's existing AddressList, for example when editing an
                    // entry.
                    case "2":
                        // 編集画面
                        SetAddressTypeDefault(_addrList);
                        break;
                }

                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 宛先の種類、宛先表の種類の設定
        /// </summary>
        private void SetAddressTypeDefault(string[] defaultAddressType)
        {
            // Ticks the default codes, but only for controls the group enabled, so codes the group
            // doesn't support are skipped. Radio buttons are then moved off unavailable kinds.
            try
            {
                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);

                // 宛先の種類のデフォルト値
                foreach (string s in defaultAddressType)
                {
                    // 宛先の種類判定
                    if (s.Equals("10") && chbGroup.Enabled)
                    {
                        // グループ
                        chbGroup.Checked = true;
                    }
                    else if (s.Equals("30") && chbEmail.Enabled)
                    {
                        // Eメール
                        chbEmail.Checked = true;
                    }
                    else if ((s.Equals("40") || s.Equals("41")) && chbIfax.Enabled)
                    {
                        // Iファクス
                        chbIfax.Checked = true;
                    }
                    else if ((s.Equals("50") || s.Equals("51") ||
                             s.Equals("52") || s.Equals("53") ||
                             s.Equals("54")) && chbFax.Enabled)
                    {
                        // ファクス
                        chbFax.Checked = true;
                        // 元の値を保持
                        string nowValue = "";
                        // Kept so a default line type the combo doesn't offer can't wipe the
                        // current choice.
                        if (cmbFax.SelectedValue != null)
                        {
                            nowValue = cmbFax.SelectedValue.ToString();
                        }

                        // When several fax codes are defaults, each one is tried in turn, so the
                        // last one present in the list stays selected.
                        cmbFax.SelectedValue = s;
                        // 選択値が変でも元に戻す。
                        if (cmbFax.SelectedValue == null)
                        {
                            // A null SelectedValue after the assignment is treated as "code not in
                            // the list". For example, with rows "50" and "51", a default "53"
                            // falls back to "50".
                            cmbFax.SelectedValue = nowValue;
                        }
                    }
                    else if ((s.Equals("60") || s.Equals("61") ||
                             s.Equals("62") || s.Equals("63") ||
                             s.Equals("64")) && chbIpfax.Enabled)
                    {
                        // IPファクス
                        chbIpfax.Checked = true;
                        // 元の値を保持
                        string nowValue = "";
                        if (cmbIpfax.SelectedValue != null)
                        {
                            nowValue = cmbIpfax.SelectedValue.ToString();
                        }
                        // Same try-and-restore steps for IP fax codes "60" to "64".
                        cmbIpfax.SelectedValue = s;
                        // 選択値が変でも元に戻す。
                        if (cmbIpfax.SelectedValue == null)
                        {
                            cmbIpfax.SelectedValue = nowValue;
                        }
                    }
                    else if ((s.Equals("80") || s.Equals("81") || 
                        s.Equals("82") || s.Equals("83")) && chbFile.Enabled)
                    {
                        // ファイル
                        chbFile.Checked = true;
                    }
                }

                // 宛先表の種類設定
                if (!rdbNormal.Enabled)
                {
                    // The standard radio can still be ticked from the designer or an earlier
                    // group. When it is unavailable the choice moves to one-touch if possible.
                    // Otherwise the personal and user-group radios are not ticked here, and OK
                    // reports 3003.
                    rdbNormal.Checked = false;

                    if (rdbOneTouch.Enabled)
                    {
                        rdbOneTouch.Checked = true;
                    }
                }

                // Drops a one-touch tick that the current group doesn't support.
                if (!rdbOneTouch.Enabled)
                {
                    rdbOneTouch.Checked = false;
                }

                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 宛先の種類、宛先表の種類の設定
        /// </summary>
        private void SetAddressTypeDefault(AddressList addrList)
        {
            // The only call passes _addrList, so addrList and _addrList are the same object.
            // Unlike the other overload, the checkboxes here follow the saved flags without
            // looking at Enabled.
            try
            {
                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);

                // 宛先の種類のデフォルト値

                // グループ
                chbGroup.Checked = addrList.GroupEnable;

                // Eメール
                chbEmail.Checked = addrList.EmailEnable;

                // Iファクス
                chbIfax.Checked = addrList.IfaxEnable;

                // ファクス
                if (addrList.FaxEnable == 0)
                {
                    // Any non-zero fax value ticks the box. The value itself picks the line type
                    // below.
                    chbFax.Checked = false;
                }
                else
                {
                    chbFax.Checked = true;
                }

                // Reverse of the mapping in GetAddressType: 1 to 5 select "50" to "54". A code
                // missing from the bound table leaves the selection unchanged or clears it, and 0
                // leaves it alone.
                if (_addrList.FaxEnable == 1)
                {
                    cmbFax.SelectedValue = "50";
                }
                else if (_addrList.FaxEnable == 2)
                {
                    cmbFax.SelectedValue = "51";
                }
                else if (_addrList.FaxEnable == 3)
                {
                    cmbFax.SelectedValue = "52";
                }
                else if (_addrList.FaxEnable == 4)
                {
                    cmbFax.SelectedValue = "53";
                }
                else if (_addrList.FaxEnable == 5)
                {
                    cmbFax.SelectedValue = "54";
                }

                // IPファクス
                if (addrList.IpfaxEnable == 0)
                {
                    // The same rule applies to IP fax.
                    chbIpfax.Checked = false;
                }
                else
                {
                    chbIpfax.Checked = true;
                }

                // 1 to 5 select "60" to "64".
                if (_addrList.IpfaxEnable == 1)
                {
                    cmbIpfax.SelectedValue = "60";
                }
                else if (_addrList.IpfaxEnable == 2)
                {
                    cmbIpfax.SelectedValue = "61";
                }
                else if (_addrList.IpfaxEnable == 3)
                {
                    cmbIpfax.SelectedValue = "62";
                }
                else if (_addrList.IpfaxEnable == 4)
                {
                    cmbIpfax.SelectedValue = "63";
                }
                else if (_addrList.IpfaxEnable == 5)
                {
                    cmbIpfax.SelectedValue = "64";
                }

                // ファイル
                chbFile.Checked = addrList.FileEnable;

                // 宛先表の種類
                rdbNormal.Checked = false;
                // All four are cleared first so that only the saved kind ends up checked.
                rdbOneTouch.Checked = false;
                rdbPersonal.Checked = false;
                rdbUserGroup.Checked = false;
                // An AddrType outside these four cases leaves no radio checked.
                switch (_addrList.AddrType)
                {
                    case CommonUtil.AddressType.Standard:
                        rdbNormal.Checked = true;
                        break;
                    case CommonUtil.AddressType.OneTouch:
                        rdbOneTouch.Checked = true;
                        break;
                    case CommonUtil.AddressType.Personal:
                        rdbPersonal.Checked = true;
                        break;
                    case CommonUtil.AddressType.UserGroup:
                        rdbUserGroup.Checked = true;
                        break;
                }

                //L_ADDL_NO変更に伴いソース修正
                cmbAddressNoList.SelectedIndex = int.Parse(_addrList.AddressNo) - 1;

                // The number list has already been set to AddressNo minus one, so "3" selects
                // index 2 and one-touch's "0" gives -1, meaning no selection. AddressNo must parse
                // as an integer and point inside the list, or the exception goes back to the
                // caller. The checks here drop a saved kind the new group doesn't support, and OK
                // then asks for a choice.
                if (!rdbNormal.Enabled)
                {
                    rdbNormal.Checked = false;
                }

                if (!rdbOneTouch.Enabled)
                {
                    rdbOneTouch.Checked = false;
                }

                if (!rdbPersonal.Enabled)
                {
                    rdbPersonal.Checked = false;
                }

                if (!rdbUserGroup.Enabled)
                {
                    rdbUserGroup.Checked = false;
                }

                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 宛先の種類、宛先表の種類のクリア
        /// </summary>
        private void ClearAddressType()
        {
            // Called at the start of every SetAddressType so no ticks or enables carry over from
            // the previous group.
            try
            {
                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);

                // 宛先の種類クリア
                // Eメール
                chbEmail.Checked = false;
                chbEmail.Enabled = false;
                // Iファクス
                chbIfax.Checked = false;
                chbIfax.Enabled = false;
                // ファクス
                chbFax.Checked = false;
                chbFax.Enabled = false;
                cmbFax.Enabled = false;
                // IP fax is cleared together with fax.
                chbIpfax.Checked = false;
                chbIpfax.Enabled = false;
                cmbIpfax.Enabled = false;
                // ファイル
                chbFile.Checked = false;
                chbFile.Enabled = false;
                // グループ
                chbGroup.Checked = false;
                chbGroup.Enabled = false;

                // 宛先表の種類クリア
                rdbNormal.Enabled = false;
                rdbOneTouch.Enabled = false;
                // Radio ticks stay as they are here. The default routines decide which one stays
                // checked.
                cmbAddressNoList.Enabled = false;
                rdbPersonal.Enabled = false;
                rdbUserGroup.Enabled = false;

                // アクセスコードの設定機器なし
                _accesscodeEnabled = false;
                // Cleared so the next group's "92"/"93" codes alone decide these values.
                _boxEnabled = false;

                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 画面クローズイベント
        /// </summary>
        private void SelectModelDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes with any other reason go through unchanged.
            try
            {
                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);

                // ボタンのDialogResultによる自動クローズを抑止
                if (e.CloseReason == CloseReason.None)
                {
                    // On .NET, setting DialogResult on a modal form starts a close with
                    // CloseReason.None. Cancelling that close leaves the dialog to close through
                    // the explicit Close() calls.
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                // An exception here is only logged and reported, and the close goes ahead unless
                // Cancel was already set.
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // エラーメッセージ
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                // デバッグログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName,
                                   MethodBase.GetCurrentMethod().Name);
            }
        }

        #endregion
    }
}
