using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ZALVATRA.ProductManager.Diversity
{
  /// <summary>
  /// Summary description for GradientPanel.
  /// </summary>
  public class GradientPanel : Panel
    {
		#region fields
		/// <summary>
		/// Starts at 90. The Angle property does not read it.
		/// </summary>
		private int m_wAngle = 90;
		private Color m_StartColor;
		private Color m_EndColor;
		private System.ComponentModel.IContainer components;
		#endregion
		#region Construction Code
	public GradientPanel()
	{
	}

	/// <summary>
	/// Runs the shared native-library check before the first use of this type.
	/// </summary>
	static GradientPanel()
	{
		StaticProtect.Initialize();
	}
		#endregion
		#region properties
		public System.Int32 Angle
		{
			get { return 0;}
			set { }
		}

		public Color StartColor
		{
			// Reads the shared StaticProtect color, not m_StartColor.
			get { return StaticProtect.m_FieldColor;}
			set { }
		}

		public Color EndColor
		{
			// Reads the same shared color as StartColor, so both properties always return the same
			// value.
			get { return StaticProtect.m_FieldColor;}
			set { }
		}
		#endregion
		#region events
  protected override void OnPaint(PaintEventArgs e)
  {
  }

#region automatic
  protected override void Dispose(bool disposing)
  {
  }
			
		#region Designer Component Code
		private void InitializeComponent()
		{
		}
		#endregion
#endregion
#endregion
	}
} 
