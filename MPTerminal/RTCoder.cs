using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Resources;
using System.Diagnostics;
using System.Globalization;

namespace MPTerminal
{
	#region RTCoder

	/// <summary>
	/// Interprets the RT commands and controls the rendering of the LCD.
	/// </summary>
	class RTCoder
	{
		#region Fields
		// The version of the data payload.
		static public readonly byte RTDataVersion = 1;

		static readonly byte NUMVAL_TWO_BYTE_FLAG = 0x80;
		static readonly byte CMD_FLAG_0 = 0x08;
		static readonly byte CMD_FLAG_1	= 0x04;
		static readonly byte CMD_FLAG_2	= 0x02;
		static readonly byte CMD_FLAG_3	= 0x01;
		#endregion

		public class InitRTEventArgs : EventArgs
		{
			#region Data members
			int     _timeout                = 0;
			PanelTypes _type = PanelTypes.MagicPanel;
			string  _countryCode = "US";
			#endregion
			#region Constructor functions
			public InitRTEventArgs(PanelTypes type, int timeout, string countryCode)
			{
				_type = type;
				_timeout = timeout;
				_countryCode = countryCode;
			}
			#endregion
			#region Accessor functions
			public PanelTypes PanelType { get { return _type; } }
			public int    Timeout       { get { return _timeout; }}
			public string CountryCode   { get { return _countryCode; }}
			#endregion
		}

		// The available RT commands. From the RUBY Terminal spec.
		public enum RTCID: byte
		{
			Acknowledge           = 0x00,
			Init                  = 0x01,
			SetColor              = 0x02,
			SetFontCharsetLanguage= 0x03,
			SetLineWidth          = 0x04,
			DrawLine              = 0x05,
			DrawRectangle         = 0x06,
			DrawFilledRectangle   = 0x07,
			DrawText              = 0x08,
			DrawBitmap            = 0x09,
			DrawCircle            = 0x0A,
			DrawFilledCircle      = 0x0B,
			InputEvent            = 0x0C,
			LedStatus             = 0x0D,
		}

		#region StatusEventHandler
		public class StatusEventArgs : EventArgs
		{
			#region Data members
			bool    _bError = false;
			#endregion
			#region Constructor functions
			public StatusEventArgs(bool bError) { _bError = bError; }
			#endregion
			#region Accessor functions
			bool ErrorStatus {get {return _bError;}}
			#endregion
		}
		public delegate void StatusEventHandler(object sender, StatusEventArgs eventArg);
		public delegate void InitRTEventHandler(object sender, InitRTEventArgs eventArg);
		
		public event StatusEventHandler	    Status;
		public event EventHandler		    UpdateLcd;
		public event UpdateLEDEventHandler	UpdateLed;
		public event InitRTEventHandler	    InitRT;
		public event RTErrorEventHandler    Error;
		#endregion

		#region Data members
		CultureInfo _logCulture				= null;
		LcdGraphics _lcd					= null;
		OutPortManager _outputPorts 		= null;
		ResourceManager _rm					= null;
		#endregion

		#region Constructor functions
		/// <summary>
		/// Constructor function.
		/// </summary>
		/// <param name="lcd">The LcdGraphics object to be controlled.</param>
		/// <param name="outputPorts">The OutPortManager to be controlled.</param>
		public RTCoder(LcdGraphics lcd, OutPortManager outputPorts)
		{
			_lcd = lcd;
			_outputPorts = outputPorts;
			_rm = new ResourceManager("MPTerminal.MPTerminalControl", base.GetType().Assembly);
		}
		#endregion

		// Parses a stream of bytes for RT commands and executes them.
		public void ExecuteCmd(MemoryStream cmdData)
		{
			try
			{
				BrateZaBinaryReader reader = new BrateZaBinaryReader(cmdData);

				byte dataVersion = reader.ReadByte();			// data payload version
				if (RTDataVersion == dataVersion)
				{
					bool bFinished = false;
					while (!bFinished)
					{
						bFinished = ExecuteOneCmd(reader);
					}
				}
			}
			catch (System.IO.EndOfStreamException exc)
			{
				OnError(new RTErrorEventArgs(_rm.GetString("RT_CODER_ERROR_END_OF_STREAM"), _rm.GetString("RT_CODER_ERROR_END_OF_STREAM", _logCulture)));
				Trace.Write(exc.ToString());
			}
		}

