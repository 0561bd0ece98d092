namespace ZendeDor
{
    partial class Ticket_OptionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.label_T1192 = new System.Windows.Forms.Label();
            this.textBox_T1192 = new System.Windows.Forms.TextBox();
            this.label_T1009 = new System.Windows.Forms.Label();
            this.textBox_T1009 = new System.Windows.Forms.TextBox();
            this.label_T1187 = new System.Windows.Forms.Label();
            this.textBox_T1187 = new System.Windows.Forms.TextBox();
            this.label_T1117 = new System.Windows.Forms.Label();
            this.textBox_T1117 = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_T1192
            // 
            this.label_T1192.AutoSize = true;
            this.label_T1192.Location = new System.Drawing.Point(12, 18);
            this.label_T1192.Name = "label_T1192";
            this.label_T1192.Size = new System.Drawing.Size(158, 13);
            this.label_T1192.TabIndex = 0;
            this.label_T1192.Text = "Доп. реквизит чека (1192):";
            // 
            // textBox_T1192
            // 
            this.textBox_T1192.Location = new System.Drawing.Point(188, 15);
            this.textBox_T1192.Name = "textBox_T1192";
            this.textBox_T1192.Size = new System.Drawing.Size(280, 20);
            this.textBox_T1192.TabIndex = 1;
            // 
            // label_T1009
            // 
            this.label_T1009.AutoSize = true;
            this.label_T1009.Location = new System.Drawing.Point(12, 44);
            this.label_T1009.Name = "label_T1009";
            this.label_T1009.Size = new System.Drawing.Size(134, 13);
            this.label_T1009.TabIndex = 2;
            this.label_T1009.Text = "Адрес расчетов (1009):";
            // 
            // textBox_T1009
            // 
            this.textBox_T1009.Location = new System.Drawing.Point(188, 41);
            this.textBox_T1009.Name = "textBox_T1009";
            this.textBox_T1009.Size = new System.Drawing.Size(280, 20);
            this.textBox_T1009.TabIndex = 3;
            // 
            // label_T1187
            // 
            this.label_T1187.AutoSize = true;
            this.label_T1187.Location = new System.Drawing.Point(12, 70);
            this.label_T1187.Name = "label_T1187";
            this.label_T1187.Size = new System.Drawing.Size(134, 13);
            this.label_T1187.TabIndex = 4;
            this.label_T1187.Text = "Место расчетов (1187):";
            // 
            // textBox_T1187
            // 
            this.textBox_T1187.Location = new System.Drawing.Point(188, 67);
            this.textBox_T1187.Name = "textBox_T1187";
            this.textBox_T1187.Size = new System.Drawing.Size(280, 20);
            this.textBox_T1187.TabIndex = 5;
            // 
            // label_T1117
            // 
            this.label_T1117.AutoSize = true;
            this.label_T1117.Location = new System.Drawing.Point(12, 96);
            this.label_T1117.Name = "label_T1117";
            this.label_T1117.Size = new System.Drawing.Size(189, 13);
            this.label_T1117.TabIndex = 6;
            this.label_T1117.Text = "E-mail отправителя чека (1117):";
            // 
            // textBox_T1117
            // 
            this.textBox_T1117.Location = new System.Drawing.Point(188, 93);
            this.textBox_T1117.Name = "textBox_T1117";
            this.textBox_T1117.Size = new System.Drawing.Size(280, 20);
            this.textBox_T1117.TabIndex = 7;
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(302, 126);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(80, 25);
            this.button_OK.TabIndex = 8;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(388, 126);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(80, 25);
            this.button_Cancel.TabIndex = 9;
            this.button_Cancel.Text = "Отмена";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Ticket_OptionForm
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(480, 163);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textBox_T1117);
            this.Controls.Add(this.label_T1117);
            this.Controls.Add(this.textBox_T1187);
            this.Controls.Add(this.label_T1187);
            this.Controls.Add(this.textBox_T1009);
            this.Controls.Add(this.label_T1009);
            this.Controls.Add(this.textBox_T1192);
            this.Controls.Add(this.label_T1192);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ticket_OptionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Реквизиты чека";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_T1192;
        private System.Windows.Forms.TextBox textBox_T1192;
        private System.Windows.Forms.Label label_T1009;
        private System.Windows.Forms.TextBox textBox_T1009;
        private System.Windows.Forms.Label label_T1187;
        private System.Windows.Forms.TextBox textBox_T1187;
        private System.Windows.Forms.Label label_T1117;
        private System.Windows.Forms.TextBox textBox_T1117;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
