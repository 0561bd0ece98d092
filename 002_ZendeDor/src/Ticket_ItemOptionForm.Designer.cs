namespace ZendeDor
{
    partial class Ticket_ItemOptionForm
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
            this.label_T1222 = new System.Windows.Forms.Label();
            this.comboBox_T1222 = new System.Windows.Forms.ComboBox();
            this.groupBox_T1223 = new System.Windows.Forms.GroupBox();
            this.label_T1044 = new System.Windows.Forms.Label();
            this.textBox_T1044 = new System.Windows.Forms.TextBox();
            this.label_T1073 = new System.Windows.Forms.Label();
            this.textBox_T1073 = new System.Windows.Forms.TextBox();
            this.label_T1074 = new System.Windows.Forms.Label();
            this.textBox_T1074 = new System.Windows.Forms.TextBox();
            this.label_T1075 = new System.Windows.Forms.Label();
            this.textBox_T1075 = new System.Windows.Forms.TextBox();
            this.label_T1026 = new System.Windows.Forms.Label();
            this.textBox_T1026 = new System.Windows.Forms.TextBox();
            this.label_T1005 = new System.Windows.Forms.Label();
            this.textBox_T1005 = new System.Windows.Forms.TextBox();
            this.label_T1016 = new System.Windows.Forms.Label();
            this.textBox_T1016 = new System.Windows.Forms.TextBox();
            this.groupBox_T1224 = new System.Windows.Forms.GroupBox();
            this.label_T1171 = new System.Windows.Forms.Label();
            this.textBox_T1171 = new System.Windows.Forms.TextBox();
            this.label_T1225 = new System.Windows.Forms.Label();
            this.textBox_T1225 = new System.Windows.Forms.TextBox();
            this.label_T1226 = new System.Windows.Forms.Label();
            this.textBox_T1226 = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.groupBox_T1223.SuspendLayout();
            this.groupBox_T1224.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_T1222
            // 
            this.label_T1222.AutoSize = true;
            this.label_T1222.Location = new System.Drawing.Point(12, 18);
            this.label_T1222.Name = "label_T1222";
            this.label_T1222.Size = new System.Drawing.Size(134, 13);
            this.label_T1222.TabIndex = 0;
            this.label_T1222.Text = "Признак агента (1222):";
            // 
            // comboBox_T1222
            // 
            this.comboBox_T1222.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_T1222.FormattingEnabled = true;
            this.comboBox_T1222.Items.AddRange(new object[] {
            "Нет",
            "Банковский платежный агент",
            "Банковский платежный субагент",
            "Платежный агент",
            "Платежный субагент",
            "Поверенный",
            "Комиссионер",
            "Иной агент"});
            this.comboBox_T1222.Location = new System.Drawing.Point(288, 15);
            this.comboBox_T1222.Name = "comboBox_T1222";
            this.comboBox_T1222.Size = new System.Drawing.Size(240, 21);
            this.comboBox_T1222.TabIndex = 1;
            // 
            // groupBox_T1223
            // 
            this.groupBox_T1223.Controls.Add(this.textBox_T1016);
            this.groupBox_T1223.Controls.Add(this.label_T1016);
            this.groupBox_T1223.Controls.Add(this.textBox_T1005);
            this.groupBox_T1223.Controls.Add(this.label_T1005);
            this.groupBox_T1223.Controls.Add(this.textBox_T1026);
            this.groupBox_T1223.Controls.Add(this.label_T1026);
            this.groupBox_T1223.Controls.Add(this.textBox_T1075);
            this.groupBox_T1223.Controls.Add(this.label_T1075);
            this.groupBox_T1223.Controls.Add(this.textBox_T1074);
            this.groupBox_T1223.Controls.Add(this.label_T1074);
            this.groupBox_T1223.Controls.Add(this.textBox_T1073);
            this.groupBox_T1223.Controls.Add(this.label_T1073);
            this.groupBox_T1223.Controls.Add(this.textBox_T1044);
            this.groupBox_T1223.Controls.Add(this.label_T1044);
            this.groupBox_T1223.Location = new System.Drawing.Point(2, 44);
            this.groupBox_T1223.Name = "groupBox_T1223";
            this.groupBox_T1223.Size = new System.Drawing.Size(536, 204);
            this.groupBox_T1223.TabIndex = 2;
            this.groupBox_T1223.Text = "Данные агента (1223)";
            // 
            // label_T1044
            // 
            this.label_T1044.AutoSize = true;
            this.label_T1044.Location = new System.Drawing.Point(10, 23);
            this.label_T1044.Name = "label_T1044";
            this.label_T1044.Size = new System.Drawing.Size(207, 13);
            this.label_T1044.TabIndex = 0;
            this.label_T1044.Text = "Операция платежного агента (1044):";
            // 
            // textBox_T1044
            // 
            this.textBox_T1044.Location = new System.Drawing.Point(286, 20);
            this.textBox_T1044.Name = "textBox_T1044";
            this.textBox_T1044.Size = new System.Drawing.Size(240, 20);
            this.textBox_T1044.TabIndex = 1;
            // 
            // label_T1073
            // 
            this.label_T1073.AutoSize = true;
            this.label_T1073.Location = new System.Drawing.Point(10, 49);
            this.label_T1073.Name = "label_T1073";
            this.label_T1073.Size = new System.Drawing.Size(201, 13);
            this.label_T1073.TabIndex = 2;
            this.label_T1073.Text = "Телефон платежного агента (1073):";
            // 
            // textBox_T1073
            // 
            this.textBox_T1073.Location = new System.Drawing.Point(286, 46);
            this.textBox_T1073.Name = "textBox_T1073";
            this.textBox_T1073.Size = new System.Drawing.Size(240, 20);
            this.textBox_T1073.TabIndex = 3;
            // 
            // label_T1074
            // 
            this.label_T1074.AutoSize = true;
            this.label_T1074.Location = new System.Drawing.Point(10, 75);
            this.label_T1074.Name = "label_T1074";
            this.label_T1074.Size = new System.Drawing.Size(268, 13);
            this.label_T1074.TabIndex = 4;
            this.label_T1074.Text = "Телефон оператора по приему платежей (1074):";
            // 
            // textBox_T1074
            // 
            this.textBox_T1074.Location = new System.Drawing.Point(286, 72);
            this.textBox_T1074.Name = "textBox_T1074";
            this.textBox_T1074.Size = new System.Drawing.Size(240, 20);
            this.textBox_T1074.TabIndex = 5;
            // 
            // label_T1075
            // 
            this.label_T1075.AutoSize = true;
            this.label_T1075.Location = new System.Drawing.Point(10, 101);
            this.label_T1075.Name = "label_T1075";
            this.label_T1075.Size = new System.Drawing.Size(207, 13);
            this.label_T1075.TabIndex = 6;
            this.label_T1075.Text = "Телефон оператора перевода (1075):";
            // 
            // textBox_T1075
            // 
            this.textBox_T1075.Location = new System.Drawing.Point(286, 98);
            this.textBox_T1075.Name = "textBox_T1075";
            this.textBox_T1075.Size = new System.Drawing.Size(240, 20);
            this.textBox_T1075.TabIndex = 7;
            // 
            // label_T1026
            // 
            this.label_T1026.AutoSize = true;
            this.label_T1026.Location = new System.Drawing.Point(10, 127);
            this.label_T1026.Name = "label_T1026";
            this.label_T1026.Size = new System.Drawing.Size(237, 13);
            this.label_T1026.TabIndex = 8;
            this.label_T1026.Text = "Наименование оператора перевода (1026):";
            // 
            // textBox_T1026
            // 
            this.textBox_T1026.Location = new System.Drawing.Point(286, 124);
            this.textBox_T1026.Name = "textBox_T1026";
            this.textBox_T1026.Size = new System.Drawing.Size(240, 20);
            this.textBox_T1026.TabIndex = 9;
            // 
            // label_T1005
            // 
            this.label_T1005.AutoSize = true;
            this.label_T1005.Location = new System.Drawing.Point(10, 153);
            this.label_T1005.Name = "label_T1005";
            this.label_T1005.Size = new System.Drawing.Size(195, 13);
            this.label_T1005.TabIndex = 10;
            this.label_T1005.Text = "Адрес оператора перевода (1005):";
            // 
            // textBox_T1005
            // 
            this.textBox_T1005.Location = new System.Drawing.Point(286, 150);
            this.textBox_T1005.Name = "textBox_T1005";
            this.textBox_T1005.Size = new System.Drawing.Size(240, 20);
            this.textBox_T1005.TabIndex = 11;
            // 
            // label_T1016
            // 
            this.label_T1016.AutoSize = true;
            this.label_T1016.Location = new System.Drawing.Point(10, 179);
            this.label_T1016.Name = "label_T1016";
            this.label_T1016.Size = new System.Drawing.Size(183, 13);
            this.label_T1016.TabIndex = 12;
            this.label_T1016.Text = "ИНН оператора перевода (1016):";
            // 
            // textBox_T1016
            // 
            this.textBox_T1016.Location = new System.Drawing.Point(286, 176);
            this.textBox_T1016.MaxLength = 12;
            this.textBox_T1016.Name = "textBox_T1016";
            this.textBox_T1016.Size = new System.Drawing.Size(240, 20);
            this.textBox_T1016.TabIndex = 13;
            // 
            // groupBox_T1224
            // 
            this.groupBox_T1224.Controls.Add(this.textBox_T1225);
            this.groupBox_T1224.Controls.Add(this.label_T1225);
            this.groupBox_T1224.Controls.Add(this.textBox_T1171);
            this.groupBox_T1224.Controls.Add(this.label_T1171);
            this.groupBox_T1224.Location = new System.Drawing.Point(2, 254);
            this.groupBox_T1224.Name = "groupBox_T1224";
            this.groupBox_T1224.Size = new System.Drawing.Size(536, 74);
            this.groupBox_T1224.TabIndex = 3;
            this.groupBox_T1224.Text = "Данные поставщика (1224)";
            // 
            // label_T1171
            // 
            this.label_T1171.AutoSize = true;
            this.label_T1171.Location = new System.Drawing.Point(10, 23);
            this.label_T1171.Name = "label_T1171";
            this.label_T1171.Size = new System.Drawing.Size(158, 13);
            this.label_T1171.TabIndex = 20;
            this.label_T1171.Text = "Телефон поставщика (1171):";
            // 
            // textBox_T1171
            // 
            this.textBox_T1171.Location = new System.Drawing.Point(286, 20);
            this.textBox_T1171.Name = "textBox_T1171";
            this.textBox_T1171.Size = new System.Drawing.Size(240, 20);
            this.textBox_T1171.TabIndex = 21;
            // 
            // label_T1225
            // 
            this.label_T1225.AutoSize = true;
            this.label_T1225.Location = new System.Drawing.Point(10, 49);
            this.label_T1225.Name = "label_T1225";
            this.label_T1225.Size = new System.Drawing.Size(189, 13);
            this.label_T1225.TabIndex = 22;
            this.label_T1225.Text = "Наименование поставщика (1225):";
            // 
            // textBox_T1225
            // 
            this.textBox_T1225.Location = new System.Drawing.Point(286, 46);
            this.textBox_T1225.Name = "textBox_T1225";
            this.textBox_T1225.Size = new System.Drawing.Size(240, 20);
            this.textBox_T1225.TabIndex = 23;
            // 
            // label_T1226
            // 
            this.label_T1226.AutoSize = true;
            this.label_T1226.Location = new System.Drawing.Point(12, 341);
            this.label_T1226.Name = "label_T1226";
            this.label_T1226.Size = new System.Drawing.Size(134, 13);
            this.label_T1226.TabIndex = 4;
            this.label_T1226.Text = "ИНН поставщика (1226):";
            // 
            // textBox_T1226
            // 
            this.textBox_T1226.Location = new System.Drawing.Point(288, 338);
            this.textBox_T1226.MaxLength = 12;
            this.textBox_T1226.Name = "textBox_T1226";
            this.textBox_T1226.Size = new System.Drawing.Size(240, 20);
            this.textBox_T1226.TabIndex = 5;
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(372, 372);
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
            this.button_Cancel.Location = new System.Drawing.Point(458, 372);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(80, 25);
            this.button_Cancel.TabIndex = 7;
            this.button_Cancel.Text = "Отмена";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Ticket_ItemOptionForm
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(550, 409);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textBox_T1226);
            this.Controls.Add(this.label_T1226);
            this.Controls.Add(this.groupBox_T1224);
            this.Controls.Add(this.groupBox_T1223);
            this.Controls.Add(this.comboBox_T1222);
            this.Controls.Add(this.label_T1222);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ticket_ItemOptionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Агент и поставщик предмета расчета";
            this.groupBox_T1223.ResumeLayout(false);
            this.groupBox_T1223.PerformLayout();
            this.groupBox_T1224.ResumeLayout(false);
            this.groupBox_T1224.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_T1222;
        private System.Windows.Forms.ComboBox comboBox_T1222;
        private System.Windows.Forms.GroupBox groupBox_T1223;
        private System.Windows.Forms.Label label_T1044;
        private System.Windows.Forms.TextBox textBox_T1044;
        private System.Windows.Forms.Label label_T1073;
        private System.Windows.Forms.TextBox textBox_T1073;
        private System.Windows.Forms.Label label_T1074;
        private System.Windows.Forms.TextBox textBox_T1074;
        private System.Windows.Forms.Label label_T1075;
        private System.Windows.Forms.TextBox textBox_T1075;
        private System.Windows.Forms.Label label_T1026;
        private System.Windows.Forms.TextBox textBox_T1026;
        private System.Windows.Forms.Label label_T1005;
        private System.Windows.Forms.TextBox textBox_T1005;
        private System.Windows.Forms.Label label_T1016;
        private System.Windows.Forms.TextBox textBox_T1016;
        private System.Windows.Forms.GroupBox groupBox_T1224;
        private System.Windows.Forms.Label label_T1171;
        private System.Windows.Forms.TextBox textBox_T1171;
        private System.Windows.Forms.Label label_T1225;
        private System.Windows.Forms.TextBox textBox_T1225;
        private System.Windows.Forms.Label label_T1226;
        private System.Windows.Forms.TextBox textBox_T1226;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
