// Stands in for Syncfusion's XlsIO library, written from this program's callers (FrmReport.cs,
// the Excel export). It holds only the members those callers use and builds the workbook with
// NPOI's HSSF, so SaveAs writes an Excel 97-2003 (.xls) file.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using XlsFont = NPOI.SS.UserModel.IFont;

namespace Syncfusion.XlsIO
{
    public enum ExcelBordersIndex
    {
        EdgeLeft,
        EdgeTop,
        EdgeBottom,
        EdgeRight
    }

    public enum ExcelLineStyle
    {
        Thin
    }

    public enum ExcelHAlign
    {
        HAlignCenter
    }

    public interface IApplication
    {
        IWorkbooks Workbooks { get; }
    }

    public interface IWorkbooks
    {
        IWorkbook Create(int worksheets);
    }

    public interface IWorkbook
    {
        IStyles Styles { get; }
        IWorksheets Worksheets { get; }
        void Close();
        void SaveAs(string fileName);
        void SetPaletteColor(int index, Color color);
    }

    public interface IWorksheets
    {
        IWorksheet this[int index] { get; }
    }

    public interface IWorksheet
    {
        bool IsGridLinesVisible { get; set; }
        IPictures Pictures { get; }
        IRange Range { get; }
        IRange[] Rows { get; }
        IRange UsedRange { get; }
        void ImportDataTable(DataTable dataTable, bool isFieldNameShown, int firstRow, int firstColumn, int maxRows, int maxColumns);
    }

    public interface IStyles
    {
        IStyle Add(string name);
    }

    public interface IStyle
    {
        IBorders Borders { get; }
        Color Color { set; }
        IFont Font { get; }
        ExcelHAlign HorizontalAlignment { set; }
        bool ShrinkToFit { set; }
        void BeginUpdate();
        void EndUpdate();
    }

    public interface IBorders
    {
        IBorder this[ExcelBordersIndex index] { get; }
    }

    public interface IBorder
    {
        ExcelLineStyle LineStyle { set; }
    }

    public interface IFont
    {
        bool Bold { set; }
        double Size { set; }
    }

    public interface IPictures
    {
        void AddPicture(int topRow, int leftColumn, Image image, int scaleWidth, int scaleHeight);
        void AddPicture(int topRow, int leftColumn, string fileName, int scaleWidth, int scaleHeight);
    }

    public interface IRange
    {
        IStyle CellStyle { get; }
        string CellStyleName { set; }
        double RowHeight { set; }
        string Text { set; }
        IRange this[string address] { get; }
        void AutofitColumns();
        void AutofitRows();
        void FreezePanes();
        void Merge();
    }

    public class ExcelEngine : IDisposable, IApplication, IWorkbooks
    {
        private readonly List<Workbook> workbooks = new List<Workbook>();

        public ExcelEngine()
        {
            ThrowNotSavedOnDestroy = true;
        }

        public IApplication Excel
        {
            get { return this; }
        }

        public IWorkbooks Workbooks
        {
            get { return this; }
        }

        /// <summary>
        /// When set, Dispose throws if a workbook still open was never saved.
        /// </summary>
        public bool ThrowNotSavedOnDestroy { get; set; }

        public IWorkbook Create(int worksheets)
        {
            Workbook workbook = new Workbook(worksheets);
            workbooks.Add(workbook);
            return workbook;
        }

        public void Dispose()
        {
            foreach (Workbook workbook in workbooks)
            {
                if (!workbook.Closed && !workbook.Saved && ThrowNotSavedOnDestroy)
                    throw new InvalidOperationException("A workbook was not saved.");
                workbook.Close();
            }
            workbooks.Clear();
        }
    }

    internal class Workbook : IWorkbook, IWorksheets, IStyles
    {
        internal readonly HSSFWorkbook Book = new HSSFWorkbook();
        internal readonly Dictionary<string, Style> NamedStyles = new Dictionary<string, Style>();
        private readonly List<Worksheet> sheets = new List<Worksheet>();
        internal bool Saved;
        internal bool Closed;

        internal Workbook(int worksheets)
        {
            for (int i = 1; i <= worksheets; i++)
                sheets.Add(new Worksheet(this, Book.CreateSheet("Sheet" + i)));
        }

        public IStyles Styles
        {
            get { return this; }
        }

        public IWorksheets Worksheets
        {
            get { return this; }
        }

        public IWorksheet this[int index]
        {
            get { return sheets[index]; }
        }

