namespace BRATEZA.PanelConfig.CommunicationCommon
{
	using System;
	using BRATEZA.PanelConfig.Common;
	
	/// <summary>
	/// Summary description for CMessageRules.
	///</summary>
	public class CMessageRules
	{
		#region Variable Declaration
		
		/// <summary>
		/// Flag to indicate if the message object is for 
		/// received message or to build a message to be
		/// sent.
		/// </summary>
		protected bool				m_bReceived;
		/// <summary>
		/// The message object containing the fields and the
		/// data arraylist for the buffer.
		/// </summary>
		protected CMessageObject	m_oMessageObject;
		protected CExtendedHelperClass		m_oHelperClass;
		/// <summary>
		/// Base DateTime for TimeDate conversion (1st Jan 1970)
		/// </summary>
		public static DateTime		m_oBaseDateTime = new DateTime(1970, 1, 1);
		/// <summary>
		/// Base TimeSpan for TimeDate conversion
		/// </summary>
		public static TimeSpan		m_oBaseTimeSpan;

		#endregion
			
		#region Properties
		/// <summary>
		/// Flag to indicate if the message object is for
		/// received message or to build a message to be 
		/// sent.
		/// </summary>
		public bool Received
		{
			get
			{
				return m_bReceived; 
			}
		}
		/// <summary>
		/// Property to access the MessageObject
		/// </summary>
		public CMessageObject MessageObject
		{
			get
			{
				return m_oMessageObject;		
			}
		}
		#endregion


		#region Constructors & Destructors
		/// <summary>
		/// Constructor for the MessageRules object
		/// </summary>
		public CMessageRules()
		{
			m_bReceived			= false;
			m_oMessageObject	= new CMessageObject();
			m_oHelperClass		= new CExtendedHelperClass();
		}
		public CMessageRules(CMessageRules oRules, bool bReceived)
		{
			m_bReceived	= bReceived;
			m_oMessageObject	= new CMessageObject(oRules.MessageObject);
			m_oHelperClass		= new CExtendedHelperClass();
		}

		#endregion

		#region Operations

		/// <summary>
		/// Function to add a byte to the message object
		/// while proceesing a RS232 connection
		/// </summary>
		/// <param name="iData">Byte to add</param>
		/// <returns>Result of adding the byte to the message object.</returns>
		public virtual bool SetReceivedByte(byte iData)
		{
			m_bReceived = true;
			return m_oMessageObject.AddByte(iData, this);
		}

		/// <summary>
		/// Function to get an Int16 value from the byte array based on m_bReceived.
		/// If reading bytes from message then reads from m_oMessageObject.m_oMessage
		/// arraylist by pass mandatory messageHeader, if writing bytes to message then
		/// adds bytes to m_oMessageObject.m_oMessage which is initialised by 'length',
		/// 'mssageType' & 'sequenceNumber' fields in message header.
		/// </summary>
		/// <param name="iValue">Int16 value to read into or contain results from
		/// read operation.</param>
		/// <param name="iOffSet">Offset to hold position in the arraylist for reading / writing bytes
		/// from & to the m_oMessageObject.m_oMessage. If oData is passed as null then iOffSet is to indicate
		/// absolute offset in array list other wise offset relative in oData byte array.</param>
		/// <returns>Current Offset.</returns>
		public int GetSignedShort(ref Int16 iValue, int iOffSet)
		{
			// Starts as int.MinValue, but GetBytes always replaces it: with the next offset on
			// success, -10 on a short read, or int.MinValue again when this object is building a
			// message instead of reading one.
			int iRetVal = int.MinValue;
			// Read only if received.
			byte[] oData = new byte[2];
			oData.Initialize();

			// Get 2 bytes.
			iRetVal	= GetBytes(oData,iOffSet, oData.Length);
			// Any negative result leaves iValue untouched, so the caller's earlier value survives
			// a failed read.
			if(iRetVal >= 0)
			{
				// Reverse the byte order.
				ConvertFormat(oData);
				// Convert to Int16.
				iValue = BitConverter.ToInt16(oData, 0); 
			}

			// Return offset.
			return iRetVal;

		}

