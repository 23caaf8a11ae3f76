using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Text;

namespace MPTerminal
{
	/// <summary>
	/// Renders the panel's LCD. The panel draws in its own resolution (set by Init) into a bitmap of
	/// that size, which LcdBitmap shows stretched to the bitmap size. Before Init, LcdBitmap shows
	/// the two status lines.
	/// </summary>
	internal class LcdGraphics
	{
		public enum CircleQuadrant { LeftTop, RightTop, LeftBottom, RightBottom }

		// Start angles (clockwise from 3 o'clock) of the quadrants, in the order of CircleQuadrant.
		private static readonly float[] QUADRANT_START_ANGLE = { 180F, 270F, 90F, 0F };

		private Bitmap		_lcdBitmap		= null;	// the picture shown, fixed size
		private Bitmap		_panelBitmap	= null;	// the panel's drawing, null before Init
		private string[]	_statusLines	= new string[2];
		private Color[]		_colorMap		= new Color[256];
		private Bitmap[]	_bitmapCache	= new Bitmap[256];
		private Color		_foreground		= Color.Black;
		private Color		_background		= Color.White;
		private byte		_font			= 0;
		private int			_codepage		= 1252;
		private int			_lineWidth		= 1;

		private delegate void DrawDelegate(Graphics g);

		public LcdGraphics(Size bitmapSize)
		{
			_lcdBitmap = new Bitmap(bitmapSize.Width, bitmapSize.Height);
			for (int i = 0; i < _colorMap.Length; i++)
				_colorMap[i] = Color.Black;
			Deinit();
		}

		/// <summary>
		/// The LCD picture in the bitmap size: the panel's drawing stretched, or the status lines.
		/// </summary>
		public Bitmap LcdBitmap
		{
			get
			{
				using (Graphics g = Graphics.FromImage(_lcdBitmap))
				{
					if (_panelBitmap != null)
					{
						g.InterpolationMode	= InterpolationMode.NearestNeighbor;
						g.PixelOffsetMode	= PixelOffsetMode.Half;
						g.DrawImage(_panelBitmap, new Rectangle(Point.Empty, _lcdBitmap.Size));
					}
					else
					{
						g.Clear(Color.White);
						using (Font font = new Font(FontFamily.GenericSansSerif, 12F))
							for (int line = 0; line < _statusLines.Length; line++)
								if (_statusLines[line] != null)
									g.DrawString(_statusLines[line], font, Brushes.Black, 8F, 8F + line * 24F);
					}
				}
				return _lcdBitmap;
			}
		}

		/// <summary>
		/// Starts a blank panel drawing in the panel's resolution.
		/// </summary>
		public void Init(Size lcdSize)
		{
			_panelBitmap	= new Bitmap(lcdSize.Width, lcdSize.Height);
			_bitmapCache	= new Bitmap[256];
			_foreground		= Color.Black;
			_background		= Color.White;
			_lineWidth		= 1;
			using (Graphics g = Graphics.FromImage(_panelBitmap))
				g.Clear(_background);
		}

		/// <summary>
		/// Drops the panel's drawing and the status lines; the LCD is blank.
		/// </summary>
		public void Deinit()
		{
			_panelBitmap	= null;
			_statusLines	= new string[2];
		}

		public void WriteStatusLine(int line, string text)
		{
			_statusLines[line] = text;
		}

		/// <summary>
		/// Maps a pixel of LcdBitmap to the panel's coordinates.
		/// </summary>
		public Point MapCoordinates(int x, int y)
		{
			Point p = new Point(x, y);
			if (_panelBitmap != null)
				p = new Point(x * _panelBitmap.Width / _lcdBitmap.Width, y * _panelBitmap.Height / _lcdBitmap.Height);
			return p;
		}

		/// <summary>
		/// Gives the bytes of a typed character in the panel's codepage; false if it has none there.
		/// </summary>
		public bool MapKeyChar(char c, out byte[] keyCodes)
		{
			keyCodes = null;
			try
			{
				Encoding encoding = Encoding.GetEncoding(_codepage, EncoderFallback.ExceptionFallback, DecoderFallback.ReplacementFallback);
				keyCodes = encoding.GetBytes(new char[] { c });
			}
			catch (ArgumentException) {}		// no code for c, or an unknown codepage
			catch (NotSupportedException) {}
			return keyCodes != null;
		}

		#region Colours and settings
		public void SetColorEntry(byte index, Color c)	{ _colorMap[index] = c; }
		public void SetForegroundColor(byte index)		{ _foreground = _colorMap[index]; }
		public void SetBackgroundColor(byte index)		{ _background = _colorMap[index]; }
		public Color ForegroundColor	{ set { _foreground = value; } }
		public Color BackgroundColor	{ set { _background = value; } }
		public byte Font				{ set { _font = value; } }
		public int Codepage				{ set { _codepage = value; } }
		public int LineWidth			{ set { _lineWidth = value; } }
		#endregion

		#region Drawing
		public void DrawLine(Point a, Point b, bool bForeground)
		{
			Draw(delegate(Graphics g)
			{
				using (Pen pen = new Pen(GetColor(bForeground), _lineWidth))
					g.DrawLine(pen, a, b);
			});
		}

