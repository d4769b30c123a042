/*
 * Shared helpers for the plugin's AutoCAD commands: getting the active document, editor, database
 * and transactions, prompting for entities and points, collecting LINE entities on a layer,
 * building lines, circles and centered text and appending them to model or paper space.
 * Intersection helpers turn a set of lines and one polyline into IntersectionPoint3D records
 * sorted by IntersectionPoint3DComparer. Pipe attributes travel as a five-string JcgxXdata packed
 * into an Xrecord under a key in an entity's extension dictionary. The rest writes a DataGridView
 * to a GB2312 CSV file, creates the tool's layers and runs an update check that can hand over to
 * an updater.
 */
using AUTOCHECK;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;

namespace PipeLine
{
    /// <summary>
    /// 公共函数API
    /// </summary>
    static class CommonFunc
    {
        /// <summary>
        /// Win32 call used only by FlushMemory below; -1 for both sizes asks Windows to trim the
        /// working set as far as it can.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);//用于释放内存

        /// <summary>
        /// 获取当前文档
        /// </summary>
        /// <returns></returns>
        public static Document CurrentDocumnet()
        {
            return Application.DocumentManager.MdiActiveDocument;
        }

        /// <summary>
        /// 获取编辑器
        /// </summary>
        /// <returns></returns>
        public static Editor CurrentEditor()
        {
            return CurrentDocumnet().Editor;
        }

        /// <summary>
        /// 获取数据库
        /// </summary>
        /// <returns></returns>
        public static Database CurrentDatabase()
        {
            return CurrentDocumnet().Database;
        }

        /// <summary>
        /// 获取事务
        /// </summary>
        /// <returns></returns>
        public static Transaction CurrentTransaction()
        {
            // Starts a new transaction on the active database and hands it over: the caller must
            // commit and dispose it, since nothing here does either.
            return CurrentDatabase().TransactionManager.StartTransaction();
        }
        /// <summary>
        /// 获取对象ID
        /// </summary>
        /// <param name="prompt"></param>
        /// <returns></returns>
        public static ObjectId GetObjectId(string prompt)
        {
            // Stays ObjectId.Null unless the pick succeeds, so a cancel or any other non-OK status
            // gives Null, which callers can test with IsNull.
            ObjectId id = ObjectId.Null;
            Editor editor = CurrentEditor();
            PromptEntityResult per = editor.GetEntity(prompt);

            if (per.Status == PromptStatus.OK)
            {
                id = per.ObjectId;
            }
            return id;
        }
        /// <summary>
        /// 根据ID获取Poline
        /// </summary>
        /// <param name="id"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static Polyline GetPolyline(ObjectId id, Database db)
        {
            Polyline polyline;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                // The as cast gives null when the id is not a Polyline, and that null is returned
                // as is. This overload reads from the database passed in, unlike the one below.
                polyline = trans.GetObject(id, OpenMode.ForRead) as Polyline;
                trans.Commit();
            }
            return polyline;
        }

