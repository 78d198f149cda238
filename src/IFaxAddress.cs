/*
 * Holds the Internet-fax fields of an address entry on top of the base Address. Single settings
 * are strings that start empty. Paper size, compression and resolution are lists that start empty,
 * and the class itself only ever appends to them, one value per Set call, with no duplicate check.
 * Each Get method returns the live list object, so a caller that clears or adds to it changes this
 * address directly; the dialog relies on this to store its checked items.
 */
using System.Collections.Generic;

namespace BelnoTo
{
	/// <summary>
	/// 宛先Iファクスクラス(原稿サイズ・圧縮形式・解像度は複数値を保持)
	/// </summary>
	public class IFaxAddress : Address
	{
		private string _mailAddress;
		private string _transsvcstr1;
		private string _transsvcstr2;
		private string _ifaxmode;
		private string _ifaxdirectmode;
		private string _documenttype;
		private string _enablepartial;
		private string _protocol;
		private string _bwpixeltype;
		private string _bwbitsperpixel;
		private string _clcompressiontype;
		private string _clpixeltype;
		private string _clbitsperpixel;
		/// <summary>
		/// Black-and-white lists keep values in the order they were appended.
		/// </summary>
		private List<string> _bwpapersize;
		private List<string> _bwcompressiontype;
		private List<string> _bwresolution;
		/// <summary>
		/// Colour lists have paper size and resolution only; colour compression is a single string.
		/// </summary>
		private List<string> _clpapersize;
		private List<string> _clresolution;

		public IFaxAddress()
			: base() {
			this._mailAddress = "";
			this._transsvcstr1 = "";
			this._transsvcstr2 = "";
			this._ifaxmode = "";
			this._ifaxdirectmode = "";
			this._documenttype = "";
			this._enablepartial = "";
			this._protocol = "";
			this._bwpixeltype = "";
			this._bwbitsperpixel = "";
			this._clcompressiontype = "";
			this._clpixeltype = "";
			this._clbitsperpixel = "";
			// All lists are created here, so Get never returns null and Set can append at once.
			this._bwpapersize = new List<string>();
			this._bwcompressiontype = new List<string>();
			this._bwresolution = new List<string>();
			this._clpapersize = new List<string>();
			this._clresolution = new List<string>();
		}

		public string MailAddress {
			get { return _mailAddress; }
			set { _mailAddress = value; }
		}

		public string Transsvcstr1 {
			get { return _transsvcstr1; }
			set { _transsvcstr1 = value; }
		}

		public string Transsvcstr2 {
			get { return _transsvcstr2; }
			set { _transsvcstr2 = value; }
		}

		public string Ifaxmode {
			get { return _ifaxmode; }
			set { _ifaxmode = value; }
		}

		public string Ifaxdirectmode {
			get { return _ifaxdirectmode; }
			set { _ifaxdirectmode = value; }
		}

		public string Documenttype {
			get { return _documenttype; }
			set { _documenttype = value; }
		}

		public string Enablepartial {
			get { return _enablepartial; }
			set { _enablepartial = value; }
		}

		public string Protocol {
			get { return _protocol; }
			set { _protocol = value; }
		}

		public string Bwpixeltype {
			get { return _bwpixeltype; }
			set { _bwpixeltype = value; }
		}

		public string Bwbitsperpixel {
			get { return _bwbitsperpixel; }
			set { _bwbitsperpixel = value; }
		}

		public string Clcompressiontype {
			get { return _clcompressiontype; }
			set { _clcompressiontype = value; }
		}

		public string Clpixeltype {
			get { return _clpixeltype; }
			set { _clpixeltype = value; }
		}

		public string Clbitsperpixel {
			get { return _clbitsperpixel; }
			set { _clbitsperpixel = value; }
		}

		/// <summary>
		/// bwpapersize を一件追加
		/// </summary>
		/// <param name="value">設定値</param>
		public void SetBwpapersize(string value) {
			// Appends without checking; calling twice with "A4" stores "A4" twice.
			_bwpapersize.Add(value);
		}

		/// <summary>
		/// bwpapersize の一覧を取得
		/// </summary>
		/// <returns>設定値リスト</returns>
		public List<string> GetBwpapersize() {
			// Returns the field itself, not a copy, so clearing the result empties this address's
			// paper sizes.
			return _bwpapersize;
		}

		/// <summary>
		/// bwcompressiontype を一件追加
		/// </summary>
		/// <param name="value">設定値</param>
		public void SetBwcompressiontype(string value) {
			_bwcompressiontype.Add(value);
		}

		/// <summary>
		/// bwcompressiontype の一覧を取得
		/// </summary>
		/// <returns>設定値リスト</returns>
		public List<string> GetBwcompressiontype() {
			return _bwcompressiontype;
		}

		/// <summary>
		/// bwresolution を一件追加
		/// </summary>
		/// <param name="value">設定値</param>
		public void SetBwresolution(string value) {
			// Resolutions are stored as whatever string the caller passes; the dialog passes
			// two-digit codes such as "24".
			_bwresolution.Add(value);
		}

		/// <summary>
		/// bwresolution の一覧を取得
		/// </summary>
		/// <returns>設定値リスト</returns>
		public List<string> GetBwresolution() {
			return _bwresolution;
		}

		/// <summary>
		/// clpapersize を一件追加
		/// </summary>
		/// <param name="value">設定値</param>
		public void SetClpapersize(string value) {
			_clpapersize.Add(value);
		}

		/// <summary>
		/// clpapersize の一覧を取得
		/// </summary>
		/// <returns>設定値リスト</returns>
		public List<string> GetClpapersize() {
			return _clpapersize;
		}

		/// <summary>
		/// clresolution を一件追加
		/// </summary>
		/// <param name="value">設定値</param>
		public void SetClresolution(string value) {
			// Same append-only behaviour as the other Set methods; only a caller holding the list
			// from GetClresolution can remove entries.
			_clresolution.Add(value);
		}

		/// <summary>
		/// clresolution の一覧を取得
		/// </summary>
		/// <returns>設定値リスト</returns>
		public List<string> GetClresolution() {
			// Live list, as with the other Get methods.
			return _clresolution;
		}
	}
}
