/*
 * Edits the instrument selection: one "basic" model, one "Cole" model, and two option flags. The
 * constructor copies four values from Properties.Settings into public fields. Load turns those
 * fields into checked radio buttons and check boxes, and each CheckedChanged handler writes the
 * user's choice back into the fields. Nothing reaches the settings until
 * UCtrl_SetInstrument_Update copies the fields back and flags whether a display refresh is needed.
 */
using System;
using System.Windows.Forms;
using xe325Appli.Properties;
using Product;

namespace xe325Appli
{
    public partial class UCtrl_SetInstrument : UserControl
    {
        /// <summary>
        /// Working copies; modelBasic and modelCole hold MODEL values cast to int.
        /// </summary>
        public int modelBasic;
        public int modelCole;
        public bool useDM;
        public bool notuseIM3590Batt;

        /// <summary>
        /// Fields are read here, before Load, so the Load switches see the stored values.
        /// </summary>
        public UCtrl_SetInstrument()
        {
            InitializeComponent();

            modelBasic = Properties.Settings.Default.SetInstrumentModelBasic;
            modelCole = Properties.Settings.Default.SetInstrumentModelCole;
            useDM = Properties.Settings.Default.SetInstrumentUseDM4Volt;
            notuseIM3590Batt = Properties.Settings.Default.SetInstrumentNotUseIM3590Batt;
        }

        /// <summary>
        /// Setting Checked to true raises that button's CheckedChanged, whose handler rewrites
        /// modelBasic or modelCole. Radio buttons in the same group box uncheck each other, so
        /// exactly one per group ends up checked.
        /// </summary>
        private void UCtrl_SetInstrument_Load(object sender, EventArgs e)
        {
            switch ((MODEL)modelBasic)
            {
                case MODEL.BT3562:
                    this.radioButtonBasicBT3562.Checked = true;
                    break;
                case MODEL.BT4560:
                    this.radioButtonBasicBT4560.Checked = true;
                    break;
                case MODEL.IM3590:
                    this.radioButtonBasicIM3590.Checked = true;
                    break;
                case MODEL.IM3536:
                    this.radioButtonBasicIM3536.Checked = true;
                    break;
                case MODEL.DM7275:
                    this.radioButtonBasicDM7275.Checked = true;
                    break;
                case MODEL.RM3545:
                    this.radioButtonBasicRM3545.Checked = true;
                    break;
                case MODEL.RM3542:
                    this.radioButtonBasicRM3542.Checked = true;
                    break;
                case MODEL.DMM3237:
                    this.radioButtonBasicDMM3237.Checked = true;
                    break;
                case MODEL.XE505:
                    this.radioButtonBasicXE505.Checked = true;
                    break;
                case MODEL.BT6065:
                    this.radioButtonBasicBT6065.Checked = true;
                    break;
                // A stored value with no button here falls back to BT3562; its handler then
                // overwrites modelBasic, so the field is normalized too.
                default:        // BT3562
                    this.radioButtonBasicBT3562.Checked = true;
                    break;
            }
            // This runs after the radio button handler has set Enabled. Disabling the box does not
            // clear Checked, so useDM keeps its stored value.
            this.checkBoxUseDM4Volt.Checked = useDM;
            this.checkBoxNotUseIM3590BatteryMode.Checked = notuseIM3590Batt;

            switch ((MODEL)modelCole)
            {
                case MODEL.BT4560:
                    this.radioButtonColeBT4560.Checked = true;
                    break;
                case MODEL.IM3590:
                    this.radioButtonColeIM3590.Checked = true;
                    break;
                case MODEL.BT4560sp:
                    this.radioButtonColeBT4560sp.Checked = true;
                    break;
                case MODEL.XE505:
                    this.radioButtonColeXE505.Checked = true;
                    break;
                // An unknown Cole value falls back to BT4560 the same way, rewriting modelCole.
                default:        // BT4560
                    this.radioButtonColeBT4560.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Shows both XE505 buttons each time the control becomes visible while SetSpecialMode is
        /// true. Nothing here hides them again.
        /// </summary>
        private void UCtrl_SetInstrument_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true && Properties.Settings.Default.SetSpecialMode == true)
            {
                this.radioButtonBasicXE505.Visible = true;
                this.radioButtonColeXE505.Visible = true;
            }
        }

