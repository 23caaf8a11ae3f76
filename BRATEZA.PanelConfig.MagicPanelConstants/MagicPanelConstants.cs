using System;
using System.Collections;

namespace BRATEZA.PanelConfig.MagicPanelConstants
{
	#region NodeNamesNodeId Class
	/// <summary>
	/// Summary description for NodeNamesNodeId.
	/// </summary>
	public class NodeNamesNodeId
	{
		#region Private and Protected data members

		//list to store node names to their respective node id numbers
		private static SortedList sm_NodeNameNumMap;
		//list to store node names to their respective node SubType.
		private static SortedList sm_NodeNameNodeSubNumMap;

		#endregion

		#region Static constructors

		/// <summary>
		/// Runs once before the first use of any static member. It fills both maps with fixed data;
		/// nothing is loaded from outside.
		/// </summary>
		static NodeNamesNodeId()
		{
			sm_NodeNameNumMap = new SortedList();
			sm_NodeNameNodeSubNumMap = new SortedList();
			//Translation file is not loaded when node name to nodeId is initialized
			AddNodeNameNodeNum("UNKNOWN_ELEMENT",255,false);
			// NIM100 is listed under two ids. Reverse lookup by name returns only the lower one
			// (1).
			AddNodeNameNodeNum("NIM100",1,false);
			AddNodeNameNodeNum("NIM100",4,false);
			AddNodeNameNodeNum("NOM100",2,false);
			AddNodeNameNodeNum("NTM100",3,false);
			AddNodeNameNodeNum("OTC410",6,false);
			AddNodeNameNodeNum("OT410",7,false);
			AddNodeNameNodeNum("OC410",8,false);
			AddNodeNameNodeNum("O410",9,false);
			AddNodeNameNodeNum("T410",10,false);
			AddNodeNameNodeNum("DS240",11,false);
			AddNodeNameNodeNum("O500",12,false);
			AddNodeNameNodeNum("OC500",13,false);
			AddNodeNameNodeNum("MSS400",14,false);
			AddNodeNameNodeNum("MSS401",15,false);
			AddNodeNameNodeNum("LSNI_CMN_FIRE",16,false);
			AddNodeNameNodeNum("OM200",18,false);
			AddNodeNameNodeNum("TM200",19,false);
			AddNodeNameNodeNum("OT200",20,false);
			AddNodeNameNodeNum("DOW1171",21,false);
			AddNodeNameNodeNum("FK100",22,false);
			AddNodeNameNodeNum("LSN_NAC",24,false);
			AddNodeNameNodeNum("RLHVI",25,false);
			AddNodeNameNodeNum("RLHVI",26,false);

			//Display Node Updates are worked through software
			AddNodeNameNodeNum("NBK100",32,false);
			AddNodeNameNodeNum("NBK100",33,false); //sltyp2
			AddNodeNameNodeNum("NBK100",34,false); //sltyp2-40col
			AddNodeNameNodeNum("NBK100",35,false); //sltyp2-80col
			AddNodeNameNodeNum("NSB100",36,false); //Display Slavenode SmartBoard


			AddNodeNameNodeNum("NTK100",37,false);
			AddNodeNameNodeNum("NAK100",38,false);
			AddNodeNameNodeNum("NKK100",39,false);

			//Custom NBM110/DM200
			AddNodeNameNodeNum("NBM110DM200",44,false);

			//KD-55,KD-200 are pseudo nodes
			AddNodeNameNodeNum("KD55_KD200",164,false);
			AddNodeNameNodeNum("KD55_KD200",252,false);

			//1 common nodeid for all 3 different behaviors of LSN NACs
			AddNodeNameNodeNum("ATx100",165,false);
			AddNodeNameNodeNum("FBF100",170,false);
			//Magic Numbers
			AddNodeNameNodeNum("PULLSTATION",192,false);
			AddNodeNameNodeNum("ISOLATOR",193,false);
			AddNodeNameNodeNum("NEV300",241,false);
			//Runtime Detectors
			AddNodeNameNodeNum("DM210",249,false);
			// From here on, bSubType is true, so these go to the subtype map even where the number
			// matches a main-map entry.
			AddNodeNameNodeNum("OTC410I",6,true);
			AddNodeNameNodeNum("OT410I",7,true);
			AddNodeNameNodeNum("OC410I",8,true);
			AddNodeNameNodeNum("O410I",9,true);
			AddNodeNameNodeNum("T410I",10,true);
			AddNodeNameNodeNum("O220IUS",16,true);
			AddNodeNameNodeNum("OT220IUS",17,true);
			AddNodeNameNodeNum("OTC220IUS",18,true);
			AddNodeNameNodeNum("T220IUS",19,true);
			AddNodeNameNodeNum("O500I",12,true);
			AddNodeNameNodeNum("OC500I",13,true);
			AddNodeNameNodeNum("O500IUS",14,true);
			AddNodeNameNodeNum("OC500IUS",15,true);
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Maps a number to a name, so the byte number is the key and one name may appear under
		/// several numbers. Adding a number that already exists throws inside SortedList, and the
		/// catch returns false. The first name added for a number is the one kept. The return value
		/// is ignored by the static constructor.
		/// </summary>
		private static bool AddNodeNameNodeNum(String sNodeName, byte byNodeNum, bool bSubType)
		{
			SortedList tmpSortedList = null;

			// Subtype ids reuse numbers already taken in the main map (6 to 10, 12 to 19). They
			// must go in their own list, or the duplicate-key Add would fail and drop them
			// silently.
			if (!bSubType)
			{
				tmpSortedList = sm_NodeNameNumMap;
			}
			else
			{
				tmpSortedList = sm_NodeNameNodeSubNumMap;
			}

			try
			{
				// Keys are boxed bytes. SortedList compares keys of one type, so every key must
				// stay a byte. An int key here would make later compares throw.
				tmpSortedList.Add(byNodeNum, sNodeName);
				return true;
			}
			catch
			{
				return false;
			}
		}

		#endregion

		#region Public methods

		public static byte GetNodeId(String sNodeName)
		{
			try
			{
				// Lookup goes from name to number. IndexOfValue scans in key order and returns the
				// first match, so for names added under several ids the lowest id wins: "NIM100"
				// gives 1 (not 4), "RLHVI" gives 25, "NBK100" gives 32, "KD55_KD200" gives 164. An
				// unknown name gives index -1, GetKey(-1) throws, and the catch turns that into 0.
				// No entry uses 0, so 0 means "not found".
				return Convert.ToByte(sm_NodeNameNumMap.GetKey(sm_NodeNameNumMap.IndexOfValue(sNodeName)));
			}
			catch
			{
				return 0;
			}

		}

		public static byte GetNodeSubId(String sNodeName)
		{
			try
			{
				// Same rules as GetNodeId, but for the subtype map. An unknown name returns 0.
				return Convert.ToByte(sm_NodeNameNodeSubNumMap.GetKey(sm_NodeNameNodeSubNumMap.IndexOfValue(sNodeName)));
			}
			catch
			{
				return 0;
			}

		}

		public static String GetNodeName(byte byNodeId)
		{
			try
			{
				// The byte parameter matches the byte keys. A missing id makes the indexer return
				// null, which also becomes the method's result.
				return sm_NodeNameNumMap[byNodeId] as string;
			}
			catch
			{
				return null;
			}

		}

		public static String GetNodeNameSubType(byte byNodeSubId)
		{
			try
			{
				return sm_NodeNameNodeSubNumMap[byNodeSubId] as string;
			}
			catch
			{
				return null;
			}

		}

		#endregion
	}
	#endregion


