/*
 * Wraps one EPPlus ExcelPackage held in static fields. init opens the package for a path, and a
 * zero-based worksheet array then mirrors the package's worksheet collection; that array is
 * rebuilt after every add, copy or delete. Name lookups ignore case and return null or -1 when
 * nothing matches. save writes and disposes the package, so init must run again before further
 * work. Also converts column letters to numbers and back, and shows file dialogs that only return
 * a path.
 */
using OfficeOpenXml;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Lib
{
    public class zEXCEL
    {
        /// <summary>
        /// Null when the workbook has no sheets; otherwise its length equals sheet_count.
        /// </summary>
        public static ExcelWorksheet[] sheet = null;
        public static string Path = "";
        public static int sheet_count = 0;
        private static FileInfo fi;
        private static ExcelPackage excel;
        private static ExcelWorkbook book;
        private static ExcelWorksheets sheets;

        //fi", "file information, open file path information
        //excel", "package resources for Excel files
        //book", "indicates the entire Excel file
        //sheets", "indicates the sheets in the workbook

        public static bool init(string path)
        {
            // Path is stored even when opening fails and false is returned.
            Path = path;

            try
            {
                fi = new FileInfo(path);
                excel = new ExcelPackage(fi);
            }
            catch
            {
                return false;
            }
            book = excel.Workbook;
            sheets = excel.Workbook.Worksheets;
            sheet_update();
            return true;
        }

        /// <summary>
        /// Reads the collection with indexes 1 to count into array slots 0 to count-1, so sheet[0]
        /// is the collection's item 1.
        /// </summary>
        private static void sheet_update()
        {
            sheet_count = sheets.Count;
            sheet = sheet_count == 0 ? sheet = null : new ExcelWorksheet[sheet_count];
            if (sheet == null) return;
            for (int i = 0; i < sheet_count; i++)
                sheet[i] = sheets[i + 1];
        }

        public static ExcelWorksheet sheet_find(string name)
        {
            if (sheet == null) return null;
            foreach (ExcelWorksheet a in sheet)
            {
                if (a.Name.ToLower() == name.ToLower())
                {
                    return a;
                }
            }
            return null;
        }

        /// <summary>
        /// The index is zero-based, and anything out of range gives null.
        /// </summary>
        public static ExcelWorksheet sheet_find(int index)
        {
            if (sheet == null) return null;
            if (index < 0) return null;
            if (index > sheet_count - 1) return null;
            return sheet[index];
        }

        public static int sheet_find_index(string name)
        {
            if (sheet == null) return -1;
            for (int i = 0; i < sheet_count; i++)
            {
                if (sheet[i].Name.ToLower() == name.ToLower())
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Bijective base 26. For 28, (27 % 26) = 1 gives 'B' and (28 - 1) / 26 = 1 remains; then 0
        /// gives 'A', giving "AB". For 26, 25 gives 'Z' and (26 - 25) / 26 = 0, giving "Z". An
        /// input of 0 gives "".
        /// </summary>
        public static string GetExcelColumnName(int columnNumber)
        {
            if (columnNumber < 0) return "";

            string columnName = "";

            while (columnNumber > 0)
            {
                int modulo = (columnNumber - 1) % 26;
                columnName = Convert.ToChar(65 + modulo) + columnName;
                columnNumber = (columnNumber - modulo) / 26;
            }

            return columnName;
        }

        /// <summary>
        /// Expects uppercase A to Z, where A is 1. For "AB", 'B' gives 2 * 1 and 'A' gives 1 * 26,
        /// for a total of 28. Other characters fall outside 1 to 26.
        /// </summary>
        public static int GetExcelColumNumber(string columnName)
        {
            int number = 0;

            for (int i = 0; i < columnName.Length; i++)
            {
                number += (columnName[(columnName.Length - i) - 1] - 65 + 1) * (int)Math.Pow(26, i);
            }

            return number;
        }

        public static int GetExcelColumNumber(Object columnName)
        {
            return GetExcelColumNumber(columnName.ToString());
        }

        /// <summary>
        /// Returns the last used column, -1 when the sheet is missing or has no cells; the
        /// overloads that follow apply the same rules by index, worksheet or row.
        /// </summary>
        public static int sheet_end_column(string name)
        {
            ExcelWorksheet ws = sheet_find(name);
            if (ws == null) return -1;
            if (ws.Cells.Count() == 0) return -1;
            return ws.Dimension.End.Column;
        }

        public static int sheet_end_column(int index)
        {
            ExcelWorksheet ws = sheet_find(index);
            if (ws == null) return -1;
            if (ws.Cells.Count() == 0) return -1;
            return ws.Dimension.End.Column;
        }

        public static int sheet_end_column(ExcelWorksheet ws)
        {
            if (ws == null) return -1;
            if (ws.Cells.Count() == 0) return -1;
            return ws.Dimension.End.Column;
        }

        public static int sheet_end_row(string name)
        {
            ExcelWorksheet ws = sheet_find(name);
            if (ws == null) return -1;
            if (ws.Cells.Count() == 0) return -1;
            return ws.Dimension.End.Row;
        }

        public static int sheet_end_row(int index)
        {
            ExcelWorksheet ws = sheet_find(index);
            if (ws == null) return -1;
            if (ws.Cells.Count() == 0) return -1;
            return ws.Dimension.End.Row;
        }

        public static int sheet_end_row(ExcelWorksheet ws)
        {
            if (ws == null) return -1;
            if (ws.Cells.Count() == 0) return -1;
            return ws.Dimension.End.Row;
        }

        /// <summary>
        /// Does nothing when a sheet with that name already exists, ignoring case.
        /// </summary>
        public static void sheet_add(string name)
        {
            if (sheet_find(name) != null) return;
            sheets.Add(name);
            sheet_update();
        }

        /// <summary>
        /// Copies only when the source exists and the new name is not yet taken.
        /// </summary>
        public static void sheet_copy(string name, string copy_name)
        {
            if (sheet_find(name) == null) return;
            if (sheet_find(copy_name) != null) return;
            // The sheet array is rebuilt here, so the copy can be found through sheet_find at once.
            sheets.Copy(name, copy_name);
            sheet_update();
        }

        /// <summary>
        /// The zero-based index is shifted to one-based before the range check, so 0 deletes the
        /// collection's item 1.
        /// </summary>
        public static void sheet_delete(int index)
        {
            index++;
            if (index < 1) return;
            if (index > sheet_count) return;
            sheets.Delete(index);
            sheet_update();
        }

        public static void sheet_delete(ExcelWorksheet ws)
        {
            if (sheet == null) return;
            sheets.Delete(ws);
            sheet_update();
        }

        public static void sheet_delete(string name)
        {
            if (sheet_find(name) == null) return;
            sheets.Delete(name);
            sheet_update();
        }

        /// <summary>
        /// Saves and then disposes the package. Any exception gives false; after true, the package
        /// cannot be used until init runs again.
        /// </summary>
        public static bool save()
        {
            try
            {
                excel.Save();
                excel.Dispose();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes any existing file at Path before saving. An empty Path gives false.
        /// </summary>
        public static bool save(bool New)
        {
            if (Path == "") return false;
            try
            {
                if (File.Exists(Path))
                    File.Delete(Path);
                return save();
            }
            catch
            {
                return false;
            }
        }

        public static string Save_Dialog(string name)
        {
            return Save_Dialog(name, false);
        }

        /// <summary>
        /// When date is true, today's date is added to the suggested name as a six-digit
        /// year-month-day stamp in parentheses. It returns null when the dialog is cancelled.
        /// </summary>
        public static string Save_Dialog(string name, bool date)
        {
            var sfd = new SaveFileDialog();
            sfd.FileName = date ? name + "(" + DateTime.Now.ToString("yyMMdd") + ")" : name;
            sfd.Filter = "Excel File(*.xlsx)|*.xlsx";

            if (sfd.ShowDialog() != DialogResult.OK)
                return null;

            return sfd.FileName;
        }

        /// <summary>
        /// Returns null when the dialog is cancelled.
        /// </summary>
        public static String Open_Dialog()
        {
            var ofd = new OpenFileDialog();
            ofd.Filter = "Excel File(*.xlsx)|*.xlsx";

            if (ofd.ShowDialog() != DialogResult.OK)
                return null;

            return ofd.FileName;
        }

        /// <summary>
        /// Selects cells on the first sheet, sets its font, text wrapping and default row height,
        /// and then clears its cells.
        /// </summary>
        private void ex()
        {
            // Select all cells on the first worksheet
            sheet[0].Select();

            // Select only cell A1 on the first worksheet
            sheet[0].Select("a1");

            {
                ExcelWorksheet ws = sheet[0];
                ws.Cells.Style.Font.Name = "맑은 고딕";
                ws.Cells.Style.Font.Size = 11;
                ws.Cells.Style.WrapText = true;
                ws.DefaultRowHeight = 40;
                ws.Cells.Clear();
            }
        }
    }
}
