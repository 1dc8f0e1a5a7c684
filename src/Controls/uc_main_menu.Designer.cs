namespace Dallera.Product.GalteTiaTheme.Controls
{
    partial class uc_main_menu
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private Dallera.Product.GalteTiaTheme.Controls.uc_index_page_button uc_create;
        private Dallera.Product.GalteTiaTheme.Controls.uc_index_page_button uc_open;
        private Dallera.Product.GalteTiaTheme.Controls.uc_index_page_button uc_model;
        private Dallera.Product.GalteTiaTheme.Controls.uc_index_page_button uc_example;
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.uc_create = new Dallera.Product.GalteTiaTheme.Controls.uc_index_page_button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uc_open = new Dallera.Product.GalteTiaTheme.Controls.uc_index_page_button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.uc_model = new Dallera.Product.GalteTiaTheme.Controls.uc_index_page_button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.uc_example = new Dallera.Product.GalteTiaTheme.Controls.uc_index_page_button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.uc_create);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(252, 568);
            this.panel1.TabIndex = 0;
            // 
            // uc_create
            // 
            this.uc_create.ButtonHoverImage = null;
            this.uc_create.ButtonImage = null;
            this.uc_create.ButtonPressImage = null;
            this.uc_create.ButtonText = "新建";
            this.uc_create.Location = new System.Drawing.Point(26, 164);
            this.uc_create.Margin = new System.Windows.Forms.Padding(0);
            this.uc_create.Name = "uc_create";
            this.uc_create.Size = new System.Drawing.Size(200, 240);
            this.uc_create.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.uc_open);
            this.panel2.Location = new System.Drawing.Point(252, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(252, 568);
            this.panel2.TabIndex = 1;
            // 
            // uc_open
            // 
            this.uc_open.ButtonHoverImage = null;
            this.uc_open.ButtonImage = null;
            this.uc_open.ButtonPressImage = null;
            this.uc_open.ButtonText = "打开";
            this.uc_open.Location = new System.Drawing.Point(26, 164);
            this.uc_open.Margin = new System.Windows.Forms.Padding(0);
            this.uc_open.Name = "uc_open";
            this.uc_open.Size = new System.Drawing.Size(200, 240);
            this.uc_open.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.uc_model);
            this.panel3.Location = new System.Drawing.Point(504, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(252, 568);
            this.panel3.TabIndex = 1;
            // 
            // uc_model
            // 
            this.uc_model.ButtonHoverImage = null;
            this.uc_model.ButtonImage = null;
            this.uc_model.ButtonPressImage = null;
            this.uc_model.ButtonText = "设计模板";
            this.uc_model.Location = new System.Drawing.Point(26, 164);
            this.uc_model.Margin = new System.Windows.Forms.Padding(0);
            this.uc_model.Name = "uc_model";
            this.uc_model.Size = new System.Drawing.Size(200, 240);
            this.uc_model.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.uc_example);
            this.panel4.Location = new System.Drawing.Point(756, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(252, 568);
            this.panel4.TabIndex = 1;
            // 
            // uc_example
            // 
            this.uc_example.ButtonHoverImage = null;
            this.uc_example.ButtonImage = null;
            this.uc_example.ButtonPressImage = null;
            this.uc_example.ButtonText = "主题范例";
            this.uc_example.Location = new System.Drawing.Point(26, 164);
            this.uc_example.Margin = new System.Windows.Forms.Padding(0);
            this.uc_example.Name = "uc_example";
            this.uc_example.Size = new System.Drawing.Size(200, 240);
            this.uc_example.TabIndex = 1;
            // 
            // uc_main_menu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "uc_main_menu";
            this.Size = new System.Drawing.Size(1008, 568);
            this.SizeChanged += new System.EventHandler(this.uc_main_menu_SizeChanged);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
