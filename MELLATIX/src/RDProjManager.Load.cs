/*
 * The graph records of the project and graph files and their reader. Each graph starts with its
 * name record (0x100) and each trace with its number record (0x140); the records of one object
 * follow in field order. The reader appends the graphs to the given project, matches each graph
 * to its settings-file record by device and graph name, and puts the saved constants back by name.
 */
using Elmerex.ELRAVO.Common;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using MELLATIX;

public partial class RDProjManager
{
	/// <summary>
	/// State of the graph being read; null means no graph is open, so graph records that come
	/// before the first 0x100 are dropped.
	/// </summary>
	private CGraphData rdGraph;
	private string rdDevice;
	private string rdGraphName;
	/// <summary>
	/// Saved constants as parallel arrays, grown together by record 0x122, so one index gives a
	/// constant's name, value and text.
	/// </summary>
	private string[] rdConstName;
	private double[] rdConstVal;
	private string[] rdConstStr;
	/// <summary>
	/// Range texts: X min, max, step, then Y min, max, step, from records 0x125 to 0x12A.
	/// </summary>
	private string[] rdRange;
	/// <summary>
	/// X coordinates from record 0x142, held until record 0x143 brings the matching Y values.
	/// </summary>
	private int[] rdPlotX;
	private int rdActiveTrace;

	/// <summary>
	/// Returns true only when the file is read to its end marker and every license check passes;
	/// otherwise it removes the graphs this call added.
	/// </summary>
	public bool loadRDProj(string fileName, CProject project, RXGenerator rxGenerator, CLicenseData licenseData, CMessage messageLang)
	{
		if (!licenseData.isEnabledApp()) {
			return false;
		}
		bool success = true;
		byte[] binaryArray = readBinaryFile(fileName, messageLang, ref success);
		if (!success) {
			return false;
		}
		// Graphs from this index on are the ones this call adds and the ones a rollback deletes.
		int oldCount = project.getGraphCount();
		bool isEnd = false;
		// The file needs a 12-byte header whose first four bytes hold the expected tag; otherwise
		// isEnd stays false and the file is reported as unsupported.
		if (binaryArray.Length >= 12 && BitConverter.ToUInt32(binaryArray, 0) == 2572523861u) {
			// For a graph file, project records (ids below 0x100) are skipped, which keeps the
			// target project's own settings.
			bool isGraph = isRdmGraph(binaryArray);
			rdGraph = null;
			int idx = 12;
			try {
				// Each record is a 4-byte id, a 2-byte type code and a 4-byte count, then data
				// read by dataToByte with idx passed by reference.
				while (idx + 4 <= binaryArray.Length) {
					int id = BitConverter.ToInt32(binaryArray, idx);
					idx += 4;
					// Only the -1 end marker sets isEnd, so a file cut short fails even without an
					// exception.
					if (id == -1) {
						isEnd = true;
						break;
					}
					short varID = BitConverter.ToInt16(binaryArray, idx);
					int length = BitConverter.ToInt32(binaryArray, idx + 2);
					idx += 6;
					byte[] data = dataToByte(binaryArray, varID, length, ref idx);
					if (id < 0x100) {
						if (!isGraph) {
							readProjectRecord(id, data, project);
						}
					}
					else {
						readGraphRecord(id, data, project, rxGenerator);
					}
				}
				// Closes the last graph, which no later 0x100 record will close.
				finishGraph(project, rxGenerator);
			}
			catch (Exception ex) when (ex is IndexOutOfRangeException || ex is ArgumentException || ex is OverflowException) {
				isEnd = false;
			}
		}
		if (!isEnd) {
			Util.showErrorMessage(messageLang.getString("TraE0003_unsupported"));
		}
		// In an X project the project's own device needs a license; other project types pass this
		// check.
		bool licensed = project.getProjectType() != ProjectType.X || licenseData.haveLicense(project.getDeviceName());
		for (int i = oldCount; i < project.getGraphCount(); i++) {
			RXGraphInfo info = project.getGraphData(i).rxInfo;
			// Each added graph with a settings-file graph name needs a license for its own device.
			if (info.getGraphName() != "" && !licenseData.haveLicense(info.getDeviceName())) {
				licensed = false;
			}
		}
		if (!isEnd || !licensed) {
			// Deletes only this call's graphs; for example, 3 graphs before and 5 after removes 2,
			// starting at index 3.
			project.deleteGraph(oldCount, project.getGraphCount() - oldCount);
			return false;
		}
		// A non-X project keeps a device name of its own (the first device at start-up), so its G
		// and ISO graphs take that device; graph files of this kind are then not refused.
		if (project.getProjectType() != ProjectType.X) {
			foreach (CGraphData graph in project.getAllGraphData()) {
				if (graph.rxInfo.getGraphName() == "") {
					graph.rxInfo.setDeviceName(project.getDeviceName());
				}
			}
		}
		project.setPrefixedFromVal();
		return true;
	}

