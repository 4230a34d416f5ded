/*
 * Runs a measurement session started from the UI thread. Start opens the instrument, optionally
 * prepares a CSV log, then repeats passes until it is cancelled or a step fails. Each pass
 * calibrates, clears the graph and list, and for every unit in the requested range selects the
 * scanner channel and measures each frequency on a pool thread, passing results back to the form
 * through a Progress callback. With logging on, each pass is appended to the log and the next pass
 * waits for a deadline counted from the start time; without logging, passes repeat only while the
 * repeat setting is on. One shared CancellationTokenSource links Stop, Measure failures and the
 * loop condition, and each return path hands a message to the form's MeasEnd.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using StringExtensions;

namespace xe325Appli
{
    /// <summary>
    /// 測定クラス
    /// </summary>
    public class ColeMeas
    {
        public enum LOGGING_STOP
        {
            COUNT,
            EP_TIME,
            CONTINUOUS
        }
        private Form_Cole coleForm;
        private CancellationTokenSource cancelTokenSource;
        /// <summary>
        /// Holds a LOGGING_STOP value as an int; LoggingAutoStop casts it back, and values outside
        /// the enum behave like CONTINUOUS.
        /// </summary>
        public int loggingStop;
        public bool flagLoggingTotal;
        /// <summary>
        /// Number of passes run in the current logging session; reset by Start and compared with
        /// the stop count.
        /// </summary>
        public int loggingCountTotal;
        private ColeLoggingIntervalData coleLogInterval;

        private Measure.Cole meas_cole;

        /// <summary>
        /// Filled by checkLoggingFile, which Start must call before it creates the log writer.
        /// </summary>
        private string filePathLogging = "";

        public ColeMeas( Form_Cole coleForm )
        {
            this.coleForm = coleForm;
            coleLogInterval = new ColeLoggingIntervalData();
            meas_cole = new Measure.Cole();
        }

        public async void Start(int start_unit, int stop_unit, ColeFreq freq)
        {
            cancelTokenSource = new CancellationTokenSource();
            CancellationToken cToken = cancelTokenSource.Token;
            CsvWriter cw = null;
            string result = "";
            bool loggingflg = Properties.Settings.Default.SetColeLoggingEnable;

            if ( freq.freqs.Count == 0 )
            {
                coleForm.MeasEnd(Properties.Resources.MsgInvalidFrequency);
                return;
            }
            if ( !meas_cole.Open() )
            {
                coleForm.MeasEnd(meas_cole.ErrorMsg);
                return;
            }
            if ( loggingflg )
            {
                result = checkLoggingFile();
                if ( result != "" )
                {
                    meas_cole.Close();
                    coleForm.MeasEnd(result);
                    return;
                }
                cw = new CsvWriter(filePathLogging, false);
                loggingCountTotal = 0;
                coleLogInterval.dt_start = DateTime.Now;
                coleLogInterval.dt_next = coleLogInterval.dt_start;
                if ( !coleForm.List.SaveLogHeader(ref cw) )
                {
                    result = string.Format(Properties.Resources.MsgFileWriteError, "CSV");
                    cw.Close();
                    meas_cole.Close();
                    coleForm.MeasEnd(result);
                    return;
                }
            }
            coleForm.DispRefresh();
            // Progress<T> captures the UI synchronization context here, so CallbackFromProgress
            // runs on the UI thread even though Measure reports from a pool thread.
            var progress = new Progress<ColeMeasData>(CallbackFromProgress);
            do
            {
                coleForm.Progress.SetMeasureStatus(UCtrl_Progress.MEAS_STATUS.ST_MEAS);
                if ( !meas_cole.ExecCalibration() )
                {
                    result = meas_cole.ErrorMsg;
                    break;
                }
                if ( loggingflg )
                {
                    loggingCountTotal++;
                    coleForm.labelCountNum.Text = loggingCountTotal.ToString();
                    coleLogInterval.dt_logging = DateTime.Now;
                    // On the first pass the schedule is re-anchored to this pass's actual time, so
                    // elapsed time and later deadlines count from the first measurement.
                    if(loggingCountTotal == 1)
                    {
                        coleLogInterval.dt_next = coleLogInterval.dt_start = coleLogInterval.dt_logging;
                        coleForm.labelStartTime.Text = coleLogInterval.dt_start.ValueToString();
                        coleForm.labelStartTime.Refresh();
                    }
                    coleForm.labelLoggingTime.Text = coleLogInterval.dt_logging.ValueToString();
                    coleForm.labelLoggingTime.Refresh();
                    coleLogInterval.dt_ep = coleLogInterval.dt_logging - coleLogInterval.dt_start;
                    // Hours include whole days, so 1 day 2 h 5 min 9 s is shown as 26:05:09.
                    coleForm.labelElapsedTime.Text =
                        (coleLogInterval.dt_ep.Days * 24 +
                        coleLogInterval.dt_ep.Hours)
                        .ToString("0") + ":" +
                        coleLogInterval.dt_ep.Minutes
                        .ToString("00") + ":" +
                        coleLogInterval.dt_ep.Seconds
                        .ToString("00");
                    coleForm.labelElapsedTime.Refresh();

                }
                coleForm.Graph.ColeGraphClear();
                coleForm.List.ColeListClear();
                // Both bounds are inclusive. A failed frequency leaves its message in result and
                // breaks only the frequency loop; the unit's channels are still opened before the
                // result check ends the unit loop. A failed OpenAllChannel replaces result with
                // its own error.
                for (int unit_index = start_unit ; unit_index <= stop_unit ; unit_index++)
                {
                    if(!meas_cole.SetScannerChannel(unit_index))
                    {
                        result = meas_cole.ErrorMsg;
                        break;
                    }
                    for ( int freq_index = 0 ; freq_index < freq.freqs.Count ; freq_index++)
                    {
                        // Each frequency runs on a pool thread so the instrument wait does not
                        // block the UI, and the loop resumes here on the UI thread.
                        result = await Task.Run(() =>
                        {
                            return Measure(progress, unit_index, freq_index, freq, cToken);
                        });
                        if (result != Properties.Resources.MsgMeasureEnd)
                        {
                            break;
                        }
                    }
                    if (!meas_cole.OpenAllChannel())
                    {
                        result = meas_cole.ErrorMsg;
                        break;
                    }
                    if (result != Properties.Resources.MsgMeasureEnd)
                    {
                        break;
                    }
                }
                if ( loggingflg )
                {
                    // The header line is written only with the first pass. A write failure
                    // replaces result, which ends the loop below.
                    if ( !coleForm.List.SaveLogData(ref cw, coleLogInterval.dt_logging, loggingCountTotal == 1) )
                    {
                        result = string.Format(Properties.Resources.MsgFileWriteError, "CSV");
                    }
                    // The check runs after the pass is saved, so with a stop count of 3 the third
                    // pass is still written before the stop is requested.
                    LoggingAutoStop();
                    if ( result != Properties.Resources.MsgMeasureEnd || cToken.IsCancellationRequested )
                    {
                        break;
                    }

                    coleForm.Progress.SetMeasureStatus(UCtrl_Progress.MEAS_STATUS.ST_WAIT);
                    // Deadlines are the start time plus whole multiples of the interval, so a slow
                    // pass does not shift later ones. With a 60 s interval, passes are due at 0,
                    // 60 and 120 s, and an overdue deadline makes LoggingWait return at once.
                    coleLogInterval.dt_next = coleLogInterval.dt_next.AddSeconds(Properties.Settings.Default.SetColeLoggingInterval);
                    await Task.Run(() =>
                    {
                        LoggingWait(coleLogInterval.dt_next, cToken);
                    }, cToken);
                }
                else
                {
                    // Without logging, another pass runs only when the repeat option is set and
                    // this pass ended normally.
                    if ( !Properties.SetNotSave.Default.SetEtcColeRepeat || result != Properties.Resources.MsgMeasureEnd )
                    {
                        break;
                    }
                    coleForm.Graph.ColeGraphClear();
                    coleForm.List.ColeListClear();
                }
            } while ( !cToken.IsCancellationRequested );
            if (cw != null)
            {
                cw.Close();
            }
            // If closing fails, that error is reported instead of the result.
            if ( !meas_cole.Close() )
            {
                coleForm.MeasEnd(meas_cole.ErrorMsg);
                return;
            }
            coleForm.MeasEnd(result);
        }
        /// <summary>
        /// Requires Start to have created the token source. Cancellation takes effect at checks:
        /// Measure checks it after each frequency, and the pass loop checks it before repeating.
        /// </summary>
        public void Stop()
        {
            cancelTokenSource.Cancel();
        }
        private void LoggingAutoStop()
        {
            bool flag = false;
            switch((LOGGING_STOP)loggingStop)
            {
                case LOGGING_STOP.COUNT:
                    if (loggingCountTotal >= Properties.Settings.Default.SetColeLoggingStopCount)
                    {
                        flag = true;
                    }
                    break;
                case LOGGING_STOP.EP_TIME:
                    if (coleLogInterval.dt_ep.TotalSeconds >= Properties.Settings.Default.SetColeLoggingStopEpTime)
                    {
                        flag = true;
                    }
                    break;
                case LOGGING_STOP.CONTINUOUS:
                default:
                    break;
            }
            // The stop goes through the form's stop button, so it follows the same path as a user
            // click.
            if (flag)
            {
                coleForm.buttonStop.PerformClick();
            }
        }
        /// <summary>
        /// Polls every 100 ms, so a cancellation or the deadline is noticed within about that time.
        /// Start runs this inside Task.Run, which keeps the UI free.
        /// </summary>
        private void LoggingWait(DateTime dt_next, CancellationToken cToken)
        {
            int stepTimeGap = 100;
            while (true)
            {
                if ((cToken.IsCancellationRequested) || (DateTime.Now >= dt_next))
                {
                    break;
                }
                Thread.Sleep(stepTimeGap);
            }
        }
        /// <summary>
        /// Returns an empty string when logging may proceed, otherwise the message to show. The
        /// file name is the current time in yyyyMMdd_HHmmss form, and an existing file with that
        /// name is rejected only if it is locked or read-only.
        /// </summary>
        private string checkLoggingFile()
        {
			string result = "";
			filePathLogging = Properties.Settings.Default.SetColeSaveDirectory;
            if (!System.IO.Directory.Exists(filePathLogging))
            {
				result = Properties.Resources.MsgSetFileExistError;
				return result;
            }
			filePathLogging = System.IO.Path.Combine(filePathLogging, DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv");
			if( System.IO.File.Exists(filePathLogging) )
			{
				var cr = new CsvReader();
				if( cr.IsFileLocked(filePathLogging) )
				{
					result = String.Format(Properties.Resources.MsgFileLockedError, filePathLogging);
					return result;
				}
				if( cr.IsFileReadOnly(filePathLogging) )
				{
					result = String.Format(Properties.Resources.MsgFileReadOnlyError, filePathLogging);
					return result;
				}
			}
			return result;
        }
        /// <summary>
        /// Runs on a pool thread. Any instrument failure cancels the shared source so that the pass
        /// loop in Start stops, and returns the instrument's message.
        /// </summary>
        private string Measure(IProgress<ColeMeasData> progress, int unit_index, int freq_index, ColeFreq freq, CancellationToken token)
        {
			ColeMeasData measData = new ColeMeasData();
			if (!meas_cole.SetFrequency(freq.freqs[freq_index].ValueToString("G")))
			{
				cancelTokenSource.Cancel();
				return meas_cole.ErrorMsg;
			}
			if (!meas_cole.TriggerMeasure(measData))
			{
				cancelTokenSource.Cancel();
				return meas_cole.ErrorMsg;
			}
			measData.ch = unit_index;
			measData.point = freq_index;
			// Only the numeric r and x are scaled, and x also has its sign flipped, so r 0.25
			// becomes 250 and x 0.1 becomes -100. The string forms shown in the list stay as
			// TriggerMeasure left them.
			measData.r *= 1000;
			measData.x *= -1000;
			progress.Report(measData);
			// Checked after reporting, so the point measured just before a Stop is still passed to
			// the form.
			if (token.IsCancellationRequested)
			{
				cancelTokenSource.Cancel();
				return Properties.Resources.MsgMeasureCancel;
			}
            // Start treats this exact resource string as the success marker.
            return Properties.Resources.MsgMeasureEnd;
        }

		private void CallbackFromProgress(ColeMeasData measData)
		{
            coleForm.SetColeGraphPoint(measData);
		}
	}
}
