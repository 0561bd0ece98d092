namespace ZendeDor
{
    partial class Ticket_UserForm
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
            this.label_T1085 = new System.Windows.Forms.Label();
            this.textBox_T1085 = new System.Windows.Forms.TextBox();
            this.label_T1086 = new System.Windows.Forms.Label();
            this.textBox_T1086 = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_T1085
            // 
            this.label_T1085.AutoSize = true;
            this.label_T1085.Location = new System.Drawing.Point(12, 18);
            this.label_T1085.Name = "label_T1085";
            this.label_T1085.Size = new System.Drawing.Size(183, 13);
            this.label_T1085.TabIndex = 0;
            this.label_T1085.Text = "Наименование реквизита (1085):";
            // 
            // textBox_T1085
            // 
            this.textBox_T1085.Location = new System.Drawing.Point(188, 15);
            this.textBox_T1085.MaxLength = 64;
            this.textBox_T1085.Name = "textBox_T1085";
            this.textBox_T1085.Size = new System.Drawing.Size(280, 20);
            this.textBox_T1085.TabIndex = 1;
            // 
            // label_T1086
            // 
            this.label_T1086.AutoSize = true;
            this.label_T1086.Location = new System.Drawing.Point(12, 44);
            this.label_T1086.Name = "label_T1086";
            this.label_T1086.Size = new System.Drawing.Size(158, 13);
            this.label_T1086.TabIndex = 2;
            this.label_T1086.Text = "Значение реквизита (1086):";
            // 
            // textBox_T1086
            // 
            this.textBox_T1086.Location = new System.Drawing.Point(188, 41);
            this.textBox_T1086.MaxLength = 256;
            this.textBox_T1086.Name = "textBox_T1086";
            this.textBox_T1086.Size = new System.Drawing.Size(280, 20);
            this.textBox_T1086.TabIndex = 3;
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(302, 72);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(80, 25);
            this.button_OK.TabIndex = 4;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(388, 72);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(80, 25);
            this.button_Cancel.TabIndex = 5;
            this.button_Cancel.Text = "Отмена";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Ticket_UserForm
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(480, 109);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textBox_T1086);
            this.Controls.Add(this.label_T1086);
            this.Controls.Add(this.textBox_T1085);
            this.Controls.Add(this.label_T1085);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ticket_UserForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Дополнительный реквизит пользователя (1084)";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_T1085;
        private System.Windows.Forms.TextBox textBox_T1085;
        private System.Windows.Forms.Label label_T1086;
        private System.Windows.Forms.TextBox textBox_T1086;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
