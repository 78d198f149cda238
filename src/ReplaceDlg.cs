/*
 * Find-and-replace dialog that works on the dgvMain grid of its owner, so it must be shown with a
 * MainForm as Owner, or the handlers that reach the grid fail their cast and show message 9999.
 * Typing in the find box enables the three action buttons. Next searches from a saved position up
 * to an end row, Replace rewrites the current cell and then calls Next, and Replace All scans the
 * grid from the top. The position, end row and last search text are fields shared by these
 * handlers, so a search continues across clicks until the text changes or no match is found.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace BelnoTo
{
	public class ReplaceDlg : System.Windows.Forms.Form
	{
		#region コンポーネント デザイナで生成されたコード 

		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private Label lblTitle1;
		private TextBox txtFindValue;
		private Label lblTitle2;
		private TextBox txtReplaceValue;
		private Button bntCancel;
		private Button btnNext;
		private Button btnReplace;
		private Button btnAllReplace;
		private void InitializeComponent()
		{
			this.txtFindValue = new System.Windows.Forms.TextBox();
			this.lblTitle1 = new System.Windows.Forms.Label();
			this.txtReplaceValue = new System.Windows.Forms.TextBox();
			this.lblTitle2 = new System.Windows.Forms.Label();
			this.bntCancel = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnReplace = new System.Windows.Forms.Button();
			this.btnAllReplace = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtFindValue
			// 
			this.txtFindValue.Location = new System.Drawing.Point(123, 28);
			this.txtFindValue.Name = "txtFindValue";
			this.txtFindValue.Size = new System.Drawing.Size(265, 19);
			this.txtFindValue.TabIndex = 1;
			this.txtFindValue.TextChanged += new System.EventHandler(this.txtFindValue_TextChanged);
			// 
			// lblTitle1
			// 
			this.lblTitle1.AutoSize = true;
			this.lblTitle1.Location = new System.Drawing.Point(16, 31);
			this.lblTitle1.Name = "lblTitle1";
			this.lblTitle1.Size = new System.Drawing.Size(83, 12);
			this.lblTitle1.TabIndex = 0;
			this.lblTitle1.Text = "検索文字列(&N):";
			// 
			// txtReplaceValue
			// 
			this.txtReplaceValue.Location = new System.Drawing.Point(124, 64);
			this.txtReplaceValue.Name = "txtReplaceValue";
			this.txtReplaceValue.Size = new System.Drawing.Size(265, 19);
			this.txtReplaceValue.TabIndex = 3;
			// 
			// lblTitle2
			// 
			this.lblTitle2.AutoSize = true;
			this.lblTitle2.Location = new System.Drawing.Point(16, 67);
			this.lblTitle2.Name = "lblTitle2";
			this.lblTitle2.Size = new System.Drawing.Size(104, 12);
			this.lblTitle2.TabIndex = 2;
			this.lblTitle2.Text = "置換後の文字列(&P):";
			// 
			// bntCancel
			// 
			this.bntCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bntCancel.Location = new System.Drawing.Point(395, 81);
			this.bntCancel.Name = "bntCancel";
			this.bntCancel.Size = new System.Drawing.Size(85, 22);
			this.bntCancel.TabIndex = 7;
			this.bntCancel.Text = "キャンセル";
			this.bntCancel.UseVisualStyleBackColor = true;
			this.bntCancel.Click += new System.EventHandler(this.bntCancel_Click);
			// 
			// btnNext
			// 
			this.btnNext.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnNext.Enabled = false;
			this.btnNext.Location = new System.Drawing.Point(395, 8);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(85, 22);
			this.btnNext.TabIndex = 4;
			this.btnNext.Text = "次を検索(&F)";
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnReplace
			// 
			this.btnReplace.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnReplace.Enabled = false;
			this.btnReplace.Location = new System.Drawing.Point(395, 32);
			this.btnReplace.Name = "btnReplace";
			this.btnReplace.Size = new System.Drawing.Size(85, 22);
			this.btnReplace.TabIndex = 5;
			this.btnReplace.Text = "置換";
			this.btnReplace.UseVisualStyleBackColor = true;
			this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
			// 
			// btnAllReplace
			// 
			this.btnAllReplace.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAllReplace.Enabled = false;
			this.btnAllReplace.Location = new System.Drawing.Point(395, 56);
			this.btnAllReplace.Name = "btnAllReplace";
			this.btnAllReplace.Size = new System.Drawing.Size(85, 22);
			this.btnAllReplace.TabIndex = 6;
			this.btnAllReplace.Text = "全てを置換";
			this.btnAllReplace.UseVisualStyleBackColor = true;
			this.btnAllReplace.Click += new System.EventHandler(this.btnAllReplace_Click);
			// 
			// ReplaceDlg
			// 
			this.AcceptButton = this.btnNext;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bntCancel;
			this.ClientSize = new System.Drawing.Size(494, 118);
			this.Controls.Add(this.btnAllReplace);
			this.Controls.Add(this.btnReplace);
			this.Controls.Add(this.bntCancel);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.txtReplaceValue);
			this.Controls.Add(this.lblTitle2);
			this.Controls.Add(this.txtFindValue);
			this.Controls.Add(this.lblTitle1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ReplaceDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "置換";
			this.Activated += new System.EventHandler(this.ReplaceDlg_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReplaceDlg_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		public ReplaceDlg()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Starts false, yet the first Next click still sets up the search, because m_oldFind
		/// starts empty and Next is only enabled for non-empty text.
		/// </summary>
		bool m_first;
		/// <summary>
		/// Last row the search may reach; Next sets it to the row above the start row, or to the
		/// last row when starting on row 0, and Replace All sets it to the last row.
		/// </summary>
		int m_endRow;
		string m_oldFind = "";

		/// <summary>
		/// Saved search position, with X as column index and Y as row index, passed as the start to
		/// each findNextString call.
		/// </summary>
		Point m_p;

		private void txtFindValue_TextChanged(object sender, EventArgs e)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);

				if (string.IsNullOrEmpty(this.txtFindValue.Text))
				{
					//最初にfalse
					//OKボタンはEnabledで判定しているため
					this.btnNext.Enabled = false;

					this.btnReplace.Enabled = false;
					this.btnAllReplace.Enabled = false;
				}
				else
				{
					// Any non-empty text enables all three buttons, including text made only of
					// spaces.
					this.btnNext.Enabled = true;
					this.btnReplace.Enabled = true;
					this.btnAllReplace.Enabled = true;
				}

			}
			catch (Exception err)
			{
				DebugLog.ExceptionWriteLog(err, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
			}
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);

				CommonSearch s = new CommonSearch();
				DataGridView dgv = ((MainForm)Owner).dgvMain;
				// With no rows there is nothing to search, so message 2001 is shown, the same
				// message shown when no match is found.
				if (dgv.RowCount < 1)
				{
					Message.ShowMessageDlg("2001");
					return;
				}

				// A changed search text restarts the search from the current cell instead of
				// continuing after the last match.
				if (this.txtFindValue.Text != this.m_oldFind)
				{
					m_first = true;
				}

				if (m_first)
				{
					// Example: a current cell in row 5 gives start (0,5) and end row 4, while row
					// 0 gives end row RowCount - 1, which is 9 for ten rows.
					if (dgv.CurrentCell.ColumnIndex != -1)
					{
						m_p.X = 0;
						m_p.Y = dgv.CurrentCell.RowIndex;
					}
					else
					{
						m_p.X = 0;
						m_p.Y = 0;
					}

					m_first = false;
					m_oldFind = this.txtFindValue.Text;

					m_endRow = m_p.Y - 1;
					//カレント位置が先頭行なら
					//最終行を検索終了位置とする
					if (m_endRow < 0)
					{
						m_endRow = dgv.RowCount - 1;
					}
				}
				Point p = s.findNextString(m_p, m_endRow, this.txtFindValue.Text, dgv);
				// findNextString reports no match by returning X set to -1.
				if (p.X != -1)
				{
					m_p = p;
					// Making the match the current cell selects it; activating the owner and then
					// the dialog brings the dialog back to the front with focus.
					dgv.CurrentCell = dgv[p.X,p.Y];
					((MainForm)Owner).Activate();
					this.Activate();
				}
				else
				{
					Message.ShowMessageDlg("2001");
					// After a miss the position returns to (0,0) and m_first is set, so the next
					// click works out start and end again from the current cell.
					m_p.X = 0;
					m_p.Y = 0;
					m_first = true;
				}
			}
			catch (Exception err)
			{
				DebugLog.ExceptionWriteLog(err, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				return;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
			}
		}

		private void btnReplace_Click(object sender, EventArgs e)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);

				CommonSearch s = new CommonSearch();
				DataGridView dgv = ((MainForm)Owner).dgvMain;

				if (dgv.RowCount < 1)
				{
					Message.ShowMessageDlg("2001");
					return;
				}

				Point p = new Point();
				p.X = dgv.CurrentCell.ColumnIndex;
				p.Y = dgv.CurrentCell.RowIndex;
				// With no valid current cell there is nothing to replace, so the click acts as
				// Next.
				if (p.X == -1 || p.Y == -1)
				{
					this.btnNext_Click(sender, e);
					return;
				}

				string stringVal = "";
				if (dgv.CurrentCell.Value != null)
				{
					stringVal = dgv.CurrentCell.Value.ToString();
				}
				// Read-only cells are left unchanged, but Next still runs, so the search moves
				// past them.
				if (dgv.CurrentCell.ReadOnly != true)
				{
					s.replaceString(this.txtFindValue.Text, this.txtReplaceValue.Text, ref stringVal);

					// The cast expects a text box cell; any other cell type throws and ends in
					// message 9999. The result is cut to the cell's MaxInputLength, e.g. a limit
					// of 5 and result abcdefg gives abcde.
					int maxLen = ((DataGridViewTextBoxCell)dgv.Rows[dgv.CurrentCell.RowIndex].Cells[dgv.CurrentCell.ColumnIndex]).MaxInputLength;

					if (maxLen < stringVal.Length)
					{
						dgv.CurrentCell.Value = stringVal.Substring(0, maxLen);
					}
					else
					{
						dgv.CurrentCell.Value = stringVal;						
					}

					//リプレイスでも変更済みにする
					((MainForm)Owner).changePUndo(dgv.CurrentCell.ColumnIndex, dgv.CurrentCell.RowIndex);
					((MainForm)Owner).m_undoVal = ((MainForm)Owner).m_selectVal;
				}
				//変更あり実施後は次の検索を行う
				this.btnNext_Click(sender, e);
			}
			catch (Exception err)
			{
				DebugLog.ExceptionWriteLog(err, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				return;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
			}
		}

		private void btnAllReplace_Click(object sender, EventArgs e)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);

				CommonSearch s = new CommonSearch();
				DataGridView dgv = ((MainForm)Owner).dgvMain;

				// Answering No to confirmation 3015 leaves the grid untouched.
				if (Message.ShowMessageDlg("3015") == DialogResult.No)
				{
					return;
				}

				m_p.X = 0;
				m_p.Y = 0;
				int changeCount = 0;
				// Replace All ignores the saved position and always scans from (0,0) to the last
				// row.
				m_endRow = dgv.RowCount - 1;
				Point p = s.findNextString(m_p, m_endRow, this.txtFindValue.Text, dgv);
				// Each match becomes the current cell before it is rewritten, and the next search
				// starts from that cell; changeCount counts only cells that were not read-only.
				while (p.X != -1)
				{
					m_p = p;
					dgv.CurrentCell = dgv[p.X, p.Y];

					string stringVal = "";
					if (dgv.CurrentCell.Value != null)
					{
						stringVal = dgv.CurrentCell.Value.ToString();
					}
					if (dgv.CurrentCell.ReadOnly != true)
					{
						s.replaceString(this.txtFindValue.Text, this.txtReplaceValue.Text, ref stringVal);
						int maxLen = ((DataGridViewTextBoxCell)dgv.Rows[dgv.CurrentCell.RowIndex].Cells[dgv.CurrentCell.ColumnIndex]).MaxInputLength;

						if (maxLen < stringVal.Length)
						{
							dgv.CurrentCell.Value = stringVal.Substring(0, maxLen);
						}
						else
						{
							dgv.CurrentCell.Value = stringVal;							
						}
						changeCount++;
					}
					p = s.findNextString(m_p, m_endRow, this.txtFindValue.Text, dgv);
				}

				// Message 2002 shows the number of cells rewritten, even when it is zero.
				Message.ShowMessageDlg("2002",changeCount.ToString());

				//判定とれてないからクリアだけしとく(AB-R非対応)
				((MainForm)Owner).clearPUndo();

			}
			catch (Exception err)
			{
				DebugLog.ExceptionWriteLog(err, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				return;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
			}
		}

		private void bntCancel_Click(object sender, EventArgs e)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);

				this.Close();
			}
			catch (Exception err)
			{
				DebugLog.ExceptionWriteLog(err, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
			}
		}

		private void ReplaceDlg_Activated(object sender, EventArgs e)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);

				DataGridView dgv = ((MainForm)Owner).dgvMain;
				//ダイアグ出ていることを表す
				//見やすく変更
				dgv.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
				dgv.DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
				
			}
			catch (Exception err)
			{
				DebugLog.ExceptionWriteLog(err, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// Runs on every close, whether through the Cancel button or the window's close box, and
		/// tells the owner through SearchReplaceChange and _useSearchReplace.
		/// </summary>
		private void ReplaceDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				((MainForm)Owner).SearchReplaceChange();
				((MainForm)Owner)._useSearchReplace = true;

			}
			catch (Exception err)
			{
				DebugLog.ExceptionWriteLog(err, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
			}
		}
	}
}
