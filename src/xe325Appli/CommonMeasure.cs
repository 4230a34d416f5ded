/*
 * Holds the connections used for a measurement: the SW1001 scanner, the main instrument and, when
 * the DM voltage option is on, a second DM7275. Open must run first; it opens the scanner, creates
 * the instrument class matching model, opens it, sends the basic or the Cole parameter set
 * depending on the start form, then applies wire mode and delay to the scanner. Any failure after
 * the scanner opens goes through Close, and errorMsg carries the text read through ErrorMsg.
 * SetScannerChannel and OpenAllChannel rely on the devices Open prepared.
 */
using Product;
using xe325Appli;
using xe325Appli.Properties;

namespace xe325Appli
{
    class CommonMeasure
    {
        #region 共通フィールド変数

        // 取り込むコントローラー
        protected SW1001 scanner;
        public Product.Product instrument; //インピーダンス
        /// <summary>
        /// Created in Open only when CommonFunc.IsUseDM4Volt is true; null otherwise.
        /// </summary>
        protected Product.Product instrument_dm; //DM7275

        protected string errorMsg;

        /// <summary>
        /// Read by Open to choose the instrument; this class never assigns it, so it must be set
        /// before Open.
        /// </summary>
        protected MODEL model;

        #endregion


        #region 共通プロパティ

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMsg
        {
            get { return errorMsg; }
        }

        #endregion


        #region 共通関数

        // 関数名:Open
        // 機能説明:インスタンス化結果の準備
        // パラメータ：無し
        // 戻り値:あり
        public virtual bool Open()
        {
            this.scanner = new SW1001();
            // On scanner failure the instrument isn't created, so instrument keeps whatever value
            // it had before.
            if (!this.scanner.OpenInterface(false))
            {
                this.scanner.CloseInterface();
                errorMsg = scanner.ErrorMsg;
                return false;
            }

            // インスタンス化処理
            SW1001.WIRE wire = SW1001.WIRE.MODE4;
            // MODEL.BT3562 shares the default label, so any model not listed gets a BT3562 on
            // MODE4; IM3536 reuses the IM3590 class with its own model value, and BT4560sp reuses
            // BT4560.
            switch (model)
            {
                case MODEL.BT3562:
                default:
                    instrument = new BT3562(scanner);
                    wire = SW1001.WIRE.MODE4;
                    break;
                case MODEL.BT6065:
                    instrument = new BT6065(scanner);
                    wire = SW1001.WIRE.MODE4;
                    break;
                case MODEL.BT4560:
                    instrument = new BT4560(scanner);
                    wire = SW1001.WIRE.MODE6;
                    break;
                case MODEL.IM3590:
                    instrument = new IM3590(scanner, MODEL.IM3590);
                    wire = SW1001.WIRE.MODE6;
                    break;
                case MODEL.IM3536:
                    instrument = new IM3590(scanner, MODEL.IM3536);
                    wire = SW1001.WIRE.MODE6;
                    break;
                case MODEL.DM7275:
                    instrument = new DM7275(scanner);
                    wire = SW1001.WIRE.MODE2;
                    break;
                case MODEL.RM3545:
                    instrument = new RM3545(scanner);
                    wire = SW1001.WIRE.MODE4;
                    break;
                case MODEL.RM3542:
                    instrument = new RM3542(scanner);
                    wire = SW1001.WIRE.MODE6;
                    break;
                case MODEL.DMM3237:
                    instrument = new DMM3237(scanner);
                    wire = SW1001.WIRE.MODE2;
                    break;
                case MODEL.BT4560sp:
                    instrument = new BT4560(scanner);
                    wire = SW1001.WIRE.MODE6;
                    break;
                case MODEL.XE505:
                    instrument = new XE505(scanner);
                    wire = SW1001.WIRE.MODE4;
                    break;
            }

            if (!instrument.OpenInterface(false))
            {
                // errorMsg is copied before Close, which replaces it only when one of its own
                // closes fails.
                errorMsg = instrument.ErrorMsg;
                this.Close();
                return false;
            }

            // Form_Basic as the start form gets the basic setup; any other start form gets the
            // Cole setup.
            if (Settings.Default.FormStartName == "Form_Basic")
            {
                if (!instrument.SetBasicParameter())
                {
                    errorMsg = instrument.ErrorMsg;
                    this.Close();
                    return false;
                }
            }
            else
            {
                if (!instrument.SetColeParameter())
                {
                    errorMsg = instrument.ErrorMsg;
                    this.Close();
                    return false;
                }            
            }

            // Wire mode and delay are sent only after the instrument accepted its parameters.
            scanner.Wire = wire;
            scanner.SetWireMode();

            scanner.Delay = Settings.Default.SetDelay;
            // If the saved text doesn't parse, delaySec stays 0 and that is what the scanner gets.
            float.TryParse(Settings.Default.SetDelaySec, out float delaySec);
            scanner.DelaySec = delaySec;
            scanner.SetDelay();

            // DM7275 のオープン
            if (CommonFunc.IsUseDM4Volt())
            {
                instrument_dm = new DM7275(scanner);
                if (!instrument_dm.OpenInterface(false))
                {
                    errorMsg = instrument_dm.ErrorMsg;
                    this.Close();
                    return false;
                }
            }

            return true;
        }

