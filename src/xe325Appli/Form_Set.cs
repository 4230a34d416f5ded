/*
 * Settings dialog that shows one setting page at a time in a panel, chosen from an owner-drawn
 * list whose item positions are cast to SET_PAGE. Selecting a page hides the others, copies model
 * and transfer choices from the instrument and communication pages into it, and marks it as shown.
 * OK runs the update method of each shown page in list order. The first page that returns a text
 * box is reselected with that box focused and the dialog stays open; otherwise the display-refresh
 * flag is passed on and settings are saved. Typed keywords can unlock the extra page or a special
 * mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using xe325Appli.Properties;

namespace xe325Appli
{
    //----------------------
    // Settings dialog
    //----------------------
    public class Form_Set : Form_Master
    {
        /// <summary>
        /// Values match list positions: the designer adds six items for GENERAL to COLE, and ETC at
        /// index 6 exists only once its item has been appended.
        /// </summary>
        public enum SET_PAGE
        {
            GENERAL = 0,
            INSTRUMENT,
            COMM,
            BASIC,
            BASIC_COMP,
            COLE,
            ETC,
        }

        /// <summary>
        /// Public static, so each new dialog replaces these page instances for all code that reads
        /// the fields.
        /// </summary>
        public static UCtrl_SetGeneral ctrl_general;
        public static UCtrl_SetInstrument ctrl_instrument;
        public static UCtrl_SetComm ctrl_comm;
        public static UCtrl_SetBasic ctrl_basic;
        public static UCtrl_SetBasicComp ctrl_basic_comp;
        public static UCtrl_SetCole ctrl_cole;
        public static UCtrl_SetEtc ctrl_etc;
        /// <summary>
        /// Set when a page is first selected; OK passes only pages marked here to their update
        /// methods, so pages never opened are not checked.
        /// </summary>
        bool flagLoadGeneral;
        bool flagLoadInstrument;
        bool flagLoadComm;
        bool flagLoadBasic;
        bool flagLoadBasicComp;
        bool flagLoadCole;
        bool flagLoadEtc;
        // Kept across refused OKs: pages checked before the refused one have already written their settings.
        bool flagDispRefresh;
        /// <summary>
        /// Collects every character typed while the dialog has focus and is compared as a whole
        /// against the two keywords.
        /// </summary>
        String keybuf = "";

        const String ETC_KEYWORD = @"brilavel";
        const String SPECIAL_KEYWORD = @"sp";

        private IContainer components;
        private ListBox listBoxSet;
        private Panel panelSet;
        private PictureBox pictureBox1;
        private Button buttonOK;
        private Button buttonCancel;
        
        //================================
        // Methods
        //================================

        public Form_Set()
        {
        
            //--------------
            // Build the dialog and its pages
            //--------------
            FormCommon.Initialise();
            InitializeComponent();
            // The pages must exist before any list selection, because the selection handler
            // dereferences every one of them.
            ctrl_general = new UCtrl_SetGeneral();
            ctrl_instrument = new UCtrl_SetInstrument();
            ctrl_comm = new UCtrl_SetComm();
            ctrl_basic = new UCtrl_SetBasic();
            ctrl_basic_comp = new UCtrl_SetBasicComp();
            ctrl_cole = new UCtrl_SetCole();
            ctrl_etc = new UCtrl_SetEtc();

            panelSet.Controls.Add(ctrl_general);
            panelSet.Controls.Add(ctrl_instrument);
            panelSet.Controls.Add(ctrl_comm);
            panelSet.Controls.Add(ctrl_basic);
            panelSet.Controls.Add(ctrl_basic_comp);
            panelSet.Controls.Add(ctrl_cole);
            panelSet.Controls.Add(ctrl_etc);

            // The extra page's item is appended after the six designer items only when it was
            // unlocked earlier.
            if (Properties.SetNotSave.Default.SetEtc)
            {
                listBoxSet.Items.Add(Resources.StrSetEtc);
            }

            // SetSelected raises SelectedIndexChanged, so the opening page counts as shown. A
            // stored index of 6 with the extra page locked gives 6 < Count 6 false, so the general
            // page opens instead.
            int index = Properties.SetNotSave.Default.SetPage;

            //----------------------------
            // Show the page selected last time
            //----------------------------
            if (index < listBoxSet.Items.Count)
            {
                listBoxSet.SetSelected(index, true);
            }
            else
            {
                listBoxSet.SetSelected((int)SET_PAGE.GENERAL, true);
            }
            
            keybuf = "";

            // While a measurement is running, every page is disabled and OK closes the dialog
            // without checking or saving.
            if (Properties.SetNotSave.Default.MeasStart)
            {
                ctrl_general.Enabled = false;
                ctrl_instrument.Enabled = false;
                ctrl_comm.Enabled = false;
                ctrl_basic.Enabled = false;
                ctrl_basic_comp.Enabled = false;
                ctrl_cole.Enabled = false;
                ctrl_etc.Enabled = false;
            }

        }

        // Dialog load
        private void Form_Set_Load(object sender, EventArgs e)
        {
        }

        // Dialog closing
        private void Form_Set_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on OK and on Cancel alike, so the next dialog reopens on whichever page was
            // last selected.
            Properties.SetNotSave.Default.SetPage = listBoxSet.SelectedIndex;
        }

        // OK: check the shown pages, then apply and save
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Each update method returns null when its page is accepted, or the text box holding
            // the first rejected value.
            TextBox newtbox = null;

            // Closes the dialog without saving anything.
            if (Properties.SetNotSave.Default.MeasStart)
            {
                DialogResult = DialogResult.OK;
                return;
            }

            // None keeps the modal dialog open when a check below returns early.
            DialogResult = DialogResult.None;

            //================
            // Check each page that has been shown
            //================
            // General page, if it has been shown
            if (flagLoadGeneral)
            {
                // Pages are checked in list order. A rejected page is reselected, its box is
                // focused with its text selected, and the remaining pages are left unchecked.
                newtbox = ctrl_general.UCtrl_SetGeneral_Update(ref flagDispRefresh);
                if (newtbox != null)
                {
                    listBoxSet.SetSelected((int)SET_PAGE.GENERAL, true);
                    newtbox.Focus(); newtbox.SelectAll();
                    return;
                }
            }

            // Instrument page, if it has been shown
            if (flagLoadInstrument)
            {
                newtbox = ctrl_instrument.UCtrl_SetInstrument_Update(ref flagDispRefresh);
                
                if (newtbox != null)
                {
                    listBoxSet.SetSelected((int)SET_PAGE.INSTRUMENT, true);
                    newtbox.Focus(); newtbox.SelectAll();
                    return;
                }
            }

            // Communication page, if it has been shown
            if (flagLoadComm)
            {
                newtbox = ctrl_comm.UCtrl_SetComm_Update(ref flagDispRefresh);
                
                if (newtbox != null)
                {
                    listBoxSet.SetSelected((int)SET_PAGE.COMM,true);
                    newtbox.Focus(); newtbox.SelectAll();
                    return;
                }
            }

            // Basic page, if it has been shown
            if (flagLoadBasic)
            {
                newtbox = ctrl_basic.UCtrl_SetBasic_Update(ref flagDispRefresh);
                
                if (newtbox != null)
                {
                    listBoxSet.SetSelected((int)SET_PAGE.BASIC, true);
                    newtbox.Focus(); newtbox.SelectAll();
                    return;
                }
            }

            // Basic comparator page, if it has been shown
            if (flagLoadBasicComp)
            {
                newtbox = ctrl_basic_comp.UCtrl_SetBasicComp_Update(ref flagDispRefresh);
                
                if (newtbox != null)
                {
                    listBoxSet.SetSelected((int)SET_PAGE.BASIC_COMP, true);
                    newtbox.Focus(); newtbox.SelectAll();
                    return;
                }
            }

            // Cole page, if it or the instrument page has been shown
            if (flagLoadCole || flagLoadInstrument)
            {
                // Cleared so that the frequency check below still runs when the Cole page was
                // never shown.
                newtbox = null;

                if (flagLoadCole)
                {
                    ctrl_cole.model = ctrl_instrument.modelCole;
                    newtbox = ctrl_cole.UCtrl_SetCole_Update(ref flagDispRefresh);
                }

                // CheckFreqStartStop runs against the Cole model chosen on the instrument page, so
                // changing only the instrument can send the user to the Cole page.
                if (newtbox == null)
                {
                    ctrl_cole.model = ctrl_instrument.modelCole;
                    newtbox = ctrl_cole.CheckFreqStartStop(true);
                }


                if (newtbox != null)
                {
                    listBoxSet.SetSelected((int)SET_PAGE.COLE, true);
                    newtbox.Focus(); newtbox.SelectAll();
                    return;
                }
            }

            // Etc page, if it has been shown
            if (flagLoadEtc)
            {
                newtbox = ctrl_etc.UCtrl_SetEtc_Update(ref flagDispRefresh);
                
                if (newtbox != null)
                {
                    listBoxSet.SetSelected((int)SET_PAGE.ETC, true);
                    newtbox.Focus(); newtbox.SelectAll();
                    return;
                }
            }

            //-------------------------------
            // Every shown page passed: apply
            //-------------------------------
            Properties.SetNotSave.Default.SetFlagDispRefresh = flagDispRefresh;

            // Reached only after every shown page has passed. This also stores a special mode
            // switched on by keyword, since that flag is in Settings.Default.
            Settings.Default.Save();

            DialogResult = DialogResult.OK;        // Closes the dialog
        }

        // Cancel
        private void buttonCancel_Click(object sender, EventArgs e)
        {
        }

        // Page selection changed
        private void listBoxSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            //-------------------
            // Scroll back to the top
            //-------------------
            panelSet.AutoScrollPosition = new Point(0, 0);

            //-------------
            // Hide every page first
            //-------------
            ctrl_general.Visible = false;
            ctrl_instrument.Visible = false;
            ctrl_comm.Visible = false;
            ctrl_basic.Visible = false;
            ctrl_basic_comp.Visible = false;
            ctrl_cole.Visible = false;
            ctrl_etc.Visible = false;


            //-------------
            // Show the selected page
            //-------------
            switch ((SET_PAGE)listBoxSet.SelectedIndex)
            {
                case SET_PAGE.GENERAL:
                    ctrl_general.Visible = true;
                    flagLoadGeneral = true;
                    break;

                case SET_PAGE.INSTRUMENT:
                    ctrl_instrument.Visible = true;
                    flagLoadInstrument = true;
                    break;

                case SET_PAGE.COMM:
                    // Read from the instrument page each time this page is selected, so these
                    // values reflect its current state, even before OK.
                    ctrl_comm.modelBasic = ctrl_instrument.modelBasic;
                    ctrl_comm.modelCole = ctrl_instrument.modelCole;
                    ctrl_comm.useDM = ctrl_instrument.useDM;
                    ctrl_comm.Visible = true;
                    flagLoadComm = true;
                    break;

                case SET_PAGE.BASIC:
                    ctrl_basic.model = ctrl_instrument.modelBasic;
                    ctrl_basic.useDM = ctrl_instrument.useDM;
                    // Read from the communication page whether or not that page has been shown.
                    ctrl_basic.useRSTransfer=ctrl_comm.useRSTransfer;
                    ctrl_basic.Visible = true;
                    flagLoadBasic = true;
                    break;

                case SET_PAGE.BASIC_COMP:
                    ctrl_basic_comp.model = ctrl_instrument.modelBasic;
                    ctrl_basic_comp.useDM = ctrl_instrument.useDM;
                    ctrl_basic_comp.Visible = true;
                    flagLoadBasicComp = true;
                    break;

                case SET_PAGE.COLE:
                    ctrl_cole.model = ctrl_instrument.modelCole;
                    ctrl_cole.useRSTransfer = ctrl_comm.useRSTransfer;
                    ctrl_cole.Visible = true;
                    flagLoadCole = true;
                    break;

                case SET_PAGE.ETC:
                    ctrl_etc.Visible = true;
                    flagLoadEtc = true;
                    break;

                // Reached for any index outside the enum, such as -1 when the selection is
                // cleared; the general page is then shown.
                default:
                    ctrl_general.Visible = true;
                    flagLoadGeneral = true;
                    break;
            }
        }

        // Draws one item of the page list
        private void listBoxSet_DrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index is negative when there is no item to draw, for example when the list is
            // empty.
            if (e.Index < 0)
            {
                return;
            }

            e.DrawBackground();

            // The brush and the format are created for each item and disposed as soon as the text
            // has been drawn.
            Brush sb = new SolidBrush(e.ForeColor);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;

            //--------------------
            // Item title
            //--------------------
            e.Graphics.DrawString(
                listBoxSet.Items[e.Index].ToString(),
                e.Font,
                sb,
                e.Bounds,
                sf);

            sb.Dispose();
            sf.Dispose();

            // After the focus rectangle, a dark gray line is drawn on the item's bottom pixel row:
            // bounds Y 20 and height 16 place it at y 35.
            e.DrawFocusRectangle();

            //--------------------
            // Separator line under the item
            //--------------------
            e.Graphics.DrawLine(Pens.DarkGray,
                e.Bounds.X,
                e.Bounds.Y + e.Bounds.Height - 1,
                e.Bounds.X + e.Bounds.Width,
                e.Bounds.Y + e.Bounds.Height - 1);
        }

        /// <summary>
        /// Receives keys before the focused control because KeyPreview is set in
        /// InitializeComponent.
        /// </summary>
        private void Form_Set_KeyPress(object sender, KeyPressEventArgs e)
        {
            keybuf += e.KeyChar.ToString();
            if (keybuf == ETC_KEYWORD)
            {
                // When the page is already unlocked its item is already in the list, and adding it
                // again would create a duplicate entry.
                if (Properties.SetNotSave.Default.SetEtc)
                {
                    return;
                }

                listBoxSet.Items.Add(Resources.StrSetEtc);
                Properties.SetNotSave.Default.SetEtc = true;
                // The appended item is the seventh, at index 6, which is ETC.
                listBoxSet.SetSelected((int)SET_PAGE.ETC, true);
                SendKeys.Send("O");
                return;
            }
            else if (keybuf == SPECIAL_KEYWORD)
            {
                // This flag is stored in Settings.Default, which is written only when OK reaches
                // Save.
                if (Properties.Settings.Default.SetSpecialMode)
                {
                    return;
                }

                Properties.Settings.Default.SetSpecialMode = true;
                listBoxSet.SetSelected((int)SET_PAGE.INSTRUMENT, true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The six designer items fill list positions 0 to 5, GENERAL through COLE, which the
        /// SET_PAGE casts rely on. OwnerDrawFixed hands the drawing of each item to
        /// listBoxSet_DrawItem.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form_Set));
            listBoxSet = new ListBox();
            panelSet = new Panel();
            pictureBox1 = new PictureBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();

            listBoxSet.DrawMode = DrawMode.OwnerDrawFixed;
            resources.ApplyResources(listBoxSet, "listBoxSet");
            listBoxSet.FormattingEnabled = true;
            listBoxSet.Items.AddRange(new object[] {
                resources.GetString("listBoxSet.Items"),
                resources.GetString("listBoxSet.Items1"),
                resources.GetString("listBoxSet.Items2"),
                resources.GetString("listBoxSet.Items3"),
                resources.GetString("listBoxSet.Items4"),
                resources.GetString("listBoxSet.Items5")});
            listBoxSet.Name = "listBoxSet";
            listBoxSet.DrawItem += new DrawItemEventHandler(listBoxSet_DrawItem);
            listBoxSet.SelectedIndexChanged += new EventHandler(listBoxSet_SelectedIndexChanged);

            resources.ApplyResources(panelSet, "panelSet");
            panelSet.Name = "panelSet";

            pictureBox1.BackColor = SystemColors.AppWorkspace;
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;

            // No DialogResult on buttonOK: Mono closes a modal form as soon as it is set, before Click validates.
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.Name = "buttonOK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);

            buttonCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);

            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panelSet);
            Controls.Add(listBoxSet);
            Controls.Add(pictureBox1);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form_Set";
            ShowInTaskbar = false;
            FormClosing += new FormClosingEventHandler(Form_Set_FormClosing);
            Load += new EventHandler(Form_Set_Load);
            KeyPress += new KeyPressEventHandler(Form_Set_KeyPress);
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }
    }
}
