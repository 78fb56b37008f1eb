/*
 * Stores per-user settings under the roaming application-data folder: a vendor list seeded from a
 * built-in default on first use, and KEY=value lines for language, graph settings folder and back
 * colour algorithm. Both setting readers first call checkSettingFileExist, which creates the
 * folder and an empty settings file when they are missing and then reports false, so a first run
 * reads nothing. All file access goes through FileManager with the caller's CMessage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

    public class UserSetting
    {
        //メンバ変数
        public static string ROOT_PATH = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\ELRAVO-G\";
        public static string VENDOR_FILE = "vendorlist.ini";
        public static string SETTINGS_FILE = "settings.ini";
        public string lang, graphSettingFolder;
        public int backColorAlgorithm;

        public UserSetting() {
            backColorAlgorithm = 0;
            lang = graphSettingFolder = "";
        }

        //defaultのvendorlist取得
        public String[] getDefaultVendorList() {
            List<String> vendors = new List<string>();
            // The list starts with an empty entry, so the written file begins with an empty line
            // and getVendorList returns "" as its first item.
            vendors.Add("");
            vendors.Add("Advanced Linear Devices Inc.");
            vendors.Add("Alpha & Omega semiconductor Inc.");
            vendors.Add("Analog Devices Inc.");
            vendors.Add("Bourns Inc.");
            vendors.Add("Clare");
            vendors.Add("Comchip Technology");
            vendors.Add("Diodes Inc.");
            vendors.Add("Diodes/Zetex");
            vendors.Add("Electronics Industry Public Company Limited");
            vendors.Add("Fairchild Semiconductor");
            vendors.Add("First Components International Semiconductor");
            vendors.Add("Fuji Electric");
            vendors.Add("Hitachi Power Semiconductor");
            vendors.Add("Maxim Integrated Products");
            vendors.Add("Microsemi Group");
            vendors.Add("Mitsubishi Electric");
            vendors.Add("National Semiconductor");
            vendors.Add("New Japan Radio Co.,Ltd.");
            vendors.Add("Nichia");
            vendors.Add("Nihon Inter Electronics");
            vendors.Add("NXP Semiconductors");
            vendors.Add("ON Semiconductor");
            vendors.Add("Origin Electric");
            vendors.Add("Panasonic");
            vendors.Add("Elmerex Electronics");
            vendors.Add("Rohm Semiconductor");
            vendors.Add("Sanken Electric");
            vendors.Add("SANYO Semiconductor");
            vendors.Add("Sensitron Semiconductor");
            vendors.Add("Shindengen Electric Manufacturing");
            vendors.Add("STMicroelectronics");
            vendors.Add("Texas Instruments");
            vendors.Add("Toshiba");
            vendors.Add("Vishay/Siliconix");
            return vendors.ToArray();
        }

        public string[] getVendorList(CMessage mLang) {
		    string[] vendors = null;
		    string file = ROOT_PATH + VENDOR_FILE;
		    createVendorList(mLang);
		    string data = FileManager.readFile(file, mLang);
		    // Line breaks written with Environment.NewLine are turned into '\n' so a
		    // single-character split separates the entries.
		    data = data.Replace(Environment.NewLine, "\n");
            char[] delimiterChars = { '\n' };
            vendors = data.Split(delimiterChars);
            
		    // Split always returns at least one element, so this index is in range, and only one
		    // trailing empty entry is dropped. For example, newline A newline B newline splits
		    // into "", "A", "B", "" and returns "", "A", "B"; an empty file gives an empty array.
		    if (vendors[vendors.Length - 1].Equals("")) {
                Array.Resize(ref vendors, vendors.Length - 1);
		    }
              
            return vendors;
        }


        public void createVendorList(CMessage mLang) {
		    string rootPath = ROOT_PATH;
		    string file = rootPath + VENDOR_FILE;
		    // File.Exists reports false for a directory, so this runs on every call;
		    // Directory.CreateDirectory leaves an existing folder as it is.
		    if (!System.IO.File.Exists(rootPath)) {
            Directory.CreateDirectory(rootPath);
		    }
		    // Defaults are written only when the file is absent; an existing file, even an empty
		    // one, is left as it is.
		    if (!System.IO.File.Exists(file)) {
                String[] vendors = this.getDefaultVendorList();
			    StringBuilder data = new StringBuilder();
			    for (int i = 0; i < vendors.Length; i++) {
				    data.Append(vendors[i]);
				    if (i < vendors.Length - 1) {
					    data.Append(System.Environment.NewLine);
			        }
		        }
		        FileManager.writeString(file, data.ToString(), false, "utf-8", mLang);
		    }
        }

        public Boolean readLang(CMessage mLang) {
		    string[] words;
		    string rootPath = ROOT_PATH;
		    string file = rootPath + SETTINGS_FILE;
		    // On a first run this creates an empty settings file and returns false, so lang keeps
		    // its current value.
		    if (!checkSettingFileExist()) {
			    return false;
		    }
		    string data = FileManager.readFile(file, mLang);
            char[] delimiterChar = { '\n' };
            // Lines are split on '\n' alone, so a '\r' from a Windows line ending stays at the end
            // of the value.
            string[] lines = data.Split(delimiterChar);
            for (int i = 0; i < lines.Length; i++) {
                char[] delimiterChars = { '=' };
                words =  lines[i].Split(delimiterChars);
			    if (words[0].Equals("LANG")) {
				    // The first LANG line with an accepted value wins. ja-JP must match exactly,
				    // while a value that merely contains en-US is accepted and stored whole; any
				    // other value is skipped and the search goes on.
				    if (words[1].Equals("ja-JP")) {
					    lang = words[1];
					    return true;
				    }else if (words[1].Contains("en-US")) {
					    lang = words[1];
					    return true;
				    }
			    }
		    }
		    return false;
        }

        public Boolean readBackColorAlgorithm(CMessage mLang) {
            string[] words;
            string rootPath = ROOT_PATH;
            string file = rootPath + SETTINGS_FILE;
            if (!checkSettingFileExist()) {
                return false;
		}
            string data = FileManager.readFile(file, mLang);
            char[] delimiterChar = { '\n' };
            string[] lines = data.Split(delimiterChar);
            for (int i = 0; i < lines.Length; i++) {
                char[] delimiterChars = { '=' };
                words = lines[i].Split(delimiterChars);
                if (words[0].Equals("BackColorAlgorithm")) {
                    int alg = 0;
                    // TryParse allows surrounding whitespace, so "2\r" still yields 2. A
                    // non-numeric value is skipped and the field keeps its value.
                    if (Int32.TryParse(words[1], out alg)) {
                        backColorAlgorithm = alg;
                        return true;
                    }
                }
            }
		    return false;
        }


        public Boolean checkSettingFileExist() {
            string rootPath = ROOT_PATH;
            string file = rootPath + SETTINGS_FILE;
            if (!System.IO.File.Exists(rootPath)) {
			Directory.CreateDirectory(rootPath);
		}
		    if (!System.IO.File.Exists(file)) {
            File.CreateText(file).Close();
			    return false;
		}
		    return true;
        }

        public void save(CMessage mLang) {
            // Keys are written in a fixed order with no line break after the last. An empty lang
            // is written as LANG=, and readLang later returns false for it.
            string data = "LANG=" + lang + Environment.NewLine + "GraphSettingsFolder=" + graphSettingFolder + Environment.NewLine + "BackColorAlgorithm=" + backColorAlgorithm;
            FileManager.writeString(ROOT_PATH + SETTINGS_FILE, data, false, "utf-8", mLang);
        }

        public void readGraphSetting() {
        
        }
    }