	#region CLSNBusType Class

	/// <summary>
	/// This class provides byte values for different CLSN Bus Type
	/// </summary>
	public class CLSNBusType
	{
		/// <summary>
		/// Gets the byte value for Classic bus type
		/// </summary>
		public static byte CLASSIC
		{
			// Bus type codes are 0 to 3, and UNKNOWN is 3. A new type needs a code that none of
			// these use.
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Gets the Byte value for Classic255 bus type
		/// </summary>
		public static byte CLASSIC255
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Gets the byte value for transparent bus type
		/// </summary>
		public static byte TTAP
		{
			get
			{
				return 2;
			}
		}
		/// <summary>
		/// Gets the byte value for Unknown bus type
		/// </summary>
		public static byte UNKNOWN
		{
			get
			{
				return 3;
			}
		}
	}
	#endregion

	#region CMagicPanelModuleTypes

	/// <summary>
	/// This class provides the Constants to the GUI for selecting the Node of the Node Selection Dailog
	/// </summary>
	public class CModuleTypes
	{
		#region Public Methods
		/// <summary>
		/// This method returns byte value of Module to the GUI
		/// </summary>
		/// <param name="sNodeName">node name of the node </param>
		/// <returns>the byte id of the node</returns>
		public byte GetModuleId(string sNodeName)
		{
			// Keys in this list are ints, unlike NodeNamesNodeId. IndexOfValue returns -1 for an
			// unknown name, and the check returns 0 instead of calling GetKey(-1), which would
			// throw.
			int result = this.m_oModuleIdModuleName.IndexOfValue(sNodeName);

			if(result >= 0 && this.m_oModuleIdModuleName.GetKey(result)!=null)
			{
				// Module ids are at most 22 here, so the conversion to byte cannot overflow.
				return Convert.ToByte(this.m_oModuleIdModuleName.GetKey(result));
			}
			else
			{
				//just to return a default value and never to be used by the GUI
				return 0;
			}
		}

