/*
 * Connects the form to the device over one of three transports that exclude each other: a serial
 * port, a new TCP connection for each command, or a connection to a service that stays open. A
 * serial command is framed as STX, a two-byte length (low byte first), the windows-1251 text, ETX
 * and an XOR checksum. Replies land in the shared answer field and, once parsed into x_answer, are
 * read by GetValue, get_attribute and VersionEqualOrNewer. Port scanning builds one toggle button
 * per serial port, then sends each port a date request at each listed baud rate and keeps the
 * fastest rate that returns an OK or ERROR XML root. The rest are helpers for hex and CRC-16
 * conversion, XML fragment building, amount formatting, hotkeys and default rows for the status
 * tables.
 */
using selteVan;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Windows.Forms;
using System.IO.Ports;
using System.Security.Principal;
using System.Globalization;

namespace ZendeDor {
	public partial class MainForm : Form {
		public readonly SolrerexDocCtrl solrerexDocCtrl = new SolrerexDocCtrl();
		public readonly SolrerexSnCtrl snCtrl = new SolrerexSnCtrl();

		/// <summary>
		/// Invariant number format, so numbers use '.' as the decimal separator whatever the
		/// Windows locale is.
		/// </summary>
		private readonly NumberFormatInfo nfi = CultureInfo.InvariantCulture.NumberFormat;
		/// <summary>
		/// Set by COM_Connect and cleared by COM_Disconnect; COM_CommandExecute and COM_timeout
		/// work only on this port.
		/// </summary>
		public SerialPort ComFiscalReg { get; private set; } = null;
		/// <summary>
		/// Non-null only while LAN_CommandExecute runs, which opens a fresh connection per command
		/// and disposes it in its finally block.
		/// </summary>
		public LanDriver LanFiscalReg { get; private set; } = null;
		/// <summary>
		/// Unlike the LAN link, this one stays open for as long as the service radio button is
		/// checked, and ReadFromService reads from it.
		/// </summary>
		public LanDriver ServiceFiscalReg { get; private set; } = null;
		/// <summary>
		/// Every byte sent to or read from the device passes through this single-byte code page, in
		/// both the serial and the network paths.
		/// </summary>
		private readonly Encoding DeviceEncoding = Encoding.GetEncoding("windows-1251");
		private string pic_filename = "";
		private string logo_filename = "";
		private readonly int WM_HOTKEY = 0x0312;
		private readonly int AddItem_Hmin = 175;
		private readonly int AddItem_Hmax = 290;
		private readonly ArpLookupService arp = new ArpLookupService();
		private readonly Solrerex COMMAND = new Solrerex();
		/// <summary>
		/// Polled between probes in Initialize_COM_buttons; once it becomes true, the scan aborts
		/// at the next port.
		/// </summary>
		private bool stop_scan = true;
		private readonly string[] phase_message = new string[] {
			".Готов к регистрации",
			".Работа с формир.ФД",
			".Информ.обмен с ОФД",
			".Доступ к архиву ФД",
		};
		private readonly string[] mark_message = new string[] {
			".Таблица КМ переполнена",
			".Нет КМ на проверке",
			".Передан КМ (B1)",
			".Запрос B5 сформирован",
			".Ответ B6 передан",
		};
		private readonly string[] notice_message = new string[] {
			".Не формируется",
			".Начато",
			".Заблокировано",
		};
		private readonly string[] warning_message = new string[] {
			" (0-50%)",
			" (50-80%)",
			" (80-90%)",
			" (90-99%)",
			" (100%)",
		};
		private readonly string[] notice2_message = new string[] {
			".Не передаются",
			".Начато чтение",
			".Ожид. квитанции",
		};
		private readonly string[] client_message = new string[] {
			".Внутренний",
			".Внешний",
		};
		private readonly string[] update_message = new string[] {
			".Обновление не треб.",
			".Обновить 15-60 дней",
			".Обновить >60 дней",
		};
		private bool stop_send = true;

		protected override void WndProc(ref Message m) {
			// Only WM_HOTKEY messages sent to this window are handled; the id in WParam matches
			// the ids registered in OnHandleCreated.
			if (m.HWnd == Handle && m.Msg == WM_HOTKEY) {
				switch (m.WParam.ToInt32()) {
					case 2:
						richTextBox_Log.Clear();
						break;
					case 3:
						// Hotkey 3 toggles automatic receipts only while the Test page is shown
						// and is ignored on other tabs.
						if (Test_Page == tabControl_Main.SelectedTab) {
							autoGenReceipt = !autoGenReceipt;
							EnableAutoGenReceipt(autoGenReceipt);
						}
						break;
				}
			}
			base.WndProc(ref m);
		}

		protected override void OnHandleCreated(EventArgs e) {
			base.OnHandleCreated(e);
			// Ctrl+Alt (MOD_ALT | MOD_CONTROL) with the digit of the id; user32.dll exists on Windows only.
			try { RegisterHotKey(Handle, 2, 3, (uint)Keys.D2); RegisterHotKey(Handle, 3, 3, (uint)Keys.D3); }
			catch (TypeLoadException) { }
		}

