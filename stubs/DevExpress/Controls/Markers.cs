// Stand-in for the DevExpress WinForms controls: the property grid (DevExpress.XtraVerticalGrid) and
// the namespaces that the program only names in using directives.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraVerticalGrid
{
    public class PropertyGridControl : PropertyGrid, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.Pdf
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraCharts
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraPdfViewer
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraPrinting.BarCode
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    internal static class NamespaceMarker
    {
    }
}
