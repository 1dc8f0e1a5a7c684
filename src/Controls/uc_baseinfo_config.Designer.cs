namespace Dallera.Product.GalteTiaTheme.Controls
{
    partial class uc_baseinfo_config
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
            this.txt_name_zh = new Dallera.Product.GalteTiaTheme.Controls.uc_common_textbox();
            this.txt_author_zh = new Dallera.Product.GalteTiaTheme.Controls.uc_common_textbox();
            this.txt_name_en = new Dallera.Product.GalteTiaTheme.Controls.uc_common_textbox();
            this.txt_author_en = new Dallera.Product.GalteTiaTheme.Controls.uc_common_textbox();
            this.txt_version = new Dallera.Product.GalteTiaTheme.Controls.uc_common_textbox();
            this.uc_btn_save = new Dallera.Product.GalteTiaTheme.Controls.uc_common_button();
            this.SuspendLayout();
            // 
            // txt_name_zh
            // 
            this.txt_name_zh.Location = new System.Drawing.Point(160, 40);
            this.txt_name_zh.MaxLength = 30;
            this.txt_name_zh.Name = "txt_name_zh";
            this.txt_name_zh.TabIndex = 0;
            // 
            // txt_author_zh
            // 
            this.txt_author_zh.Location = new System.Drawing.Point(160, 90);
            this.txt_author_zh.MaxLength = 30;
            this.txt_author_zh.Name = "txt_author_zh";
            this.txt_author_zh.TabIndex = 1;
            // 
            // txt_name_en
            // 
            this.txt_name_en.Location = new System.Drawing.Point(160, 140);
            this.txt_name_en.MaxLength = 30;
            this.txt_name_en.Name = "txt_name_en";
            this.txt_name_en.TabIndex = 2;
            // 
            // txt_author_en
            // 
            this.txt_author_en.Location = new System.Drawing.Point(160, 190);
            this.txt_author_en.MaxLength = 30;
            this.txt_author_en.Name = "txt_author_en";
            this.txt_author_en.TabIndex = 3;
            // 
            // txt_version
            // 
            this.txt_version.Location = new System.Drawing.Point(160, 240);
            this.txt_version.Name = "txt_version";
            this.txt_version.TabIndex = 4;
            // 
            // uc_btn_save
            // 
            this.uc_btn_save.ButtinText = "保 存";
            this.uc_btn_save.FontSize = new System.Drawing.Font("宋体", 12F);
            this.uc_btn_save.ForeColor = System.Drawing.Color.White;
            this.uc_btn_save.Location = new System.Drawing.Point(160, 300);
            this.uc_btn_save.Name = "uc_btn_save";
            this.uc_btn_save.Size = new System.Drawing.Size(100, 35);
            this.uc_btn_save.TabIndex = 5;
            // 
            // uc_baseinfo_config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(245)))));
            this.Controls.Add(this.txt_name_zh);
            this.Controls.Add(this.txt_author_zh);
            this.Controls.Add(this.txt_name_en);
            this.Controls.Add(this.txt_author_en);
            this.Controls.Add(this.txt_version);
            this.Controls.Add(this.uc_btn_save);
            this.Name = "uc_baseinfo_config";
            this.Size = new System.Drawing.Size(817, 568);
            this.Load += new System.EventHandler(this.uc_baseinfo_config_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.uc_baseinfo_config_Paint);
            this.ResumeLayout(false);
        }

        private Dallera.Product.GalteTiaTheme.Controls.uc_common_textbox txt_name_zh;
        private Dallera.Product.GalteTiaTheme.Controls.uc_common_textbox txt_author_zh;
        private Dallera.Product.GalteTiaTheme.Controls.uc_common_textbox txt_name_en;
        private Dallera.Product.GalteTiaTheme.Controls.uc_common_textbox txt_author_en;
        private Dallera.Product.GalteTiaTheme.Controls.uc_common_textbox txt_version;
        private Dallera.Product.GalteTiaTheme.Controls.uc_common_button uc_btn_save;
    }
}