	/// <summary>
	/// Decodes the data both as text and as a bool from its first byte, with empty data giving
	/// false; each id takes the form it needs, and unlisted ids are ignored.
	/// </summary>
	private void readProjectRecord(int id, byte[] data, CProject project)
	{
		string text = enc.GetString(data);
		bool boolValue = data.Length > 0 && BitConverter.ToBoolean(data, 0);
		switch (id) {
			case 0x10: project.setName(text); break;
			case 0x11: project.changeProjectType(text); break;
			case 0x12: project.changeDeviceName(text); break;
			case 0x13: project.setRXPolarity(text); break;
			case 0x14: project.setRXVendorName(text); break;
			case 0x15: project.setRXVendorPartNum(text); break;
			case 0x16: project.setRXDataSheetDate(text); break;
			case 0x17: project.setRXModelName(text); break;
			// A float needs four bytes; shorter data throws and the load fails as unsupported.
			case 0x18: project.setRXTemperature(BitConverter.ToSingle(data, 0)); break;
			case 0x19: project.setFrameVisible(boolValue); break;
			case 0x1a: project.setPointVisible(boolValue); break;
			case 0x1b: project.setVoidPointVisible(boolValue); break;
			case 0x1c: project.setTraceMainVisible(boolValue); break;
			case 0x1d: project.setTraceSubVisible(boolValue); break;
			case 0x1e: project.setIsOutputLineVal(boolValue); break;
			case 0x1f: project.setIsOnlyVoidRange(boolValue); break;
			case 0x20: project.setIsCsv(boolValue); break;
			case 0x21: project.setIsCommaSeparate(boolValue); break;
			case 0x22: project.setIsVertical(boolValue); break;
			case 0x23: project.setIsAutoDrawGraph(boolValue); break;
			case 0x24: project.setIsAutoOpenFile(boolValue); break;
			case 0x28: project.setIsOutputRange(boolValue); break;
		}
	}

