/*
 * Shows a caption above four bold heading labels (capacity, used space, free space, message), each
 * paired with a value label. Callers set the texts through write-only properties.
 * LocalizeMainLabels replaces the headings with translated text and blanks every value.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace LANTATOR
{
     public partial class CapacityBoxes : XtraUserControl
     {

          public CapacityBoxes()
          {
               InitializeComponent();
          }

          public string Caption
          {
               set
               {
                    lblCaption.Text = value;
               }
          }

          public string Capacity
          {
               set
               {
                    lblCapacity.Text = value;
               }
          }

          public string UsedSpace
          {
               set
               {
                    lblUserSpace.Text = value;
               }
          }

          public string FreeSpace
          {
               set
               {
                    lblFreeSpace.Text = value;
               }
          }

          public string Message
          {
               set
               {
                    lblMessage.Text = value;
               }
          }

          /// <summary>
          /// Headings come from TS, and the caption and all four values are cleared, so values set
          /// before this call are lost.
          /// </summary>
          public void LocalizeMainLabels(TranslatedStrings TS)
          {
               lblCapacityMain.Text = TS.Capacity;
               lblFreeSpaceMain.Text = TS.FreeSpace;
               lblUsedSpaceMain.Text = TS.UsedSpace;
               lblMessageMain.Text = TS.Message;

               Caption = "";
               Capacity = "";
               UsedSpace = "";
               FreeSpace = "";
               Message = "";
          }

     }

}
