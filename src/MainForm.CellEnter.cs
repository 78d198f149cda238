/*
 * When a main-grid cell gains focus, snapshots the text of the selected editable cells into
 * m_selectVal, records the focused column-2 value in m_oldAddrNo, and enables the delete and
 * detail toolbar and menu items. Trace logs bracket the work; failures are logged and reported
 * through message "9999".
 */
using System;
using System.Windows.Forms;

namespace BelnoTo {
    /// <summary>
    /// メイン画面クラス
    /// </summary>
    public partial class MainForm : Form {
        /// <summary>
        /// メインフォーム表示でセルの文字列データセット、右クリック削除ボタン、詳細表示ボタン使用可
        /// 履歴コンボボックスセルと読み取り専用以外の場合、セルの文字列データセット
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMain_CellEnter(System.Object sender, DataGridViewCellEventArgs e)
        {
            // Any exception skips the remaining steps, including the button enabling; the finally
            // block still writes the exit trace.
            try {
                // 開始ログ
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 列インデックスが2より大きい時、現在のセル値取得
                if (2 < e.ColumnIndex) {
                    // 履歴コンボボックス、読み取り専用じゃない場合
                    if (!(dgvMain[e.ColumnIndex, e.RowIndex].GetType().Name.Equals(DGV_COMBBOX_CELL) | dgvMain[e.ColumnIndex, e.RowIndex].ReadOnly == true)) {
                        // 選択値の数分、配列設定
                        m_selectVal = new string[dgvMain.SelectedCells.Count];
                        // 現在のセルがNULLの場合、該当配列に空文字を代入する
                        if (dgvMain.CurrentCell.Value == null) {
                            // With no selected cells the array has length 0, so writing index 0
                            // would throw.
                            if(0 < m_selectVal.Length){
                                // Only slot 0 is set; any other slots stay null.
                                m_selectVal[0] = "";
                            }

                        // 現在のセルがNULLじゃない場合、
                        } else {
                            // 配列に格納した数を保持する変数
                            int i = 0;
                            // 選択したセルの数だけループ
                            for (int j = 0; j < dgvMain.SelectedCells.Count; j++) {
                                // 空文字をセットする
                                m_selectVal[i] = "";
                                // 履歴コンボボックス、読み取り専用じゃない場合
                                if (!(dgvMain.SelectedCells[j].GetType().Name.Equals(DGV_COMBBOX_CELL) | dgvMain.SelectedCells[j].ReadOnly == true)) {
                                    // 空文字をセットする
                                    m_selectVal[i] = "";
                                    // 選択したセル値がNULLじゃない場合
                                    if (dgvMain.SelectedCells[j].Value != null)
                                    {
                                        // 選択したセル値を配列に設定する
                                        m_selectVal[i] = dgvMain.SelectedCells[j].Value.ToString();
                                    }
                                    // 配列格納数を+1
                                    i += 1;
                                }
                            }
                        }

                    }

                }

                // 住所番号列かつ現在のセル値がNULLじゃない場合、変更前の住所番号を設定する
                if (e.ColumnIndex.Equals(2) && !(dgvMain.CurrentCell.Value == null)) {
                    // Captured on entry, before editing; a null cell leaves the earlier value in
                    // place.
                    this.m_oldAddrNo = dgvMain.CurrentCell.Value.ToString();
                }

                // Reached for every column once the capture steps succeed, including columns 0 to
                // 2.
                tsbDelete.Enabled = true;
                tsbDetail.Enabled = true;
                tsAddressDel.Enabled = true;
                tsDetails.Enabled = true;

            } catch (Exception ex) {
                // 例外ログ
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // エラーメッセージ表示
                Message.ShowMessageDlg("9999");
            } finally {
                // 終了ログ
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

        }
    }
}
