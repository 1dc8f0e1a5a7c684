namespace Dallera.Product.GalteTiaTheme
{
    partial class dialog_new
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pic_radio_hdpi = new System.Windows.Forms.PictureBox();
            this.pic_radio_xhdpi = new System.Windows.Forms.PictureBox();
            this.timer_control_show = new System.Windows.Forms.Timer(this.components);
            this.pic_bg_txtbox = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.uc_btn_select = new Dallera.Product.GalteTiaTheme.Controls.uc_common_button();
            this.uc_btn_create = new Dallera.Product.GalteTiaTheme.Controls.uc_common_button();
            this.uc_system_close = new Dallera.Product.GalteTiaTheme.Controls.uc_system_button();
            ((System.ComponentModel.ISupportInitialize)(this.pic_radio_hdpi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_radio_xhdpi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_bg_txtbox)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_radio_hdpi
            // 
            this.pic_radio_hdpi.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.pic_radio_hdpi.Location = new System.Drawing.Point(87, 68);
            this.pic_radio_hdpi.Name = "pic_radio_hdpi";
            this.pic_radio_hdpi.Size = new System.Drawing.Size(20, 21);
            this.pic_radio_hdpi.TabIndex = 12;
            this.pic_radio_hdpi.TabStop = false;
            // 
            // pic_radio_xhdpi
            // 
            this.pic_radio_xhdpi.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.pic_radio_xhdpi.Location = new System.Drawing.Point(87, 257);
            this.pic_radio_xhdpi.Name = "pic_radio_xhdpi";
            this.pic_radio_xhdpi.Size = new System.Drawing.Size(20, 21);
            this.pic_radio_xhdpi.TabIndex = 13;
            this.pic_radio_xhdpi.TabStop = false;
            // 
            // timer_control_show
            // 
            this.timer_control_show.Interval = 5;
            this.timer_control_show.Tick += new System.EventHandler(this.timer_control_show_Tick);
            // 
            // pic_bg_txtbox
            // 
            this.pic_bg_txtbox.BackColor = System.Drawing.Color.Transparent;
            this.pic_bg_txtbox.Location = new System.Drawing.Point(117, 429);
            this.pic_bg_txtbox.Name = "pic_bg_txtbox";
            this.pic_bg_txtbox.Size = new System.Drawing.Size(278, 34);
            this.pic_bg_txtbox.TabIndex = 14;
            this.pic_bg_txtbox.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 16F);
            this.label1.Location = new System.Drawing.Point(122, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 22);
            this.label1.TabIndex = 17;
            this.label1.Text = "HDPI";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 16F);
            this.label2.Location = new System.Drawing.Point(122, 257);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 22);
            this.label2.TabIndex = 18;
            this.label2.Text = "XHDPI";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // uc_btn_select
            // 
            this.uc_btn_select.ButtinText = "选 择";
            this.uc_btn_select.Font = new System.Drawing.Font("宋体", 16F);
            this.uc_btn_select.FontSize = null;
            this.uc_btn_select.ForeColor = System.Drawing.Color.White;
            this.uc_btn_select.HoverImage = null;
            this.uc_btn_select.Location = new System.Drawing.Point(391, 429);
            this.uc_btn_select.Margin = new System.Windows.Forms.Padding(0);
            this.uc_btn_select.Name = "uc_btn_select";
            this.uc_btn_select.NormalImage = null;
            this.uc_btn_select.PressImage = null;
            this.uc_btn_select.Size = new System.Drawing.Size(76, 35);
            this.uc_btn_select.TabIndex = 16;
            // 
            // uc_btn_create
            // 
            this.uc_btn_create.ButtinText = "新 建";
            this.uc_btn_create.Font = new System.Drawing.Font("宋体", 12F);
            this.uc_btn_create.FontSize = new System.Drawing.Font("宋体", 12F);
            this.uc_btn_create.ForeColor = System.Drawing.Color.White;
            this.uc_btn_create.HoverImage = null;
            this.uc_btn_create.Location = new System.Drawing.Point(207, 486);
            this.uc_btn_create.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.uc_btn_create.Name = "uc_btn_create";
            this.uc_btn_create.NormalImage = null;
            this.uc_btn_create.PressImage = null;
            this.uc_btn_create.Size = new System.Drawing.Size(170, 43);
            this.uc_btn_create.TabIndex = 15;
            // 
            // uc_system_close
            // 
            this.uc_system_close.BackColor = System.Drawing.Color.Transparent;
            this.uc_system_close.FlatAppearance.BorderSize = 0;
            this.uc_system_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uc_system_close.HoverButtonImage = null;
            this.uc_system_close.Location = new System.Drawing.Point(550, 2);
            this.uc_system_close.Name = "uc_system_close";
            this.uc_system_close.NormalButtonImage = null;
            this.uc_system_close.PressButtonImage = null;
            this.uc_system_close.Size = new System.Drawing.Size(30, 24);
            this.uc_system_close.TabIndex = 9;
            this.uc_system_close.UseVisualStyleBackColor = false;
            // 
            // dialog_new
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 542);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.uc_btn_select);
            this.Controls.Add(this.uc_btn_create);
            this.Controls.Add(this.pic_bg_txtbox);
            this.Controls.Add(this.pic_radio_xhdpi);
            this.Controls.Add(this.pic_radio_hdpi);
            this.Controls.Add(this.uc_system_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "dialog_new";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "dialog_new";
            this.Load += new System.EventHandler(this.dialog_new_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.dialog_new_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pic_radio_hdpi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_radio_xhdpi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_bg_txtbox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Dallera.Product.GalteTiaTheme.Controls.uc_system_button uc_system_close;
        private System.Windows.Forms.PictureBox pic_radio_hdpi;
        private System.Windows.Forms.PictureBox pic_radio_xhdpi;
        private System.Windows.Forms.Timer timer_control_show;
        private System.Windows.Forms.PictureBox pic_bg_txtbox;
        private Dallera.Product.GalteTiaTheme.Controls.uc_common_button uc_btn_create;
        private Dallera.Product.GalteTiaTheme.Controls.uc_common_button uc_btn_select;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
