/*
 * Static helpers shared by the rest of the program: constant tables and enums for registry value
 * limits and address-list kinds, INI and registry access through the Win32 profile API and
 * Microsoft.Win32, line-based text file reading and appending, and string checks built on
 * Shift_JIS byte counting. The validators compose: ChkCode dispatches each character to ChkAscii,
 * ChkHanKana or ChkSjis, ChkStringBytes measures through GetBytes, and ValidateRegSzDialdata
 * combines ChkStringBytes with ChkFaxNo. Nothing is kept between calls beyond readonly constants.
 * Failures go to DebugLog.ExceptionWriteLog, after which some methods return false, empty text, -1
 * or -2 while others rethrow.
 */
using System;
using System.Collections;
using System.Text;
using System.Reflection;
using Microsoft.Win32;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>
    /// Every field is static readonly or const and every method is static, so callers use the class
    /// without an instance and no call depends on an earlier one.
    /// </summary>
    public class CommonUtil
    {
        /*-------------------------------------------------------------------------------------------------*/
        /* 共通 定数定義                                                                                   */
        /*-------------------------------------------------------------------------------------------------*/
        /* このクラスの名称 */
        public static readonly string CLASS_NAME = "BelnoTo.CommonUtil";

        /* ログ ログ保存期間(日)上限値 */
        public static readonly int LOGTIME_MAX = 365;
        /* ログ ログレベル 上限値 */
        public static readonly int LOGLEVEL_MAX = 2;

        /* 後方互換を許容するデータベースのバージョン */
        public static readonly int DBVERSION_MIN = 30;

        /* メールアドレスの最大バイト数 */
        /*   レジストリ値 */
        public static readonly int REG_DEFAULT_MAILADDRESS_MAXBYTES = 128;
        /* iFaxアドレスの最大バイト数 */
        /*   メールアドレス入力チェック時および、iFaxアドレス表示に使用 */
        /*   レジストリ値 */
        public static readonly int REG_DEFAULT_IFAXADDRESS_MAXBYTES = 128;
        /* 第1親展振分けキーの最大バイト数 */
        /*   レジストリ値 */
        public static readonly int REG_DEFAULT_TRANSSVCSTR1_MAXBYTES = 40;
        /* 第2親展振分けキーの最大バイト数 */
        /*   レジストリ値 */
        public static readonly int REG_DEFAULT_TRANSSVCSTR2_MAXBYTES = 16;
        /* FAX回線番号の最大バイト数 */
        /*   レジストリ値 */
        public static readonly int REG_DEFAULT_FAXNO_BYTES = 120;
        /* Fコードの最大バイト数 */
        /*   レジストリ値 */
        public static readonly int REG_DEFAULT_FCODE_BYTES = 20;
        /* G3件名部の最大バイト数 */
        /*   レジストリ値 */
        public static readonly int REG_DEFAULT_FAXSUB_MAXBYTES = 20;
        /* G3ボックスパスワードの最大バイト数 */
        /*   レジストリ値 */
        public static readonly int REG_DEFAULT_FAXPWD_MAXBYTES = 20;
        /* IP-FAX回線番号の最大バイト数 */
        /*   レジストリ値 */
        public static readonly int REG_DEFAULT_FAXNO_IP_BYTES = 120;
        /* IP-FAX Fコードの最大バイト数 */
        /*   レジストリ値 */
        public static readonly int REG_DEFAULT_FCODE_IP_BYTES = 20;
        /* IP-FAX側の件名部の最大バイト数 */
        /*   レジストリ値 */
        public static readonly int REG_DEFAULT_FAXSUB_IP_MAXBYTES = 20;
        /* IP-FAX側のボックスパスワードの最大バイト数 */
        /*   レジストリ値 */
        public static readonly int REG_DEFAULT_FAXPWD_IP_MAXBYTES = 20;
        /* IP-FAXネットワーク種別の最大バイト数 */
        /*   レジストリ値 */
        public static readonly int REG_DEFAULT_URI_IP_BYTES = 120;
        /* Fileホスト名の最大バイト数 */
        /*   レジストリ値 */
        public static readonly int REG_DEFAULT_FILEHOST_MAXBYTES = 512;
        /* FilePath名の最大バイト数 */
        /*   レジストリ値 */
        public static readonly int REG_DEFAULT_FILEPATH_MAXBYTES = 1020;
        /* Fileユーザー名の最大バイト数 */
        /*   レジストリ値 */
        public static readonly int REG_DEFAULT_FILEUSER_MAXBYTES = 512;
        /* Fileパスワードの最大バイト数 */
        /*   レジストリ値 */
        public static readonly int REG_DEFAULT_FILEPWD_MAXBYTES = 128;
        /* アクセスコードの最大バイト数 */
        /*   レジストリ値 */
        public static readonly int REG_DEFAULT_ACCESSCODE_MAXBYTES = 7;
        /* URI部の最大バイト数 */
        /*   レジストリ値 */
        public static readonly int REG_DEFAULT_URI_MAXBYTES = 120;
        /*   レジストリ値のSzタイプ64byteの文字列について入力値チェックする場合は、
             最大バイト数から電話番号とFコードの区切位置"/"の1byte分を引いておくこと */

        /* "Default-DirectFAX"レジストリの区切文字 */
        public static readonly char[] REG_DEFAULT_DIALDATA_SEPARATOR = { '/' };
        /* レジストリ値をSzタイプで設定する場合のTxStartSpeed(スタート速度)値 */
        public static readonly string[] RegSzTxStartSpeed = { "4800", "9600", "14400", "33600" };

        /*   アドレス種別InfoAddresslistno情報 */
        /* ｢管理者用宛先表 テキスト｣ */
        public static readonly string ADDRESSLISTNO_TEXT_ADMIN = "管理者用宛先表";
        /* ｢個人宛先表 表示名(ダイアログ表示・DB保存)｣ */
        public static readonly string KIND_PERSONALGROUP = "個人宛先表";
        /* ｢グループ宛先表 表示名(ダイアログ表示・DB保存)｣ */
        public static readonly string KIND_USERGROUP = "ユーザーグループ宛先表";
        /* ｢個人宛先表 表示名(検索用)｣ */
        public static readonly string ADDRESSLISTNO_PERSONALGROUP = "ユーザー";
        /* ｢グループ宛先表 表示名(検索用)｣ */
        public static readonly string ADDRESSLISTNO_USERGROUP = "グループ";
        /* ｢標準宛先 開始番号(連絡帳シリアルNo)｣ */
        public static readonly int SERIALNUMBER_STANDARD = 1;
        /* ｢ワンタッチ宛先 開始番号(連絡帳シリアルNo)｣ */
        public static readonly int SERIALNUMBER_ONETOUCH = 1;
        /* ｢個人宛先表 開始番号(連絡帳シリアルNo)｣ */
        public static readonly int SERIALNUMBER_PERSONALGROUP = 20481;
        /* ｢グループ宛先表 開始番号(連絡帳シリアルNo)｣ */
        public static readonly int SERIALNUMBER_USERGROUP = 28673;

        /// <summary>
        /// The numeric values are the stored type codes named in the comments below, so reordering
        /// or renumbering members changes what existing data means.
        /// </summary>
        public enum AddressType //Addresslist.Type
        {
            Standard = 0,           // ｢標準宛先 種別名(連絡帳種別 0:標準, 1:ﾜﾝﾀｯﾁ, 2:個人, 3:ｸﾞﾙｰﾌﾟ)｣
            OneTouch = 1,           // ｢ワンタッチ宛先 種別名(連絡帳種別 0:標準, 1:ﾜﾝﾀｯﾁ, 2:個人, 3:ｸﾞﾙｰﾌﾟ)｣
            Personal = 2,           // ｢個人宛先 種別名(連絡帳種別 0:標準, 1:ﾜﾝﾀｯﾁ, 2:個人, 3:ｸﾞﾙｰﾌﾟ)｣
            UserGroup = 3           // ｢グループ宛先 種別名(連絡帳種別 0:標準, 1:ﾜﾝﾀｯﾁ, 2:個人, 3:ｸﾞﾙｰﾌﾟ)｣
        };

        /// <summary>画面の機能(ダイアログのモード 1:完了 2:次へ それ以外:OK)</summary>
        public enum Function
        {
            Open = 0,               // ファイルを開く
            Import = 1,             // 新規作成・インポート
            Add = 2                 // 追加(ウィザードの途中)
        };

        /// <summary>ファイルを開くダイアログのファイルの種類(FilterIndex)</summary>
        public enum SelectFileType
        {
            /// <summary>
            /// Starts at 1 because OpenFileDialog.FilterIndex counts filter entries from 1, not 0.
            /// </summary>
            ABK = 1,                // abkファイル
            CSVABK = 2              // CSV形式の宛先表ファイル
        };

        /// <summary>宛先の並び順</summary>
        public enum SortOrder
        {
            /// <summary>
            /// None = 0 is the default value of a SortOrder field that was never assigned.
            /// </summary>
            None = 0,
            Ascending = 1,
            Descending = 2
        };

        /// <summary>送信モデル(AddressList.FaxEnable / IpfaxEnable の値)</summary>
        public static class SendModel
        {
            /// <summary>
            /// The G3 and IP constants reuse the values 1 to 4, so a number means a line count only
            /// together with the column it was read from.
            /// </summary>
            public const int Fax1 = 1;      // G3:1回線
            public const int Fax2 = 2;      // G3:2回線
            public const int Fax3 = 3;      // G3:6回線
            public const int Fax4 = 4;      // G3:8回線
            /// <summary>
            /// Follows Fax4 so the G4 value does not clash with the four G3 values in the same
            /// column.
            /// </summary>
            public const int Com1 = 5;      // G4
            public const int IpFax1 = 1;    // IPファクス 1回線
            public const int IpFax2 = 2;    // IPファクス 2回線
            public const int IpFax3 = 3;    // IPファクス 6回線
            public const int IpFax4 = 4;    // IPファクス 8回線
        }

        /// <summary>レジストリ DWORD指定のComMode(通信方式)</summary>
        public enum RegDwComMode : uint                    // REG_DW_COMMODE
        {
            /// <summary>
            /// This and the other RegDw enums use uint so that ChkCandidateEnumRegDw, which parses
            /// with UInt32.Parse, hands Enum.IsDefined a value of the enum's own underlying type; a
            /// mismatched type makes IsDefined throw.
            /// </summary>
            National = 0,
            International1 = 1,
            International2 = 2,
            International3 = 3
        };

        /// <summary>レジストリ DWORD指定のComProtocol(通信プロトコル)</summary>
        public enum RegDwComProtocol : uint               // REG_DW_COMPROTOCOL
        {
            G3 = 0,
            G3G4 = 1
        };

        /// <summary>レジストリ DWORD指定のLineSelect(回線選択)</summary>
        public enum RegDwLineSelect : uint                 // REG_DW_LINESELECT
        {
            /// <summary>
            /// No member has the value 0, so ChkCandidateEnumRegDw rejects "0"; for example "9" is
            /// accepted as Auto and "10" is rejected.
            /// </summary>
            Line1 = 1,
            Line2 = 2,
            Line3 = 3,
            Line4 = 4,
            Line5 = 5,
            Line6 = 6,
            Line7 = 7,
            Line8 = 8,
            Auto = 9
        };

        /// <summary>レジストリ DWORD指定のURIComMode(IP-FAXネットワーク種別)</summary>
        public enum RegDwUriComMode : uint               // REG_DW_URI_COMMODE
        {
            /// <summary>
            /// Values run without gaps from 0 to 5, so any string from "0" to "5" passes
            /// ChkCandidateEnumRegDw against this type.
            /// </summary>
            ip_auto = 0,
            ip_g3 = 1,
            ip_ngn = 2,
            ip_lsv = 3,
            ip_gw = 4,
            ip_ngnmnum = 5
        };

        /// <summary>レジストリ DWORD指定のPwdInputFlag(パスワード入力)</summary>
        public enum RegDwPwdInputFlag : uint              // REG_DW_PWDINPUTFLAG
        {
            /// <summary>
            /// This enum and the five after it share the 0 = Disabled, 1 = Enabled pattern, so "2"
            /// fails the candidate check for each of them.
            /// </summary>
            Disabled = 0,
            Enabled = 1
        };

        /// <summary>レジストリ DWORD指定のSet EmailPartial(Email宛先部分指定可否)</summary>
        public enum RegDwEmailPartial : uint             // REG_DW_EMAILPARTIAL
        {
            Disabled = 0,
            Enabled = 1
        };

        /// <summary>レジストリ DWORD指定のSet IFaxPartial(iFax宛先部分指定可否)</summary>
        public enum RegDwIFaxPartial : uint               // REG_DW_IFAXPARTIAL
        {
            Disabled = 0,
            Enabled = 1
        };

        /// <summary>レジストリ DWORD指定のSet DirectURIFlag(URI入力)</summary>
        public enum RegDwUriFlag : uint                    // REG_DW_URIFLAG
        {
            Disabled = 0,
            Enabled = 1
        };

        /// <summary>レジストリ DWORD指定のIFaxDirectMode(中継先指定)</summary>
        public enum RegDwIFaxDirectMode : uint          // REG_DW_IFAX_DIRECTMODE
        {
            Disabled = 0,
            Enabled = 1
        };

        /// <summary>レジストリ DWORD指定のIFaxClReception(中継受信許可)</summary>
        public enum RegDwIFaxClReception : uint         // REG_DW_IFAX_CLRECEPTION
        {
            Disabled = 0,
            Enabled = 1
        };

        /// <summary>レジストリ DWORD指定のIFaxMode(iFax受信モード)</summary>
        public enum RegDwIFaxMode : uint                   // REG_DW_IFAXMODE
        {
            Simple = 0,
            Full = 1
        };

        /// <summary>レジストリ DWORD指定のFaxProtocol(FAX送信プロトコル)</summary>
        public enum RegDwFaxProtocol : uint               // REG_DW_FAX_PROTOCOL
        {
            /// <summary>
            /// Here 0 means ECM is used and 1 means it is not, the reverse of the Disabled/Enabled
            /// enums above.
            /// </summary>
            UsedECM = 0,
            UnusedECM = 1
        };

        /// <summary>レジストリ DWORD指定のFileProtocol(送信プロトコル指定)</summary>
        public enum RegDwFileProtocol : uint              // REG_DW_PROTOCOL
        {
            /// <summary>
            /// The values start at 80, so a candidate check against this type rejects small numbers
            /// such as "0" or "1" and accepts only "80" to "83".
            /// </summary>
            SMB = 80,
            FTP = 81,
            IPX = 82,
            WebDAV = 83
        };

        /* レジストリのアクセス先 */
        public enum RegType //登録方法
        {
            /// <summary>
            /// CheckRegKey, GetRegValue and SetRegValue switch on this to pick the hive; an integer
            /// cast to any other value reaches their default branch and returns false.
            /// </summary>
            CurrentUser = 0,        // ｢レジストリ値のアクセス HKEY_CURRENT_USER｣
            LocalMachine = 1        // ｢レジストリ値のアクセス HKEY_LOCAL_MACHINE｣
        };

        public enum RegValueType //値のタイプ
        {
            /// <summary>
            /// SetRegValue maps DWord to RegistryValueKind.DWord and String to
            /// RegistryValueKind.String; any other value makes it return false without writing.
            /// </summary>
            DWord = 0,              // ｢レジストリ値のアクセス タイプDWORD｣
            String = 1              // ｢レジストリ値のアクセス タイプSz｣
        };

        /* 登録修正時にのみ、指定された必須項目がnullだった場合の動作 */
        public enum EmptyType : byte
        {
            /// <summary>
            /// ChkNumericValue and ChkHexValue compare their byte flag only with EmptyNo, so every
            /// other byte value, not just EmptyOK, lets an empty string pass.
            /// </summary>
            EmptyOK = 0,
            EmptyNo = 1,
        };

        /* MachineGroupFormat 取得する値の種類 */
        public enum MachineGroupFormatKeyValueType
        {
            Support,
            SupportAndMaxLength,
            CharType
        }

        /*-------------------------------------------------------------------------------------------------*/
        /* 共通 定数定義                                                                                   */
        /*-------------------------------------------------------------------------------------------------*/

        /*-------------------------------------------------------------------------------------------------*/
        /* 共通 外部関数定義                                                                               */
        /*-------------------------------------------------------------------------------------------------*/
        [DllImport("KERNEL32.DLL", CharSet = CharSet.Auto)]
        private static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);
        /// <summary>
        /// Takes an IntPtr instead of a StringBuilder because the section comes back as key=value
        /// entries separated by null characters, and a StringBuilder would end at the first null;
        /// the size is counted in characters.
        /// </summary>
        [DllImport("KERNEL32.DLL", CharSet = CharSet.Auto)]
        private static extern uint GetPrivateProfileSection(string lpAppName, IntPtr lpReturnedString, uint nSize, string lpFileName);
        /// <summary>
        /// Returns zero on failure, which SetIniFileValue turns into false.
        /// </summary>
        [DllImport("KERNEL32.DLL", CharSet = CharSet.Auto)]
        private static extern uint WritePrivateProfileString(string lpAppName, string lpKeyName, string lpValueString, string lpFileName);

        /*-------------------------------------------------------------------------------------------------*/
        /* 共通 外部関数定義                                                                               */
        /*-------------------------------------------------------------------------------------------------*/

        /*-------------------------------------------------------------------------------------------------*/
        /* 外部公開関数                                                                                    */
        /*-------------------------------------------------------------------------------------------------*/
        /// <summary>
        /// iniファイルから、指定した値を取り出す
        /// </summary>
        /// <param name="sectionName">セクション名</param>
        /// <param name="keyName">キー名</param>
        /// <param name="iniFilePath">iniファイルのフルパス</param>
        /// <param name="iniValue">返却値</param>
        /// <returns>true=取得成功, false=取得失敗</returns>
        /// <remarks>
        /// ファイルが存在しない場合はエラーを返却
        /// </remarks>
        public static bool GetIniFileValue(string sectionName, string keyName, string iniFilePath, out string iniValue)
        {
            // Starts as empty so the out value is defined on every return path, including a
            // missing file or a caught exception.
            iniValue = "";
            const int BUF_SIZE = 1024;
            StringBuilder retBuf = new StringBuilder(BUF_SIZE); ;
            int memSize;

            try
            {
                // Without this check the API would just return the empty default, and a missing
                // file could not be told apart from an empty value.
                if (System.IO.File.Exists(iniFilePath) == false)
                {
                    // ファイルが存在しない場合
                    return false;
                }
                // The capacity of 1024 characters is passed as the buffer size, so longer values
                // come back cut to fit the buffer.
                memSize = retBuf.Capacity;

                // The empty default means a missing section or key yields "" and the method still
                // returns true, so callers cannot tell an absent key from an empty one.
                GetPrivateProfileString(sectionName, keyName, "", retBuf, memSize, iniFilePath);
                iniValue = retBuf.ToString();
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// INIファイルから指定セクション内の全てのKEY名・VALUE値を取り出す
        /// </summary>
        /// <param name="sectionName">セクション名</param>
        /// <param name="iniFilePath">INIファイルのフルパス</param>
        /// <param name="iniValue">返却値</param>
        /// <returns>true=取得成功, false=取得失敗</returns>
        /// <remarks>
        /// ファイルが存在しない場合はエラーを返却
        /// </remarks>
        public static bool GetIniFileValueSection(string sectionName, string iniFilePath, out string[] iniValue)
        {
            // Stays null on every false return, so callers must check the result before using the
            // array.
            iniValue = null;
            uint memSize;
            IntPtr retBuf;
            uint retSize;
            string retstr;

            try
            {
                // ファイルが存在しない
                if (System.IO.File.Exists(iniFilePath) == false)
                {
                    return false;
                }

                // 情報格納用に32767文字分のメモリを確保
                memSize = 32767;
                // The buffer size is 32767 characters multiplied by the platform character size,
                // so the allocation matches the character width the Auto charset chooses.
                retBuf = Marshal.AllocCoTaskMem((int)memSize * Marshal.SystemDefaultCharSize);

                // The return value is the number of characters copied, not counting the final
                // terminating null.
                retSize = GetPrivateProfileSection(sectionName, retBuf, memSize, iniFilePath);
                // A result of memSize minus 2 is what the API returns when the section does not
                // fit the buffer, and 0 means the section is missing or empty; both free the
                // buffer and report failure.
                if (retSize.Equals(memSize - 2) || retSize.Equals(0))
                {
                    // 指定したセクションが見つからない場合
                    Marshal.FreeCoTaskMem(retBuf);
                    return false;
                }

                // 返ってきたデータを分割
                retstr = Marshal.PtrToStringAuto(retBuf, (int)retSize - 1);
                // Reading retSize minus 1 characters drops the null after the last entry so Split
                // yields no trailing empty element; for example "a=1\0b=2\0" has retSize 8, the 7
                // characters read are "a=1\0b=2", and the result is ["a=1", "b=2"].
                iniValue = retstr.Split(new char[] { '\0' });

                // メモリを解放
                Marshal.FreeCoTaskMem(retBuf);
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// iniファイルに値を設定
        /// </summary>
        /// <param name="sectionName">セクション名</param>
        /// <param name="keyName">キー名</param>
        /// <param name="iniFilePath">ファイルパス</param>
        /// <param name="iniValue">設定する値</param>
        /// <returns>true=取得成功, false=取得失敗</returns>
        /// <remarks>
        /// ファイルが存在しない場合はエラーを返却
        /// </remarks>
        public static bool SetIniFileValue(string sectionName, string keyName, string iniFilePath, string iniValue)
        {
            try
            {
                // ファイルの存在チェック
                if (System.IO.File.Exists(iniFilePath) == false)
                {
                    // Checked first because File.OpenWrite below would create a missing file; with
                    // this check a missing file is reported as false and is left uncreated.
                    return false;
                }

                FileStream fs = null;
                StreamWriter sw = null;
                try
                {
                    // ファイルに書き込み権限があるかどうかを確認
                    fs = System.IO.File.OpenWrite(iniFilePath);
                    // The writer and seek only test that the file opens for writing; nothing is
                    // written, so closing them leaves the content as it was.
                    sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("shift-jis"));
                    sw.BaseStream.Seek(0, SeekOrigin.End);

                }catch (Exception e)
                {
                    DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                    return false;
                }
                finally
                {
                    // 確認したら閉じる
                    if (sw != null)
                    {
                        sw.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }

                // 指定反映
                uint execCode;
                // The actual update goes through the profile API after the probe stream is closed,
                // so the file is not held open by this process while the API writes it.
                execCode = WritePrivateProfileString(sectionName, keyName, iniValue, iniFilePath);
                if (execCode == 0)
                {
                    //失敗
                    return false;
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return false;
            }

            return true;
        }

        /// <summary>
        /// レジストリキーの存在確認
        /// </summary>
        /// <param name="type">アクセスキー種別</param>
        /// <param name="subKey">サブキーパス</param>
        /// <returns>true=取得成功, false=取得失敗</returns>
        public static bool CheckRegKey(RegType type, string subKey)
        {
            //  論理アクセスキーの取得
            RegistryKey targetRegKey = null;
            try
            {
                // Opens the key read-only; a null result means the path does not exist, and the
                // finally block closes any key that did open.
                switch (type)
                {
                    case RegType.CurrentUser:
                        targetRegKey = Registry.CurrentUser.OpenSubKey(subKey, false);
                        break;
                    case RegType.LocalMachine:
                        targetRegKey = Registry.LocalMachine.OpenSubKey(subKey, false);
                        break;
                    default:
                        return false;
                }

                if (targetRegKey == null)
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return false;
            }
            finally
            {
                if (targetRegKey != null)
                {
                    targetRegKey.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// レジストリキーの設定値を取り出す
        /// </summary>
        /// <param name="type">アクセスキー種別</param>
        /// <param name="subKey">サブキーパス</param>
        /// <param name="valueName">値の名前</param>
        /// <param name="regValue">値</param>
        /// <returns>true=取得成功, false=取得失敗</returns>
        public static bool GetRegValue(RegType type, string subKey, string valueName, out string regValue)
        {
            RegistryKey targetRegKey = null;
            regValue = "";
            try
            {
                // When either the key or the value is missing, OpenSubKey or GetValue gives null
                // and the chained ToString throws, so the catch returns false with regValue still
                // empty; a DWORD value comes back as its decimal text.
                switch (type)
                {
                    case RegType.CurrentUser:
                        targetRegKey = Registry.CurrentUser.OpenSubKey(subKey, false);
                        break;
                    case RegType.LocalMachine:
                        targetRegKey = Registry.LocalMachine.OpenSubKey(subKey, false);
                        break;
                    default:
                        return false;
                }

                // 値を取得する
                regValue = targetRegKey.GetValue(valueName).ToString();
            }
            catch (Exception e)
            {
                if (targetRegKey != null)
                {
                    targetRegKey.Close();
                }
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return false;
            }
            finally
            {
                if (targetRegKey != null)
                {
                    // レジストリキーを閉じる
                    targetRegKey.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// レジストリキーの設定値を設定する
        /// </summary>
        /// <param name="type">アクセスキー種別</param>
        /// <param name="valType">値の型</param>
        /// <param name="subKey">サブキーパス</param>
        /// <param name="valueName">値の名前</param>
        /// <param name="regValue">値</param>
        /// <returns>true=取得成功, false=取得失敗</returns>
        /// <remarks>
        /// パスが存在しない場合は新規に作成し、値を格納する
        /// </remarks>
        public static bool SetRegValue(RegType type, RegValueType valType, string subKey, string valueName, string regValue)
        {
            RegistryKey targetRegKey = null;
            try
            {
                switch (type)
                {
                    case RegType.CurrentUser:
                        // CreateSubKey opens the key writable and creates any missing part of the
                        // path, which is why a write can succeed on a key that did not exist.
                        targetRegKey = Registry.CurrentUser.CreateSubKey(subKey);
                        break;
                    case RegType.LocalMachine:
                        targetRegKey = Registry.LocalMachine.CreateSubKey(subKey); ;
                        break;
                    default:
                        return false;
                }

                // For DWord the text is handed to SetValue, which has to convert it to a number;
                // text that does not convert throws and ends in a false return.
                switch (valType)
                {
                    case RegValueType.DWord:
                        targetRegKey.SetValue(valueName, regValue, RegistryValueKind.DWord);
                        break;
                    case RegValueType.String:
                        targetRegKey.SetValue(valueName, regValue, RegistryValueKind.String);
                        break;
                    default:
                        return false;
                }
            }
            catch (Exception e)
            {
                if (targetRegKey != null)
                {
                    targetRegKey.Close();
                }
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return false;
            }
            finally
            {
                if (targetRegKey != null)
                {
                    // レジストリキーを閉じる
                    targetRegKey.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// ファイルを1行づつ読み込む
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="readLine">読み込んだ行の格納先</param>
        /// <returns>正常終了:0 ファイルが開けない:-1 その他のエラー:-2</returns>
        /// <remarks>
        /// ファイルは改行コードで区切られている前提
        /// </remarks>
        public static int ReadLineFile(string filePath, ArrayList readLine)
        {
            try
            {

                // Lines are appended to the caller's list without clearing it first, so anything
                // already in readLine is kept ahead of them.
                String str = "";

                StreamReader sr = null;

                try
                {
                    // Encoding.Default is the system's default code page; a file that cannot be
                    // opened returns -1, kept apart from read errors, which return -2.
                    sr = new StreamReader(filePath, Encoding.Default);
                }
                catch (Exception e)
                {
                    DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                    return -1;
                }

                try{

                    // The loop tests EndOfStream after each read, so an empty file reads one null
                    // line, sees the end and breaks without adding anything.
                    do {

                        // A last line that is empty at the end of the stream is dropped; for
                        // "a\n\n" the list gets "a" only, while for "a\nb" it gets "a" and "b".
                        str = sr.ReadLine();

                        //読み込みを終了するかどうか
                        if (sr.EndOfStream == true && string.IsNullOrEmpty(str) == true)
                        {
                            break;
                        }
                        readLine.Add(str);
                    }
                    while (sr.EndOfStream == false);
                    
                 }
                catch (Exception e)
                {
                    //ファイル読み込みエラー
                    DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                    return -2;
                }
                finally
                 {
                        sr.Close();
                 }
                // Reached only after the inner finally has closed the reader, so a 0 return means
                // every line has been read into the list.
                return 0;

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return -2;
            }
        }

        /// <summary>
        /// ファイルに追記保存する
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="fileVal">保存する文章</param>
        /// <returns>正常終了0 ファイルが開けないと-1 エラー-2</returns>
        /// <remarks>
        /// 既存の内容の末尾に、引数の文章が1行ずつ書かれる
        /// </remarks>
        public static int WriteLineFile(string filePath, ArrayList fileVal)
        {
            //テキストファイルに追記する
            //\n を 改行コードとして書き込む

            try
            {

                // Both are declared outside the inner try blocks so the finally can close them
                // whatever step failed.
                FileStream fs = null;
                StreamWriter sr = null;

                try
                {
                    //ファイルを開く
                    fs = System.IO.File.OpenWrite(filePath);
                }
                catch (Exception e)
                {
                    DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                    return -1;
                }

                try
                {
                    // File.OpenWrite keeps existing content and starts at offset 0, so the seek to
                    // the end is what makes the lines append instead of overwriting the start of
                    // the file.
                    sr = new StreamWriter(fs, System.Text.Encoding.GetEncoding("shift-jis"));
                    sr.BaseStream.Seek(0, SeekOrigin.End);
                    // Each element is cast to string as it is read, so a non-string entry throws
                    // and the method returns -2 after the earlier lines are already written.
                    foreach (string val in fileVal)
                    {
                        sr.WriteLine(val);
                    }
                }
                catch (Exception e)
                {
                    //ファイル書き込みエラー
                    DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                    return -2;
                }
                finally
                {
                    sr.Close();
                    fs.Close();
                }
                // A missing file is created by OpenWrite rather than reported, so 0 can also mean
                // a new file holding only these lines.
                return 0;

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return -2;
            }
        }

        /// <summary>
        /// ファイルに追記保存する(encoding、BOMを指定)
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="fileVal">保存する文章</param>
        /// <param name="encoding">書き込み時のエンコード（"UTF-8" 以外は Shift_JIS で書き込む）</param>
        /// <param name="bom">書き込みのファイルにBOMをつけるか</param>
        /// <returns>正常終了0 ファイルが開けないと-1 エラー-2</returns>
        /// <remarks>
        /// 既存の内容の末尾に、引数の文章が1行ずつ書かれる
        /// </remarks>
        public static int WriteLineFile(string filePath, ArrayList fileVal, string encoding, bool bom)
        {
            //テキストファイルに追記する
            //\n を 改行コードとして書き込む

            try
            {

                FileStream fs = null;
                StreamWriter sr = null;

                try
                {
                    //ファイルを開く
                    fs = System.IO.File.OpenWrite(filePath);
                }
                catch (Exception e)
                {
                    DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                    return -1;
                }

                try
                {
                    // Seeking before the writer is built matters for UTF-8: StreamWriter writes
                    // the byte order mark only when the stream is at position 0, so with bom true
                    // the mark goes only into an empty or new file, never into the middle of one.
                    fs.Seek(0, SeekOrigin.End);
                    // The match is exact and case-sensitive, so "utf-8" or "UTF8" fall to the
                    // Shift_JIS branch; a null encoding throws and returns -2.
                    if (encoding.Equals("UTF-8"))
                    {
                        //UTF-8
                        System.Text.Encoding enc = new System.Text.UTF8Encoding(bom); //bom:指定に従う
                        sr = new StreamWriter(fs, enc);
                    }
                    else
                    {
                        //Shift-JIS
                        sr = new StreamWriter(fs, System.Text.Encoding.GetEncoding("Shift_JIS"));
                    }

                    // The stream is already at the end here, so this second seek does not move it.
                    sr.BaseStream.Seek(0, SeekOrigin.End);
                    foreach (string val in fileVal)
                    {
                        // WriteLine ends each entry with the environment newline, so every element
                        // becomes one line in the chosen encoding.
                        sr.WriteLine(val);
                    }
                }
                catch (Exception e)
                {
                    //ファイル書き込みエラー
                    DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                    return -2;
                }
                finally
                {
                    sr.Close();
                    fs.Close();
                }
                return 0;

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return -2;
            }
        }

        /// <summary>
        /// 文字列の末尾にパス区切り文字がついていなければ付ける
        /// </summary>
        /// <param name="path">文字列</param>
        /// <returns>パス区切り文字がついた文字列</returns>
        public static string SetPathSep(string path)
        {
            try
            {
                // Checks only the last character: "C:\\data" becomes "C:\\data\\" and "C:\\data\\"
                // is returned as it is; an empty string makes Substring throw, which is logged and
                // rethrown.
                if (
                    path.Substring((path.Length - 1), 1)
                        .Equals("\\")
                ){
                    return path;
                }
                return path + "\\";
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// ディレクトリを作成する
        /// </summary>
        /// <param name="path">ディレクトリパス</param>
        /// <returns>正常終了:true エラー発生:false</returns>
        public static bool MakeDirectory(string path)
        {
            try
            {
                // CreateDirectory also creates missing parent directories, and an existing
                // directory is left alone, so true means the path exists afterwards.
                if (Directory.Exists(path) == false)
                {
                    // ディレクトリが存在しない場合
                    Directory.CreateDirectory(path);
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// ファイルを削除する
        /// </summary>
        /// <param name="file">ファイルパス</param>
        /// <returns>正常終了:true エラー発生:false</returns>
        public static bool DeleteFile(string file)
        {
            try
            {
                // A file that does not exist counts as success, so true means the file is gone
                // afterwards rather than that something was deleted.
                if (File.Exists(file) == true)
                {
                    // ファイルが存在する場合
                    File.Delete(file);
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// BYTE数取得処理
        /// </summary>
        /// <param name="val">入力値</param>
        /// <returns>BYTE数</returns>
        public static int GetBytes(string val)
        {
            try
            {
                // The exception fallbacks make the encoder throw on a character Shift_JIS cannot
                // represent instead of substituting it.
                System.Text.Encoding defaultEnc 
                    = System.Text.Encoding.GetEncoding("Shift_JIS", new System.Text.EncoderExceptionFallback(), new System.Text.DecoderExceptionFallback());

                // For example "abc" gives 3 and "あ" gives 2, since a full-width character takes
                // two bytes in Shift_JIS.
                return defaultEnc.GetByteCount(val);
 
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                // A string with a character that cannot be encoded, or a null string, counts as 0
                // bytes, so a byte check with a minimum of 0 passes it.
                return 0;
            }
        }

        /// <summary>
        /// 文字コード判定処理
        /// </summary>
        /// <param name="type">1:ASCIIのみ 2:カナのみ 3:ASCIIとカナ 4:SJISのみ 5:ASCIIとSJIS 6:カナとSJIS 7:ASCIIとカナとSJIS</param>
        /// <param name="val">入力値</param>
        /// <returns>正常:true 異常:false</returns>
        public static bool ChkCode(int type, string val)
        {
            try
            {
                // An empty or null string passes for every type before the switch is reached.
                if (string.IsNullOrEmpty(val))
                {
                    // 空文字はOK
                    return true;
                }

                // A type outside 1 to 7 matches no case and falls through to true, so every
                // character passes.
                switch (type)
                {
                    // Each case walks the string one UTF-16 unit at a time, so a surrogate pair is
                    // checked as two separate halves.
                    case 1:
                        // ASCII
                        for (int i = 0; i < val.Length; i++)
                        {
                            if (!ChkAscii(val.Substring(i, 1)))
                            {
                                return false;
                            }
                        }
                        break;
                    case 2:
                        // ｶﾅ
                        for (int i = 0; i < val.Length; i++)
                        {
                            if (!ChkHanKana(val.Substring(i, 1)))
                            {
                                return false;
                            }
                        }
                        break;
                    case 3:
                        // ASCII,ｶﾅ
                        for (int i = 0; i < val.Length; i++)
                        {
                            // A character passes when any one of the listed checks accepts it; for
                            // example "ｱB" passes type 3 while "あ" fails it.
                            if (!ChkAscii(val.Substring(i, 1)) && !ChkHanKana(val.Substring(i, 1)))
                            {
                                return false;
                            }
                        }
                        break;
                    case 4:
                        // SJISのみ
                        for (int i = 0; i < val.Length; i++)
                        {
                            // ChkSjis accepts any character the Shift_JIS encoder can map, which
                            // also includes ASCII and half-width kana, so type 4 lets those
                            // through as well.
                            if (!ChkSjis(val.Substring(i, 1)))
                            {
                                return false;
                            }
                        }
                        break;
                    case 5:
                        // ASCII,SJIS
                        for (int i = 0; i < val.Length; i++)
                        {
                            if (!ChkAscii(val.Substring(i, 1)) && !ChkSjis(val.Substring(i, 1)))
                            {
                                return false;
                            }
                        }
                        break;
                    case 6:
                        // ｶﾅ,SJIS
                        for (int i = 0; i < val.Length; i++)
                        {
                            if (!ChkHanKana(val.Substring(i, 1)) && !ChkSjis(val.Substring(i, 1)))
                            {
                                return false;
                            }
                        }
                        break;
                    case 7:
                        // ASCII,ｶﾅ,SJIS
                        for (int i = 0; i < val.Length; i++)
                        {
                            // The ChkSjis call runs only for characters that are neither ASCII nor
                            // half-width kana, so most plain text skips the encoder.
                            if (!ChkAscii(val.Substring(i, 1)) && !ChkHanKana(val.Substring(i, 1)) && !ChkSjis(val.Substring(i, 1)))
                            {
                                return false;
                            }
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return false;
            }

            // Reached after every character passed its check, or when type matched no case.
            return true;
        }

        /// <summary>
        /// 文字コード判定処理(ASCII)
        /// </summary>
        /// <param name="val">入力値</param>
        /// <returns>正常:true 異常:false</returns>
        private static bool ChkAscii(string val)
        {
            try
            {
                // The cases cover the printable ASCII range from space to tilde: 52 letters, 10
                // digits and 33 symbols including space; tab, other control characters and
                // full-width forms fall to default.
                switch (val)
                {
                    case "A":
                    case "a":
                    case "B":
                    case "b":
                    case "C":
                    case "c":
                    case "D":
                    case "d":
                    case "E":
                    case "e":
                    case "F":
                    case "f":
                    case "G":
                    case "g":
                    case "H":
                    case "h":
                    case "I":
                    case "i":
                    case "J":
                    case "j":
                    case "K":
                    case "k":
                    case "L":
                    case "l":
                    case "M":
                    case "m":
                    case "N":
                    case "n":
                    case "O":
                    case "o":
                    case "P":
                    case "p":
                    case "Q":
                    case "q":
                    case "R":
                    case "r":
                    case "S":
                    case "s":
                    case "T":
                    case "t":
                    case "U":
                    case "u":
                    case "V":
                    case "v":
                    case "W":
                    case "w":
                    case "X":
                    case "x":
                    case "Y":
                    case "y":
                    case "Z":
                    case "z":
                    case "0":
                    case "1":
                    case "2":
                    case "3":
                    case "4":
                    case "5":
                    case "6":
                    case "7":
                    case "8":
                    case "9":
                    case "!":
                    case "\"":
                    case "#":
                    case "$":
                    case "%":
                    case "&":
                    case "'":
                    case "(":
                    case ")":
                    case "*":
                    case "+":
                    case ",":
                    case "-":
                    case ".":
                    case "/":
                    case ":":
                    case ";":
                    case "<":
                    case "=":
                    case ">":
                    case "?":
                    case "@":
                    case " ":
                    case "[":
                    case "\\":
                    case "]":
                    case "^":
                    case "_":
                    case "`":
                    case "{":
                    case "|":
                    case "}":
                    case "~":
                        return true;
                    default:
                        return false;
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return false;
            }
        }

        /// <summary>
        /// 文字コード判定処理(HANKAKU KANA)
        /// </summary>
        /// <param name="val">入力値</param>
        /// <returns>正常:true 異常:false</returns>
        private static bool ChkHanKana(string val)
        {
            try
            {
                // The cases cover half-width katakana, small kana, the two sound marks, the
                // long-vowel mark and half-width punctuation; full-width kana and hiragana fall to
                // default.
                switch (val)
                {
                    case "ｱ":
                    case "ｲ":
                    case "ｳ":
                    case "ｴ":
                    case "ｵ":
                    case "ｶ":
                    case "ｷ":
                    case "ｸ":
                    case "ｹ":
                    case "ｺ":
                    case "ｻ":
                    case "ｼ":
                    case "ｽ":
                    case "ｾ":
                    case "ｿ":
                    case "ﾀ":
                    case "ﾁ":
                    case "ﾂ":
                    case "ﾃ":
                    case "ﾄ":
                    case "ﾅ":
                    case "ﾆ":
                    case "ﾇ":
                    case "ﾈ":
                    case "ﾉ":
                    case "ﾊ":
                    case "ﾋ":
                    case "ﾌ":
                    case "ﾍ":
                    case "ﾎ":
                    case "ﾏ":
                    case "ﾐ":
                    case "ﾑ":
                    case "ﾒ":
                    case "ﾓ":
                    case "ﾔ":
                    case "ﾕ":
                    case "ﾖ":
                    case "ﾗ":
                    case "ﾘ":
                    case "ﾙ":
                    case "ﾚ":
                    case "ﾛ":
                    case "ﾜ":
                    case "ｦ":
                    case "ﾝ":
                    case "ｧ":
                    case "ｨ":
                    case "ｩ":
                    case "ｪ":
                    case "ｫ":
                    case "ｬ":
                    case "ｭ":
                    case "ｮ":
                    case "ｯ":
                    case "ﾟ":
                    case "ﾞ":
                    case "､":
                    case "｡":
                    case "･":
                    case "｢":
                    case "｣":
                    case "ｰ":
                        return true;
                    default:
                        return false;
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return false;
            }
        }

        /// <summary>
        /// 文字コード判定処理(SJIS)
        /// </summary>
        /// <param name="val">入力値</param>
        /// <returns>正常:true 異常:false</returns>
        private static bool ChkSjis(string val)
        {
            try
            {
                // The encoder is built with exception fallbacks so that a character with no
                // Shift_JIS mapping throws rather than becoming a substitute byte.
                System.Text.Encoding defaultEnc 
                    = System.Text.Encoding.GetEncoding("Shift_JIS", new System.Text.EncoderExceptionFallback(), new System.Text.DecoderExceptionFallback());
                try
                {
                    // Only the throw matters and the bytes are discarded; a lone surrogate half
                    // from a split pair also throws here.
                    defaultEnc.GetBytes(val);
                }
                catch (Exception e)
                {
                    DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                    // Every rejected character is logged through DebugLog before false is
                    // returned, so callers scanning text see one log entry per failing character.
                    return false;
                }

                return true;
 
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return false;
            }
        }

        /// <summary>
        /// 0～9のチェック処理
        /// </summary>
        /// <param name="val">入力値</param>
        /// <returns>正常:true 異常:false</returns>
        public static bool ChkNumeric(string val)
        {
            try
            {
                char[] chNum = { '1', '2', '3', '4', '5', '6', '7', '8', '9', '0' };

                // IndexOfAny from position i returns i only if the character at i is one of the
                // ten ASCII digits; full-width digits fail, an empty string passes and null throws
                // and returns false.
                for (int i = 0; i < val.Length; i++)
                {
                    if (val.IndexOfAny(chNum, i) != i)
                    {
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 0x～0～9、a～f、A～Fのチェック処理
        /// </summary>
        /// <param name="val">入力値</param>
        /// <returns>正常:true 異常:false</returns>
        public static bool ChkHex(string val)
        {
            try
            {
                // Needs at least one digit after the prefix, so "0x" alone fails while "0x1"
                // passes.
                if (val.Length < 3)
                {
                    return false;
                }

                // The prefix test ignores case, so "0X1F" is accepted as well as "0x1F".
                if (!val.StartsWith("0x", StringComparison.CurrentCultureIgnoreCase))
                {
                    return false;
                }

                char[] chNum = { '1', '2', '3', '4', '5', '6', '7', '8', '9', '0', 'a', 'b', 'c', 'd', 'e', 'f', 'A', 'B', 'C', 'D', 'E', 'F'};

                // Starts at 2 to skip the prefix; for "0x1G" the check at index 3 finds no hex
                // digit there and returns false.
                for (int i = 2; i < val.Length; i++)
                {
                    if (val.IndexOfAny(chNum, i) != i)
                    {
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fax番号判定処理
        /// </summary>
        /// <param name="val">入力値</param>
        /// <returns>正常:true 異常:false</returns>
        public static bool ChkFaxNo(string val)
        {
            try
            {
                //Faxに使う文字　半角数字　半角記号「T」「#」「*」「+」「p」「P」「.」「 」
                char[] rightChar = { 
                    '1', '2', '3', '4', '5', '6', '7', '8', '9', '0', 
                    'T', '#', '*', '+', 'p', 'P', '.', ' '
                };

                // Same position test as ChkNumeric with a wider set: digits plus T, #, *, +, p, P,
                // period and space; "0312345678" passes, "03-1234" fails on the hyphen, and an
                // empty string passes.
                for (int i = 0; i < val.Length; i++)
                {
                    if (val.IndexOfAny(rightChar, i) != i)
                    {
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// ポーリングパスワード判定処理
        /// </summary>
        /// <param name="val">入力値</param>
        /// <returns>正常:true 異常:false</returns>
        public static bool ChkPass(string val)
        {
            try
            {
                //Passに使う文字、半角数字と「#」「*」「 」
                char[] rightChar = { '1', '2', '3', '4', '5', '6', '7', '8', '9', '0', '#', '*', ' ' };

                // Allows digits, #, * and space only; "12#4" passes, "12a" fails, and an empty
                // string passes.
                for (int i = 0; i < val.Length; i++)
                {
                    if (val.IndexOfAny(rightChar, i) != i)
                    {
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// IPアドレス判定処理
        /// </summary>
        /// <param name="val">入力値</param>
        /// <returns>正常:true 異常:false</returns>
        public static bool ChkIpAddress(string val)
        {
            string[] ipAddress;
            int ipAddressVal;

            try
            {
                // ピリオドで分割する
                ipAddress = val.Split('.');
                // Requires exactly four dot-separated parts, so "1.2.3" and "1.2.3.4.5" fail
                // before any number is parsed.
                if (ipAddress.Length != 4)
                {
                    return false;
                }

                for (int i = 0; i < 4; i++)
                {
                    ipAddressVal = 0;

                    // int.TryParse with its default style also accepts surrounding white space and
                    // a leading sign, so a part such as " 10" or "+10" counts as 10; an empty part
                    // fails.
                    if (!int.TryParse(ipAddress[i], out ipAddressVal))
                    {
                        return false;
                    }
                    if (ipAddressVal < 0 || ipAddressVal > 255)
                    {
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 10進数入力値チェック
        /// </summary>
        /// <param name="checkVal">チェック対象値</param>
        /// <param name="emptyFlag">空文字チェックフラグ</param>
        /// <param name="minVal">入力最小値</param>
        /// <param name="maxVal">入力最大値</param>
        /// <returns>正常:true 異常:false</returns>
        public static bool ChkNumericValue(string checkVal, byte emptyFlag, int minVal, int maxVal)
        {
            try
            {
                // Empty input is decided by the flag alone, before any range test, so minVal and
                // maxVal do not apply to it; a null string throws and returns false.
                if (checkVal.Equals(""))
                {
                    if (emptyFlag.Equals((byte)EmptyType.EmptyNo))
                    {
                        return false;
                    }
                    return true;
                }

                // ChkNumeric first rejects signs, spaces and other characters, so int.Parse below
                // sees only digits.
                if (!ChkNumeric(checkVal))
                {
                    return false;
                }

                // Digit strings too large for an int, such as "99999999999", throw
                // OverflowException and end in false.
                int iCheckVal = int.Parse(checkVal);

                // The range is inclusive at both ends; for example "10" passes with 0 to 10 while
                // "15" fails.
                if (iCheckVal < minVal || iCheckVal > maxVal)
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hex数入力値チェック
        /// </summary>
        /// <param name="checkVal">チェック対象値</param>
        /// <param name="emptyFlag">空文字チェックフラグ</param>
        /// <param name="minVal">入力最小値</param>
        /// <param name="maxVal">入力最大値</param>
        /// <returns>正常:true 異常:false</returns>
        public static bool ChkHexValue(string checkVal, byte emptyFlag, int minVal, int maxVal)
        {
            try
            {
                if (checkVal.Equals(""))
                {
                    if (emptyFlag.Equals((byte)EmptyType.EmptyNo))
                    {
                        return false;
                    }
                    return true;
                }

                // ChkHex requires the "0x" prefix, so plain "1F" is rejected here even though it
                // is valid hex.
                if (!ChkHex(checkVal))
                {
                    return false;
                }

                // Convert.ToInt32 with base 16 accepts the prefix; for example "0x1F" gives 31,
                // while eight hex digits with the high bit set, such as "0xFFFFFFFF", come back
                // negative (-1) and are then range-checked as such.
                int iCheckVal = Convert.ToInt32(checkVal, 16);

                if (iCheckVal < minVal || iCheckVal > maxVal)
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Base64エンコード処理
        /// </summary>
        /// <param name="val">入力値</param>
        /// <param name="charSetFlag">文字コードフラグ</param>
        /// <returns>変換後の文字列</returns>
        /// <remarks>
        /// エラー発生の場合は空文字列を返却
        /// </remarks>
        public static string Base64Encode(string val, string charSetFlag)
        {

            try
            {
                // Only the exact text "1" selects UTF-8; any other flag value means Shift_JIS, and
                // a null flag throws and returns "".
                if (charSetFlag.Equals("1"))
                {
                    // UTF-8
                    System.Text.Encoding nedEncUtf8 = System.Text.Encoding.GetEncoding("utf-8", new System.Text.EncoderExceptionFallback(), new System.Text.DecoderExceptionFallback());
                    // The exception fallback makes a character with no byte form throw, so the
                    // method returns "" rather than encoding a substitute; "A" gives "QQ==" in
                    // either branch.
                    Byte[] encSrc = nedEncUtf8.GetBytes(val);
                    val = System.Convert.ToBase64String(encSrc);
                }
                else
                {
                    // Shift_JIS
                    System.Text.Encoding nedEncSjis = System.Text.Encoding.GetEncoding("shift_jis", new System.Text.EncoderExceptionFallback(), new System.Text.DecoderExceptionFallback());
                    // The same input can give different Base64 text per branch; "あ" is two bytes
                    // in Shift_JIS but three in UTF-8.
                    Byte[] srcSjis = nedEncSjis.GetBytes(val);
                    val = System.Convert.ToBase64String(srcSjis);
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                // An empty return also results from encoding an empty string, so "" on its own
                // does not show that an error happened.
                return "";
            }
            return val;
        }

        /// <summary>
        /// Base64デコード処理
        /// </summary>
        /// <param name="val">入力値</param>
        /// <param name="charSetFlag">文字コードフラグ</param>
        /// <returns>変換後の文字列</returns>
        /// <remarks>
        /// エラー発生の場合は空文字列を返却
        /// </remarks>
        public static string Base64Decode(string val, string charSetFlag)
        {
            try
            {
                // Malformed Base64 throws FormatException before the flag is checked, and the
                // method returns "".
                Byte[] srcBin = System.Convert.FromBase64String(val);
                // The flag must match the one used for encoding; bytes that are invalid in the
                // chosen encoding throw through the exception fallback and give "".
                if (charSetFlag.Equals("1"))
                {
                    // UTF-8
                    val = System.Text.Encoding.GetEncoding("utf-8", new System.Text.EncoderExceptionFallback(), new System.Text.DecoderExceptionFallback()).GetString(srcBin);
                }
                else
                {
                    // Shift_JIS
                    val = System.Text.Encoding.GetEncoding("shift_jis", new System.Text.EncoderExceptionFallback(), new System.Text.DecoderExceptionFallback()).GetString(srcBin);
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return "";
            }
            return val;
        }

        /// <summary>
        /// カンマで文字列分離
        /// </summary>
        /// <param name="value">カンマで繋がれた文字列</param>
        /// <returns>分離された文字列</returns>
        public static String[] SplitComma(string value)
        {
            string[] splitChar = { ",", };
            string[] splitData;

            try
            {
                // StringSplitOptions.None keeps empty fields, so "a,,b" gives ["a", "", "b"] and
                // "" gives [""]; a null value throws and the method returns null.
                splitData = value.Split(splitChar, StringSplitOptions.None);
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                // Callers must handle a null array, which only this path produces.
                splitData = null;
            }
            return splitData;
        }

        /// <summary>
        /// プラスで文字列分離
        /// </summary>
        /// <param name="value">プラスで繋がれた文字列</param>
        /// <returns>分離された文字列</returns>
        public static String[] SplitPlus(string value)
        {
            string[] splitChar = { "+", };
            string[] splitData;

            try
            {
                // Splits like SplitComma on "+": "1+2" gives ["1", "2"] and "+" gives ["", ""]; a
                // null value returns null.
                splitData = value.Split(splitChar, StringSplitOptions.None);
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                splitData = null;
            }
            return splitData;
        }

        /// <summary>
        /// targetの中にwordがあるかどうか
        /// </summary>
        /// <param name="target">検証値</param>
        /// <param name="word">含んでるかを調べる語句</param>
        /// <returns>含んでいる=true, 含んでいない=false</returns>
        public static bool HasString(string target, string word)
        {
            try
            {
                // An empty word counts as not found here, although IndexOf would report an empty
                // string as present at 0.
                if (string.IsNullOrEmpty(target) || string.IsNullOrEmpty(word))
                {
                    return false;
                }
                // IndexOf with a string argument compares using the current culture, not ordinal
                // code values.
                if (target.IndexOf(word) >= 0)
                {
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// 文字列が指定文字で始まるかどうか
        /// </summary>
        /// <param name="target">検証値</param>
        /// <param name="word">含んでるかを調べる語句</param>
        /// <returns>含んでいる=true, 含んでいない=false</returns>
        public static bool StartsWithString(string target, string word)
        {
            try
            {
                // TrimStart with an empty character array removes leading white space, so "  abc"
                // tested with "ab" returns true; a null target throws and is rethrown.
                string wktarget = target.TrimStart(new char[] { });
                if (string.IsNullOrEmpty(wktarget) || string.IsNullOrEmpty(word))
                {
                    return false;
                }
                // StartsWith with a string argument is culture-sensitive and case-sensitive, so
                // "Abc" does not start with "ab".
                if (wktarget.StartsWith(word))
                {
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// 文字列を指定のBYTE数前後で切り出す
        /// </summary>
        /// <param name="val">入力値</param>
        /// <param name="byteLength">指定のBYTE数</param>
        /// <returns>変換後の文字列（終了バイト箇所が全角文字の上位文字であれば、下位文字の部分を削除した値を返す）</returns>
        /// <remarks>
        /// バイト数の切り出し方
        /// 取得した文字列のバイト数を取得し、比較して指定のバイト数が小さいなら、文字列の部分文字列を返し
        /// 大きくて終了場所が全角かどうか確かめ、全角文字なら部分文字列をその部分を除いて返し
        /// それ以外は、バイト数の文字列の部分文字列を返す
        /// </remarks>
        public static string CutStringByte(string val, int byteLength)
        {
            try
            {
                // A negative length or empty input returns "" before any encoding is done.
                if (byteLength < 0 || string.IsNullOrEmpty(val) )
                {
                    return "";
                }

                string cutVal = "";
                // Uses the same throwing Shift_JIS encoder as GetBytes, so text with an
                // unencodable character returns "" from the catch below instead of being cut.
                System.Text.Encoding defaultEnc = System.Text.Encoding.GetEncoding("Shift_JIS", new System.Text.EncoderExceptionFallback(), new System.Text.DecoderExceptionFallback());

                byte[] val2Code = null;
                try
                {
                    //入力値のBYTE配列にする
                    val2Code = defaultEnc.GetBytes(val);
                }
                catch
                {
                    return "";
                }

                //入力値(BYTE数)の方が小さかった場合は、入力値をそのまま返す
                if(val2Code.Length <= byteLength)
                {
                    // The original string is returned when it already fits in byteLength bytes, so
                    // nothing is re-decoded.
                    return val;
                }

                //入力値と文章のBYTE部分(バイナリデータ)を見比べる
                String str = BitConverter.ToString(val2Code);
                // The bytes are turned into hex text and split on "-", giving one two-digit hex
                // string per byte; for "aあ" that is ["61", "82", "A0"].
                string[] arStr = str.Split('-');

                //(次の値で判定 0=1byte目か 1=全角判定で2byte目候補か 2=全角の2byte目)
                int byteComp = 0;
                // A state machine walks the bytes up to the cut point: 0 means the next byte
                // starts a character, 1 means a lead byte was just seen, and 2 means a lead and
                // trail pair just completed.
                for (int i = 0; i < arStr.Length; i++)
                {
                    // Each hex pair is parsed back to a byte; the "0x" prefix is accepted by the
                    // base-16 conversion.
                    byte t = Convert.ToByte("0x" + arStr[i], 16);
                    //文字が1byte目で、入力値が全角文字の上位文字だった場合は、
                    //次の値で判定する
                    if (byteComp.Equals(0) && ((129 <= t && t <= 159) || (224 <= t && t <= 252)))
                    {
                        // Lead bytes are 129 to 159 and 224 to 252; a lead byte found at the start
                        // of a character moves the state to 1, waiting for its trail byte.
                        byteComp = 1;
                    }
                    //文字が2byte目候補（上位文字）で、入力値が全角文字の下位文字だった場合は、判定は2byte目とする
                    else if (byteComp.Equals(1) && ((64 <= t && t <= 126) || (128 <= t && t <= 252)))
                    {
                        // Trail bytes are 64 to 126 and 128 to 252; a trail after a lead completes
                        // a two-byte character.
                        byteComp = 2;
                    }
                    //文字が2byte目で、入力値が全角文字の上位文字だった場合は、判定は2byte目候補（上位文字）とする
                    else if (byteComp.Equals(2) && ((129 <= t && t <= 159) || (224 <= t && t <= 252)))
                    {
                        // Straight after a completed pair, a lead byte starts the next double-byte
                        // character, so the state returns to 1 instead of 0.
                        byteComp = 1;
                    }
                    else
                    {
                        //上記以外は、半角文字と判定する
                        byteComp = 0;
                    }

                    // Stops on the last byte that still fits, so byteComp describes the byte at
                    // index byteLength minus 1.
                    if (i.Equals(byteLength - 1))
                    {
                        // 判定されているので抜ける
                        break;
                    }
                }

                //切り出ししたBYTE文字が1byte分余った場合は、その余り文字を省いて返却する
                if (byteComp.Equals(1))
                {
                    // A lead byte at the cut point would leave half a character, so one byte less
                    // is kept; for "aあい" with 2, bytes 61 and 82 end in state 1 and the result is
                    // "a".
                    cutVal = defaultEnc.GetString(val2Code, 0, byteLength - 1);
                }
                else
                {
                    // With 3 the last byte read is A0 in state 2, so the cut falls between
                    // characters and "aあ" is returned.
                    cutVal = defaultEnc.GetString(val2Code, 0, byteLength);
                }
 
                return cutVal;
 
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// intが指定の範囲内かどうか
        /// </summary>
        /// <param name="value">検証値</param>
        /// <param name="min">最低値</param>
        /// <param name="max">最高値</param>
        /// <returns></returns>
        public static bool IsInsideOfRange(int value, int min, int max)
        {
            try
            {
                // Both bounds are inclusive, so a value equal to min or max passes; when min is
                // greater than max nothing passes.
                return (min <= value && value <= max);
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// 文字列が所定の仕様を満たしていることを検査する
        /// </summary>
        /// <param name="value">検証値</param>
        /// <param name="flgNull">nullを許容するか　否=false 可=true</param>
        /// <param name="flgASCII">ASCII文字限定にするかどうか　否=false 可=true</param>
        /// <returns></returns>
        public static bool ChkString(string value, bool flgNull, bool flgASCII)
        {
            try
            {
                // For empty or null input the flag is the answer on its own, whatever flgASCII is.
                if (string.IsNullOrEmpty(value))
                {
                    return flgNull;
                }
                // ChkCode type 1 accepts printable ASCII only, so a tab or a full-width character
                // fails when flgASCII is set.
                if (flgASCII && !ChkCode(1, value))
                {
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return false;
            }
        }

        /// <summary>
        /// 文字列が所定の仕様を満たしていることを検査する
        /// </summary>
        /// <param name="value">検証値</param>
        /// <param name="min">SJISで表現したbyte数の最小値</param>
        /// <param name="max">SJISで表現したbyte数の最大値</param>
        /// <returns></returns>
        public static bool ChkStringBytes(string value, int min, int max)
        {
            try
            {
                // Empty input is measured as 0 bytes, so it passes only when min is 0 or lower.
                if (string.IsNullOrEmpty(value))
                {
                    return IsInsideOfRange(0, min, max);
                }
                // Bytes are counted as in Shift_JIS; for example "あい" is 4 bytes and fails with a
                // max of 3.
                return IsInsideOfRange(GetBytes(value), min, max);
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return false;
            }
        }

        /// <summary>
        /// 文字列が Enum REG_DWORD で列挙されたいずれかの値であることを検査する
        /// </summary>
        /// <param name="value">検証する値</param>
        /// <param name="candidates">Enum型の型</param>
        /// <returns></returns>
        public static bool ChkCandidateEnumRegDw(string value, Type candidates)
        {
            try
            {
                // Empty or null input is rejected before parsing, so no enum value is ever matched
                // by an empty string.
                if (string.IsNullOrEmpty(value))
                {
                    return false;
                }
                // Non-numeric or negative text makes UInt32.Parse throw, and the exception is
                // rethrown rather than turned into false; "9" with RegDwLineSelect is true because
                // Auto is 9.
                return Enum.IsDefined(candidates, UInt32.Parse(value));
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// 文字列が 候補に列挙されたいずれかの値であることを検査する
        /// </summary>
        /// <param name="value">検証値</param>
        /// <param name="candidates">候補となる値の配列</param>
        /// <returns></returns>
        public static bool ChkCandidateString(string value, string[] candidates)
        {
            try
            {
                if (string.IsNullOrEmpty(value))
                {
                    return false;
                }
                // Array.IndexOf compares with string equality, exact and case-sensitive; "9600" is
                // found in RegSzTxStartSpeed while "2400" or " 9600" is not.
                return (Array.IndexOf(candidates, value) >= 0);
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return false;
            }
        }

        /// <summary>
        /// Checks a slash-separated dial string: the part before the first slash is the FAX number
        /// and anything after it is the F code, each with its own byte limit and character set.
        /// </summary>
        public static bool ValidateRegSzDialdata(string value)
        {
            try
            {
                if (string.IsNullOrEmpty(value))
                {
                    // An empty setting is accepted as it is, so neither part is checked.
                    return true;
                }

                // A count of 2 splits at the first slash only, so "1/2/3" gives an F code "2/3"
                // that then fails ChkFaxNo because "/" is not allowed.
                string[] buf = value.Split(REG_DEFAULT_DIALDATA_SEPARATOR, 2);

                string faxNo = buf[0];
                // The number may be empty, so "/123" passes this check with a 0-byte number and
                // goes on to the F code check.
                if (!ChkStringBytes(faxNo, 0, REG_DEFAULT_FAXNO_BYTES))
                {
                    return false;
                }
                if(!ChkFaxNo(faxNo))
                {
                    return false;
                }

                string fCode;
                // Without a slash only the number is checked; for example "0312345678/123" checks
                // both parts and passes.
                if(buf.Length >= 2)
                {
                    fCode = buf[1];
                    if (!ChkStringBytes(fCode, 0, REG_DEFAULT_FCODE_BYTES))
                    {
                        return false;
                    }
                    if (!ChkFaxNo(fCode))
                    {
                        return false;
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return false;
            }
        }

        /// <summary>
        /// カンマ区切りの文字列形式に変換する
        /// </summary>
        /// <param name="values">変換対象の文字列配列値</param>
        /// <returns></returns>
        public static string CreateCommaString(string[] values)
        {
            try
            {
                // Null or an empty array gives "", which SplitComma turns back into [""], so that
                // round trip does not restore an empty array.
                if (values == null || values.Length < 1)
                {
                    return "";
                }
                StringBuilder sb = new StringBuilder();
                // Writing the first element before the loop puts commas only between elements;
                // ["a", "", "b"] becomes "a,,b", and SplitComma of that returns the same three
                // elements.
                sb.Append(values[0]);
                for (int i = 1; i < values.Length; i++)
                {
                    sb.Append(",");
                    sb.Append(values[i]);
                }
                return sb.ToString();
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// プラス区切りの文字列形式に変換する
        /// </summary>
        /// <param name="values">変換対象の文字列配列値</param>
        /// <returns></returns>
        public static string CreatePlusString(string[] values)
        {
            try
            {
                // Same layout as CreateCommaString with "+" between elements, the inverse of
                // SplitPlus; ["1", "2"] becomes "1+2".
                if (values == null || values.Length < 1)
                {
                    return "";
                }
                StringBuilder sb = new StringBuilder();
                sb.Append(values[0]);
                for (int i = 1; i < values.Length; i++)
                {
                    sb.Append("+");
                    sb.Append(values[i]);
                }
                return sb.ToString();
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }
        

        /// <summary>
        /// MGValが有効となっているかどうか
        /// </summary>
        /// <param name="mgVal"></param>
        /// <returns></returns>
        public static bool IsEnabledMGVal(MachineGroupFormat mgVal)
        {
            try
            {
                // Any positive Enable value counts as enabled, and zero or negative does not; a
                // null argument throws and is rethrown.
                return (mgVal.Enable > 0);
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// DBから取得したstringのSI情報をboolに変換
        /// </summary>
        /// <param name="siVal"></param>
        /// <returns></returns>
        public static bool IsTrueSIVal(string siVal)
        {
            try
            {
                // Only the exact text "0" is false; "1", "", "2" and "false" all give true, while
                // null throws and is rethrown.
                return siVal.Equals("0") ? false : true;
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// "true"//"false"問わず true//falseのstringのbool情報をboolに変換
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsTrueString(string str)
        {
            try
            {
                // ToLower makes the test case-insensitive, so "TRUE" and "True" give true;
                // anything else, including "yes" or "1", gives false.
                return str.ToLower().Equals("true") ? true : false;
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// "on"//"off"問わず on//offのstringのbool情報をboolに変換
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsOnString(string str)
        {
            try
            {
                // Only "on" in any letter case gives true; "off" and every other text give false,
                // and null throws.
                return str.ToLower().Equals("on") ? true : false;
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// SI情報用のstring値に変換
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ConvertToSIVal(bool value)
        {
            try
            {
                // Returns "1" or "0", which IsTrueSIVal reads back to the same bool.
                return value ? "1" : "0";
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// 小文字のstringに変換
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ConvertToString(bool value)
        {
            try
            {
                // Returns lower-case text, which IsTrueString reads back to the same bool.
                return value ? "true" : "false";
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// 小文字のstringに変換
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ConvertOnToString(bool value)
        {
            try
            {
                return value ? "true" : "false";
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// アドレス情報データ（連絡帳形式）出力時の、アドレスの共通情報が格納された記号、英略称、アクセスコード
        /// をアドレスに格納
        /// </summary>
        /// <param name="addr">格納対象</param>
        /// <param name="enCn">記号を使用するか</param>
        /// <param name="cnVal">記号</param>
        /// <param name="enCnread">英略称を使用するか</param>
        /// <param name="cnreadVal">英略称</param>
        /// <param name="enCnshort">簡略名を使用するか</param>
        /// <param name="cnshortVal">簡略名</param>
        /// <param name="enAccesscode">ｱｸｾｽｺｰﾄﾞを使用するか</param>
        /// <param name="accesscodeVal">ｱｸｾｽｺｰﾄﾞ</param>
        public static void OutputAddressCommonData(Address addr, 
            bool enCn, string cnVal, 
            bool enCnread, string cnreadVal, 
            bool enCnshort, string cnshortVal,
            bool enAccesscode, string accesscodeVal)
        {
            try
            {
                // A field whose flag is false is not assigned at all, so any value addr already
                // holds for it stays in place.
                if(enCn){
                    addr.Cn = cnVal;
                }

                if (enCnread)
                {
                    addr.Cnread = cnreadVal;
                }
                if (enCnshort)
                {
                    addr.Cnshort = cnshortVal;
                }
                // The enable flag is stored on every call, unlike the access code value below.
                addr.AccesscodeEnable = enAccesscode;

                // 登録時に、アクセスコード＝デフォルト値なら指定なし扱い
                // その為、email連絡帳登録機能では、必ずデフォルト値を再設定しなければならない
                if (enAccesscode)
                {
                    // When disabled, the code is still copied if non-empty, so a disabled entry
                    // keeps a given value; only a disabled flag with an empty value leaves
                    // Accesscode untouched.
                    addr.Accesscode = accesscodeVal;
                }
                else if (!string.IsNullOrEmpty(accesscodeVal))
                {
                    addr.Accesscode = accesscodeVal;
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// Shift_JISエンコードに失敗する文字列を置換する
        /// </summary>
        /// <param name="val">対象文字列</param>
        /// <param name="replaceChar">置換する文字列</param>
        /// <returns>置換後の文字列</returns>
        public static string ReplaceErrorChar(string val, string replaceChar)
        {
            try
            {
                string rtnStr = "";
                // The string is walked one UTF-16 unit at a time, so each half of a surrogate pair
                // fails the check alone and a single such character becomes two copies of
                // replaceChar.
                for (int i = 0; i < val.Length; i++)
                {
                    string nowStr = val.Substring(i, 1);
                    // replaceChar is not checked itself, so it goes into the result as given even
                    // if it cannot be encoded.
                    if (!ChkSjis(nowStr))
                    {
                        nowStr = replaceChar;
                    }
                    // Builds the result by concatenation, creating a new string for every
                    // character.
                    rtnStr += nowStr;
                }
                return rtnStr;
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// 指定のCSVファイルが書き込み可かチェックする
        /// </summary>
        /// <param name="filePath">対象ファイルパスが書かれた文字列</param>
        /// <returns>書き込みが可能ならtrue</returns>
        public static bool WriteFileCheck(string filePath)
        {
            try
            {
                // 存在チェック
                if (System.IO.File.Exists(filePath) == false)
                {
                    // Checked first because File.OpenWrite below would create a missing file; this
                    // way a missing file is reported as not writable and is left uncreated.
                    return false;
                }

                // 編集チェック
                FileStream fs = null;
                StreamWriter sw = null;
                try
                {
                    // ファイルに書き込み権限があるかどうかを確認
                    fs = System.IO.File.OpenWrite(filePath);
                    // Opening the file for write and seeking is the whole test; nothing is
                    // written, so the file's content stays as it was.
                    sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("shift-jis"));
                    sw.BaseStream.Seek(0, SeekOrigin.End);

                }
                catch (Exception e)
                {
                    DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                    return false;
                }
                finally
                {
                    // 確認したら閉じる
                    if (sw != null)
                    {
                        // Closed in finally so the probe does not keep the file open when later
                        // code writes to it.
                        sw.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, CLASS_NAME, MethodBase.GetCurrentMethod().Name);
                return false;
            }

            return true;
        }
        /*-------------------------------------------------------------------------------------------------*/
        /* 外部公開関数                                                                                    */
        /*-------------------------------------------------------------------------------------------------*/
    }

}
