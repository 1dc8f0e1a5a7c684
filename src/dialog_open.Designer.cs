namespace Dallera.Product.GalteTiaTheme
{
    partial class dialog_open
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Dallera.Product.GalteTiaTheme.Controls.uc_system_button uc_system_close;
        private System.Windows.Forms.Timer timer_control_show;
        private Dallera.Product.GalteTiaTheme.Controls.uc_common_button uc_btn_open;
        private System.Windows.Forms.Label label1;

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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer_control_show = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.uc_btn_open = new Dallera.Product.GalteTiaTheme.Controls.uc_common_button();
            this.uc_system_close = new Dallera.Product.GalteTiaTheme.Controls.uc_system_button();
            this.SuspendLayout();
            // 
            // timer_control_show
            // 
            this.timer_control_show.Interval = 20;
            this.timer_control_show.Tick += new System.EventHandler(this.timer_control_show_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label1.Location = new System.Drawing.Point(224, 518);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 12);
            this.label1.TabIndex = 17;
            this.label1.Text = " 如是lwt/apk，需先解包\r\n";
            // 
            // uc_btn_open
            // 
            this.uc_btn_open.ButtinText = "从文件夹打开";
            this.uc_btn_open.Font = new System.Drawing.Font("宋体", 16F);
            this.uc_btn_open.FontSize = new System.Drawing.Font("宋体", 12F);
            this.uc_btn_open.ForeColor = System.Drawing.Color.White;
            this.uc_btn_open.HoverImage = null;
            this.uc_btn_open.Location = new System.Drawing.Point(207, 463);
            this.uc_btn_open.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.uc_btn_open.Name = "uc_btn_open";
            this.uc_btn_open.NormalImage = null;
            this.uc_btn_open.PressImage = null;
            this.uc_btn_open.Size = new System.Drawing.Size(170, 43);
            this.uc_btn_open.TabIndex = 16;
            // 
            // uc_system_close
            // 
            this.uc_system_close.BackColor = System.Drawing.Color.Transparent;
            this.uc_system_close.FlatAppearance.BorderSize = 0;
            this.uc_system_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uc_system_close.HoverButtonImage = null;
            this.uc_system_close.Location = new System.Drawing.Point(551, 2);
            this.uc_system_close.Name = "uc_system_close";
            this.uc_system_close.NormalButtonImage = null;
            this.uc_system_close.PressButtonImage = null;
            this.uc_system_close.Size = new System.Drawing.Size(30, 24);
            this.uc_system_close.TabIndex = 10;
            this.uc_system_close.UseVisualStyleBackColor = false;
            // 
            // dialog_open
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 542);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.uc_btn_open);
            this.Controls.Add(this.uc_system_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "dialog_open";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "dialog_open";
            this.Load += new System.EventHandler(this.dialog_open_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.dialog_open_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