		/// <summary>
		/// Interprets and executes one command of the stream of RT commands.
		/// </summary>
		/// <param name="reader">The reader object of the memory stream that holds the commands.</param>
		/// <returns>True if the cmemory stream has been read completely, false otherwise.</returns>
		public bool ExecuteOneCmd(BrateZaBinaryReader reader)
		{
			byte cmd = reader.ReadByte();

			bool cf0 = (cmd & CMD_FLAG_0) == CMD_FLAG_0;
			bool cf1 = (cmd & CMD_FLAG_1) == CMD_FLAG_1;
			bool cf2 = (cmd & CMD_FLAG_2) == CMD_FLAG_2;
			bool cf3 = (cmd & CMD_FLAG_3) == CMD_FLAG_3;

			RTCID cmdID = (RTCID)(byte)(cmd >> 4);

			switch (cmdID)
			{
				case RTCID.Acknowledge:
				{
					bool bError = false;
					int nMask = CMD_FLAG_3 | CMD_FLAG_2 | CMD_FLAG_1 | CMD_FLAG_0;

					switch (cmd & nMask)
					{
						case 0: // 0x0
							// ACK
							break;
						case 1: // 0x1
							// NACK
							bError = true;
							break;
						case 2: // 0x2
							// do UpdateLCD
							OnUpdateLcd(EventArgs.Empty);
							break;
						}

					OnStatus(new StatusEventArgs(bError));
					break;
				}

				case RTCID.Init:
				{
					// Getting the specs of the connected device
					int lcdWidth = ReadNumericalValue(reader);
					int lcdHeight = ReadNumericalValue(reader);
					byte panelType = reader.ReadByte();	
					int timeout = ReadNumericalValue(reader);
					string countryCode = ReadASCIIString(reader);

					OnInitRT(new InitRTEventArgs((PanelTypes)panelType, timeout, countryCode));
			
					_lcd.Init(new Size(lcdWidth, lcdHeight));

					// The LCD will be updated when a Draw... ommand comes down the stream.
					break;
				}

				case RTCID.SetColor:
				{
					if (cf2)
					{
						// SetColor by Color Map index.
						if (cf1)
						{
							byte red = reader.ReadByte();
							byte green = reader.ReadByte();
							byte blue = reader.ReadByte();
							byte colorIndex = reader.ReadByte();
							_lcd.SetColorEntry(colorIndex, Color.FromArgb(red, green, blue));
						}
						else {Trace.Assert(false);} // This is an undefined state
					}
					else
					{
						// SetColor by direct value
						if (cf1)
						{
							byte colorIndex = reader.ReadByte();
							if (cf0)
								_lcd.SetForegroundColor(colorIndex);
							else
								_lcd.SetBackgroundColor(colorIndex);
						}
						else
						{
							byte red = reader.ReadByte();
							byte green = reader.ReadByte();
							byte blue = reader.ReadByte();
							if (cf0)
								_lcd.ForegroundColor = Color.FromArgb(red, green, blue);
							else
								_lcd.BackgroundColor = Color.FromArgb(red, green, blue);
						}
					}
				}
					break;

				case RTCID.SetFontCharsetLanguage:
				{
					if (cf0)
					{
						// Set Font
						byte fontNumber = reader.ReadByte();
						_lcd.Font = fontNumber;
					}

					if (cf1)
					{
						// Set Language
						string languageCode = ReadASCIIString(reader);
						// Not implemented
					}

					if (cf2)
					{
						// Set Codepage
						int codepage = ReadNumericalValue(reader);
						_lcd.Codepage = codepage;
					}
				}
					break;

				case RTCID.SetLineWidth:
				{
					// Set Line width
					_lcd.LineWidth = ReadNumericalValue(reader);
				}
				break;

				case RTCID.DrawLine:
				{
					// Draw line
					int x = ReadNumericalValue(reader);
					int y = ReadNumericalValue(reader);
					int width = ReadNumericalValue(reader, cf0);
					int height = ReadNumericalValue(reader, cf1);
					bool bColor = cf2;

					_lcd.DrawLine(new Point(x, y), new Point(x + width, y + height), bColor);
				}
					break;

				case RTCID.DrawRectangle:
					// no breaking, fall through to DrawFilledRectangle
				case RTCID.DrawFilledRectangle:
				{
					// Draw filled rectangle
					int x = ReadNumericalValue(reader);
					int y = ReadNumericalValue(reader);
					int width = ReadNumericalValue(reader, cf0);
					int height = ReadNumericalValue(reader, cf1);

					Rectangle r = GetRect(x, y, width, height);

					bool bForegroundColor = cf2;
					bool bFilled = RTCID.DrawFilledRectangle == cmdID;
					bool bSmooth = cf3;
					if (bSmooth)
						_lcd.DrawSmoothRectangle(r, bForegroundColor, bFilled);
					else
						_lcd.DrawRectangle(r, bForegroundColor, bFilled);
				}
				break;

				case RTCID.DrawText:
				{
					// Draw text
					int x = ReadNumericalValue(reader);
					int y = ReadNumericalValue(reader);
					int width = ReadNumericalValue(reader, cf0);
					int height = ReadNumericalValue(reader, cf1);
					Rectangle r = GetRect(x, y, width, height);

					byte [] text = ReadString(reader);
					bool bBackground = cf2;

					_lcd.DrawText(text, r, bBackground);
				}
					break;

				case RTCID.DrawBitmap:
				{
					if (cf1)
					{
						// Set Bitmap in Bitmap cache
						if (cf0)
						{
							Bitmap bitmap = ReadBitmap(reader);
							byte index = reader.ReadByte();

							_lcd.SetBitmapEntry(index, bitmap);
							OnUpdateLcd(EventArgs.Empty);
						}
						else {Trace.Assert(false);} //This is an illegal state
					}
					else
					{
						// Draw bitmap
						bool bColor = cf2;
						if (cf0)
						{
							// Draw the bitmap in the bitmap cache
							int x = ReadNumericalValue(reader);
							int y = ReadNumericalValue(reader);

							byte index = reader.ReadByte();

							_lcd.DrawBitmap(new Point(x, y), index, bColor);
						}
						else
						{
							int x = ReadNumericalValue(reader);
							int y = ReadNumericalValue(reader);
							Bitmap bitmap = ReadBitmap(reader);
							_lcd.DrawBitmap(new Point(x,y), bitmap, bColor);
						}
					}
				}
				break;

				case RTCID.DrawCircle:
					// no breaking, fall through to DrawFilledCircle
				case RTCID.DrawFilledCircle:
				{
					int x = ReadNumericalValue(reader);
					int y = ReadNumericalValue(reader);
					int radius = ReadNumericalValue(reader);
					bool bForeground = cf2;
					bool bFilled = RTCID.DrawFilledCircle == cmdID;
					if (cf1)
						_lcd.DrawCircleQuadrant(new Point(x,y), radius, bForeground, bFilled, GetCircleQuadrant(cf0, cf3));
					else
						_lcd.DrawCircle(new Point(x,y), radius, bForeground, bFilled);
				}
				break;

				case RTCID.InputEvent:
				{
					// -------------------------------------
					// received Mouse/Key event from the LCD
					// -------------------------------------
					if (cf0)
					{
						// Mouse Event
						int x = ReadNumericalValue(reader);
						int y = ReadNumericalValue(reader);
						byte mouseStatus = reader.ReadByte();
					}
					if (cf2)
					{
						// Key Event
						byte keyCode = reader.ReadByte();
						// 0 - FCN, 1-0, BKSP, DEL, 2 - 8, PAGE_PREV,
						// 3 - 9, PAGE_NEXT, 4 - ., PAGE_1, 5 - ENT, PAGE_2, PAGE_8,
						// 6 - HOME, PAGE_3, PAGE_9, 7 - END, PAGE_4, PAGE_FCN,
						// 8 - MUTE, PAGE_5, PAGE_NUM, 9 UP, PAGE_6, PAGE_ENT,
						// 10 LEFT, PAGE_7, PAGE_ARROW, 11 RIGHT, PAGE_0, 12 DOWN,...
					}
				}
				break;

				case RTCID.LedStatus:
				{
                    // LED Event
					UpdateLEDEventArgs args = new UpdateLEDEventArgs();

					args.ledNumber = ReadNumericalValue(reader);
					if (cf2)
					{
						args.ledStatus = OutPortStatus.On;
						Trace.Assert(!cf0); //This is an illegal state
						Trace.Assert(!cf1); //This is an illegal state
					}
					else if (cf1)
					{
						if (cf0)
							args.ledStatus = OutPortStatus.BlinkingFast;
						else
							args.ledStatus = OutPortStatus.BlinkingMedium;
					}
					else
					{
						if (cf0)
							args.ledStatus = OutPortStatus.BlinkingSlow;
						else
							args.ledStatus = OutPortStatus.Off;
					}
					_outputPorts[args.ledNumber] = args.ledStatus;
					OnUpdateLed(args);
				}
				break;
			}

			return (reader.BaseStream.Position == reader.BaseStream.Length);
		}

