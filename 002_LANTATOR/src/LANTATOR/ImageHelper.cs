/*
 * Supplies a set of pass/fail icons for grids and converts images to and from byte arrays. The
 * icon set is built on the first read of ImageCollectionPassFail from three sources: a resource
 * stream, built-in gallery icons and project resources. After that, the same collection is reused
 * for as long as it holds any image.
 */
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraEditors.Repository;
using System.Drawing;

namespace LANTATOR
{
    class ImageHelper
    {
        /// <summary>
        /// Starts empty so that the first read of ImageCollectionPassFail builds it; the field is
        /// then replaced as a whole rather than filled in place.
        /// </summary>
        static ImageCollection _imagePassFail = new ImageCollection();
        public static ImageCollection ImageCollectionPassFail
        {
            get {
                // An empty collection is taken to mean "not yet built"; once it holds images,
                // every later call returns the same instance.
                if (_imagePassFail.Images.Count == 0)
                {
                    _imagePassFail = GetPassFailImageList();
                }
                return _imagePassFail; }
        }
        /// <summary>
        /// Encodes through ImageConverter, which returns an object that is cast to byte[];
        /// ByteArrayToImage is the reverse path.
        /// </summary>
        public static byte[] ImageToByte(Image img)
        {
            ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(img, typeof(byte[]));
        }
        private static ImageCollection GetPassFailImageList()
        {
            // The resources are looked up against the GridViewer type, so the base image stream
            // comes from that form's resource set under the key imagePassFail.ImageStream.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridViewer));
            ImageCollection imageEnum = new ImageCollection();
            imageEnum.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imagePassFail.ImageStream")));
            // The gallery icons are inserted at fixed positions 0 and 1, so pass and fail come
            // first whatever the stream held.
            imageEnum.InsertGalleryImage("Pass_16x16.png", "images/actions/apply_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/apply_16x16.png"), 0);
            imageEnum.InsertGalleryImage("Fail_16x16.png", "images/actions/cancel_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/cancel_16x16.png"), 1);

            imageEnum.Images.Add(LANTATOR.Properties.Resources.mPass, "mPass_16x16.png");
            imageEnum.Images.Add(LANTATOR.Properties.Resources.mFail, "mFail_16x16.png");
            imageEnum.Images.Add(LANTATOR.Properties.Resources.NA1, "NA.png");
           
            // Keys are assigned by position, so these names depend on the order of the inserts and
            // adds above; reordering those calls would attach names to the wrong images.
            imageEnum.Images.SetKeyName(0, "Pass_16x16.png");
            imageEnum.Images.SetKeyName(1, "Fail_16x16.png");
            imageEnum.Images.SetKeyName(2, "mPass_16x16.png");
            imageEnum.Images.SetKeyName(3, "mFail_16x16.png");
            imageEnum.Images.SetKeyName(4, "na.png");
            // The 32x32 versions are inserted under the 16x16 key names already used at 0 and 1,
            // and the two SetKeyName calls after this give them their own keys.
            imageEnum.InsertGalleryImage("Pass_16x16.png", "images/actions/apply_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/apply_32x32.png"), 5);
            imageEnum.InsertGalleryImage("Fail_16x16.png", "images/actions/cancel_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/cancel_32x32.png"), 6);
            imageEnum.Images.SetKeyName(5, "Pass_32x32.png");
            imageEnum.Images.SetKeyName(6, "Fail_32x32.png");
            return imageEnum;
        }
        /// <summary>
        /// Returns null both for a null array and for bytes that Image.FromStream cannot read,
        /// rather than throwing.
        /// </summary>
        public static System.Drawing.Image ByteArrayToImage(byte[] bArray)
        {
            if (bArray == null)
                return null;

            System.Drawing.Image img = null;
            try
            {
                // The image reads from its stream for as long as it lives, so the stream is left
                // open with it.
                MemoryStream ms = new MemoryStream(bArray, 0, bArray.Length);
                ms.Write(bArray, 0, bArray.Length);
                img = System.Drawing.Image.FromStream(ms, true);
            }
            catch
            {
                img = null;
            }
            return img;
        }
    }
}
