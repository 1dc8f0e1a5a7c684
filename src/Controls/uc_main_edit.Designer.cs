namespace Dallera.Product.GalteTiaTheme.Controls
{
    partial class uc_main_edit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The child controls are disposed here, on the thread that owns them. Disposing one
            // takes it out of Controls, so a copy of the list is walked.
            if (disposing)
            {
                foreach (System.Windows.Forms.Control ctrl in new System.Collections.ArrayList(this.Controls))
                {
                    ctrl.Dispose();
                }
                System.GC.Collect();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.panel_tree = new System.Windows.Forms.Panel();
            this.panel_menu = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_splitter = new System.Windows.Forms.Panel();
            this.pic_coll = new System.Windows.Forms.PictureBox();
            this.panel_main_edit = new System.Windows.Forms.Panel();
            this.panel_tree.SuspendLayout();
            this.panel_splitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_coll)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_tree
            // 
            this.panel_tree.Controls.Add(this.panel_menu);
            this.panel_tree.Controls.Add(this.label1);
            this.panel_tree.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_tree.Location = new System.Drawing.Point(0, 0);
            this.panel_tree.Name = "panel_tree";
            this.panel_tree.Size = new System.Drawing.Size(201, 568);
            this.panel_tree.TabIndex = 1;
            // 
            // panel_menu
            // 
            this.panel_menu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_menu.Location = new System.Drawing.Point(0, 33);
            this.panel_menu.Name = "panel_menu";
            this.panel_menu.Size = new System.Drawing.Size(201, 535);
            this.panel_menu.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(201, 33);
            this.label1.TabIndex = 1;
            this.label1.Text = "模块列表";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Paint += new System.Windows.Forms.PaintEventHandler(this.label1_Paint);
            // 
            // panel_splitter
            // 
            this.panel_splitter.BackColor = System.Drawing.Color.FromArgb(214, 214, 214);
            this.panel_splitter.Controls.Add(this.pic_coll);
            this.panel_splitter.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_splitter.ForeColor = System.Drawing.SystemColors.Control;
            this.panel_splitter.Location = new System.Drawing.Point(201, 0);
            this.panel_splitter.Name = "panel_splitter";
            this.panel_splitter.Size = new System.Drawing.Size(6, 568);
            this.panel_splitter.TabIndex = 2;
            this.panel_splitter.SizeChanged += new System.EventHandler(this.panel_splitter_SizeChanged);
            // 
            // pic_coll
            // 
            this.pic_coll.Location = new System.Drawing.Point(0, 235);
            this.pic_coll.Name = "pic_coll";
            this.pic_coll.Size = new System.Drawing.Size(6, 99);
            this.pic_coll.TabIndex = 0;
            this.pic_coll.TabStop = false;
            this.pic_coll.Click += new System.EventHandler(this.pic_coll_Click);
            // 
            // panel_main_edit
            // 
            this.panel_main_edit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_main_edit.Location = new System.Drawing.Point(207, 0);
            this.panel_main_edit.Name = "panel_main_edit";
            this.panel_main_edit.Size = new System.Drawing.Size(817, 568);
            this.panel_main_edit.TabIndex = 3;
            // 
            // uc_main_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_main_edit);
            this.Controls.Add(this.panel_splitter);
            this.Controls.Add(this.panel_tree);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "uc_main_edit";
            this.Size = new System.Drawing.Size(1024, 568);
            this.Load += new System.EventHandler(this.uc_main_edit_Load);
            this.panel_tree.ResumeLayout(false);
            this.panel_splitter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_coll)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_tree;
        private System.Windows.Forms.Panel panel_splitter;
        private System.Windows.Forms.Panel panel_main_edit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel_menu;
        private System.Windows.Forms.PictureBox pic_coll;
    }
}
