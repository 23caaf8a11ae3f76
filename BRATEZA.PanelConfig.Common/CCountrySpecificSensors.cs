using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.UTIL;


namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// This class implements the various methods that would either filter the sensor list 
	/// based on current filter values or populate the loaded country combobox.
	/// </summary>
	public class CCountrySpecificSensors
	{
		#region member defintions
		/// <summary>
		/// This member variable stores the current country value selected. 
		/// </summary>
		SensorCountryType m_oCountrySelected;
		/// <summary>
		/// This member varaible holds the reference to the extended helper class instance
		/// </summary>
		CExtendedHelperClass m_oExtHelperClass;
		/// <summary>
		/// This member stores the reference to the environment object
		/// </summary>
		CEnvironmentClass m_oEnv;
		/// <summary>
		/// String that stores the no filter string.
		/// </summary>
		string m_sNoFilter;
		/// <summary>
		/// String that stores the european sensor string.
		/// </summary>
		string m_sENSensor;
		/// <summary>
		/// String that stores the us sensor string.
		/// </summary>
		string m_sULSensor;
		#endregion
		#region constructor
		/// <summary>
		/// Constructor that takes in the environment class instance to get the current language.
		/// </summary>
		/// <param name="oEnv">Environment class instance</param>
		public CCountrySpecificSensors(CEnvironmentClass oEnv)
		{
			m_oEnv = oEnv;
			m_oExtHelperClass = new CExtendedHelperClass();
			// The three resource strings are read once here, so the combo box texts stay in the
			// language that was current when this object was created.
			m_sNoFilter = m_oEnv.GetResource(93681);
			m_sENSensor = m_oEnv.GetResource(93682);
			m_sULSensor = m_oEnv.GetResource(93683);
			// NotDefined makes PopulateComboBox work out the country from the panel node the first
			// time it runs.
			m_oCountrySelected = SensorCountryType.NotDefined;
		}
		#endregion
		#region common methods
		/// <summary>
		/// This method filters the sensor list based on the selected country type and 
		/// the current country filter value. If the selected country type is the same 
		/// as the filter value then entire list is returned otherwise the sensors that
		/// are not relevant to the loaded design are removed.
		/// </summary>
		/// <param name="oSensorList">Sensor list that needs to be filtered.</param>
		/// <param name="oCountryTypeSelected">Selected country type.</param>
		/// <param name="bSaveSelectedCountry">bool that specifies whether the selected country 
		/// should be saved in the object for later use while determining if a specific sensor can 
		/// be used by the current design.</param>
		public void FilterSensorList(ArrayList oSensorList, SensorCountryType oCountryTypeSelected, bool bSaveSelectedCountry)
		{
			//check whether the country type should be saved.
			if(bSaveSelectedCountry)
				m_oCountrySelected = oCountryTypeSelected;
			//check the input parameters for validity 
			if(oSensorList == null || oSensorList.Count == 0 || oCountryTypeSelected == SensorCountryType.None
				|| oCountryTypeSelected == SensorCountryType.ENandULSensor)
				return;//already contains the proper list.
			// Removing entries while walking forward needs iCount to step back, or the item that
			// moves into the freed slot would be skipped.
			for(int iCount = 0; iCount < oSensorList.Count; iCount++)
			{
				//check whether we can use this sensor
				CDefaultNode oNodeInQuestion = (CDefaultNode)oSensorList[iCount];
				// The list is filtered in place, so the caller's ArrayList loses entries. Every
				// element must be a CDefaultNode, or the cast throws.
				if(IsSensorPossible(oNodeInQuestion, oCountryTypeSelected) == false)
				{
					oSensorList.RemoveAt(iCount);
					iCount--;
				}
			}
		}
		/// <summary>
		/// This method returns whether the sensor being looked at could potentially be used by the current 
		/// design filtering out only the sensors that are associated with a specific region. Hence all EN
		/// sensors will be returned as possible choice except when the user has filtered for the U.S sensors
		/// which have a different part-number and hence cannot be used in the design.
		/// </summary>
		/// <param name="oNodeInQuestion">DefaultNode object, presumably a Sensor.</param>
		/// <param name="oCountryTypeSelected">Selected country type.</param>
		/// <returns>bool specifying whether the sensor can bed used.</returns>
		public bool IsSensorPossible(CDefaultNode oNodeInQuestion, SensorCountryType oCountryTypeSelected)
		{
			// None and ENandULSensor mean no filter, so every node is allowed.
			if(oCountryTypeSelected == SensorCountryType.None || oCountryTypeSelected == SensorCountryType.ENandULSensor)
				return true;
			//check whether this is an US or a European sensor
			bool bULSensor = oNodeInQuestion.IsType(BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.ULSensors);
			// A node that is both EN and UL, or neither (for example an isolator or speaker), is
			// allowed under every filter.
			bool bENSensor = oNodeInQuestion.IsType(BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.ENSensors);
			//check whether this is an isolator, speaker, ipmodule, manual pull.
			if(bULSensor == false && bENSensor == false || bULSensor == true && bENSensor == true)
				return true;
			// Any other selected value, such as NotDefined, falls through and allows the sensor.
			if((oCountryTypeSelected == SensorCountryType.ULSensor && bULSensor == false) 
				|| (oCountryTypeSelected == SensorCountryType.ENSensor && bENSensor == false))
				return false;
			return true;
		}
		/// <summary>
		/// This method poulates the passed in combo box with the two available sensor types. Optionally
		/// the user can specify a node against which the country value will be compared and the 
		/// combobox pouplated accordingly.
		/// </summary>
		/// <param name="oCmbBox">Combo box to populate.</param>
		/// <param name="oCurrentNode">The current node against which the combo box is to be populated.</param>
		public void PopulateComboBox(ComboBox oCmbBox, CTreeNode oCurrentNode)
		{
			if(oCmbBox == null)
				return;
			//find the sensor resource, call the extended helper method to find the sensor resource value
			string sSensorResourceId = "";
			CTreeNode oSensorCountry = null;
			// The country is looked up only while it is NotDefined; a value saved by
			// FilterSensorList or an earlier call is kept until ClearSelectedCountry runs.
			if(m_oCountrySelected == SensorCountryType.NotDefined)
			{
				// A given node is searched upward for its Panel; with no node, the search starts
				// at the first sub node instead.
				if(oCurrentNode != null)
					oSensorCountry = m_oExtHelperClass.SetSelectedTreeNode(oCurrentNode, 
						BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.Panel, true);
				else if (m_oEnv.m_oSubNodes.Count>0)
				{
					CTreeNode oCurrentNode1 = (CTreeNode)m_oEnv.m_oSubNodes[0];
					oSensorCountry = m_oExtHelperClass.SetSelectedTreeNode(oCurrentNode1, 
						BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.Panel, false);
				}
				if(oSensorCountry != null)
				sSensorResourceId = m_oExtHelperClass.GetSaveValue(m_oEnv.GetResource(20004), 
					oSensorCountry);
				// The default is EN. Only a panel whose saved country value equals the USA save
				// name switches to UL, including when no panel node is found.
				m_oCountrySelected = SensorCountryType.ENSensor;
				if(sSensorResourceId == BRATEZA.PanelConfig.MagicPanelConstants.CountrySaveNames.USA)
					m_oCountrySelected = SensorCountryType.ULSensor;
			}
			// The item order is fixed: no filter, EN, UL.
			oCmbBox.Items.Clear();
			CComboBoxItemsClass oComboboxItem = new CComboBoxItemsClass(m_sNoFilter, SensorCountryType.None);
			oCmbBox.Items.Add(oComboboxItem);
			oComboboxItem = new CComboBoxItemsClass(m_sENSensor, SensorCountryType.ENSensor);
			oCmbBox.Items.Add(oComboboxItem);
			oComboboxItem = new CComboBoxItemsClass(m_sULSensor, SensorCountryType.ULSensor);
			oCmbBox.Items.Add(oComboboxItem);
			CComboBoxItemsClass oCurrentValue = new CComboBoxItemsClass("", m_oCountrySelected);
			for(int iCount = 0; iCount < oCmbBox.Items.Count; iCount++)
			{
				// CComboBoxItemsClass's == compares the saved objects, so the item saving the
				// selected country matches.
				if((CComboBoxItemsClass)oCmbBox.Items[iCount] == oCurrentValue)
				{
					oCmbBox.SelectedIndex = iCount;
					break;
				}
			}
		}
		/// <summary>
		/// Clears the country selected in this object. This may be different from the filter value 
		/// set when the user has set different filter value but has come back without explicitly 
		/// stating the sensor country.
		/// </summary>
		public void ClearSelectedCountry()
		{
			m_oCountrySelected = SensorCountryType.NotDefined;
		}
		#endregion
	}
}