		/// <summary>
		/// EnableAutoGenReceipt runs here with the current flag so the UI matches autoGenReceipt
		/// from the start; hotkey 3 makes the same call after each toggle.
		/// </summary>
		public MainForm() {
			Init_Solrerex();
			MainDateTimeSerial_number.ContextMenuStrip = new ContextMenuStrip();
			EnableAutoGenReceipt(autoGenReceipt);
			BottomToWizard_button.Visible = BottomToWizard_button.Enabled = true;
		}

		/// <summary>
		/// Owner-draws each tab header, with the selected tab filled light steel blue, the others
		/// light gray, and the caption centred both ways.
		/// </summary>
		private void TabControl_Main_DrawItem(object sender, DrawItemEventArgs e) {
			Graphics g = e.Graphics;
			TabPage t = this.tabControl_Main.TabPages[e.Index];
			Brush b = ((e.State & DrawItemState.Selected) != 0) ?
						Brushes.LightSteelBlue :
						Brushes.LightGray;
			g.FillRectangle(b, e.Bounds);
			g.DrawString(t.Text, t.Font, Brushes.Black, e.Bounds,
				new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
		}

		/// <summary>
		/// Asks the device for its version ("X" when fw is true, "?" otherwise) and compares the
		/// three dot-separated parts numerically, major part first, so "10" ranks above "9". For
		/// example, a device at 1.2.10 against "1.2.9" is equal, equal, then 10 &gt; 9, so the
		/// result is true. An exactly equal version also gives true. version must have three
		/// integer parts.
		/// </summary>
		public bool VersionEqualOrNewer(bool fw, string version) {
			string[] v_orig = version.Split('.');
			if (!Command_OK(Solrerex.CMD.GET_VER, fw ? "X" : "?")) {
				throw new Exception("Нет ответа на запрос версии ККТ");
			}
			XAttribute attribute = x_answer.Root.Attribute("VER");
			if (attribute == null) {
				throw new Exception("Некорректный ответ на запрос версии ККТ");
			}
			string[] v_actual = attribute.Value.Split('.');
			if ((v_actual == null) || (v_actual.Length != 3)) {
				throw new Exception($"Что-то не так с версией ККТ: {v_actual}");
			}
			for (int i = 0; i < 3; i++) {
				if (!int.TryParse(v_actual[i], out int v)) {
					throw new Exception("Чтото не так с версией ККТ");
				}
				if (v > int.Parse(v_orig[i])) {
					return true;
				}
				if (v < int.Parse(v_orig[i])) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Joins the messages of the exception and all its inner exceptions, each followed by a
		/// space. An outer "A" wrapping an inner "B" gives "A B ", and null gives "".
		/// </summary>
		public static string GetExceptionMessage(Exception z) {
			if (z == null) {
				return "";
			}
			try {
				return $"{z.Message} {GetExceptionMessage(z.InnerException)}";
			} catch (Exception c) {
				return c.Message;
			}
		}

		private readonly string LogFolder = SolrerexPosCfg.GetSolrerexDataDir() + @"\";

		private Notice notice = new Notice(-1, -1);
		private Key key = new Key(-1);

		/// <summary>
		/// Takes the text before the first '.' of each checked item and joins the pieces with
		/// commas; checked items "0.x" and "3.y" give "0,3", and no checked items give "".
		/// </summary>
		private static string CreateBitSequence(CheckedListBox sender) {
			string res = "";
			foreach (object item in sender.CheckedItems) {
				res += (res.Length > 0 ? "," : "") + item.ToString().Split('.')[0];
			}
			return res;
		}

		/// <summary>
		/// An attribute on the answer root takes precedence over a child element of the same name.
		/// The value is trimmed, and "" comes back when there is no parsed answer or the name is
		/// absent.
		/// </summary>
		private string GetValue(string name) {
			if (x_answer == null) {
				return String.Empty;
			}
			XAttribute attribute = x_answer.Root.Attribute(name);
			if (attribute != null) {
				return attribute.Value.Trim();
			}
			XElement element = x_answer.Root.Element(name);
			if (element != null) {
				return element.Value.Trim();
			}
			return String.Empty;
		}

		/// <summary>
		/// Upper-cases first, so "1a" passes and "G1" fails; an empty string returns true because
		/// the loop never runs.
		/// </summary>
		public static bool IsHexChar(string S) {
			string S1 = S.ToUpper();
			for (int i = 0; i < S1.Length; i++) {
				char c = S1[i];
				if (
					c < '0' || 'F' < c ||
					'9' < c && c < 'A'
				) {
					return false;
				}
			}
			return true;
		}

		public static string HexString(string symbols) {
			int i;
			while ((i = symbols.IndexOf('\\')) >= 0) {
				symbols = symbols[i + 1] switch {
					'u' => symbols.Replace(symbols.Substring(i, 6), Hex2string(symbols.Substring(i + 4, 2))),
					'x' => symbols.Replace(symbols.Substring(i, 4), Hex2string(symbols.Substring(i + 2, 2))),
					_ => symbols.Remove(i, 1),
				};
			}
			byte[] bytes = Encoding.GetEncoding("cp866").GetBytes(symbols);
			string res = "";
			for (i = 0; i < bytes.Length; i++) {
				res += bytes[i].ToString("X2");
			}
			return res;
		}
		public static string HexString(byte[] data) {
			string hex = "";
			for (int i = 0; i < data.Length; i++) {
				hex += data[i].ToString("X2");
			}
			return hex;
		}

		/// <summary>
		/// Reads exactly the two characters at index i as a hex byte and returns false if they are
		/// not hex; str must have at least two characters from i onward.
		/// </summary>
		public static bool Hex0xToByte(string str, int i, out byte data) {
			return byte.TryParse(str.AsSpan(i, 2), System.Globalization.NumberStyles.HexNumber, null, out data);
		}

		/// <summary>
		/// Returns null for null or empty input, and also when Convert.FromHexString rejects the
		/// text, for example because of an odd length or a non-hex character.
		/// </summary>
		public static byte[] Hex2byte(string hex) {
			if (String.IsNullOrEmpty(hex)) {
				return null;
			}
			try {
				return Convert.FromHexString(hex);
			}
			catch {
				return null;
			}
		}

		/// <summary>
		/// Decodes the bytes as windows-1251, the device code page; hex must be valid, because an
		/// invalid string leaves Hex2byte returning null.
		/// </summary>
		public static string Hex2string(string hex) {
			if (String.IsNullOrEmpty(hex)) {
				return null;
			}
			byte[] data = Hex2byte(hex);
			return Encoding.GetEncoding("windows-1251").GetString(data);
		}

		/// <summary>
		/// CRC-16/CCITT-FALSE: starts at 0xFFFF, uses polynomial 0x1021, takes bits most
		/// significant first and applies no final XOR, so the ASCII bytes "123456789" give 0x29B1.
		/// </summary>
		public static ushort CRC16_CCITT(byte[] Data) {
			ushort Result = 0xFFFF;
			ushort Polynom = 0x1021;
			for (int i = 0; i < Data.Length; i++) {
				Result ^= (ushort)(Data[i] << 8);
				for (int j = 0; j < 8; j++) {
					if ((Result & 0x8000) != 0) {
						Result = (ushort)((Result << 1) ^ Polynom);
					} else {
						Result <<= 1;
					}
				}
			}
			return Result;
		}

		/// <summary>
		/// Same CRC, but skips indices start through stop inclusive, for example a CRC field inside
		/// the buffer. With 10 bytes, start 8 and stop 9, only bytes 0..7 are covered. If start
		/// &gt; stop, nothing is skipped.
		/// </summary>
		public static ushort CRC16_CCITT(byte[] Data, int start, int stop) {
			ushort Result = 0xFFFF;
			ushort Polynom = 0x1021;
			for (int i = 0; i < Data.Length; i++) {
				if (i >= start && i <= stop) continue;
				Result ^= (ushort)(Data[i] << 8);
				for (int j = 0; j < 8; j++) {
					if ((Result & 0x8000) != 0) {
						Result = (ushort)((Result << 1) ^ Polynom);
					} else {
						Result <<= 1;
					}
				}
			}
			return Result;
		}

		/// <summary>
		/// Same CRC starting at offset; the skipped range start..stop is relative to that
		/// offset.
		/// </summary>
		public static ushort CRC16_CCITT(byte[] Data, int offset, int start, int stop) {
			ushort Result = 0xFFFF;
			ushort Polynom = 0x1021;
			for (int i = offset; i < Data.Length; i++) {
				// Example: offset 4, start 0 and stop 1 skip bytes 4 and 5, so the CRC covers byte
				// 6 to the end.
				if (i >= (start + offset) && i <= (stop + offset)) continue;
				Result ^= (ushort)(Data[i] << 8);
				for (int j = 0; j < 8; j++) {
					if ((Result & 0x8000) != 0) {
						Result = (ushort)((Result << 1) ^ Polynom);
					} else {
						Result <<= 1;
					}
				}
			}
			return Result;
		}

		/// <summary>
		/// A date of DateTime.MinValue marks a failed read and is the only case that returns false.
		/// Otherwise the entry is logged with '.' when the device date matches today's PC date, and
		/// with '!' when it does not.
		/// </summary>
		private bool CheckRTC(DateTime dt, string message) {
			if (dt.Date.Equals(DateTime.MinValue)) {
				Log_Invoke('!', message + ": СБОЙ СВЯЗИ !!! ", -1);
				return false;
			}
			Log_Invoke(dt.Date.Equals(DateTime.Now.Date) ? '.' : '!', $"{message} Дата/время {dt: yyyy-MM-dd HH:mm:ss}", -1);
			return true;
		}

		/// <summary>
		/// An empty or null value drops the whole element rather than emitting an empty tag.
		/// </summary>
		private static string Tag(string tag, string val) {
			if (!String.IsNullOrEmpty(val)) {
				return $"<{tag}>{val}</{tag}>";
			}
			return "";
		}

		/// <summary>
		/// An empty value is omitted unless any is set. An empty attribute name appends the bare
		/// value after a space. Att("A","5") gives " A='5'".
		/// </summary>
		public static string Att(string atr, string val, bool any = false) {
			if (String.IsNullOrEmpty(val) && !any) {
				return "";
			}
			if (String.IsNullOrEmpty(atr)) {
				return " " + val;
			}
			return $" {atr}='{val}'";
		}

		/// <summary>
		/// The int overload always emits the attribute, zero included.
		/// </summary>
		private static string Att(string atr, int val) {
			return $" {atr}='{val}'";
		}

		/// <summary>
		/// The attribute holds '|'-separated values, and index picks one. With "12345|500" and
		/// index 0, the result is "123.45", or "12345" when form is true. A missing tag or
		/// attribute gives "0.00" or "0".
		/// </summary>
		private static string format_amount(XElement tag, string attr, int index, bool form = false) {
			decimal amount = 0;
			if (tag != null) {
				XAttribute attribute = tag.Attribute(attr);
				if (attribute != null) {
					amount = Convert.ToDecimal(attribute.Value.Split('|')[index]);
				}
			}
			return form ? amount.ToString("F0") : (amount / 100).ToString("F2");
		}

		/// <summary>
		/// The reverse of format_amount: 12.34 becomes "1234". Zero becomes "" so that callers can
		/// leave the field out.
		/// </summary>
		private static string amount2string(NumericUpDown box) {
			if (box.Value != 0) {
				return Convert.ToUInt32(box.Value * 100).ToString();
			}
			return "";
		}

		/// <summary>
		/// Index 0 counts as "not set" and yields "", like an empty combo text; index 1 and up are
		/// sent as their number.
		/// </summary>
		private static string combo2string(ComboBox combo) {
			if (!String.IsNullOrEmpty(combo.Text) && combo.SelectedIndex >= 1) {
				return combo.SelectedIndex.ToString();
			}
			return "";
		}

		/// <summary>
		/// -1 is returned when the attribute is missing, empty or not an integer, so a real value
		/// of -1 cannot be told apart from these cases.
		/// </summary>
		private int get_attribute(string attr) {
			XAttribute attribute = x_answer.Root.Attribute(attr);
			if (attribute == null || String.IsNullOrEmpty(attribute.Value) || !int.TryParse(attribute.Value, out int val)) {
				val = -1;
			}
			return val;
		}
		public static int max(int x, int y) {
			return (x < y) ? y : x;
		}
		public static int min(int x, int y) {
			return (x < y) ? x : y;
		}

		private bool ComFiscalReg_IsOpen {
			get { return ComFiscalReg != null && ComFiscalReg.IsOpen; }
		}

		/// <summary>
		/// Looks through the ARP table for MACs whose first five characters equal mac_address_head.
		/// The IP box stops changing once a match equals the IP typed there before; otherwise it
		/// ends on the last match. With matches ip1 and ip2 and a prior entry of ip1, it stays ip1.
		/// Any match selects LAN, and every match is logged.
		/// </summary>
		private void Initialize_LAN_button() {
			// Поиск КТ в локальной сети
			IpMac[] ipaddrs = arp.GetIpMacTable();
			bool cmp = false;
			string ip = MainConnectionLanIP_text.Text;
			for (int i = 0; i < ipaddrs.Length; i++) {
				if (ipaddrs[i].mac.Substring(0, 5).Equals(mac_address_head)) {
					if (!cmp) {
						MainConnectionLanIP_text.Text = ipaddrs[i].ip.ToString();
						cmp = ip.Equals(MainConnectionLanIP_text.Text);
					}
					MainConnectionLan_radio.Checked = true;
					Log_Invoke('.', $"LAN: Найден IP = {ipaddrs[i].ip} (MAC = {ipaddrs[i].mac})", 0);
				}
			}
		}

		/// <summary>
		/// When scanning, SetButtons creates the port buttons disabled, and a button is enabled
		/// only after its port answers. Without a scan, the buttons are just rebuilt and usable.
		/// </summary>
		private void Initialize_COM_buttons(bool scanComPorts) {
			Initialize_LAN_button();
			ComSelected = null;
			SetButtons(scanComPorts);
			if (Com == null || Com.Length == 0) {
				return;
			}

			// Скан, предпочтительные скорости для ККТ
			if (!scanComPorts) {
				return;
			}
			stop_scan = false;
			MainConnectionTest_button.Text = "Остановить";
			MainConnectionTest_button.Visible = true;
			MainConnectionTest_button.Select();
			Progress.Start(Progress_Bar.MODE.OPE, Com.Length * 5, 1);
			int maxRate = 0;
			try {
				// Baud rates form the outer loop and ports the inner one; an enabled button means
				// that port already answered at an earlier rate and is skipped.
				foreach (string item in MainConnectionComBaudrate_comboBox.Items) {
					int rate = int.Parse(item);
					foreach (ComButton com in Com) {
						Progress.Bar.PerformStep();
						System.Windows.Forms.Application.DoEvents();
						if (stop_scan) {
							// The throw leaves both loops at once, and the empty catch below
							// swallows it; the same exit serves the stop button and the
							// single-device mode.
							throw new Exception();
						}
						if (com.Enabled) {
							continue;
						}
						com.Rate = rate;
						if (!COM_Connect(com)) {
							continue;
						}
						// The timeout shrinks as the rate grows: 17280000 / 115200 = 150 ms, while
						// 9600 baud waits 1800 ms.
						byte ret = COM_CommandExecute(COMMAND.Cmd(Solrerex.CMD.GET_DATE), 17280000 / rate);
						COM_Disconnect();
						if (ret != Solrerex.ComCodes.RES_SUCCESS) {
							continue;
						}
						try { x_answer = XDocument.Parse(answer); } catch (System.Xml.XmlException) { continue; }
						if (x_answer == null) {
							continue;
						}
						// Any other parseable reply is treated as a device other than the expected
						// one, and the port is not marked.
						if (x_answer.Root.Name != "OK" && x_answer.Root.Name != "ERROR") {
							continue;
						}
						com.Enabled = true;
						Log_Invoke('.', $"{com.Name} : {com.Rate} --> Есть контакт!", 0);
						// A later, faster rate on any port replaces the selection, so the fastest
						// responding rate wins.
						if (ComSelected == null || maxRate < rate) {
							com.Checked = true;
							ComSelected = com;
							maxRate = rate;
							MainConnectionComBaudrate_comboBox.SelectedItem = item;
							if (MainConnectionScanOne_radio.Checked) {
								throw new Exception();
							}
						}
					}
				}
			} catch {
			}
			stop_scan = false;
			Progress.Stop();
			MainConnectionTest_button.Text = "ТЕСТ COM+USB+LAN";
			MainConnectionTest_button.Visible = false;
		}

		/// <summary>
		/// Disposes the old buttons and builds one per port name in sorted order. The label drops a
		/// leading "COM", so "COM3" shows "3". BringToFront on each new left-docked button lines
		/// them up from left to right.
		/// </summary>
		public void SetButtons(bool scanComPorts) {
			if (Com != null) {
				foreach (ComButton item in Com) {
					item.Dispose();
				}
				Array.Resize(ref Com, 0);
				Com = null;
			}
			string[] names = SerialPort.GetPortNames();
			if (names.Length == 0) {
				return;
			}
			Array.Sort(names);
			Com = new ComButton[names.Length];
			int i = 0;
			foreach (string item in names) {
				ComButton comButton = new ComButton {
					Rate = 115200,
					AutoSize = true,
					Checked = false,
					Dock = DockStyle.Left,
					Enabled = !scanComPorts,
					Name = item,
				};
				comButton.Text = item.Substring(0, 3).Equals("COM") ? item.Remove(0, 3) : item;
				comButton.UseVisualStyleBackColor = true;
				comButton.Visible = true;
				Com[i] = comButton;
				MainConnectionCom_panel.Controls.Add(comButton);
				comButton.CheckedChanged += new System.EventHandler(MainConnectionCOM_radio_CheckedChanged);
				comButton.BringToFront();
				i++;
			}
		}

		private void MainConnectionComScan_button_Click(object sender, EventArgs e) {
			// A null sender rebuilds the buttons without probing ports, while a real click scans
			// them.
			Initialize_COM_buttons(sender != null);
		}

		private void MainConnectionComBaudrate_comboBox_SelectedIndexChanged(object sender, EventArgs e) {
			if (ComSelected != null && int.TryParse(MainConnectionComBaudrate_comboBox.SelectedItem.ToString(), out int rate)) {
				ComSelected.Rate = rate;
			}
		}

		/// <summary>
		/// Only an enabled, checked port counts. Picking it shows its rate in the baud combo and
		/// clears the LAN and service choices, keeping the three transports exclusive.
		/// </summary>
		private void MainConnectionCOM_radio_CheckedChanged(object sender, EventArgs e) {
			ComButton item = (ComButton)sender;
			if (item != null && item.Enabled && item.Checked) {
				ComSelected = item;
				MainConnectionComBaudrate_comboBox.SelectedItem = item.Rate.ToString();
				MainConnectionLan_radio.Checked =
				MainConnectionSer_radio.Checked = false;
			}
		}
		private void MainConnectionLan_radio_CheckedChanged(object sender, EventArgs e) {
			if (MainConnectionLan_radio.Checked) {
				if (ComSelected != null) {
					ComSelected.Checked = false;
				}
				ComSelected = null;
				MainConnectionSer_radio.Checked = false;
			}
		}

		/// <summary>
		/// Any change drops the current service connection first. On failure, unchecking the radio
		/// fires this handler again, and it finds nothing left to dispose.
		/// </summary>
		private void MainConnectionSer_radio_CheckedChanged(object sender, EventArgs e) {
			if (ServiceFiscalReg != null) {
				ServiceFiscalReg.Dispose();
				ServiceFiscalReg = null;
			}
			if (MainConnectionSer_radio.Checked) {
				try {
					ServiceFiscalReg = new LanDriver(IPAddress.Parse(MainConnectionSerIP_text.Text), Convert.ToInt32(MainConnectionSerPort_text.Text));
					if (ComSelected != null) {
						ComSelected.Checked = false;
					}
					MainConnectionLan_radio.Checked = false;
					ComSelected = null;
				} catch (Exception ex) {
					if (ServiceFiscalReg != null) {
						ServiceFiscalReg.Dispose();
						ServiceFiscalReg = null;
					}
					ErrorShow("Ошибка при работе через сервис:", "", ex);
					MainConnectionSer_radio.Checked = false;
				}
			}
		}

		/// <summary>
		/// Errors from Close are ignored so the port is always disposed and the property reset to
		/// null.
		/// </summary>
		private void COM_Disconnect() {
			if (ComFiscalReg == null) {
				return;
			}
			try {
				if (ComFiscalReg.IsOpen) {
					ComFiscalReg.Close();
				}
			} catch {
			}
			ComFiscalReg.Dispose();
			ComFiscalReg = null;
		}

		/// <summary>
		/// A rate of 0 is taken from the baud combo, with 115200 used when the combo text is not a
		/// number. Any previous port is disposed before the new one is opened with a 10 s write and
		/// 15 s read timeout.
		/// </summary>
		private bool COM_Connect(ComButton com) {
			if (com == null) {
				ErrorShow("СОМ-порт не выбран!");
				return false;
			}
			if (com.Rate == 0) {
				if (!int.TryParse(MainConnectionComBaudrate_comboBox.SelectedText, out int res)) {
					ErrorShow("Некорректная скорость: " + MainConnectionComBaudrate_comboBox.Text + ". Используем 115200...");
					MainConnectionComBaudrate_comboBox.SelectedText = "115200";
					res = 115200;
				}
				com.Rate = res;
			}
			try {
				ComFiscalReg?.Dispose();
				ComFiscalReg = new SerialPort(com.Name, com.Rate) {
					WriteTimeout = 10000,
					ReadTimeout = 15000
				};
				ComFiscalReg.Open();
			} catch (Exception ex) {
				ErrorShow("Не удалось открыть порт: " + com.Name + "\n", "", ex);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Polls every millisecond and returns true only when nothing arrived within ticks
		/// milliseconds. The progress bar is stepped whenever the elapsed milliseconds pass its
		/// value, so it tracks the wait.
		/// </summary>
		private bool COM_timeout(long ticks) {
			Stopwatch watch = Stopwatch.StartNew();
			bool empty;
			do {
				Thread.Sleep(1);
				if (!ComFiscalReg_IsOpen) {
					ErrorShow("Нет соединения, порт ", ComSelected.Text);
					watch.Stop();
					return false;
				}
				if (Progress.Cmd_Visible && watch.ElapsedMilliseconds > Progress.Bar.Value) {
					Progress.Bar.PerformStep();
				}
				empty = ComFiscalReg.BytesToRead == 0;
			}
			while (empty && watch.ElapsedMilliseconds <= ticks);
			watch.Stop();
			return empty;
		}

		private byte COM_CommandExecute(string command, long timeout) {
			if (!ComFiscalReg_IsOpen) {
				return Solrerex.ComCodes.RES_WRITE_ERROR;
			}
			if (String.IsNullOrEmpty(command)) {
				return Solrerex.ComCodes.RES_WRITE_ERROR;
			}
			// Вставляем кол-во байт с учетом кириллицы в windows-1251
			List<byte> list = new List<byte> {
				2, // STX
				(byte)(command.Length & 0xFF),
				(byte)(command.Length >> 8),
			};
			list.AddRange(DeviceEncoding.GetBytes(command));
			list.Add(3); // ETX
			// XOR of every byte so far, STX through ETX. For command "A": 02^01^00^41^03 = 0x41.
			list.Add((byte)list.Aggregate(0, (current, b) => current ^ b));
			byte[] buffer = new byte[2];
			// At most two sends: a NAK waits 500 ms and resends, and a second NAK ends in RES_NAK.
			for (int i = 0; i < 2; i++) {
				Array.Clear(buffer, 0, buffer.Length);
				// Stale bytes are dropped before each send so they cannot be read as this reply.
				if (ComFiscalReg.BytesToRead > 0) {
					ComFiscalReg.DiscardInBuffer();
				}
				try {
					ComFiscalReg.Write(list.ToArray(), 0, list.Count);
				} catch (Exception ex) {
					ErrorShow("Ошибка передачи команды в порт: " + ComFiscalReg.PortName + "\n", "", ex);
					return Solrerex.ComCodes.RES_WRITE_ERROR;
				}
				if (COM_timeout(timeout)) {
					return Solrerex.ComCodes.RES_TIMEOUT;
				}
				try {
					ComFiscalReg.Read(buffer, 0, 1);
					switch (buffer[0]) {
						case 0x15: // NAK
							Thread.Sleep(500);
							continue;
						// The first reply byte is the '<' that opens the XML, so it is put back in
						// front of the text read up to ETX.
						case 0x3C: // STX OK
							ComFiscalReg.NewLine = "\x03";
							ComFiscalReg.Encoding = DeviceEncoding;
							answer = "<" + ComFiscalReg.ReadLine();
							ComFiscalReg.Read(buffer, 1, 1); // считываем контрольную сумму
							return Solrerex.ComCodes.RES_SUCCESS;
						default:
							return Solrerex.ComCodes.RES_GARBAGE;
					}
				} catch (Exception ex) {
					ErrorShow("Ошибка чтения из устройства: " + ComFiscalReg.PortName + "\n", "", ex);
					return Solrerex.ComCodes.RES_READ_ERROR;
				}
			}
			return Solrerex.ComCodes.RES_NAK;
		}

		/// <summary>
		/// Opens a new connection for every call. Text of 537 characters or more goes out in
		/// 535-character pieces, each ended by 0x17. For 1200 characters, two pieces are sent, then
		/// the last 130. Returns false only when an exception was shown.
		/// </summary>
		private bool LAN_CommandExecute(string command) {
			bool rtn = true;
			try {
				if (LanFiscalReg != null) {
					LanFiscalReg.Dispose();
					LanFiscalReg = null;
				}
				LanFiscalReg = new LanDriver(
					IPAddress.Parse(MainConnectionLanIP_text.Text),
					Convert.ToInt32(MainConnectionLanPort_text.Text)
				);
				answer = "";
				if (command != null) {
					int len = command.Length;
					int pos = 0;
					while (len >= 535 + 2) {
						LanFiscalReg.WriteData(DeviceEncoding.GetBytes(command.Substring(pos, 535) + "\x17"));
						pos += 535;
						len -= 535;
					}
					LanFiscalReg.WriteData(DeviceEncoding.GetBytes(command[pos..]));
				}
				// Waits up to the progress bar maximum while the bar is visible, otherwise up to
				// 60 s, for the first data.
				long ticks = Progress.Cmd_Visible ? Progress.Bar.Maximum : 60 * 1000;
				Stopwatch watch = Stopwatch.StartNew();
				do {
					Thread.Sleep(1);
					if (Progress.Cmd_Visible && watch.ElapsedMilliseconds > Progress.Bar.Value) {
						Progress.Bar.PerformStep();
					}
				}
				while (!LanFiscalReg.Available && watch.ElapsedMilliseconds <= ticks);
				watch.Stop();
				byte[] data;
				// Keeps appending chunks, with a 2000 ms read timeout, until ReadData returns
				// null.
				while ((data = LanFiscalReg.ReadData(2000, out int n)) != null) {
					answer += DeviceEncoding.GetString(data, 0, n);
				}
			} catch (Exception ex) {
				ErrorShow("Ошибка при работе через локальную сеть: ", "", ex);
				rtn = false;
			} finally {
				LanFiscalReg?.Dispose();
				LanFiscalReg = null;
			}
			return rtn;
		}

		/// <summary>
		/// Sends nothing and only collects a reply on the kept-open service connection, which must
		/// already exist. The wait rule is the same as in the LAN path, with a 1000 ms read
		/// timeout.
		/// </summary>
		private void ReadFromService() {
			long ticks = Progress.Cmd_Visible ? Progress.Bar.Maximum : 60 * 1000;
			Stopwatch watch = Stopwatch.StartNew();
			do {
				Thread.Sleep(1);
				if (Progress.Cmd_Visible && watch.ElapsedMilliseconds > Progress.Bar.Value) {
					Progress.Bar.PerformStep();
				}
			}
			while (!ServiceFiscalReg.Available && watch.ElapsedMilliseconds <= ticks);
			watch.Stop();
			answer = "";
			byte[] data;
			while ((data = ServiceFiscalReg.ReadData(1000, out int n)) != null) {
				answer += DeviceEncoding.GetString(data, 0, n);
			}
		}
		/// <summary>
		/// Each inner array lists answer field names for one status table, some with default cell
		/// values. The last group holds rows of six numeric columns followed by a text line.
		/// </summary>
		readonly DataGridViewEx.RegDataText[][] Status_text = new DataGridViewEx.RegDataText[][] {
			new DataGridViewEx.RegDataText[] {
				new DataGridViewEx.RegDataText("COUNT", null),
				new DataGridViewEx.RegDataText("FIRST", null),
				new DataGridViewEx.RegDataText("DT", null),
			},
			new DataGridViewEx.RegDataText[] {
				new DataGridViewEx.RegDataText("MARK", null),
				new DataGridViewEx.RegDataText("KEEP", null),
				new DataGridViewEx.RegDataText("FLAG", null),
				new DataGridViewEx.RegDataText("NOTICE", null),
				new DataGridViewEx.RegDataText("HOLDS", null),
				new DataGridViewEx.RegDataText("PENDING", null),
				new DataGridViewEx.RegDataText("WARNING", null),
			},
			new DataGridViewEx.RegDataText[] {
				new DataGridViewEx.RegDataText("NOTICE", null),
				new DataGridViewEx.RegDataText("PENDING", null),
				new DataGridViewEx.RegDataText("CURRENT", null),
				new DataGridViewEx.RegDataText("DT", null),
				new DataGridViewEx.RegDataText("STORAGE", null),
			},
			new DataGridViewEx.RegDataText[] {
				new DataGridViewEx.RegDataText("Ext", null),
				new DataGridViewEx.RegDataText("NeedUpdate", null),
				new DataGridViewEx.RegDataText("D7", null),
				new DataGridViewEx.RegDataText("URL", null),
			},
			new DataGridViewEx.RegDataText[] {
				new DataGridViewEx.RegDataText("LAN", new string[]{ "192.168.1.100" } ),
				new DataGridViewEx.RegDataText("MASK", new string[]{ "255.255.255.0" } ),
				new DataGridViewEx.RegDataText("PORT", new string[]{ "8200" } ),
				new DataGridViewEx.RegDataText("DNS", new string[]{ "8.8.8.8" } ),
				new DataGridViewEx.RegDataText("GW", new string[]{ "192.168.1.1" } ),
			},
			new DataGridViewEx.RegDataText[] {
				new DataGridViewEx.RegDataText("OFD", new string[]{ "f1test.taxcom.ru" } ),
				new DataGridViewEx.RegDataText("PORT", new string[]{ "7778" } ),
				new DataGridViewEx.RegDataText("TimerOFD", new string[]{ "30" } ),
				new DataGridViewEx.RegDataText("TimerFN", new string[]{ "60" } ),
			},
			new DataGridViewEx.RegDataText[] {
				new DataGridViewEx.RegDataText("OISM", new string[]{ "f1test.taxcom.ru" } ),
				new DataGridViewEx.RegDataText("PORT", new string[]{ "7903" } ),
			},
			new DataGridViewEx.RegDataText[] {
				new DataGridViewEx.RegDataText("OKP", new string[]{ "test.okp.atlas-kard.ru" } ),
				new DataGridViewEx.RegDataText("PORT", new string[]{ "31101" } ),
			},
			new DataGridViewEx.RegDataText[] {
				new DataGridViewEx.RegDataText("T1037", new string[] {""}),
				new DataGridViewEx.RegDataText("T1018", new string[] {""}),
				new DataGridViewEx.RegDataText("T1048", new string[] {""}),
				new DataGridViewEx.RegDataText("T1009", new string[] {""}),
				new DataGridViewEx.RegDataText("T1187", new string[] {""}),
				new DataGridViewEx.RegDataText("T1017", new string[] {""}),
				new DataGridViewEx.RegDataText("T1046", new string[] {""}),
				new DataGridViewEx.RegDataText("T1036", new string[] {""}),
				new DataGridViewEx.RegDataText("T1060", new string[] {""}),
				new DataGridViewEx.RegDataText("T1117", new string[] {""}),
				new DataGridViewEx.RegDataText("T1274", new string[] {""}),
				new DataGridViewEx.RegDataText("T1275", new string[] {""}),
				new DataGridViewEx.RegDataText("T1013", new string[] {""}),
			},
			new DataGridViewEx.RegDataText[] {
				new DataGridViewEx.RegDataText("", new string[]{ "0","0","0","0","0","0","******************************************" }),
				new DataGridViewEx.RegDataText("", new string[]{ "0","1","1","0","0","1","А.С.Пушкин" }),
				new DataGridViewEx.RegDataText("", new string[]{ "1","2","1","0","0","1","Евгений Онегин" }),
				new DataGridViewEx.RegDataText("", new string[]{ "0","3","1","0","1","1","ГЛАВА ПЕРВАЯ" }),
				new DataGridViewEx.RegDataText("", new string[]{ "0","0","0","2","0","2","И жить торопится, и чувствовать спешит.\n Кн.Вяземский." }),
				new DataGridViewEx.RegDataText("", new string[]{ "0","4","4","0","0","1","*** I ***" }),
				new DataGridViewEx.RegDataText("", new string[]{ "0","0","0","0","0","0",Pushkin[0] }),
				new DataGridViewEx.RegDataText("", new string[]{ "0","0","0","0","0","0",Pushkin[1] }),
				new DataGridViewEx.RegDataText("", new string[]{ "0","0","0","0","0","0","------------------------------------------" }),
				new DataGridViewEx.RegDataText("", new string[]{ "1","3","1","0","2","1","КОНЕЦ" }),
			},
		};
		readonly string[] phase_no = new string[] { "0x01", "0x03", "0x07", "0x15" };
	}
}
