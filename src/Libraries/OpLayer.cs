using System;
using System.Windows.Forms;

namespace Dallera.Product.GalteTiaTheme.Libraries
{
    /// <summary>
    /// The shadow layer laid over the calling form while one of its dialogs is open. The layer is
    /// owned by the calling form and owns the dialog, so a dialog reaches the main form through
    /// Owner.Owner.
    /// </summary>
    public class OpLayer : frm_shadow
    {
        private Form dialog;

        public OpLayer(Form owner, Form dialog)
        {
            this.Owner = owner;
            this.dialog = dialog;
        }

        /// <summary>
        /// Shows the layer and the dialog over it, and returns the dialog's result.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            return base.ShowDialog(this.Owner);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.DialogResult = dialog.ShowDialog(this);
        }
    }
}
