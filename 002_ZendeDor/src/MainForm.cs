/*
 * Declares the state and user-interface fields of the application's main window, a Windows Forms
 * Form declared partial. It holds references to objects of types such as ShiftOptionForm,
 * ResponseForm and Progress_Bar, plus a FileStream, parsed XML documents and a few private flags.
 * Alongside these sits a long set of controls: tab pages named for main operations, status, tests,
 * setup, headers, registration, tickets, OFD exchange, electronic and non-fiscal documents, each
 * with its groups, panels, inputs and buttons. Every field starts at its default value, so
 * references are null, flags false and integers zero until something assigns them. Public fields
 * let other classes reach the child objects, several grids and some text boxes through the
 * MainForm instance. The class also imports RegisterHotKey from user32.dll to bind a system-wide
 * key combination to a window handle.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Runtime.InteropServices;

namespace ZendeDor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Public compile-time constant set to false. A public const is copied into every assembly
        /// that references it at build time, so changing it reaches other assemblies only after
        /// they are rebuilt. Any check such as if (PRODUCTION_VERSION) is therefore settled at
        /// build time, not at run time.
        /// </summary>
        public const bool PRODUCTION_VERSION = false;
        /// <summary>
        /// Single-bit mask with only bit 15 set (0x8000 = 32768). Testing a word with (value &amp;
        /// BIT_MASK_FLAG_MODIFIED_x8) != 0 isolates that bit: 0x8003 gives 0x8000, so the test is
        /// true, while 0x7FFF gives 0, so it is false. Clearing the bit is value &amp; ~mask, which
        /// turns 0x8003 into 0x0003 and leaves the low bits untouched.
        /// </summary>
        private const UInt32 BIT_MASK_FLAG_MODIFIED_x8 = 0x8000;
        /// <summary>
        /// Public flag that code outside the form can read and write. Like every bool field here,
        /// it starts false until something sets it.
        /// </summary>
        public bool wizardModeByExit;
        /// <summary>
        /// Private flag, false by default; only members of MainForm can change it.
        /// </summary>
        private bool autoGenReceipt;
        /// <summary>
        /// These public references let other classes reach the child objects through the MainForm
        /// instance. Each stays null until an object is assigned, so code that touches one must
        /// first assign it or test it for null, or it throws NullReferenceException.
        /// </summary>
        public ShiftOptionForm Shift_Options;
        public Ticket_UserForm User_Data;
        public Ticket_CustomerForm Customer_Data;
        public Ticket_OptionForm Option_Data;
        public Ticket_CorrectionForm Correction_Data;
        public Ticket_ItemOptionForm Ticket_ItemOption;
        public Ticket_BeznalForm Ticket_Beznal;
        public ResponseForm Response_Form;
        public Progress_Bar Progress;
        /// <summary>
        /// Array of ComButton entries. The array reference is null until allocated, and after
        /// allocation every slot is null until filled, so indexing needs both steps done first. Its
        /// length is fixed once created. ComSelected below holds a single ComButton reference kept
        /// apart from the array.
        /// </summary>
        ComButton[] Com;
        ComButton ComSelected;
        public SetupDevice SetupDev;
        /// <summary>
        /// Public FileStream reference. A FileStream keeps an operating-system file handle until
        /// Close or Dispose is called, so whichever code opens it is responsible for closing it.
        /// While it is open, other attempts to open the same file can fail, depending on the
        /// FileShare mode it was opened with.
        /// </summary>
        public FileStream SparkSerialFile;
        /// <summary>
        /// Public XDocument, null until assigned, so outside code can read or replace the tree.
        /// Element and Attribute lookups return null for names that are absent, so a chained lookup
        /// through a missing node throws NullReferenceException.
        /// </summary>
        public XDocument x_answer;
        /// <summary>
        /// Private string that defaults to null, not to an empty string, so calling string methods
        /// on it throws until it is set; string.IsNullOrEmpty covers both the null and the empty
        /// case.
        /// </summary>
        private string answer;
        /// <summary>
        /// Private string, null until assigned. File.Exists returns false for a null path, while
        /// constructing a FileStream with a null path throws ArgumentNullException.
        /// </summary>
        private string InitFileName;
        /// <summary>
        /// Private int that starts at 0. Ordinary int arithmetic on it wraps silently on overflow
        /// unless done in a checked context.
        /// </summary>
        private int current_Header;
        /// <summary>
        /// Second XDocument, kept private, unlike x_answer, so outside classes cannot replace it
        /// directly.
        /// </summary>
        private XDocument init_program;
        /// <summary>
        /// Declared without an access modifier, so it is private to MainForm; false until set.
        /// </summary>
        bool corr;
        /// <summary>
        /// IContainer for components. Disposing the container disposes every component added to it,
        /// so non-control components such as tool tips and context menus can be released together
        /// with the form.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// TabControl, followed by the TabPage fields. A TabPage shows its controls only while it
        /// is the selected page of the TabControl that contains it.
        /// </summary>
        private TabControl tabControl_Main;
        private TabPage Main_Page;
        private TabPage Status_Page;
        private TabPage Test_Page;
        private TabPage Setup_Page;
        private TabPage Header_page;
        private TabPage Registration_page;
        private TabPage Ticket_page;
        private TabPage OFD_page;
        private TabPage Electronic_page;
        private GroupBox groupBox_OCh;
        private Label label_Check_Total;
        private Label label_Check_Items;
        /// <summary>
        /// Payment amount inputs. NumericUpDown.Value is a decimal held between the control's
        /// Minimum and Maximum, and assigning a Value outside that range throws
        /// ArgumentOutOfRangeException, so code that fills these must keep to the range. Because
        /// decimal holds 0.10 exactly, sums of these values avoid the rounding drift of double.
        /// </summary>
        private NumericUpDown numeric_PayBonus;
        private NumericUpDown numeric_PayCredit;
        private NumericUpDown numeric_PayAvans;
        private NumericUpDown numeric_PayBeznal;
        /// <summary>
        /// Public text boxes reachable from other classes. Their Text is a string, so a number
        /// shown in them must be parsed, for example with decimal.Parse, before any arithmetic.
        /// Parsing follows the current culture's decimal separator, so "12.50" and "12,50" parse
        /// differently on different systems.
        /// </summary>
        public TextBox textBox_ItemCnt_Check;
        public TextBox textBox_Total_Check;
        /// <summary>
        /// Free-text address box paired with the port spinner below. The text box accepts any
        /// string, while the NumericUpDown keeps the port within its Minimum and Maximum.
        /// </summary>
        private TextBox textBox_IP_OFD;
        private Label label_PortOFD;
        private Label label_AddressOFD;
        private NumericUpDown numericUpDown_Port_OFD;
        private Panel SetupButtons_panel;
        private Button SetupLANGet_button;
        private Button SetupLANSet_button;
        private Button SetupDeviceGet_button;
        private Button SetupDeviceSet_button;
        private GroupBox groupBox_EForm;
        private Button button_ReadAllCheck;
        private Panel panel_CheckEF;
        private NumericUpDown numericUpDown_EFCheckNumber;
        private GroupBox groupBox_XML_Document;
        private Button button_ReadXML;
        private NumericUpDown XMLDoc_numeric;
        private CheckBox checkBox_XML_SaveToFile;
        private CheckBox checkBox_SaveElCheck;
        private Button button_SendAllToOFD;
        private Button button_OFD_MSG;
        /// <summary>
        /// OpenFileDialog; ShowDialog returns DialogResult.OK only when the user picks a file, and
        /// FileName is meaningful only in that case.
        /// </summary>
        private OpenFileDialog openFileDialog1;
        private CheckBox BottomLog_check;
        private CheckBox checkBox_XML_Archive;
        private Button BottomPrinter_button;
        private CheckBox BottomPrintOn_check;
        private Button button_GetTypeDoc;
        private TextBox textBox_TypeFD;
        private Button button_PrintDoc_Arc;
        private Button button_PrintDoc;
        private Button BottomRestart_button;
        private Panel TestAutoReceiptItem_panel;
        private Panel TestAutoReceipt_panel;
        private TabPage NonFiscal_page;
        private Button button_CreateTXTDoc;
        private CheckBox checkBox_IncludeHeader;
        private GroupBox TicketTax_group;
        /// <summary>
        /// Six RadioButtons. Radio buttons with AutoCheck on that share one parent container
        /// uncheck each other, so at most one of those sitting in the same panel is checked at a
        /// time.
        /// </summary>
        private RadioButton TicketTax0_radio;
        private RadioButton TicketTax1_radio;
        private RadioButton TicketTax2_radio;
        private RadioButton TicketTax3_radio;
        private RadioButton TicketTax4_radio;
        private RadioButton TicketTax5_radio;
        private Panel TicketTax_panel;
        private GroupBox TicketType_group;
        private Panel TicketType_panel;
        /// <summary>
        /// Four more RadioButtons, under the same one-checked-per-parent rule.
        /// </summary>
        private RadioButton TicketType1_radio;
        private RadioButton TicketType2_radio;
        private RadioButton TicketType3_radio;
        private RadioButton TicketType4_radio;
        private Panel panel_TicketClose;
        private Button button_CheckOpen;
        private CheckBox checkBox_Ticket_User;
        private Panel TicketOpen_panel;
        private Panel panel_Ticket_Item;
        private Button button_CheckCorr;
        private Panel Bottom_panel;
        /// <summary>
        /// ToolTip component; it shows hint text only for controls registered with SetToolTip, and
        /// as a component it is released through a container or its own Dispose.
        /// </summary>
        private ToolTip toolTip1;
        private Button button_AddItem;
        private TextBox textBox_ItemName;
        private Label label_ItemPrice;
        private NumericUpDown numeric_ItemPrice;
        private Label label_ItemNDS;
        private ComboBox comboBox_ItemNDS;
        private Label label_ItemAmount;
        private NumericUpDown numeric_ItemQty;
        private Label label_ItemType;
        private ComboBox comboBox_ItemType;
        private NumericUpDown numeric_ItemExcise;
        private Label label_ItemCountry;
        private Label label_ItemExcise;
        private TextBox textBox_ItemCountry;
        private TextBox textBox_ItemCustomNo;
        private CheckBox checkBox_ItemOptions;
        private Panel panel_TicketPay;
        private Button button_Payment;
        private Panel panel_Ticket_Total;
        private Button button_Total;
        public TextBox textBox_Round_Check;
        private Label label_Round_Check;
        private Label label_PayBonus;
        private Label label_PayCredit;
        private Label label_PayAvans;
        private NumericUpDown numeric_PayCash;
        private Button button_CheckEnd;
        private Button TestPaperCut_button;
        /// <summary>
        /// A ContextMenuStrip appears when a control whose ContextMenuStrip property points at it
        /// is right-clicked, and each ToolStripMenuItem raises Click when chosen.
        /// </summary>
        private ContextMenuStrip contextMenuStrip_Log;
        private ToolStripMenuItem clearAllToolStripMenuItem;
        private ToolStripMenuItem copyAllToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private GroupBox TestScript_group;
        private Panel TestScript_panel;
        private Button TestScript_button;
        /// <summary>
        /// A CheckedListBox keeps each item's checked state apart from the selection. CheckedItems
        /// and GetItemChecked read what is checked, while SelectedItem reads only the highlighted
        /// item.
        /// </summary>
        private CheckedListBox SetupLAN_checkedList;
        private Label TestAutoReceiptItem_label;
        private Label TestAutoReceiptRepeat_label;
        private Label TestAutoReceiptItems_label;
        private Button TestDrawerOpen_button;
        private Button TestDrawerGet_button;
        private ContextMenuStrip contextMenuStrip_Reg;
        private ToolStripMenuItem calculateToolStripMenuItem;
        private ToolStripMenuItem verifyToolStripMenuItem;
        private Panel RegData_panel4;
        private CheckedListBox RegDataReason_checkedList;
        private Panel RegData_panel2;
        private Panel RegDataModeB_panel;
        private Label RegDataNo_label;
        private NumericUpDown RegData_numeric;
        private Button RegDataGet_button;
        private Button RegDataSet_button;
        private Button RegDataPrint_button;
        private CheckBox RegData_check;
        private Panel RegDataModeA_panel;
        private GroupBox RegDataMode_group;
        private GroupBox RegDataTax_group;
        private CheckedListBoxDisable RegDataTax_checkedList;
        private GroupBox RegData_group;
        private GroupBox Header_group;
        private Panel Header_panel;
        private Panel HeaderSelect_panel;
        private Panel HeaderList_panel;
        private Panel HeaderLines_panel;
        private Panel HeaderFormat_panel;
        private Button HeaderSet_button;
        private Button HeaderGet_button;
        private RadioButton Header4_radio;
        private RadioButton Header3_radio;
        private RadioButton Header2_radio;
        private RadioButton Header1_radio;
        /// <summary>
        /// Array of DataGridViewEx grids, null until created. Allocating the array does not create
        /// any grids, so each element stays null until a control is stored in it.
        /// </summary>
        DataGridViewEx[] HeaderData;
        private Button BottomPowerFlagSet_button;
        private CheckBox BottomPowerFlag_check;
        private Button BottomPowerFlagGet_button;
        private GroupBox TextData_group;
        DataGridViewEx TextData;
        private Panel TextAux_panel;
        private Panel TextData_panel;
        /// <summary>
        /// RadioButton array. As with HeaderData, both the array and each element must be assigned
        /// before indexed use.
        /// </summary>
        RadioButton[] HeaderData_radio;
        private Button button_Verify;
        private Button button_Calculate;
        private Button BottomPrint_button;
        private Label label_XML1;
        private Panel panel_XML_Document;
        private GroupBox groupBox_FD;
        private Panel panel_FD;
        private GroupBox groupBox_OFD_Ticket;
        private Panel panel_OFD_Ticket;
        private GroupBox StatusFN_group;
        private Panel StatusFN_panel;
        private Panel StatusFN1_panel;
        private Label StatusFN1_label;
        private Button StatusFN1_button;
        private Panel StatusFN2_panel;
        private Button StatusFN2_button;
        private Label StatusFN21_label;
        private Label StatusFN22_label;
        private Label StatusFNSales_label;
        private Label StatusFNRefund_label;
        private GroupBox StatusOFD_group;
        private Panel StatusOFD_panel;
        private Panel StatusOFD1_panel;
        private Button StatusOFD_button;
        private Label StatusOFD1_label;
        private Button StatusMark_button;
        private Label StatusMark1_label;
        private TextBox StatusFN23_text;
        private Panel StatusMark_panel;
        private Panel StatusFN21_panel;
        private Label StatusFN23_label;
        private Panel StatusMark1_panel;
        private Label StatusMark2_label;
        private Panel StatusOFD11_panel;
        private Panel StatusFN11_panel;
        /// <summary>
        /// Public grids, so code outside MainForm can fill or read them through the form instance.
        /// </summary>
        public DataGridViewEx StatusFN11_data;
        public DataGridViewEx StatusFN21_data;
        public DataGridViewEx StatusFN22_data;
        public DataGridViewEx StatusOFD1_data;
        public DataGridViewEx StatusMark1_data;
        public DataGridViewEx StatusMark2_data;
        public DataGridViewEx StatusMark3_data;
        private GroupBox TestCommand_group;
        private Panel TestCommand_panel;
        private Button TestCommand_button;
        private ComboBox TestCommand_comboBox;
        private GroupBox TestReset_group;
        private Panel TestReset_panel;
        private Button TestReset_button;
        private Button TestResetSPI_button;
        private GroupBox TestAutoReceipt_group;
        private Button TestAutoReceipt_button;
        private NumericUpDown TestAutoReceiptRepeat_numeric;
        private TextBox TestAutoReceiptItem_text;
        private Panel TestAutoReceiptExec_panel;
        private NumericUpDown TestAutoReceiptItems_numeric;
        private CheckBox TestFirmwareCRC_check;
        private TextBox TestFirmwareCRC_text;
        private Button TestFirmwareDownload_button;
        private Button TestFirmwareInstall_button;
        private Panel TestFirmware_panel;
        private Button TestFirmwareStatus_button;
        private GroupBox SetupLAN_group;
        private GroupBox SetupOFD_group;
        private CheckedListBox SetupOFD_checkedList;
        private GroupBox SetupOISMgroup;
        private CheckedListBox SetupOISMcheckedList;
        private GroupBox SetupOKP_group;
        private CheckedListBox SetupOKP_checkedList;
        private CheckBox SetupOFDClient_check;
        /// <summary>
        /// Second set of public grids, open to outside access in the same way.
        /// </summary>
        public DataGridViewEx SetupLAN_data;
        public DataGridViewEx SetupOFD_data;
        public DataGridViewEx SetupOISMdata;
        public DataGridViewEx SetupOKP_data;
        private ComboBox comboBox_ItemMeasure;
        private TextBox TextQR_code;
        private CheckBox RegDataNumber_check;
        private Button button_RunSales;
        private GroupBox HeaderPicture_group;
        private PictureBox HeaderPicture_box;
        private Panel HeaderPicture_panel;
        private Button HeaderPictureSet_button;
        private NumericUpDown HeaderPicture_numeric;
        private GroupBox HeaderLogo_group;
        private PictureBox HeaderLogo_box;
        private Panel HeaderLogo_panel1;
        private TextBox HeaderLogo_text;
        private Button HeaderLogoSet_button;
        private Button HeaderPictureShow_button;
        private Button HeaderLogoShow_button;
        private Button button_DocCancel1;
        private CheckBox checkBox_ItemSeparator;
        private GroupBox groupBox_HeaderAlign;
        private ComboBox comboBox_HeaderAlign;
        private GroupBox groupBox_HeaderUnderline;
        private ComboBox comboBox_HeaderUnderline;
        private GroupBox groupBox_HeaderFont;
        private ComboBox comboBox_HeaderFont;
        private GroupBox groupBox_CharHeight;
        private NumericUpDown numericUpDown_CharHeight;
        private GroupBox groupBox_CharWidth;
        private NumericUpDown numericUpDown_CharWidth;
        private GroupBox groupBox_HeaderInverse;
        private CheckBox checkBox_HeaderInverse;
        private Panel HeaderLogo_panel;
        private Button HeaderLogoErase_button;
        private Button HeaderPictureErase_button;
        private GroupBox TestFirmware_group;
        private Label HeaderLines_label;
        private Button HeaderDelete_button;
        private TextBox RegData_text;
        private Button button_CheckCustomer;
        private CheckBox checkBox_Reg_FFD12;
        private Panel TextPic_panel;
        private GroupBox groupBox_SendMSG;
        private Panel panel_OFD_Send;
        private Button button_StopSendAllToOFD;
        private TextBox textBox_PendingMSG;
        private Label label_RemainingMSG;
        private Button button_CheckOptions;
        private Button button_Text;
        private Panel panel_Ticket_Option1;
        private Label label_ItemCustomNo;
        private Label label_PaymentType;
        private CheckBox checkBox_Fraction;
        private Panel panel_Ticket_Option3;
        /// <summary>
        /// If these two values serve as a numerator and a denominator, decimal division by a Value
        /// of 0 throws DivideByZeroException, and a NumericUpDown's Minimum is 0 unless it is
        /// raised.
        /// </summary>
        private NumericUpDown numeric_QtyDenom;
        private NumericUpDown numeric_QtyNom;
        private Label label_PricePerPiece;
        private NumericUpDown numericUpDown_PricePerPiece;
        /// <summary>
        /// DateTimePicker.Value is a DateTime that carries a time of day as well; Value.Date drops
        /// the time part when only the calendar date matters.
        /// </summary>
        private TextBox textBox_Ticket_FoivNo;
        private DateTimePicker dateTimePicker_FoivDate;
        private Panel panel_Ticket_Option4;
        private TextBox textBox_Ticket_Foiv;
        private TextBox textBox_Ticket_FoivID;
        private Button button_ItemAgent;
        private Label label_FoivDate;
        private Label label_Ticket_FoivNo;
        private Label label_Ticket_Foiv;
        private Label label_Ticket_FoivID;
        private Label label_Qty_Nom_Denom;
        private TextBox textBox_ItemID;
        private Label label_ItemID;
        private Label label_ItemStatus;
        private TextBox textBox_ItemDR;
        private Label label_ItemDR;
        private ComboBox comboBox_PaymentType;
        private ComboBox comboBox_TypeOfCode;
        private Label label_TypeOfCode;
        private ComboBox comboBox_ItemStatus;
        private NumericUpDown numeric_ItemAmount;
        private Button TestResetFN_button;
        private Button TestResetPrinter_button;
        private Button button_MarkVerify;
        private CheckBox checkBox_ShowResult;
        private Button button_MarkResult;
        private Button button_OISM_Pending;
        private GroupBox groupBox_SendNotice;
        private Panel panel_OISM_Send;
        private Button button_SendNoticeStop;
        private TextBox textBox_PendingNotice;
        private Button button_SendNoticeAll;
        private TextBox textBox_AddressOISM;
        private NumericUpDown numericUpDown_PortOISM;
        private Button button_SendNoticeOne;
        private Label label_AddressOISM;
        private Label label_PendingNotice;
        private Label label_PortOISM;
        private GroupBox groupBox_OKP;
        private Panel panel_OKP_Update;
        private Button button_KeyUpdate;
        private TextBox textBox_AddressOKP;
        private NumericUpDown numericUpDown_PortOKP;
        private Label label_AddressOKP;
        private Label label_PortOKP;
        private CheckBox checkBox_Autonom;
        private Panel panel_ItemMark;
        private CheckBox checkBox_ItemMark;
        private TextBox textBox_ItemCode;
        private Label label_ItemCode;
        private Button button_MarkReset;
        private Button button_MarkClear;
        private CheckBox checkBox_NoticeAutonom;
        private TextBox textBox_NoticeOffline;
        private Label label_NoticeOffline;
        private Panel panel_NoticeOffline;
        private Label label_NoticeCRC;
        private TextBox textBox_NoticeCRC;
        private Button button_GetTicketXML;
        /// <summary>
        /// SaveFileDialog. With OverwritePrompt at its default of true, the user is asked before an
        /// existing file is replaced, and FileName is meaningful only after ShowDialog returns OK.
        /// </summary>
        private SaveFileDialog saveFileDialog_Notice;
        /// <summary>
        /// RichTextBox for log text. Like any WinForms control, it may be changed only on the
        /// thread that created its handle, so background code must go through Invoke or
        /// BeginInvoke. Appended text keeps growing unless something trims it.
        /// </summary>
        private RichTextBox richTextBox_Log;
        private Label StatusMark3_label;
        private ComboBox comboBox_Mark;
        private CheckBox checkBox_Agent;
        private CheckBox checkBox_PreCheck;
        private CheckBox checkBox_Foiv;
        private Button button_Log_Dump;
        private TextBox textBox_Dump1;
        private TextBox textBox_Dump2;
        private Panel panel_Unused;
        private CheckBox BottomAutonom_check;
        private CheckBox checkBox_ItemSpace;
        private Button TestFirmwareUpload_button;
        private CheckBox checkBox_ItemCount;
        private Panel SetupOFDClient_panel;
        private RadioButton SetupOFDClientInternal_radio;
        private RadioButton SetupOFDClientExternal_radio;
        private Label TextQRsize_label;
        private Label TextQRlevel_label;
        private NumericUpDown TextQRsize_numeric;
        private NumericUpDown TextQRlevel_numeric;
        private TextBox TextQR_text;
        private Label label_txt_BarcodeHeight;
        private Label TextBCtype_label;
        private Label label_txt_BarcodeWidth;
        private NumericUpDown numeric_txt_BarcodeHeight;
        private NumericUpDown numeric_txt_BarcodeWidth;
        private ComboBox TextBCtype;
        private Label label_txt_PictureNo;
        private NumericUpDown numeric_txt_PictureNo;
        private ComboBox TextLineType;
        private Label TextLineType_label;
        private NumericUpDown numeric_Discount;
        private Label label_Discount;
        private Label TestScript_label;
        private Label TestDrawer_label;
        private Label TestPaperCut_label;
        private Label TestReset_label;
        private TextBox TestFirmwareFile_text;
        private Button TestFirmwareUpdate_button;
        private CheckBox TestFirmwareSettings_check;
        private Button button_ReadXML_Arc;
        private Button BottomToWizard_button;
        private Button TestResetFactory_button;
        private Button button_PayBeznal;
        private Label label_PayCash;
        private Panel panel_Ticket_Option2;
        private Label label_ItemName;
        private Label label_ItemQty;
        private Label label_ItemMeasure;
        private Label label_Mark;
        private Button button_CheckClose;
        private GroupBox TextCash_group;
        private Panel Cash_panel;
        private TextBox CashText;
        private Label CashAmount_label;
        private NumericUpDown numericUpDown_CashInOut;
        private Button CashOut_button;
        private Button CashIn_button;
        private TextBox textBox_txt_Barcode;
        private Label label_CashText;
        private ContextMenuStrip contextMenuStrip_Theme;
        private ToolStripMenuItem menuItem_ColorScheme;
        private ToolStripMenuItem menuItem_BlueTheme;
        private ToolStripMenuItem menuItem_GrayTheme;
        /// <summary>
        /// A TableLayoutPanel places its child controls in rows and columns; each child takes one
        /// cell unless it is set to span several.
        /// </summary>
        private TableLayoutPanel Main_TableLayoutPanel;
        private GroupBox MainConnection_group;
        private Panel MainConnection_panel;
        private Button MainConnectionTest_button;
        private TextBox MainConnectionLanPort_text;
        private Label MainConnectionLanPort_label;
        private TextBox MainConnectionLanIP_text;
        private Label MainConnectionLanIP_label;
        private RadioButton MainConnectionLan_radio;
        private NumericUpDown MainConnectionSerID_numeric;
        private Label MainConnectionSerID_label;
        private TextBox MainConnectionSerPort_text;
        private Label MainConnectionSerPort_label;
        private TextBox MainConnectionSerIP_text;
        private Label MainConnectionSerIP_label;
        private RadioButton MainConnectionSer_radio;
        private Panel MainConnectionCom_panel;
        private ComboBox MainConnectionComBaudrate_comboBox;
        private Label MainConnectionComBaudrate_label;
        private Button MainConnectionComScan_button;
        private GroupBox MainDateTime_group;
        private Panel MainDateTime_panel;
        private DateTimePicker MainDateTime_dateTimePicker;
        private Label MainDateTimeSerial_label;
        private Button MainDateTimeSerial_button;
        private Button MainDateTimeVersion_button;
        private Button MainDateTimeGet_button;
        private Button MainDateTimeSet_button;
        private TextBox MainDateTimeVersion_text;
        private GroupBox MainCashier_group;
        private Panel MainCashier_panel;
        private Panel MainCashierName_panel;
        private CheckBox MainCashierKeep_check;
        private TextBox MainCashierName_text;
        private Label MainCashierName_label;
        private Panel MainCashierINN_panel;
        private TextBox MainCashierINN_text;
        private Label MainCashierINN_label;
        private Button MainCashierSet_button;
        private Panel MainCashierGet_panel;
        private Button MainCashierGet_button;
        private Panel MainCashierName_panel1;
        private GroupBox MainReports_group;
        private Panel MainReports_panel;
        private Button MainReportsCloseFN_button;
        private Button MainReportsCurrent_button;
        private Button MainReportsFN_button;
        private Button MainReportsShift_button;
        private Button MainReportsX_button;
        private GroupBox MainDocument_group;
        private Panel MainDocument_panel;
        private CheckBox MainDocumentPrint_check;
        private Button MainDocumentPrint_button;
        private NumericUpDown MainDocument_numeric;
        private Button MainDocumentCancel_button;
        private Button MainDocumentGet_button;
        private GroupBox MainShift_group;
        private Panel MainShift_panel;
        private CheckBox MainShiftCashCarry_check;
        private CheckBox MainShiftOptions_check;
        private Button MainShiftOptions_button;
        private Button MainShiftClose_button;
        private Button MainShiftOpen_button;
        private Button MainShiftGet_button;
        private TextBox MainShiftStatus_text;
        private TextBox MainDocumentStatus_text;
        private Panel StatusFN22_panel;
        private Panel StatusMark2_panel;
        private Panel StatusMark3_panel;
        private TableLayoutPanel Test_TableLayoutPanel;
        private Panel TestCommand_panel1;
        private Panel TestCommand_panel2;
        private Panel SetupLAN_panel;
        private TableLayoutPanel Setup_TableLayoutPanel;
        private Panel SetupOFD_panel;
        private Panel SetupOISMpanel;
        private Panel SetupOKP_panel;
        private GroupBox SetupDev_group;
        private CheckBox RegDataSiteFNS_check;
        private CheckedListBoxEx RegDataModeA_checkList;
        private CheckedListBoxEx RegDataModeB_checkList;
        private Panel RegData_panel;
        public DataGridViewEx Reg_data;
        private Panel RegData_panel1;
        private ListBox RegData_list;
        private GroupBox RegDataReason_group;
        private Panel RegDataTax_panel;
        private Label FCh_label;
        private Label label_ItemSpace;
        private Label TextQRcode_label;
        private ComboBox TextQRposition;
        private Label TextQRposition_label;
        private Label TextQRtext_label;
        private ComboBox TextPicPosition;
        private Label TextPicPosition_label;
        private Panel TextQR_panel;
        private Panel TextBC_panel;
        private GroupBox TextAux_group;
        private Label TextBCcode_label;
        private Button button_OFD_Pending;
        private Panel panel_OISM;
        private Label XML_DocType_label;
        private GroupBox XML_FD_group;
        private Panel XML_FD_panel;
        /// <summary>
        /// MaskedTextBox pair. The Mask limits what can be typed, and whether Text includes
        /// literals and prompt characters depends on TextMaskFormat, so code reading Text must
        /// match that setting. MaskCompleted reports whether every required position is filled.
        /// </summary>
        private MaskedTextBox MainDateTimeSerial_model;
        private MaskedTextBox MainDateTimeSerial_number;
        private GroupBox TestLicense_group;
        private Panel TestLicense_panel;
        private Label TestLicense_label4;
        private Label TestLicense_label3;
        private Label TestLicense_label2;
        private Label TestLicense_label1;
        private TextBox TestLicense_text4;
        private TextBox TestLicense_text3;
        private TextBox TestLicense_text2;
        private TextBox TestLicense_text1;
        private Button TestLicense_button;
        /// <summary>
        /// Two RadioButtons; when they share a parent, checking one unchecks the other.
        /// </summary>
        private RadioButton MainConnectionScanAll_radio;
        private RadioButton MainConnectionScanOne_radio;
        private Panel MainConnectionCom_panel1;
        private Label MainConnectionCom_label;

        /// <summary>
        /// P/Invoke of the Win32 RegisterHotKey function. It binds a system-wide key combination to
        /// window hWnd under the given id, combining modifier flags (MOD_ALT 1, MOD_CONTROL 2,
        /// MOD_SHIFT 4, MOD_WIN 8) with virtual-key code vk, so Ctrl+Shift is 2 | 4 = 6. When the
        /// combination is pressed, that window receives WM_HOTKEY with id in wParam. The call
        /// returns false if registration fails, for example when the combination is already taken.
        /// hWnd must be a live handle, and the binding lasts until UnregisterHotKey or the thread
        /// ends. Having no access modifier, the method is private to MainForm.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);
    }
}
