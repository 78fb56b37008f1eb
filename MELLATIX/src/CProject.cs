/*
 * Keeps one project's settings: its type, device name, polarity and model text, display and export
 * switches, and an array of digitized graphs. Graphs are added by growing the array one slot at a
 * time and removed by shifting later entries down, so later indexes change after a delete. Several
 * graphs may share a name; orderGraphics numbers the repeats so getGraphNameOrder can tell them
 * apart. The project type decides whether plot values are computed in modeling mode or skipped,
 * and whether RX information is applied. Dispose releases every graph and drops the array.
 */
using Elmerex.ELRAVO.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;

//プロジェクト設定クラス（プロジェクトの情報クラスではない）
public class CProject : IDisposable {

	private String name;

	private ProjectType projectType;

	private String deviceName;

	/// <summary>
	/// Graphs are kept in display order, and every index-taking method refers to positions in this
	/// array.
	/// </summary>
	private CGraphData[] graphics;

	private int currentGraphID;

	private String rxPolarity;

	private String rxVendorName;

	private String rxVendorPartNum;

	private String rxDataSheetDate;

	private String rxModelName;

	private float rxTemperature;

	private Boolean frameVisible;

	private Boolean pointVisible;

	private Boolean voidPointVisible;

	private Boolean traceMainVisible;

	private Boolean traceSubVisible;

	private Boolean isOutputLineVal;

	private Boolean isOnlyVoidRange;

	private Boolean isCsv;

	private Boolean isCommaSeparate;

	private Boolean isVertical;

	private Boolean isAutoDrawGraph;

	private Boolean isAutoOpenFile;

	private Boolean isOutputRange;

	public CProject() {
		this.name = "";
		this.projectType = ProjectType.G;
		this.deviceName = "";
		this.graphics = new CGraphData[0];
		// A project always starts with one default graph, but no graph is current until
		// setCurrentID is called, hence the -1 below.
		this.addGraph(CGraphData.DEFAULT_NAME);
		this.currentGraphID = -1;
		// These defaults are the same values changeDeviceName sets for a MOSFET.
		this.rxPolarity = "NMOS";
		this.rxVendorName = "";
		this.rxVendorPartNum = "";
		this.rxDataSheetDate = "";
		this.rxModelName = "BSIM3";
		this.rxTemperature = 25f;
		this.isOutputRange = false;
		this.isOutputLineVal = true;
	}

	public void reread() {
	}

	public void saveProject() {
	}

	public void addGraph(String n) {
		// Each call grows the array by one and sets up trace and value data on the new graph, so
		// it is ready to use without further setup.
		Array.Resize<CGraphData>(ref this.graphics, this.graphics.Length + 1);
		this.graphics[this.graphics.Length - 1] = new CGraphData(n);
		this.graphics[this.graphics.Length - 1].initTraceData();
		this.graphics[this.graphics.Length - 1].initGraphVal();
	}

	/// <summary>
	/// Gives each graph its occurrence number among graphs of the same name, scanning in array
	/// order. For example, names A, B, A, A get orders 1, 1, 2, 3. Call this again after the list
	/// changes so the numbers match it.
	/// </summary>
	public void orderGraphics() {
		List<int> possibleNum = new List<int>(0);
		List<String> possibleNames = new List<String>(0);
		int i = 0;
		CGraphData[] graphs = this.graphics;
		if (0 < graphs.Length) {
			do {
				int nameIndex = possibleNames.IndexOf(graphs[i].name);
				if (nameIndex > -1) {
					possibleNum[nameIndex] += 1;
					this.graphics[i].order = possibleNum[nameIndex];
				}
				else {
					possibleNames.Add(this.graphics[i].name);
					possibleNum.Add(1);
					this.graphics[i].order = 1;
				}
				i++;
				graphs = this.graphics;
			}
			while (i < graphs.Length);
		}
	}

