using System.Windows;

namespace HealthyHitsujiWpf
{
    /// <summary>
    /// App.xaml ® ╬ ╔ ₧ ╞ ┌ ² ─ ¬ ╬
    /// </summary>
    public partial class App : System.Windows.Application
    {
    }
}
