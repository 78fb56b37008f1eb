/*
 * Reads a tab-separated settings text into one graph record per DEVICE block, then turns measured
 * graph data into a device-model text made of a header followed by BEGIN_TEG…END_TEG blocks. The
 * constructor must run first, because it fills rxGraphInfoList and deviceList, and every lookup
 * and conversion reads those two arrays. genRdm writes the header and calls calcNormalTempOrder to
 * hand out order suffixes and temperature types. It then asks the user about graphs that lack the
 * project temperature and calls genTeg per graph or per trace; genTeg uses genSW2Var and
 * genConstVar for the VAR lines. convertProject and its two wrappers rename a project's device and
 * graphs while keeping axis ranges and constants matched by name, and convertMosfetGraph maps one
 * cloned graph back to the older names during output.
 */
using Elmerex.ELRAVO.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Security.Permissions;

using solvaTra;

/// <summary>
/// RDMファイル作成用クラス
/// </summary>
public class RXGenerator : IDisposable
{
    /// <summary>RDM情報管理リスト</summary>
    private RXGraphInfo[] rxGraphInfoList;

    /// <summary>デバイスリスト</summary>
    private String[] deviceList;

    /// <summary>
    /// デバイスリストに新しいグラフ名が無い場合は、リストの最後に追加する。
    /// </summary>
    /// <param name="deviceName">新しいデバイス名</param>
    private void addNewDevice(String deviceName)
    {
        // Linear scan with case-sensitive Equals; a name already present leaves the list
        // unchanged, so deviceList holds each device once, in the order its DEVICE line first
        // appears.
        foreach (String device in deviceList)
        {
            if (deviceName.Equals(device))
            {
                return;    // すでに登録されているグラフ名
            }
        }
        // Grows the array by exactly one slot and writes the name into the last one, which keeps
        // the order of first appearance.
        Array.Resize(ref deviceList, deviceList.Length + 1);
        deviceList[deviceList.Length - 1] = deviceName;
    }

    /// <summary>
    /// RDM設定ファイルを読み込み、各デバイスのグラフ情報を保持する。
    /// </summary>
    /// <param name="rxFilePath">RDM設定ファイルパス</param>
    public RXGenerator(String rxFilePath, CMessage message)
    {
        // Both arrays start empty rather than null, so an instance built from an empty file
        // answers lookups with null, an empty array or -1 instead of throwing.
        rxGraphInfoList = new RXGraphInfo[0];
        deviceList = new String[0];

        // rxファイルのデータを文字列として受け取る
        String rxString = FileManager.readFile(rxFilePath, message);

        // 改行で配列を分割
        String[] data = rxString.Split('\n');

        String[] fields;
        // Stays -1 until the first DEVICE line; every other key writes through
        // rxGraphInfoList[deviceIndex], so the file must start with a DEVICE line before any other
        // recognised key.
        int deviceIndex = -1;
        // Each line is split on tabs, e.g. "CHAR\tIdVg" gives key CHAR and value IdVg; lines with
        // fewer than two fields, such as blank lines, are skipped.
        foreach (String elem in data)
        {
            fields = elem.Split('\t');
            if (fields.Length >= 2)
            {
                // Each DEVICE line opens a new record, and all keys up to the next DEVICE line
                // apply to it. The same device name can therefore own many records, one per graph,
                // while deviceList keeps the name once.
                if (fields[0].Equals("DEVICE"))
                {
                    // Device グラフ情報管理リストに追加
                    Array.Resize(ref rxGraphInfoList, rxGraphInfoList.Length + 1);
                    deviceIndex++;
                    rxGraphInfoList[deviceIndex] = new RXGraphInfo();

                    // デフォルトで全グラフの振れ幅をだす
                    rxGraphInfoList[deviceIndex].setDeviceName(fields[1]);
                    // By default both the TNOM header line and the graph scale info are written;
                    // RDMTNOMON or RDMGRAPHINFOON set to false later in the same block turn them
                    // off.
                    rxGraphInfoList[deviceIndex].setOutputTNOM(true);
                    rxGraphInfoList[deviceIndex].setOutputGraphInfo(true);

                    // デバイスリストへの追加
                    addNewDevice(fields[1]);
                }
                else if (fields[0].Equals("OP"))
                {
                    // Only the exact value "required" marks the record; any other OP value leaves
                    // it unchanged.
                    if (fields[1].Equals("required"))
                    {
                        rxGraphInfoList[deviceIndex].setRequired(true);
                    }
                }
                else if (fields[0].Equals("RDMTNOMON"))
                {
                    if (fields[1].Equals("false"))
                    {
                        rxGraphInfoList[deviceIndex].setOutputTNOM(false);
                    }
                }
                else if (fields[0].Equals("RDMGRAPHINFOON"))
                {
                    if (fields[1].Equals("false"))
                    {
                        rxGraphInfoList[deviceIndex].setOutputGraphInfo(false);
                    }
                }
                else if (fields[0].Equals("REQUIREDTNOM"))
                {
                    // When set, genRdm lists this graph in its confirmation dialog whenever none
                    // of its second-sweep values equals the project temperature.
                    if (fields[1].Equals("true"))
                    {
                        rxGraphInfoList[deviceIndex].setRequiredTNOM(true);
                    }
                }
                else if (fields[0].Equals("CHAR"))
                {
                    rxGraphInfoList[deviceIndex].setGraphName(fields[1]);
                }
                else if (fields[0].Equals("PATTERN"))
                {
                    rxGraphInfoList[deviceIndex].setPatternTag(fields[1]);
                }
                else if (fields[0].Equals("TYPE"))
                {
                    rxGraphInfoList[deviceIndex].setTypeTag(fields[1]);
                }
                else if (fields[0].Equals("MT"))
                {
                    rxGraphInfoList[deviceIndex].setMeasType(fields[1]);
                }
                else if (fields[0].StartsWith("SW"))
                {
                    // Any key starting with SW is appended as an input in file order. genTeg
                    // treats input 0 as the primary sweep and input 1 as the second sweep, so the
                    // SW lines must appear in that order.
                    rxGraphInfoList[deviceIndex].addInput(getConditionAry(fields));
                }
                else if (fields[0].Equals("OUT"))
                {
                    // OUT and CON lines use the same conversion as inputs; genTeg takes the label
                    // of the first OUT entry as the default output column name.
                    rxGraphInfoList[deviceIndex].addOutput(getConditionAry(fields));
                }
                else if (fields[0].Equals("CON"))
                {
                    rxGraphInfoList[deviceIndex].addConstant(getConditionAry(fields));
                }
            }
        }
    }

