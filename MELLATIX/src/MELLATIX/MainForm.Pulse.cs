/*
 * Each pulse entry point lays out its own component set and then passes that pulse's default array
 * to initPulse. initPulse fills the parameter boxes from the defaults and copies them into
 * graphData.isoParams through saveISOPramsToCrassData. It then creates a first trace if there is
 * none, recalculates the pulse points and shows the ISO panel in place of the linear and list
 * panels.
 */
using System;
using System.Windows.Forms;

namespace MELLATIX
{
	public partial class MainForm
	{
		private void initPulse1()
		{
			setPulse1Compo();
			initPulse(pulse1Const);
		}

		private void initPulse2a()
		{
			setPulse2aCompo();
			initPulse(pulse2aConst);
		}

		private void initPulse2b()
		{
			setPulse2bCompo();
			initPulse(pulse2bConst);
		}

		private void initPulse3a()
		{
			setPulse3aCompo();
			initPulse(pulse3aConst);
		}

		private void initPulse3b()
		{
			setPulse3bCompo();
			initPulse(pulse3bConst);
		}

		// The defaults go into the boxes by box number (as checkPulseParamMinOrMax reads them) and from
		// there into isoParams; trace 0 gets the pulse's markers.
		private void initPulse(double[] pulseConst)
		{
			// Array order sets which default lands in which box, so pulseConst may hold at most
			// eight values before the loop runs past the boxes.
			TextBox[] boxes = { isoParam1TextBox, isoParam2TextBox, isoParam3TextBox, isoParam4TextBox,
				isoParam5TextBox, isoParam6TextBox, isoParam7TextBox, isoParam8TextBox };
			for (int b = 0; b < pulseConst.Length; b++)
			{
				boxes[b].Text = pulseConst[b].ToString();
			}
			saveISOPramsToCrassData();
			// Adding the list entry together with the trace keeps traceListBox and graphData in
			// step for the plot update below.
			if (graphData.getTraceCount() < 1)
			{
				traceListBox.Items.Add(1);
				graphData.addOneTrace(getPlotPointNum());
			}
			graphData.calcPulsePointValue();
			linearPanel.Visible = false;
			listPanel.Visible = false;
			isoPanel.Visible = true;
			updatePlotList();
		}
	}
}
