namespace ZendeDor
{
    partial class StartForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartForm));
            ZendeDor.Properties.Settings settings1 = new ZendeDor.Properties.Settings();
            this.tabWizard = new System.Windows.Forms.TabControl();
            this.tab1_Connect = new System.Windows.Forms.TabPage();
            this.richTextFiscalInfo = new System.Windows.Forms.RichTextBox();
            this.buttonCheckConnect = new System.Windows.Forms.Button();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.textIP = new System.Windows.Forms.TextBox();
            this.textPort = new System.Windows.Forms.TextBox();
            this.listComPorts = new System.Windows.Forms.ListBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.labelIP = new System.Windows.Forms.Label();
            this.radioCOM = new System.Windows.Forms.RadioButton();
            this.radioLAN = new System.Windows.Forms.RadioButton();
            this.tab2_SN = new System.Windows.Forms.TabPage();
            this.richTextBoxRegInfo = new System.Windows.Forms.RichTextBox();
            this.textBoxSN = new System.Windows.Forms.TextBox();
            this.labelSN = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textRegNumber = new System.Windows.Forms.TextBox();
            this.labelRegNumber = new System.Windows.Forms.Label();
            this.tab3_User = new System.Windows.Forms.TabPage();
            this.textCashierINN = new System.Windows.Forms.TextBox();
            this.textCashier = new System.Windows.Forms.TextBox();
            this.labelCashierINN = new System.Windows.Forms.Label();
            this.textBoxUserEmail = new System.Windows.Forms.TextBox();
            this.labelCashier = new System.Windows.Forms.Label();
            this.labelEmail = new System.Windows.Forms.Label();
            this.textPlace = new System.Windows.Forms.TextBox();
            this.labelPlace = new System.Windows.Forms.Label();
            this.textUserAdr = new System.Windows.Forms.TextBox();
            this.labelAdr = new System.Windows.Forms.Label();
            this.textUserName = new System.Windows.Forms.TextBox();
            this.labelUserName = new System.Windows.Forms.Label();
            this.textUserINN = new System.Windows.Forms.TextBox();
            this.labelINN = new System.Windows.Forms.Label();
            this.tab4_Ofd = new System.Windows.Forms.TabPage();
            this.textFedTaxUrl = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.richTextInfoOFD = new System.Windows.Forms.RichTextBox();
            this.comboBoxOFD = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.linkOFD = new System.Windows.Forms.LinkLabel();
            this.label8 = new System.Windows.Forms.Label();
            this.textPortOFD = new System.Windows.Forms.TextBox();
            this.textUrlOFD = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.labelOFD = new System.Windows.Forms.Label();
            this.textPortOISM = new System.Windows.Forms.TextBox();
            this.textUrlOISM = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.labelOISM = new System.Windows.Forms.Label();
            this.textPortOKP = new System.Windows.Forms.TextBox();
            this.textUrlOKP = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labelOKP = new System.Windows.Forms.Label();
            this.textInnOfd = new System.Windows.Forms.TextBox();
            this.labelInnOfd = new System.Windows.Forms.Label();
            this.tab5_ExtInfo = new System.Windows.Forms.TabPage();
            this.textBoxExtDataT1275 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxExtDetailsT1274 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxAutomat1036 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tab6_Tax = new System.Windows.Forms.TabPage();
            this.label19 = new System.Windows.Forms.Label();
            this.comboBox_TaxBase = new ZendeDor.ComboBoxTaxBase();
            this.checkedListBox_Taxes = new ZendeDor.CheckedListBoxDisable();
            this.label6 = new System.Windows.Forms.Label();
            this.tab7_KktUsage = new System.Windows.Forms.TabPage();
            this.checkedListBox_ModeB = new System.Windows.Forms.CheckedListBox();
            this.checkedListBox_ModeA = new System.Windows.Forms.CheckedListBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tab8_ReRegistration = new System.Windows.Forms.TabPage();
            this.checkBoxStartSolrerexPos = new System.Windows.Forms.CheckBox();
            this.checkBoxSolrerexPosCfg = new System.Windows.Forms.CheckBox();
            this.radioReRegistration = new System.Windows.Forms.RadioButton();
            this.radioRegistration = new System.Windows.Forms.RadioButton();
            this.checkedListBox_RegBase = new System.Windows.Forms.CheckedListBox();
            this.tab9_Preview = new System.Windows.Forms.TabPage();
            this.richTextPreView = new System.Windows.Forms.RichTextBox();
            this.tab10_Summary = new System.Windows.Forms.TabPage();
            this.richTextSummary = new System.Windows.Forms.RichTextBox();
            this.buttonAdvanced = new System.Windows.Forms.Button();
            this.buttonPrev = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.labelCurrTabNumber = new System.Windows.Forms.Label();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.tabWizard.SuspendLayout();
            this.tab1_Connect.SuspendLayout();
            this.tab2_SN.SuspendLayout();
            this.tab3_User.SuspendLayout();
            this.tab4_Ofd.SuspendLayout();
            this.tab5_ExtInfo.SuspendLayout();
            this.tab6_Tax.SuspendLayout();
            this.tab7_KktUsage.SuspendLayout();
            this.tab8_ReRegistration.SuspendLayout();
            this.tab9_Preview.SuspendLayout();
            this.tab10_Summary.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabWizard
            // 
            this.tabWizard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabWizard.Controls.Add(this.tab1_Connect);
            this.tabWizard.Controls.Add(this.tab2_SN);
            this.tabWizard.Controls.Add(this.tab3_User);
            this.tabWizard.Controls.Add(this.tab4_Ofd);
            this.tabWizard.Controls.Add(this.tab5_ExtInfo);
            this.tabWizard.Controls.Add(this.tab6_Tax);
            this.tabWizard.Controls.Add(this.tab7_KktUsage);
            this.tabWizard.Controls.Add(this.tab8_ReRegistration);
            this.tabWizard.Controls.Add(this.tab9_Preview);
            this.tabWizard.Controls.Add(this.tab10_Summary);
            this.tabWizard.Location = new System.Drawing.Point(2, 1);
            this.tabWizard.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabWizard.Name = "tabWizard";
            this.tabWizard.SelectedIndex = 0;
            this.tabWizard.Size = new System.Drawing.Size(780, 442);
            this.tabWizard.TabIndex = 1;
            // 
            // tab1_Connect
            // 
            this.tab1_Connect.AutoScroll = true;
            this.tab1_Connect.Controls.Add(this.richTextFiscalInfo);
            this.tab1_Connect.Controls.Add(this.buttonCheckConnect);
            this.tab1_Connect.Controls.Add(this.buttonSearch);
            this.tab1_Connect.Controls.Add(this.textIP);
            this.tab1_Connect.Controls.Add(this.textPort);
            this.tab1_Connect.Controls.Add(this.listComPorts);
            this.tab1_Connect.Controls.Add(this.labelPort);
            this.tab1_Connect.Controls.Add(this.labelIP);
            this.tab1_Connect.Controls.Add(this.radioCOM);
            this.tab1_Connect.Controls.Add(this.radioLAN);
            this.tab1_Connect.Location = new System.Drawing.Point(4, 24);
            this.tab1_Connect.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tab1_Connect.Name = "tab1_Connect";
            this.tab1_Connect.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tab1_Connect.Size = new System.Drawing.Size(772, 414);
            this.tab1_Connect.TabIndex = 0;
            this.tab1_Connect.Text = "Подлючение";
            this.tab1_Connect.UseVisualStyleBackColor = true;
            // 
            // richTextFiscalInfo
            // 
            this.richTextFiscalInfo.Location = new System.Drawing.Point(41, 287);
            this.richTextFiscalInfo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.richTextFiscalInfo.Name = "richTextFiscalInfo";
            this.richTextFiscalInfo.ReadOnly = true;
            this.richTextFiscalInfo.Size = new System.Drawing.Size(390, 104);
            this.richTextFiscalInfo.TabIndex = 10;
            this.richTextFiscalInfo.Text = "";
            // 
            // buttonCheckConnect
            // 
            this.buttonCheckConnect.Image = ((System.Drawing.Image)(resources.GetObject("buttonCheckConnect.Image")));
            this.buttonCheckConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCheckConnect.Location = new System.Drawing.Point(41, 254);
            this.buttonCheckConnect.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.buttonCheckConnect.Name = "buttonCheckConnect";
            this.buttonCheckConnect.Size = new System.Drawing.Size(130, 27);
            this.buttonCheckConnect.TabIndex = 7;
            this.buttonCheckConnect.Text = "Проверить";
            this.buttonCheckConnect.UseVisualStyleBackColor = true;
            this.buttonCheckConnect.Click += new System.EventHandler(this.buttonCheckConnect_Click);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Image = global::ZendeDor.Properties.Resources.Search_16;
            this.buttonSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSearch.Location = new System.Drawing.Point(239, 66);
            this.buttonSearch.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(122, 27);
            this.buttonSearch.TabIndex = 6;
            this.buttonSearch.Text = "Найти ККТ";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // textIP
            // 
            this.textIP.AllowDrop = true;
            this.textIP.Location = new System.Drawing.Point(128, 25);
            this.textIP.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textIP.MaxLength = 15;
            this.textIP.Name = "textIP";
            this.textIP.Size = new System.Drawing.Size(136, 23);
            this.textIP.TabIndex = 2;
            this.textIP.Text = "127.0.0.1";
            // 
            // textPort
            // 
            this.textPort.Location = new System.Drawing.Point(318, 25);
            this.textPort.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textPort.MaxLength = 5;
            this.textPort.Name = "textPort";
            this.textPort.Size = new System.Drawing.Size(48, 23);
            this.textPort.TabIndex = 3;
            this.textPort.Text = "32040";
            this.textPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textPort.WordWrap = false;
            // 
            // listComPorts
            // 
            this.listComPorts.FormattingEnabled = true;
            this.listComPorts.ItemHeight = 15;
            this.listComPorts.Location = new System.Drawing.Point(128, 66);
            this.listComPorts.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.listComPorts.Name = "listComPorts";
            this.listComPorts.Size = new System.Drawing.Size(103, 169);
            this.listComPorts.Sorted = true;
            this.listComPorts.TabIndex = 4;
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(280, 29);
            this.labelPort.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(38, 15);
            this.labelPort.TabIndex = 5;
            this.labelPort.Text = "Порт:";
            // 
            // labelIP
            // 
            this.labelIP.AutoSize = true;
            this.labelIP.Location = new System.Drawing.Point(106, 29);
            this.labelIP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelIP.Name = "labelIP";
            this.labelIP.Size = new System.Drawing.Size(20, 15);
            this.labelIP.TabIndex = 4;
            this.labelIP.Text = "IP:";
            // 
            // radioCOM
            // 
            this.radioCOM.AutoSize = true;
            this.radioCOM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.radioCOM.Location = new System.Drawing.Point(41, 66);
            this.radioCOM.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioCOM.Name = "radioCOM";
            this.radioCOM.Size = new System.Drawing.Size(52, 17);
            this.radioCOM.TabIndex = 1;
            this.radioCOM.Text = "COM";
            this.radioCOM.UseVisualStyleBackColor = true;
            this.radioCOM.CheckedChanged += new System.EventHandler(this.radioCOM_CheckedChanged);
            // 
            // radioLAN
            // 
            this.radioLAN.AutoSize = true;
            this.radioLAN.Checked = true;
            this.radioLAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.radioLAN.Location = new System.Drawing.Point(41, 27);
            this.radioLAN.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioLAN.Name = "radioLAN";
            this.radioLAN.Size = new System.Drawing.Size(49, 17);
            this.radioLAN.TabIndex = 0;
            this.radioLAN.TabStop = true;
            this.radioLAN.Text = "LAN";
            this.radioLAN.UseVisualStyleBackColor = true;
            this.radioLAN.CheckedChanged += new System.EventHandler(this.radioLAN_CheckedChanged);
            // 
            // tab2_SN
            // 
            this.tab2_SN.AutoScroll = true;
            this.tab2_SN.Controls.Add(this.richTextBoxRegInfo);
            this.tab2_SN.Controls.Add(this.textBoxSN);
            this.tab2_SN.Controls.Add(this.labelSN);
            this.tab2_SN.Controls.Add(this.label3);
            this.tab2_SN.Controls.Add(this.label2);
            this.tab2_SN.Controls.Add(this.textRegNumber);
            this.tab2_SN.Controls.Add(this.labelRegNumber);
            this.tab2_SN.Location = new System.Drawing.Point(4, 24);
            this.tab2_SN.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tab2_SN.Name = "tab2_SN";
            this.tab2_SN.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tab2_SN.Size = new System.Drawing.Size(772, 414);
            this.tab2_SN.TabIndex = 1;
            this.tab2_SN.Text = "SN KKT";
            this.tab2_SN.UseVisualStyleBackColor = true;
            // 
            // richTextBoxRegInfo
            // 
            this.richTextBoxRegInfo.Location = new System.Drawing.Point(24, 301);
            this.richTextBoxRegInfo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.richTextBoxRegInfo.Name = "richTextBoxRegInfo";
            this.richTextBoxRegInfo.ReadOnly = true;
            this.richTextBoxRegInfo.Size = new System.Drawing.Size(390, 80);
            this.richTextBoxRegInfo.TabIndex = 11;
            this.richTextBoxRegInfo.Text = "";
            // 
            // textBoxSN
            // 
            this.textBoxSN.Location = new System.Drawing.Point(23, 120);
            this.textBoxSN.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.ReadOnly = true;
            this.textBoxSN.Size = new System.Drawing.Size(313, 23);
            this.textBoxSN.TabIndex = 5;
            this.textBoxSN.WordWrap = false;
            // 
            // labelSN
            // 
            this.labelSN.AutoSize = true;
            this.labelSN.Location = new System.Drawing.Point(21, 99);
            this.labelSN.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSN.Name = "labelSN";
            this.labelSN.Size = new System.Drawing.Size(130, 15);
            this.labelSN.TabIndex = 4;
            this.labelSN.Text = "Заводской номер ККТ:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(20, 179);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(212, 20);
            this.label3.TabIndex = 3;
            this.label3.Text = "и на шильдике устройства";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(19, 156);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(543, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Проверьте совпадение заводского номера с номером в паспорте ККТ";
            // 
            // textRegNumber
            // 
            this.textRegNumber.Location = new System.Drawing.Point(23, 43);
            this.textRegNumber.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textRegNumber.Name = "textRegNumber";
            this.textRegNumber.Size = new System.Drawing.Size(313, 23);
            this.textRegNumber.TabIndex = 1;
            this.textRegNumber.WordWrap = false;
            // 
            // labelRegNumber
            // 
            this.labelRegNumber.AutoSize = true;
            this.labelRegNumber.Location = new System.Drawing.Point(21, 22);
            this.labelRegNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelRegNumber.Name = "labelRegNumber";
            this.labelRegNumber.Size = new System.Drawing.Size(172, 15);
            this.labelRegNumber.TabIndex = 0;
            this.labelRegNumber.Text = "Регистрационный номер ККТ:";
            // 
            // tab3_User
            // 
            this.tab3_User.AutoScroll = true;
            this.tab3_User.Controls.Add(this.textCashierINN);
            this.tab3_User.Controls.Add(this.textCashier);
            this.tab3_User.Controls.Add(this.labelCashierINN);
            this.tab3_User.Controls.Add(this.textBoxUserEmail);
            this.tab3_User.Controls.Add(this.labelCashier);
            this.tab3_User.Controls.Add(this.labelEmail);
            this.tab3_User.Controls.Add(this.textPlace);
            this.tab3_User.Controls.Add(this.labelPlace);
            this.tab3_User.Controls.Add(this.textUserAdr);
            this.tab3_User.Controls.Add(this.labelAdr);
            this.tab3_User.Controls.Add(this.textUserName);
            this.tab3_User.Controls.Add(this.labelUserName);
            this.tab3_User.Controls.Add(this.textUserINN);
            this.tab3_User.Controls.Add(this.labelINN);
            this.tab3_User.Location = new System.Drawing.Point(4, 24);
            this.tab3_User.Name = "tab3_User";
            this.tab3_User.Size = new System.Drawing.Size(772, 414);
            this.tab3_User.TabIndex = 2;
            this.tab3_User.Text = "Пользователь";
            this.tab3_User.UseVisualStyleBackColor = true;
            // 
            // textCashierINN
            // 
            this.textCashierINN.Location = new System.Drawing.Point(200, 194);
            this.textCashierINN.MaxLength = 256;
            this.textCashierINN.Name = "textCashierINN";
            this.textCashierINN.Size = new System.Drawing.Size(313, 23);
            this.textCashierINN.TabIndex = 31;
            // 
            // textCashier
            // 
            this.textCashier.Location = new System.Drawing.Point(200, 164);
            this.textCashier.MaxLength = 256;
            this.textCashier.Name = "textCashier";
            this.textCashier.Size = new System.Drawing.Size(313, 23);
            this.textCashier.TabIndex = 31;
            // 
            // labelCashierINN
            // 
            this.labelCashierINN.Location = new System.Drawing.Point(20, 197);
            this.labelCashierINN.Margin = new System.Windows.Forms.Padding(3);
            this.labelCashierINN.Name = "labelCashierINN";
            this.labelCashierINN.Size = new System.Drawing.Size(180, 17);
            this.labelCashierINN.TabIndex = 30;
            this.labelCashierINN.Text = "ИНН кассира (опционально):";
            this.labelCashierINN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxUserEmail
            // 
            this.textBoxUserEmail.Location = new System.Drawing.Point(200, 134);
            this.textBoxUserEmail.MaxLength = 256;
            this.textBoxUserEmail.Name = "textBoxUserEmail";
            this.textBoxUserEmail.Size = new System.Drawing.Size(313, 23);
            this.textBoxUserEmail.TabIndex = 31;
            // 
            // labelCashier
            // 
            this.labelCashier.Location = new System.Drawing.Point(20, 167);
            this.labelCashier.Margin = new System.Windows.Forms.Padding(3);
            this.labelCashier.Name = "labelCashier";
            this.labelCashier.Size = new System.Drawing.Size(180, 17);
            this.labelCashier.TabIndex = 30;
            this.labelCashier.Text = "Кассир:";
            this.labelCashier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEmail
            // 
            this.labelEmail.Location = new System.Drawing.Point(20, 137);
            this.labelEmail.Margin = new System.Windows.Forms.Padding(3);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(180, 17);
            this.labelEmail.TabIndex = 30;
            this.labelEmail.Text = "Email отправителя чеков:";
            this.labelEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textPlace
            // 
            this.textPlace.Location = new System.Drawing.Point(200, 104);
            this.textPlace.MaxLength = 256;
            this.textPlace.Name = "textPlace";
            this.textPlace.Size = new System.Drawing.Size(313, 23);
            this.textPlace.TabIndex = 23;
            // 
            // labelPlace
            // 
            this.labelPlace.Location = new System.Drawing.Point(20, 107);
            this.labelPlace.Margin = new System.Windows.Forms.Padding(3);
            this.labelPlace.Name = "labelPlace";
            this.labelPlace.Size = new System.Drawing.Size(180, 17);
            this.labelPlace.TabIndex = 22;
            this.labelPlace.Text = "Местов расчётов:";
            this.labelPlace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textUserAdr
            // 
            this.textUserAdr.Location = new System.Drawing.Point(200, 74);
            this.textUserAdr.MaxLength = 256;
            this.textUserAdr.Name = "textUserAdr";
            this.textUserAdr.Size = new System.Drawing.Size(313, 23);
            this.textUserAdr.TabIndex = 21;
            // 
            // labelAdr
            // 
            this.labelAdr.Location = new System.Drawing.Point(20, 77);
            this.labelAdr.Margin = new System.Windows.Forms.Padding(3);
            this.labelAdr.Name = "labelAdr";
            this.labelAdr.Size = new System.Drawing.Size(180, 15);
            this.labelAdr.TabIndex = 20;
            this.labelAdr.Text = "Адрес расчётов:";
            this.labelAdr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textUserName
            // 
            this.textUserName.Location = new System.Drawing.Point(200, 44);
            this.textUserName.MaxLength = 256;
            this.textUserName.Name = "textUserName";
            this.textUserName.Size = new System.Drawing.Size(313, 23);
            this.textUserName.TabIndex = 19;
            // 
            // labelUserName
            // 
            this.labelUserName.Location = new System.Drawing.Point(20, 47);
            this.labelUserName.Margin = new System.Windows.Forms.Padding(3);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Size = new System.Drawing.Size(180, 15);
            this.labelUserName.TabIndex = 18;
            this.labelUserName.Text = "Наименование пользователя:";
            this.labelUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textUserINN
            // 
            this.textUserINN.Location = new System.Drawing.Point(200, 14);
            this.textUserINN.MaxLength = 32;
            this.textUserINN.Name = "textUserINN";
            this.textUserINN.Size = new System.Drawing.Size(313, 23);
            this.textUserINN.TabIndex = 17;
            // 
            // labelINN
            // 
            this.labelINN.Location = new System.Drawing.Point(20, 17);
            this.labelINN.Margin = new System.Windows.Forms.Padding(3);
            this.labelINN.Name = "labelINN";
            this.labelINN.Size = new System.Drawing.Size(180, 17);
            this.labelINN.TabIndex = 16;
            this.labelINN.Text = "ИНН пользователя:";
            this.labelINN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tab4_Ofd
            // 
            this.tab4_Ofd.AutoScroll = true;
            this.tab4_Ofd.Controls.Add(this.textFedTaxUrl);
            this.tab4_Ofd.Controls.Add(this.label17);
            this.tab4_Ofd.Controls.Add(this.richTextInfoOFD);
            this.tab4_Ofd.Controls.Add(this.comboBoxOFD);
            this.tab4_Ofd.Controls.Add(this.label14);
            this.tab4_Ofd.Controls.Add(this.linkOFD);
            this.tab4_Ofd.Controls.Add(this.label8);
            this.tab4_Ofd.Controls.Add(this.textPortOFD);
            this.tab4_Ofd.Controls.Add(this.textUrlOFD);
            this.tab4_Ofd.Controls.Add(this.label15);
            this.tab4_Ofd.Controls.Add(this.label16);
            this.tab4_Ofd.Controls.Add(this.labelOFD);
            this.tab4_Ofd.Controls.Add(this.textPortOISM);
            this.tab4_Ofd.Controls.Add(this.textUrlOISM);
            this.tab4_Ofd.Controls.Add(this.label12);
            this.tab4_Ofd.Controls.Add(this.label13);
            this.tab4_Ofd.Controls.Add(this.labelOISM);
            this.tab4_Ofd.Controls.Add(this.textPortOKP);
            this.tab4_Ofd.Controls.Add(this.textUrlOKP);
            this.tab4_Ofd.Controls.Add(this.label10);
            this.tab4_Ofd.Controls.Add(this.label11);
            this.tab4_Ofd.Controls.Add(this.label9);
            this.tab4_Ofd.Controls.Add(this.labelOKP);
            this.tab4_Ofd.Controls.Add(this.textInnOfd);
            this.tab4_Ofd.Controls.Add(this.labelInnOfd);
            this.tab4_Ofd.Location = new System.Drawing.Point(4, 24);
            this.tab4_Ofd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tab4_Ofd.Name = "tab4_Ofd";
            this.tab4_Ofd.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tab4_Ofd.Size = new System.Drawing.Size(772, 414);
            this.tab4_Ofd.TabIndex = 3;
            this.tab4_Ofd.Text = "ОФД";
            this.tab4_Ofd.UseVisualStyleBackColor = true;
            // 
            // textFedTaxUrl
            // 
            this.textFedTaxUrl.Location = new System.Drawing.Point(156, 74);
            this.textFedTaxUrl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textFedTaxUrl.MaxLength = 32;
            this.textFedTaxUrl.Name = "textFedTaxUrl";
            this.textFedTaxUrl.ReadOnly = true;
            this.textFedTaxUrl.Size = new System.Drawing.Size(313, 23);
            this.textFedTaxUrl.TabIndex = 4;
            this.textFedTaxUrl.Text = "www.nalog.gov.ru";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(20, 80);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(105, 15);
            this.label17.TabIndex = 3;
            this.label17.Text = "Адрес сайта ФНС:";
            // 
            // richTextInfoOFD
            // 
            this.richTextInfoOFD.Location = new System.Drawing.Point(23, 312);
            this.richTextInfoOFD.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.richTextInfoOFD.Name = "richTextInfoOFD";
            this.richTextInfoOFD.ReadOnly = true;
            this.richTextInfoOFD.Size = new System.Drawing.Size(532, 89);
            this.richTextInfoOFD.TabIndex = 54;
            this.richTextInfoOFD.TabStop = false;
            this.richTextInfoOFD.Text = "";
            // 
            // comboBoxOFD
            // 
            this.comboBoxOFD.FormattingEnabled = true;
            this.comboBoxOFD.Location = new System.Drawing.Point(156, 15);
            this.comboBoxOFD.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.comboBoxOFD.Name = "comboBoxOFD";
            this.comboBoxOFD.Size = new System.Drawing.Size(313, 23);
            this.comboBoxOFD.TabIndex = 1;
            this.comboBoxOFD.SelectedIndexChanged += new System.EventHandler(this.comboBoxOFD_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(20, 18);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(122, 15);
            this.label14.TabIndex = 52;
            this.label14.Text = "Наименование ОФД:";
            // 
            // linkOFD
            // 
            this.linkOFD.AutoSize = true;
            this.linkOFD.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.linkOFD.Location = new System.Drawing.Point(19, 282);
            this.linkOFD.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkOFD.Name = "linkOFD";
            this.linkOFD.Size = new System.Drawing.Size(100, 20);
            this.linkOFD.TabIndex = 51;
            this.linkOFD.TabStop = true;
            this.linkOFD.Text = "www.kkt-maker.example";
            this.linkOFD.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkOFD_LinkClicked);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label8.Location = new System.Drawing.Point(19, 255);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(461, 20);
            this.label8.TabIndex = 50;
            this.label8.Text = "Перепроверьте сетевые параметны на веб странице ОФД:";
            // 
            // textPortOFD
            // 
            this.textPortOFD.Location = new System.Drawing.Point(572, 137);
            this.textPortOFD.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textPortOFD.MaxLength = 5;
            this.textPortOFD.Name = "textPortOFD";
            this.textPortOFD.Size = new System.Drawing.Size(48, 23);
            this.textPortOFD.TabIndex = 5;
            this.textPortOFD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textPortOFD.WordWrap = false;
            // 
            // textUrlOFD
            // 
            this.textUrlOFD.AllowDrop = true;
            this.textUrlOFD.Location = new System.Drawing.Point(357, 137);
            this.textUrlOFD.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textUrlOFD.MaxLength = 256;
            this.textUrlOFD.Name = "textUrlOFD";
            this.textUrlOFD.Size = new System.Drawing.Size(170, 23);
            this.textUrlOFD.TabIndex = 4;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(536, 141);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(35, 15);
            this.label15.TabIndex = 49;
            this.label15.Text = "Порт";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(304, 141);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(43, 15);
            this.label16.TabIndex = 48;
            this.label16.Text = "URL/IP";
            // 
            // labelOFD
            // 
            this.labelOFD.AutoSize = true;
            this.labelOFD.Location = new System.Drawing.Point(20, 141);
            this.labelOFD.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelOFD.Name = "labelOFD";
            this.labelOFD.Size = new System.Drawing.Size(217, 15);
            this.labelOFD.TabIndex = 45;
            this.labelOFD.Text = "Оператор фискальных данных (ОФД):";
            // 
            // textPortOISM
            // 
            this.textPortOISM.Location = new System.Drawing.Point(572, 165);
            this.textPortOISM.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textPortOISM.MaxLength = 5;
            this.textPortOISM.Name = "textPortOISM";
            this.textPortOISM.Size = new System.Drawing.Size(48, 23);
            this.textPortOISM.TabIndex = 7;
            this.textPortOISM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textPortOISM.WordWrap = false;
            // 
            // textUrlOISM
            // 
            this.textUrlOISM.AllowDrop = true;
            this.textUrlOISM.Location = new System.Drawing.Point(357, 165);
            this.textUrlOISM.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textUrlOISM.MaxLength = 256;
            this.textUrlOISM.Name = "textUrlOISM";
            this.textUrlOISM.Size = new System.Drawing.Size(170, 23);
            this.textUrlOISM.TabIndex = 6;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(536, 168);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 15);
            this.label12.TabIndex = 44;
            this.label12.Text = "Порт";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(304, 168);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(43, 15);
            this.label13.TabIndex = 43;
            this.label13.Text = "URL/IP";
            // 
            // labelOISM
            // 
            this.labelOISM.AutoSize = true;
            this.labelOISM.Location = new System.Drawing.Point(20, 168);
            this.labelOISM.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelOISM.Name = "labelOISM";
            this.labelOISM.Size = new System.Drawing.Size(269, 15);
            this.labelOISM.TabIndex = 40;
            this.labelOISM.Text = "Оператор инфо-системы маркировки (ОИСМ):";
            // 
            // textPortOKP
            // 
            this.textPortOKP.Location = new System.Drawing.Point(572, 207);
            this.textPortOKP.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textPortOKP.MaxLength = 5;
            this.textPortOKP.Name = "textPortOKP";
            this.textPortOKP.ReadOnly = true;
            this.textPortOKP.Size = new System.Drawing.Size(48, 23);
            this.textPortOKP.TabIndex = 9;
            this.textPortOKP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textPortOKP.WordWrap = false;
            // 
            // textUrlOKP
            // 
            this.textUrlOKP.AllowDrop = true;
            this.textUrlOKP.Location = new System.Drawing.Point(357, 207);
            this.textUrlOKP.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textUrlOKP.MaxLength = 256;
            this.textUrlOKP.Name = "textUrlOKP";
            this.textUrlOKP.ReadOnly = true;
            this.textUrlOKP.Size = new System.Drawing.Size(170, 23);
            this.textUrlOKP.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(536, 210);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 15);
            this.label10.TabIndex = 39;
            this.label10.Text = "Порт";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(304, 210);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(43, 15);
            this.label11.TabIndex = 38;
            this.label11.Text = "URL/IP";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label9.Location = new System.Drawing.Point(20, 115);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(132, 13);
            this.label9.TabIndex = 35;
            this.label9.Text = "Сетевые параметры:";
            // 
            // labelOKP
            // 
            this.labelOKP.AutoSize = true;
            this.labelOKP.Location = new System.Drawing.Point(20, 210);
            this.labelOKP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelOKP.Name = "labelOKP";
            this.labelOKP.Size = new System.Drawing.Size(203, 15);
            this.labelOKP.TabIndex = 34;
            this.labelOKP.Text = "Сервер обновление ключей в ОКП:";
            // 
            // textInnOfd
            // 
            this.textInnOfd.Location = new System.Drawing.Point(156, 44);
            this.textInnOfd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textInnOfd.MaxLength = 32;
            this.textInnOfd.Name = "textInnOfd";
            this.textInnOfd.Size = new System.Drawing.Size(313, 23);
            this.textInnOfd.TabIndex = 3;
            // 
            // labelInnOfd
            // 
            this.labelInnOfd.AutoSize = true;
            this.labelInnOfd.Location = new System.Drawing.Point(20, 50);
            this.labelInnOfd.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelInnOfd.Name = "labelInnOfd";
            this.labelInnOfd.Size = new System.Drawing.Size(66, 15);
            this.labelInnOfd.TabIndex = 30;
            this.labelInnOfd.Text = "ИНН ОФД:";
            // 
            // tab5_ExtInfo
            // 
            this.tab5_ExtInfo.AutoScroll = true;
            this.tab5_ExtInfo.Controls.Add(this.textBoxExtDataT1275);
            this.tab5_ExtInfo.Controls.Add(this.label5);
            this.tab5_ExtInfo.Controls.Add(this.textBoxExtDetailsT1274);
            this.tab5_ExtInfo.Controls.Add(this.label4);
            this.tab5_ExtInfo.Controls.Add(this.textBoxAutomat1036);
            this.tab5_ExtInfo.Controls.Add(this.label1);
            this.tab5_ExtInfo.Location = new System.Drawing.Point(4, 24);
            this.tab5_ExtInfo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tab5_ExtInfo.Name = "tab5_ExtInfo";
            this.tab5_ExtInfo.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tab5_ExtInfo.Size = new System.Drawing.Size(772, 414);
            this.tab5_ExtInfo.TabIndex = 4;
            this.tab5_ExtInfo.Text = "Доп.инфо";
            this.tab5_ExtInfo.UseVisualStyleBackColor = true;
            // 
            // textBoxExtDataT1275
            // 
            this.textBoxExtDataT1275.Location = new System.Drawing.Point(22, 156);
            this.textBoxExtDataT1275.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBoxExtDataT1275.MaxLength = 256;
            this.textBoxExtDataT1275.Name = "textBoxExtDataT1275";
            this.textBoxExtDataT1275.Size = new System.Drawing.Size(333, 23);
            this.textBoxExtDataT1275.TabIndex = 41;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 137);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(291, 15);
            this.label5.TabIndex = 40;
            this.label5.Text = "Дополнительные данные ОР (Т1275, опционально):";
            // 
            // textBoxExtDetailsT1274
            // 
            this.textBoxExtDetailsT1274.Location = new System.Drawing.Point(22, 96);
            this.textBoxExtDetailsT1274.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBoxExtDetailsT1274.MaxLength = 256;
            this.textBoxExtDetailsT1274.Name = "textBoxExtDetailsT1274";
            this.textBoxExtDetailsT1274.Size = new System.Drawing.Size(333, 23);
            this.textBoxExtDetailsT1274.TabIndex = 39;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 77);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(300, 15);
            this.label4.TabIndex = 38;
            this.label4.Text = "Дополнительный реквизит ОР (T1274, опционально):";
            // 
            // textBoxAutomat1036
            // 
            this.textBoxAutomat1036.Location = new System.Drawing.Point(22, 38);
            this.textBoxAutomat1036.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBoxAutomat1036.MaxLength = 128;
            this.textBoxAutomat1036.Name = "textBoxAutomat1036";
            this.textBoxAutomat1036.Size = new System.Drawing.Size(333, 23);
            this.textBoxAutomat1036.TabIndex = 37;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 20);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(223, 15);
            this.label1.TabIndex = 36;
            this.label1.Text = "Номер автомата (Т1036, опционально):";
            // 
            // tab6_Tax
            // 
            this.tab6_Tax.Controls.Add(this.label19);
            this.tab6_Tax.Controls.Add(this.comboBox_TaxBase);
            this.tab6_Tax.Controls.Add(this.checkedListBox_Taxes);
            this.tab6_Tax.Controls.Add(this.label6);
            this.tab6_Tax.Location = new System.Drawing.Point(4, 24);
            this.tab6_Tax.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tab6_Tax.Name = "tab6_Tax";
            this.tab6_Tax.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tab6_Tax.Size = new System.Drawing.Size(772, 414);
            this.tab6_Tax.TabIndex = 6;
            this.tab6_Tax.Text = "Налоги";
            this.tab6_Tax.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label19.Location = new System.Drawing.Point(23, 156);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(124, 13);
            this.label19.TabIndex = 10;
            this.label19.Text = "СНО по-умолчанию:";
            // 
            // comboBox_TaxBase
            // 
            this.comboBox_TaxBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TaxBase.FormattingEnabled = true;
            this.comboBox_TaxBase.Location = new System.Drawing.Point(26, 174);
            this.comboBox_TaxBase.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.comboBox_TaxBase.Name = "comboBox_TaxBase";
            this.comboBox_TaxBase.Size = new System.Drawing.Size(382, 23);
            this.comboBox_TaxBase.TabIndex = 8;
            // 
            // checkedListBox_Taxes
            // 
            this.checkedListBox_Taxes.BackColor = System.Drawing.SystemColors.Control;
            this.checkedListBox_Taxes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox_Taxes.CheckOnClick = true;
            this.checkedListBox_Taxes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkedListBox_Taxes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkedListBox_Taxes.Items.AddRange(new object[] {
            "0. Общая (ОСН)",
            "1. Упрощенная доход (УСН доход)",
            "2. Упрощенная доход минус расход (УСН доход - расход)",
            "3. Единый налог на вмененный доход (ЕНВД)",
            "4. Единый сельскохозяйственный налог (ЕСХН)",
            "5. Патентная система налогообложения (Патент)"});
            this.checkedListBox_Taxes.Location = new System.Drawing.Point(26, 31);
            this.checkedListBox_Taxes.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkedListBox_Taxes.Name = "checkedListBox_Taxes";
            this.checkedListBox_Taxes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkedListBox_Taxes.Size = new System.Drawing.Size(383, 90);
            this.checkedListBox_Taxes.TabIndex = 7;
            this.checkedListBox_Taxes.SelectedIndexChanged += new System.EventHandler(this.checkedListBox_Taxes_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label6.Location = new System.Drawing.Point(22, 13);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(174, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Системы налогообложения:";
            // 
            // tab7_KktUsage
            // 
            this.tab7_KktUsage.Controls.Add(this.checkedListBox_ModeB);
            this.tab7_KktUsage.Controls.Add(this.checkedListBox_ModeA);
            this.tab7_KktUsage.Controls.Add(this.label7);
            this.tab7_KktUsage.Location = new System.Drawing.Point(4, 24);
            this.tab7_KktUsage.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tab7_KktUsage.Name = "tab7_KktUsage";
            this.tab7_KktUsage.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tab7_KktUsage.Size = new System.Drawing.Size(772, 414);
            this.tab7_KktUsage.TabIndex = 7;
            this.tab7_KktUsage.Text = "Применение ККТ";
            this.tab7_KktUsage.UseVisualStyleBackColor = true;
            // 
            // checkedListBox_ModeB
            // 
            this.checkedListBox_ModeB.BackColor = System.Drawing.SystemColors.Control;
            this.checkedListBox_ModeB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox_ModeB.CheckOnClick = true;
            this.checkedListBox_ModeB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkedListBox_ModeB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkedListBox_ModeB.FormattingEnabled = true;
            this.checkedListBox_ModeB.Items.AddRange(new object[] {
            "Подакцизные товары\t                                                                                                                          @T1207",
            "Азартные игры\t\t                                                                                                                          @T1193",
            "Лотереи\t\t\t                                                                                                                          @T1126",
            "Печать фискальных док. в копусе автом.устройства                                                                                   @T1221",
            "Торговля Маркированными товарами                                                                                                            @MARK",
            "Ломбард, кредитование под залог вещей\t                                                                                     @PAWN",
            "Страхование\t\t                                                                                                                          @INS",
            "Автомат по выдаче товаров, подпункт 1 пункта 3.2 ст.4.3 ФЗ от 22.05.2003 N 54-ФЗ                             @VEND"});
            this.checkedListBox_ModeB.Location = new System.Drawing.Point(27, 175);
            this.checkedListBox_ModeB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkedListBox_ModeB.Name = "checkedListBox_ModeB";
            this.checkedListBox_ModeB.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkedListBox_ModeB.Size = new System.Drawing.Size(547, 135);
            this.checkedListBox_ModeB.TabIndex = 9;
            this.checkedListBox_ModeB.Tag = "";
            // 
            // checkedListBox_ModeA
            // 
            this.checkedListBox_ModeA.BackColor = System.Drawing.SystemColors.Control;
            this.checkedListBox_ModeA.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox_ModeA.CheckOnClick = true;
            this.checkedListBox_ModeA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkedListBox_ModeA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkedListBox_ModeA.FormattingEnabled = true;
            this.checkedListBox_ModeA.Items.AddRange(new object[] {
            "Передача зашифрованных фискальных данных в ОФД     \t\t                @T1056",
            "Автономный режим ККТ                                                                                                     @T1002",
            "Автоматический режим с указанием \"номера автомата\"\t\t                @T1001",
            "Применение ККТ только в сфере услуг                                                                           @T1109",
            "Автоматизированная система для БСО (только при оказании услуг)                      @T1110",
            "Расчеты только в сети \"Интернет\"                                                                                    @T1108",
            "Услуги Общепита, подпунк 2 пункта 3.2 ст.4.3 ФЗ от 22.05.2003 №54-ФЗ                @DINE",
            "Оптовая торговля\t\t                                                                                          @OPT"});
            this.checkedListBox_ModeA.Location = new System.Drawing.Point(27, 32);
            this.checkedListBox_ModeA.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkedListBox_ModeA.Name = "checkedListBox_ModeA";
            this.checkedListBox_ModeA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkedListBox_ModeA.Size = new System.Drawing.Size(491, 135);
            this.checkedListBox_ModeA.TabIndex = 8;
            this.checkedListBox_ModeA.Tag = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label7.Location = new System.Drawing.Point(23, 14);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(113, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "Применение ККТ:";
            // 
            // tab8_ReRegistration
            // 
            this.tab8_ReRegistration.Controls.Add(this.checkBoxStartSolrerexPos);
            this.tab8_ReRegistration.Controls.Add(this.checkBoxSolrerexPosCfg);
            this.tab8_ReRegistration.Controls.Add(this.radioReRegistration);
            this.tab8_ReRegistration.Controls.Add(this.radioRegistration);
            this.tab8_ReRegistration.Controls.Add(this.checkedListBox_RegBase);
            this.tab8_ReRegistration.Location = new System.Drawing.Point(4, 24);
            this.tab8_ReRegistration.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tab8_ReRegistration.Name = "tab8_ReRegistration";
            this.tab8_ReRegistration.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tab8_ReRegistration.Size = new System.Drawing.Size(772, 414);
            this.tab8_ReRegistration.TabIndex = 8;
            this.tab8_ReRegistration.Text = "Регистрация";
            this.tab8_ReRegistration.UseVisualStyleBackColor = true;
            // 
            // checkBoxStartSolrerexPos
            // 
            this.checkBoxStartSolrerexPos.AutoSize = true;
            this.checkBoxStartSolrerexPos.Location = new System.Drawing.Point(37, 347);
            this.checkBoxStartSolrerexPos.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkBoxStartSolrerexPos.Name = "checkBoxStartSolrerexPos";
            this.checkBoxStartSolrerexPos.Size = new System.Drawing.Size(237, 19);
            this.checkBoxStartSolrerexPos.TabIndex = 5;
            this.checkBoxStartSolrerexPos.Text = "Запустить сервис SolrerexPOS по выходу";
            this.checkBoxStartSolrerexPos.UseVisualStyleBackColor = true;
            // 
            // checkBoxSolrerexPosCfg
            // 
            this.checkBoxSolrerexPosCfg.AutoSize = true;
            this.checkBoxSolrerexPosCfg.Location = new System.Drawing.Point(18, 323);
            this.checkBoxSolrerexPosCfg.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkBoxSolrerexPosCfg.Name = "checkBoxSolrerexPosCfg";
            this.checkBoxSolrerexPosCfg.Size = new System.Drawing.Size(216, 19);
            this.checkBoxSolrerexPosCfg.TabIndex = 4;
            this.checkBoxSolrerexPosCfg.Text = "Обновить настройки SolrerexPOS.cfg";
            this.checkBoxSolrerexPosCfg.UseVisualStyleBackColor = true;
            // 
            // radioReRegistration
            // 
            this.radioReRegistration.AutoSize = true;
            this.radioReRegistration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.radioReRegistration.Location = new System.Drawing.Point(183, 21);
            this.radioReRegistration.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioReRegistration.Name = "radioReRegistration";
            this.radioReRegistration.Size = new System.Drawing.Size(134, 17);
            this.radioReRegistration.TabIndex = 2;
            this.radioReRegistration.TabStop = true;
            this.radioReRegistration.Text = "Перерегистрация:";
            this.radioReRegistration.UseVisualStyleBackColor = true;
            this.radioReRegistration.CheckedChanged += new System.EventHandler(this.radioReRegistration_CheckedChanged);
            // 
            // radioRegistration
            // 
            this.radioRegistration.AutoSize = true;
            this.radioRegistration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.radioRegistration.Location = new System.Drawing.Point(18, 21);
            this.radioRegistration.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioRegistration.Name = "radioRegistration";
            this.radioRegistration.Size = new System.Drawing.Size(129, 17);
            this.radioRegistration.TabIndex = 1;
            this.radioRegistration.TabStop = true;
            this.radioRegistration.Text = "Регистрация ККТ";
            this.radioRegistration.UseVisualStyleBackColor = true;
            this.radioRegistration.CheckedChanged += new System.EventHandler(this.radioRegistration_CheckedChanged);
            // 
            // checkedListBox_RegBase
            // 
            this.checkedListBox_RegBase.BackColor = System.Drawing.SystemColors.Control;
            this.checkedListBox_RegBase.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox_RegBase.CheckOnClick = true;
            this.checkedListBox_RegBase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkedListBox_RegBase.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkedListBox_RegBase.FormattingEnabled = true;
            this.checkedListBox_RegBase.Items.AddRange(new object[] {
            "1.Замена ФН",
            "2.Замена ОФД",
            "3.Изм.наименования пользователя",
            "4.Изм.адреса и/или места расчетов",
            "5.Откл. автономного режима",
            "6.Вкл. автономного режима",
            "7.Изменение версии модели ККТ",
            "8.Изменение СНО",
            "9.Изменение номера автомата",
            "10.Откл. автоматического режима",
            "11.Вкл. автоматического режима",
            "12.Вкл. режима БСО",
            "13.Откл. режима БСО",
            "14.Откл. расчетов в Интернет",
            "15.Вкл. расчетов в Интернет",
            "18.Откл. азартных игр",
            "19.Вкл. азартных игр",
            "20.Откл. лотерей",
            "21.Вкл. лотерей",
            "22.Изменение версии ФФД",
            "32.Иные причины"});
            this.checkedListBox_RegBase.Location = new System.Drawing.Point(341, 21);
            this.checkedListBox_RegBase.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkedListBox_RegBase.Name = "checkedListBox_RegBase";
            this.checkedListBox_RegBase.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkedListBox_RegBase.Size = new System.Drawing.Size(251, 345);
            this.checkedListBox_RegBase.TabIndex = 3;
            // 
            // tab9_Preview
            // 
            this.tab9_Preview.Controls.Add(this.richTextPreView);
            this.tab9_Preview.Location = new System.Drawing.Point(4, 24);
            this.tab9_Preview.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tab9_Preview.Name = "tab9_Preview";
            this.tab9_Preview.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tab9_Preview.Size = new System.Drawing.Size(772, 414);
            this.tab9_Preview.TabIndex = 9;
            this.tab9_Preview.Text = "Preview";
            this.tab9_Preview.UseVisualStyleBackColor = true;
            // 
            // richTextPreView
            // 
            this.richTextPreView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextPreView.Location = new System.Drawing.Point(6, 3);
            this.richTextPreView.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.richTextPreView.Name = "richTextPreView";
            this.richTextPreView.ReadOnly = true;
            this.richTextPreView.Size = new System.Drawing.Size(759, 404);
            this.richTextPreView.TabIndex = 1;
            this.richTextPreView.Text = "";
            // 
            // tab10_Summary
            // 
            this.tab10_Summary.Controls.Add(this.richTextSummary);
            this.tab10_Summary.Location = new System.Drawing.Point(4, 24);
            this.tab10_Summary.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tab10_Summary.Name = "tab10_Summary";
            this.tab10_Summary.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tab10_Summary.Size = new System.Drawing.Size(772, 414);
            this.tab10_Summary.TabIndex = 5;
            this.tab10_Summary.Text = "Итог";
            this.tab10_Summary.UseVisualStyleBackColor = true;
            // 
            // richTextSummary
            // 
            this.richTextSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextSummary.Location = new System.Drawing.Point(4, 7);
            this.richTextSummary.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.richTextSummary.Name = "richTextSummary";
            this.richTextSummary.ReadOnly = true;
            this.richTextSummary.Size = new System.Drawing.Size(765, 404);
            this.richTextSummary.TabIndex = 0;
            this.richTextSummary.Text = "";
            // 
            // buttonAdvanced
            // 
            this.buttonAdvanced.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAdvanced.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAdvanced.Image = ((System.Drawing.Image)(resources.GetObject("buttonAdvanced.Image")));
            this.buttonAdvanced.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAdvanced.Location = new System.Drawing.Point(637, 450);
            this.buttonAdvanced.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.buttonAdvanced.Name = "buttonAdvanced";
            this.buttonAdvanced.Size = new System.Drawing.Size(138, 27);
            this.buttonAdvanced.TabIndex = 7;
            this.buttonAdvanced.Text = "Продвинутый";
            this.buttonAdvanced.UseVisualStyleBackColor = true;
            this.buttonAdvanced.Click += new System.EventHandler(this.buttonAdvanced_Click);
            // 
            // buttonPrev
            // 
            this.buttonPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPrev.Location = new System.Drawing.Point(6, 450);
            this.buttonPrev.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Size = new System.Drawing.Size(124, 27);
            this.buttonPrev.TabIndex = 6;
            this.buttonPrev.Text = "< Предыдущая";
            this.buttonPrev.UseVisualStyleBackColor = true;
            this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonNext.Location = new System.Drawing.Point(139, 450);
            this.buttonNext.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(113, 27);
            this.buttonNext.TabIndex = 5;
            this.buttonNext.Text = "Следующая >";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // labelCurrTabNumber
            // 
            this.labelCurrTabNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCurrTabNumber.AutoSize = true;
            this.labelCurrTabNumber.Location = new System.Drawing.Point(259, 456);
            this.labelCurrTabNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelCurrTabNumber.Name = "labelCurrTabNumber";
            this.labelCurrTabNumber.Size = new System.Drawing.Size(61, 15);
            this.labelCurrTabNumber.TabIndex = 8;
            this.labelCurrTabNumber.Text = "000 из 999";
            // 
            // buttonPrint
            // 
            this.buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPrint.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonPrint.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrint.Image")));
            this.buttonPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPrint.Location = new System.Drawing.Point(538, 450);
            this.buttonPrint.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(92, 27);
            this.buttonPrint.TabIndex = 9;
            this.buttonPrint.Text = "Печатать";
            this.buttonPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // StartForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(785, 486);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.labelCurrTabNumber);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonPrev);
            this.Controls.Add(this.buttonAdvanced);
            this.Controls.Add(this.tabWizard);
            settings1.ColorTheme = "Gray";
            settings1.MainWnd_Location = new System.Drawing.Point(0, 0);
            settings1.MainWnd_Saved = false;
            settings1.MainWnd_Size = new System.Drawing.Size(0, 0);
            settings1.MainWnd_State = System.Windows.Forms.FormWindowState.Normal;
            settings1.Program_AdvancedUser = false;
            settings1.SettingsKey = "";
            settings1.StartForm_COM = "";
            settings1.StartForm_LAN_Host = "";
            settings1.StartForm_LAN_Port = "";
            settings1.StartForm_Location = new System.Drawing.Point(0, 0);
            settings1.StartForm_Saved = false;
            settings1.StartForm_Size = new System.Drawing.Size(0, 0);
            settings1.StartForm_State = System.Windows.Forms.FormWindowState.Normal;
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", settings1, "StartForm_Location", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MinimumSize = new System.Drawing.Size(569, 340);
            this.Name = "StartForm";
            this.Text = "Solrerex KKT";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.StartForm_Closed);
            this.Load += new System.EventHandler(this.StartForm_Load);
            this.tabWizard.ResumeLayout(false);
            this.tab1_Connect.ResumeLayout(false);
            this.tab1_Connect.PerformLayout();
            this.tab2_SN.ResumeLayout(false);
            this.tab2_SN.PerformLayout();
            this.tab3_User.ResumeLayout(false);
            this.tab3_User.PerformLayout();
            this.tab4_Ofd.ResumeLayout(false);
            this.tab4_Ofd.PerformLayout();
            this.tab5_ExtInfo.ResumeLayout(false);
            this.tab5_ExtInfo.PerformLayout();
            this.tab6_Tax.ResumeLayout(false);
            this.tab6_Tax.PerformLayout();
            this.tab7_KktUsage.ResumeLayout(false);
            this.tab7_KktUsage.PerformLayout();
            this.tab8_ReRegistration.ResumeLayout(false);
            this.tab8_ReRegistration.PerformLayout();
            this.tab9_Preview.ResumeLayout(false);
            this.tab10_Summary.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TabControl tabWizard;
        private System.Windows.Forms.TabPage tab1_Connect;
        private System.Windows.Forms.TabPage tab2_SN;
        private System.Windows.Forms.Button buttonAdvanced;
        private System.Windows.Forms.Button buttonPrev;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.RadioButton radioCOM;
        private System.Windows.Forms.RadioButton radioLAN;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.Label labelIP;
        private System.Windows.Forms.TextBox textPort;
        private System.Windows.Forms.TextBox textIP;
        private System.Windows.Forms.ListBox listComPorts;
        private System.Windows.Forms.Button buttonCheckConnect;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.Label labelRegNumber;
        private System.Windows.Forms.TextBox textRegNumber;
        private System.Windows.Forms.RichTextBox richTextFiscalInfo;
        private System.Windows.Forms.TabPage tab3_User;
        private System.Windows.Forms.TextBox textPlace;
        private System.Windows.Forms.Label labelPlace;
        private System.Windows.Forms.TextBox textUserAdr;
        private System.Windows.Forms.Label labelAdr;
        private System.Windows.Forms.TextBox textUserName;
        private System.Windows.Forms.Label labelUserName;
        private System.Windows.Forms.TextBox textUserINN;
        private System.Windows.Forms.Label labelINN;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxSN;
        private System.Windows.Forms.Label labelSN;
        private System.Windows.Forms.TextBox textBoxUserEmail;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.TabPage tab4_Ofd;
        private System.Windows.Forms.TextBox textInnOfd;
        private System.Windows.Forms.Label labelInnOfd;
        private System.Windows.Forms.TabPage tab5_ExtInfo;
        private System.Windows.Forms.TextBox textBoxExtDataT1275;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxExtDetailsT1274;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxAutomat1036;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tab10_Summary;
        private System.Windows.Forms.RichTextBox richTextSummary;
        private System.Windows.Forms.TabPage tab6_Tax;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tab7_KktUsage;
        private System.Windows.Forms.Label label7;
        private CheckedListBoxDisable checkedListBox_Taxes;
        private System.Windows.Forms.CheckedListBox checkedListBox_ModeA;
        private System.Windows.Forms.CheckedListBox checkedListBox_ModeB;
        private System.Windows.Forms.RichTextBox richTextBoxRegInfo;
        private System.Windows.Forms.TabPage tab8_ReRegistration;
        private System.Windows.Forms.CheckedListBox checkedListBox_RegBase;
        private System.Windows.Forms.RadioButton radioReRegistration;
        private System.Windows.Forms.RadioButton radioRegistration;
        private System.Windows.Forms.Label labelCurrTabNumber;
        private System.Windows.Forms.Label labelOKP;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textUrlOKP;
        private System.Windows.Forms.TextBox textPortOKP;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textPortOISM;
        private System.Windows.Forms.TextBox textUrlOISM;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label labelOISM;
        private System.Windows.Forms.Label labelOFD;
        private System.Windows.Forms.TextBox textPortOFD;
        private System.Windows.Forms.TextBox textUrlOFD;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.LinkLabel linkOFD;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox comboBoxOFD;
        private System.Windows.Forms.RichTextBox richTextInfoOFD;
        private System.Windows.Forms.CheckBox checkBoxSolrerexPosCfg;
        private System.Windows.Forms.CheckBox checkBoxStartSolrerexPos;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.TabPage tab9_Preview;
        private System.Windows.Forms.RichTextBox richTextPreView;
        private System.Windows.Forms.TextBox textFedTaxUrl;
        private System.Windows.Forms.Label label17;
        private ComboBoxTaxBase comboBox_TaxBase;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textCashier;
        private System.Windows.Forms.Label labelCashier;
        private System.Windows.Forms.TextBox textCashierINN;
        private System.Windows.Forms.Label labelCashierINN;
    }
}
