/*
 * Flat window button that shows its state images as its background. Each mouse override sets the
 * image first and then calls the base method, so the normal Button events still fire. Nothing here
 * sets the normal image at start, so callers set BackgroundImage themselves, as the dialogs do.
 */
namespace Dallera.Product.GalteTiaTheme.Controls {
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Window button (minimise, maximise, close) that shows its normal, hover or pressed image as
	/// its background.
	/// </summary>
	public class uc_system_button : Button {
		private Image normalButtonImage;
		private Image hoverButtonImage;
		private Image pressButtonImage;

		public Image NormalButtonImage {
			get { return normalButtonImage; }
			set { normalButtonImage = value; }
		}

		public Image HoverButtonImage {
			get { return hoverButtonImage; }
			set { hoverButtonImage = value; }
		}

		public Image PressButtonImage {
			get { return pressButtonImage; }
			set { pressButtonImage = value; }
		}

		protected override void OnMouseEnter(EventArgs e) {
			this.BackgroundImage = hoverButtonImage;
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e) {
			this.BackgroundImage = normalButtonImage;
			base.OnMouseLeave(e);
		}

		protected override void OnMouseDown(MouseEventArgs e) {
			this.BackgroundImage = pressButtonImage;
			base.OnMouseDown(e);
		}

		/// <summary>
		/// Release returns to the hover image, not the normal one.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e) {
			this.BackgroundImage = hoverButtonImage;
			base.OnMouseUp(e);
		}
	}
}
