/*
 * Converts numbers and strings to and from byte arrays laid out most significant byte first, the
 * layout the binary reader and writer use on the stream. Numbers go through System.BitConverter,
 * and their bytes are then reversed. Strings are stored as a two-byte byte count followed by
 * UTF-16 big-endian text. Each numeric GetBytes and its matching To method swap the same
 * positions, so a number written by one reads back unchanged through the other.
 */
using System;

namespace MPTerminal
{
	/// <summary>
	/// This class offers static conversion functions similar to the .Net System.BitConverter
	/// except that it converts data in byte[] arrays that are always in MSB sequence 
	/// (so that they can be sent across a network or modem properly)
	/// </summary>
	internal class BrateZaBitConverter
	{
		public static byte[] GetBytes( short val )
		{
			byte[] vals = new byte[2];
			byte[] msbSeqVals = BitConverter.GetBytes(val);
			// Reversing BitConverter's output gives MSB-first order on a little-endian host, where
			// BitConverter puts the low byte first: 0x1234 becomes 12 34.
			vals[0] = msbSeqVals[1];
			vals[1] = msbSeqVals[0];

			return vals;
		}

		public static byte[] GetBytes( ushort val )
		{
			byte[] vals = new byte[2];
			byte[] msbSeqVals = BitConverter.GetBytes(val);
			vals[0] = msbSeqVals[1];
			vals[1] = msbSeqVals[0];

			return vals;
		}

		
		public static byte[] GetBytes( int val )
		{
			byte[] vals = new byte[4];
			byte[] msbSeqVals = BitConverter.GetBytes(val);
			vals[0] = msbSeqVals[3];
			vals[1] = msbSeqVals[2];
			vals[2] = msbSeqVals[1];
			vals[3] = msbSeqVals[0];

			return vals;
		}
	
		public static byte[] GetBytes( uint val )
		{
			byte[] vals = new byte[4];
			byte[] msbSeqVals = BitConverter.GetBytes(val);
			vals[0] = msbSeqVals[3];
			vals[1] = msbSeqVals[2];
			vals[2] = msbSeqVals[1];
			vals[3] = msbSeqVals[0];

			return vals;
		}

		public static byte[] GetBytes( string val )
		{
			// The prefix counts bytes, two per character: "AB" becomes 00 04 00 41 00 42.
			ushort lenVal = (ushort)(2*val.Length);
			byte[] vals = new byte[2 + 2 * val.Length];
			
			// length first
			byte[] lenVals = GetBytes(lenVal);
			lenVals.CopyTo(vals, 0);
			
			// The string
			if( val.Length > 0 )
			{
				// This is only reached for non-empty strings; an empty one returns just the prefix
				// 00 00.
				System.Text.Encoding valsEncoding = System.Text.Encoding.BigEndianUnicode;
				valsEncoding.GetBytes(val, 0, val.Length, vals, 2 );
			}

			return vals;
		}
		
		public static short ToInt16( byte[] val, int startIndex )
		{
			byte[] valMSB = new byte[2];
			// The input bytes are placed in reverse so that BitConverter reads them in host order:
			// FF FE gives -2.
			valMSB[1] = val[startIndex];
			valMSB[0] = val[startIndex+1];

			return BitConverter.ToInt16(valMSB, 0);
		}

		public static ushort ToUInt16( byte[] val, int startIndex )
		{
			byte[] valMSB = new byte[2];
			valMSB[1] = val[startIndex];
			valMSB[0] = val[startIndex+1];

			return BitConverter.ToUInt16(valMSB, 0);
		}

		public static int ToInt32( byte[] val, int startIndex )
		{
			byte[] valMSB = new byte[4];
			
			valMSB[3] = val[startIndex];
			valMSB[2] = val[startIndex+1];
			valMSB[1] = val[startIndex+2];
			valMSB[0] = val[startIndex+3];

			return BitConverter.ToInt32(valMSB, 0);
		}

		public static uint ToUInt32( byte[] val, int startIndex )
		{
			byte[] valMSB = new byte[4];
			
			valMSB[3] = val[startIndex];
			valMSB[2] = val[startIndex+1];
			valMSB[1] = val[startIndex+2];
			valMSB[0] = val[startIndex+3];

			return BitConverter.ToUInt32(valMSB, 0);
		}

		public static String ToString( byte[] val, int startIndex )
		{
			ushort lenVal = ToUInt16(val, startIndex);
			String retStr = "";
			if( lenVal != 0 )
			{
				System.Text.Encoding valsEncoding = System.Text.Encoding.BigEndianUnicode;
				// lenVal counts bytes, so decoding starts after the two-byte prefix and spans
				// exactly lenVal bytes; a zero prefix skips this and returns an empty string.
				retStr = valsEncoding.GetString(val, 2+startIndex, lenVal );
			}
			return retStr;
		}
	}
}