	/// <summary>
	/// Removes indexes from end + start - 1 down to start, so end works as a count. For example,
	/// start 2 and end 3 deletes indexes 4, 3 and 2 and needs at least 5 graphs. Deleting from the
	/// highest index down keeps the remaining targets valid while the array shrinks. Negative
	/// arguments, or an array that is too short, delete nothing.
	/// </summary>
	public void deleteGraph(int start, int end) {
		if (start >= 0 && end >= 0) {
			int limit = end + start;
			if (this.graphics.Length >= limit) {
				int i = limit - 1;
				if (i >= start) {
					do {
						this.deleteGraph(i);
						i--;
					}
					while (i >= start);
				}
			}
		}
	}

	/// <summary>
	/// Shifts later entries down one place and shrinks the array by one, so every later index drops
	/// by one. The removed graph is not disposed here.
	/// </summary>
	public void deleteGraph(int index) {
		CGraphData[] arrayData = this.graphics;
		Array.Copy(arrayData, index + 1, arrayData, index, arrayData.Length - index - 1);
		Array.Resize<CGraphData>(ref this.graphics, this.graphics.Length - 1);
	}

	/// <summary>
	/// Unlike Dispose, this leaves an empty array that can still be used, so graphs can be added
	/// again afterwards.
	/// </summary>
	public void deleteAllGraph() {
		int i = this.graphics.Length - 1;
		if (i >= 0) {
			do {
				IDisposable disp = this.graphics[i];
				if (disp != null) {
					disp.Dispose();
				}
				i--;
			}
			while (i >= 0);
		}
		Array.Resize<CGraphData>(ref this.graphics, 0);
	}

	/// <summary>
	/// ISO7637-2 projects skip plot value computation entirely, and only X projects compute in
	/// modeling mode.
	/// </summary>
	public void calcAllGraphPlotPointValue() {
		if (this.projectType != ProjectType.ISO7637_2) {
			CGraphData[] graphs = this.graphics;
			int i = 0;
			if (0 < graphs.Length) {
				do {
					CGraphData graph = graphs[i];
					Boolean forModeling = this.projectType == ProjectType.X;
					graph.calcAllPlotPointValue(forModeling);
					i++;
				}
				while (i < graphs.Length);
			}
		}
	}

	/// <summary>
	/// Applies the same rule as calcAllGraphPlotPointValue to a single graph. The index is not
	/// range-checked.
	/// </summary>
	public void calcGraphPlotPointValue(int i) {
		ProjectType type = this.projectType;
		if (type != ProjectType.ISO7637_2) {
			Boolean forModeling = type == ProjectType.X;
			this.graphics[i].calcAllPlotPointValue(forModeling);
		}
	}

	/// <summary>
	/// G and X are matched as case-sensitive substrings, the other types by exact text, and G is
	/// tested first. So "ELRAVO-G" gives G and "ELRAVO-X" gives X. "Modeling" passes the G test
	/// because its g is lower case. Any other text leaves the type unchanged.
	/// </summary>
	public void changeProjectType(String typeStr) {
		if (typeStr.Contains("G")) {
			this.projectType = ProjectType.G;
			return;
		}
		if (typeStr.Contains("X")) {
			this.projectType = ProjectType.X;
			return;
		}
		if (typeStr.Equals("Modeling")) {
			this.projectType = ProjectType.MODELING;
			return;
		}
		if (typeStr.Equals("ISO7637-2")) {
			this.projectType = ProjectType.ISO7637_2;
		}
	}

	public void changeProjectType(ProjectType t) {
		this.projectType = t;
	}

	public ProjectType getProjectType() {
		return this.projectType;
	}

	/// <summary>
	/// Produces the same labels that changeProjectType(String) accepts, so a type converts to text
	/// and back unchanged.
	/// </summary>
	public String getProjectTypeStr() {
		ProjectType type = this.projectType;
		if (type == ProjectType.G) {
			return "ELRAVO-G";
		}
		if (type == ProjectType.X) {
			return "ELRAVO-X";
		}
		if (type == ProjectType.MODELING) {
			return "Modeling";
		}
		if (type != ProjectType.ISO7637_2) {
			return "";
		}
		return "ISO7637-2";
	}