		/// <summary>
		/// Function to get an UInt16 value from the byte array based on m_bReceived.
		/// If reading bytes from message then reads from m_oMessageObject.m_oMessage
		/// arraylist by pass mandatory messageHeader, if writing bytes to message then
		/// adds bytes to m_oMessageObject.m_oMessage which is initialised by 'length',
		/// 'mssageType' & 'sequenceNumber' fields in message header.
		/// </summary>
		/// <param name="iValue">UInt16 value to read into or contain results from
		/// read operation.</param>
		/// <param name="iOffSet">Offset to hold position in the arraylist for reading / writing bytes
		/// from & to the m_oMessageObject.m_oMessage. If oData is passed as null then iOffSet is to indicate
		/// absolute offset in array list other wise offset relative in oData byte array.</param>
		/// <returns>Current Offset.</returns>
		public int GetUnSignedShort(ref UInt16 iValue, int iOffSet)
		{
			int iRetVal = int.MinValue;
			// Read only if received.
			byte[] oData = new byte[2];
			oData.Initialize();

			// Get 2 bytes.
			iRetVal	= GetBytes(oData,iOffSet, oData.Length);
			if(iRetVal >= 0)
			{
				// Convert to UInt16.
				ConvertFormat(oData);
				// Bytes arrive most significant first; after ConvertFormat reverses them,
				// BitConverter reads them on a little-endian host. Example: 0x01 0x02 on the wire
				// gives 0x0201 in the array, which is 258.
				iValue = BitConverter.ToUInt16(oData, 0); 
			}

			// Return offset.
			return iRetVal;
		}

		/// <summary>
		/// Function to get an UInt32 value from the byte array based on m_bReceived.
		/// If reading bytes from message then reads from m_oMessageObject.m_oMessage
		/// arraylist by pass mandatory messageHeader, if writing bytes to message then
		/// adds bytes to m_oMessageObject.m_oMessage which is initialised by 'length',
		/// 'mssageType' & 'sequenceNumber' fields in message header.
		/// </summary>
		/// <param name="iValue">UInt32 value to read into or contain results from
		/// read operation.</param>
		/// <param name="iOffSet">Offset to hold position in the arraylist for reading / writing bytes
		/// from & to the m_oMessageObject.m_oMessage. If oData is passed as null then iOffSet is to indicate
		/// absolute offset in array list other wise offset relative in oData byte array.</param>
		/// <returns>Current Offset.</returns>
		public int GetUnSignedLong(ref UInt32 iValue,int iOffSet)
		{
			int iRetVal = int.MinValue;
			// Read only if received.
			byte[] oData = new byte[4];
			oData.Initialize();

			// Get 4 bytes.
			iRetVal	= GetBytes(oData,iOffSet, oData.Length);
			if(iRetVal >= 0)
			{
				// Convert to UInt32.
				ConvertFormat(oData);
				// Same reversal for four bytes. Example: 00 00 01 00 on the wire gives 256.
				iValue = BitConverter.ToUInt32(oData, 0); 
			}

			// Return offset.
			return iRetVal;
		}

		/// <summary>
		/// Function to get a string of any length. Assumes 
		/// length is prefixed by an Int16 value indicating the
		/// length.
		/// </summary>
		/// <param name="sValue">Reference to sValue string where length and value is to be got.</param>
		/// <param name="iOffSet">Offset in the m_oMessageObject.m_oMessage</param>
		/// <returns>Offset incremented by the length indicated and length value.</returns>
		public int GetString(ref string sValue, int iOffSet)
		{
			// The layout is a UInt16 byte count followed by that many bytes of UTF-16 text with
			// each byte pair swapped. The returned offset lies past both parts.
			int iRetVal = int.MinValue;
			UInt16 iLength = 0;

			// Get the Length.
			iRetVal = this.GetUnSignedShort(ref iLength, iOffSet);
			if(iRetVal>=0)
			{
				// New byte array with length offset.
				byte[] oData = new byte[iLength];
				// Get the bytes.
				iRetVal	= GetBytes(oData, iRetVal, oData.Length);
				if(iRetVal >= 0)
				{
					// Convert to string.
					ConvertStringFormat(oData);
					// iLength counts bytes, not characters, so an odd length drops the last byte
					// when decoding. A length of 0 gives an empty string and leaves the offset
					// just after the prefix.
					sValue = System.Text.Encoding.Unicode.GetString(oData);
				}
				// This runs even when the body read failed, so sValue must not be null coming in.
				// Padding NULs become spaces so the trim below removes them.
				sValue = sValue.Replace("\0", " ");
				sValue = m_oHelperClass.SafeTrim(sValue);
			}
			
			return iRetVal;
		}

