/*
 * Represents a group of addresses as an Address subtype, holding a member list, a read flag and a
 * Localbox string. Members are added, removed, checked and cleared through methods that all work
 * on one internal list, and GetMember returns that same list instead of a copy, so changes a
 * caller makes to it change the group. The read flag starts false and changes only through
 * SetRead.
 */
using System.Collections.Generic;

namespace BelnoTo
{
    public class GroupAddress : Address
    {
        private string _localbox;
        /// <summary>
        /// Typed as object, so any value can get in through the list returned by GetMember,
        /// although SetMember accepts only Address. Contains and Remove match members with Equals,
        /// so whether two distinct Address instances match depends on how Address defines equality.
        /// </summary>
        private List<object> _member;
        private bool _read;

        //コンストラクタ
        public GroupAddress()
        {
            // The list is created here, so the member methods never find it null.
            _member = new List<object>();
            _read = false;
        }

        /// <summary>
        /// Stays null until a value is assigned, because the constructor does not set it.
        /// </summary>
        public string Localbox
        {
            get { return _localbox; }
            set { _localbox = value; }
        }

        //メンバー
        /// <summary>
        /// メンバー設定
        /// </summary>
        /// <param name="addr">アドレスデータ</param>
        public void SetMember(Address addr)
        {
            try
            {
                // Duplicates are not checked: adding the same address twice stores it twice, and a
                // null argument is stored as a null entry.
                _member.Add(addr);
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 指定したアドレスデータを削除
        /// </summary>
        /// <param name="addr">アドレスデータ</param>
        public void RemoveMember(Address addr)
        {
            try
            {
                // Removes only the first matching entry, so a duplicate added twice needs two
                // calls. An address that is not present is ignored without error.
                _member.Remove(addr);
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// メンバー取得
        /// </summary>
        /// <returns>アドレスリスト</returns>
        public List<object> GetMember()
        {
            try
            {
                // Returns the live list, not a copy, so a later ClearMember also empties a list
                // the caller already holds.
                return _member;
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 設定したメンバーの削除
        /// </summary>
        public void ClearMember()
        {
            try
            {
                _member.Clear();
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 指定されたアドレスが存在するかどうかをチェックし、
        /// Booleanで返却します。
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <returns>アドレス存在有無</returns>
        /// <remarks>存在：True 非存在：False</remarks>
        public bool isContains(Address addr)
        {
            try
            {
                // Searches the list in order, so the cost grows with the member count.
                return _member.Contains(addr);
            }
            catch
            {
                throw;
            }
        }

        public void SetRead(bool val)
        {
            try
            {
                // The value is stored as given, with no relation to the member list.
                _read = val;
            }
            catch
            {
                throw;
            }
        }

        public bool iSRead()
        {
            try
            {
                return _read;
            }
            catch
            {
                throw;
            }
        }

    }
}
