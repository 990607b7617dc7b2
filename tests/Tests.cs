/*
 * xUnit tests for service replacement on a designer host and for UIService dialogs. Each test
 * instance shows a form holding a button and builds a UIService on that button. Answer lets the
 * blocking message box calls return: a timer waits for the box, records its text and closes it
 * with a chosen result. The tests then check the result, the box owner and the text shown.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UserDesigner.Native;
using Xunit;

public class Tests {
	/// <summary>
	/// Implements the interface it replaces, unlike NotTheService, whose construction must throw.
	/// </summary>
	class Extenders : ReplaceableService<IExtenderListService>, IExtenderListService {
		public Extenders(IExtenderListService original, IDesignerHost host) : base(original, host) { }
		public IExtenderProvider[] GetExtenderProviders() { return null; }
	}
	class NotTheService : ReplaceableService<IExtenderListService> {
		public NotTheService() : base(null, null) { }
	}
	readonly Form root = new Form();
	readonly UIService service;
	Form box;
	string text;
	public Tests() {
		Control control = new Button();
		root.Controls.Add(control);
		root.Show();
		// The service gets the button, not the form, yet the tests expect the form to own its
		// dialogs.
		service = new UIService(control, new ServiceContainer());
	}
	void Answer(DialogResult answer) {
		Timer timer = new Timer { Interval = 50 };
		timer.Tick += delegate {
			// The newest open form is last; while it is still the root form, the box has not
			// opened yet, so wait for the next tick.
			box = Application.OpenForms[Application.OpenForms.Count - 1];
			if(box == root)
				return;
			// Stopping here makes each Answer call handle exactly one box.
			timer.Dispose();
			// The box's text is read from its non-public msgbox_text field.
			text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
			box.DialogResult = answer;
		};
		timer.Start();
	}
	[Fact]
	public void ReplacementPutsOriginalBackWhileRegistered() {
		IDesignerHost host = (IDesignerHost)new DesignSurface().GetService(typeof(IDesignerHost));
		Type type = typeof(IExtenderListService);
		IExtenderListService original = (IExtenderListService)host.GetService(type);
		Extenders replacement = new Extenders(original, host);
		host.RemoveService(type);
		host.AddService(type, replacement);
		// Disposing a replacement that is still registered puts the original back under the type.
		replacement.Dispose();
		Assert.Same(original, host.GetService(type));
		Extenders other = new Extenders(null, host);
		host.RemoveService(type);
		host.AddService(type, other);
		((IReplaceableService)replacement).UndoReplace();
		Assert.Same(other, host.GetService(type));
		Assert.Throws<ArgumentException>(() => new NotTheService());
	}
	[Fact]
	public void ShowDialogIsOwnedByDesignerForm() {
		Form dialog = new Form();
		Form owner = null;
		dialog.Shown += delegate {
			owner = dialog.Owner;
			dialog.DialogResult = DialogResult.Cancel;
		};
		Assert.Equal(DialogResult.Cancel, service.ShowDialog(dialog));
		Assert.Same(root, owner);
		Assert.Same(root, service.GetDialogOwnerWindow());
	}
	[Fact]
	public void ShowMessageReturnsAnswer() {
		Answer(DialogResult.No);
		Assert.Equal(DialogResult.No, service.ShowMessage("Save?", "Report", MessageBoxButtons.YesNo));
		Assert.Same(root, box.Owner);
		Assert.Equal("Save?", text);
	}
	[Fact]
	public void ShowErrorShowsMessageAndException() {
		Answer(DialogResult.OK);
		service.ShowError(new Exception("Disk full"), "Cannot save");
		Assert.Same(root, box.Owner);
		Assert.Equal("Cannot save" + Environment.NewLine + "Disk full", text);
		Answer(DialogResult.OK);
		// With only a string, the box shows that string alone.
		service.ShowError("Disk full");
		Assert.Equal("Disk full", text);
	}
}
