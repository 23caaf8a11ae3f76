/*
 * Adds value checks for one kind of sensor on top of those inherited from CSensorDependency. If
 * the check box is ticked, the minimum must be non-zero. When the mode property of a related node
 * matches a value taken from the resources, the minimum may not exceed 60 and the maximum may not
 * fall below 60. Each failure adds a header message and a "property -> message" line to the error
 * list and makes the method return true.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CSpecialSensorType1Dependency: CSensorDependency
    {
        public CSpecialSensorType1Dependency(
            CEnvironmentClass Env) : base(Env)
        {
        }

        /// <summary>
        /// A true result means errors were found. Errors from the base checks end the method at
        /// once, before any of the checks below.
        /// </summary>
        public override bool CheckForCorrectValues(
            CTreeNode oCurrentNode,
            TreeNode oCurrentTreeNode,
            ArrayList oPropertyNumbersWhichProducedAnError,
            SortedList oControlPropertyMapping,
            SortedList oControlList)
        {

            bool bReturnValue = false;

            bReturnValue = base.CheckForCorrectValues(
                oCurrentNode,
                oCurrentTreeNode, 
                oPropertyNumbersWhichProducedAnError,
                oControlPropertyMapping,
                oControlList);

            if(bReturnValue)
            {
                return true;
            }

            // Without the control list or the control mapping, only the base result is returned.
            if(oControlList != null && oControlPropertyMapping  != null)
            {
                CExtendedHelperClass oHelper = 
                    new CExtendedHelperClass();
                TextBox txtMin = 
                    (TextBox) oControlList[
                    "m_otxti_rr20018"];

                TextBox txtMax = 
                    (TextBox) oControlList[
                    "m_otxti_rr20019"];

                CheckBox oCheckBox =
                    (CheckBox) oControlList[
                    "m_ochk_rr20048"];

                // The mode is read from the node returned by SetSelectedTreeNode for resource
                // 60500, and compared below against sCheck.
                CTreeNode oMode =
                    oHelper.SetSelectedTreeNode (
                    oCurrentNode , 
                    m_oEnv.GetResource(60500) , 
                    true);

                string sMode = 
                    oMode.GetPropertyValue(
                    m_oEnv.GetResource(20004));

                // sCheck is the second comma-separated item of the second semicolon-separated
                // segment of resource 91004.
                string sCheck = m_oEnv.GetResource(91004). 
                    Split(new char[]{';'})[1].Split(new char[]{','})[1];

                string propName;

                int iEnteredValue = 0;

                // When the box is ticked, a minimum that converts to 0 is an error, and its
                // message is followed by "1".
                if(oCheckBox.Checked)
                {
                    iEnteredValue = CBasicHelperClass.ConvertToInt(
                        txtMin.Text  );

                    if(iEnteredValue == 0)
                    {
                        propName = m_oDisplayNamePropertyNameMapping[
                            m_oEnv.GetResource(20018)].ToString();

                        oPropertyNumbersWhichProducedAnError.Add(
                            m_oEnv.GetResource(90074));

                        oPropertyNumbersWhichProducedAnError.Add(
                            propName + " -> " 
                            + m_oEnv.GetResource(90071)  + "1"); 

                        bReturnValue = true ;
                    }
                    else
                    {
                        bReturnValue = false;
                    }
                }

                // The limits include 60: a minimum of 60 and a maximum of 60 both pass, while a
                // minimum of 61 or a maximum of 59 fails. Only boxes that are enabled and editable
                // are checked.
                if(sMode == sCheck)
                {
                    if(txtMin.Enabled && !txtMin.ReadOnly)
                    {
                        iEnteredValue = CBasicHelperClass.ConvertToInt(
                            txtMin.Text  );
                        if(iEnteredValue > 60)
                        {
                            propName = m_oDisplayNamePropertyNameMapping[
                                m_oEnv.GetResource(20018)].ToString();

                            oPropertyNumbersWhichProducedAnError.Add(
                                m_oEnv.GetResource(90074));

                            oPropertyNumbersWhichProducedAnError.Add(
                                propName + " -> " 
                                + m_oEnv.GetResource(10253));

                            bReturnValue = true ;
                        }
                    }
                    if(txtMax.Enabled && !txtMax.ReadOnly)
                    {
                        iEnteredValue = CBasicHelperClass.ConvertToInt(
                            txtMax.Text  );
                        if(iEnteredValue < 60)
                        {
                            propName = m_oDisplayNamePropertyNameMapping[
                                m_oEnv.GetResource(20019)].ToString();

                            oPropertyNumbersWhichProducedAnError.Add(
                                m_oEnv.GetResource(90074));

                            oPropertyNumbersWhichProducedAnError.Add(
                                propName + " -> " 
                                + m_oEnv.GetResource(10254));

                            bReturnValue = true ;
                        }
                    }
                }
            }
            return bReturnValue;
        }
    }
}
