/*
 * Shows four check boxes backed by flags in SetNotSave.Default. Load copies the stored flags into
 * the boxes, and UCtrl_SetEtc_Update writes the boxes back. Edits therefore reach the settings
 * only when the update method is called.
 */
using System;
using System.Windows.Forms;
using xe325Appli.Properties;

namespace xe325Appli
{
    public partial class UCtrl_SetEtc : UserControl
    {
        public UCtrl_SetEtc()
        {
            InitializeComponent();
        }

        private void UCtrl_SetEtc_Load(object sender, EventArgs e)
        {
            checkBoxGeneralStatCode.Checked = SetNotSave.Default.SetEtcGeneralStatCode;
            checkBoxBasicDummy.Checked = SetNotSave.Default.SetEtcBasicDummy;
            checkBoxColeDummy.Checked = SetNotSave.Default.SetEtcColeDummy;
            checkBoxColeRepeat.Checked = SetNotSave.Default.SetEtcColeRepeat;
        }

        private void UCtrl_SetEtc_VisibleChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Always returns null and leaves flagDispRefresh untouched, because no input on this page
        /// is validated.
        /// </summary>
        public TextBox UCtrl_SetEtc_Update(ref bool flagDispRefresh)
        {
            SetNotSave.Default.SetEtcGeneralStatCode = checkBoxGeneralStatCode.Checked;
            SetNotSave.Default.SetEtcBasicDummy = checkBoxBasicDummy.Checked;
            SetNotSave.Default.SetEtcColeDummy = checkBoxColeDummy.Checked;
            SetNotSave.Default.SetEtcColeRepeat = checkBoxColeRepeat.Checked;
            return null;
        }
    }
}