        public static Polyline GetPolyline(ObjectId id, OpenMode mode)
        {
            Polyline polyline;
            // Uses the working database, which need not be the database of the active document.
            Database db = HostApplicationServices.WorkingDatabase;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                // Opened in the given mode. The object stays open after this commit only inside a
                // transaction of the caller's, to which the commit hands it.
                polyline = trans.GetObject(id, mode) as Polyline;
                trans.Commit();
            }
            return polyline;
        }

        /// <summary>
        /// 两点来画直线
        /// </summary>
        /// <param name="point3Ds"></param>
        /// <param name="layerName"></param>
        /// <returns></returns>
        public static Line DrawLine(List<Point3d> point3Ds,string layerName)
        {
            // Only the first two points are used, and a list with fewer than two throws. The Line
            // is not in any database yet; EntiyToSpace can add it.
            Line line = new Line(point3Ds[0], point3Ds[1]);
            line.Layer = layerName;
            return line;
        }

        /// <summary>
        /// 提示并获取两个点
        /// </summary>
        /// <param name="promptPt1"></param>
        /// <param name="promptPt2"></param>
        /// <returns></returns>
        public static List<Point3d> GetTwoPoint4Prompt(string promptPt1, string promptPt2)
        {
            Editor editor = CurrentEditor();
            List<Point3d> point3Ds = new List<Point3d>();
            PromptPointOptions ppo = new PromptPointOptions(promptPt1);
            PromptPointOptions ppo2 = new PromptPointOptions(promptPt2);
            // AllowNone lets the user press Enter; that gives PromptStatus.None, which the checks
            // below treat the same as a cancel.
            ppo.AllowNone = true;
            ppo2.AllowNone = true;
            Point3d pt;
            PromptPointResult ppr = editor.GetPoint(ppo);
            if (ppr.Status == PromptStatus.OK)
            {
                pt = ppr.Value;
                // The first point becomes the base point of the second prompt, so the cursor drags
                // a rubber-band line from it.
                ppo2.UseBasePoint = true;
                ppo2.BasePoint = pt;
                point3Ds.Add(pt);
            }
            else { return point3Ds; }
            PromptPointResult ppr2 = editor.GetPoint(ppo2);
            if (ppr2.Status == PromptStatus.OK)
            {
                point3Ds.Add(ppr2.Value);
            }
            else
            {
                // Dropping the first point keeps the rule that the result holds either zero or two
                // points, never one.
                point3Ds.Clear();
                return point3Ds;
            }
            return point3Ds;
        }

        public static bool GetTwoPoint4Prompt(out List<Point3d> points, string p, string p2)
        {
            points = new List<Point3d>();
            points.AddRange(GetTwoPoint4Prompt(p, p2));
            // True only when both picks succeeded; on false, points is an empty list, not null.
            return points.Count == 2;
        }

        /// <summary>
        /// 提示并挑选出单张图纸中的带有特定图层名的全部Line
        /// </summary>
        /// <param name="layerName"></param>
        /// <returns></returns>
        public static ArrayList Select4Filter(string layerName)
        {
            ArrayList lines = new ArrayList();

            Database db = HostApplicationServices.WorkingDatabase;
            Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;

            // Both conditions must hold together: layer name equal to layerName and DXF entity
            // type LINE.
            TypedValue[] values = new TypedValue[2];
            values[0] = new TypedValue((int)DxfCode.LayerName, layerName);
            values[1] = new TypedValue((int)DxfCode.Start, "LINE");

            SelectionFilter sf = new SelectionFilter(values);
            // SelectAll takes matching entities from the whole drawing without asking the user to
            // pick anything.
            PromptSelectionResult psr = editor.SelectAll(sf);

            SelectionSet set = psr.Value;
            // When nothing matches there is no selection set, and the method returns an empty
            // list.
            if (set != null)
            {
                ObjectId[] ids = set.GetObjectIds();
                using (Transaction ts = db.TransactionManager.StartTransaction())
                {
                    foreach (ObjectId id in ids)
                    {
                        // Erased objects are opened too (the third argument is true). The commit
                        // below hands the returned entities to the caller's transaction, in which
                        // they stay open.
                        Entity entity = ts.GetObject(id, OpenMode.ForRead, true) as Entity;
                        // Anything that is not a Line or Polyline, including a null from the as
                        // cast, is left out of the list.
                        if (entity is Line||entity is Polyline)
                        {
                            lines.Add(entity);
                        }
                    }
                    ts.Commit();
                }
            }
            return lines;
        }

        /// <summary>
        /// 生成带路桩文字的方法
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="basePoint"></param>
        /// <param name="radius"></param>
        /// <param name="txtHight"></param>
        /// <param name="txtWidthFactor"></param>
        /// <returns></returns>
        public static List<Entity> Qtext(string txt, Point3d basePoint, double radius = 1, double txtHight = 1, double txtWidthFactor = 1)
        {
            // Circle and text share basePoint as center, so the label sits in the middle of the
            // circle. Neither entity is in a database yet.
            Circle circle = new Circle(basePoint, Vector3d.ZAxis, radius);
            DBText dBText = DText(txt, basePoint, txtHight, 0);
            dBText.WidthFactor = txtWidthFactor;

            return new List<Entity> { circle, dBText };
        }

        /// <summary>
        /// 生成单行文本
        /// </summary>
        /// <param name="textString"></param>
        /// <param name="alignmentPoint"></param>
        /// <param name="height"></param>
        /// <param name="rotation"></param>
        /// <returns></returns>
        public static DBText DText(string textString, Point3d alignmentPoint, double height, double rotation)
        {
            // With middle-center alignment, AlignmentPoint rather than Position places the text,
            // so the string is centered on that point.
            return new DBText() { TextString = textString, Height = height, Rotation = rotation, VerticalMode = TextVerticalMode.TextVerticalMid, HorizontalMode = TextHorizontalMode.TextMid, AlignmentPoint = alignmentPoint };
        }

        /// <summary>
        /// 多行文本生成
        /// </summary>
        /// <param name="alignmentPoint"></param>
        /// <param name="height"></param>
        /// <param name="rotation"></param>
        /// <param name="interval"></param>
        /// <param name="textStrings"></param>
        /// <returns></returns>
        public static DBText[] DText(Point3d alignmentPoint, double height, double rotation,double interval, params string[] textStrings)
        {
            // An empty textStrings gives an empty array. Example: for height 2.5 and interval 1
            // the lines are centered at y offsets 0, -3.5 and -7 from the first alignmentPoint.
            DBText[] texts = new DBText[textStrings.Length];
            int i = 0;
            foreach (var item in textStrings)
            {
                texts[i] = DText(item, alignmentPoint, height, rotation);
                // Each following line moves down by one text height and the interval between lines.
                alignmentPoint = alignmentPoint + new Vector3d(0, -(height + interval),0);
                i++;
            }
            return texts;
        }

        /// <summary>
        /// EntityToSpace
        /// </summary>
        /// <param name="entity"></param>
        public static Handle EntiyToSpace(Entity entity,bool isModelSpace=true)
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            // The document lock covers the write to the block table record and is released when
            // the using ends, after the commit.
            using (Application.DocumentManager.MdiActiveDocument.LockDocument())
            {

                using (Transaction acTrans = db.TransactionManager.StartTransaction())
                {
                    // 以“读”模式打开块表 
                    BlockTable acBlkTbl;
                    acBlkTbl = (BlockTable)acTrans.GetObject(db.BlockTableId, OpenMode.ForRead);

                    BlockTableRecord acBlkTblRec;
                    // Model space, or paper space when isModelSpace is false.
                    acBlkTblRec = (BlockTableRecord)acTrans.GetObject(acBlkTbl[isModelSpace ? BlockTableRecord.ModelSpace : BlockTableRecord.PaperSpace], OpenMode.ForWrite);


                    // The entity must be new and not yet in any database; appending it gives it
                    // its ObjectId and handle.
                    acBlkTblRec.AppendEntity(entity);
                    // 把对象添加到事务管理器
                    acTrans.AddNewlyCreatedDBObject(entity, true);
                    // 提交事务，保存更改
                    Handle handle = entity.Handle;
                    acTrans.Commit();
                    // The handle, unlike the entity object, can be kept by the caller to find the
                    // entity again after this transaction has ended.
                    return handle;
                }
            }
        }

        /// <summary>
        /// 计算并格式化交叉点列表
        /// </summary>
        /// <param name="manyLines"></param>
        /// <param name="pl"></param>
        /// <returns></returns>
        public static List<IntersectionPoint3D> ManyLinesCrossPolyline(ArrayList manyLines, Polyline pl)
        {
            // Each entity adds at most one record; entries that are not Line or Polyline, nulls
            // included, are skipped.
            List<IntersectionPoint3D> intersectionPoint3Ds = new List<IntersectionPoint3D>();
            for (int i = 0; i < manyLines.Count; i++)
            {
                Entity entity = manyLines[i] as Entity;
                if (entity is Line || entity is Polyline)
                {
                    IntersectionPoint3D intersectionPoint3D = LineCrossPolyline(entity, pl);
                    if (intersectionPoint3D != null)
                    {
                        intersectionPoint3Ds.Add(intersectionPoint3D);
                    }
                }
            }
            // Order comes from IntersectionPoint3DComparer; a list of zero or one entries needs no
            // sort.
            if (intersectionPoint3Ds.Count > 1)
            {
                intersectionPoint3Ds.Sort(new IntersectionPoint3DComparer());
            }
            return intersectionPoint3Ds;
        }

        /// <summary>
        /// 计算线和多线段的交叉点
        /// </summary>
        /// <param name="lineEntity"></param>
        /// <param name="pl"></param>
        /// <returns></returns>
        public static IntersectionPoint3D LineCrossPolyline(Entity lineEntity, Curve pl)
        {
            IntersectionPoint3D intersectionPoint3D = null;
            Point3dCollection point3DCollection = new Point3dCollection();
            // OnBothOperands keeps only points lying on both curves as drawn, without extending
            // either one.
            pl.IntersectWith(lineEntity, Intersect.OnBothOperands, new Plane(), point3DCollection, 0, 0);
            if (point3DCollection.Count > 0)
            {
                intersectionPoint3D = new IntersectionPoint3D();
                // Only the first intersection is kept, so a line that crosses the curve several
                // times still yields a single record.
                Point3d point = point3DCollection[0];
                // For a Polyline the parameter counts vertices: 2.5 means halfway along the
                // segment from vertex 2 to vertex 3.
                double parameter = pl.GetParameterAtPoint(point);
                intersectionPoint3D.Intersection = point;
                intersectionPoint3D.PolylineParameter = parameter;
                // The handle identifies the line after the transaction it was read in has ended.
                intersectionPoint3D.LineHandle = lineEntity.Handle;
            }
            return intersectionPoint3D;
        }

        /// <summary>
        /// 根据ID和键得到Xrecord对象
        /// </summary>
        /// <param name="id"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static ResultBuffer GetXrecord(ObjectId id, string key)
        {
            Document document = Application.DocumentManager.MdiActiveDocument;
            Database database = document.Database;
            using (Transaction trans = database.TransactionManager.StartTransaction())
            {
                // Opened read-only with erased objects refused (false); an id that is not an
                // entity gives null through the as cast.
                Entity entity = trans.GetObject(id, OpenMode.ForRead, false) as Entity;
                if (entity != null)
                {
                    // Any exception in this block gives null: no extension dictionary, the key not
                    // in it, or an object under the key that is not an Xrecord.
                    try
                    {
                        DBDictionary dict = (DBDictionary)trans.GetObject(entity.ExtensionDictionary, OpenMode.ForRead, false);
                        Xrecord xRecord = (Xrecord)trans.GetObject(dict.GetAt(key), OpenMode.ForRead, false);
                        return xRecord.Data;
                    }
                    catch
                    {
                        return null;
                    }
                }
                // The transaction is never committed; it only reads, and disposing it ends it.
                return null;
            }
        }

        /// <summary>
        /// 将ResultBuffer的Xrecord转为自定义的JcgxXdata
        /// </summary>
        /// <param name="rb"></param>
        /// <returns></returns>
        public static JcgxXdata ResultBuffer2JcgxXdata(ResultBuffer rb)
        {
            JcgxXdata gxData = new JcgxXdata();
            // Reads by position: the buffer needs at least five entries, each holding a string, in
            // the order JcgxXdata2ResultBuffer writes them; otherwise the indexing or the cast
            // throws.
            TypedValue[] tvs = rb.AsArray();

            gxData.GuanXianLeiXing = (string)tvs[0].Value;
            gxData.BiaoGaoLeiXing = (string)tvs[1].Value;
            gxData.BiaoGao = (string)tvs[2].Value;
            gxData.GuanJing = (string)tvs[3].Value;
            gxData.BeiZhu = (string)tvs[4].Value;
            return gxData;
        }
        /// <summary>
        /// 将JcgxXdata转为ResultBuffer的Xrecord
        /// </summary>
        /// <param name="gxData"></param>
        /// <returns></returns>
        public static ResultBuffer JcgxXdata2ResultBuffer(JcgxXdata gxData)
        {
            // The five fields go in a fixed order that ResultBuffer2JcgxXdata reads back by index,
            // so any change must be made in both methods.
            TypedValue[] gxDataArray = new TypedValue[]
            {
                new TypedValue((int)DxfCode.Text,gxData.GuanXianLeiXing),
                new TypedValue((int)DxfCode.Text,gxData.BiaoGaoLeiXing),
                new TypedValue((int)DxfCode.Text,gxData.BiaoGao),
                new TypedValue((int)DxfCode.Text,gxData.GuanJing),
                new TypedValue((int)DxfCode.Text,gxData.BeiZhu)
            };
            return new ResultBuffer(gxDataArray);
        }

        /// <summary>
        /// 向图元中写入扩展数据
        /// </summary>
        /// <param name="dbObject"></param>
        /// <param name="buffer"></param>
        /// <param name="key"></param>
        /// <param name="trans"></param>
        public static void SaveXRecord(DBObject dbObject, ResultBuffer buffer, string key, Transaction trans)
        {
            // dbObject must already be open for write, since creating an extension dictionary
            // changes the object.
            if (dbObject.ExtensionDictionary == ObjectId.Null)
            {
                dbObject.CreateExtensionDictionary();
            }
            using (DBDictionary dict = trans.GetObject(dbObject.ExtensionDictionary, OpenMode.ForWrite, false) as DBDictionary)
            {
                // An Xrecord already stored under key gets its data replaced; otherwise a new
                // Xrecord is put under key.
                if (dict != null && dict.Contains(key))
                {
                    Xrecord xr = trans.GetObject(dict.GetAt(key), OpenMode.ForWrite) as Xrecord;
                    xr.Data = buffer;
                }
                else
                {
                    Xrecord xr = new Xrecord() { Data = buffer };
                    if (dict != null)
                    {
                        dict.SetAt(key, xr);
                    }
                    // The new Xrecord is registered with the caller's transaction, which must be
                    // committed for either kind of write to persist.
                    trans.AddNewlyCreatedDBObject(xr, true);

                }
            }
        }

        /// <summary>
        /// DataGridView to CSV
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="csvFullFileName">csv文件全名（全路径）</param>
        public static void DataGridView2Csv(DataGridView dgv, string csvFullFileName,string headLine)
        {
            //构建要写入表格的字符串
            string strValue = "";
            // The whole CSV is built in this string first and written in one go at the end, as
            // GB2312, replacing any existing file of that name.
            int l = 0;

            //添加所有列表头到字符串,每列名称之间用逗号(,)隔开
            if (headLine == "")
            {
                // The header uses the columns' Name values, not their header texts, each followed
                // by a comma.
                for (; l < dgv.Columns.Count; l++)
                {
                    DataGridViewColumn gridViewCell = dgv.Columns[l];
                    strValue = strValue + gridViewCell.Name + ",";
                }
            }
            else
            {
                //添加自定义行到字符串
                strValue += headLine;
            }
            // The header line ends here whichever source it came from; a headLine passed in is
            // written as given, with no quoting.
            strValue += Environment.NewLine;

            //添加剩余行到字符串,每行数据项之间用逗号(,)隔开
            foreach (DataGridViewRow dgvRow in dgv.Rows)
            {
                //↓新建行不是数据,不添加
                if (dgvRow.IsNewRow)
                    continue;
                // Every cell of the row is written in column index order, hidden columns included.
                for (int k = 0; k < dgvRow.Cells.Count; k++)
                {
                    DataGridViewCell dgvCell = dgvRow.Cells[k];
                    //↓单元格中的内容为空时添加空值;含逗号、引号或换行时加引号,引号写两次
                    string cellValue = dgvCell.Value == null ? "" : dgvCell.Value.ToString();
                    // Example: the value a"b,c is written as "a""b,c", with the inner quote
                    // doubled and the whole field wrapped in quotes.
                    if (cellValue.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
                        cellValue = "\"" + cellValue.Replace("\"", "\"\"") + "\"";
                    strValue = strValue + cellValue + ",";
                }
                strValue += Environment.NewLine;
            }

            // Drops the last line's trailing comma, where it has one: a header line passed in and
            // followed by no rows has none.
            if (strValue.EndsWith("," + Environment.NewLine))
                strValue = strValue.Substring(0, strValue.Length - 1 - Environment.NewLine.Length) + Environment.NewLine;

            //定义写入csv文件的通道
            TextWriter textWriter = new StreamWriter(csvFullFileName, false, System.Text.Encoding.GetEncoding("gb2312"));
            //根据gb2312编码格式写入文件
            textWriter.Write(strValue);
            //关闭写入通道
            textWriter.Close();
        }

        /// <summary>
        /// Creates each named layer that the drawing lacks, with the given color index and plot
        /// flag, in one transaction; layers that already exist keep their current settings.
        /// </summary>
        public static void AddLayers(params Pipelay[] layerList)
        {
            Document document = Application.DocumentManager.MdiActiveDocument;
            Database database = document.Database;

            using (Transaction trans = database.TransactionManager.StartTransaction())
            {
                LayerTable layerTable = trans.GetObject(database.LayerTableId, OpenMode.ForWrite) as LayerTable;
                foreach (var item in layerList)
                {
                    if (!layerTable.Has(item.LayerName))
                    {
                        LayerTableRecord layerTableRecord = new LayerTableRecord();
                        // LayerColor must parse as a short color index; a FormatException here
                        // comes before Commit, so the transaction is dropped and none of the
                        // layers is added.
                        layerTableRecord.Color = Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByColor, short.Parse(item.LayerColor));
                        layerTableRecord.Name = item.LayerName;
                        layerTableRecord.IsPlottable = item.LayerPrint;
                        layerTable.Add(layerTableRecord);
                        trans.AddNewlyCreatedDBObject(layerTableRecord, true);
                    }
                }

                trans.Commit();

            }
        }

        public static void JcgxInitialize()
        {
            // Color indices 1, 2 and 3; the third layer, for markers, is created non-plottable.
            var jcggLayer = new Pipelay("交叉管线_PipeLine工具集", "1", true);
            var ggLayer = new Pipelay("管线_PipeLine工具集", "2", true);
            var jcggMarkertLayer = new Pipelay("交叉管线_标记不打印_PipeLine工具集", "3", false);

            var doc = CurrentDocumnet();
            // The lock covers the layer-table write done in AddLayers and is released after it.
            using (doc.LockDocument())
            {
                CommonFunc.AddLayers(jcggLayer, ggLayer, jcggMarkertLayer);
            }
        }
        /// <summary>
        /// 检查升级
        /// </summary>
        /// <param name="strPath"></param>
        /// <param name="strXmlFileName"></param>
        /// <param name="strStartUpdateFile"></param>
        /// <param name="strMsgTitle"></param>
        /// <param name="strMsgContext"></param>
        public static void CheckVersionForUpdate(string strPath,string strXmlFileName,string strStartUpdateFile,string strMsgTitle,string strMsgContext)
        {
            AppCheck mCheckApp = new AppCheck();
            // A result above zero means an update is offered; any other result returns without a
            // message.
            int ret = mCheckApp.CheckVersionForAppRole(strPath, strXmlFileName);
            if (ret > 0)
            {

                DialogResult dlgR = MessageBox.Show(strMsgContext, strMsgTitle, MessageBoxButtons.YesNo);
                if (dlgR == DialogResult.Yes)
                {
                    FlushMemory();
                    ProcessStartInfo StartInfo = new ProcessStartInfo();
                    // strPath needs its own trailing separator, as the two strings are joined
                    // directly.
                    StartInfo.FileName = strPath + strStartUpdateFile;
                    StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    Process.Start(StartInfo);
                    // Ends the current process at once after starting the updater, so no later
                    // code in it runs.
                    Process.GetCurrentProcess().Kill();
                }
            }
        }
        /// <summary>
        /// 释放内存方式
        /// </summary>
        private static void FlushMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // The working-set trim is a Windows NT call; the garbage collection above runs on any
            // platform.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }

    }
}