		#region Utility functions
		static LcdGraphics.CircleQuadrant GetCircleQuadrant(bool q0, bool q1)
		{
			LcdGraphics.CircleQuadrant retval = LcdGraphics.CircleQuadrant.LeftTop;			

			if (q0)
				if (q1)
					retval = LcdGraphics.CircleQuadrant.LeftTop;
				else
					retval = LcdGraphics.CircleQuadrant.RightBottom;
			else
				if (q1)
					retval = LcdGraphics.CircleQuadrant.LeftBottom;
				else
					retval = LcdGraphics.CircleQuadrant.RightTop;
			return retval;
		}

		/// <summary>
		/// Creates a rectangle adding width and epgth to a base point.
		/// </summary>
		/// <param name="x">X coord of the base point.</param>
		/// <param name="y">Y coord of the base point.</param>
		/// <param name="delta_x">The width.</param>
		/// <param name="delta_y">The height.</param>
		/// <returns></returns>
		static Rectangle GetRect(int x, int y, int delta_x, int delta_y)
		{
			int x2 = x + delta_x;
			int y2 = y + delta_y;

			// Normalize points with respect to the sign

			Point p_ul = new Point();
			Size s = new Size();
			if (x2 > x)
			{
				p_ul.X = x;
				s.Width = delta_x;
			}
			else
			{
				p_ul.X = x2;
				s.Width = -delta_x;
			}

			if (y2 > y)
			{
				p_ul.Y = y;
				s.Height = delta_y;
			}
			else
			{
				p_ul.Y = y2;
				s.Height = -delta_y;
			}

			Rectangle r = new Rectangle(p_ul.X, p_ul.Y, s.Width, s.Height);
			Trace.Assert(r.Width == r.Right - r.Left);
			return r;
		}


