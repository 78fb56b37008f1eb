/*
 * Writes projects and graphs as binary files of records, and rewrites string records inside such
 * files. Each save method rebuilds rdDataArray in order: three raw header records (a fixed 4-byte
 * value, the product version as a float, then -2 for graphs or -1 for projects), then one record
 * per project field for projects, then the records added by the three-argument saveRDGraph, then a
 * raw -1 trailer. saveRDFile writes the records in that order. Strings are encoded in Shift_JIS,
 * and a record's length counts elements whose size depends on varID, as dataToByte shows.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MELLATIX;

public partial class RDProjManager {
    /// <summary>
    /// Shift_JIS encoder shared by the string records of saveRDProj and by writeStrBinaryData, so
    /// string lengths there are byte counts in this encoding.
    /// </summary>
    private Encoding enc;
    /// <summary>
    /// Records waiting to be written. Each public save method replaces the whole array before
    /// saveRDFile writes it.
    /// </summary>
    private RDData[] rdDataArray;

    /// <summary>
    /// Returns the file's bytes, or null after showing a localized error. success is only ever set
    /// to false here, so callers must set it to true beforehand.
    /// </summary>
    private byte[] readBinaryFile(string fileName, CMessage messageLang, ref bool success)
    {
        byte[] binaryArray = null;
        try {
            binaryArray = File.ReadAllBytes(fileName);
        }
        catch (FileNotFoundException ex) {
            Util.showErrorMessage(messageLang.getString("TraE0002_nonfile") + Environment.NewLine + ex.Message);
            Debug.WriteLine("" + ex.Message);
            success = false;
        }
        catch (IOException ex) {
            Util.showErrorMessage(messageLang.getString("TraE0012_i/owrite") + Environment.NewLine + ex.Message);
            Debug.WriteLine("" + ex.Message);
            success = false;
        }
        catch (UnauthorizedAccessException ex) {
            Util.showErrorMessage(messageLang.getString("TraE0017_unauthorize") + Environment.NewLine + ex.Message);
            Debug.WriteLine("" + ex.Message);
            success = false;
        }
        return binaryArray;
    }

    /// <summary>
    /// Reads a 4-byte integer, in machine byte order, at every byte offset from 0 to 1000. It
    /// returns true if -2 turns up before -1, and false on -1, on running out of data or after the
    /// last offset.
    /// </summary>
    private bool isRdmGraph(byte[] binaryArray)
    {
        for (int i = 0; i <= 1000; i++) {
            if (i + 4 > binaryArray.Length) {
                return false;
            }
            int infId = (int)BitConverter.ToUInt32(binaryArray, i);
            if (infId == -2) {
                return true;
            }
            if (infId == -1) {
                return false;
            }
        }
        return false;
    }

    /// <summary>
    /// Works on a copy of the array. It replaces the payload of the first record whose id and varID
    /// both match with strData and rewrites that record's length field to the new byte count. If
    /// nothing matches, the unchanged copy is returned.
    /// </summary>
    private byte[] writeStrBinaryData(byte[] binaryArray, int searchDataID, short searchVarID, string strData)
    {
        var orgBinaryArray = new byte[binaryArray.Length];
        Array.Copy(binaryArray, orgBinaryArray, binaryArray.Length);
        
        if (orgBinaryArray.Length > 0) {
            // Each step treats offset i-6 as the start of a record: a 4-byte id, a 2-byte varID at
            // i-2, a 4-byte length at i and the payload from i+4. The scan advances one byte at a
            // time, not one record at a time.
            for (int i = 6; i - 2 <= orgBinaryArray.Length; i += 1) {
                int processingDataID = (int)BitConverter.ToUInt32(orgBinaryArray, i - 6);
                if (processingDataID == searchDataID) {
                    if (i + 4 >= orgBinaryArray.Length) {
                        break;
                    }
                    short varID = (short)BitConverter.ToUInt16(orgBinaryArray, i - 2);
                    Debug.WriteLine("varID = " + varID);
                    int length = (int)BitConverter.ToUInt32(orgBinaryArray, i);
                    int dataStart = i + 4;
                    Debug.WriteLine("length = " + length);

                    if (varID == searchVarID) {
                        //数値データの格納
                        Debug.WriteLine(dataStart);
                        int k;
                        // Worked example: take a 20-byte array with dataStart 10, an old payload
                        // of 3 bytes and a new one of 5. Bytes 13..19 move to 10..16 and the array
                        // shrinks to 17. It then grows to 22, bytes 10..16 move to 15..21, and
                        // 10..14 are left for the new string.
                        int byteCount = enc.GetByteCount(strData);
                        var lengthBytes = BitConverter.GetBytes(byteCount);
                        for (k = 0; k < lengthBytes.Length; k++) {
                            orgBinaryArray[(dataStart - 4) + k] = lengthBytes[k];
                        }
                        //元排列の長さ
                        int orgLength = orgBinaryArray.Length;

                        //stringData のlength分、要素が減る
                        //詰める
                        Array.Copy(orgBinaryArray, dataStart + length, orgBinaryArray, dataStart, orgLength - dataStart - length);

                        //要素の長さを変更する
                        Array.Resize<byte>(ref orgBinaryArray, orgLength - length);

                        //配列の長さを格納
                        int cutLength = orgBinaryArray.Length;
                        //stringDataの長さにすると、元の要素数+stringData.LengthになってしまうのでLengthを格納する。
                        //これは、ヘッダ側で変更場所がLengthで指定されているのでデータ自体は何でもいい。
                        Array.Resize<byte>(ref orgBinaryArray, byteCount + cutLength);

                        //要素数を後ろにずらす
                        Array.Copy(orgBinaryArray, dataStart, orgBinaryArray, byteCount + dataStart, cutLength - dataStart);
                        // The string is encoded a second time here, and byteCount from
                        // GetByteCount equals the length of the result.
                        byte[] strBytes = enc.GetBytes(strData);
                        for (int j = 0; j < byteCount; j++) {
                            orgBinaryArray[j + dataStart] = strBytes[j];
                        }
                        // Only the first matching record is rewritten.
                        break;
                    }
                }
            }
        }

        return orgBinaryArray;
    }

    /// <summary>
    /// Writes rdDataArray in order with BinaryWriter, which is little-endian. Records with a header
    /// are written as an int id, a short varID, an int length and then the payload; raw records
    /// (length -1) are written as payload only. Any error shows a dialog and suppresses the success
    /// message.
    /// </summary>
    private void saveRDFile(string fileName, CMessage messageLang)
    {
        bool success = true;
        FileStream output = null;
        try {
            output = new FileStream(fileName, FileMode.Create);
            var writer = new BinaryWriter(output);
            for (int i = 0; i < rdDataArray.Length; i++) {
                var record = rdDataArray[i];
                if (record.length != -1) {
                    writer.Write(record.id);
                    writer.Write(rdDataArray[i].varID);
                    writer.Write(rdDataArray[i].length);
                }
                writer.Write(rdDataArray[i].data);
            }
        }
        catch (FileNotFoundException ex) {
            MessageBox.Show(messageLang.getString("TraE0002_nonfile") + Environment.NewLine + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            Debug.WriteLine("" + ex.Message);
            success = false;
        }
        catch (IOException ex) {
            MessageBox.Show(messageLang.getString("TraE0012_i/owrite") + Environment.NewLine + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            Debug.WriteLine("" + ex.Message);
            success = false;
        }
        catch (UnauthorizedAccessException ex) {
            MessageBox.Show(messageLang.getString("TraE0017_unauthorize") + Environment.NewLine + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            Debug.WriteLine("" + ex.Message);
            success = false;
        }
        finally {
            if (output != null) {
                output.Close();
            }
        }
        if (success) {
            MessageBox.Show(fileName + messageLang.getString("TraM0024_saverdmproj"), "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    private float getVersionNum()
    {
        float version;
        char[] separator = { '.' };
        string[] parts = Application.ProductVersion.Split(separator);
        string s = parts[0] + "." + parts[1];
        float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out version);
        return version;
    }

    /// <summary>
    /// Grows rdDataArray by one element and appends a record with a header. varID is narrowed to
    /// short here.
    /// </summary>
    private void addRDData(int id, int varID, int length, byte[] param)
    {
        int count = rdDataArray.Length;
        Array.Resize<RDData>(ref rdDataArray, count + 1);
        rdDataArray[count] = new RDData(id, (short)varID, length, param);
    }

    public RDProjManager()
    {
        this.enc = Encoding.GetEncoding("Shift_Jis");
    }

    /// <summary>
    /// For graph files the header ends with -2, the value isRdmGraph searches for. It is followed
    /// by the graph records for selectedIndex and then the -1 trailer.
    /// </summary>
    public void saveRDGraph(CProject project, string fileName, CMessage messageLang, int selectedIndex)
    {
        float versionNum = getVersionNum();
        rdDataArray = new RDData[3];
        rdDataArray[0] = new RDData(BitConverter.GetBytes(2572523861u));
        rdDataArray[1] = new RDData(BitConverter.GetBytes(versionNum));
        rdDataArray[2] = new RDData(BitConverter.GetBytes(-2));
        saveRDGraph(project, messageLang, selectedIndex);
        Array.Resize(ref rdDataArray, rdDataArray.Length + 1);
        rdDataArray[rdDataArray.Length - 1] = new RDData(BitConverter.GetBytes(-1));
        saveRDFile(fileName, messageLang);
    }

    /// <summary>
    /// Copies length elements starting at idx and moves idx past them. Element size depends on
    /// varID: 3 is 2 bytes; 4, 5 and 6 are 4 bytes; 7 is 8 bytes; any other value is 1 byte. varID
    /// 7 with length 3 copies 24 bytes and advances idx by 24.
    /// </summary>
    private byte[] dataToByte(byte[] binaryArray, short varID, int length, ref int idx)
    {
        int elementSize = 1;
        switch (varID) {
            case 3: {
                    elementSize = 2;
                    break;
                }
            case 4: {
                    elementSize = 4;
                    break;
                }
            case 5: {
                    elementSize = 4;
                    break;
                }
            case 6: {
                    elementSize = 4;
                    break;
                }
            case 7: {
                    elementSize = 8;
                    break;
                }
        }
        int byteCount = elementSize * length;
        byte[] buffer = new byte[byteCount];
        for (int i = 0; i < byteCount; i++) {
            buffer[i] = binaryArray[idx + i];
        }
        idx += byteCount;
        return buffer;
    }

    /// <summary>
    /// For project files the header ends with -1. It is followed by a "2.0" string under id -15,
    /// one record per project field, the graph records with index -1 and then the trailer.
    /// </summary>
    public void saveRDProj(CProject project, string fileName, CMessage messageLang)
    {
        float versionNum = getVersionNum();
        rdDataArray = new RDData[3];
        rdDataArray[0] = new RDData(BitConverter.GetBytes(2572523861u));
        rdDataArray[1] = new RDData(BitConverter.GetBytes(versionNum));
        rdDataArray[2] = new RDData(BitConverter.GetBytes(-1));
        // String fields use varID 2, with length set to their Shift_JIS byte count, which is one
        // byte per element in dataToByte.
        addRDData(-15, 2, enc.GetByteCount("2.0"), enc.GetBytes("2.0"));
        addRDData(0x10, 2, enc.GetByteCount(project.getName()), enc.GetBytes(project.getName()));
        addRDData(0x11, 2, enc.GetByteCount(project.getProjectTypeStr()), enc.GetBytes(project.getProjectTypeStr()));
        addRDData(0x12, 2, enc.GetByteCount(project.getDeviceName()), enc.GetBytes(project.getDeviceName()));
        addRDData(0x13, 2, enc.GetByteCount(project.getRXPolarity()), enc.GetBytes(project.getRXPolarity()));
        addRDData(0x14, 2, enc.GetByteCount(project.getRXVendorName()), enc.GetBytes(project.getRXVendorName()));
        addRDData(0x15, 2, enc.GetByteCount(project.getRXVendorPartNum()), enc.GetBytes(project.getRXVendorPartNum()));
        addRDData(0x16, 2, enc.GetByteCount(project.getRXDataSheetDate()), enc.GetBytes(project.getRXDataSheetDate()));
        addRDData(0x17, 2, enc.GetByteCount(project.getRXModelName()), enc.GetBytes(project.getRXModelName()));
        // The temperature is a float under varID 6, with length 1 and 4 bytes. The flags that
        // follow are bools under varID 1, one byte each from BitConverter.
        addRDData(0x18, 6, 1, BitConverter.GetBytes(project.getRXTemperature()));
        addRDData(0x19, 1, 1, BitConverter.GetBytes(project.getFrameVisible()));
        addRDData(0x1a, 1, 1, BitConverter.GetBytes(project.getPointVisible()));
        addRDData(0x1b, 1, 1, BitConverter.GetBytes(project.getVoidPointVisible()));
        addRDData(0x1c, 1, 1, BitConverter.GetBytes(project.getTraceMainVisible()));
        addRDData(0x1d, 1, 1, BitConverter.GetBytes(project.getTraceSubVisible()));
        // 30 is 0x1e, which continues the id sequence, while the 40 further down is 0x28, after a
        // gap following 0x24.
        addRDData(30, 1, 1, BitConverter.GetBytes(project.getIsOutputLineVal()));
        addRDData(0x1f, 1, 1, BitConverter.GetBytes(project.getIsOnlyVoidRange()));
        addRDData(0x20, 1, 1, BitConverter.GetBytes(project.getIsCsv()));
        addRDData(0x21, 1, 1, BitConverter.GetBytes(project.getIsCommaSeparate()));
        addRDData(0x22, 1, 1, BitConverter.GetBytes(project.getIsVertical()));
        addRDData(0x23, 1, 1, BitConverter.GetBytes(project.getIsAutoDrawGraph()));
        addRDData(0x24, 1, 1, BitConverter.GetBytes(project.getIsAutoOpenFile()));
        addRDData(40, 1, 1, BitConverter.GetBytes(project.getIsOutputRange()));
        saveRDGraph(project, messageLang, -1);
        Array.Resize(ref rdDataArray, rdDataArray.Length + 1);
        rdDataArray[rdDataArray.Length - 1] = new RDData(BitConverter.GetBytes(-1));
        saveRDFile(fileName, messageLang);
    }
}
