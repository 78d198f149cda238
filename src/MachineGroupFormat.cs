namespace BelnoTo
{
	/// <summary>
	/// 機種グループ形式ファイルの属性一個分(対応有無・最大バイト数・文字種)
	/// </summary>
	public class MachineGroupFormat
	{
		/// <summary>対応有無(0:非対応 1:対応)</summary>
		public int Enable { get; set; }

		/// <summary>最大バイト数(対応の場合のみ設定)</summary>
		public int MaxLength { get; set; }

		/// <summary>文字種 ASCII(0/1)</summary>
		public int CharAscii { get; set; }

		/// <summary>文字種 半角カナ(0/1)</summary>
		public int CharHankakuKana { get; set; }

		/// <summary>文字種 JISX0208(0/1)</summary>
		public int CharSJIS { get; set; }
	}
}