	/// <summary>
	/// Every call resets polarity and model to the device's defaults, overwriting values set
	/// through the setters. For example, "mosfet2" gives NMOS with BSIM3. Only the exact name IGBT
	/// gets its own model, and other unknown names get "-" for both.
	/// </summary>
	public void changeDeviceName(String t) {
		this.deviceName = t;
		String text = t.ToUpper();
		if (text.Contains("MOSFET")) {
			this.rxPolarity = "NMOS";
			this.rxModelName = "BSIM3";
			return;
		}
		if (text.Contains("BJT")) {
			this.rxPolarity = "NPN";
			this.rxModelName = "MEXTRAM";
			return;
		}
		if (text.Contains("DIODE")) {
			this.rxPolarity = "-";
			this.rxModelName = "PNDIODE";
			return;
		}
		if (text.Equals("IGBT")) {
			this.rxPolarity = "-";
			this.rxModelName = "PNP-NMOS";
			return;
		}
		this.rxPolarity = "-";
		this.rxModelName = "-";
	}

	public String getDeviceName() {
		return this.deviceName;
	}

	public void setName(String n) {
		this.name = n;
	}

	public String getName() {
		return this.name;
	}

	/// <summary>
	/// An out-of-range index returns an empty name instead of throwing; the image and data getters
	/// below return null in the same case.
	/// </summary>
	public String getGraphName(int i) {
		CGraphData[] graphs = this.graphics;
		if (i < graphs.Length && i >= 0) {
			return graphs[i].name;
		}
		return "";
	}

	public Bitmap getGraphImage(int i) {
		CGraphData[] graphs = this.graphics;
		if (i < graphs.Length && i >= 0) {
			return graphs[i].mBmp;
		}
		return null;
	}

	public int getGraphCount() {
		return this.graphics.Length;
	}

	public CGraphData getGraphData(int i) {
		CGraphData[] graphs = this.graphics;
		if (i < graphs.Length && i >= 0) {
			return graphs[i];
		}
		return null;
	}

	/// <summary>
	/// Returns the project's own array, so changes to its elements change the project directly.
	/// </summary>
	public CGraphData[] getAllGraphData() {
		return this.graphics;
	}

	/// <summary>
	/// Keeps the array order and includes only graphs whose isCanExport returns true.
	/// </summary>
	public CGraphData[] getCanExportGraphData() {
		List<CGraphData> list = new List<CGraphData>();
		int i = 0;
		CGraphData[] graphs = this.graphics;
		if (0 < graphs.Length) {
			do {
				if (graphs[i].isCanExport()) {
					list.Add(this.graphics[i]);
				}
				i++;
				graphs = this.graphics;
			}
			while (i < graphs.Length);
		}
		return list.ToArray();
	}

	/// <summary>
	/// An out-of-range index is ignored without any error.
	/// </summary>
	public void setGraphData(int i, CGraphData graph) {
		CGraphData[] graphs = this.graphics;
		if (i < graphs.Length && i >= 0) {
			graphs[i] = graph;
		}
	}

	public Boolean existsImagedGraph() {
		int i = 0;
		CGraphData[] graphs = this.graphics;
		int count = graphs.Length;
		while (i < count) {
			if (graphs[i].mBmp != null) {
				return true;
			}
			i++;
		}
		return false;
	}

	public int getCurrentID() {
		return this.currentGraphID;
	}

	public void setCurrentID(int i) {
		this.currentGraphID = i;
	}

	/// <summary>
	/// RX information is applied only in X projects; other project types ignore the call.
	/// </summary>
	public void setGraphRXInfo(int i, RXGraphInfo info) {
		if (this.projectType == ProjectType.X) {
			this.graphics[i].setRXInfo(info);
		}
	}