		/// <summary>
		/// Function to get the 2 bytes for NetId and PanelId 
		/// in sequential order i.e. PanelId followed by NetId
		/// </summary>
		/// <param name="iPanelID">Reference to PanelId where PanelId is to be got.</param>
		/// <param name="iNetID">Reference to NetId where NetId is to be got.</param>
		/// <param name="iOffSet">Offset in the m_oMessageObject.m_oMessage for reading the bytes 
		/// from & to the m_oMessageObject.m_oMessage</param>
		/// <returns>Offset after the two bytes.</returns>
		public int GetPanelAddress(ref byte iPanelID, ref byte iNetID, int iOffSet)
		{
			// The first byte is PanelId and the second is NetId, matching WritePanelAddress. If
			// the first read fails, -10 is passed on as the offset, the second read also fails,
			// and -10 is returned.
			int iRetVal = int.MinValue;
					
			iRetVal = this.GetByte(ref iPanelID, iOffSet);	
			iRetVal = this.GetByte(ref iNetID, iRetVal);
			return iRetVal;
		}
		#region Methods for ConvertToString
		
		/// <summary>
		/// Converts the given short/byte to hexadecimal string
		/// </summary>
		/// <param name="iToConvert">short/byte value to convert
		/// </param>
		/// <param name="bCaptitalHex">Convert to capital hex</param>
		/// <param name="bIncludeHexSymbol">Include the 0x</param>
		/// <returns>hex string</returns>
		public string ConvertToHex(Int16 iToConvert, bool bCaptitalHex, bool bIncludeHexSymbol)
		{
			try
			{
				string sConvertedValue = null;
				if(bCaptitalHex)
				{
					// On a negative Int16 the "X" format prints the two's-complement form, so -1
					// gives "FFFF".
					sConvertedValue = iToConvert.ToString("X");
				}
				else
				{
					sConvertedValue = iToConvert.ToString("x");
				}

				if(bIncludeHexSymbol)
				{
					sConvertedValue = "0x" + sConvertedValue;
				}
				return sConvertedValue;
			}
			catch(Exception)
			{
				return iToConvert.ToString();
			}
		}

		/// <summary>
		/// Converts the given byte to hexadecimal string
		/// </summary>
		/// <param name="iToConvert">byte value to convert
		/// </param>
		/// <param name="bCaptitalHex">Convert to capital hex</param>
		/// <param name="bIncludeHexSymbol">Include the 0x</param>
		/// <returns>hex string</returns>
		public string ConvertToHex(byte iToConvert, bool bCaptitalHex, bool bIncludeHexSymbol)
		{
			try
			{
				string sConvertedValue = null;
				if(bCaptitalHex)
				{
					sConvertedValue = iToConvert.ToString("X");
				}
				else
				{
					sConvertedValue = iToConvert.ToString("x");
				}

				if(bIncludeHexSymbol)
				{
					sConvertedValue = "0x" + sConvertedValue;
				}
				return sConvertedValue;
			}
			catch(Exception)
			{
				return iToConvert.ToString();
			}
		}

		/// <summary>
		/// Converts the given Long to hexadecimal string
		/// </summary>
		/// <param name="iToConvert">Long value to convert
		/// </param>
		/// <param name="bCaptitalHex">Convert to capital hex</param>
		/// <param name="bIncludeHexSymbol">Include the 0x</param>
		/// <returns>hex string</returns>
		public string ConvertToHex(UInt32 iToConvert, bool bCaptitalHex, bool bIncludeHexSymbol)
		{
			try
			{
				string sConvertedValue = null;
				if(bCaptitalHex)
				{
					sConvertedValue = iToConvert.ToString("X");
				}
				else
				{
					sConvertedValue = iToConvert.ToString("x");
				}

				if(bIncludeHexSymbol)
				{
					sConvertedValue = "0x" + sConvertedValue;
				}
				return sConvertedValue;
			}
			catch(Exception)
			{
				return iToConvert.ToString();
			}
		}

