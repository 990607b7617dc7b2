/*
 * Creates a design surface, registers a UIService bound to a form on its designer host, and, once
 * the form is shown, asks a yes/no question through that service. It then shows the answer in an
 * error box and closes the form.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.UserDesigner.Native;

static class Program {
	[STAThread]
	static void Main() {
		Form form = new Form { Text = "Report designer" };
		IDesignerHost host = (IDesignerHost)new DesignSurface().GetService(typeof(IDesignerHost));
		host.AddService(typeof(IUIService), new UIService(form, host));
		form.Shown += delegate {
			IUIService uiService = (IUIService)host.GetService(typeof(IUIService));
			DialogResult answer = uiService.ShowMessage("Save the report?", "Report designer", MessageBoxButtons.YesNo);
			// ShowError puts the message line above the exception text, so the box reads "You
			// answered:" and then Yes or No.
			uiService.ShowError(new Exception(answer.ToString()), "You answered:");
			form.Close();
		};
		Application.Run(form);
	}
}
