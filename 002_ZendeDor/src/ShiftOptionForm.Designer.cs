namespace ZendeDor
{
    partial class ShiftOptionForm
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
            this.groupBox_ShiftOpen = new System.Windows.Forms.GroupBox();
            this.label_T1276 = new System.Windows.Forms.Label();
            this.textBox_T1276 = new System.Windows.Forms.TextBox();
            this.label_T1277 = new System.Windows.Forms.Label();
            this.textBox_T1277 = new System.Windows.Forms.TextBox();
            this.groupBox_ShiftClose = new System.Windows.Forms.GroupBox();
            this.label_T1278 = new System.Windows.Forms.Label();
            this.textBox_T1278 = new System.Windows.Forms.TextBox();
            this.label_T1279 = new System.Windows.Forms.Label();
            this.textBox_T1279 = new System.Windows.Forms.TextBox();
            this.groupBox_Report = new System.Windows.Forms.GroupBox();
            this.label_T1280 = new System.Windows.Forms.Label();
            this.textBox_T1280 = new System.Windows.Forms.TextBox();
            this.label_T1281 = new System.Windows.Forms.Label();
            this.textBox_T1281 = new System.Windows.Forms.TextBox();
            this.groupBox_CloseFN = new System.Windows.Forms.GroupBox();
            this.label_T1282 = new System.Windows.Forms.Label();
            this.textBox_T1282 = new System.Windows.Forms.TextBox();
            this.label_T1283 = new System.Windows.Forms.Label();
            this.textBox_T1283 = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.groupBox_ShiftOpen.SuspendLayout();
            this.groupBox_ShiftClose.SuspendLayout();
            this.groupBox_Report.SuspendLayout();
            this.groupBox_CloseFN.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_ShiftOpen
            // 
            this.groupBox_ShiftOpen.Controls.Add(this.textBox_T1277);
            this.groupBox_ShiftOpen.Controls.Add(this.label_T1277);
            this.groupBox_ShiftOpen.Controls.Add(this.textBox_T1276);
            this.groupBox_ShiftOpen.Controls.Add(this.label_T1276);
            this.groupBox_ShiftOpen.Location = new System.Drawing.Point(12, 12);
            this.groupBox_ShiftOpen.Name = "groupBox_ShiftOpen";
            this.groupBox_ShiftOpen.Size = new System.Drawing.Size(436, 74);
            this.groupBox_ShiftOpen.TabIndex = 0;
            this.groupBox_ShiftOpen.Text = "Открытие смены";
            // 
            // label_T1276
            // 
            this.label_T1276.AutoSize = true;
            this.label_T1276.Location = new System.Drawing.Point(10, 23);
            this.label_T1276.Name = "label_T1276";
            this.label_T1276.Size = new System.Drawing.Size(128, 13);
            this.label_T1276.TabIndex = 0;
            this.label_T1276.Text = "Доп. реквизит (1276):";
            // 
            // textBox_T1276
            // 
            this.textBox_T1276.Location = new System.Drawing.Point(146, 20);
            this.textBox_T1276.Name = "textBox_T1276";
            this.textBox_T1276.Size = new System.Drawing.Size(280, 20);
            this.textBox_T1276.TabIndex = 1;
            // 
            // label_T1277
            // 
            this.label_T1277.AutoSize = true;
            this.label_T1277.Location = new System.Drawing.Point(10, 49);
            this.label_T1277.Name = "label_T1277";
            this.label_T1277.Size = new System.Drawing.Size(115, 13);
            this.label_T1277.TabIndex = 2;
            this.label_T1277.Text = "Доп. данные (1277):";
            // 
            // textBox_T1277
            // 
            this.textBox_T1277.Location = new System.Drawing.Point(146, 46);
            this.textBox_T1277.Name = "textBox_T1277";
            this.textBox_T1277.Size = new System.Drawing.Size(280, 20);
            this.textBox_T1277.TabIndex = 3;
            // 
            // groupBox_ShiftClose
            // 
            this.groupBox_ShiftClose.Controls.Add(this.textBox_T1279);
            this.groupBox_ShiftClose.Controls.Add(this.label_T1279);
            this.groupBox_ShiftClose.Controls.Add(this.textBox_T1278);
            this.groupBox_ShiftClose.Controls.Add(this.label_T1278);
            this.groupBox_ShiftClose.Location = new System.Drawing.Point(12, 92);
            this.groupBox_ShiftClose.Name = "groupBox_ShiftClose";
            this.groupBox_ShiftClose.Size = new System.Drawing.Size(436, 74);
            this.groupBox_ShiftClose.TabIndex = 1;
            this.groupBox_ShiftClose.Text = "Закрытие смены";
            // 
            // label_T1278
            // 
            this.label_T1278.AutoSize = true;
            this.label_T1278.Location = new System.Drawing.Point(10, 23);
            this.label_T1278.Name = "label_T1278";
            this.label_T1278.Size = new System.Drawing.Size(128, 13);
            this.label_T1278.TabIndex = 0;
            this.label_T1278.Text = "Доп. реквизит (1278):";
            // 
            // textBox_T1278
            // 
            this.textBox_T1278.Location = new System.Drawing.Point(146, 20);
            this.textBox_T1278.Name = "textBox_T1278";
            this.textBox_T1278.Size = new System.Drawing.Size(280, 20);
            this.textBox_T1278.TabIndex = 1;
            // 
            // label_T1279
            // 
            this.label_T1279.AutoSize = true;
            this.label_T1279.Location = new System.Drawing.Point(10, 49);
            this.label_T1279.Name = "label_T1279";
            this.label_T1279.Size = new System.Drawing.Size(115, 13);
            this.label_T1279.TabIndex = 2;
            this.label_T1279.Text = "Доп. данные (1279):";
            // 
            // textBox_T1279
            // 
            this.textBox_T1279.Location = new System.Drawing.Point(146, 46);
            this.textBox_T1279.Name = "textBox_T1279";
            this.textBox_T1279.Size = new System.Drawing.Size(280, 20);
            this.textBox_T1279.TabIndex = 3;
            // 
            // groupBox_Report
            // 
            this.groupBox_Report.Controls.Add(this.textBox_T1281);
            this.groupBox_Report.Controls.Add(this.label_T1281);
            this.groupBox_Report.Controls.Add(this.textBox_T1280);
            this.groupBox_Report.Controls.Add(this.label_T1280);
            this.groupBox_Report.Location = new System.Drawing.Point(12, 172);
            this.groupBox_Report.Name = "groupBox_Report";
            this.groupBox_Report.Size = new System.Drawing.Size(436, 74);
            this.groupBox_Report.TabIndex = 2;
            this.groupBox_Report.Text = "Отчет о текущем состоянии расчетов";
            // 
            // label_T1280
            // 
            this.label_T1280.AutoSize = true;
            this.label_T1280.Location = new System.Drawing.Point(10, 23);
            this.label_T1280.Name = "label_T1280";
            this.label_T1280.Size = new System.Drawing.Size(128, 13);
            this.label_T1280.TabIndex = 0;
            this.label_T1280.Text = "Доп. реквизит (1280):";
            // 
            // textBox_T1280
            // 
            this.textBox_T1280.Location = new System.Drawing.Point(146, 20);
            this.textBox_T1280.Name = "textBox_T1280";
            this.textBox_T1280.Size = new System.Drawing.Size(280, 20);
            this.textBox_T1280.TabIndex = 1;
            // 
            // label_T1281
            // 
            this.label_T1281.AutoSize = true;
            this.label_T1281.Location = new System.Drawing.Point(10, 49);
            this.label_T1281.Name = "label_T1281";
            this.label_T1281.Size = new System.Drawing.Size(115, 13);
            this.label_T1281.TabIndex = 2;
            this.label_T1281.Text = "Доп. данные (1281):";
            // 
            // textBox_T1281
            // 
            this.textBox_T1281.Location = new System.Drawing.Point(146, 46);
            this.textBox_T1281.Name = "textBox_T1281";
            this.textBox_T1281.Size = new System.Drawing.Size(280, 20);
            this.textBox_T1281.TabIndex = 3;
            // 
            // groupBox_CloseFN
            // 
            this.groupBox_CloseFN.Controls.Add(this.textBox_T1283);
            this.groupBox_CloseFN.Controls.Add(this.label_T1283);
            this.groupBox_CloseFN.Controls.Add(this.textBox_T1282);
            this.groupBox_CloseFN.Controls.Add(this.label_T1282);
            this.groupBox_CloseFN.Location = new System.Drawing.Point(12, 252);
            this.groupBox_CloseFN.Name = "groupBox_CloseFN";
            this.groupBox_CloseFN.Size = new System.Drawing.Size(436, 74);
            this.groupBox_CloseFN.TabIndex = 3;
            this.groupBox_CloseFN.Text = "Закрытие ФН";
            // 
            // label_T1282
            // 
            this.label_T1282.AutoSize = true;
            this.label_T1282.Location = new System.Drawing.Point(10, 23);
            this.label_T1282.Name = "label_T1282";
            this.label_T1282.Size = new System.Drawing.Size(128, 13);
            this.label_T1282.TabIndex = 0;
            this.label_T1282.Text = "Доп. реквизит (1282):";
            // 
            // textBox_T1282
            // 
            this.textBox_T1282.Location = new System.Drawing.Point(146, 20);
            this.textBox_T1282.Name = "textBox_T1282";
            this.textBox_T1282.Size = new System.Drawing.Size(280, 20);
            this.textBox_T1282.TabIndex = 1;
            // 
            // label_T1283
            // 
            this.label_T1283.AutoSize = true;
            this.label_T1283.Location = new System.Drawing.Point(10, 49);
            this.label_T1283.Name = "label_T1283";
            this.label_T1283.Size = new System.Drawing.Size(115, 13);
            this.label_T1283.TabIndex = 2;
            this.label_T1283.Text = "Доп. данные (1283):";
            // 
            // textBox_T1283
            // 
            this.textBox_T1283.Location = new System.Drawing.Point(146, 46);
            this.textBox_T1283.Name = "textBox_T1283";
            this.textBox_T1283.Size = new System.Drawing.Size(280, 20);
            this.textBox_T1283.TabIndex = 3;
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(282, 336);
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
            this.button_Cancel.Location = new System.Drawing.Point(368, 336);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(80, 25);
            this.button_Cancel.TabIndex = 5;
            this.button_Cancel.Text = "Отмена";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // ShiftOptionForm
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(460, 373);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.groupBox_CloseFN);
            this.Controls.Add(this.groupBox_Report);
            this.Controls.Add(this.groupBox_ShiftClose);
            this.Controls.Add(this.groupBox_ShiftOpen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShiftOptionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Реквизиты отчетов смены и ФН";
            this.groupBox_ShiftOpen.ResumeLayout(false);
            this.groupBox_ShiftOpen.PerformLayout();
            this.groupBox_ShiftClose.ResumeLayout(false);
            this.groupBox_ShiftClose.PerformLayout();
            this.groupBox_Report.ResumeLayout(false);
            this.groupBox_Report.PerformLayout();
            this.groupBox_CloseFN.ResumeLayout(false);
            this.groupBox_CloseFN.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_ShiftOpen;
        private System.Windows.Forms.Label label_T1276;
        private System.Windows.Forms.TextBox textBox_T1276;
        private System.Windows.Forms.Label label_T1277;
        private System.Windows.Forms.TextBox textBox_T1277;
        private System.Windows.Forms.GroupBox groupBox_ShiftClose;
        private System.Windows.Forms.Label label_T1278;
        private System.Windows.Forms.TextBox textBox_T1278;
        private System.Windows.Forms.Label label_T1279;
        private System.Windows.Forms.TextBox textBox_T1279;
        private System.Windows.Forms.GroupBox groupBox_Report;
        private System.Windows.Forms.Label label_T1280;
        private System.Windows.Forms.TextBox textBox_T1280;
        private System.Windows.Forms.Label label_T1281;
        private System.Windows.Forms.TextBox textBox_T1281;
        private System.Windows.Forms.GroupBox groupBox_CloseFN;
        private System.Windows.Forms.Label label_T1282;
        private System.Windows.Forms.TextBox textBox_T1282;
        private System.Windows.Forms.Label label_T1283;
        private System.Windows.Forms.TextBox textBox_T1283;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
