// Stand-in for the spreadsheet reader FlexCel.XlsAdapter.XlsFile, which can't be had here. It hands
// the reading of .xls and .xlsx files on to the ExcelDataReader package and keeps the cells of the
// first sheet, with only the members that this program calls.
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace FlexCel.XlsAdapter
{
    public class XlsFile
    {
        private readonly List<object[]> rows = new List<object[]>();

        public int RowCount
        {
            get { return rows.Count; }
        }

        /// <summary>
        /// Reads the first sheet; throws when the file can't be read as a spreadsheet.
        /// </summary>
        public void Open(string fileName)
        {
            rows.Clear();
            using (FileStream stream = File.OpenRead(fileName))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    for (int col = 0; col < values.Length; col++)
                        values[col] = reader.GetValue(col);
                    rows.Add(values);
                }
            }
        }

        /// <summary>
        /// The cell's value, row and column counted from 1; null for an empty cell.
        /// </summary>
        public object GetCellValue(int row, int col)
        {
            object[] values = rows[row - 1];
            return col <= values.Length ? values[col - 1] : null;
        }
    }
}
