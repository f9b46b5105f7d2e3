/*
 * Manages fonts for the application. It lists the fonts WPF sees on the system and the font files
 * bundled in a resource folder. It installs a font by copying its file into the Windows fonts
 * directory and registering it, and removes fonts by unregistering and deleting the matching files
 * there. AddToList and DelToList keep the shared CacheCenter.allFontList in step, and WinFontDir
 * is the one path that install, remove and AddToList all build on.
 */
using FontManage.Common;
using FontManage.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;

//Windows中装载字体有两种方法，一种是将字体文件复制到C:\WINDOWS\Fonts文件夹下，一种方式是调用API动态装载。
namespace FontManage.BLL
{
    public class B_Font
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern int WriteProfileString(string lpszSection, string lpszKeyName, string lpszString);
        /// <summary>
        /// Ends with a backslash so a bare file name can be appended directly; for example, windir
        /// C:\Windows gives C:\Windows\fonts\.
        /// </summary>
        public static string WinFontDir = Environment.GetEnvironmentVariable("windir") + "\\fonts\\";
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(Int32 hWnd, uint Msg, int wParam, int lParam);
        [DllImport("gdi32", EntryPoint = "AddFontResource")]
        public static extern int AddFontResource(string lpFileName);

        [DllImport("gdi32", EntryPoint = "RemoveFontResource")]
        public static extern int RemoveFontResource(string lpFileName);

        /// <summary>
        /// 系统字库
        /// </summary>
        public static List<M_Font> SelFontListFromSystem()
        {
            List<M_Font> flist = new List<M_Font>();
            var families = Fonts.SystemFontFamilies;
            foreach (var family in families)
            {
                M_Font font = new M_Font();
                font.Family = family;
                font.Name = GetFamilyName(family);
                font.FPath = family.Source;
                // A family whose resolved name is null or empty is left out of the list.
                if (string.IsNullOrEmpty(font.Name))
                {
                }
                else flist.Add(font);
            }
            return flist;
        }
        public static List<M_FontFile> SelFontFromDir()//fpath已绝对路径
        {
            List<M_FontFile> flist = new List<M_FontFile>();
            string fdir = EvreTix.BLL.function.MapPath("/assest/res/fonts/");
            // Each row's FullPath column holds an absolute path; the entry's Name is that path's
            // file name without its extension.
            DataTable dt = EvreTix.BLL.FileSystemObject.GetDirectoryInfos(fdir, EvreTix.BLL.FsoMethod.File);
            foreach (DataRow dr in dt.Rows)
            {
                M_FontFile font = new M_FontFile();
                font.Name = Path.GetFileNameWithoutExtension(dr["FullPath"].ToString());
                font.FPath = dr["FullPath"].ToString();
                flist.Add(font);
            }
            return flist;
        }
        /// <summary>
        /// Returns false, with err set, only when the source file is missing. If a file with the
        /// same name already exists in the fonts directory, nothing is copied or registered and the
        /// result is still true.
        /// </summary>
        public static bool InstallFont(string fpath, ref string err, string fontName = "")
        {
            if (!File.Exists(fpath))
            {
                err = fpath + ",字体文件不存在";
                return false;
            }
            if (string.IsNullOrEmpty(fontName))
            {
                // For example, D:\x\Foo.ttf gives fontName Foo, so the profile entry written below
                // is "Foo(TrueType)" with the value Foo.ttf.
                fontName = Path.GetFileNameWithoutExtension(fpath);
            }
            string fname = Path.GetFileName(fpath);
            string tofpath = WinFontDir + fname;
            if (File.Exists(tofpath) == false)
            {
                // The copy comes first because the font is registered from its new path in the
                // fonts directory, not from the source.
                File.Copy(fpath, tofpath);
                AddFontResource(tofpath);
                SendMessage(0xffff, 0x001d, 0, 0);
                WriteProfileString("fonts", fontName + "(TrueType)", fname);
            }
            return true;
        }
        public static void RemoveFont(string fontName)
        {
            string[] files = Directory.GetFiles(WinFontDir);
            // Keeps the part of the file name before the first '.' and then before the first '_'.
            // So Foo_Bold.ttf yields Foo, and fontName Foo matches both Foo.ttf and Foo_Bold.ttf;
            // the comparison is case-sensitive.
            files = files.Where(p => Path.GetFileName(p).Split('.')[0].Split('_')[0].Equals(fontName)).ToArray();
            foreach (string f in files)
            {
                if (File.Exists(f))
                {
                    // A loaded font's file is in use, so the font is unregistered before the delete.
                    RemoveFontResource(f);
                    try
                    {
                        File.Delete(f);
                    }
                    catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                    {
                        // A failure is reported per file, and the loop goes on to the remaining
                        // matches.
                        MessageBox.Show("字体文件正在使用或缺少权限," + ex.Message);
                    }
                }
            }
        }
        private static string GetFamilyName(FontFamily family)
        {
            // Falls back to Source when no family name has the language key exactly "zh-cn".
            string famname = family.Source;
            foreach (var n in family.FamilyNames)
            {
                if (n.Key.ToString().Equals("zh-cn"))
                {
                    famname = n.Value;
                    break;
                }
            }
            return famname;
        }
        public static void AddToList(string fname)
        {
            fname = Path.GetFileName(fname);
            string pureName = Path.GetFileNameWithoutExtension(fname);
            M_Font font = new M_Font();
            font.Family = new FontFamily(pureName);
            font.Name = pureName;
            font.FPath = WinFontDir + fname;
            CacheCenter.allFontList.Add(font);
            // Rebuilds the list sorted by Name in descending order and replaces the shared
            // reference rather than sorting in place.
            CacheCenter.allFontList = CacheCenter.allFontList.OrderByDescending(p => p.Name).ToList();
        }
        public static void DelToList(string fontName)
        {
            // Removes every entry whose Name equals fontName exactly.
            CacheCenter.allFontList.RemoveAll(p => p.Name.Equals(fontName));
        }
    }
}
