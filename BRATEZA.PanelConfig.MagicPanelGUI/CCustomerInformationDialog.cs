/*
 * Edits a tree node's customer contact details: nine text boxes are packed into one
 * semicolon-separated tag=value property, and an e-mail box feeds a second property. Both property
 * names come from resources. CNodeDialog_Load takes the boxes from the base control list, tags
 * them, attaches key filters and fills them from the stored values. cmdOK_Click rebuilds the
 * string in m_oAllObjects order and writes both properties, so it relies on the list and fields
 * that load fills. DisposeDialogEvents undoes the wiring, and on a CustomerInformation node
 * property modifiers can make boxes read-only.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	public class CCustomerInformationDialog: CDefaultDialog
	{
		/// <summary>
		/// Name of the node property that holds the e-mail text; resolved once in the constructor.
		/// </summary>
		private string m_sSMTP;
		/// <summary>
		/// Name of the node property that holds the packed tag=value string.
		/// </summary>
		private string m_sX400;

		private	System.Windows.Forms.TextBox m_otxt_Name;
		private	System.Windows.Forms.TextBox m_otxt_Address1;
		private	System.Windows.Forms.TextBox m_otxt_Address2;
		private	System.Windows.Forms.TextBox m_otxt_Address3;
		private	System.Windows.Forms.TextBox m_otxt_City;
		private	System.Windows.Forms.TextBox m_otxt_PostalCode;
		private	System.Windows.Forms.TextBox m_otxt_State;
		private	System.Windows.Forms.TextBox m_otxt_Country;
		private	System.Windows.Forms.TextBox m_otxt_Phone;
		private	System.Windows.Forms.TextBox m_otxt_EmailAddress;
		private	System.Windows.Forms.TextBox m_otxtr_ContractNumber;
        /// <summary>
        /// The boxes that make up the packed string, in the order their entries are written; the
        /// e-mail box is not part of it.
        /// </summary>
        private System.Collections.ArrayList m_oAllObjects;

        public CCustomerInformationDialog(CEnvironmentClass Env)
            : base(Env)
		{
			m_oAllObjects	= new System.Collections.ArrayList();

			// Each resource lookup falls back to a fixed name if it throws, so a missing resource
			// still leaves a usable property name.
			try
			{
				m_sSMTP = m_oEnv.GetResource(60252);
			}
			catch(System.Exception)
			{
				m_sSMTP = "smtp";
			}

			try
			{
				m_sX400 = m_oEnv.GetResource(60253);
			}
			catch(System.Exception)
			{
				m_sX400 = "x400";
			}
		}

        /// <summary>
        /// Detaches the key handlers added at load and drops the box references. Removing with a
        /// new delegate works because delegates compare equal by target and method.
        /// </summary>
        public override void DisposeDialogEvents()
        {
            base.DisposeDialogEvents();
            if (m_otxt_Phone != null)
            {
                // Only the phone box gets PhoneNumberKeyPress, so it is the only handler removed
                // from it.
                m_otxt_Phone.KeyPress -= new KeyPressEventHandler(this.PhoneNumberKeyPress);
            }
            if (m_otxt_Name != null)
            {
                m_otxt_Name.KeyPress -= new KeyPressEventHandler(this.X400KeyPress);
            }
            if (m_otxt_Address1 != null)
            {
                m_otxt_Address1.KeyPress -= new KeyPressEventHandler(this.X400KeyPress);
            }
            if (m_otxt_Address2 != null)
            {
                m_otxt_Address2.KeyPress -= new KeyPressEventHandler(this.X400KeyPress);
            }
            if (m_otxt_Address3 != null)
            {
                m_otxt_Address3.KeyPress -= new KeyPressEventHandler(this.X400KeyPress);
            }
            if (m_otxt_City != null)
            {
                m_otxt_City.KeyPress -= new KeyPressEventHandler(this.X400KeyPress);
            }
            if (m_otxt_PostalCode != null)
            {
                m_otxt_PostalCode.KeyPress -= new KeyPressEventHandler(this.X400KeyPress);
            }
            if (m_otxt_State != null)
            {
                m_otxt_State.KeyPress -= new KeyPressEventHandler(this.X400KeyPress);
            }
            if (m_otxt_Country != null)
            {
                m_otxt_Country.KeyPress -= new KeyPressEventHandler(this.X400KeyPress);
            }

            m_otxt_Name = null;
            m_otxt_Address1 = null;
            m_otxt_Address2 = null;
            m_otxt_Address3 = null;
            m_otxt_City = null;
            m_otxt_PostalCode = null;
            m_otxt_State = null;
            m_otxt_Country = null;
            m_otxt_Phone = null;
            m_otxt_EmailAddress = null;

            if (m_oAllObjects != null)
            {
                // Clearing the list means a later cmdOK_Click would build an empty packed string.
                m_oAllObjects.Clear();
            }
        }

        protected override void cmdOK_Click(object sender, EventArgs e)
		{
			TextBox oControl;
			string sX400String			= "";
			int i;
			
			CMagicPanelSpecificHelperClass oCLI = new CMagicPanelSpecificHelperClass();

			// The flag is raised only around the base call and lowered right after. The form is
			// closed below, after both properties are written, and only when the result is OK.
			m_bDoNotCloseFormOnOK		= true;
			base.cmdOK_Click(sender, e);
			m_bDoNotCloseFormOnOK		= false;

			if (m_oDialogResult == DialogResult.OK)
			{
				// Builds "tag=value" pairs joined by ';', with no separator before the first. With
				// all nine boxes that gives eight separators, and an empty box still yields
				// "tag=". Values are trimmed, but embedded '=' or ';' would break the format,
				// which X400KeyPress guards at the keyboard.
				for (i=0;i<m_oAllObjects.Count;i++)
				{
					oControl	= (TextBox)m_oAllObjects[i];
					if (i != 0)
					{
						sX400String = sX400String + ";";
					}
					sX400String = sX400String + oControl.Tag.ToString() + "=" + oCLI.SafeTrim(oControl.Text); 

				}

				// The archived A6 entry has no field in the list, so it is copied over from the
				// stored string each time it is rewritten.
				System.Collections.SortedList oOldList = new System.Collections.SortedList();
				if (oCLI.GetCustomerDialogX400Information(m_oTreeNode, oOldList) && oOldList.Contains(CX400Tags.PD_A6))
				{
					// Checking the length avoids a leading ';' when the list held no boxes.
					if (sX400String.Length > 0)
					{
						sX400String = sX400String + ";";
					}
					sX400String = sX400String + CX400Tags.PD_A6 + "=" + oOldList[CX400Tags.PD_A6].ToString();
				}
				m_oTreeNode.SetPropertyValue(m_sX400, sX400String);
				// m_otxt_EmailAddress is used without a null check here, unlike at load.
				m_oTreeNode.SetPropertyValue(m_sSMTP, oCLI.SafeTrim(m_otxt_EmailAddress.Text));
				this.Close();
			}
		}
		
        /// <summary>
        /// Lets through digits (Char.IsDigit also accepts other Unicode digits), backspace (char
        /// 8), '+', '*', '-', parentheses and space. Every other key is swallowed by setting
        /// Handled.
        /// </summary>
        protected virtual void PhoneNumberKeyPress(object sender, KeyPressEventArgs e)
        {
			if (Char.IsDigit(e.KeyChar) || e.KeyChar == 8 || e.KeyChar == '+' || e.KeyChar == '*' || 
				e.KeyChar == '-' || e.KeyChar == '(' || e.KeyChar == ')' || e.KeyChar == ' ') 
			{
				e.Handled = false;
				return;
			} 
		    e.Handled = true;
        }

        /// <summary>
        /// Blocks '=' and ';', the two characters cmdOK_Click uses as separators, so typed text
        /// cannot split or shift the packed entries.
        /// </summary>
        protected virtual void X400KeyPress(object sender, KeyPressEventArgs e)
        {
			if (e.KeyChar == '=' || e.KeyChar == ';')
			{
				e.Handled = true;
				return;
			}
			e.Handled = false;
        }

        /// <summary>
        /// Runs the base load first, because the boxes are fetched from the m_oControlList it
        /// provides. The order of the Add calls below sets the order of entries in the saved
        /// string.
        /// </summary>
        protected override void CNodeDialog_Load(object sender, EventArgs e)
        {
			String oString, oValue;
			System.Collections.SortedList oSortedList							= new System.Collections.SortedList();
			CMagicPanelSpecificHelperClass oCLI									= new CMagicPanelSpecificHelperClass();

			base.CNodeDialog_Load(sender, e);
			if (m_oTreeNode.GetNodeName() == CMagicPanelNodeNames.CustomerInformation)
			{
				// On the CustomerInformation node itself the contract box is not looked up, so the
				// read-only check for it further down finds it null.
				m_otxtr_ContractNumber = null;
			}
			else
			{	
			    m_oTreeNode.m_oParent.GetNode( CMagicPanelNodeNames.CustomerInformation );
				m_otxtr_ContractNumber	= (TextBox)m_oControlList["m_otxt_rr60251"];

			}

			m_otxt_Name				= (TextBox)m_oControlList["m_otxt_Name"];
			m_otxt_Address1			= (TextBox)m_oControlList["m_otxt_Address1"];
			m_otxt_Address2			= (TextBox)m_oControlList["m_otxt_Address2"];
			m_otxt_Address3			= (TextBox)m_oControlList["m_otxt_Address3"];
			m_otxt_City				= (TextBox)m_oControlList["m_otxt_City"];
			m_otxt_PostalCode		= (TextBox)m_oControlList["m_otxt_PostalCode"];
			m_otxt_State			= (TextBox)m_oControlList["m_otxt_State"];
			m_otxt_Country			= (TextBox)m_oControlList["m_otxt_Country"];
			m_otxt_Phone			= (TextBox)m_oControlList["m_otxt_Phone"];
			m_otxt_EmailAddress		= (TextBox)m_oControlList["m_otxt_EmailAddress"];

			// Each box except the phone gets the X400 key filter here. The phone's own filter is
			// attached at the very end of load.
			if (m_oAllObjects != null)
			{
				m_oAllObjects.Add(m_otxt_Name);
				m_otxt_Name.KeyPress += new KeyPressEventHandler(X400KeyPress);
				m_otxt_Name.Tag = CX400Tags.PD_O;
		
				m_oAllObjects.Add(m_otxt_Address1);
				m_otxt_Address1.KeyPress += new KeyPressEventHandler(X400KeyPress);
				m_otxt_Address1.Tag = CX400Tags.PD_A1;

				m_oAllObjects.Add(m_otxt_Address2);
				m_otxt_Address2.KeyPress += new KeyPressEventHandler(X400KeyPress);
				m_otxt_Address2.Tag = CX400Tags.PD_A2;

				m_oAllObjects.Add(m_otxt_Address3);
				m_otxt_Address3.KeyPress += new KeyPressEventHandler(X400KeyPress);
				m_otxt_Address3.Tag = CX400Tags.PD_A3;

				m_oAllObjects.Add(m_otxt_City);
				m_otxt_City.KeyPress += new KeyPressEventHandler(X400KeyPress);
				m_otxt_City.Tag = CX400Tags.PD_A4;

				m_oAllObjects.Add(m_otxt_PostalCode);
				m_otxt_PostalCode.KeyPress += new KeyPressEventHandler(X400KeyPress);
				m_otxt_PostalCode.Tag = CX400Tags.PD_PC;

				m_oAllObjects.Add(m_otxt_State);
				m_otxt_State.KeyPress += new KeyPressEventHandler(X400KeyPress);
				m_otxt_State.Tag = CX400Tags.PD_A5;

				m_oAllObjects.Add(m_otxt_Country);
				m_otxt_Country.KeyPress += new KeyPressEventHandler(X400KeyPress);
				m_otxt_Country.Tag = CX400Tags.PD_C;

				m_oAllObjects.Add(m_otxt_Phone);
				// The phone box is part of the packed string, stored under PD_OFN.
				m_otxt_Phone.Tag = CX400Tags.PD_OFN;
		
			}
		
			if (m_otxt_EmailAddress != null)
			{
				m_otxt_EmailAddress.Text = m_oTreeNode.GetPropertyValue(m_sSMTP);
			}

			// Each stored key is matched against the tags and its value copied into the matching
			// box. Keys with no match are ignored, and PD_A6 is skipped on purpose but kept by
			// cmdOK_Click.
			if (oCLI.GetCustomerDialogX400Information(m_oTreeNode, oSortedList))
			{
				for (int i=0;i<oSortedList.Count;i++)
				{
					oString = oSortedList.GetKey(i).ToString();
					oValue	= oSortedList.GetByIndex(i).ToString();
					
					if (m_otxt_Name != null && oString == CX400Tags.PD_O)	
					{
						m_otxt_Name.Text		= oValue;
						continue;
					}

					if (oString == CX400Tags.PD_A1)	
					{
						m_otxt_Address1.Text	= oValue;						
						continue;;
					}

					if (oString == CX400Tags.PD_A2)	
					{
						m_otxt_Address2.Text	= oValue;						
						continue;;
					}
					if (oString == CX400Tags.PD_A3)	
					{
						m_otxt_Address3.Text	= oValue;						
						continue;;
					}
					
					if (oString == CX400Tags.PD_A4)	
					{
						m_otxt_City.Text		= oValue;						
						continue;;
					}

					if (oString == CX400Tags.PD_A5)	
					{
						m_otxt_State.Text		= oValue;						
						continue;
					}
					
					if (oString == CX400Tags.PD_A6)
					{
						// we archived A6 but don't display this field
						continue;
					}

					if (oString == CX400Tags.PD_PC)	
					{
						m_otxt_PostalCode.Text	= oValue;						
						continue;					
					}

					if (oString == CX400Tags.PD_C)	
					{
						m_otxt_Country.Text		= oValue;						
						continue;
					}

					if (oString == CX400Tags.PD_OFN)	
					{
						m_otxt_Phone.Text		= oValue;						
						continue;
					}
				}
			}

			// The read-only setup runs only when this node is the CustomerInformation node. The
			// three modifiers are looked up with the same resource ids the constructor uses.
			if (m_oTreeNode.GetNodeName() == CMagicPanelNodeNames.CustomerInformation)
			{

                // 
                // set the controls as readonly explicitly
                // 

                try
                {
                    // Any exception in this block, such as a modifier lookup that fails, ends it
                    // silently. Boxes not yet reached then stay editable.
                    CPropertyModifiers oTempPM = null;
                    oTempPM = m_oTreeNode.GetCustomPropertyModifier(m_oEnv.GetResource(60251));
                    if (oTempPM.ReadOnly && m_otxtr_ContractNumber != null)
                    {
                        m_otxtr_ContractNumber.ReadOnly = true;
                    }


                    oTempPM = m_oTreeNode.GetCustomPropertyModifier(m_oEnv.GetResource(60252));
                    if (oTempPM.ReadOnly && m_otxt_EmailAddress != null)
                    {
                        m_otxt_EmailAddress.ReadOnly = true;
                    }
                    oTempPM = m_oTreeNode.GetCustomPropertyModifier(m_oEnv.GetResource(60253));
                    // One modifier governs all nine boxes of the packed string, matching how they
                    // are saved together as one property.
                    if (oTempPM.ReadOnly)
                    {
                        if (m_otxt_Name != null)
                        {
                            m_otxt_Name.ReadOnly = true;
                        }
                        if (m_otxt_Address1 != null)
                        {
                            m_otxt_Address1.ReadOnly = true;
                        }
                        if (m_otxt_Address2 != null)
                        {
                            m_otxt_Address2.ReadOnly = true;
                        }
                        if (m_otxt_Address3 != null)
                        {
                            m_otxt_Address3.ReadOnly = true;
                        }
                        if (m_otxt_City != null)
                        {
                            m_otxt_City.ReadOnly = true;
                        }
                        if (m_otxt_PostalCode != null)
                        {
                            m_otxt_PostalCode.ReadOnly = true;
                        }
                        if (m_otxt_State != null)
                        {
                            m_otxt_State.ReadOnly = true;
                        }
                        if (m_otxt_Country != null)
                        {
                            m_otxt_Country.ReadOnly = true;
                        }
                        if (m_otxt_Phone != null)
                        {
                            m_otxt_Phone.ReadOnly = true;
                        }
                    }
                }
                catch
                {
                }


			}

			// Attached after the fill above, so setting Text there never passes through the phone
			// filter.
			if (m_otxt_Phone != null)
			{
				m_otxt_Phone.KeyPress += new KeyPressEventHandler(this.PhoneNumberKeyPress);
			}

        }
	}
}
