/*
 * Keeps an ordered list of Address entries and, when built with a SettingInfo, a sorted pool of
 * free DN numbers from 1 up to the larger of the machine group's two address limits. Adding an
 * address takes its DN out of the pool and removing one puts it back, while clearing and several
 * of the sorts rebuild the pool from scratch. The sorts order entries by upper-cased Cnread or by
 * numeric DN, and some variants then move GroupAddress entries to the end and renumber DNs through
 * DnWrite. Free-DN lookups either read the lowest pooled number or scan the list for a DN no entry
 * uses. Without a SettingInfo the pool stays null, and each method that touches it returns early,
 * does nothing or yields null.
 */
namespace BelnoTo
{
	using System;
	using System.Collections.Generic;

	public class AddressList
	{
		/// <summary>
		/// List order matters: the sorts rearrange it in place, and the DN and Uuid lookups return
		/// the last match in this order.
		/// </summary>
		private List<Address> _addressList = new List<Address>();
		/// <summary>
		/// Keys are the DN numbers no address holds, and each value is that number as a string. A
		/// SortedDictionary keeps the keys ascending, so its first entry is the lowest free DN. The
		/// pool stays null when no SettingInfo was given.
		/// </summary>
		private SortedDictionary<int, string> _freeDnList;
		/// <summary>
		/// Inclusive upper bound of the pool: the larger of MaxAddressCount and
		/// MaxAddressCountOneTouch. It is 1 without settings.
		/// </summary>
		private int _maxDnNum = 1;
		private string _machineId = "";
		private string _addressNo = "";
		private bool _emailEnable = false;
		private bool _ifaxEnable = false;
		private int _faxEnable = 0;						// AddressFaxDetailEnableTag
		private int _ipfaxEnable = 0;                   // 追加(2014/10/24)
		private bool _fileEnable = false;
		private bool _groupEnable = false;
		private bool _accesscodeEnable = false;
		private bool _boxEnable = false;
		private string _addressBookName = "";
		private string _loginUserName = "";				//LoginNameOwnerInfo
		private string _loginDomainName  = "";			//LoginDomainNameOwnerInfo
		private string _userGroupName = "";				//UserGroupNameOwnerInfo
		private string _personalID = "";				//PersonalIDOwnerInfo
		private CommonUtil.AddressType _addressType = CommonUtil.AddressType.Standard;
		private string _filePath;
		private string _charSet;
		private SettingInfo _sInfo;
		/// <summary>
		/// Supplies the two limit strings that are parsed with int.Parse. It is replaced whenever
		/// MachineId is set.
		/// </summary>
		private MachineGroupInfo _mgInfo;

