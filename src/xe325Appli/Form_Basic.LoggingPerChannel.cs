/*
 * Runs a per-channel logging session: each cycle measures every channel from startCH to endCH and
 * writes one CSV row per channel to that channel's own file. MeasLoggingPerCh drives the session.
 * MeasLoggingStart prepares counters and times, and the loop alternates UI updates on the form
 * thread with device work and waits run through Task.Run. Every stop path ends in MeasLoggingEnd.
 * The settings flag FlagLoggingPause decides whether a run resumes earlier files and times, and
 * whether the current run ends as a pause. The shared cancelTokenSource ends the loop after the
 * current step. In auto-save mode, a per-channel counter of consecutive cycles opens a channel's
 * file or closes it, depending on its CC error state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Threading;
using System.IO;
using System.Collections.Specialized;
using System.Collections.Generic;
using StringExtensions;

namespace xe325Appli
{
    public partial class Form_Basic : Form_Master
    {
        #region 計測（ロギング）
        /// <summary>
        /// Channel numbers are 1-based and index is 0-based, while the arrays below use i = index -
        /// (startCH - 1). For example, startCH 3 and endCH 5 give measCH 3, index 2..4 and i 0..2.
        /// Every break inside the channel loop leaves only that loop. The code after it then either
        /// reconnects (flagRetry) or leaves the while loop (cancellation).
        /// </summary>
        private async void MeasLoggingPerCh()
        {
            // Each run gets a fresh source in the shared field. Every Cancel call below, and any
            // other code that reads the field, acts on this run's token.
            cancelTokenSource = new CancellationTokenSource();
            CancellationToken cToken = cancelTokenSource.Token;

            // Stays true through the first cycle of this run. It lets a resumed run show start
            // times and first-value statistics for channels whose count is already above 1.
            bool flag1st = true;
            int i;

            bool flagPause = false;
            bool flagRetry = false;
            int startCH;
            int endCH;
            GetMeasCH(out startCH, out endCH);
            int calCH;
            GetCalCH(out calCH);
            int measCH = endCH - startCH + 1;

            // Resuming restores the saved state. The flag has to be read here, because
            // MeasLoggingStart clears it in settings.
            if (Properties.Settings.Default.FlagLoggingPause)
            {
                LogginPauseLoading();
                flagPause = true;
            }

            int index;

            // Runs before the port is opened. If opening fails, ErrorCommOpen receives flagPause
            // and sets the pause flag back, so the run can still be resumed.
            MeasLoggingStart(startCH, endCH);

            if (!meas_basic.Open())
            {
                ErrorCommOpen(flagPause, true);
                return;
            }

            DispSlotCH();
            status.DispRefresh();

            // One path and one writer per measured channel, indexed by i. Entries stay null for
            // channels with no open file.
            string[] filePathLogging = new string[measCH];
            CsvWriter[] cw = new CsvWriter[measCH];

            List<string> dt = new List<string>();

            if (flagPause)
            {
                // Reuses the paths stored at pause time, in the same channel order.
                Properties.Settings.Default.LoggingFilePathCh.CopyTo(filePathLogging, 0);

                CsvReader csvReader = new CsvReader();
                // First pass only checks that every logging channel's file exists and is writable,
                // so no writer is opened when any of them fails.
                for (index = startCH -1; index < endCH; index++)
                {
                    i = index - (startCH - 1);
                    if (bMeasData.FlagLogging[index])
                    {
                        if (!File.Exists(filePathLogging[i]))
                        {
                            ErrorCsvFileOpen(true, filePathLogging[i]);
                            return;
                        }

                        if (csvReader.IsFileLocked(filePathLogging[i]))
                        {
                            ErrorFileLocked(true, false, filePathLogging[i]);
                            return;
                        }

                        if (csvReader.IsFileReadOnly(filePathLogging[i]))
                        {
                            ErrorFileReadOnly(true, false, filePathLogging[i]);
                            return;
                        }
                    }
                }

                for (index = startCH - 1; index < endCH; index++)
                {
                    i = index - (startCH - 1);
                    if (bMeasData.FlagLogging[index])
                    {
                        // Reopens the existing file with the second argument true, while new files
                        // are created with false.
                        cw[i] = new CsvWriter(filePathLogging[i], true);
                    }

                    // Resets the CC filter count on resume, so auto mode needs a full run of
                    // consecutive cycles again before it switches a channel.
                    bMeasData.CcFilterCount[index] = 0;
                }
            }
            else
            {
                if (!Directory.Exists(Properties.Settings.Default.SetBasicSaveDirectory))
                {
                    ErrorCsvFolder(Properties.Settings.Default.SetBasicSaveDirectory);
                    return;
                }

                for (index = startCH - 1; index < endCH; index++)
                {
                    // Outside auto mode every channel gets its file at start. In auto mode files
                    // are opened later, when the CC filter condition is met.
                    if (!Properties.Settings.Default.SetBasicSaveAuto)
                    {
                        i = index - (startCH - 1);
                        filePathLogging[i] = Properties.Settings.Default.SetBasicSaveDirectory;
                        if (Properties.Settings.Default.SetBasicSaveFolderPerCH)
                        {
                            //CHmのフォルダ名を作成
                            filePathLogging[i] += "\\CH";
                            filePathLogging[i] += (index + 1).ToString();
                        }

                        if (!Directory.Exists(filePathLogging[i]))
                        {
                            Directory.CreateDirectory(filePathLogging[i]);
                        }

                        //CHmのファイル名を作成
                        filePathLogging[i] += "\\CH";
                        filePathLogging[i] += (index + 1).ToString();
                        // The current time is part of the name, for example
                        // CH3_20240101_120000.csv, so each start normally gets new files.
                        filePathLogging[i] += DateTime.Now.ToString("_yyyyMMdd_HHmmss");
                        filePathLogging[i] += ".csv";

                        // A file with the same name can already exist, so it is checked for a lock
                        // or read-only state before it is overwritten.
                        if (System.IO.File.Exists(filePathLogging[i]))
                        {
                            //USBメモリからコピー後に、更新時間が一致したときの為
                            CsvReader csvReader = new CsvReader();
                            if (csvReader.IsFileLocked(filePathLogging[i]))
                            {
                                // The files already opened for earlier channels are closed.
                                Array.ForEach(cw, w => w?.Close());
                                ErrorFileLocked(false, false, filePathLogging[i]);
                                return;
                            }
                            if (csvReader.IsFileReadOnly(filePathLogging[i]))
                            {
                                Array.ForEach(cw, w => w?.Close());
                                ErrorFileReadOnly(false, false, filePathLogging[i]);
                                return;
                            }
                        }

                        // Writes a header, info and column block limited to this single channel,
                        // passed as both first and last channel.
                        cw[i] = new CsvWriter(filePathLogging[i], false);
                        cw[i].OutputHeader();

                        CsvOutputInfo(cw[i], index + 1, index + 1);
                        CsvOutputColumn(cw[i], index + 1, index + 1);

                        // Outside auto mode every measured channel logs from the first cycle, with
                        // its own count starting at 0.
                        bMeasData.FlagLogging[index] = true;
                        bMeasData.LoggingCount[index] = 0;
                    }
                    else
                    {
                        // Auto mode starts every channel's filter count at 0, with FlagLogging
                        // left as MeasLoggingStart set it.
                        bMeasData.CcFilterCount[index] = 0;
                    }
                }
            }

            // A resumed run does not measure at once. It waits for the next slot on the original
            // interval grid.
            if (flagPause)
            {
                await Task.Run(() =>
                {
                    LoggingWaitPause(cToken);
                }, cToken);
            }

            // A failed reference measurement is asked about as in the cycles. On a retry flagCal
            // stays false, so the first cycle measures it again after reconnecting.
            bool flagCal = true;
            if (IsOcvCalibration())
            {
                if (!cToken.IsCancellationRequested)
                {
                    flagCal = await Task.Run(() =>
                    {
                        return OcvCalMeas(calCH);
                    }, cToken);
                }

                if (flagCal)
                {
                    bMeasData.dt_logging = DateTime.Now;
                    OcvCalInitCoef(bMeasData);
                }
                else if (MessageBox.Show(meas_basic.ErrorMsg + Environment.NewLine + Properties.Resources.MsgCheckRetry,
                    Properties.Resources.StrAppName, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    flagRetry = true;
                }
                else
                {
                    cancelTokenSource.Cancel();
                }
            }

            // Each pass is one logging cycle. It ends on cancellation, or repeats the cycle after
            // reconnecting when flagRetry is set.
            while (true)
            {
                //復帰
                if (flagRetry)
                {
                    flagRetry = false;

                    // Reconnects by closing and reopening the port. A Yes answer loops back here
                    // until opening works or the user declines.
                    meas_basic.Close();
                    if (!meas_basic.Open())
                    {
                        DialogResult result = MessageBox.Show(Properties.Resources.MsgCommOpenError + Environment.NewLine +
                                            meas_basic.ErrorMsg + Environment.NewLine +
                                            Properties.Resources.MsgCheckRetry,
                            Properties.Resources.StrAppName,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Error
                            );

                        if (result == DialogResult.Yes)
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

                    // After a reconnect the cycle restarts on the next interval slot, so the
                    // schedule stays aligned with dt_next.
                    progress.SetMeasureStatus(UCtrl_Progress.MEAS_STATUS.ST_WAIT);
                    //待つ
                    await Task.Run(() =>
                    {
                        LoggingWaitPause(cToken);
                    }, cToken);
                }
                progress.SetMeasureStatus(UCtrl_Progress.MEAS_STATUS.ST_MEAS);

                // Counts cycles over the whole session. It is not reset on resume, so numbering
                // continues from the paused run.
                loggingCountTotal++;
                labelCountNum.Text = loggingCountTotal.ToString();

                if (!Properties.Settings.Default.SetBasicSaveAuto)
                {
                    int bmod;
                    // Splits every file once the cycle count passes a multiple of
                    // DEF_CSV_MEAS_COUNT_MAX. With a maximum of N, new files start on cycles N+1,
                    // 2N+1 and so on.
                    bmod = (loggingCountTotal - 1) % DEF_CSV_MEAS_COUNT_MAX;
                    if ((loggingCountTotal > 1) && (bmod == 0))
                    {
                        //ファイルを分ける
                        for (index = startCH - 1; index < endCH; index++)
                        {
                            i = index - (startCH - 1);
                            string temp = "";
                            // The next file's name is derived from the current path. A file that
                            // already exists under that name is never overwritten, and logging
                            // stops.
                            CommonTools.Tools.ConvFileName4CopyWithBrackets(filePathLogging[i], out temp);
                            filePathLogging[i] = temp;
                            if (System.IO.File.Exists(filePathLogging[i]))
                            {
                                MessageBox.Show(string.Format(Properties.Resources.MsgFileWriteError, "CSV"),
                                    Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                cancelTokenSource.Cancel();
                                break;
                            }
                            // The old writer is closed before a writer on the new path is created.
                            cw[i].Close();
                            cw[i] = null;
                            cw[i] = new CsvWriter(filePathLogging[i], false);
                            if (!cw[i].OutputHeader())
                            {
                                ErrorFileWrite(true);
                                cancelTokenSource.Cancel();
                                break;
                            }
                            if (!CsvOutputInfo(cw[i], index + 1, index + 1))
                            {
                                ErrorFileWrite(true);
                                cancelTokenSource.Cancel();
                                break;
                            }
                            if (!CsvOutputColumn(cw[i], index + 1, index + 1))
                            {
                                ErrorFileWrite(true);
                                cancelTokenSource.Cancel();
                                break;
                            }
                        }

                        // A break in the channel loop above only leaves that loop, so cancellation
                        // is checked again here to end the whole cycle loop.
                        if (cToken.IsCancellationRequested)
                        {
                            break;
                        }
                    }
                }

                bMeasData.dt_logging = DateTime.Now;
                // On the first cycle of a new session, start, next-slot and logging times are the
                // same, so later slots count from the first real measurement.
                if (loggingCountTotal == 1)
                {
                    bMeasData.dt_next = bMeasData.dt_start = bMeasData.dt_logging;

                    labelStartTime.Text = bMeasData.dt_start.ValueToString();
                    labelStartTime.Refresh();
                }
                labelLoggingTime.Text = bMeasData.dt_logging.ValueToString();
                labelLoggingTime.Refresh();

                // Hours are shown in total, not modulo 24. An elapsed time of 1 day, 2 h, 3 min
                // and 4 s is shown as 26:03:04.
                bMeasData.dt_ep = bMeasData.dt_logging - bMeasData.dt_start;
                labelElapsedTime.Text = (bMeasData.dt_ep.Days * 24 + bMeasData.dt_ep.Hours).ToString("0") + ":" +
                                        bMeasData.dt_ep.Minutes.ToString("00") + ":" +
                                        bMeasData.dt_ep.Seconds.ToString("00");
                labelElapsedTime.Refresh();

                // Calibration is measured again only when OcvCalCheckTiming says so or the one
                // before the first cycle failed, and before any channel in this cycle.
                if (IsOcvCalibration() && (!flagCal || OcvCalCheckTiming(bMeasData)))
                {
                    // A failed calibration here offers the same retry or stop choice as a failed
                    // channel measurement.
                    if (!cToken.IsCancellationRequested)
                    {
                        bool flag;
                        flag = await Task.Run(() =>
                        {
                            return OcvCalMeas(calCH);
                        }, cToken);

                        if (!flag)
                        {
                            DialogResult result = MessageBox.Show(meas_basic.ErrorMsg + Environment.NewLine +
                                                Properties.Resources.MsgCheckRetry,
                                Properties.Resources.StrAppName,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Error
                                );

                            if (result == DialogResult.Yes)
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

                        // Coefficients are set again only after a successful calibration. flagCal
                        // becomes true, so later cycles recalibrate only on OcvCalCheckTiming.
                        OcvCalInitCoef(bMeasData);
                        flagCal = true;
                    }
                }

                // Channels are measured one after another in ascending order, each on the thread
                // pool, while UI updates stay on the form thread.
                for (index = startCH - 1; index < endCH; index++)
                {
                    int iGrid = index - (startCH - 1);

                    // After cancellation the loop keeps walking the channels, but only resets
                    // their display and skips measuring and writing.
                    if (!cToken.IsCancellationRequested)
                    {
                        status.MeasureCH(index);
                    }

                    progress.DispMeasureProgress(index + 1);
                    if (CommonFunc.IsOcvMeas())
                    {
                        // The grid row is highlighted during measurement and cleared after the
                        // channel's work.
                        dataGridViewBasicOcv.Rows[iGrid].Selected = true;
                    }
                    else
                    {
                        DispBeforeMeas(index);
                    }

                    if (!cToken.IsCancellationRequested)
                    {
                        #region 計測
                        bool flagMeas = false;
                        // Measure runs off the UI thread, and its result is passed out through the
                        // captured local.
                        await Task.Run(() =>
                        {
                            flagMeas = Measure(index, bMeasData, cToken);
                        }, cToken);

                        if (!flagMeas)
                        {
                            DialogResult result = MessageBox.Show(meas_basic.ErrorMsg + Environment.NewLine +
                                Properties.Resources.MsgCheckRetry,
                                Properties.Resources.StrAppName,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Error
                                );

                            if (result == DialogResult.Yes)
                            {
                                // flagRetry makes the cycle loop reconnect and repeat the cycle
                                // from its start.
                                flagRetry = true;
                                break;
                            }
                            else
                            {
                                cancelTokenSource.Cancel();
                                break;
                            }
                        }
                        #endregion

                        #region AUTOモード
                        if (Properties.Settings.Default.SetBasicSaveAuto)
                        {
                            #region 始点時間を初期化

                            // In auto mode the START and EP cells are blanked on the session's
                            // first cycle, since each channel's start is set only when its logging
                            // begins.
                            if (CommonFunc.IsOcvMeas() && (loggingCountTotal == 1))
                            {
                                dataGridViewBasicOcv.Rows[iGrid].Cells["START"].Value = "";
                                dataGridViewBasicOcv.Rows[iGrid].Cells["EP"].Value = "";
                                dataGridViewBasicOcv.Rows[iGrid].Cells["EP"].Style.BackColor = Color.White;
                            }
                            #endregion

                            #region CCフィルタ OFF -> ON の処理
                            // The filter counts consecutive cycles in which a channel's CC state
                            // disagrees with its logging state. Any agreeing cycle resets it at
                            // the final else. With SetBasicSaveCcFilter at 3, logging starts on
                            // the third cycle in a row without a CC error.
                            if (!bMeasData.flagCcError && !bMeasData.FlagLogging[index])
                            {
                                bMeasData.CcFilterCount[index]++;
                                if (bMeasData.CcFilterCount[index] >= Properties.Settings.Default.SetBasicSaveCcFilter)
                                {
                                    bMeasData.CcFilterCount[index] = 0;

                                    //LoggingCountを0に
                                    bMeasData.LoggingCount[index] = 0;
                                    //始点の時間を記録
                                    list[index].dt_start = bMeasData.dt_logging;
                                    if (CommonFunc.IsOcvMeas())
                                    {
                                        //開始時刻を表示
                                        dataGridViewBasicOcv.Rows[iGrid].Cells["START"].Value = list[index].dt_start.ValueToString();
                                    }

                                    //ファイルの名前
                                    i = index - (startCH - 1);
                                    // The name is built as in the non-auto start-up, with an
                                    // optional grid comment added before the extension.
                                    filePathLogging[i] = Properties.Settings.Default.SetBasicSaveDirectory;
                                    if (Properties.Settings.Default.SetBasicSaveFolderPerCH)
                                    {
                                        //CHmのフォルダ名を作成
                                        filePathLogging[i] += "\\CH";
                                        filePathLogging[i] += (index + 1).ToString();
                                    }

                                    if (!Directory.Exists(filePathLogging[i]))
                                    {
                                        Directory.CreateDirectory(filePathLogging[i]);
                                    }

                                    //CHmのファイル名を作成
                                    filePathLogging[i] += "\\CH";
                                    filePathLogging[i] += (index + 1).ToString();
                                    filePathLogging[i] += DateTime.Now.ToString("_yyyyMMdd_HHmmss");
                                    //ファイル名にコメントを含めるか?
                                    if (Properties.Settings.Default.SetBasicSaveFileComment)
                                    {
                                        if (CommonFunc.IsOcvMeas())
                                        {
	                                        //詳細に区別するために計測ファイル名末尾にグリッドのコメント列を付加する
	                                        //文字列が入っていた場合に無効なファイル名が含まれていたら、それをアンダースコアに置き換える
	                                        string cmt = (string)dataGridViewBasicOcv.Rows[iGrid].Cells["CMT"].Value;
	                                        // An empty comment cell leaves the name without the
	                                        // comment suffix.
	                                        if (cmt != null)
	                                        {
		                                        cmt = ConvInvalidFileNameChars2Underline(cmt);

		                                        filePathLogging[i] += "_" + cmt;
	                                        }
                                        }
                                    }
                                    filePathLogging[i] += ".csv";

                                    if (System.IO.File.Exists(filePathLogging[i]))
                                    {
                                        //USBメモリからコピー後に、更新時間が一致したときの為
                                        CsvReader csvReader = new CsvReader();
                                        if (csvReader.IsFileLocked(filePathLogging[i]))
                                        {
                                            DialogResult result = MessageBox.Show(
                                                String.Format(Properties.Resources.MsgFileLockedError, "") + Environment.NewLine +
                                                Properties.Resources.MsgCheckRetry + Environment.NewLine +
                                                Environment.NewLine +
                                                filePathLogging[i],
                                                Properties.Resources.StrAppName,
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Error
                                                );

                                            if (result == DialogResult.Yes)
                                            {
                                                flagRetry = true;
                                                // With flagRetry set, this break skips the rest of
                                                // the cycle. FlagLogging stays false, so the file is
                                                // opened once the channel passes the filter again.
                                                break;
                                            }
                                            else
                                            {
                                                cancelTokenSource.Cancel();
                                                break;
                                            }
                                        }
                                        if (csvReader.IsFileReadOnly(filePathLogging[i]))
                                        {
                                            DialogResult result = MessageBox.Show(
                                                String.Format(Properties.Resources.MsgFileReadOnlyError, "") + Environment.NewLine +
                                                Properties.Resources.MsgCheckRetry + Environment.NewLine +
                                                Environment.NewLine +
                                                filePathLogging[i],
                                                Properties.Resources.StrAppName,
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Error
                                                );

                                            if (result == DialogResult.Yes)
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
                                    }
                                    // The writer is opened and the channel is marked as logging.
                                    // From this cycle on, a row is written for it.
                                    cw[i] = new CsvWriter(filePathLogging[i], false);
                                    //ロギングフラグをONにする
                                    bMeasData.FlagLogging[index] = true;
                                    cw[i].OutputHeader();
                                    CsvOutputInfo(cw[i], index + 1, index + 1);
                                    CsvOutputColumn(cw[i], index + 1, index + 1);

                                    if (CommonFunc.IsOcvMeas())
                                    {
                                        // Clears the previous-value history, so this channel's
                                        // statistics start from its new logging start.
                                        ClearPrevData(index);
                                    }
                                }
                            }
                            else if (bMeasData.flagCcError && bMeasData.FlagLogging[index])
                            {
                                // The reverse switch: a logging channel with a CC error for the
                                // same number of consecutive cycles stops logging and has its file
                                // closed.
                                bMeasData.CcFilterCount[index]++;
                                if (bMeasData.CcFilterCount[index] >= Properties.Settings.Default.SetBasicSaveCcFilter)
                                {
                                    bMeasData.CcFilterCount[index] = 0;

                                    //ロギングフラグをOFFにする
                                    bMeasData.FlagLogging[index] = false;

                                    //LoggingCountを0に
                                    bMeasData.LoggingCount[index] = 0;

                                    if (CommonFunc.IsOcvMeas())
                                    {
                                        dataGridViewBasicOcv.Rows[iGrid].Cells["START"].Value = "";
                                        dataGridViewBasicOcv.Rows[iGrid].Cells["EP"].Value = "";
                                    }

                                    //EndTimeの表示を初期化
                                    DispBeforeMeas(index);

                                    //ファイルを閉じる
                                    i = index - (startCH - 1);
                                    cw[i].Close();
                                }
                            }
                            else
                            {
                                bMeasData.CcFilterCount[index] = 0;
                            }
                            #endregion

                            #region ロギングフラグがON
                            // Only logging channels advance their own count, split files and
                            // update EP.
                            if (bMeasData.FlagLogging[index])
                            {
                                //LoggingCountの更新
                                bMeasData.LoggingCount[index]++;

                                int bmod;
                                string epTime;

                                // Same split rule as the non-auto path, but counted per channel
                                // with LoggingCount.
                                bmod = (bMeasData.LoggingCount[index] - 1) % DEF_CSV_MEAS_COUNT_MAX;
                                if ((bMeasData.LoggingCount[index] > 1) && (bmod == 0))
                                {
                                    //ファイルを分ける
                                    i = index - (startCH - 1);
                                    string temp = "";
                                    CommonTools.Tools.ConvFileName4CopyWithBrackets(filePathLogging[i], out temp);
                                    filePathLogging[i] = temp;
                                    if (System.IO.File.Exists(filePathLogging[i]))
                                    {
                                        MessageBox.Show(string.Format(Properties.Resources.MsgFileWriteError, "CSV"),
                                            Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        cancelTokenSource.Cancel();
                                        break;
                                    }
                                    cw[i].Close();
                                    cw[i] = null;
                                    cw[i] = new CsvWriter(filePathLogging[i], false);
                                    if (!cw[i].OutputHeader())
                                    {
                                        ErrorFileWrite(true);
                                        cancelTokenSource.Cancel();
                                        break;
                                    }
                                    if (!CsvOutputInfo(cw[i], index + 1, index + 1))
                                    {
                                        ErrorFileWrite(true);
                                        cancelTokenSource.Cancel();
                                        break;
                                    }
                                    if (!CsvOutputColumn(cw[i], index + 1, index + 1))
                                    {
                                        ErrorFileWrite(true);
                                        cancelTokenSource.Cancel();
                                        break;
                                    }
                                }

                                // dt_ep is overwritten here with this channel's elapsed time since
                                // its own start, and that value is written to its CSV row.
                                bMeasData.dt_ep = bMeasData.dt_logging - list[index].dt_start;
                                epTime = (bMeasData.dt_ep.Days * 24 + bMeasData.dt_ep.Hours).ToString("0") + ":" +
                                        bMeasData.dt_ep.Minutes.ToString("00") + ":" +
                                        bMeasData.dt_ep.Seconds.ToString("00");
                                if (CommonFunc.IsOcvMeas())
                                {
                                    //開始時刻を表示
                                    if (flag1st && (bMeasData.LoggingCount[index] > 1))
                                    {
                                        dataGridViewBasicOcv.Rows[iGrid].Cells["START"].Value = list[index].dt_start.ValueToString();
                                    }
                                    //EPの表示
                                    dataGridViewBasicOcv.Rows[iGrid].Cells["EP"].Value = epTime;
                                }

                                if (Properties.Settings.Default.SetBasicSaveEp && CommonFunc.IsOcvMeas())
                                {
                                    // The EP cell is highlighted once this channel's elapsed time
                                    // reaches SetBasicSaveEpTime seconds, and white before that.
                                    if (bMeasData.dt_ep.TotalSeconds >= Properties.Settings.Default.SetBasicSaveEpTime)
                                    {
                                        dataGridViewBasicOcv.Rows[iGrid].Cells["EP"].Style.BackColor = Color.DeepSkyBlue;
                                    }
                                    else
                                    {
                                        dataGridViewBasicOcv.Rows[iGrid].Cells["EP"].Style.BackColor = Color.White;
                                    }
                                }
                            }
                            #endregion
                        }
                        #endregion

                        #region 計測データリストへの格納・グリッドへの表示
                        // Parameter and unit display is filled only on the first session cycle.
                        // The grid is filled once, at the first channel.
                        if (loggingCountTotal == 1)
                        {
                            DispMeasParaUnitList(index, bMeasData);
                            if (CommonFunc.IsOcvMeas() && (index == (startCH - 1)))
                            {
                                DispMeasParaUnitGrid(bMeasData);
                            }
                        }

                        // Calibration correction is applied before the values are displayed and
                        // saved.
                        OcvCalCalc(index, bMeasData);

                        //Iconと計測データ
                        DispMeasure(index, bMeasData, cToken);

                        if (CommonFunc.IsOcvMeas())
                        {
                            SetPrevData(index, bMeasData);

                            // The statistic index follows the row count of the file this channel
                            // writes to: its own count in auto mode, the session count otherwise.
                            if (Properties.Settings.Default.SetBasicSaveAuto)
                            {
                                i = bMeasData.LoggingCount[index];
                            }
                            else
                            {
                                i = loggingCountTotal;
                            }

                            // Count 1 is the first value of a new series, which later statistics
                            // are related to.
                            if (i == 1)
                            {
                                SetOcv1stValue(index, bMeasData);
                            }
                            if (flag1st && (i > 1))
                            {
                                // On a resumed first cycle, the statistics for the first value are
                                // shown again. For that call, flagCcError is swapped to reflect
                                // whether a stored first value exists, then restored.
                                bool flag = bMeasData.flagCcError;
                                bMeasData.flagCcError = !(bMeasData.FlagV1stExist[index]);
                                DispMeasStats(index, bMeasData, 1);
                                bMeasData.flagCcError = flag;
                            }
                            DispMeasStats(index, bMeasData, i);
                        }
                        #endregion
                    }
                    else
                    {
                        DispBeforeMeas(index);
                    }

                    if (CommonFunc.IsOcvMeas())
                    {
                        dataGridViewBasicOcv.Rows[iGrid].Selected = false;
                    }

                    //CSVに1行ずつ書き込む
                    if (!cToken.IsCancellationRequested)
                    {
                        bool flagAuto = false;
                        int flagIndex;
                        // A row is written when auto mode is off or the channel is logging.
                        // flagIndex is that row's number in the current series.
                        if (!Properties.Settings.Default.SetBasicSaveAuto || bMeasData.FlagLogging[index])
                        {
                            flagAuto = true;
                        }
                        if (Properties.Settings.Default.SetBasicSaveAuto)
                        {
                            flagIndex = bMeasData.LoggingCount[index];
                        }
                        else
                        {
                            flagIndex = loggingCountTotal;
                        }


                        if (flagAuto)
                        {
                            dt.Clear();

                            SaveDataCommon(flagIndex, bMeasData.dt_logging, bMeasData.dt_ep, dt);
                            SaveDataMeasure(index, dt);

                            if (CommonFunc.IsOcvMeas())
                            {
                                SaveDataMeasStats(flagIndex, index, bMeasData, dt);
                            }

                            if (IsJudgeOut())
                            {
                                SaveDataJudgeOut(index, dt);
                            }

                            i = index - (startCH - 1);
                            // Each row is flushed right after it is written. A failure on either
                            // step cancels the session.
                            bool flag = cw[i].WriteLine(dt);
                            if (flag)
                            {
                                flag = cw[i].Flush();
                            }

                            if (!flag)
                            {
                                cancelTokenSource.Cancel();
                                ErrorFileWrite(true);
                                break;
                            }
                        }
                    }
                }

                // A retry skips the end-of-cycle steps, so the while loop reconnects without
                // waiting for the next interval.
                if (!flagRetry)
                {
                    if (flag1st)
                    {
                        flag1st = false;
                    }

                    if (cToken.IsCancellationRequested)
                    {
                        break;
                    }

                    //次の処理の関係でここにおいています
                    if (Properties.Settings.Default.FlagLoggingPause)
                    {
                        // A pause request raised during the cycle takes effect here. The channels
                        // are still opened and the auto-stop check still runs before the loop
                        // ends.
                        cancelTokenSource.Cancel();
                    }

                    progress.SetMeasureStatus(UCtrl_Progress.MEAS_STATUS.ST_WAIT);
                    // All channels are opened between cycles, before the auto-stop check and the
                    // wait.
                    meas_basic.OpenAllChannel();
                    LoggingAutoStop();
                    if (cToken.IsCancellationRequested)
                    {
                        break;
                    }

                    //次の周期の待ち時間を計算する
                    bMeasData.dt_next = bMeasData.dt_next.AddSeconds(Properties.Settings.Default.SetBasicLoggingInterval);

                    await Task.Run(() =>
                    {
                        //次の処理を待つ
                        LoggingWait(bMeasData.dt_next, cToken);
                    }, cToken);

                    if (cToken.IsCancellationRequested)
                    {
                        break;
                    }
                }
            }

            // On pause, the current paths are kept, including any split-file names, so a resumed
            // run appends to the same files.
            if (Properties.Settings.Default.FlagLoggingPause)
            {
                StringCollection strCol = new StringCollection();
                strCol.AddRange(filePathLogging);
                Properties.Settings.Default.LoggingFilePathCh = strCol;
                LogginPauseStoring();
            }

            // Closes every writer still open and clears the logging flags. On pause the flags have
            // already been saved by LogginPauseStoring.
            for (index = startCH - 1; index < endCH; index++)
            {
                if (bMeasData.FlagLogging[index])
                {
                    i = index - (startCH - 1);
                    cw[i].Close();

                    bMeasData.FlagLogging[index] = false;
                }
            }
            // The device is left with all channels opened before the port is closed.
            meas_basic.OpenAllChannel();
            meas_basic.Close();

            MeasLoggingEnd();
        }


        /// <summary>
        /// Sets session flags and per-channel state before the port is opened. When resuming,
        /// counts, flags and the start time are kept, and the schedule continues from the last
        /// logging time. It clears FlagLoggingPause at the end, so a later pause is a new request.
        /// </summary>
        private void MeasLoggingStart(int startCH, int endCH)
        {
            flagLoggingTotal = true;
            flagLoggingPast = true;
            if (!Properties.Settings.Default.FlagLoggingPause)
            {
                loggingCountTotal = 0;
            }

            Properties.Settings.Default.FlagLoggingTotal = true;
            Properties.Settings.Default.Save();

            for (int index = startCH - 1; index < endCH; index++)
            {
                if (!Properties.Settings.Default.FlagLoggingPause)
                {
                    bMeasData.FlagLogging[index] = false;
                    bMeasData.LoggingCount[index] = 0;
                }

                // Previous-value history is cleared on both start and resume.
                ClearPrevData(index);
            }
            if (!Properties.Settings.Default.FlagLoggingPause)
            {
                bMeasData.dt_start = DateTime.Now;
                bMeasData.dt_next = bMeasData.dt_start;
                labelStartTime.Enabled = true;
                labelLoggingTime.Enabled = true;
                labelElapsedTime.Enabled = true;
            }
            else
            {
                // When resuming, dt_next starts at the last logging time, and LoggingWaitPause
                // then steps it forward to the first future slot.
                bMeasData.dt_next = bMeasData.dt_logging;
            }

            // Progress runs over 0-based channel positions, from startCH - 1 up to endCH.
            progress.SetProgressMinMax(startCH - 1, endCH);
            progress.DispMeasureProgress(0);
            if (!Properties.Settings.Default.FlagLoggingPause)
            {
                progress.SetMeasureStatus(UCtrl_Progress.MEAS_STATUS.ST_MEAS);
            }
            else
            {
                progress.SetMeasureStatus(UCtrl_Progress.MEAS_STATUS.ST_WAIT);
            }

            if (Properties.Settings.Default.FlagLoggingPause)
            {
                // The pause flag is consumed here. While the loop runs it means a new pause
                // request.
                Properties.Settings.Default.FlagLoggingPause = false;
                Properties.Settings.Default.Save();
            }
        }


        #region SetPrevData
        //＜分析器毎に特化する部分く＞
        private void SetPrevData(int indexMeasCH, BasicMeasData bmData)
        {
            // Keeps at most previousDataCount entries per channel by dropping the oldest before
            // adding, and moves the newest voltage to VoltDataLast. With a count of 3, a fourth
            // value removes the first.
            PreviousData pd = new PreviousData();

            pd.TimeLogging = bmData.dt_logging;
            pd.VoltData = GetOcvValue(bmData);
            if (list[indexMeasCH].pdList.Count >= previousDataCount)
            {
                if (list[indexMeasCH].pdList.Count > 0)
                {
                    list[indexMeasCH].pdList.RemoveAt(0);
                }
            }
            list[indexMeasCH].pdList.Add(pd);
            list[indexMeasCH].VoltDataLast = list[indexMeasCH].VoltDataNew;
            list[indexMeasCH].VoltDataNew = pd.VoltData;
        }

        private void ClearPrevData(int indexMeasCH)
        {
            list[indexMeasCH].pdList.Clear();
        }
        #endregion SetPrevData

        /// <summary>
        /// Checked once per cycle, after all channels. A reached limit stops logging through the
        /// stop button's click handler rather than by cancelling here.
        /// </summary>
        private void LoggingAutoStop()
        {
            bool flag = false;

            switch ((LOGGING_STOP)loggingStop)
            {
                case LOGGING_STOP.COUNT:
                    {
                        if (loggingCountTotal >= Properties.Settings.Default.SetBasicLoggingStopCount)
                        {
                            flag = true;
                        }

                        break;
                    }
                case LOGGING_STOP.EP_TIME:
                    {
                        // Compares the elapsed time currently held in bMeasData.dt_ep with the
                        // configured limit in seconds.
                        if (bMeasData.dt_ep.TotalSeconds >= Properties.Settings.Default.SetBasicLoggingStopEpTime)
                        {
                            flag = true;
                        }
                        break;
                    }
                case LOGGING_STOP.CONTINUOUS:
                default:
                    {
                        break;
                    }
            }

            if (flag)
            {
                buttonLoggingStop.PerformClick();
            }
        }


        /// <summary>
        /// Resets the UI and settings for both ends of a session. On pause it stores the cycle
        /// count, start time and last logging time, and switches the start button to restart.
        /// </summary>
        private void MeasLoggingEnd()
        {
            flagLoggingTotal = false;
            Properties.Settings.Default.FlagLoggingTotal = false;

            if (Properties.Settings.Default.FlagLoggingPause)
            {
                buttonLoggingStart.Text = Properties.Resources.StrButtonRestart;

                Properties.Settings.Default.LoggingCountTotal = loggingCountTotal;
                Properties.Settings.Default.LoggingStartTime = bMeasData.dt_start;
                Properties.Settings.Default.LoggingLastTime = bMeasData.dt_logging;
            }

            Properties.Settings.Default.Save();

            if (Properties.Settings.Default.FlagLoggingPause)
            {
                progress.SetMeasureStatus(UCtrl_Progress.MEAS_STATUS.ST_PAUSE);
            }
            else
            {
                progress.SetMeasureStatus(UCtrl_Progress.MEAS_STATUS.ST_STOP);
            }

            progress.DispMeasureProgress(progress.Maximum);
            if (!Properties.Settings.Default.FlagLoggingPause)
            {
                // The stop button stays enabled only after a pause, so a paused session can still
                // be ended.
                buttonLoggingStop.Enabled = false;
            }

            buttonLoggingPause.Enabled = false;
            if (!Properties.Settings.Default.FlagLoggingPause)
            {
                button1shotStart.Enabled = true;
            }
            else
            {
                buttonLoggingStop.Enabled = true;
            }
            buttonLoggingStart.Enabled = true;
            buttonLoggingStart.Focus();
            if (!Properties.Settings.Default.FlagLoggingPause)
            {
                cms.Enable(true);
            }
        }

        /// <summary>
        /// Polls every 100 ms, so a wait ends up to about 100 ms after the target time or a
        /// cancellation. It is meant to run on a pool thread.
        /// </summary>
        private void LoggingWait(DateTime dt_next, CancellationToken cToken)
        {
            while (true)
            {
                if (cToken.IsCancellationRequested || (DateTime.Now >= dt_next))
                {
                    break;
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Moves dt_next forward in whole intervals until it is later than now. With dt_next
        /// 10:00:00, an interval of 60 s and now 10:02:30, it becomes 10:03:00, and the wait lasts
        /// until then.
        /// </summary>
        private void LoggingWaitPause(CancellationToken cToken)
        {
            DateTime dt_now;
            do
            {
                dt_now = DateTime.Now;
                bMeasData.dt_next = bMeasData.dt_next.AddSeconds(Properties.Settings.Default.SetBasicLoggingInterval);
            } while (bMeasData.dt_next <= dt_now);
            LoggingWait(bMeasData.dt_next, cToken);
        }
        #endregion

        #region エラー処理
        /// <summary>
        /// Shows the port error and ends either the logging session or a single measurement. With
        /// both flags set, it restores FlagLoggingPause, which MeasLoggingStart cleared, so the
        /// session can still be resumed.
        /// </summary>
        private void ErrorCommOpen(bool flagPause = false, bool flagLogging = false)
        {
            MessageBox.Show(Properties.Resources.MsgCommOpenError + Environment.NewLine + meas_basic.ErrorMsg,
                Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);

            if (flagPause & flagLogging)
            {
                Properties.Settings.Default.FlagLoggingPause = true;
                Properties.Settings.Default.Save();
            }

            if (flagLogging)
            {
                MeasLoggingEnd();
            }
            else
            {
                MeasOnceEnd(false);
            }
        }

        /// <summary>
        /// Used when the save folder does not exist at logging start. The port is closed before the
        /// session end handling.
        /// </summary>
        private void ErrorCsvFolder(string folderPath)
        {
            MessageBox.Show(Properties.Resources.MsgSetFileExistError + Environment.NewLine + folderPath,
                Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);

            meas_basic.Close();

            MeasLoggingEnd();
        }
        #endregion
    }
}