        /// <summary>
        /// CheckedChanged also fires on uncheck, so every handler acts only when its own button
        /// becomes checked. BT3562, BT4560, IM3590, XE505 and BT6065 enable the DM check box.
        /// </summary>
        private void radioButtonBasicBT3562_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonBasicBT3562.Checked)
            {
                this.checkBoxUseDM4Volt.Enabled = true;
                modelBasic = (int)MODEL.BT3562;
            }
        }

        private void radioButtonBasicBT4560_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonBasicBT4560.Checked)
            {
                this.checkBoxUseDM4Volt.Enabled = true;
                modelBasic = (int)MODEL.BT4560;
            }
        }

        private void radioButtonBasicIM3590_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonBasicIM3590.Checked)
            {
                this.checkBoxUseDM4Volt.Enabled = true;
                modelBasic = (int)MODEL.IM3590;
            }
        }

        /// <summary>
        /// IM3536, DM7275, RM3545, RM3542 and DMM3237 disable the DM check box but leave useDM
        /// unchanged.
        /// </summary>
        private void radioButtonBasicIM3536_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonBasicIM3536.Checked)
            {
                this.checkBoxUseDM4Volt.Enabled = false;
                modelBasic = (int)MODEL.IM3536;
            }
        }

        private void radioButtonBasicDM7275_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonBasicDM7275.Checked)
            {
                this.checkBoxUseDM4Volt.Enabled = false;
                modelBasic = (int)MODEL.DM7275;
            }
        }

        private void radioButtonBasicRM3545_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonBasicRM3545.Checked)
            {
                this.checkBoxUseDM4Volt.Enabled = false;
                modelBasic = (int)MODEL.RM3545;
            }
        }

        private void radioButtonBasicRM3542_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonBasicRM3542.Checked)
            {
                this.checkBoxUseDM4Volt.Enabled = false;
                modelBasic = (int)MODEL.RM3542;
            }
        }

        private void radioButtonBasicDMM3237_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonBasicDMM3237.Checked)
            {
                this.checkBoxUseDM4Volt.Enabled = false;
                modelBasic = (int)MODEL.DMM3237;
            }
        }

        private void radioButtonBasicXE505_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonBasicXE505.Checked)
            {
                this.checkBoxUseDM4Volt.Enabled = true;
                modelBasic = (int)MODEL.XE505;
            }
        }

        private void radioButtonBasicBT6065_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonBasicBT6065.Checked)
            {
                this.checkBoxUseDM4Volt.Enabled = true;
                modelBasic = (int)MODEL.BT6065;
            }
        }

        /// <summary>
        /// The Cole handlers only record the model; they touch no other control.
        /// </summary>
        private void radioButtonColeBT4560_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonColeBT4560.Checked)
            {
                modelCole = (int)MODEL.BT4560;
            }
        }

        private void radioButtonColeIM3590_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonColeIM3590.Checked)
            {
                modelCole = (int)MODEL.IM3590;
            }
        }

        private void radioButtonColeBT4560sp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonColeBT4560sp.Checked)
            {
                modelCole = (int)MODEL.BT4560sp;
            }
        }

        private void radioButtonColeXE505_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonColeXE505.Checked)
            {
                modelCole = (int)MODEL.XE505;
            }
        }

        /// <summary>
        /// Tracks the box even while it is disabled, since Checked can still change.
        /// </summary>
        private void checkBoxUseDM4Volt_CheckedChanged(object sender, EventArgs e)
        {
            this.useDM = this.checkBoxUseDM4Volt.Checked;
        }

        private void checkBoxNotUseIM3590BatteryMode_CheckedChanged(object sender, EventArgs e)
        {
            this.notuseIM3590Batt = this.checkBoxNotUseIM3590BatteryMode.Checked;
        }

        /// <summary>
        /// flagDispRefresh is only ever set to true, never cleared, so the caller must start it
        /// false. For example, if modelBasic changed from BT3562 to IM3536, the flag becomes true
        /// and the new model is stored. The DM and battery flags work the same way.
        /// </summary>
        public TextBox UCtrl_SetInstrument_Update(ref bool flagDispRefresh)
        {
            if(Properties.Settings.Default.SetInstrumentModelBasic != modelBasic)
            {
                flagDispRefresh = true;
                Properties.Settings.Default.SetInstrumentModelBasic = modelBasic;
            }

            if (Properties.Settings.Default.SetInstrumentUseDM4Volt != useDM)
            {
                flagDispRefresh = true;
                Properties.Settings.Default.SetInstrumentUseDM4Volt = useDM;
            }

            if (Properties.Settings.Default.SetInstrumentNotUseIM3590Batt != notuseIM3590Batt)
            {
                flagDispRefresh = true;
                Properties.Settings.Default.SetInstrumentNotUseIM3590Batt = notuseIM3590Batt;
            }

            // The Cole model is written without raising the refresh flag.
            Properties.Settings.Default.SetInstrumentModelCole = modelCole;
            // The battery flag was already written above, so this check sees the user's current
            // choice. With an IM3590 Cole model and that flag on, Cole voltage measurement is
            // switched off.
            if(modelCole == (int)MODEL.IM3590)
            {
                if(Properties.Settings.Default.SetInstrumentNotUseIM3590Batt == true)
                {
                    Properties.Settings.Default.SetColeMeasVolt = false;
                }
            }

            // Always returns null.
            return null;
        }
    }
}