	/// <summary>
	/// Copies the constant names, values and texts before setRXInfo runs, then puts each old value back
	/// onto the new constant with the same name. For example, old VTH=0.5 and KP=2 with new
	/// constants KP and GAMMA leaves KP at 2, and GAMMA keeps whatever setRXInfo gave it. Unlike
	/// setGraphRXInfo, this does not check the project type.
	/// </summary>
	public void changeGraphRX(int i, RXGraphInfo info) {
		CGraphData gData = this.graphics[i];
		String[] tempName = null;
		Array.Resize<String>(ref tempName, gData.rxConstName.Length);
		double[] tempVal = null;
		Array.Resize<double>(ref tempVal, gData.rxConstVal.Length);
		String[] tempStr = (String[])gData.rxConstStr.Clone();
		int oldIndex = 0;
		if (0 < tempName.Length) {
			do {
				tempName[oldIndex] = gData.rxConstName[oldIndex];
				tempVal[oldIndex] = gData.rxConstVal[oldIndex];
				oldIndex++;
			}
			while (oldIndex < tempName.Length);
		}
		gData.setRXInfo(info);
		for (int j = 0; j < gData.rxConstName.Length; j++) {
			for (int k = 0; k < tempName.Length; k++) {
				if (gData.rxConstName[j].Equals(tempName[k])) {
					gData.rxConstVal[j] = tempVal[k];
					gData.rxConstStr[j] = tempStr[k];
					break;
				}
			}
		}
	}

	public int getGraphOrder(int i) {
		CGraphData[] graphs = this.graphics;
		if (i < graphs.Length && i >= 0) {
			return graphs[i].order;
		}
		// An out-of-range index counts as a first occurrence.
		return 1;
	}

	public String getGraphNameOrder(int i) {
		String text = this.getGraphName(i);
		int graphOrder = this.getGraphOrder(i);
		// Only repeats get a suffix: the second graph named Id-Vd shows as "Id-Vd #2", while the
		// first stays plain. This relies on orderGraphics having run.
		if (graphOrder > 1) {
			text = text + " #" + graphOrder;
		}
		return text;
	}

	public String getRXPolarity() {
		return this.rxPolarity;
	}

	public void setRXPolarity(String p) {
		this.rxPolarity = p;
	}

	public String getRXVendorName() {
		return this.rxVendorName;
	}

	public void setRXVendorName(String v) {
		this.rxVendorName = v;
	}

	public String getRXVendorPartNum() {
		return this.rxVendorPartNum;
	}

	public void setRXVendorPartNum(String v) {
		this.rxVendorPartNum = v;
	}

	public String getRXDataSheetDate() {
		return this.rxDataSheetDate;
	}

	public void setRXDataSheetDate(String d) {
		this.rxDataSheetDate = d;
	}

	public String getRXModelName() {
		return this.rxModelName;
	}

	public void setRXModelName(String m) {
		this.rxModelName = m;
	}

	public float getRXTemperature() {
		return this.rxTemperature;
	}

	public void setRXTemperature(float t) {
		this.rxTemperature = t;
	}

	/// <summary>
	/// Sets every display and export switch at once except isOutputRange, which has its own setter.
	/// </summary>
	public void setVisibleCheck(Boolean frameVisible,
		Boolean pointVisible,
		Boolean voidPointVisible,
		Boolean traceMainVisible,
		Boolean traceSubVisible,
		Boolean isOutputLineVal,
		Boolean isOnlyVoidRange,
		Boolean isCsv,
		Boolean isCommaSeparate,
		Boolean isVertical,
		Boolean isAutoDrawGraph,
		Boolean isAutoOpenFile) {
		this.frameVisible = frameVisible;
		this.pointVisible = pointVisible;
		this.voidPointVisible = voidPointVisible;
		this.traceMainVisible = traceMainVisible;
		this.traceSubVisible = traceSubVisible;
		this.isOutputLineVal = isOutputLineVal;
		this.isOnlyVoidRange = isOnlyVoidRange;
		this.isCsv = isCsv;
		this.isCommaSeparate = isCommaSeparate;
		this.isVertical = isVertical;
		this.isAutoDrawGraph = isAutoDrawGraph;
		this.isAutoOpenFile = isAutoOpenFile;
	}

	public void setFrameVisible(Boolean b) {
		this.frameVisible = b;
	}

	public void setPointVisible(Boolean b) {
		this.pointVisible = b;
	}

	public void setVoidPointVisible(Boolean b) {
		this.voidPointVisible = b;
	}

	public void setTraceMainVisible(Boolean b) {
		this.traceMainVisible = b;
	}

	public void setTraceSubVisible(Boolean b) {
		this.traceSubVisible = b;
	}

