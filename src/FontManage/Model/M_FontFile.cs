/*
 * Holds one font file: its name without extension and its full path.
 */
namespace FontManage.Model
{
    public class M_FontFile
    {
        public string Name { get; set; }
        public string FPath { get; set; }
    }
}
