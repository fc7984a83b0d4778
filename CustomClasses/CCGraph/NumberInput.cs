/*
 * Prompt for a single decimal number. The caller sets the starting text and screen position, shows
 * the form, and after it closes reads isOk and GetNumber. OK, or Enter in the text box, closes the
 * form only when the text parses; Cancel closes it with isOk still false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CustomClasses
{
    namespace CCGraph
    {
        public partial class NumberInput : Form
        {
            private System.ComponentModel.IContainer components = null;

            private System.Windows.Forms.Button okBtn;
            private System.Windows.Forms.TextBox textBox1;
            private System.Windows.Forms.Button cancelBtn;
            private System.Windows.Forms.Label label1;
            /// <summary>
            /// Becomes true only through a successful OK.
            /// </summary>
            public bool isOk = false;
            /// <summary>
            /// Copied to Location when the form loads, so SetPosition only affects a form that has
            /// not been shown yet.
            /// </summary>
            public Point location = new Point();
            public NumberInput()
            {
                InitializeComponent();
                textBox1.Focus();
                textBox1.SelectionStart = 0;
            }
            public void SetText(string text)
            {

                textBox1.Text = text;
                // Puts the caret at the start of the new text.
                textBox1.SelectionStart = 0;
                textBox1.Focus();
            }
            public void SetPosition(System.Drawing.Point pt)
            {
                location = pt;
            }
            private void cancelBtn_Click(object sender, EventArgs e)
            {
                Close();
            }
            private void okBtn_Click(object sender, EventArgs e)
            {
                // Text that does not parse leaves the form open and shows no message.
                if (ValidateInput())
                {
                    isOk = true;
                    Close();
                }
            }
            /// <returns>true if the text parses as a number, otherwise false</returns>
            public Boolean ConvertNumber(out decimal value)
            {
                decimal parsedValue;
                // Decimal.TryParse uses the current culture, so the accepted decimal and group
                // separators follow the user's settings.
                if (Decimal.TryParse(this.textBox1.Text, out parsedValue))
                {
                    value = parsedValue;
                    return true;
                }
                else
                {
                    // out parameters must always be assigned, so a failed parse yields zero.
                    value = new decimal(0);
                    return false;
                }
            }
            /// <returns>true if the text parses as a number</returns>
            public Boolean ValidateInput()
            {
                decimal value;
                if (ConvertNumber(out value))
                {
                    return true;
                }

                return false;
            }
            public decimal GetNumber()
            {
                decimal value;
                // The parse result is discarded, so text that does not parse returns 0; isOk tells
                // whether the number was accepted.
                ConvertNumber(out value);
                return value;
            }

            private void NumberInput_Load(object sender, EventArgs e)
            {
                this.Location = location;
            }

            private void textBox1_KeyUp(object sender, KeyEventArgs e)
            {
                // Enter acts as OK on key release; the null sender and args are never read by
                // okBtn_Click.
                if (e.KeyCode == Keys.Enter)
                {
                    okBtn_Click(null, null);
                }
            }
        }
    }
}