    /// <summary>
    /// RDM設定ファイルから読み込んだ条件情報をINPUT OUTPUTの情報に適した配列に変換する。
    /// </summary>
    /// <param name="srcAry">条件が入っている配列</param>
    /// <returns>変数ラベル　範囲情報</returns>
    public String[] getConditionAry(String[] srcAry)
    {
        // The result always starts with the label from field 1. Range pairs are added only when
        // the line has exactly four fields. Example: {"SW1","vd","x","0/10:1/20"} gives
        // {"vd","0","10","1","20"}, and {"CON","vg","x","0:5"} gives {"vg","0","5"}.
        String[] destAry = new String[1];
        destAry[destAry.Length - 1] = srcAry[1];
        if (srcAry.Length == 4)
        {
            // 条件が１つ以上ある場合
            String[] condition = srcAry[srcAry.Length - 1].Split(':');

            // Only the first colon-separated piece decides the format: a slash there means every
            // piece is a slash pair, otherwise the whole value is one colon pair.
            if (condition[0].Contains("/"))
            {
                // 条件が3ｺ以上の場合
                foreach (String conditionPart in condition)
                {
                    // Every colon piece must contain a slash, because cp[1] is read without a
                    // check.
                    Array.Resize(ref destAry, destAry.Length + 2);
                    String[] cp = conditionPart.Split('/');
                    destAry[destAry.Length - 2] = cp[0];
                    destAry[destAry.Length - 1] = cp[1];
                }
            }
            else
            {
                // 条件が1ｺの場合
                Array.Resize(ref destAry, 3);
                // The single-pair form needs at least one colon in the value and reads only the
                // first two pieces; any further pieces are ignored.
                destAry[destAry.Length - 2] = condition[0];
                destAry[destAry.Length - 1] = condition[1];
            }
        }
        return destAry;
    }

    /// <summary>
    /// RDM情報リストを取得する。
    /// </summary>
    /// <returns>RDM情報リスト</returns>
    public RXGraphInfo[] getRXGraphInfoList()
    {
        // Returns the generator's own array reference, so changes callers make to its elements
        // affect later lookups.
        return this.rxGraphInfoList;
    }

    /// <summary>
    /// RDM情報を取得する。
    /// </summary>
    /// <param name="deviceName">対象のデバイス名</param>
    /// <param name="graphName">対象のグラフ名</param>
    /// <returns>RDM情報</returns>
    public RXGraphInfo getRXGraphInfo(String deviceName, String graphName)
    {
        foreach (RXGraphInfo rxInfo in rxGraphInfoList)
        {
            // The device name is compared without regard to case, but the graph name must match
            // exactly. The first match wins, so when a device/graph pair is duplicated the
            // earliest DEVICE block is used.
            if (rxInfo.getDeviceName().ToUpper().Equals(deviceName.ToUpper()) && rxInfo.getGraphName().Equals(graphName))
            {
                return rxInfo;
            }
        }
        // convertProject and convertMosfetGraph dereference the result right away, so they rely on
        // the requested pair existing in the settings file.
        return null;    //　デバイス名　グラフ名の条件に指定したRXGraphInfoがない場合はnull値を投げる
    }

    /// <summary>
    /// デバイスリストを取得する。
    /// </summary>
    /// <returns>デバイスリスト</returns>
    public String[] getRXDeviceList()
    {
        // Indices returned by getDeviceIndex refer to positions in this array.
        return this.deviceList;
    }

    /// <summary>
    /// グラフリストを取得する。
    /// </summary>
    /// <param name="deviceName">対象のデバイス名</param>
    /// <returns>対象のデバイスのグラフリスト</returns>
    public String[] getRXGraphList(String deviceName, bool requiredOnly)
    {
        // Starts empty so callers always receive a non-null array, even when nothing matches.
        String[] graphList = new String[0];

        // After Dispose sets rxGraphInfoList to null, this check lets the method still return an
        // empty list.
        if (rxGraphInfoList != null && rxGraphInfoList.Length >= 1)
        {
            foreach (RXGraphInfo rxInfo in rxGraphInfoList)
            {
                if (rxInfo.getDeviceName().ToUpper().Equals(deviceName.ToUpper()))
                {
                    // With requiredOnly, only records marked by an OP required line are listed. In
                    // both modes names follow settings-file order and may repeat if the file
                    // repeats a graph.
                    if (requiredOnly && !rxInfo.getRequired())
                    {
                        continue;
                    }
                    Array.Resize(ref graphList, graphList.Length + 1);      // グラフリストのサイズを変えて
                    graphList[graphList.Length - 1] = rxInfo.getGraphName();       // 新しいリストに入れる
                }
            }
            return graphList;
        }
        else
        {           //rxGraphInfoが読み込まれていない場合の処理
            return graphList;
        }
    }