	/// <summary>
	/// Record 0x100 starts a new graph; every other id fills rdGraph, and ids from 0x140 on fill
	/// its last trace.
	/// </summary>
	private void readGraphRecord(int id, byte[] data, CProject project, RXGenerator rxGenerator)
	{
		if (id == 0x100) {
			// Finishes the previous graph first, because finishGraph reads the rd fields that are
			// reset below.
			finishGraph(project, rxGenerator);
			project.addGraph(enc.GetString(data));
			rdGraph = project.getGraphData(project.getGraphCount() - 1);
			rdDevice = "";
			rdGraphName = "";
			rdConstName = new string[0];
			rdConstVal = new double[0];
			rdConstStr = new string[0];
			rdRange = new string[] { "", "", "", "", "", "" };
			rdActiveTrace = 0;
			return;
		}
		CGraphData g = rdGraph;
		if (g == null) {
			return;
		}
		string text = enc.GetString(data);
		bool boolValue = data.Length > 0 && BitConverter.ToBoolean(data, 0);
		// Each array holds the whole elements that fit, so 12 bytes give one double and three
		// ints; reading element 0 of an empty array throws and fails the load.
		double[] doubles = new double[data.Length / 8];
		Buffer.BlockCopy(data, 0, doubles, 0, doubles.Length * 8);
		int[] ints = new int[data.Length / 4];
		Buffer.BlockCopy(data, 0, ints, 0, ints.Length * 4);
		// Index of the last trace, -1 before any 0x140 record, so per-trace records must follow
		// their 0x140.
		int k = g.getTraceCount() - 1;
		switch (id) {
			case 0x101: g.graphPath = text; break;
			case 0x102:
				if (data.Length > 0) {
					g.mBmp = new Bitmap(new MemoryStream(data));
				}
				break;
			case 0x103:
				g.mFrameRect = new RectangleF(BitConverter.ToSingle(data, 0), BitConverter.ToSingle(data, 4), BitConverter.ToSingle(data, 8), BitConverter.ToSingle(data, 12));
				break;
			case 0x104: g.scale = doubles[0]; break;
			case 0x105: g.angle = BitConverter.ToSingle(data, 0); break;
			case 0x106: g.isResize = boolValue; break;
			case 0x107: g.mChartType = ints[0]; break;
			case 0x108: g.mPulseType = ints[0]; break;
			case 0x109: g.mXZero = doubles[0]; break;
			case 0x10A: g.mXFull = doubles[0]; break;
			case 0x10B: g.mXZeroPrefixed = text; break;
			case 0x10C: g.mXFullPrefixed = text; break;
			case 0x10D: g.mXUnit = text; break;
			case 0x10E: g.mXLog = boolValue; break;
			case 0x10F: g.mYZero = doubles[0]; break;
			case 0x110: g.mYFull = doubles[0]; break;
			case 0x111: g.mYZeroPrefixed = text; break;
			case 0x112: g.mYFullPrefixed = text; break;
			case 0x113: g.mYUnit = text; break;
			case 0x114: g.mYLog = boolValue; break;
			case 0x115: g.isEditedPlotNum = boolValue; break;
			case 0x116: g.mDecimalPlacesNumX = text; break;
			case 0x117: g.mDecimalPlacesNumY = text; break;
			case 0x118: g.mSameDecNum = boolValue; break;
			case 0x119: g.decadePt = ints[0]; break;
			case 0x11A: g.recommendedPt = ints[0]; break;
			case 0x11B: g.isXLinear = boolValue; break;
			case 0x11C: Array.Copy(doubles, g.isoParams, Math.Min(doubles.Length, g.isoParams.Length)); break;
			case 0x11D: g.xAxis = ints; break;
			case 0x11E: g.yAxis = ints; break;
			case 0x11F: rdActiveTrace = ints[0]; break;
			case 0x120: rdDevice = text; break;
			case 0x121: rdGraphName = text; break;
			case 0x122:
				// The name opens a slot in all three arrays; the following 0x123 value and 0x124
				// text fill that last slot, so the records must come in this order.
				Array.Resize(ref rdConstName, rdConstName.Length + 1);
				Array.Resize(ref rdConstVal, rdConstName.Length);
				Array.Resize(ref rdConstStr, rdConstName.Length);
				rdConstName[rdConstName.Length - 1] = text;
				break;
			case 0x123: rdConstVal[rdConstVal.Length - 1] = doubles[0]; break;
			case 0x124: rdConstStr[rdConstStr.Length - 1] = text; break;
			case 0x125: case 0x126: case 0x127: case 0x128: case 0x129: case 0x12A:
				rdRange[id - 0x125] = text;
				break;
			// The trace number in the data is not used; traces are numbered by the order of their
			// 0x140 records.
			case 0x140: g.addOneTrace(0); break;
			case 0x141: g.mTraces[k] = ints; break;
			case 0x142: rdPlotX = ints; break;
			case 0x143:
				// Pairs each Y with the X at the same index, so the 0x142 record must come first
				// and hold at least as many values.
				g.mPlotPoints[k] = new Point[ints.Length];
				for (int i = 0; i < ints.Length; i++) {
					g.mPlotPoints[k][i] = new Point(rdPlotX[i], ints[i]);
				}
				break;
			case 0x144: g.mPlotValuesX[k] = doubles; break;
			case 0x145: g.mPlotValuesY[k] = doubles; break;
			case 0x146: g.mListOption[k] = ints[0]; break;
			case 0x147: g.mSweep2TextBox[k].Text = text; break;
			case 0x148:
				// Pads with empty entries up to k; for example, length 1 and k 2 adds entries 1
				// and 2.
				for (int i = g.mSubTraces.Length; i <= k; i++) {
					Array.Resize(ref g.mSubTraces, i + 1);
					g.mSubTraces[i] = new int[0];
				}
				g.mSubTraces[k] = ints;
				break;
			case 0x149:
				for (int i = g.mSubPlotValuesY.Length; i <= k; i++) {
					Array.Resize(ref g.mSubPlotValuesY, i + 1);
					g.mSubPlotValuesY[i] = new double[0];
				}
				g.mSubPlotValuesY[k] = doubles;
				break;
		}
	}

