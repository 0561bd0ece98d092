namespace ZendeDor
{
    partial class Ticket_CorrectionForm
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
            this.label_T1173 = new System.Windows.Forms.Label();
            this.comboBox_T1173 = new System.Windows.Forms.ComboBox();
            this.label_T1178 = new System.Windows.Forms.Label();
            this.dateTimePicker_T1178 = new System.Windows.Forms.DateTimePicker();
            this.label_T1179 = new System.Windows.Forms.Label();
            this.textBox_T1179 = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_T1173
            // 
            this.label_T1173.AutoSize = true;
            this.label_T1173.Location = new System.Drawing.Point(12, 18);
            this.label_T1173.Name = "label_T1173";
            this.label_T1173.Size = new System.Drawing.Size(128, 13);
            this.label_T1173.TabIndex = 0;
            this.label_T1173.Text = "Тип коррекции (1173):";
            // 
            // comboBox_T1173
            // 
            this.comboBox_T1173.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_T1173.FormattingEnabled = true;
            this.comboBox_T1173.Items.AddRange(new object[] {
            "0. Самостоятельно",
            "1. По предписанию"});
            this.comboBox_T1173.Location = new System.Drawing.Point(258, 15);
            this.comboBox_T1173.Name = "comboBox_T1173";
            this.comboBox_T1173.Size = new System.Drawing.Size(200, 21);
            this.comboBox_T1173.TabIndex = 1;
            // 
            // label_T1178
            // 
            this.label_T1178.AutoSize = true;
            this.label_T1178.Location = new System.Drawing.Point(12, 44);
            this.label_T1178.Name = "label_T1178";
            this.label_T1178.Size = new System.Drawing.Size(219, 13);
            this.label_T1178.TabIndex = 2;
            this.label_T1178.Text = "Дата корректируемого расчета (1178):";
            // 
            // dateTimePicker_T1178
            // 
            this.dateTimePicker_T1178.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_T1178.Location = new System.Drawing.Point(258, 41);
            this.dateTimePicker_T1178.Name = "dateTimePicker_T1178";
            this.dateTimePicker_T1178.Size = new System.Drawing.Size(200, 20);
            this.dateTimePicker_T1178.TabIndex = 3;
            // 
            // label_T1179
            // 
            this.label_T1179.AutoSize = true;
            this.label_T1179.Location = new System.Drawing.Point(12, 70);
            this.label_T1179.Name = "label_T1179";
            this.label_T1179.Size = new System.Drawing.Size(262, 13);
            this.label_T1179.TabIndex = 4;
            this.label_T1179.Text = "Номер предписания налогового органа (1179):";
            // 
            // textBox_T1179
            // 
            this.textBox_T1179.Location = new System.Drawing.Point(258, 67);
            this.textBox_T1179.Name = "textBox_T1179";
            this.textBox_T1179.Size = new System.Drawing.Size(200, 20);
            this.textBox_T1179.TabIndex = 5;
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(292, 100);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(80, 25);
            this.button_OK.TabIndex = 6;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(378, 100);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(80, 25);
            this.button_Cancel.TabIndex = 7;
            this.button_Cancel.Text = "Отмена";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Ticket_CorrectionForm
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(470, 137);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textBox_T1179);
            this.Controls.Add(this.label_T1179);
            this.Controls.Add(this.dateTimePicker_T1178);
            this.Controls.Add(this.label_T1178);
            this.Controls.Add(this.comboBox_T1173);
            this.Controls.Add(this.label_T1173);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ticket_CorrectionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Основание для коррекции (1174)";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_T1173;
        private System.Windows.Forms.ComboBox comboBox_T1173;
        private System.Windows.Forms.Label label_T1178;
        private System.Windows.Forms.DateTimePicker dateTimePicker_T1178;
        private System.Windows.Forms.Label label_T1179;
        private System.Windows.Forms.TextBox textBox_T1179;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
