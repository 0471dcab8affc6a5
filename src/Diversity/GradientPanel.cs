/*
 * Paints the whole client area of a Panel with a linear gradient from StartColor to EndColor,
 * turned by the angle in degrees held in Angle, before the base class paints. Each property setter
 * calls Invalidate, so a new color or angle is drawn on the next repaint. The licensing pages dock
 * two of these panels as their header and footer bars.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZALVATRA.ProductManager.Diversity
{
  /// <summary>
  /// Summary description for GradientPanel.
  /// </summary>
  public class GradientPanel : Panel
    {
		#region fields
		/// <summary>
		/// Starts at 90 (StartColor at the top, EndColor at the bottom). The Angle property reads it.
		/// </summary>
		private int m_wAngle = 90;
		private Color m_StartColor;
		private Color m_EndColor;
		private System.ComponentModel.IContainer components;
		#endregion
		#region Construction Code
	public GradientPanel()
	{
		InitializeComponent();
	}

	static GradientPanel()
	{
		StaticProtect.Initialize();
	}
		#endregion
		#region properties
		public System.Int32 Angle
		{
			get { return m_wAngle;}
			set { m_wAngle = value; Invalidate(); }
		}

		public Color StartColor
		{
			get { return m_StartColor;}
			set { m_StartColor = value; Invalidate(); }
		}

		public Color EndColor
		{
			get { return m_EndColor;}
			set { m_EndColor = value; Invalidate(); }
		}
		#endregion
		#region events
  protected override void OnPaint(PaintEventArgs e)
  {
	// LinearGradientBrush throws on a rectangle with zero width or height, which a collapsed or
	// not yet laid out panel has, so painting is skipped in that case.
	if (ClientRectangle.Width > 0 && ClientRectangle.Height > 0)
	{
		// The brush is built anew for each paint so that it always matches the current size,
		// colors and angle, and the using block disposes it after the single fill.
		using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, m_StartColor, m_EndColor, m_wAngle))
			e.Graphics.FillRectangle(brush, ClientRectangle);
	}
	// Called after the fill, so anything drawn by the base class or by Paint handlers lands on top
	// of the gradient.
	base.OnPaint(e);
  }

#region automatic
  protected override void Dispose(bool disposing)
  {
	if (disposing && components != null)
		components.Dispose();
	base.Dispose(disposing);
  }
			
		#region Designer Component Code
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
#endregion
#endregion
	}
} 
