/*
 * Shows an import result log in a read-only text box. The constructor builds the controls and
 * takes the owner form, ImportResultShow loads every line of the given log file into the box, and
 * the close button shuts the dialog. ImportResultShow and the close handler both write entry and
 * exit trace lines. Each turns any exception into a logged error and a message dialog, so the
 * exception does not leave the method.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>
    /// 取り込み結果(インポートログ)表示ダイアログ
    /// </summary>
    public partial class LogDlg : Form
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner">オーナーフォーム(メイン画面)</param>
        public LogDlg(Form owner)
        {
            InitializeComponent();

            // The passed form becomes the owner; a null argument leaves the dialog without one.
            this.Owner = owner;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 取り込み結果を表示する
        /// ・ImportLogが出力したログファイルを読み込み、表示する。
        /// </summary>
        /// <param name="logFilePath">ログファイルパス</param>
        public void ImportResultShow(string logFilePath)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // ImportLogと同じ文字コード(Encoding.Default)で読む
                this.txtLog.Lines = File.ReadAllLines(logFilePath, Encoding.Default);
                // Select(0, 0) puts the caret at the start with no text selected, so the view
                // begins at the first line of the log.
                this.txtLog.Select(0, 0);
            }
            catch (Exception ex)
            {
                // A missing, locked or unreadable file, or a null or empty path that ReadAllLines
                // rejects, ends up here. The box keeps whatever text it had, and the user sees
                // message 9007.
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // 9007:ファイルを開けませんでした。
                Message.ShowMessageDlg("9007");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region イベント
        /// <summary>
        /// 閉じるボタン押下時の処理
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                Close();
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // A failure while closing is logged and reported with the general code 9999, the
                // same code the main form handlers use.
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion
    }
}
