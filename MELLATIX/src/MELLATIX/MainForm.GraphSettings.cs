/*
 * Keeps the form's controls and the selected graph in step: selecting a graph loads its bitmap,
 * range strings and constant fields, and edits in the text boxes, combo boxes and radio buttons
 * are written back into the current `graphData`, often followed by a plot recalculation or redraw.
 * The fields `graphData`, `oldPreviewIndex`, `changingGraph`, `movingGraphOrder` and
 * `isGraphListRemoved` are shared between the handlers. `changingGraph` stops handlers from
 * writing back while controls are filled in from code. `constPanel` holds label/text-box pairs
 * added label first, and every save routine depends on that order. Export routines branch on the
 * project type: X projects export through `exportRDM`, the others through CSV or Excel file
 * dialogs. Trace handlers keep `traceListBox`, the sweep-2 controls and the graph's trace data
 * aligned by index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.IO;
using System.ComponentModel;
using System.Management;

namespace MELLATIX
{
    // MainForm
    // Description:フォーム本体
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Switches the device, constant and scale-info controls together, while the
        /// output-scale-info check box gets the opposite state, so it is usable only while these
        /// are disabled.
        /// </summary>
        private void changeXDeviceEnabled(bool enabled)
        {
            deviceComboBox.Enabled = enabled;
            deviceNameLabel.Enabled = enabled;
            constPanel.Enabled = enabled;
            constLabel.Enabled = enabled;
            scaleInfoPanel.Enabled = enabled;
            scaleInfoLabel.Enabled = enabled;
            outputScaleInfoCheckBox.Enabled = !enabled;
        }

        private void Category2Btn_Click(object sender, EventArgs e)
        {
            // The dialog is shown modally and its result is not read, so nothing here reacts to
            // how it was closed.
            DLGCategory2Form dlgCategory2Form = new DLGCategory2Form();
            dlgCategory2Form.ShowDialog();
        }

        private void xDetailsButton_Click(object sender, System.EventArgs e)
        {
            // Opens the X project detail dialog modally, handing it the whole project plus the
            // message language and user settings.
            new DLGXProjectDetailForm(project, messageLang, userSetting).ShowDialog();
        }
        private void graphListView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The tab is repainted on every selection change, including the ones skipped below
            // while graphs are being reordered.
            controlTab.Invalidate();
            // While the graph order is being moved, selection changes are transient, so no data is
            // loaded or saved.
            if (!movingGraphOrder)
            {

                // Only a single selection loads a graph. Moving the selection between items makes
                // a ListView report an empty selection first, which the zero-count branch below
                // uses to save the previous graph.
                if (graphListView.SelectedItems.Count == 1)
                {
                    int selectIndex = graphListView.SelectedItems[0].Index;
                    // For X projects the constant rows and range strings are rebuilt from the
                    // newly selected graph. The constant panel is assumed to have been cleared in
                    // the empty-selection pass.
                    if (project.getProjectType() == ProjectType.X)
                    {
                        this.loadConstValFromGraphData(selectIndex);
                        this.loadGraphRangeFromGraphData(selectIndex);
                    }

                    // Remembered so that the following empty-selection event knows which graph to
                    // write the constant and scale values back to.
                    oldPreviewIndex = graphListView.SelectedItems[0].Index;
                    graphData = project.getGraphData(selectIndex);
                    this.gScaleTxtBox.Text = graphData.scale.ToString();
                    // The scaled preview is only rebuilt when the graph carries a source bitmap.
                    // Otherwise the previous picture stays as it is.
                    if ((graphData != null) && (graphData.mBmp != null))
                    {
                        // The old scaled bitmap is released before it is replaced, because each
                        // one holds unmanaged GDI+ memory.
                        scaledBmp?.Dispose();
                        //この２つがないと縮小表示された値をクリックするとメモリが死ぬAPI処理上の問題なのかな
                        GC.Collect();
                        // Waiting for finalizers and collecting again lets memory held by
                        // finalized image objects be reclaimed before the new bitmap is allocated.
                        GC.WaitForPendingFinalizers();
                        GC.Collect();

                        // The preview size is the source size times the graph's scale, rounded.
                        // For example, 800x600 at scale 0.5 gives a 400x300 bitmap.
                        scaledBmp = new Bitmap(
                        graphData.mBmp,
                        Util.roundToInt(graphData.mBmp.Width * graphData.scale),
                        Util.roundToInt(graphData.mBmp.Height * graphData.scale)
                    );
                        scaleChange();
                        drawGraph(true);
                    }

                }
                else if (graphListView.SelectedItems.Count == 0)
                {
                    // On an empty selection, X projects first copy the constant text boxes back
                    // into the previously shown graph, then drop the rows so the next selection
                    // can rebuild them.
                    if (project.getProjectType() == ProjectType.X)
                    {
                        // When the graph list itself was removed, the old index may no longer be
                        // valid, so nothing is written back.
                        if (!isGraphListRemoved)
                        {
                            this.saveConstValFromCompornent(oldPreviewIndex);
                        }
                        constPanel.Controls.Clear();
                    }
                    if (!isGraphListRemoved)
                    {
                        // The scale values of the graph that was just deselected are converted
                        // before the preview is cleared.
                        this.convertScaleVal(project.getGraphData(oldPreviewIndex));
                    }
                    this.pictGraph.Image = null;
                }
            }
        }

        private void graphListView_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void xRangeMinTextBox_Leave(object sender, System.EventArgs e)
        {
            // Each range box passes its own field number to the shared saver: 0 to 2 for the X
            // min, max and step, 3 to 5 for Y, and 6 for the output check box.
            saveGraphRangeData(0);
        }
        private void xRangeMaxTextBox_Leave(object sender, System.EventArgs e)
        {
            saveGraphRangeData(1);
        }
        private void xRangeStepTextBox_Leave(object sender, System.EventArgs e)
        {
            saveGraphRangeData(2);
        }
        private void yRangeMinTextBox_Leave(object sender, System.EventArgs e)
        {
            saveGraphRangeData(3);
        }
        private void yRangeMaxTextBox_Leave(object sender, System.EventArgs e)
        {
            saveGraphRangeData(4);
        }
        private void yRangeStepTextBox_Leave(object sender, System.EventArgs e)
        {
            saveGraphRangeData(5);
        }
        private void outputScaleInfoCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            saveGraphRangeData(6);
        }

        /// <summary>
        /// Copies a single range field from its control into the current graph. It acts only for X
        /// projects, only when not filling controls from code, and only with exactly one graph
        /// selected. Unknown field numbers do nothing.
        /// </summary>
        private void saveGraphRangeData(int fieldNo)
        {
            if (!changingGraph && project.getProjectType() == ProjectType.X)
            {
                if (graphListView.SelectedItems.Count == 1)
                {
                    switch (fieldNo)
                    {
                        case 0:
                            graphData.mXRangeMin = xRangeMinTextBox.Text;
                            break;

                        case 1:
                            graphData.mXRangeMax = xRangeMaxTextBox.Text;
                            break;

                        case 2:
                            graphData.mXRangeStep = xRangeStepTextBox.Text;
                            break;

                        case 3:
                            graphData.mYRangeMin = yRangeMinTextBox.Text;
                            break;

                        case 4:
                            graphData.mYRangeMax = yRangeMaxTextBox.Text;
                            break;

                        case 5:
                            graphData.mYRangeStep = yRangeStepTextBox.Text;
                            break;

                        // Unlike the range strings, this flag is stored on the project, not on the
                        // selected graph.
                        case 6:
                            project.setIsOutputRange(outputScaleInfoCheckBox.Checked);
                            break;
                    }
                }

            }
        }

        private void exportAllGraphbutton_Click(object sender, System.EventArgs e)
        {
            exportGraph(true, false);
        }

        /// <summary>
        /// `isAllGraph` chooses between exporting every graph and exporting only `graphData`.
        /// `isOutputMOSFET` is passed through only on the all-graph path, while single-graph X
        /// export always passes false.
        /// </summary>
        private void exportGraph(bool isAllGraph, bool isOutputMOSFET)
        {
            if (isAllGraph)
            {
                if (project.getProjectType() == ProjectType.X)
                {
                    // Every graph is checked before the sign check, so `isCorrectSign` sees the
                    // checked lists of all graphs.
                    for (int i = 0; i < project.getGraphCount(); i++)
                    {
                        checkCapacitanceAndIbrVbrList(project.getGraphData(i));
                    }
                    string message = project.isCorrectSign(messageLang);
                    // An empty message means the signs passed. Otherwise the user can still choose
                    // to continue with the export.
                    if (string.IsNullOrEmpty(message) || Util.showOKCancelDialog(message))
                    {
                        exportAllGraph(isOutputMOSFET);
                    }
                }
                else
                {
                    exportAllGraph(isOutputMOSFET);
                }
            }
            else
            {
                // Input is validated and plots are recalculated first. The enabled state of the
                // export button then serves as the pass/fail result of that validation.
                checkInputInfo();
                recalcAllPlot();
                if (!exportButton.Enabled)
                {
                    // The warning shows the graph name followed by the text currently explaining
                    // why export is blocked.
                    Util.showWarningMessage(graphData.name + ":" + Environment.NewLine + exportInfoText.Text);
                }
                else if (project.getProjectType() == ProjectType.X)
                {
                    checkCapacitanceAndIbrVbrList(graphData);
                    exportRDM(false, false);
                }
                else
                {
                    // The file format offered depends on the Excel/CSV radio buttons, and the same
                    // buttons decide which writer `exportISO7637Graph` calls.
                    saveFileDialog.FileName = "output";
                    if (excelRdoBtn.Checked)
                    {
                        saveFileDialog.DefaultExt = "xls";
                        saveFileDialog.Filter = "xlsx(Excel2007～)|*.xlsx|xls(～Excel2003)|*.xls|All File|*.*";
                    }
                    else
                    {
                        saveFileDialog.DefaultExt = "csv";
                        saveFileDialog.Filter = "csv|*.csv|All File|*.*";
                    }
                    if (saveFileDialog.ShowDialog() != DialogResult.Cancel)
                    {
                        exportISO7637Graph(graphData);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the chosen file through the CSV or Excel writer. For ISO7637_2 projects the pulse
        /// values and ISO trace are computed just before writing, and the Y zero/full values saved
        /// at entry are restored afterwards, followed by `procISOAfter`. If neither radio button is
        /// checked, nothing is written, but the restore still runs.
        /// </summary>
        private void exportISO7637Graph(CGraphData graph)
        {
            double yFull = graph.mYFull;
            double yZero;
            yZero = graph.mYZero;
            if (project.getProjectType() == ProjectType.ISO7637_2)
            {
                graph.calcPulsePointValue();
                graph.calcISOTrace();
            }
            if (csvRdoBtn.Checked)
            {
                exportCsv(saveFileDialog.FileName);
            }
            else if (excelRdoBtn.Checked)
            {
                exportXls(saveFileDialog.FileName);
            }
            if (project.getProjectType() == ProjectType.ISO7637_2)
            {
                graph.mYZero = yZero;
                graph.mYFull = yFull;
                graph.procISOAfter();
            }
        }

        private void exportAllGraph(bool isOutputMOSFET)
        {
            if (project.getProjectType() == ProjectType.X)
            {
                // The constants typed for the selected graph are flushed into its data first,
                // because the panel is otherwise saved only when the selection changes.
                if (graphListView.SelectedItems.Count == 1)
                {
                    saveConstValFromCompornent(graphListView.SelectedItems[0].Index);
                }
                exportRDM(true, isOutputMOSFET);
            }
            else
            {
                // Non-X projects export all graphs as CSV only, whatever the format radio buttons
                // say.
                saveFileDialog.FileName = "output";
                saveFileDialog.DefaultExt = "csv";
                saveFileDialog.Filter = "csv|*.csv|All File|*.*";
                if (saveFileDialog.ShowDialog() != DialogResult.Cancel)
                {
                    exportCsvAllGraph(saveFileDialog.FileName);
                }
            }
        }

        // 線を消した画像を保存押下時(保存先に線を消した画像を保存)
        private void saveAllImageButton_Click(object sender, System.EventArgs e)
        {

            // With no graphs, or with no graph that has an image, no dialog is shown at all.
            if (project.getGraphCount() < 1)
            {
                return;
            }

            bool dataExist = false;
            for (int i = 0; i < project.getGraphCount(); i++)
            {
                if (project.getGraphImage(i) != null)
                {
                    dataExist = true;
                    break;
                }
            }
            if (dataExist)
            {
                // The dialog is seeded with the first graph's name. Only the chosen folder and
                // extension are used afterwards, and each graph gets its own file name.
                saveFileDialog.FileName = project.getGraphName(0);
                saveFileDialog.DefaultExt = "bmp";
                saveFileDialog.Filter = "Bitmap|*.bmp;*.bib|PNG|*.png|JPEG|*.jpg;*.jpeg;*.jpe;*.jfif|GIF|*.gif|All images|*.bmp;*.bib;*.jpg;*.jpeg;*.jpe;*.jfif;*.gif;*.png";

                if (saveFileDialog.ShowDialog() != DialogResult.Cancel)
                {
                    string ext = Path.GetExtension(saveFileDialog.FileName);

                    for (int i = 0; i < project.getGraphCount(); i++)
                    {
                        if (project.getGraphImage(i) == null) continue;
                        int order = project.getGraphOrder(i);
                        string fileName = project.getGraphName(i);
                        // Graphs after the first with the same name are told apart by order. For
                        // example, "Curve" with order 2 is saved as "Curve #2" plus the chosen
                        // extension.
                        if (order > 1)
                        {
                            fileName += " #" + order;
                        }
                        string savePath = Path.GetDirectoryName(saveFileDialog.FileName) + @"\" + fileName + ext;

                        // The filter index is passed along so the image writer can choose the
                        // format matching the dialog selection.
                        imgProc.saveImageFile(project.getGraphImage(i), savePath, saveFileDialog.FilterIndex, messageLang);
                    }

                    Util.showInfoMessage(Path.GetDirectoryName(saveFileDialog.FileName) + Environment.NewLine + messageLang.getString("TraM0001_saveimage"));
                }
            }
        }

        /// <summary>
        /// Writes the constant text boxes back into the graph at `selectIndex`. The panel
        /// alternates label and text box, so only odd control indices are read, and constant index
        /// = (i - 1) / 2. For example, control 3 maps to constant 1.
        /// </summary>
        private void saveConstValFromCompornent(int selectIndex)
        {
            for (int i = 0; i < constPanel.Controls.Count; i++)
            {
                Control c = constPanel.Controls[i];
                if (i % 2 == 1)
                {
                    project.getGraphData(selectIndex).convertPrefixConst((i - 1) / 2, c.Text);
                }
            }

        }

        /// <summary>
        /// Same mapping as the indexed overload, but it targets the currently loaded `graphData`
        /// instead of looking a graph up by index.
        /// </summary>
        private void saveConstValFromCompornent()
        {
            for (int i = 0; i < constPanel.Controls.Count; i++)
            {
                Control c = constPanel.Controls[i];
                if (i % 2 == 1)
                {
                    graphData.convertPrefixConst((i - 1) / 2, c.Text);
                }
            }

        }

        /// <summary>
        /// Saves the constants like the loop above and also copies two of them into the axis
        /// origins. For odd i, k = i / 2 equals j. Control 1 (constant 0) sets `mXZero`, but only
        /// when its conversion succeeded. Control 5 (constant 2) sets `mYZero` without that success
        /// check.
        /// </summary>
        private void saveIdssConst()
        {
            for (int i = 0; i < constPanel.Controls.Count; i++)
            {
                Control c = constPanel.Controls[i];
                if (i % 2 == 1)
                {
                    int j = (i - 1) / 2;
                    bool correct = graphData.convertPrefixConst(j, c.Text);
                    int k = i / 2;
                    if (k == 0 && correct)
                    {
                        graphData.mXZero = graphData.rxConstVal[j];
                    }
                    else if (k == 2)
                    {
                        graphData.mYZero = graphData.rxConstVal[j];
                    }
                }
            }

        }

        /// <summary>
        /// Builds one label/text-box row per named constant, label added first so labels take even
        /// indices and text boxes odd ones. Rows start at y = 18 and step 25 px, so the third row
        /// sits at 68, with its label 3 px lower. `rxConstStr` is read with the same index as
        /// `rxConstName`. Nothing is cleared here, so the panel must already be empty.
        /// </summary>
        private void loadConstValFromGraphData(int selectPreviewIndex)
        {
            if (project.getGraphData(selectPreviewIndex).rxConstName != null)
            {
                TextBox textBox;
                Label label;
                for (int i = 0, top = 18; i < project.getGraphData(selectPreviewIndex).rxConstName.Length; i++)
                {
                    label = new Label();
                    textBox = new TextBox();
                    label.Text = project.getGraphData(selectPreviewIndex).rxConstName[i];
                    textBox.Text = project.getGraphData(selectPreviewIndex).rxConstStr[i];
                    this.constPanel.Controls.Add(label);
                    this.constPanel.Controls.Add(textBox);
                    label.Left = 7;
                    label.Top = top + 3;
                    label.Width = label.PreferredWidth;
                    textBox.Left = 58;
                    textBox.Top = top;
                    textBox.Width = 52;
                    top += 25;
                }
            }

        }

        /// <summary>
        /// Fills the six range boxes from the graph's stored strings. If the graph is missing, the
        /// boxes keep their current text.
        /// </summary>
        private void loadGraphRangeFromGraphData(int selectPreviewIndex)
        {
            CGraphData data = project.getGraphData(selectPreviewIndex);
            if (data != null)
            {
                xRangeMinTextBox.Text = data.mXRangeMin;
                xRangeMaxTextBox.Text = data.mXRangeMax;
                xRangeStepTextBox.Text = data.mXRangeStep;
                yRangeMinTextBox.Text = data.mYRangeMin;
                yRangeMaxTextBox.Text = data.mYRangeMax;
                yRangeStepTextBox.Text = data.mYRangeStep;
                if (project.getProjectType() == ProjectType.X)
                {
                    // For X projects the output-scale-info box is usable only when the graph's
                    // info says graph info is not being output. For every other project type it is
                    // disabled.
                    outputScaleInfoCheckBox.Enabled = !data.rxInfo.getOutputGraphInfo();
                }
                else
                {
                    outputScaleInfoCheckBox.Enabled = false;
                }

            }

        }

        /// <summary>
        /// Unlike `saveGraphRangeData`, this writes all six fields at once, with no project-type,
        /// selection or `changingGraph` check.
        /// </summary>
        private void saveGraphRangeFromCompornent()
        {
            graphData.mXRangeMin = xRangeMinTextBox.Text;
            graphData.mXRangeMax = xRangeMaxTextBox.Text;
            graphData.mXRangeStep = xRangeStepTextBox.Text;
            graphData.mYRangeMin = yRangeMinTextBox.Text;
            graphData.mYRangeMax = yRangeMaxTextBox.Text;
            graphData.mYRangeStep = yRangeStepTextBox.Text;
        }

        private void clearGraphRangeTextBox()
        {
            this.xRangeMinTextBox.Text = "";
            this.xRangeMaxTextBox.Text = "";
            this.xRangeStepTextBox.Text = "";
            this.yRangeMinTextBox.Text = "";
            this.yRangeMaxTextBox.Text = "";
            this.yRangeStepTextBox.Text = "";
        }

        private void ProjectTraceDisplayCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            drawGraph(true);
        }

        private void topRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checking one radio button also raises this event on the button being unchecked. The
            // `Checked` test ignores that event, and `changingGraph` ignores changes made from
            // code.
            if (!changingGraph && topRadioButton.Checked)
            {
                // Top and bottom edges move vertically, so only the up/down arrows are enabled.
                // The left/right handlers below do the reverse.
                changeSlideTarget(true, false);
            }
        }

        private void bottomRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!changingGraph && bottomRadioButton.Checked)
            {
                changeSlideTarget(true, false);
            }
        }

        private void leftRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!changingGraph && leftRadioButton.Checked)
            {
                changeSlideTarget(false, true);
            }
        }

        private void rightRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!changingGraph && rightRadioButton.Checked)
            {
                changeSlideTarget(false, true);
            }
        }

        private void changeSlideTarget(bool upDownFlag, bool leftRightFlag)
        {
            upArrowButton.Enabled = upDownFlag;
            downArrowButton.Enabled = upDownFlag;
            leftArrowButton.Enabled = leftRightFlag;
            rightArrowButton.Enabled = leftRightFlag;
            // A redraw is attempted only once a background bitmap exists, so switching edges
            // before any image is loaded just updates the buttons.
            if (backBmp != null) drawGraph(false);

        }

        private void decideGraphAreaButton_Click(object sender, System.EventArgs e)
        {
            decideGraphArea();
        }

        private void cancelAdjustButton_Click(object sender, System.EventArgs e)
        {
            // Throws away manual edge adjustments by resetting the adjust rectangle to the frame
            // stored in the graph, then redraws.
            setAdjustRect(graphData.mFrameRect);
            drawGraph(false);
        }

        private void threePButton_Click(object sender, System.EventArgs e)
        {
            // Confirmation is asked only when the graph already has traces. With none, three-point
            // mode starts right away.
            if (graphData.getTraceCount() <= 0 || Util.showOKCancelDialog(messageLang.getString("TraM0008_deletenowtra")))
            {
                setGraphBtnChecked(false);
                // The three reference points are cleared so that marking starts again from the
                // first point.
                Array.Clear(threePoints, 0, threePoints.Length);
                changeAppStatus(Status.threePoint);
                drawGraph(true);
                Util.showInfoMessage(messageLang.getString("TraM0009_markorigin"));
            }
        }

        private void areaDetectButton_Click(object sender, System.EventArgs e)
        {
            detectGraphArea(false);
        }

        private void areaDetectFrameButton_Click(object sender, System.EventArgs e)
        {
            detectGraphArea(true);
        }

        /// <summary>
        /// Re-detects the plot area after confirmation. `inFrame` = false runs background-color
        /// detection over the whole image first. `inFrame` = true skips it and passes the flag on
        /// to corner detection. Both paths end in area-adjust mode with the controls reset and the
        /// scale refreshed.
        /// </summary>
        private void detectGraphArea(bool inFrame)
        {
            if (Util.showOKCancelDialog(messageLang.getString("TraM0010_deletealltra")))
            {
                initVar(!inFrame);
                if (!inFrame)
                {
                    detectBackColor();
                }
                detectCorner(true, inFrame);
                changeAppStatus(Status.adjustArea);
                setInitControl();
                scaleChange();
            }
        }

        private void xZeroTextBox_Leave(object sender, System.EventArgs e)
        {
            if (!changingGraph)
            {
                // The point-count edit flag is cleared only when the text really changed, so
                // leaving the box without editing keeps a user-set plot count.
                if (!graphData.mXZeroPrefixed.Equals(xZeroTextBox.Text))
                {
                    graphData.isEditedPlotNum = false;
                }
                graphData.mXZeroPrefixed = xZeroTextBox.Text;
                this.alreadyFitDecade = false;
                if (!graphData.mXLog)
                {
                    // Plot counts are recalculated here only for a linear X axis. A log axis uses
                    // the decade settings instead.
                    autoRecalcNumPoints(true);
                }
            }
        }

        private void xZeroTextBox_TextChanged(object sender, System.EventArgs e)
        {
        }

        private void xFullTextBox_Leave(object sender, System.EventArgs e)
        {
            if (!changingGraph)
            {
                // Same rule as the X-zero box: only a real change resets the user-edited point
                // count.
                if (!graphData.mXFullPrefixed.Equals(xFullTextBox.Text))
                {
                    graphData.isEditedPlotNum = false;
                }
                graphData.mXFullPrefixed = xFullTextBox.Text;
                this.alreadyFitDecade = false;
                if (!graphData.mXLog)
                {
                    autoRecalcNumPoints(true);
                }
            }
        }

        private void xFullTextBox_TextChanged(object sender, System.EventArgs e)
        {
        }

        private void xScaleComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!changingGraph)
            {
                // Matched against the exact item text "logarithm". Any other text means linear.
                graphData.mXLog = xScaleComboBox.Text.Equals("logarithm");
                if (graphData.mXLog)
                {
                    decadePtTextBox.Enabled = true;
                    this.btnFitDecade.Enabled = true;
                    // Switching to log starts with 10 points per decade. Switching to linear
                    // stores 0 and blanks the box, so a stale decade value is never carried over.
                    graphData.decadePt = 10;
                    decadePtTextBox.Text = "10";
                }
                else
                {
                    decadePtTextBox.Enabled = false;
                    this.btnFitDecade.Enabled = false;
                    graphData.decadePt = 0;
                    decadePtTextBox.Text = "";
                }
                // A scale change always drops the user-edited point count, so
                // `autoRecalcNumPoints` can size the plots anew before every trace is
                // recalculated.
                graphData.isEditedPlotNum = false;
                alreadyFitDecade = false;
                autoRecalcNumPoints(true);
                recalcAllPlot();

            }
        }

        private void yZeroTextBox_Leave(object sender, System.EventArgs e)
        {
            if (!changingGraph)
            {
                // The Y settings are only stored. Unlike the X settings, no recalculation is
                // triggered here.
                graphData.mYZeroPrefixed = yZeroTextBox.Text;
            }
        }

        private void yFullTextBox_Leave(object sender, System.EventArgs e)
        {
            if (!changingGraph)
            {
                graphData.mYFullPrefixed = yFullTextBox.Text;
            }
        }

        private void yScaleComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!changingGraph)
            {
                graphData.mYLog = yScaleComboBox.Text.Equals("logarithm");
            }
        }

        private void decadePtTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!changingGraph)
            {
                // Typing only marks the decade fit as stale. The new value is applied when the
                // fit-decade button is pressed.
                this.alreadyFitDecade = false;
            }
        }

        private void btnFitDecade_Click(object sender, System.EventArgs e)
        {
            int fitDecadeNum = 0;
            // Text that does not parse as an integer sets the decade count to 0 and skips
            // recalculation. For example, "abc" stores 0 and leaves the plots as they are.
            if (!int.TryParse(decadePtTextBox.Text, out fitDecadeNum))
            {
                graphData.decadePt = 0;
            }
            else
            {
                // Only a changed value resets the fit and edit flags, so pressing the button again
                // with the same number keeps a user-edited point count.
                if (fitDecadeNum != graphData.decadePt)
                {
                    alreadyFitDecade = false;
                    graphData.isEditedPlotNum = false;
                }
                graphData.decadePt = fitDecadeNum;
                autoRecalcNumPoints(true);
            }
        }

        private void decNumComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Mirrors the X decimal count to Y only while the same-as-X box is both checked and
            // enabled.
            if (cboxSameAsX.Checked && cboxSameAsX.Enabled)
            {
                decNumComboBoxY.SelectedIndex = decNumComboBox.SelectedIndex;
            }
        }

        private void cboxSameAsX_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!changingGraph)
            {
                // With same-as-X checked, the Y combo is locked and immediately copies the X
                // selection, so both stay equal from then on.
                decNumComboBoxY.Enabled = !cboxSameAsX.Checked;
                if (!decNumComboBoxY.Enabled)
                {
                    decNumComboBoxY.SelectedIndex = decNumComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Only axes set to log are checked. A linear axis accepts any start and end values.
        /// </summary>
        private bool isValidLogVal(double xStart, double xEnd, double yStart, double yEnd)
        {
            if (graphData.mXLog)
            {
                if (isNotValidLogTerm(xStart, xEnd))
                {
                    return false;
                }
            }
            if (graphData.mYLog)
            {
                if (isNotValidLogTerm(yStart, yEnd))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when a log axis range is unusable. The range is valid only when both ends
        /// are nonzero and share a sign. Trace: (1, 100) reaches the inner test with y &gt;= 0 and
        /// returns false (valid). (-10, -1) passes both tests and returns false. (-1, 5) fails both
        /// tests and returns true. Any zero returns true.
        /// </summary>
        private bool isNotValidLogTerm(double x, double y)
        {
            if (x != 0 && y != 0)
            {
                if (x >= 0 || y <= 0)
                {
                    if (x <= 0 || y >= 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Counts the significant digits of a value's text form. Trace for 0.125: the dot sits at 1
        /// in "0.125" (length 5), so 0.125 * 10^4 = 1250, trailing zeros stripped gives 125, result
        /// 3. For 1.5E-05 the exponent is cut first, "1.5" becomes 150 and then 15, result 2. For
        /// 1200, zeros are stripped down to 12, result 2.
        /// </summary>
        private int getNumDigits(double v)
        {
            double w = v;
            string ws = w.ToString();
            int s = ws.IndexOf("E");
            if (s > 0)
            {
                ws = ws.Substring(0, s);
            }
            int i = ws.IndexOf(".");
            double.TryParse(ws, out w);
            if (i > 0)
            {
                w = Math.Pow(10, ws.Length - i) * w;

            }
            ws = w.ToString();
            while (true)
            {
                // Stripping stops at zero so that a zero input cannot loop forever dividing by
                // ten.
                if (w != 0 && ws.Substring((ws.Length - 1), 1) == "0")
                {
                    w = w / 10;
                    ws = w.ToString();
                }
                else
                {
                    break;
                }
            }
            return w.ToString().Length;
        }

        private void setGraphAreaUIEnable(bool enabled)
        {
            // When the license check fails, nothing is changed, so the controls keep whatever
            // state they had.
            if (this.licenseData.isEnabledApp())
            {
                showPictBtn.Enabled = enabled;
                leftRadioButton.Enabled = enabled;
                topRadioButton.Enabled = enabled;
                rightRadioButton.Enabled = enabled;
                bottomRadioButton.Enabled = enabled;
                upArrowButton.Enabled = enabled;
                leftArrowButton.Enabled = enabled;
                rightArrowButton.Enabled = enabled;
                downArrowButton.Enabled = enabled;
                decideGraphAreaButton.Enabled = enabled;
                cancelAdjustButton.Enabled = enabled;
                threePButton.Enabled = enabled;
                areaDetectButton.Enabled = enabled;
                areaDetectFrameButton.Enabled = enabled;
                // The decade controls also need a log X axis, so enabling the area UI does not
                // expose them for linear graphs.
                btnFitDecade.Enabled = enabled && graphData.mXLog;
                decadePtTextBox.Enabled = enabled && graphData.mXLog;
                xZeroTextBox.Enabled = enabled;
                xFullTextBox.Enabled = enabled;
                xUnitComboBox.Enabled = enabled;
                xScaleComboBox.Enabled = enabled;
                yZeroTextBox.Enabled = enabled;
                yFullTextBox.Enabled = enabled;
                yUnitComboBox.Enabled = enabled;
                yScaleComboBox.Enabled = enabled;
            }
        }

        private void adjustLinePanel_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(Color.FromArgb(0xFF, 0x20, 0x20, 0x20), 1);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            // The border is drawn one pixel inside the width and height so the right and bottom
            // dashed edges fall within the panel.
            e.Graphics.DrawRectangle(pen, 0, 0, adjustLinePanel.Width - 1, adjustLinePanel.Height - 1);
            pen.Dispose();
        }

        private void addTraceButton_Click(object sender, EventArgs e)
        {
            // The button has two roles. When it shows the finish-trace label in free-plot mode,
            // pressing it ends the current free-plot trace. Otherwise it starts a new trace.
            if (this.addTraceButton.Text == messageLang.getString("TraB0001_fintrace") && this.appStatus == Status.anyPlot)
            {
                this.addTraceButton.Text = messageLang.getString("TraB0002_addtrace");
                setAllTraceButtonEnable(false);
                cancelTraceButton.Enabled = false;
                chartTypeCmbBox.Enabled = true;
                addTraceButton.Enabled = true;
                reTraceButton.Enabled = true;
                deleteTraceButton.Enabled = true;
                traceListBox.Enabled = true;
                upTraceButton.Enabled = true;
                downTraceButton.Enabled = true;
                this.setPlotModeButtonEnable(true);
                plotListView.Enabled = true;
                // After finishing, the point list and its move/add controls are usable only if the
                // list holds points. This later assignment overrides the unconditional enable
                // above.
                bool isPlotListEnabled = plotListView.Items.Count > 0;
                addPointButton.Enabled = isPlotListEnabled;
                setPlotMoveUIEnabled(isPlotListEnabled);
                plotListView.Enabled = isPlotListEnabled;
                this.changeAppStatus(Status.waitTrace);
                this.drawGraph(true);
            }
            else
            {
                // If the configured point count differs from the active plot's length, all traces
                // are recalculated first so the new trace matches the others.
                if (this.getPlotPointNum() != graphData.getActivePlotsLength())
                {
                    this.recalcAllPlot();
                }
                addTrace(true);
                // `storeTemp` runs right after the trace is added, before the mode for the chart
                // type is chosen.
                graphData.storeTemp();
                switch (graphData.mChartType)
                {
                    // Chart type 0 goes into new-trace mode with cancel available. Chart type 1
                    // clears temporary points and connection lists, enters free-plot mode and
                    // relabels the button as finish.
                    case 0:
                        changeAppStatus(Status.newTrace);
                        setAllTraceButtonEnable(false);
                        cancelTraceButton.Enabled = true;
                        break;

                    case 1:
                        graphData.clearTempPlot();
                        connectPoints.Clear();
                        connectAddIndex.Clear();
                        this.changeAppStatus(Status.anyPlot);
                        this.setAllTraceButtonEnable(false);
                        this.addTraceButton.Enabled = true;
                        addTraceButton.Text = messageLang.getString("TraB0001_fintrace");
                        cancelTraceButton.Enabled = true;
                        break;
                }
                this.setPlotModeButtonEnable(false);
            }
        }
        /// <summary>
        /// Appends a trace and its list entry, numbered from 1 for display. For the second and
        /// later traces, that trace's sweep-2 label and text box are wired up and stacked under the
        /// previous row. A previous label top of 18 puts the new label at 46 and the text box at
        /// 43. `switchTrace` selects the new entry, which raises the list's selection change.
        /// </summary>
        private void addTrace(bool switchTrace)
        {
            int newIndex = traceListBox.Items.Count;
            traceListBox.Items.Add(newIndex + 1);
            switch (graphData.mChartType)
            {
                case 0:
                    // Chart type 0 creates the trace with the configured point count and computes
                    // its values now. Chart type 1 starts empty and gains points as they are
                    // plotted.
                    graphData.addOneTrace(getPlotPointNum());
                    updateActivePlot();
                    break;
                case 1:
                    graphData.addOneTrace(0);
                    break;
            }
            if (graphData.getTraceCount() > 1)
            {
                int lastTop = graphData.mSweep2Label[newIndex - 1].Top;
                System.Windows.Forms.Label label = graphData.mSweep2Label[newIndex];
                System.Windows.Forms.TextBox sweep2TextBox = graphData.mSweep2TextBox[newIndex];
                sweep2TextBox.Enter += new System.EventHandler(s2TextBoxModel_Enter);
                sweep2TextBox.TextChanged += new System.EventHandler(s2TextBoxModel_TextChanged);
                this.sweep2Panel.Controls.Add(label);
                this.sweep2Panel.Controls.Add(sweep2TextBox);
                label.Left = 10;
                label.Top = lastTop + 28;
                sweep2TextBox.Left = 27;
                sweep2TextBox.Top = lastTop + 25;
                // New sweep-2 boxes follow the line-value check box, so they are editable only
                // while it is checked.
                sweep2TextBox.Enabled = lineValCheckBox.Checked;
            }
            if (switchTrace)
            {
                traceListBox.SetSelected(newIndex, true);
            }
        }
        private void updateActivePlot()
        {
            // The scale check runs before any branch, even when there are no plot points, and its
            // result only gates the ISO pulse calculation.
            bool correctScale = isCorrectScale();
            if (graphData.mPlotPoints.Length > 0)
            {
                if (project.getProjectType() == ProjectType.ISO7637_2)
                {
                    if (correctScale)
                    {
                        saveISOPramsToCrassData();
                        graphData.calcPulsePointValue();
                    }
                }
                else
                {
                    if (graphData.mChartType == 0)
                    {
                        graphData.decidePlotPoint();
                    }
                    // The flag tells the value calculation whether the project is of type X.
                    graphData.calcPlotPointValue(project.getProjectType() == ProjectType.X);
                }
            }
            // The plot list is refreshed in every case, including when no points were computed.
            updatePlotList();
        }
        /// <summary>
        /// Recalculates every trace of the current graph. It returns false only when the graph has
        /// no traces, and returns true at once for ISO7637_2 projects, which are handled elsewhere.
        /// </summary>
        private bool recalcAllPlot()
        {
            if (project.getProjectType() == ProjectType.ISO7637_2)
            {
                return true;
            }
            if (graphData.getTraceCount() < 1)
            {
                // With no traces, the scale check still runs and the same-decimals setting is
                // stored before returning.
                isCorrectScale();
                graphData.mSameDecNum = cboxSameAsX.Checked;
                return false;
            }
            //プロットポイントの再設定
            if (graphData.mChartType == 0)
            {
                // Chart type 0 traces are first resized to the configured point count, so the
                // per-trace loop then works on equal-length plots.
                graphData.resizeAllPlot(getPlotPointNum());
            }
            int i = 0;
            bool isNumeric = isCorrectScale();

            for (; i < graphData.mPlotPoints.Length; i++)
            {
                if (graphData.mChartType == 0)
                {
                    graphData.decidePlotPoint(i);
                }

                // Values are computed only when the scale check passed. Point positions are still
                // decided for chart type 0 regardless.
                if (isNumeric)
                {
                    graphData.calcPlotPointValue(i, project.getProjectType() == ProjectType.X);
                }

            }

            return true;
        }


        /// <summary>
        /// Runs after a trace is deleted from the graph's arrays, so index i already holds the
        /// trace that followed. It renumbers labels from 1 and restacks rows from `deleteIndex` to
        /// the new last index. Row 0 goes back to 18/15, and each later row sits 28/25 px below the
        /// previous label. Deleting index 1 of 4 relabels rows 1 and 2 as "2" and "3".
        /// </summary>
        private void resetSweep2Controls(int deleteIndex, int traceCount)
        {
            for (int i = deleteIndex; i < traceCount - 1; i++)
            {
                graphData.mSweep2Label[i].Text = (i + 1).ToString();
                graphData.mSweep2TextBox[i].TabIndex = i;
                if (i == 0)
                {
                    graphData.mSweep2Label[0].Top = 18;
                    graphData.mSweep2TextBox[0].Top = 15;
                }
                else
                {
                    int lastTop = graphData.mSweep2Label[i - 1].Top;
                    graphData.mSweep2Label[i].Top = lastTop + 28;
                    graphData.mSweep2TextBox[i].Top = lastTop + 25;
                }
            }
            graphData.focusedTraceNo = 0;
        }

        private void deleteTraceButton_Click(object sender, System.EventArgs e)
        {
            int traceCount = traceListBox.Items.Count;
            int selectedIndex = traceListBox.SelectedIndex;
            if (Util.showOKCancelDialog((selectedIndex + 1) + messageLang.getString("TraM0011_deletetra")))
            {
                // Deleting the only trace resets the graph's trace data and the related lists
                // instead of removing a row, then returns before the point-count check at the end.
                if (traceCount == 1)
                {
                    graphData.initTraceData();
                    // The chart type is re-read from the combo box, since the reset trace data
                    // starts over with whatever type is selected there.
                    graphData.mChartType = chartTypeCmbBox.SelectedIndex;
                    if (verticals != null)
                    {
                        int length = verticals.Length;
                        if (length > 0)
                        {
                            Array.Clear(verticals, 0, length);
                        }
                    }
                    plotListView.Items.Clear();
                    traceListBox.Items.Clear();
                    setAllTraceButtonEnable(false);
                    cancelTraceButton.Enabled = false;
                    addTraceButton.Enabled = true;
                    changeAppStatus(Status.waitTrace);
                    drawGraph(true);
                    return;
                }
                else
                {
                    sweep2Panel.Controls.Remove(graphData.mSweep2Label[selectedIndex]);
                    sweep2Panel.Controls.Remove(graphData.mSweep2TextBox[selectedIndex]);
                    graphData.deleteTrace(selectedIndex);
                    resetSweep2Controls(selectedIndex, traceCount);
                    // The new selection keeps position: deleting the first trace selects the new
                    // first, deleting the last selects the one before it, and deleting a middle
                    // trace keeps the index, which now holds the following trace.
                    if (selectedIndex == 0)
                    {
                        traceListBox.SetSelected(0, true);
                    }
                    else if (selectedIndex == traceCount - 1)
                    {
                        traceListBox.SetSelected(selectedIndex - 1, true);
                    }
                    else
                    {
                        traceListBox.SetSelected(selectedIndex, true);
                    }
                    // リストを再描画するために削除して再度追加する
                    for (int i = selectedIndex; i < traceCount - 2; i++)
                    {
                        // Items from the deleted position onward are renumbered, and then the
                        // surplus last entry is removed. With four traces and index 1 deleted, the
                        // list becomes 1, 2, 3.
                        traceListBox.Items[i] = i + 1;
                    }
                    traceListBox.Items.RemoveAt(traceCount - 1);
                    // Called directly because a middle deletion leaves the selected index
                    // unchanged, and the list then raises no event of its own.
                    traceListBox_SelectedIndexChanged(traceListBox, EventArgs.Empty);
                }

            }
            // Reached both after a multi-trace deletion and after the user cancels the
            // confirmation.
            if (this.getPlotPointNum() != graphData.getActivePlotsLength())
            {
                this.recalcAllPlot();
            }
        }
    }
}
