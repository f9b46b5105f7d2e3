/*
 * Holds one font entry: its WPF family, name and path.
 */
using System.Windows.Media;

namespace FontManage.Model
{
    public class M_Font
    {
        public FontFamily Family { get; set; }
        public string Name { get; set; }
        public string FPath { get; set; }
    }
}