        /// <summary>
        /// A named style with its own font; ranges take it through CellStyleName.
        /// </summary>
        public IStyle Add(string name)
        {
            ICellStyle cellStyle = Book.CreateCellStyle();
            XlsFont font = Book.CreateFont();
            cellStyle.SetFont(font);
            Style style = new Style(this, (edit) => edit(cellStyle, font));
            style.CellStyle = cellStyle;
            NamedStyles.Add(name, style);
            return style;
        }

        /// <summary>
        /// Index counts the workbook's 56 palette colours from 0; the .xls file numbers them from 8.
        /// </summary>
        public void SetPaletteColor(int index, Color color)
        {
            Book.GetCustomPalette().SetColorAtIndex((short)(index + 8), color.R, color.G, color.B);
        }

        public void SaveAs(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                Book.Write(stream);
            }
            Saved = true;
        }

        public void Close()
        {
            if (!Closed)
                Book.Close();
            Closed = true;
        }

        /// <summary>
        /// The palette colour nearest to the given one (an .xls file only holds palette colours).
        /// </summary>
        internal short PaletteIndex(Color color)
        {
            return Book.GetCustomPalette().FindSimilarColor(color.R, color.G, color.B).Indexed;
        }
    }

    internal class Worksheet : IWorksheet, IPictures
    {
        internal readonly Workbook Workbook;
        internal readonly ISheet Sheet;
        private IDrawing drawing;

        internal Worksheet(Workbook workbook, ISheet sheet)
        {
            Workbook = workbook;
            Sheet = sheet;
        }

        public bool IsGridLinesVisible
        {
            get { return Sheet.DisplayGridlines; }
            set { Sheet.DisplayGridlines = value; }
        }

        public IPictures Pictures
        {
            get { return this; }
        }

        /// <summary>
        /// The whole sheet; index it with an address such as "A1:K3".
        /// </summary>
        public IRange Range
        {
            get { return new CellRange(this, 0, 0, 65535, 255); }
        }

        /// <summary>
        /// The used rows from the first sheet row on, so Rows[1] is sheet row 2.
        /// </summary>
        public IRange[] Rows
        {
            get
            {
                CellRange used = (CellRange)UsedRange;
                IRange[] rows = new IRange[used.LastRow + 1];
                for (int r = 0; r < rows.Length; r++)
                    rows[r] = new CellRange(this, r, used.FirstColumn, r, used.LastColumn);
                return rows;
            }
        }

        /// <summary>
        /// The smallest range holding every cell made so far.
        /// </summary>
        public IRange UsedRange
        {
            get
            {
                int firstColumn = int.MaxValue;
                int lastColumn = 0;
                for (int r = Sheet.FirstRowNum; r <= Sheet.LastRowNum; r++)
                {
                    IRow row = Sheet.GetRow(r);
                    if (row == null || row.FirstCellNum < 0)
                        continue;
                    firstColumn = Math.Min(firstColumn, row.FirstCellNum);
                    lastColumn = Math.Max(lastColumn, row.LastCellNum - 1);
                }
                if (firstColumn == int.MaxValue)
                    firstColumn = 0;
                return new CellRange(this, Sheet.FirstRowNum, firstColumn, Sheet.LastRowNum, lastColumn);
            }
        }

        /// <summary>
        /// Rows and columns count from 1. Numbers stay numbers; other values are written as text.
        /// A negative maximum takes all rows or columns.
        /// </summary>
        public void ImportDataTable(DataTable dataTable, bool isFieldNameShown, int firstRow, int firstColumn, int maxRows, int maxColumns)
        {
            int rows = maxRows < 0 ? dataTable.Rows.Count : Math.Min(maxRows, dataTable.Rows.Count);
            int columns = maxColumns < 0 ? dataTable.Columns.Count : Math.Min(maxColumns, dataTable.Columns.Count);
            int r = firstRow - 1;
            if (isFieldNameShown)
            {
                for (int c = 0; c < columns; c++)
                    Cell(r, firstColumn - 1 + c).SetCellValue(dataTable.Columns[c].ColumnName);
                r++;
            }
            for (int i = 0; i < rows; i++, r++)
            {
                for (int c = 0; c < columns; c++)
                {
                    object value = dataTable.Rows[i][c];
                    if (value == DBNull.Value)
                        continue;
                    ICell cell = Cell(r, firstColumn - 1 + c);
                    TypeCode type = Type.GetTypeCode(value.GetType());
                    if (type >= TypeCode.SByte && type <= TypeCode.Decimal)
                        cell.SetCellValue(Convert.ToDouble(value));
                    else
                        cell.SetCellValue(value.ToString());
                }
            }
        }

        /// <summary>
        /// Puts the image with its top left corner in the given cell (counted from 1), scaled to
        /// the given percentages of its own width and height.
        /// </summary>
        public void AddPicture(int topRow, int leftColumn, Image image, int scaleWidth, int scaleHeight)
        {
            byte[] png;
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                png = stream.ToArray();
            }
            int index = Workbook.Book.AddPicture(png, PictureType.PNG);
            if (drawing == null)
                drawing = Sheet.CreateDrawingPatriarch();
            HSSFClientAnchor anchor = new HSSFClientAnchor(0, 0, 0, 0, leftColumn - 1, topRow - 1, leftColumn - 1, topRow - 1);
            drawing.CreatePicture(anchor, index).Resize(scaleWidth / 100.0, scaleHeight / 100.0);
        }

        public void AddPicture(int topRow, int leftColumn, string fileName, int scaleWidth, int scaleHeight)
        {
            using (Image image = Image.FromFile(fileName))
            {
                AddPicture(topRow, leftColumn, image, scaleWidth, scaleHeight);
            }
        }

        internal ICell Cell(int row, int column)
        {
            IRow r = Sheet.GetRow(row) ?? Sheet.CreateRow(row);
            return r.GetCell(column) ?? r.CreateCell(column);
        }
    }

    /// <summary>
    /// A block of cells, rows and columns counted from 0, last ones included.
    /// </summary>
    internal class CellRange : IRange
    {
        private readonly Worksheet sheet;
        internal readonly int FirstRow;
        internal readonly int FirstColumn;
        internal readonly int LastRow;
        internal readonly int LastColumn;

        internal CellRange(Worksheet sheet, int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            this.sheet = sheet;
            FirstRow = firstRow;
            FirstColumn = firstColumn;
            LastRow = lastRow;
            LastColumn = lastColumn;
        }

        /// <summary>
        /// An address such as "c2" or "A1:K3" on the same sheet.
        /// </summary>
        public IRange this[string address]
        {
            get
            {
                CellRangeAddress a = CellRangeAddress.ValueOf(address.ToUpperInvariant());
                return new CellRange(sheet, a.FirstRow, a.FirstColumn, a.LastRow, a.LastColumn);
            }
        }

        /// <summary>
        /// Changing the cells' style gives those cells a format of their own, leaving named styles
        /// as they are.
        /// </summary>
        public IStyle CellStyle
        {
            get { return new Style(sheet.Workbook, EditCells); }
        }

        public string CellStyleName
        {
            set
            {
                ICellStyle style = sheet.Workbook.NamedStyles[value].CellStyle;
                foreach (ICell cell in Cells())
                    cell.CellStyle = style;
            }
        }

        /// <summary>
        /// Row height in points.
        /// </summary>
        public double RowHeight
        {
            set
            {
                for (int r = FirstRow; r <= LastRow; r++)
                    (sheet.Sheet.GetRow(r) ?? sheet.Sheet.CreateRow(r)).HeightInPoints = (float)value;
            }
        }

        public string Text
        {
            set
            {
                foreach (ICell cell in Cells())
                    cell.SetCellValue(value);
            }
        }

        public void AutofitColumns()
        {
            for (int c = FirstColumn; c <= LastColumn; c++)
                sheet.Sheet.AutoSizeColumn(c);
        }

        /// <summary>
        /// Each row gets the height of one line of its largest font (1.275 times the font size,
        /// as Excel gives 10 point Arial 12.75 points).
        /// </summary>
        public void AutofitRows()
        {
            for (int r = FirstRow; r <= LastRow; r++)
            {
                IRow row = sheet.Sheet.GetRow(r);
                if (row == null)
                    continue;
                double points = sheet.Workbook.Book.GetFontAt(0).FontHeightInPoints;
                foreach (ICell cell in row.Cells)
                    points = Math.Max(points, cell.CellStyle.GetFont(sheet.Workbook.Book).FontHeightInPoints);
                row.HeightInPoints = (float)(points * 1.275);
            }
        }

        /// <summary>
        /// Freezes the rows above and the columns left of the range's first cell.
        /// </summary>
        public void FreezePanes()
        {
            sheet.Sheet.CreateFreezePane(FirstColumn, FirstRow);
        }

        public void Merge()
        {
            sheet.Sheet.AddMergedRegion(new CellRangeAddress(FirstRow, LastRow, FirstColumn, LastColumn));
        }

        private IEnumerable<ICell> Cells()
        {
            for (int r = FirstRow; r <= LastRow; r++)
                for (int c = FirstColumn; c <= LastColumn; c++)
                    yield return sheet.Cell(r, c);
        }

        /// <summary>
        /// Each different format in the range is copied once, with its font, and changed.
        /// </summary>
        private void EditCells(Action<ICellStyle, XlsFont> edit)
        {
            HSSFWorkbook book = sheet.Workbook.Book;
            Dictionary<short, ICellStyle> changed = new Dictionary<short, ICellStyle>();
            foreach (ICell cell in Cells())
            {
                ICellStyle style;
                if (!changed.TryGetValue(cell.CellStyle.Index, out style))
                {
                    style = book.CreateCellStyle();
                    style.CloneStyleFrom(cell.CellStyle);
                    XlsFont old = cell.CellStyle.GetFont(book);
                    XlsFont font = book.CreateFont();
                    font.FontName = old.FontName;
                    font.FontHeight = old.FontHeight;
                    font.IsBold = old.IsBold;
                    font.IsItalic = old.IsItalic;
                    font.Color = old.Color;
                    style.SetFont(font);
                    edit(style, font);
                    changed.Add(cell.CellStyle.Index, style);
                }
                cell.CellStyle = style;
            }
        }
    }

    /// <summary>
    /// A style is changed through an editor: a named style changes its one format, a range's
    /// style changes its cells. Between BeginUpdate and EndUpdate the changes wait and are made
    /// together at EndUpdate.
    /// </summary>
    internal class Style : IStyle, IBorders, IFont
    {
        private readonly Workbook workbook;
        private readonly Action<Action<ICellStyle, XlsFont>> editor;
        private readonly List<Action<ICellStyle, XlsFont>> waiting = new List<Action<ICellStyle, XlsFont>>();
        private int updating;
        internal ICellStyle CellStyle;

        internal Style(Workbook workbook, Action<Action<ICellStyle, XlsFont>> editor)
        {
            this.workbook = workbook;
            this.editor = editor;
        }

        public IBorders Borders
        {
            get { return this; }
        }

        public IFont Font
        {
            get { return this; }
        }

        public IBorder this[ExcelBordersIndex index]
        {
            get { return new Border(this, index); }
        }

        /// <summary>
        /// The fill colour, taken as the nearest palette colour.
        /// </summary>
        public Color Color
        {
            set
            {
                short colour = workbook.PaletteIndex(value);
                Edit((style, font) =>
                {
                    style.FillForegroundColor = colour;
                    style.FillPattern = FillPattern.SolidForeground;
                });
            }
        }

        public ExcelHAlign HorizontalAlignment
        {
            set { Edit((style, font) => style.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center); }
        }

        public bool ShrinkToFit
        {
            set { Edit((style, font) => style.ShrinkToFit = value); }
        }

        public bool Bold
        {
            set { Edit((style, font) => font.IsBold = value); }
        }

        /// <summary>
        /// Font size in points.
        /// </summary>
        public double Size
        {
            set { Edit((style, font) => font.FontHeightInPoints = value); }
        }

        public void BeginUpdate()
        {
            updating++;
        }

        public void EndUpdate()
        {
            if (updating > 0 && --updating == 0)
            {
                foreach (Action<ICellStyle, XlsFont> change in waiting)
                    editor(change);
                waiting.Clear();
            }
        }

        internal void Edit(Action<ICellStyle, XlsFont> change)
        {
            if (updating > 0)
                waiting.Add(change);
            else
                editor(change);
        }
    }

    internal class Border : IBorder
    {
        private readonly Style style;
        private readonly ExcelBordersIndex index;

        internal Border(Style style, ExcelBordersIndex index)
        {
            this.style = style;
            this.index = index;
        }

        public ExcelLineStyle LineStyle
        {
            set
            {
                style.Edit((s, font) =>
                {
                    if (index == ExcelBordersIndex.EdgeLeft)
                        s.BorderLeft = BorderStyle.Thin;
                    else if (index == ExcelBordersIndex.EdgeRight)
                        s.BorderRight = BorderStyle.Thin;
                    else if (index == ExcelBordersIndex.EdgeTop)
                        s.BorderTop = BorderStyle.Thin;
                    else
                        s.BorderBottom = BorderStyle.Thin;
                });
            }
        }
    }
}
