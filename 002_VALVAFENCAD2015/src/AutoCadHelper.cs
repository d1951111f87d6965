/*
 * Drives a running AutoCAD application over COM to produce drawings. The constructor attaches to
 * the application or starts one, and drawing methods add lines, text, circles, multilines,
 * dimensions, tables and block references to the document in obj_Doc. Most of them first switch
 * ActiveLayer to the Layer enum value, used as a layer index. Blocks come from a library drawing
 * opened through an ObjectDBX document (DbxDoc) and are copied into obj_Doc's block table before
 * insertion. The "ToBlock" methods draw into tempBlock, the allBlocks definition that AddNewDoc
 * recreates and references at the origin, so AddNewDoc must run before them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Threading;
using BaseCAD;


namespace VALVAFEN.CAD2015
{
    /// <summary>
    /// Implements the BaseAutoCadHelper drawing operations for one AutoCAD release, fixed by two
    /// ProgID strings that the protected constructor lets a derived helper replace.
    /// </summary>
    public class AutoCadHelper: BaseAutoCadHelper
    {
        #region AutoCAD属性

        private object obj_ModelSpace;
        // This version's connector, or another version's (each has Application and Dispose).
        private dynamic cad;
        public object obj_MText;

        /// <summary>插件的ProId
        /// </summary>
        public string GetProId
        {
            // Returns the ObjectDBX ProgID that GetBlocksFromDwg and AddBlocksFromDwg pass to
            // GetInterfaceObject to create a library document.
            get { return proId; }
        }

        /// <summary>
        /// Library drawing opened without showing it in the editor. InsertBlock, InsertBlockToBlock
        /// and the block-list methods read definitions from it. It stays null until
        /// GetBlocksFromDwg or AddBlocksFromDwg assigns it.
        /// </summary>
        public AxDbDocument DbxDoc { get; set; }

        /// <summary>
        /// File name without extension; Save appends ".dwg" to it.
        /// </summary>
        public string docName { get; set; }

        /// <summary>
        /// Document that every drawing method writes to. OpenCad sets it only when exactly one
        /// document is open, so it can be null right after construction until AddDocument,
        /// SetTempDoc or SaveAsAndNewDoc assigns it.
        /// </summary>
        public AcadDocument obj_Doc { get; set; }
        public AcadApplication obj_Acad { get; set; }


        #endregion
        #region 底层属性

        /// <summary>
        /// The numeric suffix selects the release-specific ObjectDBX class; the protected
        /// constructor replaces this value and ApptionProgid together.
        /// </summary>
        private string proId = "ObjectDBX.AxDbDocument.20";
        /// <summary>
        /// ProgID handed to Connect in OpenCad to attach to the running application of this
        /// release.
        /// </summary>
        private string ApptionProgid = "AutoCAD.Application.20";

        public override bool Visible
        {
            get
            {
                // Reports false rather than throwing when no application is attached.
                if (obj_Acad != null)
                    return obj_Acad.Visible;
                return false;
            }
            set
            {
                if (obj_Acad != null)
                    obj_Acad.Visible = value;
            }
        }

        /// <summary>
        /// Closes only the working document. If that COM call fails, falls back to asking every
        /// acad process to close its main window.
        /// </summary>
        public override void Close()
        {
            try
            {
                if (obj_Doc != null)
                    obj_Doc.Close();
            }
            catch
            {
                CloseAllInstance();
            }
        }

        public override void Quit()
        {
            // All documents are closed first, then the application quits through the connector's
            // Application rather than through obj_Acad.
            if (obj_Acad != null)
                obj_Acad.Documents.Close();
            cad.Application.Quit();
        }

        public override void CloseAllInstance()
        {
            // Matches processes by the image name "acad", so every running AutoCAD window gets a
            // close request. CloseMainWindow only posts the request, and a process with an unsaved
            // drawing may prompt instead of exiting.
            Process[] processes = Process.GetProcessesByName("acad");
            foreach (var process in processes)
            {
                process.CloseMainWindow();
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 类的构造函数
        /// </summary>
        public AutoCadHelper()
        {
            // Attaching happens in the constructor, so creating the helper can block through up to
            // about 50 seconds of retries and throws if the application never answers.
            OpenCad();
        }

        /// <summary>
        /// The helper of another AutoCAD version: this drawing code with that version's ProgIDs and
        /// the connector that Connect gives.
        /// </summary>
        protected AutoCadHelper(string apptionProgid, string dbxProId)
        {
            // Both ProgIDs must be assigned before OpenCad, because it connects with ApptionProgid
            // immediately.
            ApptionProgid = apptionProgid;
            proId = dbxProId;
            OpenCad();
        }

        /// <summary>
        /// Attaches to the running application through this version's connector.
        /// </summary>
        protected virtual IDisposable Connect(string progId)
        {
            // A derived helper overrides this to return its own release's connector. The result
            // lands in the dynamic cad field, so it must expose Application and Dispose.
            return new AutoCADConnector(progId);
        }
        #region 打开新的AutoCAD


        /// <summary>
        /// Attaches to a running application, or starts a new one when none runs. The connection
        /// is retried once a second, up to 50 more times, because the application may still be
        /// starting. After the last retry the original exception is rethrown.
        /// </summary>
        private void OpenCad(int times=50)
        {
            try
            {
                // The connector is kept in cad so Dispose, Quit and the window-size methods can
                // reach it later.
                cad = Connect(ApptionProgid);
                obj_Acad = cad.Application;
                // none running: a new AutoCAD is started
                if (obj_Acad == null)
                    obj_Acad = new AcadApplication();
                // The window is forced visible; ZoomExtents zooms only while the window is
                // visible.
                obj_Acad.Visible = true;

                //判断有没有打开的文档
                if (obj_Acad.Documents.Count == 1)
                    obj_Doc = obj_Acad.Documents.Item(0);
            }
            catch
            {
                // Each retry recurses with one fewer attempt, so a first call with 50 makes at
                // most 51 connection attempts, one second apart. The last attempt's exception is
                // rethrown and climbs out through every level of the recursion.
                if (times>0)
                {
                    Thread.Sleep(1000);
                    times--;
                    OpenCad(times);
                }
                else
                {
                    throw;
                }
                
            }  

        }
        #endregion
        #endregion

        #region 图形文件

        #region 添加文档
        //tempDoc存储的临时图形文档,加载模板时新建的图形    doc  存储绘图文档
        private string tempFile = null;
        /// <summary>
        /// SetTempDoc switches obj_Doc to this document, and reports false while it is null.
        /// </summary>
        private AcadDocument tempDoc = null;
        /// <summary>
        /// The allBlocks definition in obj_Doc that the ToBlock methods draw into. AddNewDoc
        /// recreates it; before that call those methods have no block to draw into.
        /// </summary>
        private AcadBlock tempBlock = null;
        public override void AddDocument()
        {
            try
            {
                // The new drawing replaces obj_Doc, while the previous document stays open in the
                // application.
                obj_Doc = obj_Acad.Documents.Add();
            }
            catch
            {
                throw;
            }
        }
        #endregion
        #region 设置属性

        public void SetAcadAttribute(Dictionary<string, string> dic)
        {
        }
        
        /// <summary>
        /// 加载线型并设置字体
        /// </summary>
        public override void LoadLine()
        {
            #region 线型
            // Each linetype load sits in its own try, so one failure, for example a missing
            // acad.lin or a name already in the drawing, does not stop the others from loading.
            try
            {
                obj_Doc.Linetypes.Load("DASHED", "acad.lin");
            }
            catch
            {
                //acad.lin不存在
            }
            #endregion

            #region 线型
            try
            {
                obj_Doc.Linetypes.Load("HIDDEN", "acad.lin");
            }
            catch
            {
                //acad.lin不存在
            }
            #endregion

            #region 线型
            try
            {
                obj_Doc.Linetypes.Load("CENTER", "acad.lin");
            }
            catch
            {
                //acad.lin不存在
            }
            #endregion

            #region 线型
            try
            {
                obj_Doc.Linetypes.Load("EB_DASH", "acad.lin");             
            }
            catch
            {
                //acad.lin不存在
            }
            #endregion

            #region 设置的字体

            try
            {
                // SetFont arguments are typeface, not bold, not italic, character set 1 and
                // pitch-and-family 0. A failure leaves the current font of the active text style
                // unchanged.
                obj_Doc.ActiveTextStyle.SetFont("Jalsato", false, false, 1, 0);
            }
            catch
            {
            }
            #endregion
        }

        /// <summary>
        /// Walks backward from the last index because each Delete shrinks the collection and shifts
        /// later items down, which would make a forward loop skip entities.
        /// </summary>
        private void DeleteAll(AcadModelSpace ModelSpace)
        {
            if (ModelSpace.Count > 0)
            {
                for (int i = ModelSpace.Count - 1; i >= 0; i--)
                {
                    ModelSpace.Item(i).Delete();
                }
            }
        }

        /// <summary>保存图形文档
        /// 
        /// </summary>
        public override void Save(string path)//保存文档到指定文件
        {
            // Builds folder + docName + ".dwg", inserting a backslash only when path does not
            // already end with one; path "out" with docName "A" gives "out\A.dwg", as does "out\".
            // An empty path throws, because Substring reads the last character at index -1.
            string filePath = string.Empty;
            string lastWord = path.Substring(path.Length - 1, 1);
            // The target folder is created first so SaveAs does not fail on a missing directory.
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            if (lastWord != "\\")
            {
                filePath = path + "\\" + docName + ".dwg";
            }
            else
                filePath = path + docName + ".dwg";
            obj_Doc.SaveAs(filePath);
        }
        public override void SaveAs(string filePath)
        {
            // obj_Doc keeps pointing at the same document, which now carries the new file name.
            obj_Doc.SaveAs(filePath);
        }
        #endregion

        //新建时调用
        public override void AddNewDoc()
        {
            // Resets the allBlocks container in three steps. Existing references to it in model
            // space are deleted, walking backward. Then the definition itself is deleted. Finally
            // a fresh empty definition and one reference to it are created, so later ToBlock
            // drawing shows up in model space through that reference.
            string blockName = "allBlocks";
            try
            {
                // Item throws when no allBlocks block exists yet; the empty catch then skips
                // directly to the finally block that creates it.
                tempBlock = obj_Doc.Blocks.Item(blockName);
                // References are removed before the definition, because a block definition that is
                // still referenced cannot be deleted.
                for (int i = obj_Doc.ModelSpace.Count - 1; i >= 0; i--)
                {
                    var oldRef = obj_Doc.ModelSpace.Item(i) as AcadBlockReference;
                    if (oldRef != null && oldRef.Name == blockName)
                        oldRef.Delete();
                }
                // tempBlock is cleared before the delete; the finally block reassigns it in every
                // case.
                var tBlock = tempBlock;
                tempBlock = null;
                tBlock.Delete();
            }
            catch
            {

            }
            finally
            {
                // new double[3] is the origin (0,0,0), used as both the block's base point and the
                // reference's insertion point. With scale 1 and rotation 0, coordinates drawn into
                // the block map one-to-one onto model space.
                tempBlock = obj_Doc.Blocks.Add(new double[3], blockName);
                var newObj = obj_Doc.ModelSpace.InsertBlock(new double[3], "allBlocks", 1, 1, 1, 0);
            }
        }
        public override void CopyNewDocObjectToTemplateDoc(double x, double y, double scaleX = 1, double scaleY = 1, double scaleZ = 1, double rotation = 0)
        {

            // Only restyles the aligned dimensions inside allBlocks: each gets text height 200 and
            // the document's active text style. The position, scale and rotation parameters do not
            // change the result. The method throws if AddNewDoc has not created allBlocks.
            var fileBlock = obj_Doc.Blocks.Item("allBlocks");

            for (int i = 0; i < fileBlock.Count; i++)
            {
                var obj = fileBlock.Item(i);
                if (obj is AcadDimAligned)
                {
                    AcadDimAligned objAligned = obj as AcadDimAligned;
                    objAligned.TextHeight = 200;
                    objAligned.Update();
                    objAligned.TextStyle = obj_Doc.ActiveTextStyle.Name;
                }
            }
        }
        /// <summary>
        /// 设置文档为模板文档
        /// </summary>
        /// <returns></returns>
        public override bool SetTempDoc()
        {
            // Returns false and leaves obj_Doc unchanged when no template document is held.
            // Otherwise it switches obj_Doc to that document and confirms the switch by equality.
            if (tempDoc == null)
                return false;
            obj_Doc = tempDoc;
            return obj_Doc.Equals(tempDoc);
        }

        /// <summary>
        /// 保存之后并且新建之前的that的文档
        /// </summary>
        /// <param name="filePath"></param>
        public override void SaveAsAndNewDoc(string filePath)
        {
            // The drawing is written to filePath first, so its content is on disk before obj_Doc
            // is replaced.
            SaveAs(filePath);

            // The saved drawing is replaced by a fresh copy of tempFile, or by a new drawing when
            // no template file is kept. The new one opens before the old document closes so the
            // application always has an active document.
            AcadDocument oldDoc = obj_Doc;
            obj_Doc = tempFile != null ? obj_Acad.Documents.Open(tempFile) : obj_Acad.Documents.Add();
            oldDoc.Close();
        }
        #endregion

        
        #region 绘制线

        #region 添加一条直线
        /// <summary>
        /// 绘制线
        /// </summary>
        /// <param name="layer">绘制线所在的图层</param>
        /// <param name="x">线的开始X坐标</param>
        /// <param name="y">线的开始Y坐标</param>
        /// <param name="len">线的长度(>0)</param>
        /// <param name="HV">0:横向，1:垂直</param>
        public override void AddLine(Layer layer, double x, double y, double len, int HV=0)//横向线
        {
            // The Layer enum value is used as a positional index into the Layers collection, so
            // its numbering must match the order of layers in the drawing.
            obj_Doc.ActiveLayer = obj_Doc.Layers.Item((int)layer);
            var startPoint = new[] { x, y, 0 };
            var endPoint = new double[3];

            // HV 0 draws rightward by len and any other value draws upward. Starting at (100, 50)
            // with len 200, HV 0 ends at (300, 50) and HV 1 ends at (100, 250). A negative len
            // draws left or down.
            if (HV == 0)
            {
                endPoint[0] = x + len;
                endPoint[1] = y;
                endPoint[2] = 0;
            }
            else
            {
                endPoint[0] = x;
                endPoint[1] = y + len;
                endPoint[2] = 0;
            }

            obj_Doc.ModelSpace.AddLine(startPoint, endPoint);


        }
        #endregion

        #region 添加多行文本
        /// <summary>
        /// 添加多行文本
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="x">文本开始的x坐标</param>
        /// <param name="y">文本开始的y坐标</param>
        /// <param name="txtHeight">文本高度</param>
        /// <param name="txtWidth">文本的宽度</param>
        /// <param name="txtString">文本内容</param>
        public override object AddMText(Layer layer, double x, double y, double txtHeight, double txtWidth, string txtString)
        {
            obj_Doc.ActiveLayer = obj_Doc.Layers.Item((int)layer);
            var insertionPoint = new[] { x, y, 0 };
            // The text is created with width 0 and then given txtWidth, which decides where lines
            // wrap. The returned AcadMText lets callers restyle it.
            AcadMText txtRef = obj_Doc.ModelSpace.AddMText(insertionPoint, 0, txtString);
            txtRef.Height = txtHeight;//设置文字高度
            txtRef.Width = txtWidth;
            return txtRef;
        }

        #endregion

        #region 添加文本
        /// <summary>
        /// 添加文本
        /// </summary>
        /// <param name="layer">添加文本的层名</param>
        /// <param name="x">起始的X坐标</param>
        /// <param name="y">起始的Y坐标</param>
        /// <param name="fontSize">字体高度</param>
        /// <param name="textString">文本内容</param>
        public override object AddText(Layer layer, double x, double y, double fontSize, string textString)
        {
            obj_Doc.ActiveLayer = obj_Doc.Layers.Item((int)layer);
            var insertionPoint = new[] { x, y, 0 };
            // fontSize is the text height in drawing units, and the insertion point is the left
            // end of the baseline.
            AcadText txtRef = obj_Doc.ModelSpace.AddText(textString, insertionPoint, fontSize);
            return txtRef;
        }
        #endregion

        #region 添加圆
        public override object AddCircle(Layer layer, double x, double y, double size)//添加圆
        {
            obj_Doc.ActiveLayer = obj_Doc.Layers.Item((int)layer);
            var Center = new[] { x, y, 0 };
            // size is passed as the radius, not the diameter.
            object cir = obj_Doc.ModelSpace.AddCircle(Center, size);
            return cir;
        }
        /// <summary>
        /// 添加矩形
        /// </summary>
        /// <param name="startX">账面积的起始X</param>
        /// <param name="startY">账面积的起始Y</param>
        /// <param name="width">账面的宽度</param>
        /// <param name="height">账面的高度</param>
        public override void AddSquare(Layer layer, double startX, double startY, double width, double height,bool IslabelX,bool IslabelY, string text = null)
        {
            obj_Doc.ActiveLayer = obj_Doc.Layers.Item((int)layer);
            // The four edges are separate lines drawn from the lower-left corner: bottom, right,
            // left, then top. Each AddLine call selects the layer again.
            AddLine(layer, startX, startY, width, 0);
            AddLine(layer, startX + width, startY, height, 1);
            AddLine(layer, startX, startY, height, 1);
            AddLine(layer, startX, startY + height, width, 0);
            // The optional caption starts at the centre point with height 120, so it begins at the
            // centre rather than being centred on it.
            if (text != null)
                AddText(layer, startX + width / 2, startY + height / 2, 120, text);
            // Side labels divide the length by 95 and append "M": a height of 950 labels "10M",
            // and lengths that are not multiples of 95 print the full double. The Y label sits 250
            // left of the rectangle and the X label 220 below it. A zero side gets no label.
            if (IslabelY)
            {
                if(height!=0)
                  AddText(layer, startX - 250, startY + height / 2, 120, (height / 95).ToString() + "M");
            }
            if (IslabelX)
            {
                if (width != 0)
                    AddText(layer, startX + width / 2, startY - 220, 120, (width / 95).ToString() + "M");
            }
        }
        #endregion

        public override object AddHiddenLine(Layer layer, double x, double y, double len, string Color, int HV = 0)
        {
            obj_Doc.ActiveLayer = obj_Doc.Layers.Item((int)layer);
            // The six doubles are the start x,y,z followed by the end x,y,z. The end is offset by
            // len along X when HV is 0 and along Y for any other value.
            double[] insertionPoint = new[] { x, y, 0, 0, 0, 0 };
            if (HV == 0)//横向延伸
            {
                insertionPoint[3] = x + len;
                insertionPoint[4] = y;
                insertionPoint[5] = 0; 
            }
            else//垂直延伸
            {
                insertionPoint[3] = x;
                insertionPoint[4] = y + len;
                insertionPoint[5] = 0; 
            }
            AcadMLine pMLine = obj_Doc.ModelSpace.AddMLine(insertionPoint);
            // LinetypeScale 60 stretches the dash pattern to the drawing's scale, and MLineScale
            // 30 scales the multiline's overall width. Update redraws the multiline with both
            // values.
            pMLine.LinetypeScale = 60;
            /*线的宽度*/
            pMLine.MLineScale = 30;
            pMLine.Update();
            return pMLine;
        }
        public override object AddHiddenLine2(Layer layer, double x, double y,double x2,double y2)
        {
            obj_Doc.ActiveLayer = obj_Doc.Layers.Item((int)layer);
            // Uses the same multiline styling as AddHiddenLine, but between two explicit points,
            // so any direction is possible.
            double[] insertionPoint = new[] { x, y, 0, x2, y2, 0 };
            AcadMLine pMLine = obj_Doc.ModelSpace.AddMLine(insertionPoint);
            pMLine.LinetypeScale = 60;
            /*线的宽度*/
            pMLine.MLineScale = 30;
            pMLine.Update();
            return pMLine;
        }
        /// <summary>
        /// 添加虚线
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="endX"></param>
        /// <param name="endY"></param>
        /// <returns></returns>
        public override object AddOneHidenLine(Layer layer, double startX, double startY, double endX, double endY)
        {
            obj_Doc.ActiveLayer = obj_Doc.Layers.Item((int)layer);
            // Sets the HIDDEN linetype on the whole active layer, not just on this line, so every
            // ByLayer entity on that layer turns dashed. The linetype must already be loaded, as
            // LoadLine does, or the assignment fails.
            obj_Doc.ActiveLayer.Linetype = "HIDDEN";
            double[] Pos1 = { startX, startY, 0 };
            double[] Pos2 = { endX, endY, 0 };
            var line = obj_Doc.ModelSpace.AddLine(Pos1, Pos2);
            line.LinetypeScale = 60;
            line.Update();
            return line;
        }
        #endregion

        #region 直线相连
        public override void ConnectLine(List<Point> points, int colorIndex = 7)
        {
            // Joins consecutive points with separate lines: n points give n-1 lines, and fewer
            // than two points give none. The lines go on whatever layer is active, with colour
            // index 7 by default.
            for (int i = 0; i < points.Count - 1; i++)
            {
                var startX = points[i].X;
                var startY = points[i].Y;
                var endX = points[i + 1].X;
                var endY = points[i + 1].Y;
                double[] startPoint = { startX, startY, 0 };
                double[] endPoint = { endX, endY, 0 };
                var newLine = obj_Doc.ModelSpace.AddLine(startPoint, endPoint);
                SetEntityColor(newLine, colorIndex);
            }
        }
        #endregion

        #region 图像尺寸显示
        /// <summary>
        /// 全屏显示
        /// </summary>
        public override void ZoomExtents()
        {
            // Zooming is skipped while the window is hidden.
            if (obj_Acad.Visible)
                obj_Acad.ZoomExtents();
        }
       

        #endregion

        #region 图块操作

        /// <summary>
        /// 加载图块
        /// </summary>
        public override void GetBlocksFromDwg(string DwgName, int times = 10)
        {
            try
            {
                // Each attempt creates a fresh ObjectDBX document and opens the library drawing in
                // it without showing it in the editor. Ten retries one second apart allow for an
                // application that is still busy. After the last retry, a generic open-failure
                // exception is thrown.
                DbxDoc = (AxDbDocument)obj_Acad.GetInterfaceObject(proId);
                DbxDoc.Open(DwgName);
            }
            catch
            {
                if (times > 0)
                {
                    times -= 1;
                    Thread.Sleep(1000);
                    GetBlocksFromDwg(DwgName, times);
                }
                else
                {
                    throw new Exception("打开图形失败");
                }

            }

        }

        /// <summary>
        ///  添加图块
        /// </summary>
        /// <param name="x">插入点</param>
        /// <param name="y">插入点</param>
        /// <param name="blockName">图块名称</param>
        /// <param name="scaleX">X秒放比例</param>
        /// <param name="scaleY">Y缩放比例</param>
        /// <param name="scaleZ">Z秒放比例</param>
        /// <param name="rotation">图块的旋转角</param>
        /// <param name="attributesDic">属性的字典指</param>
        public override object InsertBlock(Layer layer, double x, double y, string blockName,Dictionary<string,string> attributesDic, double scaleX = 1, double scaleY = 1, double scaleZ = 1,
            double rotation = 0)
        {
            // Requires a library loaded by GetBlocksFromDwg; otherwise it throws. The named
            // definition is copied from DbxDoc into obj_Doc's block table. It is then referenced
            // at (x, y) with the given scales and a rotation in radians.
            obj_Doc.ActiveLayer = obj_Doc.Layers.Item((int)layer);

            if (DbxDoc == null)
            {
                throw new Exception("Dwg文件未加载");
            }
            AcadBlock blockRef = null;
            try
            {
                // Blocks.Item throws for an unknown name; that error is replaced by an exception
                // naming the missing block.
                blockRef = DbxDoc.Blocks.Item(blockName);
            }
            catch
            {
                throw new Exception("找不到图块：[" + blockName + "]，请确认图库中存在！");
            }
            var sPointObj = blockRef.Origin;

            // CopyObjects brings the definition across documents, so the InsertBlock call below
            // can find it by name in obj_Doc.
            var copyBlock = DbxDoc.CopyObjects(new AcadObject[] { blockRef }, obj_Doc.Blocks);

            var originalPoint = blockRef.Origin;
            double[] insertinos = { x, y, 0 };
            AcadBlockReference finalBlock = null;
            finalBlock = obj_Doc.ModelSpace.InsertBlock(insertinos, blockName, scaleX, scaleY, scaleZ, rotation);


            //给准备信标签
            if (finalBlock != null)
            {
                // Fills in each attribute whose tag is a key in attributesDic, matching with the
                // dictionary's own comparer. Tags not in the dictionary keep their default text. A
                // null attributesDic throws once the block has any attribute.
                dynamic atts = finalBlock.GetAttributes();
                foreach (var item in atts)
                {
                    var objAttribute = item as AcadAttributeReference;
                    if (attributesDic.ContainsKey(objAttribute.TagString))
                    {
                        objAttribute.TextString = attributesDic[objAttribute.TagString];
                    }
                }
            }

            return finalBlock;
        }
        public override object[] Explode(object obj)
        {
            // Returns null for anything that is not a block reference, and also when exploding
            // fails; otherwise it returns the entities produced by Explode.
            var block = obj as AcadBlockReference;
            if (block == null)
                return null;
            try
            {
                object[] result = block.Explode();
                return result;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// 另一个插入图块的函数
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="DwgName"></param>
        public override void AddBlocksFromDwg(double x, double y, string DwgName)
        {
            // Opens DwgName as the library and copies each entry of its Blocks collection into
            // obj_Doc. It then inserts a reference at (x, y) to the block named exactly as the
            // DwgName string, so a definition with that name must exist in obj_Doc by then.
            double[] insertinos = { x, y, 0 };
            if (DbxDoc == null)
            {
                // The ObjectDBX document is created once and then reused; unlike GetBlocksFromDwg,
                // the open is not retried.
                DbxDoc = (AxDbDocument)obj_Acad.GetInterfaceObject(proId);
            }
            DbxDoc.Open(DwgName);
            foreach (AcadBlock blockRef in DbxDoc.Blocks)
            {
                var name = blockRef.Name;
                var copyBlock = DbxDoc.CopyObjects(new AcadObject[] { blockRef }, obj_Doc.Blocks);
            }

            var finalBlock = obj_Doc.ModelSpace.InsertBlock(insertinos, DwgName, 1, 1, 1, 0);
        }
        #endregion

        public override void Dispose()
        {
            // Disposes only the connector that Connect returned. Quitting the application is left
            // to Quit.
            if (cad != null)
                cad.Dispose();
        }

        public override void SetFormSize(int width, int height)
        {
            // Size and position go through the connector's Application, so they apply to the main
            // application window.
            cad.Application.Width = width;
            cad.Application.Height = height;
        }

        public override void SetFormLocation(int left, int top)
        {
            cad.Application.WindowLeft = left;
            cad.Application.WindowTop = top;
        }

        public override void ZoomAll()
        {
            // Unlike ZoomExtents, this zooms whether or not the window is visible.
            obj_Acad.ZoomExtents();
        }

        /// <summary>
        /// 添加文本
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="text"></param>
        /// <param name="pointX">insertionPoint</param>
        /// <param name="pointY"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public override object AddText(Layer layer, string text, double pointX, double pointY, double height, double rAngle = 0)
        {
            obj_Doc.ActiveLayer = obj_Doc.Layers.Item((int)layer);
            // rAngle is in radians and the text rotates about its own insertion point, so its
            // start stays in place. A value of 0 skips the rotation.
            var text1 = obj_Doc.ModelSpace.AddText(text, new double[] { pointX, pointY, 0 }, height);
            if (rAngle != 0)
                text1.Rotate(text1.InsertionPoint, rAngle);
            return text1;
        }

        public override object AddMText(Layer layer, string text, double pointX, double pointY, double width, double textHeight)
        {
            obj_Doc.ActiveLayer = obj_Doc.Layers.Item((int)layer);
            // Here the width is given at creation, while the other AddMText overload sets Width
            // afterwards.
            var mText = obj_Doc.ModelSpace.AddMText(new double[] { pointX, pointY, 0 }, width, text);
            mText.Height = textHeight;
            return mText;
        }

        public override object AddLine2(Layer layer, double startX, double startY, double endX, double endY)
        {
            // Draws a line between two arbitrary points on the given layer and returns it so
            // callers can set its linetype or colour.
            obj_Doc.ActiveLayer = obj_Doc.Layers.Item((int)layer);
            double[] Pos1 = { startX, startY, 0 };
            double[] Pos2 = { endX, endY, 0 };
            var line = obj_Doc.ModelSpace.AddLine(Pos1, Pos2);
            return line;
        }

        /// <summary>
        /// 根据名称,从当前docment里查找linetype,如果没有,加载一个,该方法是添加图层的Linetype之前,需要确保在当前文档中有这个线型.
        /// </summary>
        /// <param name="lineType"></param>
        public override void HasLineType(string lineType)
        {
            // Searches the document's linetypes by exact name. When the name is absent it loads
            // the definition from acad.lin, which throws if the file lacks that name.
            var flag = false;
            for (var i = 0; i < obj_Doc.Linetypes.Count; i++)
            {

                if (obj_Doc.Linetypes.Item(i).Name == lineType)
                {
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                obj_Doc.Linetypes.Load(lineType, "acad.lin");
            }
        }


        /// <summary>
        /// 设置实体的线型，cadObj 必须是AcadLine对象
        /// </summary>
        /// <param name="cadObj"></param>
        /// <param name="lineType"></param>
        /// <returns></returns>
        public override object SetLineTye(object cadObj, string lineType)
        {

            // Anything other than an AcadLine is returned unchanged. For a line, the linetype is
            // loaded first, because assigning a name missing from the drawing fails.
            var line = cadObj as AcadLine;
            if (line == null)
                return cadObj;

            HasLineType(lineType);
            line.Linetype = lineType;
            return line;
        }

        public override object AddPolyline(Layer layer, List<double> points, int colorIndex = -1)
        {
            // Null or empty input returns null without drawing anything.
            if (points == null || points.Count <= 0)
                return null;

            // Converts flat x,y pairs into the x,y,z triples that AddPolyline expects: n values
            // give n/2 + n slots, so 4 values (two points) give 6. The list must hold an even
            // count; an odd count reads past its end and throws.
            var array1 = new double[points.Count / 2 + points.Count];

            int j = 0;
            for (var i = 0; i < array1.Length; i += 3)
            {

                array1[i] = points[j];
                array1[i + 1] = points[j + 1];
                array1[i + 2] = 0;
                j += 2;
            }

            var pline = obj_Doc.ModelSpace.AddPolyline(array1);
            // A negative colorIndex, the default, keeps the colour the entity was created with.
            if (colorIndex >= 0)
            {
                SetEntityColor(pline, colorIndex);
            }
            return pline;
        }

        public override object AddMLine(Layer layer, List<double> points)
        {
            obj_Doc.ActiveLayer = obj_Doc.Layers.Item((int)layer);
            // Uses the same pair-to-triple conversion as AddPolyline; the multiline takes the
            // document's current multiline style.
            var array1 = new double[points.Count / 2 + points.Count];

            int j = 0;
            for (var i = 0; i < array1.Length; i += 3)
            {

                array1[i] = points[j];
                array1[i + 1] = points[j + 1];
                array1[i + 2] = 0;
                j += 2;
            }
            var Mline = obj_Doc.ModelSpace.AddMLine(array1);

            return Mline;
        }
        public AcadEntity GetAcadEntityByObjectId(string objectId)
        {
            // Parses the id as a 64-bit integer, which throws on non-numeric text. It then scans
            // model space in order and returns the first entity whose ObjectID matches, or null.
            var i_ObjectId = Int64.Parse(objectId);
            for (int i = 0; i < obj_Doc.ModelSpace.Count; i++)
            {
                if (obj_Doc.ModelSpace.Item(i).ObjectID == i_ObjectId)
                {
                    return obj_Doc.ModelSpace.Item(i);
                }
            }
            return null;
        }

        public override void MoveEntity(object entity, double x, double y)
        {
            // Moves by the vector from the origin to (x, y), so this is a relative shift, not an
            // absolute placement: x 10, y 0 moves the entity 10 units right.
            var obj = entity as AcadEntity;
            double[] point1 = new double[3];
            var point2 = new[] { x, y, 0 };
            var line2dObject = obj as AcadLine;
            obj.Move(point1, point2);
        }
        /// <summary>
        /// 移动图块到目标位置
        /// </summary>
        /// <param name="block">图块</param>
        /// <param name="x">目标位置X</param>
        /// <param name="y">目标位置Y</param>
        public override void MoveBlock(object block, double x, double y)
        {
            var obj = block as AcadBlockReference;
            // Moves from the block's current insertion point to (x, y). Unlike MoveEntity, this
            // makes the placement absolute.
            var originPoint = GetAcadBlockReferenceInsertionPoint(obj);
            var targetPoint = new[] { x, y, 0 };
            obj.Move(originPoint, targetPoint);
        }


        /// <summary>
        /// 设置实体的颜色
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="colorIndex"></param>
        public override void SetEntityColor(object entity, int colorIndex)
        {
            // Null is ignored. colorIndex is cast to ACAD_COLOR, so it is an AutoCAD Color Index,
            // such as 1 for red or 256 for ByLayer.
            if (entity == null)
                return;

            var obj = entity as AcadEntity;
            obj.color = (ACAD_COLOR)colorIndex;
        }
        public override object CopyEntity(object entity)
        {
            var entitynew = entity as AcadEntity;
            // Copy places the duplicate at the same location and in the same space as the source
            // entity, and the duplicate is returned.
            var newEntity = entitynew.Copy();

            var cspace = obj_Doc.UserCoordinateSystems.Item(0);

            return newEntity;
        }

        public override void Rotate(object entity, double baseX, double baseY, double angle)
        {
            var obj = entity as AcadEntity;
            // angle is in radians, turning counterclockwise about (baseX, baseY).
            obj.Rotate(new[] { baseX, baseY, 0 }, angle);
        }
        /// <summary>
        /// 参数1.镜像按对象;参数2.镜像点1；参数3.镜像点2；参数4.值得是否删除原来的图形true删除，false不删除

        /// </summary>
        /// <param name="entity"></param>
        /// <param name="pointX"></param>
        /// <param name="pointY"></param>
        /// <param name="point2X"></param>
        /// <param name="point2Y"></param>
        /// <param name="deleteSource"></param>
        public override object Mirror(object entity, double pointX, double pointY, double point2X, double point2Y, bool deleteSource = false)
        {
            // Mirroring across the line through the two points creates a new entity. deleteSource
            // then removes the source entity, leaving only the mirrored one.
            AcadEntity obj = entity as AcadEntity;
            object newEntity = null;
            newEntity = obj.Mirror(new[] { pointX, pointY, 0 }, new[] { point2X, point2Y, 0 });
            if (deleteSource)
            {
                obj.Delete();
            }
            return newEntity;
        }
        public override void Polar(object entity)
        {
            AcadEntity obj = entity as AcadEntity;
            // Builds a fixed polar array: 30 items over an angle-to-fill of 10 radians, centred on
            // the origin.
            obj.ArrayPolar(30, 10, new double[3]);
        }
        public override void Rectangular(object entity, int NumberOfRows, int NumberOfColumns, int NumberOfLevels, double DistBetweenRows, double DistBetweenCols, double DistBetweenLevels)
        {
            AcadEntity obj = entity as AcadEntity;
            // The counts include the source entity, so 2 rows, 3 columns and 1 level give 5 new
            // copies.
            obj.ArrayRectangular(NumberOfRows, NumberOfColumns, NumberOfLevels, DistBetweenRows, DistBetweenCols,
                DistBetweenLevels);

        }

        public override void Select(object obj, string setsName)
        {
            // Adds whatever lies at the block reference's insertion point to the named set. Filter
            // code 0 (entity type) with the wildcard "*" accepts any type. The set must already
            // exist, as CreateSelectSet makes it.
            var obj2 = obj as AcadBlockReference;
            var ss = obj_Doc.SelectionSets.Item(setsName);
            short[] filterType = { 0 };
            object[] fileterDate = { "*" };
            ss.SelectAtPoint(obj2.InsertionPoint, filterType, fileterDate);

        }

        public override void CreateSelectSet(string name)
        {
            // SelectionSets.Add fails when the name is already in use, so each name can be created
            // only once per document.
            obj_Doc.SelectionSets.Add(name);

        }

        public override void ScaleSelectSet(string name)
        {
            // Halves every entity in the named set about the origin; both the factor and the base
            // point are fixed.
            var ss = obj_Doc.SelectionSets.Item(name);
            double[] basePoint = new double[3];
            for (int i = 0; i < ss.Count; i++)
            {
                var item = ss.Item(i);
                item.ScaleEntity(basePoint, 0.5);
            }

        }

        public override void ClearSelect()
        {
            // Clear empties the active set without deleting its entities from the drawing.
            obj_Doc.ActiveSelectionSet.Clear();
        }


        public override object GetEntityCoord(object obj)
        {
            var acadObject = obj as AcadEntity;
            // Only block references report a position, their insertion point as x,y,z. Every other
            // entity type returns an empty string, so callers must check the result's type.
            switch (acadObject.ObjectName)
            {
                case "AcDbBlockReference":

                    AcadBlockReference block = obj as AcadBlockReference;
                    var point = block.InsertionPoint;
                    return point;
                default:
                    return String.Empty;
            }
        }


        /// <summary>
        /// 图块的比例缩放
        /// </summary>
        /// <param name="scaleX"></param>
        /// <param name="scaleY"></param>
        /// <param name="scaleZ"></param>
        public override void ScaleSelect(double scaleX, double scaleY, double scaleZ = 1)
        {

        }
        /// <summary>
        /// 添加直线型标准
        /// </summary>
        /// <param name="points">两个点的数组</param>
        /// <param name="textDis">标注文字的标注</param>
        /// <returns></returns>
        public override object AddDimAligned(object points, double textDis)
        {

            // points holds x1,y1,x2,y2. For a vertical pair (equal x) the text point sits textDis
            // to the right at mid-height; for a horizontal pair it sits textDis above at
            // mid-width. For example, (0,0),(0,400) with textDis 150 gives (150,200). Sloped pairs
            // throw.
            var pointArray = points as double[];
            var pointArray1 = new double[3] { pointArray[0], pointArray[1], 0 };
            var pointArray2 = new double[3] { pointArray[2], pointArray[3], 0 };
            var pointArray3 = new double[3];
            if (pointArray1[0] == pointArray2[0])
            {
                pointArray3[0] = pointArray1[0] + textDis;
                // Both branches compute the midpoint as (larger - smaller)/2 + smaller, so the
                // order of the two points does not matter.
                if (pointArray1[1] > pointArray2[1])
                {
                    pointArray3[1] = (pointArray1[1] - pointArray2[1]) / 2 + pointArray2[1];
                }
                else
                {
                    pointArray3[1] = (pointArray2[1] - pointArray1[1]) / 2 + pointArray1[1];
                }
            }
            else
            {
                //将垂直线的点1和坐标对齐
                if (pointArray1[1] == pointArray2[1])
                {
                    pointArray3[1] = pointArray1[1] + textDis;
                    if (pointArray1[0] > pointArray2[0])
                    {
                        pointArray3[0] = (pointArray1[0] - pointArray2[0]) / 2 + pointArray2[0];
                    }
                    else
                    {
                        pointArray3[0] = (pointArray2[0] - pointArray1[0]) / 2 + pointArray1[0];
                    }
                }
                else
                {
                    throw new Exception("直线标注，只能垂直或者横着");
                }
            }
            AcadDimAligned myDimAligned = obj_Doc.ModelSpace.AddDimAligned(pointArray1, pointArray2, pointArray3);
            // Text height 119 and fractional units are applied to every dimension created here.
            myDimAligned.TextHeight = 119;
            myDimAligned.UnitsFormat = AcDimLUnits.acDimLFractional;
            return myDimAligned;

        }

        public override void AddDimAligned(object objAcad)
        {
            // Dimensions an existing AcadLine with the text offset fixed at 100: to the right for
            // vertical lines, above for all others. A sloped line gets its text point at the
            // x-midpoint, 100 above the start's y.
            var line = objAcad as AcadLine;


            var startPoint = line.StartPoint as double[];
            var endPoint = line.EndPoint as double[];
            var actualPoint = new double[3];

            if (startPoint[0] == endPoint[0])
            {
                //垂直线
                actualPoint[0] = startPoint[0] + 100;
                actualPoint[1] = (endPoint[1] - startPoint[1]) / 2 + startPoint[1];
                actualPoint[2] = 0;
            }
            else
            {
                actualPoint[0] = (endPoint[0] - startPoint[0]) / 2 + startPoint[0];
                actualPoint[1] = startPoint[1] + 100;
                actualPoint[2] = 0;
            }
            //标注
            obj_Doc.ModelSpace.AddDimAligned(line.StartPoint, line.EndPoint, actualPoint);
        }

        /// <summary>
        /// 创建表格
        /// </summary>
        /// <param name="pointX">插入基点</param>
        /// <param name="pointY"></param>
        /// <param name="rows"></param>
        /// <param name="columns"></param>
        /// <param name="rowHeight"></param>
        /// <param name="columnWidth"></param>
        /// <param name="isFirstMerge">是否第一行合并表格</param>
        /// <returns></returns>
        public override object AddTable(Layer layer, double pointX, double pointY, int rows, int columns, double rowHeight, double columnWidth, bool isFirstMerge = true)
        {
            obj_Doc.ActiveLayer = obj_Doc.Layers.Item((int)layer);
            // AddTable creates the table with its first row merged as a title. When isFirstMerge
            // is false, cell (0,0) is reformatted as a data row and row 0 is unmerged across all
            // columns.
            AcadTable table = obj_Doc.ModelSpace.AddTable(new double[3] { pointX, pointY, 0 }, rows, columns, rowHeight, columnWidth);
            ////是否合并第一行
            if (!isFirstMerge)
            {
                table.SetCellFormat(0, 0, table.GetFormat(AcRowType.acDataRow));
                table.UnmergeCells(0, 0, 0, columns - 1);
                table.Update();
            }
            return table;
        }

        /// <summary>
        /// 合并表格
        /// </summary>
        /// <param name="objTable"></param>
        /// <param name="minRow"></param>
        /// <param name="maxRow"></param>
        /// <param name="minCol"></param>
        /// <param name="maxCol"></param>
        public override void TableMergeCells(object objTable, int minRow, int maxRow, int minCol, int maxCol)
        {
            var objtb = objTable as AcadTable;
            // Rows and columns are zero-based and inclusive, given as min row, max row, min
            // column, max column.
            objtb.MergeCells(minRow, maxRow, minCol, maxCol);
        }

        /// <summary>
        /// 设置列宽
        /// </summary>
        /// <param name="objTable">表格</param>
        /// <param name="col">列索引</param>
        /// <param name="width">列宽</param>
        public override void TableSetColumnWidth(object objTable, int col, double width)
        {
            var objtb = objTable as AcadTable;
            // col is zero-based, and width is in drawing units.
            objtb.SetColumnWidth(col, width);
        }

        /// <summary>
        ///  给表格内填入数据
        /// </summary>
        /// <param name="objTable"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="fontHeight"></param>
        /// <param name="text"></param>
        public override void TableCellsText(object objTable, int row, int col, double fontHeight, string text)
        {
            var objtb = objTable as AcadTable;
            // Alignment is set to middle-centre. The text height is applied to the whole row type
            // of this row (title, header or data), not to this cell alone, so other rows of that
            // type take the same height.
            objtb.SetCellAlignment(row, col, AcCellAlignment.acMiddleCenter);
            objtb.SetTextHeight((int)objtb.GetRowType(row), fontHeight);
            objtb.SetText(row, col, text);
        }

        public override void TableCellsTextAndCenter(object objTable, int row, int col, double fontHeight, string text)
        {
            TableCellsText(objTable, row, col, fontHeight, text);
            // 5 is acMiddleCenter, the same alignment that TableCellsText has just set.
            TableCellsAlignment(objTable, row, col, 5);
        }

        /// <summary>
        /// 表格内容的颜色
        /// </summary>
        /// <param name="objTable"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="acColor"></param>
        public override void TableCellsContantColor(object objTable, int row, int col, int acColor)
        {
            var objtb = objTable as AcadTable;
            // The cell's colour object is read, given the new index and written back, because cell
            // colours are set through colour objects rather than plain indexes.
            var color = objtb.GetCellContentColor(row, col);
            color.ColorIndex = (AcColor)acColor;
            objtb.SetCellContentColor(row, col, color);

        }

        /// <summary>
        /// 获取表格的位置和尺寸
        /// </summary>
        /// <param name="objTable"></param>
        /// <returns>[0]:x坐标，[1]:y坐标，[2]:宽度，[3]:高度</returns>
        public override double[] TablePosition(object objTable)
        {
            var objtb = objTable as AcadTable;
            // Returns insertion x, insertion y, width and height: a table at (0,500) sized 800 by
            // 300 gives [0, 500, 800, 300].
            var point = objtb.InsertionPoint as double[];
            var width = objtb.Width;
            var height = objtb.Height;
            return new double[] { point[0], point[1], width, height };
        }

        /// <summary>
        /// 表格的移动
        /// </summary>
        /// <param name="objTable"></param>
        /// <param name="pointX"></param>
        /// <param name="pointY"></param>
        public override void TableMoveTo(object objTable, double pointX, double pointY)
        {
            var objtb = objTable as AcadTable;
            // Moving from the current insertion point to the target makes (pointX, pointY) the new
            // insertion point.
            double[] point1 = objtb.InsertionPoint as double[];
            var point2 = new double[3] { pointX, pointY, 0 };
            objtb.Move(point1, point2);
        }

        /// <summary>
        /// 表格的流程方向 初始方向是从上向下true.isTopToBottom topToBottom
        /// </summary>
        /// <param name="objTabel">AcadTable</param>
        /// <param name="topToBottom"></param>
        public override void TabelCellsDir(object objTabel, bool topToBottom)
        {

            var tabel = objTabel as AcadTable;
            // true makes rows run downward from the insertion point, and false makes them run
            // upward.
            tabel.FlowDirection = topToBottom ? AcTableDirection.acTableTopToBottom : AcTableDirection.acTableBottomToTop;
        }

        public override void TableCellsAlignment(object objTable, int row, int col, int alignmentNum)
        {
            var table = objTable as AcadTable;
            // alignmentNum is cast straight to AcCellAlignment: 1 to 9 run from top-left to
            // bottom-right, with 5 the centre.
            table.SetCellAlignment(row, col, (AcCellAlignment)alignmentNum);
        }

        /// <summary>
        /// 新加一行用来显示表头
        /// </summary>
        /// <param name="objTable"></param>
        /// <param name="rowCount"></param>
        /// <param name="rowHeight"></param>
        /// <returns>行号</returns>
        public override int TableRowAdd(object objTable, int rowCount, double rowHeight)
        {
            var table = objTable as AcadTable;
            // The row count read before inserting is also the index of the first appended row: a
            // 4-row table gets its new rows from index 4, and 4 is returned.
            var row = table.Rows;
            table.InsertRows(row, rowHeight, rowCount);
            table.Update();
            return row;
        }


        #region 图元的缩放操作
        public override void Scale(object entity, double basePointX, double basePointY, double scaleFactor)
        {
            var newEntity = entity as AcadEntity;
            // Non-entities are ignored. A scaleFactor of 2 doubles the entity's size and its
            // distance from the base point.
            if (newEntity == null)
                return;
            newEntity.ScaleEntity(new[] { basePointX, basePointY, 0 }, scaleFactor);
        }

        public override void ScaleAll(double basePointX, double basePointY, double scaleFactor)
        {
            // Scaling neither adds nor removes entities, so a forward loop by index over model
            // space visits each entity once.
            for (int i = 0; i < obj_Doc.ModelSpace.Count; i++)
            {
                var entity = obj_Doc.ModelSpace.Item(i);
                if (entity == null)
                    continue;
                Scale(entity, basePointX, basePointY, scaleFactor);

            }
        }


        public override void Strech()
        {
        }
        #endregion

        public override List<string> GetBlockItemNames()
        {
            // Returns an empty list when no library is loaded. Names starting with "*" (model
            // space, paper space and anonymous blocks) and names containing "$" (such as
            // xref-bound ones) are skipped, leaving the user-visible definitions.
            List<string> names = new List<string>();
            if (DbxDoc == null)
            {

                return names;
            }
            for (int i = 0; i < DbxDoc.Blocks.Count; i++)
            {
                var item = DbxDoc.Blocks.Item(i);
                if (item.Name.StartsWith("*") || item.Name.Contains('$'))
                {
                    continue;
                }
                names.Add(item.Name);
            }
            return names;
        }

        public override void DeleteBlockItem(string name)
        {
            // Deletes the definitions with this exact name from the library document. The change
            // stays in memory until the library is saved, as RenameBlockItemName can do.
            for (int i = 0; i < DbxDoc.Blocks.Count; i++)
            {
                var item = DbxDoc.Blocks.Item(i);
                if (item.Name == name)
                {
                    item.Delete();
                }
            }
        }

        public override void RenameBlockItemName(string oldName, string newName, string fileName = null)
        {
            // Item throws for an unknown oldName, before the try. A rejected new name, such as one
            // already taken, returns quietly without saving. The library is written to fileName
            // only when one is given.
            var name = DbxDoc.Blocks.Item(oldName);
            try
            {
                name.Name = newName;
            }
            catch (Exception)
            {
                return;
            }
            if (fileName != null)
            {
                DbxDoc.SaveAs(fileName);
            }
        }

        public override object Rolate(object entity, double baseX, double baseY, double angle)
        {
            var obj = entity as AcadEntity;
            // Same rotation as Rotate, in radians, but the entity is returned so calls can be
            // chained.
            obj.Rotate(new[] { baseX, baseY, 0 }, angle);
            return obj;
        }

        /// <summary>
        /// 添加矩形
        /// </summary>
        /// <param name="leftUpX">左上角</param>
        /// <param name="leftUpY">左上角</param>
        /// <param name="rightDownX">右下角</param>
        /// <param name="rightDownY">右下角</param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public override object AddRectangle(double leftUpX, double leftUpY, double rightDownX, double rightDownY,
            double width, double height)
        {

            // Top and left edges start at the upper-left corner, right and bottom edges at the
            // lower-right. They meet only when the corners are exactly width and height apart,
            // e.g. (0,100) and (200,0) with width 200 and height 100. The lines go on the active
            // layer and are returned as an array of four.
            var topLine = obj_Doc.ModelSpace.AddLine(new[] { leftUpX, leftUpY, 0 }, new[] { leftUpX + width, leftUpY, 0 });
            var leftLilne = obj_Doc.ModelSpace.AddLine(new[] { leftUpX, leftUpY, 0 }, new[] { leftUpX, leftUpY - height, 0 });


            var rightLine = obj_Doc.ModelSpace.AddLine(new[] { rightDownX, rightDownY, 0 }, new[] { rightDownX, rightDownY + height, 0 });
            var downLine = obj_Doc.ModelSpace.AddLine(new[] { rightDownX, rightDownY, 0 }, new[] { rightDownX - width, rightDownY, 0 });
            return new[] { topLine, leftLilne, rightLine, downLine };
        }

        public override void DeleteObj(object obj)
        {
            var objAcad = obj as AcadEntity;
            // Deletes the entity from the drawing; a non-entity argument throws, because the cast
            // yields null.
            objAcad.Delete();
        }


        public override double[] GetAcadBlockReferenceInsertionPoint(object obj)
        {
            var blockReference = obj as AcadBlockReference;
            // Gives the insertion point as x,y,z; MoveBlock uses it as the base point of the move.
            var objPoint = blockReference.InsertionPoint;
            var arrayPoint = objPoint as double[];
            return arrayPoint;
        }

        public override void Printer()
        {

        }


        public override void Open(string filePath)
        {
            // The opened drawing becomes the application's active document, but obj_Doc keeps its
            // previous value because the opened document is not stored.
            var doc = obj_Acad.Documents.Open(filePath);
            Visible = true;
        }



        /// <summary>
        /// Makes entity2 in doc match entity1 from another document. If the layer is missing in
        /// doc, it is created with linetype, lineweight, colour and material copied from the source
        /// layer. Then the entity's own layer, linetype, lineweight, material and colour are
        /// copied. Linetypes are loaded first, because assigning an unknown name fails.
        /// </summary>
        private void SetCommonProperties(IAcadObject entity1, IAcadObject entity2, AcadDocument doc)
        {
            var obj1 = entity1 as AcadEntity;
            var obj2 = entity2 as AcadEntity;
            var flag = false;
            for (var i = 0; i < doc.Layers.Count; i++)
            {
                var item = doc.Layers.Item(i);
                if (item.Name == obj1.Layer)
                {
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                var item = doc.Layers.Add(obj1.Layer);

                // The source layer's settings are read from entity1's own document, since doc does
                // not hold that layer yet.
                var oldDoc = obj1.Document as AcadDocument;
                var oldLayer = oldDoc.Layers.Item(obj1.Layer);
                AddLineType(doc, oldLayer.Linetype);
                item.Linetype = oldLayer.Linetype;
                item.Lineweight = oldLayer.Lineweight;
                item.TrueColor = oldLayer.TrueColor;
                item.Material = oldLayer.Material;
            }

            obj2.Layer = obj1.Layer;

            AddLineType(doc, obj1.Linetype);
            obj2.Linetype = obj1.Linetype;

            obj2.Lineweight = obj1.Lineweight;

            obj2.Material = obj1.Material;
            obj2.TrueColor = obj1.TrueColor;
        }

        private void AddLineType(AcadDocument doc, string lineTypeName)
        {
            var flag = false;

            for (var i = 0; i < doc.Linetypes.Count; i++)
            {
                if (doc.Linetypes.Item(i).Name == lineTypeName)
                {
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                // Tries each .lin file in the program's Files\Lin folder in turn, and the first
                // file that loads the name wins. If none has it, an exception naming the linetype
                // is thrown. A missing folder makes GetFiles throw.
                var pathName = AppDomain.CurrentDomain.BaseDirectory + @"Files\Lin\";
                var Dir = new DirectoryInfo(pathName);
                FileInfo[] myFile = Dir.GetFiles("*.lin");
                foreach (var fi in myFile)
                {
                    try
                    {
                        doc.Linetypes.Load(lineTypeName, fi.FullName);
                        flag = true;
                        break;
                    }
                    catch
                    {
                        continue;
                    }
                }
                if (!flag)
                {
                    throw new Exception("加载线型失败！" + lineTypeName);
                }
            }
        }

        private void CopyObjectToBlock(AcadBlock acadBlock, AcadEntity entity, AcadDocument doc)
        {

            // Rebuilds lines, circles, arcs and 2D polylines inside acadBlock from their geometry,
            // then copies their properties through SetCommonProperties. Other entity types are
            // only written to debug output. The source entity is deleted in every case, so
            // entities of other types are removed without a copy.
            switch (entity.EntityName)
            {

                case "AcDbLine":

                    var lineObject = (AcadLine)entity;

                    AcadLine newLine = acadBlock.AddLine(lineObject.StartPoint, lineObject.EndPoint);

                    SetCommonProperties(lineObject, newLine, doc);


                    break;
                case "AcDbCircle":

                    var circleObject = (AcadCircle)entity;

                    AcadCircle newCircle = acadBlock.AddCircle(circleObject.Center, circleObject.Radius);

                    SetCommonProperties(circleObject, newCircle, doc);
                    break;
                case "AcDbArc":

                    var arcObject = (AcadArc)entity;

                    AcadArc newArc = acadBlock.AddArc(arcObject.Center, arcObject.Radius, arcObject.StartAngle, arcObject.EndAngle);

                    SetCommonProperties(arcObject, newArc, doc);
                    break;
                case "AcDb2dPolyline":
                    var polylineObject = (AcadPolyline)entity;
                    AcadPolyline newPoly = acadBlock.AddPolyline(polylineObject.Coordinates);
                    SetCommonProperties(polylineObject, newPoly, doc);
                    break;
                default:
                    Debug.WriteLine(entity.EntityName);
                    break;
            }

            entity.Delete();
        }

        public override object AddPolylineToBlock(List<double> points, int colorIndex = -1)
        {

            if (points == null || points.Count <= 0)
                return null;

            // Uses the same pair-to-triple conversion as AddPolyline, but draws into tempBlock, so
            // AddNewDoc must run first. Because the allBlocks reference sits at the origin, the
            // polyline appears at the same coordinates in model space.
            var array1 = new double[points.Count / 2 + points.Count];

            var j = 0;
            for (var i = 0; i < array1.Length; i += 3)
            {

                array1[i] = points[j];
                array1[i + 1] = points[j + 1];
                array1[i + 2] = 0;
                j += 2;
            }

            var pline = tempBlock.AddPolyline(array1);
            if (colorIndex >= 0)
            {
                SetEntityColor(pline, colorIndex);
            }
            return pline;
        }
        public override object AddDimAlignedToBlock(object points, double textDis)
        {
            var pointArray = points as double[];
            var pointArray1 = new double[3] { pointArray[0], pointArray[1], 0 };
            var pointArray2 = new double[3] { pointArray[2], pointArray[3], 0 };
            var pointArray3 = new double[3];
            // Places the text point by the same rule as AddDimAligned. In addition, arrowheads are
            // size 120, precision is whole units, and the dimension goes into tempBlock.
            if (pointArray1[0] == pointArray2[0])
            {
                pointArray3[0] = pointArray1[0] + textDis;
                if (pointArray1[1] > pointArray2[1])
                {
                    pointArray3[1] = (pointArray1[1] - pointArray2[1]) / 2 + pointArray2[1];
                }
                else
                {
                    pointArray3[1] = (pointArray2[1] - pointArray1[1]) / 2 + pointArray1[1];
                }
            }
            else
            {
                //将垂直线的点1和坐标对齐
                if (pointArray1[1] == pointArray2[1])
                {
                    pointArray3[1] = pointArray1[1] + textDis;
                    if (pointArray1[0] > pointArray2[0])
                    {
                        pointArray3[0] = (pointArray1[0] - pointArray2[0]) / 2 + pointArray2[0];
                    }
                    else
                    {
                        pointArray3[0] = (pointArray2[0] - pointArray1[0]) / 2 + pointArray1[0];
                    }
                }
                else
                {
                    throw new Exception("直线标注，只能垂直或者横着");
                }
            }
            AcadDimAligned myDimAligned = tempBlock.AddDimAligned(pointArray1, pointArray2, pointArray3);
            myDimAligned.TextHeight = 119;
            myDimAligned.ArrowheadSize = 120;
            myDimAligned.PrimaryUnitsPrecision = AcDimPrecision.acDimPrecisionZero;
            myDimAligned.Update();
            var stileName = myDimAligned.StyleName;
            var OKStyle = obj_Doc.ActiveDimStyle.Name;
            return myDimAligned;

        }

        public override object AddTextToBlock(string text, double pointX, double pointY, double height, double rAngle = 0)
        {
            // Draws into tempBlock; rAngle in radians rotates the text about its insertion point,
            // and 0 skips the rotation.
            var text1 = tempBlock.AddText(text, new double[] { pointX, pointY, 0 }, height);
            if (rAngle != 0)
                text1.Rotate(text1.InsertionPoint, rAngle);
            return text1;
        }

        public override object AddLineToBlock(double startX, double startY, double endX, double endY)
        {
            double[] Pos1 = { startX, startY, 0 };
            double[] Pos2 = { endX, endY, 0 };
            // Draws into tempBlock, which AddNewDoc must have created, and returns the line for
            // later styling.
            var line = tempBlock.AddLine(Pos1, Pos2);
            return line;
        }

        public override object AddMTextToBlock(double x, double y, double txtHeight, double txtWidth, string txtString)
        {
            var insertionPoint = new[] { x, y, 0 };

            // Created with width 0 and then given txtWidth, as in AddMText, but inside tempBlock.
            AcadMText txtRef = tempBlock.AddMText(insertionPoint, 0, txtString);
            txtRef.Height = txtHeight;//设置文字高度
            txtRef.Width = txtWidth;
            return txtRef;
        }

        public override object AddCircleToBlock(double x, double y, double size)//添加圆
        {
            // size is the radius, and the circle is drawn inside tempBlock.
            var Center = new[] { x, y, 0 };
            var cir = tempBlock.AddCircle(Center, size);
            return cir;
        }

        /// <summary>
        /// 将图元插入到临时的块中
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="blockName"></param>
        /// <param name="scaleX"></param>
        /// <param name="scaleY"></param>
        /// <param name="scaleZ"></param>
        /// <param name="rotation"></param>
        /// <returns></returns>
        public override object InsertBlockToBlock(double x, double y, string blockName, double scaleX = 1, double scaleY = 1, double scaleZ = 1, double rotation = 0)
        {
            // Returns null before AddNewDoc has created tempBlock. The definition is copied from
            // the library into obj_Doc's block table, which also holds tempBlock, so the nested
            // reference resolves. DbxDoc must already be loaded.
            if (tempBlock == null)
                return null;
            AcadBlock blockRef = null;
            try
            {
                blockRef = DbxDoc.Blocks.Item(blockName);
            }
            catch
            {
                throw new Exception("找不到图块：[" + blockName + "]，请确认图库中存在！");
            }

            var copyBlock = DbxDoc.CopyObjects(new AcadObject[] { blockRef }, obj_Doc.Blocks);

            double[] insertinos = { x, y, 0 };
            AcadBlockReference finalBlock = tempBlock.InsertBlock(insertinos, blockName, scaleX, scaleY, scaleZ, rotation);
            return finalBlock;

        }


    }
}
