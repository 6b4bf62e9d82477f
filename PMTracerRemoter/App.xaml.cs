using System.Windows;

namespace PMTracerRemoter
{
    public partial class App : Application
    {
    }
}
