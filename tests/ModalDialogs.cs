using System;
using System.Collections;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

// Drives modal dialogs in tests under Mono (Xvfb), where nobody is there to press their buttons.
public static class ModalDialogs
{
	// Shows dialog modally and runs action once it is on screen; closes the dialog if the action
	// left it open. An exception of the action is thrown again once the dialog is closed.
	public static void ShowDialog(Form dialog,Action action)
	{
		ExceptionDispatchInfo error = null;
		// The action runs on Shown, so the dialog is on screen. Close follows even after a
		// failure, or ShowDialog would never return.
		dialog.Shown += delegate
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				error = ExceptionDispatchInfo.Capture(e);
			}
			dialog.Close();
		};
		dialog.ShowDialog();
		// Rethrown through ExceptionDispatchInfo to keep the action's stack trace.
		if (error != null)
			error.Throw();
	}

	// Runs action, closes the MessageBox it raises with answer and returns that box's text (null if none came).
	public static string CloseMessageBox(Action action, DialogResult answer = DialogResult.OK)
	{
		string text = null;
		OnOpen("MessageBoxForm", delegate(Form form)	// Mono's System.Windows.Forms.MessageBox+MessageBoxForm
		{
			// Mono keeps the box's message in this private field. Elsewhere the caption is
			// returned instead.
			FieldInfo field = form.GetType().GetField("msgbox_text",BindingFlags.Instance | BindingFlags.NonPublic);
			text = field != null ? (string)field.GetValue(form) : form.Text;
			// Setting DialogResult on a modal form closes it.
			form.DialogResult = answer;
		}, action);
		return text;
	}

	// Runs action and, once a form of the type named opens (e.g. a dialog that the action shows), does work on it.
	// A Windows Forms timer ticks inside the dialog's own modal loop and finds it among the open forms.
	public static void OnOpen(string type, Action<Form> work, Action action)
	{
		// A Windows Forms timer ticks on the UI thread, so it also fires inside a nested modal
		// loop.
		Timer timer = new Timer();
		timer.Interval = 100;
		timer.Tick += delegate
		{
			// Copied because work may open or close forms while the list is walked.
			Form[] forms = new Form[Application.OpenForms.Count];
			((ICollection)Application.OpenForms).CopyTo(forms,0);
			foreach (Form form in forms)
				if (form.GetType().Name == type && form.Visible)
				{
					// Stopped before work, so a dialog that work shows cannot trigger it again.
					timer.Stop();
					work(form);
					return;
				}
		};
		timer.Start();
		try
		{
			action();
		}
		finally
		{
			// Stopped even when no form came, so a later tick cannot act on another test's form.
			timer.Stop();
			timer.Dispose();
		}
	}
}
