/*
 * Turns an encrypted licence code into licence fields: decrypt uses the two leading digits to pick
 * a 16-character password from seed, and decryptString Base64-decodes and Rijndael-decrypts the
 * rest to UTF-8. readLicenseCodeText parses decrypted KEY:VALUE lines into the class's fields.
 * Failures are written to the debug output and returned as "" or false, not thrown.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace solvaTra
{
    // seed is the issuer's secret and is not part of this source: it stays unset, so decrypt returns ""
    // and every licence reads as invalid.
    public partial class CLicenseCodeCpp
    {
        // 暗号化された文字列を復号する (encrypt の逆)
        private String decrypt(String text)
        {
            try
            {
                String work = text.Replace("\r", "").Replace("\n", "").Trim();
                // The prefix is decimal: a code starting "07" takes characters 7 to 22 of seed. A
                // non-digit prefix, or an index too near the end of seed, throws and lands in the
                // catch.
                int seedIndex = Convert.ToInt32(work.Substring(0, 2));
                String password = seed.Substring(seedIndex, 16);

                return decryptString(work.Substring(2), password);
            }
            catch (Exception e)
            {
                Debug.WriteLine("decrypt : " + e.Message);
                return "";
            }
        }

        String decryptString(String sourceString, String password)
        {
            RijndaelManaged oRijndael = new RijndaelManaged();

            byte[] key = null;
            byte[] iv = null;
            // Sizes are passed in bits, as RijndaelManaged reports them (256 for the key and 128
            // for the block by default).
            generateKeyFromPassword(password, oRijndael.KeySize, ref key, oRijndael.BlockSize, ref iv);
            oRijndael.Key = key;
            oRijndael.IV = iv;

            byte[] strBytes = Convert.FromBase64String(sourceString);

            ICryptoTransform transform = oRijndael.CreateDecryptor();
            // Bad Base64 or a wrong password throws here, and decrypt turns that into "".
            byte[] decBytes = transform.TransformFinalBlock(strBytes, 0, strBytes.Length);
            transform.Dispose();

            return Encoding.UTF8.GetString(decBytes);
        }

        // 復号したライセンス文字列 (1行に "KEY:VALUE") を読み込む
        private bool readLicenseCodeText(String text)
        {
            // Only these four keys are required. COMPANY, SECTION, NAME, NODELOCKID and COMMENT
            // may be absent, unknown keys are ignored, and a repeated key keeps its last value.
            bool haveSerial = false, haveVersion = false, haveStartDate = false, haveApplication = false;
            // Reset so that a text without ENDDATE leaves no end date from an earlier read. Other
            // fields keep their old values unless their key appears.
            endDate = null;
            try
            {
                foreach (String line in text.Replace("\r", "").Split('\n'))
                {
                    String[] work = line.Split(':');
                    if (work.Length < 2) continue;

                    String value = getPartString(0, work).Trim();
                    switch (work[0].Trim().ToUpper())
                    {
                        case "COMPANY": company = value; break;
                        case "SECTION": section = value; break;
                        case "NAME": name = value; break;
                        case "SERIAL": serial = value; haveSerial = true; break;
                        // Parsed with the invariant culture, so "1.5" reads the same under any
                        // system locale. A malformed number throws and makes the whole read return
                        // false, while fields set on earlier lines stay set.
                        case "VERSION": version = Double.Parse(value, CultureInfo.InvariantCulture); haveVersion = true; break;
                        case "STARTDATE": startDate = getDateTime(value, "yyyy/MM/dd"); haveStartDate = true; break;
                        case "ENDDATE": endDate = (value == "") ? null : getDateTime(value, "yyyy/MM/dd"); break;
                        case "NODELOCKID": nodeLockID = value; break;
                        case "APPLICATION":
                            application = "";
                            // Gives one 0/1 flag per character, so a three-character value becomes
                            // a three-digit string.
                            foreach (char c in value) application += decideFunc(c.ToString()) ? "1" : "0";
                            haveApplication = true;
                            break;
                        case "COMMENT": comment = value; break;
                    }
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine("readLicenseCodeText : " + e.Message);
                return false;
            }
            return haveSerial && haveVersion && haveStartDate && haveApplication;
        }
    }
}
