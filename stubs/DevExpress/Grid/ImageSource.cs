// Stand-in for the DevExpress WinForms controls: how the grid and tree list stand-ins get pictures
// from an image list object (an ImageCollection or an ImageList) and from cell values.
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraGrid
{
    internal static class ImageSource
    {
        public static int Count(object images)
        {
            if (images is ImageCollection collection)
                return collection.Images.Count;
            if (images is ImageList list)
                return list.Images.Count;
            return 0;
        }

        public static Image Get(object images, int index)
        {
            if (index < 0 || index >= Count(images))
                return null;
            if (images is ImageCollection collection)
                return collection.Images[index];
            return ((ImageList)images).Images[index];
        }

        // An Image value, or the picture held in a byte array.
        public static Image FromValue(object value)
        {
            if (value is Image image)
                return image;
            if (value is byte[] bytes && bytes.Length > 0)
            {
                try
                {
                    return Image.FromStream(new MemoryStream(bytes));
                }
                catch (System.ArgumentException)
                {
                    return null;
                }
            }
            return null;
        }
    }
}
