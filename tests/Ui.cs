using System;
using System.Reflection;
using System.Windows.Forms;

namespace module40.Tests
{
	/// <summary>Drives a shown form through its controls, as a user would.</summary>
	static class Ui
	{
		public static T Get<T>(object form, string name)
		{
			return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
		}

		public static T Show<T>(T form) where T : Form
		{
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>Raises one of the control's own events (KeyPress, KeyUp, Click, ColumnClick...).</summary>
		public static void Raise(Control control, string onEvent, EventArgs e)
		{
			control.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
			Application.DoEvents();
		}

		public static bool Key(Control control, char ch)
		{
			KeyPressEventArgs e = new KeyPressEventArgs(ch);
			Raise(control, "OnKeyPress", e);
			return e.Handled;
		}

		public static void Click(Button button)
		{
			button.PerformClick();
			Application.DoEvents();
		}

		/// <summary>Runs action, closes the message box that it shows and returns its caption (null for none).</summary>
		public static string MessageBoxOf(Action action)
		{
			string caption = null;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f.GetType().Name == "MessageBoxForm")
					{
						caption = f.Text;
						timer.Stop();
						f.Close();
						break;
					}
			};
			timer.Start();
			action();
			timer.Stop();
			timer.Dispose();
			return caption;
		}
	}
}
