/*
 * Shows a form whose status bar holds a 200-pixel progress panel and a "Working" text panel. A 50
 * ms timer raises the progress value by one on each tick through the bar and stops once the value
 * reaches the panel's maximum.
 */
using System;
using System.Windows.Forms;
using ProgressStatusBar;

namespace Example
{
	// a form whose progress panel fills up on a timer
	public class Example
	{
		[STAThread]
		static void Main ()
		{
			Form form = new Form ();
			form.Text = "ProgressStatusBar";
			ProgressStatusBar.ProgressStatusBar bar = new ProgressStatusBar.ProgressStatusBar ();
			ProgressPanel progress = new ProgressPanel ();
			progress.Width = 200;
			bar.Panels.Add (progress);
			StatusBarPanel text = new StatusBarPanel ();
			text.Text = "Working";
			bar.Panels.Add (text);
			form.Controls.Add (bar);

			Timer timer = new Timer ();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				// Going through the bar, rather than setting Value directly, also makes the bar
				// repaint.
				bar.UpdateValue (progress, progress.Value + 1);
				// Without this stop the timer would keep ticking after the panel is full.
				if (progress.Value >= progress.Maximum) timer.Stop ();
			};
			timer.Start ();
			Application.Run (form);
		}
	}
}
