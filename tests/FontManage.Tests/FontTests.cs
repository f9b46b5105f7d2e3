/*
 * xUnit tests for listing the font files shipped with the program, for filtering entries by
 * FsoMethod, and for copying a font into WinFontDir. Two of the tests work in fresh temporary
 * folders. The install test points the static WinFontDir at one of these folders before calling
 * InstallFont.
 */
using EvreTix.BLL;
using FontManage.BLL;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace FontManage.Tests
{
    public class FontTests
    {
        /// <summary>
        /// The random name gives each call its own empty folder, so earlier runs can't change what
        /// is found.
        /// </summary>
        private static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void SelFontFromDir_ListsTheShippedFontFiles()
        {
            // SelFontFromDir reads this folder under the program's base folder. The "sub" folder
            // checks that subfolders are left out.
            string fdir = function.MapPath("/assest/res/fonts/");
            Directory.CreateDirectory(Path.Combine(fdir, "sub"));
            File.WriteAllText(Path.Combine(fdir, "A.ttf"), "a");
            File.WriteAllText(Path.Combine(fdir, "B.otf"), "b");

            // The order is fixed here because the listing order isn't assumed. Names come back
            // without their extensions.
            var files = B_Font.SelFontFromDir().OrderBy(f => f.Name).ToList();

            Assert.Equal(new[] { "A", "B" }, files.Select(f => f.Name));
            Assert.Equal(new[] { Path.Combine(fdir, "A.ttf"), Path.Combine(fdir, "B.otf") }, files.Select(f => f.FPath));
        }

        [Fact]
        public void GetDirectoryInfos_FollowsTheMethod()
        {
            string dir = NewDir();
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "A.ttf"), "a");

            DataTable folders = FileSystemObject.GetDirectoryInfos(dir, FsoMethod.Folder);
            Assert.Equal(Path.Combine(dir, "sub"), Assert.Single(folders.Rows.Cast<DataRow>())["FullPath"]);
            // All counts both the subfolder and the file, which gives 2.
            Assert.Equal(2, FileSystemObject.GetDirectoryInfos(dir, FsoMethod.All).Rows.Count);
            Assert.Empty(FileSystemObject.GetDirectoryInfos(Path.Combine(dir, "none"), FsoMethod.All).Rows);
        }

        [Fact]
        public void InstallFont_CopiesTheFileIntoWinFontDir()
        {
            // The trailing separator is needed because the test appends "A.ttf" to WinFontDir
            // directly.
            B_Font.WinFontDir = NewDir() + Path.DirectorySeparatorChar;
            string src = Path.Combine(NewDir(), "A.ttf");
            File.WriteAllText(src, "a");
            string err = "";

            Assert.True(B_Font.InstallFont(src, ref err));
            Assert.Equal("a", File.ReadAllText(B_Font.WinFontDir + "A.ttf"));

            // After the source changes, installing again still returns true and the copy still
            // reads "a", so an existing target is not overwritten.
            File.WriteAllText(src, "new");
            Assert.True(B_Font.InstallFont(src, ref err));
            Assert.Equal("a", File.ReadAllText(B_Font.WinFontDir + "A.ttf"));

            string missing = src + ".none";
            Assert.False(B_Font.InstallFont(missing, ref err));
            // The error text is the missing path followed by a fixed suffix.
            Assert.Equal(missing + ",字体文件不存在", err);
        }
    }
}