		/// <summary>
		/// This method returns string name of the module 
		/// to the GUI with the module node name passed as input
		/// </summary>
		/// <param name="iId" >integer module id</param>
		/// <returns>the node name of the module</returns>
		public string GetModuleNodeName(int iId)
		{
			// The SortedList indexer returns null for a missing key, so an unknown id returns null
			// rather than throwing. The key must be an int to compare with the stored int keys.
			if(this.m_oModuleIdModuleName[iId] != null)
			{
				return this.m_oModuleIdModuleName[iId].ToString();
			}
			else
			{
				return null;
			}
		}
		#endregion
		#region Private Attributes
		/// <summary>
		/// Defining a list to store module node name to module node id numbers
		/// </summary>
		private System.Collections.SortedList m_oModuleIdModuleName = null;
		#endregion
		#region Private Methods
		/// <summary>
		/// constructs all module data into memory
		/// </summary>
		private CModuleTypes()
		{
			this.m_oModuleIdModuleName = new System.Collections.SortedList();
			this.m_oModuleIdModuleName.Add(1, CMagicPanelNodeNames.Battery_Controller);
			this.m_oModuleIdModuleName.Add(2 ,"LV_RELAY_MODULE");
			this.m_oModuleIdModuleName.Add(3, CMagicPanelNodeNames.RLHV_Module);
			this.m_oModuleIdModuleName.Add(4, CMagicPanelNodeNames.LedModule);
			this.m_oModuleIdModuleName.Add(6, CMagicPanelNodeNames.NAC_Module);
			this.m_oModuleIdModuleName.Add(7, "CONVENTIONAL_MODULE");
			this.m_oModuleIdModuleName.Add(8, CMagicPanelNodeNames.Lsn300Module);
			this.m_oModuleIdModuleName.Add(9, CMagicPanelNodeNames.Lsn1500Module);
			this.m_oModuleIdModuleName.Add(10,CMagicPanelNodeNames.IOModuleWithIOPorts);
			this.m_oModuleIdModuleName.Add(11, "IO_MODULE_RS232");
			this.m_oModuleIdModuleName.Add(12, "IO_MODULE_S20");
			this.m_oModuleIdModuleName.Add(13, "ENOT");
			this.m_oModuleIdModuleName.Add(14, "CITYTIE_MODULE");
			this.m_oModuleIdModuleName.Add(15, CMagicPanelNodeNames.ONBOARD_RS232);
			this.m_oModuleIdModuleName.Add(16, "LED");
			this.m_oModuleIdModuleName.Add(17, "ADDRESS_CARD");
			this.m_oModuleIdModuleName.Add(18, "ONBOARD_KEYLOCK");
			this.m_oModuleIdModuleName.Add(19, "GROUND");
			this.m_oModuleIdModuleName.Add(20, "BUZZER");
			this.m_oModuleIdModuleName.Add(21, "EEPROM");
			this.m_oModuleIdModuleName.Add(22, CMagicPanelNodeNames.Panel);
		}

		/// <summary>
		/// Create a singleton instance of this class
		/// called in GetModuleList () hence done
		/// </summary>
		private static CModuleTypes sm_oSelfPointer = null;
		#endregion

		#region New Module Types-MCC
		/// <summary>
		/// Matches module id 8 (Lsn300Module) in the list above. Keep the two in step.
		/// </summary>
		public static byte LSN300
		{
			get
			{
				return 8;
			}
		}

		/// <summary>
		/// Matches module id 9 (Lsn1500Module) in the list above.
		/// </summary>
		public static byte LSN1500
		{
			get
			{
				return 9;
			}
		}
		#endregion

		#region Public Static Method
		/// <summary>
		/// This method returns an Instance of this class to the Gui for fetching data into the CBO controls.
		/// </summary>
		/// <returns></returns>
		public static CModuleTypes GetModuleList()
		{			
			// The instance is created lazily on the first call and reused afterwards.
			if(sm_oSelfPointer == null)
			{ 
				sm_oSelfPointer = new CModuleTypes ();
			}

			return sm_oSelfPointer;
		}

		#endregion		
	}
	#endregion

	#region CSensorTypes

	/// <summary>
	/// This class provides the Constants to the GUI for selecting the Node of the Node Selection Dailog
	/// </summary>
	public class CSensorTypes
	{
		#region Private Attributes
		/// <summary>
		/// Defining a list to store manual sensors
		/// </summary>
		ArrayList m_oManualDetectors;
		#endregion

		#region Constructor

        /// <summary>
        /// constructs Sensor data into memory
        /// </summary>
        public CSensorTypes()
		{
			this.m_oManualDetectors = new System.Collections.ArrayList();
			this.m_oManualDetectors.Add("PULLSTATION");
			this.m_oManualDetectors.Add("DM210");
			this.m_oManualDetectors.Add("NBM110DM200");
			this.m_oManualDetectors.TrimToSize();
		}
		#endregion

		#region Public Methods

        /// <summary>
        /// Returns a value that determines whether a node is a manual sensor
        /// </summary>
        /// <param name="sNodeName">the node name of the node</param>
        /// <returns>boolean value representing if the given node is a manual detctor</returns>
        public bool IsManualSensor(string sNodeName)
		{
			// Exact, case-sensitive string match against the three names above. Null or an
			// unlisted name gives false. After Dispose the list is null and this call throws.
			if(this.m_oManualDetectors.Contains(sNodeName))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

        /// <summary>
        /// Disposes all the arraylists
        /// </summary>
        public void Dispose()
		{
			// Empties and drops the list. The instance cannot be used afterwards.
			this.m_oManualDetectors.Clear();
			this.m_oManualDetectors = null;
		}
		#endregion
	}
	#endregion

	#region CSubjectCompoundStateRelation

	/// <summary>
	/// This class provides the Constants to the GUI for selecting the Subject type and constructed the 
	/// States for the Selected Node from the Node Selection Dailog
	/// </summary>
	public class CSubjectCompoundStateRelation
	{
		#region Private Attributes
		/// <summary>
		/// Define a list to store cube data
		/// </summary>
		private System.Collections.SortedList m_oSubjectCompundRelation;
		#endregion

