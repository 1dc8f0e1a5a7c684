namespace Dallera.Product.GalteTiaTheme.Controls
{
    partial class uc_phone_backgroundImgae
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
            this.panel_preview_tip = new System.Windows.Forms.Panel();
            this.uc_btn_refresh = new uc_common_button();
            this.panel_View = new System.Windows.Forms.Panel();
            this.pic_app_store = new System.Windows.Forms.PictureBox();
            this.label_app_store = new System.Windows.Forms.Label();
            this.pic_theme = new System.Windows.Forms.PictureBox();
            this.label_theme = new System.Windows.Forms.Label();
            this.pic_image_library = new System.Windows.Forms.PictureBox();
            this.label_image_library = new System.Windows.Forms.Label();
            this.pic_camera = new System.Windows.Forms.PictureBox();
            this.lable_camera = new System.Windows.Forms.Label();
            this.pic_preview_image = new System.Windows.Forms.PictureBox();
            this.label_view_title = new System.Windows.Forms.Label();
            this.panel_spliter = new System.Windows.Forms.Panel();
            this.pic_coll = new System.Windows.Forms.PictureBox();
            this.panel_show_Image = new System.Windows.Forms.Panel();
            this.panel_background_image = new System.Windows.Forms.Panel();
            this.pic_Selected_Image = new System.Windows.Forms.PictureBox();
            this.panel_edit_title = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.uc_btn_select_wall = new uc_common_button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_preview.SuspendLayout();
            this.panel_preview_tip.SuspendLayout();
            this.panel_View.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_app_store)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_theme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_image_library)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_camera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_preview_image)).BeginInit();
            this.panel_spliter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_coll)).BeginInit();
            this.panel_show_Image.SuspendLayout();
            this.panel_background_image.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Selected_Image)).BeginInit();
            this.panel_edit_title.SuspendLayout();
            this.panel_bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_preview
            // 
            this.panel_preview.Controls.Add(this.panel_preview_tip);
            this.panel_preview.Controls.Add(this.panel_View);
            this.panel_preview.Controls.Add(this.label_view_title);
            this.panel_preview.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_preview.Location = new System.Drawing.Point(515, 0);
            this.panel_preview.Name = "panel_preview";
            this.panel_preview.Size = new System.Drawing.Size(300, 568);
            this.panel_preview.TabIndex = 0;
            // 
            // panel_preview_tip
            // 
            this.panel_preview_tip.Controls.Add(this.uc_btn_refresh);
            this.panel_preview_tip.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_preview_tip.Location = new System.Drawing.Point(0, 533);
            this.panel_preview_tip.Name = "panel_preview_tip";
            this.panel_preview_tip.Size = new System.Drawing.Size(300, 34);
            this.panel_preview_tip.TabIndex = 2;
            this.panel_preview_tip.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_preview_tip_Paint);
            // 
            // uc_btn_refresh
            // 
            this.uc_btn_refresh.BackColor = System.Drawing.Color.Transparent;
            this.uc_btn_refresh.ButtinText = "  ";
            this.uc_btn_refresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uc_btn_refresh.HoverImage = null;
            this.uc_btn_refresh.Location = new System.Drawing.Point(142, 6);
            this.uc_btn_refresh.Name = "uc_btn_refresh";
            this.uc_btn_refresh.NormalImage = null;
            this.uc_btn_refresh.PressImage = null;
            this.uc_btn_refresh.Size = new System.Drawing.Size(16, 16);
            this.uc_btn_refresh.TabIndex = 0;
            // 
            // panel_View
            // 
            this.panel_View.Controls.Add(this.pic_app_store);
            this.panel_View.Controls.Add(this.label_app_store);
            this.panel_View.Controls.Add(this.pic_theme);
            this.panel_View.Controls.Add(this.label_theme);
            this.panel_View.Controls.Add(this.pic_image_library);
            this.panel_View.Controls.Add(this.label_image_library);
            this.panel_View.Controls.Add(this.pic_camera);
            this.panel_View.Controls.Add(this.lable_camera);
            this.panel_View.Controls.Add(this.pic_preview_image);
            this.panel_View.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_View.Location = new System.Drawing.Point(0, 33);
            this.panel_View.Margin = new System.Windows.Forms.Padding(0);
            this.panel_View.Name = "panel_View";
            this.panel_View.Size = new System.Drawing.Size(300, 500);
            this.panel_View.TabIndex = 1;
            // 
            // pic_app_store
            // 
            this.pic_app_store.BackColor = System.Drawing.Color.Transparent;
            this.pic_app_store.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pic_app_store.Location = new System.Drawing.Point(236, 326);
            this.pic_app_store.Margin = new System.Windows.Forms.Padding(0);
            this.pic_app_store.Name = "pic_app_store";
            this.pic_app_store.Size = new System.Drawing.Size(56, 56);
            this.pic_app_store.TabIndex = 8;
            this.pic_app_store.TabStop = false;
            // 
            // label_app_store
            // 
            this.label_app_store.BackColor = System.Drawing.Color.Transparent;
            this.label_app_store.Font = new System.Drawing.Font("宋体", 8F);
            this.label_app_store.ForeColor = System.Drawing.Color.White;
            this.label_app_store.Location = new System.Drawing.Point(238, 390);
            this.label_app_store.Name = "label_app_store";
            this.label_app_store.Size = new System.Drawing.Size(56, 13);
            this.label_app_store.TabIndex = 7;
            this.label_app_store.Text = "应用超市";
            this.label_app_store.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pic_theme
            // 
            this.pic_theme.BackColor = System.Drawing.Color.Transparent;
            this.pic_theme.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pic_theme.Location = new System.Drawing.Point(160, 326);
            this.pic_theme.Margin = new System.Windows.Forms.Padding(0);
            this.pic_theme.Name = "pic_theme";
            this.pic_theme.Size = new System.Drawing.Size(56, 56);
            this.pic_theme.TabIndex = 6;
            this.pic_theme.TabStop = false;
            // 
            // label_theme
            // 
            this.label_theme.BackColor = System.Drawing.Color.Transparent;
            this.label_theme.Font = new System.Drawing.Font("宋体", 8F);
            this.label_theme.ForeColor = System.Drawing.Color.White;
            this.label_theme.Location = new System.Drawing.Point(162, 390);
            this.label_theme.Name = "label_theme";
            this.label_theme.Size = new System.Drawing.Size(56, 13);
            this.label_theme.TabIndex = 5;
            this.label_theme.Text = "百变主题";
            this.label_theme.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pic_image_library
            // 
            this.pic_image_library.BackColor = System.Drawing.Color.Transparent;
            this.pic_image_library.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pic_image_library.Location = new System.Drawing.Point(84, 326);
            this.pic_image_library.Margin = new System.Windows.Forms.Padding(0);
            this.pic_image_library.Name = "pic_image_library";
            this.pic_image_library.Size = new System.Drawing.Size(56, 56);
            this.pic_image_library.TabIndex = 4;
            this.pic_image_library.TabStop = false;
            // 
            // label_image_library
            // 
            this.label_image_library.BackColor = System.Drawing.Color.Transparent;
            this.label_image_library.Font = new System.Drawing.Font("宋体", 8F);
            this.label_image_library.ForeColor = System.Drawing.Color.White;
            this.label_image_library.Location = new System.Drawing.Point(86, 390);
            this.label_image_library.Name = "label_image_library";
            this.label_image_library.Size = new System.Drawing.Size(56, 13);
            this.label_image_library.TabIndex = 3;
            this.label_image_library.Text = "图库";
            this.label_image_library.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pic_camera
            // 
            this.pic_camera.BackColor = System.Drawing.Color.Transparent;
            this.pic_camera.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pic_camera.Location = new System.Drawing.Point(8, 326);
            this.pic_camera.Margin = new System.Windows.Forms.Padding(0);
            this.pic_camera.Name = "pic_camera";
            this.pic_camera.Size = new System.Drawing.Size(56, 56);
            this.pic_camera.TabIndex = 2;
            this.pic_camera.TabStop = false;
            // 
            // lable_camera
            // 
            this.lable_camera.BackColor = System.Drawing.Color.Transparent;
            this.lable_camera.Font = new System.Drawing.Font("宋体", 8F);
            this.lable_camera.ForeColor = System.Drawing.Color.White;
            this.lable_camera.Location = new System.Drawing.Point(10, 390);
            this.lable_camera.Name = "lable_camera";
            this.lable_camera.Size = new System.Drawing.Size(56, 13);
            this.lable_camera.TabIndex = 1;
            this.lable_camera.Text = "相机";
            this.lable_camera.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pic_preview_image
            // 
            this.pic_preview_image.BackColor = System.Drawing.Color.Transparent;
            this.pic_preview_image.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_preview_image.Location = new System.Drawing.Point(0, 0);
            this.pic_preview_image.Margin = new System.Windows.Forms.Padding(0);
            this.pic_preview_image.Name = "pic_preview_image";
            this.pic_preview_image.Size = new System.Drawing.Size(300, 500);
            this.pic_preview_image.TabIndex = 0;
            this.pic_preview_image.TabStop = false;
            this.pic_preview_image.BackgroundImageChanged += new System.EventHandler(this.pic_preview_image_BackgroundImageChanged);
            // 
            // label_view_title
            // 
            this.label_view_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_view_title.Location = new System.Drawing.Point(0, 0);
            this.label_view_title.Margin = new System.Windows.Forms.Padding(0);
            this.label_view_title.Name = "label_view_title";
            this.label_view_title.Size = new System.Drawing.Size(300, 33);
            this.label_view_title.TabIndex = 0;
            this.label_view_title.Text = "预览效果";
            this.label_view_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_view_title.Paint += new System.Windows.Forms.PaintEventHandler(this.label_view_title_Paint);
            // 
            // panel_spliter
            // 
            this.panel_spliter.BackColor = System.Drawing.Color.FromArgb(214, 214, 214);
            this.panel_spliter.Controls.Add(this.pic_coll);
            this.panel_spliter.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_spliter.Location = new System.Drawing.Point(509, 0);
            this.panel_spliter.Name = "panel_spliter";
            this.panel_spliter.Size = new System.Drawing.Size(6, 568);
            this.panel_spliter.TabIndex = 1;
            this.panel_spliter.SizeChanged += new System.EventHandler(this.panel_spliter_SizeChanged);
            // 
            // pic_coll
            // 
            this.pic_coll.Location = new System.Drawing.Point(0, 235);
            this.pic_coll.Name = "pic_coll";
            this.pic_coll.Size = new System.Drawing.Size(6, 99);
            this.pic_coll.TabIndex = 0;
            this.pic_coll.TabStop = false;
            this.pic_coll.Click += new System.EventHandler(this.pic_coll_Click);
            // 
            // panel_show_Image
            // 
            this.panel_show_Image.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel_show_Image.Controls.Add(this.panel_background_image);
            this.panel_show_Image.Controls.Add(this.panel_edit_title);
            this.panel_show_Image.Controls.Add(this.panel_bottom);
            this.panel_show_Image.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_show_Image.Location = new System.Drawing.Point(0, 0);
            this.panel_show_Image.Name = "panel_show_Image";
            this.panel_show_Image.Size = new System.Drawing.Size(509, 568);
            this.panel_show_Image.TabIndex = 2;
            // 
            // panel_background_image
            // 
            this.panel_background_image.AllowDrop = true;
            this.panel_background_image.AutoScroll = true;
            this.panel_background_image.Controls.Add(this.pic_Selected_Image);
            this.panel_background_image.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_background_image.Location = new System.Drawing.Point(0, 33);
            this.panel_background_image.Margin = new System.Windows.Forms.Padding(0);
            this.panel_background_image.Name = "panel_background_image";
            this.panel_background_image.Size = new System.Drawing.Size(509, 465);
            this.panel_background_image.TabIndex = 11;
            this.panel_background_image.DragOver += new System.Windows.Forms.DragEventHandler(this.panel_background_image_DragOver);
            this.panel_background_image.DragDrop += new System.Windows.Forms.DragEventHandler(this.panel_background_image_DragDrop);
            // 
            // pic_Selected_Image
            // 
            this.pic_Selected_Image.Location = new System.Drawing.Point(0, 3);
            this.pic_Selected_Image.Margin = new System.Windows.Forms.Padding(0);
            this.pic_Selected_Image.Name = "pic_Selected_Image";
            this.pic_Selected_Image.Size = new System.Drawing.Size(200, 200);
            this.pic_Selected_Image.TabIndex = 0;
            this.pic_Selected_Image.TabStop = false;
            // 
            // panel_edit_title
            // 
            this.panel_edit_title.Controls.Add(this.label2);
            this.panel_edit_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_edit_title.Location = new System.Drawing.Point(0, 0);
            this.panel_edit_title.Name = "panel_edit_title";
            this.panel_edit_title.Size = new System.Drawing.Size(509, 33);
            this.panel_edit_title.TabIndex = 10;
            this.panel_edit_title.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_edit_title_Paint);
            this.panel_edit_title.SizeChanged += new System.EventHandler(this.panel_edit_title_SizeChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(228, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "编辑窗口";
            // 
            // panel_bottom
            // 
            this.panel_bottom.Controls.Add(this.uc_btn_select_wall);
            this.panel_bottom.Controls.Add(this.label1);
            this.panel_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_bottom.Location = new System.Drawing.Point(0, 498);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(509, 70);
            this.panel_bottom.TabIndex = 6;
            // 
            // uc_btn_select_wall
            // 
            this.uc_btn_select_wall.ButtinText = "选择壁纸";
            this.uc_btn_select_wall.ForeColor = System.Drawing.Color.White;
            this.uc_btn_select_wall.HoverImage = null;
            this.uc_btn_select_wall.Location = new System.Drawing.Point(21, 15);
            this.uc_btn_select_wall.Margin = new System.Windows.Forms.Padding(0);
            this.uc_btn_select_wall.Name = "uc_btn_select_wall";
            this.uc_btn_select_wall.NormalImage = null;
            this.uc_btn_select_wall.PressImage = null;
            this.uc_btn_select_wall.Size = new System.Drawing.Size(108, 35);
            this.uc_btn_select_wall.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(142, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "label1";
            // 
            // uc_phone_backgroundImgae
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_show_Image);
            this.Controls.Add(this.panel_spliter);
            this.Controls.Add(this.panel_preview);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "uc_phone_backgroundImgae";
            this.Size = new System.Drawing.Size(815, 568);
            this.Load += new System.EventHandler(this.uc_phone_backgroundImgae_Load);
            this.panel_preview.ResumeLayout(false);
            this.panel_preview_tip.ResumeLayout(false);
            this.panel_View.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_app_store)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_theme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_image_library)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_camera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_preview_image)).EndInit();
            this.panel_spliter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_coll)).EndInit();
            this.panel_show_Image.ResumeLayout(false);
            this.panel_background_image.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Selected_Image)).EndInit();
            this.panel_edit_title.ResumeLayout(false);
            this.panel_edit_title.PerformLayout();
            this.panel_bottom.ResumeLayout(false);
            this.panel_bottom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_preview;
        private System.Windows.Forms.Panel panel_spliter;
        private System.Windows.Forms.Panel panel_show_Image;
        private System.Windows.Forms.Label label_view_title;
        private System.Windows.Forms.Panel panel_View;
        private System.Windows.Forms.PictureBox pic_preview_image;
        private System.Windows.Forms.Label lable_camera;
        private System.Windows.Forms.PictureBox pic_camera;
        private System.Windows.Forms.PictureBox pic_image_library;
        private System.Windows.Forms.Label label_image_library;
        private System.Windows.Forms.PictureBox pic_theme;
        private System.Windows.Forms.Label label_theme;
        private System.Windows.Forms.PictureBox pic_app_store;
        private System.Windows.Forms.Label label_app_store;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pic_coll;
        private System.Windows.Forms.Panel panel_preview_tip;
        private uc_common_button uc_btn_refresh;
        private uc_common_button uc_btn_select_wall;
        private System.Windows.Forms.Panel panel_bottom;
        private System.Windows.Forms.Panel panel_background_image;
        private System.Windows.Forms.PictureBox pic_Selected_Image;
        private System.Windows.Forms.Panel panel_edit_title;
        private System.Windows.Forms.Label label2;
    }
}
