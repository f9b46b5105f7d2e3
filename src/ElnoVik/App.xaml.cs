using System.Windows;
using EvreTix.BLL;

namespace ElnoVik
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
    }
}
