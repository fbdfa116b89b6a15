namespace LANTATOR.Views
{
    partial class PropertiesViewer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.PropGrid = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            ((System.ComponentModel.ISupportInitialize)(this.PropGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // PropGrid
            // 
            this.PropGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PropGrid.Location = new System.Drawing.Point(0, 0);
            this.PropGrid.Name = "PropGrid";
            this.PropGrid.Size = new System.Drawing.Size(150, 295);
            this.PropGrid.TabIndex = 0;
            // 
            // PropertiesViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PropGrid);
            this.Name = "PropertiesViewer";
            this.Size = new System.Drawing.Size(150, 295);
            ((System.ComponentModel.ISupportInitialize)(this.PropGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraVerticalGrid.PropertyGridControl PropGrid;
    }
}
