/*
 * A TextBox for numeric entry. OnKeyPress drops any typed character outside a set that it builds
 * from Type and from the signs of the bounds. InputCheck then parses the whole text and tests it
 * against MinValue and MaxValue. Ctrl+V is let through without filtering, so pasted text can hold
 * any characters, and InputCheck still has to run before the value is used. The filter reads Type
 * and the bounds on every key press, so a change to them takes effect on the next key.
 */
using System.Linq;
using System.Windows.Forms;
using xe325Appli.Properties;

namespace xe325Appli
{
    public class TextBoxCustom : TextBox
    {
        //-----
        TEXTBOXTYPE type;
        /// <summary>
        /// Both bounds default to zero. Until they are set, InputCheck accepts only 0 and the
        /// filter never offers the minus sign.
        /// </summary>
        decimal maxValue;
        decimal minValue;

        //-----
        System.ComponentModel.IContainer components;

        //======================================================================
        //Public
        //======================================================================

        //-----
        public TextBoxCustom()
        {
            InitializeComponent();
        }

        public TEXTBOXTYPE Type
        {
            get { return type; }
            set { type = value; }
        }
        public decimal MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }
        public decimal MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }

        /// <summary>
        /// Shows one warning box and returns false at the first failure, checking the parse before
        /// the range. The bounds are inclusive: with MinValue 1 and MaxValue 100, the text 100
        /// passes and 101 fails.
        /// </summary>
        public bool InputCheck()
        {
            decimal value;
            if (!StringExtensions.TryParse.StringToValue(this.Text, out value))
            {
                MessageBox.Show(Resources.MsgSetInputError,
                    Resources.StrAppName,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else if ( (value < minValue) || (value > maxValue) )
            {
                string strMsg;
                // NR3 gets its own message format, but it is filled with the same two bounds as
                // the other types.
                if (type == TEXTBOXTYPE.NR3)
                {
                    strMsg = string.Format(Resources.MsgSetInputValueExp, minValue, maxValue);
                }
                else
                {
                    strMsg = string.Format(Resources.MsgSetInputValue, minValue, maxValue);
                }

                MessageBox.Show(strMsg,
                    Resources.StrAppName,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        //======================================================================
        //Protected
        //======================================================================
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            string StrFilter = "0123456789\b";
            char[] charsToAllow = { '\x0001', '\x0003', '\x0016', '\x0018' }; // \x0001 = Ctrl+A / \x0003 = Ctrl+C / \x0016 = Ctrl+V / \x0018 = Ctrl+X

            // Subscribers run first. The filter below only ever sets Handled to true, so a
            // rejection made by a subscriber is kept.
            base.OnKeyPress(e);

            if (charsToAllow.Contains(e.KeyChar))       // Copy/Paste へのキー入力は常に有効
            {
                return;
            }

            // The minus sign is offered when either bound is negative. For example, MinValue -10,
            // MaxValue 10 and type NR2 allow digits, backspace, '-' and '.', so typing 'e' is
            // dropped.
            if ((minValue < 0) || (maxValue < 0))
            {
                StrFilter += "-";
            }

            switch (type)
            {
                case TEXTBOXTYPE.NR2:
                    StrFilter += ".";
                    break;
                case TEXTBOXTYPE.NR3:
                    StrFilter += ".-+Ee";
                    break;
                default:
                    break;
            }
            // Setting Handled stops the character from reaching the text.
            if (!StrFilter.Contains(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        //======================================================================
        //Designer
        //======================================================================
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        public enum TEXTBOXTYPE
        {
            NR1,
            NR2,
            NR3,
        }
    }
}
