using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace BaseCAD
{
    /// <summary>
    /// CAD enum type
    /// </summary>
    public enum CADType 
    {
        /// <summary>
        /// Numbering starts at 1, so default(CADType) is 0 and matches no named version. A zero
        /// read from an uninitialised field or a cast therefore signals that no version was chosen.
        /// </summary>
        CAD2008 = 1,
        /// <summary>
        /// This takes 2, and each later member counts up by one, ending with CAD2016 at 7.
        /// Inserting a member here would shift the numbers of every version after it.
        /// </summary>
        CAD2010,
        CAD2012,
        CAD2013,
        CAD2014,
        CAD2015,
        CAD2016
    }
    /// <summary>
    /// CAD Layer List
    /// </summary>
    public enum Layer 
    { 
        /// <summary>
        /// BaseLayer is 0, so it is the default(Layer) value. An uninitialised Layer field or
        /// parameter lands on this layer rather than on a discipline layer.
        /// </summary>
        BaseLayer = 0,
        /// <summary>
        /// The discipline layers have explicit numbers. Reordering these lines does not change any
        /// value, but renumbering one changes what a stored or cast integer maps to.
        /// </summary>
        Cooling = 1,  //冷器
        Electricity = 2,  //电器
        Earth = 3,  //土建
        Control = 4, //控制
        /// <summary>
        /// The export's own layers follow, by their position in the drawing's layer table: the
        /// units with their values, the connection and control lines, the piping with its
        /// branches, and the wiring of the units.
        /// </summary>
        VALUE = 5,
        CNT = 6,
        HeatPipe = 7,
        UNIT = 8
    }
    /// <summary>
    /// the base class where the draw tool invokes the interface
    /// </summary>
    public class BaseAutoCadHelper : IDisposable
    {
        /// <summary>
        /// This backing field starts as false. The base class reports the window as hidden until a
        /// caller sets it.
        /// </summary>
        private bool visible;

        /// <summary>
        /// Whether to show the form
        /// </summary>
        public virtual bool Visible
        {
            // An override of Visible may read the real window state instead of this field. The
            // field is then only the base class's record.
            get { return visible; }
            // In the base class this only stores the value; no window is shown or hidden. A
            // concrete adapter must override the property for the setting to take effect.
            set { visible = value; }
        }
        /// <summary>
        /// Add a new file
        /// </summary>
        public virtual void AddDocument() { }

        /// <summary>
        /// This method takes no arguments and returns nothing, and the base version does nothing.
        /// Any loading an adapter does here must draw on state it already holds.
        /// </summary>
        public virtual void LoadLine() { }

        /// <summary>
        /// Save the file to the specified path
        /// </summary>
        /// <param name="path">the specified path</param>
        public virtual void Save(string path) { }

        /// <summary>
        /// Save the file to the specified path
        /// </summary>
        /// <param name="filePath">the specified path</param>
        public virtual void SaveAs(string filePath) { }

        /// <summary>
        /// Add the new Doc and open it
        /// </summary>
        public virtual void AddNewDoc() { }

        /// <summary>
        /// Copy the active document object and close the new Doc
        /// </summary>
        /// <param name="scaleX">Scaling factor with respect to x-axis. Optional.</param>
        /// <param name="scaleY">Scaling factor with respect to the Y-axis. Optional.</param>
        /// <param name="scaleZ">Scaling factor with respect to the Z-axis. Optional.</param>
        /// <param name="rotation">rotation angle. Optional.</param>
        public virtual void CopyNewDocObjectToTemplateDoc(double x, double y,
                                                     double scaleX = 1, double scaleY = 1, double scaleZ = 1, double rotation = 0) { }

        /// <summary>
        /// set the document to template doc.
        /// </summary>
        public virtual bool SetTempDoc() { return true; }

        /// <summary>
        /// Save the file and add a new Doc
        /// </summary>
        /// <param name="filePath">the specified path</param>
        public virtual void SaveAsAndNewDoc(string filePath) { }

        /// <summary>
        /// draw the line.
        /// </summary>
        /// <param name="x">x-coordinate</param>
        /// <param name="y">y-coordinate</param>
        /// <param name="len">the line length</param>
        /// <param name="HV">1 < Include < 2 </param>
        public virtual void AddLine(Layer layer, double x, double y, double len, int HV = 0) { }

        /// <summary>
        /// Draw multiline text
        /// </summary>
        /// <param name="x">x-coordinate</param>
        /// <param name="y">y-coordinate</param>
        /// <param name="txtHeight">text height</param>
        /// <param name="txtWidth">text width</param>
        /// <param name="txtString">text content</param>
        public virtual object AddMText(Layer layer, double x, double y, double txtHeight, double txtWidth, string txtString) { return null; }

        /// <summary>
        /// Draw multiline text
        /// </summary>
        /// <param name="x">x-coordinate</param>
        /// <param name="y">y-coordinate</param>
        /// <param name="fontSize">font size</param>
        /// <param name="textString">text content</param>
        public virtual object AddText(Layer layer, double x, double y, double fontSize, string textString) { return null; }

        /// <summary>
        /// Add the new circle
        /// </summary>
        /// <param name="x">x-coordinate</param>
        /// <param name="y">y-coordinate</param>
        /// <param name="size">circle size</param>
        public virtual object AddCircle(Layer layer, double x, double y, double size) { return null; }

        /// <summary>
        /// add the square
        /// </summary>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="IslabelX">确定Layer_text是否可以换行</param>
        /// <param name="IslabelY">确定Layer_text是否可以换行</param>
        /// <param name="text">标识符，只针对一排矩形的时候，显示名字在矩形内</param>
        public virtual void AddSquare(Layer layer, double startX, double startY, double width, double height, bool IslabelX, bool IslabelY, string text = null) { }

        /// <summary>
        /// draw the hidden line
        /// </summary>
        /// <param name="x">x-coordinate</param>
        /// <param name="y">y-coordinate</param>
        /// <param name="len">length</param>
        /// <param name="Color">color</param>
        /// <param name="HV">1 < Include < 2</param>
        public virtual object AddHiddenLine(Layer layer, double x, double y, double len, string Color, int HV = 0) { return null; }

        /// <summary>
        /// draw the hidden line
        /// </summary>
        /// <param name="x">x-coordinate</param>
        /// <param name="y">y-coordinate</param>
        /// <param name="x2">x2-coordinate</param>
        /// <param name="y2">y2-coordinate</param>
        public virtual object AddHiddenLine2(Layer layer, double x, double y, double x2, double y2) { return null; }

        /// <summary>
        /// draw the hidden line
        /// </summary>
        /// <param name="startX">start point X</param>
        /// <param name="startY">start point Y</param>
        /// <param name="endX">end point X</param>
        /// <param name="endY">end point Y</param>
        public virtual object AddOneHidenLine(Layer layer, double startX, double startY, double endX, double endY) { return null; }

        /// <summary>
        /// draw the line between point and point
        /// </summary>
        /// <param name="points">the points</param>
        /// <param name="colorIndex">the line's color</param>
        public virtual void ConnectLine(List<Point> points, int colorIndex = 7) { }

        /// <summary>
        /// The current view is ZOOM out
        /// </summary>
        public virtual void ZoomExtents() { }

        /// <summary>
        /// draw the Block from the dwg drawing
        /// </summary>
        /// <param name="DwgName">the Dwg file path</param>
        public virtual void GetBlocksFromDwg(string DwgName, int times = 3) { }

        /// <summary>
        /// Insert the block to the cad by the block name
        /// </summary>
        /// <param name="x">x-coordinate</param>
        /// <param name="y">y-coordinate</param>
        /// <param name="blockName">The name of the block</param>
        /// <param name="attributesDic">The block's attributes Name and Value</param>
        /// <param name="scaleX">Scaling factor with respect to x-axis. Optional.</param>
        /// <param name="scaleY">Scaling factor with respect to the Y-axis. Optional.</param>
        /// <param name="scaleZ">Scaling factor with respect to the Z-axis. Optional.</param>
        /// <param name="rotation">rotation angle. Optional.</param>
        public virtual object InsertBlock(Layer layer, double x, double y, string blockName, Dictionary<string, string> attributesDic,
                                                     double scaleX = 1, double scaleY = 1, double scaleZ = 1, double rotation = 0) { return null; }

        /// <summary>
        /// Join group
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public virtual object[] Explode(object obj) { return null; }

        /// <summary>
        /// Add the blocks to the current template Doc
        /// </summary>
        /// <param name="x">point x</param>
        /// <param name="y">point y</param>
        /// <param name="DwgName">The dwg file name</param>
        public virtual void AddBlocksFromDwg(double x, double y, string DwgName) { }

        /// <summary>
        /// Free the resources
        /// </summary>
        public virtual void Dispose() { }

        /// <summary>
        /// Set the form size
        /// </summary>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        public virtual void SetFormSize(int width, int height) { }

        /// <summary>
        /// Set the form location
        /// </summary>
        /// <param name="left"></param>
        /// <param name="top"></param>
        public virtual void SetFormLocation(int left, int top) { }

        /// <summary>
        /// The current view is out
        /// </summary>
        public virtual void ZoomAll() { }

        /// <summary>
        /// draw wrod text
        /// </summary>
        /// <param name="text"></param>
        /// <param name="pointX"></param>
        /// <param name="pointY"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public virtual object AddText(Layer layer, string text, double pointX, double pointY, double height, double rAngle = 0) { return null; }

        /// <summary>
        /// draw multiline text
        /// </summary>
        /// <param name="text"></param>
        /// <param name="pointX"></param>
        /// <param name="pointY"></param>
        /// <param name="width"></param>
        /// <param name="textHeight"></param>
        /// <returns></returns>
        public virtual object AddMText(Layer layer, string text, double pointX, double pointY, double width, double textHeight) { return null; }

        /// <summary>
        /// draw line
        /// </summary>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="endX"></param>
        /// <param name="endY"></param>
        /// <returns></returns>
        public virtual object AddLine2(Layer layer, double startX, double startY, double endX, double endY) { return null; }

        /// <summary>
        /// set the useful line type
        /// </summary>
        /// <param name="lineType">hidden, dash</param>
        public virtual void HasLineType(string lineType) { }

        /// <summary>
        /// set cad object line style
        /// </summary>
        /// <param name="cadObj"></param>
        /// <param name="lineType">hidden, dash</param>
        /// <returns></returns>
        public virtual object SetLineTye(object cadObj, string lineType) { return null; }

        /// <summary>
        /// draw the polyline
        /// </summary>
        /// <param name="points">the points</param>
        /// <param name="colorIndex">color index</param>
        /// <returns></returns>
        public virtual object AddPolyline(Layer layer, List<double> points, int colorIndex = -1) { return null; }

        /// <summary>
        /// add mline
        /// </summary>
        /// <param name="points"></param>
        /// <returns></returns>
        public virtual object AddMLine(Layer layer, List<double> points) { return null; }

        /// <summary>
        /// return the objectId is equal object
        /// </summary>
        /// <param name="objectId"></param>
        /// <returns></returns>
        public virtual object GetAcadEntityByObjectId(string objectId) { return null; }

        /// <summary>
        /// offset the entity. move an entity along the specified axes
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public virtual void MoveEntity(object entity, double x, double y) { }

        /// <summary>
        /// offset the block. move an entity along the specified axes
        /// </summary>
        /// <param name="block"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public virtual void MoveBlock(object block, double x, double y) { }

        /// <summary>
        /// set the entity color
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="colorIndex"></param>
        public virtual void SetEntityColor(object entity, int colorIndex) { }

        /// <summary>
        /// copy entity
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public virtual object CopyEntity(object entity) { return null; }

        /// <summary>
        /// rotate the entity
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="baseX"></param>
        /// <param name="baseY"></param>
        /// <param name="angle"></param>
        public virtual void Rotate(object entity, double baseX, double baseY, double angle) { }

        /// <summary>
        /// mirror the entity
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="pointX"></param>
        /// <param name="pointY"></param>
        /// <param name="point2X"></param>
        /// <param name="point2Y"></param>
        /// <param name="deleteSource">whether to delete the entity source</param>
        public virtual object Mirror(object entity, double pointX, double pointY, double point2X, double point2Y, bool deleteSource = false) { return null; }

        /// <summary>
        /// coordinate system conversion
        /// </summary>
        /// <param name="entity"></param>
        public virtual void Polar(object entity) { }

        /// <summary>
        /// Rectangular conversion
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="NumberOfRows">the number of rows</param>
        /// <param name="NumberOfColumns">the number of columns</param>
        /// <param name="NumberOfLevels">the number of levels</param>
        /// <param name="DistBetweenRows">rows distance</param>
        /// <param name="DistBetweenCols">columns distance</param>
        /// <param name="DistBetweenLevels">levels distance</param>
        public virtual void Rectangular(object entity, int NumberOfRows, int NumberOfColumns, int NumberOfLevels,
                                      double DistBetweenRows, double DistBetweenCols, double DistBetweenLevels) { }

        /// <summary>
        /// select the object. Group selection
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="setsName"></param>
        public virtual void Select(object obj, string setsName) { }

        /// <summary>
        /// create the selection sets
        /// </summary>
        /// <param name="name"></param>
        public virtual void CreateSelectSet(string name) { }

        /// <summary>
        /// scale the select objects
        /// </summary>
        /// <param name="name">the selection sets name</param>
        public virtual void ScaleSelectSet(string name) { }

        /// <summary>
        /// clear the selection sets
        /// </summary>
        public virtual void ClearSelect() { }

        /// <summary>
        /// get the node of the object
        /// </summary>
        /// <param name="obj"></param>
        public virtual object GetEntityCoord(object obj) { return null; }

        /// <summary>
        /// scale the select objects
        /// </summary>
        /// <param name="scaleX">scale x</param>
        /// <param name="scaleY">scale y</param>
        /// <param name="scaleZ">scale z</param>
        public virtual void ScaleSelect(double scaleX, double scaleY, double scaleZ = 1) { }

        /// <summary>
        /// draw the alighed dim
        /// </summary>
        /// <param name="points">the points</param>
        /// <param name="textDis">the distance between the text and line</param>
        public virtual object AddDimAligned(object points, double textDis) { return null; }

        /// <summary>
        /// draw the alighed dim
        /// </summary>
        /// <param name="objAcad">The cad object MText</param>
        public virtual void AddDimAligned(object objAcad) { }

        /// <summary>
        /// add the table
        /// </summary>
        /// <param name="pointX">point x</param>
        /// <param name="pointY">point y</param>
        /// <param name="rows">the rows count</param>
        /// <param name="columns">the col count</param>
        /// <param name="rowHeight">the row height</param>
        /// <param name="columnWidth">the col width</param>
        /// <param name="isFirstMerge">the first row whether to merge cells</param>
        /// <returns></returns>
        public virtual object AddTable(Layer layer, double pointX, double pointY, int rows, int columns, double rowHeight, double columnWidth, bool isFirstMerge = true) { return null; }

        /// <summary>
        /// merger the table cells
        /// </summary>
        /// <param name="objTable">The cad object table</param>
        /// <param name="minRow">merger row min value</param>
        /// <param name="maxRow">merger row max value</param>
        /// <param name="minCol">merger col min value</param>
        /// <param name="maxCol">merger col max value</param>
        public virtual void TableMergeCells(object objTable, int minRow, int maxRow, int minCol, int maxCol) { }

        /// <summary>
        /// set the col table width
        /// </summary>
        /// <param name="objTable">The cad object table</param>
        /// <param name="col">the col</param>
        /// <param name="width">the width</param>
        public virtual void TableSetColumnWidth(object objTable, int col, double width) { }

        /// <summary>
        /// add the text in the table cells
        /// </summary>
        /// <param name="objTable">the cad object table</param>
        /// <param name="row">the row</param>
        /// <param name="col">the col</param>
        /// <param name="text">the text</param>
        public virtual void TableCellsText(object objTable, int row, int col, double fontHeight, string text) { }

        /// <summary>
        /// add the text in the table cell and set the cell alignment
        /// </summary>
        /// <param name="objTable">the cad object table</param>
        /// <param name="row">the row</param>
        /// <param name="col">the col</param>
        /// <param name="fontHeight">the font height</param>
        /// <param name="text">the text</param>
        public virtual void TableCellsTextAndCenter(object objTable, int row, int col, double fontHeight, string text) { }

        /// <summary>
        /// table cell add text color
        /// </summary>
        /// <param name="objTable"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="acColor"></param>
        public virtual void TableCellsContantColor(object objTable, int row, int col, int acColor) { }

        /// <summary>
        /// inquire the table position
        /// </summary>
        /// <param name="objTable">the cad object table</param>
        /// <returns>the array position</returns>
        public virtual double[] TablePosition(object objTable) { return null; }

        /// <summary>
        /// move the table
        /// </summary>
        /// <param name="objTable">the cad object table</param>
        /// <param name="pointX">the point x</param>
        /// <param name="pointY">the point y</param>
        public virtual void TableMoveTo(object objTable, double pointX, double pointY) { }

        /// <summary>
        /// table cell direction
        /// </summary>
        /// <param name="objTabel">the cad object table</param>
        /// <param name="topToBottom"></param>
        public virtual void TabelCellsDir(object objTabel, bool topToBottom) { }

        /// <summary>
        /// set the cells alignment
        /// </summary>
        /// <param name="objTable">the cad object table</param>
        /// <param name="row">the row</param>
        /// <param name="col">the col</param>
        /// <param name="alignmentNum">the alignment number</param>
        public virtual void TableCellsAlignment(object objTable, int row, int col, int alignmentNum) { }

        /// <summary>
        /// draw the table
        /// </summary>
        /// <param name="objTable"></param>
        /// <param name="rowCount"></param>
        /// <param name="rowHeight"></param>
        public virtual int TableRowAdd(object objTable, int rowCount, double rowHeight) { return 0; }

        /// <summary>
        /// scale the entity
        /// </summary>
        /// <param name="entity">the entity</param>
        /// <param name="basePointX">scale x</param>
        /// <param name="basePointY">scale y</param>
        /// <param name="scaleFactor">scale factor</param>
        public virtual void Scale(object entity, double basePointX, double basePointY, double scaleFactor) { }

        /// <summary>
        /// scale the all objects by i>
        /// </summary>
        /// <param name="basePointX">scale x</param>
        /// <param name="basePointY">scale y</param>
        /// <param name="scaleFactor">scale factor</param>
        public virtual void ScaleAll(double basePointX, double basePointY, double scaleFactor) { }

        /// <summary>
        /// stretch entity
        /// </summary>
        public virtual void Strech() { }

        /// <summary>
        /// return the block item names
        /// </summary>
        /// <returns></returns>
        public virtual List<string> GetBlockItemNames() { return null; }

        /// <summary>
        /// delete the block item
        /// </summary>
        /// <param name="name">block item name</param>
        public virtual void DeleteBlockItem(string name) { }

        /// <summary>
        /// rename the block item
        /// </summary>
        /// <param name="oldName">the old block item name</param>
        /// <param name="newName">the new block item name</param>
        /// <param name="fileName">the file name, default value is current document</param>
        public virtual void RenameBlockItemName(string oldName, string newName, string fileName = null) { }

        /// <summary>
        /// Rolate entity.
        /// </summary>
        /// <param name="entity">cad类型</param>
        /// <param name="baseX"></param>
        /// <param name="baseY"></param>
        /// <param name="angle"></param>
        public virtual object Rolate(object entity, double baseX, double baseY, double angle) { return null; }

        /// <summary>
        /// Polyline created rectangle
        /// </summary>
        /// <param name="leftUpX">左上角X</param>
        /// <param name="leftUpY">左上角Y</param>
        /// <param name="rightDownX">右下角X</param>
        /// <param name="rightDownY">右下角Y</param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public virtual object AddRectangle(double leftUpX, double leftUpY, double rightDownX, double rightDownY, double width, double height) { return null; }

        /// <summary>
        /// 删除图层
        /// </summary>
        /// <param name="obj"></param>
        public virtual void DeleteObj(object obj) { }

        /// <summary>
        /// get the block insert position.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public virtual double[] GetAcadBlockReferenceInsertionPoint(object obj) { return null; }

        /// <summary>
        /// printer the file
        /// </summary>
        public virtual void Printer() { }

        /// <summary>
        /// open the file
        /// </summary>
        /// <param name="filePath"></param>
        public virtual void Open(string filePath) { }
        
        /// <summary>
        /// add the polyline to block item
        /// </summary>
        /// <param name="points">the points</param>
        /// <param name="colorIndex">color index</param>
        /// <returns></returns>
        public virtual object AddPolylineToBlock(List<double> points, int colorIndex = -1) { return null; }
        
        /// <summary>
        /// draw the alighed dim to block item
        /// </summary>
        /// <param name="points">the points</param>
        /// <param name="textDis">the distance between the text and line</param>
        public virtual object AddDimAlignedToBlock(object points, double textDis) { return null; }
        
        /// <summary>
        /// draw word text to block item
        /// </summary>
        /// <param name="text"></param>
        /// <param name="pointX"></param>
        /// <param name="pointY"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public virtual object AddTextToBlock(string text, double pointX, double pointY, double height, double rAngle = 0) { return null; }

        /// <summary>
        /// draw the line to block item
        /// </summary>
        /// <param name="startX">start point X</param>
        /// <param name="startY">start point Y</param>
        /// <param name="endX">end point X</param>
        /// <param name="endY">end point Y</param>
        public virtual object AddLineToBlock(double startX, double startY, double endX, double endY) { return null; }

        /// <summary>
        /// draw multiline text to block item.
        /// </summary>
        /// <param name="x">x-coordinate</param>
        /// <param name="y">y-coordinate</param>
        /// <param name="txtHeight">text height</param>
        /// <param name="txtWidth">text width</param>
        /// <param name="txtString">text content</param>
        public virtual object AddMTextToBlock(double x, double y, double txtHeight, double txtWidth, string txtString) { return null; }

        /// <summary>
        /// Add the circle to block item
        /// </summary>
        /// <param name="x">x-coordinate</param>
        /// <param name="y">y-coordinate</param>
        /// <param name="size">circle size</param>
        public virtual object AddCircleToBlock(double x, double y, double size) { return null; }

        /// <summary>
        /// Insert the block to the block item by the block name.
        /// </summary>
        /// <param name="x">x-coordinate</param>
        /// <param name="y">y-coordinate</param>
        /// <param name="blockName">The name of the block</param>
        /// <param name="scaleX">Scaling factor with respect to x-axis. Optional.</param>
        /// <param name="scaleY">Scaling factor with respect to the Y-axis. Optional.</param>
        /// <param name="scaleZ">Scaling factor with respect to the Z-axis. Optional.</param>
        /// <param name="rotation">rotation angle. Optional.</param>
        public virtual object InsertBlockToBlock(double x, double y, string blockName, double scaleX = 1, double scaleY = 1, double scaleZ = 1, double rotation = 0) { return null; }
        
        /// <summary>
        /// close the current document and new document
        /// </summary>
        public virtual void Close() { }

        /// <summary>
        /// close the current application.
        /// </summary>
        public virtual void Quit() { }

        /// <summary>
        /// close the CAD instance
        /// </summary>
        public virtual void CloseAllInstance() { }
    }
}
