/*
 * Reads and writes the program's text files. The readers return the text line by line, each line
 * ended by '\n' alone, and "" when the file cannot be read; every failure is shown to the user.
 */
using System;
using System.IO;
using System.Text;

public static class FileManager
{
	public static string readFile(string path, CMessage mLang)
	{
		// Reads every line, with no skipping; the four error texts are fetched from the resources
		// at call time, so they appear in the current language.
		return readFileTagSkip(path, mLang.getString("TraE0002_nonfile"), mLang.getString("TraE0012_i/owrite"), mLang.getString("TraE0017_unauthorize"), mLang.getString("TraE0020_exception"), null);
	}

	public static string readFileTagSkip(string path, string notFoundMsg, string ioMsg, string unauthorizedMsg, string exceptionMsg, string skipTag)
	{
		// File.Exists is also false when the path exists but cannot be checked, for example when
		// access is denied, and that case is reported here as not found.
		if (path == null || !File.Exists(path)) {
			Util.showErrorMessage(notFoundMsg + Environment.NewLine + path);
			return "";
		}
		StringBuilder text = new StringBuilder();
		try {
			// Reads UTF-8 unless a byte order mark names another encoding. ReadLine drops the line
			// end, whether it was \r\n or \n, and '\n' is appended in its place, so the result has
			// '\n' endings only.
			using (StreamReader reader = new StreamReader(path, Encoding.UTF8, true)) {
				string line;
				while ((line = reader.ReadLine()) != null) {
					// A null skipTag keeps every line. Otherwise a line is dropped only if it
					// begins with the tag: with "#", "#x" is dropped but " #x" is kept.
					if (skipTag == null || !line.StartsWith(skipTag)) {
						text.Append(line).Append('\n');
					}
				}
			}
		}
		catch (FileNotFoundException ex) {
			// This handler must stay ahead of the IOException handler because
			// FileNotFoundException derives from IOException. The file can also vanish between the
			// Exists check and the open.
			Util.showErrorMessage(notFoundMsg + Environment.NewLine + ex.Message);
			return "";
		}
		catch (IOException ex) {
			Util.showErrorMessage(ioMsg + Environment.NewLine + ex.Message);
			return "";
		}
		catch (UnauthorizedAccessException ex) {
			Util.showErrorMessage(unauthorizedMsg + Environment.NewLine + ex.Message);
			return "";
		}
		catch (Exception ex) {
			Util.showErrorMessage(exceptionMsg + Environment.NewLine + ex.Message);
			return "";
		}
		return text.ToString();
	}

	public static bool writeString(string path, string data, bool append, string encoding, CMessage mLang)
	{
		// Passes the general write-failure text from the resources as ioErrorMessage.
		return writeString(path, data, append, encoding, mLang.getString("TraE0012_i/owrite"), mLang);
	}

	public static bool writeString(string path, string data, bool append, string encoding, string ioErrorMessage, CMessage mLang)
	{
		try {
			// With append false, an existing file is replaced. Encoding.GetEncoding throws on an
			// unknown name, and that error is reported through ioErrorMessage like any other
			// failure except access denial.
			using (StreamWriter writer = new StreamWriter(path, append, Encoding.GetEncoding(encoding))) {
				writer.Write(data);
			}
			// True is returned only after the writer has been disposed, so the data has been
			// flushed by then.
			return true;
		}
		catch (UnauthorizedAccessException ex) {
			Util.showErrorMessage(mLang.getString("TraE0017_unauthorize") + Environment.NewLine + ex.Message);
		}
		catch (Exception ex) {
			Util.showErrorMessage(ioErrorMessage + Environment.NewLine + ex.Message);
		}
		return false;
	}
}
