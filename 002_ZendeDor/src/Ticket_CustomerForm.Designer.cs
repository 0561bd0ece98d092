namespace ZendeDor
{
    partial class Ticket_CustomerForm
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
            this.label_T1227 = new System.Windows.Forms.Label();
            this.textBox_T1227 = new System.Windows.Forms.TextBox();
            this.label_T1228 = new System.Windows.Forms.Label();
            this.textBox_T1228 = new System.Windows.Forms.TextBox();
            this.label_T1008 = new System.Windows.Forms.Label();
            this.textBox_T1008 = new System.Windows.Forms.TextBox();
            this.label_T1243 = new System.Windows.Forms.Label();
            this.dateTimePicker_T1243 = new System.Windows.Forms.DateTimePicker();
            this.label_T1244 = new System.Windows.Forms.Label();
            this.textBox_T1244 = new System.Windows.Forms.TextBox();
            this.label_T1245 = new System.Windows.Forms.Label();
            this.comboBox_T1245 = new System.Windows.Forms.ComboBox();
            this.label_T1246 = new System.Windows.Forms.Label();
            this.textBox_T1246 = new System.Windows.Forms.TextBox();
            this.label_T1254 = new System.Windows.Forms.Label();
            this.textBox_T1254 = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_T1227
            // 
            this.label_T1227.AutoSize = true;
            this.label_T1227.Location = new System.Drawing.Point(12, 18);
            this.label_T1227.Name = "label_T1227";
            this.label_T1227.Size = new System.Drawing.Size(164, 13);
            this.label_T1227.TabIndex = 0;
            this.label_T1227.Text = "Покупатель (клиент) (1227):";
            // 
            // textBox_T1227
            // 
            this.textBox_T1227.Location = new System.Drawing.Point(228, 15);
            this.textBox_T1227.Name = "textBox_T1227";
            this.textBox_T1227.Size = new System.Drawing.Size(260, 20);
            this.textBox_T1227.TabIndex = 1;
            // 
            // label_T1228
            // 
            this.label_T1228.AutoSize = true;
            this.label_T1228.Location = new System.Drawing.Point(12, 44);
            this.label_T1228.Name = "label_T1228";
            this.label_T1228.Size = new System.Drawing.Size(134, 13);
            this.label_T1228.TabIndex = 2;
            this.label_T1228.Text = "ИНН покупателя (1228):";
            // 
            // textBox_T1228
            // 
            this.textBox_T1228.Location = new System.Drawing.Point(228, 41);
            this.textBox_T1228.MaxLength = 12;
            this.textBox_T1228.Name = "textBox_T1228";
            this.textBox_T1228.Size = new System.Drawing.Size(260, 20);
            this.textBox_T1228.TabIndex = 3;
            // 
            // label_T1008
            // 
            this.label_T1008.AutoSize = true;
            this.label_T1008.Location = new System.Drawing.Point(12, 70);
            this.label_T1008.Name = "label_T1008";
            this.label_T1008.Size = new System.Drawing.Size(225, 13);
            this.label_T1008.TabIndex = 4;
            this.label_T1008.Text = "Телефон или e-mail покупателя (1008):";
            // 
            // textBox_T1008
            // 
            this.textBox_T1008.Location = new System.Drawing.Point(228, 67);
            this.textBox_T1008.Name = "textBox_T1008";
            this.textBox_T1008.Size = new System.Drawing.Size(260, 20);
            this.textBox_T1008.TabIndex = 5;
            // 
            // label_T1243
            // 
            this.label_T1243.AutoSize = true;
            this.label_T1243.Location = new System.Drawing.Point(12, 96);
            this.label_T1243.Name = "label_T1243";
            this.label_T1243.Size = new System.Drawing.Size(195, 13);
            this.label_T1243.TabIndex = 6;
            this.label_T1243.Text = "Дата рождения покупателя (1243):";
            // 
            // dateTimePicker_T1243
            // 
            this.dateTimePicker_T1243.Checked = false;
            this.dateTimePicker_T1243.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_T1243.Location = new System.Drawing.Point(228, 93);
            this.dateTimePicker_T1243.Name = "dateTimePicker_T1243";
            this.dateTimePicker_T1243.ShowCheckBox = true;
            this.dateTimePicker_T1243.Size = new System.Drawing.Size(260, 20);
            this.dateTimePicker_T1243.TabIndex = 7;
            // 
            // label_T1244
            // 
            this.label_T1244.AutoSize = true;
            this.label_T1244.Location = new System.Drawing.Point(12, 122);
            this.label_T1244.Name = "label_T1244";
            this.label_T1244.Size = new System.Drawing.Size(189, 13);
            this.label_T1244.TabIndex = 8;
            this.label_T1244.Text = "Гражданство, код страны (1244):";
            // 
            // textBox_T1244
            // 
            this.textBox_T1244.Location = new System.Drawing.Point(228, 119);
            this.textBox_T1244.MaxLength = 3;
            this.textBox_T1244.Name = "textBox_T1244";
            this.textBox_T1244.Size = new System.Drawing.Size(260, 20);
            this.textBox_T1244.TabIndex = 9;
            // 
            // label_T1245
            // 
            this.label_T1245.AutoSize = true;
            this.label_T1245.Location = new System.Drawing.Point(12, 148);
            this.label_T1245.Name = "label_T1245";
            this.label_T1245.Size = new System.Drawing.Size(158, 13);
            this.label_T1245.TabIndex = 10;
            this.label_T1245.Text = "Код вида документа (1245):";
            // 
            // comboBox_T1245
            // 
            this.comboBox_T1245.FormattingEnabled = true;
            this.comboBox_T1245.Items.AddRange(new object[] {
            "21. Паспорт гражданина РФ",
            "03. Свидетельство о рождении",
            "07. Военный билет",
            "10. Паспорт иностранного гражданина",
            "12. Вид на жительство в РФ"});
            this.comboBox_T1245.Location = new System.Drawing.Point(228, 145);
            this.comboBox_T1245.Name = "comboBox_T1245";
            this.comboBox_T1245.Size = new System.Drawing.Size(260, 21);
            this.comboBox_T1245.TabIndex = 11;
            // 
            // label_T1246
            // 
            this.label_T1246.AutoSize = true;
            this.label_T1246.Location = new System.Drawing.Point(12, 174);
            this.label_T1246.Name = "label_T1246";
            this.label_T1246.Size = new System.Drawing.Size(146, 13);
            this.label_T1246.TabIndex = 12;
            this.label_T1246.Text = "Данные документа (1246):";
            // 
            // textBox_T1246
            // 
            this.textBox_T1246.Location = new System.Drawing.Point(228, 171);
            this.textBox_T1246.Name = "textBox_T1246";
            this.textBox_T1246.Size = new System.Drawing.Size(260, 20);
            this.textBox_T1246.TabIndex = 13;
            // 
            // label_T1254
            // 
            this.label_T1254.AutoSize = true;
            this.label_T1254.Location = new System.Drawing.Point(12, 200);
            this.label_T1254.Name = "label_T1254";
            this.label_T1254.Size = new System.Drawing.Size(146, 13);
            this.label_T1254.TabIndex = 14;
            this.label_T1254.Text = "Адрес покупателя (1254):";
            // 
            // textBox_T1254
            // 
            this.textBox_T1254.Location = new System.Drawing.Point(228, 197);
            this.textBox_T1254.Name = "textBox_T1254";
            this.textBox_T1254.Size = new System.Drawing.Size(260, 20);
            this.textBox_T1254.TabIndex = 15;
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(312, 230);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(80, 25);
            this.button_OK.TabIndex = 16;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(398, 230);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(80, 25);
            this.button_Cancel.TabIndex = 17;
            this.button_Cancel.Text = "Отмена";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Ticket_CustomerForm
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(490, 267);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textBox_T1254);
            this.Controls.Add(this.label_T1254);
            this.Controls.Add(this.textBox_T1246);
            this.Controls.Add(this.label_T1246);
            this.Controls.Add(this.comboBox_T1245);
            this.Controls.Add(this.label_T1245);
            this.Controls.Add(this.textBox_T1244);
            this.Controls.Add(this.label_T1244);
            this.Controls.Add(this.dateTimePicker_T1243);
            this.Controls.Add(this.label_T1243);
            this.Controls.Add(this.textBox_T1008);
            this.Controls.Add(this.label_T1008);
            this.Controls.Add(this.textBox_T1228);
            this.Controls.Add(this.label_T1228);
            this.Controls.Add(this.textBox_T1227);
            this.Controls.Add(this.label_T1227);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ticket_CustomerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Данные покупателя (1256)";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_T1227;
        private System.Windows.Forms.TextBox textBox_T1227;
        private System.Windows.Forms.Label label_T1228;
        private System.Windows.Forms.TextBox textBox_T1228;
        private System.Windows.Forms.Label label_T1008;
        private System.Windows.Forms.TextBox textBox_T1008;
        private System.Windows.Forms.Label label_T1243;
        private System.Windows.Forms.DateTimePicker dateTimePicker_T1243;
        private System.Windows.Forms.Label label_T1244;
        private System.Windows.Forms.TextBox textBox_T1244;
        private System.Windows.Forms.Label label_T1245;
        private System.Windows.Forms.ComboBox comboBox_T1245;
        private System.Windows.Forms.Label label_T1246;
        private System.Windows.Forms.TextBox textBox_T1246;
        private System.Windows.Forms.Label label_T1254;
        private System.Windows.Forms.TextBox textBox_T1254;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
