/*
 * User control whose docked property grid starts out showing the grid control's own properties.
 */
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid;

namespace LANTATOR.Views
{
    public partial class PropertiesViewer : UserControl
    {
        public PropertiesViewer()
        {
            // This must run first because it creates PropGrid, which the next line uses.
            InitializeComponent();

            PropGrid.SelectedObject = PropGrid;
        }
    }
}
