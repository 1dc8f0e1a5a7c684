namespace Dallera.Product.GalteTiaTheme.Controls
{
    partial class uc_common_textbox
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
            this.panel_bg_middle = new System.Windows.Forms.Panel();
            this.panel_bg_right = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel_bg_middle
            // 
            this.panel_bg_middle.BackColor = System.Drawing.Color.Transparent;
            this.panel_bg_middle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_bg_middle.Location = new System.Drawing.Point(0, 0);
            this.panel_bg_middle.Margin = new System.Windows.Forms.Padding(0);
            this.panel_bg_middle.Name = "panel_bg_middle";
            this.panel_bg_middle.Size = new System.Drawing.Size(253, 36);
            this.panel_bg_middle.TabIndex = 1;
            this.panel_bg_middle.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_bg_middle_Paint);
            this.panel_bg_middle.SizeChanged += new System.EventHandler(this.panel_bg_middle_SizeChanged);
            // 
            // panel_bg_right
            // 
            this.panel_bg_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_bg_right.Location = new System.Drawing.Point(247, 0);
            this.panel_bg_right.Name = "panel_bg_right";
            this.panel_bg_right.Size = new System.Drawing.Size(6, 36);
            this.panel_bg_right.TabIndex = 2;
            this.panel_bg_right.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_bg_right_Paint);
            // 
            // uc_common_textbox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_bg_right);
            this.Controls.Add(this.panel_bg_middle);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "uc_common_textbox";
            this.Size = new System.Drawing.Size(253, 36);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel_bg_middle;
        private System.Windows.Forms.Panel panel_bg_right;
    }
}
