/*
 * Batch-plots AutoCAD drawings to PDF through an installed printer driver and then moves each PDF
 * the driver produces to a named output file. The command checks a licence level, fills the dialog
 * from a temporary plot configuration and, after the dialog, runs ExecuteConvert over a list of
 * drawings. For each drawing, the pages are either the whole drawing extents or frame boxes that
 * SeparateDrawing builds from the model-space entities. Each page is plotted by ConvertPDF with a
 * paper size taken from the dialog or worked out from the page's proportions. GetPDFFileName then
 * waits for the file in the driver's output folder. The fields oplot, topLevelExtents,
 * LocalMediaNames and MediaIndex carry state between these steps, so InitForm must run before
 * ExecuteConvert.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using NetTopologySuite.Geometries;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using Exception = System.Exception;
using OpenMode = Autodesk.AutoCAD.DatabaseServices.OpenMode;

namespace DWG2PDF.DWG2PDF
{
    /// <summary>
    /// Holds one dialog and one set of plotting state for all runs of the command, so each run
    /// clears or overwrites the lists before it uses them.
    /// </summary>
    public class DWG2PDF_Commands
    {
        /// <summary>
        /// First created on the active document by InitForm, where it supplies device, style and
        /// media lists. ExecuteConvert replaces it with a new configuration for each opened
        /// drawing, and ConvertPDF copies it into that drawing's layout.
        /// </summary>
        private AcadPlotConfiguration oplot;
        /// <summary>
        /// ComboBox1 index: 0 means the paper size is worked out per page, and N ≥ 1 means the
        /// fixed size "A(N-1)", for example 1 gives A0 and 5 gives A4.
        /// </summary>
        private int MediaIndex;
        /// <summary>
        /// Filled by AddBoxInList and SeparateDrawing, or with the drawing extents; ExecuteConvert
        /// plots one PDF per entry.
        /// </summary>
        internal List<Envelope> topLevelExtents; //存储图形页
        /// <summary>
        /// Folder the PDF driver writes into; it is emptied before a run and polled by
        /// GetPDFFileName, which takes any PDF found there as the latest plot.
        /// </summary>
        internal string foxitPdfFolder;
        internal Form1 frm;
        /// <summary>
        /// Maps lower-cased localized media names such as "a3" to the device's canonical media
        /// names; the "dwg2pdf" key is required and serves as the fallback size.
        /// </summary>
        private Dictionary<string, string> LocalMediaNames; //自定义图框名
        /// <summary>
        /// -1 means no licence and the command stops, 0 means trial with a 512000-byte file limit,
        /// and 1 means full use.
        /// </summary>
        private int RightNumber;

        /// <summary>
        /// Starts with no licence level, so the command must call GetRightFlag before anything
        /// else.
        /// </summary>
        public DWG2PDF_Commands()
        {
            topLevelExtents = new List<Envelope>();
            LocalMediaNames = new Dictionary<string, string>();
            RightNumber = -1;
        }

        /// <summary>
        /// Session context lets the command open, plot and close other documents while it runs.
        /// </summary>
        [CommandMethod("DWG2PDF", CommandFlags.Session)]
        public void DWG2PDFCommand()
        {
            RightNumber = GetRightFlag();
            if (RightNumber < 0) return;
            // The form is created once and only hidden on close, so the previous selections and
            // the CanGo flag persist between runs.
            if (frm == null) frm = new Form1();
            frm._RightFlag = RightNumber;
            // InitForm also creates oplot, which ExecuteConvert reads, so a failed initialisation
            // must stop the command here.
            bool Done = InitForm();
            if (!Done) return;
            Application.ShowModalDialog(frm);
            if (frm.CanGo)
            {
                frm.CanGo = false;//防止误操作（对话框关闭应该使用隐藏方式）
                foxitPdfFolder = frm.TextBox2.Text;
                ExecuteConvert();
            }
        }


        /// <summary>
        /// Finds the first loaded assembly whose full name begins with "APPROLE", ignoring case,
        /// and accepts it only if the MD5 hash of its file matches the stored value. With a match,
        /// a stored registration gives 1; otherwise Start's result "1" gives 0 and "2" gives 1, and
        /// any other result leaves -1. Any exception is swallowed and the current value, normally
        /// -1, is returned.
        /// </summary>
        private int GetRightFlag()
        {
            // This local hides the field of the same name; the caller stores the return value.
            int RightNumber = -1;
            try
            {
                string str = "";
                foreach (System.Reflection.Assembly item in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (item.FullName.Length >= 7)
                    {
                        if (item.FullName.Substring(0, 7).ToUpper() == "APPROLE")
                        {
                            str = item.Location;
                            break;
                        }
                    }

                }
                if (str.Length > 0)
                {
                    if (AppRole.RoleConfig.GetMd5Hash(str).ToLower() == "19e318a7e7414632f0731f22d6d43199")
                    {
                        AppRole.RoleConfig.Pid = Convert.ToString(1);
                        AppRole.RoleConfig.Pname = "dwg2pdf"; //注册产品名称
                        AppRole.RoleConfig rc = new AppRole.RoleConfig();
                        if (rc.CheckRole())
                        {
                            RightNumber = 1; //说明注册表中有权限
                            return RightNumber;
                        }
                        string result = rc.Start();
                        if (result == "1") RightNumber = 0;
                        if (result == "2") RightNumber = 1;
                    }
                    else
                    {
                        RightNumber = -1;
                    }
                }
                else
                {
                    RightNumber = -1;
                }
            }
            catch (Exception ex)
            {
            }
            return RightNumber;
        }




        /// <summary>
        /// 执行转换
        /// </summary>
        internal void ExecuteConvert()
        {
            try
            {
                // Because GetPDFFileName treats the first PDF in this folder as the new plot,
                // leftover PDFs would be taken instead of the real output, so they are deleted
                // first. Declining, or failing to delete any one of them, ends the run.
                string[] pdfFiles = Directory.GetFiles(foxitPdfFolder, "*.pdf");
                if (pdfFiles.Length > 0)
                {
                    if (Interaction.MsgBox(foxitPdfFolder + " 下的PDF文件将被全部删除，是否继续？", MsgBoxStyle.YesNo, "警告") == MsgBoxResult.Yes)
                    {
                        foreach (string pdf in pdfFiles)
                        {
                            try
                            {
                                File.Delete(pdf);
                            }
                            catch (Exception ex)
                            {
                                Application.ShowAlertDialog("无法删除文件！");
                                return;
                            }
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                MediaIndex = frm.ComboBox1.SelectedIndex;
                // Uses the InitForm configuration with the chosen device, so that
                // GetlocalMediaNames reads that device's media list.
                oplot.ConfigName = Convert.ToString(frm.ComboBox3.Items[frm.ComboBox3.SelectedIndex]);
                LocalMediaNames.Clear();
                GetlocalMediaNames();
                // Without the "dwg2pdf" media there is no fallback size for ConvertPDF, so the run
                // stops before any drawing is opened.
                if (!LocalMediaNames.Keys.Contains("dwg2pdf"))
                {
                    Application.ShowAlertDialog("软件安装不完整，无法读取自定义尺寸！");
                    return;
                }
                // The proxy notice setting is saved here and restored after the loop. Turning off
                // background plotting makes each plot run in the foreground before the code goes
                // on to look for its PDF.
                object objPrompt = (Application.GetSystemVariable("PROXYNOTICE"));
                Application.SetSystemVariable("PROXYNOTICE", 0);
                Application.SetSystemVariable("BACKGROUNDPLOT", 0);

                List<string> TodoFileList = new List<string>();
                // In folder mode the first list entry is a root folder, and every .dwg beneath it,
                // in all subfolders, is converted.
                if (frm.isFolder)//整个文件夹
                {
                    string dir = Convert.ToString(frm.ListBox1.Items[0]);
                    string[] FileList = Directory.GetFiles(dir, "*.dwg", SearchOption.AllDirectories);
                    foreach (string file in FileList)
                    {
                        TodoFileList.Add(file);
                    }
                }
                else
                {
                    foreach (object file in frm.ListBox1.Items)
                    {
                        string FileName = Convert.ToString(file);
                        TodoFileList.Add(FileName);
                    }
                }

                foreach (string FileName in TodoFileList)
                {
                    //限制输出大小
                    if (RightNumber == 0 & FileSystem.FileLen(FileName) > 512000)
                    {
                        Application.ShowAlertDialog("试用版转换的文件大小不能超过500k!");
                        continue;
                    }
                    Document doc1 = null;
                    try
                    {
                        // Drawings are opened read-only; a file that fails to open is skipped
                        // without a message.
                        doc1 = Application.DocumentManager.Open(FileName, true);
                    }
                    catch (Exception ex)
                    {
                        continue;
                    }
                    AcadDocument ThisDrawing = (AcadDocument)doc1.AcadDocument;
                    // A fresh temporary configuration for this drawing; it replaces the shared
                    // oplot, which ConvertPDF then uses.
                    oplot = ThisDrawing.PlotConfigurations.Add("DWG2PDF", ThisDrawing.ActiveLayout.ModelType); //创建临时打印配置

                    oplot.ConfigName = Convert.ToString(frm.ComboBox3.Items[frm.ComboBox3.SelectedIndex]);
                    oplot.PaperUnits = AcPlotPaperUnits.acMillimeters; //毫米
                    oplot.PlotWithPlotStyles = true;//提交指定的打印样式
                    oplot.UseStandardScale = true;//使用标准比例
                    oplot.StandardScale = AcPlotScale.acScaleToFit;//充满介质
                    oplot.PlotType = AcPlotType.acExtents;//图形范围
                    oplot.CenterPlot = true;//居中打印


                    // Fonts are fixed and the view is zoomed to extents before plotting, because
                    // ConvertPDF converts the page corners into display coordinates of the current
                    // view.
                    ReplaceNotExistsStyleFile(ThisDrawing);
                    ThisDrawing.Application.ZoomExtents();
                    // PSTYLEMODE 0 means named styles (.stb) and 1 means colour-dependent styles
                    // (.ctb). The combo lists names without an extension, so the matching
                    // extension is appended; a failure keeps the driver default.
                    int STBorCTB = Convert.ToInt32(ThisDrawing.GetVariable("PSTYLEMODE"));
                    if (STBorCTB == 0)
                    {
                        try { oplot.StyleSheet = frm.ComboBox2.Items[frm.ComboBox2.SelectedIndex].ToString() + ".stb"; }
                        catch (Exception ex) { }

                    }
                    if (STBorCTB == 1)
                    {
                        try { oplot.StyleSheet = frm.ComboBox2.Items[frm.ComboBox2.SelectedIndex].ToString() + ".ctb"; }
                        catch (Exception ex) { }
                    }


                    // The page list is shared, so it is cleared for each drawing before separation
                    // fills it again.
                    topLevelExtents.Clear();
                    if (frm.CheckBox1.Checked == true)
                    {
                        // If separation throws, the drawing is discarded and no PDF is written for
                        // it.
                        bool done = SeparateDrawing(doc1);
                        if (!done)
                        {
                            doc1.CloseAndDiscard();
                            continue;
                        }
                    }

                    // Reached when separation is off or finds no frames; the whole drawing, from
                    // EXTMIN to EXTMAX in X and Y, becomes a single page.
                    if (topLevelExtents.Count <= 0)//图形范围
                    {
                        object objExtmin;
                        object objExtmax;
                        objExtmin = ThisDrawing.GetVariable("extmin");
                        objExtmax = ThisDrawing.GetVariable("extmax");
                        Point3d ptLowerLeftCorner = new Point3d(Convert.ToDouble(((Array)objExtmin).GetValue(0)), Convert.ToDouble(((Array)objExtmin).GetValue(1)), 0);
                        Point3d ptUpperRightCorner = new Point3d(Convert.ToDouble(((Array)objExtmax).GetValue(0)), Convert.ToDouble(((Array)objExtmax).GetValue(1)), 0);
                        Extents3d rect = new Extents3d(ptLowerLeftCorner, ptUpperRightCorner);
                        topLevelExtents.Add(ToEnvelope(rect));
                    }

                    // Counts only pages that plotted successfully, so suffixes stay consecutive:
                    // -001, -002, and so on.
                    int FileNumber = 1;
                    foreach (Envelope rect in topLevelExtents)
                    {
                        string TuFu = "";
                        bool done;
                        done = ConvertPDF(ThisDrawing, rect, ref TuFu);
                        if (done)
                        {
                            string TempFile = GetPDFFileName();
                            string DesFile = System.IO.Path.GetFileNameWithoutExtension(ThisDrawing.Name);

                            // A sequence suffix is added only when a drawing yields several pages;
                            // a single page keeps the drawing name.
                            if (topLevelExtents.Count > 1)
                            {
                                DesFile = GetDesFileName(DesFile, rect, ref FileNumber);
                            }
                            // With CheckBox3 checked, the paper label is added to the name, for
                            // example "A3-plan-001" when RadioButton1 is checked or "plan-001-A3"
                            // when it is not.
                            if (frm.CheckBox3.Checked == true)
                            {
                                if (frm.RadioButton1.Checked == true)
                                {
                                    DesFile = TuFu + "-" + DesFile;
                                }
                                else
                                {
                                    DesFile = DesFile + "-" + TuFu;
                                }
                            }
                            string dir = frm.TextBox1.Text.Trim();
                            // Mirrors the source folder tree: with root C:\in and drawing
                            // C:\in\a\b.dwg, the PDF goes to the output folder plus "\a", which is
                            // created when missing.
                            if (frm.isFolder & frm.CheckBox2.Checked == true)
                            {
                                dir += System.IO.Path.GetDirectoryName(ThisDrawing.FullName).Replace(frm.ListBox1.Items[0].ToString(), "");
                                if (!Directory.Exists(dir))
                                {
                                    Directory.CreateDirectory(dir);
                                }
                            }
                            // An empty output path makes Substring throw here, which ends the
                            // whole run through the outer catch.
                            if (dir.Substring(dir.Length - 1, 1) != "\\") dir += "\\";
                            DesFile = dir + DesFile;
                            int i = 1;
                            // Avoids overwriting existing files: "x.pdf" existing gives "x(1)"; if
                            // that exists, the trailing "(1)" is replaced by "(2)", and so on.
                            while (File.Exists(DesFile + ".pdf"))//编号
                            {
                                if (DesFile.Length > 3)
                                {
                                    if (DesFile.Substring(DesFile.Length - 3, 3) == "(" + (i - 1) + ")")
                                    {
                                        DesFile = DesFile.Replace("(" + (i - 1) + ")", "(" + i + ")");
                                        i++;
                                        continue;
                                    }
                                }
                                DesFile = DesFile + "(" + i + ")";
                                i++;
                            }
                            DesFile += ".pdf";
                            // Keeps retrying the move while the printer's file is still there and
                            // the move fails with a transient I/O error, for example while the
                            // printer still holds it locked. An invalid target aborts the run. A
                            // successful move removes the file and ends the loop. If
                            // GetPDFFileName returned "", File.Exists is false and nothing is
                            // moved.
                            while (File.Exists(TempFile))
                            {
                                try
                                {
                                    File.Move(TempFile, DesFile);
                                }
                                catch (Exception ex)
                                {
                                    if (!(ex is IOException) || ex is DirectoryNotFoundException || ex is PathTooLongException) throw;
                                    continue;
                                }
                            }
                        }
                    }
                    // Closes without saving, so the temporary configuration and the text-style
                    // changes never reach the source file.
                    ThisDrawing.Close(false);
                }

                Application.SetSystemVariable("PROXYNOTICE", objPrompt);

                Application.ShowAlertDialog("执行完毕！");
            }
            catch (Exception ex)
            {
                // Any unhandled error ends the whole batch, and the drawings already processed
                // keep their PDFs.
                Application.ShowAlertDialog("执行失败：" + ex.Message);
            }
        }


        /// <summary>
        /// 初始化对话框
        /// </summary>
        /// <returns></returns>
        internal bool InitForm()
        {
            bool done = true;
            try
            {
                oplot = ((AcadApplication)Application.AcadApplication).ActiveDocument.PlotConfigurations.Add("DWG2PDF", ((AcadApplication)Application.AcadApplication).ActiveDocument.ActiveLayout.ModelType);
                object devs = oplot.GetPlotDeviceNames();
                frm.ComboBox3.Items.Clear();
                foreach (string a in (System.Collections.IEnumerable)devs)
                {
                    // Only devices whose names contain "pdffactory" or "adobe", in any case, are
                    // offered as printers.
                    if (a.ToLower().Contains("pdffactory") | a.ToLower().Contains("adobe"))
                    {
                        frm.ComboBox3.Items.Add(a);
                    }
                }


                string[] names = (string[])(oplot.GetPlotStyleTableNames());
                frm.ComboBox2.Items.Clear();
                for (int i = 0; i <= names.Length - 1; i++)
                {
                    // Drops the last four characters, the file extension such as ".ctb". The check
                    // below then lists a name found as both .ctb and .stb only once.
                    string s = names[i].Substring(0, (names[i].Length - 4));
                    if (!frm.ComboBox2.Items.Contains(s))
                    {
                        frm.ComboBox2.Items.Add(s);
                    }
                }

                // Index 0 of ComboBox1 is the automatic paper size choice.
                frm.ComboBox1.SelectedIndex = 0;
                if (frm.ComboBox2.Items.Count > 0) frm.ComboBox2.SelectedIndex = 0;
                if (frm.ComboBox3.Items.Count > 0)
                {
                    // Preselects the first pdfFactory device; if none is listed, no device is
                    // selected here.
                    for (int i = 0; i <= frm.ComboBox3.Items.Count - 1; i++)
                    {
                        if (frm.ComboBox3.Items[i].ToString().ToLower().Contains("pdffactory"))
                        {
                            frm.ComboBox3.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Interaction.MsgBox("初始化失败：" + ex.Message, MsgBoxStyle.Information, "警告");
                done = false;
            }
            return done;
        }


        /// <summary>
        /// 获取PDF文件名
        /// </summary>
        /// <returns></returns>
        private string GetPDFFileName()
        {
            long Inum = 8000000;
            string[] pdfFiles = Directory.GetFiles(foxitPdfFolder, "*.pdf");
            while (Inum > 0 & pdfFiles.Length <= 0)
            {
                Inum--;
                pdfFiles = Directory.GetFiles(foxitPdfFolder, "*.pdf");
            }
            if (pdfFiles.Length > 0)
            {
                return pdfFiles[0];
            }
            return "";
        }


        /// <summary>
        /// 替换SHX文件
        /// </summary>
        /// <param name="ThisDrawing"></param>
        private void ReplaceNotExistsStyleFile(AcadDocument ThisDrawing)
        {
            try
            {
                ThisDrawing.Application.Preferences.Files.AltFontFile = "txt.shx";

                foreach (AcadTextStyle pStyle in ThisDrawing.TextStyles)
                {
                    // A style with no big font also fails this check, because only existing files
                    // count, so it gets gbcbig.shx too.
                    if (!SHXIsExists(pStyle.BigFontFile, ThisDrawing)) //若SHX文件不存在
                    {
                        pStyle.BigFontFile = "gbcbig.shx";//大字体SHX
                    }
                }
                ThisDrawing.Regen(AcRegenType.acAllViewports);
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(ex.Message, MsgBoxStyle.Information, "警告");
            }
        }

        /// <summary>
        /// 检测SHX文件是否存在
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="ThisDrawing"></param>
        /// <returns></returns>
        private bool SHXIsExists(string filename, AcadDocument ThisDrawing)
        {
            try
            {
                string[] splitStr;
                splitStr = ThisDrawing.Application.Preferences.Files.SupportPath.Split(';');
                // Grows the array by one slot while keeping the existing entries, so the drawing
                // folder can be searched last.
                splitStr = (string[])(Utils
                        .CopyArray((Array)splitStr,
                            (Array)new string[checked(splitStr.Length + 1)]));
                splitStr[splitStr.Length - 1] = ThisDrawing.Path;
                foreach (string path in splitStr)
                {
                    if (File.Exists(path + "\\" + filename))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Pads the counter to three digits and then advances it: 7 gives "-007", 42 gives "-042"
        /// and 123 gives "-123".
        /// </summary>
        internal string GetDesFileName(string FileName, Envelope rect, ref int FileNumber)
        {
            if (FileNumber < 10)
            {
                FileName = FileName + "-00" + FileNumber;
            }
            else if (FileNumber < 100)
            {
                FileName = FileName + "-0" + FileNumber;
            }
            else
            {
                FileName = FileName + "-" + FileNumber;
            }
            FileNumber++;
            return FileName;
        }

        /// <summary>
        /// 图纸分割
        /// </summary>
        /// <param name="doc"></param>
        internal bool SeparateDrawing(Document doc)
        {
            try
            {
                Database database = doc.Database;
                Transaction trans = database.TransactionManager.StartTransaction();
                BlockTable bt = (BlockTable)trans.GetObject(database.BlockTableId, OpenMode.ForRead, false);
                ObjectId modelSpaceID = bt[BlockTableRecord.ModelSpace];
                BlockTableRecord model = (BlockTableRecord)trans.GetObject(modelSpaceID, OpenMode.ForRead, false);
                foreach (ObjectId id in model)
                {
                    Entity ent = (Entity)trans.GetObject(id, OpenMode.ForRead, false);
                    LayerTableRecord ltr = (LayerTableRecord)trans.GetObject(ent.LayerId, OpenMode.ForRead, false);
                    if (!ltr.IsFrozen & !ltr.IsOff)
                    {
                        AddBoxInList(ent);
                    }
                }

                // Boxes with zero width or height cannot be plotted as pages and are removed
                // before the containment check.
                List<Envelope> topExtents = topLevelExtents.Where(x => x.MinX != x.MaxX & x.MinY != x.MaxY).ToList();
                topLevelExtents.Clear();
                for (int i = 0; i <= topExtents.Count - 1; i++)
                {
                    bool delete = false;
                    for (int j = 0; j <= topExtents.Count - 1; j++)
                    {
                        if (i != j && topExtents[j].Contains(topExtents[i]))
                        {
                            delete = true;
                            break;
                        }
                    }
                    if (!delete)
                    {
                        topLevelExtents.Add(topExtents[i]);
                    }
                }
                trans.Commit();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// 获取实体边界
        /// </summary>
        /// <param name="ent"></param>
        /// <returns></returns>
        private Extents3d GetEntBound(Entity ent)
        {
            Extents3d ext = new Extents3d();
            try
            {
                ext = ent.GeometricExtents;
            }
            catch (Exception ex) { }
            return ext;
        }

        /// <summary>
        /// 添加矩形块到列表
        /// </summary>
        /// <param name="ent"></param>
        /// <returns></returns>
        internal bool AddBoxInList(Entity ent)
        {
            if (ent != null)
            {
                Extents3d curEx3d = GetExent3d(ent, true);
                if (curEx3d.Equals(null)) return false;
                // Entities that give no box, such as text or a diagonal line, are ignored.
                if (curEx3d.MinPoint.Equals(curEx3d.MaxPoint)) return false;

                Envelope curEnvelope = ToEnvelope(curEx3d);
                Envelope CombineEnvelope = curEnvelope;
                List<Envelope> RemoveExtentsList = new List<Envelope>();
                foreach (Envelope existsEx3d in topLevelExtents)
                {
                    Envelope Intersection = existsEx3d.Intersection(curEnvelope);
                    if (!Intersection.IsNull && (Intersection.MaxX - Intersection.MinX <= 0.00001 & Intersection.MaxY - Intersection.MinY <= 0.00001 |
                        Intersection.Area > 0.00001 && (ent is BlockReference == false)))
                    {
                        RemoveExtentsList.Add(existsEx3d);
                        continue;
                    }
                }
                foreach (Envelope item in RemoveExtentsList)
                {
                    CombineEnvelope = CombineEnvelope.ExpandedBy(item);
                    topLevelExtents.Remove(item);
                }
                topLevelExtents.Add(CombineEnvelope);
            }
            return true;
        }


        /// <summary>
        /// 获取矩形
        /// </summary>
        /// <param name="ent"></param>
        /// <returns></returns>
        private Extents3d GetExent3d(Entity ent, bool LineZhi)
        {
            bool flag = false;
            if (ent is BlockReference)
            {
                flag = true;
            }
            if (ent is Curve)
            {
                flag = true;
            }
            // Line and Leader are also curves, so these later checks override the flag set above.
            if (ent is Line & LineZhi)
            {
                Line pLine = (Line)ent;
                if (pLine.StartPoint.X != pLine.EndPoint.X && pLine.StartPoint.Y != pLine.EndPoint.Y)
                {
                    flag = false;
                }
            }
            if (ent is Leader) flag = false;//隐藏了多段线引线的闭包矩形

            if (flag)
            {
                Extents3d result;
                try
                {
                    // A block is exploded into in-memory entities, and the box is the union of the
                    // parts' boxes. The parts are measured with LineZhi false so that diagonal
                    // lines count, and nested blocks are exploded in the same way. If no part has
                    // a box, the block's own extents are used.
                    if (ent is BlockReference)
                    {
                        DBObjectCollection coll = new DBObjectCollection();
                        BlockReference br = (BlockReference)ent;
                        br.Explode(coll);
                        if (coll.Count <= 0)
                        {
                            result = GetEntBound(ent);
                        }
                        else
                        {
                            Envelope FirstExtent = null;
                            foreach (Entity item in coll)
                            {
                                Extents3d ext = GetExent3d(item, false);
                                if (!ext.MinPoint.Equals(ext.MaxPoint))
                                {
                                    FirstExtent = ToEnvelope(ext);
                                    break;
                                }
                            }
                            if (FirstExtent == null)
                            {
                                result = GetEntBound(ent);
                            }
                            else
                            {
                                foreach (Entity item in coll)
                                {
                                    Extents3d extents3d = GetExent3d(item, false);
                                    if (extents3d.MinPoint.Equals(extents3d.MaxPoint)) continue;
                                    Envelope envelope2 = ToEnvelope(extents3d);
                                    // Parts whose box equals the first box are skipped, because
                                    // joining them would not change the union.
                                    if (FirstExtent.Equals(envelope2)) continue;
                                    FirstExtent = FirstExtent.ExpandedBy(envelope2);
                                }
                                Point3d ext1 = new Point3d(FirstExtent.MinX, FirstExtent.MinY, 0);
                                Point3d ext2 = new Point3d(FirstExtent.MaxX, FirstExtent.MaxY, 0);
                                Extents3d bd = new Extents3d(ext1, ext2);
                                result = bd;
                            }
                        }
                    }
                    else
                    {
                        result = GetEntBound(ent);
                    }
                }
                catch (Exception ex)
                {
                    result = new Extents3d();
                }
                return result;
            }
            return new Extents3d();
        }


        /// <summary>
        /// 转换为PDF
        /// </summary>
        /// <param name="ThisDrawing"></param>
        /// <param name="rect"></param>
        /// <returns></returns>
        private bool ConvertPDF(AcadDocument ThisDrawing, Envelope rect, ref string TuFu)
        {
            try
            {
                double[] pointMin = new double[3];
                double[] pointMax = new double[3];
                pointMin[0] = rect.MinX;
                pointMin[1] = rect.MinY;
                pointMin[2] = 0;
                pointMax[0] = rect.MaxX;
                pointMax[1] = rect.MaxY;
                pointMax[2] = 0;
                int width = (int)Math.Round(Math.Abs(pointMax[0] - pointMin[0]));
                int height = (int)Math.Round(Math.Abs(pointMax[1] - pointMin[1]));
                if (width >= height)
                {
                    oplot.PlotRotation = AcPlotRotation.ac90degrees;
                }
                else
                {
                    oplot.PlotRotation = AcPlotRotation.ac0degrees;
                }

                if (MediaIndex >= 1)
                {
                    // With a fixed choice the label is built from the index, for example index 4
                    // gives "A3", and looked up as "a3".
                    TuFu = "A" + (MediaIndex - 1);
                    oplot.CanonicalMediaName = LocalMediaNames[TuFu.Trim().ToLower()];
                }
                else
                {
                    TuFu = GetTuFu(rect);
                    // No size could be determined, so the page is labelled A4 but plotted on the
                    // custom "dwg2pdf" media.
                    if (TuFu == "")
                    {
                        TuFu = "A4";
                        oplot.CanonicalMediaName = LocalMediaNames["dwg2pdf"];
                    }
                    else
                    {
                        oplot.CanonicalMediaName = LocalMediaNames[TuFu.Trim().ToLower()];
                    }
                }


                ThisDrawing.ActiveLayout.CopyFrom(oplot);
                // SetWindowToPlot expects display coordinates of the current view in two
                // dimensions, so each corner is converted and then cut to its X and Y.
                pointMin = (double[])(ThisDrawing.Utility
                            .TranslateCoordinates(pointMin, AcCoordinateSystem.acWorld, AcCoordinateSystem.acDisplayDCS,
                                0, Type.Missing));
                pointMax = (double[])(ThisDrawing.Utility
                            .TranslateCoordinates(pointMax, AcCoordinateSystem.acWorld, AcCoordinateSystem.acDisplayDCS,
                                0, Type.Missing));
                pointMin = (double[])(Utils.CopyArray(pointMin, new double[2]));
                pointMax = (double[])(Utils.CopyArray(pointMax, new double[2]));
                ThisDrawing.ActiveLayout.SetWindowToPlot(pointMin, pointMax);
                // Switches from extents to window plotting after the window is set, so only this
                // page is plotted.
                ThisDrawing.ActiveLayout.PlotType = AcPlotType.acWindow;
                ThisDrawing.ActiveLayout.RefreshPlotDeviceInfo();
                bool temp = ThisDrawing.Plot.PlotToDevice(Type.Missing);
                if (temp)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 根据长宽的比例计算图幅
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        internal string GetTuFu(Envelope rect)
        {
            string TuFu = "";
            try
            {
                int small, large;
                if (rect.Height > rect.Width)
                {
                    small = (int)Math.Round(Math.Round(rect.Width, MidpointRounding.AwayFromZero));
                    large = (int)Math.Round(Math.Round(rect.Height, MidpointRounding.AwayFromZero));
                }
                else
                {
                    small = (int)Math.Round(Math.Round(rect.Height, MidpointRounding.AwayFromZero));
                    large = (int)Math.Round(Math.Round(rect.Width, MidpointRounding.AwayFromZero));
                }
                int res = IsStandTuFu(small, large);
                if (res >= 0)
                {
                    TuFu = "A" + res;
                }
                else
                {
                    // A zero short side gives an infinite ratio, which is never closer than the
                    // starting threshold, so the default name is returned.
                    TuFu = GetApproachTuFu((double)large / (double)small); //该尺寸暂时未知图幅，则取最近似的图幅值
                }
            }
            catch (Exception ex)
            {
            }
            return TuFu;
        }

        /// <summary>
        /// The numbers are integers, so the tolerance test means an exact match. The Contains
        /// checks also accept scaled drawings: 2100 by 2970 contains "210" and "297" and gives 4.
        /// Sizes are tested from A4 up to A0, and the first match wins.
        /// </summary>
        internal int IsStandTuFu(int sl, int ll)
        {
            //根据短边和长边判定标准图幅A4~A0，否则返回-1
            if (Math.Abs(sl - 210) < 0.1 & Math.Abs(ll - 297) < 0.1 | (sl.ToString()).Contains("210") & (ll.ToString()).Contains("297"))
            {
                return 4;
            }
            else if (Math.Abs(sl - 297) < 0.1 & Math.Abs(ll - 420) < 0.1 | (sl.ToString()).Contains("297") & (ll.ToString()).Contains("420"))
            {
                return 3;
            }
            else if (Math.Abs(sl - 420) < 0.1 & Math.Abs(ll - 594) < 0.1 | (sl.ToString()).Contains("420") & (ll.ToString()).Contains("594"))
            {
                return 2;
            }
            else if (Math.Abs(sl - 594) < 0.1 & Math.Abs(ll - 841) < 0.1 | (sl.ToString()).Contains("594") & (ll.ToString()).Contains("841"))
            {
                return 1;
            }
            else if (Math.Abs(sl - 841) < 0.1 & Math.Abs(ll - 1189) < 0.1 | (sl.ToString()).Contains("841") & (ll.ToString()).Contains("1189"))
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Reads DWG2PDF.ini from the parent of the plugin's folder, for example X\DWG2PDF.ini for
        /// X\bin\plugin.dll. It returns "" when the file is missing, so the caller falls back to
        /// the custom media.
        /// </summary>
        internal string GetApproachTuFu(double v)
        {
            string umedia;
            string iniFile = System.Reflection.Assembly.GetExecutingAssembly().Location;//插件所在文件夹
            iniFile = System.IO.Path.GetDirectoryName(iniFile);//去掉尾部的DLL文件名
            if (iniFile.Substring(iniFile.Length - 1, 1) == System.IO.Path.DirectorySeparatorChar.ToString()) iniFile = iniFile.Substring(0, iniFile.Length - 1);
            iniFile = iniFile.Substring(0, iniFile.LastIndexOf(System.IO.Path.DirectorySeparatorChar)) + System.IO.Path.DirectorySeparatorChar + "DWG2PDF.ini";
            if (!File.Exists(iniFile)) return "";
            string sRetvalue = "A4";
            StreamReader oRead = new StreamReader(iniFile);
            // A line is chosen only if its ratio is closer to v than this starting difference, and
            // each match then narrows the limit. If no line is closer, "A4" is returned.
            double smallPara = 1.4142857142857144;
            while (!oRead.EndOfStream)
            {
                umedia = oRead.ReadLine().Trim();
                if (umedia.Length >= 2)
                {
                    // Lines starting with "//" are comments. Other lines need at least three
                    // comma-separated fields: a name and two integers, where the third divided by
                    // the second is the ratio. For example, "A3,297,420" matches v = 1.414.
                    if (umedia.Substring(0, 2) == "//") continue;
                    string[] temp = umedia.Split(',');
                    if (temp.Length >= 3)
                    {
                        if (Math.Abs(v - (double)int.Parse(temp[2]) / (double)int.Parse(temp[1])) < smallPara)
                        {
                            // The chosen name is later lower-cased and looked up in
                            // LocalMediaNames, so it must equal one of the device's localized
                            // media names.
                            sRetvalue = temp[0];
                            smallPara = Math.Abs(v - (double)int.Parse(temp[2]) / (double)int.Parse(temp[1]));
                        }
                    }
                }
            }
            oRead.Close();
            return sRetvalue;
        }


        /// <summary>
        /// 获取图纸幅面名称
        /// </summary>
        private void GetlocalMediaNames()
        {
            object Media;
            Media = (oplot.GetCanonicalMediaNames());
            if (Media == null) return;
            if (!Information.IsArray((Media))) return;
            int temp;
            string inifilename;
            int endValue;
            endValue = (Information.UBound(((Array)(Media)), 1));
            for (temp = 0; temp <= endValue; temp++)
            {
                inifilename = oplot.GetLocaleMediaName(Conversions.ToString((((Array)Media).GetValue(temp)))).ToString().ToUpper();
                if (inifilename.Trim() != "" & (((Array)Media).GetValue(temp)).ToString().Trim() != "")
                {
                    LocalMediaNames.Add(inifilename.Trim().ToLower(), Conversions.ToString(((Array)Media).GetValue(temp)).Trim()); //每项的文件名
                }
            }
        }





        #region 判断关系函数
        /// <summary>
        /// 比较两个矩形是否相离
        /// </summary>
        /// <param name="env1"></param>
        /// <param name="env2"></param>
        /// <returns></returns>
        private bool IsDisjoint(Envelope env1, Envelope env2)
        {
            return env1.Distance(env2) > Tolerance.Global.EqualPoint;
        }

        /// <summary>
        /// 比较两个矩形是否相离
        /// </summary>
        /// <param name="ext1"></param>
        /// <param name="ext2"></param>
        /// <returns></returns>
        private bool IsDisjoint(Extents3d ext1, Extents3d ext2)
        {
            return IsDisjoint(ToEnvelope(ext1), ToEnvelope(ext2));
        }
        #endregion

        #region 相互转化函数
        /// <summary>
        /// 数据转换：Point3d 到   Coordinate
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        private Coordinate ToCoordinate(Point3d pt)
        {
            // Drops Z, because page boxes are compared only in plan.
            return new Coordinate(pt.X, pt.Y);
        }

        /// <summary>
        /// 数据转换：Extents3d 到   Envelope
        /// </summary>
        /// <param name="ext1"></param>
        /// <returns></returns>
        private Envelope ToEnvelope(Extents3d ext1)
        {
            // The envelope takes the smaller and larger X and Y of the two points, so the order of
            // the corners does not matter.
            return new Envelope(ToCoordinate(ext1.MinPoint), ToCoordinate(ext1.MaxPoint));
        }
        #endregion


        #region 一些约束修复
        /// <summary>
        /// 任意一方可能是图廓
        /// </summary>
        /// <param name="env1"></param>
        /// <param name="env2"></param>
        /// <returns></returns>
        private bool AnyLikeMapBorder(Envelope env1, Envelope env2)
        {
            // The area is in squared drawing units; a box larger than 10 in either envelope
            // counts.
            return (env1.Area > 10 || env2.Area > 10);
        }

        private bool OuterTouches(Envelope env1, Envelope env2)
        {
            // The boxes count as touching from outside unless either one contains the other's
            // centre.
            if (env1.Contains(env2.Centre) || env2.Contains(env1.Centre))
            {
                return false;
            }
            return true;
        }

        private bool AlmostEqual(double d1, double d2)
        {
            return Math.Abs(d1 - d2) < Tolerance.Global.EqualPoint;
        }


        #endregion

    }
}
