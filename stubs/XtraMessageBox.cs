// Stand-in for the maker's DevExpress.XtraEditors and DevExpress.LookAndFeel, which no registry serves:
// skins are not drawn, and the message box is the plain Windows Forms one.
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.LookAndFeel {
	public class UserLookAndFeel {
	}
}
namespace DevExpress.XtraEditors {
	public static class XtraMessageBox {
		public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons) {
			return MessageBox.Show(owner, text, caption, buttons);
		}
	}
}
