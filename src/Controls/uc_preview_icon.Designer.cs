namespace Dallera.Product.GalteTiaTheme.Controls
{
    partial class uc_preview_icon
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
            this.pic_icon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_icon)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_icon
            // 
            this.pic_icon.Location = new System.Drawing.Point(1, 1);
            this.pic_icon.Name = "pic_icon";
            this.pic_icon.Size = new System.Drawing.Size(56, 56);
            this.pic_icon.TabIndex = 0;
            this.pic_icon.TabStop = false;
            this.pic_icon.DoubleClick += new System.EventHandler(this.pic_icon_DoubleClick);
            this.pic_icon.Click += new System.EventHandler(this.pic_icon_Click);
            // 
            // uc_preview_icon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pic_icon);
            this.Name = "uc_preview_icon";
            this.Size = new System.Drawing.Size(58, 58);
            this.Load += new System.EventHandler(this.uc_preview_icon_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_icon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pic_icon;

    }
}
