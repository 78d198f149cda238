/*
 * Turns edits in the dgvMain grid into fields of address objects, and writes the edited address
 * books back out. For an entry whose registration type is 0, SetFax, SetIPFax and SetFile first
 * copy default transmission settings from _sInfo. Every Set method then calls SetAddr for the
 * columns that all address kinds share. Last, it maps the edited column's display label to the
 * keyword stored on the object, so a cell edit overrides any default it touches. SaveAddressList
 * splits _addrList into per-book lists by Subdbid and hands each to SaveFile. The personal and
 * user-authentication variants rebuild one list per profile number from book and group members,
 * drop repeated DNs, and pass the lists to SaveFileAddressList; every save path clears _chgFlg and
 * calls FormTileDisplay only when writing succeeds.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>
    /// メインフォームクラス
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// ファクスアドレス設定処理
        /// </summary>
        /// <param name="row">行数</param>
        /// <param name="col">列数</param>
        /// <param name="fax">ファクスアドレス情報</param>
        /// <param name="type">登録タイプ</param>
        private void SetFax(int row, int col, FaxAddress fax, int type)
        {
            // The steps run in a fixed order: defaults (only for type 0), then SetAddr, then the
            // column switch. The column switch runs last, so a SPEED or COM_MODE edit replaces the
            // default just written. For any other type value the object's existing Txstartspeed,
            // Commode, Lineselect and Faxprotocol are left as they are.
            try
            {

                // ダイアルアップ登録
                if (type.Equals(0))
                {
                    // 既定光矩形データ
                    fax.Txstartspeed = _sInfo.TxStartSpeed;
                    // 既定通信方式
                    switch (_sInfo.ComMode)
                    {
                        // The stored setting is a digit string. "0" becomes "domestic", and "1" to
                        // "3" are appended to "international", so "2" gives "international2". Any
                        // other value, including an empty string or null (a null string switch
                        // falls to default), leaves Commode empty.
                        case "0":
                            fax.Commode = "domestic";
                            break;
                        case "1":
                        case "2":
                        case "3":
                            fax.Commode = "international" + _sInfo.ComMode;
                            break;
                        default:
                            fax.Commode = "";
                            break;
                    }
                    // 既定回線選択値
                    // 既定プロトコル
                    switch (_addrList.FaxEnable)
                    {
                        // The line and protocol depend on which send model _addrList.FaxEnable
                        // reports. If it matches none of the cases below, Lineselect and
                        // Faxprotocol keep whatever the object already held. Fax1 has one choice,
                        // so the LineSelect setting is not read and the line is always "line1".
                        // FaxProtocol "0" gives "ecm", and any other value gives "g3".
                        case CommonUtil.SendModel.Fax1:
                            fax.Lineselect = "line1";
                            if (_sInfo.FaxProtocol.Equals("0"))
                            {
                                fax.Faxprotocol = "ecm";
                            }
                            else
                            {
                                fax.Faxprotocol = "g3";

                            }
                            break;
                        // Starts from "line1" and changes it only for "2" (to "line2") or "9" (to
                        // "auto"). A setting such as "5" falls outside this model's range and
                        // stays "line1".
                        case CommonUtil.SendModel.Fax2:
                            fax.Lineselect = "line1";
                            if (_sInfo.LineSelect.Equals("2"))
                            {
                                fax.Lineselect = "line2";
                                
                            }
                            else if (_sInfo.LineSelect.Equals("9"))
                            {
                                fax.Lineselect = "auto";
                                
                            }
                            if (_sInfo.FaxProtocol.Equals("0"))
                            {
                                fax.Faxprotocol = "ecm";
                            }
                            else
                            {
                                fax.Faxprotocol = "g3";

                            }
                            break;
                        // Setting values "2" to "6" are appended to "line", so "4" gives "line4".
                        // "9" gives "auto". "7", "8" or anything else keeps the "line1" start
                        // value.
                        case CommonUtil.SendModel.Fax3:
                            fax.Lineselect = "line1";
                            if (_sInfo.LineSelect.Equals("2") ||
                                _sInfo.LineSelect.Equals("3") ||
                                _sInfo.LineSelect.Equals("4") ||
                                _sInfo.LineSelect.Equals("5") ||
                                _sInfo.LineSelect.Equals("6"))
                            {
                                fax.Lineselect = "line" + _sInfo.LineSelect;

                            }
                            else if (_sInfo.LineSelect.Equals("9"))
                            {
                                fax.Lineselect = "auto";

                            }
                            if (_sInfo.FaxProtocol.Equals("0"))
                            {
                                fax.Faxprotocol = "ecm";
                            }
                            else
                            {
                                fax.Faxprotocol = "g3";

                            }
                            break;
                        // Same as the case above but with the range widened to "2" to "8". For
                        // example, "8" gives "line8", while "1" or an unlisted value stays
                        // "line1".
                        case CommonUtil.SendModel.Fax4:
                            fax.Lineselect = "line1";
                            if (_sInfo.LineSelect.Equals("2") ||
                                _sInfo.LineSelect.Equals("3") ||
                                _sInfo.LineSelect.Equals("4") ||
                                _sInfo.LineSelect.Equals("5") ||
                                _sInfo.LineSelect.Equals("6") ||
                                _sInfo.LineSelect.Equals("7") ||
                                _sInfo.LineSelect.Equals("8"))
                            {
                                fax.Lineselect = "line" + _sInfo.LineSelect;

                            }
                            else if (_sInfo.LineSelect.Equals("9"))
                            {
                                fax.Lineselect = "auto";

                            }
                            if (_sInfo.FaxProtocol.Equals("0"))
                            {
                                fax.Faxprotocol = "ecm";
                            }
                            else
                            {
                                fax.Faxprotocol = "g3";

                            }
                            break;
                        // This model reads ComProtocol rather than FaxProtocol, and its protocol
                        // pair is g3/g4 instead of ecm/g3. "0" gives "g3", and any other value
                        // gives "g4". The line is fixed at "line1".
                        case CommonUtil.SendModel.Com1:
                            fax.Lineselect = "line1";
                            if (_sInfo.ComProtocol.Equals("0"))
                            {
                                fax.Faxprotocol = "g3";
                            }
                            else
                            {
                                fax.Faxprotocol = "g4";
                            }
                            break;
                    }
                }

                // 共通設定
                SetAddr(row, col, fax);
                // 列カラム(項目名)別処理
                switch (dgvMain.Columns[col].Name)
                {
                    // ファクス番号
                    // アドレス
                    case "FAX_NO":
                    // A null cell clears Dialdata. Otherwise the text is trimmed and written back
                    // into the cell, so the grid shows exactly what is stored. For example, "
                    // 0312 " is stored and displayed as "0312".
                    case "ADDRESS":
                        fax.Dialdata = "";
                        if (dgvMain[col, row].Value != null)
                        {
                            fax.Dialdata = dgvMain[col, row].Value.ToString().Trim();
                            dgvMain[col, row].Value = fax.Dialdata;
                        }
                        break;
                    // サブアドレス
                    case "F_CODE":
                        // Unlike the dial number, the sub-address is stored as typed, without
                        // trimming. An empty (null) cell clears it to "".
                        fax.Sub = "";
                        if (dgvMain[col, row].Value != null)
                        {
                            fax.Sub = dgvMain[col, row].Value.ToString();
                        }
                        break;
                    // F-CODEパスワード
                    case "PASS_WORD":
                        // Stored as typed. A null cell resets the password to an empty string
                        // rather than leaving the old value.
                        fax.Pwd = "";
                        if (dgvMain[col, row].Value != null)
                        {
                            fax.Pwd = dgvMain[col, row].Value.ToString();
                        }
                        break;
                    // 速度
                    case "SPEED":
                        // Removes the "bps" suffix that the grid shows, so "33600bps" is stored as
                        // "33600". This overrides the default speed set for type 0. The cell must
                        // hold a value, because ToString is called on it without a null check.
                        fax.Txstartspeed = dgvMain[col, row].Value.ToString().Replace("bps", "");
                        break;
                    // 通信方式
                    case "COM_MODE":
                        string comMode = "";
                        // Maps the grid's display label to the stored keyword. A label not listed
                        // here leaves comMode empty, and that empty string still replaces the
                        // previous Commode, including a default set above.
                        switch (dgvMain[col, row].Value.ToString())
                        {
                            case "国内送信":
                                comMode = "domestic";
                                break;
                            case "国際送信1":
                                comMode = "international1";
                                break;
                            case "国際送信2":
                                comMode = "international2";
                                break;
                            case "国際送信3":
                                comMode = "international3";
                                break;
                            default:
                                break;
                        }
                        fax.Commode = comMode;
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                // Rethrows the caught exception unchanged, so the caller sees the original
                // exception and stack trace.
                throw;
            }
        }
        /// <summary>
        /// IP-FAXアドレス設定処理
        /// </summary>
        /// <param name="row">行数</param>
        /// <param name="col">列数</param>
        /// <param name="ipfax">ファクスアドレス情報</param>
        /// <param name="type">登録タイプ</param>
        private void SetIPFax(int row, int col, IPFaxAddress ipfax, int type)
        {
            // Follows the same order as SetFax: defaults for type 0, then SetAddr, then the column
            // switch. The defaults come from the _ip-suffixed settings and from IpfaxEnable. The
            // line starts from "auto" instead of "line1", and the valid line numbers start at "1".
            try
            {
                // ダイアルアップ登録
                if (type.Equals(0))
                {
                    // 既定光矩形データ
                    ipfax.Txstartspeed = _sInfo.TxStartSpeed_ip;
                    // 既定通信方式
                    switch (_sInfo.ComMode_ip)
                    {
                        // Same mapping as for ordinary fax but read from ComMode_ip. "0" gives
                        // "domestic", "1" to "3" give "international1" to "international3", and
                        // anything else gives an empty Commode.
                        case "0":
                            ipfax.Commode = "domestic";
                            break;
                        case "1":
                        case "2":
                        case "3":
                            ipfax.Commode = "international" + _sInfo.ComMode_ip;
                            break;
                        default:
                            ipfax.Commode = "";
                            break;
                    }
                    // 既定回線選択値
                    // 既定プロトコル
                    switch (_addrList.IpfaxEnable)
                    {
                        // IpFax1 always gets "auto" and never reads LineSelect_ip. FaxProtocol_ip
                        // "0" gives "ecm", and any other value gives "g3". If IpfaxEnable matches
                        // no case here, the object's line and protocol are left unchanged.
                        case CommonUtil.SendModel.IpFax1:
                            ipfax.Lineselect = "auto";
                            if (_sInfo.FaxProtocol_ip.Equals("0"))
                            {
                                ipfax.Faxprotocol = "ecm";
                            }
                            else
                            {
                                ipfax.Faxprotocol = "g3";

                            }
                            break;
                        // "1" or "2" is appended to "line", so "2" gives "line2". "9" sets the
                        // same "auto" the case started with. Any other value also ends as "auto".
                        case CommonUtil.SendModel.IpFax2:
                            ipfax.Lineselect = "auto";
                            if (_sInfo.LineSelect_ip.Equals("1") ||
                                _sInfo.LineSelect_ip.Equals("2"))
                            {
                                ipfax.Lineselect = "line" + _sInfo.LineSelect_ip;

                            }
                            else if (_sInfo.LineSelect_ip.Equals("9"))
                            {
                                ipfax.Lineselect = "auto";

                            }
                            if (_sInfo.FaxProtocol_ip.Equals("0"))
                            {
                                ipfax.Faxprotocol = "ecm";
                            }
                            else
                            {
                                ipfax.Faxprotocol = "g3";

                            }
                            break;
                        // Values "1" to "6" give "line1" to "line6". "9" or an unlisted value such
                        // as "7" keeps "auto".
                        case CommonUtil.SendModel.IpFax3:
                            ipfax.Lineselect = "auto";
                            if (_sInfo.LineSelect_ip.Equals("1") ||
                                _sInfo.LineSelect_ip.Equals("2") ||
                                _sInfo.LineSelect_ip.Equals("3") ||
                                _sInfo.LineSelect_ip.Equals("4") ||
                                _sInfo.LineSelect_ip.Equals("5") ||
                                _sInfo.LineSelect_ip.Equals("6"))
                            {
                                ipfax.Lineselect = "line" + _sInfo.LineSelect_ip;

                            }
                            else if (_sInfo.LineSelect_ip.Equals("9"))
                            {
                                ipfax.Lineselect = "auto";

                            }
                            if (_sInfo.FaxProtocol_ip.Equals("0"))
                            {
                                ipfax.Faxprotocol = "ecm";
                            }
                            else
                            {
                                ipfax.Faxprotocol = "g3";

                            }
                            break;
                        case CommonUtil.SendModel.IpFax4:
                            // For example, "8" gives "line8", while "9", "0" or an empty setting
                            // ends as "auto".
                            ipfax.Lineselect = "auto";
                            // IpFax4 accepts lines 1 to 8.
                            if (_sInfo.LineSelect_ip.Equals("1") ||
                                _sInfo.LineSelect_ip.Equals("2") ||
                                _sInfo.LineSelect_ip.Equals("3") ||
                                _sInfo.LineSelect_ip.Equals("4") ||
                                _sInfo.LineSelect_ip.Equals("5") ||
                                _sInfo.LineSelect_ip.Equals("6") ||
                                _sInfo.LineSelect_ip.Equals("7") ||
                                _sInfo.LineSelect_ip.Equals("8"))
                            {
                                ipfax.Lineselect = "line" + _sInfo.LineSelect_ip;

                            }
                            else if (_sInfo.LineSelect_ip.Equals("9"))
                            {
                                ipfax.Lineselect = "auto";

                            }
                            if (_sInfo.FaxProtocol_ip.Equals("0"))
                            {
                                ipfax.Faxprotocol = "ecm";
                            }
                            else
                            {
                                ipfax.Faxprotocol = "g3";

                            }
                            break;
                        // The protocol comes from ComProtocol_ip: "0" gives "g3", and any other
                        // value gives "g4". The line stays "auto".
                        case CommonUtil.SendModel.Com1:
                            ipfax.Lineselect = "auto";
                            if (_sInfo.ComProtocol_ip.Equals("0"))
                            {
                                ipfax.Faxprotocol = "g3";
                            }
                            else
                            {
                                ipfax.Faxprotocol = "g4";
                            }
                            break;
                    }
                }

                SetAddr(row, col, ipfax);

                // Captures the URI flag as it stands before this edit's column switch. The flag
                // decides whether address text goes to Uri or Dialdata. It is also the old value
                // that the URI_FLAG case compares against to detect a switch.
                bool oldUriFlag = CommonUtil.IsTrueString(ipfax.Uriflag);
                // 列カラム(項目名)別処理
                switch (dgvMain.Columns[col].Name)
                {
                    // ファクス番号/URI
                    // アドレス
                    case "FAX_NO_URI":
                    // Only the field that matches the current flag is cleared and refilled; the
                    // other field is left untouched. Unlike SetFax, the text is not trimmed before
                    // being stored and written back to the cell.
                    case "ADDRESS":
                        if (oldUriFlag)
                        {
                            ipfax.Uri = "";
                        }
                        else
                        {
                            ipfax.Dialdata = "";
                        }
                        if (dgvMain[col, row].Value != null)
                        {
                            if (oldUriFlag)
                            {
                                ipfax.Uri = dgvMain[col, row].Value.ToString();
                                dgvMain[col, row].Value = ipfax.Uri;
                            }
                            else
                            {
                                ipfax.Dialdata = dgvMain[col, row].Value.ToString();
                                dgvMain[col, row].Value = ipfax.Dialdata;
                            }
                        }
                        break;

                    // URI通信モード
                    case "URI_COM_MODE":
                        // Maps the display label of the URI mode to its stored keyword. There is
                        // no default branch, so an unlisted label stores an empty Uricommode. The
                        // cell must be non-null because ToString is called directly.
                        string uriCommMode = "";
                        switch (dgvMain[col, row].Value.ToString())
                        {
                            case "イントラネット":
                                uriCommMode = "ip_lsv";
                                break;
                            case "NGN":
                                uriCommMode = "ip_ngn";
                                break;
                            case "NGNマイナンバー":
                                uriCommMode = "ip_ngnmnum";
                                break;
                            case "VoIPゲートウェイ":
                                uriCommMode = "ip_gw";
                                break;
                        }
                        ipfax.Uricommode = uriCommMode;
                        break;
                    // URIフラグ
                    case "URI_FLAG":
                        // "ファクス番号" stores "false" and "URI" stores "true". Any other label stores
                        // an empty Uriflag and counts as false for the comparison below.
                        string uriFlag = "";
                        bool uriUriFlag = false;
                        switch (dgvMain[col, row].Value.ToString())
                        {
                            case "ファクス番号":
                                uriFlag = "false";
                                uriUriFlag = false;
                                break;
                            case "URI":
                                uriFlag = "true";
                                uriUriFlag = true;
                                break;
                        }
                        ipfax.Uriflag = uriFlag;

                        // When the flag flips, the address text is moved to the matching field so
                        // it is kept. For example, with Dialdata "0312" and a switch to URI, Uri
                        // becomes "0312" and Dialdata becomes "". When the flag does not change,
                        // nothing moves.
                        if (oldUriFlag != uriUriFlag)
                        {
                            if (uriUriFlag)
                            {
                                ipfax.Uri = ipfax.Dialdata;
                                ipfax.Dialdata = "";
                            }
                            else
                            {
                                ipfax.Dialdata = ipfax.Uri;
                                ipfax.Uri = "";
                            }
                        }
                        break;
                    // ユーザー名
                    // サブアドレス
                    case "F_CODE":
                        // Stored as typed. A null cell clears the value, the same as in SetFax.
                        ipfax.Sub = "";
                        if (dgvMain[col, row].Value != null)
                        {
                            ipfax.Sub = dgvMain[col, row].Value.ToString();
                        }
                        break;
                    // パスワード
                    // F-CODEパスワード
                    case "PASS_WORD":
                        // A null cell clears the stored password rather than keeping the old one.
                        ipfax.Pwd = "";
                        if (dgvMain[col, row].Value != null)
                        {
                            ipfax.Pwd = dgvMain[col, row].Value.ToString();
                        }
                        break;
                    // 速度
                    case "SPEED":
                        // Strips "bps" from the label, as in SetFax, and overrides the type-0
                        // default taken from TxStartSpeed_ip. The cell must hold a value.
                        ipfax.Txstartspeed = dgvMain[col, row].Value.ToString().Replace("bps", "");
                        break;
                    // 通信方式
                    case "COM_MODE":
                        // Uses the same label-to-keyword table as SetFax. An unlisted label stores
                        // an empty Commode.
                        string comMode = "";
                        switch (dgvMain[col, row].Value.ToString())
                        {
                            case "国内送信":
                                comMode = "domestic";
                                break;
                            case "国際送信1":
                                comMode = "international1";
                                break;
                            case "国際送信2":
                                comMode = "international2";
                                break;
                            case "国際送信3":
                                comMode = "international3";
                                break;
                            default:
                                break;
                        }
                        ipfax.Commode = comMode;
                        break;

                    default:
                        break;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// ファイルアドレス設定処理
        /// </summary>
        /// <param name="row">行数</param>
        /// <param name="col">列数</param>
        /// <param name="file">ファイルアドレス情報</param>
        /// <param name="type">登録タイプ</param>
        private void SetFile(int row, int col, FileAddress file, int type)
        {
            // File entries have no line or speed settings. The type-0 default is only the transfer
            // protocol, and the column switch below has no default branch, so columns not listed
            // are ignored after SetAddr.
            try
            {
                // 新規登録
                if (type.Equals(0))
                {
                    // FILE送信プロトコル
                    string fileProtocol = "";
                    switch (_sInfo.FileProtocol)
                    {
                        // The setting is a numeric code, so "80" gives "smb" and "81" gives "ftp".
                        // A code outside "80" to "83" stores an empty Protocol, because
                        // fileProtocol starts as "".
                        case "80":
                            fileProtocol = "smb";
                            break;
                        case "81":
                            fileProtocol = "ftp";
                            break;
                        case "82":
                            fileProtocol = "ipx";
                            break;
                        case "83":
                            fileProtocol = "addonprotocol0225";
                            break;
                    }
                    file.Protocol = fileProtocol;
                }

                // 共通設定
                SetAddr(row, col, file);

                // 列カラム(項目名)別処理
                switch (dgvMain.Columns[col].Name)
                {
                    // ホスト名
                    // アドレス
                    case "HOST_NAME":
                    // The host or address text is stored untrimmed and written back into the cell.
                    // A null cell clears Url to "".
                    case "ADDRESS":
                        file.Url = "";
                        if (dgvMain[col, row].Value != null)
                        {
                            file.Url = dgvMain[col, row].Value.ToString();
                            dgvMain[col, row].Value = file.Url;
                        }
                        break;
                    // パス
                    case "PATH":
                        file.Path = "";
                        if (dgvMain[col, row].Value != null)
                        {
                            file.Path = dgvMain[col, row].Value.ToString();
                        }
                        break;
                    // プロトコル
                    case "PROTOCOL": 
                        // Unlike the other columns, a null cell leaves Protocol unchanged, because
                        // the assignment sits inside the null check. A non-null but unlisted label
                        // stores "".
                        string protocol = "";
                        if (dgvMain[col, row].Value != null)
                        {
                            switch (dgvMain[col, row].Value.ToString())
                            {
                                case "Windows(SMB)":
                                    protocol = "smb";
                                    break;
                                case "FTP":
                                    protocol = "ftp";
                                    break;
                                case "NetWare(IPX)":
                                    protocol = "ipx";
                                    break;
                                case "WebDAV":
                                    protocol = "addonprotocol0225";
                                    break;
                            }
                            file.Protocol = protocol;
                        }
                        break;
                    // ユーザー名
                    case "USER_NAME":
                        // A null cell resets the user name to an empty string.
                        file.Username = "";
                        if (dgvMain[col, row].Value != null)
                        {
                            file.Username = dgvMain[col, row].Value.ToString();
                        }
                        break;
                    // パスワード
                    case "USER_PASS":
                        // A null cell resets the password to an empty string. Otherwise the cell
                        // text is stored as typed.
                        file.Pwd = "";
                        if (dgvMain[col, row].Value != null)
                        {
                            file.Pwd = dgvMain[col, row].Value.ToString();
                        }
                        break;
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// グループアドレス設定処理
        /// </summary>
        /// <param name="row">行数</param>
        /// <param name="col">列数</param>
        /// <param name="group">グループアドレス情報</param>
        private void SetGroup(int row, int col, GroupAddress group)
        {
            // Group entries have no type-specific columns here, so the edit is handled entirely by
            // SetAddr.
            try
            {
                // 共通設定
                SetAddr(row, col, group);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 個人アドレス帳グループ設定処理
        /// </summary>
        /// <param name="row">行数</param>
        /// <param name="col">列数</param>
        /// <param name="personalGroup">個人アドレス帳グループ情報</param>
        private void SetPersonalGroup(int row, int col, PersonalGroupAddress personalGroup)
        {
            // Only the shared columns apply to a personal address-book group, so SetAddr does all
            // the work.
            try
            {
                // 共通設定
                SetAddr(row, col, personalGroup);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// ユーザー認証アドレス帳グループ設定処理
        /// </summary>
        /// <param name="row">行数</param>
        /// <param name="col">列数</param>
        /// <param name="userGroup">ユーザー認証アドレス帳グループ情報</param>
        private void SetUserGroup(int row, int col, UserGroupAddress userGroup)
        {
            // As with the other group kinds, only SetAddr's shared columns are applied.
            try
            {
                // 共通設定
                SetAddr(row, col, userGroup);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// アドレス帳情報の保存
        /// </summary>
        /// <param name="saveType">保存タイプ</param>
        private void SaveAddressList(string saveType)
        {
            // Builds eleven empty lists, one per output file. Each gets its own path and character
            // set field, so every list is written with its own settings.
            try
            {
                AddressList addrList01 = new AddressList(_sInfo);
                AddressList addrList02 = new AddressList(_sInfo);
                AddressList addrList03 = new AddressList(_sInfo);
                AddressList addrList04 = new AddressList(_sInfo);
                AddressList addrList05 = new AddressList(_sInfo);
                AddressList addrList06 = new AddressList(_sInfo);
                AddressList addrList07 = new AddressList(_sInfo);
                AddressList addrList08 = new AddressList(_sInfo);
                AddressList addrList09 = new AddressList(_sInfo);
                AddressList addrList10 = new AddressList(_sInfo);
                AddressList addrList12 = new AddressList(_sInfo);

                addrList01.FilePath = _addrListFilePath01;
                addrList02.FilePath = _addrListFilePath02;
                addrList03.FilePath = _addrListFilePath03;
                addrList04.FilePath = _addrListFilePath04;
                addrList05.FilePath = _addrListFilePath05;
                addrList06.FilePath = _addrListFilePath06;
                addrList07.FilePath = _addrListFilePath07;
                addrList08.FilePath = _addrListFilePath08;
                addrList09.FilePath = _addrListFilePath09;
                addrList10.FilePath = _addrListFilePath10;
                addrList12.FilePath = _addrListFilePath12;

                addrList01.CharSet = _addrListCharSet01;
                addrList02.CharSet = _addrListCharSet02;
                addrList03.CharSet = _addrListCharSet03;
                addrList04.CharSet = _addrListCharSet04;
                addrList05.CharSet = _addrListCharSet05;
                addrList06.CharSet = _addrListCharSet06;
                addrList07.CharSet = _addrListCharSet07;
                addrList08.CharSet = _addrListCharSet08;
                addrList09.CharSet = _addrListCharSet09;
                addrList10.CharSet = _addrListCharSet10;
                addrList12.CharSet = _addrListCharSet12;

                // Distributes every address in _addrList by its Subdbid. "1" to "10" go to the
                // matching list, and "11" goes to addrList12, which is saved under key "12". An
                // address with any other Subdbid is put in no list and is not written by this
                // method.
                for (int i = 0; i < _addrList.GetCountAll(); i++)
                {
                    Address addr = _addrList.GetAddress(i);

                    switch (addr.Subdbid)
                    {
                        // アドレス帳1
                        case "1":
                            addrList01.AddAdress(addr);
                            break;
                        // アドレス帳2
                        case "2":
                            addrList02.AddAdress(addr);
                            break;
                        // アドレス帳3
                        case "3":
                            addrList03.AddAdress(addr);
                            break;
                        // アドレス帳4
                        case "4":
                            addrList04.AddAdress(addr);
                            break;
                        // アドレス帳5
                        case "5":
                            addrList05.AddAdress(addr);
                            break;
                        // アドレス帳6
                        case "6":
                            addrList06.AddAdress(addr);
                            break;
                        // アドレス帳7
                        case "7":
                            addrList07.AddAdress(addr);
                            break;
                        // アドレス帳8
                        case "8":
                            addrList08.AddAdress(addr);
                            break;
                        // アドレス帳9
                        case "9":
                            addrList09.AddAdress(addr);
                            break;
                        // アドレス帳10
                        case "10":
                            addrList10.AddAdress(addr);
                            break;
                        // アドレス帳ごみ箱
                        case "11":
                            addrList12.AddAdress(addr);
                            break;
                    }
                }

                // アドレス保存可能フラグ
                bool isCanWrite = true;

                // The result of each SaveFile call only lowers the flag, so all eleven saves run
                // even after one fails. Lists that received no addresses are passed to SaveFile as
                // well.
                if (!SaveFile("1", addrList01, saveType))
                {
                    isCanWrite = false;
                }

                if (!SaveFile("2", addrList02, saveType))
                {
                    isCanWrite = false;
                }

                if (!SaveFile("3", addrList03, saveType))
                {
                    isCanWrite = false;
                }

                if (!SaveFile("4", addrList04, saveType))
                {
                    isCanWrite = false;
                }

                if (!SaveFile("5", addrList05, saveType))
                {
                    isCanWrite = false;
                }

                if (!SaveFile("6", addrList06, saveType))
                {
                    isCanWrite = false;
                }

                if (!SaveFile("7", addrList07, saveType))
                {
                    isCanWrite = false;
                }

                if (!SaveFile("8", addrList08, saveType))
                {
                    isCanWrite = false;
                }

                if (!SaveFile("9", addrList09, saveType))
                {
                    isCanWrite = false;
                }

                if (!SaveFile("10", addrList10, saveType))
                {
                    isCanWrite = false;
                }

                if (!SaveFile("12", addrList12, saveType))
                {
                    isCanWrite = false;
                }

                // Only when all eleven saves report success is the change flag cleared and
                // FormTileDisplay called. After any failure _chgFlg stays set, so the edits still
                // count as unsaved.
                if (isCanWrite)
                {
                    _chgFlg = false;
                    FormTileDisplay();
                }
                
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// 「個人アドレス帳」タイプのアドレス帳の保存
        /// </summary>
        /// <param name="saveType">保存タイプ</param>
        private void SaveAddressListPersonalGroup(string saveType)
        {
            // An empty _addrList returns at once, with no message, no save, and no change to
            // _chgFlg.
            try
            {
                if (_addrList.GetCountAll() < 1) return;

                // 本体グループ情報
                MachineGroupInfo mgInfo = _sInfo.GetMachineGroup(_addrList.MachineId);

                // 編集対象ファイル
                System.Collections.Generic.List<AddressList> fileList = new System.Collections.Generic.List<AddressList>();
                // Creates one output list per personal profile slot. The slot count is parsed from
                // the machine group's MaxAddressCountPersonal, and a Subdbid of n is later mapped
                // to index n - 1. For example, a maximum of "5" gives indexes 0 to 4 for Subdbid
                // "1" to "5". A Subdbid outside that range, or a non-numeric one, throws, and the
                // exception is rethrown to the caller.
                for (int i = 0; i < int.Parse(mgInfo.MaxAddressCountPersonal); i++)
                {
                    // 対象ファイルの作成
                    AddressList temp = new AddressList(_sInfo);
                    fileList.Add(temp);
                }

                // 個人アドレス帳のキー(AddressBookName)のみのリスト
                System.Collections.Hashtable perKey = new System.Collections.Hashtable();

                // 現在の編集情報の個人アドレス帳一覧
                System.Collections.Generic.List<PersonalGroupAddress> perList = new System.Collections.Generic.List<PersonalGroupAddress>();
                // 現在の編集情報のグループアドレス一覧
                System.Collections.Generic.List<GroupAddress> grpList = new System.Collections.Generic.List<GroupAddress>();

                // Only exact types match, because GetType is compared. Addresses of other types
                // are skipped. For each Subdbid only the first PersonalGroupAddress is kept, and
                // perKey records it by Subdbid for the group pass below. Every GroupAddress is
                // collected, with no duplicate check.
                for (int i = 0; i < _addrList.GetCountAll(); i++)
                {
                    if (_addrList.GetAddress(i).GetType().Equals(typeof(PersonalGroupAddress)))
                    {
                        // アドレス帳
                        PersonalGroupAddress perInfo = (PersonalGroupAddress)_addrList.GetAddress(i);
                        if (!perKey.ContainsKey(perInfo.Subdbid))
                        {
                            perList.Add(perInfo);
                            perKey.Add(perInfo.Subdbid, perInfo);
                        }
                    }
                    else if (_addrList.GetAddress(i).GetType().Equals(typeof(GroupAddress)))
                    {
                        // グループアドレス
                        GroupAddress grpInfo = (GroupAddress)_addrList.GetAddress(i);
                        grpList.Add(grpInfo);
                    }
                }

                System.Collections.Generic.List<object> perMbr;
                bool perAdd;
                int ind;
                Address adrsAddr;

                // 「個人アドレス帳」アドレスの登録    
                foreach (PersonalGroupAddress per in perList)
                {
                    // Each book's members go into the slot for the book's Subdbid, unless an
                    // address with the same Dn is already there. For example, members with Dn A,
                    // B, A give a slot holding A and B. Each added member gets the book's login
                    // user and domain, and the slot's header fields are set from the book on every
                    // addition.
                    perMbr = per.GetMember();

                    foreach (Address member in perMbr)
                    {
                        // 同じDNの確認
                        perAdd = true;
                        for (ind = 0; ind < fileList[int.Parse(per.Subdbid) - 1].GetCountAll(); ind++)
                        {
                            adrsAddr = fileList[int.Parse(per.Subdbid) - 1].GetAddress(ind);
                            if (member.Dn.Equals(adrsAddr.Dn))
                            {
                                perAdd = false;
                                break;
                            }
                        }

                        // 同じDNが無かった場合、追加
                        if (perAdd)
                        {
                            member.LoginUserName = per.LoginUserName;
                            member.LoginDomainName = per.LoginDomainName;
                            fileList[int.Parse(per.Subdbid) - 1].AddressNo = per.Subdbid;
                            fileList[int.Parse(per.Subdbid) - 1].AddrType = CommonUtil.AddressType.Personal;
                            fileList[int.Parse(per.Subdbid) - 1].AddressBookName = per.AddressBookName;
                            fileList[int.Parse(per.Subdbid) - 1].UserGroupName = per.LoginUserName;
                            fileList[int.Parse(per.Subdbid) - 1].PersonalID = per.LoginDomainName;
                            fileList[int.Parse(per.Subdbid) - 1].AddAdress(member);
                        }
                    }
                }

                string nameGrp;
                string keyNamGrp;
                string keyDmnGrp;
                PersonalGroupAddress perInfoGrp;
                System.Collections.Generic.List<object> grpMbr;
                bool grpAdd;
                int grpInd;
                Address grpAdrs;

                // 「個人アドレス帳」アドレスの登録    
                foreach (GroupAddress gro in grpList)
                {
                    // The names are reset on every loop pass. A group whose Subdbid has no
                    // matching book therefore gets empty login names and an empty book name,
                    // instead of values left from the previous group.
                    nameGrp = string.Empty;
                    keyNamGrp = string.Empty;
                    keyDmnGrp = string.Empty;
                    if (perKey.ContainsKey(gro.Subdbid))
                    {
                        perInfoGrp = (PersonalGroupAddress)perKey[gro.Subdbid];
                        nameGrp = perInfoGrp.AddressBookName;
                        keyNamGrp = perInfoGrp.LoginUserName;
                        keyDmnGrp = perInfoGrp.LoginDomainName;
                    }
                    gro.LoginUserName = keyNamGrp;
                    gro.LoginDomainName = keyDmnGrp;

                    grpMbr = gro.GetMember();

                    // Group members are checked against the slot, which already holds the book
                    // members. A member whose Dn appears in both is stored once, as the entry
                    // added first.
                    foreach (Address grpMember in grpMbr)
                    {
                        // 同じDNの確認
                        grpAdd = true;
                        for (grpInd = 0; grpInd < fileList[int.Parse(gro.Subdbid) - 1].GetCountAll(); grpInd++)
                        {
                            grpAdrs = fileList[int.Parse(gro.Subdbid) - 1].GetAddress(grpInd);
                            if (grpMember.Dn.Equals(grpAdrs.Dn))
                            {
                                grpAdd = false;
                                break;
                            }
                        }

                        // 同じDNが無かった場合、追加
                        if (grpAdd)
                        {
                            grpMember.LoginUserName = keyNamGrp;
                            grpMember.LoginDomainName = keyDmnGrp;
                            fileList[int.Parse(gro.Subdbid) - 1].AddressNo = gro.Subdbid;
                            fileList[int.Parse(gro.Subdbid) - 1].AddrType = CommonUtil.AddressType.Personal;
                            fileList[int.Parse(gro.Subdbid) - 1].AddressBookName = nameGrp;
                            fileList[int.Parse(gro.Subdbid) - 1].UserGroupName = keyNamGrp;
                            fileList[int.Parse(gro.Subdbid) - 1].PersonalID = keyDmnGrp;
                            fileList[int.Parse(gro.Subdbid) - 1].AddAdress(grpMember);
                        }
                    }
                    // The group entry itself is added after its members, and only if it has at
                    // least one member. It is added even when every member was a duplicate, and
                    // its own Dn is not checked. Groups with no members are dropped from the save.
                    if (grpMbr.Count >= 1)
                    {
                        fileList[int.Parse(gro.Subdbid) - 1].AddAdress(gro);
                    }

                }

                // いずれかのプロファイル番号にアドレスが存在するかチェックする用
                bool chkIn = false;
                // If every slot is still empty, message "3047" is shown and the method returns
                // without saving, leaving _chgFlg as it was.
                foreach (AddressList fileInfo in fileList)
                {
                    if (fileInfo.GetCountAll() >= 1)
                    {
                        chkIn = true;
                        break;
                    }
                }
                if (!chkIn)
                {
                    Message.ShowMessageDlg("3047");
                    return;
                }

                // 保存
                if (SaveFileAddressList(CommonUtil.AddressType.Personal, fileList, _addrList.MachineId, saveType))
                {
                    // The change flag is cleared and the form refreshed only when
                    // SaveFileAddressList returns true.
                    _chgFlg = false;
                    FormTileDisplay();
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// 「ユーザー認証アドレス帳」タイプのアドレス帳の保存
        /// </summary>
        /// <param name="saveType">保存タイプ</param>
        private void SaveAddressListUserGroup(string saveType)
        {
            // Mirrors SaveAddressListPersonalGroup for user-authentication address books. It
            // differs in four ways: the slot count, the book type matched, the stamped fields
            // (UserGroupName and PersonalID instead of the login names), and the empty-result
            // message.
            try
            {
                if (_addrList.GetCountAll() < 1) return;

                // 本体グループ情報
                MachineGroupInfo mgInfo = _sInfo.GetMachineGroup(_addrList.MachineId);

                // 編集対象ファイル
                System.Collections.Generic.List<AddressList> fileList = new System.Collections.Generic.List<AddressList>();
                // The slot count comes from MaxAddressCountUserGroup, and a Subdbid of n again
                // maps to index n - 1. A value outside 1 to the slot count throws, and the
                // exception is rethrown.
                for (int i = 0; i < int.Parse(mgInfo.MaxAddressCountUserGroup); i++)
                {
                    // 対象ファイルの作成
                    AddressList temp = new AddressList(_sInfo);
                    fileList.Add(temp);
                }

                // ユーザー認証アドレス帳のキー(AddressBookName)のみのリスト
                System.Collections.Hashtable perKey = new System.Collections.Hashtable();

                // 現在の編集情報のユーザー認証アドレス帳一覧
                System.Collections.Generic.List<UserGroupAddress> perList = new System.Collections.Generic.List<UserGroupAddress>();
                // 現在の編集情報のグループアドレス一覧
                System.Collections.Generic.List<GroupAddress> grpList = new System.Collections.Generic.List<GroupAddress>();

                for (int i = 0; i < _addrList.GetCountAll(); i++)
                {
                    // Keeps the first UserGroupAddress per Subdbid, matched by exact type, and
                    // collects every GroupAddress. Other address types do not take part in this
                    // save.
                    if (_addrList.GetAddress(i).GetType().Equals(typeof(UserGroupAddress)))
                    {
                        // アドレス帳
                        UserGroupAddress perInfo = (UserGroupAddress)_addrList.GetAddress(i);
                        if (!perKey.ContainsKey(perInfo.Subdbid))
                        {
                            perList.Add(perInfo);
                            perKey.Add(perInfo.Subdbid, perInfo);
                        }
                    }
                    else if (_addrList.GetAddress(i).GetType().Equals(typeof(GroupAddress)))
                    {
                        // グループアドレス
                        GroupAddress grpInfo = (GroupAddress)_addrList.GetAddress(i);
                        grpList.Add(grpInfo);
                    }
                }

                System.Collections.Generic.List<object> perMbr;
                bool perAdd;
                int ind;
                Address adrsAddr;

                // 「ユーザー認証アドレス帳」アドレスの登録    
                foreach (UserGroupAddress per in perList)
                {
                    perMbr = per.GetMember();

                    foreach (Address member in perMbr)
                    {
                        // 同じDNの確認
                        perAdd = true;
                        for (ind = 0; ind < fileList[int.Parse(per.Subdbid) - 1].GetCountAll(); ind++)
                        {
                            adrsAddr = fileList[int.Parse(per.Subdbid) - 1].GetAddress(ind);
                            if (member.Dn.Equals(adrsAddr.Dn))
                            {
                                perAdd = false;
                                break;
                            }
                        }

                        // 同じDNが無かった場合、追加
                        if (perAdd)
                        {
                            // An added member takes the book's UserGroupName and PersonalID. A
                            // member whose Dn is already in the slot is skipped and keeps its own
                            // values.
                            member.UserGroupName = per.UserGroupName;
                            member.PersonalID = per.PersonalID;
                            fileList[int.Parse(per.Subdbid) - 1].AddressNo = per.Subdbid;
                            fileList[int.Parse(per.Subdbid) - 1].AddrType = CommonUtil.AddressType.UserGroup;
                            fileList[int.Parse(per.Subdbid) - 1].AddressBookName = per.AddressBookName;
                            fileList[int.Parse(per.Subdbid) - 1].UserGroupName = per.UserGroupName;
                            fileList[int.Parse(per.Subdbid) - 1].PersonalID = per.PersonalID;
                            fileList[int.Parse(per.Subdbid) - 1].AddAdress(member);
                        }
                    }
                }

                string nameGrp;
                string keyNamGrp;
                string keyDmnGrp;
                UserGroupAddress perInfoGrp;
                System.Collections.Generic.List<object> grpMbr;
                bool grpAdd;
                int grpInd;
                Address grpAdrs;

                // 「ユーザー認証アドレス帳」アドレスの登録    
                foreach (GroupAddress gro in grpList)
                {
                    // The values are reset per group, so a group without a matching book gets
                    // empty names. Here keyNamGrp carries UserGroupName and keyDmnGrp carries
                    // PersonalID.
                    nameGrp = string.Empty;
                    keyNamGrp = string.Empty;
                    keyDmnGrp = string.Empty;
                    if (perKey.ContainsKey(gro.Subdbid))
                    {
                        perInfoGrp = (UserGroupAddress)perKey[gro.Subdbid];
                        nameGrp = perInfoGrp.AddressBookName;
                        keyNamGrp = perInfoGrp.UserGroupName;
                        keyDmnGrp = perInfoGrp.PersonalID;
                    }
                    // The group entry itself is stamped with the book's values before its members
                    // are processed, whether or not it is added later.
                    gro.UserGroupName = keyNamGrp;
                    gro.PersonalID = keyDmnGrp;

                    grpMbr = gro.GetMember();

                    foreach (Address grpMember in grpMbr)
                    {
                        // 同じDNの確認
                        grpAdd = true;
                        for (grpInd = 0; grpInd < fileList[int.Parse(gro.Subdbid) - 1].GetCountAll(); grpInd++)
                        {
                            grpAdrs = fileList[int.Parse(gro.Subdbid) - 1].GetAddress(grpInd);
                            if (grpMember.Dn.Equals(grpAdrs.Dn))
                            {
                                grpAdd = false;
                                break;
                            }
                        }

                        // 同じDNが無かった場合、追加
                        if (grpAdd)
                        {
                            grpMember.UserGroupName = keyNamGrp;
                            grpMember.PersonalID = keyDmnGrp;
                            fileList[int.Parse(gro.Subdbid) - 1].AddressNo = gro.Subdbid;
                            fileList[int.Parse(gro.Subdbid) - 1].AddrType = CommonUtil.AddressType.UserGroup;
                            fileList[int.Parse(gro.Subdbid) - 1].AddressBookName = nameGrp;
                            fileList[int.Parse(gro.Subdbid) - 1].UserGroupName = keyNamGrp;
                            fileList[int.Parse(gro.Subdbid) - 1].PersonalID = keyDmnGrp;
                            fileList[int.Parse(gro.Subdbid) - 1].AddAdress(grpMember);
                        }
                    }
                    // A group entry is saved only if it has one or more members; empty groups are
                    // left out of every slot.
                    if (grpMbr.Count >= 1)
                    {
                        fileList[int.Parse(gro.Subdbid) - 1].AddAdress(gro);
                    }

                }


                // いずれかのプロファイル番号にアドレスが存在するかチェックする用
                bool chkIn = false;
                // When no slot received any address, message "3048" is shown and nothing is saved.
                foreach (AddressList fileInfo in fileList)
                {
                    if (fileInfo.GetCountAll() >= 1)
                    {
                        chkIn = true;
                        break;
                    }
                }
                if (!chkIn)
                {
                    Message.ShowMessageDlg("3048");
                    return;
                }

                // 保存
                if (SaveFileAddressList(CommonUtil.AddressType.UserGroup, fileList, _addrList.MachineId, saveType))
                {
                    // Reached only when SaveFileAddressList reports success. Otherwise the change
                    // flag stays set.
                    _chgFlg = false;
                    FormTileDisplay();
                }
            }
            catch
            {
                throw;
            }
        }

    }
}
