namespace ZendeDor
{
    partial class Ticket_BeznalForm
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
            this.checkBox_Set = new System.Windows.Forms.CheckBox();
            this.numeric_Sum = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Set12345 = new System.Windows.Forms.CheckBox();
            this.comboBox_T1082 = new System.Windows.Forms.ComboBox();
            this.label_T1083 = new System.Windows.Forms.Label();
            this.textBox_T1083 = new System.Windows.Forms.TextBox();
            this.checkBox_SetSBP = new System.Windows.Forms.CheckBox();
            this.textBox_SBP = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Sum)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBox_Set
            // 
            this.checkBox_Set.AutoSize = true;
            this.checkBox_Set.Location = new System.Drawing.Point(12, 16);
            this.checkBox_Set.Name = "checkBox_Set";
            this.checkBox_Set.Size = new System.Drawing.Size(170, 17);
            this.checkBox_Set.TabIndex = 0;
            this.checkBox_Set.Text = "Сумма безналичной оплаты:";
            this.checkBox_Set.UseVisualStyleBackColor = true;
            // 
            // numeric_Sum
            // 
            this.numeric_Sum.DecimalPlaces = 2;
            this.numeric_Sum.Location = new System.Drawing.Point(270, 15);
            this.numeric_Sum.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.numeric_Sum.Name = "numeric_Sum";
            this.numeric_Sum.Size = new System.Drawing.Size(200, 20);
            this.numeric_Sum.TabIndex = 1;
            // 
            // checkBox_Set12345
            // 
            this.checkBox_Set12345.AutoSize = true;
            this.checkBox_Set12345.Location = new System.Drawing.Point(12, 44);
            this.checkBox_Set12345.Name = "checkBox_Set12345";
            this.checkBox_Set12345.Size = new System.Drawing.Size(225, 17);
            this.checkBox_Set12345.TabIndex = 2;
            this.checkBox_Set12345.Text = "Способ оплаты безналичными (1082):";
            this.checkBox_Set12345.UseVisualStyleBackColor = true;
            // 
            // comboBox_T1082
            // 
            this.comboBox_T1082.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_T1082.FormattingEnabled = true;
            this.comboBox_T1082.Items.AddRange(new object[] {
            "1. Банковская карта",
            "2. СБП",
            "3. Электронные денежные средства",
            "4. Иное электронное средство",
            "5. Иной способ"});
            this.comboBox_T1082.Location = new System.Drawing.Point(270, 42);
            this.comboBox_T1082.Name = "comboBox_T1082";
            this.comboBox_T1082.Size = new System.Drawing.Size(200, 21);
            this.comboBox_T1082.TabIndex = 3;
            // 
            // label_T1083
            // 
            this.label_T1083.AutoSize = true;
            this.label_T1083.Location = new System.Drawing.Point(30, 73);
            this.label_T1083.Name = "label_T1083";
            this.label_T1083.Size = new System.Drawing.Size(250, 13);
            this.label_T1083.TabIndex = 4;
            this.label_T1083.Text = "Идентификаторы безналичной оплаты (1083):";
            // 
            // textBox_T1083
            // 
            this.textBox_T1083.Location = new System.Drawing.Point(270, 70);
            this.textBox_T1083.Name = "textBox_T1083";
            this.textBox_T1083.Size = new System.Drawing.Size(200, 20);
            this.textBox_T1083.TabIndex = 5;
            // 
            // checkBox_SetSBP
            // 
            this.checkBox_SetSBP.AutoSize = true;
            this.checkBox_SetSBP.Location = new System.Drawing.Point(12, 100);
            this.checkBox_SetSBP.Name = "checkBox_SetSBP";
            this.checkBox_SetSBP.Size = new System.Drawing.Size(255, 17);
            this.checkBox_SetSBP.TabIndex = 6;
            this.checkBox_SetSBP.Text = "Оплата через СБП, идентификатор (1083):";
            this.checkBox_SetSBP.UseVisualStyleBackColor = true;
            // 
            // textBox_SBP
            // 
            this.textBox_SBP.Location = new System.Drawing.Point(270, 98);
            this.textBox_SBP.Name = "textBox_SBP";
            this.textBox_SBP.Size = new System.Drawing.Size(200, 20);
            this.textBox_SBP.TabIndex = 7;
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(312, 134);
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
            this.button_Cancel.Location = new System.Drawing.Point(398, 134);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(80, 25);
            this.button_Cancel.TabIndex = 9;
            this.button_Cancel.Text = "Отмена";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Ticket_BeznalForm
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(490, 171);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textBox_SBP);
            this.Controls.Add(this.checkBox_SetSBP);
            this.Controls.Add(this.textBox_T1083);
            this.Controls.Add(this.label_T1083);
            this.Controls.Add(this.comboBox_T1082);
            this.Controls.Add(this.checkBox_Set12345);
            this.Controls.Add(this.numeric_Sum);
            this.Controls.Add(this.checkBox_Set);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ticket_BeznalForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Безналичная оплата";
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Sum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox_Set;
        private System.Windows.Forms.NumericUpDown numeric_Sum;
        private System.Windows.Forms.CheckBox checkBox_Set12345;
        private System.Windows.Forms.ComboBox comboBox_T1082;
        private System.Windows.Forms.Label label_T1083;
        private System.Windows.Forms.TextBox textBox_T1083;
        private System.Windows.Forms.CheckBox checkBox_SetSBP;
        private System.Windows.Forms.TextBox textBox_SBP;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