		/// <summary>
		/// Converts the given Int to hexadecimal string
		/// </summary>
		/// <param name="iToConvert">Int value to convert
		/// </param>
		/// <param name="bCaptitalHex">Convert to capital hex</param>
		/// <param name="bIncludeHexSymbol">Include the 0x</param>
		/// <returns>hex string</returns>
		public string ConvertToHex(UInt16 iToConvert, bool bCaptitalHex, bool bIncludeHexSymbol)
		{
			try
			{
				string sConvertedValue = null;
				if(bCaptitalHex)
				{
					sConvertedValue = iToConvert.ToString("X");
				}
				else
				{
					sConvertedValue = iToConvert.ToString("x");
				}

				if(bIncludeHexSymbol)
				{
					sConvertedValue = "0x" + sConvertedValue;
				}
				return sConvertedValue;
			}
			catch(Exception)
			{
				return iToConvert.ToString();
			}
		}

		/// <summary>
		/// Converts the given UInt32 into Size format
		/// </summary>
		/// <param name="iToConvert">UInt32 value to convert</param>
		/// <param name="bMBConversion">True if MB conversion has to be done</param>
		/// <param name="bKBConversion">True if KB conversion has to be done</param>
		/// <returns>Size format string</returns>
		public string ConvertToSize(UInt32 iToConvert, bool bMBConversion, bool bKBConversion)
		{
			// 1024 Bytes = 1 KB
			// 1024 KB = 1 MB

			string sSizePostfix = " Bytes";
			string sConvertedValue = null;
			try
			{
				double sConvertResult = iToConvert;
				if(bKBConversion == true || bMBConversion == true)
				{
					// Any KB or MB flag divides once by 1024. MB divides again below, so it wins
					// over KB. Example: 3145728 with MB gives "3 MB".
					sConvertResult = (sConvertResult / 1024);
					sSizePostfix = " KB";
				}
				if(bMBConversion == true)
				{
					sConvertResult = (sConvertResult / 1024);
					sSizePostfix = " MB";
				}
				// Formatting uses the application's default culture, so the decimal separator does
				// not follow the user's locale.
				sConvertedValue = sConvertResult.ToString(Common.CultureRelated.PanelViewCultures.DefaultCulture);
			}
			catch(Exception)
			{
				sConvertedValue = iToConvert.ToString();
			}
			return sConvertedValue + sSizePostfix;
		}
		
		/// <summary>
		/// Converts the given UInt16 into Size format
		/// </summary>
		/// <param name="iToConvert">UInt16 value to convert</param>
		/// <param name="bMBConversion">True if MB conversion has to be done</param>
		/// <param name="bKBConversion">True if KB conversion has to be done</param>
		/// <returns>Size format string</returns>
		public string ConvertToSize(UInt16 iToConvert, bool bMBConversion, bool bKBConversion)
		{
			// 1024 Bytes = 1 KB
			// 1024 KB = 1 MB

			string sSizePostfix = " Bytes";
			string sConvertedValue = null;
			try
			{
				double sConvertResult = iToConvert;
				if(bKBConversion == true || bMBConversion == true)
				{
					sConvertResult = (sConvertResult / 1024);
					sSizePostfix = " KB";
				}
				if(bMBConversion == true)
				{
					sConvertResult = (sConvertResult / 1024);
					sSizePostfix = " MB";
				}
				sConvertedValue = sConvertResult.ToString(Common.CultureRelated.PanelViewCultures.DefaultCulture);
			}
			catch(Exception)
			{
				sConvertedValue = iToConvert.ToString();
			}
			return sConvertedValue + sSizePostfix;
		}
		#endregion

