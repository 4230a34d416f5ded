/*
 * Runs measurements against the instrument chosen by the Cole model setting, or against a
 * simulated one when the Cole dummy flag is set; in that case scanner calls and Close do nothing.
 * Open must come first because it creates or connects the instrument. SetFrequency and
 * TriggerMeasure forward to the instrument. TriggerMeasure sends one trigger, then parses the same
 * reply into numbers, strings and a validity flag, all stored in the caller's ColeMeasData.
 */
using xe325Appli;
using Product;
using MySetting = xe325Appli.Properties;

namespace Measure
{
    class Cole : CommonMeasure
{
	public Cole()
	{
		errorMsg = "";
	}


	/// <summary>
	/// 装置の接続
	/// </summary>
	/// <returns>成功時：true、失敗時：false</returns>
	public override bool Open()
	{
		// The simulated instrument needs no connection, so base.Open is skipped and Open cannot
		// fail on this path.
		if (MySetting.SetNotSave.Default.SetEtcColeDummy)
		{
			instrument = new ColeDummy();
			return true;
		}
		else
		{
			model = (MODEL)MySetting.Settings.Default.SetInstrumentModelCole;
			return base.Open();
		}
	}


	/// <summary>
	/// 装置の切断
	/// </summary>
	/// <returns></returns>
	public override bool Close()
	{
		if (MySetting.SetNotSave.Default.SetEtcColeDummy)
		{
			return true;
		}
		else
		{
			return base.Close();
		}
	}


	/// <summary>
	/// Scannerのチャンネル変更函数
	/// </summary>
	/// <param name="ch">チャンネル番号</param>
	/// <returns>成功時：true、失敗時：false</returns>
	public override bool SetScannerChannel(int ch)
	{
		if (MySetting.SetNotSave.Default.SetEtcColeDummy)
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
		if (MySetting.SetNotSave.Default.SetEtcColeDummy)
			return true;
		else
			return base.OpenAllChannel();
	}
    //_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/
    //Cole独自メソッド
    //_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/
    /// <summary>
    /// IM3570自身の校正
    /// </summary>
    /// <returns>成功時：true、失敗時：false</returns>
    public bool ExecCalibration()
    {
        // On failure the instrument's ErrorMsg is copied here, so callers read the reason from
        // this object after a false return.
        if (false == instrument.SetColeScanStart())
        {
            this.errorMsg = instrument.ErrorMsg;
            return false;
        }

        return true;
    }

    /// <summary>
    /// 測定周波数を変更する関数
    /// </summary>
    /// <param name="freq">周波数</param>
    /// <returns>成功時：true、失敗時：false</returns>
    public bool SetFrequency(string freq)
    {
        // The frequency is passed on as text. The simulated instrument parses it with the
        // invariant culture and returns false for text that isn't a number.
        if (false == instrument.SetFrequency(freq))
        {
            this.errorMsg = instrument.ErrorMsg;
            return false;
        }

        return true;
    }

    /// <summary>
    /// トリガー測定関数
    /// </summary>
    /// <param name="measData"></param>
    /// <returns>成功時：true、失敗時：false</returns>
    public bool TriggerMeasure(ColeMeasData measData)
    {
        double r = 0;
        double x = 0;
        double v = 0;
        string status = "";
        string r_str = "";
        string x_str = "";
        string v_str = "";
        bool valid = false;

        // 測定トリガ送信
        if (false == instrument.CmdTrgMeasure())
        {
            this.errorMsg = instrument.ErrorMsg;
            return false;
        }

        // 測定結果をｒ、ｘ，ｖに変換
        instrument.ConvertMeasureToRX(instrument.ReceiveBuf, ref r, ref x, ref v);
        // All three conversions read the same ReceiveBuf, so they must run before any other
        // command replaces it.
        instrument.ConvertMeasureToRXStr(instrument.ReceiveBuf, ref status, ref r_str, ref x_str, ref v_str);
        instrument.CheckMeasureValueValid(instrument.ReceiveBuf, ref valid);

        // A reply judged invalid still makes the method return true; callers have to check
        // measData.valid to tell.
        measData.r = r;
        measData.x = x;
        measData.v = v;
        measData.status_str = status;
        measData.r_str = r_str;
        measData.x_str = x_str;
        measData.v_str = v_str;
        measData.valid = valid;

        return true;
    }
}
}
