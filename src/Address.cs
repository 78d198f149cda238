/*
 * Holds one address-book entry as a set of string properties, a bool flag and a list of object
 * class names. The constructor sets every string field to an empty string and creates an empty
 * list, so a new instance returns no nulls from its getters until a caller assigns null. The bool
 * is left unset in the constructor, so it starts false. The object class list is changed only
 * through SetObjectClass and ClearObjectClass. Each of the three list methods writes trace entry
 * and exit lines around its work.
 */
using System.Collections.Generic;
using System.Reflection;

namespace BelnoTo
{
	public class Address
	{
		private string _subdbid;

		private string _dn;

		private string _dnWrite;

		private string _uuid;

		private string _cn;

		private string _cnread;

		private string _cnshort;

		private string _accesscode;

		private bool _accesscodeEnable;

		private string _loginusername;

		private string _logindomainname;

		private string _addressBookName;



		private string _usergroupname;

		private string _personalid;

		private string _cnreadlang;


		/// <summary>
		/// Object class names in the order they were added; duplicates are kept because
		/// SetObjectClass adds without checking.
		/// </summary>
		private List<string> _objectclass;

		public Address() {
			this._subdbid = "";
			this._dn = "";
			this._dnWrite = "";
			this._uuid = "";
			this._cn = "";
			this._cnread = "";
			this._cnshort = "";
			this._accesscode = "";
			this._loginusername = "";
			this._logindomainname = "";
			this._addressBookName = "";
			this._usergroupname = "";
			this._personalid = "";
			this._cnreadlang = "";
			// The list is created here and never replaced, so a reference obtained from
			// GetObjectClass stays valid for the life of the object.
			this._objectclass = new List<string>();
		}

		public string Subdbid {
			get { return _subdbid; }
			set { _subdbid = value; }
		}

		public string Dn {
			get { return _dn; }
			set { _dn = value; }
		}

		public string DnWrite {
			get { return _dnWrite; }
			set { _dnWrite = value; }
		}

		public string Uuid {
			get { return _uuid; }
			set { _uuid = value; }
		}

		public string Cn {
			get { return _cn; }
			set { _cn = value; }
		}

		public string Cnread {
			get { return _cnread; }
			set { _cnread = value; }
		}

		public string Cnshort {
			get { return _cnshort; }
			set { _cnshort = value; }
		}

		public string Accesscode {
			get { return _accesscode; }
			set { _accesscode = value; }
		}

		public bool AccesscodeEnable {
			get { return _accesscodeEnable; }
			set { _accesscodeEnable = value; }
		}

		public string LoginUserName {
			get { return _loginusername; }
			set { _loginusername = value; }
		}

		public string LoginDomainName {
			get { return _logindomainname; }
			set { _logindomainname = value; }
		}

		public string AddressBookName {
			get { return _addressBookName; }
			set { _addressBookName = value; }
		}



		public string UserGroupName {
			get { return _usergroupname; }
			set { _usergroupname = value; }
		}

		public string PersonalID {
			get { return _personalid; }
			set { _personalid = value; }
		}

		public string Cnreadlang {
			get { return _cnreadlang; }
			set { _cnreadlang = value; }
		}

		/// <summary>
		/// 所属しているオブジェクトクラスをセットする
		/// </summary>
		/// <param name="value">"MFMailBox"等が設定されたストリング</param>
		public void SetObjectClass(string value) {
			try {
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodInfo.GetCurrentMethod().Name);

				_objectclass.Add(value);

				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
			}
			catch (System.Exception err) {
				throw err;
			}
		}

		/// <summary>
		/// オブジェクトクラスを取得
		/// </summary>
		/// <returns>オブジェクトクラス</returns>
		public List<string> GetObjectClass() {
			try {
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodInfo.GetCurrentMethod().Name);

				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
				// Returns the live list, not a copy, so a caller that adds or removes items
				// changes this address directly.
				return _objectclass;
			}
			catch (System.Exception err) {
				throw err;
			}
		}

		/// <summary>
		/// 所属しているオブジェクトクラスをクリアする
		/// </summary>
		public void ClearObjectClass() {
			try {
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodInfo.GetCurrentMethod().Name);

				// Empties the list in place; a reference obtained earlier from GetObjectClass sees
				// the change too, since it is the same object.
				_objectclass.Clear();

				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
			}
			catch (System.Exception err) {
				throw err;
			}
		}
	}
}
