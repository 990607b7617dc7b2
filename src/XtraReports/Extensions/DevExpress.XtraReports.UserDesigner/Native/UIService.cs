/*
 * Implements the Windows Forms designer IUIService for a given control. Dialogs and messages are
 * owned by the form that holds the control and are styled with the look-and-feel from the service
 * provider. Component editors and tool windows are not offered. Dispose clears the control, so any
 * later call that needs the owner form throws.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Windows.Forms.Design;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.Design;
namespace DevExpress.XtraReports.UserDesigner.Native
{
  public class UIService : IUIService, IDisposable
  {
    /// <summary>
    /// This is looked up on every call, so it follows the control if the control moves to another
    /// form. It is null while the control is on no form.
    /// </summary>
    private Form RootForm
    {
      get { return control.FindForm(); }
    }
    private Control control;
    private IServiceProvider servProvider;
    /// <summary>
    /// Styles returns this empty Hashtable, and nothing here adds entries to it.
    /// </summary>
    private IDictionary styles = new Hashtable();
    public UIService(Control control, IServiceProvider servProvider)
    {
      this.control = control;
      this.servProvider = servProvider;
    }
    public DialogResult ShowDialog(Form form)
    {
      return form.ShowDialog(RootForm);
    }
    public IWin32Window GetDialogOwnerWindow()
    {
      return RootForm;
    }
    public bool CanShowComponentEditor(object component)
    {
      return false;
    }
    public void SetUIDirty()
    {
    }
    public bool ShowComponentEditor(object component, IWin32Window parent)
    {
      throw new NotSupportedException();
    }
    public void ShowError(Exception ex, string message)
    {
      ReportMessageBox.ShowException(ex, servProvider.GetLookAndFeel(), RootForm, message);
    }
    public void ShowError(Exception ex)
    {
      this.ShowError(ex, string.Empty);
    }
    public void ShowError(string message)
    {
      // A plain message is wrapped in a new Exception so it uses the same exception dialog as the
      // other overloads.
      this.ShowError(new Exception(message), string.Empty);
    }
    public DialogResult ShowMessage(string message, string caption, MessageBoxButtons buttons)
    {
      return XtraMessageBox.Show(servProvider.GetLookAndFeel(), RootForm, message, caption, buttons);
    }
    public void ShowMessage(string message, string caption)
    {
      ShowMessage(message, caption, MessageBoxButtons.OK);
    }
    public void ShowMessage(string message)
    {
      ShowMessage(message, string.Empty);
    }
    public bool ShowToolWindow(Guid toolWindow)
    {
      throw new NotSupportedException();
    }
    public IDictionary Styles
    {
      get { return styles; }
    }
    #region IDisposable Members
    public void Dispose()
    {
      control = null;
    }
    #endregion
  }
}
