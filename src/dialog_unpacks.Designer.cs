namespace Dallera.Product.GalteTiaTheme
{
    partial class dialog_unpacks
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label2 = new System.Windows.Forms.Label();
            this.timer_show_state = new System.Windows.Forms.Timer(this.components);
            this.pic_loading = new System.Windows.Forms.PictureBox();
            this.btn_open_path = new Dallera.Product.GalteTiaTheme.Controls.uc_common_button();
            this.btn_edit = new Dallera.Product.GalteTiaTheme.Controls.uc_common_button();
            this.uc_system_close = new Dallera.Product.GalteTiaTheme.Controls.uc_system_button();
            ((System.ComponentModel.ISupportInitialize)(this.pic_loading)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 12F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(162, 162, 162);
            this.label2.Location = new System.Drawing.Point(135, 222);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(315, 25);
            this.label2.TabIndex = 5;
            this.label2.Text = "正在解包...";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer_show_state
            // 
            this.timer_show_state.Interval = 10;
            this.timer_show_state.Tick += new System.EventHandler(this.timer_show_state_Tick);
            // 
            // pic_loading
            // 
            this.pic_loading.BackColor = System.Drawing.Color.Transparent;
            this.pic_loading.Location = new System.Drawing.Point(268, 162);
            this.pic_loading.Name = "pic_loading";
            this.pic_loading.Size = new System.Drawing.Size(48, 48);
            this.pic_loading.TabIndex = 11;
            this.pic_loading.TabStop = false;
            // 
            // btn_open_path
            // 
            this.btn_open_path.ButtinText = "打开主题位置";
            this.btn_open_path.Font = new System.Drawing.Font("宋体", 16F);
            this.btn_open_path.FontSize = new System.Drawing.Font("宋体", 12F);
            this.btn_open_path.ForeColor = System.Drawing.Color.White;
            this.btn_open_path.HoverImage = null;
            this.btn_open_path.Location = new System.Drawing.Point(341, 414);
            this.btn_open_path.Margin = new System.Windows.Forms.Padding(4);
            this.btn_open_path.Name = "btn_open_path";
            this.btn_open_path.NormalImage = null;
            this.btn_open_path.PressImage = null;
            this.btn_open_path.Size = new System.Drawing.Size(170, 43);
            this.btn_open_path.TabIndex = 17;
            // 
            // btn_edit
            // 
            this.btn_edit.ButtinText = "编辑主题";
            this.btn_edit.Font = new System.Drawing.Font("宋体", 16F);
            this.btn_edit.FontSize = new System.Drawing.Font("宋体", 12F);
            this.btn_edit.ForeColor = System.Drawing.Color.White;
            this.btn_edit.HoverImage = null;
            this.btn_edit.Location = new System.Drawing.Point(73, 414);
            this.btn_edit.Margin = new System.Windows.Forms.Padding(4);
            this.btn_edit.Name = "btn_edit";
            this.btn_edit.NormalImage = null;
            this.btn_edit.PressImage = null;
            this.btn_edit.Size = new System.Drawing.Size(170, 43);
            this.btn_edit.TabIndex = 16;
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
            // dialog_unpacks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 542);
            this.Controls.Add(this.btn_open_path);
            this.Controls.Add(this.btn_edit);
            this.Controls.Add(this.pic_loading);
            this.Controls.Add(this.uc_system_close);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "dialog_unpacks";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "dialog_unpacks";
            this.Load += new System.EventHandler(this.dialog_unpacks_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.dialog_unpacks_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pic_loading)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer timer_show_state;
        private Dallera.Product.GalteTiaTheme.Controls.uc_system_button uc_system_close;
        private System.Windows.Forms.PictureBox pic_loading;
        private Dallera.Product.GalteTiaTheme.Controls.uc_common_button btn_edit;
        private Dallera.Product.GalteTiaTheme.Controls.uc_common_button btn_open_path;
    }
}
