using System.Collections;
using System.Windows.Forms;

namespace BelnoTo
{
	/// <summary>
	/// リストビューの列ソート用比較クラス(指定列のサブアイテムの文字列で比較)
	/// </summary>
	public class ListViewItemComparer : IComparer
	{
		private int _column;
		private SortOrder _order;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="column">比較する列</param>
		/// <param name="order">ソート順序</param>
		public ListViewItemComparer(int column, SortOrder order)
		{
			_column = column;
			_order = order;
		}

		/// <summary>
		/// 比較
		/// </summary>
		/// <param name="x">リストビューアイテム</param>
		/// <param name="y">リストビューアイテム</param>
		/// <returns>比較結果(降順の場合は反転)</returns>
		public int Compare(object x, object y)
		{
			int result = string.Compare(((ListViewItem)x).SubItems[_column].Text, ((ListViewItem)y).SubItems[_column].Text);
			return _order == SortOrder.Descending ? -result : result;
		}
	}
}
