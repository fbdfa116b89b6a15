/*
 * Report whose constructor builds its bands and line through InitializeComponent.
 */
namespace LANTATOR
{
  public partial class rptBasic : DevExpress.XtraReports.UI.XtraReport
  {
    public rptBasic()
    {
      InitializeComponent();
    }
  }
}
