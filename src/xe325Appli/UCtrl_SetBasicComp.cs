/*
 * Edits upper and lower comparison limits for several instrument models on one settings panel.
 * Each limit is a check box paired with a numeric text box, and some pairs also have a label; the
 * text box and label are enabled only while the box is ticked. The Load handler fills every pair
 * from Properties.Settings.Default. VisibleChanged shows and stacks only the groups that match the
 * public model and useDM fields, then resizes the control to fit, and the CheckedChanged handlers
 * keep enablement in step with the ticks. The owner calls UCtrl_SetBasicComp_Update to validate
 * every pair and, only when all pass, write the values back to the settings; CheckUpperLowerLimit
 * supplies the rule that upper must not be below lower, together with its warning box.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace xe325Appli
{
    /// <summary>
    /// 機種（Product.MODELの旧名、値は同じ）。BT3562AはBT6065、BT4560AはXE505
    /// </summary>
    public enum MODELTYPE
    {
        /// <summary>
        /// Each member takes its number from Product.MODEL, so (int)MODELTYPE.X equals the int of
        /// the Product.MODEL member it is assigned from. The model field is compared against these
        /// casts in VisibleChanged, so a caller may fill model from either enum and get the same
        /// result.
        /// </summary>
        BT3562 = Product.MODEL.BT3562,
        /// <summary>
        /// BT3562 and BT3562A go through the same layout branch, so both models show the same
        /// BT3562 limit group and the same useDM handling of its Volt subgroup.
        /// </summary>
        BT3562A = Product.MODEL.BT6065,
        /// <summary>
        /// BT4560 and BT4560A share one layout branch in VisibleChanged. That branch is also the
        /// head of the else-if chain that covers IM3590 and IM3536.
        /// </summary>
        BT4560 = Product.MODEL.BT4560,
        BT4560A = Product.MODEL.XE505,
        /// <summary>
        /// IM3590 is one of the five models for which useDM also brings in the DM7275 voltage group
        /// below its own group.
        /// </summary>
        IM3590 = Product.MODEL.IM3590,
        /// <summary>
        /// IM3536 is absent from the useDM list in VisibleChanged, so for this model useDM changes
        /// neither its own group nor the DM7275 group.
        /// </summary>
        IM3536 = Product.MODEL.IM3536,
        /// <summary>
        /// The member name DM7270 and the Product.MODEL name DM7275 differ but carry one value. The
        /// layout tests this name, while the controls and settings keys use DM7275, so a search for
        /// one name will not find the other.
        /// </summary>
        DM7270 = Product.MODEL.DM7275,
        /// <summary>
        /// RM3545, RM3542 and DMM3237 each have a standalone branch in VisibleChanged that ignores
        /// useDM.
        /// </summary>
        RM3545 = Product.MODEL.RM3545,
        RM3542 = Product.MODEL.RM3542,
        DMM3237 = Product.MODEL.DMM3237,
    }

    public partial class UCtrl_SetBasicComp : UserControl
    {
        /// <summary>
        /// Model number stored as an int and matched against (int)MODELTYPE values. It must be set
        /// before the control becomes visible, because it is read only in VisibleChanged. A value
        /// that matches no member leaves every group hidden, and the control shrinks to the
        /// 10-pixel top padding.
        /// </summary>
        public int model;
        /// <summary>
        /// When true, VisibleChanged disables the BT3562 Volt group, the BT4560 P3 group and the
        /// IM3590 P5 group, and shows the DM7275 voltage group beneath them. Like model, it takes
        /// effect only at the next change of visibility.
        /// </summary>
        public bool useDM;

        /// <summary>
        /// Only builds the child controls; settings are read later in the Load handler, so model
        /// and useDM can still be assigned after construction and before the control is first
        /// shown.
        /// </summary>
        public UCtrl_SetBasicComp()
        {
            // Creates every group, check box and text box, attaches each CheckedChanged handler to
            // its check box, and attaches Load and VisibleChanged to the control itself.
            InitializeComponent();
        }

        // コントロール読み込み時
        private void UCtrl_SetBasicComp_Load(object sender, EventArgs e)
        {
            // Lays out the groups for the current model and useDM before any values are filled in.
            // If Visible is false at this moment the call does nothing, and layout waits for the
            // next VisibleChanged event.
            UCtrl_SetBasicComp_VisibleChanged(sender, e);

            // 設定ファイルを使って各オブジェクトを初期化する ------------------------------------
            // 文字列、チェック関係
            checkBoxBT3562ResiUpper.Checked = Properties.Settings.Default.SetBasicCompBT3562ResiUpperChk;
            // The Type, MinValue and MaxValue set in InitializeComponent (NR1, 0 and 0) are
            // overwritten here for every text box, so changing them in the designer has no effect
            // at run time.
            this.textBoxBT3562ResiUpper.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxBT3562ResiUpper.MaxValue = decimal.MaxValue;
            this.textBoxBT3562ResiUpper.MinValue = decimal.MinValue;
            // This method applies no check to the stored string. It is first validated when
            // UCtrl_SetBasicComp_Update calls InputCheck.
            this.textBoxBT3562ResiUpper.Text = Properties.Settings.Default.SetBasicCompBT3562ResiUpper;
            // Enabled is assigned directly because assigning Checked raises CheckedChanged only
            // when the value actually changes. If the stored tick equals the current state, the
            // handler never runs and this line alone sets the right state.
            this.textBoxBT3562ResiUpper.Enabled = checkBoxBT3562ResiUpper.Checked;
            // label1 follows the same tick as its text box, matching
            // checkBoxBT3562ResiUpper_CheckedChanged, so the panel looks the same after Load as
            // after a user toggle.
            this.label1.Enabled = this.checkBoxBT3562ResiUpper.Checked;

            // Every further limit repeats the same sequence: tick, type, range, text, then
            // enablement. When a limit is added, its handler and its block in
            // UCtrl_SetBasicComp_Update need the same pairing of controls and settings keys.
            checkBoxBT3562ResiLower.Checked = Properties.Settings.Default.SetBasicCompBT3562ResiLowerChk;
            this.textBoxBT3562ResiLower.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxBT3562ResiLower.MaxValue = decimal.MaxValue;
            this.textBoxBT3562ResiLower.MinValue = decimal.MinValue;
            this.textBoxBT3562ResiLower.Text = Properties.Settings.Default.SetBasicCompBT3562ResiLower;
            this.textBoxBT3562ResiLower.Enabled = checkBoxBT3562ResiLower.Checked;
            this.label2.Enabled = this.checkBoxBT3562ResiLower.Checked;

            // The BT3562 Volt pair is loaded as usual, but VisibleChanged may disable its whole
            // group when useDM is true, whatever these ticks say.
            checkBoxBT3562VoltUpper.Checked = Properties.Settings.Default.SetBasicCompBT3562VoltUpperChk;
            this.textBoxBT3562VoltUpper.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxBT3562VoltUpper.MaxValue = decimal.MaxValue;
            this.textBoxBT3562VoltUpper.MinValue = decimal.MinValue;
            this.textBoxBT3562VoltUpper.Text = Properties.Settings.Default.SetBasicCompBT3562VoltUpper;
            this.textBoxBT3562VoltUpper.Enabled = checkBoxBT3562VoltUpper.Checked;
            this.label3.Enabled = this.checkBoxBT3562VoltUpper.Checked;

            checkBoxBT3562VoltLower.Checked = Properties.Settings.Default.SetBasicCompBT3562VoltLowerChk;
            this.textBoxBT3562VoltLower.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxBT3562VoltLower.MaxValue = decimal.MaxValue;
            this.textBoxBT3562VoltLower.MinValue = decimal.MinValue;
            this.textBoxBT3562VoltLower.Text = Properties.Settings.Default.SetBasicCompBT3562VoltLower;
            this.textBoxBT3562VoltLower.Enabled = checkBoxBT3562VoltLower.Checked;
            this.label4.Enabled = this.checkBoxBT3562VoltLower.Checked;

            // The BT4560 P1 and P2 groups hold no labels, so only the text box follows the tick
            // here and in their handlers.
            checkBoxBT4560P1Upper.Checked = Properties.Settings.Default.SetBasicCompBT4560P1UpperChk;
            this.textBoxBT4560P1Upper.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxBT4560P1Upper.MaxValue = decimal.MaxValue;
            this.textBoxBT4560P1Upper.MinValue = decimal.MinValue;
            this.textBoxBT4560P1Upper.Text = Properties.Settings.Default.SetBasicCompBT4560P1Upper;
            this.textBoxBT4560P1Upper.Enabled = checkBoxBT4560P1Upper.Checked;

            checkBoxBT4560P1Lower.Checked = Properties.Settings.Default.SetBasicCompBT4560P1LowerChk;
            this.textBoxBT4560P1Lower.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxBT4560P1Lower.MaxValue = decimal.MaxValue;
            this.textBoxBT4560P1Lower.MinValue = decimal.MinValue;
            this.textBoxBT4560P1Lower.Text = Properties.Settings.Default.SetBasicCompBT4560P1Lower;
            this.textBoxBT4560P1Lower.Enabled = checkBoxBT4560P1Lower.Checked;

            checkBoxBT4560P2Upper.Checked = Properties.Settings.Default.SetBasicCompBT4560P2UpperChk;
            this.textBoxBT4560P2Upper.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxBT4560P2Upper.MaxValue = decimal.MaxValue;
            this.textBoxBT4560P2Upper.MinValue = decimal.MinValue;
            this.textBoxBT4560P2Upper.Text = Properties.Settings.Default.SetBasicCompBT4560P2Upper;
            this.textBoxBT4560P2Upper.Enabled = checkBoxBT4560P2Upper.Checked;

            checkBoxBT4560P2Lower.Checked = Properties.Settings.Default.SetBasicCompBT4560P2LowerChk;
            this.textBoxBT4560P2Lower.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxBT4560P2Lower.MaxValue = decimal.MaxValue;
            this.textBoxBT4560P2Lower.MinValue = decimal.MinValue;
            this.textBoxBT4560P2Lower.Text = Properties.Settings.Default.SetBasicCompBT4560P2Lower;
            this.textBoxBT4560P2Lower.Enabled = checkBoxBT4560P2Lower.Checked;

            // The whole P3 group may be disabled by VisibleChanged when useDM is true; the tick
            // and enablement set here stay as loaded.
            checkBoxBT4560P3Upper.Checked = Properties.Settings.Default.SetBasicCompBT4560P3UpperChk;
            this.textBoxBT4560P3Upper.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxBT4560P3Upper.MaxValue = decimal.MaxValue;
            this.textBoxBT4560P3Upper.MinValue = decimal.MinValue;
            this.textBoxBT4560P3Upper.Text = Properties.Settings.Default.SetBasicCompBT4560P3Upper;
            this.textBoxBT4560P3Upper.Enabled = checkBoxBT4560P3Upper.Checked;
            // label5 is paired with the P3 upper box and label6 with the lower one, although
            // InitializeComponent adds label6 to the group first; the pairing comes from these
            // assignments, not from control order.
            this.label5.Enabled = this.checkBoxBT4560P3Upper.Checked;

            checkBoxBT4560P3Lower.Checked = Properties.Settings.Default.SetBasicCompBT4560P3LowerChk;
            this.textBoxBT4560P3Lower.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxBT4560P3Lower.MaxValue = decimal.MaxValue;
            this.textBoxBT4560P3Lower.MinValue = decimal.MinValue;
            this.textBoxBT4560P3Lower.Text = Properties.Settings.Default.SetBasicCompBT4560P3Lower;
            this.textBoxBT4560P3Lower.Enabled = checkBoxBT4560P3Lower.Checked;
            this.label6.Enabled = this.checkBoxBT4560P3Lower.Checked;

            // The P4 controls read the settings keys named Temp, not P4. UCtrl_SetBasicComp_Update
            // writes the same Temp keys, so renaming a key means changing both places.
            checkBoxBT4560P4Upper.Checked = Properties.Settings.Default.SetBasicCompBT4560TempUpperChk;
            this.textBoxBT4560P4Upper.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxBT4560P4Upper.MaxValue = decimal.MaxValue;
            this.textBoxBT4560P4Upper.MinValue = decimal.MinValue;
            this.textBoxBT4560P4Upper.Text = Properties.Settings.Default.SetBasicCompBT4560TempUpper;
            this.textBoxBT4560P4Upper.Enabled = checkBoxBT4560P4Upper.Checked;
            this.label7.Enabled = this.checkBoxBT4560P4Upper.Checked;

            checkBoxBT4560P4Lower.Checked = Properties.Settings.Default.SetBasicCompBT4560TempLowerChk;
            this.textBoxBT4560P4Lower.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxBT4560P4Lower.MaxValue = decimal.MaxValue;
            this.textBoxBT4560P4Lower.MinValue = decimal.MinValue;
            this.textBoxBT4560P4Lower.Text = Properties.Settings.Default.SetBasicCompBT4560TempLower;
            this.textBoxBT4560P4Lower.Enabled = checkBoxBT4560P4Lower.Checked;
            this.label8.Enabled = this.checkBoxBT4560P4Lower.Checked;

            // IM3590 P1 to P4 have no labels; only their text boxes follow the ticks.
            checkBoxIM3590P1Upper.Checked = Properties.Settings.Default.SetBasicCompIM3590P1UpperChk;
            this.textBoxIM3590P1Upper.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxIM3590P1Upper.MaxValue = decimal.MaxValue;
            this.textBoxIM3590P1Upper.MinValue = decimal.MinValue;
            this.textBoxIM3590P1Upper.Text = Properties.Settings.Default.SetBasicCompIM3590P1Upper;
            this.textBoxIM3590P1Upper.Enabled = checkBoxIM3590P1Upper.Checked;

            checkBoxIM3590P1Lower.Checked = Properties.Settings.Default.SetBasicCompIM3590P1LowerChk;
            this.textBoxIM3590P1Lower.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxIM3590P1Lower.MaxValue = decimal.MaxValue;
            this.textBoxIM3590P1Lower.MinValue = decimal.MinValue;
            this.textBoxIM3590P1Lower.Text = Properties.Settings.Default.SetBasicCompIM3590P1Lower;
            this.textBoxIM3590P1Lower.Enabled = checkBoxIM3590P1Lower.Checked;

            checkBoxIM3590P2Upper.Checked = Properties.Settings.Default.SetBasicCompIM3590P2UpperChk;
            this.textBoxIM3590P2Upper.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxIM3590P2Upper.MaxValue = decimal.MaxValue;
            this.textBoxIM3590P2Upper.MinValue = decimal.MinValue;
            this.textBoxIM3590P2Upper.Text = Properties.Settings.Default.SetBasicCompIM3590P2Upper;
            this.textBoxIM3590P2Upper.Enabled = checkBoxIM3590P2Upper.Checked;

            checkBoxIM3590P2Lower.Checked = Properties.Settings.Default.SetBasicCompIM3590P2LowerChk;
            this.textBoxIM3590P2Lower.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxIM3590P2Lower.MaxValue = decimal.MaxValue;
            this.textBoxIM3590P2Lower.MinValue = decimal.MinValue;
            this.textBoxIM3590P2Lower.Text = Properties.Settings.Default.SetBasicCompIM3590P2Lower;
            this.textBoxIM3590P2Lower.Enabled = checkBoxIM3590P2Lower.Checked;

            checkBoxIM3590P3Upper.Checked = Properties.Settings.Default.SetBasicCompIM3590P3UpperChk;
            this.textBoxIM3590P3Upper.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxIM3590P3Upper.MaxValue = decimal.MaxValue;
            this.textBoxIM3590P3Upper.MinValue = decimal.MinValue;
            this.textBoxIM3590P3Upper.Text = Properties.Settings.Default.SetBasicCompIM3590P3Upper;
            this.textBoxIM3590P3Upper.Enabled = checkBoxIM3590P3Upper.Checked;

            checkBoxIM3590P3Lower.Checked = Properties.Settings.Default.SetBasicCompIM3590P3LowerChk;
            this.textBoxIM3590P3Lower.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxIM3590P3Lower.MaxValue = decimal.MaxValue;
            this.textBoxIM3590P3Lower.MinValue = decimal.MinValue;
            this.textBoxIM3590P3Lower.Text = Properties.Settings.Default.SetBasicCompIM3590P3Lower;
            this.textBoxIM3590P3Lower.Enabled = checkBoxIM3590P3Lower.Checked;

            checkBoxIM3590P4Upper.Checked = Properties.Settings.Default.SetBasicCompIM3590P4UpperChk;
            this.textBoxIM3590P4Upper.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxIM3590P4Upper.MaxValue = decimal.MaxValue;
            this.textBoxIM3590P4Upper.MinValue = decimal.MinValue;
            this.textBoxIM3590P4Upper.Text = Properties.Settings.Default.SetBasicCompIM3590P4Upper;
            this.textBoxIM3590P4Upper.Enabled = checkBoxIM3590P4Upper.Checked;

            checkBoxIM3590P4Lower.Checked = Properties.Settings.Default.SetBasicCompIM3590P4LowerChk;
            this.textBoxIM3590P4Lower.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxIM3590P4Lower.MaxValue = decimal.MaxValue;
            this.textBoxIM3590P4Lower.MinValue = decimal.MinValue;
            this.textBoxIM3590P4Lower.Text = Properties.Settings.Default.SetBasicCompIM3590P4Lower;
            this.textBoxIM3590P4Lower.Enabled = checkBoxIM3590P4Lower.Checked;

            // The P5 controls map to the IM3590 Volt settings keys, the same pairing
            // UCtrl_SetBasicComp_Update uses when saving. label9 and label10 belong to this pair.
            checkBoxIM3590P5Upper.Checked = Properties.Settings.Default.SetBasicCompIM3590VoltUpperChk;
            this.textBoxIM3590P5Upper.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxIM3590P5Upper.MaxValue = decimal.MaxValue;
            this.textBoxIM3590P5Upper.MinValue = decimal.MinValue;
            this.textBoxIM3590P5Upper.Text = Properties.Settings.Default.SetBasicCompIM3590VoltUpper;
            this.textBoxIM3590P5Upper.Enabled = checkBoxIM3590P5Upper.Checked;
            this.label9.Enabled = this.checkBoxIM3590P5Upper.Checked;

            checkBoxIM3590P5Lower.Checked = Properties.Settings.Default.SetBasicCompIM3590VoltLowerChk;
            this.textBoxIM3590P5Lower.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxIM3590P5Lower.MaxValue = decimal.MaxValue;
            this.textBoxIM3590P5Lower.MinValue = decimal.MinValue;
            this.textBoxIM3590P5Lower.Text = Properties.Settings.Default.SetBasicCompIM3590VoltLower;
            this.textBoxIM3590P5Lower.Enabled = checkBoxIM3590P5Lower.Checked;
            this.label10.Enabled = this.checkBoxIM3590P5Lower.Checked;

            // None of the IM3536 pairs has a label, so each block ends with the text box
            // enablement.
            checkBoxIM3536P1Upper.Checked = Properties.Settings.Default.SetBasicCompIM3536P1UpperChk;
            this.textBoxIM3536P1Upper.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxIM3536P1Upper.MaxValue = decimal.MaxValue;
            this.textBoxIM3536P1Upper.MinValue = decimal.MinValue;
            this.textBoxIM3536P1Upper.Text = Properties.Settings.Default.SetBasicCompIM3536P1Upper;
            this.textBoxIM3536P1Upper.Enabled = checkBoxIM3536P1Upper.Checked;
            
            checkBoxIM3536P1Lower.Checked = Properties.Settings.Default.SetBasicCompIM3536P1LowerChk;
            this.textBoxIM3536P1Lower.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxIM3536P1Lower.MaxValue = decimal.MaxValue;
            this.textBoxIM3536P1Lower.MinValue = decimal.MinValue;
            this.textBoxIM3536P1Lower.Text = Properties.Settings.Default.SetBasicCompIM3536P1Lower;
            this.textBoxIM3536P1Lower.Enabled = checkBoxIM3536P1Lower.Checked;

            checkBoxIM3536P2Upper.Checked = Properties.Settings.Default.SetBasicCompIM3536P2UpperChk;
            this.textBoxIM3536P2Upper.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxIM3536P2Upper.MaxValue = decimal.MaxValue;
            this.textBoxIM3536P2Upper.MinValue = decimal.MinValue;
            this.textBoxIM3536P2Upper.Text = Properties.Settings.Default.SetBasicCompIM3536P2Upper;
            this.textBoxIM3536P2Upper.Enabled = checkBoxIM3536P2Upper.Checked;

            checkBoxIM3536P2Lower.Checked = Properties.Settings.Default.SetBasicCompIM3536P2LowerChk;
            this.textBoxIM3536P2Lower.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxIM3536P2Lower.MaxValue = decimal.MaxValue;
            this.textBoxIM3536P2Lower.MinValue = decimal.MinValue;
            this.textBoxIM3536P2Lower.Text = Properties.Settings.Default.SetBasicCompIM3536P2Lower;
            this.textBoxIM3536P2Lower.Enabled = checkBoxIM3536P2Lower.Checked;

            checkBoxIM3536P3Upper.Checked = Properties.Settings.Default.SetBasicCompIM3536P3UpperChk;
            this.textBoxIM3536P3Upper.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxIM3536P3Upper.MaxValue = decimal.MaxValue;
            this.textBoxIM3536P3Upper.MinValue = decimal.MinValue;
            this.textBoxIM3536P3Upper.Text = Properties.Settings.Default.SetBasicCompIM3536P3Upper;
            this.textBoxIM3536P3Upper.Enabled = checkBoxIM3536P3Upper.Checked;

            checkBoxIM3536P3Lower.Checked = Properties.Settings.Default.SetBasicCompIM3536P3LowerChk;
            this.textBoxIM3536P3Lower.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxIM3536P3Lower.MaxValue = decimal.MaxValue;
            this.textBoxIM3536P3Lower.MinValue = decimal.MinValue;
            this.textBoxIM3536P3Lower.Text = Properties.Settings.Default.SetBasicCompIM3536P3Lower;
            this.textBoxIM3536P3Lower.Enabled = checkBoxIM3536P3Lower.Checked;

            checkBoxIM3536P4Upper.Checked = Properties.Settings.Default.SetBasicCompIM3536P4UpperChk;
            this.textBoxIM3536P4Upper.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxIM3536P4Upper.MaxValue = decimal.MaxValue;
            this.textBoxIM3536P4Upper.MinValue = decimal.MinValue;
            this.textBoxIM3536P4Upper.Text = Properties.Settings.Default.SetBasicCompIM3536P4Upper;
            this.textBoxIM3536P4Upper.Enabled = checkBoxIM3536P4Upper.Checked;
            
            checkBoxIM3536P4Lower.Checked = Properties.Settings.Default.SetBasicCompIM3536P4LowerChk;
            this.textBoxIM3536P4Lower.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxIM3536P4Lower.MaxValue = decimal.MaxValue;
            this.textBoxIM3536P4Lower.MinValue = decimal.MinValue;
            this.textBoxIM3536P4Lower.Text = Properties.Settings.Default.SetBasicCompIM3536P4Lower;
            this.textBoxIM3536P4Lower.Enabled = checkBoxIM3536P4Lower.Checked;

            // DM7275 limits are loaded whatever the model. VisibleChanged shows their group only
            // for DM7270, or when useDM is true with one of the BT models or IM3590.
            checkBoxDM7275VoltUpper.Checked = Properties.Settings.Default.SetBasicCompDM7275VoltUpperChk;
            this.textBoxDM7275VoltUpper.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxDM7275VoltUpper.MaxValue = decimal.MaxValue;
            this.textBoxDM7275VoltUpper.MinValue = decimal.MinValue;
            this.textBoxDM7275VoltUpper.Text = Properties.Settings.Default.SetBasicCompDM7275VoltUpper;
            this.textBoxDM7275VoltUpper.Enabled = checkBoxDM7275VoltUpper.Checked;
            this.label11.Enabled = this.checkBoxDM7275VoltUpper.Checked;

            checkBoxDM7275VoltLower.Checked = Properties.Settings.Default.SetBasicCompDM7275VoltLowerChk;
            this.textBoxDM7275VoltLower.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxDM7275VoltLower.MaxValue = decimal.MaxValue;
            this.textBoxDM7275VoltLower.MinValue = decimal.MinValue;
            this.textBoxDM7275VoltLower.Text = Properties.Settings.Default.SetBasicCompDM7275VoltLower;
            this.textBoxDM7275VoltLower.Enabled = checkBoxDM7275VoltLower.Checked;
            this.label12.Enabled = this.checkBoxDM7275VoltLower.Checked;

            // Every group's values are loaded even when VisibleChanged hides that group. Hidden
            // limits therefore still pass through validation and saving in
            // UCtrl_SetBasicComp_Update.
            checkBoxRM3545ResiUpper.Checked = Properties.Settings.Default.SetBasicCompRM3545ResiUpperChk;
            this.textBoxRM3545ResiUpper.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxRM3545ResiUpper.MaxValue = decimal.MaxValue;
            this.textBoxRM3545ResiUpper.MinValue = decimal.MinValue;
            this.textBoxRM3545ResiUpper.Text = Properties.Settings.Default.SetBasicCompRM3545ResiUpper;
            this.textBoxRM3545ResiUpper.Enabled = this.checkBoxRM3545ResiUpper.Checked;
            this.label13.Enabled = this.checkBoxRM3545ResiUpper.Checked;

            checkBoxRM3545ResiLower.Checked = Properties.Settings.Default.SetBasicCompRM3545ResiLowerChk;
            this.textBoxRM3545ResiLower.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxRM3545ResiLower.MaxValue = decimal.MaxValue;
            this.textBoxRM3545ResiLower.MinValue = decimal.MinValue;
            this.textBoxRM3545ResiLower.Text = Properties.Settings.Default.SetBasicCompRM3545ResiLower;
            this.textBoxRM3545ResiLower.Enabled = this.checkBoxRM3545ResiLower.Checked;
            this.label14.Enabled = this.checkBoxRM3545ResiLower.Checked;

            // RM3542 uses label15 and label16 for its upper and lower pair, the same pairing its
            // handlers keep.
            checkBoxRM3542ResiUpper.Checked = Properties.Settings.Default.SetBasicCompRM3542ResiUpperChk;
            this.textBoxRM3542ResiUpper.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxRM3542ResiUpper.MaxValue = decimal.MaxValue;
            this.textBoxRM3542ResiUpper.MinValue = decimal.MinValue;
            this.textBoxRM3542ResiUpper.Text = Properties.Settings.Default.SetBasicCompRM3542ResiUpper;
            this.textBoxRM3542ResiUpper.Enabled = this.checkBoxRM3542ResiUpper.Checked;
            this.label15.Enabled = this.checkBoxRM3542ResiUpper.Checked;

            checkBoxRM3542ResiLower.Checked = Properties.Settings.Default.SetBasicCompRM3542ResiLowerChk;
            this.textBoxRM3542ResiLower.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxRM3542ResiLower.MaxValue = decimal.MaxValue;
            this.textBoxRM3542ResiLower.MinValue = decimal.MinValue;
            this.textBoxRM3542ResiLower.Text = Properties.Settings.Default.SetBasicCompRM3542ResiLower;
            this.textBoxRM3542ResiLower.Enabled = this.checkBoxRM3542ResiLower.Checked;
            this.label16.Enabled = this.checkBoxRM3542ResiLower.Checked;

            // The DMM3237 pair is the last block and has no labels.
            checkBoxDMM3237FuncUpper.Checked = Properties.Settings.Default.SetBasicCompDMM3237FuncUpperChk;
            this.textBoxDMM3237FuncUpper.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxDMM3237FuncUpper.MaxValue = decimal.MaxValue;
            this.textBoxDMM3237FuncUpper.MinValue = decimal.MinValue;
            this.textBoxDMM3237FuncUpper.Text = Properties.Settings.Default.SetBasicCompDMM3237FuncUpper;
            this.textBoxDMM3237FuncUpper.Enabled = this.checkBoxDMM3237FuncUpper.Checked;

            checkBoxDMM3237FuncLower.Checked = Properties.Settings.Default.SetBasicCompDMM3237FuncLowerChk;
            this.textBoxDMM3237FuncLower.Type = TextBoxCustom.TEXTBOXTYPE.NR3;
            this.textBoxDMM3237FuncLower.MaxValue = decimal.MaxValue;
            this.textBoxDMM3237FuncLower.MinValue = decimal.MinValue;
            this.textBoxDMM3237FuncLower.Text = Properties.Settings.Default.SetBasicCompDMM3237FuncLower;
            this.textBoxDMM3237FuncLower.Enabled = this.checkBoxDMM3237FuncLower.Checked;

        } // End of UCtrl_SetBasicComp_Load

        // 表示状態変更での被選択
        private void UCtrl_SetBasicComp_VisibleChanged(object sender, EventArgs e)
        {
            // 表示要求
            if (this.Visible)
            {
                // 一旦全部非表示
                groupBoxBT3562.Visible = false;
                // All groups are hidden first, so a group shown for an earlier model does not stay
                // visible after model or useDM changes; only the branches below turn groups back
                // on.
                groupBoxBT4560.Visible = false;
                groupBoxIM3590.Visible = false;
                groupBoxIM3536.Visible = false;
                groupBoxDM7275.Visible = false;
                groupBoxRM3545.Visible = false;
                groupBoxRM3542.Visible = false;
                groupBoxDMM3237.Visible = false;

                // Running top offset in pixels. It starts at 10 and grows by each shown group's
                // Height plus a 6-pixel gap, so groups stack in branch order. For example, with
                // model BT4560, useDM true and group heights of 200 and 80, BT4560 sits at 10,
                // DM7275 at 216, and the control ends up 302 high.
                int PaddingTop = 10;

                // BT3562
                if (model == (int)MODELTYPE.BT3562 || model == (int)MODELTYPE.BT3562A)
                {
                    // Top is set before Visible, and the offset then moves past this group, so any
                    // group shown later starts 6 pixels below its bottom edge.
                    groupBoxBT3562.Top = PaddingTop;
                    groupBoxBT3562.Visible = true;
                    // The Volt subgroup is enabled exactly when useDM is false; disabling the
                    // GroupBox disables its check boxes, text boxes and labels with it.
                    PaddingTop += groupBoxBT3562.Height + 6;

                    // DM使用時は無効
                    groupBoxBT3562Volt.Enabled = (useDM == true ? false : true);
                }

                // BT4560
                if (model == (int)MODELTYPE.BT4560 || model == (int)MODELTYPE.BT4560A)
                {
                    // This if heads a chain with the IM3590 and IM3536 else-ifs below. Because
                    // model holds one value, at most one of the three groups is shown.
                    groupBoxBT4560.Top = PaddingTop;
                    groupBoxBT4560.Visible = true;
                    PaddingTop += groupBoxBT4560.Height + 6;

                    // DM使用時は無効
                    groupBoxBT4560P3.Enabled = (useDM == true ? false : true);

                    // BT4560の時、特殊モード表示は「BT4560, BT4560-50, BT4560-60, XE505
                    if (Properties.Settings.Default.SetSpecialMode == true)
                    {
                        // Replaces the resource title only while SetSpecialMode is true; no branch
                        // here sets the title back.
                        groupBoxBT4560.Text = "BT4560, BT4560-50, BT4560-60, XE505";
                    }
                }

                // IM3590
                else if(model == (int)MODELTYPE.IM3590)
                {
                    // With useDM, IM3590 disables its P5 group here and, through the DM condition
                    // below, gets the DM7275 group stacked under it.
                    groupBoxIM3590.Top = PaddingTop;
                    groupBoxIM3590.Visible = true;
                    PaddingTop += groupBoxIM3590.Height + 6;

                    // DM使用時は無効
                    groupBoxIM3590P5.Enabled = (useDM == true ? false : true);
                }

                // IM3536
                else if (model == (int)MODELTYPE.IM3536)
                {
                    // IM3536 is laid out like the other models but has no useDM-dependent part.
                    groupBoxIM3536.Top = PaddingTop;
                    groupBoxIM3536.Visible = true;
                    PaddingTop += groupBoxIM3536.Height + 6;
                }

                // DM7270, useDMで場合、「電圧測定」
                if (model == (int)MODELTYPE.DM7270
                    || (model == (int)MODELTYPE.BT3562 || model == (int)MODELTYPE.BT3562A || model == (int)MODELTYPE.BT4560 || model == (int)MODELTYPE.BT4560A || model == (int)MODELTYPE.IM3590) 
                    && useDM == true)
                {
                    // && binds tighter than ||, so the test reads: DM7270, or one of the five
                    // listed models with useDM true. DM7270 shows this group whether useDM is set
                    // or not, and it is the only group shown for that model, placed at top 10.
                    groupBoxDM7275.Top = PaddingTop;
                    groupBoxDM7275.Visible = true;
                    PaddingTop += groupBoxDM7275.Height + 6;
                }

                // RM3545
                if(model == (int)MODELTYPE.RM3545)
                {
                    // RM3545, RM3542 and DMM3237 each stand alone and ignore useDM. Since no
                    // earlier branch matches them, each lands directly at the 10-pixel top, and
                    // the control height becomes 16 plus that group's height.
                    groupBoxRM3545.Top = PaddingTop;
                    groupBoxRM3545.Visible = true;
                    PaddingTop += groupBoxRM3545.Height + 6;
                }

                // RM3542
                if (model == (int)MODELTYPE.RM3542)
                {
                    groupBoxRM3542.Top = PaddingTop;
                    groupBoxRM3542.Visible = true;
                    PaddingTop += groupBoxRM3542.Height + 6;
                }

                // DMM3237
                if(model == (int)MODELTYPE.DMM3237)
                {
                    groupBoxDMM3237.Top = PaddingTop;
                    groupBoxDMM3237.Visible = true;
                    PaddingTop += groupBoxDMM3237.Height + 6;
                }

                // 最後にPaddingTopを反映させる
                this.Height = PaddingTop;

            }
        } // End of UCtrl_SetBasicComp_VisibleChanged

        // BT3562チェックボックスがOnOffされた時
        private void checkBoxBT3562ResiUpper_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the tick onto the text box and label1, the pairing Load also sets up. A
            // disabled box keeps its text, and UCtrl_SetBasicComp_Update still passes that text
            // through InputCheck and saves it.
            textBoxBT3562ResiUpper.Enabled = checkBoxBT3562ResiUpper.Checked;
            label1.Enabled = checkBoxBT3562ResiUpper.Checked;
        }

        private void checkBoxBT3562ResiLower_CheckedChanged(object sender, EventArgs e)
        {
            textBoxBT3562ResiLower.Enabled = checkBoxBT3562ResiLower.Checked;
            label2.Enabled = checkBoxBT3562ResiLower.Checked;
        }

        private void checkBoxBT3562VoltUpper_CheckedChanged(object sender, EventArgs e)
        {
            // label3 and label4 belong to the Volt upper and lower boxes. VisibleChanged may also
            // disable the whole Volt group when useDM is true; these handlers do not touch that
            // group state.
            textBoxBT3562VoltUpper.Enabled = checkBoxBT3562VoltUpper.Checked;
            label3.Enabled = checkBoxBT3562VoltUpper.Checked;
        }

        private void checkBoxBT3562VoltLower_CheckedChanged(object sender, EventArgs e)
        {
            textBoxBT3562VoltLower.Enabled = checkBoxBT3562VoltLower.Checked;
            label4.Enabled = checkBoxBT3562VoltLower.Checked;
        }

        // BT4560チェックボックスがOnOffされた時
        private void checkBoxBT4560P1Upper_CheckedChanged(object sender, EventArgs e)
        {
            // BT4560 P1 and P2 have no label to follow, so their handlers set only the text box.
            textBoxBT4560P1Upper.Enabled = checkBoxBT4560P1Upper.Checked;
        }

        private void checkBoxBT4560P1Lower_CheckedChanged(object sender, EventArgs e)
        {
            textBoxBT4560P1Lower.Enabled = checkBoxBT4560P1Lower.Checked;
        }

        private void checkBoxBT4560P2Upper_CheckedChanged(object sender, EventArgs e)
        {
            textBoxBT4560P2Upper.Enabled = checkBoxBT4560P2Upper.Checked;
        }

        private void checkBoxBT4560P2Lower_CheckedChanged(object sender, EventArgs e)
        {
            textBoxBT4560P2Lower.Enabled = checkBoxBT4560P2Lower.Checked;
        }

        private void checkBoxBT4560P3Upper_CheckedChanged(object sender, EventArgs e)
        {
            // label5 follows the P3 upper tick and label6 the lower, the same pairing Load uses.
            textBoxBT4560P3Upper.Enabled = checkBoxBT4560P3Upper.Checked;
            label5.Enabled = checkBoxBT4560P3Upper.Checked;
        }

        private void checkBoxBT4560P3Lower_CheckedChanged(object sender, EventArgs e)
        {
            textBoxBT4560P3Lower.Enabled = checkBoxBT4560P3Lower.Checked;
            label6.Enabled = checkBoxBT4560P3Lower.Checked;
        }

        private void checkBoxBT4560P4Upper_CheckedChanged(object sender, EventArgs e)
        {
            // label7 and label8 follow the P4 upper and lower ticks; these controls are stored
            // under the Temp settings keys.
            textBoxBT4560P4Upper.Enabled = checkBoxBT4560P4Upper.Checked;
            label7.Enabled = checkBoxBT4560P4Upper.Checked;
        }

        private void checkBoxBT4560P4Lower_CheckedChanged(object sender, EventArgs e)
        {
            textBoxBT4560P4Lower.Enabled = checkBoxBT4560P4Lower.Checked;
            label8.Enabled = checkBoxBT4560P4Lower.Checked;

        }

        // IM3590チェックボックスがOnOffされた時
        private void checkBoxIM3590P1Upper_CheckedChanged(object sender, EventArgs e)
        {
            // The IM3590 P1 to P4 handlers touch only their text boxes, since those groups hold no
            // labels.
            textBoxIM3590P1Upper.Enabled = checkBoxIM3590P1Upper.Checked;
        }

        private void checkBoxIM3590P1Lower_CheckedChanged(object sender, EventArgs e)
        {
            textBoxIM3590P1Lower.Enabled = checkBoxIM3590P1Lower.Checked;
        }

        private void checkBoxIM3590P2Upper_CheckedChanged(object sender, EventArgs e)
        {
            textBoxIM3590P2Upper.Enabled = checkBoxIM3590P2Upper.Checked;
        }

        private void checkBoxIM3590P2Lower_CheckedChanged(object sender, EventArgs e)
        {
            textBoxIM3590P2Lower.Enabled = checkBoxIM3590P2Lower.Checked;
        }

        private void checkBoxIM3590P3Upper_CheckedChanged(object sender, EventArgs e)
        {
            textBoxIM3590P3Upper.Enabled = checkBoxIM3590P3Upper.Checked;
        }

        private void checkBoxIM3590P3Lower_CheckedChanged(object sender, EventArgs e)
        {
            textBoxIM3590P3Lower.Enabled = checkBoxIM3590P3Lower.Checked;
        }

        private void checkBoxIM3590P4Upper_CheckedChanged(object sender, EventArgs e)
        {
            textBoxIM3590P4Upper.Enabled = checkBoxIM3590P4Upper.Checked;
        }

        private void checkBoxIM3590P4Lower_CheckedChanged(object sender, EventArgs e)
        {
            textBoxIM3590P4Lower.Enabled = checkBoxIM3590P4Lower.Checked;
        }

        private void checkBoxIM3590P5Upper_CheckedChanged(object sender, EventArgs e)
        {
            // label9 and label10 belong to P5, the group that VisibleChanged disables when useDM
            // is true.
            textBoxIM3590P5Upper.Enabled = checkBoxIM3590P5Upper.Checked;
            label9.Enabled = checkBoxIM3590P5Upper.Checked;
        }

        private void checkBoxIM3590P5Lower_CheckedChanged(object sender, EventArgs e)
        {
            textBoxIM3590P5Lower.Enabled = checkBoxIM3590P5Lower.Checked;
            label10.Enabled = checkBoxIM3590P5Lower.Checked;
        }

        // IM3536チェックボックスがOnOffされた時
        private void checkBoxIM3536P1Upper_CheckedChanged(object sender, EventArgs e)
        {
            // The IM3536 handlers set only text box enablement; none of its groups holds a label.
            textBoxIM3536P1Upper.Enabled = checkBoxIM3536P1Upper.Checked;
        }

        private void checkBoxIM3536P1Lower_CheckedChanged(object sender, EventArgs e)
        {
            textBoxIM3536P1Lower.Enabled = checkBoxIM3536P1Lower.Checked;
        }

        private void checkBoxIM3536P2Upper_CheckedChanged(object sender, EventArgs e)
        {
            textBoxIM3536P2Upper.Enabled = checkBoxIM3536P2Upper.Checked;
        }

        private void checkBoxIM3536P2Lower_CheckedChanged(object sender, EventArgs e)
        {
            textBoxIM3536P2Lower.Enabled = checkBoxIM3536P2Lower.Checked;
        }

        private void checkBoxIM3536P3Upper_CheckedChanged(object sender, EventArgs e)
        {
            textBoxIM3536P3Upper.Enabled = checkBoxIM3536P3Upper.Checked;
        }

        private void checkBoxIM3536P3Lower_CheckedChanged(object sender, EventArgs e)
        {
            textBoxIM3536P3Lower.Enabled = checkBoxIM3536P3Lower.Checked;
        }

        private void checkBoxIM3536P4Upper_CheckedChanged(object sender, EventArgs e)
        {
            textBoxIM3536P4Upper.Enabled = checkBoxIM3536P4Upper.Checked;
        }

        private void checkBoxIM3536P4Lower_CheckedChanged(object sender, EventArgs e)
        {
            textBoxIM3536P4Lower.Enabled = checkBoxIM3536P4Lower.Checked;

        }

        // DM7270チェックボックスがOnOffされた時
        private void checkBoxDM7275VoltUpper_CheckedChanged(object sender, EventArgs e)
        {
            // label11 and label12 follow the DM7275 voltage ticks.
            textBoxDM7275VoltUpper.Enabled = checkBoxDM7275VoltUpper.Checked;
            label11.Enabled = checkBoxDM7275VoltUpper.Checked;
        }

        private void checkBoxDM7275VoltLower_CheckedChanged(object sender, EventArgs e)
        {
            textBoxDM7275VoltLower.Enabled = checkBoxDM7275VoltLower.Checked;
            label12.Enabled = checkBoxDM7275VoltLower.Checked;
        }

        // RM3545チェックボックスがOnOffされた時
        private void checkBoxRM3545ResiUpper_CheckedChanged(object sender, EventArgs e)
        {
            // label13 and label14 follow the RM3545 resistance ticks.
            textBoxRM3545ResiUpper.Enabled = checkBoxRM3545ResiUpper.Checked;
            label13.Enabled = checkBoxRM3545ResiUpper.Checked;
        }

        private void checkBoxRM3545ResiLower_CheckedChanged(object sender, EventArgs e)
        {
            textBoxRM3545ResiLower.Enabled = checkBoxRM3545ResiLower.Checked;
            label14.Enabled = checkBoxRM3545ResiLower.Checked;
        }

        // RM3542チェックボックスがOnOffされた時
        private void checkBoxRM3542ResiUpper_CheckedChanged(object sender, EventArgs e)
        {
            // label15 and label16 follow the RM3542 resistance ticks.
            textBoxRM3542ResiUpper.Enabled = checkBoxRM3542ResiUpper.Checked;
            label15.Enabled = checkBoxRM3542ResiUpper.Checked;
        }

        private void checkBoxRM3542ResiLower_CheckedChanged(object sender, EventArgs e)
        {
            textBoxRM3542ResiLower.Enabled = checkBoxRM3542ResiLower.Checked;
            label16.Enabled = checkBoxRM3542ResiLower.Checked;
        }

        // DMM3237チェックボックスがOnOffされた時
        private void checkBoxDMM3237FuncUpper_CheckedChanged(object sender, EventArgs e)
        {
            // The DMM3237 Func pair has no labels, so only the text boxes follow the ticks.
            textBoxDMM3237FuncUpper.Enabled = checkBoxDMM3237FuncUpper.Checked;
        }

        private void checkBoxDMM3237FuncLower_CheckedChanged(object sender, EventArgs e)
        {
            textBoxDMM3237FuncLower.Enabled = checkBoxDMM3237FuncLower.Checked;
        }

        /// <summary>
        /// Validates every limit in a fixed order and returns the first TextBoxCustom that fails,
        /// or null once all pass and the values are written to Properties.Settings.Default. Each
        /// pair runs InputCheck on upper, then lower, then CheckUpperLowerLimit only when both
        /// boxes are ticked. Settings change only after every check passes, so a failure leaves
        /// them untouched. The values go into the settings object in memory; this method does not
        /// call Save itself.
        /// </summary>
        public TextBox UCtrl_SetBasicComp_Update(ref bool flagDispRefresh)
        {
            // -------------------------------------------------------------------------
            // 入力チェック
            // -------------------------------------------------------------------------

            // BT3562抵抗上下限値
            if (this.textBoxBT3562ResiUpper.InputCheck() == false)
            {
                // InputCheck is called for every box, ticked or not and shown or not. Whatever it
                // decides for a disabled or hidden box decides whether saving goes ahead.
                return this.textBoxBT3562ResiUpper;
            }
            if (this.textBoxBT3562ResiLower.InputCheck() == false)
            {
                return this.textBoxBT3562ResiLower;
            }
            // The order check needs both ticks; with only one limit active there is nothing to
            // compare. For example, upper 5 with an unticked lower of 10 passes.
            if (this.checkBoxBT3562ResiUpper.Checked && this.checkBoxBT3562ResiLower.Checked && (CheckUpperLowerLimit(this.textBoxBT3562ResiUpper.Text, this.textBoxBT3562ResiLower.Text) == false))
            {
                // When the order check fails, the upper box is returned although either value may
                // need changing; CheckUpperLowerLimit has already shown the warning.
                return this.textBoxBT3562ResiUpper;
            }

            // BT3562電圧上下限値
            if (this.textBoxBT3562VoltUpper.InputCheck() == false)
            {
                // The block order fixes which field is reported when several are invalid: a bad
                // BT3562 value is reported before any BT4560 or IM3590 one, whatever model is
                // shown.
                return this.textBoxBT3562VoltUpper;
            }
            if (this.textBoxBT3562VoltLower.InputCheck() == false)
            {
                return this.textBoxBT3562VoltLower;
            }
            if (this.checkBoxBT3562VoltUpper.Checked && this.checkBoxBT3562VoltLower.Checked && (CheckUpperLowerLimit(this.textBoxBT3562VoltUpper.Text, this.textBoxBT3562VoltLower.Text) == false))
            {
                return this.textBoxBT3562VoltUpper;
            }

            // BT4560P1上下限値
            if (this.textBoxBT4560P1Upper.InputCheck() == false)
            {
                return this.textBoxBT4560P1Upper;
            }
            if (this.textBoxBT4560P1Lower.InputCheck() == false)
            {
                return this.textBoxBT4560P1Lower;
            }
            if (this.checkBoxBT4560P1Upper.Checked && this.checkBoxBT4560P1Lower.Checked && (CheckUpperLowerLimit(this.textBoxBT4560P1Upper.Text, this.textBoxBT4560P1Lower.Text) == false))
            {
                return this.textBoxBT4560P1Upper;
            }

            // BT4560P2上下限値
            if (this.textBoxBT4560P2Upper.InputCheck() == false)
            {
                return this.textBoxBT4560P2Upper;
            }
            if (this.textBoxBT4560P2Lower.InputCheck() == false)
            {
                return this.textBoxBT4560P2Lower;
            }
            if (this.checkBoxBT4560P2Upper.Checked && this.checkBoxBT4560P2Lower.Checked && (CheckUpperLowerLimit(this.textBoxBT4560P2Upper.Text, this.textBoxBT4560P2Lower.Text) == false))
            {
                return this.textBoxBT4560P2Upper;
            }

            // BT4560用P3上下限値
            if (this.textBoxBT4560P3Upper.InputCheck() == false)
            {
                return this.textBoxBT4560P3Upper;
            }
            if (this.textBoxBT4560P3Lower.InputCheck() == false)
            {
                return this.textBoxBT4560P3Lower;
            }
            if (this.checkBoxBT4560P3Upper.Checked && this.checkBoxBT4560P3Lower.Checked && (CheckUpperLowerLimit(this.textBoxBT4560P3Upper.Text, this.textBoxBT4560P3Lower.Text) == false))
            {
                return this.textBoxBT4560P3Upper;
            }

            // BT4560温度上下限値
            if (this.textBoxBT4560P4Upper.InputCheck() == false)
            {
                // The P4 pair is validated here like the others but saved under the Temp keys
                // further down.
                return this.textBoxBT4560P4Upper;
            }
            if (this.textBoxBT4560P4Lower.InputCheck() == false)
            {
                return this.textBoxBT4560P4Lower;
            }
            if (this.checkBoxBT4560P4Upper.Checked && this.checkBoxBT4560P4Lower.Checked && (CheckUpperLowerLimit(this.textBoxBT4560P4Upper.Text, this.textBoxBT4560P4Lower.Text) == false))
            {
                return this.textBoxBT4560P4Upper;
            }
            
            // IM3590P1上下限値
            if (this.textBoxIM3590P1Upper.InputCheck() == false)
            {
                return this.textBoxIM3590P1Upper;
            }
            if (this.textBoxIM3590P1Lower.InputCheck() == false)
            {
                return this.textBoxIM3590P1Lower;
            }
            if (this.checkBoxIM3590P1Upper.Checked && this.checkBoxIM3590P1Lower.Checked && (CheckUpperLowerLimit(this.textBoxIM3590P1Upper.Text, this.textBoxIM3590P1Lower.Text) == false))
            {
                return this.textBoxIM3590P1Upper;
            }
            
            // IM3590P2上下限値
            if (this.textBoxIM3590P2Upper.InputCheck() == false)
            {
                return this.textBoxIM3590P2Upper;
            }
            if (this.textBoxIM3590P2Lower.InputCheck() == false)
            {
                return this.textBoxIM3590P2Lower;
            }
            if (this.checkBoxIM3590P2Upper.Checked && this.checkBoxIM3590P2Lower.Checked && (CheckUpperLowerLimit(this.textBoxIM3590P2Upper.Text, this.textBoxIM3590P2Lower.Text) == false))
            {
                return this.textBoxIM3590P2Upper;
            }
            
            // IM3590P3上下限値
            if (this.textBoxIM3590P3Upper.InputCheck() == false)
            {
                return this.textBoxIM3590P3Upper;
            }
            if (this.textBoxIM3590P3Lower.InputCheck() == false)
            {
                return this.textBoxIM3590P3Lower;
            }
            if (this.checkBoxIM3590P3Upper.Checked && this.checkBoxIM3590P3Lower.Checked && (CheckUpperLowerLimit(this.textBoxIM3590P3Upper.Text, this.textBoxIM3590P3Lower.Text) == false))
            {
                return this.textBoxIM3590P3Upper;
            }

            // IM3590P4上下限値
            if (this.textBoxIM3590P4Upper.InputCheck() == false)
            {
                return this.textBoxIM3590P4Upper;
            }
            if (this.textBoxIM3590P4Lower.InputCheck() == false)
            {
                return this.textBoxIM3590P4Lower;
            }
            if (this.checkBoxIM3590P4Upper.Checked && this.checkBoxIM3590P4Lower.Checked && (CheckUpperLowerLimit(this.textBoxIM3590P4Upper.Text, this.textBoxIM3590P4Lower.Text) == false))
            {
                return this.textBoxIM3590P4Upper;
            }
            // IM3590電圧上下限値
            if (this.textBoxIM3590P5Upper.InputCheck() == false)
            {
                // The P5 pair is the IM3590 pair that useDM disables; it is still validated here
                // even then.
                return this.textBoxIM3590P5Upper;
            }
            if (this.textBoxIM3590P5Lower.InputCheck() == false)
            {
                return this.textBoxIM3590P5Lower;
            }
            if (this.checkBoxIM3590P5Upper.Checked && this.checkBoxIM3590P5Lower.Checked && (CheckUpperLowerLimit(this.textBoxIM3590P5Upper.Text, this.textBoxIM3590P5Lower.Text) == false))
            {
                return this.textBoxIM3590P5Upper;
            }
            

            // IM3536P1上下限値
            if (this.textBoxIM3536P1Upper.InputCheck() == false)
            {
                return this.textBoxIM3536P1Upper;
            }
            if (this.textBoxIM3536P1Lower.InputCheck() == false)
            {
                return this.textBoxIM3536P1Lower;
            }
            if (this.checkBoxIM3536P1Upper.Checked && this.checkBoxIM3536P1Lower.Checked && (CheckUpperLowerLimit(this.textBoxIM3536P1Upper.Text, this.textBoxIM3536P1Lower.Text) == false))
            {
                return this.textBoxIM3536P1Upper;
            }
            
            // IM3536P2上下限値
            if (this.textBoxIM3536P2Upper.InputCheck() == false)
            {
                return this.textBoxIM3536P2Upper;
            }
            if (this.textBoxIM3536P2Lower.InputCheck() == false)
            {
                return this.textBoxIM3536P2Lower;
            }
            if (this.checkBoxIM3536P2Upper.Checked && this.checkBoxIM3536P2Lower.Checked && (CheckUpperLowerLimit(this.textBoxIM3536P2Upper.Text, this.textBoxIM3536P2Lower.Text) == false))
            {
                return this.textBoxIM3536P2Upper;
            }

            // IM3536P3上下限値
            if (this.textBoxIM3536P3Upper.InputCheck() == false)
            {
                return this.textBoxIM3536P3Upper;
            }
            if (this.textBoxIM3536P3Lower.InputCheck() == false)
            {
                return this.textBoxIM3536P3Lower;
            }
            if (this.checkBoxIM3536P3Upper.Checked && this.checkBoxIM3536P3Lower.Checked && (CheckUpperLowerLimit(this.textBoxIM3536P3Upper.Text, this.textBoxIM3536P3Lower.Text) == false))
            {
                return this.textBoxIM3536P3Upper;
            }

            // IM3536P4上下限値
            if (this.textBoxIM3536P4Upper.InputCheck() == false)
            {
                return this.textBoxIM3536P4Upper;
            }
            if (this.textBoxIM3536P4Lower.InputCheck() == false)
            {
                return this.textBoxIM3536P4Lower;
            }
            if (this.checkBoxIM3536P4Upper.Checked && this.checkBoxIM3536P4Lower.Checked && (CheckUpperLowerLimit(this.textBoxIM3536P4Upper.Text, this.textBoxIM3536P4Lower.Text) == false))
            {
                return this.textBoxIM3536P4Upper;
            }

            // DM7270電圧上下限値
            if (this.textBoxDM7275VoltUpper.InputCheck() == false)
            {
                // DM7275 limits are validated for every model, not only when their group is
                // visible.
                return this.textBoxDM7275VoltUpper;
            }
            if (this.textBoxDM7275VoltLower.InputCheck() == false)
            {
                return this.textBoxDM7275VoltLower;
            }
            if (this.checkBoxDM7275VoltUpper.Checked && this.checkBoxDM7275VoltLower.Checked && (CheckUpperLowerLimit(this.textBoxDM7275VoltUpper.Text, this.textBoxDM7275VoltLower.Text) == false))
            {
                return this.textBoxDM7275VoltUpper;
            }

            // RM3545抵抗上下限値
            if (this.textBoxRM3545ResiUpper.InputCheck() == false)
            {
                return this.textBoxRM3545ResiUpper;
            }
            if (this.textBoxRM3545ResiLower.InputCheck() == false)
            {
                return this.textBoxRM3545ResiLower;
            }
            if (this.checkBoxRM3545ResiUpper.Checked && this.checkBoxRM3545ResiLower.Checked && (CheckUpperLowerLimit(this.textBoxRM3545ResiUpper.Text, this.textBoxRM3545ResiLower.Text) == false))
            {
                return this.textBoxRM3545ResiUpper;
            }

            // RM3542用
            // RM3542抵抗上下限値
            if (this.textBoxRM3542ResiUpper.InputCheck() == false)
            {
                // The RM3542 block follows the same three steps; its failures are reported only if
                // every earlier block passed.
                return this.textBoxRM3542ResiUpper;
            }
            if (this.textBoxRM3542ResiLower.InputCheck() == false)
            {
                return this.textBoxRM3542ResiLower;
            }
            if (this.checkBoxRM3542ResiUpper.Checked && this.checkBoxRM3542ResiLower.Checked && (CheckUpperLowerLimit(this.textBoxRM3542ResiUpper.Text, this.textBoxRM3542ResiLower.Text) == false))
            {
                return this.textBoxRM3542ResiUpper;
            }

            // DMM3237機能上下限値
            if (this.textBoxDMM3237FuncUpper.InputCheck() == false)
            {
                // DMM3237 is checked last, so its errors appear only when all other limits are
                // valid.
                return this.textBoxDMM3237FuncUpper;
            }
            if (this.textBoxDMM3237FuncLower.InputCheck() == false)
            {
                return this.textBoxDMM3237FuncLower;
            }
            if (this.checkBoxDMM3237FuncUpper.Checked && this.checkBoxDMM3237FuncLower.Checked && (CheckUpperLowerLimit(this.textBoxDMM3237FuncUpper.Text, this.textBoxDMM3237FuncLower.Text) == false))
            {
                return this.textBoxDMM3237FuncUpper;
            }

            // -------------------------------------------------------------------------
            // 入力チェック完了で値を設定に反映させる
            // -------------------------------------------------------------------------
            Properties.Settings.Default.SetBasicCompBT3562ResiUpperChk = this.checkBoxBT3562ResiUpper.Checked;
            // Every tick and text is written back for all models, not just the groups currently
            // shown. Values of hidden groups are therefore kept as loaded or as last edited.
            Properties.Settings.Default.SetBasicCompBT3562ResiUpper = this.textBoxBT3562ResiUpper.Text;
            Properties.Settings.Default.SetBasicCompBT3562ResiLowerChk = this.checkBoxBT3562ResiLower.Checked;
            Properties.Settings.Default.SetBasicCompBT3562ResiLower = this.textBoxBT3562ResiLower.Text;
            Properties.Settings.Default.SetBasicCompBT3562VoltUpperChk = this.checkBoxBT3562VoltUpper.Checked;
            Properties.Settings.Default.SetBasicCompBT3562VoltUpper = this.textBoxBT3562VoltUpper.Text;
            Properties.Settings.Default.SetBasicCompBT3562VoltLowerChk = this.checkBoxBT3562VoltLower.Checked;
            Properties.Settings.Default.SetBasicCompBT3562VoltLower = this.textBoxBT3562VoltLower.Text;

            Properties.Settings.Default.SetBasicCompBT4560P1UpperChk = this.checkBoxBT4560P1Upper.Checked;
            Properties.Settings.Default.SetBasicCompBT4560P1Upper = this.textBoxBT4560P1Upper.Text;
            Properties.Settings.Default.SetBasicCompBT4560P1LowerChk = this.checkBoxBT4560P1Lower.Checked;
            Properties.Settings.Default.SetBasicCompBT4560P1Lower = this.textBoxBT4560P1Lower.Text;
            Properties.Settings.Default.SetBasicCompBT4560P2UpperChk = this.checkBoxBT4560P2Upper.Checked;
            Properties.Settings.Default.SetBasicCompBT4560P2Upper = this.textBoxBT4560P2Upper.Text;
            Properties.Settings.Default.SetBasicCompBT4560P2LowerChk = this.checkBoxBT4560P2Lower.Checked;
            Properties.Settings.Default.SetBasicCompBT4560P2Lower = this.textBoxBT4560P2Lower.Text;
            Properties.Settings.Default.SetBasicCompBT4560P3UpperChk = this.checkBoxBT4560P3Upper.Checked;
            Properties.Settings.Default.SetBasicCompBT4560P3Upper = this.textBoxBT4560P3Upper.Text;
            Properties.Settings.Default.SetBasicCompBT4560P3LowerChk = this.checkBoxBT4560P3Lower.Checked;
            Properties.Settings.Default.SetBasicCompBT4560P3Lower = this.textBoxBT4560P3Lower.Text;

            // The P4 controls save to the Temp keys, the same keys Load reads them from.
            Properties.Settings.Default.SetBasicCompBT4560TempUpperChk = this.checkBoxBT4560P4Upper.Checked;
            Properties.Settings.Default.SetBasicCompBT4560TempUpper = this.textBoxBT4560P4Upper.Text;
            Properties.Settings.Default.SetBasicCompBT4560TempLowerChk = this.checkBoxBT4560P4Lower.Checked;
            Properties.Settings.Default.SetBasicCompBT4560TempLower = this.textBoxBT4560P4Lower.Text;
                        
            Properties.Settings.Default.SetBasicCompIM3590P1UpperChk = this.checkBoxIM3590P1Upper.Checked;
            Properties.Settings.Default.SetBasicCompIM3590P1Upper = this.textBoxIM3590P1Upper.Text;
            Properties.Settings.Default.SetBasicCompIM3590P1LowerChk = this.checkBoxIM3590P1Lower.Checked;
            Properties.Settings.Default.SetBasicCompIM3590P1Lower = this.textBoxIM3590P1Lower.Text;

            Properties.Settings.Default.SetBasicCompIM3590P2UpperChk = this.checkBoxIM3590P2Upper.Checked;
            Properties.Settings.Default.SetBasicCompIM3590P2Upper = this.textBoxIM3590P2Upper.Text;
            Properties.Settings.Default.SetBasicCompIM3590P2LowerChk = this.checkBoxIM3590P2Lower.Checked;
            Properties.Settings.Default.SetBasicCompIM3590P2Lower = this.textBoxIM3590P2Lower.Text;

            Properties.Settings.Default.SetBasicCompIM3590P3UpperChk = this.checkBoxIM3590P3Upper.Checked;
            Properties.Settings.Default.SetBasicCompIM3590P3Upper = this.textBoxIM3590P3Upper.Text;
            Properties.Settings.Default.SetBasicCompIM3590P3LowerChk = this.checkBoxIM3590P3Lower.Checked;
            Properties.Settings.Default.SetBasicCompIM3590P3Lower = this.textBoxIM3590P3Lower.Text;

            Properties.Settings.Default.SetBasicCompIM3590P4UpperChk = this.checkBoxIM3590P4Upper.Checked;
            Properties.Settings.Default.SetBasicCompIM3590P4Upper = this.textBoxIM3590P4Upper.Text;
            Properties.Settings.Default.SetBasicCompIM3590P4LowerChk = this.checkBoxIM3590P4Lower.Checked;
            Properties.Settings.Default.SetBasicCompIM3590P4Lower = this.textBoxIM3590P4Lower.Text;

            // The P5 controls save to the Volt keys, matching the Load mapping.
            Properties.Settings.Default.SetBasicCompIM3590VoltUpperChk = this.checkBoxIM3590P5Upper.Checked;
            Properties.Settings.Default.SetBasicCompIM3590VoltUpper = this.textBoxIM3590P5Upper.Text;
            Properties.Settings.Default.SetBasicCompIM3590VoltLowerChk = this.checkBoxIM3590P5Lower.Checked;
            Properties.Settings.Default.SetBasicCompIM3590VoltLower = this.textBoxIM3590P5Lower.Text;

            Properties.Settings.Default.SetBasicCompIM3536P1UpperChk = this.checkBoxIM3536P1Upper.Checked;
            Properties.Settings.Default.SetBasicCompIM3536P1Upper = this.textBoxIM3536P1Upper.Text;
            Properties.Settings.Default.SetBasicCompIM3536P1LowerChk = this.checkBoxIM3536P1Lower.Checked;
            Properties.Settings.Default.SetBasicCompIM3536P1Lower = this.textBoxIM3536P1Lower.Text;

            Properties.Settings.Default.SetBasicCompIM3536P2UpperChk = this.checkBoxIM3536P2Upper.Checked;
            Properties.Settings.Default.SetBasicCompIM3536P2Upper = this.textBoxIM3536P2Upper.Text;
            Properties.Settings.Default.SetBasicCompIM3536P2LowerChk = this.checkBoxIM3536P2Lower.Checked;
            Properties.Settings.Default.SetBasicCompIM3536P2Lower = this.textBoxIM3536P2Lower.Text;

            Properties.Settings.Default.SetBasicCompIM3536P3UpperChk = this.checkBoxIM3536P3Upper.Checked;
            Properties.Settings.Default.SetBasicCompIM3536P3Upper = this.textBoxIM3536P3Upper.Text;
            Properties.Settings.Default.SetBasicCompIM3536P3LowerChk = this.checkBoxIM3536P3Lower.Checked;
            Properties.Settings.Default.SetBasicCompIM3536P3Lower = this.textBoxIM3536P3Lower.Text;

            Properties.Settings.Default.SetBasicCompIM3536P4UpperChk = this.checkBoxIM3536P4Upper.Checked;
            Properties.Settings.Default.SetBasicCompIM3536P4Upper = this.textBoxIM3536P4Upper.Text;
            Properties.Settings.Default.SetBasicCompIM3536P4LowerChk = this.checkBoxIM3536P4Lower.Checked;
            Properties.Settings.Default.SetBasicCompIM3536P4Lower = this.textBoxIM3536P4Lower.Text;
                        
            // DM7275 values are saved regardless of model and useDM.
            Properties.Settings.Default.SetBasicCompDM7275VoltUpperChk = this.checkBoxDM7275VoltUpper.Checked;
            Properties.Settings.Default.SetBasicCompDM7275VoltUpper = this.textBoxDM7275VoltUpper.Text;
            Properties.Settings.Default.SetBasicCompDM7275VoltLowerChk = this.checkBoxDM7275VoltLower.Checked;
            Properties.Settings.Default.SetBasicCompDM7275VoltLower = this.textBoxDM7275VoltLower.Text;
            
            Properties.Settings.Default.SetBasicCompRM3545ResiUpperChk = this.checkBoxRM3545ResiUpper.Checked;
            Properties.Settings.Default.SetBasicCompRM3545ResiUpper = this.textBoxRM3545ResiUpper.Text;
            Properties.Settings.Default.SetBasicCompRM3545ResiLowerChk = this.checkBoxRM3545ResiLower.Checked;
            Properties.Settings.Default.SetBasicCompRM3545ResiLower = this.textBoxRM3545ResiLower.Text;

            Properties.Settings.Default.SetBasicCompRM3542ResiUpperChk = this.checkBoxRM3542ResiUpper.Checked;
            Properties.Settings.Default.SetBasicCompRM3542ResiUpper = this.textBoxRM3542ResiUpper.Text;
            Properties.Settings.Default.SetBasicCompRM3542ResiLowerChk = this.checkBoxRM3542ResiLower.Checked;
            Properties.Settings.Default.SetBasicCompRM3542ResiLower = this.textBoxRM3542ResiLower.Text;
            
            Properties.Settings.Default.SetBasicCompDMM3237FuncUpperChk = this.checkBoxDMM3237FuncUpper.Checked;
            Properties.Settings.Default.SetBasicCompDMM3237FuncUpper = this.textBoxDMM3237FuncUpper.Text;
            Properties.Settings.Default.SetBasicCompDMM3237FuncLowerChk = this.checkBoxDMM3237FuncLower.Checked;
            Properties.Settings.Default.SetBasicCompDMM3237FuncLower = this.textBoxDMM3237FuncLower.Text;
            
            // ここで正常と判断できます。
            return null;

        } // End of UCtrl_SetBasicComp_Update

        /// <summary>
        /// Parses both strings as double with the invariant culture and NumberStyles.Any. It
        /// returns false, after showing a warning box, only when upper is strictly below lower, so
        /// equal values pass. A comma is read as a group separator, so "1,5" parses as 15, and
        /// "1.5E3" against "200" gives 1500 against 200 and passes.
        /// </summary>
        public bool CheckUpperLowerLimit(string strUpper, string strLower)
        {
            double upper;
            double lower;

            // The Boolean results are not used. When parsing fails, TryParse sets the out value to
            // 0, so upper "abc" against lower "5" is compared as 0 against 5 and fails.
            double.TryParse(strUpper, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out upper);
            double.TryParse(strLower, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out lower);

            // Only the order is tested here; each value's own format and range are left to
            // InputCheck, which runs before this call.
            if (upper < lower)
            {
                // The warning is shown inside the check, so UCtrl_SetBasicComp_Update only has to
                // pick which box to return. Message text and caption come from the resources.
                MessageBox.Show(Properties.Resources.MsgSetInputValueComp, Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }
            return true;
        } // End of CheckUpperLowerLimit
    } // End of partial class UCtrl_SetBasicComp
} // End of namespace xe325Appli
