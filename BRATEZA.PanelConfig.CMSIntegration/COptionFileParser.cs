using System;
using System.IO;
using System.Net;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CMSIntegration
{
	/// <summary>
	/// Summary description for COptionFileParser.
	/// </summary>
	public class COptionFileParser
	{
		/// <summary>
		/// Both names stay null unless set; the parameterless constructor sets the file name to an
		/// empty string and never parses.
		/// </summary>
		string m_sErrorString, m_sCMSOptionFileName;
		/// <summary>
		/// Defaults to true so a file with no TT connection string option is treated as a remote
		/// connection.
		/// </summary>
		bool m_bOptionFileError, m_bRemoteConnection = true;
		IPAddress m_oIPAddress;
		int m_iPortNumber;
		string m_sCallbackNumber;
		string m_sContractNumber;
		string m_sCustomerEmailId;
		string m_sFileName;
		string m_sFilePath;
		string m_sLanguage;
		string m_sTTConnectionString;
		CConnectionString m_oConnectionString;
		CRemoteConnectionParams m_oRemoteParam;
		CDirectConnectionsParams m_oDirectParam;
		bool m_bCustomerInfoUpdated;
		string m_sCustomerAddrX400 = "";

		/// <summary>
		/// IsRemoteConnection indicates type of TapiDIrect Connection specified
		/// in the options file. Remote if "true" else Direct connection 
		/// </summary>
		public bool IsRemoteConnection{ get{ return m_bRemoteConnection; } }

		/// <summary>
		/// Set if customer's X400 addr and other information is parsed from RPSStart message
		/// </summary>
		public bool CustomerInfoUpdated
		{
			get{ return m_bCustomerInfoUpdated; }
			set{ m_bCustomerInfoUpdated = value; }
		}

		public string ErrorString{ get{ return m_sErrorString; } }

		public bool OptionFileError{ get{ return m_bOptionFileError; } }

		public string CMSOptionFileName{ get{ return m_sCMSOptionFileName; } }

		public IPAddress IPAddressToConnectTo{ get{ return m_oIPAddress; } }

		public int PortNumber{ get{ return m_iPortNumber; } }

		public string CMSOptionCallbackNumber{ get{ return m_sCallbackNumber; } }

		public string CMSOptionContractNumber{ get{ return m_sContractNumber; } }

		public string CMSOptionCustomerEmailId{ get{ return m_sCustomerEmailId; } }

		public string CustomerAddrX400{ get{ return m_sCustomerAddrX400; } set{ m_sCustomerAddrX400 = value; } }

		public string CMSOptionConfigFileName{ get{ return m_sFileName; } }

		public string CMSOptionConfigFilePath{ get{ return m_sFilePath; } }

		public string CMSOptionLanguage{ get{ return m_sLanguage; } }

		public string CMSOptionTTConnectionString{ get{ return m_sTTConnectionString; } }

		/// <summary>
		/// Value of the remote connection string. Used in the case the CMS is specified within options file
		/// Default : Empty string if TapiDirect conection is remote. Otherwise set to null.
		/// </summary>
		public string RemoteConnectionString
		{
			// Returns an empty string rather than null when no remote parameters exist, unlike
			// DirectConnectionString, which returns null.
			get
			{ 
				if( m_oRemoteParam != null)
					return m_oRemoteParam.RemoteConnectionString;
				else
					return "";
			}
			// Creates the remote parameter object on first write, so setting this makes
			// RemoteConnectionParams non-null even for a direct connection.
			set
			{
				if( m_oRemoteParam == null)
					m_oRemoteParam = new CRemoteConnectionParams();
				m_oRemoteParam.RemoteConnectionString = value;
			}
		}

		/// <summary>
		/// Value of the <see cref="CRemoteConnectionParams"/> parameters. 
		/// Used in the case the CMS is specified within options file.
		/// </summary>
		/// <remarks>
		/// <see cref="RemoteConnectionString"/> also handles get/set on the same property in the <see cref="CRemoteConnectionParams"/> class.
		/// Default : Empty string if TapiDirect conection is remote. Otherwise value is null.
		/// </remarks>
		public CRemoteConnectionParams RemoteConnectionParams{ get{ return m_oRemoteParam;} }

		/// <summary>
		/// Value of the direct connection string. Used in the case the CMS is spicifed within options file
		/// Default : Null if TapiDirect conection is remote. Otherwise an empty string.
		/// </summary>
		public string DirectConnectionString
		{
			// Returns null when no direct parameters exist, unlike RemoteConnectionString, which
			// returns an empty string.
			get
			{ 
				if( m_oDirectParam != null)
					return m_oDirectParam.DirectConnectionString;
				else
					return null;
			}
			// Creates the direct parameter object on first write, so setting this makes
			// DirectConnectionsParams non-null.
			set
			{
				if( m_oDirectParam == null)
					m_oDirectParam = new CDirectConnectionsParams();
				m_oDirectParam.DirectConnectionString = value;
			}
		}

		/// <summary>
		/// Value of the <see cref="CDirectConnectionsParams"/> parameters. 
		/// Used in the case the CMS is specified within options file.
		/// </summary>
		/// <remarks>
		/// <see cref="DirectConnectionString"/> also handles get/set on the same property in the <see cref="CDirectConnectionsParams"/> class.
		/// Default : Null if TapiDirect conection is remote. Otherwise is value an empty string.
		/// </remarks>
		public CDirectConnectionsParams DirectConnectionsParams{ get{ return m_oDirectParam; } }


		public COptionFileParser(string sCMSOptionFileName)
		{
			m_sCMSOptionFileName = sCMSOptionFileName;
			m_bOptionFileError = false;
			m_sErrorString = null;
			m_oIPAddress = null;
			m_iPortNumber = 0;
			// Parsing runs inside the constructor, so a missing or unreadable file throws from the
			// StreamReader here instead of setting OptionFileError.
			ParseFile();
		}

		public COptionFileParser()
		{
			m_sCMSOptionFileName = "";
			m_bOptionFileError = false;
			m_sErrorString = null;
			m_oIPAddress = null;
			m_iPortNumber = 0;
		}

		/// <summary>
		/// Each option line starts with "-", then the attribute, then a quoted value that may span
		/// several lines. Lines before the first option, or lines outside an open quote, are only
		/// logged.
		/// </summary>
		protected void ParseFile()
		{
			// The reader is never closed here, so the file stays open until the reader is
			// finalised.
			StreamReader oStreamReader = null;
			if(m_sCMSOptionFileName != null)
				oStreamReader = new StreamReader(m_sCMSOptionFileName, System.Text.Encoding.Default);
			if(oStreamReader != null)
			{
				string sString="",sCompleteString="";
				bool bCompleteStringProcessed = true;
				string sAttribute="";
				while((sString = oStreamReader.ReadLine()) != null)
				{
					sString = sString.Trim();
					// A new option line while a value is still open drops the unfinished value
					// after logging it.
					if(sString.StartsWith("-"))
					{
						if(!bCompleteStringProcessed)
						{
							CExceptionLogger.WriteException(this.ToString(), new Exception("Parameters for attribute : " + sAttribute + "is complete"), false);
							CExceptionLogger.WriteException(this.ToString(), new Exception("Unexpected termination of parameters" + sCompleteString), false);
						}
						int iQuote = sString.IndexOf('"');
						// The line is ignored when it has no quote, or when its only quote is the
						// last character.
						if(iQuote != -1 && iQuote != sString.Length-1)
						{
							sAttribute = sString.Substring(0, iQuote);
							// The value starts at its opening quote; the quotes are dropped when it
							// is handed to SetOption.
							sString = sString.Remove(0, iQuote);
							sString = sString.Trim();
							sAttribute = sAttribute.Trim();

							bCompleteStringProcessed = true;
							// The value is complete when it holds an even number of quotes: one
							// quote flips the flag to open, and a second flips it back to
							// complete.
							foreach(char cChar in sString)
							{
								if(cChar  == '"')
									bCompleteStringProcessed = !bCompleteStringProcessed;
							}
							
							if(bCompleteStringProcessed)
							{
								bCompleteStringProcessed = true;
								SetOption(sAttribute, sString.Trim('"'));
							}
							else
							{
								sCompleteString = sString;
								bCompleteStringProcessed = false;
							}
						}
					}
					else
					{
						if(!bCompleteStringProcessed)
						{
							// Continuation lines are joined with no separator, because the line
							// break and the trimmed whitespace are lost.
							sCompleteString += sString;
							sString = sCompleteString;
							if( sString[sString.Length-1] == '"')
							{
								// This searches the joined text from its start, and that text
								// begins with the value's opening quote. So the attribute comes
								// out empty and the attribute found on the first line is not used.
								int iQuote = sString.IndexOf('"');
								bCompleteStringProcessed = true;
								sAttribute = sString.Substring(0, iQuote);
								sString = sString.Remove(0, iQuote);
								// The result of Trim is discarded, so the value is passed on
								// untrimmed.
								sString.Trim();
								SetOption(sAttribute, sString);
							}
							else
							{
								CExceptionLogger.WriteException(this.ToString(), new Exception("Error in string : " + sString), false);
							}
						}
						else
						{
							CExceptionLogger.WriteException(this.ToString(), new Exception("Error in string : " + sString), false);
						}
					}
				}
			}
		}

		/// <summary>
		/// Opcodes are matched against the CMSRelatedConstants values by exact, case-sensitive
		/// string equality. Unknown opcodes are logged and ignored.
		/// </summary>
		public void SetOption(string sOpCode, string sOption)
		{
			if(sOpCode == CMSRelatedConstants.CallbackNumber)
				m_sCallbackNumber = sOption;
			else if(sOpCode == CMSRelatedConstants.CMSAddress)
			{
				string[] sValues = sOption.Split(new Char[] {':'});
				if(sValues.Length == 2)
				{
					// IPAddress.Parse throws on an invalid address. The exception leaves this
					// method and, during file parsing, leaves the constructor too.
					m_oIPAddress = IPAddress.Parse(sValues[0]);
					m_iPortNumber = CBasicHelperClass.ConvertToInt(sValues[1]);
				}
			}
			else if(sOpCode == CMSRelatedConstants.ContractNumber)
				m_sContractNumber= sOption;
			else if(sOpCode == CMSRelatedConstants.CustomerEmailId)
				m_sCustomerEmailId = sOption;
			else if(sOpCode == CMSRelatedConstants.FileName)
				m_sFileName = sOption;
			else if(sOpCode == CMSRelatedConstants.FilePath)
				m_sFilePath = sOption;
			else if(sOpCode == CMSRelatedConstants.Language)
				m_sLanguage = sOption;
			else if(sOpCode == CMSRelatedConstants.TTConnectionString)
			{
				m_sTTConnectionString = sOption;
				// Changing the connection string replaces the remote/direct flag and both
				// parameter objects together, so any value set earlier through the string setters
				// is lost.
				m_oConnectionString = new CConnectionString(sOption);
				m_bRemoteConnection = m_oConnectionString.IsRemoteConnection;
				m_oRemoteParam = m_oConnectionString.RemoteConectionParam;
				m_oDirectParam = m_oConnectionString.DirectConectionParam;
			}
			else if(sOpCode == CMSRelatedConstants.AddrX400)
				CustomerAddrX400 = sOption;
			else
				BRATEZA.PanelConfig.Common.CExceptionLogger.WriteException(this.ToString(), new Exception("Unidentified option : "+sOpCode), false);

		}

	}
}
