/*
 * Builds a DevExpress SuperToolTip whose title shows the given text and image and whose body shows
 * the content text.
 */
using DevExpress.Utils;
using System.Drawing;

namespace LANTATOR
{
    class SuperTipHelper
    {
        public static SuperToolTip GetSuperTip(string title, string content, Image image)
        {
            SuperToolTip superToolTip = new SuperToolTip();
            SuperToolTipSetupArgs superToolTipSetupArgs = new SuperToolTipSetupArgs();
            superToolTipSetupArgs.Title.Text = title;
            superToolTipSetupArgs.Title.Image = image;
            superToolTipSetupArgs.Contents.Text = content;
            superToolTip.Setup(superToolTipSetupArgs);

            return superToolTip;
        }
    }
}
