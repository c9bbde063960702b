/*
 * Checks how the progress status bar draws progress panels, using xUnit facts. Each test puts
 * panels on a shown form and lets pending window messages run. It then samples the bar's pixels,
 * watches the Invalidated event or collects the panels passed to DrawItem.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ProgressStatusBar;
using Xunit;

public class Tests
{
	/// <summary>
	/// xUnit builds a new Tests instance for each fact, so every test gets a fresh bar.
	/// </summary>
	ProgressStatusBar.ProgressStatusBar bar = new ProgressStatusBar.ProgressStatusBar ();

	// show the bar with its panels on a form, as a host does
	void Show (params StatusBarPanel[] panels)
	{
		Form f = new Form ();
		bar.Panels.AddRange (panels);
		f.Controls.Add (bar);
		f.Show ();
		// Runs pending messages so the bar is laid out and painted before any checks.
		Application.DoEvents ();
	}

	// is the pixel at x, halfway down the bar, drawn in the bar colour
	bool Blue (int x)
	{
		Bitmap b = new Bitmap (bar.Width, bar.Height);
		bar.DrawToBitmap (b, new Rectangle (Point.Empty, b.Size));
		return b.GetPixel (x, b.Height / 2).ToArgb () == Color.DarkBlue.ToArgb ();
	}

	[Fact]
	public void DrawsValueOverMaximumOfWidth ()
	{
		Show (new ProgressPanel { Width = 200, Value = 50 });
		// Pixels 10 and 95 are filled and 110 is not, so the fill ends between x 95 and 110 on the
		// 200-wide panel.
		Assert.True (Blue (10));
		Assert.True (Blue (95));
		Assert.False (Blue (110));
	}

	[Fact]
	public void UpdateValueRepaints ()
	{
		ProgressPanel p = new ProgressPanel { Width = 200, Value = 50 };
		Show (p);
		bool invalidated = false;
		// Subscribing after Show keeps the first paint from counting.
		bar.Invalidated += delegate { invalidated = true; };
		bar.UpdateValue (p, 75);
		Assert.Equal (75, p.Value);
		Assert.True (invalidated);
	}

	[Fact]
	public void OtherPanelsRaiseDrawItem ()
	{
		ProgressPanel p = new ProgressPanel { Width = 200, Value = 1 };
		StatusBarPanel other = new StatusBarPanel { Style = StatusBarPanelStyle.OwnerDraw };
		List<StatusBarPanel> drawn = new List<StatusBarPanel> ();
		bar.DrawItem += (s, e) => drawn.Add (e.Panel);
		Show (p, other);
		// At value 1 the fill is narrower than 10 pixels.
		Assert.False (Blue (10));
		Assert.Contains (p, drawn);
		Assert.Contains (other, drawn);
	}
}