        // 関数名:Close
        // 機能説明:測定の終了処理を行う
        // パラメータ：無し
        // 戻り値:あり
        public virtual bool Close()
        {
            // Each device is closed even if an earlier close failed; these flags remember which
            // ones failed.
            bool scannerClose = true;
            bool instClose = true;
            bool dmClose = true;

            if (this.scanner != null)
            {
                if (!this.scanner.CloseInterface())
                {
                    scannerClose = false;
                }
            }
            if (instrument != null)
            {
                if (!this.instrument.CloseInterface())
                {
                    instClose = false;
                }
            }
            // The DM7275 is closed only when the option is on and the object was created.
            if (CommonFunc.IsUseDM4Volt() && instrument_dm != null)
            {
                if (!this.instrument_dm.CloseInterface())
                {
                    dmClose = false;
                }
            }

            // With several failures, the scanner's message wins, then the instrument's, then the
            // DM7275's.
            if (!scannerClose)
            {
                errorMsg = scanner.ErrorMsg;
                return false;
            }
            if (!instClose)
            {
                errorMsg = instrument.ErrorMsg;
                return false;
            }
            if (!dmClose)
            {
                errorMsg = instrument_dm.ErrorMsg;
                return false;
            }

            return true;
        }

        // 関数名:SetScannerChannel
        // 機能説明:スキャナのチャネルをセットする
        // パラメータ：
        //      int indexCh ：設定するチャネル番号
        // 戻り値:あり
        // 主な内容：
        // （１）コントローラーにある判断
        // （２）スキャナにチャンネルを送る
        // （３）チャネルが変わったときウエイトを入れる  
        public virtual bool SetScannerChannel(int indexCh)
        {
            // On failure the resource message is used rather than the scanner's own, and no
            // post-switch delay is applied.
            if (!scanner.SetScannerChannel(indexCh))
            {
                errorMsg = Resources.MsgScannerChannelError;
                return false;
            }
            // The wait comes from the instrument, so its length depends on which class Open
            // created.
            this.instrument.DelayAfterChannelChange();
            return true;
        }

        // 関数名:OpenAllChannel
        // 機能説明:スキャナの全チャネルをオープンにする
        // パラメータ：
        // 戻り値:あり
        public virtual bool OpenAllChannel()
        {
            if (!scanner.OpenAllChannel())
            {
                errorMsg = Resources.MsgScannerChannelError;
                return false;
            }

            return true;
        }

        #endregion
    }
}
