using System;
using System.IO;
using System.Text;

namespace BelnoTo
{
	/// <summary>
	/// デバッグログ(トレース・エラー記録)
	/// </summary>
	/// <remarks>
	/// Initialize の前や FileClose の後にも呼ばれるため、どのメソッドも例外を投げない。
	/// 出力先が未設定の間は何もしない。FileClose 後の書き込みではファイルを開き直す。
	/// </remarks>
	public class DebugLog
	{
		/// <summary>
		/// トレースの種別(メソッドの入口/出口)
		/// </summary>
		public enum TraceLogMode
		{
			In,
			Out
		}

		private static readonly string LOG_SEARCH	  = "*.log";
		private static readonly string LOG_EXTENSION  = ".log";
		private static int	 _logLevel				  = 0;
		private static int	 _logTime				  = 0;
		private static string _logFolder			  = "";
		private static string _logFilePath			  = "";
		private static StreamWriter _writer			  = null;

		/// <summary>
		/// ログ初期化
		/// </summary>
		/// <param name="logLevel">ログレベル(0:エラーのみ ～ 2:トレースも出力)</param>
		/// <param name="logTime">ログ保存日数</param>
		/// <param name="logFolder">ログフォルダパス</param>
		public static void Initialize(int logLevel, int logTime, string logFolder)
		{
			FileClose();
			DebugLog._logLevel  = logLevel;
			DebugLog._logTime	= logTime;
			DebugLog._logFolder = logFolder;
		}

		/// <summary>
		/// ログフォルダ作成
		/// </summary>
		/// <returns>true: 成功 | false: 失敗</returns>
		public static bool CreateLogFolder()
		{
			try
			{
				if(!Directory.Exists(_logFolder))
				{
					return CommonUtil.MakeDirectory(_logFolder);
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// 保存期間を過ぎたログファイルの削除(ファイル名 yyyyMMdd.log の日付で判定)
		/// </summary>
		/// <returns>true: 成功 | false: 失敗</returns>
		public static bool DeleteLogFile()
		{
			try
			{
				// 保存日数 0 は削除しない
				if(_logTime == 0)
				{
					return true;
				}

				int limitDate = int.Parse(DateTime.Now.AddDays(-1 * _logTime).ToString("yyyyMMdd"));
				int fileDate;
				foreach(FileInfo file in new DirectoryInfo(_logFolder).GetFiles(LOG_SEARCH))
				{
					if(file.Name.Length == 12 && int.TryParse(file.Name.Substring(0, 8), out fileDate)
						&& fileDate < limitDate)
					{
						if(!CommonUtil.DeleteFile(file.FullName))
						{
							return false;
						}
					}
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// トレースログ出力(ログレベルが上限値の場合のみ)
		/// </summary>
		/// <param name="mode">入口/出口</param>
		/// <param name="className">クラス名</param>
		/// <param name="methodName">メソッド名</param>
		public static void WriteTraceLog(TraceLogMode mode, string className, string methodName)
		{
			Write(CommonUtil.LOGLEVEL_MAX, "TRACE " + mode.ToString() + " " + className + "." + methodName);
		}

		/// <summary>
		/// 例外ログ出力(常に出力)
		/// </summary>
		/// <param name="ex">例外</param>
		/// <param name="className">クラス名</param>
		/// <param name="methodName">メソッド名</param>
		public static void ExceptionWriteLog(Exception ex, string className, string methodName)
		{
			Write(0, "ERROR " + className + "." + methodName + " : " + (ex == null ? "" : ex.ToString()));
		}

		/// <summary>
		/// メッセージログ出力
		/// </summary>
		/// <param name="msgId">メッセージコード</param>
		/// <param name="level">出力レベル(ログレベル以下の場合に出力)</param>
		/// <param name="text">メッセージ</param>
		public static void WriteLog(string msgId, int level, string text)
		{
			Write(level, "[" + msgId + "] " + text);
		}

		/// <summary>
		/// ログファイルを閉じる
		/// </summary>
		public static void FileClose()
		{
			try
			{
				if(_writer != null)
				{
					_writer.Close();
				}
			}
			catch
			{
			}
			_writer = null;
		}

		/// <summary>
		/// ログ書き込み(当日のファイル yyyyMMdd.log に追記)
		/// </summary>
		/// <param name="level">出力レベル</param>
		/// <param name="msg">メッセージ</param>
		private static void Write(int level, string msg)
		{
			try
			{
				if(level > _logLevel || string.IsNullOrEmpty(_logFolder))
				{
					return;
				}

				string filePath = CommonUtil.SetPathSep(_logFolder) + DateTime.Now.ToString("yyyyMMdd") + LOG_EXTENSION;
				if(_writer == null || !filePath.Equals(_logFilePath))
				{
					FileClose();
					_logFilePath = filePath;
					_writer = new StreamWriter(new FileStream(filePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite),
											   Encoding.Default);
					_writer.AutoFlush = true;
				}
				_writer.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + msg);
			}
			catch
			{
				// ログ出力の失敗で処理を止めない
				FileClose();
			}
		}
	}
}
