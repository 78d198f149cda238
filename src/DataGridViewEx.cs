/*
 * A DataGridView subclass that makes Enter toggle the edit mode. The first Enter switches to
 * EditOnEnter and consumes the key. The next Enter restores EditOnKeystroke and moves on as a Tab
 * press would. Both overrides apply the same rule, because the key can reach the grid through
 * either path. Every other key goes to the base class.
 */
using System.Windows.Forms;

namespace BelnoTo
{
    public class DataGridViewEx : System.Windows.Forms.DataGridView
    {
        /// <summary>
        /// ダイアログのキーを処理します。
        /// </summary>
        /// <param name="keyData">キーが押されたかどうければ、ずっとこのキーが押されたフラグ</param>
        /// <returns>Trueはダイアログキーを処理し、falseは処理しないことを返します。</returns>
        protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
        {
            // Masking with Keys.KeyCode drops the modifier bits, so Shift+Enter or Ctrl+Enter also
            // take this branch.
            if ((keyData & Keys.KeyCode) == Keys.Return)
            {
                // Returning true after the switch consumes Enter, so the grid does not move to the
                // next row as it would by default.
                if (EditMode != System.Windows.Forms.DataGridViewEditMode.EditOnEnter)
                {
                    EditMode = DataGridViewEditMode.EditOnEnter;
                }
                else
                {
                    // Restoring EditOnKeystroke makes the next Enter switch again, so the two
                    // modes alternate on each press.
                    EditMode = DataGridViewEditMode.EditOnKeystroke;
                    // keyData is handed on with its modifier bits, so ProcessTabKey sees the same
                    // modifiers the user pressed.
                    return ProcessTabKey(keyData);
                }
                return true;
            }
            else
            {
                return base.ProcessDialogKey(keyData);
            }
        }
        /// <summary>
        /// DataGridViewキー処理
        /// </summary>
        /// <param name="e">イベント情報</param>
        /// <returns>True：処理する、False：処理しない</returns>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (EditMode != System.Windows.Forms.DataGridViewEditMode.EditOnEnter)
                {
                    EditMode = DataGridViewEditMode.EditOnEnter;
                }
                else
                {
                    EditMode = DataGridViewEditMode.EditOnKeystroke;
                    // Only e.KeyCode is passed, without the modifier bits that e.KeyData would
                    // carry.
                    return ProcessTabKey(e.KeyCode);
                }
                return true;
            }
            else
            {
                return base.ProcessDataGridViewKey(e);
            }

        }
    }
}