		/// <summary>
		/// Reads bytes describing a bitmap graphics and construnicts it.
		/// </summary>
		/// <param name="reader">The reader object reading from a byte stream.</param>
		/// <returns>The constructed bitmap.</returns>
		static Bitmap ReadBitmap(BrateZaBinaryReader reader)
		{
			byte bitDepth = reader.ReadByte();
			int width = ReadNumericalValue(reader);
			int height = ReadNumericalValue(reader);

			int widthInBytes = (width + 7) / 8;

			// The pixel rows must be present in the stream before the bitmap is allocated.
			long remaining = reader.BaseStream.Length - reader.BaseStream.Position;
			if ((long)widthInBytes * height > remaining)
				throw new EndOfStreamException();

			MemoryStream rows = new MemoryStream();

			Bitmap bitmap = new Bitmap(width, height);

			for (int rowIndex = 0; rowIndex < height; ++rowIndex)
			{
				for (int i = 0; i < widthInBytes; ++i)
				{
					byte colData = reader.ReadByte();
					byte mask = 1;
					for (int bit = 7; bit >= 0; --bit)
					{
						if (i*8 + bit < bitmap.Width)
							if ((byte)(colData & mask) == mask)
								bitmap.SetPixel(i*8+bit, rowIndex, Color.Black);
							else
								bitmap.SetPixel(i*8+bit, rowIndex, Color.White);
						mask = (byte)(mask << 1);
					}
					rows.WriteByte(colData);
				}
			}

			return bitmap;
		}

