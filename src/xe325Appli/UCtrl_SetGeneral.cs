/*
 * Edits general settings in Settings.Default: a mode flag, an update-check flag, and the decimal
 * symbol and list separator used for CSV. Load maps the stored integers onto the radio buttons.
 * The two CheckedChanged handlers stop comma from being chosen for both. UCtrl_SetGeneral_Update
 * writes the choices back as 0 or 1.
 */
using System;
using System.Windows.Forms;
using xe325Appli.Properties;

namespace xe325Appli
{
    public partial class UCtrl_SetGeneral : UserControl
    {
        public UCtrl_SetGeneral()
        {
            InitializeComponent();
        }

        private void UCtrl_SetGeneral_Load(object sender, EventArgs e)
        {
            checkBoxMode.Checked = xe325Appli.Properties.Settings.Default.SetGeneralMode;
            checkBoxCheckUpdate.Checked = xe325Appli.Properties.Settings.Default.SetGeneralCheckUpdate;
            // Any non-zero stored value selects comma, so a stored 2 reads back as comma and is
            // saved as 1.
            if (xe325Appli.Properties.Settings.Default.SetGeneralDecimalSymbol == 0)
            {
                radioButtonDSPeriod.Checked = true;
            }
            else
            {
                radioButtonDSComma.Checked = true;
            }
            if (xe325Appli.Properties.Settings.Default.SetGeneralListSeparator == 0)
            {
                radioButtonLSComma.Checked = true;
            }
            else
            {
                radioButtonLSSemicolon.Checked = true;
            }
        }

        private void UCtrl_SetGeneral_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This also fires when period is unchecked because comma was picked, and the separator
        /// then moves to semicolon.
        /// </summary>
        private void radioButtonDSPeriod_CheckedChanged(object sender, EventArgs e)
        {
            if ( radioButtonDSComma.Checked && radioButtonLSComma.Checked )
            {
                radioButtonLSSemicolon.Checked = true;
            }
        }
        /// <summary>
        /// Mirror rule: picking comma as the separator while comma is the decimal symbol moves the
        /// decimal symbol back to period.
        /// </summary>
        private void radioButtonLSComma_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonLSComma.Checked && radioButtonDSComma.Checked)
            {
                radioButtonDSPeriod.Checked = true;
            }
        }
        public TextBox UCtrl_SetGeneral_Update(ref bool flagDispRefresh)
        {
            xe325Appli.Properties.Settings.Default.SetGeneralMode = checkBoxMode.Checked;
            xe325Appli.Properties.Settings.Default.SetGeneralCheckUpdate = checkBoxCheckUpdate.Checked;
            xe325Appli.Properties.Settings.Default.SetGeneralDecimalSymbol = radioButtonDSPeriod.Checked ? 0 : 1;
            xe325Appli.Properties.Settings.Default.SetGeneralListSeparator = radioButtonLSComma.Checked ? 0 : 1;
            return null;
        }
    }
}
