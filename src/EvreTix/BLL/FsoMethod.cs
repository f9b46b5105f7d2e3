/*
 * Names what a directory listing returns: only folders, only files, or all.
 */
using System.IO;

namespace EvreTix.BLL
{
    public enum FsoMethod
    {
        Folder,
        File,
        All
    }
}
