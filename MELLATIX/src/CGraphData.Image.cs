/*
 * Sets up a new graph: the constructor gives the name, path, parameter, constant, sweep2 and
 * rxInfo fields their starting values, then calls initGraphVal. initGraphVal resets scale, view
 * and axis fields and can also be called alone later, without touching the images.
 */
using Elmerex.ELRAVO.Common;
using System;
using System.Drawing;
using System.Windows.Forms;

public partial class CGraphData
{
	public CGraphData(string name)
	{
		this.name = name;
		graphPath = "";
		isoParams = new double[12];
		// One label and text box so that trace 0 already has its sweep2 controls; addOneTrace only
		// grows these arrays when a trace index goes past their length.
		mSweep2Label = new Label[1] { new Label() };
		mSweep2TextBox = new TextBox[1] { new TextBox() };
		rxInfo = new RXGraphInfo();
		rxConstName = new string[0];
		rxConstVal = new double[0];
		rxConstStr = new string[0];
		mXRangeMin = mXRangeMax = mXRangeStep = "";
		mYRangeMin = mYRangeMax = mYRangeStep = "";
		order = 1;
		isResize = true;
		initGraphVal();
	}

	/// <summary>
	/// Resets the scale, view and axis values of the graph; the images are kept.
	/// </summary>
	public void initGraphVal()
	{
		scale = 1.0;
		angle = 0f;
		mFrameRect = RectangleF.Empty;
		xAxis = new int[0];
		yAxis = new int[0];
		mXZero = mXFull = mYZero = mYFull = 0.0;
		mXZeroPrefixed = mXFullPrefixed = mYZeroPrefixed = mYFullPrefixed = "";
		mXUnit = mYUnit = "*1";
		mXLog = mYLog = false;
		decadePt = 0;
		recommendedPt = 0;
		isEditedPlotNum = false;
		isXLinear = false;
	}
}
