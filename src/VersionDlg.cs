/*
 * Shows the application's version dialog; its only runtime step is loading the icon image when the
 * form loads.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BelnoTo
{
    //--------------------------
    /// <summary>
    /// バージョン情報ダイアログ
    /// </summary>

    public partial class VersionDlg : Form
    {
        #region object private
        //-----------------------------------------------
        //  コンストラクタ
        //-----------------------------------------------
        public VersionDlg()
        {
            InitializeComponent();
        }
        #endregion

        #region event private
        //-----------------------------------------------
        //  イベントハンドラ
        //-----------------------------------------------
        /// <summary>
        /// バージョンダイアログ　Load時の処理を行う関数
        /// ・アイコン画像を設定する。
        /// </summary>
        private void VersionDlg_Load(object sender, EventArgs e)
        {
            // new Bitmap copies the resource image, and white pixels in the copy are made
            // transparent before it is placed in pbIcon. On any failure the error is logged,
            // message 9999 is shown and the dialog still opens, without an icon.
            try
            {
                // アイコン画像の取得
                Bitmap bmp = new Bitmap(Properties.Resources.IconImage);

                // 白色を透過色に設定
                bmp.MakeTransparent(Color.White);

                // 初期アイコン画像の設定
                this.pbIcon.Image = bmp;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        #endregion
    }
}
