/*
 * Collects a save-file path from a modal form. The constructor turns a NUL-separated filter into
 * combo entries, a parallel list of patterns and a pipe-joined WinForms filter, then moves the
 * caller's own label and input controls into extra rows under the file-type row. The browse button
 * opens the standard save dialog seeded from the current text and type, and copies its choice
 * back. The OK button checks the name, adds an extension when there is none, resolves it to a full
 * path and closes with OK. Callers construct the form, call Show, and read SelectedPath only when
 * Show returns true.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>
    /// 保存ファイル選択ダイアログ
    /// ・保存先ファイル・ファイルの種類に加え、呼び出し元の文字コード(と宛先表タイトル)のコントロールを表示する。
    /// </summary>
    public partial class OpenFileDialogCustom : Form
    {
        #region 変数定義
        // 既定の拡張子
        private string _defaultExt;
        // ファイルの種類の拡張子パターン(フィルタの順)
        private List<string> _patterns = new List<string>();
        // ファイルの種類のフィルタ(「名称|パターン」形式)
        private string _filter = "";
        // 選択されたファイルパス
        private string _selectedPath = "";
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ(文字コード指定付き)
        /// </summary>
        /// <param name="defaultExt">既定の拡張子</param>
        /// <param name="fileName">初期ファイル名</param>
        /// <param name="filter">フィルタ(「名称\0パターン\0」の繰り返し)</param>
        /// <param name="title">ダイアログタイトル</param>
        /// <param name="lblCharSet">文字コードラベル</param>
        /// <param name="cmbCharSet">文字コードコンボボックス</param>
        public OpenFileDialogCustom(string defaultExt, string fileName, string filter, string title,
            Label lblCharSet, ComboBox cmbCharSet)
            : this(defaultExt, fileName, filter, title, lblCharSet, cmbCharSet, null, null)
        {
        }

        /// <summary>
        /// コンストラクタ(文字コード・宛先表タイトル指定付き)
        /// </summary>
        /// <param name="defaultExt">既定の拡張子</param>
        /// <param name="fileName">初期ファイル名</param>
        /// <param name="filter">フィルタ(「名称\0パターン\0」の繰り返し)</param>
        /// <param name="title">ダイアログタイトル</param>
        /// <param name="lblCharSet">文字コードラベル</param>
        /// <param name="cmbCharSet">文字コードコンボボックス</param>
        /// <param name="lblAddrTitle">宛先表タイトルラベル(null:表示なし)</param>
        /// <param name="txtAddrTitle">宛先表タイトルテキストボックス(null:表示なし)</param>
        public OpenFileDialogCustom(string defaultExt, string fileName, string filter, string title,
            Label lblCharSet, ComboBox cmbCharSet, Label lblAddrTitle, TextBox txtAddrTitle)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                InitializeComponent();

                this._defaultExt = defaultExt;
                this.Text = title;
                this.txtFileName.Text = fileName;

                // フィルタは名称とパターンの組で並ぶ。WinForms形式「名称|パターン」に変換する
                string[] parts = filter.Split(new char[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);
                // Entries are taken in name/pattern pairs, and a trailing name without a pattern
                // is dropped; for "CSV\0*.csv\0Text\0*.txt\0", RemoveEmptyEntries removes the
                // empty tail, so parts is [CSV, *.csv, Text, *.txt], the loop runs for i = 0 and
                // 2, and _filter becomes "CSV|*.csv|Text|*.txt".
                for (int i = 0; i + 1 < parts.Length; i += 2)
                {
                    this.cmbFileType.Items.Add(parts[i]);
                    // _patterns is kept index-aligned with the combo items, because btnOK_Click
                    // looks up the pattern by the combo's SelectedIndex.
                    this._patterns.Add(parts[i + 1]);
                    this._filter += (this._filter.Length > 0 ? "|" : "") + parts[i] + "|" + parts[i + 1];
                }
                // With an empty or unpaired filter the combo keeps index -1, so btnOK_Click falls
                // back to the default extension and the browse dialog gets FilterIndex 0.
                if (this.cmbFileType.Items.Count > 0)
                {
                    this.cmbFileType.SelectedIndex = 0;
                }

                // 呼び出し元のコントロールを3行目・4行目に配置する
                AddCustomControl(lblCharSet, cmbCharSet, 2);
                // The second extra row is added only when both the label and the text box are
                // given.
                if (lblAddrTitle != null && txtAddrTitle != null)
                {
                    AddCustomControl(lblAddrTitle, txtAddrTitle, 3);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown, so a failed construction reaches the
                // caller instead of leaving a half-built form.
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 選択されたファイルパス(選択したファイルの種類の拡張子付き)
        /// </summary>
        public string SelectedPath
        {
            // Stays empty until btnOK_Click succeeds, so it is meaningful only after Show returns
            // true.
            get { return this._selectedPath; }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// ダイアログを表示する
        /// </summary>
        /// <returns>True:ファイル選択 False:キャンセル</returns>
        public new bool Show()
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // OK comes only from btnOK_Click; the cancel button, the CancelButton key and
                // closing the window do not give OK, so they return false.
                return this.ShowDialog() == DialogResult.OK;
            }
            catch
            {
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 呼び出し元のラベルとコントロールを1行に配置する
        /// </summary>
        /// <param name="label">ラベル</param>
        /// <param name="control">入力コントロール</param>
        /// <param name="row">行(0始まり。0:ファイル名 1:ファイルの種類)</param>
        private void AddCustomControl(Label label, Control control, int row)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 行の間隔は1行目と2行目の間隔に合わせる
                int top = this.txtFileName.Top + (this.cmbFileType.Top - this.txtFileName.Top) * row;
                // Rows are spaced by the gap between the file-name and file-type rows; with the
                // designer positions 12 and 40 the step is 28, so row 2 sits at 12 + 56 = 68 and
                // its label 3 pixels lower at 71.
                label.AutoSize = true;
                label.Location = new System.Drawing.Point(this.lblFileType.Left, top + 3);
                control.Location = new System.Drawing.Point(this.cmbFileType.Left, top);
                control.Width = this.cmbFileType.Width;
                // タブ順はファイルの種類の後、OKボタンの前
                label.TabIndex = this.cmbFileType.TabIndex + (row - 1) * 2 - 1;
                // The tab order continues after the file-type combo (TabIndex 4): row 2 gives the
                // label 5 and the control 6, row 3 gives 7 and 8, and both stay below the OK
                // button's 9.
                control.TabIndex = this.cmbFileType.TabIndex + (row - 1) * 2;
                // Adding the caller's controls here moves them off any parent they had, since a
                // WinForms control has only one parent.
                this.Controls.Add(label);
                this.Controls.Add(control);
            }
            catch
            {
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region イベント
        /// <summary>
        /// 参照ボタン押下時の処理
        /// ・標準の保存ダイアログでファイルを選択する。
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Title = this.Text;
                    dlg.Filter = this._filter;
                    // FilterIndex is 1-based while the combo index is 0-based, so index 0 maps to
                    // 1.
                    dlg.FilterIndex = this.cmbFileType.SelectedIndex + 1;
                    dlg.FileName = this.txtFileName.Text;
                    // 上書き確認は呼び出し元で行う
                    dlg.OverwritePrompt = false;
                    // If the user cancels the standard dialog, the name and type are left as they
                    // were.
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        this.txtFileName.Text = dlg.FileName;
                        // The type picked in the standard dialog is mapped back to the combo so
                        // that OK uses the matching pattern.
                        this.cmbFileType.SelectedIndex = dlg.FilterIndex - 1;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and reported with message 9999 and are not rethrown, so the
                // form stays open.
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// OKボタン押下時の処理
        /// ・拡張子のないファイル名に、選択したファイルの種類の拡張子を付ける。
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                string path = this.txtFileName.Text.Trim();
                if (string.IsNullOrEmpty(path))
                {
                    // 3008:ファイル名を入力してください。
                    Message.ShowMessageDlg("3008", "ファイル名");
                    // Setting None keeps the modal form open so the user can enter a name.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // A name that already has an extension is kept as typed, even when that extension
                // differs from the selected type.
                if (!Path.HasExtension(path))
                {
                    // パターン「*.csv」から拡張子を取る。ワイルドカードの場合は既定の拡張子
                    string ext = this.cmbFileType.SelectedIndex < 0 ? "" : Path.GetExtension(this._patterns[this.cmbFileType.SelectedIndex]);
                    // The pattern "*.csv" gives ".csv", so "report" becomes "report.csv"; "*.*"
                    // gives ".*" and "*" gives "", and both fall back to _defaultExt, which is
                    // appended exactly as the caller passed it.
                    path += (string.IsNullOrEmpty(ext) || ext.Contains("*")) ? this._defaultExt : ext;
                }
                // Relative names resolve against the current directory; a name that
                // Path.GetFullPath rejects throws into the catch below, which shows message 9999
                // and keeps the form open.
                this._selectedPath = Path.GetFullPath(path);
                this.txtFileName.Text = this._selectedPath;
                // Setting DialogResult on a modal form closes it, and Show then returns true.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                this.DialogResult = DialogResult.None;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion
    }
}