		/// <summary>
		/// Passing null leaves both the pool and the machine group unset.
		/// </summary>
		public AddressList() : this(null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the AddressList class.
		/// </summary>
		public AddressList(SettingInfo sInfo)
		{
			this._sInfo = sInfo;
			if (this._sInfo != null)
			{
				// The constructor looks the group up by ModelId, while the MachineId setter looks
				// it up by the machine id value.
				this._mgInfo = sInfo.GetMachineGroup(this._sInfo.ModelId);
				// int.Parse throws FormatException on a non-numeric limit. Example: limits "1000"
				// and "1200" give _maxDnNum 1200 and a pool of 1..1200.
				this._maxDnNum = int.Parse(this._mgInfo.MaxAddressCount);
				int num = int.Parse(this._mgInfo.MaxAddressCountOneTouch);
				if (this._maxDnNum < num)
				{
					this._maxDnNum = num;
				}
				// The list is still empty here, so every DN from 1 to the limit starts free.
				this.InitFreeDnList(1);
			}
			else
			{
				// The pool stays null on this path, so LockDn, ReleaseDn and GetFreeDn have
				// nothing to act on.
				this._maxDnNum = 1;
			}
		}

		#region Property

		public string MachineId
		{
			get { return this._machineId; }
			// Setting the id re-reads the machine group and resizes the existing pool in place, so
			// DNs already locked below the new limit stay locked. Without a SettingInfo only the
			// id is stored.
			set 
			{
				this._machineId = value;
				if (this._sInfo != null)
				{
					this._mgInfo = this._sInfo.GetMachineGroup(value);
					this.ResetMaxDnNum();
				}
			}
		}

		public string AddressNo
		{
			get { return this._addressNo; }
			set { this._addressNo = value; }
		}

		public bool EmailEnable
		{
			get { return this._emailEnable; }
			set { this._emailEnable = value; }
		}

		public bool IfaxEnable
		{
			get { return this._ifaxEnable; }
			set { this._ifaxEnable = value; }
		}

		// This property was changed to int.
		public int FaxEnable
		{
			get { return this._faxEnable; }
			set { this._faxEnable = value; }
		}

		// 追加(2014/10/24)
		// This property was changed to int.
		public int IpfaxEnable
		{
			get { return this._ipfaxEnable; }
			set { this._ipfaxEnable = value; }
		}

		public bool FileEnable
		{
			get { return this._fileEnable; }
			set { this._fileEnable = value; }
		}

		public bool GroupEnable
		{
			get { return this._groupEnable; }
			set { this._groupEnable = value; }
		}

		public bool AccesscodeEnable
		{
			get { return this._accesscodeEnable; }
			set { this._accesscodeEnable = value; }
		}

		public bool BoxEnable
		{
			get { return this._boxEnable; }
			set { this._boxEnable = value; }
		}

		public string AddressBookName
		{
			get { return this._addressBookName; }
			set { this._addressBookName = value; }
		}

		public string LoginUserName
		{
			get { return this._loginUserName; }
			set { this._loginUserName = value; }
		}

		public string LoginDomainName
		{
			get { return this._loginDomainName; }
			set { this._loginDomainName = value; }
		}

		public string UserGroupName
		{
			get { return this._userGroupName; }
			set { this._userGroupName = value; }
		}

		public string PersonalID
		{
			get { return this._personalID; }
			set { this._personalID = value; }
		}

		public CommonUtil.AddressType AddrType
		{
			get { return this._addressType; }
			set { this._addressType = value; }
		}

		public string FilePath
		{
			get { return this._filePath; }
			set { this._filePath = value; }
		}

		public string CharSet
		{
			get { return this._charSet; }
			set { this._charSet = value; }
		}
		#endregion

		#region Method

		public void AddAdress(Address addrInfo)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				// The entry is added before its DN is locked, so if LockDn throws on a non-numeric
				// Dn the entry is already in the list.
				this._addressList.Add(addrInfo);
				// Locking Dn
				this.LockDn(addrInfo.Dn);

				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
			catch (System.Exception ex)
			{
				throw ex;
			}
		}

		public int GetCountAll()
		{ 
			int count;
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				count = this._addressList.Count;			
			}
			catch (System.Exception ex)
			{
				throw ex;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}

			return count;
		}

		public Address GetAddress(int index)
		{
			Address address;
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				// An index outside 0..Count-1 raises ArgumentOutOfRangeException, which propagates
				// to the caller.
				address = this._addressList[index];
			}
			catch (System.Exception ex)
			{
				throw ex;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
			return address;
		}

