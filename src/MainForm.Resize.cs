/*
 * Grid column layouts for each address type, plus the code that fits the main grid's columns to
 * its width. The enums give the position of each column in a layout. On resize, the last column
 * gets a base width chosen by its name. It is then stretched so the visible columns fill the grid,
 * and Paint repeats that stretch. All widths are scaled by Magnification1/Magnification2.
 * ScreenSizeChange shrinks the form on smaller screens and sets that ratio to 4/5 for heights from
 * 768 to 1023. The grid handlers log errors and show message "9999"; ScreenSizeChange only logs
 * them.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace BelnoTo
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region 定数定義
        ///<summary>GridColumIndexName(全アドレス)を定義します</summary>
        public enum GridColumIndexNameAll
        {
            /// <summary>
            /// Members take the default values 0, 1, 2 and so on, so SeqNo is 0 and AccessNo is 6
            /// in this layout.
            /// </summary>
            SeqNo,
            Type,
            AddressListNo,
            AddressName,
            AddressKana,
            Address,
            AccessNo
        }

        ///<summary>GridColumIndexName(E-Mail)を定義します</summary>
        public enum GridColumIndexNameEmail
        {
            SeqNo,
            Type,
            AddressListNo,
            AddressName,
            AddressKana,
            EmailAddress,
            AccessNo
        }

        ///<summary>GridColumIndexName(Fax)を定義します</summary>
        public enum GridColumIndexNameFax
        {
            SeqNo,
            Type,
            AddressListNo,
            AddressName,
            AddressKana,
            FaxNo,
            FCode,
            PassWord,
            Speed,
            ComMode,
            /// <summary>
            /// AccessNo is 10 here because the Fax layout has five type-specific columns before it.
            /// </summary>
            AccessNo
        }

        ///<summary>GridColumIndexName(ファイル)を定義します</summary>
        public enum GridColumIndexNameFile
        {
            SeqNo,
            Type,
            AddressListNo,
            AddressName,
            AddressKana,
            HostName,
            Path,
            Protocol,
            UserName,
            UserPass,
            AccessNo
        }

        ///<summary>GridColumIndexName(グループ)を定義します</summary>
        public enum GridColumIndexNameGroup
        {
            SeqNo,
            Type,
            AddressListNo,
            AddressName,
            AddressKana,
            Member,
            AccessNo
        }

        ///<summary>GridColumIndexName(IFAX)を定義します</summary>
        public enum GridColumIndexNameIfax
        {
            SeqNo,
            Type,
            AddressListNo,
            AddressName,
            AddressKana,
            IfaxAddress,
            TransStr1,
            TransStr2,
            AccessNo
        }

        ///<summary>GridColumIndexName(IPFAX)を定義します</summary>
        public enum GridColumIndexNameIpfax
        {
            SeqNo,
            Type,
            AddressListNo,
            AddressName,
            AddressKana,
            FaxNoUri,
            UriComMode,
            UriFlag,
            FCode,
            PassWord,
            Speed,
            ComMode,
            /// <summary>
            /// This layout is the widest: AccessNo is 12.
            /// </summary>
            AccessNo
        }
        #endregion 定数定義

        #region フォーム内メソット
        /// <summary>
        /// DataGridViewのリサイズ時の処理
        /// </summary>
        private void dgvMain_SizeChanged(object sender, System.EventArgs e)
        {
            try
            {
                int intWidth = System.Windows.Forms.Screen.AllScreens[0].Bounds.Width;
                int intHeight = System.Windows.Forms.Screen.AllScreens[0].Bounds.Height;

                // With no columns, ColumnCount - 1 would be -1 and indexing Columns would throw,
                // so nothing is done.
                if (dgvMain.ColumnCount.Equals(0))
                {
                    return;
                }

                // Only the last column's name picks its base width, so a name not listed keeps its
                // current width. The multiply runs before the integer divide, e.g. with ratio 4/5:
                // 102 * 4 / 5 = 408 / 5 = 81.
                switch (dgvMain.Columns[dgvMain.ColumnCount - 1].Name)
                {
                    ///全アドレス
                    case "ADDRESS":
                        dgvMain.Columns[dgvMain.ColumnCount - 1].Width = 360 * Magnification1 / Magnification2 ;
                        break;
                    case "ACCESS_NO":
                        dgvMain.Columns[dgvMain.ColumnCount - 1].Width = 102 * Magnification1 / Magnification2 ;
                        break;

                    ///E‐Mail型
                        case "EMAIL_ADDRESS":
                        dgvMain.Columns[dgvMain.ColumnCount - 1].Width = 360 * Magnification1 / Magnification2 ;
                        break;

                    ///Fax型
                        case "TRANS_STR2":
                        dgvMain.Columns[dgvMain.ColumnCount - 1].Width = 180 * Magnification1 / Magnification2 ;
                        break;
                    case "COM_MODE":
                        dgvMain.Columns[dgvMain.ColumnCount - 1].Width = 100 * Magnification1 / Magnification2 ;
                        break;
                    case "USER_PASS":
                        dgvMain.Columns[dgvMain.ColumnCount - 1].Width = 150 * Magnification1 / Magnification2 ;
                        break;

                    ///グループ型
                        case "MEMBER":
                        dgvMain.Columns[dgvMain.ColumnCount - 1].Width = 360 * Magnification1 / Magnification2 ;
                        break;
                }

                // Each visible width is scaled by the same ratio as the grid width compared below,
                // so both sides of the comparison use one scale.
                int intDgvWidth = 0;
                for (int i = 0; i < dgvMain.ColumnCount; i++)
                {
                    if (dgvMain.Columns[i].Visible)
                    {
                        intDgvWidth += dgvMain.Columns[i].Width * Magnification1 / Magnification2;
                    }
                }

                //ウィンドウリサイズ時の横スクロールバー表示対策
                if (intDgvWidth < dgvMain.Width * Magnification1 / Magnification2)
                {
                    // The gap, less a 5-pixel margin, goes to the last column. Example with ratio
                    // 4/5: a grid 1000 wide scales to 800, and visible columns of 900 scale to
                    // 720. The last column therefore grows by 800 - 720 - 5 = 75.
                    dgvMain.Columns[dgvMain.ColumnCount - 1].Width += (dgvMain.Width * Magnification1 / Magnification2) - intDgvWidth - 5;
                }
            }
            catch (Exception ex)
            {
                //例外処理ログ記録処理
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                //メッセージ表示処理
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// DataGridViewのPaint時の処理
        /// </summary>
        private void dgvMain_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                if (dgvMain.ColumnCount.Equals(0))
                {
                    return;
                }

                // This repeats the fill step from dgvMain_SizeChanged without resetting the last
                // column's base width. It runs on each paint.
                int intDgvWidth = 0;
                for (int i = 0; i < dgvMain.ColumnCount; i++)
                {
                    if (dgvMain.Columns[i].Visible)
                    {
                        intDgvWidth += dgvMain.Columns[i].Width  * Magnification1 / Magnification2;
                    }
                }

                //ウィンドウリサイズ時の横スクロールバー表示対策
                if (intDgvWidth < dgvMain.Width * Magnification1 / Magnification2)
                {
                    dgvMain.Columns[dgvMain.ColumnCount - 1].Width += (dgvMain.Width * Magnification1 / Magnification2) - intDgvWidth - 5;
                }
            }
            catch (Exception ex)
            {
                //例外処理ログ記録処理
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                //メッセージ表示処理
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// OS解像度変更時の画面サイズ変更処理
        /// </summary>
        private void ScreenSizeChange()
        {
            try
            {
                // The height of the first entry in Screen.AllScreens decides which branch runs.
                int intHeight = System.Windows.Forms.Screen.AllScreens[0].Bounds.Height;
                if (intHeight < 768)
                {
                    // Below 768 the form shrinks to 3/4 width and 2/3 height, e.g. 1280x960
                    // becomes 960x640, while the magnification fields stay unchanged.
                    Size = new System.Drawing.Size(Size.Width * 3 / 4, Size.Height * 2 / 3);
                }
                else if (768 <= intHeight && intHeight < 1024)
                {
                    // Width scales by screen width / 1280; height scales by 74/75 and then by
                    // screen height / 1024, all in integer steps. For a 1366x768 screen, a
                    // 1280x960 form becomes 1366 wide and 960*74/75 = 947, then 947*768/1024 = 710
                    // high.
                    Size = new System.Drawing.Size(Size.Width * System.Windows.Forms.Screen.AllScreens[0].Bounds.Width / 1280, Size.Height * 74 / 75 * intHeight / 1024);
                    // The grid handlers read this 4/5 ratio when they size columns.
                    Magnification1 = 4;
                    Magnification2 = 5;
                }
                else
                {

                }
            }
            catch (Exception ex)
            {
                //例外処理ログ記録処理
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

    }
}