	// Ends the graph being read: it takes its settings-file record (the project's device first,
	// then the saved one), the saved constants by name and the range texts. A graph without a
	// record keeps the saved names; one saved without a graph name (a G or ISO graph) has no device.
	private void finishGraph(CProject project, RXGenerator rxGenerator)
	{
		CGraphData g = rdGraph;
		if (g == null) {
			return;
		}
		// Cleared first so each graph is finished once, even though both the next 0x100 record and
		// the end of the loop call this method.
		rdGraph = null;
		RXGraphInfo info = null;
		if (rxGenerator != null && rdGraphName != "") {
			// An X project tries its own device first, so a graph saved under another device still
			// finds the project device's record with the same graph name.
			if (project.getProjectType() == ProjectType.X) {
				info = rxGenerator.getRXGraphInfo(project.getDeviceName(), rdGraphName);
			}
			if (info == null) {
				info = rxGenerator.getRXGraphInfo(rdDevice, rdGraphName);
			}
		}
		if (info != null) {
			g.setRXInfo(info);
			// Matches by exact name: if the record has vd and vg and the file saved vg = 5, vg
			// gets 5 and its text while vd keeps the record's value.
			for (int i = 0; i < g.rxConstName.Length; i++) {
				int j = Array.IndexOf(rdConstName, g.rxConstName[i]);
				if (j >= 0) {
					g.rxConstVal[i] = rdConstVal[j];
					g.rxConstStr[i] = rdConstStr[j];
				}
			}
		}
		else {
			if (rdGraphName == "") {
				rdDevice = "";
			}
			g.rxInfo.setDeviceName(rdDevice);
			g.rxInfo.setGraphName(rdGraphName);
			g.rxConstName = rdConstName;
			g.rxConstVal = rdConstVal;
			g.rxConstStr = rdConstStr;
		}
		g.mXRangeMin = rdRange[0];
		g.mXRangeMax = rdRange[1];
		g.mXRangeStep = rdRange[2];
		g.mYRangeMin = rdRange[3];
		g.mYRangeMax = rdRange[4];
		g.mYRangeStep = rdRange[5];
		// For example, a saved 3 with two traces gives 1, and any value with no traces gives 0.
		g.activeTraceNo = Math.Max(0, Math.Min(rdActiveTrace, g.getTraceCount() - 1));
	}

