namespace LANTATOR
{
    partial class FileExplorer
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
            this.winExplorerView1 = new Winexplorer.WinExplorerView();
            this.SuspendLayout();
            // 
            // winExplorerView1
            // 
            this.winExplorerView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winExplorerView1.Location = new System.Drawing.Point(0, 0);
            this.winExplorerView1.Name = "winExplorerView1";
            this.winExplorerView1.Size = new System.Drawing.Size(827, 576);
            this.winExplorerView1.TabIndex = 0;
            // 
            // FileExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.winExplorerView1);
            this.Name = "FileExplorer";
            this.Size = new System.Drawing.Size(827, 576);
            this.ResumeLayout(false);
        }

        #endregion

        private Winexplorer.WinExplorerView winExplorerView1;
    }
}
