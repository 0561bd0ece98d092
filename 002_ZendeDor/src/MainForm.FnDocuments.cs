using System;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;
using Microsoft.Win32;
using System.Xml.Linq;
using static ZendeDor.Solrerex;

namespace ZendeDor
{
	public partial class MainForm : Form
    {
		#region Общие методы отображения ошибок и сообщений

		/// <summary>
		/// Отобразить сообщение с двумя строками
		/// </summary>
		/// <param name="str"> первая строка</param>
		/// <param name="msg"> Вторая строка </param>
		/// <param name="ex"> Исключение для отображения</param>
		public void ErrorShow(string str, string msg = "", Exception ex = null)
		{
			// The caller's two strings are shown first, followed by the exception text if an
			// exception is given.
			MessageBox.Show(str + msg + (ex == null ? "" : GetExceptionMessage(ex)), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		/// <summary>
		/// Отобразить сообщение с предложением сделать выбор,
		/// пример выбора
		/// if (DialogResult.OK != DialogShow("Нет необходимости обновлять ключи проверки КМ.\nОбновить все равно?"))
		/// </summary>
		/// <param name="str"> Сообщение</param>
		/// <returns></returns>
		public DialogResult DialogShow(string str)
		{
			return MessageBox.Show(str, this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
		}
		/// <summary>
		///  Отобразить сообщение об успехе
		/// </summary>
		/// <param name="str"> Первая строка сообщения </param>
		/// <param name="msg"> Вторая строка сообщения</param>
		public void InfoShow(string str, string msg = "")
		{
			MessageBox.Show(str + msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		#endregion Общие методы отображения ошибок и сообщений

		#region Документы ФН

		/// <summary>
		/// Преобразовать код типа документа в строку для отображения
		/// </summary>
		/// <param name="type">код типа </param>
		/// <returns> строка для отображения</returns>
		private static string TypeFD(int type)
        {
			if(!FD_Type.TryGetValue(type, out string ans))
            {
				return "Неизвестный документ!";
            }
			return ans;
		}
		/// <summary>
		/// Преобразовать код типа документа в строку для отображения
		/// </summary>
		/// <param name="type"> строка, содержащая код</param>
		/// <returns> строка для отображения</returns>
		private static string TypeFD(string type)
		{
			// Text that is empty or not a number is mapped to code 0 before the lookup.
			return TypeFD(!string.IsNullOrEmpty(type) && int.TryParse(type, out int t) ? t : 0);
		}
		/// <summary>
		/// Прочитать тип документа 
		/// </summary>
		private void Button_GetTypeDoc_Click(object sender, EventArgs e)
        {
			textBox_TypeFD.Text = "";
			int doc_num;
			if (sender == button_GetTypeDoc)
			{
				// Takes the number of the last document and shows it in the number field. The type
				// query below then uses that field.
				if (!Command_OK(CMD.GET_INFO, "F", null, null, null, 0, false) 
					|| (doc_num = get_attribute("LAST")) <= 0)
				{
					return;
				}
				XMLDoc_numeric.Value = doc_num;
			}
			if (Command_OK(CMD.GET_DOC, XMLDoc_numeric.Value.ToString(), null, null, null, 0, false))
			{
				if ((doc_num = get_attribute("TYPE")) >= 0)
				{
					textBox_TypeFD.Text = TypeFD(doc_num);
				}
			}
		}
		/// <summary>
		/// Распечатать последний непечатанный или печатавшийся ранее документ
		/// </summary>
        private void Button_PrintDoc_Click(object sender, EventArgs e)
        {
			DocFromFN( sender == button_PrintDoc_Arc, XMLDoc_numeric.Value);
		}

		/// <summary>
		/// Запросить XML-форму документа
		/// для фискального файла - в протоколе (DOC=08)
		/// для архива - в ОЗУ (DOC=40)
		/// </summary>
		private void Button_ReadXML_Click(object sender, EventArgs e)
        {
            try
            {
				Xml_block xmlBlock = FN_Doc_XML(sender == button_ReadXML_Arc, XMLDoc_numeric.Value);
				// A zero or negative length, or a negative offset, means there is nothing valid to
				// read, so no block requests are sent.
				if (xmlBlock.Length <= 0 || xmlBlock.Offset < 0)
				{
					ErrorShow("Неверная длина/смещение");
					return;
				}
				LoadXMLDoc(xmlBlock);
			}
			catch
			{
				//ошибку показывать не надо
			}
        }
		/// <summary>
		/// Восстановление XML-формы документа
		/// </summary>
		/// <param name="xmlBlock"> Начальный адрес и длина из ответа на FN_Doc_XML</param>
		/// <returns> строки HEX-значений полученных данных, если нет ошибок ошибки, иначе null-значение</returns>
		private string LoadXmlDocInHEX(Xml_block xmlBlock)
		{
			string buff = "";
			try
			{
				while (xmlBlock.Length > 0)
				{
					Thread.Sleep(10);
					// Reads at most 500 bytes per request. A block shorter than requested is
					// treated as an error, not as the end of the data.
					int curr_len = Math.Min(500, xmlBlock.Length);
					if (!FN_Get_XML(curr_len, xmlBlock.Offset))
					{
						throw new Exception("Ошибка команды чтения блока " + xmlBlock.Offset);
					}
					XAttribute attr = x_answer.Root.Attribute("LENGTH");
					if (attr == null || string.IsNullOrEmpty(attr.Value) || !int.TryParse(attr.Value, out int curr_read) || curr_read <= 0)
					{
						throw new Exception("Ошибка длины прочитанного блока");
					}
					if (string.IsNullOrEmpty(x_answer.Root.Value) || curr_read != curr_len)
					{
						throw new Exception("Длина прочитанного блока не соответствует его размеру");
					}
					buff += x_answer.Root.Value;
					// Length and offset move by the bytes actually read, so the loop ends exactly
					// at zero.
					xmlBlock.Length -= curr_read;
					xmlBlock.Offset += curr_read;
				}
				return buff;
			}
			catch (Exception ex)
			{
				ErrorShow("", "", ex);
			}
			return null;
		}
		/// <summary>
		/// Отображение XML -формы документа
		/// </summary>
		/// <param name="b"> Начальный адрес и длина из ответа на FN_Doc_XML</param>
		/// <returns> true - если документ отображен, иначе false</returns>
		private bool LoadXMLDoc(Xml_block b)
		{
			// A null result means the read error has already been shown. Parsing that null result
			// then fails and shows a parse error too.
			string buff=LoadXmlDocInHEX(b);
			try
			{
				// The parsed document replaces x_answer, the shared last-answer field.
				x_answer = FN_Parse_XML(buff);
				
			}
			catch(Exception ex)
            {
				ErrorShow("Ошибка разбора полученного документа: ", "", ex);
				return false;
            }
			Response_Form.ClearText();
			Response_Form.Text = "XML: состав тегов документа из ФН";
			if( checkBox_XML_SaveToFile.Checked )
			{
				try
				{
					x_answer.Save(LogFolder+"XML_Doc-" + XMLDoc_numeric.Value + ".xml");
					Response_Form.AddLine("<-- XML документ сохранен в файле: -->",0);
					Response_Form.AddLine($"<-- {LogFolder}XML_Doc-{XMLDoc_numeric.Value}.xml -->",0);
				}
				catch( Exception ex)
				{
					ErrorShow("Ошибка сохранения полученной XML-формы документа: ", "", ex);
				}
			}
			string[] lines = x_answer.ToString().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			// The root's first attribute is read as the document type code.
			Response_Form.AddLine("<-- " + TypeFD(x_answer.Root.FirstAttribute.Value) + " -->", 0);
			foreach (string s in lines)
			{
				// Undoes XML escaping so that the tag values are shown as they are stored; "&amp;"
				// goes last so that text is decoded once. "&equ;" is not a standard XML entity.
				Response_Form.AddLine(s.Replace("&quot;", "\"").Replace("&apos;", "'").Replace("&equ;", "=").Replace("&amp;", "&"),0);
			}
			Response_Form.ShowDialog();
			return true;
		}
		/// <summary>
		/// Команда печати по номеру документа
		/// </summary>
		private void Button_GetTicketXML_Click(object sender, EventArgs e)
		{
			// The "C:" prefix with the number selects the document by its number. Printing starts
			// only if this command succeeds.
			if (!Command_OK(CMD.GET_DOC, $"C:{(int)XMLDoc_numeric.Value}"))
			{
				return;
			}
			Command_Print();
		}

		#endregion Документы ФН
		
		/// <summary>
		/// Прочитать XML-формы всех чеков ФН, начиная с номера ФД в поле "Чеки",
		/// с сохранением каждой в файл
		/// </summary>
		private void Button_ReadAllCheck_Click(object sender, EventArgs e)
		{
			if (!Command_OK(CMD.GET_INFO, "F", null, null, null, 0, false))
			{
				return;
			}
			int last = get_attribute("LAST"), read = 0;
			try
			{
				for (int num = (int)numericUpDown_EFCheckNumber.Value; num <= last; num++)
				{
					if (!Command_OK(CMD.GET_DOC, num.ToString(), null, null, null, 0, false))
					{
						return;
					}
					int type = get_attribute("TYPE");
					if (type != 3 && type != 31)
					{
						continue;
					}
					XDocument check = FN_Parse_XML(LoadXmlDocInHEX(FN_Doc_XML(false, num)));
					if (checkBox_SaveElCheck.Checked)
					{
						check.Save(LogFolder + "XML_Doc-" + num + ".xml");
					}
					Log_Invoke('.', $"ФД {num}: {TypeFD(type)}");
					read++;
				}
			}
			catch (Exception ex)
			{
				ErrorShow("Ошибка чтения чеков: ", "", ex);
			}
			InfoShow($"Прочитано чеков: {read}");
		}
	}
}
