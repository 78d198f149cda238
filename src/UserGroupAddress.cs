using System;
using System.Collections.Generic;

namespace BelnoTo
{
	public class UserGroupAddress : Address
	{
		/// <summary>
		/// Holds Address objects. Remove and Contains use Equals, which Address does not override,
		/// so two entries with equal values count as different members.
		/// </summary>
		private List<object> _member;
		/// <summary>
		/// メンバーが読み取り専用（修正不可）かどうか
		/// </summary>
		private bool _read;

		public UserGroupAddress()
			: base() {
			this._member = new List<object>();
			this._read = false;
		}

		/// <summary>
		/// メンバーの設定
		/// </summary>
		/// <param name="addr">AddressBase</param>
		public void SetMember(Address addr) {
			try {
				// The same address can be added twice. Remove then drops only the first
				// occurrence.
				_member.Add(addr);
			}
			catch (Exception err) {
				throw err;
			}
		}

		/// <summary>
		/// メンバーの削除
		/// </summary>
		/// <param name="addr">AddressBase</param>
		public void RemoveMember(Address addr) {
			try {
				_member.Remove(addr);
			}
			catch (Exception err) {
				throw err;
			}
		}

		/// <summary>
		/// メンバーの取得
		/// </summary>
		public List<object> GetMember() {
			try {
				// Returns the live list, so edits through it change the group.
				return _member;
			}
			catch (Exception err) {
				throw err;
			}
		}

		/// <summary>
		/// メンバーをクリア
		/// </summary>
		public void ClearMember() {
			try {
				_member.Clear();
			}
			catch (Exception err) {
				throw err;
			}
		}

		/// <summary>
		/// 引数で受けたアドレスがメンバーに含まれているか判定
		/// </summary>
		/// <param name="addr">アドレス</param>
		/// <returns>引数で受けたアドレスがメンバーに含まれているならtrue</returns>
		public bool isContains(Address addr) {
			try {
				return _member.Contains(addr);
			}
			catch {
				throw;
			}
		}

		/// <summary>
		/// メンバーが読み取り専用（修正不可）かどうかのセット
		/// </summary>
		/// <param name="val">メンバーが読み取り専用（修正不可）ならtrue</param>
		public void SetRead(bool val) {
			try {
				_read = val;
			}
			catch {
				throw;
			}
		}

		/// <summary>
		/// メンバーが読み取り専用（修正不可）かどうかのゲット
		/// </summary>
		public bool iSRead() {
			try {
				return _read;
			}
			catch {
				throw;
			}
		}
	}
}
