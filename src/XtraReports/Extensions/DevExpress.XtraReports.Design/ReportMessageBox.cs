/*
 * Shows an exception in an error message box drawn with a look-and-feel that callers can fetch
 * from any service provider.
 */
using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace DevExpress.XtraReports.Design {
	public static class ReportMessageBox {
		public static void ShowException(Exception ex, UserLookAndFeel lookAndFeel, IWin32Window owner, string message) {
			// For example, message "Cannot save" and exception text "Disk full" give "Cannot
			// save", a newline, then "Disk full"; a null or empty message leaves just "Disk full".
			string text = string.IsNullOrEmpty(message) ? ex.Message : message + Environment.NewLine + ex.Message;
			XtraMessageBox.Show(lookAndFeel, owner, text, "Error", MessageBoxButtons.OK);
		}
	}
	public static class ServiceProviderExtensions {
		public static UserLookAndFeel GetLookAndFeel(this IServiceProvider serviceProvider) {
			// Yields null when the provider has no service under this key or holds another type
			// there.
			return serviceProvider.GetService(typeof(UserLookAndFeel)) as UserLookAndFeel;
		}
	}
}
