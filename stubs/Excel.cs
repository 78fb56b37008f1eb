// Stand-in for Microsoft Office Excel automation (Microsoft.Office.Interop.Excel), which this machine lacks.
// Only the members MainForm.exportXls calls. Workbook.SaveAs writes the cells of the sheets as an Office Open XML
// workbook (.xlsx package) whatever the file extension; the chart and visibility members are accepted and do nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Security;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
	public enum XlChartType { xlXYScatter = -4169, xlXYScatterLines = 74, xlXYScatterLinesNoMarkers = 75 }

	public enum XlAxisType { xlCategory = 1, xlValue = 2 }

	public enum XlAxisGroup { xlPrimary = 1, xlSecondary = 2 }

	public enum XlScaleType { xlScaleLinear = -4132, xlScaleLogarithmic = -4133 }

	public class Application
	{
		public Workbooks Workbooks = new Workbooks();
		public bool Visible;
		public bool DisplayAlerts = true;

		/// <summary>
		/// Does nothing here, whereas Excel's Quit closes the Excel application.
		/// </summary>
		public void Quit()
		{
		}
	}

	public class Workbooks
	{
		public Workbook Add(object Template = null)
		{
			return new Workbook();
		}
	}

	public class Workbook
	{
		public Sheets Worksheets = new Sheets();

		public void Close(object SaveChanges = null)
		{
		}

		public void SaveAs(object Filename)
		{
			using (FileStream file = new FileStream((string)Filename, FileMode.Create))
			using (ZipArchive zip = new ZipArchive(file, ZipArchiveMode.Create))
			{
				StringBuilder sheets = new StringBuilder();
				StringBuilder rels = new StringBuilder();
				StringBuilder types = new StringBuilder();
				for (int i = 1; i <= Worksheets.Count; i++)
				{
					sheets.Append("<sheet name=\"Sheet" + i + "\" sheetId=\"" + i + "\" r:id=\"rId" + i + "\"/>");
					rels.Append("<Relationship Id=\"rId" + i + "\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet" + i + ".xml\"/>");
					types.Append("<Override PartName=\"/xl/worksheets/sheet" + i + ".xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>");
					writePart(zip, "xl/worksheets/sheet" + i + ".xml", ((Worksheet)Worksheets[i]).toXml());
				}
				writePart(zip, "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
					+ "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>"
					+ "<Default Extension=\"xml\" ContentType=\"application/xml\"/>"
					+ "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>"
					+ types + "</Types>");
				writePart(zip, "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
					+ "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
				writePart(zip, "xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" "
					+ "xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets>" + sheets + "</sheets></workbook>");
				writePart(zip, "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" + rels + "</Relationships>");
			}
		}

		private static void writePart(ZipArchive zip, string name, string xml)
		{
			using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
			{
				writer.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\n" + xml);
			}
		}
	}

	public class Sheets
	{
		private readonly List<Worksheet> sheets = new List<Worksheet> { new Worksheet() };

		public int Count { get { return sheets.Count; } }

		/// <summary>
		/// The index is converted to Int32, so a sheet name, which Excel also accepts, throws here.
		/// Numbers stay 1-based as in Excel.
		/// </summary>
		public object this[object Index] { get { return sheets[Convert.ToInt32(Index) - 1]; } }
	}

	public class Worksheet
	{
		public Range Cells;
		/// <summary>
		/// This is the same object as Cells, unlike Excel, where UsedRange covers only the block of
		/// cells in use.
		/// </summary>
		public Range UsedRange;

		public Worksheet()
		{
			Cells = new Range();
			UsedRange = Cells;
		}

		public object ChartObjects(object Index = null)
		{
			return new ChartObjects();
		}

		internal string toXml()
		{
			StringBuilder sb = new StringBuilder("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
			int row = 0;
			foreach (KeyValuePair<long, object> cell in Cells.values)
			{
				int r = (int)(cell.Key >> 16);
				int c = (int)(cell.Key & 0xFFFF);
				if (r != row)
				{
					sb.Append((row > 0 ? "</row>" : "") + "<row r=\"" + r + "\">");
					row = r;
				}
				string reference = columnName(c) + r;
				if (cell.Value is double || cell.Value is int || cell.Value is float || cell.Value is decimal || cell.Value is long)
				{
					sb.Append("<c r=\"" + reference + "\"><v>" + Convert.ToDouble(cell.Value).ToString("R", CultureInfo.InvariantCulture) + "</v></c>");
				}
				else
				{
					sb.Append("<c r=\"" + reference + "\" t=\"inlineStr\"><is><t xml:space=\"preserve\">" + SecurityElement.Escape(Convert.ToString(cell.Value)) + "</t></is></c>");
				}
			}
			sb.Append((row > 0 ? "</row>" : "") + "</sheetData></worksheet>");
			return sb.ToString();
		}

		private static string columnName(int column)
		{
			string name = "";
			for (; column > 0; column = (column - 1) / 26)
			{
				name = (char)('A' + (column - 1) % 26) + name;
			}
			return name;
		}
	}

	public class Range
	{
		internal readonly SortedDictionary<long, object> values = new SortedDictionary<long, object>();

		/// <summary>
		/// Reading gives the stored value itself, or null, where Excel gives a Range for the cell.
		/// Assigning null removes the cell, so SaveAs does not write it.
		/// </summary>
		public object this[object RowIndex, object ColumnIndex]
		{
			get
			{
				object value;
				values.TryGetValue(key(RowIndex, ColumnIndex), out value);
				return value;
			}
			set
			{
				if (value == null)
				{
					values.Remove(key(RowIndex, ColumnIndex));
				}
				else
				{
					values[key(RowIndex, ColumnIndex)] = value;
				}
			}
		}

		private static long key(object row, object column)
		{
			return ((long)Convert.ToInt32(row) << 16) | (uint)Convert.ToInt32(column);
		}
	}

	public class ChartObjects
	{
		public ChartObject Add(double Left, double Top, double Width, double Height)
		{
			return new ChartObject();
		}
	}

	public class ChartObject
	{
		public Chart Chart = new Chart();
	}

	public class Chart
	{
		public XlChartType ChartType;

		public void SetSourceData(Range Source, object PlotBy = null)
		{
		}

		public object Axes(object Type, XlAxisGroup AxisGroup = XlAxisGroup.xlPrimary)
		{
			return new Axis();
		}
	}

	public class Axis
	{
		public XlScaleType ScaleType;
	}
}
