/*
 * Manages a file of serial numbers that are handed out from its end, and holds a table of fiscal
 * tag names. SolrerexSnCtrl reads the whole file into a buffer in openFileWithSN and keeps the
 * stream open. getNextPostfixSN finds the last 15-byte digit run that begins with the bytes 065,
 * and updateSN truncates the file at that run once the caller confirms the same number, appending
 * a log line. Calls go open, find, update and finally closeFiles, and all of them share the
 * buffer, its logical length and the last found index.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZendeDor.wizard;


namespace ZendeDor
{
    public class SolrerexSnCtrl
    {
        private const string SN_LOG_FILE_NAME = "SolrerexSN.log"; // из базовой директории конфига

        const int SN_LENGTH  = 15;

        const int MIN_FILE_SIZE = 15;  // минимальный размер файла
        const int MAX_FILE_SIZE = 10_485_760; // 10 * 1024 * 1024 Мб = 10485760

        /// <summary>
        /// readerSN stays open with FileShare.None from openFileWithSN until closeFiles or the next
        /// open, which keeps other processes out of the file. contentLenSN is the number of bytes
        /// actually read; searches start from it, and truncation shortens it.
        /// </summary>
        private System.IO.FileStream readerSN; byte[] contentSN = null; int contentLenSN = 0;

        /// <summary>
        /// Created on the first open that passes the size checks, then reused for later files; only
        /// closeFiles closes it.
        /// </summary>
        private System.IO.StreamWriter writerSN;

        /// <summary>
        /// Stays -1 until getNextPostfixSN succeeds, and updateSN truncates nothing while it is -1.
        /// </summary>
        private int contentLastInx = -1; // Последняя найденная позиция SN в буфере contentSN

        private readonly System.Text.Encoding CURR_ENCODING = System.Text.Encoding.UTF8; // для поиска SN и для лога

        public SolrerexSnCtrl() { }

        public bool getOpenedFPath(out string fpathSN)
        {
            fpathSN = readerSN != null ? readerSN.Name : null;
            return !string.IsNullOrEmpty(fpathSN);
        }

        /// <summary>
        /// Closes any previous file and clears all search state before trying the new path, so a
        /// failed open leaves no file stream held. Size and IO errors propagate as exceptions. The
        /// finally block closes the stream unless ownership has passed to readerSN, and the method
        /// returns true whenever it does not throw.
        /// </summary>
        public bool openFileWithSN(string fpath)
        {
            try { if (readerSN != null) { readerSN.Close(); readerSN = null; } } catch { }
            contentSN = null; contentLenSN = 0; contentLastInx = -1;

            System.IO.FileStream fileSN = null;

            try
            {
                fileSN = new System.IO.FileStream(fpath, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);

                // A file shorter than one number is rejected; for example, a 14-byte file throws
                // here.
                if (SN_LENGTH > fileSN.Length)
                {
                    throw new ArgumentException($"Размер файла {fileSN.Length} меньше чем длина серийного номера {SN_LENGTH}");
                }

                if (fileSN.Length > MAX_FILE_SIZE)
                {
                    throw new ArgumentException($"Размер файла {fileSN.Length} больше максимального ограничения {MAX_FILE_SIZE}");
                }

                if (writerSN == null)
                { 
                    string fpathLog = System.IO.Path.Combine(selteVan.SolrerexPosCfg.GetSolrerexDataDir(), SN_LOG_FILE_NAME);
                    writerSN = new System.IO.StreamWriter(fpathLog, true, CURR_ENCODING);
                }

                // Читаем файл в буфер
                contentSN = new byte[fileSN.Length];
                // Read may return fewer bytes than requested, so later searches are bounded by
                // this count and not by the buffer length.
                contentLenSN = fileSN.Read(contentSN, 0, contentSN.Length);

                // Hands the stream to readerSN and nulls the local variable, so the finally block
                // leaves the stream open.
                readerSN = fileSN; fileSN = null;

                writeLogLine($"# Opened file '{fpath}'");
            }
            finally
            {
                if (fileSN != null) { fileSN.Close(); }
                fileSN = null;
            }

            return true;
        }

        /// <summary>
        /// Each reference is nulled after closing and close errors are ignored, so a second call
        /// does nothing.
        /// </summary>
        public void closeFiles()
        {
            contentSN = null; contentLenSN = 0; contentLastInx = -1;

            try
            {
                if (readerSN != null) {  readerSN.Close();  readerSN = null; }
            }
            catch { }

            try
            {
                if (writerSN != null) {  writerSN.Close(); writerSN = null; }
            }
            catch { }
        }

        /// <summary>
        /// Each call searches from contentLenSN and not from the last result, so a repeated call
        /// without updateSN returns the same number. Passing a found index as the next end skips
        /// that match, because FindLastSubSeq only returns matches that lie wholly before the end.
        /// When FiscalCommon.IsNumber rejects a candidate, the loop looks further back; on false,
        /// txtSn may still hold the last rejected candidate. Example: in a 30-byte buffer whose
        /// last 065 starts at 15, the result is bytes 15 to 29.
        /// </summary>
        public bool getNextPostfixSN(out string txtSn)
        {
            byte[] snPrefix = new byte[] { (byte)'0', (byte)'6', (byte)'5' };
            txtSn = null;

            int currInxSN = contentLenSN;

            try
            {
                for (; ; )
                {
                    currInxSN = FindLastSubSeq(contentSN, currInxSN, snPrefix);
                    if (-1 == currInxSN) { return false; }

                    // В конце файла проверяем хватает ли символов для чтения короткой SN
                    while (SN_LENGTH > (contentLenSN - currInxSN))
                    {
                        // A match closer than 15 bytes to the logical end cannot hold a whole
                        // number, so earlier matches are taken until one fits. If there is none,
                        // the index is -1, GetString throws, and the method returns false.
                        currInxSN = FindLastSubSeq(contentSN, currInxSN, snPrefix);
                    }

                    txtSn = CURR_ENCODING.GetString(contentSN, currInxSN, SN_LENGTH);
                    if (FiscalCommon.IsNumber(txtSn))
                    {
                        contentLastInx = currInxSN;
                        return true;
                    }
                }
            }
            catch { } // Ignore
            
            return false;
        }
        
        /// <summary>
        /// Compares the 15 buffer bytes at contentLastInx with fiscalSN. Only when they are equal
        /// does it move the logical end to that index and cut the file there, dropping that number
        /// and everything after it. Example: a logical end of 1000 with a number at 985 leaves a
        /// 985-byte file, and the next search starts at 985. The buffer keeps its bytes, so a
        /// repeated call with the same number matches again but truncates nothing. The log line is
        /// written in every case.
        /// </summary>
        public void updateSN(string fiscalSN, string fiscalMAC)
        {
            int contentLen = contentLenSN;

            // В файле фискальника contentSN изменений не производим, фикссируем SN и фискальный номер
            if (contentSN != null && 0 <= contentLastInx && contentLastInx < contentSN.Length)
            {
                try
                {
                    string freeSN = CURR_ENCODING.GetString(contentSN, contentLastInx, SN_LENGTH);
                    if (0 == string.Compare(freeSN, fiscalSN))
                    {
                        contentLenSN = contentLastInx;
                    }
                }
                catch { } // Ignore
            }

            // Обновить размер файла (currInxSN), если SN свободен и был обновлен
            if (readerSN!= null && (contentLenSN < contentLen))
            {
                readerSN.SetLength(contentLenSN);
            }

            writeLogLine($"{fiscalSN};{fiscalMAC}");
        }

        /// <summary>
        /// Scans backward from endInx minus the pattern length, so any match returned lies wholly
        /// inside the first endInx bytes. A negative or too-large endInx means the whole array.
        /// Zero, null or empty inputs, or an endInx shorter than the pattern, give -1. Example: for
        /// the bytes ab065 and the pattern 065, endInx 5 returns 2 and endInx 4 returns -1.
        /// </summary>
        public static int FindLastSubSeq(byte[] sequence, int endInx, byte[] subSeq)
        {
            if (null == sequence || 0 == sequence.Length || null == subSeq || 0 == subSeq.Length ||
                0 == endInx)
            {
                return -1; // Not found
            }

            if (0 > endInx || endInx > sequence.Length) { endInx = sequence.Length; }

            for (int sqInx = endInx - subSeq.Length; 0 <= sqInx; --sqInx)
            {
                if (sequence[sqInx] == subSeq[0])
                {
                    int subInx = 0;
                    for (; subInx < subSeq.Length; ++subInx)
                    {
                        if (sequence[sqInx + subInx] != subSeq[subInx]) { break; }
                    }
                    if (subInx == subSeq.Length) { return sqInx; }
                }
            }

            return -1; // Not found
        }


        /// <summary>
        /// Appends the text, the local time as HH:mm:ss dd.MM.yyyy and a trailing semicolon. It
        /// returns at once when no writer exists and ignores write errors, and lines may stay
        /// buffered until closeFiles closes the writer.
        /// </summary>
        private void writeLogLine(string ln)
        {
            if (null == writerSN) { return; }
            try
            {
                string logItem = ln + ";" + DateTime.Now.ToString("HH:mm:ss dd.MM.yyyy") + ";";

                writerSN.WriteLine(logItem);
            }
            catch { }
        }
    }

    /// <summary>
    /// Holds only fiscalTag2Name, which maps keys made of T and a number to Russian display names;
    /// readonly fixes the reference but not the dictionary's entries.
    /// </summary>
    public class SolrerexDocCtrl
    {
        //========================================= Фискальные тэги для документа =============================================

        public readonly System.Collections.Generic.Dictionary<string, string> fiscalTag2Name =
            new System.Collections.Generic.Dictionary<string, string>()
            {
            // Итоговый чек
                    {"T1209", "Номер версии ФФД"}
                ,   {"T1041", "Номер ФН"}
                ,   {"T1037", "Регистрационный номер ККТ"}
                ,   {"T1018", "ИНН пользователя"}
                ,   {"T1040", "Номер ФД"}
                ,   {"T1012", "Дата, Время"}
                ,   {"T1077", "Фискальный признак документа"}
                ,   {"T1038", "Номер смены"}
                ,   {"T1157", "Cчетчики итогов ФН"}
                ,   {"T1134", "Количество чеков"}
                ,   {"T1129", "Счетчики операций 'приход'"}
                ,   {"T1135", "Количество чеков (БСО) по признаку расчетов"}
                ,   {"T1201", "Общая итоговая сумма в чеках (БСО)"}
                ,   {"T1136", "Итоговая сумма в чеках (БСО) наличными денежными средствами"}
                ,   {"T1138", "Итоговая сумма в чеках (БСО) безналичными"}
                ,   {"T1218", "Итоговая сумма в чеках (БСО) предоплатами (авансами)"}
                ,   {"T1219", "Итоговая сумма в чеках (БСО) постоплатами (кредитами)"}
                ,   {"T1220", "Итоговая сумма в чеках (БСО) встречными предоставлениями"}
                ,   {"T1139", "Сумма НДС по ставке 20%"}
                ,   {"T1140", "Сумма НДС по ставке 10%"}
                ,   {"T1143", "Сумма расчетов с НДС по ставке 0%"}
                ,   {"T1183", "Сумма расчетов без НДС"}
                ,   {"T1141", "Сумма НДС по расч."}
                ,   {"T1142", "Сумма НДС по расч. ставке 10/110"}
                ,   {"T1130", "Счетчики операций 'возврат прихода'"}
                ,   {"T1131", "Счетчики операций 'расход'"}
                ,   {"T1132", "Счетчики операций 'возврат расхода'"}
                ,   {"T1133", "Счетчики операций по БСО коррекции"}
                ,   {"T1144", "Kоличество чеков БСО коррекции или непереданных БСО и БСО коррекции"}
                ,   {"T1021", "Кассир"}
                ,   {"T1048", "Наименование пользователя"}
                ,   {"T1009", "Адрес расчетов"}
                ,   {"T1187", "Место расчетов"}
                ,   {"T1000", "Наименование документа"}
                ,   {"T1282", "Дополнительный реквизит ОЗФН"}
                ,   {"T1283", "Дополнительные данные ОЗФН"}
                ,   {"T1145", "Счетчики по признаку 'приход'"}
                ,   {"T1146", "Счетчики по признаку 'расход'"}
                ,   {"T1232", "Счетчики по признаку 'возврат прихода'"}
                ,   {"T1233", "Счетчики по признаку 'возврат расхода'"}
            };

        public SolrerexDocCtrl() {}
    }
}
