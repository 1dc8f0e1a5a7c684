namespace Dallera.Product.GalteTiaTheme
{
    partial class dialog_pack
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
            this.components = new System.ComponentModel.Container();
            this.timer_pack_process = new System.Windows.Forms.Timer(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.panel_pack = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_open = new Dallera.Product.GalteTiaTheme.Controls.uc_common_button();
            this.btn_bbs = new Dallera.Product.GalteTiaTheme.Controls.uc_common_button();
            this.btn_install = new Dallera.Product.GalteTiaTheme.Controls.uc_common_button();
            this.pic_loading = new System.Windows.Forms.PictureBox();
            this.pic_theme_ico = new System.Windows.Forms.PictureBox();
            this.panel_install = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.install_state = new System.Windows.Forms.PictureBox();
            this.pic_ico = new System.Windows.Forms.PictureBox();
            this.btn_question = new Dallera.Product.GalteTiaTheme.Controls.uc_common_button();
            this.btn_retry = new Dallera.Product.GalteTiaTheme.Controls.uc_common_button();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.uc_system_close = new Dallera.Product.GalteTiaTheme.Controls.uc_system_button();
            this.panel_pack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_loading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_theme_ico)).BeginInit();
            this.panel_install.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.install_state)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ico)).BeginInit();
            this.SuspendLayout();
            // 
            // timer_pack_process
            // 
            this.timer_pack_process.Tick += new System.EventHandler(this.timer_pack_process_Tick);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 12F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(162, 162, 162);
            this.label2.Location = new System.Drawing.Point(155, 281);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(274, 21);
            this.label2.TabIndex = 6;
            this.label2.Text = "label2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_pack
            // 
            this.panel_pack.BackColor = System.Drawing.Color.Transparent;
            this.panel_pack.Controls.Add(this.label5);
            this.panel_pack.Controls.Add(this.btn_open);
            this.panel_pack.Controls.Add(this.btn_bbs);
            this.panel_pack.Controls.Add(this.btn_install);
            this.panel_pack.Controls.Add(this.pic_loading);
            this.panel_pack.Controls.Add(this.pic_theme_ico);
            this.panel_pack.Controls.Add(this.label2);
            this.panel_pack.Location = new System.Drawing.Point(89, 26);
            this.panel_pack.Name = "panel_pack";
            this.panel_pack.Size = new System.Drawing.Size(52, 47);
            this.panel_pack.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(162, 162, 162);
            this.label5.Location = new System.Drawing.Point(257, 151);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 12);
            this.label5.TabIndex = 21;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_open
            // 
            this.btn_open.ButtinText = "打开主题位置";
            this.btn_open.Font = new System.Drawing.Font("宋体", 16F);
            this.btn_open.FontSize = new System.Drawing.Font("宋体", 12F);
            this.btn_open.ForeColor = System.Drawing.Color.White;
            this.btn_open.HoverImage = null;
            this.btn_open.Location = new System.Drawing.Point(405, 429);
            this.btn_open.Margin = new System.Windows.Forms.Padding(4);
            this.btn_open.Name = "btn_open";
            this.btn_open.NormalImage = null;
            this.btn_open.PressImage = null;
            this.btn_open.Size = new System.Drawing.Size(170, 43);
            this.btn_open.TabIndex = 19;
            // 
            // btn_bbs
            // 
            this.btn_bbs.ButtinText = "发表到论坛";
            this.btn_bbs.Font = new System.Drawing.Font("宋体", 16F);
            this.btn_bbs.FontSize = new System.Drawing.Font("宋体", 12F);
            this.btn_bbs.ForeColor = System.Drawing.Color.White;
            this.btn_bbs.HoverImage = null;
            this.btn_bbs.Location = new System.Drawing.Point(215, 429);
            this.btn_bbs.Margin = new System.Windows.Forms.Padding(4);
            this.btn_bbs.Name = "btn_bbs";
            this.btn_bbs.NormalImage = null;
            this.btn_bbs.PressImage = null;
            this.btn_bbs.Size = new System.Drawing.Size(170, 43);
            this.btn_bbs.TabIndex = 18;
            // 
            // btn_install
            // 
            this.btn_install.ButtinText = "安装到手机";
            this.btn_install.Font = new System.Drawing.Font("宋体", 16F);
            this.btn_install.FontSize = new System.Drawing.Font("宋体", 12F);
            this.btn_install.ForeColor = System.Drawing.Color.White;
            this.btn_install.HoverImage = null;
            this.btn_install.Location = new System.Drawing.Point(25, 429);
            this.btn_install.Margin = new System.Windows.Forms.Padding(4);
            this.btn_install.Name = "btn_install";
            this.btn_install.NormalImage = null;
            this.btn_install.PressImage = null;
            this.btn_install.Size = new System.Drawing.Size(170, 43);
            this.btn_install.TabIndex = 17;
            // 
            // pic_loading
            // 
            this.pic_loading.BackColor = System.Drawing.Color.Transparent;
            this.pic_loading.Location = new System.Drawing.Point(276, 217);
            this.pic_loading.Name = "pic_loading";
            this.pic_loading.Size = new System.Drawing.Size(48, 48);
            this.pic_loading.TabIndex = 12;
            this.pic_loading.TabStop = false;
            // 
            // pic_theme_ico
            // 
            this.pic_theme_ico.Location = new System.Drawing.Point(255, 56);
            this.pic_theme_ico.Name = "pic_theme_ico";
            this.pic_theme_ico.Size = new System.Drawing.Size(90, 90);
            this.pic_theme_ico.TabIndex = 7;
            this.pic_theme_ico.TabStop = false;
            // 
            // panel_install
            // 
            this.panel_install.BackColor = System.Drawing.Color.Transparent;
            this.panel_install.Controls.Add(this.label4);
            this.panel_install.Controls.Add(this.install_state);
            this.panel_install.Controls.Add(this.pic_ico);
            this.panel_install.Controls.Add(this.btn_question);
            this.panel_install.Controls.Add(this.btn_retry);
            this.panel_install.Controls.Add(this.label3);
            this.panel_install.Location = new System.Drawing.Point(12, 30);
            this.panel_install.Name = "panel_install";
            this.panel_install.Size = new System.Drawing.Size(536, 478);
            this.panel_install.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(162, 162, 162);
            this.label4.Location = new System.Drawing.Point(256, 138);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 12);
            this.label4.TabIndex = 20;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // install_state
            // 
            this.install_state.BackColor = System.Drawing.Color.Transparent;
            this.install_state.Location = new System.Drawing.Point(275, 202);
            this.install_state.Name = "install_state";
            this.install_state.Size = new System.Drawing.Size(48, 48);
            this.install_state.TabIndex = 19;
            this.install_state.TabStop = false;
            // 
            // pic_ico
            // 
            this.pic_ico.BackColor = System.Drawing.Color.Transparent;
            this.pic_ico.Location = new System.Drawing.Point(254, 44);
            this.pic_ico.Name = "pic_ico";
            this.pic_ico.Size = new System.Drawing.Size(90, 90);
            this.pic_ico.TabIndex = 18;
            this.pic_ico.TabStop = false;
            // 
            // btn_question
            // 
            this.btn_question.ButtinText = "去论坛提问";
            this.btn_question.Font = new System.Drawing.Font("宋体", 16F);
            this.btn_question.FontSize = new System.Drawing.Font("宋体", 12F);
            this.btn_question.ForeColor = System.Drawing.Color.White;
            this.btn_question.HoverImage = null;
            this.btn_question.Location = new System.Drawing.Point(342, 374);
            this.btn_question.Margin = new System.Windows.Forms.Padding(4);
            this.btn_question.Name = "btn_question";
            this.btn_question.NormalImage = null;
            this.btn_question.PressImage = null;
            this.btn_question.Size = new System.Drawing.Size(170, 43);
            this.btn_question.TabIndex = 17;
            // 
            // btn_retry
            // 
            this.btn_retry.ButtinText = "重 试";
            this.btn_retry.Font = new System.Drawing.Font("宋体", 16F);
            this.btn_retry.FontSize = new System.Drawing.Font("宋体", 12F);
            this.btn_retry.ForeColor = System.Drawing.Color.White;
            this.btn_retry.HoverImage = null;
            this.btn_retry.Location = new System.Drawing.Point(86, 374);
            this.btn_retry.Margin = new System.Windows.Forms.Padding(4);
            this.btn_retry.Name = "btn_retry";
            this.btn_retry.NormalImage = null;
            this.btn_retry.PressImage = null;
            this.btn_retry.Size = new System.Drawing.Size(170, 43);
            this.btn_retry.TabIndex = 16;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 12F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(162, 162, 162);
            this.label3.Location = new System.Drawing.Point(74, 268);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(437, 24);
            this.label3.TabIndex = 0;
            this.label3.Text = "正在安装...";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(27, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(521, 24);
            this.label1.TabIndex = 5;
            this.label1.Text = "打包";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uc_system_close
            // 
            this.uc_system_close.BackColor = System.Drawing.Color.Transparent;
            this.uc_system_close.FlatAppearance.BorderSize = 0;
            this.uc_system_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uc_system_close.HoverButtonImage = null;
            this.uc_system_close.Location = new System.Drawing.Point(550, 3);
            this.uc_system_close.Name = "uc_system_close";
            this.uc_system_close.NormalButtonImage = null;
            this.uc_system_close.PressButtonImage = null;
            this.uc_system_close.Size = new System.Drawing.Size(30, 24);
            this.uc_system_close.TabIndex = 11;
            this.uc_system_close.UseVisualStyleBackColor = false;
            // 
            // dialog_pack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 542);
            this.Controls.Add(this.uc_system_close);
            this.Controls.Add(this.panel_install);
            this.Controls.Add(this.panel_pack);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "dialog_pack";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.dialog_pack_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.dialog_pack_Paint);
            this.panel_pack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_loading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_theme_ico)).EndInit();
            this.panel_install.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.install_state)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ico)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Timer timer_pack_process;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel_pack;
        private System.Windows.Forms.Panel panel_install;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private Dallera.Product.GalteTiaTheme.Controls.uc_system_button uc_system_close;
        private System.Windows.Forms.PictureBox pic_theme_ico;
        private System.Windows.Forms.PictureBox pic_loading;
        private Dallera.Product.GalteTiaTheme.Controls.uc_common_button btn_open;
        private Dallera.Product.GalteTiaTheme.Controls.uc_common_button btn_bbs;
        private Dallera.Product.GalteTiaTheme.Controls.uc_common_button btn_install;
        private Dallera.Product.GalteTiaTheme.Controls.uc_common_button btn_retry;
        private Dallera.Product.GalteTiaTheme.Controls.uc_common_button btn_question;
        private System.Windows.Forms.PictureBox install_state;
        private System.Windows.Forms.PictureBox pic_ico;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
    }
}