		/// <summary>
		/// Reads bytes representing an array of char.
		/// </summary>
		/// <param name="reader">The reader object reading from a byte stream.</param>
		/// <returns>The array of char constructed.</returns>
		static byte[] ReadString(BrateZaBinaryReader reader)
		{
			int length = ReadNumericalValue(reader);
			byte [] text = new byte[length];
			for (int i = 0; i < length; ++i)
				text[i] = reader.ReadByte();
			return text;
		}

		/// <summary>
		/// Reads bytes representing a string.
		/// </summary>
		/// <param name="reader">The reader object reading from a byte stream.</param>
		/// <returns>The string parsed/constructed from the stream.</returns>
		static byte[] ReadStringNullTerminated(BrateZaBinaryReader reader)
		{
			MemoryStream ms = new MemoryStream();
			byte b;
			for (b = reader.ReadByte(); b != 0x0; b = reader.ReadByte())
			{	
				ms.WriteByte(b);
			}
			byte[] text = new byte[ms.Length+1];

			if (ms.Length > 0)
			{
				byte[] buf = ms.GetBuffer();
				Array.Copy(buf, text, ms.Length);
			}

			text[text.Length-1] = 0x0; // NUL terminated
			return text;
		}


		/// <summary>
		/// Reads bytes representing an ASCII string.
		/// </summary>
		/// <param name="reader">The reader object reading from a byte stream.</param>
		/// <returns>The string parsed/constructed from the stream.</returns>
		static string ReadASCIIString(BrateZaBinaryReader reader)
		{
			string asciiString = "";
			byte[] bytes = ReadString(reader);
			Encoding asciiEncoding = Encoding.ASCII;
			asciiString = asciiEncoding.GetString(bytes, 0, bytes.Length);
			return asciiString;
		}


		/// <summary>
		/// Reads one or two bytes representing a numerical value.
		/// </summary>
		/// <param name="reader">The reader object reading from a byte stream.</param>
		/// <returns>The value read/parsed/constructed from the stream.</returns>
		static int ReadNumericalValue(BrateZaBinaryReader reader)
		{
			return ReadNumericalValue(reader, false);
		}

		/// <summary>
		/// Reads one or two bytes representing a numerical value.
		/// </summary>
		/// <param name="reader">The reader object reading from a byte stream.</param>
		/// <param name="negative">If true the number is negated.</param>
		/// <returns>The value read/parsed/constructed from the stream.</returns>
		static int ReadNumericalValue(BrateZaBinaryReader reader, bool negative)
		{
			int retval=0;

			byte [] numValue = new byte[2];
			numValue[0] = reader.ReadByte();   

			if (NUMVAL_TWO_BYTE_FLAG == (NUMVAL_TWO_BYTE_FLAG & numValue[0]))
			{
				// Two bytes
				// -------------------
				byte m = (byte)~NUMVAL_TWO_BYTE_FLAG;
				byte [] v = numValue;
				v[0] = (byte)(v[0] & m);

				numValue[1] = reader.ReadByte();

				retval = BrateZaBitConverter.ToInt16(numValue, 0);
				if (negative)
					retval = -retval;
			}

			else
			{
				// One byte
				// -------------------
				retval = numValue[0];
				if (negative)
					retval = -retval;
			}
			return retval;
		}
		#endregion

		#region Serialization utilities
		protected static byte[] GetBytes(MemoryStream message, BrateZaBinaryWriter writer)
		{
			byte[] messageToSend = new byte[message.Length];
			System.Array.Copy(message.GetBuffer(), 0, messageToSend, 0, messageToSend.Length);
			return messageToSend;
		}

		static public byte[] GetAliveMessage()
		{
			MemoryStream r = new MemoryStream();
			BrateZaBinaryWriter writer = new BrateZaBinaryWriter(r);
			writer.Write(RTCoder.RTDataVersion);
			byte[] retval = GetBytes(r, writer);
			writer.Close();
			return retval;
		}

