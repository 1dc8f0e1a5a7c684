namespace Dallera.Product.GalteTiaTheme.Controls
{
    partial class uc_icon_list_item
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.label_name = new System.Windows.Forms.Label();
            this.panel_icon_show = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // label_name
            // 
            this.label_name.BackColor = System.Drawing.Color.Transparent;
            this.label_name.Location = new System.Drawing.Point(10, 116);
            this.label_name.Margin = new System.Windows.Forms.Padding(0);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(100, 31);
            this.label_name.TabIndex = 2;
            this.label_name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_icon_show
            // 
            this.panel_icon_show.AllowDrop = true;
            this.panel_icon_show.BackColor = System.Drawing.Color.Transparent;
            this.panel_icon_show.Location = new System.Drawing.Point(10, 9);
            this.panel_icon_show.Margin = new System.Windows.Forms.Padding(0);
            this.panel_icon_show.Name = "panel_icon_show";
            this.panel_icon_show.Size = new System.Drawing.Size(100, 100);
            this.panel_icon_show.TabIndex = 3;
            this.panel_icon_show.DragOver += new System.Windows.Forms.DragEventHandler(this.panel_icon_show_DragOver);
            this.panel_icon_show.DragDrop += new System.Windows.Forms.DragEventHandler(this.panel_icon_show_DragDrop);
            // 
            // uc_icon_list_item
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel_icon_show);
            this.Controls.Add(this.label_name);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "uc_icon_list_item";
            this.Size = new System.Drawing.Size(120, 156);
            this.Load += new System.EventHandler(this.uc_icon_list_item_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.uc_icon_list_item_Paint);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.Panel panel_icon_show;
    }
}
