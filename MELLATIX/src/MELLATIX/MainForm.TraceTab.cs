/*
 * Handles the trace tab of the main form: starting, redoing, cancelling, connecting and deleting
 * traces, reordering them, selecting and nudging plot points, and switching the chart type. Nearly
 * every handler first compares getPlotPointNum() with graphData.getActivePlotsLength() and calls
 * recalcAllPlot() when they differ, so edits never run on a stale plot set. Editing modes take a
 * snapshot with graphData.storeTemp() before changeAppStatus() switches the mode. cancelTrace()
 * reloads that snapshot with loadTemp() and returns to waitTrace. Chart type 0 takes its point
 * count from plotNumBox, type 1 keeps an explicit point list, and type 2 sets up an ISO pulse.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Management;
using System.Xml.Serialization;

namespace MELLATIX
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region イベント
        /// <summary>
        /// Starts a trace over: it syncs the plot count, snapshots the graph for cancelTrace, and
        /// clears the active trace and the verticals array. On the list chart (type 1) it also
        /// snapshots the plot points with storeTempPlot and relabels the add button as "finish",
        /// entering anyPlot mode. Other chart types enter newTrace mode.
        /// </summary>
        private void reTraceButton_Click(object sender, System.EventArgs e)
        {
            // If the counts differ the plots are recalculated before storeTemp, so the snapshot
            // holds a consistent point set.
            if (getPlotPointNum() != graphData.getActivePlotsLength())
            {
                recalcAllPlot();
            }
            graphData.storeTemp();

            //アクティブトレースの初期化
            graphData.initActiveTrace();
            // verticals may not exist yet; only an existing array is zeroed in place.
            if (verticals != null)
            {
                Array.Clear(verticals, 0, verticals.Length);
            }

            if (graphData.mChartType == 1)
            {
                // cancelTrace reloads this plot snapshot with loadTempPlot only while the status
                // is anyPlot, which is set a few lines below.
                graphData.storeTempPlot();
                graphData.initActivePlot();
                updateActivePlot();
                // setAllTraceButtonEnable(false) also disables the add and cancel buttons, so
                // those are re-enabled right after for the user to finish or abort.
                setAllTraceButtonEnable(false);
                plotListView.Items.Clear();
                connectPoints.Clear();
                connectAddIndex.Clear();
                setAllTraceButtonEnable(false);
                addTraceButton.Enabled = true;
                cancelTraceButton.Enabled = true;
                // The add button is relabeled here; cancelTrace sets it back to the "add trace"
                // text.
                addTraceButton.Text = messageLang.getString("TraB0001_fintrace");

                reTraceButton.Enabled = false;
                upTraceButton.Enabled = false;
                downTraceButton.Enabled = false;
                changeAppStatus(Status.anyPlot);
            }
            else
            {
                updateActivePlot();
                changeAppStatus(Status.newTrace);
                setAllTraceButtonEnable(false);
                cancelTraceButton.Enabled = true;
            }
            // This must come after the setAllTraceButtonEnable calls, which always call
            // setPlotModeButtonEnable(true); running it last leaves plotNumBox read-only and the
            // plot retry and add point buttons off during the retrace.
            setPlotModeButtonEnable(false);
            drawGraph(true);
        }

        private void cancelTraceButton_Click(object sender, System.EventArgs e)
        {
            cancelTrace();
        }

        /// <summary>
        /// Undoes the current edit mode. It reloads the snapshot, resyncs the plot count, restores
        /// the button states that fit the mode, and ends in waitTrace with a full redraw.
        /// </summary>
        private void cancelTrace()
        {
            bool hasPlots;
            // In the two area-select modes the loadTemp snapshot is not reloaded, even though the
            // area handlers call storeTemp before entering them.
            if (appStatus != Status.traceAreaSelect && appStatus != Status.deleteAreaSelect)
            {
                graphData.loadTemp();
            }
            // This runs after loadTemp, so the recalculation works on the restored data.
            if (getPlotPointNum() != graphData.getActivePlotsLength())
            {
                recalcAllPlot();
            }
            // anyPlot is the list-chart retrace mode set by reTraceButton_Click after
            // storeTempPlot; this branch restores those saved points and the "add trace" label.
            if (appStatus == Status.anyPlot)
            {
                graphData.loadTempPlot();
                updateActivePlot();
                setAllTraceButtonEnable(false);
                cancelTraceButton.Enabled = false;
                addTraceButton.Enabled = true;
                reTraceButton.Enabled = true;
                deleteTraceButton.Enabled = true;
                traceListBox.Enabled = true;
                upTraceButton.Enabled = true;
                downTraceButton.Enabled = true;
                chartTypeCmbBox.Enabled = true;
                // With an empty point list, the add point button, the move buttons and the list
                // itself stay disabled.
                hasPlots = plotListView.Items.Count > 0;
                addPointButton.Enabled = hasPlots;
                setPlotMoveUIEnabled(hasPlots);
                plotListView.Enabled = hasPlots;
                addTraceButton.Text = messageLang.getString("TraB0002_addtrace");
            }
            else
            {
                // In every other mode the trace tools are re-enabled, and the connect button goes
                // back to its "start" label in case connecting was cancelled.
                updateActivePlot();
                setAllTraceButtonEnable(true);
                cancelTraceButton.Enabled = false;
                connectLineButton.Text = messageLang.getString("TraB0003_connectstart");
            }
            changeAppStatus(Status.waitTrace);
            drawGraph(true);
        }

        /// <summary>
        /// Toggles connect mode by comparing the button text with the localized "start" and
        /// "finish" strings. Start snapshots the graph, enters connecting mode and clears the
        /// collected connectPoints and connectAddIndex. Finish calls compMissingTrace, returns to
        /// waitTrace and redraws. If the text matches neither string, only the button disabling
        /// below takes effect.
        /// </summary>
        private void connectLineButton_Click(object sender, System.EventArgs e)
        {
            if (getPlotPointNum() != graphData.getActivePlotsLength())
            {
                recalcAllPlot();
                drawGraph(true);
                updateActivePlot();
            }
            // This disables the connect button too; the start branch turns it back on so the same
            // button can finish the operation.
            setAllTraceButtonEnable(false);
            cancelTraceButton.Enabled = true;
            if (connectLineButton.Text.Equals(messageLang.getString("TraB0003_connectstart")))
            {
                graphData.storeTemp();
                changeAppStatus(Status.connecting);
                connectLineButton.Text = messageLang.getString("TraB0004_connectfinish");
                connectPoints.Clear();
                connectAddIndex.Clear();
                setAllTraceButtonEnable(false);
                connectLineButton.Enabled = true;

            }
            else if (connectLineButton.Text.Equals(messageLang.getString("TraB0004_connectfinish")))
            {
                // Finishing clears the collected points before compMissingTrace runs;
                // updateActivePlot and drawGraph then show the result.
                changeAppStatus(Status.waitTrace);
                connectLineButton.Text = messageLang.getString("TraB0003_connectstart");
                connectPoints.Clear();
                connectAddIndex.Clear();
                setAllTraceButtonEnable(true);
                cancelTraceButton.Enabled = false;
                // Called after setAllTraceButtonEnable(true) and before updateActivePlot, so the
                // plot list and the drawing reflect the completed trace.
                graphData.compMissingTrace();
                updateActivePlot();
                drawGraph(true);
            }
        }

        /// <summary>
        /// The six retry and delete handlers share one pattern: sync the plot count (redrawing if
        /// it changed), snapshot with storeTemp so cancelTrace can restore, set the mode, and leave
        /// only the cancel button usable. This one enters leftRetry.
        /// </summary>
        private void leftRetryButton_Click(object sender, System.EventArgs e)
        {
            if (getPlotPointNum() != graphData.getActivePlotsLength())
            {
                recalcAllPlot();
                drawGraph(true);
                updateActivePlot();
            }
            graphData.storeTemp();
            changeAppStatus(Status.leftRetry);
            setAllTraceButtonEnable(false);
            cancelTraceButton.Enabled = true;
        }

        /// <summary>
        /// Same pattern as the left retry handler, entering rightRetry mode.
        /// </summary>
        private void rightRetryButton_Click(object sender, System.EventArgs e)
        {
            if (getPlotPointNum() != graphData.getActivePlotsLength())
            {
                recalcAllPlot();
                drawGraph(true);
                updateActivePlot();
            }
            graphData.storeTemp();
            changeAppStatus(Status.rightRetry);
            setAllTraceButtonEnable(false);
            cancelTraceButton.Enabled = true;
        }

        /// <summary>
        /// Same pattern, entering traceAreaSelect.
        /// </summary>
        private void areaRetryButton_Click(object sender, System.EventArgs e)
        {
            if (getPlotPointNum() != graphData.getActivePlotsLength())
            {
                recalcAllPlot();
                drawGraph(true);
                updateActivePlot();
            }
            graphData.storeTemp();
            // cancelTrace does not call loadTemp while the status is traceAreaSelect, so
            // cancelling in this mode keeps the current data instead of this snapshot.
            changeAppStatus(Status.traceAreaSelect);
            setAllTraceButtonEnable(false);
            cancelTraceButton.Enabled = true;
        }

        /// <summary>
        /// Same pattern, entering leftDelete mode.
        /// </summary>
        private void leftDeleteButton_Click(object sender, System.EventArgs e)
        {
            if (getPlotPointNum() != graphData.getActivePlotsLength())
            {
                recalcAllPlot();
                drawGraph(true);
                updateActivePlot();
            }
            graphData.storeTemp();
            changeAppStatus(Status.leftDelete);
            setAllTraceButtonEnable(false);
            cancelTraceButton.Enabled = true;
        }

        /// <summary>
        /// Same pattern, entering rightDelete mode.
        /// </summary>
        private void rightDeleteButton_Click(object sender, System.EventArgs e)
        {
            if (getPlotPointNum() != graphData.getActivePlotsLength())
            {
                recalcAllPlot();
                drawGraph(true);
                updateActivePlot();
            }
            graphData.storeTemp();
            changeAppStatus(Status.rightDelete);
            setAllTraceButtonEnable(false);
            cancelTraceButton.Enabled = true;
        }

        /// <summary>
        /// Same pattern, entering deleteAreaSelect; as with area retry, cancelTrace skips loadTemp
        /// in this mode.
        /// </summary>
        private void areaDeleteButton_Click(object sender, System.EventArgs e)
        {
            if (getPlotPointNum() != graphData.getActivePlotsLength())
            {
                recalcAllPlot();
                drawGraph(true);
                updateActivePlot();
            }
            graphData.storeTemp();
            changeAppStatus(Status.deleteAreaSelect);
            setAllTraceButtonEnable(false);
            cancelTraceButton.Enabled = true;
        }

        /// <summary>
        /// Moves the selected trace one place toward the top of the list (index minus one).
        /// </summary>
        private void upTraceButton_Click(object sender, System.EventArgs e)
        {
            moveTraceOrder(-1);
        }

        private void downTraceButton_Click(object sender, System.EventArgs e)
        {
            moveTraceOrder(1);
        }

        /// <summary>
        /// Swaps the selected trace with its neighbour at selectedIndex + moveVal and keeps it
        /// selected.
        /// </summary>
        private void moveTraceOrder(int moveVal)
        {
            // Needs exactly one selected trace and at least two traces, otherwise nothing happens.
            if (traceListBox.SelectedItems.Count == 1 && graphData.getTraceCount() >= 2)
            {
                int selectedIndex = traceListBox.SelectedIndex;
                int index = selectedIndex + moveVal;
                // Moves past either end are ignored; with 3 traces, moving index 2 down gives 3,
                // and moving index 0 up gives -1, so both are rejected.
                if (index >= 0 && index < graphData.getTraceCount())
                {
                    graphData.swapTracePlot(selectedIndex, index);
                    // Setting SelectedIndex raises traceListBox_SelectedIndexChanged, which makes
                    // the moved trace active, refreshes the plot list and redraws; Select() then
                    // gives the list focus.
                    traceListBox.SelectedIndex = index;
                    traceListBox.Select();
                }
            }
        }

        /// <summary>
        /// Makes the selected trace active, clears the verticals, refreshes the plot list, returns
        /// to waitTrace, and sets buttons by chart type. activeTraceNo becomes -1 when nothing is
        /// selected.
        /// </summary>
        private void traceListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The count check runs only for the linear chart; on the list chart getPlotPointNum
            // returns getActivePlotsLength itself whenever traces exist.
            if (graphData.mChartType == 0 && getPlotPointNum() != graphData.getActivePlotsLength())
            {
                recalcAllPlot();
            }
            graphData.activeTraceNo = traceListBox.SelectedIndex;
            if (verticals != null)
            {
                Array.Clear(verticals, 0, verticals.Length);
            }
            updatePlotList();
            changeAppStatus(Status.waitTrace);
            // Chart types other than 0 and 1 get no button changes here, only the common steps and
            // the redraw.
            switch (graphData.mChartType)
            {
            case 0:
                {
                    setAllTraceButtonEnable(true);
                    cancelTraceButton.Enabled = false;
                    break;
                }
            // The list chart keeps the add, retrace, delete and reorder controls but turns off the
            // other trace tools (connect, left/right/area retry and delete).
            case 1:
                {
                    setTraceButtonEnable(false);
                    chartTypeCmbBox.Enabled = true;
                    addTraceButton.Enabled = true;
                    reTraceButton.Enabled = true;
                    deleteTraceButton.Enabled = true;
                    traceListBox.Enabled = true;
                    upTraceButton.Enabled = true;
                    downTraceButton.Enabled = true;
                    // With no points in the list, the add point and move controls and the list
                    // stay disabled.
                    bool hasPlots = plotListView.Items.Count > 0;
                    addPointButton.Enabled = hasPlots;
                    setPlotMoveUIEnabled(hasPlots);
                    plotListView.Enabled = hasPlots;
                    break;
                }
            }
            drawGraph(true);
        }

        /// <summary>
        /// Turns the chosen list row into the active point index and enters selectPoint mode; with
        /// no selection it clears the active point and returns to waitTrace. In both cases
        /// drawActivePlot redraws the highlight.
        /// </summary>
        private void plotListView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (getPlotPointNum() != graphData.getActivePlotsLength())
            {
                recalcAllPlot();
                updateActivePlot();
            }
            if (plotListView.SelectedItems.Count > 0)
            {
                // Row text is a 1-based point number; it is parsed straight into activePlotPointNo
                // and then decremented, so row "5" gives index 4. If parsing fails, TryParse
                // stores 0 and the result is -1, the same value as "no point".
                int.TryParse(plotListView.SelectedItems[0].Text, out graphData.activePlotPointNo);
                graphData.activePlotPointNo--;
                setPlotMoveUIEnabled(true);
                changeAppStatus(Status.selectPoint);
                if (graphData.mChartType == 1)
                {
                    deletePointButton.Enabled = true;
                }
            }
            else
            {
                // The move buttons stay enabled even without a selection; the move methods
                // themselves do nothing when no row is selected.
                setPlotMoveUIEnabled(true);
                graphData.activePlotPointNo = -1;
                changeAppStatus(Status.waitTrace);
            }
            drawActivePlot();
        }

        /// <summary>
        /// Applies the point count again on request. It needs at least one trace, marks the count
        /// as user-edited, recalculates if the count differs, and refreshes the list and drawing.
        /// </summary>
        private void plotRetryButton_Click(object sender, System.EventArgs e)
        {
            if (graphData.getTraceCount() >= 1)
            {
                graphData.isEditedPlotNum = true;
                if (getPlotPointNum() != graphData.getActivePlotsLength())
                {
                    recalcAllPlot();
                }
                updatePlotList();
                drawGraph(true);
            }
        }

        /// <summary>
        /// Stores the axis checkbox in isXLinear and always recalculates, unlike the count-mismatch
        /// checks elsewhere. While changingGraph is true the event is ignored.
        /// </summary>
        private void xLinearCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!changingGraph)
            {
                graphData.isXLinear = xLinearCheckBox.Checked;
                recalcAllPlot();
                updatePlotList();
                drawGraph(true);
            }
        }

        private void upPlotBtn_Click(object sender, System.EventArgs e)
        {
            movePlotUp();
        }

        private void downPlotBtn_Click(object sender, System.EventArgs e)
        {
            movePlotDown();
        }

        /// <summary>
        /// timer1 runs only while the up button is held (see the MouseDown/MouseUp handlers),
        /// repeating the move on each tick; the click handler adds one more move on release.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            movePlotUp();
        }

        private void timer2_Tick(object sender, System.EventArgs e)
        {
            movePlotDown();
        }


        /// <summary>
        /// Guard for the point-move and step handlers. When the counts differ, it recalculates,
        /// clears the active point and the list selection, redraws and returns false, so the caller
        /// skips the move instead of using a row index from the old list.
        /// </summary>
        private bool checkMovePlot()
        {
            if (getPlotPointNum() != graphData.getActivePlotsLength())
            {
                recalcAllPlot();
                changeAppStatus(Status.waitTrace);
                graphData.activePlotPointNo = -1;
                plotListView.SelectedItems.Clear();
                drawGraph(true);
                updatePlotList();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Moves the active point by -1 through graphData.movePlotPoint and then reselects the same
        /// row index, so holding the button keeps acting on that row.
        /// </summary>
        private void movePlotUp()
        {
            if (checkMovePlot() && plotListView.SelectedItems.Count >= 1)
            {
                // The row index is read before the update and redraw, because the selection is
                // restored from it afterwards.
                int item = plotListView.SelectedItems[0].Index;
                graphData.movePlotPoint(-1);
                updateActivePlot();
                drawGraph(true);
                // Setting Selected raises plotListView_SelectedIndexChanged, which reads the row
                // number back into activePlotPointNo.
                plotListView.Items[item].Selected = true;
            }
        }

        private void movePlotDown()
        {
            if (checkMovePlot() && plotListView.SelectedItems.Count >= 1)
            {
                int item = plotListView.SelectedItems[0].Index;
                graphData.movePlotPoint(1);
                updateActivePlot();
                drawGraph(true);
                plotListView.Items[item].Selected = true;
            }
        }

        /// <summary>
        /// Starts repeating upward moves while the button is held; MouseUp stops them.
        /// </summary>
        private void upPlotBtn_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            timer1.Enabled = true;
        }

        private void upPlotBtn_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            timer1.Enabled = false;
        }

        private void downPlotBtn_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            timer2.Enabled = true;
        }

        private void downPlotBtn_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            timer2.Enabled = false;
        }

        /// <summary>
        /// Selects the previous row, clamped at the first; on row 0 the target -1 is clamped to 0,
        /// so row 0 stays selected.
        /// </summary>
        private void leftPlotBtn_Click(object sender, System.EventArgs e)
        {
            int clampedIndex;
            if (checkMovePlot() && plotListView.SelectedItems.Count >= 1)
            {
                int item = plotListView.SelectedItems[0].Index - 1;
                if (item >= 0)
                {
                    clampedIndex = item;
                }
                else
                {
                    clampedIndex = 0;
                }
                item = clampedIndex;
                plotListView.Items[item].Selected = true;
            }
        }

        /// <summary>
        /// Selects the next row, clamped at the last; with 10 rows, row 9 + 1 = 10 is clamped to 9.
        /// </summary>
        private void rightPlotBtn_Click(object sender, System.EventArgs e)
        {
            if (checkMovePlot() && plotListView.SelectedItems.Count >= 1)
            {
                int item = plotListView.SelectedItems[0].Index + 1;
                if (item > plotListView.Items.Count - 1)
                {
                    item = plotListView.Items.Count - 1;
                }
                plotListView.Items[item].Selected = true;
            }
        }

        /// <summary>
        /// Returns the number of plot points the current settings call for; the handlers compare it
        /// with getActivePlotsLength() to decide whether to recalculate.
        /// </summary>
        private int getPlotPointNum()
        {
            int pointNum = 0;
            // For non-ISO projects: the linear chart uses plotNumBox, the list chart uses the
            // current point count (0 with no traces), and any other chart type gives 0.
            if (project.getProjectType() != ProjectType.ISO7637_2)
            {
                int chartType = graphData.mChartType;
                if (chartType == 0)
                {
                    pointNum = (int)plotNumBox.Value;
                }
                else if (chartType == 1)
                {
                    if (graphData.getTraceCount() < 1)
                    {
                        pointNum = 0;
                    }
                    else
                    {
                        pointNum = graphData.getActivePlotsLength();
                    }
                }
            }
            else
            {
                // ISO 7637-2 projects use a fixed count per pulse type: 7 for type 2, 3 for types
                // 3 and 4, and 4 for every other value.
                int pulseType = graphData.mPulseType;
                if (pulseType == 2)
                {
                    pointNum = 7;
                }
                else if (pulseType == 3 || pulseType == 4)
                {
                    pointNum = 3;
                }
                else
                {
                    pointNum = 4;
                }
            }
            return pointNum;
        }

        /// <summary>
        /// Turns the image-related menu items on or off together.
        /// </summary>
        private void setImageMenuItemEnable(bool flag)
        {
            gFileSelectMenuItem.Enabled = flag;
            gClipBordMenuItem.Enabled = flag;
            gWindowCapMenuItem.Enabled = flag;
            gRangeCapMenuItem.Enabled = flag;
            gRotateMenuItem.Enabled = flag;
            gFlipHrizontalMenuItem.Enabled = flag;
            gFlipVerticalMenuItem.Enabled = flag;
        }

        /// <summary>
        /// 全てのトレースボタンのイネーブル状態を変更
        /// </summary>
        /// <param name="flag">true:有効、false:無効</param>
        private void setAllTraceButtonEnable(bool flag)
        {
            // トレース設定のボタンのイネーブルを変更
            setTraceButtonEnable(flag);
            // プロット設定のボタンのイネーブルを変更
            setPlotButtonEnable(flag);
            // Whatever the flag, the plot mode controls are set as if enabled, so callers that
            // need plotNumBox locked must call setPlotModeButtonEnable(false) after this.
            setPlotModeButtonEnable(true);
            // setPlotButtonEnable may have just turned this on; delete point is enabled again only
            // by selecting a row on the list chart.
            deletePointButton.Enabled = false;
        }

        /// <summary>
        /// トレース設定のボタンのイネーブル状態を変更
        /// </summary>
        /// <param name="flag">true:有効、false:無効</param>
        private void setTraceButtonEnable(bool flag)
        {
            // 線形指定
            chartTypeCmbBox.Enabled = flag;
            // 再入力
            reTraceButton.Enabled = flag;

            // 追加入力
            addTraceButton.Enabled = flag;

            // 削除
            deleteTraceButton.Enabled = flag;

            // 捕間
            connectLineButton.Enabled = flag;

            // 左方向入力
            leftRetryButton.Enabled = flag;

            // 右方向入力
            rightRetryButton.Enabled = flag;

            // 範囲指定入力
            areaRetryButton.Enabled = flag;

            // トレース消滅（左方向）
            leftDeleteButton.Enabled = flag;

            // トレース消滅（右方向）
            rightDeleteButton.Enabled = flag;

            // トレース消滅（範囲指定）
            areaDeleteButton.Enabled = flag;

            // トレース順番入れ替えリスト
            traceListBox.Enabled = flag;
            //　トレース上移動
            upTraceButton.Enabled = flag;
            //  トレース下移動
            downTraceButton.Enabled = flag;

            //　黒点描線
            blackFitCheckBox.Enabled = flag;
        }

        /// <summary>
        /// プロット設定のボタンのイネーブル状態を変更
        /// </summary>
        /// <param name="flag">true:有効、false:無効</param>
        private void setPlotButtonEnable(bool flag)
        {
            // プロット再設定
            plotRetryButton.Enabled = flag;

            // 指定点設定
            recomPlotRdoBtn.Enabled = flag;

            // 追加
            addPointButton.Enabled = flag;

            // 削除
            deletePointButton.Enabled = flag;

            // プロット点リスト
            plotListView.Enabled = flag;
            // The move controls follow the same flag as the other plot buttons.
            setPlotMoveUIEnabled(flag);
        }

        /// <summary>
        /// プロット設定のボタンのイネーブル状態を変更
        /// </summary>
        /// <param name="flag">true:有効、false:無効</param>
        private void setPlotModeButtonEnable(bool flag)
        {
            // ReadOnly is simply the inverse of flag.
            if (flag)
            {
                plotNumBox.ReadOnly = false;
            }
            else
            {
                plotNumBox.ReadOnly = true;
            }
            // The count box spins (Increment 1) with a normal background only when it is editable
            // and the chart is linear; otherwise Increment 0 and the control colour make it look
            // inactive.
            if (!plotNumBox.ReadOnly && graphData.mChartType == 0)
            {
                plotNumBox.Increment = 1;
                plotNumBox.BackColor = SystemColors.Window;
            }
            else
            {
                plotNumBox.Increment = 0;
                plotNumBox.BackColor = SystemColors.Control;
            }
            // When enabling: the linear chart allows count entry and plot retry but not add point,
            // and the list chart does the reverse, enabling add point only if points exist. Other
            // chart types get no change beyond ReadOnly and colour.
            if (flag)
            {
                int chartType = graphData.mChartType;
                if (chartType == 0)
                {
                    plotNumBox.Enabled = true;
                    plotRetryButton.Enabled = true;
                    addPointButton.Enabled = false;
                    return;
                }
                else if (chartType == 1)
                {
                    plotNumBox.Enabled = false;
                    plotRetryButton.Enabled = false;
                    addPointButton.Enabled = graphData.getActivePlotsLength() > 0;
                    return;
                }
            }
            else
            {
                // When disabling, all three controls are turned off whatever the chart type.
                plotNumBox.Enabled = false;
                plotRetryButton.Enabled = false;
                addPointButton.Enabled = false;
            }
        }

        /// <summary>
        /// Enables or disables the move label and the four move buttons together.
        /// </summary>
        private void setPlotMoveUIEnabled(bool flag)
        {
            movePointLabel.Enabled = flag;
            upPlotBtn.Enabled = flag;
            downPlotBtn.Enabled = flag;
            leftPlotBtn.Enabled = flag;
            rightPlotBtn.Enabled = flag;
        }

        /// <summary>
        /// Shows or hides the move label and the four move buttons together; showChartTypePanel
        /// hides them for ISO projects.
        /// </summary>
        private void setPlotMoveUIVisible(bool flag)
        {
            movePointLabel.Visible = flag;
            upPlotBtn.Visible = flag;
            downPlotBtn.Visible = flag;
            leftPlotBtn.Visible = flag;
            rightPlotBtn.Visible = flag;
        }

        /// <summary>
        /// Sets all four edge radio buttons to the same Checked value; false clears them all.
        /// </summary>
        private void setGraphRadioBtnChecked(bool flag)
        {
            topRadioButton.Checked = flag;
            bottomRadioButton.Checked = flag;
            leftRadioButton.Checked = flag;
            rightRadioButton.Checked = flag;
        }

        private void setGraphArrowButtonEnable(bool flag)
        {
            upArrowButton.Enabled = flag;
            downArrowButton.Enabled = flag;
            leftArrowButton.Enabled = flag;
            rightArrowButton.Enabled = flag;
            decideGraphAreaButton.Enabled = flag;
            cancelAdjustButton.Enabled = flag;
            threePButton.Enabled = flag;
            areaDetectButton.Enabled = flag;
            areaDetectFrameButton.Enabled = flag;
        }

        /// <summary>
        /// Sets the edge radio buttons' Checked and Enabled state and the graph-area adjust buttons
        /// in one call.
        /// </summary>
        private void setGraphBtnChecked(bool flag)
        {
            setGraphRadioBtnChecked(flag);
            setGraphArrowButtonEnable(flag);

            leftRadioButton.Enabled = flag;
            rightRadioButton.Enabled = flag;
            topRadioButton.Enabled = flag;
            bottomRadioButton.Enabled = flag;
        }

        private void plotNumBox_TextChanged(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// If the user leaves the count box blank, its text is restored from the stored Value so
        /// the box never stays empty.
        /// </summary>
        private void plotNumBox_Leave(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(plotNumBox.Text))
            {
                plotNumBox.Text = plotNumBox.Value.ToString();
            }
        }

        /// <summary>
        /// Enter applies the typed point count the same way as the plot retry button, but without
        /// that button's check for at least one trace.
        /// </summary>
        private void plotNumBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                graphData.isEditedPlotNum = true;
                if (getPlotPointNum() != graphData.getActivePlotsLength())
                {
                    recalcAllPlot();
                }
                updatePlotList();
                drawGraph(true);
            }
        }

        private void chartTypeCmbBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Switches the chart type after a confirmation. When traces exist, the user must confirm
        /// deleting them all. With no traces, confirmation is asked only when an image is loaded
        /// and the switch is from type 0 or 1 to type 2. If the user cancels, the combo goes back
        /// to the current type.
        /// </summary>
        private void chartTypeCmbBox_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Without an enabled licence the selection change is not applied.
            if (licenseData.isEnabledApp())
            {
                int chartType = graphData.mChartType;
                // chartType holds the previous type for the whole method; mChartType is only
                // updated further down.
                if (graphData.getTraceCount() <= 0)
                {
                    if (graphData.mBmp != null && chartTypeCmbBox.SelectedIndex == 2
                        && (chartType == 0 || chartType == 1) && !Util.showOKCancelDialog(messageLang.getString("TraM0019_deletegraph")))
                    {
                        chartTypeCmbBox.SelectedIndex = graphData.mChartType;
                        return;
                    }
                }
                else if (!Util.showOKCancelDialog(messageLang.getString("TraM0010_deletealltra")))
                {
                    // Declining resets the combo to the stored type and leaves traces and the
                    // chart type as they were.
                    chartTypeCmbBox.SelectedIndex = graphData.mChartType;
                    return;
                }

                // These resets run while mChartType is still the old type, so
                // setPlotModeButtonEnable (called through setAllTraceButtonEnable) uses the old
                // type's rules.
                if (graphData.getTraceCount() > 0)
                {
                    initTraceVar();
                    graphData.mSweep2TextBox[0].Enabled = lineValCheckBox.Checked;
                    updatePlotList();
                    setAllTraceButtonEnable(false);
                    changeAppStatus(Status.waitTrace);
                    drawGraph(true);
                }
                else
                {
                    setTraceButtonEnable(false);
                    addTraceButton.Enabled = true;
                    changeAppStatus(Status.waitTrace);
                }
                // Adding traces is possible only once an image is loaded.
                addTraceButton.Enabled = (graphData.mBmp == null) ? false : true;
                // The new type is taken from the combo index, so index 0, 1 and 2 map directly to
                // the chart types used throughout this class.
                graphData.mChartType = chartTypeCmbBox.SelectedIndex;
                // Type 2 runs the init routine for mPulseType 0 to 4; any other pulse type gets no
                // init.
                if (graphData.mChartType == 2)
                {
                    int pulseType = graphData.mPulseType;
                    if (pulseType == 0)
                    {
                        initPulse1();
                    }
                    else if (pulseType == 1)
                    {
                        initPulse2a();
                    }
                    else if (pulseType == 2)
                    {
                        initPulse2b();
                    }
                    else if (pulseType == 3)
                    {
                        initPulse3a();
                    }
                    else if (pulseType == 4)
                    {
                        initPulse3b();
                    }
                    // In trial-only mode the ISO parameter boxes are disabled and an info message
                    // is shown.
                    if (licenseData.isTrialOnly())
                    {
                        // ISOの値をスキャンの値にしない
                        setISOTextBoxEnabled(false);
                        Util.showInfoMessage(messageLang.getString("TraM0018_trialiso"));
                    }
                }
                else
                {
                    // Leaving type 2 clears the trace data, the image and the four axis value
                    // boxes, sets status nonImage, and switches controlTab to page 1.
                    if (chartType == 2)
                    {
                        changeAppStatus(Status.nonImage);
                        graphData.initTraceData();
                        graphData.mBmp = null;
                        pictGraph.Image = null;
                        pictGraph.Refresh();
                        xZeroTextBox.Text = "";
                        xFullTextBox.Text = "";
                        yZeroTextBox.Text = "";
                        yFullTextBox.Text = "";
                        controlTab.SelectedIndex = 1;
                    }
                    setPlotMoveUIEnabled(true);
                    showChartTypePanel();
                }
                // The earlier setTraceButtonEnable/setAllTraceButtonEnable calls disabled the
                // combo, so it is re-enabled here to allow another change.
                chartTypeCmbBox.Enabled = true;
            }
        }

        /// <summary>
        /// Enables or disables all eight ISO parameter boxes together.
        /// </summary>
        private void setISOTextBoxEnabled(bool flag)
        {
            isoParam1TextBox.Enabled = flag;
            isoParam2TextBox.Enabled = flag;
            isoParam3TextBox.Enabled = flag;
            isoParam4TextBox.Enabled = flag;
            isoParam5TextBox.Enabled = flag;
            isoParam6TextBox.Enabled = flag;
            isoParam7TextBox.Enabled = flag;
            isoParam8TextBox.Enabled = flag;
        }

        private void initISO7637(String pulseName, int left, int right, int top, int bottom)
        {

        }

        //t1,t2,t3
        private void setPulse1Compo()
        {
            // Each setPulse*Compo method renames parameter labels 5 to 8, sets unit labels 3 to 8,
            // shows or hides rows 7 and 8, and gives isoPanel a fixed height for that layout. This
            // one shows all four rows.
            isoParam5Label.Text = "t1";
            isoParam6Label.Text = "t2";
            isoParam7Label.Text = "t3";
            isoParam8Label.Text = "t0";
            isoUnit3Label.Text = "ms";
            isoUnit4Label.Text = "μs";
            isoUnit5Label.Text = "s";
            isoUnit6Label.Text = "ms";
            isoUnit7Label.Text = "μs";
            isoUnit8Label.Text = "s";

            isoParam7Label.Visible = true;
            isoParam8Label.Visible = true;
            isoParam7TextBox.Visible = true;
            isoParam8TextBox.Visible = true;
            isoUnit7Label.Visible = true;
            isoUnit8Label.Visible = true;
            isoPanel.Height = 202;
        }

        //t1,t0
        private void setPulse2aCompo()
        {
            // Only rows 5 and 6 are used for this pulse; rows 7 and 8 are hidden, so their label
            // text is left unchanged.
            isoParam5Label.Text = "t1";
            isoParam6Label.Text = "t0";
            isoUnit3Label.Text = "μs";
            isoUnit4Label.Text = "μs";
            isoUnit5Label.Text = "s";
            isoUnit6Label.Text = "s";

            isoParam7Label.Visible = false;
            isoParam8Label.Visible = false;
            isoParam7TextBox.Visible = false;
            isoParam8TextBox.Visible = false;
            isoUnit7Label.Visible = false;
            isoUnit8Label.Visible = false;
            isoPanel.Height = 153;


        }
        //t12,t6,t0
        private void setPulse2bCompo()
        {
            // Shows row 7 and hides row 8; the unit 8 label is left unchanged because it is
            // hidden.
            isoParam5Label.Text = "t12";
            isoParam6Label.Text = "t6";
            isoParam7Label.Text = "t0";
            isoUnit3Label.Text = "s";
            isoUnit4Label.Text = "ms";
            isoUnit5Label.Text = "ms";
            isoUnit6Label.Text = "ms";
            isoUnit7Label.Text = "s";

            isoParam7Label.Visible = true;
            isoParam7TextBox.Visible = true;
            isoUnit7Label.Visible = true;

            isoParam8Label.Visible = false;
            isoParam8TextBox.Visible = false;
            isoUnit8Label.Visible = false;

            isoPanel.Height = 278;
        }
        //t1,t4,t5,t0
        private void setPulse3aCompo()
        {
            // Shows all four rows with their own labels and units.
            isoParam5Label.Text = "t1";
            isoParam6Label.Text = "t4";
            isoParam7Label.Text = "t5";
            isoParam8Label.Text = "t0";
            isoUnit3Label.Text = "ns";
            isoUnit4Label.Text = "ns";
            isoUnit5Label.Text = "μs";
            isoUnit6Label.Text = "ms";
            isoUnit7Label.Text = "ms";
            isoUnit8Label.Text = "s";

            isoParam7Label.Visible = true;
            isoParam8Label.Visible = true;
            isoParam7TextBox.Visible = true;
            isoParam8TextBox.Visible = true;
            isoUnit7Label.Visible = true;
            isoUnit8Label.Visible = true;
            isoPanel.Height = 202;
        }

        private void setPulse3bCompo()
        {
            // Sets the same labels, units, visibility and height as setPulse3aCompo.
            isoParam5Label.Text = "t1";
            isoParam6Label.Text = "t4";
            isoParam7Label.Text = "t5";
            isoParam8Label.Text = "t0";
            isoUnit3Label.Text = "ns";
            isoUnit4Label.Text = "ns";
            isoUnit5Label.Text = "μs";
            isoUnit6Label.Text = "ms";
            isoUnit7Label.Text = "ms";
            isoUnit8Label.Text = "s";

            isoParam7Label.Visible = true;
            isoParam8Label.Visible = true;
            isoParam7TextBox.Visible = true;
            isoParam8TextBox.Visible = true;
            isoUnit7Label.Visible = true;
            isoUnit8Label.Visible = true;
            isoPanel.Height = 202;
        }

        /// <summary>
        /// For ISO 7637-2 projects, only the ISO panel is shown and the move controls are hidden.
        /// Otherwise the panel follows the combo index: linear panel for 0, list panel for 1. Other
        /// indexes leave the panels unchanged but still show the move controls.
        /// </summary>
        private void showChartTypePanel()
        {
            if (project.getProjectType() == ProjectType.ISO7637_2)
            {
                linearPanel.Visible = false;
                listPanel.Visible = false;
                setPlotMoveUIVisible(false);
                isoPanel.Visible = true;
            }
            else
            {
                int chartType = chartTypeCmbBox.SelectedIndex;
                if (chartType == 0)
                {
                    linearPanel.Visible = true;
                    listPanel.Visible = false;
                    isoPanel.Visible = false;
                }
                else if (chartType == 1)
                {
                    linearPanel.Visible = false;
                    listPanel.Visible = true;
                    isoPanel.Visible = false;
                }
                setPlotMoveUIVisible(true);
            }
        }

        /// <summary>
        /// Enters addPlot mode with the trace and plot buttons disabled; no cancel button is
        /// enabled here.
        /// </summary>
        private void addPointButton_Click(object sender, System.EventArgs e)
        {
            setTraceButtonEnable(false);
            setPlotButtonEnable(false);
            changeAppStatus(Status.addPlot);
        }

        /// <summary>
        /// Deletes the single selected point after confirmation; the message puts the 1-based row
        /// number between two localized text parts.
        /// </summary>
        private void deletePointButton_Click(object sender, System.EventArgs e)
        {
            if (plotListView.SelectedItems.Count == 1)
            {
                int item;
                int.TryParse(plotListView.SelectedItems[0].Text, out item);
                if (Util.showOKCancelDialog(messageLang.getString("TraM0012a_deleteplot") + item + messageLang.getString("TraM0012b_deleteplot")))
                {
                    // The row number is 1-based, so row "3" deletes point index 2; then the plot
                    // and drawing are refreshed and the mode returns to waitTrace.
                    graphData.deleteCompPoint(item - 1);
                    updateActivePlot();
                    drawGraph(true);
                    changeAppStatus(Status.waitTrace);
                }
            }
        }

        private void plotListView_Leave(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Each ISO parameter box passes its 0-based slot to updatePulseParams when it loses focus:
        /// box 1 is slot 0, up to box 8 as slot 7.
        /// </summary>
        private void isoParam1TextBox_Leave(object sender, System.EventArgs e)
        {
            updatePulseParams(0, isoParam1TextBox);
        }
        private void isoParam2TextBox_Leave(object sender, System.EventArgs e)
        {
            updatePulseParams(1, isoParam2TextBox);
        }
        private void isoParam3TextBox_Leave(object sender, System.EventArgs e)
        {
            updatePulseParams(2, isoParam3TextBox);
        }
        private void isoParam4TextBox_Leave(object sender, System.EventArgs e)
        {
            updatePulseParams(3, isoParam4TextBox);
        }
        private void isoParam5TextBox_Leave(object sender, System.EventArgs e)
        {
            updatePulseParams(4, isoParam5TextBox);
        }
        private void isoParam6TextBox_Leave(object sender, System.EventArgs e)
        {
            updatePulseParams(5, isoParam6TextBox);
        }
        private void isoParam7TextBox_Leave(object sender, System.EventArgs e)
        {
            updatePulseParams(6, isoParam7TextBox);
        }
        private void isoParam8TextBox_Leave(object sender, System.EventArgs e)
        {
            updatePulseParams(7, isoParam8TextBox);
        }

        #endregion
    }
}
