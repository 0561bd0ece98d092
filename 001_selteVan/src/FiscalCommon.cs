/*
 * Shared helpers for the fiscal-device code: thread-safe flags kept as 0 or 1 in a long and
 * changed only through Interlocked, plus a static toolbox of byte, hex, text, version, file and
 * network helpers. Many helpers swallow exceptions and report failure through a sentinel such as
 * 0, null, false or -1, so callers must test results instead of catching. Error answers arrive as
 * bytes that are decoded with code page 1251, parsed as XML for their error number, and mapped to
 * a description through SolrerexErrCodes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime;
using System.Text;
using System.Threading;

namespace selteVan
{
	/// <summary>
	/// Stop flag shared between threads; a long is used so Interlocked.Read gives atomic reads on
	/// 32-bit platforms too, and only 0 or 1 is ever written.
	/// </summary>
	public class StopRequired
	{
		private long stopRequired = 0;

		public bool isStopRequired() {
			return (1 == Interlocked.Read(ref stopRequired));
		}

		public void setStopRequired() {
			Interlocked.Exchange(ref stopRequired, 1);
		}

		public void resetStopRequired() {
			Interlocked.Exchange(ref stopRequired, 0);
		}
	}

	public class AtomicBool
	{
		/// <summary>
		/// Holds 0 for false and 1 for true, touched only through Interlocked.
		/// </summary>
		private long val;

		public AtomicBool(bool newVal = false) {
			setVal(newVal);
		}

		public bool isTrue() {
			return (1 == Interlocked.Read(ref val));
		}

		/// <summary>
		/// Stores the new value and returns the previous one, so setVal(true) on a false flag
		/// returns false and tells the caller it made the change.
		/// </summary>
		public bool setVal(bool newVal) {
			return (1 == Interlocked.Exchange(ref val, (newVal ? (1) : (0))));
		}
	}







	public class FiscalCommon {
		public const string	SOLREREX_TMP_DIR_NAME		= ".solrerex.tmp";
		public const long		MAX_FW_IMAGE_SIZE	= 4194304;//	= 4мб
		public const string	SOLREREX_BLANK_MAC		= "30-00-08-00-00-00";

		public readonly static byte[]	Signature_OFD	= { 42, 8, 65, 10 };//	2A 08 41 0A
		public readonly static byte[]	Signature_OISM	= { 221, 128, 202, 161 };//	DD 80 CA A1
		public readonly static byte[]	Signature_OKP	= { 221, 128, 202, 161 };//	DD 80 CA A1

		public const int	ERR_CODE_OPENED_DOC_22	= 22;

		public const int	ERR_CODE_NONE_MARK_450	= 450;//	Попытка повторить запрос типа “дейтаграмматрица“, “номенклатура“, “запрос остатков“ происходит раньше, чем указано в поле “Интервал повтора запроса к ИС“

		/// <summary>
		/// If the left range is shorter than cmpLen it returns -1, and if only the right one is,
		/// +1, before any byte is read. Otherwise it returns the difference of the first unequal
		/// pair, e.g. 0x10 against 0x0A gives 6, or 0 when all match. Offsets must be non-negative.
		/// </summary>
		public static long CmpBytes(byte[] left, int leftOffset, byte[] right, int rightOffset, int cmpLen) {
			if (left.Length - leftOffset < cmpLen) {
				return -1;
			} else if (right.Length - rightOffset < cmpLen) {
				return +1;
			}
			for (int c = 0; c < cmpLen; c++) {
				if (left[leftOffset+c] != right[rightOffset+c]) {
					return left[leftOffset+c] - right[rightOffset+c];
				}
			}
			return 0;
		}

		public static int CmpTxt(string txt1, string txt2) {
			return Comparer<string>.Default.Compare(txt1, txt2);
		}

		public static int CmpObj<T>(T obj1, T obj2) where T : IComparable<T> {
			return Comparer<T>.Default.Compare(obj1, obj2);
		}

		/// <summary>
		/// Calls the code-pages provider directly, so no Encoding.RegisterProvider is needed; ASCII
		/// is used only when the provider gives null.
		/// </summary>
		public static Encoding GetEncodingWinRU() {
			Encoding	winRU	= CodePagesEncodingProvider.Instance.GetEncoding(1251);
			if (winRU != null) {
				return winRU;
			}
			return Encoding.ASCII;//	как последняя надежда
		}

		/// <summary>
		/// Same pattern as GetEncodingWinRU, with code page 866.
		/// </summary>
		public static Encoding GetDeviceEncoding() {
			Encoding	dos866	= CodePagesEncodingProvider.Instance.GetEncoding(866);
			if (dos866 != null) {
				return dos866;
			}
			return Encoding.ASCII;//	как последняя надежда
		}

		/// <summary>
		/// Any failure, including null or overflow, gives 0, so 0 cannot be told apart from the
		/// text "0".
		/// </summary>
		public static int ToInt(string txtNumber) {// base10
			try									{ return int.Parse(txtNumber); }
			catch (Exception /*exc*/)			{ return 0; }
		}

		/// <summary>
		/// Hex text, with or without a 0x prefix; failure also gives 0.
		/// </summary>
		public static int IntFrom0x(string txtNumber) {//base16
			try									{ return Convert.ToInt32(txtNumber, 16); }
			catch (Exception /*exc*/)			{ return 0; }
		}

		/// <summary>
		/// Allocates Length/2 bytes and fills them through the buffer overload; a count mismatch
		/// from a bad pair gives null. An odd trailing character is ignored: "0A1" yields the
		/// single byte 0x0A.
		/// </summary>
		public static byte[] TxtHex2bytes(string txtHex) {
			if (String.IsNullOrEmpty(txtHex)) {
				return null;
			}
			byte[]	binData	= new byte[txtHex.Length / 2];
			if (binData.Length != TxtHex2bytes(txtHex, binData, 0)) {
				return null;
			}
			return binData;
		}

		/// <summary>
		/// Returns the number of pairs written from offsetInBuff, or 0 on a bad argument, lack of
		/// room or an unparsable pair; bytes written before a bad pair stay in the buffer.
		/// </summary>
		public static int TxtHex2bytes(string txtHex, byte[] buff, int offsetInBuff) {
			if (String.IsNullOrEmpty(txtHex) || (0 > offsetInBuff) || (null == buff)) {
				return 0;
			}
			int	countBytes	= (txtHex.Length / 2);
			if (offsetInBuff + countBytes > buff.Length) {
				return 0;
			}
			for (int i = 0; i < countBytes; ++i) {
				if (!byte.TryParse(txtHex.Substring(i*2, 2), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out buff[offsetInBuff + i])) {
					return 0;
				}
			}
			return countBytes;
		}
		public static string TxtHexFromBytes(byte[] binData) {
			return TxtHexFromBytes(binData, 0, binData.Length);
		}
		/// <summary>
		/// Two uppercase hex digits per byte, stopping after len bytes or at the array end,
		/// whichever comes first: {0x0A,0xFF} from offset 1 with len 5 gives "FF".
		/// </summary>
		public static string TxtHexFromBytes(byte[] binData, int offset, int len) {
			string	txtHex	= "";
			for (int i = 0; (i + offset < binData.Length) && (i < len); ++i) {
				txtHex += binData[i + offset].ToString("X2");
			}
			return txtHex;
		}

		/// <summary>
		/// Local-time ticks from DateTime.Now divided into milliseconds.
		/// </summary>
		public static long GetTickMillis() {
			return DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
		}

		/// <summary>
		/// A non-null version ranks above null, and two nulls are equal. Otherwise dotted parts are
		/// compared as integers in order and the first difference is returned, so "1.10" against
		/// "1.9" gives 1. A non-numeric part in currVer returns -1 before otherVer's part is
		/// parsed. If all shared parts match, the version with more parts is greater: "1.2" against
		/// "1.2.0" gives -1.
		/// </summary>
		public static int CmpVersion(string currVer, string otherVer) {
			if ((null == currVer) || (null == otherVer)) {
				return ((currVer != null)?(1):(0)) - ((otherVer != null)?(1):(0));
			}
			if (0 == currVer.CompareTo(otherVer)) {
				return 0;
			}
			string[]	ar0		= currVer.Split('.');
			string[]	ar1		= otherVer.Split('.');
			for (int i = 0; (i < ar0.Length) && (i < ar1.Length); ++i) {
				int		iCurr	= 0;
				try									{ iCurr = int.Parse(ar0[i]); }
				catch								{ return -1; }

				int		iOther	= 0;
				try									{ iOther = int.Parse(ar1[i]); }
				catch								{ return 1; }

				if (iCurr != iOther) {
					return iCurr - iOther;
				}
			}
			return (ar0.Length - ar1.Length);
		}

		/// <summary>
		/// Returns the program's subfolder of the system temp directory, creating it if needed, or
		/// null if either step throws.
		/// </summary>
		public static string GetTmpDir() {
			try {
				string	tmpSysDir	= Path.GetTempPath();
				string	resDir		= Path.Combine(tmpSysDir, SOLREREX_TMP_DIR_NAME);
				if (!Directory.Exists(resDir)) {
					Directory.CreateDirectory(resDir);
				}
				return resDir;
			}
			catch (Exception /*exc*/) {
			}
			return null;
		}

		/// <summary>
		/// True whenever File.Delete does not throw, which includes a file that did not exist.
		/// </summary>
		public static bool DeleteFile(string fpath) {
			if (IsEmpty(fpath)) {
				return false;
			}
			try {
				File.Delete(fpath);
				return true;
			}
			catch (Exception /*exc*/) {
			}
			return false;
		}

		/// <summary>
		/// An empty path, a missing file or any error gives 0, the same as an empty file.
		/// </summary>
		public static long GetFileSize(string fpath) {
			if (IsEmpty(fpath)) {
				return 0;
			}
			try {
				FileInfo	fInfo	= new FileInfo(fpath);
				return fInfo.Length;
			}
			catch (Exception /*exc*/) {
			}
			return 0;
		}

		public static bool IsEmpty(string txt) {
			return (null == txt) || (0 == txt.Length);
		}

		/// <summary>
		/// Accepts 1 up to and including MAX_FW_IMAGE_SIZE.
		/// </summary>
		public static bool IsValidImgSize(long szImgFW) {
			return (0 < szImgFW) && (szImgFW <= MAX_FW_IMAGE_SIZE);
		}

		//---------------------------------------------


		public static int GetErrCodeXml(byte[] errXmlAnswer, out string errDescription) {
			// Decodes the raw answer with code page 1251 and delegates; null or empty input gives
			// 0 with a null description.
			errDescription = null;
			if ((null == errXmlAnswer) || (0 == errXmlAnswer.Length)) {
				return 0;
			}
			return GetErrCodeXml(FiscalCommon.GetEncodingWinRU().GetString(errXmlAnswer), out errDescription);
		}
		/// <summary>
		/// A description is looked up only for a non-zero code, so a 0 result leaves errDescription
		/// null.
		/// </summary>
		public static int GetErrCodeXml(string errXmlAnswer, out string errDescription) {
			errDescription			= null;
			int		errCode			= GetErrCodeXml(errXmlAnswer);
			if (0 == errCode) {
				return 0;
			}
			errDescription	= SolrerexErrCodes.GetErrDescription(errCode);
			return errCode;
		}

		/// <summary>
		/// Only text starting with "&lt;ERROR" in any letter case is parsed, and the root's first
		/// attribute must be named No: &lt;ERROR No="22"/&gt; gives 22. Malformed XML, another
		/// first attribute or a non-numeric value all give 0, so 0 means no error found.
		/// </summary>
		public static int GetErrCodeXml(string errXmlAnswer) {
			if ((String.IsNullOrEmpty(errXmlAnswer)) || (String.Compare("<ERROR", 0, errXmlAnswer, 0, "<ERROR".Length, true) != 0)) {
				return 0;
			}
			try {
				System.Xml.XmlDocument	xmlErr	= new System.Xml.XmlDocument();
				xmlErr.LoadXml(errXmlAnswer);
				if ((null != xmlErr.DocumentElement) && (null != xmlErr.DocumentElement.Attributes) && (0 < xmlErr.DocumentElement.Attributes.Count)) {
					System.Xml.XmlAttribute	attr	= xmlErr.DocumentElement.Attributes[0];
					if ((null != attr) && (0 == String.Compare("No", attr.Name, true))) {
						return int.Parse(attr.InnerText);
					}
				}
			}
			catch (Exception /*exc*/) {
			}
			return 0;
		}

		/// <summary>
		/// Moves the entry under prevMAC to newMAC, overwriting any entry already there; equal MACs
		/// succeed without touching the dictionary. The new key is written before the old one is
		/// removed, and any exception returns false.
		/// </summary>
		public static bool ReplaceFiscalMAC<DictionaryT>(string prevMAC, string newMAC, DictionaryT dictFiscals) where DictionaryT : System.Collections.IDictionary {
			if (0 == String.Compare(prevMAC, newMAC)) {
				return true;
			}
			try {
				object	obj	= dictFiscals[prevMAC];
				dictFiscals[newMAC] = obj;
				dictFiscals.Remove(prevMAC);
				return true;
			}
			catch (Exception /*exc*/) {
			}
			return false;
		}
		/// <summary>
		/// Blocking IPv4 TCP probe: true only if connect and disconnect both succeed, and the
		/// socket is closed on every path.
		/// </summary>
		public static bool CheckSocketConnect(string host_, int port_) {
			if ((string.IsNullOrEmpty(host_)) || (1 > port_)) {
				return false;
			}
			System.Net.Sockets.Socket	socket	= null;
			try {
				socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
				socket.Connect(host_, port_);
				socket.Disconnect(false);
				return true;
			}
			catch (Exception /*exc*/) {
			}
			finally {
				if (socket != null) {
					socket.Close();
				}
			}
			return false;
		}
		/// <summary>
		/// Posts an empty JSON body and waits synchronously; only HTTP 200 counts as success, so
		/// 204 or any exception gives false.
		/// </summary>
		public static bool CheckInternetDoPost(string txtURL) {
			if (string.IsNullOrEmpty(txtURL)) {
				return false;
			}
			try {
				using (System.Net.Http.HttpClient httpClient = new System.Net.Http.HttpClient()) {
					System.Net.Http.HttpRequestMessage	requestMsg	=  new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, txtURL);
					requestMsg.Content = new System.Net.Http.StringContent("", Encoding.UTF8, "application/json");
					System.Net.Http.HttpResponseMessage	responseMsg	= httpClient.SendAsync(requestMsg).Result;
					return (responseMsg.StatusCode == System.Net.HttpStatusCode.OK);
				}
			}
			catch (Exception /*exc*/) {
			}
			return false;
		}
	}
}
