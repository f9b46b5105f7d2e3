/*
 * Maps a root-relative path written with '/' onto the program's base folder.
 */
using System;
using System.IO;

namespace EvreTix.BLL
{
    public class function
    {
        /// <summary>
        /// 把从程序根目录写起的路径（如 "/assest/res/fonts/"）映射到程序所在的文件夹
        /// </summary>
        public static string MapPath(string path)
        {
            // The trim stops a doubled separator, so path should begin with '/'.
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + path.Replace('/', Path.DirectorySeparatorChar);
        }
    }
}
