namespace Dallera.Product.GalteTiaTheme
{
    partial class dialog_show_message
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
            this.label_message = new System.Windows.Forms.Label();
            this.uc_btn_ok = new Dallera.Product.GalteTiaTheme.Controls.uc_common_button();
            this.uc_system_close = new Dallera.Product.GalteTiaTheme.Controls.uc_system_button();
            this.SuspendLayout();
            // 
            // label_message
            // 
            this.label_message.BackColor = System.Drawing.Color.Transparent;
            this.label_message.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label_message.Location = new System.Drawing.Point(20, 45);
            this.label_message.Name = "label_message";
            this.label_message.Size = new System.Drawing.Size(320, 70);
            this.label_message.TabIndex = 0;
            this.label_message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uc_btn_ok
            // 
            this.uc_btn_ok.ButtinText = "确 定";
            this.uc_btn_ok.FontSize = new System.Drawing.Font("宋体", 12F);
            this.uc_btn_ok.ForeColor = System.Drawing.Color.White;
            this.uc_btn_ok.Location = new System.Drawing.Point(130, 125);
            this.uc_btn_ok.Name = "uc_btn_ok";
            this.uc_btn_ok.Size = new System.Drawing.Size(100, 35);
            this.uc_btn_ok.TabIndex = 1;
            // 
            // uc_system_close
            // 
            this.uc_system_close.BackColor = System.Drawing.Color.Transparent;
            this.uc_system_close.FlatAppearance.BorderSize = 0;
            this.uc_system_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uc_system_close.Location = new System.Drawing.Point(329, 1);
            this.uc_system_close.Name = "uc_system_close";
            this.uc_system_close.Size = new System.Drawing.Size(30, 24);
            this.uc_system_close.TabIndex = 2;
            this.uc_system_close.UseVisualStyleBackColor = false;
            // 
            // dialog_show_message
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 180);
            this.Controls.Add(this.uc_system_close);
            this.Controls.Add(this.uc_btn_ok);
            this.Controls.Add(this.label_message);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "dialog_show_message";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "dialog_show_message";
            this.Shown += new System.EventHandler(this.dialog_show_message_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.dialog_show_message_Paint);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label_message;
        private Dallera.Product.GalteTiaTheme.Controls.uc_common_button uc_btn_ok;
        private Dallera.Product.GalteTiaTheme.Controls.uc_system_button uc_system_close;
    }
}
