/*
 * Drives the basic measurement through a main instrument, an optional second voltage meter and a
 * scanner that routes channels. A settings flag swaps in simulated instruments and turns scanner
 * calls into no-ops. Open must run before TriggerMeasure because it creates or connects the
 * instrument objects. TriggerMeasure selects the channel and reads the main instrument. When the
 * second voltage meter is in use, it rewires the scanner, reads voltage from that meter and
 * overwrites the voltage string before converting strings to numbers. Any failure stops early and
 * leaves the reason in errorMsg.
 */
using xe325Appli;
using Product;
using StringExtensions;
using MySetting = xe325Appli.Properties;

namespace Measure
{
	class Basic : CommonMeasure
	{
		public Basic()
		{
			errorMsg = "";
		}


		/// <summary>
		/// 装置の接続
		/// </summary>
		/// <returns>成功時：true、失敗時：false</returns>
		public override bool Open()
		{
			// In simulated mode the base connection is skipped entirely. The second meter is
			// created only when the voltage-meter option is on, which matches the check
			// TriggerMeasure makes before using it.
			if (MySetting.SetNotSave.Default.SetEtcBasicDummy)
			{
				this.instrument = new BasicDummy();
				if (CommonFunc.IsUseDM4Volt() == true)
				{
					this.instrument_dm = new BasicDummy();
				}
				return true;
			}
			else
			{
				model = (MODEL)MySetting.Settings.Default.SetInstrumentModelBasic;
				return base.Open();
			}
		}


		/// <summary>
		/// 装置の切断
		/// </summary>
		/// <returns></returns>
		public override bool Close()
		{
			// Simulated mode releases only the second meter; the simulated main instrument stays
			// assigned.
			if (MySetting.SetNotSave.Default.SetEtcBasicDummy)
			{
				this.instrument_dm = null;
				return true;
			}
			else
			{
				return base.Close();
			}
		}


		//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/
		//Scanner関連
		//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/
		/// <summary>
		/// スキャナーのインスタンスを取得
		/// </summary>
		/// <returns>Scannerのインスタンス</returns>
		public ref SW1001 GetScannerInstance()
		{
			// Returns a reference to the field itself, so a caller can replace the scanner this
			// object uses, not just call it.
			return ref this.scanner;
		}


		/// <summary>
		/// : タクトアップのため、チャンネル切替がないかどうかを確認するために、基準インデックスchから'slot,slotch'を取得
		/// </summary>
		/// <param name="indexCh">基準インデックス</param>
		/// <param name="slot">SW 現在のスロット</param>
		/// <param name="slotch">SW 現在のチャンネル</param>
		public void GetSlotNo(int indexCh, ref int slot, ref int slotch)
		{
			// In simulated mode, slot and slotch come back holding whatever the caller passed in.
			if (MySetting.SetNotSave.Default.SetEtcBasicDummy)
				return;
			scanner.GetSlotNo(indexCh, ref slot, ref slotch);
			return;
		}


		/// <summary>
		/// Scannerのチャンネル変更函数
		/// </summary>
		/// <param name="ch">チャンネル番号</param>
		/// <returns>成功時：true、失敗時：false</returns>
		public override bool SetScannerChannel(int ch)
		{
			if (MySetting.SetNotSave.Default.SetEtcBasicDummy)
				return true;
			else
				return base.SetScannerChannel(ch);
		}


		/// <summary>
		/// 全ch.open処理
		/// </summary>
		/// <returns>成功時：true、失敗時：false</returns>
		public override bool OpenAllChannel()
		{
			if (MySetting.SetNotSave.Default.SetEtcBasicDummy)
				return true;
			else
				return base.OpenAllChannel();
		}


