/*
 * Turns the replace dialog into a find dialog by hiding replace controls, moving Cancel and
 * shrinking the window.
 */
using System.Windows.Forms;

namespace BelnoTo
{
	/// <summary>
	/// 検索ダイアログ
	/// 置換ダイアログの検索部分だけを使う(次を検索・キャンセル、閉じる時に所有者へ検索・置換メニューを戻す処理は共通)
	/// </summary>
	public class FindDlg : ReplaceDlg
	{
		public FindDlg()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 置換用のコントロールを隠し、検索用の大きさにする
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// 置換後の文字列・置換・全てを置換
			// 
			this.Controls["lblTitle2"].Visible = false;
			this.Controls["txtReplaceValue"].Visible = false;
			this.Controls["btnReplace"].Visible = false;
			this.Controls["btnAllReplace"].Visible = false;
			// 
			// bntCancel
			// 
			this.Controls["bntCancel"].Location = new System.Drawing.Point(395, 36);
			// 
			// FindDlg
			// 
			this.ClientSize = new System.Drawing.Size(494, 70);
			this.Name = "FindDlg";
			this.Text = "検索";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
