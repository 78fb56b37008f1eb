/*
 * Handles the main window's saving of projects and graphs, its menu commands for loading,
 * capturing, rotating, flipping and printing the graph image, switching the display language at
 * runtime, and converting older device projects. Most handlers work on shared form state: project,
 * graphData, licenseData, messageLang and the current Status held in appStatus. They then refresh
 * the view through drawGraph. Saving first copies control values into project and graphData, then
 * validates them, then hands them to RDProjManager. Language switching walks the whole control
 * tree and reapplies designer resources, keeping the runtime state those resources would
 * overwrite.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace MELLATIX
{
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region save & load

        //プロジェクトの再保存
        private void saveOverwriteRDMProj()
        {
            // Nothing is saved unless licenseData.isEnabledApp() allows it. saveRDMProj does not
            // check the license itself, so both save entry points guard it.
            if (this.licenseData.isEnabledApp()) {
                // A project that was never saved has no path, so overwriting falls back to the
                // Save As dialog.
                if (string.IsNullOrEmpty(this.projectPath)) {
                    //基本的に起こらないけど一応
                    this.saveAsRDMProj();
                } else {
                    // The confirmation shows the target path on its own line. Declining leaves the
                    // file and the window title untouched.
                    if (Util.showOKCancelDialog(this.messageLang.getString("TraM0029_overwrite") + Environment.NewLine + this.projectPath)) {
                        this.saveRDMProj(this.projectPath);
                    }
                }
            }

        }

        //プロジェクトの保存
        private void saveAsRDMProj()
        {
            if (this.licenseData.isEnabledApp()) {
                // The dialog is prefilled with the project name typed in nameTextBox. DefaultExt
                // adds .rdmproj when the user types no extension.
                this.saveFileDialog.FileName = this.nameTextBox.Text;
                this.saveFileDialog.DefaultExt = "rdmproj";
                this.saveFileDialog.Filter = "ELRAVO Project File|*.rdmproj";

                // Any dialog result other than Cancel, not only OK, goes on to save.
                if (this.saveFileDialog.ShowDialog() != DialogResult.Cancel) {
                    this.saveRDMProj(this.saveFileDialog.FileName);
                }
            }
        }

        //プロジェクトの保存
        private void saveRDMProj(string path)
        {
            //グラフリスト名は内部書き換えを避けるためセーブ時に反映
            //プロジェクト名
            this.project.setName(this.nameTextBox.Text);

            //チェックボックス
            this.project.setVisibleCheck(
                this.innerCheckBox.Checked,
                this.plotCheckBox.Checked,
                this.invalidCheckBox.Checked,
                this.traceLineMCheckBox.Checked,
                this.traceLineSCheckBox.Checked,
                this.lineValCheckBox.Checked,
                this.onlyValidCheckBox.Checked,
                this.csvRdoBtn.Checked,
                this.commaRdoBtn.Checked,
                this.verticalRdoBtn.Checked,
                this.chartCheckBox.Checked,
                this.openCheckBox.Checked);

            //固定値
            if (this.project.getProjectType() == ProjectType.X) {
                // Constant values live in the controls until saved. They are written back to a
                // graph only when exactly one graph is selected, so with zero or several selected
                // nothing is copied here.
                if (this.graphListView.SelectedItems.Count == 1) {
                    int index = this.graphListView.SelectedItems[0].Index;
                    this.saveConstValFromCompornent(index);
                }
            }

            //グラフの表示範囲
            if (this.project.getProjectType() == ProjectType.X) {
                // Axis range fields are copied as raw text without parsing, so whatever the boxes
                // hold is what gets saved.
                this.graphData.mXRangeMin = xRangeMinTextBox.Text;
                this.graphData.mXRangeMax = xRangeMaxTextBox.Text;
                this.graphData.mXRangeStep = xRangeStepTextBox.Text;
                this.graphData.mYRangeMin = yRangeMinTextBox.Text;
                this.graphData.mYRangeMax = yRangeMaxTextBox.Text;
                this.graphData.mYRangeStep = yRangeStepTextBox.Text;
            }

            //バリデーション
            string correctErrStr = this.project.isCorrectSign(this.messageLang);
            // isCorrectSign returns an empty or null string when the project passes. Otherwise its
            // message is shown and the user may still choose to save. The title is updated only
            // after the save call returns.
            if ((string.IsNullOrEmpty(correctErrStr) || Util.showOKCancelDialog(correctErrStr))) {
                RDProjManager rdProjManager = new RDProjManager();
                rdProjManager.saveRDProj(this.project, path, this.messageLang);
                this.setTitleText(path);
            }
        }

        //グラフの保存
        private void saveRDMGraph(bool isAllGraph)
        {
            // selIndex stays -1 unless exactly one graph is selected.
            int selIndex = -1;
            if (this.graphListView.SelectedItems.Count == 1) {
                selIndex = this.graphListView.SelectedItems[0].Index;
            }

            // The default file name is graph. A single-graph save with a selection uses that
            // graph's name instead.
            this.saveFileDialog.FileName = "graph";
            if (!isAllGraph && (selIndex != -1)) {
                this.saveFileDialog.FileName = this.project.getGraphName(selIndex);
            }
            this.saveFileDialog.DefaultExt = "rdmgraph";
            this.saveFileDialog.Filter = "ELRAVO Graph Data File|*.rdmgraph";

            // Only after the dialog is confirmed, and only for XDISCRETE projects with a single
            // selection, are the selected graph's constant values pulled from the controls.
            if (this.saveFileDialog.ShowDialog() != DialogResult.Cancel) {

                //固定値
                if ((this.project.getProjectType() == ProjectType.X) && (selIndex != -1)) {
                    this.saveConstValFromCompornent(selIndex);
                }
                // saveRDGraph receives -1 for the all-graphs case. It also receives -1 when a
                // single-graph save has no single selection: for example, two selected rows give
                // selIndex -1 and so saveGraphIndex -1.
                int saveGraphIndex = isAllGraph ? -1 : selIndex;

                RDProjManager rdProjManager = new RDProjManager();
                rdProjManager.saveRDGraph(
                    this.project, 
                    this.saveFileDialog.FileName, 
                    this.messageLang, saveGraphIndex);
            }
        }
        #endregion

        #region menu
        private void exportSingleGraphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The first exportGraph flag is false only for this single-graph item. Only the MOSFET
            // item passes true as the second flag.
            this.exportGraph(false, false);
        }

        private void exportAllGraphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.exportGraph(true, false);
        }

        private void exportAllGraphMOSFETToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The MOSFET export runs only when the device name is exactly MOSFET2; otherwise the
            // click does nothing.
            if (this.project.getDeviceName().Equals("MOSFET2")) {
                this.exportGraph(true, true);
            }
        }
        /// <summary>
        /// Shows and enables the four MOSFET export menu items only for an XDISCRETE project whose
        /// device is MOSFET2, matching the guard in the click handler.
        /// </summary>
        private void setMOSFETExportMenuEnable()
        {
            bool isEnable = false;
            if ((this.project.getProjectType() == ProjectType.X) &&
                    (this.project.getDeviceName().Equals("MOSFET2"))) {
                isEnable = true;
            }

            this.pExportAllGraphMOSFETToolStripMenuItem.Visible = isEnable;
            this.pExportAllGraphMOSFETToolStripMenuItem.Enabled = isEnable;

            this.gExportAllGraphMOSFETToolStripMenuItem.Visible = isEnable;
            this.gExportAllGraphMOSFETToolStripMenuItem.Enabled = isEnable;

            this.tExportAllGraphMOSFETToolStripMenuItem.Visible = isEnable;
            this.tExportAllGraphMOSFETToolStripMenuItem.Enabled = isEnable;

            this.dExportAllGraphMOSFETToolStripMenuItem.Visible = isEnable;
            this.dExportAllGraphMOSFETToolStripMenuItem.Enabled = isEnable;
        }
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.printGraphImg();
        }
        private void printGraphImg()
        {
            // Printing needs a loaded bitmap; without one the print dialog never opens. Confirming
            // the print dialog opens the preview rather than printing directly.
            if (this.graphData.mBmp != null) {
                if (printDialog.ShowDialog() == DialogResult.OK) {
                    // Mono's print dialog leaves a PrintControllerWithStatusDialog on the document, which
                    // Mono's preview prints through instead of previewing; a standard controller lets it preview.
                    this.printDocument.PrintController = new StandardPrintController();
                    this.printPreviewDialog.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Mono's preview ToolBar (hooked in the constructor; .NET's preview has a ToolStrip instead):
        /// its first button, print, only writes a line, so the document is printed here.
        /// </summary>
        private void printPreviewToolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            if (e.Button == ((ToolBar)sender).Buttons[0]) {
                this.printDocument.PrintController = new StandardPrintController();
                this.printDocument.Print();
            }
        }
        /// <summary>
        /// Draws the whole bitmap once at the page's top-left, at its own width and height, with no
        /// scaling to the margins. HasMorePages stays false, so exactly one page is produced.
        /// </summary>
        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Image imgToPrint = this.graphData.mBmp;

            int widthOfPageToPrint = imgToPrint.Width;
            int heightOfPageToPrint = imgToPrint.Height;

            //https://msdn.microsoft.com/ja-jp/library/system.drawing.graphics.drawimage(v=vs.110).aspx
            e.Graphics.DrawImage(
                imgToPrint,
                0,
                0,
                widthOfPageToPrint,
                heightOfPageToPrint);
        }
        private void pRangeCapMenuItem_Click(object sender, System.EventArgs e)
        {
            // In editProject status, a completed capture re-enters editProject before
            // drawGraph(true). In any other status only drawGraph(false) runs. A cancelled capture
            // draws nothing.
            if (appStatus == Status.editProject) {
                if (this.showCaptureForm()) {
                    this.changeAppStatus(Status.editProject);
                    this.drawGraph(true);
                }
            } else {
                if (this.showCaptureForm()) {
                    this.drawGraph(false);
                }
            }
        }

        private void magnifMenuItem_Click(object sender, System.EventArgs e)
        {
            // Order matters: the text box is set to 1.0 first, convertScaleVal reads it, and
            // scaleChange then applies it.
            this.gScaleTxtBox.Text = "1.0";
            this.convertScaleVal();
            this.scaleChange();
        }

        private void fitMenuItem_Click(object sender, System.EventArgs e)
        {
            this.fitWindow();
        }

        private void expandMenuItem_Click(object sender, System.EventArgs e)
        {
            // Expand and reduce share scaleUpDown, passing the same step with opposite sign.
            scaleUpDown(0.1);
        }

        private void reduceMenuItem_Click(object sender, System.EventArgs e)
        {
            this.scaleUpDown(-0.1);
        }

        private void gFileSelectMenuItem_Click(object sender, System.EventArgs e)
        {
            // FileName is cleared so an earlier selection does not carry over. The first filter
            // entry groups every supported extension.
            this.openFileDialog.FileName = "";
            this.openFileDialog.Filter = "All images|*.bmp;*.bib;*.jpg;*.jpeg;*.jpe;*.jfif;*.gif;*.png"
                    + "|Bitmap File(*.bmp;*.bib)|*.bmp;*.bib"
                    + "|JPEG(*.jpg;*.jpeg;*.jpe;*.jfif)|*.jpg;*.jpeg;*.jpe;*.jfif"
                    + "|GIF(*.gif)|*.gif"
                    + "|PNG(*.png)|*.png";



            if (this.openFileDialog.ShowDialog() == DialogResult.OK) {
                this.loadImageFile(this.openFileDialog.FileName);
                this.openFileDialog.InitialDirectory = "";
            }
        }

        private void gWindowCapMenuItem_Click(object sender, System.EventArgs e)
        {
            // Hiding the form keeps it out of the screen image; captureTimer then drives the
            // capture. Declining the countdown prompt shows a cancel notice instead.
            if (Util.showOKCancelDialog(this.messageLang.getString("CapM0001_countdown"))) {
                this.Hide();
                this.captureTimer.Enabled = true;
            } else {
                Util.showInfoMessage(this.messageLang.getString("CapM0002_capcancel"));
            }
        }

        private void gRangeCapMenuItem_Click(object sender, System.EventArgs e)
        {
            if (showCaptureForm()) {
                this.drawGraph(false);
            }
        }

        private void gClipBordMenuItem_Click(object sender, System.EventArgs e)
        {
            IDataObject iData = Clipboard.GetDataObject();
            // Only bitmap data is taken. Text or file lists on the clipboard leave the current
            // image unchanged.
            if (iData != null && iData.GetDataPresent(DataFormats.Bitmap)) {
                this.loadImageBmp((Bitmap)iData.GetData(DataFormats.Bitmap));
            }
        }

        private void gRotateMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.graphData.mBmp == null) {
                Util.showWarningMessage(this.messageLang.getString("TraE0001b_nonimage"));
            } else if (!this.showAngWindow) {
                new DLGAngleSetForm(this).ShowDialog();
            }

        }

        private void gFlipHrizontalMenuItem_Click(object sender, System.EventArgs e)
        {
            this.flipGraph(true);
        }

        private void gFlipVerticalMenuItem_Click(object sender, System.EventArgs e)
        {
            this.flipGraph(false);
        }

        private void flipGraph(bool isHorizontal)
        {
            if (this.graphData.mBmp == null) {
                Util.showWarningMessage(this.messageLang.getString("TraE0001a_nonimage")
                    + Environment.NewLine
                    + this.messageLang.getString("TraE0001b_nonimage"));
            } else if (Util.showOKCancelDialog(this.messageLang.getString("TraM0026_deletegraphtrace"))) {

                // The user must first accept that existing traces are discarded. The current
                // rotation is applied before scaledBmp is flipped, and both drawGraph variants are
                // redrawn afterwards.
                this.rotateGraph();
                this.loadImageBmp(this.graphData.getFlipedGraph(this.scaledBmp, isHorizontal));

                this.drawGraph(true);
                this.drawGraph(false);
            }
        }

        private void gCancelTrimMenuItem_Click(object sender, System.EventArgs e)
        {
            // Cancelling trimming restores the rectangle kept in tempRect and returns to
            // adjustArea. It re-enables the graph buttons and restores the menu caption that
            // trimming replaced.
            this.adjustingRect = this.tempRect;
            this.changeAppStatus(Status.adjustArea);
            this.setGraphBtnEnabled(true);
            this.drawGraph(true);
            this.drawGraph(false);

            this.gTrimmingMenuItem.Text = this.messageLang.getString("TrimM0001_starttrim");
            this.gCancelTrimMenuItem.Visible = false;
            this.setImageMenuItemEnable(true);
        }

        /// <summary>
        /// Switches all of the graph-area buttons on or off as one group.
        /// </summary>
        private void setGraphBtnEnabled(bool isEnabled)
        {
            this.showPictBtn.Enabled = isEnabled;
            this.savePictBtn.Enabled = isEnabled;
            this.sendPictBtn.Enabled = isEnabled;
            this.decideGraphAreaButton.Enabled = isEnabled;
            this.cancelAdjustButton.Enabled = isEnabled;
            this.threePButton.Enabled = isEnabled;
            this.areaDetectButton.Enabled = isEnabled;
            this.areaDetectFrameButton.Enabled = isEnabled;
        }

        //画面キャプチャを行う
        private void captureScreen(int x, int y, int width, int height)
        {
            //capture the screen.
            Bitmap bmp = new Bitmap(width, height);
            Graphics g = System.Drawing.Graphics.FromImage(bmp);
            //copy the capture to bitmap.
            Point destinationPoint = new Point(0, 0);
            Size s = new Size(width, height);
            Point sourcePoint = new System.Drawing.Point(x, y);
            // Graphics.CopyFromScreen takes the screen origin first. The point built from x and y
            // therefore selects the screen rectangle, and that rectangle lands at the bitmap's
            // top-left, filling exactly width by height pixels.
            g.CopyFromScreen(sourcePoint, destinationPoint, s);
            //release resource
            if (g != null)
                g.Dispose();

            // The captured bitmap is not disposed here; it is handed to loadImageBmp.
            this.loadImageBmp(bmp);
        }
        #endregion

        #region MenuSetting

        //文字列表示設定変更
        private void settingMenuItem_Click(object sender, System.EventArgs e)
        {
            // The settings dialog works on userSetting and messageLang. The UI is reloaded only
            // when the dialog reports isChanged.
            DLGSettingForm f = new DLGSettingForm(this.userSetting, this.messageLang);
            f.ShowDialog();

            //変更の場合応用する
            if (f.isChanged) {
                // The chart type index is saved first because setChartTypeCmbBox refills the list;
                // the same index is restored afterwards.
                int prevIndex = this.chartTypeCmbBox.SelectedIndex;

                ComponentResourceManager resources =
                    new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
                this.applyLanguage(this, resources);
                // The resources hide the developer controls again; start-up shows them for a developer licence.
                this.debugGraphDataButton.Visible = this.traceLineDCheckBox.Visible = this.axisCheckBox.Visible = this.licenseData.isEnabledDev();
                this.setChartTypeCmbBox();


                //コンポーネントリスト表示更新のためのタブ切り替え
                if (this.controlTab.SelectedIndex != 0) {
                    int tempIndex = this.controlTab.SelectedIndex;
                    this.controlTab.SelectedIndex = 0;
                    // Mono hides the graph list's header when its columns changed while the page was hidden;
                    // laying the list out again while page 0 is shown brings it back.
                    this.graphListView.BeginUpdate(); this.graphListView.EndUpdate();
                    this.controlTab.SelectedIndex = tempIndex;
                }

                this.chartTypeCmbBox.SelectedIndex = prevIndex;
                // The resources also hide the chart type panels and the MOSFET export items and reset the frame label.
                this.showChartTypePanel();
                this.setMOSFETExportMenuEnable();
                this.setCornerLabel(getRect(this.adjustingRect));
                this.setCompoLocation();
                // Re-entering the current status reapplies whatever that status sets on the
                // controls, after the resource pass.
                this.changeAppStatus(this.appStatus);
                Adjustment_ComponentLocation();
            }
        }

        //言語
        //デザイン時のリソースを適用してるをBaseLanguageに適用していく
        private void applyLanguage(Control parent, ComponentResourceManager resources)
        {
            // Walks the control tree depth-first and reapplies each control's designer resources
            // by name. It keeps the runtime state the resources would reset: checked state, the
            // gScaleTxtBox text, Enabled, and position and size.
            foreach (Control ctrl in parent.Controls) {
                bool checkRetVal = false;
                string tempScaleStr = "";
                if (ctrl.GetType().Equals(typeof(CheckBox))) {
                    checkRetVal = ((CheckBox)ctrl).Checked;
                } else if (ctrl.GetType().Equals(typeof(RadioButton))) {
                    checkRetVal = ((RadioButton)ctrl).Checked;
                } else if (ctrl.Name.Equals("gScaleTxtBox")) {
                    //プロジェクトファイル読み込み時等に上書きされないよう
                    //コントロールが持つプロパティより直接数値を記録させている
                    tempScaleStr = ((TextBox)ctrl).Text;
                } else if (ctrl.GetType().Equals(typeof(MenuStrip))) {
                    // Menu items are not in Controls, so each top-level item is handled by
                    // applyLanguageItem.
                    foreach (ToolStripMenuItem item in ((MenuStrip)ctrl).Items) {
                        this.applyLanguageItem(item, resources);
                    }

                } else if ((ctrl.GetType().Equals(typeof(ListView))) && ctrl.Name.Equals("graphListView")) {
                    foreach (ColumnHeader columnHolder in ((ListView)ctrl).Columns) {
                        Debug.WriteLine("List View pre-> " + columnHolder.Text);
                        // The graph list header toggles between its two hard-coded texts instead
                        // of being read from resources. Other columns use their resource entries.
                        if (columnHolder.Text.Equals("グラフ名")) {
                            columnHolder.Text = "Graph Name";
                        } else if (columnHolder.Text.Equals("Graph Name")) {
                            columnHolder.Text = "グラフ名";
                        } else {
                            resources.ApplyResources(columnHolder, "" + columnHolder.Name);
                        }
                        Debug.WriteLine("List View fix-> " + columnHolder.Text);
                    }

                } else if (ctrl.GetType().Equals(typeof(TabControl))) {
                    // Tab page captions are applied here, and the pages are reached again as
                    // children by the recursion below.
                    foreach (TabPage page in ((TabControl)ctrl).TabPages) {
                        resources.ApplyResources(page, "" + page.Name);
                    }
                }

                // Location and size are captured before ApplyResources and written back after it,
                // so the reload changes text but not the current layout. A menu strip keeps the height
                // it sizes itself to: on Mono, writing it back after the item texts changed adds the
                // strip's padding on every switch.
                bool tempEnabled = ctrl.Enabled;
                int tempLeft = ctrl.Left;
                int tempTop = ctrl.Top;
                int tempWidth = ctrl.Width;
                int tempHeight = ctrl.Height;

                resources.ApplyResources(ctrl, "" + ctrl.Name);

                ctrl.Left = tempLeft;
                ctrl.Top = tempTop;
                ctrl.Width = tempWidth;
                if (!ctrl.GetType().Equals(typeof(MenuStrip))) ctrl.Height = tempHeight;

                // Children are processed before Enabled is restored, so the whole subtree is
                // translated first.
                if (ctrl.HasChildren) {
                    this.applyLanguage(ctrl, resources);
                }

                ctrl.Enabled = tempEnabled;

                // Checked and the scale text are restored last, after the children, overwriting
                // whatever the resources set.
                if (ctrl.GetType().Equals(typeof(CheckBox))) {
                    ((CheckBox)ctrl).Checked = checkRetVal;
                } else if (ctrl.GetType().Equals(typeof(RadioButton))) {
                    ((RadioButton)ctrl).Checked = checkRetVal;
                } else if (ctrl.Name.Equals("gScaleTxtBox")) {
                    ((TextBox)ctrl).Text = tempScaleStr;
                }
            }
        }

        //メニュー用特別メソッド
        private void applyLanguageItem(ToolStripMenuItem parent, ComponentResourceManager resources)
        {
            // Translates menu items recursively through DropDownItems, skipping separators and
            // other non-menu items. Each item keeps its Enabled value across ApplyResources.
            bool tempEnabled = parent.Enabled;
            resources.ApplyResources(parent, "" + parent.Name);

            int itemIndex = 0;
            while (itemIndex < parent.DropDownItems.Count) {
                if (typeof(ToolStripMenuItem).Equals(parent.DropDownItems[itemIndex].GetType())) {
                    ToolStripMenuItem item = (ToolStripMenuItem)parent.DropDownItems[itemIndex];
                    this.applyLanguageItem(item, resources);
                }
                itemIndex++;
            }

            parent.Enabled = tempEnabled;
        }

        private void pConvertMos2MenuItem_Click(object sender, System.EventArgs e)
        {
            // Both conversion items share convertProject, naming the old device and the device it
            // becomes.
            this.convertProject("MOSFET", "MOSFET2");
        }

        private void pConvertDio2MenuItem_Click(object sender, System.EventArgs e)
        {
            this.convertProject("DIODE (not Protecting)", "DIODE2");
        }
        private void convertProject(string oldDeviceName, string newDeviceName)
        {
            // Conversion needs all of these: an XDISCRETE project with the exact old device name,
            // an XDiscrete license, graphData, an entry for the new device in deviceComboBox, and
            // the user's consent to replace the current project. If any check fails, nothing
            // happens.
            if ((this.project.getProjectType() == ProjectType.X) &&
                    (this.project.getDeviceName().Equals(oldDeviceName))) {
                if (this.licenseData.isXDiscrete()) {

                    //ライセンスの範囲内なら続行
                    if (this.graphData != null) {

                        int index = this.deviceComboBox.FindString(newDeviceName);
                        if ((index >= 0) && (Util.showOKCancelDialog(this.messageLang.getString("TraM0027_deletenowproj")))) {
                            //変換前のグラフ名の取得
                            string[] beforeNameArr = new string[this.project.getGraphCount()];
                            // Old graph names are captured before conversion so the report can
                            // pair them with the new names by position: entry 0 before with entry
                            // 0 after.
                            for (int i = 0; i < beforeNameArr.Length; i++) {
                                beforeNameArr[i] = this.project.getGraphNameOrder(i);
                            }

                            //実行
                            this.deviceComboBox.SelectedIndex = index;
                            // The combo selection changes first, then rxGenerator converts the
                            // project in place.
                            if (oldDeviceName.Equals("MOSFET")) {
                                this.rxGenerator.convertMosfet2(this.project);
                            } else if (oldDeviceName.Equals("DIODE (not Protecting)")) {
                                this.rxGenerator.convertDiode2(this.project);
                            }

                            // The constant controls are cleared and rebuilt from the first
                            // selected graph's data once conversion is done.
                            this.constPanel.Controls.Clear();
                            if (this.graphListView.SelectedItems.Count > 0) {
                                int selIndex = this.graphListView.SelectedItems[0].Index;
                                this.loadConstValFromGraphData(selIndex);
                            }
                            this.redrawGraphList();
                            this.setMOSFETExportMenuEnable();

                            //再表示
                            string showStr = this.messageLang.getString("TraM0031_mostomos2success") + Environment.NewLine
                                + "・" + oldDeviceName + " → " + newDeviceName + Environment.NewLine + Environment.NewLine;
                            for (int i = 0; i < this.project.getGraphCount(); i++) {
                                showStr += "・" + beforeNameArr[i] + " → "
                                    + this.project.getGraphNameOrder(i) + Environment.NewLine;
                            }
                            Util.showInfoMessage(showStr);
                        }
                    }

                }
            }
        }
        #endregion


        #region EventHundler
        /// <summary>
        /// Writes graphData, the current status name and separator lines to the debug log window.
        /// </summary>
        private void debugGraphDataButton_Click(object sender, System.EventArgs e)
        {
            CGraphData g = this.graphData;
            if (g == null) {
                this.debugLogForm.appendLogText("graphData is nullptr");
            } else {
                this.debugLogForm.appendLogText(g.toString());
            }

            this.debugLogForm.appendLogText("appStatus:" + this.getAppStatusStr() + Environment.NewLine);
            this.debugLogForm.appendLogText("-----------------------" + Environment.NewLine);
            this.debugLogForm.appendLogText("-----------------------" + Environment.NewLine);
            this.debugLogForm.appendLogText("-----------------------" + Environment.NewLine);
            return;
        }
        private string getAppStatusStr()
        {
            string strTemp;
            // Maps each Status to a display name for the debug log. default covers values outside
            // the enum.
            switch (this.appStatus) {
                case Status.nonImage: {
                    strTemp = "nonImage";
                    break;
                }
                case Status.adjustArea: {
                    strTemp = "adjustArea";
                    break;
                }
                case Status.trimming: {
                    strTemp = "trimming";
                    break;
                }
                case Status.threePoint: {
                    strTemp = "threePoint";
                    break;
                }
                case Status.leftRetry: {
                    strTemp = "leftRetry";
                    break;
                }
                case Status.rightRetry: {
                    strTemp = "rightRetry";
                    break;
                }
                case Status.leftDelete: {
                    strTemp = "leftDelete";
                    break;
                }
                case Status.rightDelete: {
                    strTemp = "rightDelete";
                    break;
                }
                case Status.newTrace: {
                    strTemp = "newTrace";
                    break;
                }
                case Status.anyPlot: {
                    strTemp = "anyPlot";
                    break;
                }
                case Status.addPlot: {
                    strTemp = "addPlot";
                    break;
                }
                case Status.waitTrace: {
                    strTemp = "waitTrace";
                    break;
                }
                case Status.selectPoint: {
                    strTemp = "selectPoint";
                    break;
                }
                case Status.connecting: {
                    strTemp = "connecting";
                    break;
                }
                case Status.editNumDef: {
                    strTemp = "editNumDef";
                    break;
                }
                case Status.editOption: {
                    strTemp = "editOption";
                    break;
                }
                case Status.editProject: {
                    strTemp = "editProject";
                    break;
                }
                case Status.checkLog: {
                    strTemp = "checkLog";
                    break;
                }
                case Status.traceAreaSelect: {
                    strTemp = "traceAreaSelect";
                    break;
                }
                case Status.areaTrace: {
                    strTemp = "areTrace";
                    break;
                }
                case Status.deleteAreaSelect: {
                    strTemp = "deleteAreaSelect";
                    break;
                }
                default: {
                    strTemp = "default";
                    break;
                }
            }
            return strTemp;
        }


        private void label27_Click(object sender, System.EventArgs e)
        {
        }

        private void verticalRdoBtn_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void textBox1_TextChanged(object sender, System.EventArgs e)
        {
        }

        private void exportInfoText_TextChanged(object sender, System.EventArgs e)
        {
        }

        private void label18_Click(object sender, System.EventArgs e)
        {
        }

        private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void blackFitCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void smoothFilterNumBox_ValueChanged(object sender, System.EventArgs e)
        {
        }
        #endregion


        private void projectPage_Click(object sender, EventArgs e)
        {

        }

        private void OptionLabel_Click(object sender, EventArgs e)
        {

        }
        #region Status
		/// <summary>
		/// The main window's interaction modes, held in appStatus. Many handlers branch on the
		/// current value, and changeAppStatus moves between them.
		/// </summary>
		private enum Status
        {
        	nonImage,
        	adjustArea, //グラフ部分の四角を調整
            trimming,
            threePoint,
            leftRetry,
            rightRetry,
            leftDelete,
            rightDelete,
            newTrace,
            anyPlot,
            addPlot,
            waitTrace,
            selectPoint,
            connecting,
            editNumDef,
            editOption,
            editProject,
            checkLog,
            traceAreaSelect,
            areaTrace,
            deleteAreaSelect
        }
        #endregion

        protected override void Dispose( bool disposing )
        {
            // When disposing, disposeComponents runs first and base.Dispose(true) sits in finally,
            // so the base form is disposed even if disposeComponents throws.
            if( disposing )
            {
                try {
                    this.disposeComponents();
                } finally {
                    base.Dispose( true );
                }
            } else {
                base.Dispose( false );
            }
        }

    }
}
