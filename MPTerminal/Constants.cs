/*
 * Declares the event-handler delegate signatures used across the terminal, plus small enums for
 * keypad key codes, message types, panel types, connection states and output port states. Every
 * delegate takes a sender and its own event-args type. Only the log-entry handler is public; the
 * rest stay inside the assembly.
 */
namespace MPTerminal
{
	public delegate void LogEntryEventHandler(object sender, LogEntryEventArgs eventArg);
	internal delegate void InputPermittedEventHandler(object sender, InputPermittedEventArgs eventArg);
	internal delegate void KeypadClickEventHandler(object sender, KeypadClickEventArgs eventArg);
	internal delegate void ReceiveEventHandler(object sender, ReceiveEventArgs eventArg);
	internal delegate void RTErrorEventHandler(object sender, RTErrorEventArgs eventArg);
	internal delegate void RTConStateEventHandler(object sender, RTConStateEventArgs eventArg);
	internal delegate void RTConDataEventHandler(object sender, RTConDataEventArgs eventArg);
	internal delegate void RTPanelPropertiesEventHandler(object sender, RTPanelPropertiesEventArgs eventArg);
	internal delegate void RTActivityEventHandler(object sender, RTActivityEventArgs eventArg);
	internal delegate void UpdateLEDEventHandler(object sender, UpdateLEDEventArgs eventArg);

	//*********************************************************************************************
	// ENUMERATED TYPES
	//*********************************************************************************************
	internal enum Keypadcode : byte
	{
		/// <summary>
		/// Digit keys are contiguous from 12 to 21, so the code for digit d is 12 + d. For example,
		/// digit 7 gives 19, which is KEY_7.
		/// </summary>
		KEY_0				= 12,
		KEY_1				= 13,
		KEY_2				= 14,
		KEY_3				= 15,
		KEY_4				= 16,
		KEY_5				= 17,
		KEY_6				= 18,
		KEY_7				= 19,
		KEY_8				= 20,
		KEY_9				= 21,
		/// <summary>
		/// The trailing hex notes match the decimal values; for example, 29 is 0x1D.
		/// </summary>
		KEY_ARROW_LEFT		= 29,	//0x1D
		KEY_ARROW_RIGHT		= 37,	//0x25
		KEY_BACK			= 31,
		KEY_CODE			= 35,
		KEY_ASTERIX			= 38,
		KEY_HASH			= 39,	
		KEY_HOME			= 40,
		KEY_ENTER			= 42,	//0x2A
		KEY_SELECT_PANEL	= 44,	//0x2C
		KEY_DOUBLE_ARROW	= 45,	//0x2D
		KEY_SUPPORT			= 46,	//0x2E
		KEY_BUZZER_OFF		= 47,	//0x2F
		/// <summary>
		/// 255 is the largest value the byte backing type can hold, and it sits apart from every
		/// other key code.
		/// </summary>
		KEY_INVALID			= 255
	}
	//*********************************************************************************************
	internal enum MessageTypes : byte
	{
		/// <summary>
		/// The byte backing type keeps each message type within one byte. Values 5 to 18 have no
		/// name here.
		/// </summary>
		Init = 0,
		Connect = 1,
		Disconnect = 2,
		Login = 3,
		Logout = 4,
		RequestRTData = 19,
		RTData = 20
	}
	//*********************************************************************************************
	internal enum PanelTypes : byte
	{
		UnknownPanel = 0,
		MagicPanel = 1
	}
	//*********************************************************************************************
	internal enum ConnectionState
	{
		/// <summary>
		/// Unlike the byte-backed enums above, ConnectionState and OutPortStatus use the default
		/// int backing type.
		/// </summary>
		Disconnected	= 0,
		Connecting		= 1,
		Connected		= 2,
		Disconnecting	= 3
	}
	//*********************************************************************************************
	internal enum OutPortStatus
	{
		Off				= 0,
		BlinkingSlow	= 1,
		BlinkingMedium	= 2,
		BlinkingFast	= 3,
		On				= 4
	}
}