    /// <summary>
    /// 指定したデバイスがデバイスリスト上でどこのインデックスにあるか
    /// </summary>
    /// <param name="deviceName">対象のデバイス名</param>
    /// <returns>装置のインデックス</returns>
    public int getDeviceIndex(String deviceName)
    {
        // Exact, case-sensitive match, unlike getRXGraphInfo and getRXGraphList, which ignore case
        // in the device name; returns -1 when the name is absent.
        for (int i = 0; i < this.deviceList.Length; i++)
        {
            if (this.deviceList[i].Equals(deviceName))
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// 指定したグラフがRDM情報に含まれているか
    /// </summary>
    /// <param name="deviceName">対象のデバイス名</param>
    /// <param name="graphName">対象のグラフ名</param>
    /// <returns>含まれているかどうか</returns>
    public bool isContainGraph(String deviceName, String graphName)
    {
        foreach (RXGraphInfo info in rxGraphInfoList)
        {
            // Both names are compared ignoring case, so this can return true for a graph name
            // whose casing getRXGraphInfo, which matches graph names exactly, will not find.
            if (String.Compare(info.getDeviceName(), deviceName, true) == 0
                && String.Compare(info.getGraphName(), graphName, true) == 0)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// normal_tempの出力順と出力タイプを決める
    /// </summary>
    /// <param name="normalTempOrderAry">normal_tempの出力順を格納する配列</param>
    /// <param name="normalTempTypeAry">normal_tempの出力タイプを格納する配列</param>
    /// <param name="graphDataArray">グラフデータ配列</param>
    /// <param name="projTNOM">プロジェクトTNOM温度</param>
    public void calcNormalTempOrder(String[] normalTempOrderAry, String[] normalTempTypeAry, CGraphData[] graphDataArray, float projTNOM)
    {
        // Works in two passes. The first builds, per distinct graph name, a sorted list of
        // distinct temperatures, a parallel list of use counts and the position of projTNOM in
        // that list. The second pass writes order and type strings for each graph, in array order.
        ArrayList nameList = new ArrayList();             //normal_tempの一位に取得結果の名前を
        ArrayList dataList = new ArrayList();             //normal_tempの二位に取得結果の値を
        ArrayList countsList = new ArrayList();
        ArrayList projTNOMIdxList = new ArrayList();

        // Both output arrays must have at least graphDataArray.Length slots; they are indexed by
        // the graph's position in that array.
        for (int gdaIdx = 0; gdaIdx < graphDataArray.Length; gdaIdx++)
        {
            CGraphData gda = graphDataArray[gdaIdx];
            // normal_tempの時
            if (gda.rxInfo.getPatternTag().Equals("normal_temp"))
            {
                // The temperature is the graph's "temp" constant cast to float; all comparisons
                // with projTNOM below are exact float equality.
                float temp = (float)gda.getConstVal("temp");
                int idx = nameList.IndexOf(gda.name);
                if (idx < 0)
                {
                    // 使用するグラフが初めて利用される場合
                    nameList.Add(gda.name);
                    dataList.Add(new ArrayList());
                    countsList.Add(new ArrayList());

                    ArrayList l = (ArrayList)dataList[dataList.Count - 1];
                    l.Add(temp);
                    ((ArrayList)countsList[countsList.Count - 1]).Add(1);
                    if (temp == projTNOM)
                    {
                        // The list has just one element here, so the stored TNOM position is
                        // always 0.
                        projTNOMIdxList.Add(l.Count - 1);
                    }
                    else
                    {
                        projTNOMIdxList.Add(-1);
                    }
                }
                else
                {
                    // すでにデータがある場合
                    ArrayList usedTempList = (ArrayList)dataList[idx];
                    // A temperature already seen for this graph name adds nothing in this pass;
                    // the repeat is numbered in the second pass through the use counts.
                    if (!usedTempList.Contains(temp))
                    {
                        // まだ使われてない温度がある場合
                        usedTempList.Add(temp);
                        // Sorting keeps temperatures ascending. The count is appended at the end
                        // rather than at the sorted position, which still lines up because every
                        // count is 1 until the second pass.
                        usedTempList.Sort();
                        ((ArrayList)countsList[idx]).Add(1);
                        // The TNOM position is recomputed because sorting can shift it. Example:
                        // {25} with TNOM 25 sits at index 0; adding 0 gives {0,25}, so the index
                        // becomes 1.
                        if (temp == projTNOM || (int)projTNOMIdxList[idx] != -1)
                        {
                            projTNOMIdxList[idx] = usedTempList.IndexOf(projTNOM);
                        }
                    }
                    // 使われている場合は特に何もしない
                }
            }
        }
        // The second pass relies on every normal_temp graph having been registered by the first
        // pass, so nameList.IndexOf always finds it.
        for (int gdaIdx = 0; gdaIdx < graphDataArray.Length; gdaIdx++)
        {
            CGraphData gda = graphDataArray[gdaIdx];
            // normal_tempの時
            if (gda.rxInfo.getPatternTag().Equals("normal_temp"))
            {
                int idx = nameList.IndexOf(gda.name);
                ArrayList usedTempList = (ArrayList)dataList[idx];
                float temp = (float)gda.getConstVal("temp");
                int curruntIdx = usedTempList.IndexOf(temp);
                //ORDERの選定
                int order = (int)((ArrayList)countsList[idx])[curruntIdx];
                String orderString = "";
                if (order > 1)
                {
                    orderString = String.Format("{0:D2}", order);
                }
                normalTempOrderAry[gdaIdx] = orderString;
                ((ArrayList)countsList[idx])[curruntIdx] = order + 1;
                //
                //TYPEの選定
                //TNOMの時はTNOMを入れる。
                //それ以外のとき一種類目に使われた温度はTEMP1
                //ひとつ前に出力されたalの温度がTNOMではないとき、TNOMと勝手にみなしTEMP1と設定されていたのを解除して番号を一つずらす。
                if (temp == projTNOM)
                {
                    normalTempTypeAry[gdaIdx] = "TNOM";
                }
                else
                {
                    // The type number is the 1-based position in the sorted list, minus one past
                    // TNOM so TNOM does not consume a number. Example: {-40,25,125} with TNOM 25
                    // gives TEMP1, TNOM and TEMP2, because 125 is at index 2 and 2+1-1 = 2.
                    int tagNum = curruntIdx + 1;
                    int projTNOMIdx = (int)projTNOMIdxList[idx];
                    if (projTNOMIdx != -1 && curruntIdx > projTNOMIdx)
                    {
                        tagNum = tagNum - 1;
                    }
                    normalTempTypeAry[gdaIdx] = "TEMP" + tagNum;
                }
            }
            else
            {
                // Graphs with other pattern tags get empty strings, so genRdm can index both
                // arrays for every graph.
                normalTempOrderAry[gdaIdx] = "";
                normalTempTypeAry[gdaIdx] = "";
            }
        }
    }

    /// <summary>
    /// RDM文字列を作成して返す
    /// </summary>
    /// <param name="graphDataArray">グラフデータ配列</param>
    /// <param name="project">プロジェクト</param>
    /// <param name="isOutputMOSFET">MOSFET2をMOSFETに変換して出力するか</param>
    /// <param name="message">メッセージクラス</param>
    /// <param name="isSuccess">RDM文字列作成に成功したかどうか</param>
    /// <returns>RDM文字列</returns>
    public String genRdm(CGraphData[] graphDataArray, CProject project, bool isOutputMOSFET, CMessage message, ref bool isSuccess)
    {
        // The array must not be empty. The header and the TNOM flag come from the first graph
        // alone, so all graphs are written under that graph's device type and pattern.
        CGraphData graphData;
        StringBuilder rdmSb = new StringBuilder();
        String inputTag = graphDataArray[0].rxInfo.getPatternTag();

        float temperature = project.getRXTemperature();
        int genCount, tempOrder, normalTempOrder;
        float val;
        int countTEMP;
        float temp;
        int k;

        bool isOutputTNOM = graphDataArray[0].rxInfo.getOutputTNOM();

        // Plain cap graphs get only the optional TNOM line, a blank line and MODECH CDKDB; device,
        // polarity, vendor and part number lines are left out.
        if (inputTag.Equals("cap"))
        {
            // cap(キャパシタンスのみのグラフ)の場合はヘッダーだけ。
            if (isOutputTNOM)
            {
                rdmSb.AppendLine("TNOM " + temperature);
                rdmSb.Append("" + Environment.NewLine);
            }
            rdmSb.Append("MODECH CDKDB" + Environment.NewLine);
        }
        else
        {
            // Device Type
            if (graphDataArray[0].rxInfo.getDeviceName().Equals("MOSFET2"))
            {
                // The MOSFET2, DIODE2 and BJT2 device lines drop the trailing 2 whatever
                // isOutputMOSFET says; any other device name is written as stored.
                rdmSb.Append("DEVICE MOSFET" + Environment.NewLine);
            }
            else if (graphDataArray[0].rxInfo.getDeviceName().Equals("DIODE2"))
            {
                rdmSb.Append("DEVICE DIODE" + Environment.NewLine);
            }
            else if (graphDataArray[0].rxInfo.getDeviceName().Equals("BJT2"))
            {
                rdmSb.Append("DEVICE BJT" + Environment.NewLine);
            }
            else
            {
                rdmSb.Append("DEVICE " + graphDataArray[0].rxInfo.getDeviceName() + Environment.NewLine);
            }
            // Polarity
            rdmSb.Append("POLARITY " + project.getRXPolarity() + Environment.NewLine);

            // Vendor
            rdmSb.Append("VENDOR " + project.getRXVendorName() + Environment.NewLine);

            // Revision
            rdmSb.Append("DATASHEETREV -" + Environment.NewLine);

            // Part Number記述
            rdmSb.Append("PARTNUMBER " + project.getRXVendorPartNum() + Environment.NewLine);

            // Device Model
            rdmSb.Append("DEVICEMODEL " + project.getRXModelName() + Environment.NewLine);

            if (isOutputTNOM)
            {
                rdmSb.AppendLine("TNOM " + temperature);
            }

            // 改行
            rdmSb.Append("" + Environment.NewLine);

            // Measurement Mode
            rdmSb.Append("MODECH CMOSDB" + Environment.NewLine);
        }
        // For normal_tempの時テンプのオーダーを決めるためのもの
        normalTempOrder = graphDataArray.Length;
        // Sized to the graph count and indexed by the same position genCount uses in the main loop
        // below.
        String[] normalTempOrderAry = new String[normalTempOrder];
        String[] normalTempTypeAry = new String[normalTempOrder];
        calcNormalTempOrder(normalTempOrderAry, normalTempTypeAry, graphDataArray, temperature);

        //TNOMとないときは作れないがつくるか。　ダイアログで聞く
        String msg = "";
        // Collects every graph flagged REQUIREDTNOM whose second-sweep boxes do not contain the
        // project temperature.
        for (int i = 0; i < graphDataArray.Length; i++)
        {
            CGraphData gd = graphDataArray[i];
            if (gd.rxInfo.getRequiredTNOM() && !isIncludeTNOMsw2(gd, project.getRXTemperature()))
            {
                msg = msg + "・" + graphDataArray[i].name + Environment.NewLine;
            }
        }
        // On Cancel, only the header built so far is returned, with isSuccess set to false. This
        // method never sets isSuccess to true, so the caller has to initialise it.
        if (!String.IsNullOrEmpty(msg) && !Util.showOKCancelDialog(message.getString("TraW0008_notexisttnom") + Environment.NewLine + msg))
        {
            isSuccess = false;
            return rdmSb.ToString();
        }

        for (genCount = 0; genCount < graphDataArray.Length; genCount++)
        {
            // MOSFET2 graphs are renamed on a clone only when isOutputMOSFET is true. A graph with
            // no old-name mapping gets no TEG at all, yet its genCount still indexes the
            // normal_temp arrays.
            if (graphDataArray[genCount].rxInfo.getDeviceName().Equals("MOSFET2") && isOutputMOSFET)
            {
                graphData = convertMosfetGraph(graphDataArray[genCount], project);
                //変換に失敗したら先に進まない
                if (graphData == null)
                {
                    continue;
                }
            }
            else
            {
                graphData = graphDataArray[genCount];
            }
            // The pattern tag is read again from the possibly converted record, because conversion
            // replaces rxInfo.
            inputTag = graphData.rxInfo.getPatternTag();
            tempOrder = graphData.order;

            //oのあと二桁数字がorder(数値)
            String orderString = "";
            // The order suffix is used only when several graphs are written and the order exceeds
            // 1. Order 3 gives "03", and a single graph never gets a suffix.
            if (graphDataArray.Length > 1 && tempOrder >1)
            {
                orderString = String.Format("{0:D2}", tempOrder);
            }


            // These tags produce one TEG holding every trace (traceNum -1).
            if (inputTag.Contains("normal") || inputTag.Equals("crevcb") || inputTag.Equals("ibrvbr_list") || inputTag.Equals("idss"))
            {
                // 通常の出力はここで

                if (inputTag.Equals("normal_temp"))
                {
                    // normal_temp takes its precomputed type and order. The temperature passed
                    // here is replaced inside genTeg by the graph's own temp constant.
                    genTeg(rdmSb, graphData, project, normalTempTypeAry[genCount], temperature, normalTempOrderAry[genCount], -1, message);
                }
                else
                {
                    // 指定温度のtegを出力。
                    genTeg(rdmSb, graphData, project, "TNOM", temperature, orderString, -1, message);
                }
            }
            else if (inputTag.Equals("idvgtemp"))
            {
                // 指定温度のtegを出力。
                genTeg(rdmSb, graphData, project, "TNOM", temperature, orderString, -1, message);

                // After the all-trace TEG, each trace whose second-sweep value equals the project
                // temperature is written again alone. TryParse yields 0 for unreadable text, so
                // such a box matches only when the project temperature is 0.
                for (k = 0; k < graphData.getTraceCount(); k++)
                {
                    temp = 0;
                    float.TryParse(graphData.mSweep2TextBox[k].Text, out temp);
                    if (temp == temperature)
                    {
                        // The MOSFET/IdVg record is swapped in just for this call and the graph's
                        // own record is restored right after, so later code still sees the
                        // original graph info.
                        RXGraphInfo prev = graphData.rxInfo;
                        graphData.rxInfo = getRXGraphInfo("MOSFET", "IdVg");
                        genTeg(rdmSb, graphData, project, "TNOM", temp, orderString, k, message);
                        graphData.rxInfo = prev;
                    }
                }
            }
            else if (inputTag.Contains("multi") || inputTag.Contains("cap") || inputTag.Equals("vgqg") ||inputTag.Equals("igbt_switch"))
            {
                // typeTemp stays empty for every tag except multi_idvg and vgqg. For multi_idvg,
                // numbering of non-TNOM traces starts at 2.
                string typeTemp = "";
                int typeTempTagNum = 2;
                for (k = 0; k < graphData.getTraceCount(); k++)
                {
                    // val is reset before each parse; TryParse leaves it 0 when the text is not a
                    // number.
                    val = 0;
                    float.TryParse(graphData.mSweep2TextBox[k].Text, out val);

                    // In this loop multi_order writes only traces at the project temperature; the
                    // others follow in the TEMPn loop below.
                    if (inputTag.Equals("multi_order"))
                    {
                        if (val != temperature)
                        {
                            continue;
                        }
                    }
                    else if (inputTag.Equals("multi_idvg"))
                    {
                        // The trace at the project temperature gets no suffix; the others are
                        // numbered in trace order. Example: 25, 75, 125 with TNOM 25 gives "", "2"
                        // and "3".
                        if (temperature == val)
                        {
                            typeTemp = "";
                        }
                        else
                        {
                            typeTemp = "" + (typeTempTagNum++);
                        }
                    }
                    //mosfet capは、温度データを実際の値から吐く
                    else if (inputTag.Equals("mosfet_cap"))
                    {
                        // For mosfet_cap the TEMP line always carries the project temperature,
                        // whatever value the trace holds.
                        val = temperature;
                    }
                    //vgqgだけtraceNum　がゼロでないときに別のTYPEにしたい
                    else if (inputTag.Equals("vgqg"))
                    {
                        // For vgqg the first trace has no TYPE suffix, and trace k gets k+1, e.g.
                        // "2" and "3" for the second and third traces.
                        if (k == 0)
                        {
                            typeTemp = "";
                        }
                        else
                        {
                            typeTemp = "" + (k + 1);
                        }
                        val = temperature;
                    }
                    // A blank second-sweep box forces 25, even over the project temperature set
                    // above for mosfet_cap and vgqg.
                    if (string.IsNullOrWhiteSpace(graphData.mSweep2TextBox[k].Text))
                    {
                        val = 25;
                    }
                    genTeg(rdmSb, graphData, project, "TNOM", val, typeTemp, k, message);
                }
                // タグ: TEMP1 ... TEMPnを付けて指定温度のグラフ取得工程を出力。　同一温度は出力しない。常温データは温度が違っても付けない。
                if (inputTag.Equals("multi_order"))
                {
                    // Traces not at the project temperature become TEMP1, TEMP2… in trace order,
                    // one number per trace, each with its own parsed temperature.
                    countTEMP = 0;
                    for (k = 0; k < graphData.getTraceCount(); k++)
                    {
                        val = 0;
                        float.TryParse(graphData.mSweep2TextBox[k].Text, out val);

                        if (val != temperature)
                        {
                            countTEMP++;
                            //tempOrderをTemp1から始まる整数のを入れる。(TNOM以外)
                            genTeg(rdmSb, graphData, project, "TEMP" + countTEMP, val, "", k, message);
                        }
                    }
                }
            }
        }
        // Graphs whose pattern tag matches none of the branches above produce no TEG.
        return rdmSb.ToString();
    }

    /// <summary>
    /// RDM文字列を作成して返す
    /// </summary>
    /// <param name="graphData">グラフデータ</param>
    /// <param name="project">プロジェクト</param>
    /// <param name="message">メッセージクラス</param>
    /// <param name="isSuccess">RDM文字列作成に成功したかどうか</param>
    /// <returns>RDM文字列</returns>
    public String genRdm(CGraphData graphData, CProject project, CMessage message, ref bool isSuccess)
    {
        // Wraps one graph and passes isOutputMOSFET false, so MOSFET2 graphs keep their new names
        // here.
        CGraphData[] graphDataArray = new CGraphData[1];
        graphDataArray[0] = graphData;
        return genRdm(graphDataArray, project, false, message, ref isSuccess);
    }

    /// <summary>
    /// RDM文字列を作成
    /// </summary>
    /// <param name="tempType">温度タイプ(TNOM,TEMP)</param>
    /// <param name="temperature">プロジェクトTNOM温度</param>
    /// <param name="typeNum">typeタグに付与する番号</param>
    /// <param name="traceNum">グラフデータの何本目のトレースか（タグに付与する番号用）</param>
    public void genTeg(StringBuilder sb, CGraphData graphData, CProject project, string tempType, float temperature, string typeNum, int traceNum, CMessage message)
    {
        // Writes one BEGIN_TEG…END_TEG block. traceNum -1 writes a data block for every trace; any
        // other value writes only that trace and also selects its second-sweep box.
        RXGraphInfo info = graphData.rxInfo;

        // The default output column is the label of the first OUT entry of the record.
        string outputs = info.getOutput()[0][0];
        int i;
        string tag;
        tag = graphData.rxInfo.getPatternTag();

        string typeTag = info.getTypeTag().ToUpper();

        bool isVgQg = tag.Equals("vgqg");
        bool isNormalTemp;
        bool isIdss = tag.Equals("idss");
        bool isCreVcb = tag.Equals("crevcb");

        //igbt_switchに対応するときここは要注意
        if ((tag.Contains("cap") && !tag.Equals("cap")) || tag.Equals("igbt_switch"))
        {
            // For cap variants other than plain cap, and for igbt_switch, the trace's second-sweep
            // text becomes both the output name and the TYPE tag, so traceNum must be a valid
            // index here.
            outputs = graphData.mSweep2TextBox[traceNum].Text;
            typeTag = outputs.ToUpper();
        }
        else if (isVgQg)
        {
            // For vgqg, every OUT label is joined, one per line, under the OUTPUT header.
            for (i = 1; i < info.getOutput().Length; i++)
            {
                outputs += Environment.NewLine + info.getOutput()[i][0];
            }
        }

        //16/03/03  tempに関する情報必要になった。
        isNormalTemp = tag.Equals("normal_temp");
        // normal_temp ignores the temperature argument and uses the graph's temp constant instead.
        if (isNormalTemp)
        {
            temperature = (float)graphData.getConstVal("temp");
        }

        sb.Append("BEGIN_TEG" + Environment.NewLine);
        sb.Append("MEASTYPE " + info.getMeasType() + Environment.NewLine);
        // Scale info is written when either the record or the project asks for it.
        if (info.getOutputGraphInfo() || project.getIsOutputRange())
        {
            sb.Append(graphData.getRXScaleInfo());
       
        }

        sb.Append("TEMPTYPE " + tempType + Environment.NewLine);
        sb.Append("TEMP " + temperature + Environment.NewLine);

        //sizeは入力しない。nullかINF値が入ればexcel側で書き換わる　3.2.0_16/09/20
        if (!typeTag.Equals("CAP"))
        {
            // Fixed size fields are written for every type tag except CAP.
            sb.Append("SIZE L W AD AS PD PS N" + Environment.NewLine);
            sb.Append("SIZEVAL 1E-005 1E-005 5E-011 5E-011 2.5E-005 2.5E-005 1" + Environment.NewLine);
        }


        sb.Append("BEGIN_MEAS" + Environment.NewLine);
        // The TYPE line is the uppercased tag plus its suffix, e.g. tag "idvg" with suffix "2"
        // gives "TYPE IDVG2".
        sb.Append("TYPE " + typeTag + typeNum + Environment.NewLine);

        char[] delimiterChars = { '.' };
        // The version comment uses the first four dot-separated parts of the product version, so
        // the version must have at least four parts.
        string[] words = Application.ProductVersion.Split(delimiterChars);
        String dot = ".";
        String preVersion = words[0] + dot + words[1] + dot + words[2] + dot + words[3];
        sb.Append("! VERSION=" + preVersion + Environment.NewLine);

        sb.Append("BEGIN_HEADER" + Environment.NewLine);

        sb.Append("INPUT" + Environment.NewLine);

        // typeTag is already uppercased. RDVGTEMP writes the second-sweep header before the
        // primary input, and all other types write it after.
        if (typeTag.Equals("RDVGTEMP"))
        {
            if (info.getInput().Length > 1)
            {
                //SW2がVARDに行くように
                sb.Append(graphData.getRXSweep2Header(project.getRXPolarity()));
            }
            sb.Append(info.getInput()[0][0] + " " + graphData.getRXInputHeader(project.getRXPolarity(), traceNum));
        }
        else
        {
            // idss leaves out the primary input header line.
            if (!isIdss)
            {
                sb.Append(info.getInput()[0][0] + " " + graphData.getRXInputHeader(project.getRXPolarity(), traceNum));
            }
            if (info.getInput().Length > 1)
            {
                //SW2がVARDに行くように
                sb.Append(graphData.getRXSweep2Header(project.getRXPolarity()));
            }
        }

        // グラフの条件を記載
        sb.Append(graphData.getRXConst(traceNum, project.getRXPolarity()));

        sb.Append("OUTPUT" + Environment.NewLine);
        sb.Append(outputs + Environment.NewLine);
        sb.Append("END_HEADER" + Environment.NewLine);
        //単一トレースの時のみvarを表記
        for (i = 0; i < graphData.getTraceCount(); i++)
        {
            // Selects all traces when traceNum is -1, otherwise only the requested one.
            if (i == traceNum || traceNum == -1)
            {
                sb.Append("BEGIN_DB" + Environment.NewLine);
                // IDVGTEMP writes constant VARs before the second-sweep VAR; every other type
                // writes the second-sweep VAR first.
                if (typeTag.Equals("IDVGTEMP"))
                {
                    genConstVar(sb, info, isCreVcb, isNormalTemp, isVgQg, isIdss, graphData.rxConstVal, graphData.rxConstStr);
                    genSW2Var(sb, info, graphData.mSweep2TextBox[i].Text);
                }
                else
                {

                    genSW2Var(sb, info, graphData.mSweep2TextBox[i].Text);
                    genConstVar(sb, info, isCreVcb, isNormalTemp, isVgQg, isIdss, graphData.rxConstVal, graphData.rxConstStr);
                }
                

                if (isVgQg)
                {
                    // For vgqg the column line becomes igg plus the output labels on one line,
                    // e.g. labels "vg" and "qg" give "igg vg qg".
                    outputs = "igg " + outputs.Replace(Environment.NewLine, " ");
                }
                // Column header: primary input label followed by the output labels, before the
                // data rows for this trace.
                sb.Append("# " + info.getInput()[0][0] + " " + outputs + Environment.NewLine); ;
                sb.Append(graphData.getRXdb(i, project.getRXPolarity()));
                sb.Append("END_DB" + Environment.NewLine);
            }
        }
        sb.Append("END_MEAS" + Environment.NewLine);
        sb.Append("END_TEG" + Environment.NewLine);
    }

    /// <summary>
    /// 指定温度の時間スイッチに配置しようとした時にグラデータにTNOM温度があるか
    /// </summary>
    /// <param name="graphData">グラフデータ</param>
    /// <param name="projTNOM">プロジェクトTNOM温度</param>
    /// <returns>指定温度の時間スイッチにTNOM温度があるかどうか</returns>
    public bool isIncludeTNOMsw2(CGraphData graphData, float projTNOM) {
        // Boxes are checked in order, and the first box that does not parse, including a blank
        // one, ends the search with false even if a later box holds TNOM. An empty box list also
        // gives false.
        foreach(TextBox box in graphData.mSweep2TextBox) {
            float min = 0;
            if(!float.TryParse(box.Text, out min))
                return false;

            // The 1e-10 tolerance is far below float resolution, so in practice only an exact
            // parse of the TNOM value matches.
            if(Math.Abs(min - projTNOM) < 1e-10)
                return true;
        }

        return false;
    }

    /// <summary>
    /// VAR ***のSweep2待ちラベル追記
    /// </summary>
    /// <param name="sb">RDM生成用ビルダー</param>
    /// <param name="info">RDMグラフ情報</param>
    /// <param name="sweep2Str">アプリ上指定の第２スイープ変数</param>

    public void genSW2Var(StringBuilder sb, RXGraphInfo info, String sweep2Str)
    {
        // Writes a VAR line only when the record has a second input; its name is that input's
        // label.
        if (info.getInput().Length > 1)
        {
            string sw2Name = info.getInput()[1][0];
            string val = sweep2Str;
            // A blank temp sweep is written as 25, the same fallback genRdm uses; blanks under
            // other names are written with an empty value.
            if (sw2Name.Equals("temp") && string.IsNullOrWhiteSpace(sweep2Str))
            {
                val = "" + 25;
            }
            sb.Append("VAR " + sw2Name + "\t" + val + Environment.NewLine);
        }
    }

    /// <summary>
    /// 配置してある温度情報で温度スイッチ以外の温度を利用する時の温度VAR書き換え。
    /// ceVcb,fwdVfIf,vthTemp,pchInject,dlibron,でIeをveに
    //　 normal_tempだったらVAR TEMP書くのをやめる
    //   vgqgだったらVAR id
    //   IdssだったらVAR vd(DRAINバイアス)とVAR id(DRAIN電流)
    /// </summary>
    /// <param name="sb">RDM出力用ビルダー</param>
    /// <param name="info">RDM情報</param>
    /// <param name="isCreVcb">crevcb</param>
    /// <param name="isNormalTemp">normal_temp</param>
    /// <param name="isVgQg">vgqg</param>
    /// <param name="isIdss">Idss</param>
    /// <param name="rxConstVal">Org Const値</param>
    /// <param name="rxConstStr">数値 or 文字列</param>
    public void genConstVar(StringBuilder sb, RXGraphInfo info, bool isCreVcb, bool isNormalTemp, bool isVgQg, bool isIdss, double[] rxConstVal, string[] rxConstStr)
    {
        string varName;

        // rxConstVal and rxConstStr are indexed by the constant's position in the record, so both
        // must be at least as long as the constant list.
        for (int i = 0; i < info.getConstant().Length; i++)
        {
            varName = info.getConstant()[i][0];
            
            // For crevcb the ie constant is written under the name ve, with its value kept.
            if (isCreVcb && varName.Equals("ie"))
            {
                varName = "ve";
            }
            else if (isNormalTemp && varName.Equals("temp")||isVgQg && varName.Equals("id")|| isIdss && (varName.Equals("vd")||varName.Equals("id"))
                || varName.Equals("freq")||varName.Equals("f"))
            {
                // Since && binds tighter than ||, each skip condition stands alone: temp for
                // normal_temp, id for vgqg, vd and id for idss, and freq and f for every graph.
                continue;
            }

            string outputVal;
            double newVal = rxConstVal[i];
            outputVal = newVal.ToString();

            //計算途中で0になるときはわかってたほうがよいと思った。なので、数値以外は出力する。0も出力する
            if (rxConstVal[i] == 0 && !rxConstStr[i].Equals("") && !rxConstStr[i].Equals("0"))
            {
                // A zero value is replaced by its stored text when that text is neither empty nor
                // "0". Example: 0 with "vth" writes vth, 0 with "0" writes 0, and 1.5 writes 1.5
                // whatever the text holds.
                outputVal = rxConstStr[i];
            }
            sb.Append("VAR " + varName + "\t" + outputVal  + Environment.NewLine);
        }
    }

    /// <summary>
    /// デバイスを変換する。グラフ名も変換する。
    /// </summary>
    /// <param name="project">プロジェクト</param>
    /// <param name="oldDeviceName">変換前デバイス名</param>
    /// <param name="newDeviceName">変換後デバイス名</param>
    /// <param name="oldGraphNames">変換前グラフ名リスト</param>
    /// <param name="newGraphNames">変換後グラフ名リスト</param>
    public void convertProject(CProject project, String oldDeviceName, String newDeviceName, String[] oldGraphNames, String[] newGraphNames)
    {
        // Lists of different lengths abort before anything changes, the device name included.
        if (oldGraphNames.Length != newGraphNames.Length)
        {
            return;
        }

        // デバイスの変更
        String polarity = project.getRXPolarity();
        project.changeDeviceName(newDeviceName);
        project.setRXPolarity(polarity);

        // 各グラフに対する変更処理

        for (int j = 0; j < project.getGraphCount(); j++)
        {
            // Constant names, values and strings and the axis range texts are copied before
            // setGraphRXInfo, so they can be written back afterwards by name.
            CGraphData graph = project.getGraphData(j);

            //Constの値を退避
            string[] rxConstbuf;
            int constLength;
            double[] rxConstValbuf;
            string[] rxConstStrbuf;

            string[] rxConstNamebuf = graph.rxConstName;
            constLength = rxConstNamebuf.Length;
            rxConstbuf = new string[constLength];
            rxConstValbuf = new double[constLength];
            rxConstStrbuf = new string[constLength];

            // CopyTo needs rxConstVal and rxConstStr to be at least as long as rxConstName.
            rxConstNamebuf.CopyTo(rxConstbuf, 0);
            graph.rxConstVal.CopyTo(rxConstValbuf, 0);
            graph.rxConstStr.CopyTo(rxConstStrbuf, 0);


            string minX = graph.mXRangeMin;
            string maxX = graph.mXRangeMax;
            string stepX = graph.mXRangeStep;

            string minY = graph.mYRangeMin;
            string maxY = graph.mYRangeMax;
            string stepY = graph.mYRangeStep;


            string newGraphName = "";


            // The first matching old name wins. Several old names may share one new name, e.g.
            // IdVdVg and IdVdLowVg both map to IdVdsVgs.
            for (int idx = 0; idx < oldGraphNames.Length; idx++)
            {
                if (graph.name.Equals(oldGraphNames[idx]))
                {
                    newGraphName = newGraphNames[idx];
                    break;
                }
            }
            // Graphs whose names are not in the old list keep their record, name, ranges and
            // constants as they are.
            if (!newGraphName.Equals(""))
            {
                // The lookup uses the project's device name after the change. The next line reads
                // the new record's graph name, so the pair must exist in the settings file.
                project.setGraphRXInfo(j, getRXGraphInfo(project.getDeviceName(), newGraphName));
                // The name is taken from the record, so its casing follows the settings file.
                graph.name = graph.rxInfo.getGraphName();

                // 各軸レンジはいままでの装置の設定引き継ぎ
                graph.mXRangeMin = minX;
                graph.mXRangeMax = maxX;
                graph.mXRangeStep = stepX;

                graph.mYRangeMin = minY;
                graph.mYRangeMax = maxY;
                graph.mYRangeStep = stepY;


                //定数値の引き継ぎ
                for (int i = 0; i < graph.rxConstName.Length; i++)
                {

                    // For each constant of the new record, the old value and text under the same
                    // exact name are copied back. Constants with no old counterpart keep the
                    // values the new record gave them.
                    string a = graph.rxConstName[i];

                    for (int j2 = 0; j2 < rxConstbuf.Length; j2++)
                    {

                        if (rxConstbuf[j2].Equals(a))
                        {
                            graph.rxConstVal[i] = rxConstValbuf[j2];
                                graph.rxConstStr[i]=rxConstStrbuf[j2];

                            break;
                        }

                    }

                }


            }
        }
    }

    //MOSFETをMOSFET2へ変換
    public void convertMosfet2(CProject project)
    {
        // oldG[i] maps to newG[i]; the two arrays must stay the same length, or convertProject
        // changes nothing.
        String[] oldG = {"IdVg", "IdVdVg", "Capacitance", "IdVdLowVg", "VdVgId", "RdsIdVg", "IdrVdVg",
        "VthIdTemp", "VthTemp", "VgQg", "RdsTemp","RdsTempVg","IdVgTemp","IdrVdTemp","RdsVgTemp","Idss"
        , "VdQg" };
        String[] newG = {"IdVgsTemp", "IdVdsVgs", "Capacitance", "IdVdsVgs", "VdsVgsId", "Rds(on)IdVgs", "IdrVdsVgs",
        "VthTempId", "VthTempId", "VgsQgVdd", "Rds(on)TempId","Rds(on)TempVgs","IdVgsTemp","IdrVdsTemp","Rds(on)VgsTemp","Idss"
        ,"VdsQgVdd" };
        convertProject(project, "MOSFET", "MOSFET2", oldG, newG);
    }

    /// <summary>
    /// Renames the old diode device and its three graphs to DIODE2 names through the same
    /// convertProject path.
    /// </summary>
    public void convertDiode2(CProject project)
    {
        //IfVf-IfVfTemp, bv-Reverse current, Cj-Junction capacitance
        String[] oldG = {"IfVf", "Reverse current","Junction capacitance" };
        String[] newG = { "IfVfTemp", "IrVrTemp", "Junction capacitance" };
        convertProject(project, "DIODE (not Protecting)", "DIODE2", oldG, newG);
    }

    //MOSFET2からMOSFETに変換したいグラフを登録すれば
    public CGraphData convertMosfetGraph(CGraphData graphData, CProject proj)
    {
        // Works on a clone, so the project's own graph is left unchanged. Names with no mapping
        // return null, and genRdm then skips that graph.
        CGraphData newGraph = graphData.getClone();

        string[] rxConstbuf;
        int constLength;
        double[] rxConstValbuf;

        string[] rxConstStrbuf;
        string[] rxConstNamebuf = newGraph.rxConstName;
        constLength = rxConstNamebuf.Length;
        rxConstbuf = new string[constLength];

        rxConstValbuf = new double[constLength];
        rxConstStrbuf = new string[constLength];

        rxConstNamebuf.CopyTo(rxConstbuf, 0);
        newGraph.rxConstVal.CopyTo(rxConstValbuf, 0);
        newGraph.rxConstStr.CopyTo(rxConstStrbuf, 0);

        string newName = "";

        bool isIdVdVg=false;
        //Id-Vgs
        if (newGraph.name.Equals("IdVgsTemp"))
        {
            newName = "IdVgTemp";
        }
        else if (newGraph.name.Equals("IdVdsVgs"))
        {
            //グラフのセットのIdVDVg%低い比較して、
            //何もなければIdVdVg
            CGraphData[] buff;
            // Fetches every IdVdsVgs graph in the project to decide between IdVdVg and IdVdLowVg
            // by comparing x-axis extent.
            buff = proj.getXDeviceGraph("IdVdsVgs");
            int bufLength = buff.Length;
            // A single IdVdsVgs graph always becomes IdVdVg.
            if (bufLength == 1)
            {
                newName = "IdVdVg";
            }
            else if (bufLength > 1)
            {
                //最大絶対値
                double max = Math.Abs(newGraph.mXFull);
                double min = max;

                bool isMaxRange=true;

                //2本を比較して
                //小さいほうを
                //大きいほうはIdVdVg
                for (int i = 0; i < buff.Length; i++)
                {
                    double test = Math.Abs(buff[i].mXFull);
                    if (max < test)
                    {
                        max = test;
                        isIdVdVg = false;
                    }
                    else if (min > test)
                    {
                        min = test;
                        isMaxRange = false;
                    }
                }

                if (isIdVdVg)
                {
                    newName = "IdVdVg";
                }
                else if (isMaxRange)
                {
                    newName = "IdVdLowVg";
                }
                else
                {
                    newName = "IdVdVg";
                }
            }
            else
            {
                // When getXDeviceGraph finds no IdVdsVgs graphs, the name falls back to IdVdVg.
                newName = "IdVdVg";
                
            }

            
        }
        else if (newGraph.name.Equals("Capacitance"))
        {
            newName = "Capacitance";
        }
        else if (newGraph.name.Equals("VdsVgsId"))
        {
            newName = "VdVgId";
        }
        else if (newGraph.name.Equals("Rds(on)IdVgs"))
        {
            newName = "RdsIdVg";
        }
        else if (newGraph.name.Equals("IdrVdsVgs"))
        {
            newName = "IdrVdVg";
        }
        else if (newGraph.name.Equals("VthTempId"))
        {
            newName = "VthTemp";
        }
        else if (newGraph.name.Equals("VgsQgVdd"))
        {
            newName = "VgQg";
        }
        else if (newGraph.name.Equals("Rds(on)TempId"))
        {
            newName = "RdsTemp";
        }
        else if (newGraph.name.Equals("Rds(on)TempVgs"))
        {
            newName = "RdsTempVg";
        }
        else if (newGraph.name.Equals("IdrVdsTemp"))
        {
            newName = "IdrVdTemp";
        }
        else if (newGraph.name.Equals("Rds(on)VgsTemp"))
        {
            newName = "RdsVgTemp";
        }
        else if (newGraph.name.Equals("Idss"))
        {
            newName = "Idss";
        }
        else if (newGraph.name.Equals("VdsQgVdd"))
        {
            newName = "VdQg";
        }
        
        // Unmapped names return null before any record lookup is done.
        if (newName.Equals(""))
        {
            return null;
        }

        //グラフ名を新しいものへ変える
        newGraph.setRXInfo(getRXGraphInfo("MOSFET", newName));
        newGraph.name = newGraph.rxInfo.getGraphName();

        //定数値の引き継ぎ
        for (int i = 0; i < newGraph.rxConstName.Length; i++)
        {
            // Constants are carried over by exact name, the same way as in convertProject.
            string a = newGraph.rxConstName[i];

            for (int j2 = 0; j2 < rxConstbuf.Length; j2++)
            {

                if (rxConstbuf[j2].Equals(a))
                {
                    newGraph.rxConstVal[i] = rxConstValbuf[j2];
                    newGraph.rxConstStr[i] = rxConstStrbuf[j2];
                    break;
                }

            }

        }
        
        return newGraph;
    }
/// <summary>Cleans up all resources held by this instance.</summary>
public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
/// <summary>Cleans up all managed resources held by this instance.</summary>
private void disposeManaged() { rxGraphInfoList = null; }
/// <summary>Cleans up all unmanaged resources held by this instance.</summary>
private void disposeUnmanaged() { }
/// <summary>Releases the unmanaged and, optionally, manages resources of this instance.</summary>
protected virtual void Dispose(bool disposing) { if (disposing) { disposeManaged(); } else { disposeUnmanaged(); } }
}