		#region Constructor

        /// <summary>
        /// constructs data in to the private list
        /// </summary>
        public CSubjectCompoundStateRelation()
		{				
			// Each state list is built once. Several subject types below share the same list
			// instance, not a copy.
			System.Collections.ArrayList arrStates0 = new System.Collections.ArrayList();
			arrStates0.Clear();
			System.Collections.ArrayList arrStates1 = new System.Collections.ArrayList();
			arrStates1.Clear();
			System.Collections.ArrayList arrStates2 = new System.Collections.ArrayList();
			arrStates2.Clear();
			System.Collections.ArrayList arrStates3 = new System.Collections.ArrayList();
			arrStates3.Clear();
			System.Collections.ArrayList arrStates4 = new System.Collections.ArrayList();
			arrStates4.Clear();
			System.Collections.ArrayList arrStates5 = new System.Collections.ArrayList();
			arrStates5.Clear();
			System.Collections.ArrayList arrStates6 = new System.Collections.ArrayList();
			arrStates6.Clear();
			System.Collections.ArrayList arrStates7 = new System.Collections.ArrayList();
			arrStates7.Clear();
			System.Collections.ArrayList arrStates8 = new System.Collections.ArrayList();
			arrStates8.Clear();
			System.Collections.ArrayList arrStates9 = new System.Collections.ArrayList();
			arrStates9.Clear();
			System.Collections.ArrayList arrStates10 = new System.Collections.ArrayList();
			arrStates10.Clear();
			System.Collections.ArrayList arrStates11 = new System.Collections.ArrayList();
			arrStates11.Clear();
			System.Collections.ArrayList arrStates12 = new System.Collections.ArrayList();
			arrStates12.Clear();
			System.Collections.ArrayList arrStates13 = new System.Collections.ArrayList();
			arrStates13.Clear();
			System.Collections.ArrayList arrStates14 = new System.Collections.ArrayList();
			arrStates14.Clear();
			System.Collections.ArrayList arrStates15 = new System.Collections.ArrayList();
			arrStates15.Clear();
			System.Collections.ArrayList arrStates16 = new System.Collections.ArrayList();
			arrStates16.Clear();
			System.Collections.ArrayList arrStates17 = new System.Collections.ArrayList();
			arrStates17.Clear();
			System.Collections.ArrayList arrStates18 = new System.Collections.ArrayList();
			arrStates18.Clear();
			System.Collections.ArrayList tempArrayList1 = new System.Collections.ArrayList();
			tempArrayList1.Clear();
			System.Collections.ArrayList tempArrayList2 = new System.Collections.ArrayList();
			tempArrayList2.Clear();
			System.Collections.ArrayList tempArrayList3 = new System.Collections.ArrayList();
			tempArrayList3.Clear();
			System.Collections.ArrayList tempArrayList4 = new System.Collections.ArrayList();
			tempArrayList4.Clear();

			this.m_oSubjectCompundRelation = new System.Collections.SortedList();
			this.m_oSubjectCompundRelation.Clear();

			//The list describing States of any subject.
			arrStates0.Add("*");
			arrStates0.Add("MP_ET_NORMAL_WALKTEST");
			arrStates0.Add("MP_ET_TROUBLE_WALKTEST");
			arrStates0.Add("MP_ET_ALARM_WALKTEST");
			arrStates0.Add("MP_ET_NORMAL_BYPASS");
			arrStates0.Add("MP_ET_TROUBLE_BYPASS");
			arrStates0.Add("MP_ET_ALARM_BYPASS");
			arrStates0.Add("MP_ET_NORMAL_BLOCKED");
			arrStates0.Add("MP_ET_TROUBLE_BLOCKED");
			arrStates0.Add("MP_ET_ALARM_BLOCKED");
			arrStates0.Add("MP_ET_NORMAL_DAY");
			arrStates0.Add("MP_ET_ALARM_DAY");
			arrStates0.Add("MP_ET_NORMAL");
			arrStates0.Add("MP_ET_TROUBLE");
			arrStates0.Add("MP_ET_FIRE");
			arrStates0.Add("MP_ET_FIRE_INT");
			arrStates0.Add("MP_ET_FIRE_PRE");
			arrStates0.Add("MP_ET_HEAT");
			arrStates0.Add("MP_ET_SUPERVISORY");
			arrStates0.Add("MP_ET_SMOKE");
			arrStates0.Add("MP_ET_ACTIVATION");
			arrStates0.Add("MP_ET_ACTIVATION_FAILED");
			arrStates0.Add("MP_ET_TAMPER");
			arrStates0.Add("MP_ET_COVER_OPEN");
			arrStates0.Add("MP_ET_PAPER_OUT");
			arrStates0.Add("MP_ET_WARNING");
			arrStates0.Add("MP_ET_ON");
			arrStates0.Add("MP_ET_OFF");
			arrStates0.Add("MP_ET_POLLUTION");
			arrStates0.Add("MP_ET_WATER");
			arrStates0.Add("MP_ET_PAS");
			arrStates0.Add("MP_ET_PAS_ACKNOWLEDGE");
			arrStates0.Add("MP_ET_PAS_WAIT_FOR_ACK");
			arrStates0.Add("MP_ET_PAS_INVESTIGATE");
			arrStates0.Add("MP_ET_POWERFAIL");
			arrStates0.Add("MP_ET_POLLUTION_LIGHT");
			arrStates0.Add("MP_ET_VERIFY_FIRE");
			arrStates0.Add("MP_ET_TROUBLE_LIGHT");
			arrStates0.TrimToSize();

			// arrStates0 is also stored under MP_SI_HISTORY, MP_SI_SET and the five group types
			// further down. Changing it changes them all.
			this.m_oSubjectCompundRelation.Add("MP_SI_ANY",arrStates0);

			//The list describing States of a point.
			arrStates1.Add("*");
			arrStates1.Add("MP_ET_NORMAL");
			arrStates1.Add("MP_ET_TROUBLE");
			arrStates1.Add("MP_ET_WARNING");
			arrStates1.Add("MP_ET_WATER");
			arrStates1.Add("MP_ET_FIRE");
			arrStates1.Add("MP_ET_FIRE_INT");
			arrStates1.Add("MP_ET_HEAT");
			arrStates1.Add("MP_ET_SMOKE");
			arrStates1.Add("MP_ET_SUPERVISORY");
			arrStates1.Add("MP_ET_POLLUTION");
			arrStates1.Add("MP_ET_FIRE_PRE");
			arrStates1.Add("MP_ET_NORMAL_BYPASS");
			arrStates1.Add("MP_ET_TROUBLE_BYPASS");			
			arrStates1.Add("MP_ET_ALARM_BYPASS");			
			arrStates1.Add("MP_ET_NORMAL_BLOCKED");
			arrStates1.Add("MP_ET_TROUBLE_BLOCKED");			
			arrStates1.Add("MP_ET_ALARM_BLOCKED");						
			arrStates1.Add("MP_ET_NORMAL_WALKTEST");
			arrStates1.Add("MP_ET_TROUBLE_WALKTEST");
			arrStates1.Add("MP_ET_ALARM_WALKTEST");
			arrStates1.Add("MP_ET_NORMAL_DAY");
			arrStates1.Add("MP_ET_ALARM_DAY");
			arrStates1.Add("MP_ET_PAS_WAIT_FOR_ACK");
			arrStates1.Add("MP_ET_PAS_INVESTIGATE");
			arrStates1.Add("MP_ET_POLLUTION_LIGHT");
			arrStates1.Add("MP_ET_VERIFY_FIRE");
			arrStates1.Add("MP_ET_TROUBLE_LIGHT");
			arrStates1.TrimToSize();
			this.m_oSubjectCompundRelation.Add("MP_SI_POINT",arrStates1);

			//States for Module , Coupler, Ground and Loop are the same
			arrStates2.Add("*");
			arrStates2.Add("MP_ET_NORMAL");
			arrStates2.Add("MP_ET_TROUBLE");
			arrStates2.TrimToSize();

			// These four keys share one list instance. Any edit to arrStates2 applies to module,
			// coupler, ground and loop together.
			this.m_oSubjectCompundRelation.Add("MP_SI_MODULE",arrStates2);
			this.m_oSubjectCompundRelation.Add("MP_SI_COUPLER",arrStates2);
			this.m_oSubjectCompundRelation.Add("MP_SI_GROUND",arrStates2);
			this.m_oSubjectCompundRelation.Add("MP_SI_LOOP",arrStates2);

			//States for Battery, Auxpower, mainpower, Railpower are same
			arrStates4.Add("*");
			arrStates4.Add("MP_ET_NORMAL");
			arrStates4.Add("MP_ET_TROUBLE");
			arrStates4.Add("MP_ET_POWERFAIL");
			arrStates4.TrimToSize();
			
			// Battery, aux, main and rail power share this one list.
			this.m_oSubjectCompundRelation.Add("MP_SI_BATTERY",arrStates4);
			this.m_oSubjectCompundRelation.Add("MP_SI_AUXPOWER",arrStates4);
			this.m_oSubjectCompundRelation.Add("MP_SI_MAINPOWER",arrStates4);
			this.m_oSubjectCompundRelation.Add("MP_SI_RAILPOWER",arrStates4);

			//The list describing States of Control and Doorholder.
			arrStates3.Add("*");
			arrStates3.Add("MP_ET_NORMAL");
			arrStates3.Add("MP_ET_TROUBLE");
			arrStates3.Add("MP_ET_ACTIVATION");
			arrStates3.Add("MP_ET_ACTIVATION_FAILED");
			arrStates3.Add("MP_ET_NORMAL_BYPASS");
			arrStates3.Add("MP_ET_TROUBLE_BYPASS");
			arrStates3.Add("MP_ET_NORMAL_BLOCKED");
			arrStates3.Add("MP_ET_TROUBLE_BLOCKED");
			arrStates3.TrimToSize();

			this.m_oSubjectCompundRelation.Add("MP_SI_CONTROL",arrStates3);
			this.m_oSubjectCompundRelation.Add("MP_SI_DOORHOLDER",arrStates3);	

			//The list describing On/Off States.
			arrStates5.Add("MP_ET_ON");
			arrStates5.Add("MP_ET_OFF");
			arrStates5.Add("*");
			arrStates5.TrimToSize();

			arrStates16.Add("MP_ET_ON");
			arrStates16.Add("MP_ET_OFF");
			arrStates16.Add("*");
			arrStates16.TrimToSize();

            this.m_oSubjectCompundRelation.Add(CAllSiTypes.MP_SI_USER, arrStates16);

            arrStates7.Add("MP_ET_ON");
			arrStates7.Add("MP_ET_OFF");
			arrStates7.Add("*");
			arrStates7.Add("MP_ET_NORMAL_BYPASS");
			arrStates7.Add("MP_ET_TROUBLE_BYPASS");
			arrStates7.Add("MP_ET_NORMAL_BLOCKED");
			arrStates7.Add("MP_ET_TROUBLE_BLOCKED");
			arrStates7.TrimToSize();
			
			this.m_oSubjectCompundRelation.Add("MP_SI_INPUT",arrStates7);

			//Define the Valid States For Type Firextinguisher
			arrStates6.Add("*");
			arrStates6.Add("MP_ET_NORMAL");
			arrStates6.Add("MP_ET_TROUBLE");
			arrStates6.Add("MP_ET_ACTIVATION");
			arrStates6.Add("MP_ET_ACTIVATION_FAILED");
			arrStates6.Add("MP_ET_NORMAL_BYPASS");
			arrStates6.Add("MP_ET_TROUBLE_BYPASS");
			arrStates6.TrimToSize();

			// AddRange copies the entries of arrStates6 at this point. Later edits to arrStates6
			// do not reach these lists, so arrStates6 must be complete first.
			tempArrayList1.AddRange(arrStates6);
			tempArrayList1.Add("MP_ET_NORMAL_BLOCKED");
			tempArrayList1.Add("MP_ET_TROUBLE_BLOCKED");
			tempArrayList1.Add("MP_ET_ACTIVATION_BYPASS");
			this.m_oSubjectCompundRelation.Add("MP_SI_FIREEXTINGUISHER", tempArrayList1);

			tempArrayList2.AddRange(arrStates6);
			tempArrayList2.Add("MP_ET_NORMAL_WALKTEST");
			tempArrayList2.Add("MP_ET_TROUBLE_WALKTEST");
			tempArrayList2.Add("MP_ET_ACTIVATION_BYPASS");
			tempArrayList2.Add("MP_ET_NORMAL_BLOCKED");
			tempArrayList2.Add("MP_ET_TROUBLE_BLOCKED");
			tempArrayList2.TrimToSize();
			this.m_oSubjectCompundRelation.Add("MP_SI_CITYTIE", tempArrayList2);

			tempArrayList3.AddRange(arrStates6);
			tempArrayList3.Add("MP_ET_NORMAL_BLOCKED");
			tempArrayList3.Add("MP_ET_TROUBLE_BLOCKED");
			tempArrayList3.TrimToSize();
			this.m_oSubjectCompundRelation.Add("MP_SI_NAC", tempArrayList3);

			//Define the Valid States For Type Buzzer
			arrStates8.Add("*");
			arrStates8.Add("MP_ET_NORMAL");
			arrStates8.Add("MP_ET_ACTIVATION");
			arrStates8.Add("MP_ET_NORMAL_BYPASS");
			arrStates8.TrimToSize();

			
			this.m_oSubjectCompundRelation.Add("MP_SI_BUZZER",arrStates8);

			
			//Define the Valid States For Type Keydepot
			arrStates9.Add("*");
			arrStates9.Add("MP_ET_NORMAL");
			arrStates9.Add("MP_ET_TROUBLE");
			arrStates9.Add("MP_ET_ACTIVATION");
			arrStates9.Add("MP_ET_TAMPER");
			arrStates9.TrimToSize();
			
			this.m_oSubjectCompundRelation.Add("MP_SI_KEYDEPOT",arrStates9);

			
			//Define the Valid States For Type Firedepartment door box
			tempArrayList4.AddRange(arrStates7);
			tempArrayList4.AddRange(arrStates2);
			this.m_oSubjectCompundRelation.Add("MP_SI_FBF", tempArrayList4);

			//Define the Valid States For Type Dialer
			arrStates10.Add("*");
			arrStates10.Add("MP_ET_NORMAL");
			arrStates10.Add("MP_ET_TROUBLE");
			arrStates10.Add("MP_ET_NORMAL_BYPASS");
			arrStates10.Add("MP_ET_TROUBLE_BYPASS");
			arrStates10.Add("MP_ET_NORMAL_BLOCKED");
			arrStates10.Add("MP_ET_TROUBLE_BLOCKED");
			arrStates10.TrimToSize();
			
			this.m_oSubjectCompundRelation.Add("MP_SI_DIALER",arrStates10);

			
			//Define the Valid States For Type Status
			arrStates11.Add("*");
			arrStates11.Add("MP_ET_NORMAL");
			arrStates11.Add("MP_ET_TROUBLE");
			arrStates11.Add("MP_ET_NORMAL_BYPASS");
			arrStates11.Add("MP_ET_TROUBLE_BYPASS");
			arrStates11.Add("MP_ET_NORMAL_BLOCKED");
			arrStates11.Add("MP_ET_TROUBLE_BLOCKED");
			arrStates11.TrimToSize();
			
			this.m_oSubjectCompundRelation.Add("MP_SI_STATUS",arrStates11);


			//Define the Valid States For Type Printer
			arrStates12.Add("*");
			arrStates12.Add("MP_ET_NORMAL");
			arrStates12.Add("MP_ET_TROUBLE");
			arrStates12.Add("MP_ET_COVER_OPEN");
			arrStates12.Add("MP_ET_PAPER_OUT");
			arrStates12.Add("MP_ET_NORMAL_BYPASS");
			arrStates12.Add("MP_ET_TROUBLE_BYPASS");
			arrStates12.TrimToSize();
			
			this.m_oSubjectCompundRelation.Add("MP_SI_PRINTER",arrStates12);


			//Define the Valid States For Type Transfer
			arrStates13.Add("*");
			arrStates13.Add("MP_ET_NORMAL");
			arrStates13.Add("MP_ET_TROUBLE");
			arrStates13.TrimToSize();
			
			this.m_oSubjectCompundRelation.Add("MP_SI_TRANSFER",arrStates13);

			arrStates14.Add("*");
			arrStates14.Add("MP_ET_NORMAL");
			arrStates14.Add("MP_ET_TROUBLE");
			arrStates14.Add("MP_ET_WARNING");
			arrStates14.Add("MP_ET_ACTIVATION_FAILED");
			// This inserts ON, OFF and a second "*" in the middle. The duplicate does not affect
			// IsValidState.
			arrStates14.AddRange(arrStates5);
			arrStates14.Add("MP_ET_NORMAL_BYPASS");
			arrStates14.Add("MP_ET_TROUBLE_BYPASS");
			arrStates14.Add("MP_ET_NORMAL_BLOCKED");
			arrStates14.Add("MP_ET_TROUBLE_BLOCKED");
			arrStates14.TrimToSize();
			this.m_oSubjectCompundRelation.Add("MP_SI_HVAC",arrStates14);		
			
			// History and set accept every state in arrStates0.
			this.m_oSubjectCompundRelation.Add("MP_SI_HISTORY",arrStates0);	
			this.m_oSubjectCompundRelation.Add("MP_SI_SET",arrStates0);
			
			//Won't be checked
			this.m_oSubjectCompundRelation.Add("MP_SI_WT_GROUP",arrStates0);	
			this.m_oSubjectCompundRelation.Add("MP_SI_BLOCK_GROUP",arrStates0);	
			this.m_oSubjectCompundRelation.Add("MP_SI_BYPASS_GROUP",arrStates0);	
			this.m_oSubjectCompundRelation.Add("MP_SI_INPUT_GROUP",arrStates0);	
			this.m_oSubjectCompundRelation.Add("MP_SI_OUTPUT_GROUP",arrStates0);	

			//Define the Valid States For Type FAT
			arrStates15.Add("*");
			arrStates15.Add("MP_ET_NORMAL");
			arrStates15.Add("MP_ET_TROUBLE");
			arrStates15.Add("MP_ET_NORMAL_BYPASS");
			arrStates15.Add("MP_ET_TROUBLE_BYPASS");
			arrStates15.Add("MP_ET_NORMAL_BLOCKED");
			arrStates15.Add("MP_ET_TROUBLE_BLOCKED");
			arrStates15.TrimToSize();
			
			this.m_oSubjectCompundRelation.Add("MP_SI_FAT",arrStates15);

			// This list and the next have no "*" entry, unlike the MP_SI_ types.
			arrStates17.Add("MP_ET_NORMAL");
			arrStates17.Add("MP_ET_SUPERVISORY");
			arrStates17.TrimToSize();

			this.m_oSubjectCompundRelation.Add("MP_UT_SUPERVISORY",arrStates17);

			arrStates18.Add("MP_ET_NORMAL");
			arrStates18.Add("MP_ET_TROUBLE");
			arrStates18.TrimToSize();

			this.m_oSubjectCompundRelation.Add("MP_UT_TROUBLE",arrStates18);
			
			this.m_oSubjectCompundRelation.TrimToSize();
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// This methods returns a Boolean value to the 
		/// calling function representing whether the state <strong><c>(sState)</c></strong> is valid 
		/// for the calling Subject <strong><c>(sSiType)</c></strong>
		/// </summary>
		/// <param name="sState">the state to be checked in the list of valid states called</param>
		/// <param name="sSiType">Type of si being check</param>
		/// <returns></returns>
		public bool IsValidState(string sState, string sSiType)
		{
			bool bReturnValue=false;	
			// States are copied into a local list through GetList, so the stored lists are never
			// exposed to changes. Matching is exact and case-sensitive. An unknown subject type
			// returns false.
			System.Collections.ArrayList arrStates = new System.Collections.ArrayList();
			arrStates.Clear();
			if(this.GetList(sSiType, arrStates))
			{
				if(arrStates.Contains(sState))
				{
					bReturnValue = true;
				}
			}
			arrStates.Clear();
			arrStates = null;
			return bReturnValue;
		}

        /// <summary>
        /// This method is called to add the list of valid states for the Si to the
        /// paramater passed into the method
        /// </summary>
        /// <param name="sListForType">Si Type to be search in the list</param>
        /// <param name="oList">the liste in which the Valid States is to be constructed</param>
        /// <returns>boolean value to the calling function representing whether oList is valid</returns>
        public bool GetList(string sListForType, System.Collections.ArrayList oList)
		{
			bool bReturnValue = false;
			// Returns false, and adds nothing, for a null list or a subject type that has no
			// entry.
			if(oList != null)
			{
				if(this.m_oSubjectCompundRelation.ContainsKey(sListForType))
				{
					// AddRange copies the stored entries into the caller's list, so a caller that
					// edits oList leaves the shared lists untouched. Entries are appended, not
					// replaced, so oList should start empty.
					oList.AddRange((System.Collections.ArrayList)this.m_oSubjectCompundRelation[sListForType]);
					oList.TrimToSize();										
					bReturnValue = true;
				}
			}
			return bReturnValue;
		}

        /// <summary>
        /// Disposes the arralist and the sorted list
        /// </summary>
        public void Dispose()
		{
			if(this.m_oSubjectCompundRelation != null)
			{
				while(this.m_oSubjectCompundRelation.Count > 0)
				{
					try
					{
						((ArrayList)this.m_oSubjectCompundRelation.GetByIndex(0)).Clear();
						this.m_oSubjectCompundRelation.RemoveAt(0);
					}
					catch(Exception)
					{
					}
				}
				this.m_oSubjectCompundRelation.Clear();
			}
			// After this the instance cannot be used. GetList and IsValidState would throw on the
			// null field.
			this.m_oSubjectCompundRelation = null;
		}
		#endregion
	}
	#endregion

