namespace Dallera.Product.GalteTiaTheme.Controls
{
    partial class uc_preview_down_bar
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pic_message = new System.Windows.Forms.PictureBox();
            this.pic_browser = new System.Windows.Forms.PictureBox();
            this.pic_launcher = new System.Windows.Forms.PictureBox();
            this.pic_contact = new System.Windows.Forms.PictureBox();
            this.pic_pim = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_message)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_browser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_launcher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_contact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_pim)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_message
            // 
            this.pic_message.BackColor = System.Drawing.Color.Transparent;
            this.pic_message.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pic_message.Location = new System.Drawing.Point(242, 6);
            this.pic_message.Margin = new System.Windows.Forms.Padding(0);
            this.pic_message.Name = "pic_message";
            this.pic_message.Size = new System.Drawing.Size(56, 56);
            this.pic_message.TabIndex = 7;
            this.pic_message.TabStop = false;
            // 
            // pic_browser
            // 
            this.pic_browser.BackColor = System.Drawing.Color.Transparent;
            this.pic_browser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pic_browser.Location = new System.Drawing.Point(182, 6);
            this.pic_browser.Margin = new System.Windows.Forms.Padding(0);
            this.pic_browser.Name = "pic_browser";
            this.pic_browser.Size = new System.Drawing.Size(56, 56);
            this.pic_browser.TabIndex = 6;
            this.pic_browser.TabStop = false;
            // 
            // pic_launcher
            // 
            this.pic_launcher.BackColor = System.Drawing.Color.Transparent;
            this.pic_launcher.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pic_launcher.Location = new System.Drawing.Point(122, 6);
            this.pic_launcher.Margin = new System.Windows.Forms.Padding(0);
            this.pic_launcher.Name = "pic_launcher";
            this.pic_launcher.Size = new System.Drawing.Size(56, 56);
            this.pic_launcher.TabIndex = 5;
            this.pic_launcher.TabStop = false;
            // 
            // pic_contact
            // 
            this.pic_contact.BackColor = System.Drawing.Color.Transparent;
            this.pic_contact.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pic_contact.Location = new System.Drawing.Point(62, 6);
            this.pic_contact.Margin = new System.Windows.Forms.Padding(0);
            this.pic_contact.Name = "pic_contact";
            this.pic_contact.Size = new System.Drawing.Size(56, 56);
            this.pic_contact.TabIndex = 4;
            this.pic_contact.TabStop = false;
            // 
            // pic_pim
            // 
            this.pic_pim.BackColor = System.Drawing.Color.Transparent;
            this.pic_pim.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pic_pim.Location = new System.Drawing.Point(2, 6);
            this.pic_pim.Margin = new System.Windows.Forms.Padding(0);
            this.pic_pim.Name = "pic_pim";
            this.pic_pim.Size = new System.Drawing.Size(56, 56);
            this.pic_pim.TabIndex = 3;
            this.pic_pim.TabStop = false;
            // 
            // uc_preview_down_bar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pic_message);
            this.Controls.Add(this.pic_browser);
            this.Controls.Add(this.pic_launcher);
            this.Controls.Add(this.pic_contact);
            this.Controls.Add(this.pic_pim);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "uc_preview_down_bar";
            this.Size = new System.Drawing.Size(300, 68);
            this.Load += new System.EventHandler(this.uc_preview_down_bar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_message)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_browser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_launcher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_contact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_pim)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pic_pim;
        private System.Windows.Forms.PictureBox pic_contact;
        private System.Windows.Forms.PictureBox pic_launcher;
        private System.Windows.Forms.PictureBox pic_browser;
        private System.Windows.Forms.PictureBox pic_message;
    }
}