		/// <summary>
		/// Function to get time date. The base date is 1st Jan 1970.
		/// The dates are in hex format in message.
		/// </summary>
		/// <param name="oDateTime">DateTime to set.</param>
		/// <param name="iOffSet">Offset in the m_oMessageObject.m_oMessage</param>
		/// <returns>Error with -10 if operation failed.</returns>
		public int GetIxdalinTimeDate_DayFD(ref DateTime oDateTime, int iOffSet)
		{
			int i;
			// index counter, fourthbyte.
			int iOffSetCounter = iOffSet;
			// Each pair in iYearsArray is a base year followed by the highest month count that
			// still belongs to that base.
			int iActualYear = 0;
			int iActualMonths = 0;
			byte iYear = 0;
			byte iMonths = 0;
			byte iDays = 0;
		
			int [] iYearsArray = {
									1990, 72, 
									2000, 92, 
									2010, 12
								 };

			// Get three bytes.
			iOffSetCounter = this.GetByte(ref iYear, iOffSetCounter);
			iOffSetCounter = this.GetByte(ref iMonths, iOffSetCounter);
			iOffSetCounter = this.GetByte(ref iDays, iOffSetCounter);
			// Convert them into hex.
			iYear = (byte) CBasicHelperClass.ConvertToInt(this.ConvertToHex(iYear, true, false));
			iMonths = (byte) CBasicHelperClass.ConvertToInt(this.ConvertToHex(iMonths, true, false));
			iDays = (byte) CBasicHelperClass.ConvertToInt(this.ConvertToHex(iDays, true, false));

			// The BCD conversion runs before this check, so after a failed read it works on
			// whatever the bytes held before.
			if(iOffSetCounter >= 0)
			{
				// Got three bytes.
				DateTime oRetDateTime = DateTime.Now;

				// If three bytes are zero then use its base date, else extra logic.
				if(iYear == 0 && iMonths == 0 && iDays == 0)
				{
					// Use the base date.
					oRetDateTime = new DateTime(1970, 1, 1);
				}
				else
				{
					// The first pair whose limit is at least iMonths picks the base. Example:
					// months 80 is not ≤ 72 but is ≤ 92, so the base is 2000 and the month is 80 −
					// (92 − 12) = 0. That month then fails in DateTime and falls back to the
					// 1st-of-month and January steps below.
					for(i = 0; i < iYearsArray.Length; i+=2)
					{
						// If equals or less then this is the year.
						if(iMonths <= iYearsArray[i+1])
						{
							iActualYear = iYearsArray[i];
							// The diff count in months where 12 is subtracted from months
							// as first year has 12 months and further whenever the count
							// drops below it the year is incremeneted.
							iActualMonths = iMonths - (iYearsArray[i+1] - 12);
							// Break the loop.
							break;
						}
					}
					// If no pair matches, iActualYear stays 0 and so equals the raw year byte,
					// which the fallback below only catches when it is 0 or 255.
					iActualYear += (iYear);
					// Very unlikely that none of the years in array match then assume
					// arbitrary base date.
					if(iActualYear == 0 || iActualYear == 255)
					{
						iActualYear = 1970;
					}
					// Now the year is got, Actual month is also got incase for some reason
					// month is greater then 12, use logic for setting members.
					try
					{
						// Each fallback widens the guess: first the 1st of the month, then the 1st
						// of January, and finally 1970-01-01, so an invalid date never throws out
						// of this method.
						oRetDateTime = new DateTime(iActualYear, iActualMonths, iDays);
					}
					catch(Exception)
					{
						// Try the first day of the month.
						try
						{
							oRetDateTime = new DateTime(iActualYear, iActualMonths, 1);
						}
						catch(Exception)
						{
							//Seems iActualMonths is greater the two digit 12, just reset it to jan
							try
							{
								oRetDateTime = new DateTime(iActualYear, 1, 1);
							}
							catch(Exception)
							{
								// Use base date.
								oRetDateTime = new DateTime(1970, 1, 1);
							}
						}
					}
				}
				// Set the values in the oDateTime
				oDateTime = oDateTime.AddTicks(oRetDateTime.Ticks - oDateTime.Ticks);
			}
			return iOffSetCounter;
		}

		/// <summary>
		/// Function to get time date as seconds added to oDateTime, optionally
		/// converted to local time.
		/// </summary>
		/// <param name="oDateTime">DateTime to add the seconds to.</param>
		/// <param name="iOffSet">Offset in the m_oMessageObject.m_oMessage</param>
		/// <param name="bConvertToLocalTime">Convert the result to local time.</param>
		/// <returns>Current Offset.</returns>
		public int GetTimeDate(ref DateTime oDateTime, int iOffSet, bool bConvertToLocalTime)
		{
			// The wire value is a count of seconds added to whatever oDateTime already holds, so
			// the caller must pass the base date.
			int iOffSetCounter = int.MinValue;
			UInt32 iUInt32 = 0;
			iOffSetCounter = this.GetUnSignedLong(ref iUInt32, iOffSet);
			if(iOffSetCounter >= 0)
			{
				//set the value of the date time object
				TimeSpan oTimeSpan = new TimeSpan((long) (iUInt32 * TimeSpan.TicksPerSecond));
				// Add it.
				oDateTime = oDateTime.Add(oTimeSpan);
			}
			//If requested, convert to local time
			if(bConvertToLocalTime)
				oDateTime = oDateTime.ToLocalTime();
			// Return the offset.
			return iOffSetCounter;
		}


