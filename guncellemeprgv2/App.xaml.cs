using System.Windows;

namespace guncellemeprg_v2
{
    /// <summary>
    /// App.xaml etkileyen mantık
    /// </summary>
    public partial class App : Application
    {
    }
}
