/*
 * Provides an AutoCAD command that runs a permission check, shows a modal dialog and then carries
 * out the action the user chose there: drawing crossing lines, styling a picked polyline as a
 * pipe, or numbering and listing the points where crossing lines cut a pipe. Each action reads the
 * text height and labelling switch that the dialog left in instance fields. Most paths then call
 * the command method again, so the dialog keeps reappearing until the user picks no action or a
 * statistics run opens its result form. JcgxPromgroData.JxgxLayer ties the actions together: index
 * 0 holds pipes, index 1 holds crossing lines and index 2 holds labels. The permission result is
 * kept in a static field, so the check repeats only while it still returns -1.
 */
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System;
using System.Globalization;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;


namespace PipeLine
{
    /// <summary>
    /// 绘制管线(市政管线标注中的)
    /// </summary>
    public class PipeLine
    {
        //AppRole 软件的MD5 值，可以增强软件强度
        private const string AppRoleMD5 = "e06c78aefb74957788410fbf495da73e";
        //管线起点与终点的指数文本高度
        private double pipeIndexTextHight;
        //管线是否标注
        private bool pipeIsDim;
        //权限标识数
        private static int flag = -1;

        #region 内部方法

        
        /// <summary>
        /// Runs the full permission check on every read and does not cache it; the command stores
        /// the result in the static flag instead.
        /// </summary>
        public int RightFlag
        {
            get { return GetRightFlag(); }
        }
        /// <summary>
        /// 市政管线入口
        /// </summary>
        [CommandMethod("BRAVETIX_Szgx")]
        public void BRAVETIX_Szgx()
        {
            // The flag is static, so once it holds 0 or 1 every later run of the command, from any
            // instance, skips the check.
            if (flag == -1) { flag = RightFlag; }

            //标识等于-1时，还没有验证
            if (flag == -1)
            {
                // A failed check ends the command silently, without any message or dialog.
                return;
            }

            //初始化管线数据
            CommonFunc.JcgxInitialize();

            // Refreshes the drawing display after the pipe data is initialised and before the
            // modal dialog blocks.
            Application.UpdateScreen();

            // GetRightFlag returns only -1, 0 or 1, and -1 has already returned above, so this
            // branch handles 1 and the else branch handles 0.
            if (flag == 1)
            {
                // The form receives the permission value, and its properties are read after the
                // modal dialog closes.
                FrmDrawPipeReg frmPipLine = new FrmDrawPipeReg(flag);
                Application.ShowModalDialog(frmPipLine);

                //设置 交叉管线 是否 尺寸 标注
                pipeIndexTextHight = frmPipLine.TextHight;
                //添加标注
                pipeIsDim = frmPipLine.DimText;

                // CommandSign names the action chosen in the dialog, and any other value ends the
                // loop by disposing the form without re-entering the command.
                if (frmPipLine.CommandSign == "Jcgx")
                {
                    DrawJcgx();
                    // DrawJcgx reopens the dialog through BRAVETIX_Szgx before returning. So this
                    // form is disposed only after that nested session ends.
                    frmPipLine.Dispose();
                    return;
                }
                else if (frmPipLine.CommandSign == "SelectPipe")
                {
                    // The three bytes are used in order as the red, green and blue parts of the
                    // pipe colour.
                    byte[] clRGB = frmPipLine.RGB;
                    Color pipeColor = Color.FromRgb(clRGB[0], clRGB[1], clRGB[2]);
                    double pipeWidth = frmPipLine.PipeWidth;
                    SelectPipe(pipeColor, pipeWidth);
                    frmPipLine.Dispose();
                    return;
                }
                else if (frmPipLine.CommandSign == "JcgxStatistics")
                {
                    JcgxStatistics();
                    frmPipLine.Dispose();
                    return;
                }
                else
                {
                    // Reached when the dialog closes without one of the three actions, and this is
                    // where the chain of nested dialog sessions ends.
                    frmPipLine.Dispose();
                    return;
                }
            }
            else
            {
                // Handles the trial value 0 with FrmDrawPipe, and the steps after the dialog
                // closes match the branch above.
                FrmDrawPipe frmPipLine = new FrmDrawPipe(flag);
                Application.ShowModalDialog(frmPipLine);

                //设置 交叉管线 是否 尺寸 标注
                pipeIndexTextHight = frmPipLine.TextHight;
                //添加标注
                pipeIsDim = frmPipLine.DimText;

                if (frmPipLine.CommandSign == "Jcgx")
                {
                    DrawJcgx();
                    frmPipLine.Dispose();
                    return;
                }
                else if (frmPipLine.CommandSign == "SelectPipe")
                {
                    byte[] clRGB = frmPipLine.RGB;
                    Color pipeColor = Color.FromRgb(clRGB[0], clRGB[1], clRGB[2]);
                    double pipeWidth = frmPipLine.PipeWidth;
                    SelectPipe(pipeColor, pipeWidth);
                    frmPipLine.Dispose();
                    return;
                }
                else if (frmPipLine.CommandSign == "JcgxStatistics")
                {
                    JcgxStatistics();
                    frmPipLine.Dispose();
                    return;
                }
                else
                {
                    frmPipLine.Dispose();
                    return;
                }
            }
        }
        /// <summary>
        /// 绘制交叉管线
        /// </summary>
        private void DrawJcgx()
        {
            try
            {
                List<Point3d> points;
                // Keeps asking for point pairs until GetTwoPoint4Prompt returns false, and each
                // pair becomes one line on the crossing-line layer, index 1.
                while (CommonFunc.GetTwoPoint4Prompt(out points, "\n交叉管线的起点: ", "交叉管线的终点: "))
                {
                    // An empty point list draws nothing and goes straight to the next prompt.
                    if (points.Count > 0)
                    {
                        Autodesk.AutoCAD.DatabaseServices.Line acLine = CommonFunc.DrawLine(points, JcgxPromgroData.JxgxLayer[1]);

                        //向图形数据库添加该直线
                        Autodesk.AutoCAD.ApplicationServices.Document acDoc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
                        // Each line is locked, appended to model space and committed on its own,
                        // so lines drawn earlier stay in the drawing if a later prompt is
                        // cancelled.
                        using (acDoc.LockDocument())
                        {
                            Autodesk.AutoCAD.DatabaseServices.Database acCurDb = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase;
                            using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                            {
                                // 切换至块表。
                                BlockTable acBlkTbl; acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;

                                // 切换至模型空间。
                                BlockTableRecord acBlkTblRec; acBlkTblRec = acTrans.GetObject(acBlkTbl[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                                // 将创建的直线添加到图纸中。
                                acBlkTblRec.AppendEntity(acLine); acTrans.AddNewlyCreatedDBObject(acLine, true);
                                // 保存新的对象到事务处理，同时关闭该事务处理。
                                acTrans.Commit();
                            }
                        }

                        // Empties the list so the next pair of points starts from an empty list.
                        points.Clear();
                    }
                }
                //初始化标识数
                BRAVETIX_Szgx();
            }
            catch (System.Exception ex)
            {
                // Only the message of the caught exception is passed on to the caller.
                throw new System.Exception(ex.Message);
            }
       }

        /// <summary>
        /// 选择管线
        /// </summary>
        /// <param name="color"></param>
        /// <param name="pipeWidth"></param>
        private void SelectPipe(Color color, double pipeWidth)
        {

            try
            {
                Polyline acPoly = null;
                using (Transaction tr = CommonFunc.CurrentTransaction())
                {
                    // A null id leaves acPoly null, which takes the message branch below.
                    ObjectId acId = CommonFunc.GetObjectId("\n请选择多段线:");
                    if (!acId.IsNull)
                    {
                        acPoly =CommonFunc.GetPolyline(acId,OpenMode.ForRead);
                    }
                    // The DXF name check accepts only lightweight polylines, and this is the type
                    // JcgxStatistics later reads back as a Polyline.
                    if (acPoly != null && acPoly.GetRXClass().DxfName == "LWPOLYLINE")
                    {
                        // The polyline was opened for read, so it must be upgraded before its
                        // width, colour and layer can be changed.
                        acPoly.UpgradeOpen();
                        //设置多段线的宽度
                        acPoly.ConstantWidth = pipeWidth;
                        //设置颜色
                        acPoly.Color = color;
                        //设置图层为：排水管线
                        acPoly.Layer = JcgxPromgroData.JxgxLayer[0];
                    }
                    else
                    {
                        MessageBox.Show("选择的对象不是 多段线!");
                    }
                    // Commits even when the selection was rejected, and in that case nothing has
                    // been changed.
                    tr.Commit();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Runs after both success and a caught error, so the dialog always reopens after a
            // pipe is selected.
            BRAVETIX_Szgx();
        }
        /// <summary>
        /// 交叉管线统计
        /// </summary>
        private void JcgxStatistics()
        {
            //首先判断图纸中是否存在交叉管线的图层(如果不存在交叉管线的图层，那么图层是不会存在图纸上的，也就不会有交叉管线)
            try
            {
                Autodesk.AutoCAD.ApplicationServices.Document acDoc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
                // The crossing lines and the pipe are read in transactions nested in this one, so
                // they stay open until it is committed, before the dialog opens again.
                using (acDoc.LockDocument())
                using (Transaction acJcgxTrans = CommonFunc.CurrentTransaction())
                {
                    Editor acEd = CommonFunc.CurrentEditor();
                    Autodesk.AutoCAD.DatabaseServices.Database acCurDb = CommonFunc.CurrentDatabase();
                    //选择交叉管线
                    ArrayList jcgxLines = CommonFunc.Select4Filter(JcgxPromgroData.JxgxLayer[1]);
                    // With no crossing lines there is nothing to intersect, so the outer
                    // transaction is closed and the dialog reopens.
                    if (jcgxLines.Count == 0)
                    {
                        MessageBox.Show("\n图纸上未发现交叉管线!!");
                        acJcgxTrans.Commit();
                        BRAVETIX_Szgx();
                        return;
                    }
                    //选择市政管线
                    ObjectId selectedId = acEd.GetEntity("\n请选择要统计的市政管线: ").ObjectId;
                    Polyline polyLine = null;

                    // Only reads the picked entity, and a failed cast to Polyline leaves polyLine
                    // null so the layer check below rejects it.
                    using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                    {
                        if (!selectedId.IsNull)
                        {
                            polyLine = acTrans.GetObject(selectedId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Polyline;
                        }
                        acTrans.Commit();
                    }
                    //根据选择的市政管线图层设置来给交叉管线编号
                    if (polyLine != null && polyLine.Layer == JcgxPromgroData.JxgxLayer[0])
                    {
                        //标注圆点和编号
                            if (pipeIsDim)
                                {
                                    // For an open polyline with three vertices EndParam is 2, so i
                                    // runs 0, 1 and 2, and the labels "1", "2" and "3" are placed
                                    // at the vertices.
                                    using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                                    {
                                        for (int i = 0; i < polyLine.EndParam + 1; i++)
                                        {
                                            Point3d cntr = polyLine.GetPointAtParameter(i);
                                            // Passes the same value for both text sizes, which is
                                            // the text height taken from the dialog.
                                            List<Autodesk.AutoCAD.DatabaseServices.Entity> qtextEntities = CommonFunc.Qtext((1 + i).ToString(CultureInfo.InvariantCulture), cntr, pipeIndexTextHight, pipeIndexTextHight, 1);
                                            foreach (Autodesk.AutoCAD.DatabaseServices.Entity qtextEntity in qtextEntities)
                                            {
                                                qtextEntity.Layer = JcgxPromgroData.JxgxLayer[2];//"交叉管线标注";
                                                CommonFunc.EntiyToSpace(qtextEntity, true);
                                            }
                                        }
                                        acTrans.Commit();
                                    }
                                }
                        //取得交叉线与排水管线的交点的三维坐标
                        List<IntersectionPoint3D> intersecters = CommonFunc.ManyLinesCrossPolyline(jcgxLines, polyLine);

                        //根据交点重新设置交叉管线的图层和颜色
                        if (intersecters.Count > 0)
                        {
                            //把交叉管线的信息存放到集合中,交叉管线的扩展数据集符合JcgxXdata的顺序
                            List<JcgxXdata> xdatalist = new List<JcgxXdata>();

                            //i为一个交叉线的数量
                            int i = 0;
                            // The loop counts i before use, so the crossings are numbered from 1
                            // in the order ManyLinesCrossPolyline returns them.
                            using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                            {
                                foreach (IntersectionPoint3D ip3d in intersecters)
                                {
                                    Point3d intersecter = ip3d.Intersection;
                                    // Xh below gets two digits, so crossing 3 becomes "03" and
                                    // crossing 12 becomes "12".
                                    i++;

                                    //计算交叉点到 多段线的起点的距离
                                    double lc = polyLine.GetDistanceAtParameter(ip3d.PolylineParameter);

                                    // Reuses selectedId to find the crossing line by the handle
                                    // stored with the intersection.
                                    selectedId = acCurDb.GetObjectId(false, ip3d.LineHandle, 0);
                                    //读取交叉管线上以市政管线句柄记录的扩展数据
                                    ResultBuffer buffer = CommonFunc.GetXrecord(selectedId, polyLine.Handle.ToString());
                                    JcgxXdata sjx;

                                    // Data saved on a crossing line is stored under the pipe's
                                    // handle, so one line can hold separate data for each pipe,
                                    // and a line with no data for this pipe starts from a new
                                    // JcgxXdata.
                                    if (buffer != null)
                                    {
                                        sjx = CommonFunc.ResultBuffer2JcgxXdata(buffer);
                                    }
                                    else
                                    {
                                        sjx = new JcgxXdata();
                                    }
                                    // The distance is measured along the polyline from its start
                                    // to the crossing, so a crossing at parameter 1.5 on segments
                                    // 10 and 20 long gives 10 + 10 = 20, written as "20.000".
                                    sjx.Xh = i.ToString("00");
                                    sjx.LiCheng = lc.ToString("F3");
                                    sjx.Intersec = ip3d;

                                    xdatalist.Add(sjx);
                                    // Crossing numbers go on the same label layer, index 2, as the
                                    // vertex numbers, at the intersection point itself.
                                    if (pipeIsDim)
                                    {
                                        //标注 交叉管线的编号
                                        Autodesk.AutoCAD.DatabaseServices.DBText acDbText = CommonFunc.DText(i.ToString(CultureInfo.InvariantCulture), intersecter, pipeIndexTextHight, 0);
                                        acDbText.Layer = JcgxPromgroData.JxgxLayer[2];//"交叉管线标注";
                                        CommonFunc.EntiyToSpace(acDbText, true);
                                    }
                                }
                                //保存新的对象到事务处理，同时关闭该事务处理。
                                acTrans.Commit();
                            }
                           
                            //显示交叉管线统计
                            using (FrmJiaoChaGuanXian frmJcgx = new FrmJiaoChaGuanXian(ref xdatalist, polyLine.Handle, 1))
                            {
                                // The outer transaction is committed before the result form opens,
                                // and this path does not call the command again, so the dialog
                                // loop ends here.
                                acJcgxTrans.Commit();
                                Application.ShowModalDialog(frmJcgx);
                            }
                        }
                        else
                        {
                            // The pipe was valid but no crossing line meets it, so the outer
                            // transaction is closed and the dialog reopens.
                            Application.ShowAlertDialog("提示:该管线,与交叉管线无交点!");
                            acJcgxTrans.Commit();
                            BRAVETIX_Szgx();
                        }
                    }
                    else
                    {
                        // Reached when nothing was picked, the pick is not a polyline, or the
                        // polyline is not on the pipe layer, index 0.
                        Application.ShowAlertDialog("提示: 选择的对象不是管线!");
                        acJcgxTrans.Commit();
                        BRAVETIX_Szgx();
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }
        
        /// <summary>
        /// 验证权限
        /// </summary>
        /// <returns>-1时为验证权限不足,不初始化,0为试用,"1"为用户权限可用</returns>
        private int GetRightFlag()
        {
            // Stays -1 unless every step below succeeds, and any exception is swallowed by the
            // empty catch so that the method returns -1.
            int retValue = -1;
            try
            {
                //为加强AppRole.dll的验证，获取目录中是否有AppRole.dll存在
                CheckForUpdate();
                string strDllPath = "";
                Assembly[] cDllDirArray = System.AppDomain.CurrentDomain.GetAssemblies();
                // Takes the location of the first loaded assembly whose full name starts with
                // "APPROLE", with letter case ignored.
                foreach (Assembly cAss in cDllDirArray)
                {
                    // Checking the length first keeps Substring from throwing on a name shorter
                    // than seven characters.
                    if (cAss.FullName.Length >= 7)
                    {
                        if (cAss.FullName.Substring(0, 7).ToUpper() == "APPROLE")
                        {
                            strDllPath = cAss.Location;
                            break;
                        }
                    }
                }
                // An empty path means no matching assembly is loaded, so the method returns -1.
                if (strDllPath.Length > 0)
                {
                    // The file's MD5 hash is lowered in case before it is compared with the stored
                    // lowercase constant.
                    if (AppRole.RoleConfig.GetMd5Hash(strDllPath).ToLower() == AppRoleMD5)     //判断是否有AppRole组件
                    {
                        //填充MySoftPid的值
                        AppRole.RoleConfig.Pid = "11";

                        // Pid and Pname are static and must be set before the RoleConfig instance
                        // is created and checked.
                        AppRole.RoleConfig.Pname = "PipeLine";
                        AppRole.RoleConfig cAppRole = new AppRole.RoleConfig();
                        // A passing CheckRole gives 1 and skips Start; otherwise Start returning
                        // "1" gives 0, "2" gives 1, and any other value leaves -1.
                        if (cAppRole.CheckRole())
                        {
                            retValue = 1;
                        }
                        else
                        {
                            string strValue = cAppRole.Start();
                            if (strValue == "1")
                            {
                                retValue = 0;
                            }
                            if (strValue == "2")
                            {
                                retValue = 1;
                            }
                        }
                    }
                    else
                    {
                        retValue = -1;
                    }
                }
                else
                {
                    retValue = -1;
                }
            }
            catch { }
            return retValue;
        }

        #endregion

        #region 方法：CheckForUpdate()
        /// <summary>
        /// 方法：CheckForUpdate()
        /// </summary>
        private void CheckForUpdate()
        {
            //为解决COM中的"AppRole.dll"不能替换的问题,获取该插件执行时所在的目录
            string strRootPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            // The update file name is relative and is passed with the plugin directory found
            // above.
            string xmlFile = "BRAVETIXVersion.xml";
            // The leading backslash lets this name be appended directly to the directory path.
            string updateExe = @"\PYCAutoUpdate.exe";

            string updateMessage = "更新";
            string updateInformation = "当前程序已经有新版本，更新前请将当前窗口中的文件进行保存。点击确定进行更新？";

            // Runs before the assembly search in GetRightFlag, and any exception it throws ends
            // the check with -1.
            CheckVersion.CheckVersionForUpdate(strRootPath,xmlFile,updateExe,updateMessage,updateInformation);
        }
        #endregion
    }
}
