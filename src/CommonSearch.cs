/*
 * Finds the next DataGridView cell whose text contains a search string, ignoring case, and
 * replaces that string inside a cell value. findNextString moves one cell past the given point and
 * asks searchDataGridView to scan rows downward. If that scan started below endRow, it scans again
 * from row 0 to endRow, so the search wraps around the grid. Points use X for column and Y for
 * row, and (-1, -1) means no match. replaceString works on a single string and does not touch the
 * grid.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Text.RegularExpressions;

namespace BelnoTo
{
    class CommonSearch
    {
        /// <summary>
        /// 検索文字列の位置を取得する
        /// </summary>
        /// <param name="startPt"></param>
        /// <param name="endRow"></param>
        /// <param name="findVal"></param>
        /// <param name="dgv"></param>
        /// <returns></returns>
        public System.Drawing.Point findNextString(System.Drawing.Point startPt, int endRow, String findVal, DataGridView dgv)
        {
            System.Drawing.Point retPt = new System.Drawing.Point();
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // -1の時は見つからなかったとする。
                retPt.X = -1;
                retPt.Y = -1;

                int iFindCol = startPt.X;
                int iFindRow = startPt.Y;

                // エラー状態の場合は見つからなかったものとして終了
                if ((iFindCol < 0) || (dgv.ColumnCount - 1 < iFindCol) || (iFindRow < 0) || (dgv.RowCount - 1 < iFindRow) || (findVal.Length == 0))
                {
                    return retPt;
                }

                // 表の終端だったら先頭から再検索する
                if (iFindCol < dgv.ColumnCount - 1)
                {
                    // The search begins one cell after startPt, so a repeated call steps past the
                    // cell it last returned instead of finding it again.
                    iFindCol++;
                }
                else
                {
                    // At the last column of endRow no cell is left before the stop row, so the
                    // search ends with no match.
                    if (iFindRow == endRow)
                    {
                        return retPt;
                    }

                    iFindCol = 0;
                    iFindRow++;

                    if (dgv.RowCount - 1 < iFindRow)
                    {
                        // Moving past the last row wraps to row 0; e.g. with rows 0 to 4, endRow 2
                        // and startPt at the last column of row 4, the search starts at row 0,
                        // column 0.
                        iFindRow = 0;
                    }
                }

                // 検索終了行を取得
                Int32 iFindEnd = -1;
                // With rows 0 to 4, endRow 1 and start row 3, the first pass covers rows 3 to 4
                // and the second pass rows 0 to 1; a start row at or before endRow needs only one
                // pass.
                if (iFindRow <= endRow)
                {
                    iFindEnd = endRow;
                }
                else
                {
                    iFindEnd = dgv.RowCount - 1;
                }

                // 現データ行から検索
                System.Drawing.Point pt = searchDataGridView(iFindRow, iFindEnd, iFindCol, findVal, false, dgv);

                // 見つかったら検索結果を返す
                if ((pt.X != -1) && (pt.Y != -1))
                {
                    return pt;
                }

                // 現データ行でなければ
                if (iFindRow <= endRow)
                {
                    // The first pass already ran up to endRow, so no wrap is done.
                    return retPt;
                }

                // 先頭から再度検索
                pt = searchDataGridView(0, endRow, iFindCol, findVal, true, dgv);

                // 見つかったら検索結果を返す
                if ((pt.X != -1) && (pt.Y != -1))
                {
                    return pt;
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Any exception is logged, shown as message 9999, and reported to the caller as no
                // match.
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }

            return retPt;
        }


        /// <summary>
        /// DataGridView内を検索
        /// </summary>
        /// <param name="startRow"></param>
        /// <param name="endRow"></param>
        /// <param name="findCol"></param>
        /// <param name="findVal"></param>
        /// <param name="retry"></param>
        /// <param name="dgv"></param>
        /// <returns></returns>
        private System.Drawing.Point searchDataGridView(int startRow, int endRow, int findCol, String findVal, bool retry, DataGridView dgv)
        {
            // Scans rows startRow to endRow inclusive, left to right, and returns the first
            // matching cell; an exception also yields (-1, -1).
            System.Drawing.Point retPt = new System.Drawing.Point(-1, -1);
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                for (int i = startRow; i <= endRow; i++)
                {
                    // 1と2の列は検索のチェック外の列なのでそこまでスキップ
                    for (int j = 2; j < dgv.ColumnCount; j++)
                    {
                        // 現データ行でかつまだ該当セル列まで処理していなかったら該当セル列まで処理位置を移動する。
                        if ((retry == false) && (i == startRow) && (j < findCol))
                        {
                            // The loop still checks cell findCol itself. A findCol below 2 leaves
                            // the start at column 2.
                            j = findCol;
                        }

                        // 検索対象がTextBoxじゃなかったら見る必要ないのでスキップ
                        if (!dgv[j, i].GetType().Name.Equals("DataGridViewTextBoxCell"))
                        {
                            // The test compares the exact runtime type name, so cells of any other
                            // class are skipped, even classes derived from
                            // DataGridViewTextBoxCell.
                            continue;
                        }

                        // 中身が空だったら見る必要ないのでスキップ
                        if (dgv[j, i].Value == null)
                        {
                            continue;
                        }

                        // 中身を取得して大文字小文字を無視して検索
                        String cellVal = dgv[j, i].Value.ToString();
                        // ToLower uses the current culture on both sides. Lowering findVal changes
                        // only this method's copy.
                        cellVal = cellVal.ToLower();
                        findVal = findVal.ToLower();

                        if (cellVal.IndexOf(findVal) >= 0)
                        {
                            // 見つかった時点でおしまい
                            retPt.X = j;
                            retPt.Y = i;
                            return retPt;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }

            return retPt;
        }

        /// <summary>
        /// 文字列置換
        /// </summary>
        /// <param name="findVal"></param>
        /// <param name="replaceVal"></param>
        /// <param name="cellVal"></param>
        public void replaceString(String findVal, String replaceVal, ref String cellVal)
        {
            // Like the search, findVal matches ignoring case, in any casing, and each match is
            // replaced.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 置換
                cellVal = Regex.Replace(cellVal, Regex.Escape(findVal), replaceVal.Replace("$", "$$"), RegexOptions.IgnoreCase);
            }
            catch
            {
                // Exceptions go to the caller without a dialog, unlike the search methods.
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }


    }
}