	public void setIsOutputLineVal(Boolean b) {
		this.isOutputLineVal = b;
	}

	public void setIsOnlyVoidRange(Boolean b) {
		this.isOnlyVoidRange = b;
	}

	public void setIsCsv(Boolean b) {
		this.isCsv = b;
	}

	public void setIsCommaSeparate(Boolean b) {
		this.isCommaSeparate = b;
	}

	public void setIsVertical(Boolean b) {
		this.isVertical = b;
	}

	public void setIsAutoDrawGraph(Boolean b) {
		this.isAutoDrawGraph = b;
	}

	public void setIsAutoOpenFile(Boolean b) {
		this.isAutoOpenFile = b;
	}

	public void setIsOutputRange(Boolean b) {
		this.isOutputRange = b;
	}

	public Boolean getFrameVisible() {
		return this.frameVisible;
	}

	public Boolean getPointVisible() {
		return this.pointVisible;
	}

	public Boolean getVoidPointVisible() {
		return this.voidPointVisible;
	}

	public Boolean getTraceMainVisible() {
		return this.traceMainVisible;
	}

	public Boolean getTraceSubVisible() {
		return this.traceSubVisible;
	}

	public Boolean getIsOutputLineVal() {
		return this.isOutputLineVal;
	}

	public Boolean getIsOnlyVoidRange() {
		return this.isOnlyVoidRange;
	}

	public Boolean getIsCsv() {
		return this.isCsv;
	}

	public Boolean getIsCommaSeparate() {
		return this.isCommaSeparate;
	}

	public Boolean getIsVertical() {
		return this.isVertical;
	}

	public Boolean getIsAutoDrawGraph() {
		return this.isAutoDrawGraph;
	}

	public Boolean getIsAutoOpenFile() {
		return this.isAutoOpenFile;
	}

	public Boolean getIsOutputRange() {
		return this.isOutputRange;
	}

	/// <summary>
	/// Compares the expected sign of a parameter with the actual one. It returns an empty string
	/// when they agree, or a line such as "・name + -&gt; -" when they differ. param[1] holds the
	/// expectation for N polarity and param[2] for the other polarity, and five or more entries
	/// mark an equation row with extra sign columns. isFailed is only ever set to true here, so the
	/// caller must clear it first. The returned text is also written to the debug output.
	/// </summary>
	public unsafe String checkSign(CGraphData graph, String[] param, RXGraphInfo info, int constIndex, Boolean isN, double graphMin, double graphMax, String graphMessage, Boolean isLog, Boolean* isFailed) {
		int paramNum = param.Length;
		Boolean isEquation;
		if (paramNum < 5) {
			isEquation = false;
		}
		else {
			isEquation = true;
		}
		String text = "";
		// A single entry holds no expectation, so nothing is checked.
		if (paramNum == 1) {
			return text;
		}
		// Three entries with a valid constant index are checked against the stored constant; any
		// other shape is checked against the graph's min and max instead.
		if (paramNum == 3 && constIndex >= 0 && constIndex < graph.rxConstVal.Length) {
			double conParam = 0.0;
			// A numeric param[1] means the row states an exact value rather than a sign. The value
			// is then read again from the polarity's column, and any difference fails. For
			// example, a stored 0.5 against an expected 0.7 gives "・VTH 0.5->0.7".
			if (double.TryParse(param[1], out conParam)) {
				if (isN) {
					double.TryParse(param[1], out conParam);
				}
				else {
					double.TryParse(param[2], out conParam);
				}
				if (graph.rxConstVal[constIndex] != conParam) {
					*isFailed = true;
					text = String.Concat(new Object[]
					{
					Environment.NewLine,
					"・",
					graph.rxConstName[constIndex],
					" ",
					graph.rxConstVal[constIndex],
					"->",
					conParam
				});
				}
			}
			else if (isN) {
				// For sign rows, a "+" expectation fails only for a negative constant, and any
				// other expectation fails only for a positive one, so zero never fails.
				if (param[1].Equals("+")) {
					if (graph.rxConstVal[constIndex] < 0.0) {
						*isFailed = true;
						text = Environment.NewLine + "・" + graphMessage + " - -> +";
					}
				}
				else if (graph.rxConstVal[constIndex] > 0.0) {
					*isFailed = true;
					text = Environment.NewLine + "・" + graphMessage + " + -> -";
				}
			}
			else if (param[2].Equals("+")) {
				if (graph.rxConstVal[constIndex] < 0.0) {
					*isFailed = true;
					text = Environment.NewLine + "・" + graphMessage + " - -> +";
				}
			}
			else if (graph.rxConstVal[constIndex] > 0.0) {
				*isFailed = true;
				text = Environment.NewLine + "・" + graphMessage + " + -> -";
			}
		}
		else {
			Boolean expectPlus;
			// Picks the sign column. N polarity uses param[1], or param[2] for a log equation. The
			// other polarity uses param[2], or param[3] for a linear equation and param[4] for a
			// log one.
			if (isN) {
				expectPlus = param[1].Equals("+");
				if (isEquation && isLog) {
					expectPlus = param[2].Equals("+");
				}
			}
			else {
				expectPlus = param[2].Equals("+");
				if (isEquation) {
					if (isLog) {
						expectPlus = param[4].Equals("+");
					}
					else {
						expectPlus = param[3].Equals("+");
					}
				}
			}
			// If either end of the graph range is on the wrong side, the check fails. For example,
			// expecting "+" with min -1 and max 5 fails, while a range of 0 to 5 passes.
			if (expectPlus) {
				if (graphMin < 0.0 || graphMax < 0.0) {
					*isFailed = true;
					text = Environment.NewLine + "・" + graphMessage + " - -> +";
				}
			}
			else if (graphMin > 0.0 || graphMax > 0.0) {
				*isFailed = true;
				text = Environment.NewLine + "・" + graphMessage + " + -> -";
			}
		}
		Debug.WriteLine(text);
		return text;
	}

