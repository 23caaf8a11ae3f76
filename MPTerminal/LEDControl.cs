using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MPTerminal
{
	/// <summary>
	/// One LED of the LED panel: a round LED, lit or dark in its colour, with its label beside it.
	/// </summary>
	internal class LEDControl : System.Windows.Forms.Control
	{
		public enum LEDColor { Red, Yellow, Green }
		public enum LEDStatus { On, Off }

		// Lit and dark shade of each LEDColor.
		private static readonly Color[,] LED_SHADES = {
			{ Color.Red, Color.Maroon }, { Color.Yellow, Color.Olive }, { Color.Lime, Color.DarkGreen } };

		private string		_labelText	= "";
		private LEDColor	_ledColor	= LEDColor.Red;
		private int			_ledPadding	= 0;
		private LEDStatus	_ledStatus	= LEDStatus.Off;

		public LEDControl()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		public string LabelText
		{
			get { return _labelText; }
			set { _labelText = value; Invalidate(); }
		}

		public LEDColor LedColor
		{
			get { return _ledColor; }
			set { _ledColor = value; Invalidate(); }
		}

		/// <summary>
		/// Space in pixels around the LED.
		/// </summary>
		public int LEDPadding
		{
			get { return _ledPadding; }
			set { _ledPadding = value; Invalidate(); }
		}

		public LEDStatus LedStatus
		{
			get { return _ledStatus; }
			set
			{
				if (_ledStatus != value)
				{
					_ledStatus = value;
					Invalidate();
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// The LED is a circle as high as the control less the padding; the label follows it.
			int size = Math.Max(Height - 2 * _ledPadding, 1);
			Rectangle led = new Rectangle(_ledPadding, _ledPadding, size, size);
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			using (Brush brush = new SolidBrush(LED_SHADES[(int)_ledColor, _ledStatus == LEDStatus.On ? 0 : 1]))
				e.Graphics.FillEllipse(brush, led);
			e.Graphics.DrawEllipse(Pens.Black, led);

			Rectangle label = new Rectangle(led.Right + _ledPadding, 0, Math.Max(Width - led.Right - _ledPadding, 0), Height);
			using (Brush textBrush = new SolidBrush(ForeColor))
			using (StringFormat format = new StringFormat())
			{
				format.LineAlignment = StringAlignment.Center;
				e.Graphics.DrawString(_labelText, Font, textBrush, label, format);
			}
			base.OnPaint(e);
		}
	}
}
