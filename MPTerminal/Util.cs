using System;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;

namespace MPTerminal
{
	/// <summary>
	/// This class provides utility functions
	/// </summary>
	internal class Util
	{
		public static string GetPanelTypeText( PanelTypes panelType, ResourceManager rm )
		{
			string panelTypeText = "";
			// Every value other than MagicPanel gets the unknown-panel text. Lookup uses the
			// current UI culture, not a passed culture.
			switch( panelType )
			{
				case PanelTypes.MagicPanel:
					panelTypeText = rm.GetString( "RT_PANEL_TYPE_MAGIC_PANEL" );
					break;
				default:
					panelTypeText = rm.GetString( "RT_PANEL_TYPE_UNKNOWN_PANEL" );
					break;
			}

			return panelTypeText;
		}

		/// <summary>
		/// Returns the code unchanged. rm is never read.
		/// </summary>
		public static string GetCountryCodeText( string countryCode, ResourceManager rm )
		{
			return countryCode;
		}

		public static string GetConnectionStateText( ConnectionState connectionState, ResourceManager rm, CultureInfo ci )
		{
			string conStateText = "";
			// Any state without a case returns the empty string. A key missing from rm makes
			// GetString return null.
			switch( connectionState )
			{
				case ConnectionState.Connected:
					conStateText = rm.GetString( "RT_CON_STATE_CONNECTED" , ci);
					break;
				case ConnectionState.Connecting:
					conStateText = rm.GetString( "RT_CON_STATE_CONNECTING" , ci);
					break;
				case ConnectionState.Disconnected:
					conStateText = rm.GetString( "RT_CON_STATE_DISCONNECTED" , ci);
					break;
				case ConnectionState.Disconnecting:
					conStateText = rm.GetString( "RT_CON_STATE_DISCONNECTING" , ci);
					break;
			}
			return conStateText;
		}
	}

	#region Event Args

	// Send error information to Error RT Device Members
	// Error RT Device Member should show this information
	internal class RTErrorEventArgs : System.EventArgs
	{
		private string _errorMessage;
		private string _errorLogMessage;

		public RTErrorEventArgs( string sErrorMessage, string sErrorLogMessage )
		{
			_errorMessage = sErrorMessage;
			_errorLogMessage = sErrorLogMessage;
		}

		public string ErrorMessage
		{
			get { return _errorMessage; }
		}

		public string ErrorLogMessage
		{
			get { return _errorLogMessage; }
		}
	}

	// Send connection state information to RT Device Members
	internal class RTConStateEventArgs : System.EventArgs
	{
		private ConnectionState _conState;
		
		public RTConStateEventArgs( ConnectionState newConState )
		{
			this._conState = newConState;
		}

		public ConnectionState NewState
		{
			get { return this._conState; }
		}
	}

	// Send string data from Connection RT Device Member to RT Device Members
	internal class RTConDataEventArgs : System.EventArgs
	{
		private byte[] _rtData;

		public RTConDataEventArgs( byte[] rtData )
		{
			// Keeps the caller's array reference, not a copy, so later changes to that array show
			// through RTData.
			this._rtData = rtData;
		}

		public byte[] RTData
		{
			get { return this._rtData; }
		}
	}

	// Send activity string from RT Device Members to RT Device Members
	internal class RTActivityEventArgs : System.EventArgs
	{
		private string _activityDescription;

		public RTActivityEventArgs( string sActivity )
		{
			this._activityDescription = sActivity;
		}

		public string NewActivity
		{
			get { return this._activityDescription; }
		}
	}

	// Send LED information to RT Device Members
	// LED RT Device Member should show this information
	// Can be used differently according to LED Type
	// Numeric LED use ledNumber for putting number on LED
	// Icon LED use ledNumber for checking corresponding LED index
	internal class UpdateLEDEventArgs : System.EventArgs
	{
		/// <summary>
		/// Public fields with no constructor. Unset fields stay 0 and the enum's zero value.
		/// </summary>
		public int ledNumber;
		public OutPortStatus ledStatus;
	}

	// Send text input condition to Keypad RT Device Members
	internal class InputPermittedEventArgs : System.EventArgs
	{
		private bool _bInputPermitted;
		
		public InputPermittedEventArgs( bool bInputPermitted )
		{
			this._bInputPermitted = bInputPermitted;			
		}

		public bool IsInputPermitted
		{
			get { return this._bInputPermitted; }
		}
	}

	// Send RT panel display properties to RT Device Members
	// LCD RT Device Member should show this information
	internal class RTPanelPropertiesEventArgs : System.EventArgs
	{		
		/// <summary>
		/// These initial values are always overwritten, because the only constructor assigns both
		/// fields.
		/// </summary>
		private PanelTypes _type			 = PanelTypes.MagicPanel;
		private string _countryCode			 = "US";


		public RTPanelPropertiesEventArgs( PanelTypes type, string countryCode )
		{
			this._type				= type;
			this._countryCode		= countryCode;
		}

		public PanelTypes		PanelType		{ get{ return this._type;}}
		public string			CountryCode		{ get{ return this._countryCode;}}
	}

	#endregion
}
