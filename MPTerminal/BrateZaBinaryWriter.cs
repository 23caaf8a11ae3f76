/*
 * Mirrors BrateZaBinaryReader: each Write overload turns a value into most-significant-byte-first
 * bytes through BrateZaBitConverter and appends them at the stream's position, and strings get a
 * two-byte byte-count prefix. Seek lets a caller step back, overwrite a field already written,
 * such as a length placeholder, and then continue.
 */
using System;
using System.IO;

namespace MPTerminal
{
	internal class BrateZaBinaryWriter : IDisposable
	{
		protected Stream _output = null;

		public BrateZaBinaryWriter(Stream output)
		{
			this._output = output;
		}

		~BrateZaBinaryWriter()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only an explicit Dispose or Close closes the stream, while the finalizer passes false
		/// and leaves it open.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				this._output.Close();
				this._output = null;
			}
		}
		
		public virtual Stream BaseStream
		{
			get{ return this._output; }
		}

		public virtual void Close()
		{
			Dispose();
		}


		/// <summary>
		/// offset is an int, so positions stay within the int range even though Stream.Seek takes a
		/// long.
		/// </summary>
		public virtual long Seek(int offset, SeekOrigin origin)
		{
			return this._output.Seek(offset, origin);
		}


		public virtual void Write(byte val)
		{
			this._output.WriteByte(val);
		}
	
	
		public virtual void Write(short val)
		{
			byte[] vals = BrateZaBitConverter.GetBytes(val);
			this._output.Write(vals, 0, vals.Length);
		}
		
		
		public virtual void Write(ushort val)
		{
			byte[] vals = BrateZaBitConverter.GetBytes(val);
			this._output.Write(vals, 0, vals.Length);
		}
		
		
		public virtual void Write(int val)
		{
			byte[] vals = BrateZaBitConverter.GetBytes(val);
			this._output.Write(vals, 0, vals.Length);
		}
		
		
		public virtual void Write(uint val)
		{
			byte[] vals = BrateZaBitConverter.GetBytes(val);
			this._output.Write(vals, 0, vals.Length);
		}
		
		
		public virtual void Write(String val)
		{
			byte[] vals = BrateZaBitConverter.GetBytes(val);
			this._output.Write(vals, 0, vals.Length);
		}
	}
}
