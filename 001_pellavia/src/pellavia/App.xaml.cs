using System.Windows;

namespace pellavia
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Empty constructor; startup comes from StartupUri, which opens Window1.xaml.
        /// </summary>
        public App()
        {
        }
    }
}
