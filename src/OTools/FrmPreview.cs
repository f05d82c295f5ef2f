/*
 * Shows a picture in a form whose PictureBox fills the client area and sizes itself to its image;
 * pictureBox1 is public, so the image comes from outside this form.
 */
namespace MyHouse.OTools
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmPreview : Form
    {
        private IContainer components = null;
        public PictureBox pictureBox1;

        public FrmPreview()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal, then defers to Form.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(659, 532);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(659, 532);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FrmPreview";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "预览";
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
