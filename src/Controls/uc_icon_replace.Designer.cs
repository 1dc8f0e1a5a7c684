namespace Dallera.Product.GalteTiaTheme.Controls
{
    partial class uc_icon_replace
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The child controls are disposed here, on the thread that owns them. Disposing one
            // takes it out of Controls, so a copy of the list is walked.
            if (disposing)
            {
                foreach (System.Windows.Forms.Control c in new System.Collections.ArrayList(this.Controls))
                {
                    c.Dispose();
                }
                System.GC.Collect();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.panel_preview = new System.Windows.Forms.Panel();
            this.panel_pages = new System.Windows.Forms.Panel();
            this.panel_View = new System.Windows.Forms.Panel();
            this.pic_preview_image = new System.Windows.Forms.PictureBox();
            this.label_preview_title = new System.Windows.Forms.Label();
            this.panel_spliter = new System.Windows.Forms.Panel();
            this.pic_coll = new System.Windows.Forms.PictureBox();
            this.panel_display_icons = new System.Windows.Forms.Panel();
            this.panel_icon_box = new System.Windows.Forms.Panel();
            this.panel_icon_list = new System.Windows.Forms.Panel();
            this.pic_icon_wall = new System.Windows.Forms.PictureBox();
            this.label_top = new System.Windows.Forms.Label();
            this.page_three = new uc_common_button();
            this.page_two = new uc_common_button();
            this.page_one = new uc_common_button();
            this.uc_btn_refresh = new uc_common_button();
            this.panel_preview.SuspendLayout();
            this.panel_pages.SuspendLayout();
            this.panel_View.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_preview_image)).BeginInit();
            this.panel_spliter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_coll)).BeginInit();
            this.panel_display_icons.SuspendLayout();
            this.panel_icon_box.SuspendLayout();
            this.panel_icon_list.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_icon_wall)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_preview
            // 
            this.panel_preview.Controls.Add(this.panel_pages);
            this.panel_preview.Controls.Add(this.panel_View);
            this.panel_preview.Controls.Add(this.label_preview_title);
            this.panel_preview.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_preview.Location = new System.Drawing.Point(515, 0);
            this.panel_preview.Name = "panel_preview";
            this.panel_preview.Size = new System.Drawing.Size(300, 568);
            this.panel_preview.TabIndex = 0;
            // 
            // panel_pages
            // 
            this.panel_pages.Controls.Add(this.page_three);
            this.panel_pages.Controls.Add(this.page_two);
            this.panel_pages.Controls.Add(this.page_one);
            this.panel_pages.Controls.Add(this.uc_btn_refresh);
            this.panel_pages.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_pages.Location = new System.Drawing.Point(0, 534);
            this.panel_pages.Name = "panel_pages";
            this.panel_pages.Size = new System.Drawing.Size(300, 34);
            this.panel_pages.TabIndex = 2;
            this.panel_pages.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_pages_Paint);
            // 
            // panel_View
            // 
            this.panel_View.Controls.Add(this.pic_preview_image);
            this.panel_View.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_View.Location = new System.Drawing.Point(0, 34);
            this.panel_View.Name = "panel_View";
            this.panel_View.Size = new System.Drawing.Size(300, 500);
            this.panel_View.TabIndex = 1;
            // 
            // pic_preview_image
            // 
            this.pic_preview_image.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_preview_image.Location = new System.Drawing.Point(0, 0);
            this.pic_preview_image.Margin = new System.Windows.Forms.Padding(0);
            this.pic_preview_image.Name = "pic_preview_image";
            this.pic_preview_image.Size = new System.Drawing.Size(300, 500);
            this.pic_preview_image.TabIndex = 0;
            this.pic_preview_image.TabStop = false;
            // 
            // label_preview_title
            // 
            this.label_preview_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_preview_title.Location = new System.Drawing.Point(0, 0);
            this.label_preview_title.Margin = new System.Windows.Forms.Padding(0);
            this.label_preview_title.Name = "label_preview_title";
            this.label_preview_title.Size = new System.Drawing.Size(300, 34);
            this.label_preview_title.TabIndex = 0;
            this.label_preview_title.Text = "预览效果";
            this.label_preview_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_preview_title.Paint += new System.Windows.Forms.PaintEventHandler(this.label_preview_title_Paint);
            // 
            // panel_spliter
            // 
            this.panel_spliter.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.panel_spliter.Controls.Add(this.pic_coll);
            this.panel_spliter.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_spliter.Location = new System.Drawing.Point(509, 0);
            this.panel_spliter.Margin = new System.Windows.Forms.Padding(0);
            this.panel_spliter.Name = "panel_spliter";
            this.panel_spliter.Size = new System.Drawing.Size(6, 568);
            this.panel_spliter.TabIndex = 2;
            this.panel_spliter.SizeChanged += new System.EventHandler(this.panel_spliter_SizeChanged);
            // 
            // pic_coll
            // 
            this.pic_coll.Location = new System.Drawing.Point(0, 235);
            this.pic_coll.Name = "pic_coll";
            this.pic_coll.Size = new System.Drawing.Size(6, 99);
            this.pic_coll.TabIndex = 1;
            this.pic_coll.TabStop = false;
            this.pic_coll.Click += new System.EventHandler(this.pic_coll_Click);
            // 
            // panel_display_icons
            // 
            this.panel_display_icons.Controls.Add(this.panel_icon_box);
            this.panel_display_icons.Controls.Add(this.label_top);
            this.panel_display_icons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_display_icons.Location = new System.Drawing.Point(0, 0);
            this.panel_display_icons.Name = "panel_display_icons";
            this.panel_display_icons.Size = new System.Drawing.Size(509, 568);
            this.panel_display_icons.TabIndex = 3;
            // 
            // panel_icon_box
            // 
            this.panel_icon_box.BackColor = System.Drawing.Color.Transparent;
            this.panel_icon_box.Controls.Add(this.panel_icon_list);
            this.panel_icon_box.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_icon_box.Location = new System.Drawing.Point(0, 34);
            this.panel_icon_box.Name = "panel_icon_box";
            this.panel_icon_box.Size = new System.Drawing.Size(509, 534);
            this.panel_icon_box.TabIndex = 2;
            this.panel_icon_box.SizeChanged += new System.EventHandler(this.panel_icon_box_SizeChanged);
            // 
            // panel_icon_list
            // 
            this.panel_icon_list.AutoScroll = true;
            this.panel_icon_list.BackColor = System.Drawing.Color.FromArgb(146, 108, 77);
            this.panel_icon_list.Controls.Add(this.pic_icon_wall);
            this.panel_icon_list.Location = new System.Drawing.Point(0, 0);
            this.panel_icon_list.Margin = new System.Windows.Forms.Padding(0);
            this.panel_icon_list.Name = "panel_icon_list";
            this.panel_icon_list.Size = new System.Drawing.Size(509, 533);
            this.panel_icon_list.TabIndex = 1;
            this.panel_icon_list.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panel_icon_list_Scroll);
            // 
            // pic_icon_wall
            // 
            this.pic_icon_wall.Location = new System.Drawing.Point(0, 0);
            this.pic_icon_wall.Name = "pic_icon_wall";
            this.pic_icon_wall.Size = new System.Drawing.Size(273, 289);
            this.pic_icon_wall.TabIndex = 0;
            this.pic_icon_wall.TabStop = false;
            // 
            // label_top
            // 
            this.label_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_top.Location = new System.Drawing.Point(0, 0);
            this.label_top.Margin = new System.Windows.Forms.Padding(0);
            this.label_top.Name = "label_top";
            this.label_top.Size = new System.Drawing.Size(509, 34);
            this.label_top.TabIndex = 0;
            this.label_top.Text = "图标列表";
            this.label_top.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_top.Paint += new System.Windows.Forms.PaintEventHandler(this.label_top_Paint);
            // 
            // page_three
            // 
            this.page_three.BackColor = System.Drawing.Color.Transparent;
            this.page_three.ButtinText = "  ";
            this.page_three.Cursor = System.Windows.Forms.Cursors.Hand;
            this.page_three.FontSize = null;
            this.page_three.HoverImage = null;
            this.page_three.Location = new System.Drawing.Point(269, 9);
            this.page_three.Name = "page_three";
            this.page_three.NormalImage = null;
            this.page_three.PressImage = null;
            this.page_three.Size = new System.Drawing.Size(9, 9);
            this.page_three.TabIndex = 7;
            // 
            // page_two
            // 
            this.page_two.BackColor = System.Drawing.Color.Transparent;
            this.page_two.ButtinText = "  ";
            this.page_two.Cursor = System.Windows.Forms.Cursors.Hand;
            this.page_two.FontSize = null;
            this.page_two.HoverImage = null;
            this.page_two.Location = new System.Drawing.Point(248, 9);
            this.page_two.Name = "page_two";
            this.page_two.NormalImage = null;
            this.page_two.PressImage = null;
            this.page_two.Size = new System.Drawing.Size(9, 9);
            this.page_two.TabIndex = 6;
            // 
            // page_one
            // 
            this.page_one.BackColor = System.Drawing.Color.Transparent;
            this.page_one.ButtinText = " ";
            this.page_one.Cursor = System.Windows.Forms.Cursors.Hand;
            this.page_one.FontSize = null;
            this.page_one.HoverImage = null;
            this.page_one.Location = new System.Drawing.Point(227, 9);
            this.page_one.Name = "page_one";
            this.page_one.NormalImage = null;
            this.page_one.PressImage = null;
            this.page_one.Size = new System.Drawing.Size(9, 9);
            this.page_one.TabIndex = 5;
            // 
            // uc_btn_refresh
            // 
            this.uc_btn_refresh.BackColor = System.Drawing.Color.Transparent;
            this.uc_btn_refresh.ButtinText = "  ";
            this.uc_btn_refresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uc_btn_refresh.FontSize = null;
            this.uc_btn_refresh.HoverImage = null;
            this.uc_btn_refresh.Location = new System.Drawing.Point(18, 9);
            this.uc_btn_refresh.Name = "uc_btn_refresh";
            this.uc_btn_refresh.NormalImage = null;
            this.uc_btn_refresh.PressImage = null;
            this.uc_btn_refresh.Size = new System.Drawing.Size(16, 16);
            this.uc_btn_refresh.TabIndex = 4;
            // 
            // uc_icon_replace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panel_display_icons);
            this.Controls.Add(this.panel_spliter);
            this.Controls.Add(this.panel_preview);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "uc_icon_replace";
            this.Size = new System.Drawing.Size(815, 568);
            this.Load += new System.EventHandler(this.uc_icon_replace_Load);
            this.panel_preview.ResumeLayout(false);
            this.panel_pages.ResumeLayout(false);
            this.panel_View.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_preview_image)).EndInit();
            this.panel_spliter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_coll)).EndInit();
            this.panel_display_icons.ResumeLayout(false);
            this.panel_icon_box.ResumeLayout(false);
            this.panel_icon_list.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_icon_wall)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_preview;
        private System.Windows.Forms.Panel panel_spliter;
        private System.Windows.Forms.Panel panel_display_icons;
        private System.Windows.Forms.Label label_preview_title;
        private System.Windows.Forms.Label label_top;
        private System.Windows.Forms.Panel panel_View;
        private System.Windows.Forms.PictureBox pic_preview_image;
        private System.Windows.Forms.Panel panel_icon_list;
        private System.Windows.Forms.Panel panel_pages;
        private System.Windows.Forms.Panel panel_icon_box;
        private System.Windows.Forms.PictureBox pic_coll;
        private uc_common_button uc_btn_refresh;
        private uc_common_button page_three;
        private uc_common_button page_two;
        private uc_common_button page_one;
        private System.Windows.Forms.PictureBox pic_icon_wall;
    }
}
