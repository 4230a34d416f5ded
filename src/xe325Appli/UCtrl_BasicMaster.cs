/*
 * Builds a panel of sixteen labels and arranges it for the instrument model stored in the
 * application settings: one channel label, then up to five rows, each with a name, a value and a
 * unit. The constructor creates the labels in code and fills the row names and units through
 * DispInit. Sizing and placement happen only when a caller invokes BasicLayout with one of three
 * display sizes. Both DispInit and BasicLayout read the model setting on every call and choose
 * per-model helpers, so after the setting changes both must run again to keep texts and geometry
 * in step. Measurement values and judgement flags are also held as public properties, but nothing
 * here copies them into the labels; the value labels are public and are left empty here.
 */
using System;
using System.Windows.Forms;

namespace xe325Appli
{
    /// <summary>
    /// A UserControl whose labels are public fields, so any holder of the control can set their
    /// text. The per-model layout helpers are public as well and can be called directly, which
    /// bypasses the model switch in BasicLayout.
    /// </summary>
    public class UCtrl_BasicMaster : UserControl
    {
        #region 定数の宣言
        /// <summary>
        /// Display size chosen by the caller of BasicLayout. Each value selects a font size, a
        /// control size and a value-column width. Any value outside these three falls into the
        /// SMALL branch.
        /// </summary>
        public enum DISP_PTN
        {
            /// <summary>
            /// SMALL: 12-point font in a control 194 pixels wide.
            /// </summary>
            SMALL,
            /// <summary>
            /// MID: 15-point font, still 194 pixels wide but with taller rows.
            /// </summary>
            MID,
            /// <summary>
            /// LARGE: 18-point font in a control 258 pixels wide.
            /// </summary>
            LARGE
        };
        /// <summary>
        /// Font sizes in points for the three display sizes. The layouts also reuse the same number
        /// as pixels: once for the indent of the value column, and again, plus 5 or 4, for the row
        /// pitch. Changing one of these therefore moves every row and column of that size.
        /// </summary>
        public const int DEF_SIZE_FONT_SMALL = 12;
        /// <summary>
        /// For MID the row pitch becomes 15 + 5 = 20 pixels.
        /// </summary>
        public const int DEF_SIZE_FONT_MID = 15;
        /// <summary>
        /// For LARGE the pitch adds 4, not 5, giving 18 + 4 = 22 pixels between rows.
        /// </summary>
        public const int DEF_SIZE_FONT_LARGE = 18;

        /// <summary>
        /// BT3562 sizes hold the channel row plus two parameter rows. In SMALL the rows start at y
        /// = 0, 17 and 34, and the last value label ends at 34 + 18 = 52, inside the height of 54.
        /// </summary>
        public const int DEF_SIZE_BT3562_W_SMALL = 194;
        public const int DEF_SIZE_BT3562_H_SMALL = 54;
        public const int DEF_SIZE_BT3562_W_MID = 194;
        /// <summary>
        /// In MID the rows start at 0, 20 and 40, and the last value label ends at 40 + 21 = 61,
        /// below 64.
        /// </summary>
        public const int DEF_SIZE_BT3562_H_MID = 64;
        /// <summary>
        /// In LARGE the width of 258 holds the 180-pixel value column starting at x = 23 and the
        /// unit label starting at x = 203. The rows start at 0, 22 and 44, and the last one ends at
        /// 68, below 72.
        /// </summary>
        public const int DEF_SIZE_BT3562_W_LARGE = 258;
        public const int DEF_SIZE_BT3562_H_LARGE = 72;

        /// <summary>
        /// Sized for four parameter rows under the channel row. In SMALL the fourth row starts at 4
        /// × 17 = 68 and its value label ends at 86, one pixel inside 87.
        /// </summary>
        public const int DEF_SIZE_BT4560_W_SMALL = 194;
        public const int DEF_SIZE_BT4560_H_SMALL = 87;
        public const int DEF_SIZE_BT4560_W_MID = 194;
        /// <summary>
        /// In MID the fourth row starts at 80 and its value label ends at 101, within 103.
        /// </summary>
        public const int DEF_SIZE_BT4560_H_MID = 103;
        public const int DEF_SIZE_BT4560_W_LARGE = 258;
        /// <summary>
        /// In LARGE the fourth row starts at 88 and its value label ends at 112, within 120.
        /// </summary>
        public const int DEF_SIZE_BT4560_H_LARGE = 120;

        /// <summary>
        /// Sized for all five parameter rows. In SMALL the fifth row starts at 85 and its value
        /// label ends at 103, within 105.
        /// </summary>
        public const int DEF_SIZE_IM3590_W_SMALL = 194;
        public const int DEF_SIZE_IM3590_H_SMALL = 105;
        public const int DEF_SIZE_IM3590_W_MID = 194;
        /// <summary>
        /// In MID the fifth row starts at 100 and its value label ends at 121, within 125.
        /// </summary>
        public const int DEF_SIZE_IM3590_H_MID = 125;
        public const int DEF_SIZE_IM3590_W_LARGE = 258;
        /// <summary>
        /// In LARGE the fifth row starts at 110 and its value label ends at 134, within 140.
        /// </summary>
        public const int DEF_SIZE_IM3590_H_LARGE = 140;

        /// <summary>
        /// These hold the same numbers as the BT4560 set, and they are read only by the IM3536
        /// layouts.
        /// </summary>
        public const int DEF_SIZE_IM3536_W_SMALL = 194;
        public const int DEF_SIZE_IM3536_H_SMALL = 87;
        public const int DEF_SIZE_IM3536_W_MID = 194;
        public const int DEF_SIZE_IM3536_H_MID = 103;
        public const int DEF_SIZE_IM3536_W_LARGE = 258;
        public const int DEF_SIZE_IM3536_H_LARGE = 120;

        /// <summary>
        /// One parameter row. In SMALL it starts at y = 17 and its value label ends at 35, inside
        /// 37. The MID label ends at 41 of 45, and the LARGE label at 46 of 50.
        /// </summary>
        public const int DEF_SIZE_DM7275_W_SMALL = 194;
        public const int DEF_SIZE_DM7275_H_SMALL = 37;
        public const int DEF_SIZE_DM7275_W_MID = 194;
        public const int DEF_SIZE_DM7275_H_MID = 45;
        public const int DEF_SIZE_DM7275_W_LARGE = 258;
        public const int DEF_SIZE_DM7275_H_LARGE = 50;

        /// <summary>
        /// Identical to the DM7275 sizes, for a single parameter row.
        /// </summary>
        public const int DEF_SIZE_RM3545_W_SMALL = 194;
        public const int DEF_SIZE_RM3545_H_SMALL = 37;
        public const int DEF_SIZE_RM3545_W_MID = 194;
        public const int DEF_SIZE_RM3545_H_MID = 45;
        public const int DEF_SIZE_RM3545_W_LARGE = 258;
        public const int DEF_SIZE_RM3545_H_LARGE = 50;

        /// <summary>
        /// These values equal the RM3545 ones. BasicLayout lays RM3542 out with the RM3545 methods,
        /// which read the RM3545 constants rather than these.
        /// </summary>
        public const int DEF_SIZE_RM3542_W_SMALL = 194;
        public const int DEF_SIZE_RM3542_H_SMALL = 37;
        public const int DEF_SIZE_RM3542_W_MID = 194;
        public const int DEF_SIZE_RM3542_H_MID = 45;
        public const int DEF_SIZE_RM3542_W_LARGE = 258;
        public const int DEF_SIZE_RM3542_H_LARGE = 50;

        /// <summary>
        /// Also a single row, but the DMM3237 layouts use wider value columns (150, 170 and 200
        /// pixels) than the other models. The unit label therefore starts at x = 167, 190 and 223
        /// for SMALL, MID and LARGE.
        /// </summary>
        public const int DEF_SIZE_DMM3237_W_SMALL = 194;
        public const int DEF_SIZE_DMM3237_H_SMALL = 37;
        public const int DEF_SIZE_DMM3237_W_MID = 194;
        public const int DEF_SIZE_DMM3237_H_MID = 45;
        public const int DEF_SIZE_DMM3237_W_LARGE = 258;
        public const int DEF_SIZE_DMM3237_H_LARGE = 50;
        #endregion

