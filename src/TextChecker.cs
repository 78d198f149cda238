/*
 * Validates a text box's current text in a fixed order: empty, then byte length against a maximum,
 * then allowed characters, and returns the first failing Result. One constructor takes an explicit
 * CheckType. The other takes its maximum and a character-class mask from a MachineGroupFormat, and
 * a non-negative mask makes ChkCharType use CommonUtil.ChkCode instead of the CheckType switch.
 * The text is read afresh on each Check call, so one checker can be reused while the user edits.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace BelnoTo
{
	/// <summary>
	/// 文字列チェッカー
	/// テキストボックスの入力値を空文字・バイト数・文字種の順にチェックする
	/// </summary>
	public class TextChecker
	{
		/// <summary>
		/// 入力値制限種別
		/// </summary>
		public enum CheckType
		{
			/// <summary>ASCII文字のみ</summary>
			Ascii,
			/// <summary>ダイヤル番号(ファクス番号と同じ文字)</summary>
			DialData,
			/// <summary>ファクス番号(半角数字と「T」「#」「*」「+」「p」「P」「.」「 」)</summary>
			FaxNo,
			/// <summary>Fコード・パスワード(半角数字と「#」「*」「 」)</summary>
			FaxPass,
			/// <summary>ホスト名(ASCII文字のみ)</summary>
			HostName,
			/// <summary>半角数字のみ</summary>
			Numeric
		}

		/// <summary>
		/// チェック結果
		/// </summary>
		public enum Result
		{
			OK,
			NullOrEmptyError,
			LengthError,
			CharTypeError
		}

		private TextBox _target;
		private int _maxBytes;
		/// <summary>文字種(CommonUtil.ChkCode の種別)、機種グループ値を使わない場合は -1</summary>
		private int _codeType;
		private CheckType _type;
		private bool _acceptNullOrEmpty;

		/// <summary>
		/// コンストラクタ(入力値制限種別を指定)
		/// </summary>
		/// <param name="target">チェック対象のテキストボックス</param>
		/// <param name="maxBytes">バイト数上限値</param>
		/// <param name="type">入力値制限種別</param>
		/// <param name="acceptNullOrEmpty">true時は空文字入力を許可する</param>
		public TextChecker(TextBox target, int maxBytes, CheckType type, bool acceptNullOrEmpty)
		{
			_target = target;
			_maxBytes = maxBytes;
			// -1 means no machine-group mask, which sends ChkCharType to the CheckType switch.
			_codeType = -1;
			_type = type;
			_acceptNullOrEmpty = acceptNullOrEmpty;
		}

		/// <summary>
		/// コンストラクタ(機種グループ値の最大バイト数と文字種を使用)
		/// </summary>
		/// <param name="target">チェック対象のテキストボックス</param>
		/// <param name="mgVal">機種名グループ値情報</param>
		/// <param name="acceptNullOrEmpty">true時は空文字入力を許可する</param>
		public TextChecker(TextBox target, MachineGroupFormat mgVal, bool acceptNullOrEmpty)
		{
			_target = target;
			_maxBytes = mgVal.MaxLength;
			// The mask weights ASCII 1, half-width kana 2 and SJIS 4; for example CharAscii 1,
			// CharHankakuKana 0 and CharSJIS 1 give 5. _type keeps its default, Ascii, and is
			// consulted only when the mask is negative.
			_codeType = mgVal.CharAscii + mgVal.CharHankakuKana * 2 + mgVal.CharSJIS * 4;
			_acceptNullOrEmpty = acceptNullOrEmpty;
		}

		/// <summary>
		/// チェック対象のコントロール
		/// </summary>
		public TextBox TargetControl
		{
			get { return _target; }
		}

		/// <summary>
		/// 入力値チェック
		/// </summary>
		/// <returns>チェック結果</returns>
		public Result Check()
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
				string text = _target.Text;

				// 空文字
				if (string.IsNullOrEmpty(text))
				{
					// An empty value stops here, so the byte and character checks never run on it.
					return _acceptNullOrEmpty ? Result.OK : Result.NullOrEmptyError;
				}

				// バイト数
				if (CommonUtil.GetBytes(text) > _maxBytes)
				{
					return Result.LengthError;
				}

				// 文字種
				return ChkCharType(text) ? Result.OK : Result.CharTypeError;
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
				// Rethrows after logging, and the finally block writes the Out trace on every
				// path, including the early returns.
				throw;
			}
			finally
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// 文字種チェック
		/// </summary>
		/// <param name="text">入力値</param>
		/// <returns>正常:true 異常:false</returns>
		private bool ChkCharType(string text)
		{
			// A mask from the machine-group constructor takes precedence over _type.
			if (_codeType >= 0)
			{
				return CommonUtil.ChkCode(_codeType, text);
			}
			switch (_type)
			{
				// DialData shares the fax-number rule.
				case CheckType.DialData:
				case CheckType.FaxNo:
					return CommonUtil.ChkFaxNo(text);
				case CheckType.FaxPass:
					return CommonUtil.ChkPass(text);
				case CheckType.Numeric:
					return CommonUtil.ChkNumeric(text);
				default:
					// Ascii and HostName both fall through to here and are checked as character
					// class 1.
					return CommonUtil.ChkCode(1, text);
			}
		}
	}
}
