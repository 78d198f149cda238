/*
 * Looks up message text by code in the resource table and shows it in a Windows Forms message box,
 * choosing the title, buttons, icon and default button from the numeric range of the code. The
 * one- and two-argument overloads forward to the three-argument forms and fill the missing
 * placeholders with empty strings. ShowMessageDlg gets its text from GetMessage and then parses
 * the same code as an integer to pick the dialog style. Both three-argument methods write an In
 * trace entry at the start and an Out entry in finally.
 */
using System.Reflection;
using System.Windows.Forms;

namespace BelnoTo
{
    public class Message
    {
        /// <summary>メッセージの先頭文字列</summary>
        private static readonly string MSG_HEADER = "MSG";

        /// <summary>
        /// メッセージ取得
        /// </summary> 
        /// <param name="msgCode">メッセージコード</param> 
        /// <returns>メッセージ</returns>
        public static string GetMessage(string msgCode)
        {
            try
            {
                // Empty strings make any {0} and {1} in the template come out blank.
                return GetMessage(msgCode, "", "");
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// メッセージ取得
        /// </summary> 
        /// <param name="msgCode">メッセージコード</param> 
        /// <param name="arg1">置き換え文字1</param> 
        /// <returns>メッセージ</returns>
        public static string GetMessage(string msgCode, string arg1)
        {
            try
            {
                return GetMessage(msgCode, arg1, "");
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// メッセージ取得
        /// </summary> 
        /// <param name="msgCode">メッセージコード</param> 
        /// <param name="arg1">置き換え文字1</param> 
        /// <param name="arg2">置き換え文字2</param> 
        /// <returns>メッセージ</returns>
        public static string GetMessage(string msgCode, string arg1, string arg2)
        {
            try
            {
                // The Out entry in finally matches this one, so each call logs both In and Out,
                // even when the lookup throws.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, typeof(Message).FullName, MethodBase.GetCurrentMethod().Name);

                // The resource key is the header plus the code, so code "2001" looks up "MSG2001".
                // If the key is missing, GetString returns null and string.Format throws
                // ArgumentNullException. A template that refers to {2} or higher throws
                // FormatException, because only two arguments are passed.
                return string.Format(Properties.Resources.ResourceManager.GetString(MSG_HEADER + msgCode), arg1, arg2);
            }
            catch
            {
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, typeof(Message).FullName, MethodBase.GetCurrentMethod().Name);
            }

        }

        /// <summary>
        /// ダイアログ表示する
        /// </summary> 
        /// <param name="msgCode">メッセージコード(1:Question 2:Infomation 3:Warning 4:Error)</param> 
        /// <returns>押されたボタン</returns>
        public static System.Windows.Forms.DialogResult ShowMessageDlg(string msgCode)
        {
            try
            {
                return ShowMessageDlg(msgCode, "", "");

            }
            catch
            {
                throw;
            }

        }


        /// <summary>
        /// ダイアログ表示する
        /// </summary>
        /// <param name="msgCode">メッセージコード(1:Question 2:Infomation 3:Warning 4:Error)</param>
        /// <param name="arg1">置き換え文字1</param>
        /// <returns>押されたボタン</returns>
        public static System.Windows.Forms.DialogResult ShowMessageDlg(string msgCode, string arg1)
        {
            try
            {
                return ShowMessageDlg(msgCode, arg1, "");

            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// ダイアログ表示する
        /// </summary> 
        /// <param name="msgCode">メッセージコード(1:Question 2:Infomation 3:Warning 4:Error)</param> 
        /// <param name="arg1">置き換え文字1</param> 
        /// <param name="arg2">置き換え文字2</param> 
        /// <returns>押されたボタン</returns>
        public static System.Windows.Forms.DialogResult ShowMessageDlg(string msgCode, string arg1, string arg2)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, typeof(Message).FullName, MethodBase.GetCurrentMethod().Name);
                string sMessage = GetMessage(msgCode, arg1, arg2);
                // The code must also be a plain integer: a code such as "A01" makes int.Parse
                // throw FormatException after the text has already been looked up.
                int iMessage = int.Parse(msgCode);

                // All three range checks exclude their boundary values, so 1000, 2000, 3000,
                // anything above 3999 and anything below 1001 fall through to the error dialog.
                // For example, 2500 shows an information box, while 2000 and 4001 both show the
                // error box. Only the question codes and the listed warning codes return Yes or
                // No. Every other code returns OK.
                if (iMessage > 1000 && iMessage < 2000)
                {
                    // question
                    switch (iMessage)
                    {
                        // This code defaults to No, so pressing Enter declines. Other question
                        // codes default to Yes.
                        case 1001:
                            return MessageBox.Show(sMessage, "質問",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2);
                        default:
                            return MessageBox.Show(sMessage, "質問",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1);
                    }
                }
                else if (iMessage > 2000 && iMessage < 3000)
                {
                    // information
                    return MessageBox.Show(sMessage, "情報",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);

                }
                else if (iMessage > 3000 && iMessage < 4000)
                {
                    // Warning
                    switch (iMessage)
                    {
                        // These warning codes ask a Yes/No question with No as the default, so
                        // callers must check for Yes. Every other code from 3001 to 3999 only
                        // shows an OK box.
                        case 3001:
                        case 3011:
                        case 3015:
                        case 3018:
                        case 3021:
                        case 3025:
                        case 3034:
                            return MessageBox.Show(sMessage, "警告",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button2);
                        default:
                            return MessageBox.Show(sMessage, "警告",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    // Error
                    return MessageBox.Show(sMessage, "エラー",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1);

                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs even when the lookup, int.Parse or MessageBox throws, so the trace log
                // always gets an Out entry for each In entry.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, typeof(Message).FullName, MethodBase.GetCurrentMethod().Name);
            }

        }
    }
}
