using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// This dialog picks a special day's day and month. Days already used by sibling nodes with the
	/// same name are left out of the list.
	/// </summary>
	public class CSpecialDayDlg : CDefaultDialog
	{
		//required to get parent tree control.
		protected CSpecialDayDependency m_oSpecialDayDependency = null;

		protected CEnumList m_oEnumList = null;

        //Stores all the Available Day tree node already defined in the panel tree.
        public ArrayList m_oAllSpecialDays = null;
    	 
		private System.Windows.Forms.ComboBox m_cmb_date;
        private System.Windows.Forms.ComboBox m_cmb_Month;
        
		//required to get the translated Enums.
		private CEnumsTranslater m_oEnumstrans = null;

		//required as member variable, to get the fill up list after deleting the entries from this combo box which are already defined.
		private int m_Date = 0;      
      
        //required as member variable, to get the fill up list after deleting the entries from this combo box which are already defined.
		private int m_Month = 0;      
      
        private string sDate=null;

		//Here, pass the Environment object to this dialog class, for use by program.
		public CSpecialDayDlg(CEnvironmentClass Env):base(Env)//initializes the non-visual variables.
		{
			
			m_oAllSpecialDays = new ArrayList();
			//Initialize the Enum translator. It will only be used for displaying only the Months only.
			m_oEnumstrans = new CEnumsTranslater(m_oEnv);
			
			sDate		= m_oEnv.GetResource(69705);

			//Get the object which contains the logic for this dialog.
			m_oSpecialDayDependency = (CSpecialDayDependency)this.GUIManager.DependencyManager.GetDependencyObject(CMagicPanelNodeNames.Specialday);

			//Gets the Enum,values from the Enum,and the translated values,from the common Enum class list.
			m_oEnumList = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
		
		
		
		}

        public override void DisposeDialogEvents()
        {
            try
            {
                if(m_oAllSpecialDays != null)
				{
					m_oAllSpecialDays.Clear();
				}
            }
            catch(Exception)
            {
            }
            
            base.DisposeDialogEvents();
        }

		protected string GetMonthDisplayName(int iMonthNumber)
		{

            string sEnum = GetMonthEnum(iMonthNumber);
            return m_oEnumList.GetDisplayValue(sEnum);
		}
		
		/// <summary>
		/// The search returns 13 when no month's display name matches, because the loop runs to the
		/// end without breaking.
		/// </summary>
		protected int GetMonthNumber(string sDisplayName)
		{
			int i = 1;
		
			for(i = 1; i <= 12; i++)
			{
				if(GetMonthDisplayName(i) == sDisplayName)
				{
					break;
				}
			}
			return i;
		}
		

		/// <summary>
		/// Only the numbers 1 to 12 map to a month enum; any other number returns null.
		/// </summary>
		protected string GetMonthEnum(int iMonthNumber)
		{
            string sEnum = null;
            switch(iMonthNumber)
            {
				case 1:
					sEnum = COtherEnums.January;
					break;
				case 2:
					sEnum = COtherEnums.February;
					break;
				case 3:
					sEnum = COtherEnums.March;
					break;
				case 4:
					sEnum = COtherEnums.April;
					break;
				case 5:
					sEnum = COtherEnums.May;
					break;
				case 6:
					sEnum = COtherEnums.June;
					break;
				case 7:
					sEnum = COtherEnums.July;
					break;
				case 8:
					sEnum = COtherEnums.August;
					break;
				case 9:
					sEnum = COtherEnums.September;
					break;
				case 10:
					sEnum = COtherEnums.October;
					break;
				case 11:
					sEnum = COtherEnums.November;
					break;
				case 12:
					sEnum = COtherEnums.December;
					break;
            }
            return sEnum;
        }        

        protected void FillUpDaysList(bool bInitial)
        {
            int iDayNumber = 0;
			int iMonthNumber = 0;
			
            int iMaxDays = 0;
			int iMinDays = 0;
			
			//get the selected month number
			int iSelMonthNo = GetMonthNumber(m_cmb_Month.SelectedItem.ToString());

			//get the max and min days in this selected month
			m_oSpecialDayDependency.GetMaxMinValues(iSelMonthNo, ref iMaxDays, ref iMinDays);
	
			// On the first fill the stored day is kept. After that the user's current day is kept
			// if the new month still offers it; otherwise the first remaining day is selected.
			string sMaxDays = m_Date.ToString();
			if(bInitial == false)
			{
				if (m_cmb_date.SelectedItem != null)
				{
				sMaxDays = m_cmb_date.SelectedItem.ToString();
				}
			}
            //Empty the list
            m_cmb_date.Items.Clear();

			//Add the days of that month.
			for(int i = iMinDays; i <= iMaxDays; i++)
			{
				m_cmb_date.Items.Add(i.ToString());
			}

			CTreeNode oCurrSpecialDayNode = null;
			
			//Remove the days which are already exists as freeday for the corresponding month.
			for(int i = 0; i < m_oAllSpecialDays.Count; i++)
			{
				oCurrSpecialDayNode = (CTreeNode)m_oAllSpecialDays[i];
				m_oSpecialDayDependency.GetDate(ref iDayNumber, ref iMonthNumber, oCurrSpecialDayNode);
				if(iMonthNumber == iSelMonthNo)
				{
					// The day is removed by its string form, so it matches only the items added as
					// plain numbers from iMinDays to iMaxDays.
					m_cmb_date.Items.Remove(iDayNumber.ToString());
				}
			}
			
			//Change the selection also.
			if(m_cmb_date.Items.Contains(sMaxDays))
			{
				m_cmb_date.SelectedItem = sMaxDays;
			}
			else
			{
				//We should select only if the list contains atleast one item.
				if(m_cmb_date.Items.Count > 0)
				{
					m_cmb_date.SelectedIndex = 0;
				}
			}
        }

		//method which will be executed during the load time of the dialog.
		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{
            int iMaxDays = 0;
			int iMinDays = 0;
            int iMonthNo = 0;
			//call to the base class.
			base.CNodeDialog_Load(sender, e);
			
			//get the handles to the date and month combos.
			m_cmb_date = (ComboBox)m_oControlList["m_ocmb_Day"];
			m_cmb_Month = (ComboBox)m_oControlList["m_ocmb_month"];

            //get the existing date and month values and parse them.
			string strDate =  m_oTreeNode.GetPropertyValue(sDate);
			// A stored date looks like "day.month"; for example, "24.12" means day 24 of month 12.
			// An empty value defaults to the 1st of January.
			if (strDate != "")
			{
				string[] strArr = new string[2];
				strArr = strDate.Split('.');
					
				m_Date = CBasicHelperClass.ConvertToInt(strArr[0]);
				m_Month = CBasicHelperClass.ConvertToInt(strArr[1]);
			}
			else
			{
				m_Date = 1;
				m_Month = 1;
			}

			//get all similar freeday nodes from the tree.
			m_oAllSpecialDays.Clear();
			new CExtendedHelperClass().GetAllOfSpecificName(m_oAllSpecialDays, m_oTreeNode.m_oParent, m_oTreeNode.GetNodeName(), false);
			
			//remove this(current) one from the list.
			m_oAllSpecialDays.Remove(m_oTreeNode);

			//Empty the combo
			m_cmb_Month.Items.Clear();

			//Populate ths combo box with the display values only.
			m_oEnumstrans.PopulateComboBox(m_cmb_Month, m_oEnv.GetResource(91121));

			//Remove those combo entries which has no valid dates in that particular month.
			for(int i = 0; i < 12; i++)
			{
				int iCountInMonth = 0;

				//get the max and min days in this month
				m_oSpecialDayDependency.GetMaxMinValues((i+1), ref iMaxDays, ref iMinDays);
				
				// A month is hidden when GetFreeDay returns false for it, but the month already
				// stored on this node is always kept so it can still be selected.
				if(!(m_oSpecialDayDependency.GetFreeDay((i+1), iMinDays, iMaxDays, ref iCountInMonth, m_oAllSpecialDays)) && m_Month != (i+1))
				{
					//closed var..do not add the month in the monthnames list.
					//get the corresponding Month display name
					string sDisplayMonth = GetMonthDisplayName((i+1));
					//remove that entry also from the combo
					if(m_cmb_Month.Items.Contains(sDisplayMonth))
					{
						m_cmb_Month.Items.Remove(sDisplayMonth);
					}
				}
			}

            //select the specified one as item coming from the input file.
            try
            {
                m_cmb_Month.SelectedItem = GetMonthDisplayName(m_Month);
            }
            catch(Exception)
            {
                //there is no match means select the first item from the combo.
				if(m_cmb_Month != null && m_cmb_Month.Items.Count > 0)
				{
					m_cmb_Month.SelectedIndex = 0;
				}
            }
            
			//initial fill up also.
			try
			{
				FillUpDaysList(true);	
			}
			catch(Exception)
			{
			}
			//add the event for the month combo.
			this.m_cmb_Month.SelectedIndexChanged +=new EventHandler(m_cmb_Month_SelectedIndexChanged);
		}

		//method which will be executed when the OK button is clicked.
		protected override void cmdOK_Click(object sender, System.EventArgs e)
		{
			//call to the base.
			base.cmdOK_Click (sender, e);

			//method which saves the changes to the member tree node.
			if(m_oDialogResult == System.Windows.Forms.DialogResult.OK)
			{
				string strDate = null;
				//here insert the date and month stuffs ok button event.
				if(m_cmb_date.SelectedItem != null && m_cmb_Month.SelectedItem != null)
				{
					// The date is saved in the same "day.month" form that load parses, using the
					// month number rather than its translated name.
					strDate = m_cmb_date.SelectedItem.ToString() + "." + GetMonthNumber(m_cmb_Month.SelectedItem.ToString()).ToString();
					m_oTreeNode.SetPropertyValue(sDate, strDate);
				}         
			}
		}
       
		//event handler for the month combo.
		private void m_cmb_Month_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			FillUpDaysList(false);
		}
    }
}
