namespace Dallera.Product.GalteTiaTheme
{
    partial class dialog_relpace_icon
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.panel_show_icon = new System.Windows.Forms.Panel();
            this.btn_select_res = new Dallera.Product.GalteTiaTheme.Controls.uc_common_button();
            this.panel_show_sel_icon = new System.Windows.Forms.Panel();
            this.timer_show = new System.Windows.Forms.Timer(this.components);
            this.uc_btn_cancel = new Dallera.Product.GalteTiaTheme.Controls.uc_common_button();
            this.uc_btn_ok = new Dallera.Product.GalteTiaTheme.Controls.uc_common_button();
            this.uc_system_close = new Dallera.Product.GalteTiaTheme.Controls.uc_system_button();
            this.uc_btn_del = new Dallera.Product.GalteTiaTheme.Controls.uc_common_button();
            this.panel_show_icon.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_show_icon
            // 
            this.panel_show_icon.BackColor = System.Drawing.Color.Transparent;
            this.panel_show_icon.Controls.Add(this.btn_select_res);
            this.panel_show_icon.Controls.Add(this.panel_show_sel_icon);
            this.panel_show_icon.Location = new System.Drawing.Point(0, 24);
            this.panel_show_icon.Name = "panel_show_icon";
            this.panel_show_icon.Size = new System.Drawing.Size(600, 450);
            this.panel_show_icon.TabIndex = 4;
            this.panel_show_icon.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_show_icon_Paint);
            // 
            // btn_select_res
            // 
            this.btn_select_res.BackColor = System.Drawing.Color.Transparent;
            this.btn_select_res.ButtinText = "选择资源";
            this.btn_select_res.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_select_res.FontSize = null;
            this.btn_select_res.HoverImage = null;
            this.btn_select_res.Location = new System.Drawing.Point(409, 312);
            this.btn_select_res.Name = "btn_select_res";
            this.btn_select_res.NormalImage = null;
            this.btn_select_res.PressImage = null;
            this.btn_select_res.Size = new System.Drawing.Size(94, 27);
            this.btn_select_res.TabIndex = 2;
            // 
            // panel_show_sel_icon
            // 
            this.panel_show_sel_icon.Location = new System.Drawing.Point(400, 157);
            this.panel_show_sel_icon.Name = "panel_show_sel_icon";
            this.panel_show_sel_icon.Size = new System.Drawing.Size(111, 120);
            this.panel_show_sel_icon.TabIndex = 0;
            this.panel_show_sel_icon.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_show_sel_icon_Paint);
            // 
            // timer_show
            // 
            this.timer_show.Interval = 1;
            this.timer_show.Tick += new System.EventHandler(this.timer_show_Tick);
            // 
            // uc_btn_cancel
            // 
            this.uc_btn_cancel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.uc_btn_cancel.ButtinText = "取 消";
            this.uc_btn_cancel.Font = new System.Drawing.Font("宋体", 16F);
            this.uc_btn_cancel.FontSize = new System.Drawing.Font("宋体", 12F);
            this.uc_btn_cancel.ForeColor = System.Drawing.Color.White;
            this.uc_btn_cancel.HoverImage = null;
            this.uc_btn_cancel.Location = new System.Drawing.Point(415, 494);
            this.uc_btn_cancel.Margin = new System.Windows.Forms.Padding(4);
            this.uc_btn_cancel.Name = "uc_btn_cancel";
            this.uc_btn_cancel.NormalImage = null;
            this.uc_btn_cancel.PressImage = null;
            this.uc_btn_cancel.Size = new System.Drawing.Size(170, 43);
            this.uc_btn_cancel.TabIndex = 18;
            // 
            // uc_btn_ok
            // 
            this.uc_btn_ok.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.uc_btn_ok.ButtinText = "确 认";
            this.uc_btn_ok.Font = new System.Drawing.Font("宋体", 16F);
            this.uc_btn_ok.FontSize = new System.Drawing.Font("宋体", 12F);
            this.uc_btn_ok.ForeColor = System.Drawing.Color.White;
            this.uc_btn_ok.HoverImage = null;
            this.uc_btn_ok.Location = new System.Drawing.Point(15, 494);
            this.uc_btn_ok.Margin = new System.Windows.Forms.Padding(4);
            this.uc_btn_ok.Name = "uc_btn_ok";
            this.uc_btn_ok.NormalImage = null;
            this.uc_btn_ok.PressImage = null;
            this.uc_btn_ok.Size = new System.Drawing.Size(170, 43);
            this.uc_btn_ok.TabIndex = 17;
            // 
            // uc_system_close
            // 
            this.uc_system_close.BackColor = System.Drawing.Color.Transparent;
            this.uc_system_close.FlatAppearance.BorderSize = 0;
            this.uc_system_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uc_system_close.HoverButtonImage = null;
            this.uc_system_close.Location = new System.Drawing.Point(568, 0);
            this.uc_system_close.Name = "uc_system_close";
            this.uc_system_close.NormalButtonImage = null;
            this.uc_system_close.PressButtonImage = null;
            this.uc_system_close.Size = new System.Drawing.Size(30, 24);
            this.uc_system_close.TabIndex = 11;
            this.uc_system_close.UseVisualStyleBackColor = false;
            // 
            // uc_btn_del
            // 
            this.uc_btn_del.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.uc_btn_del.ButtinText = "删 除";
            this.uc_btn_del.Font = new System.Drawing.Font("宋体", 16F);
            this.uc_btn_del.FontSize = new System.Drawing.Font("宋体", 12F);
            this.uc_btn_del.ForeColor = System.Drawing.Color.White;
            this.uc_btn_del.HoverImage = null;
            this.uc_btn_del.Location = new System.Drawing.Point(215, 494);
            this.uc_btn_del.Margin = new System.Windows.Forms.Padding(4);
            this.uc_btn_del.Name = "uc_btn_del";
            this.uc_btn_del.NormalImage = null;
            this.uc_btn_del.PressImage = null;
            this.uc_btn_del.Size = new System.Drawing.Size(170, 43);
            this.uc_btn_del.TabIndex = 19;
            // 
            // dialog_relpace_icon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 580);
            this.Controls.Add(this.uc_btn_del);
            this.Controls.Add(this.uc_btn_cancel);
            this.Controls.Add(this.uc_btn_ok);
            this.Controls.Add(this.uc_system_close);
            this.Controls.Add(this.panel_show_icon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "dialog_relpace_icon";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "dialog_relpace_icon";
            this.Load += new System.EventHandler(this.dialog_relpace_icon_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.dialog_relpace_icon_Paint);
            this.panel_show_icon.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Dallera.Product.GalteTiaTheme.Controls.uc_system_button uc_system_close;
        private System.Windows.Forms.Panel panel_show_icon;
        private Controls.uc_common_button btn_select_res;
        private System.Windows.Forms.Panel panel_show_sel_icon;
        private Controls.uc_common_button uc_btn_ok;
        private Controls.uc_common_button uc_btn_cancel;
        private System.Windows.Forms.Timer timer_show;
        private Controls.uc_common_button uc_btn_del;
    }
}
