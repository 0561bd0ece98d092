/*
 * Status of one fiscal device connection, shared between threads through Interlocked. Setters
 * compare with the current value and raise a modified flag only on change; updateTxt rebuilds the
 * one-line status text once per change, and getTxtStatus returns the last text built. Firmware
 * upgrade progress lives in a SolrerexStatusUpgradeFW replaced by startUpgradeFW; the other
 * upgrade methods forward to it and give false, 0, null or NONE while none exists. Flashing checks
 * forward to the FiscalComFlashTime passed to the constructor.
 */
using System;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Extensions.Logging.Abstractions;

namespace selteVan
{
	public class FiscalThreadStatus {
		public const int	MAX_FLASH_SECONDS_30	= 30;

		public readonly	StopRequired	stopRequired;
		public readonly SocketPort2Fiscal	portFiscal;
		private FiscalSnFW	fiscalSnFW;
		private SolrerexStatusUpgradeFW	solrerexStatusUpgradeFW;
		private SolrerexPosRestAnswer		solrerexPosRestAnswer;
		/// <summary>
		/// Both accessors copy the field through Interlocked; the setter stores the answer and
		/// marks the text stale only when SolrerexPosRestAnswer.CompareTo reports a difference.
		/// </summary>
		public SolrerexPosRestAnswer CurrSolrerexPosRestAnswer {
			get	{
				SolrerexPosRestAnswer	retValue	= null;
				Interlocked.Exchange(ref retValue, solrerexPosRestAnswer);
				return retValue;
			}
			set	{
				SolrerexPosRestAnswer	retValue	= null;
				Interlocked.Exchange(ref retValue, solrerexPosRestAnswer);
				if (0 == SolrerexPosRestAnswer.CompareTo(retValue, value)) {
					return;
				}
				Interlocked.Exchange(ref solrerexPosRestAnswer, value);
				setModified();
			}
		}
		private FiscalComFlashTime	fiscalComFlashTime;

		/// <summary>
		/// Flags held as 0 or 1 in longs so Interlocked can read and swap them.
		/// </summary>
		private long	errFN		= 0;
		private long	updateFW	= 0;
		private long	blockedSocket	= 0;
		private long	modified	= 1;//после создания - надо формировать строку
		private string	statusTxt;
		/// <summary>
		/// Stores the shared objects and builds the first text; stopRequired_ is only read, never
		/// reassigned.
		/// </summary>
		public FiscalThreadStatus(ref StopRequired stopRequired_, SocketPort2Fiscal newPortFiscal, FiscalComFlashTime fiscalComFlashTime_) {
			stopRequired		= stopRequired_;
			portFiscal			= newPortFiscal;
			fiscalComFlashTime	= fiscalComFlashTime_;
			updateTxt();
		}
		public int SocketPort {
			get				{ return ((portFiscal != null) ? portFiscal.SocketPort : 0); }
		}
		public string FiscalMac {
			get				{ return ((portFiscal != null) ? portFiscal.FiscalMac : ""); }
		}
		/// <summary>
		/// A missing stop object counts as a stop request.
		/// </summary>
		public bool IsStopRequired {
			get { return ((null == stopRequired) || (stopRequired.isStopRequired())); }
		}
		public bool ErrFN {
			get {
				return (1 == Interlocked.Read(ref errFN));
			}
			set {
				// Exchange returns the old value, so setting true twice marks the text stale only
				// once.
				if (Interlocked.Exchange(ref errFN, Convert.ToInt64(value)) != Convert.ToInt64(value)) {
					setModified();
				}
			}
		}
		public bool UpdateFW {
			get {
				return (1 == Interlocked.Read(ref updateFW));
			}
			set {
				if (Interlocked.Exchange(ref updateFW, Convert.ToInt64(value)) != Convert.ToInt64(value)) {
					setModified();
				}
			}
		}
		public bool BlockedSocket {
			get {
				return (1 == Interlocked.Read(ref blockedSocket));
			}
			set {
				if (Interlocked.Exchange(ref blockedSocket, Convert.ToInt64(value)) != Convert.ToInt64(value)) {
					setModified();
				}
			}
		}

