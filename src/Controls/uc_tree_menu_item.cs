/*
 * A flat, borderless button with a hand cursor that stores menu-tree data (ID, parent ID, sort
 * key, visibility and expand flags) for building a tree menu.
 */
namespace Dallera.Product.GalteTiaTheme.Controls {
	using System.Drawing;
	using System.Windows.Forms;

	public class uc_tree_menu_item : Button {
		private string id;
		private string parentid;
		private bool visible;
		private bool expendchild;
		private int sort;
		private bool isAutomaticSize;

		public uc_tree_menu_item() {
			this.FlatStyle = FlatStyle.Flat;
			this.FlatAppearance.BorderSize = 0;
			this.Cursor = Cursors.Hand;
			this.TextAlign = ContentAlignment.MiddleCenter;
		}

		/// <summary>
		/// Sets the control's Name but not its Text, so callers assign the label text separately.
		/// </summary>
		public uc_tree_menu_item(string str_id, string str_parentid, string str_name,
		                         bool bvisible, bool bexpendchild, int isort) : this() {
			ID = str_id;
			ParentID = str_parentid;
			ButtonVisible = bvisible;
			ExpendChild = bexpendchild;
			Sort = isort;
			this.Name = str_name;
		}

		public bool IsAutomaticSize {
			get { return isAutomaticSize; }
			set { isAutomaticSize = value; }
		}

		public int Sort {
			get { return sort; }
			set { sort = value; }
		}

		public bool ExpendChild {
			get { return expendchild; }
			set { expendchild = value; }
		}

		/// <summary>
		/// Only stores the flag; the inherited Visible property is left unchanged, so the button
		/// still shows unless a caller acts on this value.
		/// </summary>
		public bool ButtonVisible {
			get { return visible; }
			set {
				visible = value;
			}
		}

		public string ParentID {
			get { return parentid; }
			set { parentid = value; }
		}

		public string ID {
			get { return id; }
			set { id = value; }
		}
	}
}