		/// <summary>
		/// トリガー測定関数
		/// </summary>
		/// <param name="indexMeasCH">indexOfMeasCHs</param>
		/// <param name="measData">Basicの測定結果</param>
		/// <returns>成功時：true、失敗時：false</returns>
		public bool TriggerMeasure(int indexMeasCH, BasicMeasData measData)
		{
			string measStr;
			string funcStr;


			// Holds per-slot CC flags filled by IsflagCcError; only the combined result reaches
			// measData.
			bool[] ccErrorFlags = new bool[5];
			bool flagCcErrorOCV = false;
			bool flagCcErrorVolt = false;

			// All five slots are cleared first, so any slot the instrument doesn't report reads as
			// OFF, 0.0 and an empty string.
			for (int i = 0; i < 5; i++)
			{
				measData.Para[i] = PARAMETER.OFF;
				measData.Value[i] = 0.0;
				measData.ValueStr[i] = "";
				ccErrorFlags[i] = false;
			}
			if (CommonFunc.IsUseDM4Volt() == true)
			{
			    // The first reading uses the scanner's default wiring for this channel. The second
			    // reading later switches the same channel to MODE2.
			    if (scanner != null)
			    {
				    //Scanner DM4をスルーに設定
				    scanner.SetWireMode(indexMeasCH);
			    }
			}

			if (false == SetScannerChannel(indexMeasCH))
			{
				errorMsg = ErrorMsg;
				return false;
			}


			if (false == instrument.CmdTrgMeasure())
			{
				errorMsg = instrument.ErrorMsg;
				return false;
			}
			// ReceiveBuf is overwritten by the next query, so the reading must be saved before
			// GetParameter runs.
			measStr = instrument.ReceiveBuf; // 文字列の保存;
			if (!instrument.GetParameter())
			{
				errorMsg = instrument.ErrorMsg;
				return false;
			}
			funcStr = instrument.ReceiveBuf; // 文字列の保存;

			// The reading comes first and the function name second, matching the parameter order
			// expected by the instrument class.
			instrument.ConvertMeasureToParamStr(measStr, funcStr, measData.Para, measData.ValueStr);

			flagCcErrorOCV = instrument.IsflagCcError(measData.Para, measData.ValueStr, ccErrorFlags);

			if (CommonFunc.IsUseDM4Volt() == true)
			{
				// DM4に切り替えて、改めて測定
				if (scanner != null)
				{
					scanner.SetWireMode(indexMeasCH, Product.SW1001.WIRE.MODE2);//Modeパラをいじらないといけないので、Scannerクラス固有
				}
				if (false == SetScannerChannel(indexMeasCH))
				{
					errorMsg = scanner.ErrorMsg;
					return false;
				}

				// Only a trigger is sent to the second meter. Its reply replaces the voltage
				// string through the main instrument's ReplaceVoltage, while the other strings
				// from the first reading stay.
				if (false == instrument_dm.CmdTrgMeasure())
				{
					errorMsg = instrument_dm.ErrorMsg;
					return false;
				}

				measStr = instrument_dm.ReceiveBuf;

				instrument.ReplaceVoltage(measStr, measData.ValueStr);

				// CC表示を行うかは上記１本目同様判定を行って判定する
				flagCcErrorVolt = instrument_dm.IsCcError(measStr);
			}

			// This runs after the replacement, so Value holds the second meter's voltage whenever
			// that meter was used.
			instrument.ConvertMeasureToValue(measData.ValueStr, measData.Value);

			// A CC result from either reading marks the whole measurement as CC.
			if (flagCcErrorOCV == true || flagCcErrorVolt == true)
			{
				measData.flagCcError = true;
			}
			else
			{
				measData.flagCcError = false;
			}
			return true;
		}
	}

	/// <summary>
	/// 判定パラメータ(測定値の並び順)
	/// </summary>
	public enum AnalyzerOutput { f_1, f_2, f_3, f_4, VOLT }

	/// <summary>
	/// BT3562の測定値の並び順
	/// </summary>
	public enum CsvDataOption { RESI, VOLT }

	/// <summary>
	/// ステータスコードのリスト区切り文字(0:カンマ)
	/// </summary>
	public enum CsvDataSep { DAIKAKKO }

	/// <summary>
	/// ステータスコードの小数点記号(1:カンマ)
	/// </summary>
	public enum CsvDigitSep { PERIOD, COMMA }

	/// <summary>
	/// CSVの行種別(No.欄と統計欄の出力に使う)
	/// </summary>
	public enum DeltaMeasureHistory { MEAS_OCV, MEAS_NORMAL, MEAS_BOTH }
}
