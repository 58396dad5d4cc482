namespace taldario.PDFArchitect
{
    partial class PreviewPicture
    {
        private System.Windows.Forms.PictureBox pageImageBox;
        private System.Windows.Forms.ContextMenuStrip cmPreviewPicture;
        private System.Windows.Forms.ToolStripMenuItem cmPreviewPictureCopy;
        private System.Windows.Forms.ToolStripMenuItem cmPreviewPictureCut;
        private System.Windows.Forms.ToolStripSeparator cmPreviewPictureSeparator1;
        private System.Windows.Forms.ToolStripMenuItem cmPreviewPictureDelete;
        private System.Windows.Forms.ToolStripSeparator cmPreviewPictureSeparator2;
        private System.Windows.Forms.ToolStripMenuItem cmPreviewPicturePasteBefore;
        private System.Windows.Forms.ToolStripMenuItem cmPreviewPicturePasteAfter;
        private System.Windows.Forms.ToolStripSeparator cmPreviewPictureSeparator3;
        private System.Windows.Forms.ToolStripMenuItem cmPreviewPictureRotate;
        private System.Windows.Forms.ToolStripMenuItem cmRotate90;
        private System.Windows.Forms.ToolStripMenuItem cmRotate180;
        private System.Windows.Forms.ToolStripMenuItem cmRotate270;
        private System.Windows.Forms.ToolStripSeparator cmPreviewPictureSeparator4;
        private System.Windows.Forms.ToolStripMenuItem cmPreviewPictureExport;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmPreviewPicture = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmPreviewPictureCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.cmPreviewPictureCut = new System.Windows.Forms.ToolStripMenuItem();
            this.cmPreviewPictureSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmPreviewPictureDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cmPreviewPictureSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmPreviewPicturePasteBefore = new System.Windows.Forms.ToolStripMenuItem();
            this.cmPreviewPicturePasteAfter = new System.Windows.Forms.ToolStripMenuItem();
            this.cmPreviewPictureSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmPreviewPictureRotate = new System.Windows.Forms.ToolStripMenuItem();
            this.cmRotate90 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmRotate180 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmRotate270 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmPreviewPictureSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cmPreviewPictureExport = new System.Windows.Forms.ToolStripMenuItem();
            this.pageImageBox = new System.Windows.Forms.PictureBox();
            this.cmPreviewPicture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageImageBox)).BeginInit();
            this.SuspendLayout();
            // 
            // cmPreviewPicture
            // 
            this.cmPreviewPicture.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmPreviewPictureCopy,
            this.cmPreviewPictureCut,
            this.cmPreviewPictureSeparator1,
            this.cmPreviewPictureDelete,
            this.cmPreviewPictureSeparator2,
            this.cmPreviewPicturePasteBefore,
            this.cmPreviewPicturePasteAfter,
            this.cmPreviewPictureSeparator3,
            this.cmPreviewPictureRotate,
            this.cmPreviewPictureSeparator4,
            this.cmPreviewPictureExport});
            this.cmPreviewPicture.Name = "contextMenuPreviewPicture";
            this.cmPreviewPicture.Size = new System.Drawing.Size(153, 204);
            this.cmPreviewPicture.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuPreviewPicture_Closed);
            this.cmPreviewPicture.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuPreviewPicture_Opening);
            // 
            // cmPreviewPictureCopy
            // 
            this.cmPreviewPictureCopy.Image = global::taldario.PDFArchitect.Properties.Resources.copy;
            this.cmPreviewPictureCopy.Name = "cmPreviewPictureCopy";
            this.cmPreviewPictureCopy.Size = new System.Drawing.Size(152, 22);
            this.cmPreviewPictureCopy.Text = "Copy";
            this.cmPreviewPictureCopy.Click += new System.EventHandler(this.copyContextMenuItem_Click);
            // 
            // cmPreviewPictureCut
            // 
            this.cmPreviewPictureCut.Image = global::taldario.PDFArchitect.Properties.Resources.cut;
            this.cmPreviewPictureCut.Name = "cmPreviewPictureCut";
            this.cmPreviewPictureCut.Size = new System.Drawing.Size(152, 22);
            this.cmPreviewPictureCut.Text = "Cut";
            this.cmPreviewPictureCut.Click += new System.EventHandler(this.cutContextMenuItem_Click);
            // 
            // cmPreviewPictureSeparator1
            // 
            this.cmPreviewPictureSeparator1.Name = "cmPreviewPictureSeparator1";
            this.cmPreviewPictureSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // cmPreviewPictureDelete
            // 
            this.cmPreviewPictureDelete.Image = global::taldario.PDFArchitect.Properties.Resources.delete;
            this.cmPreviewPictureDelete.Name = "cmPreviewPictureDelete";
            this.cmPreviewPictureDelete.Size = new System.Drawing.Size(152, 22);
            this.cmPreviewPictureDelete.Text = "Delete";
            this.cmPreviewPictureDelete.Click += new System.EventHandler(this.deleteContextMenuItem_Click);
            // 
            // cmPreviewPictureSeparator2
            // 
            this.cmPreviewPictureSeparator2.Name = "cmPreviewPictureSeparator2";
            this.cmPreviewPictureSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // cmPreviewPicturePasteBefore
            // 
            this.cmPreviewPicturePasteBefore.Enabled = false;
            this.cmPreviewPicturePasteBefore.Image = global::taldario.PDFArchitect.Properties.Resources.paste_before;
            this.cmPreviewPicturePasteBefore.Name = "cmPreviewPicturePasteBefore";
            this.cmPreviewPicturePasteBefore.Size = new System.Drawing.Size(152, 22);
            this.cmPreviewPicturePasteBefore.Text = "Paste before";
            this.cmPreviewPicturePasteBefore.Click += new System.EventHandler(this.pasteBeforeContextMenuItem_Click);
            // 
            // cmPreviewPicturePasteAfter
            // 
            this.cmPreviewPicturePasteAfter.Enabled = false;
            this.cmPreviewPicturePasteAfter.Image = global::taldario.PDFArchitect.Properties.Resources.paste_after;
            this.cmPreviewPicturePasteAfter.Name = "cmPreviewPicturePasteAfter";
            this.cmPreviewPicturePasteAfter.Size = new System.Drawing.Size(152, 22);
            this.cmPreviewPicturePasteAfter.Text = "Paste after";
            this.cmPreviewPicturePasteAfter.Click += new System.EventHandler(this.pasteAfterContextMenuItem_Click);
            // 
            // cmPreviewPictureSeparator3
            // 
            this.cmPreviewPictureSeparator3.Name = "cmPreviewPictureSeparator3";
            this.cmPreviewPictureSeparator3.Size = new System.Drawing.Size(149, 6);
            // 
            // cmPreviewPictureRotate
            // 
            this.cmPreviewPictureRotate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmRotate90,
            this.cmRotate180,
            this.cmRotate270});
            this.cmPreviewPictureRotate.Image = global::taldario.PDFArchitect.Properties.Resources.rotate;
            this.cmPreviewPictureRotate.Name = "cmPreviewPictureRotate";
            this.cmPreviewPictureRotate.Size = new System.Drawing.Size(152, 22);
            this.cmPreviewPictureRotate.Text = "Rotate";
            // 
            // cmRotate90
            // 
            this.cmRotate90.Name = "cmRotate90";
            this.cmRotate90.Size = new System.Drawing.Size(152, 22);
            this.cmRotate90.Text = "90 degrees";
            this.cmRotate90.Click += new System.EventHandler(this.rotate90ContextMenuItem_Click);
            // 
            // cmRotate180
            // 
            this.cmRotate180.Name = "cmRotate180";
            this.cmRotate180.Size = new System.Drawing.Size(152, 22);
            this.cmRotate180.Text = "180 degrees";
            this.cmRotate180.Click += new System.EventHandler(this.rotate180ContextMenuItem_Click);
            // 
            // cmRotate270
            // 
            this.cmRotate270.Name = "cmRotate270";
            this.cmRotate270.Size = new System.Drawing.Size(152, 22);
            this.cmRotate270.Text = "270 degrees";
            this.cmRotate270.Click += new System.EventHandler(this.rotate270ContextMenuItem_Click);
            // 
            // cmPreviewPictureSeparator4
            // 
            this.cmPreviewPictureSeparator4.Name = "cmPreviewPictureSeparator4";
            this.cmPreviewPictureSeparator4.Size = new System.Drawing.Size(149, 6);
            // 
            // cmPreviewPictureExport
            // 
            this.cmPreviewPictureExport.Name = "cmPreviewPictureExport";
            this.cmPreviewPictureExport.Size = new System.Drawing.Size(152, 22);
            this.cmPreviewPictureExport.Text = "Export";
            this.cmPreviewPictureExport.Click += new System.EventHandler(this.cmPreviewPictureExport_Click);
            // 
            // pageImageBox
            // 
            this.pageImageBox.BackColor = System.Drawing.SystemColors.Window;
            this.pageImageBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pageImageBox.Location = new System.Drawing.Point(40, 10);
            this.pageImageBox.Margin = new System.Windows.Forms.Padding(20, 5, 20, 25);
            this.pageImageBox.Name = "pageImageBox";
            this.pageImageBox.Size = new System.Drawing.Size(100, 145);
            this.pageImageBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pageImageBox.TabIndex = 0;
            this.pageImageBox.TabStop = false;
            this.pageImageBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.previewPageImage_MouseDown);
            this.pageImageBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.previewPageImage_MouseMove);
            this.pageImageBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.previewPageImage_MouseUp);
            // 
            // PreviewPicture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pageImageBox);
            this.Name = "PreviewPicture";
            this.Size = new System.Drawing.Size(180, 180);
            this.cmPreviewPicture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageImageBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