		/// <summary>
		/// A new pair is stored only when serial or firmware differs, so repeated identical reports
		/// cause no rebuild.
		/// </summary>
		public void setFiscalSN(string fiscalSN_, string fiscalFW_) {
			if (0 == FiscalSnFW.CmpObj(fiscalSnFW, fiscalSN_, fiscalFW_)) {
				return;
			}
			Interlocked.Exchange(ref fiscalSnFW, new FiscalSnFW(fiscalSN_, fiscalFW_));
			setModified();
		}
		public FiscalSnFW getFiscalSN() {
			FiscalSnFW	retValue	= null;
			Interlocked.Exchange(ref retValue, fiscalSnFW);
			return retValue;
		}

		public void updateTxt() {
			// Atomically resets modified from 1 to 0; if it was already 0, nothing changed and the
			// old text stays.
			if (0 == Interlocked.CompareExchange(ref modified, 0, 1)) {
				return;
			}
			try {
				string	statusTxt_	= null;
				string	star		= null;
				bool	isFiscalSN	= ((fiscalSnFW != null) && (!string.IsNullOrEmpty(fiscalSnFW.fiscalSN)));
				SolrerexPosRestAnswer	posRestAnswer	= CurrSolrerexPosRestAnswer;
				// A blocked socket wins, then a known serial; with neither, the text becomes null.
				// With a serial, an upgrade wins over an error, and a star marks firmware
				// differing from the version offered: port 5000, serial 123, firmware 2.1, offered
				// 2.2 give "5000 SN:123 *2.1".
				if (BlockedSocket) {
					statusTxt_	= SocketPort + ": заблокирован порт";
				} else if (isFiscalSN) {
					string	msg	= null;
					if (UpdateFW) {
						msg	= "ОБНОВЛЕНИЕ";
					} else if (ErrFN) {
						msg	= "ОШИБКА";
					} else if (   (posRestAnswer != null) && (fiscalSnFW != null)
							   && (posRestAnswer.availableImgInfoFW != null) && (0 != String.Compare(fiscalSnFW.fiscalFW, posRestAnswer.availableImgInfoFW.fwVersion))
							  ) {
						star	= "*";
					}
					statusTxt_	= (!string.IsNullOrEmpty(msg))
						? (msg + ": SN:" + fiscalSnFW.fiscalSN)
						: (SocketPort + " SN:" + fiscalSnFW.fiscalSN + " " + star + fiscalSnFW.fiscalFW);
				}
				Interlocked.Exchange(ref statusTxt, statusTxt_);
			}
			catch (Exception) {
				// the serial was reset meanwhile: the line is built again on the next call
				setModified();
			}
		}
		/// <summary>
		/// Forgets serial and error flag and rebuilds at once; upgrade, blocked-socket and last
		/// answer states are kept.
		/// </summary>
		public void resetObj() {
			Interlocked.Exchange(ref fiscalSnFW, null);
			Interlocked.Exchange(ref errFN, 0);
			setModified();
			updateTxt();
		}
		/// <summary>
		/// Returns the last built text; changes show only after updateTxt has run.
		/// </summary>
		public string getTxtStatus() {
			return statusTxt;
		}
		private void setModified() {
			Interlocked.Exchange(ref modified, 1);
		}

		/// <summary>
		/// NONE with no upgrade object, PROCESSING while it has no end info, then OK or FAILED; the
		/// percentage is filled whenever the object exists.
		/// </summary>
		public StatusUpgradeFW getStatusUpgradeFW(out int percentProgress) {
			percentProgress	= 0;
			SolrerexStatusUpgradeFW	infUpg	= getCurrStatusUpgradeFW();
			if (null == infUpg) {
				return StatusUpgradeFW.NONE;
			}
			percentProgress	= infUpg.calcUpgradePercent();
			SolrerexStatusUpgradeFW.EndInfo	endInfo	= infUpg.getEndInfo();
			if (null == endInfo) {//может еще обновляться
				return StatusUpgradeFW.PROCESSING;
			}
			if (!endInfo.upgradeResult) {
				return StatusUpgradeFW.FAILED;
			}
			return StatusUpgradeFW.OK;
		}