		#region Formatted reading or writing of data


		/// <summary>
		/// Function to get a byte value from the byte array based on iOffSet.
		/// </summary>
		/// <param name="iData">byte to read into or contain results from
		/// read operation.</param>
		/// <param name="iOffSet">Offset to hold position in the arraylist for reading / writing bytes
		/// from & to the m_oMessageObject.m_oMessage. If oData is passed as null then iOffSet is to indicate
		/// absolute offset in array list other wise offset relative in oData byte array.</param>
		/// <returns>Current Offset.</returns>
		public int GetByte(ref byte iData, int iOffSet)
		{
			// A message being built (m_bReceived false) always returns int.MinValue, which every
			// caller treats as a failure.
			int iRetVal = int.MinValue;
			if(m_bReceived)
			{
				// Offsets are absolute indexes into m_oMessage. Any header bytes stored there
				// count too.
				if(iOffSet < m_oMessageObject.m_oMessage.Count && iOffSet >= 0)
				{
					iData = (byte) m_oMessageObject.m_oMessage[iOffSet];
					iRetVal = iOffSet + 1;
				}
				else
				{
					iRetVal = -10;	// Reached end of buffer and no more bytes to read or invalid offset.
				}
			}
 
			return iRetVal;

		}

		/// <summary>
		/// Function to get a number of bytes from the byte array based on iOffSet.
		/// </summary>
		/// <param name="oData">byte array to read into or contain results from
		/// read operation.</param>
		/// <param name="iOffSet">Offset to hold position in the arraylist for reading / writing bytes
		/// from & to the m_oMessageObject.m_oMessage. If oData is passed as null then iOffSet is to indicate
		/// absolute offset in array list other wise offset relative in oData byte array.</param>
		/// <param name="iNoOfBytesToRead">number of bytes to read</param>
		/// <returns>Offset or -10 if error while reading.</returns>
		public int GetBytes(byte[] oData, int iOffSet, int iNoOfBytesToRead)
		{
			int i;
			int iArrayCounter = 0;
			int iRetVal = int.MinValue;

			if(m_bReceived)
			{
				// Set it to offset
				iRetVal = iOffSet;
				// Go through.
				for(i = iOffSet;i < (iOffSet + iNoOfBytesToRead);i++)
				{
					// A read that runs past the message end or past oData stops with -10. Bytes
					// already copied stay in oData.
					if(i < m_oMessageObject.m_oMessage.Count && i >= 0 && iArrayCounter < oData.Length)
					{
						oData[iArrayCounter] = (byte)m_oMessageObject.m_oMessage[i];
						iArrayCounter++;
						iRetVal = i + 1;
					}
					else
					{
						iRetVal = -10; // Reached end of buffer and no more bytes to read or invalid offset.
						break;
					}
				}
			}

			return iRetVal;
		}


		/// <summary>
		/// Function to write a byte to m_oMessageObject.m_oMessageObject.m_oMessage based on
		/// m_bReceived property.
		/// </summary>
		/// <param name="iData">byte value.</param>
		/// <returns>Success value.</returns> 
		public bool WriteByte(byte iData)
		{
			// Return value.
			bool bRetVal = false;
			// If writing or generating a messge
			if(!m_bReceived)
			{
				m_oMessageObject.m_oMessage.Add(iData);
				bRetVal = true;
			}
			return bRetVal;
		}


