namespace Dallera.Product.GalteTiaTheme
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Controls;

    public partial class frm_main : Form
    {

        #region Designer
        private const int WM_NCHITTEST = 0x84;
        private const int HTLEFT = 10;
        private const int HTRIGHT = 11;
        private const int HTTOP = 12;
        private const int HTTOPLEFT = 13;
        private const int HTTOPRIGHT = 14;
        private const int HTBOTTOM = 15;
        private const int HTBOTTOMLEFT = 16;
        private const int HTBOTTOMRIGHT = 17;

        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel_title;
        private System.Windows.Forms.Panel panel_menu;
        private System.Windows.Forms.Panel panel_main;
        private System.Windows.Forms.Label label2;
        private uc_logo_menu_button Btn_CreateNew;
        private uc_logo_menu_button BtnOpen;
        private uc_logo_menu_button Btn_Pack;
        private uc_logo_menu_button btn_unpack;

        private uc_logo_menu_button BtnSaveAs;

        private PictureBox pic_menu_line;
        private PictureBox pic_menu_line_two;
        private uc_system_button uc_system_min;
        private uc_system_button uc_system_max;
        private uc_system_button uc_system_close;
        private Panel panel_main_container;
        private uc_logo_menu_button btn_design_template;
        private uc_logo_menu_button btn_theme_paradigm;
        private uc_logo_menu_button btn_about;
        private Label label_line_left;
        private Label label_line_right;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_main));
            this.panel_title = new System.Windows.Forms.Panel();
            this.label_line_right = new System.Windows.Forms.Label();
            this.label_line_left = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_menu = new System.Windows.Forms.Panel();
            this.pic_menu_line_two = new System.Windows.Forms.PictureBox();
            this.pic_menu_line = new System.Windows.Forms.PictureBox();
            this.panel_main = new System.Windows.Forms.Panel();
            this.panel_main_container = new System.Windows.Forms.Panel();
            this.btn_design_template = new uc_logo_menu_button();
            this.btn_theme_paradigm = new uc_logo_menu_button();
            this.btn_about = new uc_logo_menu_button();
            this.btn_unpack = new uc_logo_menu_button();
            this.Btn_Pack = new uc_logo_menu_button();
            this.BtnSaveAs = new uc_logo_menu_button();
            this.BtnOpen = new uc_logo_menu_button();
            this.Btn_CreateNew = new uc_logo_menu_button();
            this.uc_system_close = new uc_system_button();
            this.uc_system_max = new uc_system_button();
            this.uc_system_min = new uc_system_button();
            this.panel_title.SuspendLayout();
            this.panel_menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_menu_line_two)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_menu_line)).BeginInit();
            this.panel_main_container.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_title
            // 
            this.panel_title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(185)))), ((int)(((byte)(188)))));
            this.panel_title.Controls.Add(this.label2);
            this.panel_title.Controls.Add(this.label_line_right);
            this.panel_title.Controls.Add(this.label_line_left);
            this.panel_title.Controls.Add(this.uc_system_close);
            this.panel_title.Controls.Add(this.uc_system_max);
            this.panel_title.Controls.Add(this.uc_system_min);
            this.panel_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_title.Location = new System.Drawing.Point(1, 1);
            this.panel_title.Margin = new System.Windows.Forms.Padding(0);
            this.panel_title.Name = "panel_title";
            this.panel_title.Size = new System.Drawing.Size(1022, 24);
            this.panel_title.TabIndex = 2;
            this.panel_title.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_title_Paint);
            this.panel_title.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel_title_MouseDoubleClick);
            this.panel_title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_title_MouseDown);
            this.panel_title.SizeChanged += new System.EventHandler(this.panel_title_SizeChanged);
            // 
            // label_line_right
            // 
            this.label_line_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_line_right.Location = new System.Drawing.Point(1021, 0);
            this.label_line_right.Name = "label_line_right";
            this.label_line_right.Size = new System.Drawing.Size(1, 24);
            this.label_line_right.TabIndex = 8;
            // 
            // label_line_left
            // 
            this.label_line_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_line_left.Location = new System.Drawing.Point(0, 0);
            this.label_line_left.Margin = new System.Windows.Forms.Padding(0);
            this.label_line_left.Name = "label_line_left";
            this.label_line_left.Size = new System.Drawing.Size(1, 24);
            this.label_line_left.TabIndex = 7;
            this.label_line_left.Text = "label1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(6, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "乐蛙主题制作工具";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label2_MouseDown);
            // 
            // panel_menu
            // 
            this.panel_menu.Controls.Add(this.btn_design_template);
            this.panel_menu.Controls.Add(this.btn_theme_paradigm);
            this.panel_menu.Controls.Add(this.btn_about);
            this.panel_menu.Controls.Add(this.pic_menu_line_two);
            this.panel_menu.Controls.Add(this.pic_menu_line);
            this.panel_menu.Controls.Add(this.btn_unpack);
            this.panel_menu.Controls.Add(this.Btn_Pack);
            this.panel_menu.Controls.Add(this.BtnSaveAs);
            this.panel_menu.Controls.Add(this.BtnOpen);
            this.panel_menu.Controls.Add(this.Btn_CreateNew);
            this.panel_menu.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_menu.Location = new System.Drawing.Point(1, 25);
            this.panel_menu.Margin = new System.Windows.Forms.Padding(0);
            this.panel_menu.Name = "panel_menu";
            this.panel_menu.Size = new System.Drawing.Size(1022, 71);
            this.panel_menu.TabIndex = 3;
            this.panel_menu.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_menu_Paint);
            // 
            // pic_menu_line_two
            // 
            this.pic_menu_line_two.BackColor = System.Drawing.Color.Transparent;
            this.pic_menu_line_two.Location = new System.Drawing.Point(464, 16);
            this.pic_menu_line_two.Name = "pic_menu_line_two";
            this.pic_menu_line_two.Size = new System.Drawing.Size(2, 39);
            this.pic_menu_line_two.TabIndex = 12;
            this.pic_menu_line_two.TabStop = false;
            // 
            // pic_menu_line
            // 
            this.pic_menu_line.BackColor = System.Drawing.Color.Transparent;
            this.pic_menu_line.Location = new System.Drawing.Point(266, 16);
            this.pic_menu_line.Name = "pic_menu_line";
            this.pic_menu_line.Size = new System.Drawing.Size(2, 39);
            this.pic_menu_line.TabIndex = 0;
            this.pic_menu_line.TabStop = false;
            // 
            // panel_main
            // 
            this.panel_main.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(245)))));
            this.panel_main.Location = new System.Drawing.Point(1, 0);
            this.panel_main.Margin = new System.Windows.Forms.Padding(0);
            this.panel_main.Name = "panel_main";
            this.panel_main.Size = new System.Drawing.Size(1022, 568);
            this.panel_main.TabIndex = 4;
            this.panel_main.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_main_Paint);
            // 
            // panel_main_container
            // 
            this.panel_main_container.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(185)))), ((int)(((byte)(188)))));
            this.panel_main_container.Controls.Add(this.panel_main);
            this.panel_main_container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_main_container.Location = new System.Drawing.Point(1, 96);
            this.panel_main_container.Name = "panel_main_container";
            this.panel_main_container.Size = new System.Drawing.Size(1022, 566);
            this.panel_main_container.TabIndex = 0;
            this.panel_main_container.SizeChanged += new System.EventHandler(this.panel_main_container_SizeChanged);
            // 
            // btn_design_template
            // 
            this.btn_design_template.BackColor = System.Drawing.Color.Transparent;
            this.btn_design_template.ButtonHoverImage = null;
            this.btn_design_template.ButtonImage = null;
            this.btn_design_template.ButtonPressImage = null;
            this.btn_design_template.ButtonText = "设计模板";
            this.btn_design_template.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_design_template.Location = new System.Drawing.Point(510, 0);
            this.btn_design_template.Margin = new System.Windows.Forms.Padding(0);
            this.btn_design_template.Name = "btn_design_template";
            this.btn_design_template.Size = new System.Drawing.Size(55, 71);
            this.btn_design_template.TabIndex = 15;
            // 
            // btn_theme_paradigm
            // 
            this.btn_theme_paradigm.BackColor = System.Drawing.Color.Transparent;
            this.btn_theme_paradigm.ButtonHoverImage = null;
            this.btn_theme_paradigm.ButtonImage = null;
            this.btn_theme_paradigm.ButtonPressImage = null;
            this.btn_theme_paradigm.ButtonText = "主题范例";
            this.btn_theme_paradigm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_theme_paradigm.Location = new System.Drawing.Point(594, 0);
            this.btn_theme_paradigm.Margin = new System.Windows.Forms.Padding(0);
            this.btn_theme_paradigm.Name = "btn_theme_paradigm";
            this.btn_theme_paradigm.Size = new System.Drawing.Size(55, 71);
            this.btn_theme_paradigm.TabIndex = 14;
            // 
            // btn_about
            // 
            this.btn_about.BackColor = System.Drawing.Color.Transparent;
            this.btn_about.ButtonHoverImage = null;
            this.btn_about.ButtonImage = null;
            this.btn_about.ButtonPressImage = null;
            this.btn_about.ButtonText = "关于";
            this.btn_about.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_about.Location = new System.Drawing.Point(675, 0);
            this.btn_about.Margin = new System.Windows.Forms.Padding(0);
            this.btn_about.Name = "btn_about";
            this.btn_about.Size = new System.Drawing.Size(55, 71);
            this.btn_about.TabIndex = 13;
            // 
            // btn_unpack
            // 
            this.btn_unpack.BackColor = System.Drawing.Color.Transparent;
            this.btn_unpack.ButtonHoverImage = null;
            this.btn_unpack.ButtonImage = null;
            this.btn_unpack.ButtonPressImage = null;
            this.btn_unpack.ButtonText = "解包";
            this.btn_unpack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_unpack.Location = new System.Drawing.Point(379, 0);
            this.btn_unpack.Margin = new System.Windows.Forms.Padding(0);
            this.btn_unpack.Name = "btn_unpack";
            this.btn_unpack.Size = new System.Drawing.Size(55, 71);
            this.btn_unpack.TabIndex = 11;
            // 
            // Btn_Pack
            // 
            this.Btn_Pack.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Pack.ButtonHoverImage = null;
            this.Btn_Pack.ButtonImage = null;
            this.Btn_Pack.ButtonPressImage = null;
            this.Btn_Pack.ButtonText = "打包";
            this.Btn_Pack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Pack.Location = new System.Drawing.Point(298, 0);
            this.Btn_Pack.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_Pack.Name = "Btn_Pack";
            this.Btn_Pack.Size = new System.Drawing.Size(55, 71);
            this.Btn_Pack.TabIndex = 10;
            // 
            // BtnSaveAs
            // 
            this.BtnSaveAs.BackColor = System.Drawing.Color.Transparent;
            this.BtnSaveAs.ButtonHoverImage = null;
            this.BtnSaveAs.ButtonImage = null;
            this.BtnSaveAs.ButtonPressImage = null;
            this.BtnSaveAs.ButtonText = "另存为";
            this.BtnSaveAs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnSaveAs.Location = new System.Drawing.Point(175, 0);
            this.BtnSaveAs.Margin = new System.Windows.Forms.Padding(0);
            this.BtnSaveAs.Name = "BtnSaveAs";
            this.BtnSaveAs.Size = new System.Drawing.Size(55, 71);
            this.BtnSaveAs.TabIndex = 9;
            // 
            // BtnOpen
            // 
            this.BtnOpen.BackColor = System.Drawing.Color.Transparent;
            this.BtnOpen.ButtonHoverImage = null;
            this.BtnOpen.ButtonImage = null;
            this.BtnOpen.ButtonPressImage = null;
            this.BtnOpen.ButtonText = "打开";
            this.BtnOpen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOpen.Location = new System.Drawing.Point(105, 0);
            this.BtnOpen.Margin = new System.Windows.Forms.Padding(0);
            this.BtnOpen.Name = "BtnOpen";
            this.BtnOpen.Size = new System.Drawing.Size(55, 71);
            this.BtnOpen.TabIndex = 8;
            // 
            // Btn_CreateNew
            // 
            this.Btn_CreateNew.BackColor = System.Drawing.Color.Transparent;
            this.Btn_CreateNew.ButtonHoverImage = null;
            this.Btn_CreateNew.ButtonImage = null;
            this.Btn_CreateNew.ButtonPressImage = null;
            this.Btn_CreateNew.ButtonText = "新建";
            this.Btn_CreateNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_CreateNew.Location = new System.Drawing.Point(32, 0);
            this.Btn_CreateNew.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_CreateNew.Name = "Btn_CreateNew";
            this.Btn_CreateNew.Size = new System.Drawing.Size(55, 71);
            this.Btn_CreateNew.TabIndex = 7;
            // 
            // uc_system_close
            // 
            this.uc_system_close.BackColor = System.Drawing.Color.Transparent;
            this.uc_system_close.FlatAppearance.BorderSize = 0;
            this.uc_system_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uc_system_close.HoverButtonImage = null;
            this.uc_system_close.Location = new System.Drawing.Point(989, 1);
            this.uc_system_close.Name = "uc_system_close";
            this.uc_system_close.NormalButtonImage = null;
            this.uc_system_close.PressButtonImage = null;
            this.uc_system_close.Size = new System.Drawing.Size(30, 24);
            this.uc_system_close.TabIndex = 6;
            this.uc_system_close.UseVisualStyleBackColor = false;
            // 
            // uc_system_max
            // 
            this.uc_system_max.BackColor = System.Drawing.Color.Transparent;
            this.uc_system_max.FlatAppearance.BorderSize = 0;
            this.uc_system_max.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uc_system_max.HoverButtonImage = null;
            this.uc_system_max.Location = new System.Drawing.Point(955, 1);
            this.uc_system_max.Name = "uc_system_max";
            this.uc_system_max.NormalButtonImage = null;
            this.uc_system_max.PressButtonImage = null;
            this.uc_system_max.Size = new System.Drawing.Size(30, 24);
            this.uc_system_max.TabIndex = 5;
            this.uc_system_max.UseVisualStyleBackColor = false;
            // 
            // uc_system_min
            // 
            this.uc_system_min.BackColor = System.Drawing.Color.Transparent;
            this.uc_system_min.FlatAppearance.BorderSize = 0;
            this.uc_system_min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uc_system_min.HoverButtonImage = null;
            this.uc_system_min.Location = new System.Drawing.Point(924, 1);
            this.uc_system_min.Name = "uc_system_min";
            this.uc_system_min.NormalButtonImage = null;
            this.uc_system_min.PressButtonImage = null;
            this.uc_system_min.Size = new System.Drawing.Size(30, 23);
            this.uc_system_min.TabIndex = 4;
            this.uc_system_min.UseVisualStyleBackColor = false;
            // 
            // frm_main
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(185)))), ((int)(((byte)(188)))));
            this.ClientSize = new System.Drawing.Size(1024, 663);
            this.Controls.Add(this.panel_main_container);
            this.Controls.Add(this.panel_menu);
            this.Controls.Add(this.panel_title);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1024, 663);
            this.Name = "frm_main";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "乐蛙主题制作工具";
            this.Load += new System.EventHandler(this.frm_main_Load);
            this.Move += new System.EventHandler(this.frm_main_Move);
            this.panel_title.ResumeLayout(false);
            this.panel_title.PerformLayout();
            this.panel_menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_menu_line_two)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_menu_line)).EndInit();
            this.panel_main_container.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