	/// <summary>
	/// Matches names exactly and case-sensitively. The result grows by one slot per match and keeps
	/// the project's order.
	/// </summary>
	public CGraphData[] getXDeviceGraph(String graphName) {
		CGraphData[] arrayGraphData = new CGraphData[0];
		int i = 0;
		CGraphData[] graphs = this.graphics;
		if (0 < graphs.Length) {
			do {
				if (graphs[i].name.Equals(graphName)) {
					Array.Resize<CGraphData>(ref arrayGraphData, arrayGraphData.Length + 1);
					arrayGraphData[arrayGraphData.Length - 1] = this.graphics[i];
				}
				i++;
				graphs = this.graphics;
			}
			while (i < graphs.Length);
		}
		return arrayGraphData;
	}

	/// <summary>
	/// Each result slot counts the graphs whose name contains that list entry, case-sensitively.
	/// For entry "Id" and graphs "Id-Vd", "Id-Vg" and "C-V", the count is 2. A graph can be counted
	/// under several entries.
	/// </summary>
	public int[] getXGraphNums(String deviceName, String[] graphList) {
		int[] counts = new int[graphList.Length];
		int i = 0;
		int listCount = counts.Length;
		if (0 < listCount) {
			do {
				String text = graphList[i];
				CGraphData[] graphs = this.graphics;
				int j = 0;
				int graphCount = graphs.Length;
				if (0 < graphCount) {
					do {
						if (graphs[j].name.Contains(text)) {
							counts[i]++;
						}
						j++;
					}
					while (j < graphCount);
				}
				i++;
			}
			while (i < listCount);
		}
		return counts;
	}