		public int getCountTxtRecordsUpgradeFW() {
			SolrerexStatusUpgradeFW	infUpg	= getCurrStatusUpgradeFW();
			return (null == infUpg)
				? 0
				: infUpg.getTxtRecordCount();
		}

		public TxtRecord[] getTxtRecordsUpgradeFW(int startInx = 0) {
			SolrerexStatusUpgradeFW	infUpg	= getCurrStatusUpgradeFW();
			return (null == infUpg)
					? null
					: infUpg.getTxtRecords(startInx);
		}
		/// <summary>
		/// Replaces any previous upgrade status with a fresh one tagged with the serial known now,
		/// possibly null, and always returns true.
		/// </summary>
		public bool startUpgradeFW(ImgInfoFW imgInfoFW, string postApiDownloadFW_) {
			string	fiscalSN	= (fiscalSnFW != null) ? fiscalSnFW.fiscalSN : null;
			SolrerexStatusUpgradeFW	newStatusUpdFW	= new SolrerexStatusUpgradeFW(imgInfoFW, postApiDownloadFW_, fiscalSN);
			Interlocked.Exchange(ref solrerexStatusUpgradeFW, newStatusUpdFW);
			return true;
		}
		public bool endUpgradeFW(bool upgradeResult, string endTxtMsg_) {
			SolrerexStatusUpgradeFW	infUpg	= getCurrStatusUpgradeFW();
			return ((null != infUpg) && infUpg.endUpgradeFW(upgradeResult, endTxtMsg_));
		}
		public bool setDownloadedBytesImgFW(long downloadedSize_) {
			SolrerexStatusUpgradeFW	infUpg	= getCurrStatusUpgradeFW();
			return ((null != infUpg) && infUpg.setDownloadedBytesImgFW(downloadedSize_));
		}
		public bool setFlashingBytesImgFW(long flashingSize_) {
			SolrerexStatusUpgradeFW	infUpg	= getCurrStatusUpgradeFW();
			return ((null != infUpg) && infUpg.setFlashingBytesImgFW(flashingSize_));
		}

		public bool setFlashingRestSecondsImgFW(int sleepSeconds_) {
			SolrerexStatusUpgradeFW	infUpg	= getCurrStatusUpgradeFW();
			return ((null != infUpg) && infUpg.setFlashingRestSecondsImgFW(sleepSeconds_));
		}

		/// <summary>
		/// An empty warning is rejected before the upgrade object is looked up.
		/// </summary>
		public bool setWarnUpgradeFW(string txtWarn) {
			if (string.IsNullOrEmpty(txtWarn)) {
				return false;
			}
			SolrerexStatusUpgradeFW	infUpg	= getCurrStatusUpgradeFW();
			return ((null != infUpg) && infUpg.setWarnUpgradeFW(txtWarn));
		}

		/// <summary>
		/// Both flashing checks go to the shared FiscalComFlashTime, keyed by serial port name.
		/// </summary>
		public bool startFlashingFW(string nameSerialPort) {
			return fiscalComFlashTime.startFlashingFW(nameSerialPort);
		}
		public bool isFlashingFW(string fiscalCOM) {
			return fiscalComFlashTime.isFlashingFW(fiscalCOM);
		}

		/// <summary>
		/// Callers work on one consistent reference even if startUpgradeFW swaps in a new object
		/// meanwhile.
		/// </summary>
		private SolrerexStatusUpgradeFW getCurrStatusUpgradeFW() {
			SolrerexStatusUpgradeFW	retValue	= null;
			Interlocked.Exchange(ref retValue, solrerexStatusUpgradeFW);
			return retValue;
		}
	}
}
