/*
 * Holds run-time state that the whole application shares through one static instance. Device
 * identity fields, manual-check selections, the UI language and a set of flags live here as plain
 * mutable properties. Nothing in this class reads them from storage or writes them out.
 */
namespace xe325Appli.Properties
{
    /// <summary>
    /// 保存しない設定（実行中だけ保持する状態）
    /// </summary>
    internal sealed class SetNotSave
    {
        /// <summary>
        /// Created once when the type is first used and returned to every caller. Calling new
        /// SetNotSave() would make a separate copy that the rest of the program never sees.
        /// </summary>
        public static SetNotSave Default { get; } = new SetNotSave();

        /// <summary>
        /// Each instrument has a Model/Serial/Version trio that starts as an empty string rather
        /// than null, so readers can compare or concatenate without null checks.
        /// </summary>
        public string BT3562Model { get; set; } = "";
        public string BT3562Serial { get; set; } = "";
        public string BT3562Version { get; set; } = "";
        public string BT4560Model { get; set; } = "";
        public string BT4560Serial { get; set; } = "";
        public string BT4560Version { get; set; } = "";
        public string BT6065Model { get; set; } = "";
        public string BT6065Serial { get; set; } = "";
        public string BT6065Version { get; set; } = "";
        public string DM7275Model { get; set; } = "";
        public string DM7275Serial { get; set; } = "";
        public string DM7275Version { get; set; } = "";
        public string DMM3237Model { get; set; } = "";
        public string DMM3237Serial { get; set; } = "";
        public string DMM3237Version { get; set; } = "";
        public string IM3536Model { get; set; } = "";
        public string IM3536Serial { get; set; } = "";
        public string IM3536Version { get; set; } = "";
        public string IM3590Model { get; set; } = "";
        public string IM3590Serial { get; set; } = "";
        public string IM3590Version { get; set; } = "";
        public string RM3542Model { get; set; } = "";
        public string RM3542Serial { get; set; } = "";
        public string RM3542Version { get; set; } = "";
        public string RM3545Model { get; set; } = "";
        public string RM3545Serial { get; set; } = "";
        public string RM3545Version { get; set; } = "";
        public string XE505Model { get; set; } = "";
        public string XE505Serial { get; set; } = "";
        public string XE505Version { get; set; } = "";
        public string ScannerModel { get; set; } = "";
        public string ScannerSerial { get; set; } = "";
        public string ScannerVersion { get; set; } = "";
        public string ScannerModuleModel { get; set; } = "";
        public string ScannerModuleSerial { get; set; } = "";
        public string ScannerModuleVersion { get; set; } = "";
        /// <summary>
        /// The relay count and its maximum are kept as strings, so callers must parse them before
        /// doing arithmetic.
        /// </summary>
        public string ScannerModuleRelay { get; set; } = "";
        public string ScannerModuleRelayMax { get; set; } = "";
        /// <summary>
        /// This is the only numeric property with a non-zero default (1). The instrument index
        /// below starts at 0.
        /// </summary>
        public decimal FormManualCheckCh { get; set; } = 1m;
        public int FormManualCheckInstrument { get; set; }
        /// <summary>
        /// Defaults to the culture name "en-US" until something assigns another value.
        /// </summary>
        public string Language { get; set; } = "en-US";
        /// <summary>
        /// All bool flags from here on, and SetPage, start at false or 0.
        /// </summary>
        public bool MeasStart { get; set; }
        public bool SetEtc { get; set; }
        public bool SetEtcBasicDummy { get; set; }
        public bool SetEtcColeDummy { get; set; }
        public bool SetEtcColeRepeat { get; set; }
        public bool SetEtcGeneralStatCode { get; set; }
        public bool SetFlagDispRefresh { get; set; }
        public int SetPage { get; set; }
        public bool UpdateCheckDone { get; set; }
    }
}
