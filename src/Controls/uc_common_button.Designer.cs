namespace Dallera.Product.GalteTiaTheme.Controls
{
    partial class uc_common_button
    {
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
            this.SuspendLayout();
            // 
            // uc_common_button
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DoubleBuffered = true;
            this.Name = "uc_common_button";
            this.Size = new System.Drawing.Size(76, 35);
            this.Click += new System.EventHandler(this.uc_common_button_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.uc_common_button_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uc_common_button_MouseDown);
            this.MouseEnter += new System.EventHandler(this.uc_common_button_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.uc_common_button_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uc_common_button_MouseUp);
            this.ResumeLayout(false);
        }
    }
}
