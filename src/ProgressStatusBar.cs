using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ProgressStatusBar
{
	// control area
	public class ProgressStatusBar : StatusBar
	{
		private System.ComponentModel.Container components = null;

		public ProgressStatusBar()
		{
			InitializeComponent ();
		
			base.SizingGrip = false;
			// Panels, and so the progress drawing, appear only while ShowPanels is true.
			base.ShowPanels = true;
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			 {
				if (components != null) components.Dispose();
			}
			
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.Name = "ProgressStatusBar";
		}
 
		// handle drawing
		// note that the using namespace must be System.Windows.Forms for this function to
		// properly derive the StatusBarDrawItemEventArgs
		protected override void OnDrawItem (StatusBarDrawItemEventArgs e)
		{
			// the panel is identified as a progress panel by its type name
			if (e.Panel.GetType().ToString().EndsWith("ProgressPanel"))
			{
				// call the object as ProgressPanel and not StatusBarPanel
				ProgressPanel p = (ProgressPanel) e.Panel;
				// Only values above Minimum (default 1) draw a bar, so 0 or 1 falls back to normal
				// drawing. Minimum is not subtracted in the width below: with Value 50, Maximum
				// 100 and Width 200 the bar is 100 pixels wide.
				if (p.Value > p.Minimum)
				{
					// calculate a new width for the bar based on the current value
					int NewWidth = (int) ((double) p.Value / p.Maximum * p.Width);
					Rectangle r = e.Bounds;

					SolidBrush ProgressBrush = new SolidBrush (p.ForeColor);				
					// Only the width is scaled; the bar keeps the panel's left edge and height.
					r.Width = NewWidth;

					e.Graphics.FillRectangle (ProgressBrush, r);

					// Each paint creates a new brush, so it is released here.
					ProgressBrush.Dispose ();
				}
				else
				 {
					// drawing a normal statusBarPanel
					base.OnDrawItem (e);
				}
			}
			else
			 {
				base.OnDrawItem (e);
			}
		}
		
		public void UpdateValue (ProgressPanel ProgressPanel, int NewValue)
		{
			ProgressPanel.Value = NewValue;
			// repaint so the bar shows the new value
			Invalidate ();
		}
	}

	// implements ProgressPanel
	public class ProgressPanel : StatusBarPanel
	{
		private Color m_Color;

		private int m_Minimum = 1;
		private int m_Maximum = 100;
		private int m_Value = 0;

		public ProgressPanel()
		{
			// OwnerDraw is what makes the status bar raise OnDrawItem for this panel.
			base.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
			ForeColor = Color.DarkBlue;
		}

		// public properties
		public int Minimum
		 {
			get { return m_Minimum; }
			set { m_Minimum = value; }
		}

		public int Maximum
		 {
			get { return m_Maximum; }
			set { m_Maximum = value; }
		}

		public int Value
		 {
			get { return m_Value; }
			set { m_Value = value; }
		}

		public Color ForeColor
		 {
			get { return m_Color; }
			set { m_Color = value; }
		}
	}
}
