/*
 * Runs the form's two measurement sessions against the instrument: a single pass over the selected
 * channel range, and a repeating logging loop that writes one row per cycle to a CSV file or an
 * Excel workbook. Both open the connection through meas_basic and run each channel's Measure call
 * on a worker task, while the UI thread updates the grid, progress bar and status. Afterwards they
 * open all channels, close the connection and call an end routine that restores the buttons. They
 * share cancelTokenSource, bMeasData and the logging flags with the rest of the form, and Stop
 * works by cancelling that token source, which each loop checks between steps.
 */
using CommonTools;
using StringExtensions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace xe325Appli
{
    public partial class Form_Basic : Form_Master
    {
        /// <summary>
        /// Measures channels startCH through endCH once and then calls MeasOnceEnd. Being async
        /// void on the UI thread, it updates grid rows and labels directly, while each channel's
        /// measurement runs on a worker task. A fresh token source replaces any earlier one, so
        /// Stop affects only this pass. A measurement failure cancels the token, opens all
        /// channels, shows meas_basic.ErrorMsg and leaves the loop, so later channels are not
        /// measured.
        /// </summary>
        async void MeasOnce()
        {
            cancelTokenSource = new System.Threading.CancellationTokenSource();
            var cToken = cancelTokenSource.Token;
            // Stays true unless a channel fails or the loop reaches a channel after Stop;
            // MeasOnceEnd uses it to decide whether Save and the OCV initial-value buttons become
            // enabled.
            bool flagMeasOK = true;

            int startCH;
            int endCH;
            // The range is 1-based and inclusive, and the loops convert it to zero-based indexes:
            // channels 3 to 5 give i = 2, 3 and 4.
            GetMeasCH(out startCH, out endCH);

            // 計測回数ラベル初期化
            labelCountNum.Text = "";

            // 前回値保持データ消去
            // 電圧初期値保持データ消去
            if (flagLoggingPast)
            {
                // When flagLoggingPast is set, values left on screen from an earlier run are
                // cleared here, and the flag is reset at the end of this block. The clearing
                // therefore happens once, until something sets the flag again.
                if (CommonFunc.IsOcvMeas())
                {
                    for (int i = (startCH - 1); i < endCH; i++)
                    {
                        // Grid rows are numbered from the first measured channel, not from channel
                        // 1: with startCH 3, index i = 2 maps to row 0.
                        int iGrid = i - (startCH - 1);

                        // 開始日時、経過日時が更新される場合は次回スタート時の開始日時、経過日時は初期値に戻す
                        // ロギングの最後の計測から次の開始までの状況確認がグリッドで確認したいとの意見があり、
                        // 少なくともロギング一時停止のタイミングは過去のままとする
                        if (Properties.Settings.Default.SetBasicSaveAuto == true && !IsSaveExcel())
                        {
                            // With auto-save off or Excel output, the start and elapsed cells keep
                            // their previous contents; only the four voltage columns below are
                            // cleared in every case.
                            dataGridViewBasicOcv.Rows[iGrid].Cells["START"].Style.BackColor = System.Drawing.Color.White;
                            dataGridViewBasicOcv.Rows[iGrid].Cells["START"].Value = null;

                            dataGridViewBasicOcv.Rows[iGrid].Cells["EP"].Style.BackColor = System.Drawing.Color.White;
                            dataGridViewBasicOcv.Rows[iGrid].Cells["EP"].Value = null;
                        }

                        dataGridViewBasicOcv.Rows[iGrid].Cells["V1st"].Style.BackColor = System.Drawing.Color.White;
                        dataGridViewBasicOcv.Rows[iGrid].Cells["V1st"].Value = null;

                        dataGridViewBasicOcv.Rows[iGrid].Cells["VChg"].Style.BackColor = System.Drawing.Color.White;
                        dataGridViewBasicOcv.Rows[iGrid].Cells["VChg"].Value = null;

                        dataGridViewBasicOcv.Rows[iGrid].Cells["VAvg"].Style.BackColor = System.Drawing.Color.White;
                        dataGridViewBasicOcv.Rows[iGrid].Cells["VAvg"].Value = null;

                        dataGridViewBasicOcv.Rows[iGrid].Cells["VImm"].Style.BackColor = System.Drawing.Color.White;
                        dataGridViewBasicOcv.Rows[iGrid].Cells["VImm"].Value = null;
                    }
                }
                // Clearing flagV1stExist skips the elapsed-time display below, and it makes
                // MeasOnceEnd offer the set-initial-value button instead of the clear button.
                flagV1stExist = false;

                labelStartTime.Text = "----/--/-- --:--:--";
                labelLoggingTime.Text = "----/--/-- --:--:--";
                labelElapsedTime.Text = "--:--:--";
                // The labels are disabled along with their placeholder text.
                labelStartTime.Enabled = false;
                labelLoggingTime.Enabled = false;
                labelElapsedTime.Enabled = false;

                flagLoggingPast = false;
            }

            // ロギング開始時間を取得
            bMeasData.dt_logging = DateTime.Now;

            // ロギングからの経過時間を表示
            if (flagV1stExist)
            {
                // Elapsed time is dt_logging minus dt_start, and it is shown only while
                // flagV1stExist is set.
                labelLoggingTime.Text = bMeasData.dt_logging.ValueToString();
                bMeasData.dt_ep = bMeasData.dt_logging - bMeasData.dt_start;
                // Hours are shown as total hours by adding Days*24, and minutes and seconds are
                // padded to two digits. For example, 1 day 2 h 5 min 9 s shows as 26:05:09.
                labelElapsedTime.Text = (bMeasData.dt_ep.Days * 24 + bMeasData.dt_ep.Hours).ToString("0") + ":" + bMeasData.dt_ep.Minutes.ToString("00") + ":" + bMeasData.dt_ep.Seconds.ToString("00");
            }

            // プログレス表示を初期化
            progress.SetProgressMinMax( startCH - 1, endCH );
            // The bar runs from startCH-1 to endCH, and each channel later reports i+1, so the
            // last channel (i = endCH-1) reaches the maximum exactly.
            progress.DispMeasureProgress(0);
            progress.SetMeasureStatus(UCtrl_Progress.MEAS_STATUS.ST_MEAS);

            // 通信オープン
            if (meas_basic.Open() == false)
            {
                // On an open failure, control passes to ErrorCommOpen and the method returns
                // without measuring and without calling MeasOnceEnd.
                ErrorCommOpen();
                return;
            }
            DispSlotCH();

            // ステータス表示
            status.DispRefresh();

            // 計測
            for (int i = startCH-1; i < endCH; i++)
            {
                int iGrid = i - (startCH - 1);
                // ステータス表示
                if (cToken.IsCancellationRequested == false)
                {
                    // After Stop the status is no longer advanced, but the loop still walks the
                    // remaining channels so that each one is reset to its before-measurement
                    // display.
                    status.MeasureCH(i);
                }

                // プログレス表示
                progress.DispMeasureProgress(i + 1);

                // 計測項目表示
                if (CommonFunc.IsOcvMeas())
                {
                    // 計測中のチャネル行をセレクト
                    dataGridViewBasicOcv.Rows[iGrid].Selected = true;
                }
                else
                {
                    // 計測中のボタンを同じ色に設定(基本測定用)
                    DispBeforeMeas(i);
                }

                // 計測
                if (cToken.IsCancellationRequested == false)
                {
                    // 指定チャネルの計測
                    flagMeasOK = await Task.Run(() =>
                    {
                        // Measure runs on a thread-pool thread and fills bMeasData for channel i.
                        // The lambda captures the loop variable, but the await finishes before i
                        // advances, so each task sees its own channel.
                        return Measure(i, bMeasData, cToken);
                    }, cToken);

                    // 次のチャネルへ
                    if (flagMeasOK == false)
                    {
                        // Cancelling first makes the post-loop check skip its wait. OpenAllChannel
                        // returns the outputs to the open state before the modal error dialog
                        // blocks the UI thread.
                        cancelTokenSource.Cancel();
                        meas_basic.OpenAllChannel();
                        MessageBox.Show(meas_basic.ErrorMsg, Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }

                    // 計測単位を表示
                    DispMeasParaUnitList(i, bMeasData);
                    // List units are refreshed for every channel, but the OCV grid's unit display
                    // is set only from the first channel's data. After DispMeasure, stats are
                    // shown with a fixed count of 2 whenever an initial value exists.
                    if (CommonFunc.IsOcvMeas() && (i == (startCH - 1)))  // 最初のチャネルのみ実施
                    {
                        DispMeasParaUnitGrid(bMeasData);
                    }

                    // OCV測定の計算とグリッド表示
                    DispMeasure(i, bMeasData, cToken);

                    // OCV測定では開始1回しかできないので2回目以降はSTATSを表示完了する
                    if (CommonFunc.IsOcvMeas() && flagV1stExist)
                    {
                        // 計測回数は2:固定
                        DispMeasStats(i, bMeasData, 2);
                    }
                }
                else
                {
                    // キャンセル時は計測前の表示に戻す
                    flagMeasOK = false;
                    // A channel reached after Stop is shown as not measured, and flagMeasOK
                    // becomes false, so a cancelled pass never enables Save.
                    DispBeforeMeas(i);
                }

                // 計測中のチャネル行をデセレクト
                if (CommonFunc.IsOcvMeas())
                {
                    // Deselecting after each channel means only the channel currently being
                    // measured is highlighted.
                    dataGridViewBasicOcv.Rows[iGrid].Selected = false;
                }
            }

            // ステータス再表示
            if (cToken.IsCancellationRequested == false)
            {
                await Task.Run(() =>
                {
                }, cToken);
            }

            // 基本測定ならまとめて計測したため、最後のチャネル行に対してだけ計測値を全更新しておく
            if (CommonFunc.IsOcvMeas() != true)
            {
                // In basic mode, only the entry at list[endCH-1], the zero-based position of the
                // last measured channel, gets an explicit Refresh.
                list[endCH-1].Refresh();
            }

            // 計測チャネルを0Vに戻す
            meas_basic.OpenAllChannel();

            // 通信クローズ
            meas_basic.Close();

            // This is reached on every path past the open check, including failure and Stop, and
            // it passes whether every channel succeeded.
            MeasOnceEnd(flagMeasOK);
        }

        /// <summary>
        /// Returns the form to idle after a one-shot pass. Progress is stopped and filled, Start
        /// and logging are re-enabled, and Save is enabled only on success. In OCV mode after
        /// success, flagV1stExist picks which initial-value button is enabled: clear when an
        /// initial value is held, set otherwise. Focus and the context menu are restored last.
        /// </summary>
        private void MeasOnceEnd(bool flagOK)
        {
            // プログレス状態を計測完了に変更
            progress.SetMeasureStatus(UCtrl_Progress.MEAS_STATUS.ST_STOP);
            // Filling to Maximum also after a failure or Stop shows the bar as complete, however
            // far the loop got.
            progress.DispMeasureProgress(progress.Maximum);

            // ボタン
            button1shotStop.Enabled = false;
            button1shotStart.Enabled = true;
            if (flagOK)
            {
                // On failure, Save keeps whatever enabled state it had before.
                button1shotSave.Enabled = true;
            }
            buttonLoggingStart.Enabled = true;
            if (CommonFunc.IsOcvMeas() && flagOK)
            {
                if (flagV1stExist)
                {
                    buttonClearInitValue.Enabled = true;
                }
                else
                {
                    buttonSetInitValue.Enabled = true;
                }
            }
            // ボタンへフォーカス
            button1shotStart.Focus();

            // メニュー
            cms.Enable(true);
        }

        /// <summary>
        /// Runs a logging session. It prepares the output: an Excel workbook set up through
        /// Form_Excel, a new time-stamped CSV in the configured folder, or the saved CSV when
        /// resuming a paused session. It optionally takes a calibration measurement, then loops one
        /// cycle per interval. Each cycle measures all channels, collects one row in dt, writes it
        /// and waits until dt_next. After the loop, the pause path is stored, the output is closed,
        /// channels are opened and the connection is closed.
        /// </summary>
        async void MeasLogging()
        {
            cancelTokenSource = new System.Threading.CancellationTokenSource();
            var cToken = cancelTokenSource.Token;
            string filePathLogging = "";
            // True until the first cycle that ends without a retry. It gates the one-time unit
            // display and the extra count-1 stats call.
            bool flag1st = true;
            bool flagPause = false;
            // Set when the user chooses to retry after a failure. The next iteration then closes
            // and reopens the connection and waits before measuring again.
            bool flagRetry = false;

            int startCH;
            int endCH;
            GetMeasCH(out startCH, out endCH);

            int calCH;
            // The channel passed to OcvCalMeas for each calibration measurement.
            GetCalCH(out calCH);

            if (Properties.Settings.Default.FlagLoggingPause == true)
            {
                // With the pause setting on, the session resumes a paused one. LogginPauseLoading
                // runs first, and flagPause selects the saved file path, is passed to CsvWriter,
                // and skips the header and info output.
                LogginPauseLoading();
                flagPause = true;
            }

            MeasLoggingStart(startCH, endCH);

            // 通信オープン
            if (meas_basic.Open() == false)
            {
                // If the connection cannot be opened, ErrorCommOpen is called and the method
                // returns without creating any output.
                ErrorCommOpen(flagPause, true);
                return;
            }
            DispSlotCH();

            // ステータス表示
            status.DispRefresh();

            // 出力処理準備
            ExcelWriterReader excel = null;
            // Only one of excel and cw is created, chosen by IsSaveExcel(). Every later write and
            // the final close branch on IsSaveExcel() again to pick the same object.
            CsvWriter cw = null;
           
            // エクセル
            if (IsSaveExcel())
            {
                excel = new ExcelWriterReader();

                Form_Excel form_excel = new Form_Excel(excel);
                form_excel.StartPosition = FormStartPosition.CenterParent;
                // Cancelling the Excel dialog closes the connection and ends the session before
                // anything is measured. On OK, the start and next-cycle times are set to now.
                DialogResult ret = form_excel.ShowDialog();
                if (ret == System.Windows.Forms.DialogResult.OK)
                {
                    // Excel保存時は計測開始日時をFormExcelで指定した時間にしたい
                    bMeasData.dt_start = DateTime.Now;

                    // Excel保存時は次回のロギング時間をFormExcelで指定した時間にしたい
                    bMeasData.dt_next = bMeasData.dt_start;
                }
                else
                {
                    meas_basic.Close();
                    MeasLoggingEnd();
                    return;
                }
            }
            // 一時停止
            else
            {
                if (flagPause)
                {
                    // Resuming requires the file from the paused session to still exist; if it is
                    // missing, ErrorCsvFileOpen is called and the method returns.
                    filePathLogging = Properties.Settings.Default.LoggingFilePath;
                    if (File.Exists(filePathLogging) == false)
                    {
                        ErrorCsvFileOpen(true, filePathLogging);
                        return;
                    }
                }
                else
                {
                    // フォルダ有無確認
                    filePathLogging = Properties.Settings.Default.SetBasicSaveDirectory;
                    if (Directory.Exists(filePathLogging) == false)
                    {
                        ErrorCsvFolder(filePathLogging);
                        return;
                    }

                    // ファイルパス作成
                    filePathLogging = filePathLogging + @"\";
                    // New files are named folder + \ + yyyyMMdd_HHmmss + .csv, so sessions started
                    // in different seconds get different names.
                    filePathLogging = filePathLogging + DateTime.Now.ToString("yyyyMMdd_HHmmss");
                    filePathLogging = filePathLogging + ".csv";
                }

                // もとからファイルがある時
                if (File.Exists(filePathLogging) == true)
                {
                    // 同一保存パス指定の書き込みロック確認
                    CsvReader cr = new CsvReader();
                    // An existing file, including a resumed one, is rejected if it is locked or
                    // read-only. This check happens before CsvWriter is given the path.
                    if (cr.IsFileLocked(filePathLogging) == true)
                    {
                        ErrorFileLocked(flagPause, false, filePathLogging);
                        return;
                    }
                    // 同一保存パス指定が読み取り専用じゃないかの確認
                    else if (cr.IsFileReadOnly(filePathLogging) == true)
                    {
                        ErrorFileReadOnly(flagPause, false, filePathLogging);
                        return;
                    }
                }

                // CSV
                cw = new CsvWriter(filePathLogging, flagPause);
            }

            // Out保存判定結果
            List<string> dt = new List<string>();

            // ヘッダと計測条件出力
            if (flagPause == false)
            {
                // The header and measurement info are written only for a fresh session, since a
                // resumed file already has them; any write failure reports and returns.
                if ( IsSaveExcel() )
                {
                    if (excel.OutputHeader() == false)
                    {
                        ErrorFileWrite();
                        return;
                    }
                }
                else
                {
                    // ヘッダー
                    //タイトル行、テーマ行、Ver情報行
                    if (cw.OutputHeader() == false)
                    {
                        ErrorFileWrite();
                        return;
                    }
                }

                // 計測情報
                if (IsSaveExcel())
                {
                    if (ExcelOutputInfo(excel, startCH, endCH) == false)
                    {
                        ErrorFileWrite();
                        return;
                    }
                }
                else
                {
                    if (CsvOutputInfo(cw, startCH, endCH) == false)
                    {
                        ErrorFileWrite();
                        return;
                    }
                }
            }

            // 開始前:計測リストに対して起動を通知
            if (flagPause)
            {
                // On resume, the worker waits in LoggingWaitPause before calibration and the first
                // cycle.
                await Task.Run(() =>
                {
                    LoggingWaitPause(cToken);
                }, cToken);
            }

            // 開始前:キャリブレーション
            // A failed reference measurement is asked about as in the cycles. On a retry flagCal
            // stays false, so the first cycle measures it again after reconnecting.
            bool flagCal = true;
            // Without OCV calibration, flagCal stays true, and the per-cycle calibration block is
            // skipped entirely.
            if (IsOcvCalibration())
            {
                // 計測
                if (cToken.IsCancellationRequested == false)
                {
                    // 記録用の計測
                    flagCal = await Task.Run(() =>
                    {
                        return OcvCalMeas(calCH);
                    }, cToken);
                }

                // On success, the logging time is stamped and OcvCalInitCoef sets up the
                // coefficients from bMeasData. If the retry is declined, the token is cancelled,
                // so the loop's first iteration measures nothing and breaks without writing a row.
                if (flagCal == true)
                {
                    // 各チャネルの初期値から(FlgEnabledとffExpが更新される)
                    bMeasData.dt_logging = DateTime.Now;

                    // 係数初期化
                    OcvCalInitCoef(bMeasData);
                }
                else if (MessageBox.Show(meas_basic.ErrorMsg + Environment.NewLine + Properties.Resources.MsgCheckRetry, Properties.Resources.StrAppName, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    flagRetry = true;
                }
                else
                {
                    cancelTokenSource.Cancel();
                }
            }

            // Each iteration is one logging cycle. continue is used only to restart after a retry
            // answer, and every other exit is a break, so the cleanup after the loop always runs
            // once the loop is entered.
            while (true)
            {
                // リトライ
                if (flagRetry)
                {
                    flagRetry = false;
                    // A retry closes and reopens the connection. If reopening fails, Yes loops
                    // back here for another attempt, and No cancels and leaves the loop.
                    meas_basic.Close();
                    if (meas_basic.Open() == false)
                    {
                        if (MessageBox.Show(Properties.Resources.MsgCommOpenError + Environment.NewLine + meas_basic.ErrorMsg + Environment.NewLine + Properties.Resources.MsgCheckRetry, Properties.Resources.StrAppName, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                        {
                            flagRetry = true;
                            continue;
                        }
                        else
                        {
                            cancelTokenSource.Cancel();
                            break;
                        }
                    }

                    // プログレス状態を計測待機中に変更
                    progress.SetMeasureStatus(UCtrl_Progress.MEAS_STATUS.ST_WAIT);

                    // 次の計測周期まで待つ
                    await Task.Run(() =>
                    {
                        // After a successful reconnect, the worker waits in LoggingWaitPause
                        // before the cycle is measured again.
                        LoggingWaitPause(cToken);
                    }, cToken);
                }

                // プログレス状態を計測中に変更
                progress.SetMeasureStatus(UCtrl_Progress.MEAS_STATUS.ST_MEAS);

                // ロギングカウントアップ
                loggingCountTotal++;

                // 表示更新
                labelCountNum.Text = loggingCountTotal.ToString();

                // ファイル容量が溢れそうになった時、ファイル自動分割機能
                // $Tag=CSV出力容量確認$
                int bmod;
                // loggingCountTotal is incremented on every pass, including retried ones, so it
                // counts attempted cycles; this count drives the file splitting and the
                // first-cycle checks.
                string nextFilePath;
                if (!IsSaveExcel())
                {
                    // With DEF_CSV_MEAS_COUNT_MAX of, say, 1000, bmod becomes 0 at counts 1, 1001,
                    // 2001 and so on; count 1 is excluded, so the first split opens a new file
                    // before the 1001st row is written.
                    bmod = (loggingCountTotal - 1) % DEF_CSV_MEAS_COUNT_MAX;
                    if (((loggingCountTotal > 1) && (bmod == 0)))
                    {
                        // ファイルパス作成
                        CommonTools.Tools.ConvFileName4CopyWithBrackets(filePathLogging , out nextFilePath);
                        // The next path is derived from the current one and replaces
                        // filePathLogging. Later splits and the stored pause path therefore
                        // continue from the newest part.
                        filePathLogging = nextFilePath;

                        // もとからファイルがある時
                        if (File.Exists(filePathLogging) == true)
                        {
                            // 同一ファイルパスが存在する場合はエラー表示
                            MessageBox.Show(string.Format(Properties.Resources.MsgFileWriteError, "CSV"), Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // If the derived name already exists, the session stops instead of
                            // overwriting it; the current cw is still open and is closed by the
                            // cleanup after the loop.
                            cancelTokenSource.Cancel();
                            break;
                        }

                        // クローズ
                        cw.Close();

                        // CSV
                        cw = new CsvWriter(filePathLogging, flagPause);
                        // Each split file gets its own header, info block and column names, so
                        // every part can be read on its own; a failure at any of these steps stops
                        // the session.
                        if (cw.OutputHeader() == false)
                        {
                            ErrorFileWrite(true);
                            cancelTokenSource.Cancel();
                            break;
                        }

                        // 計測条件出力
                        if (CsvOutputInfo(cw, startCH, endCH) == false)
                        {
                            ErrorFileWrite(true);
                            cancelTokenSource.Cancel();
                            break;
                        }

                        // CSV出力列の名称を出力
                        if (CsvOutputColumn(cw, startCH, endCH) == false)
                        {
                            ErrorFileWrite(true);
                            cancelTokenSource.Cancel();
                            break;
                        }
                    }
                }

                // ロギング開始時間を取得
                bMeasData.dt_logging = DateTime.Now;
                if (loggingCountTotal == 1)
                {
                    // On the first cycle, the start, next-cycle and logging times are set to the
                    // same instant, replacing any time set after the Excel dialog. Later cycles
                    // keep dt_start and only advance dt_next.
                    bMeasData.dt_next = bMeasData.dt_start = bMeasData.dt_logging;
                    labelStartTime.Text = bMeasData.dt_start.ValueToString();
                    labelStartTime.Refresh();
                }

                // ロギングからの経過時間を表示
                labelLoggingTime.Text = bMeasData.dt_logging.ValueToString();
                labelLoggingTime.Refresh();

                bMeasData.dt_ep = bMeasData.dt_logging - bMeasData.dt_start;
                labelElapsedTime.Text = (bMeasData.dt_ep.Days * 24 + bMeasData.dt_ep.Hours).ToString("0") + ":" + bMeasData.dt_ep.Minutes.ToString("00") + ":" + bMeasData.dt_ep.Seconds.ToString("00");
                // Refresh repaints each label immediately, before the measurement work that
                // follows.
                labelElapsedTime.Refresh();

                // 係数判定経過時間がある場合は指定周期を再計算して、計測前にキャリブレーションを挿入               
                if (IsOcvCalibration()
                    && ((flagCal == false) || OcvCalCheckTiming(bMeasData))
                    && (cToken.IsCancellationRequested == false)
                    )
                    {
                    // 記録用の計測
                    bool retCal = await Task.Run(() =>
                    {
                        // 記録用の計測
                        return OcvCalMeas(calCH);
                    }, cToken);

                    // リトライ確認
                    if (retCal == false)
                    {
                        // Calibration runs before the channels when flagCal is false or
                        // OcvCalCheckTiming says it is due. On failure, Yes restarts the cycle
                        // through the reconnect path, and No cancels and ends the loop.
                        if (MessageBox.Show(meas_basic.ErrorMsg + Environment.NewLine + Properties.Resources.MsgCheckRetry, Properties.Resources.StrAppName, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                        {
                            flagRetry = true;
                            continue;
                        }
                        else
                        {
                            cancelTokenSource.Cancel();
                            break;
                        }
                    }

                    // 各チャネルの初期値から(FlgEnabledとffExpが更新される)
                    OcvCalInitCoef(bMeasData);
                    // flagCal becomes true again only after a successful calibration, so a failed
                    // reference keeps forcing calibration in the following cycles.
                    flagCal = true;
                }

                // 上下限判定用リストクリア
                dt.Clear();

                // 各チャネル計測中
                for (int i = startCH - 1; i < endCH; i++)
                {
                    int iGrid = i - (startCH - 1);

                    // ステータス表示
                    if (cToken.IsCancellationRequested == false)
                    {
                        status.MeasureCH(i);
                    }

                    // プログレス表示
                    progress.DispMeasureProgress(i + 1);

                    // 計測項目表示
                    if (CommonFunc.IsOcvMeas())
                    {
                        // 計測中のチャネル行をセレクト
                        dataGridViewBasicOcv.Rows[iGrid].Selected = true;
                    }
                    else
                    {
                        // 計測中のボタンを同じ色に設定(基本測定用)
                        DispBeforeMeas(i);
                    }

                    // 計測
                    if (cToken.IsCancellationRequested == false)
                    {
                        // 指定チャネルの計測
                        bool retMeas = await Task.Run(() =>
                        {
                            // This is the same worker pattern as the one-shot pass, except that a
                            // failure asks the user instead of stopping outright.
                            return Measure(i, bMeasData, cToken);
                        }, cToken);

                        // リトライ確認
                        if (retMeas == false)
                        {
                            // Either answer leaves the channel loop with dt incomplete. Yes sets
                            // flagRetry, so the partial row is never written and dt is cleared on
                            // the next pass. No cancels, so the loop ends without writing.
                            if (MessageBox.Show(meas_basic.ErrorMsg + Environment.NewLine + Properties.Resources.MsgCheckRetry, Properties.Resources.StrAppName, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                            {
                                flagRetry = true;
                                break;
                            }
                            else
                            {
                                cancelTokenSource.Cancel();
                                break;
                            }
                        }

                        // 出力先がCSVのとき、最初のチャネルのみCSV出力列追加
                        if ((loggingCountTotal == 1) && (i == (startCH - 1)))
                        {
                            bool ret;
                            if ( IsSaveExcel() )
                            {
                                // Column names are added once, during the first channel of the
                                // first cycle, so they follow the header and info written before
                                // the loop; if this fails, the session is cancelled.
                                ret = ExcelOutputColumn(excel, startCH, endCH) ;
                            }
                            else
                            {
                                ret = CsvOutputColumn(cw, startCH, endCH) ;
                            }
                            if (ret == false)
                            {
                                // ヘッダが追加できないときはあきらめる
                                cancelTokenSource.Cancel();
                                ErrorFileWrite(true);
                                break;
                            }
                        }

                        // 計測単位を表示
                        if (flag1st)
                        {
                            // Units are shown only while flag1st is set, which is until the first
                            // cycle that ends without a retry.
                            DispMeasParaUnitList(i, bMeasData);
                            if (CommonFunc.IsOcvMeas() && (i == (startCH - 1)))  // 最初のチャネルのみ実施
                            {
                                DispMeasParaUnitGrid(bMeasData);
                            }
                        }

                        // OCV測定の計算
                        OcvCalCalc(i, bMeasData);

                        // OCV測定の計算とグリッド表示
                        DispMeasure(i, bMeasData, cToken);

                        // 計測完了表示
                        if (CommonFunc.IsOcvMeas())
                        {
                            // 今回電圧値の計測単位を設定を算出に渡す
                            // 今回計測前に必要な今回単位取得処理
                            SetPrevData(i, bMeasData);
                            // 今回計測前に必要な記録用計測開始から5分以内(計測回数が1回目以内)
                            //   前回電圧値に計測結果を1回目値として戻す判定用
                            //   ＜この時点で計測回数を+1しているので判定は1＞
                            if (loggingCountTotal == 1)
                            {
                                // SetPrevData runs for every OCV channel before its stats; on the
                                // first cycle, SetOcv1stValue also records the channel's first
                                // value.
                                SetOcv1stValue(i, bMeasData);
                            }
                            // 計測の間隔判定が長く経過して
                            // 計測回数が2回目以降
                            // 判定結果に応じて判定エラー数増加
                            if (flag1st && (loggingCountTotal > 1))
                            {
                                // flagCcError is saved, set for this one call to whether channel i
                                // lacks a first value, and then restored. The override therefore
                                // affects only the count-1 stats display, not the following call.
                                bool flagCh = bMeasData.flagCcError;
                                bMeasData.flagCcError = !(bMeasData.FlagV1stExist[i]);
                                DispMeasStats(i, bMeasData, 1);
                                bMeasData.flagCcError = flagCh;
                            }
                            DispMeasStats(i, bMeasData, loggingCountTotal);
                        }
                    }
                    else
                    {
                        // キャンセル時は計測前の表示に戻す
                        DispBeforeMeas(i);
                    }

                    // 計測中のチャネル行をデセレクト
                    if (CommonFunc.IsOcvMeas())
                    {
                        dataGridViewBasicOcv.Rows[iGrid].Selected = false;
                    }

                    // 計測値をバッファに保存
                    // この間にまだ計測していないチャネルの区間がある場合を配慮して、
                    // 実際にデータ保存はループ外で実施
                    if (cToken.IsCancellationRequested == false)
                    {
                        // The row is built in channel order. The common columns (count, logging
                        // time, elapsed) come once before the first channel, then each channel's
                        // values, OCV stats and, when enabled, its out-of-range judgement. Nothing
                        // is added after Stop.
                        if (i == (startCH - 1))
                        {
                            SaveDataCommon(loggingCountTotal,
                                            bMeasData.dt_logging,
                                            bMeasData.dt_ep,
                                            dt);
                        }
                        SaveDataMeasure(i,
                                        dt);
                        if (CommonFunc.IsOcvMeas())
                        {
                            SaveDataMeasStats(loggingCountTotal,
                                            i,
                                            bMeasData,
                                            dt);
                        }

                        // Out保存判定を保存
                        if (IsJudgeOut())
                        {
                            SaveDataJudgeOut(i, dt);
                        }
                    }
                }

                // チャネルリトライ
                if (flagRetry == false)
                {
                    // 計測上下限判定表示
                    if (flag1st)
                    {
                        // 上下限を1回のみ表示
                        flag1st = false;
                    }

                    // A cycle cut short by Stop holds no complete row, so nothing is written.
                    if (cToken.IsCancellationRequested == true)
                    {
                        break;
                    }

                    // ロギング1時停止計測再開時に最初の測定行はヘッダが直前のロギングと一致していないときは挿入するしかない。
                    bool ret;
                    if ( IsSaveExcel() )
                    {
                        // Excel rows go through excel.Write, while CSV rows are flushed right
                        // after each WriteLine. Any write failure stops the session after this
                        // cycle.
                        ret = excel.Write(dt);
                    }
                    else
                    {
                        // data保存処理
                        ret = cw.WriteLine(dt);
                        if (ret == true)
                        {
                            ret = cw.Flush();
                        }
                    }
                    if (ret == false)
                    {
                        // The cancellation set here is caught by the check just below, so no
                        // further cycle runs.
                        cancelTokenSource.Cancel();
                        ErrorFileWrite(true);
                    }

                    // キャンセルの判定
                    if (cToken.IsCancellationRequested == true)
                    {
                        break;
                    }

                    // ロギング一時停止の場合はここで1回ループを実施してキャンセルする
                    if (Properties.Settings.Default.FlagLoggingPause == true)
                    {
                        // With the pause setting on, only one cycle is logged per run. Cancelling
                        // here ends the loop at the next check, and the path is then stored for
                        // the next resume.
                        cancelTokenSource.Cancel();
                    }

                    // 停止時間まで待機する
                    progress.SetMeasureStatus(UCtrl_Progress.MEAS_STATUS.ST_WAIT);

                    // ハードウェアデバイス間の絶縁は回路基板間の共通的な絶縁をとりだめにして
                    // 異なる回路基板間の絶縁はリレーコネクタで実施しているため、計測待ち時間前にロギング間隔を遮断して開放する。
                    meas_basic.OpenAllChannel();

                    // 自動停止のチェック
                    LoggingAutoStop();

                    // キャンセルの判定
                    if (cToken.IsCancellationRequested == true)
                    {
                        break;
                    }

                    // 次の計測開始時間をかせいで計測間隔時間を少し短くしている
                    // ロギング最初と次のロギング時間（ロギング開始時間）
                    bMeasData.dt_next = bMeasData.dt_next.AddSeconds(Properties.Settings.Default.SetBasicLoggingInterval);

                    // 予め指定間隔時間を加算した時間
                    // ロギング開始予定時間まで待機
                    await Task.Run(() =>
                    {
                        // dt_next advances from the previous scheduled time, not from now, so time
                        // spent measuring does not push later cycles back. With a 60 s interval
                        // and start t, cycles are due at t+60, t+120 and so on, however long each
                        // one took.
                        LoggingWait(bMeasData.dt_next, cToken);
                    }, cToken);

                    // キャンセルの判定
                    if (cToken.IsCancellationRequested == true)
                    {
                        break;
                    }
                }
            }

            // ロギング一時停止中に開いたオーバーレイウィンドウ画面
            if (Properties.Settings.Default.FlagLoggingPause == true)
            {
                // The path saved here is the current one after any split, so a resume continues
                // with the latest part.
                Properties.Settings.Default.LoggingFilePath = filePathLogging;
                LogginPauseStoring();
            }

            // Excelクローズ
            if ( IsSaveExcel())
            {
                excel.Close();
            }
            else
            {
                // Csvクローズ
                cw.Close();
            }

            // 計測チャネルを0Vに戻す
            meas_basic.OpenAllChannel();
            // 通信クローズ
            meas_basic.Close();

            // Early returns above the loop never reach this call.
            MeasLoggingEnd();
        }
    }
}
