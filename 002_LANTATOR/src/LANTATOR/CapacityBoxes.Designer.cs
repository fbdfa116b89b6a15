namespace LANTATOR
{
     partial class CapacityBoxes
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

          /// <summary>
          /// Required method for Designer support - do not modify
          /// the contents of this method with the code editor.
          /// </summary>
          private void InitializeComponent()
          {
               this.lblCaption = new DevExpress.XtraEditors.LabelControl();
               this.lblCapacityMain = new DevExpress.XtraEditors.LabelControl();
               this.lblUsedSpaceMain = new DevExpress.XtraEditors.LabelControl();
               this.lblFreeSpaceMain = new DevExpress.XtraEditors.LabelControl();
               this.lblMessageMain = new DevExpress.XtraEditors.LabelControl();
               this.lblCapacity = new DevExpress.XtraEditors.LabelControl();
               this.lblUserSpace = new DevExpress.XtraEditors.LabelControl();
               this.lblFreeSpace = new DevExpress.XtraEditors.LabelControl();
               this.lblMessage = new DevExpress.XtraEditors.LabelControl();
               this.SuspendLayout();
               // 
               // lblCaption
               // 
               this.lblCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
               this.lblCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
               this.lblCaption.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
               this.lblCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
               this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
               this.lblCaption.Location = new System.Drawing.Point(0, 0);
               this.lblCaption.Name = "lblCaption";
               this.lblCaption.Size = new System.Drawing.Size(183, 13);
               this.lblCaption.TabIndex = 0;
               this.lblCaption.Text = "Project File";
               // 
               // lblCapacityMain
               // 
               this.lblCapacityMain.Appearance.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
               this.lblCapacityMain.Location = new System.Drawing.Point(0, 12);
               this.lblCapacityMain.Name = "lblCapacityMain";
               this.lblCapacityMain.Size = new System.Drawing.Size(46, 11);
               this.lblCapacityMain.TabIndex = 1;
               this.lblCapacityMain.Text = "Capacity:";
               // 
               // lblUsedSpaceMain
               // 
               this.lblUsedSpaceMain.Appearance.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
               this.lblUsedSpaceMain.Location = new System.Drawing.Point(0, 24);
               this.lblUsedSpaceMain.Name = "lblUsedSpaceMain";
               this.lblUsedSpaceMain.Size = new System.Drawing.Size(59, 11);
               this.lblUsedSpaceMain.TabIndex = 2;
               this.lblUsedSpaceMain.Text = "Used Space:";
               // 
               // lblFreeSpaceMain
               // 
               this.lblFreeSpaceMain.Appearance.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
               this.lblFreeSpaceMain.Location = new System.Drawing.Point(0, 37);
               this.lblFreeSpaceMain.Name = "lblFreeSpaceMain";
               this.lblFreeSpaceMain.Size = new System.Drawing.Size(58, 11);
               this.lblFreeSpaceMain.TabIndex = 3;
               this.lblFreeSpaceMain.Text = "Free Space:";
               // 
               // lblMessageMain
               // 
               this.lblMessageMain.Appearance.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
               this.lblMessageMain.Location = new System.Drawing.Point(0, 50);
               this.lblMessageMain.Name = "lblMessageMain";
               this.lblMessageMain.Size = new System.Drawing.Size(46, 11);
               this.lblMessageMain.TabIndex = 4;
               this.lblMessageMain.Text = "Message:";
               // 
               // lblCapacity
               // 
               this.lblCapacity.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
               this.lblCapacity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
               this.lblCapacity.Location = new System.Drawing.Point(113, 12);
               this.lblCapacity.Name = "lblCapacity";
               this.lblCapacity.Size = new System.Drawing.Size(22, 11);
               this.lblCapacity.TabIndex = 5;
               this.lblCapacity.Tag = "";
               this.lblCapacity.Text = "0 MB";
               // 
               // lblUserSpace
               // 
               this.lblUserSpace.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
               this.lblUserSpace.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
               this.lblUserSpace.Location = new System.Drawing.Point(113, 24);
               this.lblUserSpace.Name = "lblUserSpace";
               this.lblUserSpace.Size = new System.Drawing.Size(22, 11);
               this.lblUserSpace.TabIndex = 6;
               this.lblUserSpace.Tag = "";
               this.lblUserSpace.Text = "0 MB";
               // 
               // lblFreeSpace
               // 
               this.lblFreeSpace.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
               this.lblFreeSpace.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
               this.lblFreeSpace.Location = new System.Drawing.Point(113, 37);
               this.lblFreeSpace.Name = "lblFreeSpace";
               this.lblFreeSpace.Size = new System.Drawing.Size(22, 11);
               this.lblFreeSpace.TabIndex = 7;
               this.lblFreeSpace.Tag = "";
               this.lblFreeSpace.Text = "0 MB";
               // 
               // lblMessage
               // 
               this.lblMessage.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
               this.lblMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
               this.lblMessage.Location = new System.Drawing.Point(113, 50);
               this.lblMessage.Name = "lblMessage";
               this.lblMessage.Size = new System.Drawing.Size(22, 11);
               this.lblMessage.TabIndex = 8;
               this.lblMessage.Tag = "";
               this.lblMessage.Text = "0 MB";
               // 
               // CapacityBoxes
               // 
               this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
               this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
               this.Controls.Add(this.lblMessage);
               this.Controls.Add(this.lblFreeSpace);
               this.Controls.Add(this.lblUserSpace);
               this.Controls.Add(this.lblCapacity);
               this.Controls.Add(this.lblMessageMain);
               this.Controls.Add(this.lblFreeSpaceMain);
               this.Controls.Add(this.lblUsedSpaceMain);
               this.Controls.Add(this.lblCapacityMain);
               this.Controls.Add(this.lblCaption);
               this.Name = "CapacityBoxes";
               this.Size = new System.Drawing.Size(183, 61);
               this.ResumeLayout(false);
               this.PerformLayout();

          }

          #endregion

          private DevExpress.XtraEditors.LabelControl lblCapacityMain;
          private DevExpress.XtraEditors.LabelControl lblUsedSpaceMain;
          private DevExpress.XtraEditors.LabelControl lblFreeSpaceMain;
          private DevExpress.XtraEditors.LabelControl lblMessageMain;
          private DevExpress.XtraEditors.LabelControl lblCaption;
          private DevExpress.XtraEditors.LabelControl lblCapacity;
          private DevExpress.XtraEditors.LabelControl lblUserSpace;
          private DevExpress.XtraEditors.LabelControl lblFreeSpace;
          private DevExpress.XtraEditors.LabelControl lblMessage;

     }

}
