/*
 * Runs a step-by-step registration wizard for a fiscal cash register (ККТ) on a tab control whose
 * headers are hidden, so the pages are walked with the Next and Previous buttons. buttonNext_Click
 * does the work of each step. Leaving the first page checks the LAN or COM connection and loads
 * the device's registration data into every field through updateRegInfo. Moving into the preview
 * page runs getRegInfo, which copies and validates the fields into the SolrerexRegData held by
 * solrerexCtrl and throws TabFormException to send the user back to the first bad field. Leaving
 * the preview page executes the registration. Device access, registration data and printing all go
 * through the injected solrerexCtrl, and window bounds plus the last working connection are saved
 * to settings on close and restored on Load.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Net.Mail;
using selteVan;
using ZendeDor.wizard;
using System.Net.Sockets;
using System.IO;
using System.Drawing;
using FiscalCommon = ZendeDor.wizard.FiscalCommon;

namespace ZendeDor
{
    public partial class StartForm : Form, IFiscalForm
    {
        /// <summary>
        /// Controller passed in by the caller; it owns the device connection, the registration data
        /// being edited and printing, and every wizard step reads or writes through it.
        /// </summary>
        private readonly SolrerexFormCtrl solrerexCtrl;
        /// <summary>
        /// Set by checkFiscalConnection: cleared before each check and true only when that check
        /// found the device; saveWindowPosition stores connection settings only while it is true.
        /// </summary>
        private bool connectedSolrerexKKT = false;

        /// <summary>
        /// Polls the COM port list; started at the end of the constructor and disposed in
        /// StartForm_Closed.
        /// </summary>
        Timer timerComPorts = new Timer();

        public StartForm(SolrerexFormCtrl solrerexCtrl_)
        {
            // The wait cursor is shown before the controls are built and cleared at the end of the
            // constructor; setWaitCursor also pumps pending window messages.
            setWaitCursor(true);
            InitializeComponent();
            ColorTheme.ApplyTheme(this);
            solrerexCtrl = solrerexCtrl_;

            // Lets the controller observe closing, including the Close calls made by the Advanced
            // button and the final Next.
            FormClosing += solrerexCtrl.formClosingHandler;

            Text = FiscalCommon.GetAppTitle();
            // Replaces the address typed in the designer with the one defined by the registration
            // data class.
            textFedTaxUrl.Text = SolrerexRegData.RUS_TAX_SERVICE;

            // Picks the initial connection type. When the POS config names a non-empty first
            // fiscal socket, LAN to the local host on that socket's port is preselected; otherwise
            // COM is. restoreWindowPosition runs later in Load and replaces this choice whenever
            // settings were saved before.
            SolrerexPosCfg posCfg = solrerexCtrl.getSolrerexPosCfg();
            {   SocketPort2Fiscal sf;
                if (posCfg != null && !(null == (sf = posCfg.getFirstFiscal()) || sf.isEmpty()))
                {
                    textIP.Text = SolrerexPosCfg.LOCALHOST_IP;
                    textPort.Text = sf.SocketPort.ToString();
                    radioLAN.Checked = true;
                }
                else
                {
                    radioCOM.Checked = true;
                }
            }

            // wizard
            tabWizard.Appearance = TabAppearance.FlatButtons;
            // A 1-pixel item height with fixed sizing and flat buttons hides the tab headers, so
            // pages change through the wizard buttons and SelectedIndex.
            tabWizard.ItemSize = new Size(0, 1);
            tabWizard.SizeMode = TabSizeMode.Fixed;
            // Every index change, whether from Next, Previous or a validation jump, refreshes the
            // buttons, title and page counter.
            tabWizard.SelectedIndexChanged += tabWizard_SelectedIndexChanged;

            // начинаем с поиска фискального устройства
            reloadComList();
            // Enables the LAN or COM inputs according to the radio chosen above.
            refreshConnectCtrls();

            // Sets up the navigation buttons for page 0 before the lists are filled.
            refreshWizardCtrls();

            // дз фиксированного количество систем налогообложения
            checkedListBox_Taxes.disabledInxs = new int[] { 3 };
            // The designer's static tax texts are replaced with TxtInt items from SolrerexRegData;
            // their numbers are what getCheckedArray and UpdateCheckListByIntArray work with.
            checkedListBox_Taxes.Items.Clear();
            foreach (TxtInt tax in SolrerexRegData.TAXEs)
            {
                checkedListBox_Taxes.Items.Add(tax, false);
            }
            // The default tax base combo is filled by its own class;
            // checkedListBox_Taxes_SelectedIndexChanged keeps it in step with the ticked taxes.
            comboBox_TaxBase.fillTaxes(true);
            // Применение ККТ
            try {
                // Both usage lists are rebuilt from TxtInt items whose numbers are bit positions
                // in the A and B usage masks. The empty catch means a failure leaves the lists as
                // far as they got and the form still opens.
                checkedListBox_ModeA.Items.Clear();
                foreach (TxtInt txtMode in SolrerexRegData.FISCAL_MODE_A)
                {
                    checkedListBox_ModeA.Items.Add(txtMode, false);
                }
                checkedListBox_ModeB.Items.Clear();
                foreach (TxtInt txtMode in SolrerexRegData.FISCAL_MODE_B)
                {
                    checkedListBox_ModeB.Items.Add(txtMode, false);
                }
            } catch { }
            // причина регистрации/перерегистрации
            checkedListBox_RegBase.Items.Clear();
            // Registration reasons are TxtInt items; their numbers form the array passed to
            // setRegistrationBase.
            foreach (TxtInt txtBase in SolrerexRegData.REG_BASE)
            {
                checkedListBox_RegBase.Items.Add(txtBase, false);
            }
            comboBoxOFD.Items.Clear();
            // The combo holds OfdInfo objects, so comboBoxOFD_SelectedIndexChanged can copy the
            // chosen operator's INN and servers into the fields.
            foreach (OfdInfo ofdInfo in SolrerexRegData.OFD_LIST)
            {
                comboBoxOFD.Items.Add(ofdInfo);
            }
            // если не избачать от такого излишества то включается/выключается порт LAN.
            timerComPorts.Tick += onTimerRefreshComPort;
            // 20000 ms, one refresh every 20 seconds.
            timerComPorts.Interval = 20000;
            timerComPorts.Start();

            setWaitCursor(false);
        }

        /// <summary>
        /// Timer tick. reloadComList only adds and removes changed ports, so a port the user
        /// selected stays selected while it is still present.
        /// </summary>
        private void onTimerRefreshComPort(object? sender, EventArgs e)
        {
            reloadComList();
        }

        /// <summary>
        /// Records the advanced-user choice on the controller before closing; the designer also
        /// gives this button DialogResult.Cancel.
        /// </summary>
        private void buttonAdvanced_Click(object sender, EventArgs e)
        {
            solrerexCtrl.advancedUser = true;
            Close();
        }

        /// <summary>
        /// Recomputes the navigation state for the current page: Previous is off on page 0, Next
        /// becomes the exit button on the last page, and the print button shows only on pages that
        /// have something to print.
        /// </summary>
        private void refreshWizardCtrls()
        {
            int currTabInx = tabWizard.SelectedIndex;
            buttonPrev.Enabled = (0 < currTabInx);

            // With 10 pages, index 9 is the last, so 9 + 1 == 10 turns Next into the exit button.
            if (currTabInx + 1 == tabWizard.TabCount)
            {
                buttonNext.Text = "Выход";
            } else {
                buttonNext.Text = "Следующая >";
            }
            
            // Page index 1 and the last page print the registration document, so there the button
            // is enabled only once the controller has a document registration number.
            if (1 == currTabInx || currTabInx + 1 == tabWizard.TabCount) // Кнопку печати регистрационной формы:
            {   // активны только с вкладок 'Проверка подключения' и 'Проверка и печать формы регистрации'
                // зависит от результата регистрации
                buttonPrint.Enabled = !String.IsNullOrEmpty(solrerexCtrl.getDocRegNumber());
                buttonPrint.Visible = true;
            }
            else if (-1 < currTabInx && currTabInx < tabWizard.TabCount
                    && tab9_Preview == tabWizard.TabPages[currTabInx])// Кнопку печати регистрационной формы:
            {   // активны только с вкладок 'Проверка подключения' и 'Проверка и печать формы регистрации'
                // зависит от результата регистрации
                buttonPrint.Enabled = !String.IsNullOrEmpty(richTextPreView.Text);
                buttonPrint.Visible = true;
            }
            else 
            {
                // Every page other than index 1, the last page and the preview page hides the
                // print button. On the preview page it prints the preview text, so it was enabled
                // above only when that text is non-empty.
                buttonPrint.Enabled = false;
                buttonPrint.Visible = false;
            }

            string title = FiscalCommon.GetAppTitle();
            // From page 1 onward the title also shows the controller's connection text, as "<app
            // title>, <connection text>"; on page 0 only the plain title is shown.
            if (0 < currTabInx)
            {
                string txt;
                if (!String.IsNullOrEmpty(txt = solrerexCtrl.getFiscalConnectTxt()))
                {
                    title += ", " + txt;
                }
            }
            Text = title;
            // Page counter shown 1-based: index 2 of 10 pages gives "3 из 10".
            labelCurrTabNumber.Text = $"{currTabInx + 1} из {tabWizard.TabCount}";
        }

        private void tabWizard_SelectedIndexChanged(object? sender, EventArgs e)
        {
            refreshWizardCtrls();
        }

        /// <summary>
        /// Runs the action tied to leaving the current page and moves on only if it succeeds.
        /// Leaving page 0 checks the connection and loads device data. Moving into the preview page
        /// (next + 2 == count) collects and validates all input. Moving into the summary page (next
        /// + 1 == count) executes the registration. On the last page the button closes the form
        /// instead.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs eventArg)
        {
            int currTabInx = tabWizard.SelectedIndex;
            int nextTabInx = 1 + tabWizard.SelectedIndex;

            string msgCaption = FiscalCommon.GetAppTitle();

            // последний таб избыточен, закрываем диалог.
            if (nextTabInx >= tabWizard.TabCount)
            {
                // On the last page the POS service is started first when its checkbox is ticked,
                // then the form closes.
                if (checkBoxStartSolrerexPos.Checked)
                {
                    solrerexCtrl.startSolrerexPos(); // solrerexPos это контрольный дисплей который следуюет запусить
                }
                Close();
                return;
            }// дальше уже всегда будет выбран имеющийся таб

            // вспомогательная функций, выбрать вкладку с контролом для Input данных.
            Action<int, Control> selectTabCtrl = (int tabInx_, Control guiCtrl_) =>
            {
                // selectTabCtrl: index -1 (control found on no page) keeps the current page.
                // Errors from selecting or focusing are ignored so they cannot replace the message
                // already shown.
                try
                {
                    if (-1 == tabInx_)
                        return; // не задан таб. пропускаем
                    tabWizard.SelectedIndex = tabInx_; // выбрать нужный таб

                    if (null != guiCtrl_)// выбрать нужный контрол
                        guiCtrl_.Focus();
                }
                catch { }
            };
            // вспомогательная функций, диалог информации
            Func<string, Control, DialogResult> askYesNo = (string txtMsg_, Control guiCtrl_) =>
            {
                // Button2 makes No the default, so pressing Enter chooses not to continue.
                DialogResult dlgRes = MessageBox.Show(txtMsg_
                    , msgCaption, MessageBoxButtons.YesNo
                    , MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (DialogResult.Yes != dlgRes)
                {
                    // Any answer other than Yes takes the user to the page and field holding the
                    // unreachable address.
                    int tabInx_ = findTabWithCtrl(guiCtrl_); // найти по контролу таб
                    selectTabCtrl(tabInx_, guiCtrl_);
                }
                return dlgRes;
            };
            
            // Every return inside the try still passes through finally, so the wait cursor is
            // cleared on all paths.
            setWaitCursor(true);
            try
            {
                if (currTabInx == 0)
                { // обработка перехода с первого таба подключений
                    // A failed check leaves the wizard on page 0; checkFiscalConnection has
                    // already shown the reason.
                    if (!checkFiscalConnection())
                    {
                        return; // остаёмся
                    };
                    SolrerexRegData fiscalRegData = null;
                    // The loaded data, or null if none was read, is pushed into all later pages;
                    // null clears the fields.
                    solrerexCtrl.loadFiscalRegInfo(out fiscalRegData);
                    updateRegInfo(fiscalRegData);
                }
                else if (nextTabInx + 2 == tabWizard.TabCount)
                { // переход в сам таб регистрации КТТ
                  // проверка сетевых параметров
                    SolrerexRegData fiscalRegData = solrerexCtrl.getRegData();
                    // With 10 pages this runs when leaving index 7 for the preview at index 8.
                    // getRegInfo writes the fields into the controller's data object and throws
                    // TabFormException at the first invalid field, which the catch below turns
                    // into a message and a jump to that field.
                    getRegInfo(fiscalRegData);
                    // проверка сетевых параметров
                    {
                        var ofdAddress = fiscalRegData.hostPortOFD;
                        // Reachability is tested only for a non-empty address; an unreachable OFD
                        // server asks whether to continue rather than blocking outright.
                        if (null != ofdAddress && !ofdAddress.isEmpty() && !SolrerexFormCtrl.CheckSocketConnect(ofdAddress))
                        {
                            string msg = "Нет соединения с ОФД\n" + ofdAddress.ToString()
                                + ".\nВсё равно продолжить регистрацию.";
                            if (DialogResult.Yes != askYesNo(msg, textUrlOFD))
                                return; // остаёмся
                        }
                    }
                    {
                        var oismAddress = fiscalRegData.hostPortOISM;
                        // Same test for the OISM server; when that address is null or empty the
                        // test is skipped.
                        if (null != oismAddress && !oismAddress.isEmpty() && !SolrerexFormCtrl.CheckSocketConnect(oismAddress))
                        {
                            string msg = "Нет соединения с ОИСМ\n" + oismAddress.ToString()
                                + ".\nВсё равно продолжить регистрацию.";
                            if (DialogResult.Yes != askYesNo(msg, textUrlOISM))
                                return; // остаёмся
                        }
                    }

                    // The preview is built from the validated data, and the caret goes to the
                    // start so the top of the text is shown.
                    richTextPreView.Text = solrerexCtrl.generatePreViewSummary(fiscalRegData);
                    richTextPreView.SelectionStart = 0;
                }
                else if (nextTabInx + 1 == tabWizard.TabCount)
                { // регистрация КТТ
                  // текст успешной регистрации
                    string txtRegInfo = null;

                    // The registration runs before the SolrerexPOS.cfg update; a cfg failure is
                    // only appended to the summary or shown, and never stops the move to the
                    // summary page.
                    solrerexCtrl.exeFiscalReg(out txtRegInfo);
                    try
                    {
                        string txtCfgErr = null;
                        // обновить настройки SolrerexPOS.cfg
                        if (checkBoxSolrerexPosCfg.Checked)
                        {
                            // Saves only when requested; otherwise txtCfgErr stays null and
                            // nothing is appended.
                            solrerexCtrl.saveSolrerexPosCfg(out txtCfgErr);
                        }
                        if (!String.IsNullOrEmpty(txtCfgErr))
                        {
                            txtRegInfo += "\n" + txtCfgErr;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, msgCaption
                            , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    } // ошибка cfg не помеха печать рег формы

                    // The summary receives the registration text plus any config error line, with
                    // the caret at the start.
                    richTextSummary.Text = txtRegInfo;
                    richTextSummary.SelectionStart = 0;
                }
                // переходим на след. tab
                tabWizard.SelectedIndex = nextTabInx;
                // Must follow the index change. The SelectedIndexChanged handler has just enabled
                // Previous for any index above 0, and this line turns it off again on the summary
                // page, so a finished registration cannot be stepped back.
                buttonPrev.Enabled = ((nextTabInx + 1) < tabWizard.TabCount);
            }
            catch (Exception ex)
            {
                // Any failure is shown. A TabFormException also names the page and control to
                // return to, so the user lands on the field that failed validation.
                MessageBox.Show(ex.Message, msgCaption
                    , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                TabFormException tabEx = ex as TabFormException;
                if (tabEx != null)
                {// переходим к табу и Ctrl с ошибкой
                    selectTabCtrl(tabEx.tabInx, tabEx.focusCtrl);
                }
            }
            finally
            {
                setWaitCursor(false);
            }
        }

        /// <summary>
        /// Steps back one page without running any step action. Returning to page 0 re-runs the
        /// connection check when an earlier check left device info on screen, but the page changes
        /// whatever the result.
        /// </summary>
        private void buttonPrev_Click(object sender, EventArgs e)
        {
            int prevTabInx = tabWizard.SelectedIndex - 1;
            if (0 > prevTabInx)
                return;

            if (prevTabInx == 0 && !String.IsNullOrEmpty(richTextFiscalInfo.Text))
            {   // проверка возврата на первую вкладку
                checkFiscalConnection();
            }

            tabWizard.SelectedIndex = prevTabInx;
        }

        /// <summary>
        /// Refreshes the list from the ports the controller currently reports.
        /// </summary>
        private void reloadComList()
        {
            reloadComList(solrerexCtrl.getComPortArray());
        }

        /// <summary>
        /// Merges a new port list into listComPorts in place. A null or empty list clears it;
        /// otherwise ports no longer reported are removed and new ones added. For example, {COM1,
        /// COM3} with new {COM3, COM4} becomes {COM3, COM4}, and a selected COM3 stays selected.
        /// The list is sorted, so added ports take their ordered position.
        /// </summary>
        private void reloadComList(string[] newComPorts)
        {
            if (null == newComPorts || 1 > newComPorts.Length)
            {
                listComPorts.Items.Clear();
                return;
            }

            // The index advances only when nothing was removed, because RemoveAt shifts the next
            // item into the same index; the catch also advances so an error cannot loop forever.
            for (int comInx = 0; comInx < listComPorts.Items.Count;)
            {
                try
                {
                    if (-1 == Array.IndexOf(newComPorts, listComPorts.Items[comInx]))
                        listComPorts.Items.RemoveAt(comInx);
                    else comInx++;
                }
                catch (Exception) { comInx++; }
            }// for

            // Adds only names not already present, so a name repeated in the new array appears
            // once.
            foreach (string newComPort in newComPorts)
            {
                if (-1 == listComPorts.Items.IndexOf(newComPort))
                    listComPorts.Items.Add(newComPort);
            }
        }

        /// <summary>
        /// LAN enables the IP and port boxes, COM enables the port list and search; the check
        /// button needs either radio.
        /// </summary>
        private void refreshConnectCtrls()
        {
            textPort.Enabled = radioLAN.Checked;
            textIP.Enabled = radioLAN.Checked;
            //
            listComPorts.Enabled = radioCOM.Checked;
            buttonSearch.Enabled = radioCOM.Checked;
            //
            buttonCheckConnect.Enabled = radioCOM.Checked || radioLAN.Checked;
        }

        private void radioLAN_CheckedChanged(object sender, EventArgs e)
        {
            refreshConnectCtrls();
        }

        private void radioCOM_CheckedChanged(object sender, EventArgs e)
        {
            refreshConnectCtrls();
        }

        /// <summary>
        /// Sets the cursor and calls Application.DoEvents so the change is painted before a long
        /// blocking call; callers pair true with a later false.
        /// </summary>
        public void setWaitCursor(bool on)
        {
            // объект Cursor
            Cursor.Current = on ? Cursors.WaitCursor : Cursors.Default;
            // обновление формы
            Application.DoEvents();
        }

        /// <summary>
        /// Asks the controller to scan the COM ports for the device. Exceptions from the scan are
        /// ignored and leave the out values null, which empties the port list and the info box and
        /// shows the not-found message. A found port is selected in the refreshed list.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            string msgCaption = "Поиск соединения c KKT";
            setWaitCursor(true);

            string foundComPort = null;
            string[] comArray = null;
            SolrerexFormData solrerexFormData = null;
            try
            {
                solrerexCtrl.findFiscalComPort(out foundComPort, out comArray, out solrerexFormData);
            }
            catch { }
            try
            {
                reloadComList(comArray);
                if (String.IsNullOrEmpty(foundComPort))
                {
                    listComPorts.ClearSelected();
                    MessageBox.Show("Не найден ККТ на COM порте.", msgCaption
                        , MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    listSelectComPort(foundComPort);
                }
            }
            catch { }

            updateFiscalInfo(solrerexFormData);
            setWaitCursor(false);
        }

        /// <summary>
        /// Selects comName and returns true; returns false without touching the selection when the
        /// name is empty or not in the list.
        /// </summary>
        private bool listSelectComPort(string comName)
        {
            int comInx = -1;
            if (String.IsNullOrEmpty(comName)
                || -1 == (comInx = listComPorts.Items.IndexOf(comName)))
            { return false; }

            listComPorts.SetSelected(comInx, true);
            return true;
        }

        /// <summary>
        /// Shows the device info text, or empties the box when no data was read.
        /// </summary>
        private void updateFiscalInfo(SolrerexFormData solrerexFormData)
        {
            richTextFiscalInfo.Text = null == solrerexFormData
                 ? "" : solrerexFormData.ToString();
        }

        /// <summary>
        /// найти номер таба в content который содержит контрол
        /// </summary>
        private int findTabWithCtrl(Control ctrl)
        {
            // The search is by Name, so an unnamed control yields -1, which selectTabCtrl treats
            // as staying on the current page.
            if (null == ctrl || String.IsNullOrEmpty(ctrl.Name))
                return -1;
            // Each tab page is searched recursively, so a control nested in a container still maps
            // to its page's index; the first page holding that name wins.
            try
            {
                // пройтись по Tab - ам
                for (int tabInx=0; tabInx < tabWizard.Controls.Count; tabInx++)
                {
                    // поиск контрола по имени
                    Control[] foundCtrls = tabWizard.Controls[tabInx].Controls.Find(ctrl.Name, true);
                    if (null != foundCtrls && 0 < foundCtrls.Length)
                        return tabInx;
                }
            }
            catch { }
            return -1;
        }

        /// <summary>
        /// Copies every wizard field into fiscalRegData, validating in page order and throwing
        /// TabFormException with the page and control of the first failure. Setters before the
        /// failing check have already run, so a failed call can leave fiscalRegData partly updated
        /// until the next attempt.
        /// </summary>
        private void getRegInfo(SolrerexRegData fiscalRegData)
        {
            // Masks are read first because the autonomous-mode bit decides below whether an email
            // is needed.
            uint usageMaskA = GetCheckedMask(checkedListBox_ModeA);
            uint usageMaskB = GetCheckedMask(checkedListBox_ModeB);

            string fiscalSN = textBoxSN.Text;
            if (String.IsNullOrEmpty(fiscalSN))
            {
                throw new TabFormException(
                    findTabWithCtrl(textBoxSN), textBoxSN
                    , "Не задан заводской номер ККТ. Регистрация невозможна.");
            }
            fiscalRegData.setFiscalSN(fiscalSN);

            bool userINN_correct = true;
            string userInn = textUserINN.Text;
            // The INN must be non-empty and all digits; the flag turns false only when the digit
            // test ran and failed, which picks between the two messages.
            if (String.IsNullOrEmpty(userInn)
                || !(userINN_correct = userInn.All(char.IsDigit)))
            {
                throw new TabFormException(
                    findTabWithCtrl(textUserINN), textUserINN
                    , (!userINN_correct)
                        ? "Задан ошибочный ИНН пользователя. Регистрация невозможна."
                        : "Не задан ИНН пользователя. Регистрация невозможна.");
            }
            fiscalRegData.setUserINN(userInn);

            if (String.IsNullOrEmpty(textUserName.Text))
            {
                throw new TabFormException(
                    findTabWithCtrl(textUserName), textUserName
                    , "Не задано наименование пользователя. Регистрация невозможна.");
            }
            fiscalRegData.setUserName(textUserName.Text);

            if (String.IsNullOrEmpty(textUserAdr.Text))
            {
                throw new TabFormException(
                    findTabWithCtrl(textUserAdr), textUserAdr
                    , "Не задан адрес пользователя. Регистрация невозможна.");
            }
            fiscalRegData.setUserAddress(textUserAdr.Text);

            if (String.IsNullOrEmpty(textPlace.Text))
            {
                throw new TabFormException(
                    findTabWithCtrl(textPlace), textPlace
                    , "Не задано Место Расчётов. Регистрация невозможна.");
            }
            fiscalRegData.setPlace(textPlace.Text);

            try
            {
                string emailTxt = textBoxUserEmail.Text.Trim();
                // With the autonomous bit set in mask A the email is stored as empty; otherwise it
                // must parse and pass the checks below.
                if (SolrerexRegData.KEY_MODE_A_AUTONOM_BIT == (usageMaskA & SolrerexRegData.KEY_MODE_A_AUTONOM_BIT)) // При автономном режиме email не нужен
                {
                    emailTxt = "";
                }
                else
                {
                    // MailAddress throws for empty or malformed text; the catch below reports that
                    // against the email field.
                    var addr = new System.Net.Mail.MailAddress(emailTxt);
                    // проверка введённого email
                    if (Uri.CheckHostName(addr.Host) == UriHostNameType.Unknown || addr.Host.IndexOf('.') >= (addr.Host.Length - 2))
                    {
                        // Rejects hosts whose first dot is in the last two characters: for
                        // "mail.r" IndexOf('.') is 4 and Length - 2 is 4, so it fails, while
                        // "mail.ru" gives 4 against 5 and passes. A host with no dot gives -1 here
                        // and is left to the pattern below.
                        throw new ArgumentException(emailTxt);
                    }
                    // The parsed address without any display name is what gets checked and stored.
                    emailTxt = addr.Address;
                    if (!Regex.IsMatch(emailTxt,
                          @"^[^@\s]+@[^@\s]+\.[^@\s]+$",
                          RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250)))
                    {
                        throw new ArgumentException(emailTxt);
                    }
                }
                fiscalRegData.setUserEmail(emailTxt);
            }
            catch (Exception ex)
            {
                // Every email failure, parser messages included, is reported with the label text
                // and the rejected value.
                throw new TabFormException(
                    findTabWithCtrl(textBoxUserEmail), textBoxUserEmail
                    , $"Не задан {labelEmail.Text} '{ex.Message}'. Регистрация невозможна.");
            }

            if (String.IsNullOrEmpty(textCashier.Text))
            {
                throw new TabFormException(
                    findTabWithCtrl(textCashier), textCashier
                    , "Не задан кассир. Регистрация невозможна.");
            }
            // The cashier name is cut to its first 64 characters, so a 70-character name keeps
            // characters 0 to 63; the text box itself allows 256.
            fiscalRegData.setCashier(textCashier.Text.Length > 64 ? textCashier.Text.Substring(0, 64) : textCashier.Text);

            bool cashierINN_correct = true;
            string cashierInn = textCashierINN.Text;
            // The cashier INN is optional: empty text is stored as "", while non-empty text must
            // be all digits.
            if (String.IsNullOrEmpty(cashierInn))
            {
                cashierInn = "";
            }
            else if (!(cashierINN_correct = cashierInn.All(char.IsDigit)))
            {
                throw new TabFormException(
                    findTabWithCtrl(textCashierINN), textCashierINN
                    , (!cashierINN_correct)
                        ? "Задан ошибочный ИНН кассира. Регистрация невозможна."
                        : "Не задан ИНН кассира. Регистрация невозможна.");
            }
            fiscalRegData.setCashierINN(cashierInn);

            // проверить Регистрационный номер
            string regNumber = textRegNumber.Text;
            // Checks run in order: present, digits only, at most 16 long, greater than zero, and
            // not 11 to 15 long. Only lengths 1 to 10 and exactly 16 survive, and "0000" fails the
            // zero test. Sixteen digits stay below the Int64 maximum, so Convert.ToInt64 does not
            // overflow here.
            if (String.IsNullOrEmpty(regNumber))
            {
                throw new TabFormException(
                    findTabWithCtrl(textRegNumber), textRegNumber
                    , "Не задан регистрационный номер ККТ. Регистрация невозможна.");
            }
            if (!FiscalCommon.IsNumber(regNumber))
            {
                throw new TabFormException(
                    findTabWithCtrl(textRegNumber), textRegNumber
                    , "Регистрационный номер ККТ должен содержать только цифры. Регистрация невозможна.");
            }
            if (16 < regNumber.Length)
            {
                throw new TabFormException(
                    findTabWithCtrl(textRegNumber), textRegNumber
                    , $"Длина регистрационного номера ККТ не более {16}. Регистрация невозможна.");
            }
            if (1 > Convert.ToInt64(regNumber))
            {
                throw new TabFormException(
                    findTabWithCtrl(textRegNumber), textRegNumber
                    , "Регистрационный номер ККТ должен быть больше нуля. Регистрация невозможна.");
            }
            if (10 < regNumber.Length && regNumber.Length < 16)
            {
                throw new TabFormException(
                    findTabWithCtrl(textRegNumber), textRegNumber
                    , $"Длина Регистрационного номера ККТ из налоговой не более {10}. Регистрация невозможна.");                
            }
            // The expected number is generated from the entered number, user INN and serial. A
            // 16-digit entry must equal it exactly; a shorter entry is not compared, and the
            // generated value is what gets stored.
            string expRegNumber = MainForm.GenerateRegNumber(regNumber, userInn, fiscalSN);
            if (16 == regNumber.Length && String.Compare(regNumber, expRegNumber) != 0)
            {
                throw new TabFormException(
                    findTabWithCtrl(textRegNumber), textRegNumber
                    , $"Ошибка Регистрационного номера ККТ, ожидаемый номер '{expRegNumber}'. Регистрация невозможна.");
            }
            fiscalRegData.setRegNumber(expRegNumber);

            // проверить ОФД
            bool ofdInn_correct = true;
            // Same digits-only rule as the user INN.
            if (String.IsNullOrEmpty(textInnOfd.Text)
                || !(ofdInn_correct = textInnOfd.Text.All(char.IsDigit)))
            {
                throw new TabFormException(
                    findTabWithCtrl(textInnOfd), textInnOfd
                    , (!ofdInn_correct)
                        ? "Задан ошибочный ИНН ОФД. Регистрация невозможна."
                        : "Не задан ИНН ОФД. Регистрация невозможна.");
            }
            fiscalRegData.setOfdINN(textInnOfd.Text);

            // Uses the combo's text, so a name typed by hand is accepted even when it matches no
            // list entry.
            if (String.IsNullOrEmpty(comboBoxOFD.Text))
            {
                throw new TabFormException(
                    findTabWithCtrl(comboBoxOFD), comboBoxOFD
                    , "Не задано Наименование ОФД. Регистрация невозможна.");
            }
            fiscalRegData.setOfdName(comboBoxOFD.Text);
            //
            fiscalRegData.setAutomatNumberT1036(textBoxAutomat1036.Text);
            // Optional fields, stored as entered, empty included, with no validation.
            fiscalRegData.setExtDetailsT1274(textBoxExtDetailsT1274.Text);
            fiscalRegData.setExtDataT1275(textBoxExtDataT1275.Text);

            // проверить Системы налогообложения
            int[] checkedTaxs = getCheckedArray(checkedListBox_Taxes);
            // At least one tax system must be ticked; getCheckedArray returns null for none.
            if (null == checkedTaxs || 0 == checkedTaxs.Length)
            {
                throw new TabFormException(
                    findTabWithCtrl(checkedListBox_Taxes), checkedListBox_Taxes
                    , "Не задана Система налогообложения. Регистрация невозможна.");
            }
            // A ticked ENVD code is not passed on. Its slot becomes -1, which matches no item, so
            // UpdateCheckListByIntArray unticks just that entry and the user must confirm the
            // remaining taxes before trying again.
            int taxInx_ENVD = Array.IndexOf(checkedTaxs, SolrerexRegData.TAX_NAT_ENVD);
            if (-1 != taxInx_ENVD)
            { // проверим, запрещёная налоговая НВД
                checkedTaxs[taxInx_ENVD] = -1; //  отменим
                // обновим отображение налогов
                UpdateCheckListByIntArray(checkedListBox_Taxes, checkedTaxs);

                throw new TabFormException(
                    findTabWithCtrl(checkedListBox_Taxes), checkedListBox_Taxes
                        , "Отменён \"Единый налог на вмененный доход\".\nПерепроверьте вашу систему налогообложения.");
            }
            fiscalRegData.setTaxesT1062(checkedTaxs);
            int taxBase = ComboBoxTaxBase.VALUE_NONE;

            // The default tax base is optional; when the combo has none, any stored value is
            // reset.
            if (comboBox_TaxBase.getTaxBase(out taxBase))
            {
                fiscalRegData.setTaxBaseT1062(taxBase);
            }
            else
            {
                fiscalRegData.resetTaxBaseT1062();
            }

            //
            fiscalRegData.setKktUsageMaskA(usageMaskA);
            // Masks are stored before the OISM check, which asks fiscalRegData through
            // isMarkSelected whether marking applies.
            fiscalRegData.setKktUsageMaskB(usageMaskB);

            // проверить причину Перерегистрации
            int[] regBase = null;
            // Reasons are required only for re-registration; on a first registration regBase stays
            // null and setRegistrationBase receives null.
            if (radioReRegistration.Checked)
            {
                regBase = getCheckedArray(checkedListBox_RegBase);
                if (null == regBase || 0 == regBase.Length)
                {
                    throw new TabFormException(
                        findTabWithCtrl(checkedListBox_RegBase), checkedListBox_RegBase
                        , "Не задана причина Перерегистрации. Перерегистрация невозможна.");
                }
            }


            // The OFD address is mandatory: the URL must be non-empty and setPort must accept the
            // port text before the host is written.
            if (String.IsNullOrEmpty(textUrlOFD.Text))
            {
                throw new TabFormException(
                    findTabWithCtrl(textUrlOFD), textUrlOFD
                    , "Не задан URL/IP Оператора фискальных данных (ОФД). Регистрация невозможна.");
            }
            else if (!fiscalRegData.hostPortOFD.setPort(textPortOFD.Text))
            {
                throw new TabFormException(
                    findTabWithCtrl(textPortOFD), textPortOFD
                    , "Не задан Сетевой Порт для Оператора фискальных данных (ОФД). Регистрация невозможна.");
            }
            fiscalRegData.hostPortOFD.host = textUrlOFD.Text;

            // OISM необязателен
            bool useOism = fiscalRegData.isMarkSelected();
            if (String.IsNullOrEmpty(textUrlOISM.Text))
            {
                if (useOism)
                {
                    throw new TabFormException(
                        findTabWithCtrl(textUrlOISM), textUrlOISM
                        , "Не задан URL/IP Оператора инфо-системы маркировки (ОИСМ). Регистрация невозможна.");
                }
                else
                {
                    fiscalRegData.hostPortOISM.resetObj();
                }
            }
            else if (!fiscalRegData.hostPortOISM.setPort(textPortOISM.Text))
            {
                if (useOism)
                {
                    throw new TabFormException(
                        findTabWithCtrl(textPortOISM), textPortOISM
                        , "Не задан Сетевой Порт для Оператора инфо-системы маркировки (ОИСМ). Регистрация невозможна.");
                }
                else
                {
                    fiscalRegData.hostPortOISM.resetObj();
                }
            } else {
                // The host is written only after setPort accepted the port, so host and port are
                // stored together.
                fiscalRegData.hostPortOISM.host = textUrlOISM.Text;
            }

            fiscalRegData.setRegistrationBase(regBase);
        }

        /// <summary>
        /// Fills every wizard page from data read off the device. Null clears the
        /// connection-dependent fields and unticks both POS checkboxes. Otherwise fields, lists,
        /// radios and the POS checkboxes are set from the data and from the local machine state.
        /// </summary>
        private void updateRegInfo(SolrerexRegData fiscalRegData)
        {
            // Clears the OFD selection first; the change handler ignores a null selection.
            comboBoxOFD.SelectedIndex = -1;
            if (null == fiscalRegData)
            {
                textRegNumber.Text = "";
                textBoxSN.Text = "";
                textUserINN.Text = "";
                textUserName.Text = "";
                textUserAdr.Text = "";
                textPlace.Text = "";
                textBoxUserEmail.Text = "";

                richTextBoxRegInfo.Text = "";

                textUrlOKP.Text = "";
                textPortOKP.Text = "";

                textPortOISM.Text = "";
                textUrlOISM.Text = "";

                textPortOFD.Text = "";
                textUrlOFD.Text = "";
                richTextInfoOFD.Text = "";

                checkBoxSolrerexPosCfg.Checked = false;
                checkBoxStartSolrerexPos.Checked = false;

                comboBox_TaxBase.resetTaxBase();

                return;
            }

            // The OFD link is reset here, then set from the INN search and again from the OFD
            // info, the later one winning.
            linkOFD.Links.Clear();
            linkOFD.Text = "";

            if (!String.IsNullOrEmpty(fiscalRegData.getOfdINN()))
            {
                setWebSearch("РФ ОФД ИНН " + fiscalRegData.getOfdINN());
            }

            textRegNumber.Text = fiscalRegData.getRegNumber();
            textBoxSN.Text = fiscalRegData.getFiscalSN();
            textUserINN.Text = fiscalRegData.getUserINN();
            textUserName.Text = fiscalRegData.getUserName();
            textUserAdr.Text = fiscalRegData.getUserAddress();
            textPlace.Text = fiscalRegData.getPlace();
            textBoxUserEmail.Text = fiscalRegData.getUserEmail();

            textInnOfd.Text = fiscalRegData.getOfdINN();
            comboBoxOFD.Text = fiscalRegData.getOfdName();
            richTextInfoOFD.Text = "";
            // The info box is emptied, then filled by updateOfdInfo when the data carries OfdInfo;
            // null leaves it empty.
            updateOfdInfo(fiscalRegData.getOfdInfo());


            textBoxAutomat1036.Text = fiscalRegData.getAutomatNumberT1036();
            textBoxExtDetailsT1274.Text = fiscalRegData.getExtDetailsT1274();
            textBoxExtDataT1275.Text = fiscalRegData.getExtDataT1275();

            richTextBoxRegInfo.Text = fiscalRegData.getRegNumberDate();

            // The server fields are written after the OFD name and info, so the addresses read
            // from the device are the values left in them.
            textUrlOKP.Text = fiscalRegData.hostPortOKP.host;
            textPortOKP.Text = fiscalRegData.hostPortOKP.port.ToString();

            textUrlOISM.Text = fiscalRegData.hostPortOISM.host;
            textPortOISM.Text = fiscalRegData.hostPortOISM.port.ToString();

            textUrlOFD.Text = fiscalRegData.hostPortOFD.host;
            textPortOFD.Text = fiscalRegData.hostPortOFD.port.ToString();

            // Обновление конфигурации SolrerexPOS скорее работает как разрешение на работу Solrerex на порту.
            SolrerexPosCfg.GetFullPathSolrerexPosCfg();
            bool isEnableSolrerexLAN = solrerexCtrl.isEnabledLocalHostLAN();
            bool checkIfSolrerexPosExist = File.Exists(SolrerexFormCtrl.GetFullPathSolrerexPOS());
            bool isProcessRunningSolrerexPos = SolrerexFormCtrl.IsRunningSolrerexPOS();
            // With local LAN access disabled, the POS executable present and not running, both
            // boxes end up ticked and enabled; with LAN access enabled both are unticked and
            // disabled.
            bool checkIfSolrerexPosToStart = (!isEnableSolrerexLAN && checkIfSolrerexPosExist == true && !isProcessRunningSolrerexPos);
           
            // надо ли разрешить на выводе от solrerexPos
            checkBoxSolrerexPosCfg.Checked = !isEnableSolrerexLAN;
            // Всегда запускаем фискал после solrerexPos.
            // Solrerex нужно запустить после mitsupos потому что он принимает 
            // Ответы от KKT
            checkBoxStartSolrerexPos.Checked = checkIfSolrerexPosToStart;

            checkBoxSolrerexPosCfg.Enabled = !isEnableSolrerexLAN;
            checkBoxStartSolrerexPos.Enabled = checkIfSolrerexPosToStart;

            // системы налогообложения
            updateTaxList(fiscalRegData.getTaxesT1062());

            comboBox_TaxBase.setTaxBase(fiscalRegData.getTaxBaseT1062());

            // применение ККТ
            uint kktUsageMaskA = fiscalRegData.getKktUsageMaskA();
            uint kktUsageMaskB = fiscalRegData.getKktUsageMaskB();
            // Ticks each usage item whose bit is set in its mask; see UpdateCheckListByMask.
            updateKktUsage(kktUsageMaskA, kktUsageMaskB);
            // кнопка режима регистрации/перерегистрации
            // список причин регистрации
            updateRegistrationBase(fiscalRegData.isFirstRegistration(), fiscalRegData.getRegistrationBase());
        }

        private void updateKktUsage(uint usageMaskA, uint usageMaskB)
        {
            UpdateCheckListByMask(this.checkedListBox_ModeA, usageMaskA);
            UpdateCheckListByMask(this.checkedListBox_ModeB, usageMaskB);
        }
        /// <summary>
        /// Ticks item i when bit (1 &lt;&lt; number) is set: mask 5 (bits 0 and 2) ticks the items
        /// numbered 0 and 2. Items that are not TxtInt fall into the catch and are unticked.
        /// </summary>
        private static void UpdateCheckListByMask(CheckedListBox chkListBox, uint checkMask)
        {
            for (int i = 0; i < chkListBox.Items.Count; i++)
            {
                bool bFound = false;
                try
                {
                    TxtInt txtBase = (TxtInt)(chkListBox.Items[i]);
                    bFound = 0 != (checkMask & (1 << txtBase.number));
                }
                catch { }
                chkListBox.SetItemChecked(i, bFound);
            }
        }

        /// <summary>
        /// Reverse of UpdateCheckListByMask: ORs 1 &lt;&lt; number for each ticked item, so ticked
        /// items numbered 1 and 3 give 2 | 8 = 10.
        /// </summary>
        private static uint GetCheckedMask(CheckedListBox chkListBox)
        {
            uint flagMask = 0;
            foreach (TxtInt txtBase in chkListBox.CheckedItems)
            {
                if (null != txtBase)
                    flagMask |= Convert.ToUInt32(1 << txtBase.number);
            }
            return flagMask;
        }

        /// <summary>
        /// Ticks the given tax codes, then unticks index 3, the entry also disabled in the
        /// constructor, so a stored ENVD code does not show as ticked.
        /// </summary>
        private void updateTaxList(int[] taxIds)
        {
            UpdateCheckListByIntArray(checkedListBox_Taxes, taxIds);
            // блокируем НВД.
            if (3 < checkedListBox_Taxes.Items.Count)
                checkedListBox_Taxes.SetItemChecked(3, false);
        }

        /// <summary>
        /// Radio state comes from the data's first-registration flag. Setting Checked raises
        /// CheckedChanged only on a real change, so refreshRegistrationCtrls is also called
        /// directly.
        /// </summary>
        private void updateRegistrationBase(bool firstReg, int[] regBase)
        {
            UpdateCheckListByIntArray(checkedListBox_RegBase, regBase);
            radioRegistration.Checked = firstReg;
            radioReRegistration.Checked = !firstReg;
            refreshRegistrationCtrls();
        }

        private void refreshRegistrationCtrls()
        {
            // The reasons list is usable only in re-registration mode.
            checkedListBox_RegBase.Enabled = radioReRegistration.Checked;
        }

        /// <summary>
        /// Returns the numbers of ticked TxtInt items in list order, or null when nothing is
        /// ticked; callers treat null and empty alike.
        /// </summary>
        private static int[] getCheckedArray(CheckedListBox chkListBox)
        {
            if (null == chkListBox.CheckedItems || 0 == chkListBox.CheckedItems.Count)
                return null;
            int[] intArray = new int[chkListBox.CheckedItems.Count];
            for (int arrayInx = 0; arrayInx < chkListBox.CheckedItems.Count; arrayInx++)
            {
                if (chkListBox.CheckedItems[arrayInx] is TxtInt txtBase)
                    intArray[arrayInx] = txtBase.number;
            }
            return intArray;
        }

        /// <summary>
        /// Ticks each item whose number appears in vals and unticks the rest. A null vals makes
        /// Array.Exists throw, which the catch turns into unticked, so null clears the list; a -1
        /// entry matches nothing.
        /// </summary>
        private static void UpdateCheckListByIntArray(CheckedListBox chkListBox, int[] vals)
        {
            for (int i = 0; i < chkListBox.Items.Count; i++)
            {
                bool bFound = false;
                try
                {
                    TxtInt taxItem = (TxtInt)(chkListBox.Items[i]);
                    bFound = Array.Exists(vals, id => (id == taxItem.number));
                }
                catch { }
                chkListBox.SetItemChecked(i, bFound);
            }
        }

        /// <summary>
        /// Manual connection test; its result shows only in connectedSolrerexKKT and the info box.
        /// </summary>
        private void buttonCheckConnect_Click(object sender, EventArgs eventArgs)
        {
            checkFiscalConnection();
        }// buttonCheckConnect_Click

        /// <summary>
        /// Tests the connection chosen by the radios and returns whether the device answered.
        /// connectedSolrerexKKT is cleared first, so a failed or incomplete check also cancels an
        /// earlier success. Input errors show a message, focus the field and return false without
        /// contacting the device.
        /// </summary>
        private bool checkFiscalConnection()
        {
            connectedSolrerexKKT = false;

            SolrerexFormData solrerexFormData = null;
            string msgCaption = "Проверка соединения c KKT";

            if (radioLAN.Checked) {
                if (String.IsNullOrEmpty(textIP.Text))
                {
                    textIP.Focus(); textIP.SelectAll();
                    MessageBox.Show("Задайте IP сетевого подключения."
                                   , msgCaption,
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Information);
                    return false;
                } // if (String.IsNullOrEmpty(textIP.Text))
                 
                int port = 0;
                // The port text goes through HostPort.ConvertPort; on false the port box is
                // focused and selected before the message.
                if (!HostPort.ConvertPort(textPort.Text, out port))
                {
                    textPort.Focus(); textPort.SelectAll();
                    MessageBox.Show("Введите порт между 1 и 65000."
                                     , msgCaption,
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Information);
                    return false;
                } // if (!HostPort.ConvertPort(textPort.Text, out port))

                setWaitCursor(true);
                try {
                    // Exceptions from the LAN query are shown and leave the flag false; the info
                    // box is updated in every case and empties when no data came back.
                    connectedSolrerexKKT = solrerexCtrl.loadFiscalInfoFromLAN(
                            textIP.Text, port, out solrerexFormData);

                    setWaitCursor(false);    
                    if (!connectedSolrerexKKT) {
                      MessageBox.Show("Не найден ККТ: "+ textIP.Text + ":"+ textPort.Text,
                                  msgCaption, MessageBoxButtons.OK,
                                  MessageBoxIcon.Information);
                    }
                } catch (Exception ex) {
                    setWaitCursor(false);                    
                    MessageBox.Show(ex.Message, msgCaption, MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
                updateFiscalInfo(solrerexFormData);
                return connectedSolrerexKKT;
            } // if (radioLAN.Checked) {

            if (radioCOM.Checked) {
                if (-1 == listComPorts.SelectedIndex)
                {
                    MessageBox.Show("Не выбран COM порт.", msgCaption, MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                    listComPorts.Focus();
                    return false;
                }
            
                setWaitCursor(true);
                try
                {
                    // The selected item is a port name string as added by reloadComList.
                    // Exceptions in this branch are dropped without a message, unlike the LAN
                    // branch.
                    string selectCom = (string)listComPorts.SelectedItem;
                    connectedSolrerexKKT = solrerexCtrl.findFiscalBaudrate(selectCom, out solrerexFormData);
                    
                    if (!connectedSolrerexKKT)
                    {
                        MessageBox.Show("Не найден ККТ на " + selectCom,
                                msgCaption, MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                    }
                }
                catch { }
                updateFiscalInfo(solrerexFormData);
                setWaitCursor(false);
                return connectedSolrerexKKT;
            }// if (radioCOM.Checked)

            // Reached only when neither radio is checked.
            MessageBox.Show("Не выбран тип соеденинения LAN или COM.", msgCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);

            return false; ;
        }// checkFiscalConnection

        private void radioRegistration_CheckedChanged(object sender, EventArgs e)
        {
            refreshRegistrationCtrls();
        }

        private void radioReRegistration_CheckedChanged(object sender, EventArgs e)
        {
            refreshRegistrationCtrls();
        }

        /// <summary>
        /// Opens the link target with the shell's default handler. LinkData set by setWebLinkOFD is
        /// preferred; otherwise the link's span of the label text is used. UseShellExecute must be
        /// true for a URL to open on .NET Core and later, where it defaults to false. Failures to
        /// start are ignored.
        /// </summary>
        private void linkOFD_LinkClicked(object sender, LinkLabelLinkClickedEventArgs eventArg)
        {
            if (null == eventArg)
                return;

            try
            {
                string url_txt;
                if (null != eventArg.Link.LinkData)
                {
                    // get url from LinkData
                    url_txt = eventArg.Link.LinkData.ToString();
                }
                else
                {
                    url_txt = linkOFD.Text.Substring(eventArg.Link.Start, eventArg.Link.Length);
                }
                // set url to browser
                var psi = new ProcessStartInfo(url_txt);
                psi.UseShellExecute = true;
                Process.Start(psi);
                linkOFD.LinkVisited = true;
            }
            catch
            { }
        }

        /// <summary>
        /// Copies the chosen operator's INN and server addresses into the OFD page. Host and port
        /// boxes are cleared first, so an operator without an OFD or OISM server leaves them empty
        /// instead of showing the previous values. A typed name matching no item gives a null
        /// SelectedItem and changes nothing.
        /// </summary>
        private void comboBoxOFD_SelectedIndexChanged(object? sender, EventArgs e)
        {
            try
            {
                OfdInfo ofdInfo = comboBoxOFD.SelectedItem as OfdInfo;
                if (null == ofdInfo)
                    return;
                textInnOfd.Text = ofdInfo.ofdInn;

                textUrlOFD.Text = null;
                textPortOFD.Text = null;
                if (null != ofdInfo.hostPortOFD)
                {
                    textUrlOFD.Text = ofdInfo.hostPortOFD.host;
                    textPortOFD.Text = ofdInfo.hostPortOFD.port.ToString();
                }

                textUrlOISM.Text = null;
                textPortOISM.Text = null;
                if (null != ofdInfo.hostPortOISM)
                {
                    textUrlOISM.Text = ofdInfo.hostPortOISM.host;
                    textPortOISM.Text = ofdInfo.hostPortOISM.port.ToString();
                }

                updateOfdInfo(ofdInfo);
            }
            catch { }
        }

        /// <summary>
        /// Points the link at the operator's web site, or at a web search for its INN when there is
        /// none. The info box gets one line per non-empty address among OFD, OISM, test OFD and
        /// test OISM.
        /// </summary>
        private void updateOfdInfo(OfdInfo ofdInfo)
        {
            if (null == ofdInfo)
                return;
            try
            {
                if (!String.IsNullOrEmpty(ofdInfo.ofdWebSite))
                {
                    setWebLinkOFD(ofdInfo.ofdWebSite);
                }
                else
                {
                    setWebSearch("РФ ОФД ИНН " + ofdInfo.ofdInn);
                }

                richTextInfoOFD.Text = "";
                string txt;
                {
                    txt = (null != ofdInfo.hostPortOFD
                        ? ofdInfo.hostPortOFD.ToString() : "");
                    if (null != txt && 0 < txt.Length)
                    {
                        richTextInfoOFD.Text += "Cервер ОФД: " + txt + "\n";
                    }
                    //
                    txt = (null != ofdInfo.hostPortOISM
                        ? ofdInfo.hostPortOISM.ToString() : "");
                    if (null != txt && 0 < txt.Length)
                    {
                        richTextInfoOFD.Text += "Cервер ОИСМ: " + txt + "\n";
                    }
                    //
                    txt = (null != ofdInfo.testHostPortOFD
                        ? ofdInfo.testHostPortOFD.ToString() : "");
                    if (null != txt && 0 < txt.Length)
                    {
                        richTextInfoOFD.Text += "Тестовый сервер ОФД: " + txt + "\n";
                    }
                    //
                    txt = (null != ofdInfo.testHostPortOISM
                        ? ofdInfo.testHostPortOISM.ToString() : "");
                    if (null != txt && 0 < txt.Length)
                    {
                        richTextInfoOFD.Text += "Тестовый сервер ОИСМ: " + txt + "\n";
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// The label shows the search words while the link target is the search URL with those
        /// words as the query.
        /// </summary>
        private void setWebSearch(string txtSearch)
        {
            setWebLinkOFD("https://yandex.ru?q=" + txtSearch, txtSearch);
        }

        /// <summary>
        /// Replaces all links with one covering the whole label text and stores urlTxt as LinkData,
        /// which linkOFD_LinkClicked opens; without labelTxt the URL itself is shown.
        /// </summary>
        private void setWebLinkOFD(string urlTxt, string labelTxt = null)
        {
            linkOFD.Links.Clear();
            linkOFD.Text = (String.IsNullOrEmpty(labelTxt)) ? urlTxt : labelTxt;
            linkOFD.Links.Add(0, linkOFD.Text.Length, urlTxt);
        }

        /// <summary>
        /// On the preview page prints the preview text as a non-fiscal document; on the other pages
        /// where the button is visible (index 1 and the last page) prints the registration form.
        /// Errors are shown with the app title, or with no caption if getting the title failed.
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs eventArg)
        {
            string msgCaption = null;
            try
            {
                msgCaption = FiscalCommon.GetAppTitle();
                int selectedTabInx = tabWizard.SelectedIndex;
                if (-1 < selectedTabInx && selectedTabInx < tabWizard.TabCount  
                    && tab9_Preview == tabWizard.TabPages[selectedTabInx])
                {
                    solrerexCtrl.printNoneFiscalDoc(richTextPreView.Text);
                } else
                {
                    solrerexCtrl.printFiscalReg();
                } 
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, msgCaption
                    , MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// With CheckOnClick a click both selects and toggles an item; the selected index and its
        /// checked state are passed on so the tax base combo follows tick changes.
        /// </summary>
        private void checkedListBox_Taxes_SelectedIndexChanged(object sender, EventArgs e)
        {
            int taxInx = checkedListBox_Taxes.SelectedIndex;
            bool isChecked = false;
            checkedListBox_Taxes.GetSelectedValue(out isChecked);
            //
            comboBox_TaxBase.onChangedTax(taxInx, isChecked);
        }

        /// <summary>
        /// Restores the last saved window state and connection choice, and does nothing before a
        /// first save. A minimized state comes back as Normal. IP and port are restored only as a
        /// pair; a saved COM name selects that port and the COM radio, otherwise LAN is checked,
        /// overriding the constructor's choice.
        /// </summary>
        private void restoreWindowPosition()
        {
            if (!Properties.Settings.Default.StartForm_Saved)
                return;

            WindowState = (
                Properties.Settings.Default.StartForm_State
                     != FormWindowState.Minimized
                    ? Properties.Settings.Default.StartForm_State
                    : FormWindowState.Normal
                );
            Location = Properties.Settings.Default.StartForm_Location;
            Size = Properties.Settings.Default.StartForm_Size;
            // IP KKT
            if (!String.IsNullOrEmpty(Properties.Settings.Default.StartForm_LAN_Host)
                && !String.IsNullOrEmpty(Properties.Settings.Default.StartForm_LAN_Port))
            {
                textIP.Text = Properties.Settings.Default.StartForm_LAN_Host;
                textPort.Text = Properties.Settings.Default.StartForm_LAN_Port;
            }
            // выбор com порта KKT
            if (!String.IsNullOrEmpty(Properties.Settings.Default.StartForm_COM))
            {
                // Selection succeeds only if the port is already in the list filled in the
                // constructor.
                listSelectComPort(Properties.Settings.Default.StartForm_COM);
            }
            // КТТ на LAN или COM
            if (!String.IsNullOrEmpty(Properties.Settings.Default.StartForm_COM))
                radioCOM.Checked = true;
            else
                radioLAN.Checked = true;
        }

        /// <summary>
        /// Stores the window state and bounds; when maximized or minimized, RestoreBounds supplies
        /// the normal-state location and size, so the stored bounds are always those of the normal
        /// window.
        /// </summary>
        private void saveWindowPosition()
        {
            Properties.Settings.Default.StartForm_State = WindowState;
            if (WindowState == FormWindowState.Normal)
            {
                Properties.Settings.Default.StartForm_Location = Location;
                Properties.Settings.Default.StartForm_Size = Size;
            }
            else
            {
                Properties.Settings.Default.StartForm_Location = RestoreBounds.Location;
                Properties.Settings.Default.StartForm_Size = RestoreBounds.Size;
            }
            // сохранить настройки LAN/COM
            wizard.SolrerexConnectInfo conInfo = null;
            // Connection settings are written only after a successful check. LAN stores host and
            // port and empties the COM name, which makes restoreWindowPosition pick LAN next time;
            // COM stores only the port name and leaves any earlier LAN host and port.
            if (connectedSolrerexKKT && solrerexCtrl != null) {    
                if (null != (conInfo = solrerexCtrl.getSolrerexConnectInfo()))
                {
                    if (solrerexCtrl.isEnabledLAN())
                    {   // Сохранить настройки LAN
                        Properties.Settings.Default.StartForm_LAN_Host = conInfo.fiscalIP;
                        Properties.Settings.Default.StartForm_LAN_Port = conInfo.fiscalSocketPort.ToString();
                        Properties.Settings.Default.StartForm_COM = "";
                    }
                    else if (solrerexCtrl.isEnabledCOM())
                    {   // сохранить настройки COM
                        Properties.Settings.Default.StartForm_COM = conInfo.fiscalComPort;
                    }
                }
            }

            // Marks the settings as valid so restoreWindowPosition uses them, then persists them.
            Properties.Settings.Default.StartForm_Saved = true;
            Properties.Settings.Default.Save();
        }

        private void StartForm_Load(object sender, EventArgs e)
        {
            // Runs after the constructor, so saved settings override the connection chosen from
            // the POS config.
            restoreWindowPosition();
        }

        private void StartForm_Closed(object sender, FormClosedEventArgs e)
        {
            // The timer is released before saving, so no COM refresh fires while the form is going
            // away.
            timerComPorts.Dispose();
            saveWindowPosition();
        }
    }//partial class StartForm
}//namespace