        /// <summary>
        /// Channel label on the top row. DispClear and DispInit never change its text, so whatever
        /// text it holds survives a model change.
        /// </summary>
        public System.Windows.Forms.Label labelCh;
        /// <summary>
        /// Each parameter row is a triple. The name label auto-sizes and sits at x = 5. The value
        /// label has a fixed size, is right-aligned and is indented by the font size. The unit
        /// label auto-sizes and sits just right of the value column.
        /// </summary>
        public System.Windows.Forms.Label labelPara1;
        /// <summary>
        /// Value labels are set only to empty text by this class; their text is public for callers
        /// to fill.
        /// </summary>
        public System.Windows.Forms.Label labelPara1Data;
        public System.Windows.Forms.Label labelPara1Unit;
        public System.Windows.Forms.Label labelPara2;
        public System.Windows.Forms.Label labelPara2Data;
        public System.Windows.Forms.Label labelPara2Unit;
        public System.Windows.Forms.Label labelPara3;
        public System.Windows.Forms.Label labelPara3Data;
        public System.Windows.Forms.Label labelPara3Unit;
        public System.Windows.Forms.Label labelPara4;
        public System.Windows.Forms.Label labelPara4Data;
        public System.Windows.Forms.Label labelPara4Unit;
        public System.Windows.Forms.Label labelPara5;
        public System.Windows.Forms.Label labelPara5Data;
        public System.Windows.Forms.Label labelPara5Unit;
        /// <summary>
        /// Private and never assigned in this class, so it stays null and the check in Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Measurement state carried on the control for its callers. No display or layout method
        /// here reads these, so setting them changes nothing on screen.
        /// </summary>
        public bool FlagCcError { get; set; }
        public double OcvValueOriginal { get; set; }
        public String OcvValueStrOriginal { get; set; }
        /// <summary>
        /// Holds DateTime.MinValue until a caller sets it.
        /// </summary>
        public DateTime dt_start { get; set; }
        public double VoltDataNew { get; set; }
        public double VoltDataLast { get; set; }

        /// <summary>
        /// Per-row arrays of five entries, the same count as the parameter label rows. They are
        /// created once with the control, and the public setters let a caller swap in other arrays.
        /// Value entries start at 0.0, ValueStr entries start null and the flags start false.
        /// </summary>
        public Product.PARAMETER[] Para { get; set; } = new Product.PARAMETER[5];
        public double[] Value { get; set; } = new double[5];
        public String[] ValueStr { get; set; } = new String[5];
        public bool[] FlagJudgeFail { get; set; } = new bool[5];
        /// <summary>
        /// Four entries, one fewer than the other per-row arrays.
        /// </summary>
        public bool[] FlagJudgeOcvFail { get; set; } = new bool[4];
        /// <summary>
        /// Created empty with the control. It is a public field, so callers may replace the list
        /// itself as well as its contents.
        /// </summary>
        public System.Collections.Generic.List<PreviousData> pdList = new System.Collections.Generic.List<PreviousData>();

        /// <summary>
        /// The order of steps matters. InitializeComponent first applies the control's resources
        /// and font scaling. AddControls then creates the labels, and DispInit can only run after
        /// that because it writes their Text. SuspendLayout and ResumeLayout(false) batch the
        /// sixteen additions without forcing a layout pass. No BasicLayout call happens here, so
        /// until a caller picks a display size the labels sit at (0, 0) and the value labels have
        /// zero size.
        /// </summary>
        public UCtrl_BasicMaster()
        {
            InitializeComponent();
            SuspendLayout();
            AddControls();
            DispInit();
            ResumeLayout(false);
        }

