/*
 * Exports graph data in two forms and checks two kinds of graph before export. For the text
 * export, rxGenerator builds the text from either every exportable graph of project or only the
 * current graphData, and the result goes through saveFileDialog in shift-jis. For the workbook
 * export, graphData's tab-separated table is copied cell by cell into a new Excel workbook through
 * COM interop, optionally charted and saved, and Excel is then either left open or quit. The check
 * fills empty sweep2 boxes of capacitance-pattern graphs from their output names, or warns about a
 * too-short ibrvbr_list graph.
 */
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace MELLATIX
{
	public partial class MainForm
	{
		//**************************************************
		// RDMファイルに出力 (ELRAVO-X)
		//**************************************************
		private void exportRDM(bool isAllGraph, bool isOutputMOSFET)
		{
			if (rxGenerator == null)
			{
				Util.showErrorMessage(messageLang.getString("TraE0002_nonfile"));
				return;
			}
			// A single-graph export with one selected row calls saveConstValFromCompornent for
			// that row first, so genRdm runs after it.
			if (!isAllGraph && graphListView.SelectedItems.Count == 1)
			{
				saveConstValFromCompornent(graphListView.SelectedItems[0].Index);
			}
			CGraphData[] graphs = isAllGraph ? project.getCanExportGraphData() : new CGraphData[] { graphData };
			if (graphs.Length < 1)
			{
				Util.showWarningMessage(messageLang.getString("TraW0004_nonplot"));
				return;
			}
			bool isSuccess = true;
			string rdm;
			// The all-graph overload also takes the MOSFET flag. isSuccess is passed by ref, and
			// if it comes back false the method returns before any dialog opens.
			if (isAllGraph)
			{
				rdm = rxGenerator.genRdm(graphs, project, isOutputMOSFET, messageLang, ref isSuccess);
			}
			else
			{
				rdm = rxGenerator.genRdm(graphData, project, messageLang, ref isSuccess);
			}
			if (!isSuccess)
			{
				return;
			}
			// A null or empty project name falls back to "output".
			saveFileDialog.FileName = string.IsNullOrEmpty(project.getName()) ? "output" : project.getName();
			saveFileDialog.DefaultExt = "rdm";
			saveFileDialog.Filter = "ELRAVO File(.rdm)|*.rdm";
			if (saveFileDialog.ShowDialog() != DialogResult.Cancel)
			{
				if (FileManager.writeString(saveFileDialog.FileName, rdm, false, "shift-jis", "rdm" + messageLang.getString("TraE0012_i/owrite"), messageLang))
				{
					Util.showInfoMessage(saveFileDialog.FileName + Environment.NewLine + messageLang.getString("TraM0013_export"));
				}
			}
		}

		//**************************************************
		// Excelに出力 (exportCsvと同じ表)
		//**************************************************
		private void exportXls(string fileName)
		{
			string rslt;
			if (matrixRdoBtn.Checked)
			{
				rslt = graphData.getOutPutTextMatrix("\t", lineValCheckBox.Checked, onlyValidCheckBox.Checked, licenseData.isTrialOnly());
			}
			else
			{
				rslt = graphData.getOutPutTextVertical("\t", lineValCheckBox.Checked, onlyValidCheckBox.Checked, licenseData.isTrialOnly());
			}
			Excel.Application app = new Excel.Application();
			// Suppresses Excel prompts, so SaveAs over an existing file does not stop on a dialog.
			app.DisplayAlerts = false;
			Excel.Workbook wb = app.Workbooks.Add();
			Excel.Worksheet ws = (Excel.Worksheet)wb.Worksheets[1];
			string[] lines = rslt.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
			for (int r = 0; r < lines.Length; r++)
			{
				string[] cells = lines[r].Split('\t');
				for (int c = 0; c < cells.Length; c++)
				{
					double value;
					// Excel cells are 1-based, so text row 0, column 0 lands in A1. Numeric text
					// becomes a number the chart can plot, other non-empty text stays text, and
					// empty cells stay blank.
					if (double.TryParse(cells[c], out value))
					{
						ws.Cells[r + 1, c + 1] = value;
					}
					else if (cells[c].Length > 0)
					{
						ws.Cells[r + 1, c + 1] = cells[c];
					}
				}
			}
			// The chart sits at 200,20 with size 480 by 320 and plots the whole used range. Each
			// axis turns logarithmic when the graph's matching log flag is set.
			if (chartCheckBox.Checked && chartCheckBox.Enabled)
			{
				Excel.ChartObject chartObj = ((Excel.ChartObjects)ws.ChartObjects()).Add(200, 20, 480, 320);
				chartObj.Chart.ChartType = Excel.XlChartType.xlXYScatterLinesNoMarkers;
				chartObj.Chart.SetSourceData(ws.UsedRange);
				if (graphData.mXLog)
				{
					((Excel.Axis)chartObj.Chart.Axes(Excel.XlAxisType.xlCategory)).ScaleType = Excel.XlScaleType.xlScaleLogarithmic;
				}
				if (graphData.mYLog)
				{
					((Excel.Axis)chartObj.Chart.Axes(Excel.XlAxisType.xlValue)).ScaleType = Excel.XlScaleType.xlScaleLogarithmic;
				}
			}
			// If saving throws, the workbook is closed unsaved and Excel quits before returning,
			// so no hidden instance is left and no success message appears.
			try
			{
				wb.SaveAs(fileName);
			}
			catch (Exception ex)
			{
				Util.showErrorMessage("xls" + messageLang.getString("TraE0012_i/owrite") + Environment.NewLine + ex.Message);
				wb.Close(false);
				app.Quit();
				return;
			}
			// With openCheckBox checked, the instance keeps running and becomes visible with the
			// saved workbook.
			if (openCheckBox.Checked)
			{
				app.Visible = true;
			}
			else
			{
				wb.Close(false);
				app.Quit();
			}
			Util.showInfoMessage(fileName + Environment.NewLine + messageLang.getString("TraM0013_export"));
		}

		//**************************************************
		// 容量グラフの出力名とibrvbr_listの範囲を確認
		//**************************************************
		private void checkCapacitanceAndIbrVbrList(CGraphData graph)
		{
			string pattern = graph.rxInfo.getPatternTag();
			if (pattern.Contains("cap") && !pattern.Equals("cap"))
			{
				string[] outputNames = graph.rxInfo.getOutputNames();
				// Only tags that contain "cap" but are not exactly "cap" get here. The loop stops
				// at the shortest of trace count, sweep2 boxes and output names, and it fills only
				// empty boxes, so user entries survive.
				for (int k = 0; k < graph.getTraceCount() && k < graph.mSweep2TextBox.Length && k < outputNames.Length; k++)
				{
					if (graph.mSweep2TextBox[k].Text.Equals(""))
					{
						graph.mSweep2TextBox[k].Text = outputNames[k];
					}
				}
			}
			else if (pattern.Equals("ibrvbr_list") && graph.getTraceCount() > 0 && graph.mPlotValuesX[0].Length < 2)
			{
				// Fires when the first trace has fewer than two X values. It only warns and
				// changes nothing.
				Util.showWarningMessage(graph.name + ":" + Environment.NewLine + messageLang.getString("TraW0004_nonplot"));
			}
		}
	}
}