	/// <summary>
	/// Compares each graph's device name with the project's, ignoring case. Returns true at the
	/// first mismatch and false for an empty list.
	/// </summary>
	public Boolean haveDifferentDeviceGraph() {
		CGraphData[] graphs = this.graphics;
		for (int i = 0; i < graphs.Length; i++) {
			if (!graphs[i].rxInfo.getDeviceName().ToUpper().Equals(this.deviceName.ToUpper())) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Fills only empty prefixed text fields from their numeric values and leaves existing text
	/// alone. ToString follows the current culture, so 1.5 may become "1.5" or "1,5". In X projects
	/// the constant strings are filled the same way.
	/// </summary>
	public void setPrefixedFromVal() {
		CGraphData[] graphs = this.graphics;
		int i = 0;
		if (0 < graphs.Length) {
			do {
				CGraphData graph = graphs[i];
				if (String.IsNullOrEmpty(graph.mXZeroPrefixed)) {
					graph.mXZeroPrefixed = graph.mXZero.ToString();
				}
				if (String.IsNullOrEmpty(graph.mXFullPrefixed)) {
					graph.mXFullPrefixed = graph.mXFull.ToString();
				}
				if (String.IsNullOrEmpty(graph.mYZeroPrefixed)) {
					graph.mYZeroPrefixed = graph.mYZero.ToString();
				}
				if (String.IsNullOrEmpty(graph.mYFullPrefixed)) {
					graph.mYFullPrefixed = graph.mYFull.ToString();
				}
				if (this.projectType == ProjectType.X) {
					int j = 0;
					int constCount = graph.rxConstVal.Length;
					if (0 < constCount) {
						do {
							if (String.IsNullOrEmpty(graph.rxConstStr[j])) {
								graph.rxConstStr[j] = graph.rxConstVal[j].ToString();
							}
							j++;
						}
						while (j < constCount);
					}
				}
				i++;
			}
			while (i < graphs.Length);
		}
	}

	/// <summary>
	/// After this the project has no graph array at all, unlike deleteAllGraph, which leaves an
	/// empty one.
	/// </summary>
	private void releaseGraphics() {
		int count = this.graphics.Length;
		int i = 0;
		if (0 < count) {
			do {
				IDisposable disp = this.graphics[i];
				if (disp != null) {
					disp.Dispose();
				}
				i++;
			}
			while (i < count);
		}
		this.graphics = null;
	}

	protected virtual void Dispose(Boolean disposing) {
		if (disposing) {
			this.releaseGraphics();
		}
	}

	public void Dispose() {
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// Checks the signs of an X project's axis ranges, sweep 2 values and constants against the
	/// sign specs of each graph's settings-file rows through checkSign. Returns "" when all agree
	/// (and for every other project type), else the warning followed by one line per wrong sign.
	/// </summary>
	public unsafe String isCorrectSign(CMessage mLang) {
		if (this.projectType != ProjectType.X) {
			return "";
		}
		Boolean isN = !this.rxPolarity.StartsWith("P");
		Boolean failed = false;
		String lines = "";
		foreach (CGraphData graph in this.graphics) {
			RXGraphInfo info = graph.rxInfo;
			String[][] input = info.getInput();
			String[][] output = info.getOutput();
			String[][] constant = info.getConstant();
			if (input.Length > 0) {
				lines += this.checkSign(graph, input[0], info, -1, isN, Math.Min(graph.mXZero, graph.mXFull), Math.Max(graph.mXZero, graph.mXFull), graph.name + " " + input[0][0], graph.mXLog, &failed);
			}
			if (input.Length > 1) {
				double min = double.MaxValue;
				double max = double.MinValue;
				for (int i = 0; i < graph.getTraceCount() && i < graph.mSweep2TextBox.Length; i++) {
					double val = 0.0;
					if (double.TryParse(graph.mSweep2TextBox[i].Text, out val) || graph.convertPrefixToRealVal(graph.mSweep2TextBox[i].Text, &val)) {
						min = Math.Min(min, val);
						max = Math.Max(max, val);
					}
				}
				if (min <= max) {
					lines += this.checkSign(graph, input[1], info, -1, isN, min, max, graph.name + " " + input[1][0], false, &failed);
				}
			}
			if (output.Length > 0) {
				lines += this.checkSign(graph, output[0], info, -1, isN, Math.Min(graph.mYZero, graph.mYFull), Math.Max(graph.mYZero, graph.mYFull), graph.name + " " + output[0][0], graph.mYLog, &failed);
			}
			for (int i = 0; i < constant.Length; i++) {
				lines += this.checkSign(graph, constant[i], info, i, isN, 0.0, 0.0, graph.name + " " + constant[i][0], false, &failed);
			}
		}
		if (failed) {
			return mLang.getString("TraW0006_sign") + lines;
		}
		return "";
	}
}
