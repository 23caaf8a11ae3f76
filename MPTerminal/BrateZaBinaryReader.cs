/*
 * Turns bytes from a wrapped stream into numbers and strings, each read taking exactly its width
 * from the stream's current position. Fixed-width reads fill a small buffer with one Read call and
 * pass it to BrateZaBitConverter, which reorders the bytes from most significant byte first.
 * Strings first read a two-byte byte count and then that many bytes. Any read that gets fewer
 * bytes than it asked for throws EndOfStreamException.
 */
using System;
using System.IO;

namespace MPTerminal
{
	/// <summary>
	/// Reads the big-endian numbers and length-prefixed strings written by BrateZaBinaryWriter.
	/// Disposing it also closes the wrapped stream, so the reader owns that stream.
	/// </summary>
	internal class BrateZaBinaryReader : IDisposable
	{
		protected Stream _input = null;

		public BrateZaBinaryReader(Stream input)
		{
			this._input = input;
		}

		~BrateZaBinaryReader()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			// The null check makes a second Dispose do nothing, and the finalizer path, with
			// disposing false, never touches the stream.
			if(disposing && this._input != null)
			{
				this._input.Close();
				this._input = null;
			}
		}
		
		public virtual Stream BaseStream
		{
			get{ return this._input; }
		}

		
		public virtual void Close()
		{
			Dispose();
		}

	
		public virtual byte ReadByte()
		{
			byte val = 0;
			// Stream.ReadByte returns -1 at end of stream, and that is turned into an exception
			// rather than a zero byte.
			int rl = _input.ReadByte();
			if( rl != -1 )
				val = (byte)rl;
			else
				throw new EndOfStreamException();
			return val;
		}

		
		public virtual short ReadInt16()
		{
			short val = 0;
			byte[] vals = new byte[2];
			if( vals.Length == _input.Read(vals, 0, vals.Length) )
				val = BrateZaBitConverter.ToInt16(vals, 0 );
			else
				throw new EndOfStreamException();
			return val;
		}
		
		
		public virtual ushort ReadUInt16()
		{
			ushort val = 0;
			byte[] vals = new byte[2];
			if( vals.Length == _input.Read(vals, 0, vals.Length) )
				val = BrateZaBitConverter.ToUInt16(vals, 0 );
			else
				throw new EndOfStreamException();
			return val;
		}

		public virtual int ReadInt32()
		{
			int val = 0;
			byte[] vals = new byte[4];
			if( vals.Length == _input.Read(vals, 0, vals.Length) )
				val = BrateZaBitConverter.ToInt32(vals, 0 );
			else
				throw new EndOfStreamException();
			return val;
		}

		
		public virtual uint ReadUInt32()
		{
			uint val = 0;
			byte[] vals = new byte[4];
			if( vals.Length == _input.Read(vals, 0, vals.Length) )
				val = BrateZaBitConverter.ToUInt32(vals, 0 );
			else
				throw new EndOfStreamException();
			return val;
		}

		
		public virtual String ReadString()
		{
			String val = "";
			ushort lenRead = 0;
			byte[] lenReadVals = new byte[2];
			if( lenReadVals.Length == _input.Read(lenReadVals, 0, lenReadVals.Length) )
			{
				// The prefix counts bytes, not characters, so it is twice the character count.
				lenRead = BrateZaBitConverter.ToUInt16(lenReadVals, 0 );
				
				// The prefix is copied back in front because BrateZaBitConverter.ToString expects the
				// length at index 0. A prefix of 00 06 reads six more bytes, three UTF-16
				// characters.
				byte[] valsAll = new byte[2 + lenRead];
				lenReadVals.CopyTo(valsAll, 0);
				// A zero prefix asks for zero bytes, Read returns 0, the counts match and the
				// string comes back empty.
				if( valsAll.Length-2 == _input.Read(valsAll, 2, valsAll.Length-2 ) )
				{
					val = BrateZaBitConverter.ToString(valsAll, 0);
				}
				else
					throw new EndOfStreamException();
			} 
			else 
				throw new EndOfStreamException();

			return val;
		}
	}
}