        #region コントロール追加(デザイナーで表示しない為)
        /// <summary>
        /// Creates all sixteen labels in code and adds them to Controls in row order. Name, unit
        /// and channel labels auto-size to their text. Value labels keep a fixed box with their
        /// text aligned top-right, so numbers of different lengths end at the same x, the right
        /// edge of the value column.
        /// </summary>
        private void AddControls()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCtrl_BasicMaster));

            // A fixed single border outlines the whole control, so the size each layout method
            // assigns is the visible frame.
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            //Controlの生成と設定
            this.labelCh = new System.Windows.Forms.Label();
            this.labelCh.Name = "labelCh";
            // AutoSize lets the channel label grow with its text, so no layout method has to give
            // it a Size.
            this.labelCh.AutoSize = true;
            this.labelPara1 = new System.Windows.Forms.Label();
            this.labelPara1.Name = "labelPara1";
            this.labelPara1.AutoSize = true;
            this.labelPara1Data = new System.Windows.Forms.Label();
            this.labelPara1Data.Name = "labelPara1Data";
            // Right alignment means that, in a SMALL column 120 pixels wide, a short reading ends
            // at the same x as a long one, directly before the unit label.
            this.labelPara1Data.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelPara1Unit = new System.Windows.Forms.Label();
            this.labelPara1Unit.Name = "labelPara1Unit";
            // Unit labels auto-size, so units of different widths such as Ω or ℃ need no width
            // setting in the layouts.
            this.labelPara1Unit.AutoSize = true;
            this.labelPara2 = new System.Windows.Forms.Label();
            this.labelPara2.Name = "labelPara2";
            this.labelPara2.AutoSize = true;
            this.labelPara2Data = new System.Windows.Forms.Label();
            this.labelPara2Data.Name = "labelPara2Data";
            this.labelPara2Data.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelPara2Unit = new System.Windows.Forms.Label();
            this.labelPara2Unit.Name = "labelPara2Unit";
            this.labelPara2Unit.AutoSize = true;
            this.labelPara3 = new System.Windows.Forms.Label();
            this.labelPara3.Name = "labelPara3";
            this.labelPara3.AutoSize = true;
            this.labelPara3Data = new System.Windows.Forms.Label();
            this.labelPara3Data.Name = "labelPara3Data";
            this.labelPara3Data.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelPara3Unit = new System.Windows.Forms.Label();
            this.labelPara3Unit.Name = "labelPara3Unit";
            this.labelPara3Unit.AutoSize = true;
            this.labelPara4 = new System.Windows.Forms.Label();
            this.labelPara4.Name = "labelPara4";
            this.labelPara4.AutoSize = true;
            this.labelPara4Data = new System.Windows.Forms.Label();
            this.labelPara4Data.Name = "labelPara4Data";
            this.labelPara4Data.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelPara4Unit = new System.Windows.Forms.Label();
            this.labelPara4Unit.Name = "labelPara4Unit";
            this.labelPara4Unit.AutoSize = true;
            this.labelPara5 = new System.Windows.Forms.Label();
            this.labelPara5.Name = "labelPara5";
            this.labelPara5.AutoSize = true;
            this.labelPara5Data = new System.Windows.Forms.Label();
            this.labelPara5Data.Name = "labelPara5Data";
            this.labelPara5Data.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelPara5Unit = new System.Windows.Forms.Label();
            this.labelPara5Unit.Name = "labelPara5Unit";
            this.labelPara5Unit.AutoSize = true;

            // Adding these makes the control their parent. UserControl disposal later covers every
            // label still in this collection.
            this.Controls.Add(this.labelCh);
            this.Controls.Add(this.labelPara1);
            this.Controls.Add(this.labelPara1Data);
            this.Controls.Add(this.labelPara1Unit);
            this.Controls.Add(this.labelPara2);
            this.Controls.Add(this.labelPara2Data);
            this.Controls.Add(this.labelPara2Unit);
            this.Controls.Add(this.labelPara3);
            this.Controls.Add(this.labelPara3Data);
            this.Controls.Add(this.labelPara3Unit);
            this.Controls.Add(this.labelPara4);
            this.Controls.Add(this.labelPara4Data);
            this.Controls.Add(this.labelPara4Unit);
            this.Controls.Add(this.labelPara5);
            this.Controls.Add(this.labelPara5Data);
            this.Controls.Add(this.labelPara5Unit);

            // A value label gets its size from the model's layout. Rows the layout does not place
            // keep none, so their empty labels at (0, 0) cover no other label (Mono stacks them
            // above labelCh).
            foreach (Label l in new[] { labelPara1Data, labelPara2Data, labelPara3Data, labelPara4Data, labelPara5Data }) l.Size = System.Drawing.Size.Empty;
        }
        /// <summary>
        /// Detaches the same sixteen labels that AddControls adds. Removal does not dispose them,
        /// and the fields still refer to them, so they stay alive and can be added back.
        /// </summary>
        private void RemoveControls()
        {
            this.Controls.Remove(this.labelCh);
            this.Controls.Remove(this.labelPara1);
            this.Controls.Remove(this.labelPara1Data);
            this.Controls.Remove(this.labelPara1Unit);
            this.Controls.Remove(this.labelPara2);
            this.Controls.Remove(this.labelPara2Data);
            this.Controls.Remove(this.labelPara2Unit);
            this.Controls.Remove(this.labelPara3);
            this.Controls.Remove(this.labelPara3Data);
            this.Controls.Remove(this.labelPara3Unit);
            this.Controls.Remove(this.labelPara4);
            this.Controls.Remove(this.labelPara4Data);
            this.Controls.Remove(this.labelPara4Unit);
            this.Controls.Remove(this.labelPara5);
            this.Controls.Remove(this.labelPara5Data);
            this.Controls.Remove(this.labelPara5Unit);
        }
        #endregion

        #region コントロール 初期化処理
        /// <summary>
        /// Blanks every row, then writes the row names and units for the model in
        /// Settings.Default.SetInstrumentModelBasic, unless CommonFunc.IsOcvMeas() returns true. An
        /// unknown model number reaches the default branch and gets the BT3562 texts. The value
        /// labels are cleared too, so any reading shown before the call is gone afterwards.
        /// </summary>
        public void DispInit()
        {
            // Clearing first matters when the model changes, because each per-model helper writes
            // only the rows it uses. Without it, a five-row model's texts would stay visible after
            // switching to a one-row model.
            DispClear();

            // When IsOcvMeas returns true the method ends after clearing, so every row, names and
            // units included, stays blank.
            if (!CommonFunc.IsOcvMeas())
            {
                // The setting is stored as a number and cast to Product.MODEL. BT4560sp and XE505
                // share the BT4560 texts.
                switch ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic)
                {
                    case Product.MODEL.BT3562:
                    default:
                        DispInitBT3562();
                        break;
                    case Product.MODEL.BT4560:
                    case Product.MODEL.BT4560sp:
                    case Product.MODEL.XE505:
                        DispInitBT4560();
                        break;

                    case Product.MODEL.IM3590:
                        DispInitIM3590();
                        break;

                    case Product.MODEL.IM3536:
                        DispInitIM3536();
                        break;

                    case Product.MODEL.DM7275:
                        DispInitDM7275();
                        break;

                    case Product.MODEL.RM3545:
                        DispInitRM3545();
                        break;

                    case Product.MODEL.RM3542:
                        DispInitRM3542();
                        break;

                    case Product.MODEL.DMM3237:
                        DispInitDMM3237();
                        break;
                }
            }
        }
        /// <summary>
        /// Empties the name, value and unit labels of all five rows and leaves labelCh as it is.
        /// </summary>
        private void DispClear()
        {
            labelPara1.Text         = "";
            labelPara1Data.Text     = "";
            labelPara1Unit.Text     = "";
            labelPara2.Text         = "";
            labelPara2Data.Text     = "";
            labelPara2Unit.Text     = "";
            labelPara3.Text         = "";
            labelPara3Data.Text     = "";
            labelPara3Unit.Text     = "";
            labelPara4.Text         = "";
            labelPara4Data.Text     = "";
            labelPara4Unit.Text     = "";
            labelPara5.Text         = "";
            labelPara5Data.Text     = "";
            labelPara5Unit.Text     = "";
        }
        /// <summary>
        /// Two rows: R with Ω, then V with V. Rows 3 to 5 stay blank from DispClear.
        /// </summary>
        private void DispInitBT3562()
        {
            labelPara1.Text         = "R";
            labelPara1Unit.Text     = "Ω";
            labelPara2.Text         = "V";
            labelPara2Unit.Text     = "V";
        }
        /// <summary>
        /// Four rows. Rows 1 and 2 show "-" as both name and unit, row 3 is V in V, and row 4 is T
        /// in ℃. Row 5 stays blank.
        /// </summary>
        private void DispInitBT4560()
        {
            labelPara1.Text     = "-";
            labelPara1Unit.Text = "-";
            labelPara2.Text     = "-";
            labelPara2Unit.Text = "-";
            labelPara3.Text     = "V";
            labelPara3Unit.Text = "V";
            labelPara4.Text     = "T";
            labelPara4Unit.Text = "℃";
        }
        /// <summary>
        /// Five rows. Rows 1 to 4 show "-", and row 5 is V in V. The IM3590 layouts place all five
        /// rows.
        /// </summary>
        private void DispInitIM3590()
        {
            labelPara1.Text     = "-";
            labelPara1Unit.Text = "-";
            labelPara2.Text     = "-";
            labelPara2Unit.Text = "-";
            labelPara3.Text     = "-";
            labelPara3Unit.Text = "-";
            labelPara4.Text     = "-";
            labelPara4Unit.Text = "-";
            labelPara5.Text     = "V";
            labelPara5Unit.Text = "V";
        }
        /// <summary>
        /// Rows 1 to 4 show "-". Row 5 is placed by the IM3536 layouts but keeps the empty texts
        /// from DispClear.
        /// </summary>
        private void DispInitIM3536()
        {
            labelPara1.Text     = "-";
            labelPara1Unit.Text = "-";
            labelPara2.Text     = "-";
            labelPara2Unit.Text = "-";
            labelPara3.Text     = "-";
            labelPara3Unit.Text = "-";
            labelPara4.Text     = "-";
            labelPara4Unit.Text = "-";
        }
        /// <summary>
        /// A single row, V in V.
        /// </summary>
        private void DispInitDM7275()
        {
            labelPara1.Text     = "V";
            labelPara1Unit.Text = "V";
        }
        /// <summary>
        /// A single row, R in Ω.
        /// </summary>
        private void DispInitRM3545()
        {
            labelPara1.Text     = "R";
            labelPara1Unit.Text = "Ω";
        }
        /// <summary>
        /// Same texts as RM3545, a single row R in Ω.
        /// </summary>
        private void DispInitRM3542()
        {
            labelPara1.Text     = "R";
            labelPara1Unit.Text = "Ω";
        }
        /// <summary>
        /// Sets the row-1 name and unit to empty strings, the same state DispClear already left, so
        /// this model shows no name or unit text.
        /// </summary>
        private void DispInitDMM3237()
        {
            labelPara1.Text = "";
            labelPara1Unit.Text = "";
        }
        #endregion

        #region サイズ変更時のレイアウト変更処理

        /// <summary>
        /// Chooses one per-model layout method for the requested size, then makes sure every value
        /// label is at least PreferredHeight tall. Both switches fall back: an unknown DISP_PTN
        /// counts as SMALL and an unknown model as BT3562. Value labels of rows that no layout call
        /// has ever placed keep the zero width set in AddControls. Even if the height check gives
        /// them a height, they still cover nothing.
        /// </summary>
        public void BasicLayout(DISP_PTN dispPtn)
        {
            switch (dispPtn)
            {
                case DISP_PTN.SMALL:
                default:
                    {
                        // The model is read from the settings here rather than passed in. It has
                        // to match the one DispInit used, or the texts will not line up with the
                        // geometry.
                        switch ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic)
                        {
                            case Product.MODEL.BT3562:
                            default:
                                LayoutBT3562Small();
                                break;

                            case Product.MODEL.BT4560:
                            case Product.MODEL.BT4560sp:
                            case Product.MODEL.XE505:
                                LayoutBT4560Small();
                                break;

                            case Product.MODEL.IM3590:
                                LayoutIM3590Small();
                                break;

                            case Product.MODEL.IM3536:
                                LayoutIM3536Small();
                                break;

                            case Product.MODEL.DM7275:
                                LayoutDM7275Small();
                                break;

                            case Product.MODEL.RM3545:
                                LayoutRM3545Small();
                                break;

                            // RM3542 reuses the RM3545 layout. The two constant sets hold the same
                            // numbers, so the geometry comes out identical.
                            case Product.MODEL.RM3542:
                                LayoutRM3545Small();
                                break;

                            case Product.MODEL.DMM3237:
                                LayoutDMM3237Small();
                                break;
                        }
                    }
                    break;

                case DISP_PTN.MID:
                    {
                        switch ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic)
                        {
                            case Product.MODEL.BT3562:
                            default:
                                LayoutBT3562Mid();
                                break;

                            case Product.MODEL.BT4560:
                            case Product.MODEL.BT4560sp:
                            case Product.MODEL.XE505:
                                LayoutBT4560Mid();
                                break;

                            case Product.MODEL.IM3590:
                                LayoutIM3590Mid();
                                break;

                            case Product.MODEL.IM3536:
                                LayoutIM3536Mid();
                                break;

                            case Product.MODEL.DM7275:
                                LayoutDM7275Mid();
                                break;

                            case Product.MODEL.RM3545:
                                LayoutRM3545Mid();
                                break;

                            // As in the SMALL branch, RM3542 is laid out by the RM3545 method.
                            case Product.MODEL.RM3542:
                                LayoutRM3545Mid();
                                break;

                            case Product.MODEL.DMM3237:
                                LayoutDMM3237Mid();
                                break;
                        }
                    }
                    break;

                case DISP_PTN.LARGE:
                    {
                        switch ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic)
                        {
                            case Product.MODEL.BT3562:
                            default:
                                LayoutBT3562Large();
                                break;

                            case Product.MODEL.BT4560:
                            case Product.MODEL.BT4560sp:
                            case Product.MODEL.XE505:
                                LayoutBT4560Large();
                                break;

                            case Product.MODEL.IM3590:
                                LayoutIM3590Large();
                                break;

                            case Product.MODEL.IM3536:
                                LayoutIM3536Large();
                                break;

                            case Product.MODEL.DM7275:
                                LayoutDM7275Large();
                                break;

                            case Product.MODEL.RM3545:
                                LayoutRM3545Large();
                                break;

                            // RM3542 again reuses the RM3545 method, here for LARGE.
                            case Product.MODEL.RM3542:
                                LayoutRM3545Large();
                                break;

                            case Product.MODEL.DMM3237:
                                LayoutDMM3237Large();
                                break;
                        }
                    }
                    break;
            }
            // Mono draws no text in a label lower than one line of its font, and its stand-in for
            // MS UI Gothic is taller than FONTSIZE + 6.
            foreach (Label l in new[] { labelPara1Data, labelPara2Data, labelPara3Data, labelPara4Data, labelPara5Data }) l.Height = Math.Max(l.Height, l.PreferredHeight);
        }
        /// <summary>
        /// Resizes the control to 194 × 54 and places the channel row and two parameter rows in a
        /// 12-point font. The pitch is 12 + 5 = 17, so rows start at y = 0, 17 and 34. Name labels
        /// sit at x = 5, value labels at x = 5 + 12 = 17 with size 120 × 18, and unit labels at x =
        /// 17 + 120 = 137. Rows 3 to 5 are not touched and keep whatever position an earlier layout
        /// gave them.
        /// </summary>
        public void LayoutBT3562Small()
        {
            // BASE_W is the left margin of every row and BASE_H the top of the channel row. All
            // other coordinates are offsets from these two.
            int BASE_W = 5;
            int BASE_H = 0;
            int FORM_W = DEF_SIZE_BT3562_W_SMALL;
            int FORM_H = DEF_SIZE_BT3562_H_SMALL;
            // OFFSET_W is the width of the value column. It is also the distance from the value
            // label's left edge to the unit label.
            int OFFSET_W = 120;

            int FONTSIZE = DEF_SIZE_FONT_SMALL;
            int FONTSIZE_OFFSET = FONTSIZE + 5;

            // The size set here replaces whatever size the resources gave the control. The border
            // added in AddControls is drawn around this box.
            this.Size = new System.Drawing.Size(FORM_W, FORM_H);

            // A new Font object is created on each call and shared by every label this method
            // sets.
            System.Drawing.Font UI_FONT = new System.Drawing.Font("MS UI Gothic", FONTSIZE);

            labelCh.Font = UI_FONT;
            // Row 0 holds only the channel label. The multiplier 0 keeps the same pattern as the
            // rows below.
            labelCh.Location = new System.Drawing.Point((BASE_W), (BASE_H + (0 * FONTSIZE_OFFSET)));

            labelPara1.Font = UI_FONT;
            labelPara1.Location = new System.Drawing.Point((BASE_W), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Font = UI_FONT;
            labelPara1Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (1 * FONTSIZE_OFFSET)));
            // The height 12 + 6 = 18 is one pixel more than the 17-pixel pitch, so consecutive
            // value labels overlap by one pixel. BasicLayout may then raise the height further.
            labelPara1Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara1Unit.Font = UI_FONT;
            // The unit label's x equals the value label's x plus its width, so the two labels
            // touch. Changing OFFSET_W moves the unit label with it.
            labelPara1Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (1 * FONTSIZE_OFFSET)));

            labelPara2.Font = UI_FONT;
            labelPara2.Location = new System.Drawing.Point((BASE_W), (BASE_H + (2 * FONTSIZE_OFFSET)));
            labelPara2Data.Font = UI_FONT;
            labelPara2Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (2 * FONTSIZE_OFFSET)));
            labelPara2Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara2Unit.Font = UI_FONT;
            labelPara2Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (2 * FONTSIZE_OFFSET)));

        }
        /// <summary>
        /// Same structure as the SMALL variant, with 15-point text in a 194 × 64 control. A pitch
        /// of 20 puts rows at 0, 20 and 40. Value labels sit at x = 20 with size 145 × 21, and unit
        /// labels at x = 165.
        /// </summary>
        public void LayoutBT3562Mid()
        {
            int BASE_W = 5;
            int BASE_H = 0;
            int FORM_W = DEF_SIZE_BT3562_W_MID;
            int FORM_H = DEF_SIZE_BT3562_H_MID;
            int OFFSET_W = 145;

            int FONTSIZE = DEF_SIZE_FONT_MID;
            int FONTSIZE_OFFSET = FONTSIZE + 5;

            this.Size = new System.Drawing.Size(FORM_W, FORM_H);

            System.Drawing.Font UI_FONT = new System.Drawing.Font("MS UI Gothic", FONTSIZE);

            labelCh.Font = UI_FONT;
            labelCh.Location = new System.Drawing.Point((BASE_W), (BASE_H + (0 * FONTSIZE_OFFSET)));

            labelPara1.Font = UI_FONT;
            labelPara1.Location = new System.Drawing.Point((BASE_W), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Font = UI_FONT;
            labelPara1Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara1Unit.Font = UI_FONT;
            labelPara1Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (1 * FONTSIZE_OFFSET)));

            labelPara2.Font = UI_FONT;
            labelPara2.Location = new System.Drawing.Point((BASE_W), (BASE_H + (2 * FONTSIZE_OFFSET)));
            labelPara2Data.Font = UI_FONT;
            labelPara2Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (2 * FONTSIZE_OFFSET)));
            labelPara2Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara2Unit.Font = UI_FONT;
            labelPara2Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (2 * FONTSIZE_OFFSET)));

        }
        /// <summary>
        /// With 18-point text the pitch is only 18 + 4 = 22, so rows sit at 0, 22 and 44 in a 258 ×
        /// 72 control. Value labels start at x = 23 with size 180 × 24, and unit labels begin at x
        /// = 203.
        /// </summary>
        public void LayoutBT3562Large()
        {
            int BASE_W = 5;
            int BASE_H = 0;
            int FORM_W = DEF_SIZE_BT3562_W_LARGE;
            int FORM_H = DEF_SIZE_BT3562_H_LARGE;
            int OFFSET_W = 180;

            int FONTSIZE = DEF_SIZE_FONT_LARGE;
            // Only the LARGE layouts add 4 rather than 5 to the font size.
            int FONTSIZE_OFFSET = FONTSIZE + 4;

            this.Size = new System.Drawing.Size(FORM_W, FORM_H);

            System.Drawing.Font UI_FONT = new System.Drawing.Font("MS UI Gothic", FONTSIZE);

            labelCh.Font = UI_FONT;
            labelCh.Location = new System.Drawing.Point((BASE_W), (BASE_H + (0 * FONTSIZE_OFFSET)));

            labelPara1.Font = UI_FONT;
            labelPara1.Location = new System.Drawing.Point((BASE_W), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Font = UI_FONT;
            labelPara1Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara1Unit.Font = UI_FONT;
            labelPara1Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (1 * FONTSIZE_OFFSET)));

            labelPara2.Font = UI_FONT;
            labelPara2.Location = new System.Drawing.Point((BASE_W), (BASE_H + (2 * FONTSIZE_OFFSET)));
            labelPara2Data.Font = UI_FONT;
            labelPara2Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (2 * FONTSIZE_OFFSET)));
            labelPara2Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara2Unit.Font = UI_FONT;
            labelPara2Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (2 * FONTSIZE_OFFSET)));

        }

        /// <summary>
        /// Places four parameter rows in a 194 × 87 control; BT4560, BT4560sp and XE505 all use
        /// this layout. Row n starts at y = 17 × n, so row 4 is at 68 and its value label ends at
        /// 86. Row 5 is left alone.
        /// </summary>
        public void LayoutBT4560Small()
        {
            int BASE_W = 5;
            int BASE_H = 0;
            int FORM_W = DEF_SIZE_BT4560_W_SMALL;
            int FORM_H = DEF_SIZE_BT4560_H_SMALL;
            int OFFSET_W = 120;

            int FONTSIZE = DEF_SIZE_FONT_SMALL;
            int FONTSIZE_OFFSET = FONTSIZE + 5;

            this.Size = new System.Drawing.Size(FORM_W, FORM_H);

            System.Drawing.Font UI_FONT = new System.Drawing.Font("MS UI Gothic", FONTSIZE);

            labelCh.Font = UI_FONT;
            labelCh.Location = new System.Drawing.Point((BASE_W), (BASE_H + (0 * FONTSIZE_OFFSET)));

            labelPara1.Font = UI_FONT;
            labelPara1.Location = new System.Drawing.Point((BASE_W), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Font = UI_FONT;
            labelPara1Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara1Unit.Font = UI_FONT;
            labelPara1Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (1 * FONTSIZE_OFFSET)));

            labelPara2.Font = UI_FONT;
            labelPara2.Location = new System.Drawing.Point((BASE_W), (BASE_H + (2 * FONTSIZE_OFFSET)));
            labelPara2Data.Font = UI_FONT;
            labelPara2Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (2 * FONTSIZE_OFFSET)));
            labelPara2Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara2Unit.Font = UI_FONT;
            labelPara2Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (2 * FONTSIZE_OFFSET)));

            labelPara3.Font = UI_FONT;
            labelPara3.Location = new System.Drawing.Point((BASE_W), (BASE_H + (3 * FONTSIZE_OFFSET)));
            labelPara3Data.Font = UI_FONT;
            labelPara3Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (3 * FONTSIZE_OFFSET)));
            labelPara3Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara3Unit.Font = UI_FONT;
            labelPara3Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (3 * FONTSIZE_OFFSET)));

            // Row 4 is the last one this layout places, at y = 4 × 17 = 68.
            labelPara4.Font = UI_FONT;
            labelPara4.Location = new System.Drawing.Point((BASE_W), (BASE_H + (4 * FONTSIZE_OFFSET)));
            labelPara4Data.Font = UI_FONT;
            labelPara4Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (4 * FONTSIZE_OFFSET)));
            labelPara4Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara4Unit.Font = UI_FONT;
            labelPara4Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (4 * FONTSIZE_OFFSET)));

        }
        /// <summary>
        /// Four rows in 15-point text. Row 4 starts at 4 × 20 = 80, and its 21-pixel value label
        /// ends at 101, inside the height of 103. The columns match the other MID layouts: value
        /// labels at x = 20, unit labels at x = 165.
        /// </summary>
        public void LayoutBT4560Mid()
        {
            int BASE_W = 5;
            int BASE_H = 0;
            int FORM_W = DEF_SIZE_BT4560_W_MID;
            int FORM_H = DEF_SIZE_BT4560_H_MID;
            int OFFSET_W = 145;

            int FONTSIZE = DEF_SIZE_FONT_MID;
            int FONTSIZE_OFFSET = FONTSIZE + 5;

            this.Size = new System.Drawing.Size(FORM_W, FORM_H);

            System.Drawing.Font UI_FONT = new System.Drawing.Font("MS UI Gothic", FONTSIZE);

            labelCh.Font = UI_FONT;
            labelCh.Location = new System.Drawing.Point((BASE_W), (BASE_H + (0 * FONTSIZE_OFFSET)));

            labelPara1.Font = UI_FONT;
            labelPara1.Location = new System.Drawing.Point((BASE_W), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Font = UI_FONT;
            labelPara1Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara1Unit.Font = UI_FONT;
            labelPara1Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (1 * FONTSIZE_OFFSET)));

            labelPara2.Font = UI_FONT;
            labelPara2.Location = new System.Drawing.Point((BASE_W), (BASE_H + (2 * FONTSIZE_OFFSET)));
            labelPara2Data.Font = UI_FONT;
            labelPara2Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (2 * FONTSIZE_OFFSET)));
            labelPara2Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara2Unit.Font = UI_FONT;
            labelPara2Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (2 * FONTSIZE_OFFSET)));

            labelPara3.Font = UI_FONT;
            labelPara3.Location = new System.Drawing.Point((BASE_W), (BASE_H + (3 * FONTSIZE_OFFSET)));
            labelPara3Data.Font = UI_FONT;
            labelPara3Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (3 * FONTSIZE_OFFSET)));
            labelPara3Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara3Unit.Font = UI_FONT;
            labelPara3Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (3 * FONTSIZE_OFFSET)));

            labelPara4.Font = UI_FONT;
            labelPara4.Location = new System.Drawing.Point((BASE_W), (BASE_H + (4 * FONTSIZE_OFFSET)));
            labelPara4Data.Font = UI_FONT;
            labelPara4Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (4 * FONTSIZE_OFFSET)));
            labelPara4Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara4Unit.Font = UI_FONT;
            labelPara4Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (4 * FONTSIZE_OFFSET)));

        }
        /// <summary>
        /// Four rows in 18-point text in a 258 × 120 control. Row 4 starts at 4 × 22 = 88 and its
        /// value label ends at 112, leaving 8 pixels of empty margin below.
        /// </summary>
        public void LayoutBT4560Large()
        {
            int BASE_W = 5;
            int BASE_H = 0;
            int FORM_W = DEF_SIZE_BT4560_W_LARGE;
            int FORM_H = DEF_SIZE_BT4560_H_LARGE;
            int OFFSET_W = 180;

            int FONTSIZE = DEF_SIZE_FONT_LARGE;
            int FONTSIZE_OFFSET = FONTSIZE + 4;

            this.Size = new System.Drawing.Size(FORM_W, FORM_H);

            System.Drawing.Font UI_FONT = new System.Drawing.Font("MS UI Gothic", FONTSIZE);

            labelCh.Font = UI_FONT;
            labelCh.Location = new System.Drawing.Point((BASE_W), (BASE_H + (0 * FONTSIZE_OFFSET)));

            labelPara1.Font = UI_FONT;
            labelPara1.Location = new System.Drawing.Point((BASE_W), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Font = UI_FONT;
            labelPara1Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara1Unit.Font = UI_FONT;
            labelPara1Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (1 * FONTSIZE_OFFSET)));

            labelPara2.Font = UI_FONT;
            labelPara2.Location = new System.Drawing.Point((BASE_W), (BASE_H + (2 * FONTSIZE_OFFSET)));
            labelPara2Data.Font = UI_FONT;
            labelPara2Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (2 * FONTSIZE_OFFSET)));
            labelPara2Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara2Unit.Font = UI_FONT;
            labelPara2Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (2 * FONTSIZE_OFFSET)));

            labelPara3.Font = UI_FONT;
            labelPara3.Location = new System.Drawing.Point((BASE_W), (BASE_H + (3 * FONTSIZE_OFFSET)));
            labelPara3Data.Font = UI_FONT;
            labelPara3Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (3 * FONTSIZE_OFFSET)));
            labelPara3Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara3Unit.Font = UI_FONT;
            labelPara3Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (3 * FONTSIZE_OFFSET)));

            labelPara4.Font = UI_FONT;
            labelPara4.Location = new System.Drawing.Point((BASE_W), (BASE_H + (4 * FONTSIZE_OFFSET)));
            labelPara4Data.Font = UI_FONT;
            labelPara4Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (4 * FONTSIZE_OFFSET)));
            labelPara4Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara4Unit.Font = UI_FONT;
            labelPara4Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (4 * FONTSIZE_OFFSET)));

        }

        /// <summary>
        /// Uses all five parameter rows. In the 194 × 105 control, row 5 starts at 85 and its value
        /// label ends at 103. Only these and the IM3536 layouts give labelPara5 and its row a font
        /// and a position.
        /// </summary>
        public void LayoutIM3590Small()
        {
            int BASE_W = 5;
            int BASE_H = 0;
            int FORM_W = DEF_SIZE_IM3590_W_SMALL;
            int FORM_H = DEF_SIZE_IM3590_H_SMALL;
            int OFFSET_W = 120;

            int FONTSIZE = DEF_SIZE_FONT_SMALL;
            int FONTSIZE_OFFSET = FONTSIZE + 5;

            this.Size = new System.Drawing.Size(FORM_W, FORM_H);

            System.Drawing.Font UI_FONT = new System.Drawing.Font("MS UI Gothic", FONTSIZE);

            labelCh.Font = UI_FONT;
            labelCh.Location = new System.Drawing.Point((BASE_W), (BASE_H + (0 * FONTSIZE_OFFSET)));

            labelPara1.Font = UI_FONT;
            labelPara1.Location = new System.Drawing.Point((BASE_W), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Font = UI_FONT;
            labelPara1Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara1Unit.Font = UI_FONT;
            labelPara1Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (1 * FONTSIZE_OFFSET)));

            labelPara2.Font = UI_FONT;
            labelPara2.Location = new System.Drawing.Point((BASE_W), (BASE_H + (2 * FONTSIZE_OFFSET)));
            labelPara2Data.Font = UI_FONT;
            labelPara2Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (2 * FONTSIZE_OFFSET)));
            labelPara2Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara2Unit.Font = UI_FONT;
            labelPara2Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (2 * FONTSIZE_OFFSET)));

            labelPara3.Font = UI_FONT;
            labelPara3.Location = new System.Drawing.Point((BASE_W), (BASE_H + (3 * FONTSIZE_OFFSET)));
            labelPara3Data.Font = UI_FONT;
            labelPara3Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (3 * FONTSIZE_OFFSET)));
            labelPara3Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara3Unit.Font = UI_FONT;
            labelPara3Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (3 * FONTSIZE_OFFSET)));

            labelPara4.Font = UI_FONT;
            labelPara4.Location = new System.Drawing.Point((BASE_W), (BASE_H + (4 * FONTSIZE_OFFSET)));
            labelPara4Data.Font = UI_FONT;
            labelPara4Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (4 * FONTSIZE_OFFSET)));
            labelPara4Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara4Unit.Font = UI_FONT;
            labelPara4Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (4 * FONTSIZE_OFFSET)));

            // Row 5 sits at y = 5 × 17 = 85, with the same columns as the rows above.
            labelPara5.Font = UI_FONT;
            labelPara5.Location = new System.Drawing.Point((BASE_W), (BASE_H + (5 * FONTSIZE_OFFSET)));
            labelPara5Data.Font = UI_FONT;
            labelPara5Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (5 * FONTSIZE_OFFSET)));
            labelPara5Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara5Unit.Font = UI_FONT;
            labelPara5Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (5 * FONTSIZE_OFFSET)));

        }
        /// <summary>
        /// Five rows in 15-point text. Row 5 starts at 100, and its 145 × 21 value label ends at
        /// 121 in a control 125 pixels high.
        /// </summary>
        public void LayoutIM3590Mid()
        {
            int BASE_W = 5;
            int BASE_H = 0;
            int FORM_W = DEF_SIZE_IM3590_W_MID;
            int FORM_H = DEF_SIZE_IM3590_H_MID;
            int OFFSET_W = 145;

            int FONTSIZE = DEF_SIZE_FONT_MID;
            int FONTSIZE_OFFSET = FONTSIZE + 5;

            this.Size = new System.Drawing.Size(FORM_W, FORM_H);

            System.Drawing.Font UI_FONT = new System.Drawing.Font("MS UI Gothic", FONTSIZE);

            labelCh.Font = UI_FONT;
            labelCh.Location = new System.Drawing.Point((BASE_W), (BASE_H + (0 * FONTSIZE_OFFSET)));

            labelPara1.Font = UI_FONT;
            labelPara1.Location = new System.Drawing.Point((BASE_W), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Font = UI_FONT;
            labelPara1Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara1Unit.Font = UI_FONT;
            labelPara1Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (1 * FONTSIZE_OFFSET)));

            labelPara2.Font = UI_FONT;
            labelPara2.Location = new System.Drawing.Point((BASE_W), (BASE_H + (2 * FONTSIZE_OFFSET)));
            labelPara2Data.Font = UI_FONT;
            labelPara2Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (2 * FONTSIZE_OFFSET)));
            labelPara2Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara2Unit.Font = UI_FONT;
            labelPara2Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (2 * FONTSIZE_OFFSET)));

            labelPara3.Font = UI_FONT;
            labelPara3.Location = new System.Drawing.Point((BASE_W), (BASE_H + (3 * FONTSIZE_OFFSET)));
            labelPara3Data.Font = UI_FONT;
            labelPara3Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (3 * FONTSIZE_OFFSET)));
            labelPara3Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara3Unit.Font = UI_FONT;
            labelPara3Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (3 * FONTSIZE_OFFSET)));

            labelPara4.Font = UI_FONT;
            labelPara4.Location = new System.Drawing.Point((BASE_W), (BASE_H + (4 * FONTSIZE_OFFSET)));
            labelPara4Data.Font = UI_FONT;
            labelPara4Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (4 * FONTSIZE_OFFSET)));
            labelPara4Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara4Unit.Font = UI_FONT;
            labelPara4Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (4 * FONTSIZE_OFFSET)));

            labelPara5.Font = UI_FONT;
            labelPara5.Location = new System.Drawing.Point((BASE_W), (BASE_H + (5 * FONTSIZE_OFFSET)));
            labelPara5Data.Font = UI_FONT;
            labelPara5Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (5 * FONTSIZE_OFFSET)));
            labelPara5Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara5Unit.Font = UI_FONT;
            labelPara5Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (5 * FONTSIZE_OFFSET)));

        }
        /// <summary>
        /// Five rows in 18-point text. Row 5 starts at 110 and ends at 134 of 140. The width of 258
        /// leaves 258 − 203 = 55 pixels for each unit label.
        /// </summary>
        public void LayoutIM3590Large()
        {
            int BASE_W = 5;
            int BASE_H = 0;
            int FORM_W = DEF_SIZE_IM3590_W_LARGE;
            int FORM_H = DEF_SIZE_IM3590_H_LARGE;
            int OFFSET_W = 180;

            int FONTSIZE = DEF_SIZE_FONT_LARGE;
            int FONTSIZE_OFFSET = FONTSIZE + 4;

            this.Size = new System.Drawing.Size(FORM_W, FORM_H);

            System.Drawing.Font UI_FONT = new System.Drawing.Font("MS UI Gothic", FONTSIZE);

            labelCh.Font = UI_FONT;
            labelCh.Location = new System.Drawing.Point((BASE_W), (BASE_H + (0 * FONTSIZE_OFFSET)));

            labelPara1.Font = UI_FONT;
            labelPara1.Location = new System.Drawing.Point((BASE_W), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Font = UI_FONT;
            labelPara1Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara1Unit.Font = UI_FONT;
            labelPara1Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (1 * FONTSIZE_OFFSET)));

            labelPara2.Font = UI_FONT;
            labelPara2.Location = new System.Drawing.Point((BASE_W), (BASE_H + (2 * FONTSIZE_OFFSET)));
            labelPara2Data.Font = UI_FONT;
            labelPara2Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (2 * FONTSIZE_OFFSET)));
            labelPara2Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara2Unit.Font = UI_FONT;
            labelPara2Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (2 * FONTSIZE_OFFSET)));

            labelPara3.Font = UI_FONT;
            labelPara3.Location = new System.Drawing.Point((BASE_W), (BASE_H + (3 * FONTSIZE_OFFSET)));
            labelPara3Data.Font = UI_FONT;
            labelPara3Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (3 * FONTSIZE_OFFSET)));
            labelPara3Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara3Unit.Font = UI_FONT;
            labelPara3Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (3 * FONTSIZE_OFFSET)));

            labelPara4.Font = UI_FONT;
            labelPara4.Location = new System.Drawing.Point((BASE_W), (BASE_H + (4 * FONTSIZE_OFFSET)));
            labelPara4Data.Font = UI_FONT;
            labelPara4Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (4 * FONTSIZE_OFFSET)));
            labelPara4Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara4Unit.Font = UI_FONT;
            labelPara4Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (4 * FONTSIZE_OFFSET)));

            labelPara5.Font = UI_FONT;
            labelPara5.Location = new System.Drawing.Point((BASE_W), (BASE_H + (5 * FONTSIZE_OFFSET)));
            labelPara5Data.Font = UI_FONT;
            labelPara5Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (5 * FONTSIZE_OFFSET)));
            labelPara5Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara5Unit.Font = UI_FONT;
            labelPara5Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (5 * FONTSIZE_OFFSET)));

        }

        /// <summary>
        /// Places the same five rows and columns as LayoutIM3590Small, but sizes the control from
        /// the IM3536 constants to 194 × 87.
        /// </summary>
        public void LayoutIM3536Small()
        {
            int BASE_W = 5;
            int BASE_H = 0;
            int FORM_W = DEF_SIZE_IM3536_W_SMALL;
            int FORM_H = DEF_SIZE_IM3536_H_SMALL;
            int OFFSET_W = 120;

            int FONTSIZE = DEF_SIZE_FONT_SMALL;
            int FONTSIZE_OFFSET = FONTSIZE + 5;

            this.Size = new System.Drawing.Size(FORM_W, FORM_H);

            System.Drawing.Font UI_FONT = new System.Drawing.Font("MS UI Gothic", FONTSIZE);

            labelCh.Font = UI_FONT;
            labelCh.Location = new System.Drawing.Point((BASE_W), (BASE_H + (0 * FONTSIZE_OFFSET)));

            labelPara1.Font = UI_FONT;
            labelPara1.Location = new System.Drawing.Point((BASE_W), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Font = UI_FONT;
            labelPara1Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara1Unit.Font = UI_FONT;
            labelPara1Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (1 * FONTSIZE_OFFSET)));

            labelPara2.Font = UI_FONT;
            labelPara2.Location = new System.Drawing.Point((BASE_W), (BASE_H + (2 * FONTSIZE_OFFSET)));
            labelPara2Data.Font = UI_FONT;
            labelPara2Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (2 * FONTSIZE_OFFSET)));
            labelPara2Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara2Unit.Font = UI_FONT;
            labelPara2Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (2 * FONTSIZE_OFFSET)));

            labelPara3.Font = UI_FONT;
            labelPara3.Location = new System.Drawing.Point((BASE_W), (BASE_H + (3 * FONTSIZE_OFFSET)));
            labelPara3Data.Font = UI_FONT;
            labelPara3Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (3 * FONTSIZE_OFFSET)));
            labelPara3Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara3Unit.Font = UI_FONT;
            labelPara3Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (3 * FONTSIZE_OFFSET)));

            labelPara4.Font = UI_FONT;
            labelPara4.Location = new System.Drawing.Point((BASE_W), (BASE_H + (4 * FONTSIZE_OFFSET)));
            labelPara4Data.Font = UI_FONT;
            labelPara4Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (4 * FONTSIZE_OFFSET)));
            labelPara4Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara4Unit.Font = UI_FONT;
            labelPara4Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (4 * FONTSIZE_OFFSET)));

            labelPara5.Font = UI_FONT;
            labelPara5.Location = new System.Drawing.Point((BASE_W), (BASE_H + (5 * FONTSIZE_OFFSET)));
            labelPara5Data.Font = UI_FONT;
            labelPara5Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (5 * FONTSIZE_OFFSET)));
            labelPara5Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara5Unit.Font = UI_FONT;
            labelPara5Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (5 * FONTSIZE_OFFSET)));

        }
        /// <summary>
        /// Five rows as in the IM3590 MID layout, with the control sized 194 × 103 from the IM3536
        /// constants.
        /// </summary>
        public void LayoutIM3536Mid()
        {
            int BASE_W = 5;
            int BASE_H = 0;
            int FORM_W = DEF_SIZE_IM3536_W_MID;
            int FORM_H = DEF_SIZE_IM3536_H_MID;
            int OFFSET_W = 145;

            int FONTSIZE = DEF_SIZE_FONT_MID;
            int FONTSIZE_OFFSET = FONTSIZE + 5;

            this.Size = new System.Drawing.Size(FORM_W, FORM_H);

            System.Drawing.Font UI_FONT = new System.Drawing.Font("MS UI Gothic", FONTSIZE);

            labelCh.Font = UI_FONT;
            labelCh.Location = new System.Drawing.Point((BASE_W), (BASE_H + (0 * FONTSIZE_OFFSET)));

            labelPara1.Font = UI_FONT;
            labelPara1.Location = new System.Drawing.Point((BASE_W), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Font = UI_FONT;
            labelPara1Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara1Unit.Font = UI_FONT;
            labelPara1Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (1 * FONTSIZE_OFFSET)));

            labelPara2.Font = UI_FONT;
            labelPara2.Location = new System.Drawing.Point((BASE_W), (BASE_H + (2 * FONTSIZE_OFFSET)));
            labelPara2Data.Font = UI_FONT;
            labelPara2Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (2 * FONTSIZE_OFFSET)));
            labelPara2Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara2Unit.Font = UI_FONT;
            labelPara2Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (2 * FONTSIZE_OFFSET)));

            labelPara3.Font = UI_FONT;
            labelPara3.Location = new System.Drawing.Point((BASE_W), (BASE_H + (3 * FONTSIZE_OFFSET)));
            labelPara3Data.Font = UI_FONT;
            labelPara3Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (3 * FONTSIZE_OFFSET)));
            labelPara3Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara3Unit.Font = UI_FONT;
            labelPara3Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (3 * FONTSIZE_OFFSET)));

            labelPara4.Font = UI_FONT;
            labelPara4.Location = new System.Drawing.Point((BASE_W), (BASE_H + (4 * FONTSIZE_OFFSET)));
            labelPara4Data.Font = UI_FONT;
            labelPara4Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (4 * FONTSIZE_OFFSET)));
            labelPara4Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara4Unit.Font = UI_FONT;
            labelPara4Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (4 * FONTSIZE_OFFSET)));

            labelPara5.Font = UI_FONT;
            labelPara5.Location = new System.Drawing.Point((BASE_W), (BASE_H + (5 * FONTSIZE_OFFSET)));
            labelPara5Data.Font = UI_FONT;
            labelPara5Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (5 * FONTSIZE_OFFSET)));
            labelPara5Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara5Unit.Font = UI_FONT;
            labelPara5Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (5 * FONTSIZE_OFFSET)));

        }
        /// <summary>
        /// Five rows as in the IM3590 LARGE layout, with the control sized 258 × 120 from the
        /// IM3536 constants.
        /// </summary>
        public void LayoutIM3536Large()
        {
            int BASE_W = 5;
            int BASE_H = 0;
            int FORM_W = DEF_SIZE_IM3536_W_LARGE;
            int FORM_H = DEF_SIZE_IM3536_H_LARGE;
            int OFFSET_W = 180;

            int FONTSIZE = DEF_SIZE_FONT_LARGE;
            int FONTSIZE_OFFSET = FONTSIZE + 4;

            this.Size = new System.Drawing.Size(FORM_W, FORM_H);

            System.Drawing.Font UI_FONT = new System.Drawing.Font("MS UI Gothic", FONTSIZE);

            labelCh.Font = UI_FONT;
            labelCh.Location = new System.Drawing.Point((BASE_W), (BASE_H + (0 * FONTSIZE_OFFSET)));

            labelPara1.Font = UI_FONT;
            labelPara1.Location = new System.Drawing.Point((BASE_W), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Font = UI_FONT;
            labelPara1Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara1Unit.Font = UI_FONT;
            labelPara1Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (1 * FONTSIZE_OFFSET)));

            labelPara2.Font = UI_FONT;
            labelPara2.Location = new System.Drawing.Point((BASE_W), (BASE_H + (2 * FONTSIZE_OFFSET)));
            labelPara2Data.Font = UI_FONT;
            labelPara2Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (2 * FONTSIZE_OFFSET)));
            labelPara2Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara2Unit.Font = UI_FONT;
            labelPara2Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (2 * FONTSIZE_OFFSET)));

            labelPara3.Font = UI_FONT;
            labelPara3.Location = new System.Drawing.Point((BASE_W), (BASE_H + (3 * FONTSIZE_OFFSET)));
            labelPara3Data.Font = UI_FONT;
            labelPara3Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (3 * FONTSIZE_OFFSET)));
            labelPara3Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara3Unit.Font = UI_FONT;
            labelPara3Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (3 * FONTSIZE_OFFSET)));

            labelPara4.Font = UI_FONT;
            labelPara4.Location = new System.Drawing.Point((BASE_W), (BASE_H + (4 * FONTSIZE_OFFSET)));
            labelPara4Data.Font = UI_FONT;
            labelPara4Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (4 * FONTSIZE_OFFSET)));
            labelPara4Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara4Unit.Font = UI_FONT;
            labelPara4Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (4 * FONTSIZE_OFFSET)));

            labelPara5.Font = UI_FONT;
            labelPara5.Location = new System.Drawing.Point((BASE_W), (BASE_H + (5 * FONTSIZE_OFFSET)));
            labelPara5Data.Font = UI_FONT;
            labelPara5Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (5 * FONTSIZE_OFFSET)));
            labelPara5Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara5Unit.Font = UI_FONT;
            labelPara5Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (5 * FONTSIZE_OFFSET)));

        }

        /// <summary>
        /// One parameter row. The control shrinks to 194 × 37, and only labelCh and the row-1
        /// labels get a font and a position, at y = 0 and 17. Other rows keep any geometry from an
        /// earlier, larger layout.
        /// </summary>
        public void LayoutDM7275Small()
        {
            int BASE_W = 5;
            int BASE_H = 0;
            int FORM_W = DEF_SIZE_DM7275_W_SMALL;
            int FORM_H = DEF_SIZE_DM7275_H_SMALL;
            int OFFSET_W = 120;

            int FONTSIZE = DEF_SIZE_FONT_SMALL;
            int FONTSIZE_OFFSET = FONTSIZE + 5;

            this.Size = new System.Drawing.Size(FORM_W, FORM_H);

            System.Drawing.Font UI_FONT = new System.Drawing.Font("MS UI Gothic", FONTSIZE);

            labelCh.Font = UI_FONT;
            labelCh.Location = new System.Drawing.Point((BASE_W), (BASE_H + (0 * FONTSIZE_OFFSET)));

            labelPara1.Font = UI_FONT;
            labelPara1.Location = new System.Drawing.Point((BASE_W), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Font = UI_FONT;
            labelPara1Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara1Unit.Font = UI_FONT;
            labelPara1Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (1 * FONTSIZE_OFFSET)));

        }
        /// <summary>
        /// A single row in 15-point text. Row 1 sits at y = 20, and its value label ends at 41 in a
        /// control 45 pixels high.
        /// </summary>
        public void LayoutDM7275Mid()
        {
            int BASE_W = 5;
            int BASE_H = 0;
            int FORM_W = DEF_SIZE_DM7275_W_MID;
            int FORM_H = DEF_SIZE_DM7275_H_MID;
            int OFFSET_W = 145;

            int FONTSIZE = DEF_SIZE_FONT_MID;
            int FONTSIZE_OFFSET = FONTSIZE + 5;

            this.Size = new System.Drawing.Size(FORM_W, FORM_H);

            System.Drawing.Font UI_FONT = new System.Drawing.Font("MS UI Gothic", FONTSIZE);

            labelCh.Font = UI_FONT;
            labelCh.Location = new System.Drawing.Point((BASE_W), (BASE_H + (0 * FONTSIZE_OFFSET)));

            labelPara1.Font = UI_FONT;
            labelPara1.Location = new System.Drawing.Point((BASE_W), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Font = UI_FONT;
            labelPara1Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara1Unit.Font = UI_FONT;
            labelPara1Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (1 * FONTSIZE_OFFSET)));

        }
        /// <summary>
        /// A single row in 18-point text. Row 1 sits at y = 22, and its 180 × 24 value label ends
        /// at 46, inside 50.
        /// </summary>
        public void LayoutDM7275Large()
        {
            int BASE_W = 5;
            int BASE_H = 0;
            int FORM_W = DEF_SIZE_DM7275_W_LARGE;
            int FORM_H = DEF_SIZE_DM7275_H_LARGE;
            int OFFSET_W = 180;

            int FONTSIZE = DEF_SIZE_FONT_LARGE;
            int FONTSIZE_OFFSET = FONTSIZE + 4;

            this.Size = new System.Drawing.Size(FORM_W, FORM_H);

            System.Drawing.Font UI_FONT = new System.Drawing.Font("MS UI Gothic", FONTSIZE);

            labelCh.Font = UI_FONT;
            labelCh.Location = new System.Drawing.Point((BASE_W), (BASE_H + (0 * FONTSIZE_OFFSET)));

            labelPara1.Font = UI_FONT;
            labelPara1.Location = new System.Drawing.Point((BASE_W), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Font = UI_FONT;
            labelPara1Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara1Unit.Font = UI_FONT;
            labelPara1Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (1 * FONTSIZE_OFFSET)));

        }

        /// <summary>
        /// Same geometry as LayoutDM7275Small, read from the RM3545 constants. BasicLayout also
        /// uses it for RM3542.
        /// </summary>
        public void LayoutRM3545Small()
        {
            int BASE_W = 5;
            int BASE_H = 0;
            int FORM_W = DEF_SIZE_RM3545_W_SMALL;
            int FORM_H = DEF_SIZE_RM3545_H_SMALL;
            int OFFSET_W = 120;

            int FONTSIZE = DEF_SIZE_FONT_SMALL;
            int FONTSIZE_OFFSET = FONTSIZE + 5;

            this.Size = new System.Drawing.Size(FORM_W, FORM_H);

            System.Drawing.Font UI_FONT = new System.Drawing.Font("MS UI Gothic", FONTSIZE);

            labelCh.Font = UI_FONT;
            labelCh.Location = new System.Drawing.Point((BASE_W), (BASE_H + (0 * FONTSIZE_OFFSET)));

            labelPara1.Font = UI_FONT;
            labelPara1.Location = new System.Drawing.Point((BASE_W), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Font = UI_FONT;
            labelPara1Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara1Unit.Font = UI_FONT;
            labelPara1Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (1 * FONTSIZE_OFFSET)));

        }
        /// <summary>
        /// MID single-row layout, used for both RM3545 and RM3542. The control is 194 × 45, the
        /// value label sits at x = 20 with width 145, and the unit label at x = 165.
        /// </summary>
        public void LayoutRM3545Mid()
        {
            int BASE_W = 5;
            int BASE_H = 0;
            int FORM_W = DEF_SIZE_RM3545_W_MID;
            int FORM_H = DEF_SIZE_RM3545_H_MID;
            int OFFSET_W = 145;

            int FONTSIZE = DEF_SIZE_FONT_MID;
            int FONTSIZE_OFFSET = FONTSIZE + 5;

            this.Size = new System.Drawing.Size(FORM_W, FORM_H);

            System.Drawing.Font UI_FONT = new System.Drawing.Font("MS UI Gothic", FONTSIZE);

            labelCh.Font = UI_FONT;
            labelCh.Location = new System.Drawing.Point((BASE_W), (BASE_H + (0 * FONTSIZE_OFFSET)));

            labelPara1.Font = UI_FONT;
            labelPara1.Location = new System.Drawing.Point((BASE_W), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Font = UI_FONT;
            labelPara1Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara1Unit.Font = UI_FONT;
            labelPara1Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (1 * FONTSIZE_OFFSET)));

        }
        /// <summary>
        /// LARGE single-row layout for RM3545 and RM3542. The control is 258 × 50, the value label
        /// sits at x = 23 with width 180, and the unit label at x = 203.
        /// </summary>
        public void LayoutRM3545Large()
        {
            int BASE_W = 5;
            int BASE_H = 0;
            int FORM_W = DEF_SIZE_RM3545_W_LARGE;
            int FORM_H = DEF_SIZE_RM3545_H_LARGE;
            int OFFSET_W = 180;

            int FONTSIZE = DEF_SIZE_FONT_LARGE;
            int FONTSIZE_OFFSET = FONTSIZE + 4;

            this.Size = new System.Drawing.Size(FORM_W, FORM_H);

            System.Drawing.Font UI_FONT = new System.Drawing.Font("MS UI Gothic", FONTSIZE);

            labelCh.Font = UI_FONT;
            labelCh.Location = new System.Drawing.Point((BASE_W), (BASE_H + (0 * FONTSIZE_OFFSET)));

            labelPara1.Font = UI_FONT;
            labelPara1.Location = new System.Drawing.Point((BASE_W), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Font = UI_FONT;
            labelPara1Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara1Unit.Font = UI_FONT;
            labelPara1Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (1 * FONTSIZE_OFFSET)));

        }

        /// <summary>
        /// A single row whose value column is 150 pixels wide instead of 120. The value label sits
        /// at x = 17 and the unit label at x = 5 + 12 + 150 = 167, leaving 27 pixels of the
        /// 194-pixel width.
        /// </summary>
        public void LayoutDMM3237Small()
        {
            int BASE_W = 5;
            int BASE_H = 0;
            int FORM_W = DEF_SIZE_DMM3237_W_SMALL;
            int FORM_H = DEF_SIZE_DMM3237_H_SMALL;
            // Wider than the 120 used by the other SMALL layouts.
            int OFFSET_W = 150;

            int FONTSIZE = DEF_SIZE_FONT_SMALL;
            int FONTSIZE_OFFSET = FONTSIZE + 5;

            this.Size = new System.Drawing.Size(FORM_W, FORM_H);

            System.Drawing.Font UI_FONT = new System.Drawing.Font("MS UI Gothic", FONTSIZE);

            labelCh.Font = UI_FONT;
            labelCh.Location = new System.Drawing.Point((BASE_W), (BASE_H + (0 * FONTSIZE_OFFSET)));

            labelPara1.Font = UI_FONT;
            labelPara1.Location = new System.Drawing.Point((BASE_W), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Font = UI_FONT;
            labelPara1Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara1Unit.Font = UI_FONT;
            labelPara1Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (1 * FONTSIZE_OFFSET)));

        }
        /// <summary>
        /// MID with a 170-pixel value column. The value label sits at x = 20 and the unit label at
        /// x = 190, 4 pixels before the right edge of the 194-pixel control. DispInitDMM3237 leaves
        /// that unit text empty.
        /// </summary>
        public void LayoutDMM3237Mid()
        {
            int BASE_W = 5;
            int BASE_H = 0;
            int FORM_W = DEF_SIZE_DMM3237_W_MID;
            int FORM_H = DEF_SIZE_DMM3237_H_MID;
            int OFFSET_W = 170;

            int FONTSIZE = DEF_SIZE_FONT_MID;
            int FONTSIZE_OFFSET = FONTSIZE + 5;

            this.Size = new System.Drawing.Size(FORM_W, FORM_H);

            System.Drawing.Font UI_FONT = new System.Drawing.Font("MS UI Gothic", FONTSIZE);

            labelCh.Font = UI_FONT;
            labelCh.Location = new System.Drawing.Point((BASE_W), (BASE_H + (0 * FONTSIZE_OFFSET)));

            labelPara1.Font = UI_FONT;
            labelPara1.Location = new System.Drawing.Point((BASE_W), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Font = UI_FONT;
            labelPara1Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara1Unit.Font = UI_FONT;
            labelPara1Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (1 * FONTSIZE_OFFSET)));

        }
        /// <summary>
        /// LARGE with a 200-pixel value column. The value label sits at x = 23 and the unit label
        /// at x = 223, within the 258-pixel width.
        /// </summary>
        public void LayoutDMM3237Large()
        {
            int BASE_W = 5;
            int BASE_H = 0;
            int FORM_W = DEF_SIZE_DMM3237_W_LARGE;
            int FORM_H = DEF_SIZE_DMM3237_H_LARGE;
            int OFFSET_W = 200;

            int FONTSIZE = DEF_SIZE_FONT_LARGE;
            int FONTSIZE_OFFSET = FONTSIZE + 4;

            this.Size = new System.Drawing.Size(FORM_W, FORM_H);

            System.Drawing.Font UI_FONT = new System.Drawing.Font("MS UI Gothic", FONTSIZE);

            labelCh.Font = UI_FONT;
            labelCh.Location = new System.Drawing.Point((BASE_W), (BASE_H + (0 * FONTSIZE_OFFSET)));

            labelPara1.Font = UI_FONT;
            labelPara1.Location = new System.Drawing.Point((BASE_W), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Font = UI_FONT;
            labelPara1Data.Location = new System.Drawing.Point((BASE_W + FONTSIZE), (BASE_H + (1 * FONTSIZE_OFFSET)));
            labelPara1Data.Size = new System.Drawing.Size(OFFSET_W, (FONTSIZE + 6));
            labelPara1Unit.Font = UI_FONT;
            labelPara1Unit.Location = new System.Drawing.Point((BASE_W + FONTSIZE + OFFSET_W), (BASE_H + (1 * FONTSIZE_OFFSET)));

        }
        #endregion

        #region Basic

        /// <summary>
        /// Applies the resource entries stored under "$this" for this control type and sets
        /// font-based auto-scaling and the system control background. It creates no child controls;
        /// AddControls does that afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCtrl_BasicMaster));
            this.SuspendLayout();
            // 
            // UCtrl_BasicMaster
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Name = "UCtrl_BasicMaster";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Disposes the components container when it exists, then hands over to UserControl, whose
        /// Dispose also disposes the labels still in Controls. Labels taken out by RemoveControls
        /// are not covered by that.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
