/*
 * Wraps file and folder operations: loading a comma-separated file into a DataTable through an
 * open-file dialog, and creating, reading, appending or prepending to files. It also checks sizes
 * and existence, deletes, lists and copies files and folders, and splits paths. Most static
 * methods catch every exception and report failure by return value: false, null, -1 or an empty
 * string, depending on the method. folder_copy mirrors a whole tree by combining file_list,
 * folder_create and file_copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Lib
{
    public class zFILE
    {

        /// <summary>
        /// Returns null when the dialog is cancelled. Otherwise the column count comes from the
        /// first line, and every line, the first included, becomes a row read with
        /// Encoding.Default.
        /// </summary>
        public DataTable CSVFile_LoadValue(OpenFileDialog openFileDialog)
        {
            DataTable CSVDataTable = null;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                CSVDataTable = new DataTable();
                DataRow CSVDataRow = null;

                string[] value;
                using (StreamReader sr = new StreamReader(openFileDialog.FileName))
                    value = sr.ReadLine().Split(',');
                int DC = value.Length;

                // Columns are added without names, so they get default ones such as Column1 and
                // Column2.
                for (int i = 0; i < DC; i++)
               
                    CSVDataTable.Columns.Add();

                foreach (string FileRead in System.IO.File.ReadAllLines(openFileDialog.FileName, System.Text.Encoding.Default))
                {
                    CSVDataRow = CSVDataTable.NewRow();

                    // The row is added before its cells are filled, and the later assignments
                    // still reach it because the same DataRow object is edited.
                    CSVDataTable.Rows.Add(CSVDataRow);

                    string[] ReadRow = FileRead.Split(',');

                    // Fields beyond the first line's count are dropped. A shorter line stops at
                    // its last field when indexing past ReadRow throws IndexOutOfRangeException,
                    // leaving later cells as DBNull.
                    for (int i = 0; i < DC; i++)
                    {
                        try
                        {
                            CSVDataRow[i] = ReadRow[i];
                        }
                        catch (System.IndexOutOfRangeException)
                        {
                            break;
                        }
                    }
                }

                // The caller's dialog is disposed after a load but not after a cancel.
                openFileDialog.Dispose();
            }
            return CSVDataTable;
        }

        /// <summary>
        /// 파일을 생성합니다.
        /// </summary>
        /// <param name="file_path"></param>
        /// <returns></returns>
        public static bool file_create(string file_path, byte[] file_byte)
        {
            try
            {
                FileInfo fi = new FileInfo(file_path);

                // An existing file is left untouched and still reported as success. Only a new
                // file receives file_byte, and CreateNew makes the call return false if the file
                // appears in between.
                if (fi.Exists.Equals(false))
                {
                    using (FileStream fs = new FileStream(fi.FullName, FileMode.CreateNew))
                    {
                        fs.Write(file_byte, 0, file_byte.Length);
                        fs.Close();
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 파일 문자열 생성
        /// </summary>
        /// <param name="path"></param>
        /// <param name="value"></param>
        /// <param name="new_line"></param>
        /// <param name="new_line_top"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public static bool file_create_string(string path, string value, bool new_line, bool new_line_top, Encoding encoding)
        {
            string value_tmp = "";

            // 첫 라인 생성
            if (new_line_top)
            {
                // With new_line_top the existing file is read whole first, and a missing or
                // unreadable file returns false. new_line is then forced true so the writer
                // overwrites instead of appending.
                try
                {
                    StreamReader sr = new StreamReader(path);
                    value_tmp = sr.ReadToEnd();
                    sr.Close();

                    new_line = true;
                }
                catch
                {
                    return false;
                }
            }

            // 파일 생성
            try
            {
                // The append flag is the inverse of new_line: true overwrites the file and false
                // appends. With new_line false, "abc" is added directly after the old content with
                // no line break.
                StreamWriter sw = new StreamWriter(path, !(new_line), encoding);


                if (new_line_top)
                {
                    // Writes value, then CRLF, then the old content, so value becomes the new
                    // first line.
                    sw.Write(value + "\r\n" + value_tmp);
                }
                else
                {
                    sw.Write(value);
                }

                sw.Close();

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 파일을 읽어 문자열로 리턴합니다.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string[] file_read_string(string path, Encoding encoding)
        {
            string[] value_arr = null;

            try
            {
                StreamReader sr = new StreamReader(path, encoding);
                // Carriage returns are removed before splitting on LF, so CRLF and LF files give
                // the same lines. A file ending in a newline yields a final empty string.
                value_arr = sr.ReadToEnd().Replace("\r", "").Split('\n');
                sr.Close();

                return value_arr;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 파일을 읽어 문자열로 리턴합니다. (전체 읽어들입니다.)
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string file_read_string_all(string path, Encoding encoding)
        {
            string value = null;

            try
            {
                StreamReader sr = new StreamReader(path, encoding);
                value = sr.ReadToEnd();
                sr.Close();

                return value;
            }
            catch
            {
                // A read failure returns an empty string, unlike file_read_string, which returns
                // null.
                return "";
            }
        }

        /// <summary>
        /// 파일을 바이트 형식으로 읽습니다.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static byte[] file_read_byte(string path)
        {
            try
            {
                byte[] value;
                FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);

                // Files over Int32.MaxValue bytes return null because an array length is an int.
                if (fs.Length > Int32.MaxValue)
                {
                    fs.Close();
                    return null;
                }
                value = new byte[(int)fs.Length];
                fs.Read(value, 0, value.Length);
                fs.Close();

                return value;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 파일 크기를 반환합니다.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static int file_read_byte_size(string path)
        {
            try
            {
                FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);

                if (fs.Length > Int32.MaxValue)
                {
                    fs.Close();
                    // Both too-large files and open errors give -1, so 0 means an empty file.
                    return -1;
                }
                int size = (int)fs.Length;
                fs.Close();
                return size;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// 파일을 제거합니다.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool file_delete(string path)
        {
            try
            {
                // File.Delete does not throw for a missing file in an existing folder, so that
                // case also returns true.
                File.Delete(path);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 파일이 존재하는지 확인합니다.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool file_exsit(string path)
        {
            try
            {
                return File.Exists(path);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 폴더를 생성합니다.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool folder_create(string path)
        {
            try
            {
                // An existing folder counts as success, and CreateDirectory also makes any missing
                // parent folders.
                if (folder_exist(path) == false)
                {
                    Directory.CreateDirectory(path);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 폴더가 존재하는지 확인합니다.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool folder_exist(string path)
        {
            try
            {
                return Directory.Exists(path);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 폴더 및 파일을 제거합니다.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool folder_delete(string path)
        {
            try
            {
                if (folder_exist(path))
                {
                    // The recursive delete removes all files and subfolders. A folder that is
                    // already missing returns true.
                    Directory.Delete(path, true);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 파일 경로에서 파일명으로 변경합니다.
        /// </summary>
        /// <param name="file_path"></param>
        /// <returns></returns>
        public static string file_path_to_file_name(string file_path)
        {
            // "C:\a\b.txt" gives "b".
            return Path.GetFileNameWithoutExtension(file_path);
        }
        /// <summary>
        /// 파일 경로에서 파일명.확장자명으로 변경합니다.
        /// </summary>
        /// <param name="file_path"></param>
        /// <returns></returns>
        public static string file_path_to_filename_ext(string file_path)
        {
            // "C:\a\b.txt" gives "b.txt".
            return Path.GetFileName(file_path);
        }
        /// <summary>
        /// 파일 경로에서 확장자로 변경합니다.
        /// </summary>
        /// <param name="file_path"></param>
        /// <returns></returns>
        public static string file_path_to_extension(string file_path)
        {
            // "C:\a\b.txt" gives ".txt", including the dot.
            return Path.GetExtension(file_path);
        }
        /// <summary>
        /// 파일 경로에서 디렉토리 경로로 변경합니다.
        /// </summary>
        /// <param name="file_path"></param>
        /// <returns></returns>
        public static string file_path_to_dir_name(string file_path)
        {
            // "C:\a\b.txt" gives "C:\a".
            return Path.GetDirectoryName(file_path);
        }
        /// <summary>
        /// 폴더의 폴더 리스트를 반환합니다.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string[] folder_list(string path, bool AllDirectories)
        {
            try
            {
                // Any error, such as a missing folder, returns null instead of an empty array.
                if (AllDirectories == true)
                    return Directory.GetDirectories(path, "*.*", SearchOption.AllDirectories);
                else
                    return Directory.GetDirectories(path, "*.*", SearchOption.TopDirectoryOnly);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 폴더의 파일 리스트를 반환합니다.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string[] file_list(string path, bool AllDirectories)
        {
            try
            {
                if (AllDirectories == true)
                    return Directory.GetFiles(path, "*.*", SearchOption.AllDirectories);
                else
                    return Directory.GetFiles(path, "*.*", SearchOption.TopDirectoryOnly);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 파일 복제
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <param name="destPath"></param>
        /// <returns></returns>
        public static bool file_copy(string sourcePath, string destPath)
        {
            try
            {
                // An existing destination file is overwritten.
                File.Copy(sourcePath, destPath, true);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 폴더 복제 (폴더할 폴더 y, 상위 폴더 x)
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <param name="destPath"></param>
        public static void folder_copy(string sourcePath, string destPath)
        {
            FileInfo fileInfo;
            string relpath;
            string outfile;
            // If sourcePath cannot be listed, file_list returns null and the foreach throws, since
            // this method has no catch.
            string[] files = file_list(sourcePath, true);

            foreach (string file in files)
            {
                fileInfo = new FileInfo(file);
                // The relative part comes from cutting sourcePath's length off each full path, so
                // the two must share that exact prefix. Copying C:\src to D:\dst turns
                // C:\src\a\f.txt into D:\dst\a\f.txt, copying the folder's contents but not the
                // folder itself.
                relpath = file.Remove(0, sourcePath.Length);
                outfile = destPath + relpath;

                // Each file's target folder is created before copying, because File.Copy does not
                // create folders.
                folder_create(Path.GetDirectoryName(outfile));
                file_copy(file, outfile);
            }
        }

    }
}
