/*
 * Lists the installed fonts and the font files found by B_Font, and installs or removes the
 * selected entry. The constructor fills the shared CacheCenter list from the system before
 * ShowLists binds it. On a successful install the file's path is added to that list through
 * AddToList; on failure the error text is shown. Removal calls RemoveFont, then DelToList. Each
 * handler then calls ShowLists, which rebinds both lists.
 */
using FontManage.BLL;
using FontManage.Common;
using FontManage.Model;
using System.Windows;

namespace ElnoVik
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            // This must run before ShowLists, because ShowLists binds lstFont to this list.
            CacheCenter.allFontList = B_Font.SelFontListFromSystem();
            ShowLists();
        }
        private void ShowLists()
        {
            lstFont.ItemsSource = CacheCenter.allFontList;
            // DelToList changes the same list in place, so the view is refreshed as well.
            lstFont.Items.Refresh();
            // A new file list is built on every call, so the view always shows the folder's
            // current contents.
            lstFile.ItemsSource = B_Font.SelFontFromDir();
        }
        private void Install_Click(object sender, RoutedEventArgs e)
        {
            M_FontFile file = lstFile.SelectedItem as M_FontFile;
            if (file == null)
            {
                MessageBox.Show("请先选择要安装的字体文件");
                return;
            }
            string err = "";
            if (B_Font.InstallFont(file.FPath, ref err))
            {
                B_Font.AddToList(file.FPath);
            }
            else MessageBox.Show(err);
            // This also runs after a failed install, so the file list is reread either way.
            ShowLists();
        }
        private void Remove_Click(object sender, RoutedEventArgs e)
        {
            M_Font font = lstFont.SelectedItem as M_Font;
            if (font == null)
            {
                MessageBox.Show("请先选择要删除的字体");
                return;
            }
            B_Font.RemoveFont(font.Name);
            B_Font.DelToList(font.Name);
            ShowLists();
        }
    }
}
