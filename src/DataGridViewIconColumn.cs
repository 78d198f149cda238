/*
 * Draws grid cells with a small icon at the left edge and the kind text beside it. The column only
 * installs the custom cell as its template. On each paint, a cell looks up an image by its
 * formatted text in a static table, which is built on first use and shared by every cell. When an
 * image is found, the base cell paints the text with its left padding widened by the icon width
 * and margins, and the icon is drawn over the freed space. Otherwise the base cell paints
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BelnoTo.Data.IO
{
    /// <summary>
    /// 種類カラム(種類のアイコンと文字列を表示する読み取り専用カラム)
    /// </summary>
    public class DataGridViewIconColumn : DataGridViewTextBoxColumn
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataGridViewIconColumn()
        {
            // New rows clone this template, so every cell added to the column gets the icon
            // painting.
            this.CellTemplate = new DataGridViewIconCell();
        }
    }

    /// <summary>
    /// 種類セル(左端に種類のアイコン、その右に種類の文字列を描画する)
    /// </summary>
    public class DataGridViewIconCell : DataGridViewTextBoxCell
    {
        // アイコンの大きさ
        private const int ICON_SIZE = 16;
        // アイコンの左右の余白
        private const int ICON_MARGIN = 2;
        // 種類の文字列とアイコンの対応
        private static Dictionary<string, Image> _icons;

        /// <summary>
        /// セルを描画する
        /// ・テキストを右にずらして描画し、左端にアイコンを描画する。
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // A formattedValue that is not a string becomes null here, which yields no icon.
                Image icon = GetIcon(formattedValue as string);
                // With no icon the cell paints exactly like a plain text cell, with no shifted
                // padding.
                if (icon == null)
                {
                    base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText,
                        cellStyle, advancedBorderStyle, paintParts);
                    return;
                }

                // アイコンの幅だけテキストを右にずらす
                DataGridViewCellStyle style = new DataGridViewCellStyle(cellStyle);
                // Example: an original left padding of 0 becomes 0 + 16 + 2*2 = 20 pixels, so the
                // text starts after the icon (drawn from X+2 to X+18) plus a 2-pixel gap.
                style.Padding = new Padding(cellStyle.Padding.Left + ICON_SIZE + ICON_MARGIN * 2,
                    cellStyle.Padding.Top, cellStyle.Padding.Right, cellStyle.Padding.Bottom);
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText,
                    style, advancedBorderStyle, paintParts);

                // The icon is drawn only when the foreground part is requested, so background-only
                // or border-only repaints leave it out.
                if ((paintParts & DataGridViewPaintParts.ContentForeground) != 0)
                {
                    // Vertical centering example: a 22-pixel-high cell gives Y + (22 - 16) / 2 = Y
                    // + 3.
                    graphics.DrawImage(icon, new Rectangle(cellBounds.X + ICON_MARGIN,
                        cellBounds.Y + (cellBounds.Height - ICON_SIZE) / 2, ICON_SIZE, ICON_SIZE));
                }
            }
            catch (Exception ex)
            {
                // 描画のたびに表示されるため、メッセージは表示しない
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 種類のアイコンを取得する
        /// </summary>
        /// <param name="kind">種類の文字列</param>
        /// <returns>アイコン(対応するアイコンがない場合はnull)</returns>
        private static Image GetIcon(string kind)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, typeof(DataGridViewIconCell).FullName, MethodBase.GetCurrentMethod().Name);

                // The table is filled in a local dictionary and published only when complete, so a
                // lookup never sees a half-built table.
                if (_icons == null)
                {
                    // リソースは取得のたびに新しいBitmapを作るため、一度だけ取得する
                    Image addr = Properties.Resources.Addr;
                    Dictionary<string, Image> icons = new Dictionary<string, Image>();
                    // Keys must be distinct, because Add throws on a duplicate; that exception
                    // would reach Paint's catch before any drawing, and _icons would stay null so
                    // every later paint retries.
                    icons.Add("Eメール", addr);
                    icons.Add("Iファクス", addr);
                    icons.Add("ファクス", addr);
                    icons.Add("IPファクス", addr);
                    icons.Add("ファイル", addr);
                    icons.Add("グループ", Properties.Resources.Grp);
                    icons.Add(CommonUtil.KIND_PERSONALGROUP, Properties.Resources.Pel);
                    icons.Add(CommonUtil.KIND_USERGROUP, Properties.Resources.UGp);
                    _icons = icons;
                }

                Image icon;
                // Matching is exact and case-sensitive. The null check is needed because
                // Dictionary.TryGetValue throws on a null key.
                return (kind != null && _icons.TryGetValue(kind, out icon)) ? icon : null;
            }
            catch
            {
                // Rethrown so Paint's catch logs the failure.
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, typeof(DataGridViewIconCell).FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
    }
}
