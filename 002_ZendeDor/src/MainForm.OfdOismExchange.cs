/*
 * Moves pending messages and notices from the device to remote servers and writes the servers'
 * replies back, and in autonomous mode unloads notices into a file instead. Message and notice
 * sessions follow one pattern: BEGIN reports a length, READ fetches hex blocks at growing offsets,
 * END or CONF closes the read, the reply goes back with LOAD, and a failure leads to CANCEL.
 * Values are taken from the reply of the last Command_OK through get_attribute and x_answer, so
 * each must be read before the next command. The shared notice state is filled by BEGIN, FIRST and
 * NEXT replies and used by later steps, while stop_send is set by the Stop buttons and polled by
 * the send-all loops.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;
using System.Xml.Linq;
using System.IO;
using static ZendeDor.Solrerex;
using System.Net.Mail;

namespace ZendeDor
{
	public partial class MainForm : Form
    {
        /// <summary>
        /// Отправка сообщений в ОФД
        /// </summary>
		private bool TryToSendOFD()
		{
			byte[] ofd_bytes;
			// Read errors and send errors are caught separately, so the message shown tells which
			// stage failed; either way false is returned and SendOFD then cancels the session.
			try
			{
				if (!Command_OK(CMD.DO_OFD, "BEGIN"))
				{
					throw new Exception("Сбой выполнения команды \"Начать чтение сообщения\"!");
				}
				// A negative value from get_attribute is treated here as a missing attribute, and
				// zero is rejected separately because it would leave nothing to read.
				int full_length = get_attribute("LENGTH");
				if (full_length < 0)
				{
					throw new Exception("В ответе на команду \"Начать чтение сообщения\" отсутствует параметр LENGTH!");
				}
				if (full_length == 0)
				{
					throw new Exception("Получена нулевая длина сообщения!");
				}
				string buff = "";
				// The offset moves by the byte count the device reports, not by the requested 500.
				// For example, a length of 1200 served as 500, 500 and 200 gives reads at offsets
				// 0, 500 and 1000.
				for (int readed = 0; readed < full_length;)
				{
					Thread.Sleep(1);
					if (!Command_OK(CMD.DO_OFD, "READ", " LENGTH='500'", Att("OFFSET", readed)))
					{
						throw new Exception($"Сбой выполнения команды чтения блока сообщения {readed} из {full_length}!");
					}
					int len_read = get_attribute("LENGTH");
					if (len_read < 0)
					{
						throw new Exception($"В ответе на команду чтения блока сообщения {readed} отсутствует параметр LENGTH!");
					}
					if (len_read == 0)
					{
						throw new Exception($"Получен блок {readed} нулевой длины!");
					}
					if (string.IsNullOrEmpty(x_answer.Root.Value))
					{
						throw new Exception($"Получен пустой блок {readed}!");
					}
					// Each byte comes as two hex characters, so a reply of 500 bytes must carry a
					// 1000-character value.
					if (len_read != x_answer.Root.Value.Length / 2)
					{
						throw new Exception($"Некорректный размер {x_answer.Root.Value.Length} принятого блока {readed}!");
					}
					buff += x_answer.Root.Value;
					readed += len_read;
				}
				Thread.Sleep(1);
				// END is sent only after the whole message is in buff, and before the data is
				// converted or sent anywhere.
				if (!Command_OK(CMD.DO_OFD, "END"))
				{
					throw new Exception("\nСбой выполнения команды \"Завершить чтение сообщения\"!");
				}
				try
				{
					// FromHexString throws on an odd length or a non-hex character; that is
					// reported with a message of its own.
					ofd_bytes = Convert.FromHexString(buff);
				} catch
				{
					throw new Exception("Ошибка преобразования 16-ричных данных");
				}
			}
			catch (Exception exx)
			{
				ErrorShow("Ошибка чтения сообщения для ОФД!\n", "", exx);
				return false;
			}
			try
			{
				Fdo fdo = new Fdo();
				Log_Invoke('.', "Передача документа в ОФД...");
				byte[] dat = fdo.SendPacket(ofd_bytes, textBox_IP_OFD.Text.Trim(), (int)numericUpDown_Port_OFD.Value, Fdo.OPERATOR.OFD);
				if (dat==null)
				{
					throw new Exception("В ответ на сообщение от ОФД получен пустой пакет !");
				}
				Log_Invoke('.', "Получен ответ от ОФД !");
				// The server reply is returned to the device as hex with its byte length, and the
				// result of this LOAD command is the method's result.
				return Command_OK(CMD.DO_OFD, "LOAD", Att("LENGTH", dat.Length), null, HexString(dat));
			}
			catch (Exception exx)
			{
				ErrorShow("Ошибка отправки сообщения ОФД!\n","", exx);
				Log_Invoke('!', "Нет ответа от ОФД !!");
				return false;
			}
		}
		/// <summary>
		/// Uses the pending counter from the text box as a guard. A value that does not parse, or
		/// one of zero or less, shows an error and returns false, which also ends the send-all
		/// loop.
		/// </summary>
		private bool SendOFD()
		{
			bool sOk = false;
			if (!int.TryParse(textBox_PendingMSG.Text, out int pending) )
			{
				ErrorShow("Некорректное значение счетчика непереданных документов");
			}
			else if (pending <= 0)
			{
				ErrorShow("Непереданных документов нет");
			}
			else
			{
				Cursor.Current = Cursors.WaitCursor;
				Thread.Sleep(10);
				sOk = TryToSendOFD();
				if (!sOk)
				{
					// CANCEL closes the device session left open by the failed attempt.
					Command_OK(CMD.DO_OFD, "CANCEL");
				}
				else
					textBox_PendingMSG.Text = (--pending).ToString();
				Cursor.Current = Cursors.Default;
			}
			return sOk;
		}
		private void Button_OFD_MSG_Click(object sender, EventArgs e)
        {
			SendOFD();
		}

		/// <summary>
		/// Repeats SendOFD until it fails, the counter reaches zero or Stop is pressed. DoEvents
		/// lets the Stop click run and set stop_send between two sends.
		/// </summary>
		private void Button_SendAllToOFD_Click(object sender, EventArgs e)
		{
			stop_send = false;
			button_StopSendAllToOFD.Enabled = true;
			button_StopSendAllToOFD.Select();
			while (SendOFD())
			{
				Application.DoEvents();
				if (stop_send)
				{
					break;
				}
			}
			button_StopSendAllToOFD.Enabled = false;
		}
		private void Button_StopSendAllToOFD_Click(object sender, EventArgs e)
        {
			stop_send = true;
        }
		private void TextBox_PendingMSG_TextChanged(object sender, EventArgs e)
		{
			// Both send buttons are enabled only for a positive integer, so empty or non-numeric
			// text disables them.
			button_OFD_MSG.Enabled = button_SendAllToOFD.Enabled = (int.TryParse(((TextBox)sender).Text, out int ii) && 0 < ii);
		}

		private void TextBox_PendingNotice_TextChanged(object sender, EventArgs e)
		{
			button_SendNoticeAll.Enabled = button_SendNoticeOne.Enabled = (int.TryParse(((TextBox)sender).Text, out int ii) && 0 < ii);
		}
		private void CheckBox_NoticeAutonom_CheckedChanged(object sender, EventArgs e)
		{
			// Switches captions and panels between unloading to a file and sending to the server.
			// The same checkbox later picks the path in ReadNotice and in the SendNotice buttons,
			// and its state is copied to BottomAutonom_check.
			if (checkBox_NoticeAutonom.Checked)
			{
				panel_NoticeOffline.Visible = true;
				panel_OISM.Visible = false;
				label_PendingNotice.Text = "Не выгружено (уведомлений)";
				button_SendNoticeOne.Text = "Выгрузить 1";
				button_SendNoticeAll.Text = "Выгрузить все";
				BottomAutonom_check.Checked = true;
			}
			else
			{
				panel_NoticeOffline.Visible = false;
				panel_OISM.Visible = true;
				label_PendingNotice.Text = "Не отправлено (уведомлений)";
				button_SendNoticeOne.Text = "Отправить 1";
				button_SendNoticeAll.Text = "Отправить все";
				BottomAutonom_check.Checked = false;
			}
		}

        private void Button_SendNoticeStop_Click(object sender, EventArgs e)
        {
			stop_send = true;
        }
        private void Button_OISM_Pending_Click(object sender, EventArgs e)
        {
			Command_OISM_GetCount(false);
		}
		private void Button_SendNoticeOne_Click(object sender, EventArgs e)
        {
			bool ok;
			if (checkBox_NoticeAutonom.Checked)
			{
				ok = A_TryToReadNotice();
			}
			else
			{
				ok = TryToSendOISM();
			}
			if (ok)
			{
				// In autonomous mode notice.count was just set from PENDING by A_ReadNoticeBegin;
				// in online mode it holds the last value from Command_OISM_GetCount.
				textBox_PendingNotice.Text = (--notice.count).ToString();
			}
		}
		private void Button_SendNoticeAll_Click(object sender, EventArgs e)
		{
			stop_send = false;
			button_SendNoticeStop.Enabled = true;
			button_SendNoticeStop.Select();
			Cursor.Current = Cursors.WaitCursor;
			if (checkBox_NoticeAutonom.Checked)
				A_ReadAllNotice();
			else
				SendAllOISM();
			button_SendNoticeStop.Enabled = false;
			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// Запрос числа непереданных уведомлений
		/// </summary>
		private int Command_OISM_GetCount(bool nonzero=true)
        {
			// The reset means any failure before PENDING is read returns -1, which CreateHeaderNF
			// uses to stop.
			notice.Set(-1, -1);
			try
			{
				if (!Command_OK(CMD.GET_INFO, "N"))
				{
					throw new Exception("Ошибка получения числа уведомлений в очереди");
				}
				notice.count = get_attribute("PENDING");
				if (notice.count < 0)
				{
					throw new Exception("В ответе на запрос числа непереданных сообщений отсутствует параметр LENGTH!");
				}
				textBox_PendingNotice.Text = notice.count.ToString();
				// The buttons follow the new count even when a zero count is then reported as an
				// error below.
				button_SendNoticeAll.Enabled = button_SendNoticeOne.Enabled = (0 < notice.count);
				// With nonzero set, a count of zero is shown as an error but still returned as 0,
				// not as -1.
				if (nonzero && notice.count == 0)
				{
					throw new Exception("Непереданных уведомлений нет");
				}
			}
			catch (Exception ex)
			{
				// The catch only shows the message; the caller sees the failure only through a
				// negative return value.
				ErrorShow(null, "", ex);
			}
			return notice.count;
		}
		/// <summary>
		/// Передача всех уведомлений в ОИСМ
		/// </summary>
		private void SendAllOISM()
		{
			// Ends on the first failed send, on Stop, or when the local counter reaches zero; the
			// 10 ms pause comes before the next BEGIN.
			while (TryToSendOISM())
			{
				textBox_PendingNotice.Text = (--notice.count).ToString();
				button_SendNoticeAll.Enabled = button_SendNoticeOne.Enabled = (0 < notice.count);
				Application.DoEvents();
				if (stop_send || notice.count == 0)
				{
					break;
				}
				System.Threading.Thread.Sleep(10);
			}
		}
		/// <summary>
		/// Expects notice.length to be set by an earlier BEGIN or FIRST/NEXT reply, and returns the
		/// notice as a hex string. Every block is checked for a positive length, two hex characters
		/// per byte and valid hex digits before it is added.
		/// </summary>
		private string ReadNotice()
		{
			string buff = "";
			for (int readed = 0; readed < notice.length;)
			{
				if (!Command_OK(CMD.DO_OISM, "READ", Att("LENGTH", min(500, notice.length)), Att("OFFSET", readed)))
				{
					throw new Exception($"Сбой выполнения команды чтения блока сообщения {readed} из {notice.length}!");
				}
				int len_read = get_attribute("LENGTH");
				if (len_read < 0)
				{
					throw new Exception($"В ответе на команду чтения блока сообщения {readed} отсутствует параметр LENGTH!");
				}
				if (len_read == 0)
				{
					throw new Exception($"Получен блок {readed} нулевой длины!");
				}
				if (string.IsNullOrEmpty(x_answer.Root.Value))
				{
					throw new Exception($"Получен пустой блок {readed}!");
				}
				if (x_answer.Root.Value.Length != len_read * 2)
				{
					throw new Exception($"Некорректный размер принятого блока {readed}!");
				}
				if (!IsHexChar(x_answer.Root.Value))
				{
					throw new Exception($"Некорректные 16-ричные данные блока {readed}");
				}
				buff += x_answer.Root.Value;
				readed += len_read;
				Thread.Sleep(1);
			}
			// In autonomous mode the read is not closed with END; the notice is confirmed later
			// with CONF instead.
			if (!checkBox_NoticeAutonom.Checked && !Command_OK(CMD.DO_OISM, "END"))
			{
				throw new Exception("Сбой выполнения команды \"Завершить чтение уведомления\"!");
			}
			return buff;
		}
		/// <summary>
		/// Загрузка сообщения в ОИСМ
		/// </summary>
		private bool TryToSendOISM()
		{
			try
			{
				if (!Command_OK(CMD.DO_OISM, "BEGIN"))
				{
					throw new Exception("Сбой выполнения команды \"Начать чтение уведомления\"!");
				}
				// The length is kept in the shared notice state because ReadNotice takes its loop
				// bound from it.
				notice.length = get_attribute("LENGTH");
				if (notice.length < 0)
				{
					throw new Exception("В ответе на команду \"Начать чтение уведомления\" отсутствует параметр LENGTH!");
				}
				if (notice.length == 0)
				{
					throw new Exception("Получена нулевая длина уведомления!");
				}
				
				string buff = ReadNotice();
				byte[] oism;
				Log_Invoke('.', "Передача уведомления в ОИСМ...");
				// The hex text checked by ReadNotice is turned into the bytes sent to the server.
				byte[] inp = Hex2byte(buff);
				Fdo fdo = new Fdo();
				oism = fdo.SendPacket(inp, textBox_AddressOISM.Text, (int)numericUpDown_PortOISM.Value, Fdo.OPERATOR.OISM);
				if (oism == null)
				{
					throw new Exception("В ответ на уведомление от ОИСМ получен пустой пакет!");
				}
				Log_Invoke('.', "Получен ответ от ОИСМ !");
				if (!Command_OK(CMD.DO_OISM, "LOAD", Att("LENGTH", oism.Length.ToString(),false), null, HexString(oism)))
				{
					throw new Exception("Сбой команды передачи в ФН подтверждения от ОИСМ!");
				}
				return true;
			}
			catch (Exception exx)
			{
				ErrorShow("Ошибка передачи уведомления в ОИСМ:\n", null, exx);
				// CANCEL is sent for any failure after BEGIN, including errors from ReadNotice and
				// from the server exchange.
				Command_OK(CMD.DO_OISM, "CANCEL");
				return false;
			}
		}
        #region Автономный режим

		/// <summary>
		///  Получение уведомления для автономного режима
		/// </summary>
		/// <param name="next"> номер первого неподтвержденного уведомления</param>
		/// <exception cref="Exception"/>
		private void A_GetNotice(bool next)
        {
			// next picks NEXT for a following notice and FIRST for the first one. The reply sets
			// the number, length and CRC16 that ReadNotice and CONF use next.
			if (!Command_OK(CMD.DO_OISM, next ? "NEXT" : "FIRST"))
			{
				throw new Exception("Сбой выполнения команды \"Запрос уведомления\"");
			}
			notice.first = get_attribute("NUMBER");
			if (notice.first < 0)
			{
				throw new Exception("В ответе от ККТ отсутствует или не корректный атрибут NUMBER!");
			}
			notice.length = get_attribute("LENGTH");
			if (notice.length < 0)
			{
				throw new Exception("В ответе от ККТ отсутствует или не корректный атрибут LENGTH!");
			}
			notice.crc = get_attribute("CRC16");
			if (notice.crc < 0)
			{
				throw new Exception("В ответе от ККТ отсутствует или не корректный атрибут CRC16!");
			}
			// Shows the number and CRC as "number:crc".
			textBox_NoticeCRC.Text = notice.first.ToString() + ':' + notice.crc.ToString();
		}

		/// <summary>
		/// Получение и подтверждение уведомления из ОЗУ или ФН
		/// </summary>
		private bool A_TryToReadNotice()
        {
			try
			{
				// BEGIN must come first, because FIRST and the reads below depend on the session
				// it opens.
				A_ReadNoticeBegin();
				A_GetNotice(false);
				// The data is read but not kept; confirmation uses the CRC16 reported by the
				// device in A_GetNotice.
				ReadNotice();
				if (!Command_OK(CMD.DO_OISM, "CONF", Att("No", notice.first), Att("CRC", notice.crc)))
				{
					throw new Exception("Сбой выполнения команды \"Подтверждение выгрузки уведомления\"");
				}
			}
			catch (Exception ex)
			{
				ErrorShow("Ошибка выгрузки уведомления:\n", null, ex);
				Command_OK(CMD.DO_OISM, "CANCEL");
				return false;
			}
			return true;
		}
		/// <summary>
		/// Команда начала выгрузки уведомения для офлайн-режима
		/// </summary>
		private void A_ReadNoticeBegin()
        {
			notice.Set(-1, -1);
			if (!Command_OK(CMD.DO_OISM, "BEGIN"))
			{
				throw new Exception("Сбой выполнения команды \"Начать чтение уведомления\"");
			}
			// Set fills first and count from this reply, both of which were reset to -1 just
			// above, so a missing attribute shows up as a negative value.
			notice.Set(get_attribute("FIRST"), get_attribute("PENDING"));
			if (notice.first < 0)
			{
				throw new Exception("В ответе от ККТ отсутствует или не корректный атрибут FIRST!");
			}
			if (notice.count < 0)
			{
				throw new Exception("В ответе от ККТ отсутствует или не корректный атрибут PENDING!");
			}
			textBox_PendingNotice.Text = notice.count.ToString();
			textBox_NoticeOffline.Text = notice.first + $" ({notice.count})";
			textBox_NoticeCRC.Text = "";
		}
		/// <summary>
		/// Сохранить в файл и подтвердить все непереданные уведомления
		/// </summary>
		private void A_ReadAllNotice()
		{
			/// Непереданные и еще неподтвержденные документы выгружаются в файл .crpt с именем, 
			/// содержащим ЗН ФН и текущую дату/время: <ЗН_ФН>_<ГГГГММДДЧЧММСС>.crpt
			/// Структура файла "Отчет о реализации маркированного товара" см. Руководство для ККТ тип 1Ф(АТОЛ)

			if (DialogResult.OK != GetNoticeFileName())
			{
				return;
			}
			FileStream nf = null;
			Dictionary<int, int> numbers = new Dictionary<int, int>();
			bool next=false;
			// The file is kept only after every notice has been read into the buffer. After that,
			// an error during confirmation keeps the file as it is. A file not yet opened here is
			// never deleted.
			bool kill_file = false;
			try
			{
				// The header also reads the registration data and notice counters, so it is built
				// before the BEGIN session is opened.
				byte[] filebuffer = CreateHeaderNF();
				if (filebuffer == null)
				{
					return;
				}
                A_ReadNoticeBegin();
				// Create truncates an existing file, so no old bytes stay after the new content.
				nf = new FileStream(saveFileDialog_Notice.FileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
				kill_file = true;
				// Runs once per pending notice reported by BEGIN. Only the first call uses FIRST
				// and every later call uses NEXT.
				for (int i = 0; i < notice.count; ++i)
				{
					A_GetNoticeToFile(ref filebuffer, numbers, next);
					next = true;
				}
				kill_file = false;
				// The CRC32 is computed after all records are appended, so it covers the whole
				// file, and it is stored in header bytes 371 to 374.
				byte[] crc = BitConverter.GetBytes(CRC32.GetCRC32(filebuffer, filebuffer.Length, 371, 374));
				PutBytesInArray(filebuffer, crc, 371, 4);
				nf.Write(filebuffer, 0, filebuffer.Length);
				// Notices are confirmed only after the file bytes are written. Each CONF reply
				// gives the remaining COUNT, which updates the counter on screen.
				foreach (KeyValuePair<int, int> v in numbers)
				{
					if (!Command_OK(CMD.DO_OISM, "CONF", Att("No", v.Key), Att("CRC", v.Value)))
					{
						throw new Exception("Сбой выполнения команды \"Подтверждение выгрузки уведомления\"");
					}
					notice.count = get_attribute("COUNT");
					textBox_PendingNotice.Text = notice.count.ToString();
				}
				InfoShow("Уведомления сохранены в файл и подтверждены");
			}
			catch (Exception ex)
			{
				ErrorShow("Ошибка выгрузки уведомлений:\n", null, ex);
				Command_OK(CMD.DO_OISM, "CANCEL");
			}
			finally
			{
				if (nf != null)
				{
					nf.Close();
				}
				if (numbers != null)
				{
					numbers.Clear();
				}
				// Clear and a forced collection release the buffers, which can grow large with
				// many notices.
				GC.Collect();
				if (kill_file)
				{
					try
					{
						System.IO.File.Delete(saveFileDialog_Notice.FileName);
					}
					catch { }
				}
			}
		}

		/// <summary>
		///  Формирование имени файла для сохранения уведомлений в формате: <ЗН_ФН>_<ГГГГММДДЧЧММСС>.crpt
		/// </summary>
		/// <returns> действие, OK или ошибка</returns>
        private DialogResult GetNoticeFileName()
		{
			// The file name needs the FN attribute from the GET_INFO "F" reply; if the command
			// fails or the value is empty, Cancel is returned and nothing is unloaded.
			if (!Command_OK(CMD.GET_INFO, "F"))
			{
				return DialogResult.Cancel;
			}
			XAttribute fsn = x_answer.Root.Attribute("FN");
			if (fsn == null || string.IsNullOrEmpty(fsn.Value))
			{
				return DialogResult.Cancel;
			}
			// The name is the FN value, an underscore and the local time as yyyyMMddHHmmss. The
			// dialog adds the crpt extension when the chosen name has none.
			saveFileDialog_Notice.FileName = $"{fsn.Value}_{DateTime.Now:yyyyMMddHHmmss}";
			saveFileDialog_Notice.DefaultExt = "crpt";
			return saveFileDialog_Notice.ShowDialog();
		}
		/// <summary>
		/// Создать заголовок для файла доставки уведомлений  (секция 1.18.6 Руководства по ККТ)
		/// </summary>
		/// <returns> Буфер заполненный заголовком или null, если не удалось получить число непереданных уведомлений</returns>
		/// <exception cref="Exception"/>
		private byte[] CreateHeaderNF()
		{
			XAttribute reg_rn, nFn;
			// T1037 and T1041 must each hold at least 16 characters, because exactly 16 are
			// encoded below and GetBytes throws on a shorter string.
			if (!Command_OK(CMD.GET_REG, "?") || (reg_rn = x_answer.Root.Attribute("T1037")) == null
				|| (nFn = x_answer.Root.Attribute("T1041")) == null)
			{
				throw new Exception("Ошибка команды получения РН ККТ и номера ФН");
			}
			if (Command_OISM_GetCount(false) < 0)
			{
				return null;
			}
			// FIRST and CURRENT are taken from the GET_INFO "N" reply left by
			// Command_OISM_GetCount, so no command may run between these reads.
			notice.first = get_attribute("FIRST");
			if (notice.first <= 0)
			{
				throw new Exception("Некорректный номер текущего уведомления");
			}
			int notices_count= get_attribute("CURRENT");
			if (notices_count <= 0)
			{
				throw new Exception("Ошибка или нет уведомлений для выгрузки в этой сессии");
			}
			// For example, first 12 and CURRENT 5 give last 16, written below as "0012", "0016"
			// and "0005".
			int last_notice = notice.first + notices_count-1;
			// The header is a fixed 375 bytes filled with spaces. Texts in code page 866 go at
			// offsets 0 and 66, the two 16-character numbers at 322 and 342, and the four-digit
			// counters at 359, 363 and 367.
			byte[] buff = new byte[375];
			for (int i = 0; i < buff.Length; ++i)
			{
				buff[i] = 32;
			}
			Encoding.GetEncoding(866).GetBytes("Отчет о реализации маркированного товара").CopyTo(buff, 0);
			Encoding.GetEncoding(866).GetBytes("\"Утилита SOLREREX для ККТ Solrerex-1-F\", версия " + typeof(MainForm).Assembly.GetName().Version + "(c) ООО \"Образец\", 2023").CopyTo(buff, 66);
			Encoding.GetEncoding(866).GetBytes(reg_rn.Value, 0, 16, buff, 322);
			Encoding.GetEncoding(866).GetBytes(nFn.Value, 0, 16, buff, 342);
			buff[358] = 0x04;
			Encoding.ASCII.GetBytes(notice.first.ToString("D4")).CopyTo(buff, 359);
			Encoding.ASCII.GetBytes(last_notice.ToString("D4")).CopyTo(buff, 363);
			Encoding.ASCII.GetBytes(notices_count.ToString("D4")).CopyTo(buff, 367);
			return buff;
		}
		/// <summary>
		/// Чтение уведомления, добавление его в буфер для записи в файл, заполнение секции 2 (1.18.6)
		/// </summary>
		/// <param name="buffer"> массив байт для файла доставки уведомлений, создан методом CreateHeaderNF()</param>
		/// <param name="next"> первое уведомление или следующее</param>
		/// <param name="notices">словарь вида (Номер уведомления, — CRC16) для подтверждения принятия </param>
		/// <exception cref="Exception"></exception>
		private void A_GetNoticeToFile(ref byte [] buffer, Dictionary<int, int> notices, bool next=false)
		{
			// Appends one record per call and rewrites the header counters with what was actually
			// read. After notices 12, 13 and 14, the fields at 359, 363 and 367 hold "0012",
			// "0014" and "0003".
			A_GetNotice(next);
			// Add throws if the device repeats a number; the caller then cancels and deletes the
			// file.
			notices.Add( notice.first, 0);
			if (!next)
			{
				Encoding.ASCII.GetBytes(notice.first.ToString("D4")).CopyTo(buffer, 359);
			}
			Encoding.ASCII.GetBytes(notice.first.ToString("D4")).CopyTo(buffer, 363);
			Encoding.ASCII.GetBytes(notices.Count.ToString("D4")).CopyTo(buffer, 367);
			// The record starts at the old end of the buffer.
			int index = buffer.Length;
			// Each record is a 2-byte state, a 2-byte length (both from BitConverter in machine
			// byte order), then the notice bytes. The first record starts at offset 375, each next
			// one 4 + length bytes later.
			byte[] len = BitConverter.GetBytes((ushort)notice.length);
			byte[] state = BitConverter.GetBytes((ushort)201);
			Array.Resize(ref buffer, buffer.Length + 4 + notice.length);
			PutBytesInArray(buffer, state, (uint)index, 2);
			PutBytesInArray(buffer, len, (uint)(index + 2), 2);
			string buff = ReadNotice();
			for (int k = 0; k < buff.Length / 2; ++k)
			{ 
				// Each pair of hex characters becomes one byte written straight into the resized
				// buffer after the record's 4-byte prefix.
				if (!Hex0xToByte(buff, k * 2, out buffer[k + index + 4]))
				{
					throw new Exception("Ошибка преобразования сообщения в массив байт");
				}
			}
			// The CRC16 of the new record replaces the 0 placeholder and is later sent with CONF
			// for this number.
			notices[notice.first] = CRC16_CCITT(buffer, index + 4, 2, 3);
		}
		/// <summary>
		/// Вставить в массив байт часть другого массива
		/// </summary>
		/// <param name="target"> куда вставить </param>
		/// <param name="source"> что вставить </param>
		/// <param name="from"> с какого символа массива target </param>
		/// <param name="count"> количество символов массива target, 0 - размер массива source, если больше , то остальное заполняется пробелами</param>
		private static void PutBytesInArray(byte[] target, byte[] source, uint from = 0, uint count = 0)
		{
			// If from+count goes past the end of target, writing starts at 0 and covers the whole
			// of target instead.
			uint s1 = (from + count) <= target.Length ? from : 0;
			// count 0 means the whole length of target. For example, with a 375-byte target, from
			// 371 and count 4, s1 = 371 and s2 = 4, so bytes 371 to 374 are written.
			uint s2 = count == 0 || (from + count) > target.Length ? (uint)target.Length : count;
			uint s3 = 0;
			// If source is shorter than the field, the rest of the field is padded with spaces.
			if (s2 > source.Length)
			{
				// For example, a 3-byte source with from 10 and count 6 gives s2 = 3 and s3 = 3,
				// so bytes 10 to 12 are copied and 13 to 15 become spaces.
				s3 = s2 - (uint)source.Length;
				s2 = (uint)source.Length;
			}
			for (uint j = s1; j < s1 + s2; ++j)
			{
				target[j] = source[j - s1];
			}
			for (uint i = s1 + s2; i < s1 + s2 + s3; ++i)
			{
				target[i] = 32;
			}
		}

		#endregion Автономный режим

		#region  ОЕРАТОР КАЧЕСТВА
		private void Button_KeyUpdate_Click(object sender, EventArgs e)
		{
			// need is -1 when the status could not be read, and that is left silently. 0, 1 and 2
			// each ask before updating, and any other value goes on without asking.
			key = Command_OKP_Get_Status();
			switch (key.need)
			{
				case -1:
					return;
				case 0:
					Log_Invoke('.', "Нет необходимости обновлять ключи проверки КМ");
					if (DialogResult.OK != DialogShow("Нет необходимости обновлять ключи проверки КМ.\nОбновить все равно?"))
					{
						return;
					}
					break;
				case 1:
					Log_Invoke('.', "После последнего обновления КП прошло от 15 до 60 дней. Необходимо обновить!");
					if (DialogResult.OK != DialogShow("После последнего обновления КП прошло от 15 до 60 дней.\nОбновить ключи?"))
					{
						return;
					}
					break;
				case 2:
					Log_Invoke('!', "После последнего обновления КП прошло свыше 60 дней. Обратитесь в службу техподдержки!");
					if (DialogResult.OK != DialogShow("После последнего обновления КП прошло более 60 дней.\nОбновить ключи?"))
					{
						return;
					}
					break;
			}
			// An empty address or a zero port from the device falls back to the values in the
			// settings.
			if (string.IsNullOrEmpty(key.url))
			{
				Log_Invoke('!', "Нет удалось получить адрес и порт сервера ОКП. Используем данные по умолчанию");
				key.url = textBox_AddressOKP.Text;
			}
			if (key.port == 0)
			{
				Log_Invoke('!', "Некорректное значение номера порта сервера ОКП. Используем данные по умолчанию");
				key.port = (int)numericUpDown_PortOKP.Value;
			}
			// If the device values differ from the settings, Cancel keeps the settings values and
			// OK keeps the device values.
			if (!key.url.Equals(textBox_AddressOKP.Text) || key.port != (int)numericUpDown_PortOKP.Value)
			{
				if (DialogResult.OK != DialogShow("Адрес и/или порт сервера ОКП отличаются от установленных в настройках ККТ.\nИспользовать данные, полученные из ФН?"))
				{
					key.url = textBox_AddressOKP.Text;
					key.port = (int)numericUpDown_PortOKP.Value;
				}
			}
			if (!Command_OKP_Get_Req())
			{
				return;
			}
			// LENGTH only guards against an empty request; the bytes sent come from the hex value
			// of the reply itself.
			XAttribute len_attr = x_answer.Root.Attribute("LENGTH");
			if (len_attr == null || string.IsNullOrEmpty(len_attr.Value) || !int.TryParse(len_attr.Value, out int len) || len <= 0)
			{
				Log_Invoke('!', "Нет длины запроса на обновление ключей проверки КМ");
				return;
			}			
			byte[] inp = Hex2byte(x_answer.Root.Value);
			Thread.Sleep(10);
			byte[] dat;
			Fdo fdo = new Fdo();
			try
			{
				Log_Invoke('.', "Передача запроса на обновление ключей серверу ОКП");
				dat = fdo.SendPacket(inp, key.url, key.port, Fdo.OPERATOR.OKP);
				if (dat == null)
				{
					ErrorShow("Получен пустой пакет !");
					return;
				}
				Log_Invoke('.', "Получен ответ от сервера ОКП");
			}
			catch(Exception ex)
			{
				Log_Invoke('!', "Ошибка передачи запроса на обновление ключей проверки КМ: "+GetExceptionMessage(ex));
				return;
			}
			// If LOAD fails, the RC attribute of its reply is checked, and only the value 448 adds
			// a log line asking to repeat the update.
			Thread.Sleep(10);
			if (Command_OKP_Load(dat.Length, dat))
			{
				Log_Invoke('.', "Обновление ключей завершено");
				return;
			}
			len_attr = x_answer.Root.Attribute("RC");
			if (len_attr != null)
			{
				if (len_attr.Value == "448")
				{
					Log_Invoke('.', "Еще не все ключи обновлены. Надо повторить!");
				}
			}
		}
		#endregion ОЕРАТОР КАЧЕСТВА
	}
}
