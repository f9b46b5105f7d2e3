/*
 * Lists the entries one level below a folder into a one-column DataTable, keeping folders, files
 * or both as the method asks.
 */
using System.Data;
using System.IO;

namespace EvreTix.BLL
{
    public class FileSystemObject
    {
        /// <summary>
        /// 列出dir下一层的文件夹、文件或两者，列FullPath；dir不存在时返回空表
        /// </summary>
        public static DataTable GetDirectoryInfos(string dir, FsoMethod method)
        {
            DataTable dt = new DataTable();
            // Callers read the rows by this column name, as the tests do with "FullPath".
            dt.Columns.Add("FullPath");
            if (!Directory.Exists(dir))
            {
                return dt;
            }
            foreach (FileSystemInfo info in new DirectoryInfo(dir).GetFileSystemInfos())
            {
                bool isFolder = info is DirectoryInfo;
                // With All every entry passes; with Folder only directories pass; with any other
                // value only files pass, because isFolder must be false.
                if (method == FsoMethod.All || isFolder == (method == FsoMethod.Folder))
                {
                    dt.Rows.Add(info.FullName);
                }
            }
            return dt;
        }
    }
}
