namespace MAX34450_60_61_EV_Kit_Software
{
    partial class SelectDevice
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.rb_MAX34450 = new System.Windows.Forms.RadioButton();
            this.rb_MAX34460 = new System.Windows.Forms.RadioButton();
            this.rb_MAX34461 = new System.Windows.Forms.RadioButton();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "EV Kit not detected. Select the device to run offline:";
            // 
            // rb_MAX34450
            // 
            this.rb_MAX34450.AutoSize = true;
            this.rb_MAX34450.Location = new System.Drawing.Point(24, 38);
            this.rb_MAX34450.Name = "rb_MAX34450";
            this.rb_MAX34450.TabIndex = 1;
            this.rb_MAX34450.Text = "MAX34450";
            this.rb_MAX34450.UseVisualStyleBackColor = true;
            // 
            // rb_MAX34460
            // 
            this.rb_MAX34460.AutoSize = true;
            this.rb_MAX34460.Checked = true;
            this.rb_MAX34460.Location = new System.Drawing.Point(24, 61);
            this.rb_MAX34460.Name = "rb_MAX34460";
            this.rb_MAX34460.TabIndex = 2;
            this.rb_MAX34460.TabStop = true;
            this.rb_MAX34460.Text = "MAX34460";
            this.rb_MAX34460.UseVisualStyleBackColor = true;
            // 
            // rb_MAX34461
            // 
            this.rb_MAX34461.AutoSize = true;
            this.rb_MAX34461.Location = new System.Drawing.Point(24, 84);
            this.rb_MAX34461.Name = "rb_MAX34461";
            this.rb_MAX34461.TabIndex = 3;
            this.rb_MAX34461.Text = "MAX34461";
            this.rb_MAX34461.UseVisualStyleBackColor = true;
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(197, 112);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 4;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // SelectDevice
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 147);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rb_MAX34450);
            this.Controls.Add(this.rb_MAX34460);
            this.Controls.Add(this.rb_MAX34461);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectDevice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Device";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rb_MAX34450;
        public System.Windows.Forms.RadioButton rb_MAX34460;
        public System.Windows.Forms.RadioButton rb_MAX34461;
        private System.Windows.Forms.Button btn_OK;
    }
}
