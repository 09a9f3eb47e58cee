// Stand-in for Microsoft Excel and its interop assembly (a host program that can't be had here).
// Only the members DRAVEVEX calls: workbooks open from and save to real files, and cell reads and
// writes hand on to NPOI. There is no Excel window: Hwnd is 0 and Quit does nothing.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
	public enum XlPlatform
	{
		xlMacintosh = 1,
		xlWindows = 2,
		xlMSDOS = 3
	}

	public enum XlSaveAsAccessMode
	{
		xlNoChange = 1,
		xlShared = 2,
		xlExclusive = 3
	}

	public enum XlFileFormat
	{
		xlWorkbookNormal = -4143,
		xlOpenXMLWorkbookMacroEnabled = 52
	}

	public class ApplicationClass
	{
		public bool Visible;
		public bool DisplayAlerts = true;
		public Workbooks Workbooks = new Workbooks();

		/// <summary>The sheets of the first open workbook.</summary>
		public Sheets Worksheets
		{
			get { return Workbooks[1].Worksheets; }
		}

		public int Hwnd
		{
			get { return 0; }
		}

		public void Quit()
		{
		}
	}

	public class Workbooks
	{
		private List<Workbook> Books = new List<Workbook>();

		public int Count
		{
			get { return Books.Count; }
		}

		/// <summary>Index starts at 1, as in Excel.</summary>
		public Workbook this[int Index]
		{
			get { return Books[Index - 1]; }
		}

		public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
			object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
			object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
			object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
		{
			IWorkbook Book;
			using (FileStream f = new FileStream(Filename, FileMode.Open, FileAccess.Read))
			{
				Book = WorkbookFactory.Create(f);
			}
			Workbook W = new Workbook(Book);
			Books.Add(W);
			return W;
		}

		public void Close()
		{
			Books.Clear();
		}
	}

	public class Workbook
	{
		internal IWorkbook Book;
		public Sheets Worksheets;

		internal Workbook(IWorkbook B)
		{
			Book = B;
			Worksheets = new Sheets(this);
		}

		/// <summary>Writes the workbook, in the format it was read in, to Filename.</summary>
		public void SaveAs(object Filename, object FileFormat = null, object Password = null, object WriteResPassword = null,
			object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
			object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
		{
			using (FileStream f = new FileStream((string)Filename, FileMode.Create, FileAccess.Write))
			{
				Book.Write(f);
			}
		}

		public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
		{
		}
	}

	public class Sheets
	{
		private Workbook Owner;

		internal Sheets(Workbook W)
		{
			Owner = W;
		}

		public int Count
		{
			get { return Owner.Book.NumberOfSheets; }
		}

		/// <summary>Index starts at 1, as in Excel.</summary>
		public object this[int Index]
		{
			get { return new Worksheet(Owner, Owner.Book.GetSheetAt(Index - 1)); }
		}
	}

	public class Worksheet
	{
		private Workbook Owner;
		private ISheet Sheet;

		internal Worksheet(Workbook W, ISheet S)
		{
			Owner = W;
			Sheet = S;
		}

		/// <summary>
		/// Cell1 is an address on this sheet (E190) or a name the workbook defines; the range is
		/// its first cell.
		/// </summary>
		public Range get_Range(object Cell1, object Cell2 = null)
		{
			string Address = (string)Cell1;
			ISheet S = Sheet;
			IName Name = Owner.Book.GetName(Address);
			if (Name != null)
			{
				Address = Name.RefersToFormula;
				if (Address.Contains(":")) Address = Address.Substring(0, Address.IndexOf(':'));
			}
			CellReference C = new CellReference(Address);
			if (C.SheetName != null) S = Owner.Book.GetSheet(C.SheetName);
			IRow Row = S.GetRow(C.Row) ?? S.CreateRow(C.Row);
			ICell Cell = Row.GetCell(C.Col) ?? Row.CreateCell(C.Col);
			return new Range(Cell);
		}
	}

	public class Range
	{
		private ICell Cell;

		internal Range(ICell C)
		{
			Cell = C;
		}

		/// <summary>Text as a string, numbers as double, truth values as bool, an empty cell as null.</summary>
		public object Value2
		{
			get
			{
				CellType T = Cell.CellType;
				if (T == CellType.Formula) T = Cell.CachedFormulaResultType;
				switch (T)
				{
					case CellType.String: return Cell.StringCellValue;
					case CellType.Numeric: return Cell.NumericCellValue;
					case CellType.Boolean: return Cell.BooleanCellValue;
				}
				return null;
			}
			set { set_Value(null, value); }
		}

		public void set_Value(object RangeValueDataType, object Value)
		{
			if (Value == null) Cell.SetBlank();
			else if (Value is double) Cell.SetCellValue((double)Value);
			else if (Value is bool) Cell.SetCellValue((bool)Value);
			else Cell.SetCellValue(Value.ToString());
		}
	}
}