		public void DrawRectangle(Rectangle r, bool bForeground, bool bFilled)
		{
			using (GraphicsPath path = new GraphicsPath())
			{
				path.AddRectangle(r);
				DrawPath(path, bForeground, bFilled);
			}
		}

		/// <summary>
		/// A rectangle with rounded corners (radius a quarter of the shorter side, at most 4).
		/// </summary>
		public void DrawSmoothRectangle(Rectangle r, bool bForeground, bool bFilled)
		{
			int d = Math.Min(Math.Min(r.Width, r.Height) / 2, 8);
			if (d < 2)
				DrawRectangle(r, bForeground, bFilled);
			else
				using (GraphicsPath path = new GraphicsPath())
				{
					path.AddArc(r.Left, r.Top, d, d, 180F, 90F);
					path.AddArc(r.Right - d, r.Top, d, d, 270F, 90F);
					path.AddArc(r.Right - d, r.Bottom - d, d, d, 0F, 90F);
					path.AddArc(r.Left, r.Bottom - d, d, d, 90F, 90F);
					path.CloseFigure();
					DrawPath(path, bForeground, bFilled);
				}
		}

		/// <summary>
		/// Draws text in the panel's codepage in the foreground colour, clipped to r (unclipped
		/// from r's corner when r is empty); the font number gives the height, 8 px + 4 px a step.
		/// </summary>
		public void DrawText(byte[] text, Rectangle r, bool bBackground)
		{
			string s = Encoding.Default.GetString(text);
			try { s = Encoding.GetEncoding(_codepage).GetString(text); }
			catch (ArgumentException) {}		// an unknown codepage keeps the default one
			catch (NotSupportedException) {}
			Draw(delegate(Graphics g)
			{
				if (bBackground)
					using (Brush back = new SolidBrush(_background))
						g.FillRectangle(back, r);
				g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
				using (Font font = new Font(FontFamily.GenericSansSerif, 8F + 4F * _font, GraphicsUnit.Pixel))
				using (Brush brush = new SolidBrush(_foreground))
					if (r.Width > 0 && r.Height > 0)
						g.DrawString(s.TrimEnd('\0'), font, brush, r);
					else
						g.DrawString(s.TrimEnd('\0'), font, brush, r.Location);
			});
		}

		public void SetBitmapEntry(byte index, Bitmap b)
		{
			_bitmapCache[index] = b;
		}

		/// <summary>
		/// Draws a cached bitmap; an empty cache entry draws nothing.
		/// </summary>
		public void DrawBitmap(Point p, byte index, bool bColor)
		{
			if (_bitmapCache[index] != null)
				DrawBitmap(p, _bitmapCache[index], bColor);
		}

		/// <summary>
		/// The black pixels of b are set in the foreground colour (bColor) or the background
		/// colour; its white pixels leave the LCD as it is.
		/// </summary>
		public void DrawBitmap(Point p, Bitmap b, bool bColor)
		{
			if (_panelBitmap != null)
				for (int y = 0; y < b.Height; y++)
					for (int x = 0; x < b.Width; x++)
						if (b.GetPixel(x, y).ToArgb() == Color.Black.ToArgb()
							&& p.X + x >= 0 && p.X + x < _panelBitmap.Width && p.Y + y >= 0 && p.Y + y < _panelBitmap.Height)
							_panelBitmap.SetPixel(p.X + x, p.Y + y, GetColor(bColor));
		}

		public void DrawCircle(Point c, int r, bool bForeground, bool bFilled)
		{
			using (GraphicsPath path = new GraphicsPath())
			{
				path.AddEllipse(c.X - r, c.Y - r, 2 * r, 2 * r);
				DrawPath(path, bForeground, bFilled);
			}
		}

		/// <summary>
		/// A quarter circle: an arc, or a filled pie.
		/// </summary>
		public void DrawCircleQuadrant(Point c, int r, bool bForeground, bool bFilled, CircleQuadrant q)
		{
			if (r > 0)
				using (GraphicsPath path = new GraphicsPath())
				{
					if (bFilled)
						path.AddPie(c.X - r, c.Y - r, 2 * r, 2 * r, QUADRANT_START_ANGLE[(int)q], 90F);
					else
						path.AddArc(c.X - r, c.Y - r, 2 * r, 2 * r, QUADRANT_START_ANGLE[(int)q], 90F);
					DrawPath(path, bForeground, bFilled);
				}
		}

		private void DrawPath(GraphicsPath path, bool bForeground, bool bFilled)
		{
			Draw(delegate(Graphics g)
			{
				if (bFilled)
					using (Brush brush = new SolidBrush(GetColor(bForeground)))
						g.FillPath(brush, path);
				else
					using (Pen pen = new Pen(GetColor(bForeground), _lineWidth))
						g.DrawPath(pen, path);
			});
		}

		/// <summary>
		/// Runs a drawing on the panel's bitmap; before Init there is none and nothing is drawn.
		/// </summary>
		private void Draw(DrawDelegate draw)
		{
			if (_panelBitmap != null)
				using (Graphics g = Graphics.FromImage(_panelBitmap))
					draw(g);
		}

		private Color GetColor(bool bForeground)
		{
			return bForeground ? _foreground : _background;
		}
		#endregion
	}
}
