using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace CustomClasses
{
    namespace CCGraph
    {

        public partial class NumberInput
        {
            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
            protected override void Dispose(bool disposing)
            {
                // InitializeComponent never assigns components, so it stays null and this branch
                // is skipped; the buttons, text box and label are disposed through base.Dispose as
                // child controls.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Windows Form Designer generated code

            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                this.okBtn = new System.Windows.Forms.Button();
                this.textBox1 = new System.Windows.Forms.TextBox();
                this.cancelBtn = new System.Windows.Forms.Button();
                this.label1 = new System.Windows.Forms.Label();
                this.SuspendLayout();
    // 
    // okBtn
    // 
                this.okBtn.Location = new System.Drawing.Point(71, 53);
                this.okBtn.Name = "okBtn";
                this.okBtn.Size = new System.Drawing.Size(53, 23);
                this.okBtn.TabIndex = 0;
                this.okBtn.Text = "Ok";
                this.okBtn.UseVisualStyleBackColor = true;
                this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
    // 
    // textBox1
    // 
                this.textBox1.Location = new System.Drawing.Point(12, 27);
                this.textBox1.Name = "textBox1";
                this.textBox1.Size = new System.Drawing.Size(112, 20);
                this.textBox1.TabIndex = 1;
                this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                this.textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyUp);
    // 
    // cancelBtn
    // 
                this.cancelBtn.Location = new System.Drawing.Point(12, 53);
                this.cancelBtn.Name = "cancelBtn";
                this.cancelBtn.Size = new System.Drawing.Size(53, 23);
                this.cancelBtn.TabIndex = 2;
                this.cancelBtn.Text = "Cancel";
                this.cancelBtn.UseVisualStyleBackColor = true;
                this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
    // 
    // label1
    // 
                this.label1.AutoSize = true;
                this.label1.Location = new System.Drawing.Point(13, 13);
                this.label1.Name = "label1";
                this.label1.Size = new System.Drawing.Size(28, 13);
                this.label1.TabIndex = 3;
                this.label1.Text = "(mS)";
    // 
    // NumberInput
    // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(137, 94);
                this.ControlBox = false;
                this.Controls.Add(this.textBox1);
                this.Controls.Add(this.label1);
                this.Controls.Add(this.cancelBtn);
                this.Controls.Add(this.okBtn);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                this.Name = "NumberInput";
                this.Text = "NumberInput";
                this.Load += new System.EventHandler(this.NumberInput_Load);
                this.ResumeLayout(false);
                this.PerformLayout();

            }

            #endregion
        }
    }
}