		/// <summary>
		/// 全アドレス情報の削除
		/// </summary>
		public void ClearAddress()
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				// With no entries left, no DN is held, so the pool is reset to the full range
				// 1.._maxDnNum.
				this._addressList.Clear();
				// Release the locked Dn
				this.InitFreeDnList(1);
			}
			catch
			{
				throw;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		public Address GetAddressFromDn(string dn)
		{
			Address address;
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				address = null;
				// The argument is normalised through int, so "007" becomes "7", but each stored Dn
				// is compared unchanged and only matches in that plain form. A non-numeric
				// argument throws FormatException.
				dn = int.Parse(dn).ToString();
				// The loop does not stop at the first hit, so when DNs repeat the last matching
				// entry is returned. It returns null when nothing matches.
				for (int i = 0; i < this._addressList.Count; i++)
				{
					Address temp = this._addressList[i];
					if (temp.Dn.CompareTo(dn) == 0)
					{
						address = temp;
					}
				}
				return address;
			}
			catch (System.Exception ex)
			{
				throw ex;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		public Address GetAddressFromUuid(string uuid)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				Address address = null;
				for (int i = 0; i < this._addressList.Count; i++)
				{
					Address temp = this._addressList[i];
					// This is a case-sensitive String.Equals match. As with the DN lookup, the
					// last matching entry wins.
					if (temp.Uuid.Equals(uuid))
					{
						address = temp;
					}
				}
				return address;
			}
			catch (System.Exception ex)
			{
				throw ex;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// Gets the number of addresses that have the given DN
		/// </summary>
		/// <param name="dn">DN use for filtering</param>
		/// <returns>Number of addresses with the DN</returns>
		public int GetAddressCountFromDn(string dn)
		{
			int count;
			try
			{
				// Applies the same normalisation and comparison as GetAddressFromDn but counts
				// every match. A result above 1 means several entries share the DN.
				count = 0;
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				dn = int.Parse(dn).ToString();
				for (int i = 0; i < this._addressList.Count; i++)
				{
					Address temp = this._addressList[i];
					if (temp.Dn.CompareTo(dn) == 0)
					{
						count++;
					}
				}
				return count;
			}
			catch (System.Exception ex)
			{
				throw ex;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// TEL/Email/Group/FAX/IPFAX/File/Box
		/// </summary>
		/// <param name="addrInfo"></param>
		public void RemoveAdress(Address addrInfo)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				// List.Remove drops only the first entry equal to addrInfo and returns false if
				// there is none. The DN is released in both cases.
				this._addressList.Remove(addrInfo);
				// Releasing Dn
				this.ReleaseDn(addrInfo.Dn);
			}
			catch (System.Exception ex)
			{
				throw ex;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// 全件ソート(標準) Ver2.050
		/// </summary>
		public void Sort()
		{
			try
			{
				// The parameterless form is type 0, the variant that renumbers DNs and moves
				// groups to the end.
				this.Sort(0);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// 全件ソート(Macro-Swap)
		/// </summary>
		public void Sort(int type)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				// This guard is needed: with zero entries, listLength below would be -1 and the
				// indexer would throw.
				if (this._addressList.Count < 1)
				{
					return;
				}

				bool sortEndFlag = false;	// 終了判定フラグ
				int cnt = 1;				// cntパス目

				// 終了判定フラグがfalseの時
				while (!sortEndFlag)
				{

					// listLength is the last slot not yet settled. Each round moves the largest
					// key found in 0..listLength into that slot, and cnt advances once the slot
					// holds the maximum.
					int listLength = this._addressList.Count - cnt;
					string tmpLarge = this._addressList[listLength].Cnread;
					bool endFlag = false;	// 終了判定フラグ内

					// listLength-1の位置からsortListの先頭要素迄繰り返す
					for (int i = listLength - 1; 0 <= i; i--)
					{
						string tmpSmall = this._addressList[i].Cnread;
						// Upper-casing both keys before the ordinal compare makes case irrelevant.
						// "apple" sorts before "Banana", whereas a plain ordinal compare would put
						// "Banana" first. Every Cnread must be non-null for ToUpper.
						int judge = string.CompareOrdinal(tmpSmall.ToUpper(), tmpLarge.ToUpper());

						// i+1の値がiの値より小さい場合は入れ替え
						if (0 < judge)
						{
							// The two remove/insert pairs swap positions i and listLength. Each
							// removal is followed by an insert at the same index, so the other
							// indices stay valid.
							Address tmpRead = this._addressList[listLength];
							Address tmpSort = this._addressList[i];
							this._addressList.RemoveAt(i);
							this._addressList.Insert(i, tmpRead);
							this._addressList.RemoveAt(listLength);
							this._addressList.Insert(listLength, tmpSort);

							endFlag = true;
						}

						// 終了判定フラグがtrueなら処理終了
						if (endFlag)
						{
							// A swap at index 0 means slots 1..listLength-1 were already no larger
							// than the old tail, so the new tail is the maximum and the slot is
							// done. A swap anywhere else restarts the scan against the new, larger
							// tail.
							if (i == 0)
							{
								endFlag = false;
							}

							break;
						}
					}

					// 1パス分の比較完了
					// cnt++されて、比較の終点を一つ前にもってくる。
					if (!endFlag)
					{
						// Trace for ["c","a","b"]: "c" swaps with "b" at index 0, giving
						// ["b","a","c"] and cnt 2. Then "b" swaps with "a" at index 0, giving
						// ["a","b","c"] and cnt 3, which ends the loop.
						cnt++;
					}

					// passcnt >= カウントの合計値 になったらループを抜ける
					if (this._addressList.Count <= cnt)
					{
						// This stops once cnt reaches Count, when only slot 0 is left and it must
						// hold the smallest key.
						sortEndFlag = true;
					}
				}
				// Type 1 keeps every DN as it is and rebuilds the pool so that exactly the DNs in
				// the list are locked.
				if (type == 1)
				{
					this.InitFreeDnList(1);
					foreach (Address kept in this._addressList)
					{
						this.LockDn(kept.Dn);
					}
				}
				else
				{
					// グループアドレスとそれ以外とに分離
					List<Address> groupList = new List<Address>();
					// Example: five sorted entries with groups at positions 1 and 3. The three
					// others get DNs 1, 2 and 3 in order, then tmpDn2 = 5 - 2 + 1 = 4 gives the
					// groups 4 and 5.
					int tmpDn = 1;
					int count = this._addressList.Count;
					for (int i = 0; i <= count - 1; i++)
					{
						Address temp = this._addressList[i];
						// This is an exact type match, so an instance of a class derived from
						// GroupAddress is numbered as an ordinary entry.
						if (temp.GetType().Equals(typeof(GroupAddress)))
						{
							groupList.Add(temp);
						}
						else
						{
							// アドレス情報のDNをセットする
							temp.DnWrite = tmpDn.ToString();
							tmpDn++;
						}
					}
					int tmpDn2 = this._addressList.Count - groupList.Count + 1;
					// グループアドレス情報のDNをセットして、リストの末尾につなげ直す
					for (int i = 0; i <= groupList.Count - 1; i++)
					{
						Address temp = groupList[i];
						temp.DnWrite = tmpDn2.ToString();
						tmpDn2++;
						// Removing and re-adding moves each group to the tail and keeps the groups
						// in their sorted order.
						this._addressList.Remove(temp);
						this._addressList.Add(temp);
					}
					// DNs 1..Count are now assigned, so the pool starts at Count+1. If that
					// exceeds _maxDnNum, the pool is empty and GetFreeDn returns null.
					this.InitFreeDnList(this._addressList.Count + 1);
				}

			}
			catch (System.Exception ex)
			{
				throw ex;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// 全件ソート(標準) Ver2.050
		/// 修正点1.GroupAddress(TypeGroup)を最後尾に移動(代入しなおし)する
		/// </summary>
		public void SortOneTouch()
		{
			try
			{
				// The parameterless form is type 0, which also moves group entries behind the
				// others.
				this.SortOneTouch(0);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// 全件ソート(Macro-Swap)
		/// </summary>
		public void SortOneTouch(int type)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				if (this._addressList.Count < 1)
				{
					return;
				}

				bool sortEndFlag = false;	// 終了判定フラグ
				int cnt = 1;				// cntパス目

				// 終了判定フラグがfalseの時
				while (!sortEndFlag)
				{					
					int listLength = this._addressList.Count - cnt;
					// The DN is padded to ten digits, the width of the largest int, so an ordinal
					// string comparison orders the numbers: "7" becomes "0000000007" and sorts
					// before "12", which becomes "0000000012".
					string tmpLarge = string.Format("{0:0000000000}", int.Parse(this._addressList[listLength].Dn));
					bool endFlag = false;	// 終了判定フラグ内

					// listLength-1の位置からsortListの先頭要素迄繰り返す
					for (int i = listLength - 1; 0 <= i; i--)
					{
						// Each Dn must parse as an int, or FormatException is rethrown mid-sort
						// and leaves the list partly reordered.
						string tmpSmall = string.Format("{0:0000000000}", int.Parse(this._addressList[i].Dn));
						int judge = string.CompareOrdinal(tmpSmall.ToUpper(), tmpLarge.ToUpper());

						// i+1の値がiの値より小さい場合は入れ替え
						if (0 < judge)
						{
							Address tmpRead = this._addressList[listLength];
							Address tmpSort = this._addressList[i];
							this._addressList.RemoveAt(i);
							this._addressList.Insert(i, tmpRead);
							this._addressList.RemoveAt(listLength);
							this._addressList.Insert(listLength, tmpSort);

							endFlag = true;
						}

						// 終了判定フラグがtrueなら処理終了
						if (endFlag)
						{
							if (i == 0)
							{
								endFlag = false;
							}
							break;
						}
					}

					// 1パス分の比較完了
					// cnt++されて、比較の終点を一つ前にもってくる。
					if (!endFlag)
					{
						cnt++;
					}

					// passcnt >= カウントの合計値 になったらループを抜ける
					if (this._addressList.Count <= cnt)
					{
						sortEndFlag = true;
					}
				}
				if (type == 1)
				{
					// Type 1 only orders by DN: group positions and the pool are left unchanged.
					return;
				}
				else
				{
					//修正点1.GroupAddress(TypeGroup)を最後尾に移動(代入しなおし)する					
					List<Address> groupList = new List<Address>();
					// Splitting the list into two and appending the groups keeps each part in
					// ascending DN order. No DN is rewritten, and the pool is not rebuilt.
					List<Address> tempList = new List<Address>();

					//代入前にAddressListを走査し、Groupを見つけ次第groupListに格納する
					for (int i = 0; i <= this._addressList.Count - 1; i++)
					{
						Address temp = this._addressList[i];
						if (temp.GetType().Equals(typeof(GroupAddress)))
						{
							groupList.Add(temp);
						}
						else
						{
							tempList.Add(temp);
						}
					}
					this._addressList.Clear();		//4.GroupAddressListをクリアする
					this._addressList = tempList;	//5.GroupAddress以外が入った別のAddressListをAddressListに代入する

					//6.リストの末尾に給持の通りに追加する
					for (int i = 0; i <= groupList.Count - 1; i++)
					{
						Address temp = groupList[i];
						this._addressList.Add(temp);
					}
				}
			}
			catch (System.Exception ex)
			{
				throw ex;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// グループ内ソート
		/// </summary>
		/// <param name="serialNumber"></param>
		public void SortGroup(ref int serialNumber)
		{
			// Numbering starts at serialNumber and advances it by one per entry, so the caller
			// gets back the next unused number. Example: serialNumber 10 with three entries, one
			// of them a group, gives 10 and 11 to the others, 12 to the group, and returns 13. An
			// empty list returns early with serialNumber unchanged.
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				if (this._addressList.Count < 1)
				{
					return;
				}

				bool sortEndFlag = false;	// 終了判定フラグ
				int cnt = 1;				// cntパス目

				// 終了判定フラグがfalseの時
				while (!sortEndFlag)
				{

					int listLength = this._addressList.Count - cnt;
					string tmpLarge = this._addressList[listLength].Cnread;
					bool endFlag = false;	// 終了判定フラグ内

					// listLength-1の位置からsortListの先頭要素迄繰り返す
					for (int i = listLength - 1; 0 <= i; i--)
					{
						string tmpSmall = this._addressList[i].Cnread;
						int judge = string.CompareOrdinal(tmpSmall.ToUpper(), tmpLarge.ToUpper());

						// i+1の値がiの値より小さい場合は入れ替え
						if (0 < judge)
						{
							Address tmpRead = this._addressList[listLength];
							Address tmpSort = this._addressList[i];
							this._addressList.RemoveAt(i);
							this._addressList.Insert(i, tmpRead);
							this._addressList.RemoveAt(listLength);
							this._addressList.Insert(listLength, tmpSort);

							endFlag = true;
						}


						// 終了判定フラグがtrueなら処理終了
						if (endFlag)
						{
							if (i == 0)
							{
								endFlag = false;
							}
							break;
						}
					}

					// 1パス分の比較完了
					// cnt++されて、比較の終点を一つ前にもってくる。
					if (!endFlag)
					{
						cnt++;
					}

					// passcnt >= カウントの合計値 になったらループを抜ける
					if (this._addressList.Count <= cnt)
					{
						sortEndFlag = true;
					}
				}
				// グループアドレスとそれ以外とに分離
				List<Address> groupList = new List<Address>();
				int count = this._addressList.Count;
				for (int i = 0; i <= count - 1; i++)
				{
					Address temp = this._addressList[i];
					if (temp.GetType().Equals(typeof(GroupAddress)))
					{
						groupList.Add(temp);
					}
					else
					{
						// アドレス情報のDNをセットする
						temp.DnWrite = serialNumber.ToString();
						serialNumber = serialNumber + 1;
					}
				}
				for (int i = 0; i <= groupList.Count - 1; i++)
				{
					Address temp = groupList[i];
					temp.DnWrite = serialNumber.ToString();
					serialNumber = serialNumber + 1;
					this._addressList.Remove(temp);
					this._addressList.Add(temp);
				}
				// The pool is rebuilt from Count+1, independent of the serial number that was
				// passed in.
				this.InitFreeDnList(this._addressList.Count + 1);
			}
			catch (System.Exception ex)
			{
				throw ex;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
        }

        /// <summary>
        /// CSV出力用 順序ソート修正(2014/09/02)
        /// </summary>
        public void SortCSVExport()
        {
            try
            {
                // Applies only the upper-cased Cnread order: DNs, group positions and the pool are
                // left as they were.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                if (this._addressList.Count < 1)
                {
                    return;
                }

                bool sortEndFlag = false;	// 終了判定フラグ
                int cnt = 1;				// cntパス目

                // 終了判定フラグがfalseの時
                while (!sortEndFlag)
                {

                    int listLength = this._addressList.Count - cnt;
                    string tmpLarge = this._addressList[listLength].Cnread;
                    bool endFlag = false;	// 終了判定フラグ内

                    // listLength-1の位置からsortListの先頭要素迄繰り返す
                    for (int i = listLength - 1; 0 <= i; i--)
                    {
                        string tmpSmall = this._addressList[i].Cnread;
                        int judge = string.CompareOrdinal(tmpSmall.ToUpper(), tmpLarge.ToUpper());

                        // i+1の値がiの値より小さい場合は入れ替え
                        if (0 < judge)
                        {
                            Address tmpRead = this._addressList[listLength];
                            Address tmpSort = this._addressList[i];
                            this._addressList.RemoveAt(i);
                            this._addressList.Insert(i, tmpRead);
                            this._addressList.RemoveAt(listLength);
                            this._addressList.Insert(listLength, tmpSort);

                            endFlag = true;
                        }


                        // 終了判定フラグがtrueなら処理終了
                        if (endFlag)
                        {
                            if (i == 0)
                            {
                                endFlag = false;
                            }
                            break;
                        }
                    }

                    // 1パス分の比較完了
                    // cnt++されて、比較の終点を一つ前にもってくる。
                    if (!endFlag)
                    {
                        cnt++;
                    }

                    // passcnt >= カウントの合計値 になったらループを抜ける
                    if (this._addressList.Count <= cnt)
                    {
                        sortEndFlag = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

		private void InitFreeDnList(int firstFreeDn)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				// Without settings there is no machine limit, so the pool is not created.
				if (this._sInfo == null)
				{
					return;
				}
				this._freeDnList = new SortedDictionary<int, string>();
				// The range is inclusive at both ends. It is empty when firstFreeDn exceeds
				// _maxDnNum, for example first 6 with limit 5.
				for (int d = firstFreeDn; d <= this._maxDnNum; d++)
				{
					this._freeDnList.Add(d, d.ToString());
				}
			}
			catch (System.Exception ex)
			{
				// The DN pool methods log the exception and show message dialog "9999" before
				// rethrowing, unlike the list methods, which only rethrow.
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				throw;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// Get DN value that is not set to any address
		/// </summary>
		/// <returns>Value that not set</returns>
		public string GetFreeDn()
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				if (this._freeDnList == null)
				{
					return null;
				}
				// Enumeration is in ascending key order, so the first pair is the lowest free DN:
				// a pool of {3, 5, 9} gives "3". The DN stays in the pool until an address with it
				// is added or LockDn is called.
				foreach (System.Collections.Generic.KeyValuePair<int, string> pair in this._freeDnList)
				{
					return pair.Value;
				}
				return null;
			}
			catch (System.Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				throw;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		public string GetFreeDn2(string tmpDn)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				// Ignores the pool and _maxDnNum and probes upward from tmpDn. Example: with
				// entries using DN 4 and 5, "4" yields "6".
				int pDn = int.Parse(tmpDn);
				while (true)
				{
					// Each probe is a full list scan through GetAddressFromDn, which also writes
					// its own trace entries.
					if (this.GetAddressFromDn(pDn.ToString()) == null)
					{
						break;
					}
					++pDn;
				}

				return pDn.ToString();
			}
			catch (System.Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				throw;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}
		public string GetFreeDnOntouch()
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				if (this._addressList == null)
				{
					return null;
				}
				int tmpDn = 0;
				// Tests the candidates 1..Count in turn and stops at the first one no entry uses.
				// Example: DNs 1, 2 and 4 give "3", and DNs 1, 2 and 3 run the loop out and give
				// "4". Every Dn must parse as an int.
				for (tmpDn = 0; tmpDn < this._addressList.Count; tmpDn++)
				{
					bool isExits = false;
					foreach (Address add in this._addressList)
					{
						int addDn = int.Parse(add.Dn);
						if (addDn == tmpDn + 1)
						{
							isExits = true;
							break;
						}
					}
					if (!isExits)
					{
						break;
					}
				}
				// An empty list skips the loop and yields "1".
				return (tmpDn + 1).ToString();

			}
			catch (System.Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				throw;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		public void ResetMaxDnNum()
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				// With no pool there is nothing to resize. The MachineId setter relies on this
				// early return when there are no settings.
				if (this._freeDnList == null)
				{
					return;
				}
				int oldMaxDnNum = this._maxDnNum;
				// Example: a limit dropping from 100 to 50 removes keys 51..100, and one rising
				// from 50 to 100 adds keys 51..100.
				int maxAddressCount = int.Parse(this._mgInfo.MaxAddressCount);
				int maxAddressCountOnTouch = int.Parse(this._mgInfo.MaxAddressCountOneTouch);
				if (maxAddressCount < maxAddressCountOnTouch)
				{
					maxAddressCount = maxAddressCountOnTouch;
				}
				this._maxDnNum = maxAddressCount;
				if (this._maxDnNum < oldMaxDnNum)
				{
					for (int d = this._maxDnNum + 1; d <= oldMaxDnNum; d++)
					{
						// Removing a key that is already absent, because that DN is locked, has no
						// effect.
						this._freeDnList.Remove(d);
					}
				}
				else
				{
					for (int d = oldMaxDnNum + 1; d <= this._maxDnNum; d++)
					{
						this._freeDnList.Add(d, d.ToString());
					}
				}
			}
			catch (System.Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				throw;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		public void LockDn(string dn)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				// A null or empty dn is skipped, and a DN not in the pool has no effect. "007"
				// removes key 7.
				if (this._freeDnList != null && !string.IsNullOrEmpty(dn))
				{
					this._freeDnList.Remove(int.Parse(dn));
				}
			}
			catch (System.Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				throw;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>TEL/Email/Group/FAX/IPFAX/File/Box
		/// 
		/// </summary>
		/// <param name="dn"></param>
		private void ReleaseDn(string dn)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

				if (this._freeDnList == null)
				{
					return;
				}
				// A DN already in the pool is left as it is. Otherwise the dn string is stored
				// exactly as given, so releasing "007" stores value "007" under key 7, and
				// GetFreeDn would return "007".
				if (!this._freeDnList.ContainsKey(int.Parse(dn)))
				{
					this._freeDnList.Add(int.Parse(dn), dn);
				}				
			}
			catch (System.Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				throw;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}
		#endregion
	}
}