    #region CX400Tags Class

    /// <summary>
    /// X400 tags
    /// </summary>
    public class CX400Tags
    {
        /// <summary>
        /// Optional. 
        /// A non zero value indicates that this specific device can generate a fault from these sources.
        /// The result of this addition will be the total value for the field 
        /// (PD_O + PD_A1 + PD_A2+ PD_A3 + PD_A4+ PD_A5 + PD_A6+ PD_PC+ PD_C + PD_OFN)= statusBits
        /// </summary>
        public static string PD_O
        {
            // These tags are summed into one status field, as the summary above describes. The
            // strings use hyphens, while the property names use underscores.
            get
            {
                return "PD-O";
            }
        }
        /// <summary>
        /// Translated from Logic_Analog_1_bClearAble_Status to X400 notation of PD-A1 
        /// PD-A1: HD supports thermal rate-of-rise (user set), thermal 
        /// fixed temperature (user set), and thermal compensation 
        /// (short-term time average and long-term time average) but no thermal combination.
        /// </summary>
        public static string PD_A1
        {
            get
            {
                return "PD-A1";
            }
        }
        /// <summary>
        /// Translated from LogicOptical_3_bClearable_Status to X400 notation of PD-A2 
        /// PD-A2: HD has a self-compensated smoke sensor.
        /// </summary>
        public static string PD_A2
        {
            get
            {
                return "PD-A2";
            }
        }
        /// <summary>
        /// Translated from Logic_Analog_1_bClearAble_Status to X400 notation of PD-A3 
        /// PD-A3: HD supports thermal rate-of-rise (user set), thermal 
        /// fixed temperature (user set), and thermal compensation 
        /// (short-term time average and long-term time average) but no thermal combination.
        /// </summary>
        public static string PD_A3
        {
            get
            {
                return "PD-A3";
            }
        }

