namespace ZendeDor
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl_Main = new System.Windows.Forms.TabControl();
            this.Main_Page = new System.Windows.Forms.TabPage();
            this.Main_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.MainConnection_group = new System.Windows.Forms.GroupBox();
            this.MainConnection_panel = new System.Windows.Forms.Panel();
            this.MainConnectionLan_radio = new System.Windows.Forms.RadioButton();
            this.MainConnectionLanIP_label = new System.Windows.Forms.Label();
            this.MainConnectionLanIP_text = new System.Windows.Forms.TextBox();
            this.MainConnectionLanPort_label = new System.Windows.Forms.Label();
            this.MainConnectionLanPort_text = new System.Windows.Forms.TextBox();
            this.MainConnectionSer_radio = new System.Windows.Forms.RadioButton();
            this.MainConnectionSerIP_label = new System.Windows.Forms.Label();
            this.MainConnectionSerIP_text = new System.Windows.Forms.TextBox();
            this.MainConnectionSerPort_label = new System.Windows.Forms.Label();
            this.MainConnectionSerPort_text = new System.Windows.Forms.TextBox();
            this.MainConnectionSerID_label = new System.Windows.Forms.Label();
            this.MainConnectionSerID_numeric = new System.Windows.Forms.NumericUpDown();
            this.MainConnectionCom_panel1 = new System.Windows.Forms.Panel();
            this.MainConnectionCom_label = new System.Windows.Forms.Label();
            this.MainConnectionComBaudrate_label = new System.Windows.Forms.Label();
            this.MainConnectionComBaudrate_comboBox = new System.Windows.Forms.ComboBox();
            this.MainConnectionComScan_button = new System.Windows.Forms.Button();
            this.MainConnectionScanAll_radio = new System.Windows.Forms.RadioButton();
            this.MainConnectionScanOne_radio = new System.Windows.Forms.RadioButton();
            this.MainConnectionCom_panel = new System.Windows.Forms.Panel();
            this.MainConnectionTest_button = new System.Windows.Forms.Button();
            this.MainDateTime_group = new System.Windows.Forms.GroupBox();
            this.MainDateTime_panel = new System.Windows.Forms.Panel();
            this.MainDateTime_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.MainDateTimeGet_button = new System.Windows.Forms.Button();
            this.MainDateTimeSet_button = new System.Windows.Forms.Button();
            this.MainDateTimeVersion_button = new System.Windows.Forms.Button();
            this.MainDateTimeVersion_text = new System.Windows.Forms.TextBox();
            this.MainDateTimeSerial_label = new System.Windows.Forms.Label();
            this.MainDateTimeSerial_model = new System.Windows.Forms.MaskedTextBox();
            this.MainDateTimeSerial_number = new System.Windows.Forms.MaskedTextBox();
            this.MainDateTimeSerial_button = new System.Windows.Forms.Button();
            this.MainCashier_group = new System.Windows.Forms.GroupBox();
            this.MainCashier_panel = new System.Windows.Forms.Panel();
            this.MainCashierName_panel = new System.Windows.Forms.Panel();
            this.MainCashierName_label = new System.Windows.Forms.Label();
            this.MainCashierName_text = new System.Windows.Forms.TextBox();
            this.MainCashierINN_panel = new System.Windows.Forms.Panel();
            this.MainCashierINN_label = new System.Windows.Forms.Label();
            this.MainCashierINN_text = new System.Windows.Forms.TextBox();
            this.MainCashierName_panel1 = new System.Windows.Forms.Panel();
            this.MainCashierKeep_check = new System.Windows.Forms.CheckBox();
            this.MainCashierSet_button = new System.Windows.Forms.Button();
            this.MainCashierGet_panel = new System.Windows.Forms.Panel();
            this.MainCashierGet_button = new System.Windows.Forms.Button();
            this.MainShift_group = new System.Windows.Forms.GroupBox();
            this.MainShift_panel = new System.Windows.Forms.Panel();
            this.MainShiftGet_button = new System.Windows.Forms.Button();
            this.MainShiftStatus_text = new System.Windows.Forms.TextBox();
            this.MainShiftOpen_button = new System.Windows.Forms.Button();
            this.MainShiftClose_button = new System.Windows.Forms.Button();
            this.MainShiftOptions_check = new System.Windows.Forms.CheckBox();
            this.MainShiftOptions_button = new System.Windows.Forms.Button();
            this.MainShiftCashCarry_check = new System.Windows.Forms.CheckBox();
            this.MainReports_group = new System.Windows.Forms.GroupBox();
            this.MainReports_panel = new System.Windows.Forms.Panel();
            this.MainReportsX_button = new System.Windows.Forms.Button();
            this.MainReportsShift_button = new System.Windows.Forms.Button();
            this.MainReportsFN_button = new System.Windows.Forms.Button();
            this.MainReportsCurrent_button = new System.Windows.Forms.Button();
            this.MainReportsCloseFN_button = new System.Windows.Forms.Button();
            this.MainDocument_group = new System.Windows.Forms.GroupBox();
            this.MainDocument_panel = new System.Windows.Forms.Panel();
            this.MainDocumentGet_button = new System.Windows.Forms.Button();
            this.MainDocumentStatus_text = new System.Windows.Forms.TextBox();
            this.MainDocumentCancel_button = new System.Windows.Forms.Button();
            this.MainDocument_numeric = new System.Windows.Forms.NumericUpDown();
            this.MainDocumentPrint_button = new System.Windows.Forms.Button();
            this.MainDocumentPrint_check = new System.Windows.Forms.CheckBox();
            this.Status_Page = new System.Windows.Forms.TabPage();
            this.StatusFN_group = new System.Windows.Forms.GroupBox();
            this.StatusFN_panel = new System.Windows.Forms.Panel();
            this.StatusFN1_panel = new System.Windows.Forms.Panel();
            this.StatusFN1_button = new System.Windows.Forms.Button();
            this.StatusFN11_panel = new System.Windows.Forms.Panel();
            this.StatusFN1_label = new System.Windows.Forms.Label();
            this.StatusFN2_panel = new System.Windows.Forms.Panel();
            this.StatusFN2_button = new System.Windows.Forms.Button();
            this.StatusFNSales_label = new System.Windows.Forms.Label();
            this.StatusFNRefund_label = new System.Windows.Forms.Label();
            this.StatusFN21_panel = new System.Windows.Forms.Panel();
            this.StatusFN21_label = new System.Windows.Forms.Label();
            this.StatusFN22_panel = new System.Windows.Forms.Panel();
            this.StatusFN22_label = new System.Windows.Forms.Label();
            this.StatusFN23_label = new System.Windows.Forms.Label();
            this.StatusFN23_text = new System.Windows.Forms.TextBox();
            this.StatusOFD_group = new System.Windows.Forms.GroupBox();
            this.StatusOFD_panel = new System.Windows.Forms.Panel();
            this.StatusOFD1_panel = new System.Windows.Forms.Panel();
            this.StatusOFD_button = new System.Windows.Forms.Button();
            this.StatusOFD11_panel = new System.Windows.Forms.Panel();
            this.StatusOFD1_label = new System.Windows.Forms.Label();
            this.StatusMark_panel = new System.Windows.Forms.Panel();
            this.StatusMark_button = new System.Windows.Forms.Button();
            this.StatusMark1_panel = new System.Windows.Forms.Panel();
            this.StatusMark1_label = new System.Windows.Forms.Label();
            this.StatusMark2_panel = new System.Windows.Forms.Panel();
            this.StatusMark2_label = new System.Windows.Forms.Label();
            this.StatusMark3_panel = new System.Windows.Forms.Panel();
            this.StatusMark3_label = new System.Windows.Forms.Label();
            this.Test_Page = new System.Windows.Forms.TabPage();
            this.Test_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.TestCommand_group = new System.Windows.Forms.GroupBox();
            this.TestCommand_panel = new System.Windows.Forms.Panel();
            this.TestCommand_panel1 = new System.Windows.Forms.Panel();
            this.TestCommand_comboBox = new System.Windows.Forms.ComboBox();
            this.TestCommand_panel2 = new System.Windows.Forms.Panel();
            this.TestCommand_button = new System.Windows.Forms.Button();
            this.TestReset_group = new System.Windows.Forms.GroupBox();
            this.TestReset_panel = new System.Windows.Forms.Panel();
            this.TestReset_label = new System.Windows.Forms.Label();
            this.TestReset_button = new System.Windows.Forms.Button();
            this.TestResetFN_button = new System.Windows.Forms.Button();
            this.TestResetPrinter_button = new System.Windows.Forms.Button();
            this.TestResetSPI_button = new System.Windows.Forms.Button();
            this.TestResetFactory_button = new System.Windows.Forms.Button();
            this.TestScript_group = new System.Windows.Forms.GroupBox();
            this.TestScript_panel = new System.Windows.Forms.Panel();
            this.TestScript_label = new System.Windows.Forms.Label();
            this.TestScript_button = new System.Windows.Forms.Button();
            this.TestDrawer_label = new System.Windows.Forms.Label();
            this.TestDrawerOpen_button = new System.Windows.Forms.Button();
            this.TestDrawerGet_button = new System.Windows.Forms.Button();
            this.TestPaperCut_label = new System.Windows.Forms.Label();
            this.TestPaperCut_button = new System.Windows.Forms.Button();
            this.TestAutoReceipt_group = new System.Windows.Forms.GroupBox();
            this.TestAutoReceipt_panel = new System.Windows.Forms.Panel();
            this.TestAutoReceiptItem_panel = new System.Windows.Forms.Panel();
            this.TestAutoReceiptItem_label = new System.Windows.Forms.Label();
            this.TestAutoReceiptItem_text = new System.Windows.Forms.TextBox();
            this.TestAutoReceiptExec_panel = new System.Windows.Forms.Panel();
            this.TestAutoReceiptItems_label = new System.Windows.Forms.Label();
            this.TestAutoReceiptItems_numeric = new System.Windows.Forms.NumericUpDown();
            this.TestAutoReceiptRepeat_label = new System.Windows.Forms.Label();
            this.TestAutoReceiptRepeat_numeric = new System.Windows.Forms.NumericUpDown();
            this.TestAutoReceipt_button = new System.Windows.Forms.Button();
            this.TestFirmware_group = new System.Windows.Forms.GroupBox();
            this.TestFirmware_panel = new System.Windows.Forms.Panel();
            this.TestFirmwareFile_text = new System.Windows.Forms.TextBox();
            this.TestFirmwareDownload_button = new System.Windows.Forms.Button();
            this.TestFirmwareStatus_button = new System.Windows.Forms.Button();
            this.TestFirmwareInstall_button = new System.Windows.Forms.Button();
            this.TestFirmwareUpdate_button = new System.Windows.Forms.Button();
            this.TestFirmwareUpload_button = new System.Windows.Forms.Button();
            this.TestFirmwareCRC_check = new System.Windows.Forms.CheckBox();
            this.TestFirmwareCRC_text = new System.Windows.Forms.TextBox();
            this.TestFirmwareSettings_check = new System.Windows.Forms.CheckBox();
            this.TestLicense_group = new System.Windows.Forms.GroupBox();
            this.TestLicense_panel = new System.Windows.Forms.Panel();
            this.TestLicense_button = new System.Windows.Forms.Button();
            this.TestLicense_label1 = new System.Windows.Forms.Label();
            this.TestLicense_text1 = new System.Windows.Forms.TextBox();
            this.TestLicense_label2 = new System.Windows.Forms.Label();
            this.TestLicense_text2 = new System.Windows.Forms.TextBox();
            this.TestLicense_label3 = new System.Windows.Forms.Label();
            this.TestLicense_text3 = new System.Windows.Forms.TextBox();
            this.TestLicense_label4 = new System.Windows.Forms.Label();
            this.TestLicense_text4 = new System.Windows.Forms.TextBox();
            this.Setup_Page = new System.Windows.Forms.TabPage();
            this.Setup_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SetupLAN_group = new System.Windows.Forms.GroupBox();
            this.SetupLAN_panel = new System.Windows.Forms.Panel();
            this.SetupLAN_checkedList = new System.Windows.Forms.CheckedListBox();
            this.SetupOISMgroup = new System.Windows.Forms.GroupBox();
            this.SetupOISMpanel = new System.Windows.Forms.Panel();
            this.SetupOISMcheckedList = new System.Windows.Forms.CheckedListBox();
            this.SetupDev_group = new System.Windows.Forms.GroupBox();
            this.SetupOFD_group = new System.Windows.Forms.GroupBox();
            this.SetupOFD_panel = new System.Windows.Forms.Panel();
            this.SetupOFD_checkedList = new System.Windows.Forms.CheckedListBox();
            this.SetupOFDClient_check = new System.Windows.Forms.CheckBox();
            this.SetupOFDClient_panel = new System.Windows.Forms.Panel();
            this.SetupOFDClientInternal_radio = new System.Windows.Forms.RadioButton();
            this.SetupOFDClientExternal_radio = new System.Windows.Forms.RadioButton();
            this.SetupOKP_group = new System.Windows.Forms.GroupBox();
            this.SetupOKP_panel = new System.Windows.Forms.Panel();
            this.SetupOKP_checkedList = new System.Windows.Forms.CheckedListBox();
            this.SetupButtons_panel = new System.Windows.Forms.Panel();
            this.SetupLANGet_button = new System.Windows.Forms.Button();
            this.SetupLANSet_button = new System.Windows.Forms.Button();
            this.SetupDeviceGet_button = new System.Windows.Forms.Button();
            this.SetupDeviceSet_button = new System.Windows.Forms.Button();
            this.Header_page = new System.Windows.Forms.TabPage();
            this.Header_group = new System.Windows.Forms.GroupBox();
            this.Header_panel = new System.Windows.Forms.Panel();
            this.HeaderSelect_panel = new System.Windows.Forms.Panel();
            this.Header1_radio = new System.Windows.Forms.RadioButton();
            this.Header2_radio = new System.Windows.Forms.RadioButton();
            this.Header3_radio = new System.Windows.Forms.RadioButton();
            this.Header4_radio = new System.Windows.Forms.RadioButton();
            this.HeaderLines_panel = new System.Windows.Forms.Panel();
            this.HeaderLines_label = new System.Windows.Forms.Label();
            this.HeaderList_panel = new System.Windows.Forms.Panel();
            this.HeaderFormat_panel = new System.Windows.Forms.Panel();
            this.groupBox_HeaderInverse = new System.Windows.Forms.GroupBox();
            this.checkBox_HeaderInverse = new System.Windows.Forms.CheckBox();
            this.groupBox_CharWidth = new System.Windows.Forms.GroupBox();
            this.numericUpDown_CharWidth = new System.Windows.Forms.NumericUpDown();
            this.groupBox_CharHeight = new System.Windows.Forms.GroupBox();
            this.numericUpDown_CharHeight = new System.Windows.Forms.NumericUpDown();
            this.groupBox_HeaderFont = new System.Windows.Forms.GroupBox();
            this.comboBox_HeaderFont = new System.Windows.Forms.ComboBox();
            this.groupBox_HeaderUnderline = new System.Windows.Forms.GroupBox();
            this.comboBox_HeaderUnderline = new System.Windows.Forms.ComboBox();
            this.groupBox_HeaderAlign = new System.Windows.Forms.GroupBox();
            this.comboBox_HeaderAlign = new System.Windows.Forms.ComboBox();
            this.HeaderGet_button = new System.Windows.Forms.Button();
            this.HeaderSet_button = new System.Windows.Forms.Button();
            this.HeaderDelete_button = new System.Windows.Forms.Button();
            this.HeaderLogo_group = new System.Windows.Forms.GroupBox();
            this.HeaderLogo_panel = new System.Windows.Forms.Panel();
            this.HeaderLogo_box = new System.Windows.Forms.PictureBox();
            this.HeaderLogo_panel1 = new System.Windows.Forms.Panel();
            this.HeaderLogo_text = new System.Windows.Forms.TextBox();
            this.HeaderLogoShow_button = new System.Windows.Forms.Button();
            this.HeaderLogoSet_button = new System.Windows.Forms.Button();
            this.HeaderLogoErase_button = new System.Windows.Forms.Button();
            this.HeaderPicture_group = new System.Windows.Forms.GroupBox();
            this.HeaderPicture_panel = new System.Windows.Forms.Panel();
            this.HeaderPicture_box = new System.Windows.Forms.PictureBox();
            this.HeaderPicture_numeric = new System.Windows.Forms.NumericUpDown();
            this.HeaderPictureShow_button = new System.Windows.Forms.Button();
            this.HeaderPictureSet_button = new System.Windows.Forms.Button();
            this.HeaderPictureErase_button = new System.Windows.Forms.Button();
            this.Registration_page = new System.Windows.Forms.TabPage();
            this.RegData_panel = new System.Windows.Forms.Panel();
            this.RegData_group = new System.Windows.Forms.GroupBox();
            this.RegData_panel2 = new System.Windows.Forms.Panel();
            this.RegData_list = new System.Windows.Forms.ListBox();
            this.RegData_panel1 = new System.Windows.Forms.Panel();
            this.RegData_panel4 = new System.Windows.Forms.Panel();
            this.RegDataSiteFNS_check = new System.Windows.Forms.CheckBox();
            this.button_Calculate = new System.Windows.Forms.Button();
            this.button_Verify = new System.Windows.Forms.Button();
            this.checkBox_Reg_FFD12 = new System.Windows.Forms.CheckBox();
            this.RegDataNumber_check = new System.Windows.Forms.CheckBox();
            this.RegData_check = new System.Windows.Forms.CheckBox();
            this.RegDataGet_button = new System.Windows.Forms.Button();
            this.RegDataSet_button = new System.Windows.Forms.Button();
            this.RegDataNo_label = new System.Windows.Forms.Label();
            this.RegData_numeric = new System.Windows.Forms.NumericUpDown();
            this.RegDataPrint_button = new System.Windows.Forms.Button();
            this.FCh_label = new System.Windows.Forms.Label();
            this.RegData_text = new System.Windows.Forms.TextBox();
            this.RegDataTax_group = new System.Windows.Forms.GroupBox();
            this.RegDataTax_panel = new System.Windows.Forms.Panel();
            this.RegDataMode_group = new System.Windows.Forms.GroupBox();
            this.RegDataModeA_panel = new System.Windows.Forms.Panel();
            this.RegDataModeB_panel = new System.Windows.Forms.Panel();
            this.RegDataReason_group = new System.Windows.Forms.GroupBox();
            this.RegDataReason_checkedList = new System.Windows.Forms.CheckedListBox();
            this.Ticket_page = new System.Windows.Forms.TabPage();
            this.TicketType_group = new System.Windows.Forms.GroupBox();
            this.TicketType_panel = new System.Windows.Forms.Panel();
            this.TicketType1_radio = new System.Windows.Forms.RadioButton();
            this.TicketType2_radio = new System.Windows.Forms.RadioButton();
            this.TicketType3_radio = new System.Windows.Forms.RadioButton();
            this.TicketType4_radio = new System.Windows.Forms.RadioButton();
            this.TicketTax_group = new System.Windows.Forms.GroupBox();
            this.TicketTax_panel = new System.Windows.Forms.Panel();
            this.TicketTax0_radio = new System.Windows.Forms.RadioButton();
            this.TicketTax1_radio = new System.Windows.Forms.RadioButton();
            this.TicketTax2_radio = new System.Windows.Forms.RadioButton();
            this.TicketTax3_radio = new System.Windows.Forms.RadioButton();
            this.TicketTax4_radio = new System.Windows.Forms.RadioButton();
            this.TicketTax5_radio = new System.Windows.Forms.RadioButton();
            this.TicketOpen_panel = new System.Windows.Forms.Panel();
            this.button_CheckOpen = new System.Windows.Forms.Button();
            this.button_CheckCorr = new System.Windows.Forms.Button();
            this.checkBox_Ticket_User = new System.Windows.Forms.CheckBox();
            this.button_CheckCustomer = new System.Windows.Forms.Button();
            this.button_CheckOptions = new System.Windows.Forms.Button();
            this.button_Text = new System.Windows.Forms.Button();
            this.button_RunSales = new System.Windows.Forms.Button();
            this.groupBox_OCh = new System.Windows.Forms.GroupBox();
            this.panel_Ticket_Item = new System.Windows.Forms.Panel();
            this.label_ItemName = new System.Windows.Forms.Label();
            this.textBox_ItemName = new System.Windows.Forms.TextBox();
            this.label_ItemPrice = new System.Windows.Forms.Label();
            this.numeric_ItemPrice = new System.Windows.Forms.NumericUpDown();
            this.label_ItemQty = new System.Windows.Forms.Label();
            this.numeric_ItemQty = new System.Windows.Forms.NumericUpDown();
            this.label_ItemAmount = new System.Windows.Forms.Label();
            this.numeric_ItemAmount = new System.Windows.Forms.NumericUpDown();
            this.label_ItemNDS = new System.Windows.Forms.Label();
            this.comboBox_ItemNDS = new System.Windows.Forms.ComboBox();
            this.label_ItemType = new System.Windows.Forms.Label();
            this.comboBox_ItemType = new System.Windows.Forms.ComboBox();
            this.label_ItemMeasure = new System.Windows.Forms.Label();
            this.comboBox_ItemMeasure = new System.Windows.Forms.ComboBox();
            this.label_PaymentType = new System.Windows.Forms.Label();
            this.comboBox_PaymentType = new System.Windows.Forms.ComboBox();
            this.label_ItemStatus = new System.Windows.Forms.Label();
            this.comboBox_ItemStatus = new System.Windows.Forms.ComboBox();
            this.button_AddItem = new System.Windows.Forms.Button();
            this.checkBox_ItemOptions = new System.Windows.Forms.CheckBox();
            this.label_ItemSpace = new System.Windows.Forms.Label();
            this.checkBox_ItemSeparator = new System.Windows.Forms.CheckBox();
            this.checkBox_ItemSpace = new System.Windows.Forms.CheckBox();
            this.checkBox_ItemCount = new System.Windows.Forms.CheckBox();
            this.panel_Ticket_Option1 = new System.Windows.Forms.Panel();
            this.label_ItemExcise = new System.Windows.Forms.Label();
            this.numeric_ItemExcise = new System.Windows.Forms.NumericUpDown();
            this.label_ItemCountry = new System.Windows.Forms.Label();
            this.textBox_ItemCountry = new System.Windows.Forms.TextBox();
            this.label_ItemCustomNo = new System.Windows.Forms.Label();
            this.textBox_ItemCustomNo = new System.Windows.Forms.TextBox();
            this.checkBox_Agent = new System.Windows.Forms.CheckBox();
            this.button_ItemAgent = new System.Windows.Forms.Button();
            this.panel_Ticket_Option2 = new System.Windows.Forms.Panel();
            this.label_ItemDR = new System.Windows.Forms.Label();
            this.textBox_ItemDR = new System.Windows.Forms.TextBox();
            this.label_ItemID = new System.Windows.Forms.Label();
            this.textBox_ItemID = new System.Windows.Forms.TextBox();
            this.panel_Ticket_Option3 = new System.Windows.Forms.Panel();
            this.checkBox_Fraction = new System.Windows.Forms.CheckBox();
            this.label_Qty_Nom_Denom = new System.Windows.Forms.Label();
            this.numeric_QtyNom = new System.Windows.Forms.NumericUpDown();
            this.numeric_QtyDenom = new System.Windows.Forms.NumericUpDown();
            this.label_PricePerPiece = new System.Windows.Forms.Label();
            this.numericUpDown_PricePerPiece = new System.Windows.Forms.NumericUpDown();
            this.panel_Ticket_Option4 = new System.Windows.Forms.Panel();
            this.checkBox_Foiv = new System.Windows.Forms.CheckBox();
            this.label_Ticket_FoivID = new System.Windows.Forms.Label();
            this.textBox_Ticket_FoivID = new System.Windows.Forms.TextBox();
            this.label_FoivDate = new System.Windows.Forms.Label();
            this.dateTimePicker_FoivDate = new System.Windows.Forms.DateTimePicker();
            this.label_Ticket_FoivNo = new System.Windows.Forms.Label();
            this.textBox_Ticket_FoivNo = new System.Windows.Forms.TextBox();
            this.label_Ticket_Foiv = new System.Windows.Forms.Label();
            this.textBox_Ticket_Foiv = new System.Windows.Forms.TextBox();
            this.panel_ItemMark = new System.Windows.Forms.Panel();
            this.checkBox_ItemMark = new System.Windows.Forms.CheckBox();
            this.label_Mark = new System.Windows.Forms.Label();
            this.comboBox_Mark = new System.Windows.Forms.ComboBox();
            this.label_TypeOfCode = new System.Windows.Forms.Label();
            this.comboBox_TypeOfCode = new System.Windows.Forms.ComboBox();
            this.label_ItemCode = new System.Windows.Forms.Label();
            this.textBox_ItemCode = new System.Windows.Forms.TextBox();
            this.checkBox_PreCheck = new System.Windows.Forms.CheckBox();
            this.checkBox_ShowResult = new System.Windows.Forms.CheckBox();
            this.button_MarkVerify = new System.Windows.Forms.Button();
            this.button_MarkResult = new System.Windows.Forms.Button();
            this.button_MarkReset = new System.Windows.Forms.Button();
            this.button_MarkClear = new System.Windows.Forms.Button();
            this.checkBox_Autonom = new System.Windows.Forms.CheckBox();
            this.panel_Ticket_Total = new System.Windows.Forms.Panel();
            this.button_Total = new System.Windows.Forms.Button();
            this.label_Check_Items = new System.Windows.Forms.Label();
            this.textBox_ItemCnt_Check = new System.Windows.Forms.TextBox();
            this.label_Check_Total = new System.Windows.Forms.Label();
            this.textBox_Total_Check = new System.Windows.Forms.TextBox();
            this.label_Round_Check = new System.Windows.Forms.Label();
            this.textBox_Round_Check = new System.Windows.Forms.TextBox();
            this.label_Discount = new System.Windows.Forms.Label();
            this.numeric_Discount = new System.Windows.Forms.NumericUpDown();
            this.panel_TicketPay = new System.Windows.Forms.Panel();
            this.label_PayCash = new System.Windows.Forms.Label();
            this.numeric_PayCash = new System.Windows.Forms.NumericUpDown();
            this.button_PayBeznal = new System.Windows.Forms.Button();
            this.numeric_PayBeznal = new System.Windows.Forms.NumericUpDown();
            this.label_PayAvans = new System.Windows.Forms.Label();
            this.numeric_PayAvans = new System.Windows.Forms.NumericUpDown();
            this.label_PayCredit = new System.Windows.Forms.Label();
            this.numeric_PayCredit = new System.Windows.Forms.NumericUpDown();
            this.label_PayBonus = new System.Windows.Forms.Label();
            this.numeric_PayBonus = new System.Windows.Forms.NumericUpDown();
            this.button_Payment = new System.Windows.Forms.Button();
            this.panel_TicketClose = new System.Windows.Forms.Panel();
            this.button_CheckEnd = new System.Windows.Forms.Button();
            this.button_CheckClose = new System.Windows.Forms.Button();
            this.button_DocCancel1 = new System.Windows.Forms.Button();
            this.NonFiscal_page = new System.Windows.Forms.TabPage();
            this.TextData_group = new System.Windows.Forms.GroupBox();
            this.TextData_panel = new System.Windows.Forms.Panel();
            this.TextCash_group = new System.Windows.Forms.GroupBox();
            this.Cash_panel = new System.Windows.Forms.Panel();
            this.label_CashText = new System.Windows.Forms.Label();
            this.CashText = new System.Windows.Forms.TextBox();
            this.CashAmount_label = new System.Windows.Forms.Label();
            this.numericUpDown_CashInOut = new System.Windows.Forms.NumericUpDown();
            this.CashIn_button = new System.Windows.Forms.Button();
            this.CashOut_button = new System.Windows.Forms.Button();
            this.TextAux_group = new System.Windows.Forms.GroupBox();
            this.TextAux_panel = new System.Windows.Forms.Panel();
            this.TextQR_panel = new System.Windows.Forms.Panel();
            this.TextQRcode_label = new System.Windows.Forms.Label();
            this.TextQR_code = new System.Windows.Forms.TextBox();
            this.TextQRtext_label = new System.Windows.Forms.Label();
            this.TextQR_text = new System.Windows.Forms.TextBox();
            this.TextQRposition_label = new System.Windows.Forms.Label();
            this.TextQRposition = new System.Windows.Forms.ComboBox();
            this.TextQRsize_label = new System.Windows.Forms.Label();
            this.TextQRsize_numeric = new System.Windows.Forms.NumericUpDown();
            this.TextQRlevel_label = new System.Windows.Forms.Label();
            this.TextQRlevel_numeric = new System.Windows.Forms.NumericUpDown();
            this.TextBC_panel = new System.Windows.Forms.Panel();
            this.TextBCcode_label = new System.Windows.Forms.Label();
            this.textBox_txt_Barcode = new System.Windows.Forms.TextBox();
            this.TextBCtype_label = new System.Windows.Forms.Label();
            this.TextBCtype = new System.Windows.Forms.ComboBox();
            this.label_txt_BarcodeWidth = new System.Windows.Forms.Label();
            this.numeric_txt_BarcodeWidth = new System.Windows.Forms.NumericUpDown();
            this.label_txt_BarcodeHeight = new System.Windows.Forms.Label();
            this.numeric_txt_BarcodeHeight = new System.Windows.Forms.NumericUpDown();
            this.TextPic_panel = new System.Windows.Forms.Panel();
            this.label_txt_PictureNo = new System.Windows.Forms.Label();
            this.numeric_txt_PictureNo = new System.Windows.Forms.NumericUpDown();
            this.TextPicPosition_label = new System.Windows.Forms.Label();
            this.TextPicPosition = new System.Windows.Forms.ComboBox();
            this.TextLineType_label = new System.Windows.Forms.Label();
            this.TextLineType = new System.Windows.Forms.ComboBox();
            this.button_CreateTXTDoc = new System.Windows.Forms.Button();
            this.checkBox_IncludeHeader = new System.Windows.Forms.CheckBox();
            this.OFD_page = new System.Windows.Forms.TabPage();
            this.groupBox_SendMSG = new System.Windows.Forms.GroupBox();
            this.panel_OFD_Send = new System.Windows.Forms.Panel();
            this.label_AddressOFD = new System.Windows.Forms.Label();
            this.textBox_IP_OFD = new System.Windows.Forms.TextBox();
            this.label_PortOFD = new System.Windows.Forms.Label();
            this.numericUpDown_Port_OFD = new System.Windows.Forms.NumericUpDown();
            this.label_RemainingMSG = new System.Windows.Forms.Label();
            this.textBox_PendingMSG = new System.Windows.Forms.TextBox();
            this.button_OFD_Pending = new System.Windows.Forms.Button();
            this.button_OFD_MSG = new System.Windows.Forms.Button();
            this.button_SendAllToOFD = new System.Windows.Forms.Button();
            this.button_StopSendAllToOFD = new System.Windows.Forms.Button();
            this.groupBox_OKP = new System.Windows.Forms.GroupBox();
            this.panel_OKP_Update = new System.Windows.Forms.Panel();
            this.label_AddressOKP = new System.Windows.Forms.Label();
            this.textBox_AddressOKP = new System.Windows.Forms.TextBox();
            this.label_PortOKP = new System.Windows.Forms.Label();
            this.numericUpDown_PortOKP = new System.Windows.Forms.NumericUpDown();
            this.button_KeyUpdate = new System.Windows.Forms.Button();
            this.groupBox_SendNotice = new System.Windows.Forms.GroupBox();
            this.panel_OISM_Send = new System.Windows.Forms.Panel();
            this.checkBox_NoticeAutonom = new System.Windows.Forms.CheckBox();
            this.panel_OISM = new System.Windows.Forms.Panel();
            this.label_AddressOISM = new System.Windows.Forms.Label();
            this.textBox_AddressOISM = new System.Windows.Forms.TextBox();
            this.label_PortOISM = new System.Windows.Forms.Label();
            this.numericUpDown_PortOISM = new System.Windows.Forms.NumericUpDown();
            this.panel_NoticeOffline = new System.Windows.Forms.Panel();
            this.label_NoticeOffline = new System.Windows.Forms.Label();
            this.textBox_NoticeOffline = new System.Windows.Forms.TextBox();
            this.label_NoticeCRC = new System.Windows.Forms.Label();
            this.textBox_NoticeCRC = new System.Windows.Forms.TextBox();
            this.label_PendingNotice = new System.Windows.Forms.Label();
            this.textBox_PendingNotice = new System.Windows.Forms.TextBox();
            this.button_OISM_Pending = new System.Windows.Forms.Button();
            this.button_SendNoticeOne = new System.Windows.Forms.Button();
            this.button_SendNoticeAll = new System.Windows.Forms.Button();
            this.button_SendNoticeStop = new System.Windows.Forms.Button();
            this.Electronic_page = new System.Windows.Forms.TabPage();
            this.groupBox_XML_Document = new System.Windows.Forms.GroupBox();
            this.panel_XML_Document = new System.Windows.Forms.Panel();
            this.label_XML1 = new System.Windows.Forms.Label();
            this.XMLDoc_numeric = new System.Windows.Forms.NumericUpDown();
            this.button_ReadXML = new System.Windows.Forms.Button();
            this.button_ReadXML_Arc = new System.Windows.Forms.Button();
            this.checkBox_XML_SaveToFile = new System.Windows.Forms.CheckBox();
            this.checkBox_XML_Archive = new System.Windows.Forms.CheckBox();
            this.XML_FD_group = new System.Windows.Forms.GroupBox();
            this.XML_FD_panel = new System.Windows.Forms.Panel();
            this.button_GetTypeDoc = new System.Windows.Forms.Button();
            this.XML_DocType_label = new System.Windows.Forms.Label();
            this.textBox_TypeFD = new System.Windows.Forms.TextBox();
            this.button_PrintDoc = new System.Windows.Forms.Button();
            this.button_PrintDoc_Arc = new System.Windows.Forms.Button();
            this.groupBox_OFD_Ticket = new System.Windows.Forms.GroupBox();
            this.panel_OFD_Ticket = new System.Windows.Forms.Panel();
            this.button_GetTicketXML = new System.Windows.Forms.Button();
            this.groupBox_FD = new System.Windows.Forms.GroupBox();
            this.panel_FD = new System.Windows.Forms.Panel();
            this.groupBox_EForm = new System.Windows.Forms.GroupBox();
            this.panel_CheckEF = new System.Windows.Forms.Panel();
            this.numericUpDown_EFCheckNumber = new System.Windows.Forms.NumericUpDown();
            this.button_ReadAllCheck = new System.Windows.Forms.Button();
            this.checkBox_SaveElCheck = new System.Windows.Forms.CheckBox();
            this.panel_Unused = new System.Windows.Forms.Panel();
            this.button_Log_Dump = new System.Windows.Forms.Button();
            this.textBox_Dump1 = new System.Windows.Forms.TextBox();
            this.textBox_Dump2 = new System.Windows.Forms.TextBox();
            this.richTextBox_Log = new System.Windows.Forms.RichTextBox();
            this.Bottom_panel = new System.Windows.Forms.Panel();
            this.BottomLog_check = new System.Windows.Forms.CheckBox();
            this.BottomPrintOn_check = new System.Windows.Forms.CheckBox();
            this.BottomAutonom_check = new System.Windows.Forms.CheckBox();
            this.BottomPowerFlag_check = new System.Windows.Forms.CheckBox();
            this.BottomPowerFlagGet_button = new System.Windows.Forms.Button();
            this.BottomPowerFlagSet_button = new System.Windows.Forms.Button();
            this.BottomPrinter_button = new System.Windows.Forms.Button();
            this.BottomPrint_button = new System.Windows.Forms.Button();
            this.BottomRestart_button = new System.Windows.Forms.Button();
            this.BottomToWizard_button = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip_Log = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_Reg = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.calculateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_Theme = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItem_ColorScheme = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_BlueTheme = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_GrayTheme = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_SN = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItem_NextSN = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_FileChooseSN = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog_Notice = new System.Windows.Forms.SaveFileDialog();
            this.contextMenuStrip_Log.SuspendLayout();
            this.contextMenuStrip_Reg.SuspendLayout();
            this.contextMenuStrip_Theme.SuspendLayout();
            this.contextMenuStrip_SN.SuspendLayout();
            this.tabControl_Main.SuspendLayout();
            this.Main_Page.SuspendLayout();
            this.Main_TableLayoutPanel.SuspendLayout();
            this.MainConnection_group.SuspendLayout();
            this.MainConnection_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainConnectionSerID_numeric)).BeginInit();
            this.MainConnectionCom_panel1.SuspendLayout();
            this.MainConnectionCom_panel.SuspendLayout();
            this.MainDateTime_group.SuspendLayout();
            this.MainDateTime_panel.SuspendLayout();
            this.MainCashier_group.SuspendLayout();
            this.MainCashier_panel.SuspendLayout();
            this.MainCashierName_panel.SuspendLayout();
            this.MainCashierINN_panel.SuspendLayout();
            this.MainCashierName_panel1.SuspendLayout();
            this.MainCashierGet_panel.SuspendLayout();
            this.MainShift_group.SuspendLayout();
            this.MainShift_panel.SuspendLayout();
            this.MainReports_group.SuspendLayout();
            this.MainReports_panel.SuspendLayout();
            this.MainDocument_group.SuspendLayout();
            this.MainDocument_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainDocument_numeric)).BeginInit();
            this.Status_Page.SuspendLayout();
            this.StatusFN_group.SuspendLayout();
            this.StatusFN_panel.SuspendLayout();
            this.StatusFN1_panel.SuspendLayout();
            this.StatusFN11_panel.SuspendLayout();
            this.StatusFN2_panel.SuspendLayout();
            this.StatusFN21_panel.SuspendLayout();
            this.StatusFN22_panel.SuspendLayout();
            this.StatusOFD_group.SuspendLayout();
            this.StatusOFD_panel.SuspendLayout();
            this.StatusOFD1_panel.SuspendLayout();
            this.StatusOFD11_panel.SuspendLayout();
            this.StatusMark_panel.SuspendLayout();
            this.StatusMark1_panel.SuspendLayout();
            this.StatusMark2_panel.SuspendLayout();
            this.StatusMark3_panel.SuspendLayout();
            this.Test_Page.SuspendLayout();
            this.Test_TableLayoutPanel.SuspendLayout();
            this.TestCommand_group.SuspendLayout();
            this.TestCommand_panel.SuspendLayout();
            this.TestCommand_panel1.SuspendLayout();
            this.TestCommand_panel2.SuspendLayout();
            this.TestReset_group.SuspendLayout();
            this.TestReset_panel.SuspendLayout();
            this.TestScript_group.SuspendLayout();
            this.TestScript_panel.SuspendLayout();
            this.TestAutoReceipt_group.SuspendLayout();
            this.TestAutoReceipt_panel.SuspendLayout();
            this.TestAutoReceiptItem_panel.SuspendLayout();
            this.TestAutoReceiptExec_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TestAutoReceiptItems_numeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TestAutoReceiptRepeat_numeric)).BeginInit();
            this.TestFirmware_group.SuspendLayout();
            this.TestFirmware_panel.SuspendLayout();
            this.TestLicense_group.SuspendLayout();
            this.TestLicense_panel.SuspendLayout();
            this.Setup_Page.SuspendLayout();
            this.Setup_TableLayoutPanel.SuspendLayout();
            this.SetupLAN_group.SuspendLayout();
            this.SetupLAN_panel.SuspendLayout();
            this.SetupOISMgroup.SuspendLayout();
            this.SetupOISMpanel.SuspendLayout();
            this.SetupDev_group.SuspendLayout();
            this.SetupOFD_group.SuspendLayout();
            this.SetupOFD_panel.SuspendLayout();
            this.SetupOFDClient_panel.SuspendLayout();
            this.SetupOKP_group.SuspendLayout();
            this.SetupOKP_panel.SuspendLayout();
            this.SetupButtons_panel.SuspendLayout();
            this.Header_page.SuspendLayout();
            this.Header_group.SuspendLayout();
            this.Header_panel.SuspendLayout();
            this.HeaderSelect_panel.SuspendLayout();
            this.HeaderLines_panel.SuspendLayout();
            this.HeaderList_panel.SuspendLayout();
            this.HeaderFormat_panel.SuspendLayout();
            this.groupBox_HeaderInverse.SuspendLayout();
            this.groupBox_CharWidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CharWidth)).BeginInit();
            this.groupBox_CharHeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CharHeight)).BeginInit();
            this.groupBox_HeaderFont.SuspendLayout();
            this.groupBox_HeaderUnderline.SuspendLayout();
            this.groupBox_HeaderAlign.SuspendLayout();
            this.HeaderLogo_group.SuspendLayout();
            this.HeaderLogo_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderLogo_box)).BeginInit();
            this.HeaderLogo_panel1.SuspendLayout();
            this.HeaderPicture_group.SuspendLayout();
            this.HeaderPicture_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderPicture_box)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderPicture_numeric)).BeginInit();
            this.Registration_page.SuspendLayout();
            this.RegData_panel.SuspendLayout();
            this.RegData_group.SuspendLayout();
            this.RegData_panel2.SuspendLayout();
            this.RegData_panel1.SuspendLayout();
            this.RegData_panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RegData_numeric)).BeginInit();
            this.RegDataTax_group.SuspendLayout();
            this.RegDataTax_panel.SuspendLayout();
            this.RegDataMode_group.SuspendLayout();
            this.RegDataModeA_panel.SuspendLayout();
            this.RegDataModeB_panel.SuspendLayout();
            this.RegDataReason_group.SuspendLayout();
            this.Ticket_page.SuspendLayout();
            this.TicketType_group.SuspendLayout();
            this.TicketType_panel.SuspendLayout();
            this.TicketTax_group.SuspendLayout();
            this.TicketTax_panel.SuspendLayout();
            this.TicketOpen_panel.SuspendLayout();
            this.groupBox_OCh.SuspendLayout();
            this.panel_Ticket_Item.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ItemPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ItemQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ItemAmount)).BeginInit();
            this.panel_Ticket_Option1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ItemExcise)).BeginInit();
            this.panel_Ticket_Option2.SuspendLayout();
            this.panel_Ticket_Option3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_QtyNom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_QtyDenom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PricePerPiece)).BeginInit();
            this.panel_Ticket_Option4.SuspendLayout();
            this.panel_ItemMark.SuspendLayout();
            this.panel_Ticket_Total.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Discount)).BeginInit();
            this.panel_TicketPay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_PayCash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_PayBeznal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_PayAvans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_PayCredit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_PayBonus)).BeginInit();
            this.panel_TicketClose.SuspendLayout();
            this.NonFiscal_page.SuspendLayout();
            this.TextData_group.SuspendLayout();
            this.TextData_panel.SuspendLayout();
            this.TextCash_group.SuspendLayout();
            this.Cash_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CashInOut)).BeginInit();
            this.TextAux_group.SuspendLayout();
            this.TextAux_panel.SuspendLayout();
            this.TextQR_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TextQRsize_numeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextQRlevel_numeric)).BeginInit();
            this.TextBC_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_txt_BarcodeWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_txt_BarcodeHeight)).BeginInit();
            this.TextPic_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_txt_PictureNo)).BeginInit();
            this.OFD_page.SuspendLayout();
            this.groupBox_SendMSG.SuspendLayout();
            this.panel_OFD_Send.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port_OFD)).BeginInit();
            this.groupBox_OKP.SuspendLayout();
            this.panel_OKP_Update.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PortOKP)).BeginInit();
            this.groupBox_SendNotice.SuspendLayout();
            this.panel_OISM_Send.SuspendLayout();
            this.panel_OISM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PortOISM)).BeginInit();
            this.panel_NoticeOffline.SuspendLayout();
            this.Electronic_page.SuspendLayout();
            this.groupBox_XML_Document.SuspendLayout();
            this.panel_XML_Document.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.XMLDoc_numeric)).BeginInit();
            this.XML_FD_group.SuspendLayout();
            this.XML_FD_panel.SuspendLayout();
            this.groupBox_OFD_Ticket.SuspendLayout();
            this.panel_OFD_Ticket.SuspendLayout();
            this.groupBox_FD.SuspendLayout();
            this.panel_FD.SuspendLayout();
            this.groupBox_EForm.SuspendLayout();
            this.panel_CheckEF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EFCheckNumber)).BeginInit();
            this.panel_Unused.SuspendLayout();
            this.Bottom_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl_Main
            // 
            this.tabControl_Main.Controls.Add(this.Main_Page);
            this.tabControl_Main.Controls.Add(this.Status_Page);
            this.tabControl_Main.Controls.Add(this.Test_Page);
            this.tabControl_Main.Controls.Add(this.Setup_Page);
            this.tabControl_Main.Controls.Add(this.Header_page);
            this.tabControl_Main.Controls.Add(this.Registration_page);
            this.tabControl_Main.Controls.Add(this.Ticket_page);
            this.tabControl_Main.Controls.Add(this.NonFiscal_page);
            this.tabControl_Main.Controls.Add(this.OFD_page);
            this.tabControl_Main.Controls.Add(this.Electronic_page);
            this.tabControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Main.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl_Main.Name = "tabControl_Main";
            this.tabControl_Main.SelectedIndex = 0;
            this.tabControl_Main.Size = new System.Drawing.Size(1100, 566);
            this.tabControl_Main.TabIndex = 0;
            this.tabControl_Main.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TabControl_Main_DrawItem);
            // 
            // Main_Page
            // 
            this.Main_Page.AutoScroll = true;
            this.Main_Page.Controls.Add(this.Main_TableLayoutPanel);
            this.Main_Page.Location = new System.Drawing.Point(4, 22);
            this.Main_Page.Name = "Main_Page";
            this.Main_Page.Padding = new System.Windows.Forms.Padding(3);
            this.Main_Page.Size = new System.Drawing.Size(1092, 540);
            this.Main_Page.TabIndex = 0;
            this.Main_Page.Text = "Главная";
            this.Main_Page.UseVisualStyleBackColor = true;
            // 
            // Main_TableLayoutPanel
            // 
            this.Main_TableLayoutPanel.AutoScroll = true;
            this.Main_TableLayoutPanel.ColumnCount = 3;
            this.Main_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Main_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Main_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Main_TableLayoutPanel.Controls.Add(this.MainConnection_group, 0, 0);
            this.Main_TableLayoutPanel.Controls.Add(this.MainDateTime_group, 1, 0);
            this.Main_TableLayoutPanel.Controls.Add(this.MainCashier_group, 2, 0);
            this.Main_TableLayoutPanel.Controls.Add(this.MainShift_group, 0, 1);
            this.Main_TableLayoutPanel.Controls.Add(this.MainReports_group, 1, 1);
            this.Main_TableLayoutPanel.Controls.Add(this.MainDocument_group, 2, 1);
            this.Main_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Main_TableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.Main_TableLayoutPanel.Name = "Main_TableLayoutPanel";
            this.Main_TableLayoutPanel.RowCount = 2;
            this.Main_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Main_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Main_TableLayoutPanel.Size = new System.Drawing.Size(1086, 534);
            this.Main_TableLayoutPanel.TabIndex = 0;
            // 
            // MainConnection_group
            // 
            this.MainConnection_group.Controls.Add(this.MainConnection_panel);
            this.MainConnection_group.Location = new System.Drawing.Point(3, 3);
            this.MainConnection_group.Name = "MainConnection_group";
            this.MainConnection_group.Size = new System.Drawing.Size(438, 204);
            this.MainConnection_group.TabIndex = 0;
            this.MainConnection_group.Text = "Подключение";
            // 
            // MainConnection_panel
            // 
            this.MainConnection_panel.Controls.Add(this.MainConnectionLan_radio);
            this.MainConnection_panel.Controls.Add(this.MainConnectionLanIP_label);
            this.MainConnection_panel.Controls.Add(this.MainConnectionLanIP_text);
            this.MainConnection_panel.Controls.Add(this.MainConnectionLanPort_label);
            this.MainConnection_panel.Controls.Add(this.MainConnectionLanPort_text);
            this.MainConnection_panel.Controls.Add(this.MainConnectionSer_radio);
            this.MainConnection_panel.Controls.Add(this.MainConnectionSerIP_label);
            this.MainConnection_panel.Controls.Add(this.MainConnectionSerIP_text);
            this.MainConnection_panel.Controls.Add(this.MainConnectionSerPort_label);
            this.MainConnection_panel.Controls.Add(this.MainConnectionSerPort_text);
            this.MainConnection_panel.Controls.Add(this.MainConnectionSerID_label);
            this.MainConnection_panel.Controls.Add(this.MainConnectionSerID_numeric);
            this.MainConnection_panel.Controls.Add(this.MainConnectionCom_panel1);
            this.MainConnection_panel.Controls.Add(this.MainConnectionCom_panel);
            this.MainConnection_panel.Controls.Add(this.MainConnectionTest_button);
            this.MainConnection_panel.Location = new System.Drawing.Point(6, 19);
            this.MainConnection_panel.Name = "MainConnection_panel";
            this.MainConnection_panel.Size = new System.Drawing.Size(426, 179);
            this.MainConnection_panel.TabIndex = 0;
            // 
            // MainConnectionLan_radio
            // 
            this.MainConnectionLan_radio.AutoSize = true;
            this.MainConnectionLan_radio.Checked = true;
            this.MainConnectionLan_radio.Location = new System.Drawing.Point(3, 5);
            this.MainConnectionLan_radio.Name = "MainConnectionLan_radio";
            this.MainConnectionLan_radio.Size = new System.Drawing.Size(45, 19);
            this.MainConnectionLan_radio.TabIndex = 0;
            this.MainConnectionLan_radio.TabStop = true;
            this.MainConnectionLan_radio.Text = "LAN";
            this.MainConnectionLan_radio.UseVisualStyleBackColor = true;
            this.MainConnectionLan_radio.CheckedChanged += new System.EventHandler(this.MainConnectionLan_radio_CheckedChanged);
            // 
            // MainConnectionLanIP_label
            // 
            this.MainConnectionLanIP_label.AutoSize = true;
            this.MainConnectionLanIP_label.Location = new System.Drawing.Point(54, 7);
            this.MainConnectionLanIP_label.Name = "MainConnectionLanIP_label";
            this.MainConnectionLanIP_label.Size = new System.Drawing.Size(25, 15);
            this.MainConnectionLanIP_label.TabIndex = 1;
            this.MainConnectionLanIP_label.Text = "IP:";
            // 
            // MainConnectionLanIP_text
            // 
            this.MainConnectionLanIP_text.Location = new System.Drawing.Point(85, 3);
            this.MainConnectionLanIP_text.Name = "MainConnectionLanIP_text";
            this.MainConnectionLanIP_text.Size = new System.Drawing.Size(110, 23);
            this.MainConnectionLanIP_text.TabIndex = 2;
            // 
            // MainConnectionLanPort_label
            // 
            this.MainConnectionLanPort_label.AutoSize = true;
            this.MainConnectionLanPort_label.Location = new System.Drawing.Point(201, 7);
            this.MainConnectionLanPort_label.Name = "MainConnectionLanPort_label";
            this.MainConnectionLanPort_label.Size = new System.Drawing.Size(39, 15);
            this.MainConnectionLanPort_label.TabIndex = 3;
            this.MainConnectionLanPort_label.Text = "Порт:";
            // 
            // MainConnectionLanPort_text
            // 
            this.MainConnectionLanPort_text.Location = new System.Drawing.Point(246, 3);
            this.MainConnectionLanPort_text.Name = "MainConnectionLanPort_text";
            this.MainConnectionLanPort_text.Size = new System.Drawing.Size(55, 23);
            this.MainConnectionLanPort_text.TabIndex = 4;
            // 
            // MainConnectionSer_radio
            // 
            this.MainConnectionSer_radio.AutoSize = true;
            this.MainConnectionSer_radio.Location = new System.Drawing.Point(3, 33);
            this.MainConnectionSer_radio.Name = "MainConnectionSer_radio";
            this.MainConnectionSer_radio.Size = new System.Drawing.Size(66, 19);
            this.MainConnectionSer_radio.TabIndex = 5;
            this.MainConnectionSer_radio.Text = "Сервис";
            this.MainConnectionSer_radio.UseVisualStyleBackColor = true;
            this.MainConnectionSer_radio.CheckedChanged += new System.EventHandler(this.MainConnectionSer_radio_CheckedChanged);
            // 
            // MainConnectionSerIP_label
            // 
            this.MainConnectionSerIP_label.AutoSize = true;
            this.MainConnectionSerIP_label.Location = new System.Drawing.Point(75, 35);
            this.MainConnectionSerIP_label.Name = "MainConnectionSerIP_label";
            this.MainConnectionSerIP_label.Size = new System.Drawing.Size(25, 15);
            this.MainConnectionSerIP_label.TabIndex = 6;
            this.MainConnectionSerIP_label.Text = "IP:";
            // 
            // MainConnectionSerIP_text
            // 
            this.MainConnectionSerIP_text.Location = new System.Drawing.Point(106, 31);
            this.MainConnectionSerIP_text.Name = "MainConnectionSerIP_text";
            this.MainConnectionSerIP_text.Size = new System.Drawing.Size(110, 23);
            this.MainConnectionSerIP_text.TabIndex = 7;
            // 
            // MainConnectionSerPort_label
            // 
            this.MainConnectionSerPort_label.AutoSize = true;
            this.MainConnectionSerPort_label.Location = new System.Drawing.Point(222, 35);
            this.MainConnectionSerPort_label.Name = "MainConnectionSerPort_label";
            this.MainConnectionSerPort_label.Size = new System.Drawing.Size(39, 15);
            this.MainConnectionSerPort_label.TabIndex = 8;
            this.MainConnectionSerPort_label.Text = "Порт:";
            // 
            // MainConnectionSerPort_text
            // 
            this.MainConnectionSerPort_text.Location = new System.Drawing.Point(267, 31);
            this.MainConnectionSerPort_text.Name = "MainConnectionSerPort_text";
            this.MainConnectionSerPort_text.Size = new System.Drawing.Size(55, 23);
            this.MainConnectionSerPort_text.TabIndex = 9;
            // 
            // MainConnectionSerID_label
            // 
            this.MainConnectionSerID_label.AutoSize = true;
            this.MainConnectionSerID_label.Location = new System.Drawing.Point(328, 35);
            this.MainConnectionSerID_label.Name = "MainConnectionSerID_label";
            this.MainConnectionSerID_label.Size = new System.Drawing.Size(25, 15);
            this.MainConnectionSerID_label.TabIndex = 10;
            this.MainConnectionSerID_label.Text = "ID:";
            // 
            // MainConnectionSerID_numeric
            // 
            this.MainConnectionSerID_numeric.Location = new System.Drawing.Point(359, 31);
            this.MainConnectionSerID_numeric.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.MainConnectionSerID_numeric.Name = "MainConnectionSerID_numeric";
            this.MainConnectionSerID_numeric.Size = new System.Drawing.Size(50, 23);
            this.MainConnectionSerID_numeric.TabIndex = 11;
            // 
            // MainConnectionCom_panel1
            // 
            this.MainConnectionCom_panel1.Controls.Add(this.MainConnectionCom_label);
            this.MainConnectionCom_panel1.Controls.Add(this.MainConnectionComBaudrate_label);
            this.MainConnectionCom_panel1.Controls.Add(this.MainConnectionComBaudrate_comboBox);
            this.MainConnectionCom_panel1.Controls.Add(this.MainConnectionComScan_button);
            this.MainConnectionCom_panel1.Controls.Add(this.MainConnectionScanAll_radio);
            this.MainConnectionCom_panel1.Controls.Add(this.MainConnectionScanOne_radio);
            this.MainConnectionCom_panel1.Location = new System.Drawing.Point(3, 59);
            this.MainConnectionCom_panel1.Name = "MainConnectionCom_panel1";
            this.MainConnectionCom_panel1.Size = new System.Drawing.Size(286, 55);
            this.MainConnectionCom_panel1.TabIndex = 12;
            // 
            // MainConnectionCom_label
            // 
            this.MainConnectionCom_label.AutoSize = true;
            this.MainConnectionCom_label.Location = new System.Drawing.Point(3, 8);
            this.MainConnectionCom_label.Name = "MainConnectionCom_label";
            this.MainConnectionCom_label.Size = new System.Drawing.Size(32, 15);
            this.MainConnectionCom_label.TabIndex = 0;
            this.MainConnectionCom_label.Text = "COM:";
            // 
            // MainConnectionComBaudrate_label
            // 
            this.MainConnectionComBaudrate_label.AutoSize = true;
            this.MainConnectionComBaudrate_label.Location = new System.Drawing.Point(41, 8);
            this.MainConnectionComBaudrate_label.Name = "MainConnectionComBaudrate_label";
            this.MainConnectionComBaudrate_label.Size = new System.Drawing.Size(67, 15);
            this.MainConnectionComBaudrate_label.TabIndex = 1;
            this.MainConnectionComBaudrate_label.Text = "Скорость:";
            // 
            // MainConnectionComBaudrate_comboBox
            // 
            this.MainConnectionComBaudrate_comboBox.FormattingEnabled = true;
            this.MainConnectionComBaudrate_comboBox.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.MainConnectionComBaudrate_comboBox.Location = new System.Drawing.Point(114, 4);
            this.MainConnectionComBaudrate_comboBox.Name = "MainConnectionComBaudrate_comboBox";
            this.MainConnectionComBaudrate_comboBox.Size = new System.Drawing.Size(80, 23);
            this.MainConnectionComBaudrate_comboBox.TabIndex = 2;
            this.MainConnectionComBaudrate_comboBox.SelectedIndexChanged += new System.EventHandler(this.MainConnectionComBaudrate_comboBox_SelectedIndexChanged);
            // 
            // MainConnectionComScan_button
            // 
            this.MainConnectionComScan_button.Location = new System.Drawing.Point(200, 3);
            this.MainConnectionComScan_button.Name = "MainConnectionComScan_button";
            this.MainConnectionComScan_button.Size = new System.Drawing.Size(83, 25);
            this.MainConnectionComScan_button.TabIndex = 3;
            this.MainConnectionComScan_button.Text = "Поиск COM";
            this.MainConnectionComScan_button.UseVisualStyleBackColor = true;
            this.MainConnectionComScan_button.Click += new System.EventHandler(this.MainConnectionComScan_button_Click);
            // 
            // MainConnectionScanAll_radio
            // 
            this.MainConnectionScanAll_radio.AutoSize = true;
            this.MainConnectionScanAll_radio.Checked = true;
            this.MainConnectionScanAll_radio.Location = new System.Drawing.Point(3, 33);
            this.MainConnectionScanAll_radio.Name = "MainConnectionScanAll_radio";
            this.MainConnectionScanAll_radio.Size = new System.Drawing.Size(87, 19);
            this.MainConnectionScanAll_radio.TabIndex = 4;
            this.MainConnectionScanAll_radio.TabStop = true;
            this.MainConnectionScanAll_radio.Text = "Все порты";
            this.MainConnectionScanAll_radio.UseVisualStyleBackColor = true;
            // 
            // MainConnectionScanOne_radio
            // 
            this.MainConnectionScanOne_radio.AutoSize = true;
            this.MainConnectionScanOne_radio.Location = new System.Drawing.Point(96, 33);
            this.MainConnectionScanOne_radio.Name = "MainConnectionScanOne_radio";
            this.MainConnectionScanOne_radio.Size = new System.Drawing.Size(171, 19);
            this.MainConnectionScanOne_radio.TabIndex = 5;
            this.MainConnectionScanOne_radio.Text = "До первого найденного";
            this.MainConnectionScanOne_radio.UseVisualStyleBackColor = true;
            // 
            // MainConnectionCom_panel
            // 
            this.MainConnectionCom_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MainConnectionCom_panel.Location = new System.Drawing.Point(3, 119);
            this.MainConnectionCom_panel.Name = "MainConnectionCom_panel";
            this.MainConnectionCom_panel.Size = new System.Drawing.Size(420, 27);
            this.MainConnectionCom_panel.TabIndex = 13;
            // 
            // MainConnectionTest_button
            // 
            this.MainConnectionTest_button.Location = new System.Drawing.Point(3, 151);
            this.MainConnectionTest_button.Name = "MainConnectionTest_button";
            this.MainConnectionTest_button.Size = new System.Drawing.Size(132, 25);
            this.MainConnectionTest_button.TabIndex = 14;
            this.MainConnectionTest_button.Text = "ТЕСТ COM+USB+LAN";
            this.MainConnectionTest_button.UseVisualStyleBackColor = true;
            this.MainConnectionTest_button.Click += new System.EventHandler(this.MainConnectionTest_button_Click);
            // 
            // MainDateTime_group
            // 
            this.MainDateTime_group.Controls.Add(this.MainDateTime_panel);
            this.MainDateTime_group.Location = new System.Drawing.Point(447, 3);
            this.MainDateTime_group.Name = "MainDateTime_group";
            this.MainDateTime_group.Size = new System.Drawing.Size(274, 144);
            this.MainDateTime_group.TabIndex = 1;
            this.MainDateTime_group.Text = "Дата/время, версия, серийный номер";
            // 
            // MainDateTime_panel
            // 
            this.MainDateTime_panel.Controls.Add(this.MainDateTime_dateTimePicker);
            this.MainDateTime_panel.Controls.Add(this.MainDateTimeGet_button);
            this.MainDateTime_panel.Controls.Add(this.MainDateTimeSet_button);
            this.MainDateTime_panel.Controls.Add(this.MainDateTimeVersion_button);
            this.MainDateTime_panel.Controls.Add(this.MainDateTimeVersion_text);
            this.MainDateTime_panel.Controls.Add(this.MainDateTimeSerial_label);
            this.MainDateTime_panel.Controls.Add(this.MainDateTimeSerial_model);
            this.MainDateTime_panel.Controls.Add(this.MainDateTimeSerial_number);
            this.MainDateTime_panel.Controls.Add(this.MainDateTimeSerial_button);
            this.MainDateTime_panel.Location = new System.Drawing.Point(6, 19);
            this.MainDateTime_panel.Name = "MainDateTime_panel";
            this.MainDateTime_panel.Size = new System.Drawing.Size(262, 119);
            this.MainDateTime_panel.TabIndex = 0;
            // 
            // MainDateTime_dateTimePicker
            // 
            this.MainDateTime_dateTimePicker.CustomFormat = "dd.MM.yyyy HH:mm:ss";
            this.MainDateTime_dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.MainDateTime_dateTimePicker.Location = new System.Drawing.Point(3, 3);
            this.MainDateTime_dateTimePicker.Name = "MainDateTime_dateTimePicker";
            this.MainDateTime_dateTimePicker.ShowCheckBox = true;
            this.MainDateTime_dateTimePicker.Size = new System.Drawing.Size(160, 23);
            this.MainDateTime_dateTimePicker.TabIndex = 0;
            this.toolTip1.SetToolTip(this.MainDateTime_dateTimePicker, "Отмечено: при записи берется текущее время ПК");
            // 
            // MainDateTimeGet_button
            // 
            this.MainDateTimeGet_button.Location = new System.Drawing.Point(3, 31);
            this.MainDateTimeGet_button.Name = "MainDateTimeGet_button";
            this.MainDateTimeGet_button.Size = new System.Drawing.Size(75, 25);
            this.MainDateTimeGet_button.TabIndex = 1;
            this.MainDateTimeGet_button.Text = "Считать";
            this.MainDateTimeGet_button.UseVisualStyleBackColor = true;
            this.MainDateTimeGet_button.Click += new System.EventHandler(this.MainDateTimeGet_button_Click);
            // 
            // MainDateTimeSet_button
            // 
            this.MainDateTimeSet_button.Location = new System.Drawing.Point(84, 31);
            this.MainDateTimeSet_button.Name = "MainDateTimeSet_button";
            this.MainDateTimeSet_button.Size = new System.Drawing.Size(90, 25);
            this.MainDateTimeSet_button.TabIndex = 2;
            this.MainDateTimeSet_button.Text = "Установить";
            this.MainDateTimeSet_button.UseVisualStyleBackColor = true;
            this.MainDateTimeSet_button.Click += new System.EventHandler(this.MainDateTimeSet_button_Click);
            // 
            // MainDateTimeVersion_button
            // 
            this.MainDateTimeVersion_button.Location = new System.Drawing.Point(3, 61);
            this.MainDateTimeVersion_button.Name = "MainDateTimeVersion_button";
            this.MainDateTimeVersion_button.Size = new System.Drawing.Size(75, 25);
            this.MainDateTimeVersion_button.TabIndex = 3;
            this.MainDateTimeVersion_button.Text = "Версия";
            this.MainDateTimeVersion_button.UseVisualStyleBackColor = true;
            this.MainDateTimeVersion_button.Click += new System.EventHandler(this.MainDateTimeVersion_button_Click);
            // 
            // MainDateTimeVersion_text
            // 
            this.MainDateTimeVersion_text.Location = new System.Drawing.Point(84, 62);
            this.MainDateTimeVersion_text.Name = "MainDateTimeVersion_text";
            this.MainDateTimeVersion_text.ReadOnly = true;
            this.MainDateTimeVersion_text.Size = new System.Drawing.Size(150, 23);
            this.MainDateTimeVersion_text.TabIndex = 4;
            // 
            // MainDateTimeSerial_label
            // 
            this.MainDateTimeSerial_label.AutoSize = true;
            this.MainDateTimeSerial_label.ContextMenuStrip = this.contextMenuStrip_SN;
            this.MainDateTimeSerial_label.Location = new System.Drawing.Point(3, 96);
            this.MainDateTimeSerial_label.Name = "MainDateTimeSerial_label";
            this.MainDateTimeSerial_label.Size = new System.Drawing.Size(25, 15);
            this.MainDateTimeSerial_label.TabIndex = 5;
            this.MainDateTimeSerial_label.Text = "000";
            this.toolTip1.SetToolTip(this.MainDateTimeSerial_label, "Правая кнопка мыши: номер из файла");
            // 
            // MainDateTimeSerial_model
            // 
            this.MainDateTimeSerial_model.Location = new System.Drawing.Point(34, 92);
            this.MainDateTimeSerial_model.Mask = "000";
            this.MainDateTimeSerial_model.Name = "MainDateTimeSerial_model";
            this.MainDateTimeSerial_model.Size = new System.Drawing.Size(36, 23);
            this.MainDateTimeSerial_model.TabIndex = 6;
            // 
            // MainDateTimeSerial_number
            // 
            this.MainDateTimeSerial_number.Location = new System.Drawing.Point(76, 92);
            this.MainDateTimeSerial_number.Mask = "000000000";
            this.MainDateTimeSerial_number.Name = "MainDateTimeSerial_number";
            this.MainDateTimeSerial_number.Size = new System.Drawing.Size(80, 23);
            this.MainDateTimeSerial_number.TabIndex = 7;
            // 
            // MainDateTimeSerial_button
            // 
            this.MainDateTimeSerial_button.Location = new System.Drawing.Point(162, 91);
            this.MainDateTimeSerial_button.Name = "MainDateTimeSerial_button";
            this.MainDateTimeSerial_button.Size = new System.Drawing.Size(97, 25);
            this.MainDateTimeSerial_button.TabIndex = 8;
            this.MainDateTimeSerial_button.Text = "Записать ЗН";
            this.MainDateTimeSerial_button.UseVisualStyleBackColor = true;
            this.MainDateTimeSerial_button.Click += new System.EventHandler(this.MainDateTimeSerial_button_Click);
            // 
            // MainCashier_group
            // 
            this.MainCashier_group.Controls.Add(this.MainCashier_panel);
            this.MainCashier_group.Location = new System.Drawing.Point(777, 3);
            this.MainCashier_group.Name = "MainCashier_group";
            this.MainCashier_group.Size = new System.Drawing.Size(282, 166);
            this.MainCashier_group.TabIndex = 2;
            this.MainCashier_group.Text = "Кассир";
            // 
            // MainCashier_panel
            // 
            this.MainCashier_panel.Controls.Add(this.MainCashierName_panel);
            this.MainCashier_panel.Controls.Add(this.MainCashierINN_panel);
            this.MainCashier_panel.Controls.Add(this.MainCashierName_panel1);
            this.MainCashier_panel.Controls.Add(this.MainCashierGet_panel);
            this.MainCashier_panel.Location = new System.Drawing.Point(6, 19);
            this.MainCashier_panel.Name = "MainCashier_panel";
            this.MainCashier_panel.Size = new System.Drawing.Size(270, 141);
            this.MainCashier_panel.TabIndex = 0;
            // 
            // MainCashierName_panel
            // 
            this.MainCashierName_panel.Controls.Add(this.MainCashierName_label);
            this.MainCashierName_panel.Controls.Add(this.MainCashierName_text);
            this.MainCashierName_panel.Location = new System.Drawing.Point(3, 3);
            this.MainCashierName_panel.Name = "MainCashierName_panel";
            this.MainCashierName_panel.Size = new System.Drawing.Size(264, 29);
            this.MainCashierName_panel.TabIndex = 0;
            // 
            // MainCashierName_label
            // 
            this.MainCashierName_label.AutoSize = true;
            this.MainCashierName_label.Location = new System.Drawing.Point(3, 7);
            this.MainCashierName_label.Name = "MainCashierName_label";
            this.MainCashierName_label.Size = new System.Drawing.Size(32, 15);
            this.MainCashierName_label.TabIndex = 0;
            this.MainCashierName_label.Text = "ФИО:";
            // 
            // MainCashierName_text
            // 
            this.MainCashierName_text.Location = new System.Drawing.Point(41, 3);
            this.MainCashierName_text.Name = "MainCashierName_text";
            this.MainCashierName_text.Size = new System.Drawing.Size(220, 23);
            this.MainCashierName_text.TabIndex = 1;
            // 
            // MainCashierINN_panel
            // 
            this.MainCashierINN_panel.Controls.Add(this.MainCashierINN_label);
            this.MainCashierINN_panel.Controls.Add(this.MainCashierINN_text);
            this.MainCashierINN_panel.Location = new System.Drawing.Point(3, 37);
            this.MainCashierINN_panel.Name = "MainCashierINN_panel";
            this.MainCashierINN_panel.Size = new System.Drawing.Size(164, 29);
            this.MainCashierINN_panel.TabIndex = 1;
            // 
            // MainCashierINN_label
            // 
            this.MainCashierINN_label.AutoSize = true;
            this.MainCashierINN_label.Location = new System.Drawing.Point(3, 7);
            this.MainCashierINN_label.Name = "MainCashierINN_label";
            this.MainCashierINN_label.Size = new System.Drawing.Size(32, 15);
            this.MainCashierINN_label.TabIndex = 0;
            this.MainCashierINN_label.Text = "ИНН:";
            // 
            // MainCashierINN_text
            // 
            this.MainCashierINN_text.Location = new System.Drawing.Point(41, 3);
            this.MainCashierINN_text.MaxLength = 12;
            this.MainCashierINN_text.Name = "MainCashierINN_text";
            this.MainCashierINN_text.Size = new System.Drawing.Size(120, 23);
            this.MainCashierINN_text.TabIndex = 1;
            // 
            // MainCashierName_panel1
            // 
            this.MainCashierName_panel1.Controls.Add(this.MainCashierKeep_check);
            this.MainCashierName_panel1.Controls.Add(this.MainCashierSet_button);
            this.MainCashierName_panel1.Location = new System.Drawing.Point(3, 71);
            this.MainCashierName_panel1.Name = "MainCashierName_panel1";
            this.MainCashierName_panel1.Size = new System.Drawing.Size(175, 31);
            this.MainCashierName_panel1.TabIndex = 2;
            // 
            // MainCashierKeep_check
            // 
            this.MainCashierKeep_check.AutoSize = true;
            this.MainCashierKeep_check.Location = new System.Drawing.Point(3, 6);
            this.MainCashierKeep_check.Name = "MainCashierKeep_check";
            this.MainCashierKeep_check.Size = new System.Drawing.Size(87, 19);
            this.MainCashierKeep_check.TabIndex = 0;
            this.MainCashierKeep_check.Text = "Запомнить";
            this.MainCashierKeep_check.UseVisualStyleBackColor = true;
            // 
            // MainCashierSet_button
            // 
            this.MainCashierSet_button.Location = new System.Drawing.Point(96, 3);
            this.MainCashierSet_button.Name = "MainCashierSet_button";
            this.MainCashierSet_button.Size = new System.Drawing.Size(76, 25);
            this.MainCashierSet_button.TabIndex = 1;
            this.MainCashierSet_button.Text = "Записать";
            this.MainCashierSet_button.UseVisualStyleBackColor = true;
            this.MainCashierSet_button.Click += new System.EventHandler(this.MainCashierSet_button_Click);
            // 
            // MainCashierGet_panel
            // 
            this.MainCashierGet_panel.Controls.Add(this.MainCashierGet_button);
            this.MainCashierGet_panel.Location = new System.Drawing.Point(3, 107);
            this.MainCashierGet_panel.Name = "MainCashierGet_panel";
            this.MainCashierGet_panel.Size = new System.Drawing.Size(81, 31);
            this.MainCashierGet_panel.TabIndex = 3;
            // 
            // MainCashierGet_button
            // 
            this.MainCashierGet_button.Location = new System.Drawing.Point(3, 3);
            this.MainCashierGet_button.Name = "MainCashierGet_button";
            this.MainCashierGet_button.Size = new System.Drawing.Size(75, 25);
            this.MainCashierGet_button.TabIndex = 0;
            this.MainCashierGet_button.Text = "Считать";
            this.MainCashierGet_button.UseVisualStyleBackColor = true;
            this.MainCashierGet_button.Click += new System.EventHandler(this.MainCashierGet_button_Click);
            // 
            // MainShift_group
            // 
            this.MainShift_group.Controls.Add(this.MainShift_panel);
            this.MainShift_group.Location = new System.Drawing.Point(3, 213);
            this.MainShift_group.Name = "MainShift_group";
            this.MainShift_group.Size = new System.Drawing.Size(243, 140);
            this.MainShift_group.TabIndex = 3;
            this.MainShift_group.Text = "Смена";
            // 
            // MainShift_panel
            // 
            this.MainShift_panel.Controls.Add(this.MainShiftGet_button);
            this.MainShift_panel.Controls.Add(this.MainShiftStatus_text);
            this.MainShift_panel.Controls.Add(this.MainShiftOpen_button);
            this.MainShift_panel.Controls.Add(this.MainShiftClose_button);
            this.MainShift_panel.Controls.Add(this.MainShiftOptions_check);
            this.MainShift_panel.Controls.Add(this.MainShiftOptions_button);
            this.MainShift_panel.Controls.Add(this.MainShiftCashCarry_check);
            this.MainShift_panel.Location = new System.Drawing.Point(6, 19);
            this.MainShift_panel.Name = "MainShift_panel";
            this.MainShift_panel.Size = new System.Drawing.Size(231, 115);
            this.MainShift_panel.TabIndex = 0;
            // 
            // MainShiftGet_button
            // 
            this.MainShiftGet_button.Location = new System.Drawing.Point(3, 3);
            this.MainShiftGet_button.Name = "MainShiftGet_button";
            this.MainShiftGet_button.Size = new System.Drawing.Size(75, 25);
            this.MainShiftGet_button.TabIndex = 0;
            this.MainShiftGet_button.Text = "Статус";
            this.MainShiftGet_button.UseVisualStyleBackColor = true;
            this.MainShiftGet_button.Click += new System.EventHandler(this.MainShiftGet_button_Click);
            // 
            // MainShiftStatus_text
            // 
            this.MainShiftStatus_text.Location = new System.Drawing.Point(84, 4);
            this.MainShiftStatus_text.Name = "MainShiftStatus_text";
            this.MainShiftStatus_text.ReadOnly = true;
            this.MainShiftStatus_text.Size = new System.Drawing.Size(130, 23);
            this.MainShiftStatus_text.TabIndex = 1;
            // 
            // MainShiftOpen_button
            // 
            this.MainShiftOpen_button.Location = new System.Drawing.Point(3, 33);
            this.MainShiftOpen_button.Name = "MainShiftOpen_button";
            this.MainShiftOpen_button.Size = new System.Drawing.Size(75, 25);
            this.MainShiftOpen_button.TabIndex = 2;
            this.MainShiftOpen_button.Text = "Открыть";
            this.MainShiftOpen_button.UseVisualStyleBackColor = true;
            this.MainShiftOpen_button.Click += new System.EventHandler(this.MainShiftOpen_button_Click);
            // 
            // MainShiftClose_button
            // 
            this.MainShiftClose_button.Location = new System.Drawing.Point(84, 33);
            this.MainShiftClose_button.Name = "MainShiftClose_button";
            this.MainShiftClose_button.Size = new System.Drawing.Size(75, 25);
            this.MainShiftClose_button.TabIndex = 3;
            this.MainShiftClose_button.Text = "Закрыть";
            this.MainShiftClose_button.UseVisualStyleBackColor = true;
            this.MainShiftClose_button.Click += new System.EventHandler(this.MainShiftClose_button_Click);
            // 
            // MainShiftOptions_check
            // 
            this.MainShiftOptions_check.AutoSize = true;
            this.MainShiftOptions_check.Location = new System.Drawing.Point(3, 66);
            this.MainShiftOptions_check.Name = "MainShiftOptions_check";
            this.MainShiftOptions_check.Size = new System.Drawing.Size(115, 19);
            this.MainShiftOptions_check.TabIndex = 4;
            this.MainShiftOptions_check.Text = "С реквизитами";
            this.MainShiftOptions_check.UseVisualStyleBackColor = true;
            // 
            // MainShiftOptions_button
            // 
            this.MainShiftOptions_button.Location = new System.Drawing.Point(124, 63);
            this.MainShiftOptions_button.Name = "MainShiftOptions_button";
            this.MainShiftOptions_button.Size = new System.Drawing.Size(104, 25);
            this.MainShiftOptions_button.TabIndex = 5;
            this.MainShiftOptions_button.Text = "Реквизиты...";
            this.MainShiftOptions_button.UseVisualStyleBackColor = true;
            this.MainShiftOptions_button.Click += new System.EventHandler(this.MainShiftOptions_button_Click);
            // 
            // MainShiftCashCarry_check
            // 
            this.MainShiftCashCarry_check.AutoSize = true;
            this.MainShiftCashCarry_check.Location = new System.Drawing.Point(3, 93);
            this.MainShiftCashCarry_check.Name = "MainShiftCashCarry_check";
            this.MainShiftCashCarry_check.Size = new System.Drawing.Size(136, 19);
            this.MainShiftCashCarry_check.TabIndex = 6;
            this.MainShiftCashCarry_check.Text = "Перенос наличных";
            this.MainShiftCashCarry_check.UseVisualStyleBackColor = true;
            // 
            // MainReports_group
            // 
            this.MainReports_group.Controls.Add(this.MainReports_panel);
            this.MainReports_group.Location = new System.Drawing.Point(447, 213);
            this.MainReports_group.Name = "MainReports_group";
            this.MainReports_group.Size = new System.Drawing.Size(324, 116);
            this.MainReports_group.TabIndex = 4;
            this.MainReports_group.Text = "Отчеты";
            // 
            // MainReports_panel
            // 
            this.MainReports_panel.Controls.Add(this.MainReportsX_button);
            this.MainReports_panel.Controls.Add(this.MainReportsShift_button);
            this.MainReports_panel.Controls.Add(this.MainReportsFN_button);
            this.MainReports_panel.Controls.Add(this.MainReportsCurrent_button);
            this.MainReports_panel.Controls.Add(this.MainReportsCloseFN_button);
            this.MainReports_panel.Location = new System.Drawing.Point(6, 19);
            this.MainReports_panel.Name = "MainReports_panel";
            this.MainReports_panel.Size = new System.Drawing.Size(312, 91);
            this.MainReports_panel.TabIndex = 0;
            // 
            // MainReportsX_button
            // 
            this.MainReportsX_button.Location = new System.Drawing.Point(3, 3);
            this.MainReportsX_button.Name = "MainReportsX_button";
            this.MainReportsX_button.Size = new System.Drawing.Size(150, 25);
            this.MainReportsX_button.TabIndex = 0;
            this.MainReportsX_button.Text = "X-отчет";
            this.MainReportsX_button.UseVisualStyleBackColor = true;
            this.MainReportsX_button.Click += new System.EventHandler(this.MainReportsX_button_Click);
            // 
            // MainReportsShift_button
            // 
            this.MainReportsShift_button.Location = new System.Drawing.Point(159, 3);
            this.MainReportsShift_button.Name = "MainReportsShift_button";
            this.MainReportsShift_button.Size = new System.Drawing.Size(150, 25);
            this.MainReportsShift_button.TabIndex = 1;
            this.MainReportsShift_button.Text = "Итоги смены";
            this.MainReportsShift_button.UseVisualStyleBackColor = true;
            this.MainReportsShift_button.Click += new System.EventHandler(this.MainReportsShift_button_Click);
            // 
            // MainReportsFN_button
            // 
            this.MainReportsFN_button.Location = new System.Drawing.Point(3, 33);
            this.MainReportsFN_button.Name = "MainReportsFN_button";
            this.MainReportsFN_button.Size = new System.Drawing.Size(150, 25);
            this.MainReportsFN_button.TabIndex = 2;
            this.MainReportsFN_button.Text = "Итоги ФН";
            this.MainReportsFN_button.UseVisualStyleBackColor = true;
            this.MainReportsFN_button.Click += new System.EventHandler(this.MainReportsFN_button_Click);
            // 
            // MainReportsCurrent_button
            // 
            this.MainReportsCurrent_button.Location = new System.Drawing.Point(159, 33);
            this.MainReportsCurrent_button.Name = "MainReportsCurrent_button";
            this.MainReportsCurrent_button.Size = new System.Drawing.Size(150, 25);
            this.MainReportsCurrent_button.TabIndex = 3;
            this.MainReportsCurrent_button.Text = "О тек. состоянии";
            this.MainReportsCurrent_button.UseVisualStyleBackColor = true;
            this.MainReportsCurrent_button.Click += new System.EventHandler(this.MainReportsCurrent_button_Click);
            // 
            // MainReportsCloseFN_button
            // 
            this.MainReportsCloseFN_button.Location = new System.Drawing.Point(3, 63);
            this.MainReportsCloseFN_button.Name = "MainReportsCloseFN_button";
            this.MainReportsCloseFN_button.Size = new System.Drawing.Size(150, 25);
            this.MainReportsCloseFN_button.TabIndex = 4;
            this.MainReportsCloseFN_button.Text = "Закрыть ФН";
            this.MainReportsCloseFN_button.UseVisualStyleBackColor = true;
            this.MainReportsCloseFN_button.Click += new System.EventHandler(this.MainReportsCloseFN_button_Click);
            // 
            // MainDocument_group
            // 
            this.MainDocument_group.Controls.Add(this.MainDocument_panel);
            this.MainDocument_group.Location = new System.Drawing.Point(777, 213);
            this.MainDocument_group.Name = "MainDocument_group";
            this.MainDocument_group.Size = new System.Drawing.Size(279, 116);
            this.MainDocument_group.TabIndex = 5;
            this.MainDocument_group.Text = "Документ";
            // 
            // MainDocument_panel
            // 
            this.MainDocument_panel.Controls.Add(this.MainDocumentGet_button);
            this.MainDocument_panel.Controls.Add(this.MainDocumentStatus_text);
            this.MainDocument_panel.Controls.Add(this.MainDocumentCancel_button);
            this.MainDocument_panel.Controls.Add(this.MainDocument_numeric);
            this.MainDocument_panel.Controls.Add(this.MainDocumentPrint_button);
            this.MainDocument_panel.Controls.Add(this.MainDocumentPrint_check);
            this.MainDocument_panel.Location = new System.Drawing.Point(6, 19);
            this.MainDocument_panel.Name = "MainDocument_panel";
            this.MainDocument_panel.Size = new System.Drawing.Size(267, 91);
            this.MainDocument_panel.TabIndex = 0;
            // 
            // MainDocumentGet_button
            // 
            this.MainDocumentGet_button.Location = new System.Drawing.Point(3, 3);
            this.MainDocumentGet_button.Name = "MainDocumentGet_button";
            this.MainDocumentGet_button.Size = new System.Drawing.Size(75, 25);
            this.MainDocumentGet_button.TabIndex = 0;
            this.MainDocumentGet_button.Text = "Статус";
            this.MainDocumentGet_button.UseVisualStyleBackColor = true;
            this.MainDocumentGet_button.Click += new System.EventHandler(this.MainDocumentGet_button_Click);
            // 
            // MainDocumentStatus_text
            // 
            this.MainDocumentStatus_text.Location = new System.Drawing.Point(84, 4);
            this.MainDocumentStatus_text.Name = "MainDocumentStatus_text";
            this.MainDocumentStatus_text.ReadOnly = true;
            this.MainDocumentStatus_text.Size = new System.Drawing.Size(170, 23);
            this.MainDocumentStatus_text.TabIndex = 1;
            // 
            // MainDocumentCancel_button
            // 
            this.MainDocumentCancel_button.Location = new System.Drawing.Point(3, 33);
            this.MainDocumentCancel_button.Name = "MainDocumentCancel_button";
            this.MainDocumentCancel_button.Size = new System.Drawing.Size(104, 25);
            this.MainDocumentCancel_button.TabIndex = 2;
            this.MainDocumentCancel_button.Text = "Аннулировать";
            this.MainDocumentCancel_button.UseVisualStyleBackColor = true;
            this.MainDocumentCancel_button.Click += new System.EventHandler(this.MainDocumentCancel_button_Click);
            // 
            // MainDocument_numeric
            // 
            this.MainDocument_numeric.Location = new System.Drawing.Point(3, 64);
            this.MainDocument_numeric.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.MainDocument_numeric.Name = "MainDocument_numeric";
            this.MainDocument_numeric.Size = new System.Drawing.Size(80, 23);
            this.MainDocument_numeric.TabIndex = 3;
            // 
            // MainDocumentPrint_button
            // 
            this.MainDocumentPrint_button.Location = new System.Drawing.Point(89, 63);
            this.MainDocumentPrint_button.Name = "MainDocumentPrint_button";
            this.MainDocumentPrint_button.Size = new System.Drawing.Size(110, 25);
            this.MainDocumentPrint_button.TabIndex = 4;
            this.MainDocumentPrint_button.Text = "Док. из ФН";
            this.MainDocumentPrint_button.UseVisualStyleBackColor = true;
            this.MainDocumentPrint_button.Click += new System.EventHandler(this.MainDocumentPrint_button_Click);
            // 
            // MainDocumentPrint_check
            // 
            this.MainDocumentPrint_check.AutoSize = true;
            this.MainDocumentPrint_check.Location = new System.Drawing.Point(205, 66);
            this.MainDocumentPrint_check.Name = "MainDocumentPrint_check";
            this.MainDocumentPrint_check.Size = new System.Drawing.Size(59, 19);
            this.MainDocumentPrint_check.TabIndex = 5;
            this.MainDocumentPrint_check.Text = "Архив";
            this.MainDocumentPrint_check.UseVisualStyleBackColor = true;
            this.MainDocumentPrint_check.CheckedChanged += new System.EventHandler(this.CheckBox_Arc_CheckedChanged);
            // 
            // Status_Page
            // 
            this.Status_Page.AutoScroll = true;
            this.Status_Page.Controls.Add(this.StatusFN_group);
            this.Status_Page.Controls.Add(this.StatusOFD_group);
            this.Status_Page.Location = new System.Drawing.Point(4, 22);
            this.Status_Page.Name = "Status_Page";
            this.Status_Page.Padding = new System.Windows.Forms.Padding(3);
            this.Status_Page.Size = new System.Drawing.Size(1092, 540);
            this.Status_Page.TabIndex = 1;
            this.Status_Page.Text = "Статус";
            this.Status_Page.UseVisualStyleBackColor = true;
            // 
            // StatusFN_group
            // 
            this.StatusFN_group.Controls.Add(this.StatusFN_panel);
            this.StatusFN_group.Location = new System.Drawing.Point(3, 3);
            this.StatusFN_group.Name = "StatusFN_group";
            this.StatusFN_group.Size = new System.Drawing.Size(346, 470);
            this.StatusFN_group.TabIndex = 0;
            this.StatusFN_group.Text = "Фискальный накопитель";
            // 
            // StatusFN_panel
            // 
            this.StatusFN_panel.Controls.Add(this.StatusFN1_panel);
            this.StatusFN_panel.Controls.Add(this.StatusFN2_panel);
            this.StatusFN_panel.Location = new System.Drawing.Point(6, 19);
            this.StatusFN_panel.Name = "StatusFN_panel";
            this.StatusFN_panel.Size = new System.Drawing.Size(334, 445);
            this.StatusFN_panel.TabIndex = 0;
            // 
            // StatusFN1_panel
            // 
            this.StatusFN1_panel.Controls.Add(this.StatusFN1_button);
            this.StatusFN1_panel.Controls.Add(this.StatusFN11_panel);
            this.StatusFN1_panel.Location = new System.Drawing.Point(3, 3);
            this.StatusFN1_panel.Name = "StatusFN1_panel";
            this.StatusFN1_panel.Size = new System.Drawing.Size(328, 144);
            this.StatusFN1_panel.TabIndex = 0;
            // 
            // StatusFN1_button
            // 
            this.StatusFN1_button.Location = new System.Drawing.Point(3, 3);
            this.StatusFN1_button.Name = "StatusFN1_button";
            this.StatusFN1_button.Size = new System.Drawing.Size(140, 25);
            this.StatusFN1_button.TabIndex = 0;
            this.StatusFN1_button.Text = "Статус ФН";
            this.StatusFN1_button.UseVisualStyleBackColor = true;
            this.StatusFN1_button.Click += new System.EventHandler(this.Button_Status_FN_Click);
            // 
            // StatusFN11_panel
            // 
            this.StatusFN11_panel.Controls.Add(this.StatusFN1_label);
            this.StatusFN11_panel.Location = new System.Drawing.Point(3, 33);
            this.StatusFN11_panel.Name = "StatusFN11_panel";
            this.StatusFN11_panel.Size = new System.Drawing.Size(322, 108);
            this.StatusFN11_panel.TabIndex = 1;
            // 
            // StatusFN1_label
            // 
            this.StatusFN1_label.Location = new System.Drawing.Point(0, 0);
            this.StatusFN1_label.Name = "StatusFN1_label";
            this.StatusFN1_label.Size = new System.Drawing.Size(120, 108);
            this.StatusFN1_label.TabIndex = 0;
            this.StatusFN1_label.Text = "Номер ФН\r\nСрок действия\r\nПеререгистраций\r\nФаза ФН\r\nВерсия ФФД\r\nДата-время\r\nПоследний ФД";
            // 
            // StatusFN2_panel
            // 
            this.StatusFN2_panel.Controls.Add(this.StatusFN2_button);
            this.StatusFN2_panel.Controls.Add(this.StatusFNSales_label);
            this.StatusFN2_panel.Controls.Add(this.StatusFNRefund_label);
            this.StatusFN2_panel.Controls.Add(this.StatusFN21_panel);
            this.StatusFN2_panel.Controls.Add(this.StatusFN22_panel);
            this.StatusFN2_panel.Controls.Add(this.StatusFN23_label);
            this.StatusFN2_panel.Controls.Add(this.StatusFN23_text);
            this.StatusFN2_panel.Location = new System.Drawing.Point(3, 152);
            this.StatusFN2_panel.Name = "StatusFN2_panel";
            this.StatusFN2_panel.Size = new System.Drawing.Size(328, 290);
            this.StatusFN2_panel.TabIndex = 1;
            // 
            // StatusFN2_button
            // 
            this.StatusFN2_button.Location = new System.Drawing.Point(3, 3);
            this.StatusFN2_button.Name = "StatusFN2_button";
            this.StatusFN2_button.Size = new System.Drawing.Size(140, 25);
            this.StatusFN2_button.TabIndex = 0;
            this.StatusFN2_button.Text = "Итоги ФН";
            this.StatusFN2_button.UseVisualStyleBackColor = true;
            this.StatusFN2_button.Click += new System.EventHandler(this.Button_Totals_FN_Click);
            // 
            // StatusFNSales_label
            // 
            this.StatusFNSales_label.Location = new System.Drawing.Point(148, 33);
            this.StatusFNSales_label.Name = "StatusFNSales_label";
            this.StatusFNSales_label.Size = new System.Drawing.Size(87, 15);
            this.StatusFNSales_label.TabIndex = 1;
            this.StatusFNSales_label.Text = "Приход";
            this.StatusFNSales_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StatusFNRefund_label
            // 
            this.StatusFNRefund_label.Location = new System.Drawing.Point(235, 33);
            this.StatusFNRefund_label.Name = "StatusFNRefund_label";
            this.StatusFNRefund_label.Size = new System.Drawing.Size(87, 15);
            this.StatusFNRefund_label.TabIndex = 2;
            this.StatusFNRefund_label.Text = "Возврат";
            this.StatusFNRefund_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StatusFN21_panel
            // 
            this.StatusFN21_panel.Controls.Add(this.StatusFN21_label);
            this.StatusFN21_panel.Location = new System.Drawing.Point(3, 53);
            this.StatusFN21_panel.Name = "StatusFN21_panel";
            this.StatusFN21_panel.Size = new System.Drawing.Size(322, 108);
            this.StatusFN21_panel.TabIndex = 3;
            // 
            // StatusFN21_label
            // 
            this.StatusFN21_label.Location = new System.Drawing.Point(0, 0);
            this.StatusFN21_label.Name = "StatusFN21_label";
            this.StatusFN21_label.Size = new System.Drawing.Size(120, 108);
            this.StatusFN21_label.TabIndex = 0;
            this.StatusFN21_label.Text = "Количество\r\nСумма\r\nНаличными\r\nБезналичными\r\nПредоплатой\r\nПостоплатой\r\nВстречным предост.";
            // 
            // StatusFN22_panel
            // 
            this.StatusFN22_panel.Controls.Add(this.StatusFN22_label);
            this.StatusFN22_panel.Location = new System.Drawing.Point(3, 166);
            this.StatusFN22_panel.Name = "StatusFN22_panel";
            this.StatusFN22_panel.Size = new System.Drawing.Size(322, 93);
            this.StatusFN22_panel.TabIndex = 4;
            // 
            // StatusFN22_label
            // 
            this.StatusFN22_label.Location = new System.Drawing.Point(0, 0);
            this.StatusFN22_label.Name = "StatusFN22_label";
            this.StatusFN22_label.Size = new System.Drawing.Size(120, 93);
            this.StatusFN22_label.TabIndex = 0;
            this.StatusFN22_label.Text = "НДС 20%\r\nНДС 10%\r\nНДС 20/120\r\nНДС 10/110\r\nНДС 0%\r\nБез НДС";
            // 
            // StatusFN23_label
            // 
            this.StatusFN23_label.AutoSize = true;
            this.StatusFN23_label.Location = new System.Drawing.Point(3, 268);
            this.StatusFN23_label.Name = "StatusFN23_label";
            this.StatusFN23_label.Size = new System.Drawing.Size(137, 15);
            this.StatusFN23_label.TabIndex = 5;
            this.StatusFN23_label.Text = "Необнуляемая сумма:";
            // 
            // StatusFN23_text
            // 
            this.StatusFN23_text.Location = new System.Drawing.Point(146, 264);
            this.StatusFN23_text.Name = "StatusFN23_text";
            this.StatusFN23_text.ReadOnly = true;
            this.StatusFN23_text.Size = new System.Drawing.Size(120, 23);
            this.StatusFN23_text.TabIndex = 6;
            // 
            // StatusOFD_group
            // 
            this.StatusOFD_group.Controls.Add(this.StatusOFD_panel);
            this.StatusOFD_group.Location = new System.Drawing.Point(355, 3);
            this.StatusOFD_group.Name = "StatusOFD_group";
            this.StatusOFD_group.Size = new System.Drawing.Size(346, 415);
            this.StatusOFD_group.TabIndex = 1;
            this.StatusOFD_group.Text = "ОФД и маркировка";
            // 
            // StatusOFD_panel
            // 
            this.StatusOFD_panel.Controls.Add(this.StatusOFD1_panel);
            this.StatusOFD_panel.Controls.Add(this.StatusMark_panel);
            this.StatusOFD_panel.Location = new System.Drawing.Point(6, 19);
            this.StatusOFD_panel.Name = "StatusOFD_panel";
            this.StatusOFD_panel.Size = new System.Drawing.Size(334, 390);
            this.StatusOFD_panel.TabIndex = 0;
            // 
            // StatusOFD1_panel
            // 
            this.StatusOFD1_panel.Controls.Add(this.StatusOFD_button);
            this.StatusOFD1_panel.Controls.Add(this.StatusOFD11_panel);
            this.StatusOFD1_panel.Location = new System.Drawing.Point(3, 3);
            this.StatusOFD1_panel.Name = "StatusOFD1_panel";
            this.StatusOFD1_panel.Size = new System.Drawing.Size(328, 84);
            this.StatusOFD1_panel.TabIndex = 0;
            // 
            // StatusOFD_button
            // 
            this.StatusOFD_button.Location = new System.Drawing.Point(3, 3);
            this.StatusOFD_button.Name = "StatusOFD_button";
            this.StatusOFD_button.Size = new System.Drawing.Size(140, 25);
            this.StatusOFD_button.TabIndex = 0;
            this.StatusOFD_button.Text = "Статус ОФД";
            this.StatusOFD_button.UseVisualStyleBackColor = true;
            this.StatusOFD_button.Click += new System.EventHandler(this.StatusOFD_button_Click);
            // 
            // StatusOFD11_panel
            // 
            this.StatusOFD11_panel.Controls.Add(this.StatusOFD1_label);
            this.StatusOFD11_panel.Location = new System.Drawing.Point(3, 33);
            this.StatusOFD11_panel.Name = "StatusOFD11_panel";
            this.StatusOFD11_panel.Size = new System.Drawing.Size(322, 48);
            this.StatusOFD11_panel.TabIndex = 1;
            // 
            // StatusOFD1_label
            // 
            this.StatusOFD1_label.Location = new System.Drawing.Point(0, 0);
            this.StatusOFD1_label.Name = "StatusOFD1_label";
            this.StatusOFD1_label.Size = new System.Drawing.Size(120, 48);
            this.StatusOFD1_label.TabIndex = 0;
            this.StatusOFD1_label.Text = "Не передано ФД\r\nПервый ФД\r\nДата-время";
            // 
            // StatusMark_panel
            // 
            this.StatusMark_panel.Controls.Add(this.StatusMark_button);
            this.StatusMark_panel.Controls.Add(this.StatusMark1_panel);
            this.StatusMark_panel.Controls.Add(this.StatusMark2_panel);
            this.StatusMark_panel.Controls.Add(this.StatusMark3_panel);
            this.StatusMark_panel.Location = new System.Drawing.Point(3, 92);
            this.StatusMark_panel.Name = "StatusMark_panel";
            this.StatusMark_panel.Size = new System.Drawing.Size(328, 295);
            this.StatusMark_panel.TabIndex = 1;
            // 
            // StatusMark_button
            // 
            this.StatusMark_button.Location = new System.Drawing.Point(3, 3);
            this.StatusMark_button.Name = "StatusMark_button";
            this.StatusMark_button.Size = new System.Drawing.Size(140, 25);
            this.StatusMark_button.TabIndex = 0;
            this.StatusMark_button.Text = "Статус маркировки";
            this.StatusMark_button.UseVisualStyleBackColor = true;
            this.StatusMark_button.Click += new System.EventHandler(this.Button_Status_DM_Click);
            // 
            // StatusMark1_panel
            // 
            this.StatusMark1_panel.Controls.Add(this.StatusMark1_label);
            this.StatusMark1_panel.Location = new System.Drawing.Point(3, 33);
            this.StatusMark1_panel.Name = "StatusMark1_panel";
            this.StatusMark1_panel.Size = new System.Drawing.Size(322, 108);
            this.StatusMark1_panel.TabIndex = 1;
            // 
            // StatusMark1_label
            // 
            this.StatusMark1_label.Location = new System.Drawing.Point(0, 0);
            this.StatusMark1_label.Name = "StatusMark1_label";
            this.StatusMark1_label.Size = new System.Drawing.Size(120, 108);
            this.StatusMark1_label.TabIndex = 0;
            this.StatusMark1_label.Text = "Проверка КМ\r\nСохранено КМ\r\nФлаги\r\nУведомления\r\nРезультатов\r\nНе передано\r\nЗаполнение";
            // 
            // StatusMark2_panel
            // 
            this.StatusMark2_panel.Controls.Add(this.StatusMark2_label);
            this.StatusMark2_panel.Location = new System.Drawing.Point(3, 146);
            this.StatusMark2_panel.Name = "StatusMark2_panel";
            this.StatusMark2_panel.Size = new System.Drawing.Size(322, 78);
            this.StatusMark2_panel.TabIndex = 2;
            // 
            // StatusMark2_label
            // 
            this.StatusMark2_label.Location = new System.Drawing.Point(0, 0);
            this.StatusMark2_label.Name = "StatusMark2_label";
            this.StatusMark2_label.Size = new System.Drawing.Size(120, 78);
            this.StatusMark2_label.TabIndex = 0;
            this.StatusMark2_label.Text = "Обмен с ОИСМ\r\nНе передано увед.\r\nТекущее увед.\r\nДата-время\r\nПамять";
            // 
            // StatusMark3_panel
            // 
            this.StatusMark3_panel.Controls.Add(this.StatusMark3_label);
            this.StatusMark3_panel.Location = new System.Drawing.Point(3, 229);
            this.StatusMark3_panel.Name = "StatusMark3_panel";
            this.StatusMark3_panel.Size = new System.Drawing.Size(322, 63);
            this.StatusMark3_panel.TabIndex = 3;
            // 
            // StatusMark3_label
            // 
            this.StatusMark3_label.Location = new System.Drawing.Point(0, 0);
            this.StatusMark3_label.Name = "StatusMark3_label";
            this.StatusMark3_label.Size = new System.Drawing.Size(120, 63);
            this.StatusMark3_label.TabIndex = 0;
            this.StatusMark3_label.Text = "Клиент ОКП\r\nКлючи проверки\r\nДней с обновления\r\nАдрес ОКП";
            // 
            // Test_Page
            // 
            this.Test_Page.AutoScroll = true;
            this.Test_Page.Controls.Add(this.Test_TableLayoutPanel);
            this.Test_Page.Location = new System.Drawing.Point(4, 22);
            this.Test_Page.Name = "Test_Page";
            this.Test_Page.Padding = new System.Windows.Forms.Padding(3);
            this.Test_Page.Size = new System.Drawing.Size(1092, 540);
            this.Test_Page.TabIndex = 2;
            this.Test_Page.Text = "Тест";
            this.Test_Page.UseVisualStyleBackColor = true;
            // 
            // Test_TableLayoutPanel
            // 
            this.Test_TableLayoutPanel.AutoScroll = true;
            this.Test_TableLayoutPanel.ColumnCount = 3;
            this.Test_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Test_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Test_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Test_TableLayoutPanel.Controls.Add(this.TestCommand_group, 0, 0);
            this.Test_TableLayoutPanel.Controls.Add(this.TestReset_group, 1, 0);
            this.Test_TableLayoutPanel.Controls.Add(this.TestScript_group, 2, 0);
            this.Test_TableLayoutPanel.Controls.Add(this.TestAutoReceipt_group, 0, 1);
            this.Test_TableLayoutPanel.Controls.Add(this.TestFirmware_group, 1, 1);
            this.Test_TableLayoutPanel.Controls.Add(this.TestLicense_group, 2, 1);
            this.Test_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Test_TableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.Test_TableLayoutPanel.Name = "Test_TableLayoutPanel";
            this.Test_TableLayoutPanel.RowCount = 2;
            this.Test_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Test_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Test_TableLayoutPanel.Size = new System.Drawing.Size(1086, 534);
            this.Test_TableLayoutPanel.TabIndex = 0;
            // 
            // TestCommand_group
            // 
            this.TestCommand_group.Controls.Add(this.TestCommand_panel);
            this.TestCommand_group.Location = new System.Drawing.Point(3, 3);
            this.TestCommand_group.Name = "TestCommand_group";
            this.TestCommand_group.Size = new System.Drawing.Size(449, 62);
            this.TestCommand_group.TabIndex = 0;
            this.TestCommand_group.Text = "Команда";
            // 
            // TestCommand_panel
            // 
            this.TestCommand_panel.Controls.Add(this.TestCommand_panel1);
            this.TestCommand_panel.Controls.Add(this.TestCommand_panel2);
            this.TestCommand_panel.Location = new System.Drawing.Point(6, 19);
            this.TestCommand_panel.Name = "TestCommand_panel";
            this.TestCommand_panel.Size = new System.Drawing.Size(437, 37);
            this.TestCommand_panel.TabIndex = 0;
            // 
            // TestCommand_panel1
            // 
            this.TestCommand_panel1.Controls.Add(this.TestCommand_comboBox);
            this.TestCommand_panel1.Location = new System.Drawing.Point(3, 3);
            this.TestCommand_panel1.Name = "TestCommand_panel1";
            this.TestCommand_panel1.Size = new System.Drawing.Size(336, 29);
            this.TestCommand_panel1.TabIndex = 0;
            // 
            // TestCommand_comboBox
            // 
            this.TestCommand_comboBox.FormattingEnabled = true;
            this.TestCommand_comboBox.Items.AddRange(new object[] {
            "<GET VER='?'/>",
            "<GET DATE='?'/>",
            "<GET INFO='F'/>",
            "<GET CASHIER='?'/>"});
            this.TestCommand_comboBox.Location = new System.Drawing.Point(3, 3);
            this.TestCommand_comboBox.Name = "TestCommand_comboBox";
            this.TestCommand_comboBox.Size = new System.Drawing.Size(330, 23);
            this.TestCommand_comboBox.TabIndex = 0;
            this.TestCommand_comboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_Command_KeyPressed);
            // 
            // TestCommand_panel2
            // 
            this.TestCommand_panel2.Controls.Add(this.TestCommand_button);
            this.TestCommand_panel2.Location = new System.Drawing.Point(345, 3);
            this.TestCommand_panel2.Name = "TestCommand_panel2";
            this.TestCommand_panel2.Size = new System.Drawing.Size(89, 31);
            this.TestCommand_panel2.TabIndex = 1;
            // 
            // TestCommand_button
            // 
            this.TestCommand_button.Location = new System.Drawing.Point(3, 3);
            this.TestCommand_button.Name = "TestCommand_button";
            this.TestCommand_button.Size = new System.Drawing.Size(83, 25);
            this.TestCommand_button.TabIndex = 0;
            this.TestCommand_button.Text = "Выполнить";
            this.TestCommand_button.UseVisualStyleBackColor = true;
            this.TestCommand_button.Click += new System.EventHandler(this.Button_ManualCommand_Click);
            // 
            // TestReset_group
            // 
            this.TestReset_group.Controls.Add(this.TestReset_panel);
            this.TestReset_group.Location = new System.Drawing.Point(458, 3);
            this.TestReset_group.Name = "TestReset_group";
            this.TestReset_group.Size = new System.Drawing.Size(309, 136);
            this.TestReset_group.TabIndex = 1;
            this.TestReset_group.Text = "Перезапуск и сброс";
            // 
            // TestReset_panel
            // 
            this.TestReset_panel.Controls.Add(this.TestReset_label);
            this.TestReset_panel.Controls.Add(this.TestReset_button);
            this.TestReset_panel.Controls.Add(this.TestResetFN_button);
            this.TestReset_panel.Controls.Add(this.TestResetPrinter_button);
            this.TestReset_panel.Controls.Add(this.TestResetSPI_button);
            this.TestReset_panel.Controls.Add(this.TestResetFactory_button);
            this.TestReset_panel.Location = new System.Drawing.Point(6, 19);
            this.TestReset_panel.Name = "TestReset_panel";
            this.TestReset_panel.Size = new System.Drawing.Size(297, 111);
            this.TestReset_panel.TabIndex = 0;
            // 
            // TestReset_label
            // 
            this.TestReset_label.AutoSize = true;
            this.TestReset_label.Location = new System.Drawing.Point(3, 3);
            this.TestReset_label.Name = "TestReset_label";
            this.TestReset_label.Size = new System.Drawing.Size(291, 15);
            this.TestReset_label.TabIndex = 0;
            this.TestReset_label.Text = "Осторожно: сброс может стереть данные ККТ";
            // 
            // TestReset_button
            // 
            this.TestReset_button.Location = new System.Drawing.Point(3, 23);
            this.TestReset_button.Name = "TestReset_button";
            this.TestReset_button.Size = new System.Drawing.Size(130, 25);
            this.TestReset_button.TabIndex = 1;
            this.TestReset_button.Text = "Перезапуск ФН";
            this.TestReset_button.UseVisualStyleBackColor = true;
            this.TestReset_button.Click += new System.EventHandler(this.Button_RestartFN_Click);
            // 
            // TestResetFN_button
            // 
            this.TestResetFN_button.Location = new System.Drawing.Point(139, 23);
            this.TestResetFN_button.Name = "TestResetFN_button";
            this.TestResetFN_button.Size = new System.Drawing.Size(130, 25);
            this.TestResetFN_button.TabIndex = 2;
            this.TestResetFN_button.Text = "Сброс ФН";
            this.TestResetFN_button.UseVisualStyleBackColor = true;
            this.TestResetFN_button.Click += new System.EventHandler(this.Button_ResetFN_Click);
            // 
            // TestResetPrinter_button
            // 
            this.TestResetPrinter_button.Location = new System.Drawing.Point(3, 53);
            this.TestResetPrinter_button.Name = "TestResetPrinter_button";
            this.TestResetPrinter_button.Size = new System.Drawing.Size(130, 25);
            this.TestResetPrinter_button.TabIndex = 3;
            this.TestResetPrinter_button.Text = "Сброс принтера";
            this.TestResetPrinter_button.UseVisualStyleBackColor = true;
            this.TestResetPrinter_button.Click += new System.EventHandler(this.Button_ResetPrinter_Click);
            // 
            // TestResetSPI_button
            // 
            this.TestResetSPI_button.Location = new System.Drawing.Point(139, 53);
            this.TestResetSPI_button.Name = "TestResetSPI_button";
            this.TestResetSPI_button.Size = new System.Drawing.Size(130, 25);
            this.TestResetSPI_button.TabIndex = 4;
            this.TestResetSPI_button.Text = "Очистка SPI";
            this.TestResetSPI_button.UseVisualStyleBackColor = true;
            this.TestResetSPI_button.Click += new System.EventHandler(this.Button_EraseSPI_Click);
            // 
            // TestResetFactory_button
            // 
            this.TestResetFactory_button.Location = new System.Drawing.Point(3, 83);
            this.TestResetFactory_button.Name = "TestResetFactory_button";
            this.TestResetFactory_button.Size = new System.Drawing.Size(130, 25);
            this.TestResetFactory_button.TabIndex = 5;
            this.TestResetFactory_button.Text = "Тех. обнуление";
            this.TestResetFactory_button.UseVisualStyleBackColor = true;
            this.TestResetFactory_button.Click += new System.EventHandler(this.Button_FactoryReset_Click);
            // 
            // TestScript_group
            // 
            this.TestScript_group.Controls.Add(this.TestScript_panel);
            this.TestScript_group.Location = new System.Drawing.Point(773, 3);
            this.TestScript_group.Name = "TestScript_group";
            this.TestScript_group.Size = new System.Drawing.Size(290, 116);
            this.TestScript_group.TabIndex = 2;
            this.TestScript_group.Text = "Скрипт и принтер";
            // 
            // TestScript_panel
            // 
            this.TestScript_panel.Controls.Add(this.TestScript_label);
            this.TestScript_panel.Controls.Add(this.TestScript_button);
            this.TestScript_panel.Controls.Add(this.TestDrawer_label);
            this.TestScript_panel.Controls.Add(this.TestDrawerOpen_button);
            this.TestScript_panel.Controls.Add(this.TestDrawerGet_button);
            this.TestScript_panel.Controls.Add(this.TestPaperCut_label);
            this.TestScript_panel.Controls.Add(this.TestPaperCut_button);
            this.TestScript_panel.Location = new System.Drawing.Point(6, 19);
            this.TestScript_panel.Name = "TestScript_panel";
            this.TestScript_panel.Size = new System.Drawing.Size(278, 91);
            this.TestScript_panel.TabIndex = 0;
            // 
            // TestScript_label
            // 
            this.TestScript_label.AutoSize = true;
            this.TestScript_label.Location = new System.Drawing.Point(3, 8);
            this.TestScript_label.Name = "TestScript_label";
            this.TestScript_label.Size = new System.Drawing.Size(88, 15);
            this.TestScript_label.TabIndex = 0;
            this.TestScript_label.Text = "Файл команд:";
            // 
            // TestScript_button
            // 
            this.TestScript_button.Location = new System.Drawing.Point(97, 3);
            this.TestScript_button.Name = "TestScript_button";
            this.TestScript_button.Size = new System.Drawing.Size(132, 25);
            this.TestScript_button.TabIndex = 1;
            this.TestScript_button.Text = "Выполнить скрипт";
            this.TestScript_button.UseVisualStyleBackColor = true;
            this.TestScript_button.Click += new System.EventHandler(this.Button_Script_Click);
            // 
            // TestDrawer_label
            // 
            this.TestDrawer_label.AutoSize = true;
            this.TestDrawer_label.Location = new System.Drawing.Point(3, 38);
            this.TestDrawer_label.Name = "TestDrawer_label";
            this.TestDrawer_label.Size = new System.Drawing.Size(102, 15);
            this.TestDrawer_label.TabIndex = 2;
            this.TestDrawer_label.Text = "Денежный ящик:";
            // 
            // TestDrawerOpen_button
            // 
            this.TestDrawerOpen_button.Location = new System.Drawing.Point(111, 33);
            this.TestDrawerOpen_button.Name = "TestDrawerOpen_button";
            this.TestDrawerOpen_button.Size = new System.Drawing.Size(75, 25);
            this.TestDrawerOpen_button.TabIndex = 3;
            this.TestDrawerOpen_button.Text = "Открыть";
            this.TestDrawerOpen_button.UseVisualStyleBackColor = true;
            this.TestDrawerOpen_button.Click += new System.EventHandler(this.Button_Drawer_Open_Click);
            // 
            // TestDrawerGet_button
            // 
            this.TestDrawerGet_button.Location = new System.Drawing.Point(192, 33);
            this.TestDrawerGet_button.Name = "TestDrawerGet_button";
            this.TestDrawerGet_button.Size = new System.Drawing.Size(83, 25);
            this.TestDrawerGet_button.TabIndex = 4;
            this.TestDrawerGet_button.Text = "Состояние";
            this.TestDrawerGet_button.UseVisualStyleBackColor = true;
            this.TestDrawerGet_button.Click += new System.EventHandler(this.Button_Drawer_Open_Click);
            // 
            // TestPaperCut_label
            // 
            this.TestPaperCut_label.AutoSize = true;
            this.TestPaperCut_label.Location = new System.Drawing.Point(3, 68);
            this.TestPaperCut_label.Name = "TestPaperCut_label";
            this.TestPaperCut_label.Size = new System.Drawing.Size(53, 15);
            this.TestPaperCut_label.TabIndex = 5;
            this.TestPaperCut_label.Text = "Бумага:";
            // 
            // TestPaperCut_button
            // 
            this.TestPaperCut_button.Location = new System.Drawing.Point(62, 63);
            this.TestPaperCut_button.Name = "TestPaperCut_button";
            this.TestPaperCut_button.Size = new System.Drawing.Size(76, 25);
            this.TestPaperCut_button.TabIndex = 6;
            this.TestPaperCut_button.Text = "Отрезать";
            this.TestPaperCut_button.UseVisualStyleBackColor = true;
            this.TestPaperCut_button.Click += new System.EventHandler(this.Button_PaperCut);
            // 
            // TestAutoReceipt_group
            // 
            this.TestAutoReceipt_group.Controls.Add(this.TestAutoReceipt_panel);
            this.TestAutoReceipt_group.Location = new System.Drawing.Point(3, 145);
            this.TestAutoReceipt_group.Name = "TestAutoReceipt_group";
            this.TestAutoReceipt_group.Size = new System.Drawing.Size(276, 152);
            this.TestAutoReceipt_group.TabIndex = 3;
            this.TestAutoReceipt_group.Text = "Автоматические чеки";
            // 
            // TestAutoReceipt_panel
            // 
            this.TestAutoReceipt_panel.Controls.Add(this.TestAutoReceiptItem_panel);
            this.TestAutoReceipt_panel.Controls.Add(this.TestAutoReceiptExec_panel);
            this.TestAutoReceipt_panel.Location = new System.Drawing.Point(6, 19);
            this.TestAutoReceipt_panel.Name = "TestAutoReceipt_panel";
            this.TestAutoReceipt_panel.Size = new System.Drawing.Size(264, 127);
            this.TestAutoReceipt_panel.TabIndex = 0;
            // 
            // TestAutoReceiptItem_panel
            // 
            this.TestAutoReceiptItem_panel.Controls.Add(this.TestAutoReceiptItem_label);
            this.TestAutoReceiptItem_panel.Controls.Add(this.TestAutoReceiptItem_text);
            this.TestAutoReceiptItem_panel.Location = new System.Drawing.Point(3, 3);
            this.TestAutoReceiptItem_panel.Name = "TestAutoReceiptItem_panel";
            this.TestAutoReceiptItem_panel.Size = new System.Drawing.Size(258, 29);
            this.TestAutoReceiptItem_panel.TabIndex = 0;
            // 
            // TestAutoReceiptItem_label
            // 
            this.TestAutoReceiptItem_label.AutoSize = true;
            this.TestAutoReceiptItem_label.Location = new System.Drawing.Point(3, 7);
            this.TestAutoReceiptItem_label.Name = "TestAutoReceiptItem_label";
            this.TestAutoReceiptItem_label.Size = new System.Drawing.Size(46, 15);
            this.TestAutoReceiptItem_label.TabIndex = 0;
            this.TestAutoReceiptItem_label.Text = "Товар:";
            // 
            // TestAutoReceiptItem_text
            // 
            this.TestAutoReceiptItem_text.Location = new System.Drawing.Point(55, 3);
            this.TestAutoReceiptItem_text.Name = "TestAutoReceiptItem_text";
            this.TestAutoReceiptItem_text.Size = new System.Drawing.Size(200, 23);
            this.TestAutoReceiptItem_text.TabIndex = 1;
            // 
            // TestAutoReceiptExec_panel
            // 
            this.TestAutoReceiptExec_panel.Controls.Add(this.TestAutoReceiptItems_label);
            this.TestAutoReceiptExec_panel.Controls.Add(this.TestAutoReceiptItems_numeric);
            this.TestAutoReceiptExec_panel.Controls.Add(this.TestAutoReceiptRepeat_label);
            this.TestAutoReceiptExec_panel.Controls.Add(this.TestAutoReceiptRepeat_numeric);
            this.TestAutoReceiptExec_panel.Controls.Add(this.TestAutoReceipt_button);
            this.TestAutoReceiptExec_panel.Location = new System.Drawing.Point(3, 37);
            this.TestAutoReceiptExec_panel.Name = "TestAutoReceiptExec_panel";
            this.TestAutoReceiptExec_panel.Size = new System.Drawing.Size(195, 87);
            this.TestAutoReceiptExec_panel.TabIndex = 1;
            // 
            // TestAutoReceiptItems_label
            // 
            this.TestAutoReceiptItems_label.AutoSize = true;
            this.TestAutoReceiptItems_label.Location = new System.Drawing.Point(3, 7);
            this.TestAutoReceiptItems_label.Name = "TestAutoReceiptItems_label";
            this.TestAutoReceiptItems_label.Size = new System.Drawing.Size(109, 15);
            this.TestAutoReceiptItems_label.TabIndex = 0;
            this.TestAutoReceiptItems_label.Text = "Позиций в чеке:";
            // 
            // TestAutoReceiptItems_numeric
            // 
            this.TestAutoReceiptItems_numeric.Location = new System.Drawing.Point(118, 3);
            this.TestAutoReceiptItems_numeric.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.TestAutoReceiptItems_numeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TestAutoReceiptItems_numeric.Name = "TestAutoReceiptItems_numeric";
            this.TestAutoReceiptItems_numeric.Size = new System.Drawing.Size(60, 23);
            this.TestAutoReceiptItems_numeric.TabIndex = 1;
            this.TestAutoReceiptItems_numeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TestAutoReceiptItems_numeric.ValueChanged += new System.EventHandler(this.TestAutoReceiptItems_numeric_ValueChanged);
            // 
            // TestAutoReceiptRepeat_label
            // 
            this.TestAutoReceiptRepeat_label.AutoSize = true;
            this.TestAutoReceiptRepeat_label.Location = new System.Drawing.Point(3, 35);
            this.TestAutoReceiptRepeat_label.Name = "TestAutoReceiptRepeat_label";
            this.TestAutoReceiptRepeat_label.Size = new System.Drawing.Size(123, 15);
            this.TestAutoReceiptRepeat_label.TabIndex = 2;
            this.TestAutoReceiptRepeat_label.Text = "Количество чеков:";
            // 
            // TestAutoReceiptRepeat_numeric
            // 
            this.TestAutoReceiptRepeat_numeric.Location = new System.Drawing.Point(132, 31);
            this.TestAutoReceiptRepeat_numeric.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.TestAutoReceiptRepeat_numeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TestAutoReceiptRepeat_numeric.Name = "TestAutoReceiptRepeat_numeric";
            this.TestAutoReceiptRepeat_numeric.Size = new System.Drawing.Size(60, 23);
            this.TestAutoReceiptRepeat_numeric.TabIndex = 3;
            this.TestAutoReceiptRepeat_numeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // TestAutoReceipt_button
            // 
            this.TestAutoReceipt_button.Location = new System.Drawing.Point(3, 59);
            this.TestAutoReceipt_button.Name = "TestAutoReceipt_button";
            this.TestAutoReceipt_button.Size = new System.Drawing.Size(75, 25);
            this.TestAutoReceipt_button.TabIndex = 4;
            this.TestAutoReceipt_button.Text = "Запуск";
            this.TestAutoReceipt_button.UseVisualStyleBackColor = true;
            this.TestAutoReceipt_button.Click += new System.EventHandler(this.Button_AutoReceipt_Click);
            // 
            // TestFirmware_group
            // 
            this.TestFirmware_group.Controls.Add(this.TestFirmware_panel);
            this.TestFirmware_group.Location = new System.Drawing.Point(458, 145);
            this.TestFirmware_group.Name = "TestFirmware_group";
            this.TestFirmware_group.Size = new System.Drawing.Size(278, 166);
            this.TestFirmware_group.TabIndex = 4;
            this.TestFirmware_group.Text = "Прошивка";
            // 
            // TestFirmware_panel
            // 
            this.TestFirmware_panel.Controls.Add(this.TestFirmwareFile_text);
            this.TestFirmware_panel.Controls.Add(this.TestFirmwareDownload_button);
            this.TestFirmware_panel.Controls.Add(this.TestFirmwareStatus_button);
            this.TestFirmware_panel.Controls.Add(this.TestFirmwareInstall_button);
            this.TestFirmware_panel.Controls.Add(this.TestFirmwareUpdate_button);
            this.TestFirmware_panel.Controls.Add(this.TestFirmwareUpload_button);
            this.TestFirmware_panel.Controls.Add(this.TestFirmwareCRC_check);
            this.TestFirmware_panel.Controls.Add(this.TestFirmwareCRC_text);
            this.TestFirmware_panel.Controls.Add(this.TestFirmwareSettings_check);
            this.TestFirmware_panel.Location = new System.Drawing.Point(6, 19);
            this.TestFirmware_panel.Name = "TestFirmware_panel";
            this.TestFirmware_panel.Size = new System.Drawing.Size(266, 141);
            this.TestFirmware_panel.TabIndex = 0;
            // 
            // TestFirmwareFile_text
            // 
            this.TestFirmwareFile_text.Location = new System.Drawing.Point(3, 3);
            this.TestFirmwareFile_text.Name = "TestFirmwareFile_text";
            this.TestFirmwareFile_text.Size = new System.Drawing.Size(250, 23);
            this.TestFirmwareFile_text.TabIndex = 0;
            this.TestFirmwareFile_text.TextChanged += new System.EventHandler(this.TextBox_FW_File_TextChanged);
            // 
            // TestFirmwareDownload_button
            // 
            this.TestFirmwareDownload_button.Location = new System.Drawing.Point(3, 31);
            this.TestFirmwareDownload_button.Name = "TestFirmwareDownload_button";
            this.TestFirmwareDownload_button.Size = new System.Drawing.Size(83, 25);
            this.TestFirmwareDownload_button.TabIndex = 1;
            this.TestFirmwareDownload_button.Text = "Загрузить";
            this.TestFirmwareDownload_button.UseVisualStyleBackColor = true;
            this.TestFirmwareDownload_button.Click += new System.EventHandler(this.Button_FW_Download_Click);
            // 
            // TestFirmwareStatus_button
            // 
            this.TestFirmwareStatus_button.Location = new System.Drawing.Point(92, 31);
            this.TestFirmwareStatus_button.Name = "TestFirmwareStatus_button";
            this.TestFirmwareStatus_button.Size = new System.Drawing.Size(75, 25);
            this.TestFirmwareStatus_button.TabIndex = 2;
            this.TestFirmwareStatus_button.Text = "Статус";
            this.TestFirmwareStatus_button.UseVisualStyleBackColor = true;
            this.TestFirmwareStatus_button.Click += new System.EventHandler(this.Button_FW_Status_Click);
            // 
            // TestFirmwareInstall_button
            // 
            this.TestFirmwareInstall_button.Location = new System.Drawing.Point(173, 31);
            this.TestFirmwareInstall_button.Name = "TestFirmwareInstall_button";
            this.TestFirmwareInstall_button.Size = new System.Drawing.Size(90, 25);
            this.TestFirmwareInstall_button.TabIndex = 3;
            this.TestFirmwareInstall_button.Text = "Установить";
            this.TestFirmwareInstall_button.UseVisualStyleBackColor = true;
            this.TestFirmwareInstall_button.Click += new System.EventHandler(this.Button_Do_Update_Click);
            // 
            // TestFirmwareUpdate_button
            // 
            this.TestFirmwareUpdate_button.Location = new System.Drawing.Point(3, 61);
            this.TestFirmwareUpdate_button.Name = "TestFirmwareUpdate_button";
            this.TestFirmwareUpdate_button.Size = new System.Drawing.Size(76, 25);
            this.TestFirmwareUpdate_button.TabIndex = 4;
            this.TestFirmwareUpdate_button.Text = "Обновить";
            this.TestFirmwareUpdate_button.UseVisualStyleBackColor = true;
            this.TestFirmwareUpdate_button.Click += new System.EventHandler(this.Button_FW_Download_Click);
            // 
            // TestFirmwareUpload_button
            // 
            this.TestFirmwareUpload_button.Location = new System.Drawing.Point(85, 61);
            this.TestFirmwareUpload_button.Name = "TestFirmwareUpload_button";
            this.TestFirmwareUpload_button.Size = new System.Drawing.Size(83, 25);
            this.TestFirmwareUpload_button.TabIndex = 5;
            this.TestFirmwareUpload_button.Text = "Выгрузить";
            this.TestFirmwareUpload_button.UseVisualStyleBackColor = true;
            this.TestFirmwareUpload_button.Click += new System.EventHandler(this.Button_FW_Upload_Click);
            // 
            // TestFirmwareCRC_check
            // 
            this.TestFirmwareCRC_check.AutoSize = true;
            this.TestFirmwareCRC_check.Location = new System.Drawing.Point(3, 93);
            this.TestFirmwareCRC_check.Name = "TestFirmwareCRC_check";
            this.TestFirmwareCRC_check.Size = new System.Drawing.Size(66, 19);
            this.TestFirmwareCRC_check.TabIndex = 6;
            this.TestFirmwareCRC_check.Text = "CRC32:";
            this.TestFirmwareCRC_check.UseVisualStyleBackColor = true;
            // 
            // TestFirmwareCRC_text
            // 
            this.TestFirmwareCRC_text.Location = new System.Drawing.Point(75, 91);
            this.TestFirmwareCRC_text.MaxLength = 8;
            this.TestFirmwareCRC_text.Name = "TestFirmwareCRC_text";
            this.TestFirmwareCRC_text.Size = new System.Drawing.Size(80, 23);
            this.TestFirmwareCRC_text.TabIndex = 7;
            // 
            // TestFirmwareSettings_check
            // 
            this.TestFirmwareSettings_check.AutoSize = true;
            this.TestFirmwareSettings_check.Location = new System.Drawing.Point(3, 119);
            this.TestFirmwareSettings_check.Name = "TestFirmwareSettings_check";
            this.TestFirmwareSettings_check.Size = new System.Drawing.Size(157, 19);
            this.TestFirmwareSettings_check.TabIndex = 8;
            this.TestFirmwareSettings_check.Text = "Сохранить настройки";
            this.TestFirmwareSettings_check.UseVisualStyleBackColor = true;
            // 
            // TestLicense_group
            // 
            this.TestLicense_group.Controls.Add(this.TestLicense_panel);
            this.TestLicense_group.Location = new System.Drawing.Point(773, 145);
            this.TestLicense_group.Name = "TestLicense_group";
            this.TestLicense_group.Size = new System.Drawing.Size(291, 168);
            this.TestLicense_group.TabIndex = 5;
            this.TestLicense_group.Text = "Лицензия";
            // 
            // TestLicense_panel
            // 
            this.TestLicense_panel.Controls.Add(this.TestLicense_button);
            this.TestLicense_panel.Controls.Add(this.TestLicense_label1);
            this.TestLicense_panel.Controls.Add(this.TestLicense_text1);
            this.TestLicense_panel.Controls.Add(this.TestLicense_label2);
            this.TestLicense_panel.Controls.Add(this.TestLicense_text2);
            this.TestLicense_panel.Controls.Add(this.TestLicense_label3);
            this.TestLicense_panel.Controls.Add(this.TestLicense_text3);
            this.TestLicense_panel.Controls.Add(this.TestLicense_label4);
            this.TestLicense_panel.Controls.Add(this.TestLicense_text4);
            this.TestLicense_panel.Location = new System.Drawing.Point(6, 19);
            this.TestLicense_panel.Name = "TestLicense_panel";
            this.TestLicense_panel.Size = new System.Drawing.Size(279, 143);
            this.TestLicense_panel.TabIndex = 0;
            // 
            // TestLicense_button
            // 
            this.TestLicense_button.Location = new System.Drawing.Point(3, 3);
            this.TestLicense_button.Name = "TestLicense_button";
            this.TestLicense_button.Size = new System.Drawing.Size(132, 25);
            this.TestLicense_button.TabIndex = 0;
            this.TestLicense_button.Text = "Считать лицензию";
            this.TestLicense_button.UseVisualStyleBackColor = true;
            this.TestLicense_button.Click += new System.EventHandler(this.TestLicense_button_Click);
            // 
            // TestLicense_label1
            // 
            this.TestLicense_label1.AutoSize = true;
            this.TestLicense_label1.Location = new System.Drawing.Point(3, 37);
            this.TestLicense_label1.Name = "TestLicense_label1";
            this.TestLicense_label1.Size = new System.Drawing.Size(60, 15);
            this.TestLicense_label1.TabIndex = 1;
            this.TestLicense_label1.Text = "Создана:";
            this.TestLicense_label1.Visible = false;
            // 
            // TestLicense_text1
            // 
            this.TestLicense_text1.Location = new System.Drawing.Point(69, 33);
            this.TestLicense_text1.Name = "TestLicense_text1";
            this.TestLicense_text1.ReadOnly = true;
            this.TestLicense_text1.Size = new System.Drawing.Size(200, 23);
            this.TestLicense_text1.TabIndex = 2;
            this.TestLicense_text1.Visible = false;
            // 
            // TestLicense_label2
            // 
            this.TestLicense_label2.AutoSize = true;
            this.TestLicense_label2.Location = new System.Drawing.Point(3, 65);
            this.TestLicense_label2.Name = "TestLicense_label2";
            this.TestLicense_label2.Size = new System.Drawing.Size(53, 15);
            this.TestLicense_label2.TabIndex = 3;
            this.TestLicense_label2.Text = "Период:";
            this.TestLicense_label2.Visible = false;
            // 
            // TestLicense_text2
            // 
            this.TestLicense_text2.Location = new System.Drawing.Point(62, 61);
            this.TestLicense_text2.Name = "TestLicense_text2";
            this.TestLicense_text2.ReadOnly = true;
            this.TestLicense_text2.Size = new System.Drawing.Size(200, 23);
            this.TestLicense_text2.TabIndex = 4;
            this.TestLicense_text2.Visible = false;
            // 
            // TestLicense_label3
            // 
            this.TestLicense_label3.AutoSize = true;
            this.TestLicense_label3.Location = new System.Drawing.Point(3, 93);
            this.TestLicense_label3.Name = "TestLicense_label3";
            this.TestLicense_label3.Size = new System.Drawing.Size(67, 15);
            this.TestLicense_label3.TabIndex = 5;
            this.TestLicense_label3.Text = "Прошивки:";
            this.TestLicense_label3.Visible = false;
            // 
            // TestLicense_text3
            // 
            this.TestLicense_text3.Location = new System.Drawing.Point(76, 89);
            this.TestLicense_text3.Name = "TestLicense_text3";
            this.TestLicense_text3.ReadOnly = true;
            this.TestLicense_text3.Size = new System.Drawing.Size(200, 23);
            this.TestLicense_text3.TabIndex = 6;
            this.TestLicense_text3.Visible = false;
            // 
            // TestLicense_label4
            // 
            this.TestLicense_label4.AutoSize = true;
            this.TestLicense_label4.Location = new System.Drawing.Point(3, 121);
            this.TestLicense_label4.Name = "TestLicense_label4";
            this.TestLicense_label4.Size = new System.Drawing.Size(60, 15);
            this.TestLicense_label4.TabIndex = 7;
            this.TestLicense_label4.Text = "Счетчик:";
            this.TestLicense_label4.Visible = false;
            // 
            // TestLicense_text4
            // 
            this.TestLicense_text4.Location = new System.Drawing.Point(69, 117);
            this.TestLicense_text4.Name = "TestLicense_text4";
            this.TestLicense_text4.ReadOnly = true;
            this.TestLicense_text4.Size = new System.Drawing.Size(200, 23);
            this.TestLicense_text4.TabIndex = 8;
            this.TestLicense_text4.Visible = false;
            // 
            // Setup_Page
            // 
            this.Setup_Page.AutoScroll = true;
            this.Setup_Page.Controls.Add(this.Setup_TableLayoutPanel);
            this.Setup_Page.Location = new System.Drawing.Point(4, 22);
            this.Setup_Page.Name = "Setup_Page";
            this.Setup_Page.Padding = new System.Windows.Forms.Padding(3);
            this.Setup_Page.Size = new System.Drawing.Size(1092, 540);
            this.Setup_Page.TabIndex = 3;
            this.Setup_Page.Text = "Настройки";
            this.Setup_Page.UseVisualStyleBackColor = true;
            // 
            // Setup_TableLayoutPanel
            // 
            this.Setup_TableLayoutPanel.AutoScroll = true;
            this.Setup_TableLayoutPanel.ColumnCount = 3;
            this.Setup_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Setup_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Setup_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Setup_TableLayoutPanel.Controls.Add(this.SetupLAN_group, 0, 0);
            this.Setup_TableLayoutPanel.Controls.Add(this.SetupOISMgroup, 1, 0);
            this.Setup_TableLayoutPanel.Controls.Add(this.SetupDev_group, 2, 0);
            this.Setup_TableLayoutPanel.Controls.Add(this.SetupOFD_group, 0, 1);
            this.Setup_TableLayoutPanel.Controls.Add(this.SetupOKP_group, 1, 1);
            this.Setup_TableLayoutPanel.Controls.Add(this.SetupButtons_panel, 0, 2);
            this.Setup_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Setup_TableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.Setup_TableLayoutPanel.Name = "Setup_TableLayoutPanel";
            this.Setup_TableLayoutPanel.RowCount = 3;
            this.Setup_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Setup_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Setup_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Setup_TableLayoutPanel.SetColumnSpan(this.SetupButtons_panel, 2);
            this.Setup_TableLayoutPanel.SetRowSpan(this.SetupDev_group, 3);
            this.Setup_TableLayoutPanel.Size = new System.Drawing.Size(1086, 534);
            this.Setup_TableLayoutPanel.TabIndex = 0;
            // 
            // SetupLAN_group
            // 
            this.SetupLAN_group.Controls.Add(this.SetupLAN_panel);
            this.SetupLAN_group.Location = new System.Drawing.Point(3, 3);
            this.SetupLAN_group.Name = "SetupLAN_group";
            this.SetupLAN_group.Size = new System.Drawing.Size(334, 118);
            this.SetupLAN_group.TabIndex = 0;
            this.SetupLAN_group.Text = "Сеть (LAN)";
            // 
            // SetupLAN_panel
            // 
            this.SetupLAN_panel.Controls.Add(this.SetupLAN_checkedList);
            this.SetupLAN_panel.Location = new System.Drawing.Point(6, 19);
            this.SetupLAN_panel.Name = "SetupLAN_panel";
            this.SetupLAN_panel.Size = new System.Drawing.Size(322, 93);
            this.SetupLAN_panel.TabIndex = 0;
            // 
            // SetupLAN_checkedList
            // 
            this.SetupLAN_checkedList.CheckOnClick = true;
            this.SetupLAN_checkedList.FormattingEnabled = true;
            this.SetupLAN_checkedList.Items.AddRange(new object[] {
            "IP-адрес",
            "Маска",
            "Порт",
            "DNS",
            "Шлюз"});
            this.SetupLAN_checkedList.Location = new System.Drawing.Point(0, 0);
            this.SetupLAN_checkedList.Name = "SetupLAN_checkedList";
            this.SetupLAN_checkedList.Size = new System.Drawing.Size(120, 93);
            this.SetupLAN_checkedList.TabIndex = 0;
            // 
            // SetupOISMgroup
            // 
            this.SetupOISMgroup.Controls.Add(this.SetupOISMpanel);
            this.SetupOISMgroup.Location = new System.Drawing.Point(343, 3);
            this.SetupOISMgroup.Name = "SetupOISMgroup";
            this.SetupOISMgroup.Size = new System.Drawing.Size(334, 64);
            this.SetupOISMgroup.TabIndex = 1;
            this.SetupOISMgroup.Text = "ОИСМ";
            // 
            // SetupOISMpanel
            // 
            this.SetupOISMpanel.Controls.Add(this.SetupOISMcheckedList);
            this.SetupOISMpanel.Location = new System.Drawing.Point(6, 19);
            this.SetupOISMpanel.Name = "SetupOISMpanel";
            this.SetupOISMpanel.Size = new System.Drawing.Size(322, 39);
            this.SetupOISMpanel.TabIndex = 0;
            // 
            // SetupOISMcheckedList
            // 
            this.SetupOISMcheckedList.CheckOnClick = true;
            this.SetupOISMcheckedList.FormattingEnabled = true;
            this.SetupOISMcheckedList.Items.AddRange(new object[] {
            "Адрес ОИСМ",
            "Порт ОИСМ"});
            this.SetupOISMcheckedList.Location = new System.Drawing.Point(0, 0);
            this.SetupOISMcheckedList.Name = "SetupOISMcheckedList";
            this.SetupOISMcheckedList.Size = new System.Drawing.Size(120, 39);
            this.SetupOISMcheckedList.TabIndex = 0;
            // 
            // SetupDev_group
            // 
            this.SetupDev_group.Location = new System.Drawing.Point(683, 3);
            this.SetupDev_group.Name = "SetupDev_group";
            this.SetupDev_group.Size = new System.Drawing.Size(340, 440);
            this.SetupDev_group.TabIndex = 2;
            this.SetupDev_group.Text = "Настройки устройства";
            // 
            // SetupOFD_group
            // 
            this.SetupOFD_group.Controls.Add(this.SetupOFD_panel);
            this.SetupOFD_group.Controls.Add(this.SetupOFDClient_check);
            this.SetupOFD_group.Controls.Add(this.SetupOFDClient_panel);
            this.SetupOFD_group.Location = new System.Drawing.Point(3, 127);
            this.SetupOFD_group.Name = "SetupOFD_group";
            this.SetupOFD_group.Size = new System.Drawing.Size(334, 130);
            this.SetupOFD_group.TabIndex = 3;
            this.SetupOFD_group.Text = "ОФД";
            // 
            // SetupOFD_panel
            // 
            this.SetupOFD_panel.Controls.Add(this.SetupOFD_checkedList);
            this.SetupOFD_panel.Location = new System.Drawing.Point(6, 19);
            this.SetupOFD_panel.Name = "SetupOFD_panel";
            this.SetupOFD_panel.Size = new System.Drawing.Size(322, 75);
            this.SetupOFD_panel.TabIndex = 0;
            // 
            // SetupOFD_checkedList
            // 
            this.SetupOFD_checkedList.CheckOnClick = true;
            this.SetupOFD_checkedList.FormattingEnabled = true;
            this.SetupOFD_checkedList.Items.AddRange(new object[] {
            "Адрес ОФД",
            "Порт ОФД",
            "Таймер ОФД",
            "Таймер ФН"});
            this.SetupOFD_checkedList.Location = new System.Drawing.Point(0, 0);
            this.SetupOFD_checkedList.Name = "SetupOFD_checkedList";
            this.SetupOFD_checkedList.Size = new System.Drawing.Size(120, 75);
            this.SetupOFD_checkedList.TabIndex = 0;
            // 
            // SetupOFDClient_check
            // 
            this.SetupOFDClient_check.AutoSize = true;
            this.SetupOFDClient_check.Checked = true;
            this.SetupOFDClient_check.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SetupOFDClient_check.Location = new System.Drawing.Point(6, 102);
            this.SetupOFDClient_check.Name = "SetupOFDClient_check";
            this.SetupOFDClient_check.Size = new System.Drawing.Size(73, 19);
            this.SetupOFDClient_check.TabIndex = 1;
            this.SetupOFDClient_check.Text = "Клиент:";
            this.SetupOFDClient_check.UseVisualStyleBackColor = true;
            this.SetupOFDClient_check.CheckedChanged += new System.EventHandler(this.Setup_OFDClient_CheckedChanged);
            // 
            // SetupOFDClient_panel
            // 
            this.SetupOFDClient_panel.Controls.Add(this.SetupOFDClientInternal_radio);
            this.SetupOFDClient_panel.Controls.Add(this.SetupOFDClientExternal_radio);
            this.SetupOFDClient_panel.Location = new System.Drawing.Point(85, 99);
            this.SetupOFDClient_panel.Name = "SetupOFDClient_panel";
            this.SetupOFDClient_panel.Size = new System.Drawing.Size(179, 25);
            this.SetupOFDClient_panel.TabIndex = 2;
            // 
            // SetupOFDClientInternal_radio
            // 
            this.SetupOFDClientInternal_radio.AutoSize = true;
            this.SetupOFDClientInternal_radio.Checked = true;
            this.SetupOFDClientInternal_radio.Location = new System.Drawing.Point(3, 3);
            this.SetupOFDClientInternal_radio.Name = "SetupOFDClientInternal_radio";
            this.SetupOFDClientInternal_radio.Size = new System.Drawing.Size(94, 19);
            this.SetupOFDClientInternal_radio.TabIndex = 0;
            this.SetupOFDClientInternal_radio.TabStop = true;
            this.SetupOFDClientInternal_radio.Text = "Внутренний";
            this.SetupOFDClientInternal_radio.UseVisualStyleBackColor = true;
            // 
            // SetupOFDClientExternal_radio
            // 
            this.SetupOFDClientExternal_radio.AutoSize = true;
            this.SetupOFDClientExternal_radio.Location = new System.Drawing.Point(103, 3);
            this.SetupOFDClientExternal_radio.Name = "SetupOFDClientExternal_radio";
            this.SetupOFDClientExternal_radio.Size = new System.Drawing.Size(73, 19);
            this.SetupOFDClientExternal_radio.TabIndex = 1;
            this.SetupOFDClientExternal_radio.Text = "Внешний";
            this.SetupOFDClientExternal_radio.UseVisualStyleBackColor = true;
            // 
            // SetupOKP_group
            // 
            this.SetupOKP_group.Controls.Add(this.SetupOKP_panel);
            this.SetupOKP_group.Location = new System.Drawing.Point(343, 127);
            this.SetupOKP_group.Name = "SetupOKP_group";
            this.SetupOKP_group.Size = new System.Drawing.Size(334, 64);
            this.SetupOKP_group.TabIndex = 4;
            this.SetupOKP_group.Text = "ОКП";
            // 
            // SetupOKP_panel
            // 
            this.SetupOKP_panel.Controls.Add(this.SetupOKP_checkedList);
            this.SetupOKP_panel.Location = new System.Drawing.Point(6, 19);
            this.SetupOKP_panel.Name = "SetupOKP_panel";
            this.SetupOKP_panel.Size = new System.Drawing.Size(322, 39);
            this.SetupOKP_panel.TabIndex = 0;
            // 
            // SetupOKP_checkedList
            // 
            this.SetupOKP_checkedList.CheckOnClick = true;
            this.SetupOKP_checkedList.FormattingEnabled = true;
            this.SetupOKP_checkedList.Items.AddRange(new object[] {
            "Адрес ОКП",
            "Порт ОКП"});
            this.SetupOKP_checkedList.Location = new System.Drawing.Point(0, 0);
            this.SetupOKP_checkedList.Name = "SetupOKP_checkedList";
            this.SetupOKP_checkedList.Size = new System.Drawing.Size(120, 39);
            this.SetupOKP_checkedList.TabIndex = 0;
            // 
            // SetupButtons_panel
            // 
            this.SetupButtons_panel.Controls.Add(this.SetupLANGet_button);
            this.SetupButtons_panel.Controls.Add(this.SetupLANSet_button);
            this.SetupButtons_panel.Controls.Add(this.SetupDeviceGet_button);
            this.SetupButtons_panel.Controls.Add(this.SetupDeviceSet_button);
            this.SetupButtons_panel.Location = new System.Drawing.Point(3, 263);
            this.SetupButtons_panel.Name = "SetupButtons_panel";
            this.SetupButtons_panel.Size = new System.Drawing.Size(272, 61);
            this.SetupButtons_panel.TabIndex = 5;
            // 
            // SetupLANGet_button
            // 
            this.SetupLANGet_button.Location = new System.Drawing.Point(3, 3);
            this.SetupLANGet_button.Name = "SetupLANGet_button";
            this.SetupLANGet_button.Size = new System.Drawing.Size(130, 25);
            this.SetupLANGet_button.TabIndex = 0;
            this.SetupLANGet_button.Text = "Считать сеть";
            this.SetupLANGet_button.UseVisualStyleBackColor = true;
            this.SetupLANGet_button.Click += new System.EventHandler(this.SetupLANGet_button_Click);
            // 
            // SetupLANSet_button
            // 
            this.SetupLANSet_button.Location = new System.Drawing.Point(139, 3);
            this.SetupLANSet_button.Name = "SetupLANSet_button";
            this.SetupLANSet_button.Size = new System.Drawing.Size(130, 25);
            this.SetupLANSet_button.TabIndex = 1;
            this.SetupLANSet_button.Text = "Записать сеть";
            this.SetupLANSet_button.UseVisualStyleBackColor = true;
            this.SetupLANSet_button.Click += new System.EventHandler(this.SetupLANSet_button_Click);
            // 
            // SetupDeviceGet_button
            // 
            this.SetupDeviceGet_button.Location = new System.Drawing.Point(3, 33);
            this.SetupDeviceGet_button.Name = "SetupDeviceGet_button";
            this.SetupDeviceGet_button.Size = new System.Drawing.Size(130, 25);
            this.SetupDeviceGet_button.TabIndex = 2;
            this.SetupDeviceGet_button.Text = "Считать настройки";
            this.SetupDeviceGet_button.UseVisualStyleBackColor = true;
            this.SetupDeviceGet_button.Click += new System.EventHandler(this.SetupDeviceGet_button_Click);
            // 
            // SetupDeviceSet_button
            // 
            this.SetupDeviceSet_button.Location = new System.Drawing.Point(139, 33);
            this.SetupDeviceSet_button.Name = "SetupDeviceSet_button";
            this.SetupDeviceSet_button.Size = new System.Drawing.Size(130, 25);
            this.SetupDeviceSet_button.TabIndex = 3;
            this.SetupDeviceSet_button.Text = "Записать настройки";
            this.SetupDeviceSet_button.UseVisualStyleBackColor = true;
            this.SetupDeviceSet_button.Click += new System.EventHandler(this.SetupDeviceSet_button_Click);
            // 
            // Header_page
            // 
            this.Header_page.AutoScroll = true;
            this.Header_page.Controls.Add(this.Header_group);
            this.Header_page.Controls.Add(this.HeaderLogo_group);
            this.Header_page.Controls.Add(this.HeaderPicture_group);
            this.Header_page.Location = new System.Drawing.Point(4, 22);
            this.Header_page.Name = "Header_page";
            this.Header_page.Padding = new System.Windows.Forms.Padding(3);
            this.Header_page.Size = new System.Drawing.Size(1092, 540);
            this.Header_page.TabIndex = 4;
            this.Header_page.Text = "Заголовок";
            this.Header_page.UseVisualStyleBackColor = true;
            // 
            // Header_group
            // 
            this.Header_group.Controls.Add(this.Header_panel);
            this.Header_group.Location = new System.Drawing.Point(3, 3);
            this.Header_group.Name = "Header_group";
            this.Header_group.Size = new System.Drawing.Size(591, 329);
            this.Header_group.TabIndex = 0;
            this.Header_group.Text = "Заголовок чека";
            // 
            // Header_panel
            // 
            this.Header_panel.Controls.Add(this.HeaderSelect_panel);
            this.Header_panel.Controls.Add(this.HeaderLines_panel);
            this.Header_panel.Controls.Add(this.HeaderList_panel);
            this.Header_panel.Controls.Add(this.HeaderFormat_panel);
            this.Header_panel.Controls.Add(this.HeaderGet_button);
            this.Header_panel.Controls.Add(this.HeaderSet_button);
            this.Header_panel.Controls.Add(this.HeaderDelete_button);
            this.Header_panel.Location = new System.Drawing.Point(6, 19);
            this.Header_panel.Name = "Header_panel";
            this.Header_panel.Size = new System.Drawing.Size(579, 304);
            this.Header_panel.TabIndex = 0;
            // 
            // HeaderSelect_panel
            // 
            this.HeaderSelect_panel.Controls.Add(this.Header1_radio);
            this.HeaderSelect_panel.Controls.Add(this.Header2_radio);
            this.HeaderSelect_panel.Controls.Add(this.Header3_radio);
            this.HeaderSelect_panel.Controls.Add(this.Header4_radio);
            this.HeaderSelect_panel.Location = new System.Drawing.Point(3, 3);
            this.HeaderSelect_panel.Name = "HeaderSelect_panel";
            this.HeaderSelect_panel.Size = new System.Drawing.Size(428, 25);
            this.HeaderSelect_panel.TabIndex = 0;
            // 
            // Header1_radio
            // 
            this.Header1_radio.AutoSize = true;
            this.Header1_radio.Checked = true;
            this.Header1_radio.Location = new System.Drawing.Point(3, 3);
            this.Header1_radio.Name = "Header1_radio";
            this.Header1_radio.Size = new System.Drawing.Size(101, 19);
            this.Header1_radio.TabIndex = 0;
            this.Header1_radio.TabStop = true;
            this.Header1_radio.Text = "Заголовок 1";
            this.Header1_radio.UseVisualStyleBackColor = true;
            this.Header1_radio.CheckedChanged += new System.EventHandler(this.Header_radio_CheckedChanged);
            // 
            // Header2_radio
            // 
            this.Header2_radio.AutoSize = true;
            this.Header2_radio.Location = new System.Drawing.Point(110, 3);
            this.Header2_radio.Name = "Header2_radio";
            this.Header2_radio.Size = new System.Drawing.Size(101, 19);
            this.Header2_radio.TabIndex = 1;
            this.Header2_radio.Text = "Заголовок 2";
            this.Header2_radio.UseVisualStyleBackColor = true;
            this.Header2_radio.CheckedChanged += new System.EventHandler(this.Header_radio_CheckedChanged);
            // 
            // Header3_radio
            // 
            this.Header3_radio.AutoSize = true;
            this.Header3_radio.Location = new System.Drawing.Point(217, 3);
            this.Header3_radio.Name = "Header3_radio";
            this.Header3_radio.Size = new System.Drawing.Size(101, 19);
            this.Header3_radio.TabIndex = 2;
            this.Header3_radio.Text = "Заголовок 3";
            this.Header3_radio.UseVisualStyleBackColor = true;
            this.Header3_radio.CheckedChanged += new System.EventHandler(this.Header_radio_CheckedChanged);
            // 
            // Header4_radio
            // 
            this.Header4_radio.AutoSize = true;
            this.Header4_radio.Location = new System.Drawing.Point(324, 3);
            this.Header4_radio.Name = "Header4_radio";
            this.Header4_radio.Size = new System.Drawing.Size(101, 19);
            this.Header4_radio.TabIndex = 3;
            this.Header4_radio.Text = "Заголовок 4";
            this.Header4_radio.UseVisualStyleBackColor = true;
            this.Header4_radio.CheckedChanged += new System.EventHandler(this.Header_radio_CheckedChanged);
            // 
            // HeaderLines_panel
            // 
            this.HeaderLines_panel.Controls.Add(this.HeaderLines_label);
            this.HeaderLines_panel.Location = new System.Drawing.Point(3, 33);
            this.HeaderLines_panel.Name = "HeaderLines_panel";
            this.HeaderLines_panel.Size = new System.Drawing.Size(367, 21);
            this.HeaderLines_panel.TabIndex = 1;
            // 
            // HeaderLines_label
            // 
            this.HeaderLines_label.AutoSize = true;
            this.HeaderLines_label.Location = new System.Drawing.Point(3, 3);
            this.HeaderLines_label.Name = "HeaderLines_label";
            this.HeaderLines_label.Size = new System.Drawing.Size(361, 15);
            this.HeaderLines_label.TabIndex = 0;
            this.HeaderLines_label.Text = "Строки 1-10: шесть колонок атрибутов и текст строки";
            // 
            // HeaderList_panel
            // 
            this.HeaderList_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HeaderList_panel.Location = new System.Drawing.Point(3, 59);
            this.HeaderList_panel.Name = "HeaderList_panel";
            this.HeaderList_panel.Size = new System.Drawing.Size(520, 153);
            this.HeaderList_panel.TabIndex = 2;
            // 
            // HeaderFormat_panel
            // 
            this.HeaderFormat_panel.Controls.Add(this.groupBox_HeaderInverse);
            this.HeaderFormat_panel.Controls.Add(this.groupBox_CharWidth);
            this.HeaderFormat_panel.Controls.Add(this.groupBox_CharHeight);
            this.HeaderFormat_panel.Controls.Add(this.groupBox_HeaderFont);
            this.HeaderFormat_panel.Controls.Add(this.groupBox_HeaderUnderline);
            this.HeaderFormat_panel.Controls.Add(this.groupBox_HeaderAlign);
            this.HeaderFormat_panel.Location = new System.Drawing.Point(3, 217);
            this.HeaderFormat_panel.Name = "HeaderFormat_panel";
            this.HeaderFormat_panel.Size = new System.Drawing.Size(573, 54);
            this.HeaderFormat_panel.TabIndex = 3;
            // 
            // groupBox_HeaderInverse
            // 
            this.groupBox_HeaderInverse.Controls.Add(this.checkBox_HeaderInverse);
            this.groupBox_HeaderInverse.Location = new System.Drawing.Point(3, 3);
            this.groupBox_HeaderInverse.Name = "groupBox_HeaderInverse";
            this.groupBox_HeaderInverse.Size = new System.Drawing.Size(57, 44);
            this.groupBox_HeaderInverse.TabIndex = 0;
            this.groupBox_HeaderInverse.Text = "Инверсия";
            // 
            // checkBox_HeaderInverse
            // 
            this.checkBox_HeaderInverse.AutoSize = true;
            this.checkBox_HeaderInverse.Location = new System.Drawing.Point(6, 19);
            this.checkBox_HeaderInverse.Name = "checkBox_HeaderInverse";
            this.checkBox_HeaderInverse.Size = new System.Drawing.Size(45, 19);
            this.checkBox_HeaderInverse.TabIndex = 0;
            this.checkBox_HeaderInverse.Text = "Ч/Б";
            this.checkBox_HeaderInverse.UseVisualStyleBackColor = true;
            this.checkBox_HeaderInverse.CheckedChanged += new System.EventHandler(this.CheckBox_HeaderInverse_CheckedChanged);
            // 
            // groupBox_CharWidth
            // 
            this.groupBox_CharWidth.Controls.Add(this.numericUpDown_CharWidth);
            this.groupBox_CharWidth.Location = new System.Drawing.Point(66, 3);
            this.groupBox_CharWidth.Name = "groupBox_CharWidth";
            this.groupBox_CharWidth.Size = new System.Drawing.Size(62, 48);
            this.groupBox_CharWidth.TabIndex = 1;
            this.groupBox_CharWidth.Text = "Ширина";
            // 
            // numericUpDown_CharWidth
            // 
            this.numericUpDown_CharWidth.Location = new System.Drawing.Point(6, 19);
            this.numericUpDown_CharWidth.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_CharWidth.Name = "numericUpDown_CharWidth";
            this.numericUpDown_CharWidth.Size = new System.Drawing.Size(50, 23);
            this.numericUpDown_CharWidth.TabIndex = 0;
            this.numericUpDown_CharWidth.ValueChanged += new System.EventHandler(this.NumericUpDown_CharWidth_ValueChanged);
            // 
            // groupBox_CharHeight
            // 
            this.groupBox_CharHeight.Controls.Add(this.numericUpDown_CharHeight);
            this.groupBox_CharHeight.Location = new System.Drawing.Point(134, 3);
            this.groupBox_CharHeight.Name = "groupBox_CharHeight";
            this.groupBox_CharHeight.Size = new System.Drawing.Size(62, 48);
            this.groupBox_CharHeight.TabIndex = 2;
            this.groupBox_CharHeight.Text = "Высота";
            // 
            // numericUpDown_CharHeight
            // 
            this.numericUpDown_CharHeight.Location = new System.Drawing.Point(6, 19);
            this.numericUpDown_CharHeight.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_CharHeight.Name = "numericUpDown_CharHeight";
            this.numericUpDown_CharHeight.Size = new System.Drawing.Size(50, 23);
            this.numericUpDown_CharHeight.TabIndex = 0;
            this.numericUpDown_CharHeight.ValueChanged += new System.EventHandler(this.NumericUpDown_CharHeight_ValueChanged);
            // 
            // groupBox_HeaderFont
            // 
            this.groupBox_HeaderFont.Controls.Add(this.comboBox_HeaderFont);
            this.groupBox_HeaderFont.Location = new System.Drawing.Point(202, 3);
            this.groupBox_HeaderFont.Name = "groupBox_HeaderFont";
            this.groupBox_HeaderFont.Size = new System.Drawing.Size(122, 48);
            this.groupBox_HeaderFont.TabIndex = 3;
            this.groupBox_HeaderFont.Text = "Шрифт";
            // 
            // comboBox_HeaderFont
            // 
            this.comboBox_HeaderFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_HeaderFont.FormattingEnabled = true;
            this.comboBox_HeaderFont.Items.AddRange(new object[] {
            "Установленный",
            "Стандартный",
            "Мелкий"});
            this.comboBox_HeaderFont.Location = new System.Drawing.Point(6, 19);
            this.comboBox_HeaderFont.Name = "comboBox_HeaderFont";
            this.comboBox_HeaderFont.Size = new System.Drawing.Size(110, 23);
            this.comboBox_HeaderFont.TabIndex = 0;
            this.comboBox_HeaderFont.SelectedIndexChanged += new System.EventHandler(this.ComboBox_HeaderFont_SelectedIndexChanged);
            // 
            // groupBox_HeaderUnderline
            // 
            this.groupBox_HeaderUnderline.Controls.Add(this.comboBox_HeaderUnderline);
            this.groupBox_HeaderUnderline.Location = new System.Drawing.Point(330, 3);
            this.groupBox_HeaderUnderline.Name = "groupBox_HeaderUnderline";
            this.groupBox_HeaderUnderline.Size = new System.Drawing.Size(122, 48);
            this.groupBox_HeaderUnderline.TabIndex = 4;
            this.groupBox_HeaderUnderline.Text = "Подчеркивание";
            // 
            // comboBox_HeaderUnderline
            // 
            this.comboBox_HeaderUnderline.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_HeaderUnderline.FormattingEnabled = true;
            this.comboBox_HeaderUnderline.Items.AddRange(new object[] {
            "Нет",
            "Только текст",
            "Вся строка"});
            this.comboBox_HeaderUnderline.Location = new System.Drawing.Point(6, 19);
            this.comboBox_HeaderUnderline.Name = "comboBox_HeaderUnderline";
            this.comboBox_HeaderUnderline.Size = new System.Drawing.Size(110, 23);
            this.comboBox_HeaderUnderline.TabIndex = 0;
            this.comboBox_HeaderUnderline.SelectedIndexChanged += new System.EventHandler(this.ComboBox_HeaderUnderline_SelectedIndexChanged);
            // 
            // groupBox_HeaderAlign
            // 
            this.groupBox_HeaderAlign.Controls.Add(this.comboBox_HeaderAlign);
            this.groupBox_HeaderAlign.Location = new System.Drawing.Point(458, 3);
            this.groupBox_HeaderAlign.Name = "groupBox_HeaderAlign";
            this.groupBox_HeaderAlign.Size = new System.Drawing.Size(112, 48);
            this.groupBox_HeaderAlign.TabIndex = 5;
            this.groupBox_HeaderAlign.Text = "Выравнивание";
            // 
            // comboBox_HeaderAlign
            // 
            this.comboBox_HeaderAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_HeaderAlign.FormattingEnabled = true;
            this.comboBox_HeaderAlign.Items.AddRange(new object[] {
            "Слева",
            "По центру",
            "Справа"});
            this.comboBox_HeaderAlign.Location = new System.Drawing.Point(6, 19);
            this.comboBox_HeaderAlign.Name = "comboBox_HeaderAlign";
            this.comboBox_HeaderAlign.Size = new System.Drawing.Size(100, 23);
            this.comboBox_HeaderAlign.TabIndex = 0;
            this.comboBox_HeaderAlign.SelectedIndexChanged += new System.EventHandler(this.ComboBox_HeaderAlign_SelectedIndexChanged);
            // 
            // HeaderGet_button
            // 
            this.HeaderGet_button.Location = new System.Drawing.Point(3, 276);
            this.HeaderGet_button.Name = "HeaderGet_button";
            this.HeaderGet_button.Size = new System.Drawing.Size(75, 25);
            this.HeaderGet_button.TabIndex = 4;
            this.HeaderGet_button.Text = "Считать";
            this.HeaderGet_button.UseVisualStyleBackColor = true;
            this.HeaderGet_button.Click += new System.EventHandler(this.HeaderGet_button_Click);
            // 
            // HeaderSet_button
            // 
            this.HeaderSet_button.Location = new System.Drawing.Point(84, 276);
            this.HeaderSet_button.Name = "HeaderSet_button";
            this.HeaderSet_button.Size = new System.Drawing.Size(76, 25);
            this.HeaderSet_button.TabIndex = 5;
            this.HeaderSet_button.Text = "Записать";
            this.HeaderSet_button.UseVisualStyleBackColor = true;
            this.HeaderSet_button.Click += new System.EventHandler(this.HeaderSet_button_Click);
            // 
            // HeaderDelete_button
            // 
            this.HeaderDelete_button.Location = new System.Drawing.Point(166, 276);
            this.HeaderDelete_button.Name = "HeaderDelete_button";
            this.HeaderDelete_button.Size = new System.Drawing.Size(75, 25);
            this.HeaderDelete_button.TabIndex = 6;
            this.HeaderDelete_button.Text = "Удалить";
            this.HeaderDelete_button.UseVisualStyleBackColor = true;
            this.HeaderDelete_button.Click += new System.EventHandler(this.HeaderDelete_button_Click);
            // 
            // HeaderLogo_group
            // 
            this.HeaderLogo_group.Controls.Add(this.HeaderLogo_panel);
            this.HeaderLogo_group.Location = new System.Drawing.Point(600, 3);
            this.HeaderLogo_group.Name = "HeaderLogo_group";
            this.HeaderLogo_group.Size = new System.Drawing.Size(264, 185);
            this.HeaderLogo_group.TabIndex = 1;
            this.HeaderLogo_group.Text = "Логотип";
            // 
            // HeaderLogo_panel
            // 
            this.HeaderLogo_panel.Controls.Add(this.HeaderLogo_box);
            this.HeaderLogo_panel.Controls.Add(this.HeaderLogo_panel1);
            this.HeaderLogo_panel.Location = new System.Drawing.Point(6, 19);
            this.HeaderLogo_panel.Name = "HeaderLogo_panel";
            this.HeaderLogo_panel.Size = new System.Drawing.Size(252, 160);
            this.HeaderLogo_panel.TabIndex = 0;
            // 
            // HeaderLogo_box
            // 
            this.HeaderLogo_box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HeaderLogo_box.Location = new System.Drawing.Point(3, 3);
            this.HeaderLogo_box.Name = "HeaderLogo_box";
            this.HeaderLogo_box.Size = new System.Drawing.Size(240, 90);
            this.HeaderLogo_box.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.HeaderLogo_box.TabIndex = 0;
            this.HeaderLogo_box.TabStop = false;
            // 
            // HeaderLogo_panel1
            // 
            this.HeaderLogo_panel1.Controls.Add(this.HeaderLogo_text);
            this.HeaderLogo_panel1.Controls.Add(this.HeaderLogoShow_button);
            this.HeaderLogo_panel1.Controls.Add(this.HeaderLogoSet_button);
            this.HeaderLogo_panel1.Controls.Add(this.HeaderLogoErase_button);
            this.HeaderLogo_panel1.Location = new System.Drawing.Point(3, 98);
            this.HeaderLogo_panel1.Name = "HeaderLogo_panel1";
            this.HeaderLogo_panel1.Size = new System.Drawing.Size(246, 59);
            this.HeaderLogo_panel1.TabIndex = 1;
            // 
            // HeaderLogo_text
            // 
            this.HeaderLogo_text.Location = new System.Drawing.Point(3, 3);
            this.HeaderLogo_text.Name = "HeaderLogo_text";
            this.HeaderLogo_text.ReadOnly = true;
            this.HeaderLogo_text.Size = new System.Drawing.Size(240, 23);
            this.HeaderLogo_text.TabIndex = 0;
            this.HeaderLogo_text.Text = "BMP монохромный (1 бит/pixel)";
            // 
            // HeaderLogoShow_button
            // 
            this.HeaderLogoShow_button.Location = new System.Drawing.Point(3, 31);
            this.HeaderLogoShow_button.Name = "HeaderLogoShow_button";
            this.HeaderLogoShow_button.Size = new System.Drawing.Size(75, 25);
            this.HeaderLogoShow_button.TabIndex = 1;
            this.HeaderLogoShow_button.Text = "Файл...";
            this.HeaderLogoShow_button.UseVisualStyleBackColor = true;
            this.HeaderLogoShow_button.Click += new System.EventHandler(this.HeaderLogoShow_button_Click);
            // 
            // HeaderLogoSet_button
            // 
            this.HeaderLogoSet_button.Enabled = false;
            this.HeaderLogoSet_button.Location = new System.Drawing.Point(84, 31);
            this.HeaderLogoSet_button.Name = "HeaderLogoSet_button";
            this.HeaderLogoSet_button.Size = new System.Drawing.Size(76, 25);
            this.HeaderLogoSet_button.TabIndex = 2;
            this.HeaderLogoSet_button.Text = "Записать";
            this.HeaderLogoSet_button.UseVisualStyleBackColor = true;
            this.HeaderLogoSet_button.Click += new System.EventHandler(this.HeaderLogoSet_button_Click);
            // 
            // HeaderLogoErase_button
            // 
            this.HeaderLogoErase_button.Location = new System.Drawing.Point(166, 31);
            this.HeaderLogoErase_button.Name = "HeaderLogoErase_button";
            this.HeaderLogoErase_button.Size = new System.Drawing.Size(75, 25);
            this.HeaderLogoErase_button.TabIndex = 3;
            this.HeaderLogoErase_button.Text = "Стереть";
            this.HeaderLogoErase_button.UseVisualStyleBackColor = true;
            this.HeaderLogoErase_button.Click += new System.EventHandler(this.Button_LogoErase_Click);
            // 
            // HeaderPicture_group
            // 
            this.HeaderPicture_group.Controls.Add(this.HeaderPicture_panel);
            this.HeaderPicture_group.Location = new System.Drawing.Point(600, 193);
            this.HeaderPicture_group.Name = "HeaderPicture_group";
            this.HeaderPicture_group.Size = new System.Drawing.Size(258, 179);
            this.HeaderPicture_group.TabIndex = 2;
            this.HeaderPicture_group.Text = "Рисунок";
            // 
            // HeaderPicture_panel
            // 
            this.HeaderPicture_panel.Controls.Add(this.HeaderPicture_box);
            this.HeaderPicture_panel.Controls.Add(this.HeaderPicture_numeric);
            this.HeaderPicture_panel.Controls.Add(this.HeaderPictureShow_button);
            this.HeaderPicture_panel.Controls.Add(this.HeaderPictureSet_button);
            this.HeaderPicture_panel.Controls.Add(this.HeaderPictureErase_button);
            this.HeaderPicture_panel.Location = new System.Drawing.Point(6, 19);
            this.HeaderPicture_panel.Name = "HeaderPicture_panel";
            this.HeaderPicture_panel.Size = new System.Drawing.Size(246, 154);
            this.HeaderPicture_panel.TabIndex = 0;
            // 
            // HeaderPicture_box
            // 
            this.HeaderPicture_box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HeaderPicture_box.Location = new System.Drawing.Point(3, 3);
            this.HeaderPicture_box.Name = "HeaderPicture_box";
            this.HeaderPicture_box.Size = new System.Drawing.Size(240, 90);
            this.HeaderPicture_box.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.HeaderPicture_box.TabIndex = 0;
            this.HeaderPicture_box.TabStop = false;
            // 
            // HeaderPicture_numeric
            // 
            this.HeaderPicture_numeric.Location = new System.Drawing.Point(3, 98);
            this.HeaderPicture_numeric.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.HeaderPicture_numeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.HeaderPicture_numeric.Name = "HeaderPicture_numeric";
            this.HeaderPicture_numeric.Size = new System.Drawing.Size(50, 23);
            this.HeaderPicture_numeric.TabIndex = 1;
            this.HeaderPicture_numeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // HeaderPictureShow_button
            // 
            this.HeaderPictureShow_button.Location = new System.Drawing.Point(3, 126);
            this.HeaderPictureShow_button.Name = "HeaderPictureShow_button";
            this.HeaderPictureShow_button.Size = new System.Drawing.Size(75, 25);
            this.HeaderPictureShow_button.TabIndex = 2;
            this.HeaderPictureShow_button.Text = "Файл...";
            this.HeaderPictureShow_button.UseVisualStyleBackColor = true;
            this.HeaderPictureShow_button.Click += new System.EventHandler(this.HeaderLogoShow_button_Click);
            // 
            // HeaderPictureSet_button
            // 
            this.HeaderPictureSet_button.Enabled = false;
            this.HeaderPictureSet_button.Location = new System.Drawing.Point(84, 126);
            this.HeaderPictureSet_button.Name = "HeaderPictureSet_button";
            this.HeaderPictureSet_button.Size = new System.Drawing.Size(76, 25);
            this.HeaderPictureSet_button.TabIndex = 3;
            this.HeaderPictureSet_button.Text = "Записать";
            this.HeaderPictureSet_button.UseVisualStyleBackColor = true;
            this.HeaderPictureSet_button.Click += new System.EventHandler(this.HeaderLogoSet_button_Click);
            // 
            // HeaderPictureErase_button
            // 
            this.HeaderPictureErase_button.Location = new System.Drawing.Point(166, 126);
            this.HeaderPictureErase_button.Name = "HeaderPictureErase_button";
            this.HeaderPictureErase_button.Size = new System.Drawing.Size(75, 25);
            this.HeaderPictureErase_button.TabIndex = 4;
            this.HeaderPictureErase_button.Text = "Стереть";
            this.HeaderPictureErase_button.UseVisualStyleBackColor = true;
            this.HeaderPictureErase_button.Click += new System.EventHandler(this.Button_LogoErase_Click);
            // 
            // Registration_page
            // 
            this.Registration_page.AutoScroll = true;
            this.Registration_page.Controls.Add(this.RegData_panel);
            this.Registration_page.Controls.Add(this.RegDataTax_group);
            this.Registration_page.Controls.Add(this.RegDataMode_group);
            this.Registration_page.Controls.Add(this.RegDataReason_group);
            this.Registration_page.Location = new System.Drawing.Point(4, 22);
            this.Registration_page.Name = "Registration_page";
            this.Registration_page.Padding = new System.Windows.Forms.Padding(3);
            this.Registration_page.Size = new System.Drawing.Size(1092, 540);
            this.Registration_page.TabIndex = 5;
            this.Registration_page.Text = "Регистрация";
            this.Registration_page.UseVisualStyleBackColor = true;
            // 
            // RegData_panel
            // 
            this.RegData_panel.Controls.Add(this.RegData_group);
            this.RegData_panel.Controls.Add(this.RegData_check);
            this.RegData_panel.Controls.Add(this.RegDataGet_button);
            this.RegData_panel.Controls.Add(this.RegDataSet_button);
            this.RegData_panel.Controls.Add(this.RegDataNo_label);
            this.RegData_panel.Controls.Add(this.RegData_numeric);
            this.RegData_panel.Controls.Add(this.RegDataPrint_button);
            this.RegData_panel.Controls.Add(this.FCh_label);
            this.RegData_panel.Controls.Add(this.RegData_text);
            this.RegData_panel.Location = new System.Drawing.Point(3, 3);
            this.RegData_panel.Name = "RegData_panel";
            this.RegData_panel.Size = new System.Drawing.Size(480, 398);
            this.RegData_panel.TabIndex = 0;
            // 
            // RegData_group
            // 
            this.RegData_group.Controls.Add(this.RegData_panel2);
            this.RegData_group.Controls.Add(this.RegData_panel4);
            this.RegData_group.Location = new System.Drawing.Point(3, 3);
            this.RegData_group.Name = "RegData_group";
            this.RegData_group.Size = new System.Drawing.Size(474, 289);
            this.RegData_group.TabIndex = 0;
            this.RegData_group.Text = "Реквизиты регистрации";
            // 
            // RegData_panel2
            // 
            this.RegData_panel2.Controls.Add(this.RegData_list);
            this.RegData_panel2.Controls.Add(this.RegData_panel1);
            this.RegData_panel2.Location = new System.Drawing.Point(6, 19);
            this.RegData_panel2.Name = "RegData_panel2";
            this.RegData_panel2.Size = new System.Drawing.Size(462, 204);
            this.RegData_panel2.TabIndex = 0;
            // 
            // RegData_list
            // 
            this.RegData_list.ContextMenuStrip = this.contextMenuStrip_Reg;
            this.RegData_list.FormattingEnabled = true;
            this.RegData_list.IntegralHeight = false;
            this.RegData_list.ItemHeight = 15;
            this.RegData_list.Items.AddRange(new object[] {
            "Рег. номер ККТ",
            "ИНН пользователя",
            "Пользователь",
            "Адрес расчетов",
            "Место расчетов",
            "ИНН ОФД",
            "Наименование ОФД",
            "Номер автомата",
            "Сайт ФНС",
            "Email отправителя",
            "Доп. реквизит ОР",
            "Доп. данные ОР",
            "Заводской номер ККТ"});
            this.RegData_list.Location = new System.Drawing.Point(3, 3);
            this.RegData_list.Name = "RegData_list";
            this.RegData_list.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.RegData_list.Size = new System.Drawing.Size(150, 198);
            this.RegData_list.TabIndex = 0;
            // 
            // RegData_panel1
            // 
            this.RegData_panel1.ContextMenuStrip = this.contextMenuStrip_Reg;
            this.RegData_panel1.Location = new System.Drawing.Point(159, 3);
            this.RegData_panel1.Name = "RegData_panel1";
            this.RegData_panel1.Size = new System.Drawing.Size(300, 198);
            this.RegData_panel1.TabIndex = 1;
            // 
            // RegData_panel4
            // 
            this.RegData_panel4.Controls.Add(this.RegDataSiteFNS_check);
            this.RegData_panel4.Controls.Add(this.button_Calculate);
            this.RegData_panel4.Controls.Add(this.button_Verify);
            this.RegData_panel4.Controls.Add(this.checkBox_Reg_FFD12);
            this.RegData_panel4.Controls.Add(this.RegDataNumber_check);
            this.RegData_panel4.Location = new System.Drawing.Point(6, 228);
            this.RegData_panel4.Name = "RegData_panel4";
            this.RegData_panel4.Size = new System.Drawing.Size(338, 55);
            this.RegData_panel4.TabIndex = 1;
            // 
            // RegDataSiteFNS_check
            // 
            this.RegDataSiteFNS_check.AutoSize = true;
            this.RegDataSiteFNS_check.Location = new System.Drawing.Point(3, 6);
            this.RegDataSiteFNS_check.Name = "RegDataSiteFNS_check";
            this.RegDataSiteFNS_check.Size = new System.Drawing.Size(80, 19);
            this.RegDataSiteFNS_check.TabIndex = 0;
            this.RegDataSiteFNS_check.Text = "Сайт ФНС";
            this.RegDataSiteFNS_check.UseVisualStyleBackColor = true;
            this.RegDataSiteFNS_check.CheckedChanged += new System.EventHandler(this.RegDataSiteFNS_check_CheckedChanged);
            // 
            // button_Calculate
            // 
            this.button_Calculate.Location = new System.Drawing.Point(89, 3);
            this.button_Calculate.Name = "button_Calculate";
            this.button_Calculate.Size = new System.Drawing.Size(120, 25);
            this.button_Calculate.TabIndex = 1;
            this.button_Calculate.Text = "Рассчитать РН";
            this.button_Calculate.UseVisualStyleBackColor = true;
            this.button_Calculate.Click += new System.EventHandler(this.CalculateToolStripMenuItem_Click);
            // 
            // button_Verify
            // 
            this.button_Verify.Location = new System.Drawing.Point(215, 3);
            this.button_Verify.Name = "button_Verify";
            this.button_Verify.Size = new System.Drawing.Size(120, 25);
            this.button_Verify.TabIndex = 2;
            this.button_Verify.Text = "Проверить РН";
            this.button_Verify.UseVisualStyleBackColor = true;
            this.button_Verify.Click += new System.EventHandler(this.VerifyToolStripMenuItem_Click);
            // 
            // checkBox_Reg_FFD12
            // 
            this.checkBox_Reg_FFD12.AutoSize = true;
            this.checkBox_Reg_FFD12.Location = new System.Drawing.Point(3, 33);
            this.checkBox_Reg_FFD12.Name = "checkBox_Reg_FFD12";
            this.checkBox_Reg_FFD12.Size = new System.Drawing.Size(73, 19);
            this.checkBox_Reg_FFD12.TabIndex = 3;
            this.checkBox_Reg_FFD12.Text = "ФФД 1.2";
            this.checkBox_Reg_FFD12.UseVisualStyleBackColor = true;
            // 
            // RegDataNumber_check
            // 
            this.RegDataNumber_check.AutoSize = true;
            this.RegDataNumber_check.Location = new System.Drawing.Point(82, 33);
            this.RegDataNumber_check.Name = "RegDataNumber_check";
            this.RegDataNumber_check.Size = new System.Drawing.Size(136, 19);
            this.RegDataNumber_check.TabIndex = 4;
            this.RegDataNumber_check.Text = "Новый рег. номер";
            this.RegDataNumber_check.UseVisualStyleBackColor = true;
            // 
            // RegData_check
            // 
            this.RegData_check.AutoSize = true;
            this.RegData_check.Location = new System.Drawing.Point(3, 307);
            this.RegData_check.Name = "RegData_check";
            this.RegData_check.Size = new System.Drawing.Size(129, 19);
            this.RegData_check.TabIndex = 1;
            this.RegData_check.Text = "Перерегистрация";
            this.RegData_check.UseVisualStyleBackColor = true;
            this.RegData_check.CheckedChanged += new System.EventHandler(this.CheckBox_ReReg_CheckedChanged);
            // 
            // RegDataGet_button
            // 
            this.RegDataGet_button.Location = new System.Drawing.Point(138, 297);
            this.RegDataGet_button.Name = "RegDataGet_button";
            this.RegDataGet_button.Size = new System.Drawing.Size(75, 40);
            this.RegDataGet_button.TabIndex = 2;
            this.RegDataGet_button.Text = "Считать";
            this.RegDataGet_button.UseVisualStyleBackColor = true;
            this.RegDataGet_button.Click += new System.EventHandler(this.Button_GetRegData_Click);
            // 
            // RegDataSet_button
            // 
            this.RegDataSet_button.Location = new System.Drawing.Point(219, 297);
            this.RegDataSet_button.Name = "RegDataSet_button";
            this.RegDataSet_button.Size = new System.Drawing.Size(110, 40);
            this.RegDataSet_button.TabIndex = 3;
            this.RegDataSet_button.Text = "Регистрация";
            this.RegDataSet_button.UseVisualStyleBackColor = true;
            this.RegDataSet_button.Click += new System.EventHandler(this.Button_Reg_Click);
            // 
            // RegDataNo_label
            // 
            this.RegDataNo_label.AutoSize = true;
            this.RegDataNo_label.Location = new System.Drawing.Point(3, 347);
            this.RegDataNo_label.Name = "RegDataNo_label";
            this.RegDataNo_label.Size = new System.Drawing.Size(60, 15);
            this.RegDataNo_label.TabIndex = 4;
            this.RegDataNo_label.Text = "Отчет №:";
            // 
            // RegData_numeric
            // 
            this.RegData_numeric.Location = new System.Drawing.Point(69, 343);
            this.RegData_numeric.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.RegData_numeric.Name = "RegData_numeric";
            this.RegData_numeric.Size = new System.Drawing.Size(60, 23);
            this.RegData_numeric.TabIndex = 5;
            // 
            // RegDataPrint_button
            // 
            this.RegDataPrint_button.Location = new System.Drawing.Point(135, 342);
            this.RegDataPrint_button.Name = "RegDataPrint_button";
            this.RegDataPrint_button.Size = new System.Drawing.Size(120, 25);
            this.RegDataPrint_button.TabIndex = 6;
            this.RegDataPrint_button.Text = "Печать отчета";
            this.RegDataPrint_button.UseVisualStyleBackColor = true;
            this.RegDataPrint_button.Click += new System.EventHandler(this.Button_PrintReRegTicket_Click);
            // 
            // FCh_label
            // 
            this.FCh_label.AutoSize = true;
            this.FCh_label.Location = new System.Drawing.Point(3, 376);
            this.FCh_label.Name = "FCh_label";
            this.FCh_label.Size = new System.Drawing.Size(25, 15);
            this.FCh_label.TabIndex = 7;
            this.FCh_label.Text = "ФД:";
            // 
            // RegData_text
            // 
            this.RegData_text.Location = new System.Drawing.Point(34, 372);
            this.RegData_text.Name = "RegData_text";
            this.RegData_text.ReadOnly = true;
            this.RegData_text.Size = new System.Drawing.Size(300, 23);
            this.RegData_text.TabIndex = 8;
            // 
            // RegDataTax_group
            // 
            this.RegDataTax_group.Controls.Add(this.RegDataTax_panel);
            this.RegDataTax_group.Location = new System.Drawing.Point(489, 3);
            this.RegDataTax_group.Name = "RegDataTax_group";
            this.RegDataTax_group.Size = new System.Drawing.Size(164, 172);
            this.RegDataTax_group.TabIndex = 1;
            this.RegDataTax_group.Text = "СНО";
            // 
            // RegDataTax_panel
            // 
            this.RegDataTax_panel.Location = new System.Drawing.Point(6, 19);
            this.RegDataTax_panel.Name = "RegDataTax_panel";
            this.RegDataTax_panel.Size = new System.Drawing.Size(152, 147);
            this.RegDataTax_panel.TabIndex = 0;
            // 
            // RegDataMode_group
            // 
            this.RegDataMode_group.Controls.Add(this.RegDataModeA_panel);
            this.RegDataMode_group.Controls.Add(this.RegDataModeB_panel);
            this.RegDataMode_group.Location = new System.Drawing.Point(659, 3);
            this.RegDataMode_group.Name = "RegDataMode_group";
            this.RegDataMode_group.Size = new System.Drawing.Size(358, 160);
            this.RegDataMode_group.TabIndex = 2;
            this.RegDataMode_group.Text = "Режимы работы";
            // 
            // RegDataModeA_panel
            // 
            this.RegDataModeA_panel.Location = new System.Drawing.Point(6, 19);
            this.RegDataModeA_panel.Name = "RegDataModeA_panel";
            this.RegDataModeA_panel.Size = new System.Drawing.Size(170, 135);
            this.RegDataModeA_panel.TabIndex = 0;
            // 
            // RegDataModeB_panel
            // 
            this.RegDataModeB_panel.Location = new System.Drawing.Point(182, 19);
            this.RegDataModeB_panel.Name = "RegDataModeB_panel";
            this.RegDataModeB_panel.Size = new System.Drawing.Size(170, 135);
            this.RegDataModeB_panel.TabIndex = 1;
            // 
            // RegDataReason_group
            // 
            this.RegDataReason_group.Controls.Add(this.RegDataReason_checkedList);
            this.RegDataReason_group.Location = new System.Drawing.Point(489, 180);
            this.RegDataReason_group.Name = "RegDataReason_group";
            this.RegDataReason_group.Size = new System.Drawing.Size(262, 355);
            this.RegDataReason_group.TabIndex = 3;
            this.RegDataReason_group.Text = "Причины перерегистрации";
            // 
            // RegDataReason_checkedList
            // 
            this.RegDataReason_checkedList.CheckOnClick = true;
            this.RegDataReason_checkedList.FormattingEnabled = true;
            this.RegDataReason_checkedList.Items.AddRange(new object[] {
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
            this.RegDataReason_checkedList.Location = new System.Drawing.Point(6, 19);
            this.RegDataReason_checkedList.Name = "RegDataReason_checkedList";
            this.RegDataReason_checkedList.Size = new System.Drawing.Size(250, 330);
            this.RegDataReason_checkedList.TabIndex = 0;
            // 
            // Ticket_page
            // 
            this.Ticket_page.AutoScroll = true;
            this.Ticket_page.Controls.Add(this.TicketType_group);
            this.Ticket_page.Controls.Add(this.TicketTax_group);
            this.Ticket_page.Controls.Add(this.TicketOpen_panel);
            this.Ticket_page.Controls.Add(this.groupBox_OCh);
            this.Ticket_page.Location = new System.Drawing.Point(4, 22);
            this.Ticket_page.Name = "Ticket_page";
            this.Ticket_page.Padding = new System.Windows.Forms.Padding(3);
            this.Ticket_page.Size = new System.Drawing.Size(1092, 540);
            this.Ticket_page.TabIndex = 6;
            this.Ticket_page.Text = "Чек";
            this.Ticket_page.UseVisualStyleBackColor = true;
            // 
            // TicketType_group
            // 
            this.TicketType_group.Controls.Add(this.TicketType_panel);
            this.TicketType_group.Location = new System.Drawing.Point(3, 3);
            this.TicketType_group.Name = "TicketType_group";
            this.TicketType_group.Size = new System.Drawing.Size(219, 74);
            this.TicketType_group.TabIndex = 0;
            this.TicketType_group.Text = "Тип чека";
            // 
            // TicketType_panel
            // 
            this.TicketType_panel.Controls.Add(this.TicketType1_radio);
            this.TicketType_panel.Controls.Add(this.TicketType2_radio);
            this.TicketType_panel.Controls.Add(this.TicketType3_radio);
            this.TicketType_panel.Controls.Add(this.TicketType4_radio);
            this.TicketType_panel.Location = new System.Drawing.Point(6, 19);
            this.TicketType_panel.Name = "TicketType_panel";
            this.TicketType_panel.Size = new System.Drawing.Size(207, 49);
            this.TicketType_panel.TabIndex = 0;
            // 
            // TicketType1_radio
            // 
            this.TicketType1_radio.AutoSize = true;
            this.TicketType1_radio.Checked = true;
            this.TicketType1_radio.Location = new System.Drawing.Point(3, 3);
            this.TicketType1_radio.Name = "TicketType1_radio";
            this.TicketType1_radio.Size = new System.Drawing.Size(66, 19);
            this.TicketType1_radio.TabIndex = 0;
            this.TicketType1_radio.TabStop = true;
            this.TicketType1_radio.Text = "Приход";
            this.TicketType1_radio.UseVisualStyleBackColor = true;
            // 
            // TicketType2_radio
            // 
            this.TicketType2_radio.AutoSize = true;
            this.TicketType2_radio.Location = new System.Drawing.Point(75, 3);
            this.TicketType2_radio.Name = "TicketType2_radio";
            this.TicketType2_radio.Size = new System.Drawing.Size(129, 19);
            this.TicketType2_radio.TabIndex = 1;
            this.TicketType2_radio.Text = "Возврат прихода";
            this.TicketType2_radio.UseVisualStyleBackColor = true;
            // 
            // TicketType3_radio
            // 
            this.TicketType3_radio.AutoSize = true;
            this.TicketType3_radio.Location = new System.Drawing.Point(3, 27);
            this.TicketType3_radio.Name = "TicketType3_radio";
            this.TicketType3_radio.Size = new System.Drawing.Size(66, 19);
            this.TicketType3_radio.TabIndex = 2;
            this.TicketType3_radio.Text = "Расход";
            this.TicketType3_radio.UseVisualStyleBackColor = true;
            // 
            // TicketType4_radio
            // 
            this.TicketType4_radio.AutoSize = true;
            this.TicketType4_radio.Location = new System.Drawing.Point(75, 27);
            this.TicketType4_radio.Name = "TicketType4_radio";
            this.TicketType4_radio.Size = new System.Drawing.Size(129, 19);
            this.TicketType4_radio.TabIndex = 3;
            this.TicketType4_radio.Text = "Возврат расхода";
            this.TicketType4_radio.UseVisualStyleBackColor = true;
            // 
            // TicketTax_group
            // 
            this.TicketTax_group.Controls.Add(this.TicketTax_panel);
            this.TicketTax_group.Location = new System.Drawing.Point(228, 3);
            this.TicketTax_group.Name = "TicketTax_group";
            this.TicketTax_group.Size = new System.Drawing.Size(298, 74);
            this.TicketTax_group.TabIndex = 1;
            this.TicketTax_group.Text = "Система налогообложения";
            // 
            // TicketTax_panel
            // 
            this.TicketTax_panel.Controls.Add(this.TicketTax0_radio);
            this.TicketTax_panel.Controls.Add(this.TicketTax1_radio);
            this.TicketTax_panel.Controls.Add(this.TicketTax2_radio);
            this.TicketTax_panel.Controls.Add(this.TicketTax3_radio);
            this.TicketTax_panel.Controls.Add(this.TicketTax4_radio);
            this.TicketTax_panel.Controls.Add(this.TicketTax5_radio);
            this.TicketTax_panel.Location = new System.Drawing.Point(6, 19);
            this.TicketTax_panel.Name = "TicketTax_panel";
            this.TicketTax_panel.Size = new System.Drawing.Size(286, 49);
            this.TicketTax_panel.TabIndex = 0;
            // 
            // TicketTax0_radio
            // 
            this.TicketTax0_radio.AutoSize = true;
            this.TicketTax0_radio.Checked = true;
            this.TicketTax0_radio.Location = new System.Drawing.Point(3, 3);
            this.TicketTax0_radio.Name = "TicketTax0_radio";
            this.TicketTax0_radio.Size = new System.Drawing.Size(45, 19);
            this.TicketTax0_radio.TabIndex = 0;
            this.TicketTax0_radio.TabStop = true;
            this.TicketTax0_radio.Text = "ОСН";
            this.TicketTax0_radio.UseVisualStyleBackColor = true;
            // 
            // TicketTax1_radio
            // 
            this.TicketTax1_radio.AutoSize = true;
            this.TicketTax1_radio.Location = new System.Drawing.Point(54, 3);
            this.TicketTax1_radio.Name = "TicketTax1_radio";
            this.TicketTax1_radio.Size = new System.Drawing.Size(87, 19);
            this.TicketTax1_radio.TabIndex = 1;
            this.TicketTax1_radio.Text = "УСН доход";
            this.TicketTax1_radio.UseVisualStyleBackColor = true;
            // 
            // TicketTax2_radio
            // 
            this.TicketTax2_radio.AutoSize = true;
            this.TicketTax2_radio.Location = new System.Drawing.Point(147, 3);
            this.TicketTax2_radio.Name = "TicketTax2_radio";
            this.TicketTax2_radio.Size = new System.Drawing.Size(136, 19);
            this.TicketTax2_radio.TabIndex = 2;
            this.TicketTax2_radio.Text = "УСН доход-расход";
            this.TicketTax2_radio.UseVisualStyleBackColor = true;
            // 
            // TicketTax3_radio
            // 
            this.TicketTax3_radio.AutoSize = true;
            this.TicketTax3_radio.Location = new System.Drawing.Point(3, 27);
            this.TicketTax3_radio.Name = "TicketTax3_radio";
            this.TicketTax3_radio.Size = new System.Drawing.Size(52, 19);
            this.TicketTax3_radio.TabIndex = 3;
            this.TicketTax3_radio.Text = "ЕНВД";
            this.TicketTax3_radio.UseVisualStyleBackColor = true;
            // 
            // TicketTax4_radio
            // 
            this.TicketTax4_radio.AutoSize = true;
            this.TicketTax4_radio.Location = new System.Drawing.Point(61, 27);
            this.TicketTax4_radio.Name = "TicketTax4_radio";
            this.TicketTax4_radio.Size = new System.Drawing.Size(52, 19);
            this.TicketTax4_radio.TabIndex = 4;
            this.TicketTax4_radio.Text = "ЕСХН";
            this.TicketTax4_radio.UseVisualStyleBackColor = true;
            // 
            // TicketTax5_radio
            // 
            this.TicketTax5_radio.AutoSize = true;
            this.TicketTax5_radio.Location = new System.Drawing.Point(119, 27);
            this.TicketTax5_radio.Name = "TicketTax5_radio";
            this.TicketTax5_radio.Size = new System.Drawing.Size(66, 19);
            this.TicketTax5_radio.TabIndex = 5;
            this.TicketTax5_radio.Text = "Патент";
            this.TicketTax5_radio.UseVisualStyleBackColor = true;
            // 
            // TicketOpen_panel
            // 
            this.TicketOpen_panel.Controls.Add(this.button_CheckOpen);
            this.TicketOpen_panel.Controls.Add(this.button_CheckCorr);
            this.TicketOpen_panel.Controls.Add(this.checkBox_Ticket_User);
            this.TicketOpen_panel.Controls.Add(this.button_CheckCustomer);
            this.TicketOpen_panel.Controls.Add(this.button_CheckOptions);
            this.TicketOpen_panel.Controls.Add(this.button_Text);
            this.TicketOpen_panel.Controls.Add(this.button_RunSales);
            this.TicketOpen_panel.Location = new System.Drawing.Point(3, 82);
            this.TicketOpen_panel.Name = "TicketOpen_panel";
            this.TicketOpen_panel.Size = new System.Drawing.Size(788, 46);
            this.TicketOpen_panel.TabIndex = 2;
            // 
            // button_CheckOpen
            // 
            this.button_CheckOpen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_CheckOpen.Location = new System.Drawing.Point(3, 3);
            this.button_CheckOpen.Name = "button_CheckOpen";
            this.button_CheckOpen.Size = new System.Drawing.Size(90, 40);
            this.button_CheckOpen.TabIndex = 0;
            this.button_CheckOpen.Text = "ЧЕК";
            this.toolTip1.SetToolTip(this.button_CheckOpen, "Открыть кассовый чек");
            this.button_CheckOpen.UseVisualStyleBackColor = true;
            this.button_CheckOpen.Click += new System.EventHandler(this.Button_CheckOpen_Click);
            // 
            // button_CheckCorr
            // 
            this.button_CheckCorr.Location = new System.Drawing.Point(99, 3);
            this.button_CheckCorr.Name = "button_CheckCorr";
            this.button_CheckCorr.Size = new System.Drawing.Size(83, 40);
            this.button_CheckCorr.TabIndex = 1;
            this.button_CheckCorr.Text = "Коррекция";
            this.button_CheckCorr.UseVisualStyleBackColor = true;
            this.button_CheckCorr.Click += new System.EventHandler(this.Button_CheckCorr_Click);
            // 
            // checkBox_Ticket_User
            // 
            this.checkBox_Ticket_User.AutoSize = true;
            this.checkBox_Ticket_User.Location = new System.Drawing.Point(188, 13);
            this.checkBox_Ticket_User.Name = "checkBox_Ticket_User";
            this.checkBox_Ticket_User.Size = new System.Drawing.Size(178, 19);
            this.checkBox_Ticket_User.TabIndex = 2;
            this.checkBox_Ticket_User.Text = "Реквизиты пользователя";
            this.checkBox_Ticket_User.UseVisualStyleBackColor = true;
            // 
            // button_CheckCustomer
            // 
            this.button_CheckCustomer.Location = new System.Drawing.Point(372, 10);
            this.button_CheckCustomer.Name = "button_CheckCustomer";
            this.button_CheckCustomer.Size = new System.Drawing.Size(100, 25);
            this.button_CheckCustomer.TabIndex = 3;
            this.button_CheckCustomer.Text = "Покупатель...";
            this.button_CheckCustomer.UseVisualStyleBackColor = true;
            this.button_CheckCustomer.Click += new System.EventHandler(this.Button_CheckCustomer_Click);
            // 
            // button_CheckOptions
            // 
            this.button_CheckOptions.Location = new System.Drawing.Point(478, 10);
            this.button_CheckOptions.Name = "button_CheckOptions";
            this.button_CheckOptions.Size = new System.Drawing.Size(120, 25);
            this.button_CheckOptions.TabIndex = 4;
            this.button_CheckOptions.Text = "Доп. реквизиты...";
            this.button_CheckOptions.UseVisualStyleBackColor = true;
            this.button_CheckOptions.Click += new System.EventHandler(this.Button_CheckOptions_Click);
            // 
            // button_Text
            // 
            this.button_Text.Location = new System.Drawing.Point(604, 10);
            this.button_Text.Name = "button_Text";
            this.button_Text.Size = new System.Drawing.Size(100, 25);
            this.button_Text.TabIndex = 5;
            this.button_Text.Text = "Текст в чек";
            this.button_Text.UseVisualStyleBackColor = true;
            this.button_Text.Click += new System.EventHandler(this.Button_Text_Click);
            // 
            // button_RunSales
            // 
            this.button_RunSales.Location = new System.Drawing.Point(710, 10);
            this.button_RunSales.Name = "button_RunSales";
            this.button_RunSales.Size = new System.Drawing.Size(75, 25);
            this.button_RunSales.TabIndex = 6;
            this.button_RunSales.Text = "Продажа";
            this.button_RunSales.UseVisualStyleBackColor = true;
            this.button_RunSales.Click += new System.EventHandler(this.Button_RunSales_Click);
            // 
            // groupBox_OCh
            // 
            this.groupBox_OCh.Controls.Add(this.panel_Ticket_Item);
            this.groupBox_OCh.Controls.Add(this.panel_Ticket_Total);
            this.groupBox_OCh.Controls.Add(this.panel_TicketPay);
            this.groupBox_OCh.Controls.Add(this.panel_TicketClose);
            this.groupBox_OCh.Location = new System.Drawing.Point(3, 133);
            this.groupBox_OCh.Name = "groupBox_OCh";
            this.groupBox_OCh.Size = new System.Drawing.Size(1055, 354);
            this.groupBox_OCh.TabIndex = 3;
            this.groupBox_OCh.Text = "Позиции, итог и оплата";
            // 
            // panel_Ticket_Item
            // 
            this.panel_Ticket_Item.Controls.Add(this.label_ItemName);
            this.panel_Ticket_Item.Controls.Add(this.textBox_ItemName);
            this.panel_Ticket_Item.Controls.Add(this.label_ItemPrice);
            this.panel_Ticket_Item.Controls.Add(this.numeric_ItemPrice);
            this.panel_Ticket_Item.Controls.Add(this.label_ItemQty);
            this.panel_Ticket_Item.Controls.Add(this.numeric_ItemQty);
            this.panel_Ticket_Item.Controls.Add(this.label_ItemAmount);
            this.panel_Ticket_Item.Controls.Add(this.numeric_ItemAmount);
            this.panel_Ticket_Item.Controls.Add(this.label_ItemNDS);
            this.panel_Ticket_Item.Controls.Add(this.comboBox_ItemNDS);
            this.panel_Ticket_Item.Controls.Add(this.label_ItemType);
            this.panel_Ticket_Item.Controls.Add(this.comboBox_ItemType);
            this.panel_Ticket_Item.Controls.Add(this.label_ItemMeasure);
            this.panel_Ticket_Item.Controls.Add(this.comboBox_ItemMeasure);
            this.panel_Ticket_Item.Controls.Add(this.label_PaymentType);
            this.panel_Ticket_Item.Controls.Add(this.comboBox_PaymentType);
            this.panel_Ticket_Item.Controls.Add(this.label_ItemStatus);
            this.panel_Ticket_Item.Controls.Add(this.comboBox_ItemStatus);
            this.panel_Ticket_Item.Controls.Add(this.button_AddItem);
            this.panel_Ticket_Item.Controls.Add(this.checkBox_ItemOptions);
            this.panel_Ticket_Item.Controls.Add(this.label_ItemSpace);
            this.panel_Ticket_Item.Controls.Add(this.checkBox_ItemSeparator);
            this.panel_Ticket_Item.Controls.Add(this.checkBox_ItemSpace);
            this.panel_Ticket_Item.Controls.Add(this.checkBox_ItemCount);
            this.panel_Ticket_Item.Controls.Add(this.panel_Ticket_Option1);
            this.panel_Ticket_Item.Controls.Add(this.panel_Ticket_Option2);
            this.panel_Ticket_Item.Controls.Add(this.panel_Ticket_Option3);
            this.panel_Ticket_Item.Controls.Add(this.panel_Ticket_Option4);
            this.panel_Ticket_Item.Controls.Add(this.panel_ItemMark);
            this.panel_Ticket_Item.Location = new System.Drawing.Point(6, 19);
            this.panel_Ticket_Item.Name = "panel_Ticket_Item";
            this.panel_Ticket_Item.Size = new System.Drawing.Size(1040, 175);
            this.panel_Ticket_Item.TabIndex = 0;
            // 
            // label_ItemName
            // 
            this.label_ItemName.AutoSize = true;
            this.label_ItemName.Location = new System.Drawing.Point(3, 7);
            this.label_ItemName.Name = "label_ItemName";
            this.label_ItemName.Size = new System.Drawing.Size(95, 15);
            this.label_ItemName.TabIndex = 0;
            this.label_ItemName.Text = "Наименование:";
            // 
            // textBox_ItemName
            // 
            this.textBox_ItemName.Location = new System.Drawing.Point(104, 3);
            this.textBox_ItemName.Name = "textBox_ItemName";
            this.textBox_ItemName.Size = new System.Drawing.Size(330, 23);
            this.textBox_ItemName.TabIndex = 1;
            this.textBox_ItemName.Text = "Товар";
            // 
            // label_ItemPrice
            // 
            this.label_ItemPrice.AutoSize = true;
            this.label_ItemPrice.Location = new System.Drawing.Point(440, 7);
            this.label_ItemPrice.Name = "label_ItemPrice";
            this.label_ItemPrice.Size = new System.Drawing.Size(39, 15);
            this.label_ItemPrice.TabIndex = 2;
            this.label_ItemPrice.Text = "Цена:";
            // 
            // numeric_ItemPrice
            // 
            this.numeric_ItemPrice.DecimalPlaces = 2;
            this.numeric_ItemPrice.Location = new System.Drawing.Point(485, 3);
            this.numeric_ItemPrice.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numeric_ItemPrice.Name = "numeric_ItemPrice";
            this.numeric_ItemPrice.Size = new System.Drawing.Size(100, 23);
            this.numeric_ItemPrice.TabIndex = 3;
            this.numeric_ItemPrice.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numeric_ItemPrice.ValueChanged += new System.EventHandler(this.Numeric_ItemPrice_ValueChanged);
            // 
            // label_ItemQty
            // 
            this.label_ItemQty.AutoSize = true;
            this.label_ItemQty.Location = new System.Drawing.Point(591, 7);
            this.label_ItemQty.Name = "label_ItemQty";
            this.label_ItemQty.Size = new System.Drawing.Size(53, 15);
            this.label_ItemQty.TabIndex = 4;
            this.label_ItemQty.Text = "Кол-во:";
            // 
            // numeric_ItemQty
            // 
            this.numeric_ItemQty.DecimalPlaces = 3;
            this.numeric_ItemQty.Location = new System.Drawing.Point(650, 3);
            this.numeric_ItemQty.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numeric_ItemQty.Name = "numeric_ItemQty";
            this.numeric_ItemQty.Size = new System.Drawing.Size(90, 23);
            this.numeric_ItemQty.TabIndex = 5;
            this.numeric_ItemQty.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numeric_ItemQty.ValueChanged += new System.EventHandler(this.Numeric_ItemPrice_ValueChanged);
            // 
            // label_ItemAmount
            // 
            this.label_ItemAmount.AutoSize = true;
            this.label_ItemAmount.Location = new System.Drawing.Point(746, 7);
            this.label_ItemAmount.Name = "label_ItemAmount";
            this.label_ItemAmount.Size = new System.Drawing.Size(46, 15);
            this.label_ItemAmount.TabIndex = 6;
            this.label_ItemAmount.Text = "Сумма:";
            // 
            // numeric_ItemAmount
            // 
            this.numeric_ItemAmount.DecimalPlaces = 2;
            this.numeric_ItemAmount.Location = new System.Drawing.Point(798, 3);
            this.numeric_ItemAmount.Maximum = new decimal(new int[] {
            -727379968,
            232,
            0,
            0});
            this.numeric_ItemAmount.Name = "numeric_ItemAmount";
            this.numeric_ItemAmount.Size = new System.Drawing.Size(120, 23);
            this.numeric_ItemAmount.TabIndex = 7;
            this.numeric_ItemAmount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_ItemNDS
            // 
            this.label_ItemNDS.AutoSize = true;
            this.label_ItemNDS.Location = new System.Drawing.Point(3, 35);
            this.label_ItemNDS.Name = "label_ItemNDS";
            this.label_ItemNDS.Size = new System.Drawing.Size(32, 15);
            this.label_ItemNDS.TabIndex = 8;
            this.label_ItemNDS.Text = "НДС:";
            // 
            // comboBox_ItemNDS
            // 
            this.comboBox_ItemNDS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ItemNDS.FormattingEnabled = true;
            this.comboBox_ItemNDS.Items.AddRange(new object[] {
            "1. НДС 20%",
            "2. НДС 10%",
            "3. НДС 20/120",
            "4. НДС 10/110",
            "5. НДС 0%",
            "6. Без НДС",
            "7. НДС 5%",
            "8. НДС 7%",
            "9. НДС 5/105",
            "10. НДС 7/107",
            "11. НДС 22%",
            "12. НДС 22/122"});
            this.comboBox_ItemNDS.Location = new System.Drawing.Point(41, 31);
            this.comboBox_ItemNDS.Name = "comboBox_ItemNDS";
            this.comboBox_ItemNDS.Size = new System.Drawing.Size(130, 23);
            this.comboBox_ItemNDS.TabIndex = 9;
            // 
            // label_ItemType
            // 
            this.label_ItemType.AutoSize = true;
            this.label_ItemType.Location = new System.Drawing.Point(177, 35);
            this.label_ItemType.Name = "label_ItemType";
            this.label_ItemType.Size = new System.Drawing.Size(116, 15);
            this.label_ItemType.TabIndex = 10;
            this.label_ItemType.Text = "Предмет расчета:";
            // 
            // comboBox_ItemType
            // 
            this.comboBox_ItemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ItemType.FormattingEnabled = true;
            this.comboBox_ItemType.Items.AddRange(new object[] {
            "Не задан",
            "1.Товар",
            "2.Подакцизный товар",
            "3.Работа",
            "4.Услуга",
            "5.Ставка азартной игры",
            "6.Выигрыш азартной игры",
            "7.Лотерейный билет",
            "8.Выигрыш лотереи",
            "9.Предоставление РИД",
            "10.Платеж",
            "11.Агентское вознаграждение",
            "12.Выплата",
            "13.Иной предмет расчета",
            "14.Имущественное право",
            "15.Внереализационный доход",
            "16.Страховые взносы",
            "17.Торговый сбор",
            "18.Курортный сбор",
            "19.Залог",
            "20.Расход",
            "21.Взносы на ОПС ИП",
            "22.Взносы на ОПС",
            "23.Взносы на ОМС ИП",
            "24.Взносы на ОМС",
            "25.Взносы на ОСС",
            "26.Платеж казино",
            "27.Выдача денежных средств",
            "30.Подакцизный товар без КМ",
            "31.Подакцизный товар с КМ",
            "32.Товар с КМ",
            "33.Товар без КМ"});
            this.comboBox_ItemType.Location = new System.Drawing.Point(299, 31);
            this.comboBox_ItemType.Name = "comboBox_ItemType";
            this.comboBox_ItemType.Size = new System.Drawing.Size(210, 23);
            this.comboBox_ItemType.TabIndex = 11;
            // 
            // label_ItemMeasure
            // 
            this.label_ItemMeasure.AutoSize = true;
            this.label_ItemMeasure.Location = new System.Drawing.Point(515, 35);
            this.label_ItemMeasure.Name = "label_ItemMeasure";
            this.label_ItemMeasure.Size = new System.Drawing.Size(39, 15);
            this.label_ItemMeasure.TabIndex = 12;
            this.label_ItemMeasure.Text = "Мера:";
            // 
            // comboBox_ItemMeasure
            // 
            this.comboBox_ItemMeasure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ItemMeasure.FormattingEnabled = true;
            this.comboBox_ItemMeasure.Items.AddRange(new object[] {
            "0.шт.",
            "10.г",
            "11.кг",
            "12.т",
            "20.см",
            "21.дм",
            "22.м",
            "30.кв.см",
            "31.кв.дм",
            "32.кв.м",
            "40.мл",
            "41.л",
            "42.куб.м",
            "50.кВт*ч",
            "51.Гкал",
            "70.сутки",
            "71.час",
            "72.мин",
            "73.с",
            "80.Кбайт",
            "81.Мбайт",
            "82.Гбайт",
            "83.Тбайт",
            "255.Иные"});
            this.comboBox_ItemMeasure.Location = new System.Drawing.Point(560, 31);
            this.comboBox_ItemMeasure.Name = "comboBox_ItemMeasure";
            this.comboBox_ItemMeasure.Size = new System.Drawing.Size(100, 23);
            this.comboBox_ItemMeasure.TabIndex = 13;
            // 
            // label_PaymentType
            // 
            this.label_PaymentType.AutoSize = true;
            this.label_PaymentType.Location = new System.Drawing.Point(3, 63);
            this.label_PaymentType.Name = "label_PaymentType";
            this.label_PaymentType.Size = new System.Drawing.Size(109, 15);
            this.label_PaymentType.TabIndex = 14;
            this.label_PaymentType.Text = "Способ расчета:";
            // 
            // comboBox_PaymentType
            // 
            this.comboBox_PaymentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PaymentType.FormattingEnabled = true;
            this.comboBox_PaymentType.Items.AddRange(new object[] {
            "Не задан",
            "1.Предоплата 100%",
            "2.Предоплата",
            "3.Аванс",
            "4.Полный расчет",
            "5.Частичный расчет и кредит",
            "6.Передача в кредит",
            "7.Оплата кредита"});
            this.comboBox_PaymentType.Location = new System.Drawing.Point(118, 59);
            this.comboBox_PaymentType.Name = "comboBox_PaymentType";
            this.comboBox_PaymentType.Size = new System.Drawing.Size(190, 23);
            this.comboBox_PaymentType.TabIndex = 15;
            // 
            // label_ItemStatus
            // 
            this.label_ItemStatus.AutoSize = true;
            this.label_ItemStatus.Location = new System.Drawing.Point(314, 63);
            this.label_ItemStatus.Name = "label_ItemStatus";
            this.label_ItemStatus.Size = new System.Drawing.Size(102, 15);
            this.label_ItemStatus.TabIndex = 16;
            this.label_ItemStatus.Text = "Статус товара:";
            // 
            // comboBox_ItemStatus
            // 
            this.comboBox_ItemStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ItemStatus.FormattingEnabled = true;
            this.comboBox_ItemStatus.Items.AddRange(new object[] {
            "Авто",
            "1.Штучный реализован",
            "2.Мерный в стадии реализации",
            "3.Штучный возвращен",
            "4.Мерный возвращен",
            "255.Статус не изменился"});
            this.comboBox_ItemStatus.Location = new System.Drawing.Point(422, 59);
            this.comboBox_ItemStatus.Name = "comboBox_ItemStatus";
            this.comboBox_ItemStatus.Size = new System.Drawing.Size(220, 23);
            this.comboBox_ItemStatus.TabIndex = 17;
            // 
            // button_AddItem
            // 
            this.button_AddItem.Location = new System.Drawing.Point(3, 87);
            this.button_AddItem.Name = "button_AddItem";
            this.button_AddItem.Size = new System.Drawing.Size(130, 25);
            this.button_AddItem.TabIndex = 18;
            this.button_AddItem.Text = "Добавить товар";
            this.button_AddItem.UseVisualStyleBackColor = true;
            this.button_AddItem.Click += new System.EventHandler(this.Button_AddItem_Click);
            // 
            // checkBox_ItemOptions
            // 
            this.checkBox_ItemOptions.AutoSize = true;
            this.checkBox_ItemOptions.Location = new System.Drawing.Point(139, 90);
            this.checkBox_ItemOptions.Name = "checkBox_ItemOptions";
            this.checkBox_ItemOptions.Size = new System.Drawing.Size(171, 19);
            this.checkBox_ItemOptions.TabIndex = 19;
            this.checkBox_ItemOptions.Text = "Доп. параметры товара";
            this.checkBox_ItemOptions.UseVisualStyleBackColor = true;
            this.checkBox_ItemOptions.CheckedChanged += new System.EventHandler(this.CheckBox_ItemOptions_CheckedChanged);
            // 
            // label_ItemSpace
            // 
            this.label_ItemSpace.AutoSize = true;
            this.label_ItemSpace.Location = new System.Drawing.Point(316, 92);
            this.label_ItemSpace.Name = "label_ItemSpace";
            this.label_ItemSpace.Size = new System.Drawing.Size(95, 15);
            this.label_ItemSpace.TabIndex = 20;
            this.label_ItemSpace.Text = "После товара:";
            // 
            // checkBox_ItemSeparator
            // 
            this.checkBox_ItemSeparator.AutoSize = true;
            this.checkBox_ItemSeparator.Location = new System.Drawing.Point(417, 90);
            this.checkBox_ItemSeparator.Name = "checkBox_ItemSeparator";
            this.checkBox_ItemSeparator.Size = new System.Drawing.Size(101, 19);
            this.checkBox_ItemSeparator.TabIndex = 21;
            this.checkBox_ItemSeparator.Text = "Разделитель";
            this.checkBox_ItemSeparator.UseVisualStyleBackColor = true;
            // 
            // checkBox_ItemSpace
            // 
            this.checkBox_ItemSpace.AutoSize = true;
            this.checkBox_ItemSpace.Location = new System.Drawing.Point(524, 90);
            this.checkBox_ItemSpace.Name = "checkBox_ItemSpace";
            this.checkBox_ItemSpace.Size = new System.Drawing.Size(115, 19);
            this.checkBox_ItemSpace.TabIndex = 22;
            this.checkBox_ItemSpace.Text = "Пустая строка";
            this.checkBox_ItemSpace.UseVisualStyleBackColor = true;
            // 
            // checkBox_ItemCount
            // 
            this.checkBox_ItemCount.AutoSize = true;
            this.checkBox_ItemCount.Location = new System.Drawing.Point(645, 90);
            this.checkBox_ItemCount.Name = "checkBox_ItemCount";
            this.checkBox_ItemCount.Size = new System.Drawing.Size(129, 19);
            this.checkBox_ItemCount.TabIndex = 23;
            this.checkBox_ItemCount.Text = "Считать позиции";
            this.checkBox_ItemCount.UseVisualStyleBackColor = true;
            // 
            // panel_Ticket_Option1
            // 
            this.panel_Ticket_Option1.Controls.Add(this.label_ItemExcise);
            this.panel_Ticket_Option1.Controls.Add(this.numeric_ItemExcise);
            this.panel_Ticket_Option1.Controls.Add(this.label_ItemCountry);
            this.panel_Ticket_Option1.Controls.Add(this.textBox_ItemCountry);
            this.panel_Ticket_Option1.Controls.Add(this.label_ItemCustomNo);
            this.panel_Ticket_Option1.Controls.Add(this.textBox_ItemCustomNo);
            this.panel_Ticket_Option1.Controls.Add(this.checkBox_Agent);
            this.panel_Ticket_Option1.Controls.Add(this.button_ItemAgent);
            this.panel_Ticket_Option1.Location = new System.Drawing.Point(3, 163);
            this.panel_Ticket_Option1.Name = "panel_Ticket_Option1";
            this.panel_Ticket_Option1.Size = new System.Drawing.Size(623, 26);
            this.panel_Ticket_Option1.TabIndex = 24;
            // 
            // label_ItemExcise
            // 
            this.label_ItemExcise.AutoSize = true;
            this.label_ItemExcise.Location = new System.Drawing.Point(3, 7);
            this.label_ItemExcise.Name = "label_ItemExcise";
            this.label_ItemExcise.Size = new System.Drawing.Size(46, 15);
            this.label_ItemExcise.TabIndex = 0;
            this.label_ItemExcise.Text = "Акциз:";
            // 
            // numeric_ItemExcise
            // 
            this.numeric_ItemExcise.DecimalPlaces = 2;
            this.numeric_ItemExcise.Location = new System.Drawing.Point(55, 3);
            this.numeric_ItemExcise.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numeric_ItemExcise.Name = "numeric_ItemExcise";
            this.numeric_ItemExcise.Size = new System.Drawing.Size(90, 23);
            this.numeric_ItemExcise.TabIndex = 1;
            // 
            // label_ItemCountry
            // 
            this.label_ItemCountry.AutoSize = true;
            this.label_ItemCountry.Location = new System.Drawing.Point(151, 7);
            this.label_ItemCountry.Name = "label_ItemCountry";
            this.label_ItemCountry.Size = new System.Drawing.Size(53, 15);
            this.label_ItemCountry.TabIndex = 2;
            this.label_ItemCountry.Text = "Страна:";
            // 
            // textBox_ItemCountry
            // 
            this.textBox_ItemCountry.Location = new System.Drawing.Point(210, 3);
            this.textBox_ItemCountry.MaxLength = 3;
            this.textBox_ItemCountry.Name = "textBox_ItemCountry";
            this.textBox_ItemCountry.Size = new System.Drawing.Size(40, 23);
            this.textBox_ItemCountry.TabIndex = 3;
            // 
            // label_ItemCustomNo
            // 
            this.label_ItemCustomNo.AutoSize = true;
            this.label_ItemCustomNo.Location = new System.Drawing.Point(256, 7);
            this.label_ItemCustomNo.Name = "label_ItemCustomNo";
            this.label_ItemCustomNo.Size = new System.Drawing.Size(81, 15);
            this.label_ItemCustomNo.TabIndex = 4;
            this.label_ItemCustomNo.Text = "Декларация:";
            // 
            // textBox_ItemCustomNo
            // 
            this.textBox_ItemCustomNo.Location = new System.Drawing.Point(343, 3);
            this.textBox_ItemCustomNo.Name = "textBox_ItemCustomNo";
            this.textBox_ItemCustomNo.Size = new System.Drawing.Size(130, 23);
            this.textBox_ItemCustomNo.TabIndex = 5;
            // 
            // checkBox_Agent
            // 
            this.checkBox_Agent.AutoSize = true;
            this.checkBox_Agent.Location = new System.Drawing.Point(479, 5);
            this.checkBox_Agent.Name = "checkBox_Agent";
            this.checkBox_Agent.Size = new System.Drawing.Size(59, 19);
            this.checkBox_Agent.TabIndex = 6;
            this.checkBox_Agent.Text = "Агент";
            this.checkBox_Agent.UseVisualStyleBackColor = true;
            // 
            // button_ItemAgent
            // 
            this.button_ItemAgent.Location = new System.Drawing.Point(544, 3);
            this.button_ItemAgent.Name = "button_ItemAgent";
            this.button_ItemAgent.Size = new System.Drawing.Size(76, 23);
            this.button_ItemAgent.TabIndex = 7;
            this.button_ItemAgent.Text = "Агент...";
            this.button_ItemAgent.UseVisualStyleBackColor = true;
            this.button_ItemAgent.Click += new System.EventHandler(this.Button_ItemAgent_Click);
            // 
            // panel_Ticket_Option2
            // 
            this.panel_Ticket_Option2.Controls.Add(this.label_ItemDR);
            this.panel_Ticket_Option2.Controls.Add(this.textBox_ItemDR);
            this.panel_Ticket_Option2.Controls.Add(this.label_ItemID);
            this.panel_Ticket_Option2.Controls.Add(this.textBox_ItemID);
            this.panel_Ticket_Option2.Location = new System.Drawing.Point(632, 163);
            this.panel_Ticket_Option2.Name = "panel_Ticket_Option2";
            this.panel_Ticket_Option2.Size = new System.Drawing.Size(381, 26);
            this.panel_Ticket_Option2.TabIndex = 25;
            // 
            // label_ItemDR
            // 
            this.label_ItemDR.AutoSize = true;
            this.label_ItemDR.Location = new System.Drawing.Point(3, 7);
            this.label_ItemDR.Name = "label_ItemDR";
            this.label_ItemDR.Size = new System.Drawing.Size(102, 15);
            this.label_ItemDR.TabIndex = 0;
            this.label_ItemDR.Text = "Доп. реквизит:";
            // 
            // textBox_ItemDR
            // 
            this.textBox_ItemDR.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_ItemDR.Location = new System.Drawing.Point(111, 3);
            this.textBox_ItemDR.Name = "textBox_ItemDR";
            this.textBox_ItemDR.Size = new System.Drawing.Size(110, 23);
            this.textBox_ItemDR.TabIndex = 1;
            // 
            // label_ItemID
            // 
            this.label_ItemID.AutoSize = true;
            this.label_ItemID.Location = new System.Drawing.Point(227, 7);
            this.label_ItemID.Name = "label_ItemID";
            this.label_ItemID.Size = new System.Drawing.Size(25, 15);
            this.label_ItemID.TabIndex = 2;
            this.label_ItemID.Text = "ИД:";
            // 
            // textBox_ItemID
            // 
            this.textBox_ItemID.Location = new System.Drawing.Point(258, 3);
            this.textBox_ItemID.Name = "textBox_ItemID";
            this.textBox_ItemID.Size = new System.Drawing.Size(120, 23);
            this.textBox_ItemID.TabIndex = 3;
            // 
            // panel_Ticket_Option3
            // 
            this.panel_Ticket_Option3.Controls.Add(this.checkBox_Fraction);
            this.panel_Ticket_Option3.Controls.Add(this.label_Qty_Nom_Denom);
            this.panel_Ticket_Option3.Controls.Add(this.numeric_QtyNom);
            this.panel_Ticket_Option3.Controls.Add(this.numeric_QtyDenom);
            this.panel_Ticket_Option3.Controls.Add(this.label_PricePerPiece);
            this.panel_Ticket_Option3.Controls.Add(this.numericUpDown_PricePerPiece);
            this.panel_Ticket_Option3.Location = new System.Drawing.Point(3, 189);
            this.panel_Ticket_Option3.Name = "panel_Ticket_Option3";
            this.panel_Ticket_Option3.Size = new System.Drawing.Size(426, 26);
            this.panel_Ticket_Option3.TabIndex = 26;
            // 
            // checkBox_Fraction
            // 
            this.checkBox_Fraction.AutoSize = true;
            this.checkBox_Fraction.Location = new System.Drawing.Point(3, 5);
            this.checkBox_Fraction.Name = "checkBox_Fraction";
            this.checkBox_Fraction.Size = new System.Drawing.Size(73, 19);
            this.checkBox_Fraction.TabIndex = 0;
            this.checkBox_Fraction.Text = "Дробное";
            this.checkBox_Fraction.UseVisualStyleBackColor = true;
            // 
            // label_Qty_Nom_Denom
            // 
            this.label_Qty_Nom_Denom.AutoSize = true;
            this.label_Qty_Nom_Denom.Location = new System.Drawing.Point(82, 7);
            this.label_Qty_Nom_Denom.Name = "label_Qty_Nom_Denom";
            this.label_Qty_Nom_Denom.Size = new System.Drawing.Size(39, 15);
            this.label_Qty_Nom_Denom.TabIndex = 1;
            this.label_Qty_Nom_Denom.Text = "Доля:";
            // 
            // numeric_QtyNom
            // 
            this.numeric_QtyNom.Location = new System.Drawing.Point(127, 3);
            this.numeric_QtyNom.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numeric_QtyNom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numeric_QtyNom.Name = "numeric_QtyNom";
            this.numeric_QtyNom.Size = new System.Drawing.Size(50, 23);
            this.numeric_QtyNom.TabIndex = 2;
            this.numeric_QtyNom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numeric_QtyDenom
            // 
            this.numeric_QtyDenom.Location = new System.Drawing.Point(183, 3);
            this.numeric_QtyDenom.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numeric_QtyDenom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numeric_QtyDenom.Name = "numeric_QtyDenom";
            this.numeric_QtyDenom.Size = new System.Drawing.Size(50, 23);
            this.numeric_QtyDenom.TabIndex = 3;
            this.numeric_QtyDenom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_PricePerPiece
            // 
            this.label_PricePerPiece.AutoSize = true;
            this.label_PricePerPiece.Location = new System.Drawing.Point(239, 7);
            this.label_PricePerPiece.Name = "label_PricePerPiece";
            this.label_PricePerPiece.Size = new System.Drawing.Size(88, 15);
            this.label_PricePerPiece.TabIndex = 4;
            this.label_PricePerPiece.Text = "Цена за шт.:";
            // 
            // numericUpDown_PricePerPiece
            // 
            this.numericUpDown_PricePerPiece.DecimalPlaces = 2;
            this.numericUpDown_PricePerPiece.Location = new System.Drawing.Point(333, 3);
            this.numericUpDown_PricePerPiece.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numericUpDown_PricePerPiece.Name = "numericUpDown_PricePerPiece";
            this.numericUpDown_PricePerPiece.Size = new System.Drawing.Size(90, 23);
            this.numericUpDown_PricePerPiece.TabIndex = 5;
            // 
            // panel_Ticket_Option4
            // 
            this.panel_Ticket_Option4.Controls.Add(this.checkBox_Foiv);
            this.panel_Ticket_Option4.Controls.Add(this.label_Ticket_FoivID);
            this.panel_Ticket_Option4.Controls.Add(this.textBox_Ticket_FoivID);
            this.panel_Ticket_Option4.Controls.Add(this.label_FoivDate);
            this.panel_Ticket_Option4.Controls.Add(this.dateTimePicker_FoivDate);
            this.panel_Ticket_Option4.Controls.Add(this.label_Ticket_FoivNo);
            this.panel_Ticket_Option4.Controls.Add(this.textBox_Ticket_FoivNo);
            this.panel_Ticket_Option4.Controls.Add(this.label_Ticket_Foiv);
            this.panel_Ticket_Option4.Controls.Add(this.textBox_Ticket_Foiv);
            this.panel_Ticket_Option4.Location = new System.Drawing.Point(435, 189);
            this.panel_Ticket_Option4.Name = "panel_Ticket_Option4";
            this.panel_Ticket_Option4.Size = new System.Drawing.Size(585, 26);
            this.panel_Ticket_Option4.TabIndex = 27;
            // 
            // checkBox_Foiv
            // 
            this.checkBox_Foiv.AutoSize = true;
            this.checkBox_Foiv.Location = new System.Drawing.Point(3, 5);
            this.checkBox_Foiv.Name = "checkBox_Foiv";
            this.checkBox_Foiv.Size = new System.Drawing.Size(52, 19);
            this.checkBox_Foiv.TabIndex = 0;
            this.checkBox_Foiv.Text = "ФОИВ";
            this.checkBox_Foiv.UseVisualStyleBackColor = true;
            this.checkBox_Foiv.CheckedChanged += new System.EventHandler(this.CheckBox_Foiv_CheckedChanged);
            // 
            // label_Ticket_FoivID
            // 
            this.label_Ticket_FoivID.AutoSize = true;
            this.label_Ticket_FoivID.Location = new System.Drawing.Point(61, 7);
            this.label_Ticket_FoivID.Name = "label_Ticket_FoivID";
            this.label_Ticket_FoivID.Size = new System.Drawing.Size(25, 15);
            this.label_Ticket_FoivID.TabIndex = 1;
            this.label_Ticket_FoivID.Text = "ИД:";
            // 
            // textBox_Ticket_FoivID
            // 
            this.textBox_Ticket_FoivID.ForeColor = System.Drawing.SystemColors.GrayText;
            this.textBox_Ticket_FoivID.Location = new System.Drawing.Point(92, 3);
            this.textBox_Ticket_FoivID.Name = "textBox_Ticket_FoivID";
            this.textBox_Ticket_FoivID.Size = new System.Drawing.Size(40, 23);
            this.textBox_Ticket_FoivID.TabIndex = 2;
            this.textBox_Ticket_FoivID.Text = "030";
            this.textBox_Ticket_FoivID.TextChanged += new System.EventHandler(this.TextBox_Foiv_TextChanged);
            // 
            // label_FoivDate
            // 
            this.label_FoivDate.AutoSize = true;
            this.label_FoivDate.Location = new System.Drawing.Point(138, 7);
            this.label_FoivDate.Name = "label_FoivDate";
            this.label_FoivDate.Size = new System.Drawing.Size(39, 15);
            this.label_FoivDate.TabIndex = 3;
            this.label_FoivDate.Text = "Дата:";
            // 
            // dateTimePicker_FoivDate
            // 
            this.dateTimePicker_FoivDate.Checked = false;
            this.dateTimePicker_FoivDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_FoivDate.Location = new System.Drawing.Point(183, 3);
            this.dateTimePicker_FoivDate.Name = "dateTimePicker_FoivDate";
            this.dateTimePicker_FoivDate.ShowCheckBox = true;
            this.dateTimePicker_FoivDate.Size = new System.Drawing.Size(120, 23);
            this.dateTimePicker_FoivDate.TabIndex = 4;
            this.dateTimePicker_FoivDate.ValueChanged += new System.EventHandler(this.DateTimePicker_FoivDate_ValueChanged);
            // 
            // label_Ticket_FoivNo
            // 
            this.label_Ticket_FoivNo.AutoSize = true;
            this.label_Ticket_FoivNo.Location = new System.Drawing.Point(309, 7);
            this.label_Ticket_FoivNo.Name = "label_Ticket_FoivNo";
            this.label_Ticket_FoivNo.Size = new System.Drawing.Size(18, 15);
            this.label_Ticket_FoivNo.TabIndex = 5;
            this.label_Ticket_FoivNo.Text = "№:";
            // 
            // textBox_Ticket_FoivNo
            // 
            this.textBox_Ticket_FoivNo.ForeColor = System.Drawing.SystemColors.GrayText;
            this.textBox_Ticket_FoivNo.Location = new System.Drawing.Point(333, 3);
            this.textBox_Ticket_FoivNo.Name = "textBox_Ticket_FoivNo";
            this.textBox_Ticket_FoivNo.Size = new System.Drawing.Size(70, 23);
            this.textBox_Ticket_FoivNo.TabIndex = 6;
            this.textBox_Ticket_FoivNo.Text = "номер";
            this.textBox_Ticket_FoivNo.TextChanged += new System.EventHandler(this.TextBox_Foiv_TextChanged);
            // 
            // label_Ticket_Foiv
            // 
            this.label_Ticket_Foiv.AutoSize = true;
            this.label_Ticket_Foiv.Location = new System.Drawing.Point(409, 7);
            this.label_Ticket_Foiv.Name = "label_Ticket_Foiv";
            this.label_Ticket_Foiv.Size = new System.Drawing.Size(67, 15);
            this.label_Ticket_Foiv.TabIndex = 7;
            this.label_Ticket_Foiv.Text = "Значение:";
            // 
            // textBox_Ticket_Foiv
            // 
            this.textBox_Ticket_Foiv.ForeColor = System.Drawing.SystemColors.GrayText;
            this.textBox_Ticket_Foiv.Location = new System.Drawing.Point(482, 3);
            this.textBox_Ticket_Foiv.Name = "textBox_Ticket_Foiv";
            this.textBox_Ticket_Foiv.Size = new System.Drawing.Size(100, 23);
            this.textBox_Ticket_Foiv.TabIndex = 8;
            this.textBox_Ticket_Foiv.Text = "значение";
            this.textBox_Ticket_Foiv.TextChanged += new System.EventHandler(this.TextBox_Foiv_TextChanged);
            // 
            // panel_ItemMark
            // 
            this.panel_ItemMark.Controls.Add(this.checkBox_ItemMark);
            this.panel_ItemMark.Controls.Add(this.label_Mark);
            this.panel_ItemMark.Controls.Add(this.comboBox_Mark);
            this.panel_ItemMark.Controls.Add(this.label_TypeOfCode);
            this.panel_ItemMark.Controls.Add(this.comboBox_TypeOfCode);
            this.panel_ItemMark.Controls.Add(this.label_ItemCode);
            this.panel_ItemMark.Controls.Add(this.textBox_ItemCode);
            this.panel_ItemMark.Controls.Add(this.checkBox_PreCheck);
            this.panel_ItemMark.Controls.Add(this.checkBox_ShowResult);
            this.panel_ItemMark.Controls.Add(this.button_MarkVerify);
            this.panel_ItemMark.Controls.Add(this.button_MarkResult);
            this.panel_ItemMark.Controls.Add(this.button_MarkReset);
            this.panel_ItemMark.Controls.Add(this.button_MarkClear);
            this.panel_ItemMark.Controls.Add(this.checkBox_Autonom);
            this.panel_ItemMark.Location = new System.Drawing.Point(3, 215);
            this.panel_ItemMark.Name = "panel_ItemMark";
            this.panel_ItemMark.Size = new System.Drawing.Size(913, 55);
            this.panel_ItemMark.TabIndex = 28;
            // 
            // checkBox_ItemMark
            // 
            this.checkBox_ItemMark.AutoSize = true;
            this.checkBox_ItemMark.Location = new System.Drawing.Point(3, 5);
            this.checkBox_ItemMark.Name = "checkBox_ItemMark";
            this.checkBox_ItemMark.Size = new System.Drawing.Size(38, 19);
            this.checkBox_ItemMark.TabIndex = 0;
            this.checkBox_ItemMark.Text = "КМ";
            this.checkBox_ItemMark.UseVisualStyleBackColor = true;
            this.checkBox_ItemMark.CheckedChanged += new System.EventHandler(this.CheckBox_ItemMark_CheckedChanged);
            // 
            // label_Mark
            // 
            this.label_Mark.AutoSize = true;
            this.label_Mark.Location = new System.Drawing.Point(47, 7);
            this.label_Mark.Name = "label_Mark";
            this.label_Mark.Size = new System.Drawing.Size(109, 15);
            this.label_Mark.TabIndex = 1;
            this.label_Mark.Text = "Код маркировки:";
            // 
            // comboBox_Mark
            // 
            this.comboBox_Mark.ForeColor = System.Drawing.SystemColors.GrayText;
            this.comboBox_Mark.FormattingEnabled = true;
            this.comboBox_Mark.Location = new System.Drawing.Point(162, 3);
            this.comboBox_Mark.Name = "comboBox_Mark";
            this.comboBox_Mark.Size = new System.Drawing.Size(330, 23);
            this.comboBox_Mark.TabIndex = 2;
            this.comboBox_Mark.Click += new System.EventHandler(this.ComboBox_Mark_TextClick);
            this.comboBox_Mark.TextChanged += new System.EventHandler(this.ComboBox_Mark_TextChanged);
            // 
            // label_TypeOfCode
            // 
            this.label_TypeOfCode.AutoSize = true;
            this.label_TypeOfCode.Location = new System.Drawing.Point(498, 7);
            this.label_TypeOfCode.Name = "label_TypeOfCode";
            this.label_TypeOfCode.Size = new System.Drawing.Size(32, 15);
            this.label_TypeOfCode.TabIndex = 3;
            this.label_TypeOfCode.Text = "Тип:";
            // 
            // comboBox_TypeOfCode
            // 
            this.comboBox_TypeOfCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TypeOfCode.FormattingEnabled = true;
            this.comboBox_TypeOfCode.Items.AddRange(new object[] {
            "1300.Нераспознанный",
            "1301.EAN-8",
            "1302.EAN-13",
            "1303.ITF-14",
            "1304.GS1.0",
            "1305.GS1.M",
            "1306.КМК",
            "1307.МИ",
            "1308.ЕГАИС-2.0",
            "1309.ЕГАИС-3.0",
            "1320.Ф.1",
            "1321.Ф.2",
            "1322.Ф.3",
            "1323.Ф.4",
            "1324.Ф.5",
            "1325.Ф.6"});
            this.comboBox_TypeOfCode.Location = new System.Drawing.Point(536, 3);
            this.comboBox_TypeOfCode.Name = "comboBox_TypeOfCode";
            this.comboBox_TypeOfCode.Size = new System.Drawing.Size(130, 23);
            this.comboBox_TypeOfCode.TabIndex = 4;
            // 
            // label_ItemCode
            // 
            this.label_ItemCode.AutoSize = true;
            this.label_ItemCode.Location = new System.Drawing.Point(672, 7);
            this.label_ItemCode.Name = "label_ItemCode";
            this.label_ItemCode.Size = new System.Drawing.Size(32, 15);
            this.label_ItemCode.TabIndex = 5;
            this.label_ItemCode.Text = "Код:";
            // 
            // textBox_ItemCode
            // 
            this.textBox_ItemCode.Location = new System.Drawing.Point(710, 3);
            this.textBox_ItemCode.Name = "textBox_ItemCode";
            this.textBox_ItemCode.Size = new System.Drawing.Size(200, 23);
            this.textBox_ItemCode.TabIndex = 6;
            // 
            // checkBox_PreCheck
            // 
            this.checkBox_PreCheck.AutoSize = true;
            this.checkBox_PreCheck.Location = new System.Drawing.Point(3, 31);
            this.checkBox_PreCheck.Name = "checkBox_PreCheck";
            this.checkBox_PreCheck.Size = new System.Drawing.Size(66, 19);
            this.checkBox_PreCheck.TabIndex = 7;
            this.checkBox_PreCheck.Text = "Пречек";
            this.checkBox_PreCheck.UseVisualStyleBackColor = true;
            this.checkBox_PreCheck.CheckedChanged += new System.EventHandler(this.CheckBox_PreCheck_CheckedChanged);
            // 
            // checkBox_ShowResult
            // 
            this.checkBox_ShowResult.AutoSize = true;
            this.checkBox_ShowResult.Location = new System.Drawing.Point(75, 31);
            this.checkBox_ShowResult.Name = "checkBox_ShowResult";
            this.checkBox_ShowResult.Size = new System.Drawing.Size(164, 19);
            this.checkBox_ShowResult.TabIndex = 8;
            this.checkBox_ShowResult.Text = "Показывать результат";
            this.checkBox_ShowResult.UseVisualStyleBackColor = true;
            // 
            // button_MarkVerify
            // 
            this.button_MarkVerify.Enabled = false;
            this.button_MarkVerify.Location = new System.Drawing.Point(245, 29);
            this.button_MarkVerify.Name = "button_MarkVerify";
            this.button_MarkVerify.Size = new System.Drawing.Size(75, 23);
            this.button_MarkVerify.TabIndex = 9;
            this.button_MarkVerify.Text = "Тест ФН";
            this.button_MarkVerify.UseVisualStyleBackColor = true;
            this.button_MarkVerify.Click += new System.EventHandler(this.Button_MarkVerify_Click);
            // 
            // button_MarkResult
            // 
            this.button_MarkResult.Location = new System.Drawing.Point(326, 29);
            this.button_MarkResult.Name = "button_MarkResult";
            this.button_MarkResult.Size = new System.Drawing.Size(83, 23);
            this.button_MarkResult.TabIndex = 10;
            this.button_MarkResult.Text = "Результат";
            this.button_MarkResult.UseVisualStyleBackColor = true;
            this.button_MarkResult.Click += new System.EventHandler(this.Button_MarkResult_Click);
            // 
            // button_MarkReset
            // 
            this.button_MarkReset.Location = new System.Drawing.Point(415, 29);
            this.button_MarkReset.Name = "button_MarkReset";
            this.button_MarkReset.Size = new System.Drawing.Size(100, 23);
            this.button_MarkReset.TabIndex = 11;
            this.button_MarkReset.Text = "Сбросить КМ";
            this.button_MarkReset.UseVisualStyleBackColor = true;
            this.button_MarkReset.Click += new System.EventHandler(this.Button_ClearLast_Click);
            // 
            // button_MarkClear
            // 
            this.button_MarkClear.Location = new System.Drawing.Point(521, 29);
            this.button_MarkClear.Name = "button_MarkClear";
            this.button_MarkClear.Size = new System.Drawing.Size(120, 23);
            this.button_MarkClear.TabIndex = 12;
            this.button_MarkClear.Text = "Очистить все КМ";
            this.button_MarkClear.UseVisualStyleBackColor = true;
            this.button_MarkClear.Click += new System.EventHandler(this.Button_ClearAll_Click);
            // 
            // checkBox_Autonom
            // 
            this.checkBox_Autonom.AutoSize = true;
            this.checkBox_Autonom.Location = new System.Drawing.Point(647, 31);
            this.checkBox_Autonom.Name = "checkBox_Autonom";
            this.checkBox_Autonom.Size = new System.Drawing.Size(136, 19);
            this.checkBox_Autonom.TabIndex = 13;
            this.checkBox_Autonom.Text = "Автономный режим";
            this.checkBox_Autonom.UseVisualStyleBackColor = true;
            // 
            // panel_Ticket_Total
            // 
            this.panel_Ticket_Total.Controls.Add(this.button_Total);
            this.panel_Ticket_Total.Controls.Add(this.label_Check_Items);
            this.panel_Ticket_Total.Controls.Add(this.textBox_ItemCnt_Check);
            this.panel_Ticket_Total.Controls.Add(this.label_Check_Total);
            this.panel_Ticket_Total.Controls.Add(this.textBox_Total_Check);
            this.panel_Ticket_Total.Controls.Add(this.label_Round_Check);
            this.panel_Ticket_Total.Controls.Add(this.textBox_Round_Check);
            this.panel_Ticket_Total.Controls.Add(this.label_Discount);
            this.panel_Ticket_Total.Controls.Add(this.numeric_Discount);
            this.panel_Ticket_Total.Location = new System.Drawing.Point(6, 194);
            this.panel_Ticket_Total.Name = "panel_Ticket_Total";
            this.panel_Ticket_Total.Size = new System.Drawing.Size(1040, 38);
            this.panel_Ticket_Total.TabIndex = 1;
            // 
            // button_Total
            // 
            this.button_Total.Location = new System.Drawing.Point(3, 3);
            this.button_Total.Name = "button_Total";
            this.button_Total.Size = new System.Drawing.Size(75, 25);
            this.button_Total.TabIndex = 0;
            this.button_Total.Text = "Итог";
            this.button_Total.UseVisualStyleBackColor = true;
            this.button_Total.Click += new System.EventHandler(this.Button_Total_Click);
            // 
            // label_Check_Items
            // 
            this.label_Check_Items.AutoSize = true;
            this.label_Check_Items.Location = new System.Drawing.Point(84, 8);
            this.label_Check_Items.Name = "label_Check_Items";
            this.label_Check_Items.Size = new System.Drawing.Size(60, 15);
            this.label_Check_Items.TabIndex = 1;
            this.label_Check_Items.Text = "Позиций:";
            // 
            // textBox_ItemCnt_Check
            // 
            this.textBox_ItemCnt_Check.Location = new System.Drawing.Point(150, 4);
            this.textBox_ItemCnt_Check.Name = "textBox_ItemCnt_Check";
            this.textBox_ItemCnt_Check.ReadOnly = true;
            this.textBox_ItemCnt_Check.Size = new System.Drawing.Size(50, 23);
            this.textBox_ItemCnt_Check.TabIndex = 2;
            // 
            // label_Check_Total
            // 
            this.label_Check_Total.AutoSize = true;
            this.label_Check_Total.Location = new System.Drawing.Point(206, 8);
            this.label_Check_Total.Name = "label_Check_Total";
            this.label_Check_Total.Size = new System.Drawing.Size(46, 15);
            this.label_Check_Total.TabIndex = 3;
            this.label_Check_Total.Text = "Итого:";
            // 
            // textBox_Total_Check
            // 
            this.textBox_Total_Check.Location = new System.Drawing.Point(258, 4);
            this.textBox_Total_Check.Name = "textBox_Total_Check";
            this.textBox_Total_Check.ReadOnly = true;
            this.textBox_Total_Check.Size = new System.Drawing.Size(100, 23);
            this.textBox_Total_Check.TabIndex = 4;
            // 
            // label_Round_Check
            // 
            this.label_Round_Check.AutoSize = true;
            this.label_Round_Check.Location = new System.Drawing.Point(364, 8);
            this.label_Round_Check.Name = "label_Round_Check";
            this.label_Round_Check.Size = new System.Drawing.Size(81, 15);
            this.label_Round_Check.TabIndex = 5;
            this.label_Round_Check.Text = "Округление:";
            // 
            // textBox_Round_Check
            // 
            this.textBox_Round_Check.Location = new System.Drawing.Point(451, 4);
            this.textBox_Round_Check.Name = "textBox_Round_Check";
            this.textBox_Round_Check.ReadOnly = true;
            this.textBox_Round_Check.Size = new System.Drawing.Size(80, 23);
            this.textBox_Round_Check.TabIndex = 6;
            // 
            // label_Discount
            // 
            this.label_Discount.AutoSize = true;
            this.label_Discount.Location = new System.Drawing.Point(537, 8);
            this.label_Discount.Name = "label_Discount";
            this.label_Discount.Size = new System.Drawing.Size(144, 15);
            this.label_Discount.TabIndex = 7;
            this.label_Discount.Text = "Скидка (округление):";
            // 
            // numeric_Discount
            // 
            this.numeric_Discount.DecimalPlaces = 2;
            this.numeric_Discount.Location = new System.Drawing.Point(687, 4);
            this.numeric_Discount.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numeric_Discount.Name = "numeric_Discount";
            this.numeric_Discount.Size = new System.Drawing.Size(90, 23);
            this.numeric_Discount.TabIndex = 8;
            // 
            // panel_TicketPay
            // 
            this.panel_TicketPay.Controls.Add(this.label_PayCash);
            this.panel_TicketPay.Controls.Add(this.numeric_PayCash);
            this.panel_TicketPay.Controls.Add(this.button_PayBeznal);
            this.panel_TicketPay.Controls.Add(this.numeric_PayBeznal);
            this.panel_TicketPay.Controls.Add(this.label_PayAvans);
            this.panel_TicketPay.Controls.Add(this.numeric_PayAvans);
            this.panel_TicketPay.Controls.Add(this.label_PayCredit);
            this.panel_TicketPay.Controls.Add(this.numeric_PayCredit);
            this.panel_TicketPay.Controls.Add(this.label_PayBonus);
            this.panel_TicketPay.Controls.Add(this.numeric_PayBonus);
            this.panel_TicketPay.Controls.Add(this.button_Payment);
            this.panel_TicketPay.Location = new System.Drawing.Point(6, 232);
            this.panel_TicketPay.Name = "panel_TicketPay";
            this.panel_TicketPay.Size = new System.Drawing.Size(1040, 76);
            this.panel_TicketPay.TabIndex = 2;
            // 
            // label_PayCash
            // 
            this.label_PayCash.AutoSize = true;
            this.label_PayCash.Location = new System.Drawing.Point(3, 8);
            this.label_PayCash.Name = "label_PayCash";
            this.label_PayCash.Size = new System.Drawing.Size(67, 15);
            this.label_PayCash.TabIndex = 0;
            this.label_PayCash.Text = "Наличные:";
            // 
            // numeric_PayCash
            // 
            this.numeric_PayCash.DecimalPlaces = 2;
            this.numeric_PayCash.Location = new System.Drawing.Point(76, 4);
            this.numeric_PayCash.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numeric_PayCash.Name = "numeric_PayCash";
            this.numeric_PayCash.Size = new System.Drawing.Size(110, 23);
            this.numeric_PayCash.TabIndex = 1;
            // 
            // button_PayBeznal
            // 
            this.button_PayBeznal.Enabled = false;
            this.button_PayBeznal.Location = new System.Drawing.Point(192, 3);
            this.button_PayBeznal.Name = "button_PayBeznal";
            this.button_PayBeznal.Size = new System.Drawing.Size(110, 25);
            this.button_PayBeznal.TabIndex = 2;
            this.button_PayBeznal.Text = "Безналичные...";
            this.button_PayBeznal.UseVisualStyleBackColor = true;
            this.button_PayBeznal.Click += new System.EventHandler(this.Button_Beznal_Click);
            // 
            // numeric_PayBeznal
            // 
            this.numeric_PayBeznal.DecimalPlaces = 2;
            this.numeric_PayBeznal.Location = new System.Drawing.Point(308, 4);
            this.numeric_PayBeznal.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numeric_PayBeznal.Name = "numeric_PayBeznal";
            this.numeric_PayBeznal.Size = new System.Drawing.Size(110, 23);
            this.numeric_PayBeznal.TabIndex = 3;
            this.numeric_PayBeznal.ValueChanged += new System.EventHandler(this.Numeric_PayBeznal_ValueChanged);
            // 
            // label_PayAvans
            // 
            this.label_PayAvans.AutoSize = true;
            this.label_PayAvans.Location = new System.Drawing.Point(424, 8);
            this.label_PayAvans.Name = "label_PayAvans";
            this.label_PayAvans.Size = new System.Drawing.Size(46, 15);
            this.label_PayAvans.TabIndex = 4;
            this.label_PayAvans.Text = "Аванс:";
            // 
            // numeric_PayAvans
            // 
            this.numeric_PayAvans.DecimalPlaces = 2;
            this.numeric_PayAvans.Location = new System.Drawing.Point(476, 4);
            this.numeric_PayAvans.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numeric_PayAvans.Name = "numeric_PayAvans";
            this.numeric_PayAvans.Size = new System.Drawing.Size(100, 23);
            this.numeric_PayAvans.TabIndex = 5;
            // 
            // label_PayCredit
            // 
            this.label_PayCredit.AutoSize = true;
            this.label_PayCredit.Location = new System.Drawing.Point(582, 8);
            this.label_PayCredit.Name = "label_PayCredit";
            this.label_PayCredit.Size = new System.Drawing.Size(53, 15);
            this.label_PayCredit.TabIndex = 6;
            this.label_PayCredit.Text = "Кредит:";
            // 
            // numeric_PayCredit
            // 
            this.numeric_PayCredit.DecimalPlaces = 2;
            this.numeric_PayCredit.Location = new System.Drawing.Point(641, 4);
            this.numeric_PayCredit.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numeric_PayCredit.Name = "numeric_PayCredit";
            this.numeric_PayCredit.Size = new System.Drawing.Size(100, 23);
            this.numeric_PayCredit.TabIndex = 7;
            // 
            // label_PayBonus
            // 
            this.label_PayBonus.AutoSize = true;
            this.label_PayBonus.Location = new System.Drawing.Point(3, 38);
            this.label_PayBonus.Name = "label_PayBonus";
            this.label_PayBonus.Size = new System.Drawing.Size(179, 15);
            this.label_PayBonus.TabIndex = 8;
            this.label_PayBonus.Text = "Встречное предоставление:";
            // 
            // numeric_PayBonus
            // 
            this.numeric_PayBonus.DecimalPlaces = 2;
            this.numeric_PayBonus.Location = new System.Drawing.Point(188, 34);
            this.numeric_PayBonus.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numeric_PayBonus.Name = "numeric_PayBonus";
            this.numeric_PayBonus.Size = new System.Drawing.Size(100, 23);
            this.numeric_PayBonus.TabIndex = 9;
            // 
            // button_Payment
            // 
            this.button_Payment.Location = new System.Drawing.Point(294, 33);
            this.button_Payment.Name = "button_Payment";
            this.button_Payment.Size = new System.Drawing.Size(100, 25);
            this.button_Payment.TabIndex = 10;
            this.button_Payment.Text = "Оплата";
            this.button_Payment.UseVisualStyleBackColor = true;
            this.button_Payment.Click += new System.EventHandler(this.Button_Payment_Click);
            // 
            // panel_TicketClose
            // 
            this.panel_TicketClose.Controls.Add(this.button_CheckEnd);
            this.panel_TicketClose.Controls.Add(this.button_CheckClose);
            this.panel_TicketClose.Controls.Add(this.button_DocCancel1);
            this.panel_TicketClose.Location = new System.Drawing.Point(6, 313);
            this.panel_TicketClose.Name = "panel_TicketClose";
            this.panel_TicketClose.Size = new System.Drawing.Size(1040, 34);
            this.panel_TicketClose.TabIndex = 3;
            // 
            // button_CheckEnd
            // 
            this.button_CheckEnd.Location = new System.Drawing.Point(3, 3);
            this.button_CheckEnd.Name = "button_CheckEnd";
            this.button_CheckEnd.Size = new System.Drawing.Size(100, 25);
            this.button_CheckEnd.TabIndex = 0;
            this.button_CheckEnd.Text = "Завершить";
            this.button_CheckEnd.UseVisualStyleBackColor = true;
            this.button_CheckEnd.Click += new System.EventHandler(this.Button_CheckEnd_Click);
            // 
            // button_CheckClose
            // 
            this.button_CheckClose.Location = new System.Drawing.Point(109, 3);
            this.button_CheckClose.Name = "button_CheckClose";
            this.button_CheckClose.Size = new System.Drawing.Size(100, 25);
            this.button_CheckClose.TabIndex = 1;
            this.button_CheckClose.Text = "Закрыть чек";
            this.button_CheckClose.UseVisualStyleBackColor = true;
            this.button_CheckClose.Click += new System.EventHandler(this.Button_CheckClose_Click);
            // 
            // button_DocCancel1
            // 
            this.button_DocCancel1.Location = new System.Drawing.Point(215, 3);
            this.button_DocCancel1.Name = "button_DocCancel1";
            this.button_DocCancel1.Size = new System.Drawing.Size(100, 25);
            this.button_DocCancel1.TabIndex = 2;
            this.button_DocCancel1.Text = "Аннулировать";
            this.button_DocCancel1.UseVisualStyleBackColor = true;
            this.button_DocCancel1.Click += new System.EventHandler(this.MainDocumentCancel_button_Click);
            // 
            // NonFiscal_page
            // 
            this.NonFiscal_page.AutoScroll = true;
            this.NonFiscal_page.Controls.Add(this.TextData_group);
            this.NonFiscal_page.Controls.Add(this.TextCash_group);
            this.NonFiscal_page.Controls.Add(this.TextAux_group);
            this.NonFiscal_page.Controls.Add(this.button_CreateTXTDoc);
            this.NonFiscal_page.Controls.Add(this.checkBox_IncludeHeader);
            this.NonFiscal_page.Location = new System.Drawing.Point(4, 22);
            this.NonFiscal_page.Name = "NonFiscal_page";
            this.NonFiscal_page.Padding = new System.Windows.Forms.Padding(3);
            this.NonFiscal_page.Size = new System.Drawing.Size(1092, 540);
            this.NonFiscal_page.TabIndex = 7;
            this.NonFiscal_page.Text = "Нефиск. документ";
            this.NonFiscal_page.UseVisualStyleBackColor = true;
            // 
            // TextData_group
            // 
            this.TextData_group.Controls.Add(this.TextData_panel);
            this.TextData_group.Location = new System.Drawing.Point(3, 3);
            this.TextData_group.Name = "TextData_group";
            this.TextData_group.Size = new System.Drawing.Size(532, 178);
            this.TextData_group.TabIndex = 0;
            this.TextData_group.Text = "Текст документа";
            // 
            // TextData_panel
            // 
            this.TextData_panel.Location = new System.Drawing.Point(6, 19);
            this.TextData_panel.Name = "TextData_panel";
            this.TextData_panel.Size = new System.Drawing.Size(520, 153);
            this.TextData_panel.TabIndex = 0;
            // 
            // TextCash_group
            // 
            this.TextCash_group.Controls.Add(this.Cash_panel);
            this.TextCash_group.Location = new System.Drawing.Point(541, 3);
            this.TextCash_group.Name = "TextCash_group";
            this.TextCash_group.Size = new System.Drawing.Size(370, 84);
            this.TextCash_group.TabIndex = 1;
            this.TextCash_group.Text = "Внесение и выплата наличных";
            // 
            // Cash_panel
            // 
            this.Cash_panel.Controls.Add(this.label_CashText);
            this.Cash_panel.Controls.Add(this.CashText);
            this.Cash_panel.Controls.Add(this.CashAmount_label);
            this.Cash_panel.Controls.Add(this.numericUpDown_CashInOut);
            this.Cash_panel.Controls.Add(this.CashIn_button);
            this.Cash_panel.Controls.Add(this.CashOut_button);
            this.Cash_panel.Location = new System.Drawing.Point(6, 19);
            this.Cash_panel.Name = "Cash_panel";
            this.Cash_panel.Size = new System.Drawing.Size(358, 59);
            this.Cash_panel.TabIndex = 0;
            // 
            // label_CashText
            // 
            this.label_CashText.AutoSize = true;
            this.label_CashText.Location = new System.Drawing.Point(3, 7);
            this.label_CashText.Name = "label_CashText";
            this.label_CashText.Size = new System.Drawing.Size(46, 15);
            this.label_CashText.TabIndex = 0;
            this.label_CashText.Text = "Текст:";
            // 
            // CashText
            // 
            this.CashText.Location = new System.Drawing.Point(55, 3);
            this.CashText.Name = "CashText";
            this.CashText.Size = new System.Drawing.Size(300, 23);
            this.CashText.TabIndex = 1;
            // 
            // CashAmount_label
            // 
            this.CashAmount_label.AutoSize = true;
            this.CashAmount_label.Location = new System.Drawing.Point(3, 36);
            this.CashAmount_label.Name = "CashAmount_label";
            this.CashAmount_label.Size = new System.Drawing.Size(46, 15);
            this.CashAmount_label.TabIndex = 2;
            this.CashAmount_label.Text = "Сумма:";
            // 
            // numericUpDown_CashInOut
            // 
            this.numericUpDown_CashInOut.DecimalPlaces = 2;
            this.numericUpDown_CashInOut.Location = new System.Drawing.Point(55, 32);
            this.numericUpDown_CashInOut.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numericUpDown_CashInOut.Name = "numericUpDown_CashInOut";
            this.numericUpDown_CashInOut.Size = new System.Drawing.Size(110, 23);
            this.numericUpDown_CashInOut.TabIndex = 3;
            // 
            // CashIn_button
            // 
            this.CashIn_button.Location = new System.Drawing.Point(171, 31);
            this.CashIn_button.Name = "CashIn_button";
            this.CashIn_button.Size = new System.Drawing.Size(76, 25);
            this.CashIn_button.TabIndex = 4;
            this.CashIn_button.Text = "Внесение";
            this.CashIn_button.UseVisualStyleBackColor = true;
            this.CashIn_button.Click += new System.EventHandler(this.Button_CashIn_Click);
            // 
            // CashOut_button
            // 
            this.CashOut_button.Location = new System.Drawing.Point(253, 31);
            this.CashOut_button.Name = "CashOut_button";
            this.CashOut_button.Size = new System.Drawing.Size(75, 25);
            this.CashOut_button.TabIndex = 5;
            this.CashOut_button.Text = "Выплата";
            this.CashOut_button.UseVisualStyleBackColor = true;
            this.CashOut_button.Click += new System.EventHandler(this.Button_CashIn_Click);
            // 
            // TextAux_group
            // 
            this.TextAux_group.Controls.Add(this.TextAux_panel);
            this.TextAux_group.Location = new System.Drawing.Point(3, 186);
            this.TextAux_group.Name = "TextAux_group";
            this.TextAux_group.Size = new System.Drawing.Size(511, 184);
            this.TextAux_group.TabIndex = 2;
            this.TextAux_group.Text = "Штрихкоды, рисунок, линия";
            // 
            // TextAux_panel
            // 
            this.TextAux_panel.Controls.Add(this.TextQR_panel);
            this.TextAux_panel.Controls.Add(this.TextBC_panel);
            this.TextAux_panel.Controls.Add(this.TextPic_panel);
            this.TextAux_panel.Location = new System.Drawing.Point(6, 19);
            this.TextAux_panel.Name = "TextAux_panel";
            this.TextAux_panel.Size = new System.Drawing.Size(499, 159);
            this.TextAux_panel.TabIndex = 0;
            // 
            // TextQR_panel
            // 
            this.TextQR_panel.Controls.Add(this.TextQRcode_label);
            this.TextQR_panel.Controls.Add(this.TextQR_code);
            this.TextQR_panel.Controls.Add(this.TextQRtext_label);
            this.TextQR_panel.Controls.Add(this.TextQR_text);
            this.TextQR_panel.Controls.Add(this.TextQRposition_label);
            this.TextQR_panel.Controls.Add(this.TextQRposition);
            this.TextQR_panel.Controls.Add(this.TextQRsize_label);
            this.TextQR_panel.Controls.Add(this.TextQRsize_numeric);
            this.TextQR_panel.Controls.Add(this.TextQRlevel_label);
            this.TextQR_panel.Controls.Add(this.TextQRlevel_numeric);
            this.TextQR_panel.Location = new System.Drawing.Point(3, 3);
            this.TextQR_panel.Name = "TextQR_panel";
            this.TextQR_panel.Size = new System.Drawing.Size(493, 57);
            this.TextQR_panel.TabIndex = 0;
            // 
            // TextQRcode_label
            // 
            this.TextQRcode_label.AutoSize = true;
            this.TextQRcode_label.Location = new System.Drawing.Point(3, 7);
            this.TextQRcode_label.Name = "TextQRcode_label";
            this.TextQRcode_label.Size = new System.Drawing.Size(53, 15);
            this.TextQRcode_label.TabIndex = 0;
            this.TextQRcode_label.Text = "QR-код:";
            // 
            // TextQR_code
            // 
            this.TextQR_code.Location = new System.Drawing.Point(62, 3);
            this.TextQR_code.Name = "TextQR_code";
            this.TextQR_code.Size = new System.Drawing.Size(220, 23);
            this.TextQR_code.TabIndex = 1;
            // 
            // TextQRtext_label
            // 
            this.TextQRtext_label.AutoSize = true;
            this.TextQRtext_label.Location = new System.Drawing.Point(288, 7);
            this.TextQRtext_label.Name = "TextQRtext_label";
            this.TextQRtext_label.Size = new System.Drawing.Size(46, 15);
            this.TextQRtext_label.TabIndex = 2;
            this.TextQRtext_label.Text = "Текст:";
            // 
            // TextQR_text
            // 
            this.TextQR_text.Location = new System.Drawing.Point(340, 3);
            this.TextQR_text.Name = "TextQR_text";
            this.TextQR_text.Size = new System.Drawing.Size(150, 23);
            this.TextQR_text.TabIndex = 3;
            // 
            // TextQRposition_label
            // 
            this.TextQRposition_label.AutoSize = true;
            this.TextQRposition_label.Location = new System.Drawing.Point(3, 35);
            this.TextQRposition_label.Name = "TextQRposition_label";
            this.TextQRposition_label.Size = new System.Drawing.Size(60, 15);
            this.TextQRposition_label.TabIndex = 4;
            this.TextQRposition_label.Text = "Позиция:";
            // 
            // TextQRposition
            // 
            this.TextQRposition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TextQRposition.FormattingEnabled = true;
            this.TextQRposition.Items.AddRange(new object[] {
            "Нет",
            "Слева",
            "По центру",
            "Справа"});
            this.TextQRposition.Location = new System.Drawing.Point(69, 31);
            this.TextQRposition.Name = "TextQRposition";
            this.TextQRposition.Size = new System.Drawing.Size(100, 23);
            this.TextQRposition.TabIndex = 5;
            // 
            // TextQRsize_label
            // 
            this.TextQRsize_label.AutoSize = true;
            this.TextQRsize_label.Location = new System.Drawing.Point(175, 35);
            this.TextQRsize_label.Name = "TextQRsize_label";
            this.TextQRsize_label.Size = new System.Drawing.Size(53, 15);
            this.TextQRsize_label.TabIndex = 6;
            this.TextQRsize_label.Text = "Размер:";
            // 
            // TextQRsize_numeric
            // 
            this.TextQRsize_numeric.Location = new System.Drawing.Point(234, 31);
            this.TextQRsize_numeric.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.TextQRsize_numeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TextQRsize_numeric.Name = "TextQRsize_numeric";
            this.TextQRsize_numeric.Size = new System.Drawing.Size(50, 23);
            this.TextQRsize_numeric.TabIndex = 7;
            this.TextQRsize_numeric.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // TextQRlevel_label
            // 
            this.TextQRlevel_label.AutoSize = true;
            this.TextQRlevel_label.Location = new System.Drawing.Point(290, 35);
            this.TextQRlevel_label.Name = "TextQRlevel_label";
            this.TextQRlevel_label.Size = new System.Drawing.Size(60, 15);
            this.TextQRlevel_label.TabIndex = 8;
            this.TextQRlevel_label.Text = "Уровень:";
            // 
            // TextQRlevel_numeric
            // 
            this.TextQRlevel_numeric.Location = new System.Drawing.Point(356, 31);
            this.TextQRlevel_numeric.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.TextQRlevel_numeric.Name = "TextQRlevel_numeric";
            this.TextQRlevel_numeric.Size = new System.Drawing.Size(50, 23);
            this.TextQRlevel_numeric.TabIndex = 9;
            this.TextQRlevel_numeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // TextBC_panel
            // 
            this.TextBC_panel.Controls.Add(this.TextBCcode_label);
            this.TextBC_panel.Controls.Add(this.textBox_txt_Barcode);
            this.TextBC_panel.Controls.Add(this.TextBCtype_label);
            this.TextBC_panel.Controls.Add(this.TextBCtype);
            this.TextBC_panel.Controls.Add(this.label_txt_BarcodeWidth);
            this.TextBC_panel.Controls.Add(this.numeric_txt_BarcodeWidth);
            this.TextBC_panel.Controls.Add(this.label_txt_BarcodeHeight);
            this.TextBC_panel.Controls.Add(this.numeric_txt_BarcodeHeight);
            this.TextBC_panel.Location = new System.Drawing.Point(3, 65);
            this.TextBC_panel.Name = "TextBC_panel";
            this.TextBC_panel.Size = new System.Drawing.Size(423, 57);
            this.TextBC_panel.TabIndex = 1;
            // 
            // TextBCcode_label
            // 
            this.TextBCcode_label.AutoSize = true;
            this.TextBCcode_label.Location = new System.Drawing.Point(3, 7);
            this.TextBCcode_label.Name = "TextBCcode_label";
            this.TextBCcode_label.Size = new System.Drawing.Size(67, 15);
            this.TextBCcode_label.TabIndex = 0;
            this.TextBCcode_label.Text = "Штрихкод:";
            // 
            // textBox_txt_Barcode
            // 
            this.textBox_txt_Barcode.Location = new System.Drawing.Point(76, 3);
            this.textBox_txt_Barcode.Name = "textBox_txt_Barcode";
            this.textBox_txt_Barcode.Size = new System.Drawing.Size(200, 23);
            this.textBox_txt_Barcode.TabIndex = 1;
            // 
            // TextBCtype_label
            // 
            this.TextBCtype_label.AutoSize = true;
            this.TextBCtype_label.Location = new System.Drawing.Point(282, 7);
            this.TextBCtype_label.Name = "TextBCtype_label";
            this.TextBCtype_label.Size = new System.Drawing.Size(32, 15);
            this.TextBCtype_label.TabIndex = 2;
            this.TextBCtype_label.Text = "Тип:";
            // 
            // TextBCtype
            // 
            this.TextBCtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TextBCtype.FormattingEnabled = true;
            this.TextBCtype.Items.AddRange(new object[] {
            "Нет",
            "UPC-A",
            "UPC-E",
            "EAN-13",
            "EAN-8",
            "CODE39",
            "ITF",
            "CODABAR",
            "CODE93",
            "CODE128"});
            this.TextBCtype.Location = new System.Drawing.Point(320, 3);
            this.TextBCtype.Name = "TextBCtype";
            this.TextBCtype.Size = new System.Drawing.Size(100, 23);
            this.TextBCtype.TabIndex = 3;
            // 
            // label_txt_BarcodeWidth
            // 
            this.label_txt_BarcodeWidth.AutoSize = true;
            this.label_txt_BarcodeWidth.Location = new System.Drawing.Point(3, 35);
            this.label_txt_BarcodeWidth.Name = "label_txt_BarcodeWidth";
            this.label_txt_BarcodeWidth.Size = new System.Drawing.Size(53, 15);
            this.label_txt_BarcodeWidth.TabIndex = 4;
            this.label_txt_BarcodeWidth.Text = "Ширина:";
            // 
            // numeric_txt_BarcodeWidth
            // 
            this.numeric_txt_BarcodeWidth.Location = new System.Drawing.Point(62, 31);
            this.numeric_txt_BarcodeWidth.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numeric_txt_BarcodeWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numeric_txt_BarcodeWidth.Name = "numeric_txt_BarcodeWidth";
            this.numeric_txt_BarcodeWidth.Size = new System.Drawing.Size(50, 23);
            this.numeric_txt_BarcodeWidth.TabIndex = 5;
            this.numeric_txt_BarcodeWidth.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label_txt_BarcodeHeight
            // 
            this.label_txt_BarcodeHeight.AutoSize = true;
            this.label_txt_BarcodeHeight.Location = new System.Drawing.Point(118, 35);
            this.label_txt_BarcodeHeight.Name = "label_txt_BarcodeHeight";
            this.label_txt_BarcodeHeight.Size = new System.Drawing.Size(53, 15);
            this.label_txt_BarcodeHeight.TabIndex = 6;
            this.label_txt_BarcodeHeight.Text = "Высота:";
            // 
            // numeric_txt_BarcodeHeight
            // 
            this.numeric_txt_BarcodeHeight.Location = new System.Drawing.Point(177, 31);
            this.numeric_txt_BarcodeHeight.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numeric_txt_BarcodeHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numeric_txt_BarcodeHeight.Name = "numeric_txt_BarcodeHeight";
            this.numeric_txt_BarcodeHeight.Size = new System.Drawing.Size(50, 23);
            this.numeric_txt_BarcodeHeight.TabIndex = 7;
            this.numeric_txt_BarcodeHeight.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // TextPic_panel
            // 
            this.TextPic_panel.Controls.Add(this.label_txt_PictureNo);
            this.TextPic_panel.Controls.Add(this.numeric_txt_PictureNo);
            this.TextPic_panel.Controls.Add(this.TextPicPosition_label);
            this.TextPic_panel.Controls.Add(this.TextPicPosition);
            this.TextPic_panel.Controls.Add(this.TextLineType_label);
            this.TextPic_panel.Controls.Add(this.TextLineType);
            this.TextPic_panel.Location = new System.Drawing.Point(3, 127);
            this.TextPic_panel.Name = "TextPic_panel";
            this.TextPic_panel.Size = new System.Drawing.Size(476, 29);
            this.TextPic_panel.TabIndex = 2;
            // 
            // label_txt_PictureNo
            // 
            this.label_txt_PictureNo.AutoSize = true;
            this.label_txt_PictureNo.Location = new System.Drawing.Point(3, 7);
            this.label_txt_PictureNo.Name = "label_txt_PictureNo";
            this.label_txt_PictureNo.Size = new System.Drawing.Size(74, 15);
            this.label_txt_PictureNo.TabIndex = 0;
            this.label_txt_PictureNo.Text = "Рисунок №:";
            // 
            // numeric_txt_PictureNo
            // 
            this.numeric_txt_PictureNo.Location = new System.Drawing.Point(83, 3);
            this.numeric_txt_PictureNo.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numeric_txt_PictureNo.Name = "numeric_txt_PictureNo";
            this.numeric_txt_PictureNo.Size = new System.Drawing.Size(50, 23);
            this.numeric_txt_PictureNo.TabIndex = 1;
            this.numeric_txt_PictureNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // TextPicPosition_label
            // 
            this.TextPicPosition_label.AutoSize = true;
            this.TextPicPosition_label.Location = new System.Drawing.Point(139, 7);
            this.TextPicPosition_label.Name = "TextPicPosition_label";
            this.TextPicPosition_label.Size = new System.Drawing.Size(60, 15);
            this.TextPicPosition_label.TabIndex = 2;
            this.TextPicPosition_label.Text = "Позиция:";
            // 
            // TextPicPosition
            // 
            this.TextPicPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TextPicPosition.FormattingEnabled = true;
            this.TextPicPosition.Items.AddRange(new object[] {
            "Нет",
            "Слева",
            "По центру",
            "Справа"});
            this.TextPicPosition.Location = new System.Drawing.Point(205, 3);
            this.TextPicPosition.Name = "TextPicPosition";
            this.TextPicPosition.Size = new System.Drawing.Size(100, 23);
            this.TextPicPosition.TabIndex = 3;
            // 
            // TextLineType_label
            // 
            this.TextLineType_label.AutoSize = true;
            this.TextLineType_label.Location = new System.Drawing.Point(311, 7);
            this.TextLineType_label.Name = "TextLineType_label";
            this.TextLineType_label.Size = new System.Drawing.Size(46, 15);
            this.TextLineType_label.TabIndex = 4;
            this.TextLineType_label.Text = "Линия:";
            // 
            // TextLineType
            // 
            this.TextLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TextLineType.FormattingEnabled = true;
            this.TextLineType.Items.AddRange(new object[] {
            "Нет",
            "Одинарная",
            "Двойная",
            "Пунктир"});
            this.TextLineType.Location = new System.Drawing.Point(363, 3);
            this.TextLineType.Name = "TextLineType";
            this.TextLineType.Size = new System.Drawing.Size(110, 23);
            this.TextLineType.TabIndex = 5;
            // 
            // button_CreateTXTDoc
            // 
            this.button_CreateTXTDoc.Location = new System.Drawing.Point(3, 375);
            this.button_CreateTXTDoc.Name = "button_CreateTXTDoc";
            this.button_CreateTXTDoc.Size = new System.Drawing.Size(140, 25);
            this.button_CreateTXTDoc.TabIndex = 3;
            this.button_CreateTXTDoc.Text = "Печать документа";
            this.button_CreateTXTDoc.UseVisualStyleBackColor = true;
            this.button_CreateTXTDoc.Click += new System.EventHandler(this.TextData_button_Click);
            // 
            // checkBox_IncludeHeader
            // 
            this.checkBox_IncludeHeader.AutoSize = true;
            this.checkBox_IncludeHeader.Location = new System.Drawing.Point(149, 378);
            this.checkBox_IncludeHeader.Name = "checkBox_IncludeHeader";
            this.checkBox_IncludeHeader.Size = new System.Drawing.Size(108, 19);
            this.checkBox_IncludeHeader.TabIndex = 4;
            this.checkBox_IncludeHeader.Text = "С заголовком";
            this.checkBox_IncludeHeader.UseVisualStyleBackColor = true;
            // 
            // OFD_page
            // 
            this.OFD_page.AutoScroll = true;
            this.OFD_page.Controls.Add(this.groupBox_SendMSG);
            this.OFD_page.Controls.Add(this.groupBox_OKP);
            this.OFD_page.Controls.Add(this.groupBox_SendNotice);
            this.OFD_page.Location = new System.Drawing.Point(4, 22);
            this.OFD_page.Name = "OFD_page";
            this.OFD_page.Padding = new System.Windows.Forms.Padding(3);
            this.OFD_page.Size = new System.Drawing.Size(1092, 540);
            this.OFD_page.TabIndex = 8;
            this.OFD_page.Text = "ОФД / ОИСМ / ОКП";
            this.OFD_page.UseVisualStyleBackColor = true;
            // 
            // groupBox_SendMSG
            // 
            this.groupBox_SendMSG.Controls.Add(this.panel_OFD_Send);
            this.groupBox_SendMSG.Location = new System.Drawing.Point(3, 3);
            this.groupBox_SendMSG.Name = "groupBox_SendMSG";
            this.groupBox_SendMSG.Size = new System.Drawing.Size(419, 114);
            this.groupBox_SendMSG.TabIndex = 0;
            this.groupBox_SendMSG.Text = "Сообщения для ОФД";
            // 
            // panel_OFD_Send
            // 
            this.panel_OFD_Send.Controls.Add(this.label_AddressOFD);
            this.panel_OFD_Send.Controls.Add(this.textBox_IP_OFD);
            this.panel_OFD_Send.Controls.Add(this.label_PortOFD);
            this.panel_OFD_Send.Controls.Add(this.numericUpDown_Port_OFD);
            this.panel_OFD_Send.Controls.Add(this.label_RemainingMSG);
            this.panel_OFD_Send.Controls.Add(this.textBox_PendingMSG);
            this.panel_OFD_Send.Controls.Add(this.button_OFD_Pending);
            this.panel_OFD_Send.Controls.Add(this.button_OFD_MSG);
            this.panel_OFD_Send.Controls.Add(this.button_SendAllToOFD);
            this.panel_OFD_Send.Controls.Add(this.button_StopSendAllToOFD);
            this.panel_OFD_Send.Location = new System.Drawing.Point(6, 19);
            this.panel_OFD_Send.Name = "panel_OFD_Send";
            this.panel_OFD_Send.Size = new System.Drawing.Size(407, 89);
            this.panel_OFD_Send.TabIndex = 0;
            // 
            // label_AddressOFD
            // 
            this.label_AddressOFD.AutoSize = true;
            this.label_AddressOFD.Location = new System.Drawing.Point(3, 7);
            this.label_AddressOFD.Name = "label_AddressOFD";
            this.label_AddressOFD.Size = new System.Drawing.Size(74, 15);
            this.label_AddressOFD.TabIndex = 0;
            this.label_AddressOFD.Text = "Адрес ОФД:";
            // 
            // textBox_IP_OFD
            // 
            this.textBox_IP_OFD.Location = new System.Drawing.Point(83, 3);
            this.textBox_IP_OFD.Name = "textBox_IP_OFD";
            this.textBox_IP_OFD.Size = new System.Drawing.Size(200, 23);
            this.textBox_IP_OFD.TabIndex = 1;
            // 
            // label_PortOFD
            // 
            this.label_PortOFD.AutoSize = true;
            this.label_PortOFD.Location = new System.Drawing.Point(289, 7);
            this.label_PortOFD.Name = "label_PortOFD";
            this.label_PortOFD.Size = new System.Drawing.Size(39, 15);
            this.label_PortOFD.TabIndex = 2;
            this.label_PortOFD.Text = "Порт:";
            // 
            // numericUpDown_Port_OFD
            // 
            this.numericUpDown_Port_OFD.Location = new System.Drawing.Point(334, 3);
            this.numericUpDown_Port_OFD.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_Port_OFD.Name = "numericUpDown_Port_OFD";
            this.numericUpDown_Port_OFD.Size = new System.Drawing.Size(70, 23);
            this.numericUpDown_Port_OFD.TabIndex = 3;
            // 
            // label_RemainingMSG
            // 
            this.label_RemainingMSG.AutoSize = true;
            this.label_RemainingMSG.Location = new System.Drawing.Point(3, 36);
            this.label_RemainingMSG.Name = "label_RemainingMSG";
            this.label_RemainingMSG.Size = new System.Drawing.Size(179, 15);
            this.label_RemainingMSG.TabIndex = 4;
            this.label_RemainingMSG.Text = "Не отправлено (сообщений)";
            // 
            // textBox_PendingMSG
            // 
            this.textBox_PendingMSG.Location = new System.Drawing.Point(188, 32);
            this.textBox_PendingMSG.Name = "textBox_PendingMSG";
            this.textBox_PendingMSG.Size = new System.Drawing.Size(60, 23);
            this.textBox_PendingMSG.TabIndex = 5;
            this.textBox_PendingMSG.TextChanged += new System.EventHandler(this.TextBox_PendingMSG_TextChanged);
            // 
            // button_OFD_Pending
            // 
            this.button_OFD_Pending.Location = new System.Drawing.Point(254, 31);
            this.button_OFD_Pending.Name = "button_OFD_Pending";
            this.button_OFD_Pending.Size = new System.Drawing.Size(76, 25);
            this.button_OFD_Pending.TabIndex = 6;
            this.button_OFD_Pending.Text = "Обновить";
            this.button_OFD_Pending.UseVisualStyleBackColor = true;
            this.button_OFD_Pending.Click += new System.EventHandler(this.Button_OFD_Pending_Click);
            // 
            // button_OFD_MSG
            // 
            this.button_OFD_MSG.Enabled = false;
            this.button_OFD_MSG.Location = new System.Drawing.Point(3, 61);
            this.button_OFD_MSG.Name = "button_OFD_MSG";
            this.button_OFD_MSG.Size = new System.Drawing.Size(97, 25);
            this.button_OFD_MSG.TabIndex = 7;
            this.button_OFD_MSG.Text = "Отправить 1";
            this.button_OFD_MSG.UseVisualStyleBackColor = true;
            this.button_OFD_MSG.Click += new System.EventHandler(this.Button_OFD_MSG_Click);
            // 
            // button_SendAllToOFD
            // 
            this.button_SendAllToOFD.Enabled = false;
            this.button_SendAllToOFD.Location = new System.Drawing.Point(106, 61);
            this.button_SendAllToOFD.Name = "button_SendAllToOFD";
            this.button_SendAllToOFD.Size = new System.Drawing.Size(110, 25);
            this.button_SendAllToOFD.TabIndex = 8;
            this.button_SendAllToOFD.Text = "Отправить все";
            this.button_SendAllToOFD.UseVisualStyleBackColor = true;
            this.button_SendAllToOFD.Click += new System.EventHandler(this.Button_SendAllToOFD_Click);
            // 
            // button_StopSendAllToOFD
            // 
            this.button_StopSendAllToOFD.Enabled = false;
            this.button_StopSendAllToOFD.Location = new System.Drawing.Point(222, 61);
            this.button_StopSendAllToOFD.Name = "button_StopSendAllToOFD";
            this.button_StopSendAllToOFD.Size = new System.Drawing.Size(75, 25);
            this.button_StopSendAllToOFD.TabIndex = 9;
            this.button_StopSendAllToOFD.Text = "Стоп";
            this.button_StopSendAllToOFD.UseVisualStyleBackColor = true;
            this.button_StopSendAllToOFD.Click += new System.EventHandler(this.Button_StopSendAllToOFD_Click);
            // 
            // groupBox_OKP
            // 
            this.groupBox_OKP.Controls.Add(this.panel_OKP_Update);
            this.groupBox_OKP.Location = new System.Drawing.Point(428, 3);
            this.groupBox_OKP.Name = "groupBox_OKP";
            this.groupBox_OKP.Size = new System.Drawing.Size(419, 84);
            this.groupBox_OKP.TabIndex = 1;
            this.groupBox_OKP.Text = "Обновление ключей проверки КМ (ОКП)";
            // 
            // panel_OKP_Update
            // 
            this.panel_OKP_Update.Controls.Add(this.label_AddressOKP);
            this.panel_OKP_Update.Controls.Add(this.textBox_AddressOKP);
            this.panel_OKP_Update.Controls.Add(this.label_PortOKP);
            this.panel_OKP_Update.Controls.Add(this.numericUpDown_PortOKP);
            this.panel_OKP_Update.Controls.Add(this.button_KeyUpdate);
            this.panel_OKP_Update.Location = new System.Drawing.Point(6, 19);
            this.panel_OKP_Update.Name = "panel_OKP_Update";
            this.panel_OKP_Update.Size = new System.Drawing.Size(407, 59);
            this.panel_OKP_Update.TabIndex = 0;
            // 
            // label_AddressOKP
            // 
            this.label_AddressOKP.AutoSize = true;
            this.label_AddressOKP.Location = new System.Drawing.Point(3, 7);
            this.label_AddressOKP.Name = "label_AddressOKP";
            this.label_AddressOKP.Size = new System.Drawing.Size(74, 15);
            this.label_AddressOKP.TabIndex = 0;
            this.label_AddressOKP.Text = "Адрес ОКП:";
            // 
            // textBox_AddressOKP
            // 
            this.textBox_AddressOKP.Location = new System.Drawing.Point(83, 3);
            this.textBox_AddressOKP.Name = "textBox_AddressOKP";
            this.textBox_AddressOKP.Size = new System.Drawing.Size(200, 23);
            this.textBox_AddressOKP.TabIndex = 1;
            // 
            // label_PortOKP
            // 
            this.label_PortOKP.AutoSize = true;
            this.label_PortOKP.Location = new System.Drawing.Point(289, 7);
            this.label_PortOKP.Name = "label_PortOKP";
            this.label_PortOKP.Size = new System.Drawing.Size(39, 15);
            this.label_PortOKP.TabIndex = 2;
            this.label_PortOKP.Text = "Порт:";
            // 
            // numericUpDown_PortOKP
            // 
            this.numericUpDown_PortOKP.Location = new System.Drawing.Point(334, 3);
            this.numericUpDown_PortOKP.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_PortOKP.Name = "numericUpDown_PortOKP";
            this.numericUpDown_PortOKP.Size = new System.Drawing.Size(70, 23);
            this.numericUpDown_PortOKP.TabIndex = 3;
            // 
            // button_KeyUpdate
            // 
            this.button_KeyUpdate.Location = new System.Drawing.Point(3, 31);
            this.button_KeyUpdate.Name = "button_KeyUpdate";
            this.button_KeyUpdate.Size = new System.Drawing.Size(130, 25);
            this.button_KeyUpdate.TabIndex = 4;
            this.button_KeyUpdate.Text = "Обновить ключи";
            this.button_KeyUpdate.UseVisualStyleBackColor = true;
            this.button_KeyUpdate.Click += new System.EventHandler(this.Button_KeyUpdate_Click);
            // 
            // groupBox_SendNotice
            // 
            this.groupBox_SendNotice.Controls.Add(this.panel_OISM_Send);
            this.groupBox_SendNotice.Location = new System.Drawing.Point(3, 122);
            this.groupBox_SendNotice.Name = "groupBox_SendNotice";
            this.groupBox_SendNotice.Size = new System.Drawing.Size(432, 144);
            this.groupBox_SendNotice.TabIndex = 2;
            this.groupBox_SendNotice.Text = "Уведомления для ОИСМ";
            // 
            // panel_OISM_Send
            // 
            this.panel_OISM_Send.Controls.Add(this.checkBox_NoticeAutonom);
            this.panel_OISM_Send.Controls.Add(this.panel_OISM);
            this.panel_OISM_Send.Controls.Add(this.panel_NoticeOffline);
            this.panel_OISM_Send.Controls.Add(this.label_PendingNotice);
            this.panel_OISM_Send.Controls.Add(this.textBox_PendingNotice);
            this.panel_OISM_Send.Controls.Add(this.button_OISM_Pending);
            this.panel_OISM_Send.Controls.Add(this.button_SendNoticeOne);
            this.panel_OISM_Send.Controls.Add(this.button_SendNoticeAll);
            this.panel_OISM_Send.Controls.Add(this.button_SendNoticeStop);
            this.panel_OISM_Send.Location = new System.Drawing.Point(6, 19);
            this.panel_OISM_Send.Name = "panel_OISM_Send";
            this.panel_OISM_Send.Size = new System.Drawing.Size(420, 119);
            this.panel_OISM_Send.TabIndex = 0;
            // 
            // checkBox_NoticeAutonom
            // 
            this.checkBox_NoticeAutonom.AutoSize = true;
            this.checkBox_NoticeAutonom.Location = new System.Drawing.Point(3, 3);
            this.checkBox_NoticeAutonom.Name = "checkBox_NoticeAutonom";
            this.checkBox_NoticeAutonom.Size = new System.Drawing.Size(262, 19);
            this.checkBox_NoticeAutonom.TabIndex = 0;
            this.checkBox_NoticeAutonom.Text = "Автономный режим (выгрузка в файл)";
            this.checkBox_NoticeAutonom.UseVisualStyleBackColor = true;
            this.checkBox_NoticeAutonom.CheckedChanged += new System.EventHandler(this.CheckBox_NoticeAutonom_CheckedChanged);
            // 
            // panel_OISM
            // 
            this.panel_OISM.Controls.Add(this.label_AddressOISM);
            this.panel_OISM.Controls.Add(this.textBox_AddressOISM);
            this.panel_OISM.Controls.Add(this.label_PortOISM);
            this.panel_OISM.Controls.Add(this.numericUpDown_PortOISM);
            this.panel_OISM.Location = new System.Drawing.Point(3, 27);
            this.panel_OISM.Name = "panel_OISM";
            this.panel_OISM.Size = new System.Drawing.Size(414, 29);
            this.panel_OISM.TabIndex = 1;
            // 
            // label_AddressOISM
            // 
            this.label_AddressOISM.AutoSize = true;
            this.label_AddressOISM.Location = new System.Drawing.Point(3, 7);
            this.label_AddressOISM.Name = "label_AddressOISM";
            this.label_AddressOISM.Size = new System.Drawing.Size(81, 15);
            this.label_AddressOISM.TabIndex = 0;
            this.label_AddressOISM.Text = "Адрес ОИСМ:";
            // 
            // textBox_AddressOISM
            // 
            this.textBox_AddressOISM.Location = new System.Drawing.Point(90, 3);
            this.textBox_AddressOISM.Name = "textBox_AddressOISM";
            this.textBox_AddressOISM.Size = new System.Drawing.Size(200, 23);
            this.textBox_AddressOISM.TabIndex = 1;
            // 
            // label_PortOISM
            // 
            this.label_PortOISM.AutoSize = true;
            this.label_PortOISM.Location = new System.Drawing.Point(296, 7);
            this.label_PortOISM.Name = "label_PortOISM";
            this.label_PortOISM.Size = new System.Drawing.Size(39, 15);
            this.label_PortOISM.TabIndex = 2;
            this.label_PortOISM.Text = "Порт:";
            // 
            // numericUpDown_PortOISM
            // 
            this.numericUpDown_PortOISM.Location = new System.Drawing.Point(341, 3);
            this.numericUpDown_PortOISM.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_PortOISM.Name = "numericUpDown_PortOISM";
            this.numericUpDown_PortOISM.Size = new System.Drawing.Size(70, 23);
            this.numericUpDown_PortOISM.TabIndex = 3;
            // 
            // panel_NoticeOffline
            // 
            this.panel_NoticeOffline.Controls.Add(this.label_NoticeOffline);
            this.panel_NoticeOffline.Controls.Add(this.textBox_NoticeOffline);
            this.panel_NoticeOffline.Controls.Add(this.label_NoticeCRC);
            this.panel_NoticeOffline.Controls.Add(this.textBox_NoticeCRC);
            this.panel_NoticeOffline.Location = new System.Drawing.Point(3, 27);
            this.panel_NoticeOffline.Name = "panel_NoticeOffline";
            this.panel_NoticeOffline.Size = new System.Drawing.Size(400, 29);
            this.panel_NoticeOffline.TabIndex = 2;
            this.panel_NoticeOffline.Visible = false;
            // 
            // label_NoticeOffline
            // 
            this.label_NoticeOffline.AutoSize = true;
            this.label_NoticeOffline.Location = new System.Drawing.Point(3, 7);
            this.label_NoticeOffline.Name = "label_NoticeOffline";
            this.label_NoticeOffline.Size = new System.Drawing.Size(109, 15);
            this.label_NoticeOffline.TabIndex = 0;
            this.label_NoticeOffline.Text = "Первое (всего):";
            // 
            // textBox_NoticeOffline
            // 
            this.textBox_NoticeOffline.Location = new System.Drawing.Point(118, 3);
            this.textBox_NoticeOffline.Name = "textBox_NoticeOffline";
            this.textBox_NoticeOffline.ReadOnly = true;
            this.textBox_NoticeOffline.Size = new System.Drawing.Size(100, 23);
            this.textBox_NoticeOffline.TabIndex = 1;
            // 
            // label_NoticeCRC
            // 
            this.label_NoticeCRC.AutoSize = true;
            this.label_NoticeCRC.Location = new System.Drawing.Point(224, 7);
            this.label_NoticeCRC.Name = "label_NoticeCRC";
            this.label_NoticeCRC.Size = new System.Drawing.Size(67, 15);
            this.label_NoticeCRC.TabIndex = 2;
            this.label_NoticeCRC.Text = "Номер:CRC";
            // 
            // textBox_NoticeCRC
            // 
            this.textBox_NoticeCRC.Location = new System.Drawing.Point(297, 3);
            this.textBox_NoticeCRC.Name = "textBox_NoticeCRC";
            this.textBox_NoticeCRC.ReadOnly = true;
            this.textBox_NoticeCRC.Size = new System.Drawing.Size(100, 23);
            this.textBox_NoticeCRC.TabIndex = 3;
            // 
            // label_PendingNotice
            // 
            this.label_PendingNotice.AutoSize = true;
            this.label_PendingNotice.Location = new System.Drawing.Point(3, 66);
            this.label_PendingNotice.Name = "label_PendingNotice";
            this.label_PendingNotice.Size = new System.Drawing.Size(193, 15);
            this.label_PendingNotice.TabIndex = 3;
            this.label_PendingNotice.Text = "Не отправлено (уведомлений)";
            // 
            // textBox_PendingNotice
            // 
            this.textBox_PendingNotice.Location = new System.Drawing.Point(202, 62);
            this.textBox_PendingNotice.Name = "textBox_PendingNotice";
            this.textBox_PendingNotice.Size = new System.Drawing.Size(60, 23);
            this.textBox_PendingNotice.TabIndex = 4;
            this.textBox_PendingNotice.TextChanged += new System.EventHandler(this.TextBox_PendingNotice_TextChanged);
            // 
            // button_OISM_Pending
            // 
            this.button_OISM_Pending.Location = new System.Drawing.Point(268, 61);
            this.button_OISM_Pending.Name = "button_OISM_Pending";
            this.button_OISM_Pending.Size = new System.Drawing.Size(76, 25);
            this.button_OISM_Pending.TabIndex = 5;
            this.button_OISM_Pending.Text = "Обновить";
            this.button_OISM_Pending.UseVisualStyleBackColor = true;
            this.button_OISM_Pending.Click += new System.EventHandler(this.Button_OISM_Pending_Click);
            // 
            // button_SendNoticeOne
            // 
            this.button_SendNoticeOne.Enabled = false;
            this.button_SendNoticeOne.Location = new System.Drawing.Point(3, 91);
            this.button_SendNoticeOne.Name = "button_SendNoticeOne";
            this.button_SendNoticeOne.Size = new System.Drawing.Size(100, 25);
            this.button_SendNoticeOne.TabIndex = 6;
            this.button_SendNoticeOne.Text = "Отправить 1";
            this.button_SendNoticeOne.UseVisualStyleBackColor = true;
            this.button_SendNoticeOne.Click += new System.EventHandler(this.Button_SendNoticeOne_Click);
            // 
            // button_SendNoticeAll
            // 
            this.button_SendNoticeAll.Enabled = false;
            this.button_SendNoticeAll.Location = new System.Drawing.Point(109, 91);
            this.button_SendNoticeAll.Name = "button_SendNoticeAll";
            this.button_SendNoticeAll.Size = new System.Drawing.Size(110, 25);
            this.button_SendNoticeAll.TabIndex = 7;
            this.button_SendNoticeAll.Text = "Отправить все";
            this.button_SendNoticeAll.UseVisualStyleBackColor = true;
            this.button_SendNoticeAll.Click += new System.EventHandler(this.Button_SendNoticeAll_Click);
            // 
            // button_SendNoticeStop
            // 
            this.button_SendNoticeStop.Enabled = false;
            this.button_SendNoticeStop.Location = new System.Drawing.Point(225, 91);
            this.button_SendNoticeStop.Name = "button_SendNoticeStop";
            this.button_SendNoticeStop.Size = new System.Drawing.Size(75, 25);
            this.button_SendNoticeStop.TabIndex = 8;
            this.button_SendNoticeStop.Text = "Стоп";
            this.button_SendNoticeStop.UseVisualStyleBackColor = true;
            this.button_SendNoticeStop.Click += new System.EventHandler(this.Button_SendNoticeStop_Click);
            // 
            // Electronic_page
            // 
            this.Electronic_page.AutoScroll = true;
            this.Electronic_page.Controls.Add(this.groupBox_XML_Document);
            this.Electronic_page.Controls.Add(this.XML_FD_group);
            this.Electronic_page.Controls.Add(this.groupBox_OFD_Ticket);
            this.Electronic_page.Controls.Add(this.groupBox_FD);
            this.Electronic_page.Controls.Add(this.panel_Unused);
            this.Electronic_page.Location = new System.Drawing.Point(4, 22);
            this.Electronic_page.Name = "Electronic_page";
            this.Electronic_page.Padding = new System.Windows.Forms.Padding(3);
            this.Electronic_page.Size = new System.Drawing.Size(1092, 540);
            this.Electronic_page.TabIndex = 9;
            this.Electronic_page.Text = "Документы ФН";
            this.Electronic_page.UseVisualStyleBackColor = true;
            // 
            // groupBox_XML_Document
            // 
            this.groupBox_XML_Document.Controls.Add(this.panel_XML_Document);
            this.groupBox_XML_Document.Location = new System.Drawing.Point(3, 3);
            this.groupBox_XML_Document.Name = "groupBox_XML_Document";
            this.groupBox_XML_Document.Size = new System.Drawing.Size(244, 108);
            this.groupBox_XML_Document.TabIndex = 0;
            this.groupBox_XML_Document.Text = "XML-форма документа";
            // 
            // panel_XML_Document
            // 
            this.panel_XML_Document.Controls.Add(this.label_XML1);
            this.panel_XML_Document.Controls.Add(this.XMLDoc_numeric);
            this.panel_XML_Document.Controls.Add(this.button_ReadXML);
            this.panel_XML_Document.Controls.Add(this.button_ReadXML_Arc);
            this.panel_XML_Document.Controls.Add(this.checkBox_XML_SaveToFile);
            this.panel_XML_Document.Controls.Add(this.checkBox_XML_Archive);
            this.panel_XML_Document.Location = new System.Drawing.Point(6, 19);
            this.panel_XML_Document.Name = "panel_XML_Document";
            this.panel_XML_Document.Size = new System.Drawing.Size(232, 83);
            this.panel_XML_Document.TabIndex = 0;
            // 
            // label_XML1
            // 
            this.label_XML1.AutoSize = true;
            this.label_XML1.Location = new System.Drawing.Point(3, 7);
            this.label_XML1.Name = "label_XML1";
            this.label_XML1.Size = new System.Drawing.Size(67, 15);
            this.label_XML1.TabIndex = 0;
            this.label_XML1.Text = "Номер ФД:";
            // 
            // XMLDoc_numeric
            // 
            this.XMLDoc_numeric.Location = new System.Drawing.Point(76, 3);
            this.XMLDoc_numeric.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.XMLDoc_numeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.XMLDoc_numeric.Name = "XMLDoc_numeric";
            this.XMLDoc_numeric.Size = new System.Drawing.Size(90, 23);
            this.XMLDoc_numeric.TabIndex = 1;
            this.XMLDoc_numeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // button_ReadXML
            // 
            this.button_ReadXML.Location = new System.Drawing.Point(3, 31);
            this.button_ReadXML.Name = "button_ReadXML";
            this.button_ReadXML.Size = new System.Drawing.Size(110, 25);
            this.button_ReadXML.TabIndex = 2;
            this.button_ReadXML.Text = "XML из ФН";
            this.button_ReadXML.UseVisualStyleBackColor = true;
            this.button_ReadXML.Click += new System.EventHandler(this.Button_ReadXML_Click);
            // 
            // button_ReadXML_Arc
            // 
            this.button_ReadXML_Arc.Location = new System.Drawing.Point(119, 31);
            this.button_ReadXML_Arc.Name = "button_ReadXML_Arc";
            this.button_ReadXML_Arc.Size = new System.Drawing.Size(110, 25);
            this.button_ReadXML_Arc.TabIndex = 3;
            this.button_ReadXML_Arc.Text = "XML из архива";
            this.button_ReadXML_Arc.UseVisualStyleBackColor = true;
            this.button_ReadXML_Arc.Click += new System.EventHandler(this.Button_ReadXML_Click);
            // 
            // checkBox_XML_SaveToFile
            // 
            this.checkBox_XML_SaveToFile.AutoSize = true;
            this.checkBox_XML_SaveToFile.Location = new System.Drawing.Point(3, 61);
            this.checkBox_XML_SaveToFile.Name = "checkBox_XML_SaveToFile";
            this.checkBox_XML_SaveToFile.Size = new System.Drawing.Size(136, 19);
            this.checkBox_XML_SaveToFile.TabIndex = 4;
            this.checkBox_XML_SaveToFile.Text = "Сохранять в файл";
            this.checkBox_XML_SaveToFile.UseVisualStyleBackColor = true;
            // 
            // checkBox_XML_Archive
            // 
            this.checkBox_XML_Archive.AutoSize = true;
            this.checkBox_XML_Archive.Location = new System.Drawing.Point(145, 61);
            this.checkBox_XML_Archive.Name = "checkBox_XML_Archive";
            this.checkBox_XML_Archive.Size = new System.Drawing.Size(59, 19);
            this.checkBox_XML_Archive.TabIndex = 5;
            this.checkBox_XML_Archive.Text = "Архив";
            this.checkBox_XML_Archive.UseVisualStyleBackColor = true;
            // 
            // XML_FD_group
            // 
            this.XML_FD_group.Controls.Add(this.XML_FD_panel);
            this.XML_FD_group.Location = new System.Drawing.Point(253, 3);
            this.XML_FD_group.Name = "XML_FD_group";
            this.XML_FD_group.Size = new System.Drawing.Size(372, 86);
            this.XML_FD_group.TabIndex = 1;
            this.XML_FD_group.Text = "Документ по номеру";
            // 
            // XML_FD_panel
            // 
            this.XML_FD_panel.Controls.Add(this.button_GetTypeDoc);
            this.XML_FD_panel.Controls.Add(this.XML_DocType_label);
            this.XML_FD_panel.Controls.Add(this.textBox_TypeFD);
            this.XML_FD_panel.Controls.Add(this.button_PrintDoc);
            this.XML_FD_panel.Controls.Add(this.button_PrintDoc_Arc);
            this.XML_FD_panel.Location = new System.Drawing.Point(6, 19);
            this.XML_FD_panel.Name = "XML_FD_panel";
            this.XML_FD_panel.Size = new System.Drawing.Size(360, 61);
            this.XML_FD_panel.TabIndex = 0;
            // 
            // button_GetTypeDoc
            // 
            this.button_GetTypeDoc.Location = new System.Drawing.Point(3, 3);
            this.button_GetTypeDoc.Name = "button_GetTypeDoc";
            this.button_GetTypeDoc.Size = new System.Drawing.Size(110, 25);
            this.button_GetTypeDoc.TabIndex = 0;
            this.button_GetTypeDoc.Text = "Последний ФД";
            this.button_GetTypeDoc.UseVisualStyleBackColor = true;
            this.button_GetTypeDoc.Click += new System.EventHandler(this.Button_GetTypeDoc_Click);
            // 
            // XML_DocType_label
            // 
            this.XML_DocType_label.AutoSize = true;
            this.XML_DocType_label.Location = new System.Drawing.Point(119, 8);
            this.XML_DocType_label.Name = "XML_DocType_label";
            this.XML_DocType_label.Size = new System.Drawing.Size(32, 15);
            this.XML_DocType_label.TabIndex = 1;
            this.XML_DocType_label.Text = "Тип:";
            // 
            // textBox_TypeFD
            // 
            this.textBox_TypeFD.Location = new System.Drawing.Point(157, 4);
            this.textBox_TypeFD.Name = "textBox_TypeFD";
            this.textBox_TypeFD.ReadOnly = true;
            this.textBox_TypeFD.Size = new System.Drawing.Size(200, 23);
            this.textBox_TypeFD.TabIndex = 2;
            // 
            // button_PrintDoc
            // 
            this.button_PrintDoc.Location = new System.Drawing.Point(3, 33);
            this.button_PrintDoc.Name = "button_PrintDoc";
            this.button_PrintDoc.Size = new System.Drawing.Size(110, 25);
            this.button_PrintDoc.TabIndex = 3;
            this.button_PrintDoc.Text = "Печать из ФН";
            this.button_PrintDoc.UseVisualStyleBackColor = true;
            this.button_PrintDoc.Click += new System.EventHandler(this.Button_PrintDoc_Click);
            // 
            // button_PrintDoc_Arc
            // 
            this.button_PrintDoc_Arc.Location = new System.Drawing.Point(119, 33);
            this.button_PrintDoc_Arc.Name = "button_PrintDoc_Arc";
            this.button_PrintDoc_Arc.Size = new System.Drawing.Size(120, 25);
            this.button_PrintDoc_Arc.TabIndex = 4;
            this.button_PrintDoc_Arc.Text = "Печать из архива";
            this.button_PrintDoc_Arc.UseVisualStyleBackColor = true;
            this.button_PrintDoc_Arc.Click += new System.EventHandler(this.Button_PrintDoc_Click);
            // 
            // groupBox_OFD_Ticket
            // 
            this.groupBox_OFD_Ticket.Controls.Add(this.panel_OFD_Ticket);
            this.groupBox_OFD_Ticket.Location = new System.Drawing.Point(3, 116);
            this.groupBox_OFD_Ticket.Name = "groupBox_OFD_Ticket";
            this.groupBox_OFD_Ticket.Size = new System.Drawing.Size(148, 56);
            this.groupBox_OFD_Ticket.TabIndex = 2;
            this.groupBox_OFD_Ticket.Text = "Квитанция ОФД";
            // 
            // panel_OFD_Ticket
            // 
            this.panel_OFD_Ticket.Controls.Add(this.button_GetTicketXML);
            this.panel_OFD_Ticket.Location = new System.Drawing.Point(6, 19);
            this.panel_OFD_Ticket.Name = "panel_OFD_Ticket";
            this.panel_OFD_Ticket.Size = new System.Drawing.Size(136, 31);
            this.panel_OFD_Ticket.TabIndex = 0;
            // 
            // button_GetTicketXML
            // 
            this.button_GetTicketXML.Location = new System.Drawing.Point(3, 3);
            this.button_GetTicketXML.Name = "button_GetTicketXML";
            this.button_GetTicketXML.Size = new System.Drawing.Size(130, 25);
            this.button_GetTicketXML.TabIndex = 0;
            this.button_GetTicketXML.Text = "Печать квитанции";
            this.button_GetTicketXML.UseVisualStyleBackColor = true;
            this.button_GetTicketXML.Click += new System.EventHandler(this.Button_GetTicketXML_Click);
            // 
            // groupBox_FD
            // 
            this.groupBox_FD.Controls.Add(this.panel_FD);
            this.groupBox_FD.Location = new System.Drawing.Point(157, 116);
            this.groupBox_FD.Name = "groupBox_FD";
            this.groupBox_FD.Size = new System.Drawing.Size(242, 111);
            this.groupBox_FD.TabIndex = 3;
            this.groupBox_FD.Text = "Электронные формы чеков";
            // 
            // panel_FD
            // 
            this.panel_FD.Controls.Add(this.groupBox_EForm);
            this.panel_FD.Location = new System.Drawing.Point(6, 19);
            this.panel_FD.Name = "panel_FD";
            this.panel_FD.Size = new System.Drawing.Size(230, 86);
            this.panel_FD.TabIndex = 0;
            // 
            // groupBox_EForm
            // 
            this.groupBox_EForm.Controls.Add(this.panel_CheckEF);
            this.groupBox_EForm.Location = new System.Drawing.Point(3, 3);
            this.groupBox_EForm.Name = "groupBox_EForm";
            this.groupBox_EForm.Size = new System.Drawing.Size(224, 80);
            this.groupBox_EForm.TabIndex = 0;
            this.groupBox_EForm.Text = "Чеки";
            // 
            // panel_CheckEF
            // 
            this.panel_CheckEF.Controls.Add(this.numericUpDown_EFCheckNumber);
            this.panel_CheckEF.Controls.Add(this.button_ReadAllCheck);
            this.panel_CheckEF.Controls.Add(this.checkBox_SaveElCheck);
            this.panel_CheckEF.Location = new System.Drawing.Point(6, 19);
            this.panel_CheckEF.Name = "panel_CheckEF";
            this.panel_CheckEF.Size = new System.Drawing.Size(212, 55);
            this.panel_CheckEF.TabIndex = 0;
            // 
            // numericUpDown_EFCheckNumber
            // 
            this.numericUpDown_EFCheckNumber.Location = new System.Drawing.Point(3, 4);
            this.numericUpDown_EFCheckNumber.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDown_EFCheckNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_EFCheckNumber.Name = "numericUpDown_EFCheckNumber";
            this.numericUpDown_EFCheckNumber.Size = new System.Drawing.Size(90, 23);
            this.numericUpDown_EFCheckNumber.TabIndex = 0;
            this.numericUpDown_EFCheckNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // button_ReadAllCheck
            // 
            this.button_ReadAllCheck.Location = new System.Drawing.Point(99, 3);
            this.button_ReadAllCheck.Name = "button_ReadAllCheck";
            this.button_ReadAllCheck.Size = new System.Drawing.Size(110, 25);
            this.button_ReadAllCheck.TabIndex = 1;
            this.button_ReadAllCheck.Text = "Прочитать все";
            this.button_ReadAllCheck.UseVisualStyleBackColor = true;
            this.button_ReadAllCheck.Click += new System.EventHandler(this.Button_ReadAllCheck_Click);
            // 
            // checkBox_SaveElCheck
            // 
            this.checkBox_SaveElCheck.AutoSize = true;
            this.checkBox_SaveElCheck.Location = new System.Drawing.Point(3, 33);
            this.checkBox_SaveElCheck.Name = "checkBox_SaveElCheck";
            this.checkBox_SaveElCheck.Size = new System.Drawing.Size(136, 19);
            this.checkBox_SaveElCheck.TabIndex = 2;
            this.checkBox_SaveElCheck.Text = "Сохранять в файл";
            this.checkBox_SaveElCheck.UseVisualStyleBackColor = true;
            // 
            // panel_Unused
            // 
            this.panel_Unused.Controls.Add(this.button_Log_Dump);
            this.panel_Unused.Controls.Add(this.textBox_Dump1);
            this.panel_Unused.Controls.Add(this.textBox_Dump2);
            this.panel_Unused.Location = new System.Drawing.Point(3, 232);
            this.panel_Unused.Name = "panel_Unused";
            this.panel_Unused.Size = new System.Drawing.Size(293, 31);
            this.panel_Unused.TabIndex = 4;
            this.panel_Unused.Visible = false;
            // 
            // button_Log_Dump
            // 
            this.button_Log_Dump.Location = new System.Drawing.Point(3, 3);
            this.button_Log_Dump.Name = "button_Log_Dump";
            this.button_Log_Dump.Size = new System.Drawing.Size(75, 25);
            this.button_Log_Dump.TabIndex = 0;
            this.button_Log_Dump.Text = "Дамп";
            this.button_Log_Dump.UseVisualStyleBackColor = true;
            // 
            // textBox_Dump1
            // 
            this.textBox_Dump1.Location = new System.Drawing.Point(84, 4);
            this.textBox_Dump1.Name = "textBox_Dump1";
            this.textBox_Dump1.Size = new System.Drawing.Size(100, 23);
            this.textBox_Dump1.TabIndex = 1;
            // 
            // textBox_Dump2
            // 
            this.textBox_Dump2.Location = new System.Drawing.Point(190, 4);
            this.textBox_Dump2.Name = "textBox_Dump2";
            this.textBox_Dump2.Size = new System.Drawing.Size(100, 23);
            this.textBox_Dump2.TabIndex = 2;
            // 
            // richTextBox_Log
            // 
            this.richTextBox_Log.ContextMenuStrip = this.contextMenuStrip_Log;
            this.richTextBox_Log.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.richTextBox_Log.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.richTextBox_Log.Name = "richTextBox_Log";
            this.richTextBox_Log.ReadOnly = true;
            this.richTextBox_Log.Size = new System.Drawing.Size(1100, 100);
            this.richTextBox_Log.TabIndex = 1;
            this.richTextBox_Log.Text = "";
            this.richTextBox_Log.WordWrap = false;
            // 
            // Bottom_panel
            // 
            this.Bottom_panel.ContextMenuStrip = this.contextMenuStrip_Theme;
            this.Bottom_panel.Controls.Add(this.BottomLog_check);
            this.Bottom_panel.Controls.Add(this.BottomPrintOn_check);
            this.Bottom_panel.Controls.Add(this.BottomAutonom_check);
            this.Bottom_panel.Controls.Add(this.BottomPowerFlag_check);
            this.Bottom_panel.Controls.Add(this.BottomPowerFlagGet_button);
            this.Bottom_panel.Controls.Add(this.BottomPowerFlagSet_button);
            this.Bottom_panel.Controls.Add(this.BottomPrinter_button);
            this.Bottom_panel.Controls.Add(this.BottomPrint_button);
            this.Bottom_panel.Controls.Add(this.BottomRestart_button);
            this.Bottom_panel.Controls.Add(this.BottomToWizard_button);
            this.Bottom_panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Bottom_panel.Name = "Bottom_panel";
            this.Bottom_panel.Size = new System.Drawing.Size(1100, 62);
            this.Bottom_panel.TabIndex = 2;
            // 
            // BottomLog_check
            // 
            this.BottomLog_check.AutoSize = true;
            this.BottomLog_check.Checked = true;
            this.BottomLog_check.CheckState = System.Windows.Forms.CheckState.Checked;
            this.BottomLog_check.Location = new System.Drawing.Point(3, 6);
            this.BottomLog_check.Name = "BottomLog_check";
            this.BottomLog_check.Size = new System.Drawing.Size(45, 19);
            this.BottomLog_check.TabIndex = 0;
            this.BottomLog_check.Text = "Лог";
            this.BottomLog_check.UseVisualStyleBackColor = true;
            // 
            // BottomPrintOn_check
            // 
            this.BottomPrintOn_check.AutoSize = true;
            this.BottomPrintOn_check.Location = new System.Drawing.Point(54, 6);
            this.BottomPrintOn_check.Name = "BottomPrintOn_check";
            this.BottomPrintOn_check.Size = new System.Drawing.Size(66, 19);
            this.BottomPrintOn_check.TabIndex = 1;
            this.BottomPrintOn_check.Text = "Печать";
            this.BottomPrintOn_check.UseVisualStyleBackColor = true;
            // 
            // BottomAutonom_check
            // 
            this.BottomAutonom_check.AutoSize = true;
            this.BottomAutonom_check.Location = new System.Drawing.Point(126, 6);
            this.BottomAutonom_check.Name = "BottomAutonom_check";
            this.BottomAutonom_check.Size = new System.Drawing.Size(94, 19);
            this.BottomAutonom_check.TabIndex = 2;
            this.BottomAutonom_check.Text = "Автономный";
            this.BottomAutonom_check.UseVisualStyleBackColor = true;
            this.BottomAutonom_check.CheckedChanged += new System.EventHandler(this.CheckBox_StatusAutonom_CheckedChanged);
            // 
            // BottomPowerFlag_check
            // 
            this.BottomPowerFlag_check.AutoSize = true;
            this.BottomPowerFlag_check.Location = new System.Drawing.Point(226, 6);
            this.BottomPowerFlag_check.Name = "BottomPowerFlag_check";
            this.BottomPowerFlag_check.Size = new System.Drawing.Size(115, 19);
            this.BottomPowerFlag_check.TabIndex = 3;
            this.BottomPowerFlag_check.Text = "Автовключение";
            this.BottomPowerFlag_check.UseVisualStyleBackColor = true;
            // 
            // BottomPowerFlagGet_button
            // 
            this.BottomPowerFlagGet_button.Location = new System.Drawing.Point(3, 33);
            this.BottomPowerFlagGet_button.Name = "BottomPowerFlagGet_button";
            this.BottomPowerFlagGet_button.Size = new System.Drawing.Size(75, 25);
            this.BottomPowerFlagGet_button.TabIndex = 4;
            this.BottomPowerFlagGet_button.Text = "Считать";
            this.BottomPowerFlagGet_button.UseVisualStyleBackColor = true;
            this.BottomPowerFlagGet_button.Click += new System.EventHandler(this.Button_PowerGet_Click);
            // 
            // BottomPowerFlagSet_button
            // 
            this.BottomPowerFlagSet_button.Location = new System.Drawing.Point(84, 33);
            this.BottomPowerFlagSet_button.Name = "BottomPowerFlagSet_button";
            this.BottomPowerFlagSet_button.Size = new System.Drawing.Size(76, 25);
            this.BottomPowerFlagSet_button.TabIndex = 5;
            this.BottomPowerFlagSet_button.Text = "Записать";
            this.BottomPowerFlagSet_button.UseVisualStyleBackColor = true;
            this.BottomPowerFlagSet_button.Click += new System.EventHandler(this.Button_PowerSet_Click);
            // 
            // BottomPrinter_button
            // 
            this.BottomPrinter_button.Location = new System.Drawing.Point(166, 33);
            this.BottomPrinter_button.Name = "BottomPrinter_button";
            this.BottomPrinter_button.Size = new System.Drawing.Size(75, 25);
            this.BottomPrinter_button.TabIndex = 6;
            this.BottomPrinter_button.Text = "Принтер";
            this.BottomPrinter_button.UseVisualStyleBackColor = true;
            this.BottomPrinter_button.Click += new System.EventHandler(this.Button_StatePrinter_Click);
            // 
            // BottomPrint_button
            // 
            this.BottomPrint_button.Location = new System.Drawing.Point(247, 33);
            this.BottomPrint_button.Name = "BottomPrint_button";
            this.BottomPrint_button.Size = new System.Drawing.Size(90, 25);
            this.BottomPrint_button.TabIndex = 7;
            this.BottomPrint_button.Text = "Копия док.";
            this.BottomPrint_button.UseVisualStyleBackColor = true;
            this.BottomPrint_button.Click += new System.EventHandler(this.Button_Duplicate0_Click);
            // 
            // BottomRestart_button
            // 
            this.BottomRestart_button.Location = new System.Drawing.Point(343, 33);
            this.BottomRestart_button.Name = "BottomRestart_button";
            this.BottomRestart_button.Size = new System.Drawing.Size(90, 25);
            this.BottomRestart_button.TabIndex = 8;
            this.BottomRestart_button.Text = "Перезапуск";
            this.BottomRestart_button.UseVisualStyleBackColor = true;
            this.BottomRestart_button.Click += new System.EventHandler(this.Button_PowerReset_Click);
            // 
            // BottomToWizard_button
            // 
            this.BottomToWizard_button.Location = new System.Drawing.Point(439, 33);
            this.BottomToWizard_button.Name = "BottomToWizard_button";
            this.BottomToWizard_button.Size = new System.Drawing.Size(90, 25);
            this.BottomToWizard_button.TabIndex = 9;
            this.BottomToWizard_button.Text = "В мастер";
            this.BottomToWizard_button.UseVisualStyleBackColor = true;
            this.BottomToWizard_button.Click += new System.EventHandler(this.Button_ToWizard_Click);
            // 
            // contextMenuStrip_Log
            // 
            this.contextMenuStrip_Log.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.copyAllToolStripMenuItem,
            this.clearAllToolStripMenuItem});
            this.contextMenuStrip_Log.Name = "contextMenuStrip_Log";
            this.contextMenuStrip_Log.Size = new System.Drawing.Size(181, 70);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.copyToolStripMenuItem.Text = "Копировать строку";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // copyAllToolStripMenuItem
            // 
            this.copyAllToolStripMenuItem.Name = "copyAllToolStripMenuItem";
            this.copyAllToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.copyAllToolStripMenuItem.Text = "Копировать все";
            this.copyAllToolStripMenuItem.Click += new System.EventHandler(this.copyAllToolStripMenuItem_Click);
            // 
            // clearAllToolStripMenuItem
            // 
            this.clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
            this.clearAllToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.clearAllToolStripMenuItem.Text = "Очистить";
            this.clearAllToolStripMenuItem.Click += new System.EventHandler(this.clearAllToolStripMenuItem_Click);
            // 
            // contextMenuStrip_Reg
            // 
            this.contextMenuStrip_Reg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calculateToolStripMenuItem,
            this.verifyToolStripMenuItem});
            this.contextMenuStrip_Reg.Name = "contextMenuStrip_Reg";
            this.contextMenuStrip_Reg.Size = new System.Drawing.Size(201, 48);
            // 
            // calculateToolStripMenuItem
            // 
            this.calculateToolStripMenuItem.Name = "calculateToolStripMenuItem";
            this.calculateToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.calculateToolStripMenuItem.Text = "Рассчитать РН";
            this.calculateToolStripMenuItem.Click += new System.EventHandler(this.CalculateToolStripMenuItem_Click);
            // 
            // verifyToolStripMenuItem
            // 
            this.verifyToolStripMenuItem.Name = "verifyToolStripMenuItem";
            this.verifyToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.verifyToolStripMenuItem.Text = "Проверить РН";
            this.verifyToolStripMenuItem.Click += new System.EventHandler(this.VerifyToolStripMenuItem_Click);
            // 
            // contextMenuStrip_Theme
            // 
            this.contextMenuStrip_Theme.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_ColorScheme});
            this.contextMenuStrip_Theme.Name = "contextMenuStrip_Theme";
            this.contextMenuStrip_Theme.Size = new System.Drawing.Size(171, 26);
            // 
            // menuItem_ColorScheme
            // 
            this.menuItem_ColorScheme.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_BlueTheme,
            this.menuItem_GrayTheme});
            this.menuItem_ColorScheme.Name = "menuItem_ColorScheme";
            this.menuItem_ColorScheme.Size = new System.Drawing.Size(170, 22);
            this.menuItem_ColorScheme.Text = "Цветовая схема";
            // 
            // menuItem_BlueTheme
            // 
            this.menuItem_BlueTheme.Name = "menuItem_BlueTheme";
            this.menuItem_BlueTheme.Size = new System.Drawing.Size(180, 22);
            this.menuItem_BlueTheme.Text = "Синяя";
            this.menuItem_BlueTheme.Click += new System.EventHandler(this.MenuItem_BlueTheme_Click);
            // 
            // menuItem_GrayTheme
            // 
            this.menuItem_GrayTheme.Name = "menuItem_GrayTheme";
            this.menuItem_GrayTheme.Size = new System.Drawing.Size(180, 22);
            this.menuItem_GrayTheme.Text = "Серая";
            this.menuItem_GrayTheme.Click += new System.EventHandler(this.MenuItem_GrayTheme_Click);
            // 
            // contextMenuStrip_SN
            // 
            this.contextMenuStrip_SN.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_NextSN,
            this.menuItem_FileChooseSN});
            this.contextMenuStrip_SN.Name = "contextMenuStrip_SN";
            this.contextMenuStrip_SN.Size = new System.Drawing.Size(251, 48);
            // 
            // menuItem_NextSN
            // 
            this.menuItem_NextSN.Name = "menuItem_NextSN";
            this.menuItem_NextSN.Size = new System.Drawing.Size(250, 22);
            this.menuItem_NextSN.Text = "Следующий номер из файла";
            this.menuItem_NextSN.Click += new System.EventHandler(this.MenuItemNextSN_Click);
            // 
            // menuItem_FileChooseSN
            // 
            this.menuItem_FileChooseSN.Name = "menuItem_FileChooseSN";
            this.menuItem_FileChooseSN.Size = new System.Drawing.Size(250, 22);
            this.menuItem_FileChooseSN.Text = "Выбрать файл с номерами...";
            this.menuItem_FileChooseSN.Click += new System.EventHandler(this.MenuItemFileChoose_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // saveFileDialog_Notice
            // 
            this.saveFileDialog_Notice.Filter = "Файлы уведомлений (*.crpt)|*.crpt|Все файлы (*.*)|*.*";
            this.saveFileDialog_Notice.Title = "Сохранить уведомления в файл";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 750);
            this.Controls.Add(this.tabControl_Main);
            this.Controls.Add(this.richTextBox_Log);
            this.Controls.Add(this.Bottom_panel);
            this.Name = "MainForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.contextMenuStrip_Log.ResumeLayout(false);
            this.contextMenuStrip_Reg.ResumeLayout(false);
            this.contextMenuStrip_Theme.ResumeLayout(false);
            this.contextMenuStrip_SN.ResumeLayout(false);
            this.tabControl_Main.ResumeLayout(false);
            this.Main_Page.ResumeLayout(false);
            this.Main_Page.PerformLayout();
            this.Main_TableLayoutPanel.ResumeLayout(false);
            this.Main_TableLayoutPanel.PerformLayout();
            this.MainConnection_group.ResumeLayout(false);
            this.MainConnection_group.PerformLayout();
            this.MainConnection_panel.ResumeLayout(false);
            this.MainConnection_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainConnectionSerID_numeric)).EndInit();
            this.MainConnectionCom_panel1.ResumeLayout(false);
            this.MainConnectionCom_panel1.PerformLayout();
            this.MainConnectionCom_panel.ResumeLayout(false);
            this.MainConnectionCom_panel.PerformLayout();
            this.MainDateTime_group.ResumeLayout(false);
            this.MainDateTime_group.PerformLayout();
            this.MainDateTime_panel.ResumeLayout(false);
            this.MainDateTime_panel.PerformLayout();
            this.MainCashier_group.ResumeLayout(false);
            this.MainCashier_group.PerformLayout();
            this.MainCashier_panel.ResumeLayout(false);
            this.MainCashier_panel.PerformLayout();
            this.MainCashierName_panel.ResumeLayout(false);
            this.MainCashierName_panel.PerformLayout();
            this.MainCashierINN_panel.ResumeLayout(false);
            this.MainCashierINN_panel.PerformLayout();
            this.MainCashierName_panel1.ResumeLayout(false);
            this.MainCashierName_panel1.PerformLayout();
            this.MainCashierGet_panel.ResumeLayout(false);
            this.MainCashierGet_panel.PerformLayout();
            this.MainShift_group.ResumeLayout(false);
            this.MainShift_group.PerformLayout();
            this.MainShift_panel.ResumeLayout(false);
            this.MainShift_panel.PerformLayout();
            this.MainReports_group.ResumeLayout(false);
            this.MainReports_group.PerformLayout();
            this.MainReports_panel.ResumeLayout(false);
            this.MainReports_panel.PerformLayout();
            this.MainDocument_group.ResumeLayout(false);
            this.MainDocument_group.PerformLayout();
            this.MainDocument_panel.ResumeLayout(false);
            this.MainDocument_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainDocument_numeric)).EndInit();
            this.Status_Page.ResumeLayout(false);
            this.Status_Page.PerformLayout();
            this.StatusFN_group.ResumeLayout(false);
            this.StatusFN_group.PerformLayout();
            this.StatusFN_panel.ResumeLayout(false);
            this.StatusFN_panel.PerformLayout();
            this.StatusFN1_panel.ResumeLayout(false);
            this.StatusFN1_panel.PerformLayout();
            this.StatusFN11_panel.ResumeLayout(false);
            this.StatusFN11_panel.PerformLayout();
            this.StatusFN2_panel.ResumeLayout(false);
            this.StatusFN2_panel.PerformLayout();
            this.StatusFN21_panel.ResumeLayout(false);
            this.StatusFN21_panel.PerformLayout();
            this.StatusFN22_panel.ResumeLayout(false);
            this.StatusFN22_panel.PerformLayout();
            this.StatusOFD_group.ResumeLayout(false);
            this.StatusOFD_group.PerformLayout();
            this.StatusOFD_panel.ResumeLayout(false);
            this.StatusOFD_panel.PerformLayout();
            this.StatusOFD1_panel.ResumeLayout(false);
            this.StatusOFD1_panel.PerformLayout();
            this.StatusOFD11_panel.ResumeLayout(false);
            this.StatusOFD11_panel.PerformLayout();
            this.StatusMark_panel.ResumeLayout(false);
            this.StatusMark_panel.PerformLayout();
            this.StatusMark1_panel.ResumeLayout(false);
            this.StatusMark1_panel.PerformLayout();
            this.StatusMark2_panel.ResumeLayout(false);
            this.StatusMark2_panel.PerformLayout();
            this.StatusMark3_panel.ResumeLayout(false);
            this.StatusMark3_panel.PerformLayout();
            this.Test_Page.ResumeLayout(false);
            this.Test_Page.PerformLayout();
            this.Test_TableLayoutPanel.ResumeLayout(false);
            this.Test_TableLayoutPanel.PerformLayout();
            this.TestCommand_group.ResumeLayout(false);
            this.TestCommand_group.PerformLayout();
            this.TestCommand_panel.ResumeLayout(false);
            this.TestCommand_panel.PerformLayout();
            this.TestCommand_panel1.ResumeLayout(false);
            this.TestCommand_panel1.PerformLayout();
            this.TestCommand_panel2.ResumeLayout(false);
            this.TestCommand_panel2.PerformLayout();
            this.TestReset_group.ResumeLayout(false);
            this.TestReset_group.PerformLayout();
            this.TestReset_panel.ResumeLayout(false);
            this.TestReset_panel.PerformLayout();
            this.TestScript_group.ResumeLayout(false);
            this.TestScript_group.PerformLayout();
            this.TestScript_panel.ResumeLayout(false);
            this.TestScript_panel.PerformLayout();
            this.TestAutoReceipt_group.ResumeLayout(false);
            this.TestAutoReceipt_group.PerformLayout();
            this.TestAutoReceipt_panel.ResumeLayout(false);
            this.TestAutoReceipt_panel.PerformLayout();
            this.TestAutoReceiptItem_panel.ResumeLayout(false);
            this.TestAutoReceiptItem_panel.PerformLayout();
            this.TestAutoReceiptExec_panel.ResumeLayout(false);
            this.TestAutoReceiptExec_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TestAutoReceiptItems_numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TestAutoReceiptRepeat_numeric)).EndInit();
            this.TestFirmware_group.ResumeLayout(false);
            this.TestFirmware_group.PerformLayout();
            this.TestFirmware_panel.ResumeLayout(false);
            this.TestFirmware_panel.PerformLayout();
            this.TestLicense_group.ResumeLayout(false);
            this.TestLicense_group.PerformLayout();
            this.TestLicense_panel.ResumeLayout(false);
            this.TestLicense_panel.PerformLayout();
            this.Setup_Page.ResumeLayout(false);
            this.Setup_Page.PerformLayout();
            this.Setup_TableLayoutPanel.ResumeLayout(false);
            this.Setup_TableLayoutPanel.PerformLayout();
            this.SetupLAN_group.ResumeLayout(false);
            this.SetupLAN_group.PerformLayout();
            this.SetupLAN_panel.ResumeLayout(false);
            this.SetupLAN_panel.PerformLayout();
            this.SetupOISMgroup.ResumeLayout(false);
            this.SetupOISMgroup.PerformLayout();
            this.SetupOISMpanel.ResumeLayout(false);
            this.SetupOISMpanel.PerformLayout();
            this.SetupDev_group.ResumeLayout(false);
            this.SetupDev_group.PerformLayout();
            this.SetupOFD_group.ResumeLayout(false);
            this.SetupOFD_group.PerformLayout();
            this.SetupOFD_panel.ResumeLayout(false);
            this.SetupOFD_panel.PerformLayout();
            this.SetupOFDClient_panel.ResumeLayout(false);
            this.SetupOFDClient_panel.PerformLayout();
            this.SetupOKP_group.ResumeLayout(false);
            this.SetupOKP_group.PerformLayout();
            this.SetupOKP_panel.ResumeLayout(false);
            this.SetupOKP_panel.PerformLayout();
            this.SetupButtons_panel.ResumeLayout(false);
            this.SetupButtons_panel.PerformLayout();
            this.Header_page.ResumeLayout(false);
            this.Header_page.PerformLayout();
            this.Header_group.ResumeLayout(false);
            this.Header_group.PerformLayout();
            this.Header_panel.ResumeLayout(false);
            this.Header_panel.PerformLayout();
            this.HeaderSelect_panel.ResumeLayout(false);
            this.HeaderSelect_panel.PerformLayout();
            this.HeaderLines_panel.ResumeLayout(false);
            this.HeaderLines_panel.PerformLayout();
            this.HeaderList_panel.ResumeLayout(false);
            this.HeaderList_panel.PerformLayout();
            this.HeaderFormat_panel.ResumeLayout(false);
            this.HeaderFormat_panel.PerformLayout();
            this.groupBox_HeaderInverse.ResumeLayout(false);
            this.groupBox_HeaderInverse.PerformLayout();
            this.groupBox_CharWidth.ResumeLayout(false);
            this.groupBox_CharWidth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CharWidth)).EndInit();
            this.groupBox_CharHeight.ResumeLayout(false);
            this.groupBox_CharHeight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CharHeight)).EndInit();
            this.groupBox_HeaderFont.ResumeLayout(false);
            this.groupBox_HeaderFont.PerformLayout();
            this.groupBox_HeaderUnderline.ResumeLayout(false);
            this.groupBox_HeaderUnderline.PerformLayout();
            this.groupBox_HeaderAlign.ResumeLayout(false);
            this.groupBox_HeaderAlign.PerformLayout();
            this.HeaderLogo_group.ResumeLayout(false);
            this.HeaderLogo_group.PerformLayout();
            this.HeaderLogo_panel.ResumeLayout(false);
            this.HeaderLogo_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderLogo_box)).EndInit();
            this.HeaderLogo_panel1.ResumeLayout(false);
            this.HeaderLogo_panel1.PerformLayout();
            this.HeaderPicture_group.ResumeLayout(false);
            this.HeaderPicture_group.PerformLayout();
            this.HeaderPicture_panel.ResumeLayout(false);
            this.HeaderPicture_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderPicture_box)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderPicture_numeric)).EndInit();
            this.Registration_page.ResumeLayout(false);
            this.Registration_page.PerformLayout();
            this.RegData_panel.ResumeLayout(false);
            this.RegData_panel.PerformLayout();
            this.RegData_group.ResumeLayout(false);
            this.RegData_group.PerformLayout();
            this.RegData_panel2.ResumeLayout(false);
            this.RegData_panel2.PerformLayout();
            this.RegData_panel1.ResumeLayout(false);
            this.RegData_panel1.PerformLayout();
            this.RegData_panel4.ResumeLayout(false);
            this.RegData_panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RegData_numeric)).EndInit();
            this.RegDataTax_group.ResumeLayout(false);
            this.RegDataTax_group.PerformLayout();
            this.RegDataTax_panel.ResumeLayout(false);
            this.RegDataTax_panel.PerformLayout();
            this.RegDataMode_group.ResumeLayout(false);
            this.RegDataMode_group.PerformLayout();
            this.RegDataModeA_panel.ResumeLayout(false);
            this.RegDataModeA_panel.PerformLayout();
            this.RegDataModeB_panel.ResumeLayout(false);
            this.RegDataModeB_panel.PerformLayout();
            this.RegDataReason_group.ResumeLayout(false);
            this.RegDataReason_group.PerformLayout();
            this.Ticket_page.ResumeLayout(false);
            this.Ticket_page.PerformLayout();
            this.TicketType_group.ResumeLayout(false);
            this.TicketType_group.PerformLayout();
            this.TicketType_panel.ResumeLayout(false);
            this.TicketType_panel.PerformLayout();
            this.TicketTax_group.ResumeLayout(false);
            this.TicketTax_group.PerformLayout();
            this.TicketTax_panel.ResumeLayout(false);
            this.TicketTax_panel.PerformLayout();
            this.TicketOpen_panel.ResumeLayout(false);
            this.TicketOpen_panel.PerformLayout();
            this.groupBox_OCh.ResumeLayout(false);
            this.groupBox_OCh.PerformLayout();
            this.panel_Ticket_Item.ResumeLayout(false);
            this.panel_Ticket_Item.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ItemPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ItemQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ItemAmount)).EndInit();
            this.panel_Ticket_Option1.ResumeLayout(false);
            this.panel_Ticket_Option1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ItemExcise)).EndInit();
            this.panel_Ticket_Option2.ResumeLayout(false);
            this.panel_Ticket_Option2.PerformLayout();
            this.panel_Ticket_Option3.ResumeLayout(false);
            this.panel_Ticket_Option3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_QtyNom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_QtyDenom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PricePerPiece)).EndInit();
            this.panel_Ticket_Option4.ResumeLayout(false);
            this.panel_Ticket_Option4.PerformLayout();
            this.panel_ItemMark.ResumeLayout(false);
            this.panel_ItemMark.PerformLayout();
            this.panel_Ticket_Total.ResumeLayout(false);
            this.panel_Ticket_Total.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Discount)).EndInit();
            this.panel_TicketPay.ResumeLayout(false);
            this.panel_TicketPay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_PayCash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_PayBeznal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_PayAvans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_PayCredit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_PayBonus)).EndInit();
            this.panel_TicketClose.ResumeLayout(false);
            this.panel_TicketClose.PerformLayout();
            this.NonFiscal_page.ResumeLayout(false);
            this.NonFiscal_page.PerformLayout();
            this.TextData_group.ResumeLayout(false);
            this.TextData_group.PerformLayout();
            this.TextData_panel.ResumeLayout(false);
            this.TextData_panel.PerformLayout();
            this.TextCash_group.ResumeLayout(false);
            this.TextCash_group.PerformLayout();
            this.Cash_panel.ResumeLayout(false);
            this.Cash_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CashInOut)).EndInit();
            this.TextAux_group.ResumeLayout(false);
            this.TextAux_group.PerformLayout();
            this.TextAux_panel.ResumeLayout(false);
            this.TextAux_panel.PerformLayout();
            this.TextQR_panel.ResumeLayout(false);
            this.TextQR_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TextQRsize_numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextQRlevel_numeric)).EndInit();
            this.TextBC_panel.ResumeLayout(false);
            this.TextBC_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_txt_BarcodeWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_txt_BarcodeHeight)).EndInit();
            this.TextPic_panel.ResumeLayout(false);
            this.TextPic_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_txt_PictureNo)).EndInit();
            this.OFD_page.ResumeLayout(false);
            this.OFD_page.PerformLayout();
            this.groupBox_SendMSG.ResumeLayout(false);
            this.groupBox_SendMSG.PerformLayout();
            this.panel_OFD_Send.ResumeLayout(false);
            this.panel_OFD_Send.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port_OFD)).EndInit();
            this.groupBox_OKP.ResumeLayout(false);
            this.groupBox_OKP.PerformLayout();
            this.panel_OKP_Update.ResumeLayout(false);
            this.panel_OKP_Update.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PortOKP)).EndInit();
            this.groupBox_SendNotice.ResumeLayout(false);
            this.groupBox_SendNotice.PerformLayout();
            this.panel_OISM_Send.ResumeLayout(false);
            this.panel_OISM_Send.PerformLayout();
            this.panel_OISM.ResumeLayout(false);
            this.panel_OISM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PortOISM)).EndInit();
            this.panel_NoticeOffline.ResumeLayout(false);
            this.panel_NoticeOffline.PerformLayout();
            this.Electronic_page.ResumeLayout(false);
            this.Electronic_page.PerformLayout();
            this.groupBox_XML_Document.ResumeLayout(false);
            this.groupBox_XML_Document.PerformLayout();
            this.panel_XML_Document.ResumeLayout(false);
            this.panel_XML_Document.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.XMLDoc_numeric)).EndInit();
            this.XML_FD_group.ResumeLayout(false);
            this.XML_FD_group.PerformLayout();
            this.XML_FD_panel.ResumeLayout(false);
            this.XML_FD_panel.PerformLayout();
            this.groupBox_OFD_Ticket.ResumeLayout(false);
            this.groupBox_OFD_Ticket.PerformLayout();
            this.panel_OFD_Ticket.ResumeLayout(false);
            this.panel_OFD_Ticket.PerformLayout();
            this.groupBox_FD.ResumeLayout(false);
            this.groupBox_FD.PerformLayout();
            this.panel_FD.ResumeLayout(false);
            this.panel_FD.PerformLayout();
            this.groupBox_EForm.ResumeLayout(false);
            this.groupBox_EForm.PerformLayout();
            this.panel_CheckEF.ResumeLayout(false);
            this.panel_CheckEF.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EFCheckNumber)).EndInit();
            this.panel_Unused.ResumeLayout(false);
            this.panel_Unused.PerformLayout();
            this.Bottom_panel.ResumeLayout(false);
            this.Bottom_panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_SN;
        private System.Windows.Forms.ToolStripMenuItem menuItem_NextSN;
        private System.Windows.Forms.ToolStripMenuItem menuItem_FileChooseSN;
    }
}
