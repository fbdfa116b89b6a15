using System;
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace LANTATOR
{
    /// <summary>
    /// The grid of a test's details, whose master view is a CustomGridView.
    /// </summary>
    public class CustomGridControl : GridControl
    {
    }

    /// <summary>
    /// A grid view that asks through GetTabImage for the image of each detail tab (the pass/fail
    /// result of the tab's part of the test).
    /// </summary>
    public class CustomGridView : GridView
    {
        public delegate void DrawTabImageHandler(object sender, DrawTabImageEventArgs e);

        public event DrawTabImageHandler GetTabImage;

        protected override Image GetDetailTabImage(int relationIndex)
        {
            DrawTabImageEventArgs e = new DrawTabImageEventArgs(relationIndex);
            if (GetTabImage != null)
                GetTabImage(this, e);
            return e.Image;
        }
    }

    public class DrawTabImageEventArgs : EventArgs
    {
        public DrawTabImageEventArgs(int relationIndex)
        {
            RelationIndex = relationIndex;
        }

        public int RelationIndex { get; private set; }

        public Image Image { get; set; }
    }
}
