/*
 * Manages dated import log files in one folder through static fields that every method shares.
 * Initialize must run first to set the retention days and the folder. CreateLogFolder ensures the
 * folder exists, DeleteLogFile removes logs past retention, and CreateLogFile creates an empty
 * file named yyyyMMdd_NNN.log and stores its path. WriteLog then appends timestamped lines to that
 * stored path. The bool methods catch exceptions and return false instead of throwing.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;

namespace BelnoTo
{
	/// <summary>
	/// 匯入記錄檔
	/// </summary>
	public class ImportLog
	{
		public ImportLog()
		{
		}

		private static readonly string LOG_SEARCH	  = "*.log";
		private static readonly string LOG_EXTENSION  = ".log";
		/// <summary>
		/// Retention in days; zero turns off deletion in DeleteLogFile.
		/// </summary>
		private static int	 _logTime				  = 0;
		private static string _logFolder			  = "";

		/// <summary>
		/// Set by CreateLogFile; while it is still empty, the StreamWriter constructor throws and
		/// WriteLog returns false.
		/// </summary>
		public static string _logFilePath = "";

		/// <summary>
		/// 記錄檔初始化
		/// </summary>
		/// <param name="logTime">記錄檔保存天數</param>
		/// <param name="logFolder">記錄檔目錄路徑</param>
		public static void Initialize(int logTime, string logFolder)
		{
			ImportLog._logTime	  = logTime;
			ImportLog._logFolder = logFolder;
		}

		/// <summary>
		/// 建立記錄檔目錄
		/// </summary>
		/// <returns>true: 成功 | false: 失敗</returns>
		public static bool CreateLogFolder()
		{
			try
			{
				if(!Directory.Exists(_logFolder))
				{
					if(!CommonUtil.MakeDirectory(_logFolder))
					{
						return false;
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
		/// 刪除無效期限的記錄檔(依參數delLogTime為標準)
		/// </summary>
		/// <returns>true: 成功 | false: 失敗</returns>
		public static bool DeleteLogFile()
		{
			try
			{
				// Zero means keep every log, so nothing is scanned.
				if(_logTime == 0)
				{
					return true;
				}
				
				/* 設定搜尋條件 */
				DirectoryInfo dir	 = new DirectoryInfo(_logFolder);
				FileInfo[] fileInfos = dir.GetFiles(LOG_SEARCH);
				string tempFileName,	dateString;
				DateTime oldDate;
				
				/* 搜尋到指定日期之前的記錄檔刪除 */
				foreach(FileInfo file in fileInfos)
				{
					tempFileName = file.Name;
					// Sixteen characters matches the yyyyMMdd_NNN.log pattern (8 + 1 + 3 + 4);
					// other names are left alone.
					if(tempFileName.Length == 16)
					{
						dateString = tempFileName.Substring(0, 4) + "/" + tempFileName.Substring(4, 2) + "/"
									 + tempFileName.Substring(6, 2);
						// Files whose first eight characters are not a real calendar date are
						// kept.
						if(DateTime.TryParse(dateString, out oldDate))
						{
							// Both sides compare as yyyyMMdd integers; with _logTime 7, a file
							// dated exactly seven days ago equals the cutoff and stays, while an
							// older one is deleted.
							if(int.Parse(DateTime.Now.AddDays( -1*_logTime).ToString("yyyyMMdd"))
								> int.Parse(tempFileName.Substring(0, 8)))
							{
								// The first failed delete ends the scan, so later files are not
								// checked.
								if(!CommonUtil.DeleteFile(file.FullName))
								{
									return false;
								}
							}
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
		/// 寫入訊息到記錄檔中
		/// </summary>
		/// <param name="msg">欲寫入的訊息</param>
		/// <returns>true: 成功 | false: 失敗</returns>
		public static bool WriteLog(string msg)
		{
			StreamWriter retStreamWriter = null;
			StringBuilder logMessage;
			bool methodRet;

			try
			{
				/* 寫入記錄 */
				retStreamWriter = new StreamWriter(_logFilePath, true, Encoding.Default);
				logMessage		= new StringBuilder();

				// Lines hold only the time because the file name carries the day.
				logMessage.Append(DateTime.Now.ToString("HH:mm:ss"));
				logMessage.Append(" ");
				logMessage.Append(msg);

				retStreamWriter.WriteLine(logMessage);
				retStreamWriter.Close();
				
				methodRet = true;
			}
			catch
			{
				methodRet = false;
			}

			return methodRet;
		}

		/// <summary>
		/// 產生記錄檔
		/// </summary>
		/// <returns>true: 成功 | false: 失敗</returns>
		public static bool CreateLogFile()
		{
			string fileFix			= "001";
			ArrayList logFixList	= new ArrayList();
			string logName, logFix;
			int logNo;
			
			try
			{
				/*	
				 * fileFix格式為"001 | 002 | ... | 999"
				 * 找出同天檔名已存在的記錄檔中最後一個契號
				 */
				DirectoryInfo dir				= new DirectoryInfo(_logFolder);
				foreach(FileInfo fileInfo in dir.GetFiles(DateTime.Now.ToString("yyyyMMdd") + "_*" + LOG_EXTENSION))
				{
					logName						= fileInfo.Name;
					// The three-digit sequence sits at characters 9 to 11, after the underscore.
					if(logName.Length == 16)
					{
						logFix						= logName.Substring(9, 3);
						logNo						= 0;

						// Non-numeric suffixes and 000 are not counted as used numbers.
						if((int.TryParse(logFix, out logNo)) && !logFix.Equals("000"))
						{
							logFixList.Add(logFix);
						}
					}
				}

				/* 找出可用的契號 */
				if(logFixList.Count > 0)
				{
					// An ordinal string sort is numeric order here because every entry has exactly
					// three digits.
					logFixList.Sort();
					if(logFixList[logFixList.Count - 1].ToString().Equals("999"))
					{
						/* 999已用過: 找出最小可用的契號 */
						if(logFixList.Count < 999)
						{
							for(int index = 0; index < logFixList.Count; index++)
							{
								// Finds the first gap: for 001, 002, 004 … 999, index 2 expects
								// 003 and picks it. With all 999 numbers used, fileFix stays 001.
								if(!(index + 1).ToString("000").Equals(logFixList[index].ToString()))
								{
									fileFix			= (index + 1).ToString("000");
									break;
								}
							}
						}
					}
					else
					{
						/* 找出來最大的契號數+1 */
						fileFix				= (int.Parse(logFixList[logFixList.Count - 1].ToString()) + 1).ToString("000");
					}
				}

				/* 建立記錄檔檔名 (依YYYYMMDD_001格式) */
				StringBuilder fileName	    = new StringBuilder();
				fileName.Append(CommonUtil.SetPathSep(_logFolder));
				fileName.Append(DateTime.Now.ToString("yyyyMMdd"));
				fileName.Append("_" + fileFix);
				fileName.Append(LOG_EXTENSION);

				/* 檢查使否已有相同檔名的檔案, 如果有相先刪除此檔 */
				if(File.Exists(fileName.ToString()))
				{
					// This removes a file left at the chosen name, such as 001 when every number
					// is taken.
					File.Delete(fileName.ToString());
				}

				/* 依路徑產生空的記錄檔 */
				using(FileStream fs	= File.Create(fileName.ToString()))
				{
					if(fs != null) fs.Close();
				}

				_logFilePath	= fileName.ToString();

				return true;
			}
			catch
			{
				return false;
			}
		}
	}
}
