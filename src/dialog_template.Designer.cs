namespace Dallera.Product.GalteTiaTheme
{
    partial class dialog_template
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
            this.uc_system_close = new Dallera.Product.GalteTiaTheme.Controls.uc_system_button();
            this.SuspendLayout();
            // 
            // timer_control_show
            // 
            this.timer_control_show.Interval = 5;
            this.timer_control_show.Tick += new System.EventHandler(this.timer_control_show_Tick);
            // 
            // uc_system_close
            // 
            this.uc_system_close.BackColor = System.Drawing.Color.Transparent;
            this.uc_system_close.FlatAppearance.BorderSize = 0;
            this.uc_system_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uc_system_close.Location = new System.Drawing.Point(550, 2);
            this.uc_system_close.Name = "uc_system_close";
            this.uc_system_close.Size = new System.Drawing.Size(30, 24);
            this.uc_system_close.TabIndex = 0;
            this.uc_system_close.UseVisualStyleBackColor = false;
            // 
            // dialog_template
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 300);
            this.Controls.Add(this.uc_system_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "dialog_template";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "dialog_template";
            this.Load += new System.EventHandler(this.dialog_template_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.dialog_template_Paint);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer timer_control_show;
        private Dallera.Product.GalteTiaTheme.Controls.uc_system_button uc_system_close;
    }
}