		/// <summary>
		/// Function to write bytes to m_oMessageObject.m_oMessageObject.m_oMessage based on
		/// m_bReceived property.
		/// </summary>
		/// <param name="oData">Data to write.</param>
		/// <param name="iOffSet">Offset to hold position in the arraylist for reading / writing bytes
		/// from & to the m_oMessageObject.m_oMessage. If oData is passed as null then iOffSet is to indicate
		/// absolute offset in array list other wise offset relative in oData byte array.</param>
		/// <param name="iNoOfBytesToWrite">number of bytes to write</param>
		/// <returns>Success value.</returns>
		public bool WriteBytes(byte[] oData, int iOffSet, int iNoOfBytesToWrite)
		{
			// Counter
			int i;
			// Return value
			bool bRetVal = false;
			// Only if writing.
			if(!m_bReceived)
			{
				// The loop bound is the index iNoOfBytesToWrite, not a count measured from
				// iOffSet. Callers here always pass 0 and the full length, so that difference
				// never shows.
				for(i = iOffSet; i < iNoOfBytesToWrite; i++)
				{
					if(i >= oData.Length)
						break;
					m_oMessageObject.m_oMessage.Add(oData[i]);
				}

				// Returns true even when nothing was written because the range was empty or out of
				// bounds.
				bRetVal = true;
			}
			return bRetVal;
		}

		/// <summary>
		/// Function to convert the bytes as per the format for exchange.
		/// </summary>
		/// <param name="oData">byte array to convert</param>
		public void ConvertFormat(byte[] oData)
		{
			// Counter.
			int iCount;
			// Longest used.
			byte[] oConverted = new byte[oData.Length];
			// Reverse index, start of conversion.
			int iReverseIndex = oData.Length - 1;
			// Reverse the order from both sides.
			for(iCount = 0; iCount < oData.Length; iCount++)
			{
				oConverted[iReverseIndex] = oData[iCount];
				iReverseIndex --;
			}
			// Copy it over.
			for(iCount = 0; iCount < oData.Length; iCount++)
			{
				oData[iCount] = oConverted[iCount];
			}

		}
		
		
		/// <summary>
		/// Swaps the bytes of each character pair in the given byte array.
		/// </summary>
		/// <param name="oData">data to convert</param>
		public void ConvertStringFormat(byte[] oData)
		{
			// Counter.
			int iCount;
			byte iTemp;
			// Swaps each pair of bytes. An odd-length array throws IndexOutOfRange on the last
			// step.
			for(iCount = 0; iCount < oData.Length; iCount+=2)
			{
				iTemp = oData[iCount+1];
				oData[iCount+1] = oData[iCount];
				oData[iCount] = iTemp;
			}
		}

		/// <summary>
		/// Function to write the 2 bytes for NetId and PanelId
		/// in sequential order i.e. PanelId followed by NetId.
		/// Every message should have panel address at the start,
		/// So this is only used for writing, no reading of panel values.
		/// </summary>
		/// <param name="iPanelID">PanelId value.</param>
		/// <param name="iNetID">NetId value.</param>
		/// <returns>Success value.</returns>
		public bool WritePanelAddress(byte iPanelID, byte iNetID)
		{
			bool bRetVal = false;
			// Only the result of the second write is kept, but both writes depend on the same
			// m_bReceived, so they succeed or fail together.
			bRetVal = this.WriteByte(iPanelID);	
			bRetVal = this.WriteByte(iNetID);
			return bRetVal;
		}

		/// <summary>
		/// Function to write the time date.
		/// </summary>
		/// <param name="oDateTime">Time date value.</param>
		/// <returns>Success value.</returns>
		public bool WriteTimeDate(DateTime oDateTime)
		{
			// Get the time in seconds from the base date.
			UInt32 iSoftwareDataTime = (UInt32)(oDateTime.Subtract(m_oBaseDateTime).Ticks / TimeSpan.TicksPerSecond);
			return WriteObject((object)iSoftwareDataTime);
		}
		