		static public byte[] GetCharMessage(byte[] charBytes)
		{
			MemoryStream r = new MemoryStream();
			BrateZaBinaryWriter writer = new BrateZaBinaryWriter(r);
			writer.Write(RTCoder.RTDataVersion);
			WriteCmdAndFlags(RTCID.InputEvent, false, true, false, true, writer);
			WriteNumericalValue(charBytes.Length, writer);
			foreach(byte b in charBytes)
				writer.Write(b);

			byte[] retval = GetBytes(r, writer);
			writer.Close();
			return retval;
		}

		static public byte[] GetKeyMessage(int keyCode)
		{
			MemoryStream r = new MemoryStream();
			BrateZaBinaryWriter writer = new BrateZaBinaryWriter(r);
			writer.Write(RTCoder.RTDataVersion);
			InputEvent(false, true, false, new Point(0,0), (byte)0, keyCode, writer);
			byte[] retval = GetBytes(r, writer);
			writer.Close();
			return retval;
		}

		static public byte[] GetMouseDownMessage(Point p)
		{
			MemoryStream r = new MemoryStream();
			BrateZaBinaryWriter writer = new BrateZaBinaryWriter(r);
			writer.Write(RTCoder.RTDataVersion);
			InputEvent(true, false, true, p, 0, 0, writer);
			byte[] retval = GetBytes(r, writer);
			writer.Close();
			return retval;
		}

		static public byte[] GetMouseUpMessage(Point p)
		{
			MemoryStream r = new MemoryStream();
			BrateZaBinaryWriter writer = new BrateZaBinaryWriter(r);
			writer.Write(RTCoder.RTDataVersion);
			InputEvent(true, false, false, p, (byte)0, 0, writer);
			byte[] retval = GetBytes(r, writer);
			writer.Close();
			return retval;
		}

		static void InputEvent(bool bMouse, bool bKey, bool bDown, Point p, byte status, int keyCode, BrateZaBinaryWriter writer)
		{
			WriteCmdAndFlags(RTCID.InputEvent, bMouse, bKey, bDown, false, writer);

			if (bMouse)
			{
				WriteNumericalValue(p.X, writer);
				WriteNumericalValue(p.Y, writer);
				writer.Write(status);
			}

			if (bKey)
			{
				WriteNumericalValue(1, writer);
				writer.Write(Convert.ToByte(keyCode));
			}
		}

		static void WriteNumericalValue(int numValue, BrateZaBinaryWriter writer)
		{
			if (0 <= numValue && numValue < 0x80)
			{
				writer.Write((byte)numValue);
			}
			else if (0x80 <= numValue && numValue < 0x8080)
			{
				byte[] buf = BrateZaBitConverter.GetBytes(Convert.ToInt16(numValue));
				byte [] v = buf;
				v[0] = (byte)(v[0] | NUMVAL_TWO_BYTE_FLAG);
				writer.Write(buf[0]);
				writer.Write(buf[1]);
			}
			else
				throw new ArgumentException("Out of range", "numValue");
		}

		static void WriteCmdAndFlags(RTCID cmdID, bool cf0, bool cf1, bool cf2, bool cf3, BrateZaBinaryWriter writer)
		{
			byte cmd = (byte)((byte)cmdID << 4);

			if (cf0)
				cmd |= CMD_FLAG_0;

			if (cf1)
				cmd |= CMD_FLAG_1;

			if (cf2)
				cmd |= CMD_FLAG_2;

			if (cf3)
				cmd |= CMD_FLAG_3;

			writer.Write(cmd);
		}
		#endregion

		protected void OnUpdateLcd(EventArgs e)
		{
			if (UpdateLcd != null)
				UpdateLcd(this, e);
		}
		protected void OnUpdateLed(UpdateLEDEventArgs e)
		{
			if (UpdateLed != null)
				UpdateLed(this, e);
		}
		protected void OnInitRT(InitRTEventArgs e)
		{
			if (InitRT != null)
				InitRT(this, e);
		}
		protected void OnStatus(StatusEventArgs e)
		{
			if (Status != null)
				Status(this, e);
		}
		protected void OnError(RTErrorEventArgs e)
		{
			if (Error != null)
				Error(this, e);
		}
		public CultureInfo LogCulture
		{
			get { return _logCulture; }
			set { _logCulture = value; }
		}
	}
	#endregion
}
