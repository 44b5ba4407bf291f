// Stand-in for Microsoft Excel's Range and Font objects (Microsoft.Office.Interop.Excel): a block of cells on a
// worksheet, reading and writing the sheet's sparse cell store. Only the members that the add-in calls.
using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    internal class Cell
    {
        public object Value, Bold, Color, HorizontalAlignment, VerticalAlignment;
    }

    public class Range : IEnumerable
    {
        internal const int MaxRows = 1048576, MaxColumns = 16384;
        internal enum Kind { Cells, Rows, Columns }

        private readonly Worksheet sheet;
        private readonly int r1, c1, r2, c2;
        private readonly Kind kind;

        internal Range(Worksheet sheet, int r1, int c1, int r2, int c2, Kind kind = Kind.Cells)
        {
            this.sheet = sheet;
            this.r1 = Math.Min(r1, r2); this.c1 = Math.Min(c1, c2);
            this.r2 = Math.Max(r1, r2); this.c2 = Math.Max(c1, c2);
            this.kind = kind;
        }

        /// <summary>
        /// <c>[row, column]</c> counts from the top-left cell; <c>[i]</c> is the i-th row of Rows, column of Columns,
        /// or cell of a block; <c>["B2:C3"]</c> and <c>["B2", "C3"]</c> are addresses. Assigning sets the value.
        /// </summary>
        public dynamic this[object RowIndex, object ColumnIndex = null]
        {
            get => At(RowIndex, ColumnIndex);
            set => At(RowIndex, ColumnIndex).Value = value;
        }

        private Range At(object a, object b)
        {
            if (a is string || a is Range)
            {
                Range first = Resolve(a), last = Items.IsMissing(b) ? first : Resolve(b);
                return new Range(sheet, Math.Min(first.r1, last.r1), Math.Min(first.c1, last.c1),
                                 Math.Max(first.r2, last.r2), Math.Max(first.c2, last.c2));
            }
            int i = Convert.ToInt32(a) - 1;
            if (!Items.IsMissing(b))
                return new Range(sheet, r1 + i, c1 + Convert.ToInt32(b) - 1, r1 + i, c1 + Convert.ToInt32(b) - 1);
            if (kind == Kind.Rows) return new Range(sheet, r1 + i, c1, r1 + i, c2);
            if (kind == Kind.Columns) return new Range(sheet, r1, c1 + i, r2, c1 + i);
            int width = c2 - c1 + 1;
            return new Range(sheet, r1 + i / width, c1 + i % width, r1 + i / width, c1 + i % width);
        }

        // An address such as "B2", "$B$2:$C$3", "B:C" or "2:3", counted from this range's top-left cell.
        private Range Resolve(object address)
        {
            if (address is Range r) return r;
            // Only A1-style addresses are parsed here, so a defined name or a sheet-qualified
            // address throws COMException, whereas Excel resolves both.
            var m = Regex.Match(((string)address).Replace("$", "").ToUpperInvariant(),
                                @"^(?:([A-Z]+)(\d+)|([A-Z]+)|(\d+))(?::(?:([A-Z]+)(\d+)|([A-Z]+)|(\d+)))?$");
            if (!m.Success) throw new System.Runtime.InteropServices.COMException("Exception from HRESULT: 0x800A03EC", unchecked((int)0x800A03EC));
            int[] a = Corner(m, 1), b = m.Groups[5].Success || m.Groups[7].Success || m.Groups[8].Success ? Corner(m, 5) : a;
            return new Range(sheet, r1 + Math.Min(a[0], b[0]) - 1, c1 + Math.Min(a[1], b[1]) - 1,
                             r1 + Math.Max(a[2], b[2]) - 1, c1 + Math.Max(a[3], b[3]) - 1);
        }

        // {row1, col1, row2, col2} of one side of an address: a cell, whole columns or whole rows.
        private static int[] Corner(Match m, int g)
        {
            if (m.Groups[g].Success)
            {
                int r = int.Parse(m.Groups[g + 1].Value), c = ColumnNumber(m.Groups[g].Value);
                return new[] { r, c, r, c };
            }
            if (m.Groups[g + 2].Success)
            {
                int c = ColumnNumber(m.Groups[g + 2].Value);
                return new[] { 1, c, MaxRows, c };
            }
            int row = int.Parse(m.Groups[g + 3].Value);
            return new[] { row, 1, row, MaxColumns };
        }

        private static int ColumnNumber(string letters)
        {
            int n = 0;
            foreach (char ch in letters) n = n * 26 + ch - 'A' + 1;
            return n;
        }

        private static string ColumnLetters(int n)
        {
            string s = "";
            for (; n > 0; n = (n - 1) / 26) s = (char)('A' + (n - 1) % 26) + s;
            return s;
        }

        private Cell CellAt(int r, int c, bool make)
        {
            if (!sheet.Store.TryGetValue((r, c), out Cell cell) && make)
                sheet.Store[(r, c)] = cell = new Cell();
            return cell;
        }

        internal object Get(Func<Cell, object> read) => CellAt(r1, c1, false) is Cell c ? read(c) : null;

        internal void Set(Action<Cell> write)
        {
            for (int r = r1; r <= r2; r++)
                for (int c = c1; c <= c2; c++)
                    write(CellAt(r, c, true));
        }

        public dynamic Parent => sheet;
        public int Row => r1;
        public int Column => c1;
        public Range Cells => new Range(sheet, r1, c1, r2, c2);
        public Range Rows => new Range(sheet, r1, c1, r2, c2, Kind.Rows);
        public Range Columns => new Range(sheet, r1, c1, r2, c2, Kind.Columns);
        public Range EntireRow => new Range(sheet, r1, 1, r2, MaxColumns);
        public Range EntireColumn => new Range(sheet, 1, c1, MaxRows, c2);
        public int Count => kind == Kind.Rows ? r2 - r1 + 1 : kind == Kind.Columns ? c2 - c1 + 1 : (r2 - r1 + 1) * (c2 - c1 + 1);
        public Range get_Offset(object RowOffset = null, object ColumnOffset = null)
        {
            int dr = Items.IsMissing(RowOffset) ? 0 : Convert.ToInt32(RowOffset);
            int dc = Items.IsMissing(ColumnOffset) ? 0 : Convert.ToInt32(ColumnOffset);
            // An offset that moves the range past the sheet's edge gives a range outside the sheet
            // here, where Excel raises an error.
            return new Range(sheet, r1 + dr, c1 + dc, r2 + dr, c2 + dc);
        }

        /// <summary>
        /// One cell's value (null when empty; numbers are kept as double, as Excel keeps them), or for a block a
        /// 1-based object[rows, columns]. Setting a block sets every cell.
        /// </summary>
        public object Value
        {
            get
            {
                if (r1 == r2 && c1 == c2) return Get(c => c.Value);
                var values = (object[,])Array.CreateInstance(typeof(object), new[] { r2 - r1 + 1, c2 - c1 + 1 }, new[] { 1, 1 });
                for (int r = r1; r <= r2; r++)
                    for (int c = c1; c <= c2; c++)
                        values[r - r1 + 1, c - c1 + 1] = CellAt(r, c, false)?.Value;
                return values;
            }
            set
            {
                object v = value is int or long or short or byte or sbyte or uint or ulong or ushort or float ? Convert.ToDouble(value) : value;
                Set(c => c.Value = v);
            }
        }

        /// <summary>The value as shown (no number formats here).</summary>
        public string Text => Convert.ToString(Get(c => c.Value));
        public string Address => get_Address();

        public string get_Address(object RowAbsolute = null, object ColumnAbsolute = null,
                                  XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1, object External = null, object RelativeTo = null)
        {
            string rd = Items.IsMissing(RowAbsolute) || Convert.ToBoolean(RowAbsolute) ? "$" : "";
            string cd = Items.IsMissing(ColumnAbsolute) || Convert.ToBoolean(ColumnAbsolute) ? "$" : "";
            string a;
            // A whole-sheet range passes this test and comes out as "$A:$XFD", where Excel gives
            // "$1:$1048576".
            if (r1 == 1 && r2 == MaxRows)
                a = cd + ColumnLetters(c1) + ":" + cd + ColumnLetters(c2);
            else if (c1 == 1 && c2 == MaxColumns)
                a = rd + r1 + ":" + rd + r2;
            else
            {
                a = cd + ColumnLetters(c1) + rd + r1;
                if (r2 != r1 || c2 != c1) a += ":" + cd + ColumnLetters(c2) + rd + r2;
            }
            if (!Items.IsMissing(External) && Convert.ToBoolean(External))
                a = "[" + sheet.Workbook.Name + "]" + sheet.Name + "!" + a;
            return a;
        }

        public string get_AddressLocal(object RowAbsolute = null, object ColumnAbsolute = null,
                                       XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1, object External = null, object RelativeTo = null)
            => get_Address(RowAbsolute, ColumnAbsolute, ReferenceStyle, External, RelativeTo);

        public Font Font => new Font(this);
        /// <summary>
        /// Like the Font getters, these read only the top-left cell, so a block whose cells differ
        /// reports that cell's setting, where Excel reports Null.
        /// </summary>
        public object HorizontalAlignment { get => Get(c => c.HorizontalAlignment); set => Set(c => c.HorizontalAlignment = value); }
        public object VerticalAlignment { get => Get(c => c.VerticalAlignment); set => Set(c => c.VerticalAlignment = value); }

        /// <summary>Column widths and row heights are not kept, so there is nothing to fit.</summary>
        public object AutoFit() => true;

        /// <summary>Each row of Rows, column of Columns, or cell of a block (row by row).</summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 1; i <= Count; i++)
                yield return At(i, null);
        }
    }

    public class Font
    {
        private readonly Range range;
        internal Font(Range range) { this.range = range; }

        public object Bold { get => range.Get(c => c.Bold) ?? false; set => range.Set(c => c.Bold = value); }
        public object Color { get => range.Get(c => c.Color) ?? 0; set => range.Set(c => c.Color = value); }
    }
}