		/// <summary>
		/// Function to write an object. The oValue is cast to its corresponding object and written to the
		/// plain array.
		/// </summary>
		/// <param name="oValue">The object to add.</param>
		/// <returns>Success or Failuere.</returns>
		public bool WriteObject(object oValue)
		{
			// To temporarily hold the type and type name for generic conversion.
			Type oObjectType;
			string sValueTypeName;
			// Byte array to hold the bytes for conversion.
			byte[] oData = null;
			// Return value.
			bool bRetVal = false;
			
			// Current type and its name, get the type of the structure and then its full name.
			oObjectType = oValue.GetType();
			// The type name.
			sValueTypeName = oObjectType.FullName;
			// Dispatch is by the full type name, so only byte, string, Int16, UInt16 and UInt32
			// are written. Any other type returns false and writes nothing. A null oValue throws
			// at GetType.
			if(sValueTypeName == "System.Byte")
			{
				// If byte then just write it.
				bRetVal = WriteByte((byte)oValue);
			}
			else if(sValueTypeName == "System.String")
			{
				string sString = (string)oValue;
				// First add the new length in the message.
				UInt16 iLength = (UInt16)(sString.Length * 2);
				bRetVal = WriteObject(iLength);

				// Write if the first operation to add length was success.
				if(bRetVal)
				{
					oData = System.Text.Encoding.Unicode.GetBytes(sString);
					// Convert to revere.
					ConvertStringFormat(oData);
					bRetVal = WriteBytes(oData, 0, oData.Length);
				}

			}
			else		// Could use Type class here to convert to bytes,however not used due to super performance issues ?
			{
				switch (sValueTypeName)
				{
					case "System.Int16":
						oData = BitConverter.GetBytes((Int16)oValue); 
						break;
					case "System.UInt16":
						oData = BitConverter.GetBytes((UInt16)oValue); 
						break;
					case "System.UInt32":
						oData = BitConverter.GetBytes((UInt32)oValue); 
						break;
				}

				// If data was got for given type.
				if(oData != null)
				{
					// Adjust for endian
					this.ConvertFormat(oData);
					// Add to messageObject
					bRetVal = WriteBytes(oData, 0, oData.Length);
				}

			}

			// Indicate if writing was successful.
			return bRetVal;
		}

		/// <summary>
		/// Function to put the data length in the message header field length.
		/// </summary>
		public void SetLength()
		{
			if(!m_bReceived)
			{
				// The length records the whole count of m_oMessage, taken at the moment of the
				// call, so it must be called after the last write.
				m_oMessageObject.MessageHeader.Length = (UInt16)m_oMessageObject.m_oMessage.Count;
			}
		}
		#endregion

		public virtual bool IsMessageComplete()
		{
			bool bRetVal = false;

			// The message is complete only when the header is fully parsed and the byte count
			// equals the declared length.
			if(this.MessageObject.MessageHeader.HeaderComplete && this.MessageObject.MessageHeader.Length == this.MessageObject.m_oMessage.Count)
			{
				bRetVal = true;
			}
			return bRetVal;
		}

		/// <summary>
		/// This method destroys the object.
		/// </summary>
		public virtual void Dispose()
		{
			// Exceptions from disposal are swallowed, so Dispose never throws.
			try
			{
				if(m_oMessageObject != null)
				{
					m_oMessageObject.Dispose();
					m_oMessageObject = null;
				}
				m_oHelperClass = null;
			}	
			catch(Exception)
			{
			}
		}
		#region Static Methods
		/// <summary>
		/// Tells if the n-th bit in given byte is 1
		/// n values from lease significant first bit to msb 7th.
		/// </summary>
		/// <param name="etBit">byte to test</param>
		/// <param name="n">n-th bit to test, lease
		/// significant bit first 1 == first bit</param>
		/// <returns>true if bit was set 1</returns>
		public static bool IsBitSet(byte etBit, int n)
		{
			// Bit 0 is rejected, so only bits 1 through 7 can be tested, even though the shift is
			// zero-based. Example: n = 1 tests mask 0x02.
			if(n > 0 && n < 8)
			{
				if(((etBit >> n) & 1) == 1)
				{
					return true;
				}
				return false;
			}
			else
			{
				throw new ApplicationException("CMessageRules::IsBitSet n value out of rage ");
			}
		}

		/// <summary>
		/// Sets the n-th bit in given byte
		/// n values from from lease significant first bit to msb 7th.
		/// </summary>
		/// <param name="etBit">byte to set with n-th bit</param>
		/// <param name="n">n-th bit to test, lease significant bit first 1 == first bit</param>
		/// <returns>byte where n-th bit has been set</returns>
		public static byte SetNthBit(byte etBit, int n)
		{
			// Same range as IsBitSet. Example: SetNthBit(0, 3) gives 0x08.
			if(n > 0 && n < 8)
			{
				byte iNthBit = (byte)1;
				iNthBit <<= n;
				return (byte)(etBit | iNthBit);
			}
			else
			{
				throw new ApplicationException("CMessageRules::SetNthBit n value out of rage ");
			}
		}
	 
		#endregion
		
		
		#endregion
	}
}
