namespace BelnoTo
{
	/// <summary>
	/// 宛先の編集種別(SetEmail・SetFax などの type 引数)
	/// </summary>
	public enum AddressEditType
	{
		/// <summary>新規行の追加(設定情報の初期値を設定する)</summary>
		Add = 0,
		/// <summary>既存の宛先の更新</summary>
		Update = 1
	}
}
