/*
 * Holds the flags and identifiers from a license and answers feature checks with them. Every flag
 * starts false and the version starts at zero, so a new instance grants nothing until its fields
 * are filled. readLicenseFile only finds a license file and returns its text. haveLicense maps a
 * device name to one of the two X flags; the other getters return single flags or simple
 * combinations of them.
 */
using System;
using System.IO;
using System.Windows.Forms;

public class CLicenseData : IDisposable {
	//ライセンスファイルの複合データ保持クラス

	private Boolean enabledApp;

	private Boolean developmode;

	private Boolean xLegacyMode;

	private Boolean xDiscreteMode;

	private Boolean officialmode;

	private Boolean trialmode;

	private Double licenseVersion;

	private ValueType limitedDate;

	private String securityID;

	private String serialID;

	public CLicenseData() {
		this.enabledApp = false;
		this.developmode = false;
		this.xLegacyMode = false;
		this.xDiscreteMode = false;
		this.officialmode = false;
		this.trialmode = false;
		this.licenseVersion = 0.0;
		String str = "";
		this.limitedDate = new DateTime();
		this.securityID = str;
		this.serialID = str;
	}

	public String readLicenseFile(CMessage mLang) {
		// The four names are searched in the licenses folder beside the executable, in the order
		// listed, so a full license wins over a trial one when both exist. If none exists, the
		// path passed on stays null.
		String text = Path.GetDirectoryName(Application.ExecutablePath) + @"\licenses\";
		String[] arrayFName = new String[] {"elravo.lic", "mellatix.lic", "elravo_trial.lic", "mellatix_trial.lic"};
		String text3 = null;
		foreach (String text2 in arrayFName) {
			if (File.Exists(text + text2)) {
				text3 = text + text2;
				break;
			}
		}
		return FileManager.readFileTagSkip(text3, mLang.getString("TraE0009_notfindlic"), mLang.getString("TraE0010_i/olic"), mLang.getString("TraE0011_unauthorizelic"), mLang.getString("TraE0020_exception"), "#");
	}

	public Boolean isEnabledApp() {
		return this.enabledApp;
	}

	public Boolean isEnabledDev() {
		return this.developmode && this.enabledApp;
	}

	public Boolean isDevelop() {
		return this.developmode;
	}

	public Boolean isXLegacy() {
		return this.xLegacyMode;
	}

	public Boolean isXDiscrete() {
		return this.xDiscreteMode;
	}

	public Boolean isAnyX() {
		return this.xLegacyMode || this.xDiscreteMode;
	}

	public Boolean isOfficial() {
		return this.officialmode;
	}

	public Boolean isTrialOnly() {
		// An official license overrides the trial flag, so having both flags gives false.
		return !this.officialmode && this.trialmode;
	}

	public String getLicenseVersion() {
		// Formats to one decimal place, so a version of 2 reads as "2.0".
		return String.Format("{0:0.0}", this.licenseVersion);
	}

	public Boolean isNullLimitedDate() {
		return this.limitedDate == null;
	}

	public String getSecurityID() {
		return this.securityID;
	}

	public String getSerialID() {
		return this.serialID;
	}

	public Boolean haveLicense(String deviceName) {
		String text = deviceName.ToUpper();
		// The discrete names are tested first because "DIODE2" also contains "DIODE" and would
		// otherwise match the legacy check. ToUpper makes matching case-insensitive, and any name
		// not listed gives false.
		if (text.Equals("MOSFET2") || text.Equals("DIODE2") || text.Equals("BJT2") || text.Equals("CAP")) {
			return this.xDiscreteMode;
		}
		if (text.Equals("MOSFET") || text.Contains("DIODE") || text.Equals("BJT") || text.Equals("IGBT")) {
			return this.xLegacyMode;
		}
		return false;
	}

	private void releaseLimitedDate() {
		IDisposable disp = this.limitedDate as IDisposable;
		if (disp != null) {
			disp.Dispose();
		}
	}

	protected virtual void Dispose(Boolean disposing) {
		if (disposing) {
			this.releaseLimitedDate();
		}
	}

	public void Dispose() {
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}

	public String getLimitedDateStr() {
		// The constructor stores an unset date, not null: that reads as no date at all.
		if (this.limitedDate == null || (DateTime)this.limitedDate == new DateTime()) {
			return "";
		}
		return ((DateTime)this.limitedDate).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
	}

	public void checkLicenseCode(CMessage mLang) {
		// Reads and decrypts the license file; the flags are set only when the license is in its
		// period and, if node locked, this machine has the locked network address.
		String text = this.readLicenseFile(mLang);
		if (text == "") {
			return;
		}
		using (solvaTra.CLicenseCodeCpp code = new solvaTra.CLicenseCodeCpp()) {
			if (!code.readEncryptedTextCpp(text)) {
				return;
			}
			this.serialID = code.serial;
			this.securityID = code.nodeLockID ?? "";
			this.licenseVersion = code.version;
			this.limitedDate = code.endDate;
			DateTime today = DateTime.Today;
			if ((DateTime)code.startDate > DateTime.Now || (code.endDate != null && (DateTime)code.endDate < today)) {
				return;
			}
			if (this.securityID != "" && !this.haveNodeLockID(this.securityID)) {
				return;
			}
			this.enabledApp = code.getApplicationFlagCpp(0);
			this.developmode = code.getApplicationFlagCpp(1);
			this.xLegacyMode = code.getApplicationFlagCpp(2);
			this.xDiscreteMode = code.getApplicationFlagCpp(3);
			this.officialmode = code.getApplicationFlagCpp(4);
			this.trialmode = code.getApplicationFlagCpp(5);
		}
	}

	private Boolean haveNodeLockID(String nodeLockID) {
		String id = nodeLockID.Replace(":", "").Replace("-", "").ToUpper();
		foreach (System.Net.NetworkInformation.NetworkInterface nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces()) {
			if (id != "" && nic.GetPhysicalAddress().ToString() == id) {
				return true;
			}
		}
		return false;
	}
}