	/// <summary>
	/// Writes records in the order loadRDProj reads them: 0x100 first, then graph fields, constant
	/// triples, range texts and each trace opened by 0x140. A selectedIndex of -1 writes every
	/// graph.
	/// </summary>
	private void saveRDGraph(CProject project, CMessage messageLang, int selectedIndex)
	{
		for (int i = 0; i < project.getGraphCount(); i++) {
			if (selectedIndex != -1 && i != selectedIndex) {
				continue;
			}
			CGraphData g = project.getGraphData(i);
			addRDString(0x100, g.name);
			addRDString(0x101, g.graphPath);
			byte[] image = new byte[0];
			if (g.mBmp != null) {
				MemoryStream stream = new MemoryStream();
				g.mBmp.Save(stream, ImageFormat.Png);
				image = stream.ToArray();
			}
			// A graph without a bitmap writes an empty record, which the reader skips.
			addRDData(0x102, 0, image.Length, image);
			byte[] rect = new byte[16];
			Buffer.BlockCopy(new float[] { g.mFrameRect.X, g.mFrameRect.Y, g.mFrameRect.Width, g.mFrameRect.Height }, 0, rect, 0, 16);
			addRDData(0x103, 6, 4, rect);
			addRDData(0x104, 7, 1, BitConverter.GetBytes(g.scale));
			addRDData(0x105, 6, 1, BitConverter.GetBytes(g.angle));
			addRDData(0x106, 1, 1, BitConverter.GetBytes(g.isResize));
			addRDData(0x107, 4, 1, BitConverter.GetBytes(g.mChartType));
			addRDData(0x108, 4, 1, BitConverter.GetBytes(g.mPulseType));
			addRDData(0x109, 7, 1, BitConverter.GetBytes(g.mXZero));
			addRDData(0x10A, 7, 1, BitConverter.GetBytes(g.mXFull));
			addRDString(0x10B, g.mXZeroPrefixed);
			addRDString(0x10C, g.mXFullPrefixed);
			addRDString(0x10D, g.mXUnit);
			addRDData(0x10E, 1, 1, BitConverter.GetBytes(g.mXLog));
			addRDData(0x10F, 7, 1, BitConverter.GetBytes(g.mYZero));
			addRDData(0x110, 7, 1, BitConverter.GetBytes(g.mYFull));
			addRDString(0x111, g.mYZeroPrefixed);
			addRDString(0x112, g.mYFullPrefixed);
			addRDString(0x113, g.mYUnit);
			addRDData(0x114, 1, 1, BitConverter.GetBytes(g.mYLog));
			addRDData(0x115, 1, 1, BitConverter.GetBytes(g.isEditedPlotNum));
			addRDString(0x116, g.mDecimalPlacesNumX);
			addRDString(0x117, g.mDecimalPlacesNumY);
			addRDData(0x118, 1, 1, BitConverter.GetBytes(g.mSameDecNum));
			addRDData(0x119, 4, 1, BitConverter.GetBytes(g.decadePt));
			addRDData(0x11A, 4, 1, BitConverter.GetBytes(g.recommendedPt));
			addRDData(0x11B, 1, 1, BitConverter.GetBytes(g.isXLinear));
			addRDArray(0x11C, 7, g.isoParams);
			addRDArray(0x11D, 4, g.xAxis);
			addRDArray(0x11E, 4, g.yAxis);
			addRDData(0x11F, 4, 1, BitConverter.GetBytes(g.activeTraceNo));
			addRDString(0x120, g.rxInfo.getDeviceName());
			addRDString(0x121, g.rxInfo.getGraphName());
			for (int j = 0; j < g.rxConstName.Length; j++) {
				addRDString(0x122, g.rxConstName[j]);
				addRDData(0x123, 7, 1, BitConverter.GetBytes(g.rxConstVal[j]));
				addRDString(0x124, g.rxConstStr[j]);
			}
			addRDString(0x125, g.mXRangeMin);
			addRDString(0x126, g.mXRangeMax);
			addRDString(0x127, g.mXRangeStep);
			addRDString(0x128, g.mYRangeMin);
			addRDString(0x129, g.mYRangeMax);
			addRDString(0x12A, g.mYRangeStep);
			for (int k = 0; k < g.getTraceCount(); k++) {
				addRDData(0x140, 4, 1, BitConverter.GetBytes(k));
				addRDArray(0x141, 4, g.mTraces[k]);
				// Points are split into X (0x142) and Y (0x143) arrays, X first, because the
				// reader pairs them by index.
				Point[] plots = g.mPlotPoints[k] ?? new Point[0];
				int[] plotX = new int[plots.Length];
				int[] plotY = new int[plots.Length];
				for (int p = 0; p < plots.Length; p++) {
					plotX[p] = plots[p].X;
					plotY[p] = plots[p].Y;
				}
				addRDArray(0x142, 4, plotX);
				addRDArray(0x143, 4, plotY);
				addRDArray(0x144, 7, g.mPlotValuesX[k]);
				addRDArray(0x145, 7, g.mPlotValuesY[k]);
				addRDData(0x146, 4, 1, BitConverter.GetBytes(g.mListOption[k]));
				addRDString(0x147, (k < g.mSweep2TextBox.Length && g.mSweep2TextBox[k] != null) ? g.mSweep2TextBox[k].Text : "");
				if (g.mSubTraces != null && k < g.mSubTraces.Length && g.mSubTraces[k] != null) {
					addRDArray(0x148, 4, g.mSubTraces[k]);
				}
				if (g.mSubPlotValuesY != null && k < g.mSubPlotValuesY.Length && g.mSubPlotValuesY[k] != null) {
					addRDArray(0x149, 7, g.mSubPlotValuesY[k]);
				}
			}
		}
	}

	private void addRDString(int id, string text)
	{
		// Null is written as empty; the count is the encoded byte length.
		text = text ?? "";
		addRDData(id, 2, enc.GetByteCount(text), enc.GetBytes(text));
	}

	// Writes an int (varID 4) or double (varID 7) array as one record of its element count.
	private void addRDArray(int id, int varID, Array values)
	{
		// Null or empty gives a zero-length record; three doubles (type 7) give 24 bytes with
		// count 3.
		int count = values == null ? 0 : values.Length;
		byte[] data = new byte[count * (varID == 7 ? 8 : 4)];
		if (count > 0) {
			Buffer.BlockCopy(values, 0, data, 0, data.Length);
		}
		addRDData(id, varID, count, data);
	}
}
