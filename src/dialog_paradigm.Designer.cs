namespace Dallera.Product.GalteTiaTheme
{
    partial class dialog_paradigm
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
            this.uc_btn_open = new Dallera.Product.GalteTiaTheme.Controls.uc_common_button();
            this.uc_system_close = new Dallera.Product.GalteTiaTheme.Controls.uc_system_button();
            this.SuspendLayout();
            // 
            // timer_control_show
            // 
            this.timer_control_show.Interval = 10;
            this.timer_control_show.Tick += new System.EventHandler(this.timer_control_show_Tick);
            // 
            // uc_btn_open
            // 
            this.uc_btn_open.ButtinText = "论坛蛙迷作品";
            this.uc_btn_open.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uc_btn_open.Font = new System.Drawing.Font("宋体", 16F);
            this.uc_btn_open.FontSize = new System.Drawing.Font("宋体", 12F);
            this.uc_btn_open.ForeColor = System.Drawing.Color.White;
            this.uc_btn_open.HoverImage = null;
            this.uc_btn_open.Location = new System.Drawing.Point(207, 486);
            this.uc_btn_open.Margin = new System.Windows.Forms.Padding(4);
            this.uc_btn_open.Name = "uc_btn_open";
            this.uc_btn_open.NormalImage = null;
            this.uc_btn_open.PressImage = null;
            this.uc_btn_open.Size = new System.Drawing.Size(170, 43);
            this.uc_btn_open.TabIndex = 17;
            // 
            // uc_system_close
            // 
            this.uc_system_close.BackColor = System.Drawing.Color.Transparent;
            this.uc_system_close.FlatAppearance.BorderSize = 0;
            this.uc_system_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uc_system_close.HoverButtonImage = null;
            this.uc_system_close.Location = new System.Drawing.Point(551, 3);
            this.uc_system_close.Name = "uc_system_close";
            this.uc_system_close.NormalButtonImage = null;
            this.uc_system_close.PressButtonImage = null;
            this.uc_system_close.Size = new System.Drawing.Size(30, 24);
            this.uc_system_close.TabIndex = 10;
            this.uc_system_close.UseVisualStyleBackColor = false;
            // 
            // dialog_paradigm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 542);
            this.Controls.Add(this.uc_btn_open);
            this.Controls.Add(this.uc_system_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "dialog_paradigm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "dialog_paradigm";
            this.Load += new System.EventHandler(this.dialog_paradigm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.dialog_paradigm_Paint);
            this.ResumeLayout(false);
        }

        private Dallera.Product.GalteTiaTheme.Controls.uc_system_button uc_system_close;
        private System.Windows.Forms.Timer timer_control_show;
        private Dallera.Product.GalteTiaTheme.Controls.uc_common_button uc_btn_open;
    }
}
