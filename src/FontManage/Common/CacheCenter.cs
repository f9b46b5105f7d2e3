/*
 * Holds one static list of installed fonts, shared by the window and B_Font.
 */
using FontManage.Model;
using System.Collections.Generic;

namespace FontManage.Common
{
    public class CacheCenter
    {
        /// <summary>
        /// 已安装字体的共享列表
        /// </summary>
        public static List<M_Font> allFontList = new List<M_Font>();
    }
}
