namespace Dallera.Product.GalteTiaTheme
{
    partial class dialog_about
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
            this.timer_control_show = new System.Windows.Forms.Timer(this.components);
            this.link_weibo = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.link_bbs = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.uc_system_close = new Dallera.Product.GalteTiaTheme.Controls.uc_system_button();
            this.SuspendLayout();
            // 
            // timer_control_show
            // 
            this.timer_control_show.Interval = 10;
            this.timer_control_show.Tick += new System.EventHandler(this.timer_control_show_Tick);
            // 
            // link_weibo
            // 
            this.link_weibo.AutoSize = true;
            this.link_weibo.Font = new System.Drawing.Font("宋体", 9.5F);
            this.link_weibo.LinkColor = System.Drawing.Color.FromArgb(17, 167, 221);
            this.link_weibo.Location = new System.Drawing.Point(23, 228);
            this.link_weibo.Name = "link_weibo";
            this.link_weibo.Size = new System.Drawing.Size(59, 13);
            this.link_weibo.TabIndex = 11;
            this.link_weibo.TabStop = true;
            this.link_weibo.Text = "新浪微博";
            this.link_weibo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_weibo_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9.5F);
            this.label1.Location = new System.Drawing.Point(93, 228);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "QQ群:100000001";
            // 
            // link_bbs
            // 
            this.link_bbs.AutoSize = true;
            this.link_bbs.Font = new System.Drawing.Font("宋体", 9.5F);
            this.link_bbs.LinkColor = System.Drawing.Color.FromArgb(17, 167, 221);
            this.link_bbs.Location = new System.Drawing.Point(208, 228);
            this.link_bbs.Name = "link_bbs";
            this.link_bbs.Size = new System.Drawing.Size(59, 13);
            this.link_bbs.TabIndex = 13;
            this.link_bbs.TabStop = true;
            this.link_bbs.Text = "主题论坛";
            this.link_bbs.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_bbs_LinkClicked);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(27, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "版本:v1.0.0";
            // 
            // uc_system_close
            // 
            this.uc_system_close.BackColor = System.Drawing.Color.Transparent;
            this.uc_system_close.FlatAppearance.BorderSize = 0;
            this.uc_system_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uc_system_close.HoverButtonImage = null;
            this.uc_system_close.Location = new System.Drawing.Point(451, 1);
            this.uc_system_close.Name = "uc_system_close";
            this.uc_system_close.NormalButtonImage = null;
            this.uc_system_close.PressButtonImage = null;
            this.uc_system_close.Size = new System.Drawing.Size(30, 24);
            this.uc_system_close.TabIndex = 10;
            this.uc_system_close.UseVisualStyleBackColor = false;
            // 
            // dialog_about
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 302);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.link_bbs);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.link_weibo);
            this.Controls.Add(this.uc_system_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "dialog_about";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "dialog_about";
            this.Load += new System.EventHandler(this.dialog_about_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.dialog_about_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Dallera.Product.GalteTiaTheme.Controls.uc_system_button uc_system_close;
        private System.Windows.Forms.Timer timer_control_show;
        private System.Windows.Forms.LinkLabel link_weibo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel link_bbs;
        private System.Windows.Forms.Label label2;
    }
}
