using System.Windows;
using EvreTix.BLL;
using EvreTix.Common;

namespace ElnoVik
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
    }
}