        /// <summary>
        /// Translated from Logic_Analog_1_bClearAble_Status to X400 notation of PD-A4 
        /// PD-A4: Heat detector supports rate-of-rise, fixed temperature, or 
        /// combination rate-of-rise/fixed temperature.
        /// </summary>
        public static string PD_A4
        {
            get
            {
                return "PD-A4";
            }
        }
        /// <summary>
        /// Translated from Logic_Analog_1_bClearAble_Status to X400 notation of PD-A5 
        /// PD-A5: HD does not support adaptive operations.
        /// </summary>
        public static string PD_A5
        {
            get
            {
                return "PD-A5";
            }
        }
        /// <summary>
        /// Translated from Logic_Analog_1_bClearAble_Status to X400 notation of PD-A6 
        /// PD-A6: Supports rate-of-rise and fixed temperature 
        /// (alarms if temperature exceeds 135 degrees F).
        /// Note: PD-A values are mutually exclusive. If multiple values are set, 
        /// the value with the lowest binary 
        /// value should be used.
        /// </summary>
        public static string PD_A6
        {
            get
            {
                return "PD-A6";
            }
        }
        /// <summary>
        /// Required if the device can generate a pre-correlation fire. 
        /// (LogicLSNAddresssable_125_bClearable_Status on LFP300 pre-fire alarms)
        /// </summary>
        public static string PD_PC
        {
            get
            {
                return "PD-PC";
            }
        }
        /// <summary>
        /// Required if the device can generate post-correlation fires.
        /// (LogicLSNAddresssable_1_bClearable_Status on LFP300 fire alarms)
        /// </summary>
        public static string PD_C
        {
            get
            {
                return "PD-C";
            }
        }
        /// <summary>
        /// Required for all device types supported.
        /// (LogicLSNAddresssable_808_bClearable_Status on 300P Open )
        /// </summary>
        public static string PD_OFN
        {
            get
            {
                return "PD-OFN";
            }
        }
    }
    #endregion

}
