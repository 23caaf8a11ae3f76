using System;
using System.Drawing;

using BRATEZA.PanelConfig.Common;
using CultureRelated = BRATEZA.PanelConfig.Common.CultureRelated;
using BRATEZA.PanelConfig.Common.CultureRelated;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// This class is responsible for Updating the totall current on a module while adding or deleting a finger print on the module
    /// It also checks the current on the LSN modules i.e. marks the master and its redundant module when the current 
    /// on the master exceeds 300ma
    /// </summary>
    public class CCurrentChecker
    {
        /// <summary>
        /// Static and shared by all instances; while set, UpdateCurrentProperty still writes
        /// currents but skips the over-limit colouring.
        /// </summary>
        public static bool SkipLSNModuleChecking = false;

        CBasicHelperClass m_oHelperClass = null;
        CEnvironmentClass m_oEnv = null;

        /// <summary>
        /// Dependency Manager
        /// </summary>
        protected CDependencyManager DependencyManager
        {
            get
            {
                return (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
            }
        }

        /// <summary>
        /// Color settings
        /// </summary>
        private ColorSettings ColorObject
        {
            get
            {
                return (ColorSettings)m_oEnv.GetObject(CEnvironmentClassKeys.ColorSettings);
            }
        }


        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="oEnv"></param>
        public CCurrentChecker(CEnvironmentClass oEnv)
        {
            m_oEnv = oEnv;
            m_oHelperClass = new CBasicHelperClass();
        }

        /// <summary>
        /// this function checks whether the current on the master module is out
        /// of specs or not
        /// </summary>
        /// <param name="oMasterModule"></param>
        /// <param name="sPropertyName"></param>
        /// <param name="bMarkTreeNodes"></param>
        /// <returns></returns>
        public bool IsLSNModuleMaxCurrent(CTreeNode oMasterModule, string sPropertyName, bool bMarkTreeNodes)
        {
            CTreeNode oRedundantModule = null;

            // get redundant module from the LSN module dependency object
            CLSNDependency oDependency = (CLSNDependency)DependencyManager.GetDependencyObject(oMasterModule.GetNodeName());
            oRedundantModule = oDependency.GetRedundantModule(oMasterModule);

            // check whether the current is out of specs or not.
            return IsLSNModuleMaxCurrent(oMasterModule, oRedundantModule, sPropertyName, bMarkTreeNodes);
        }

        /// <summary>
        /// skip, mark etc.
        /// </summary>
        /// <param name="oMasterModule"></param>
        /// <param name="oRedundantModule"></param>
        /// <param name="sPropertyName"></param>
        /// <param name="bMarkTreeNodes"></param>
        /// <returns></returns>
        public bool IsLSNModuleMaxCurrent(CTreeNode oMasterModule, CTreeNode oRedundantModule, string sPropertyName, bool bMarkTreeNodes)
        {
            bool bMarkOperateFailLabel = false;
            // The stored value is parsed with the panel's fixed culture, so it must use that
            // culture's decimal separator; an unparsable value throws here.
            double dCurTotal = Double.Parse(oMasterModule.GetPropertyValue(sPropertyName), CultureRelated.PanelViewCultures.DefaultCulture);
            Color selectColor = Color.Black;

            //***checking total current and Highlight TreeView node***

            if (dCurTotal > 300)
            {
                bMarkOperateFailLabel = true;
                selectColor = ColorObject.LSNCurrentIndicator;
            }

            // update text color for master module - an LSN module can have only one redundant module
            if (oMasterModule.LinkedTreeNode != null)
            {
                // Colour is always written when marking is requested, so black clears an earlier
                // highlight once the current drops back to 300 or less.
                if (bMarkTreeNodes)
                {
                    oMasterModule.LinkedTreeNode.ForeColor = selectColor;

                    if (oRedundantModule != null && oRedundantModule.LinkedTreeNode != null)
                    {
                        // The redundant module shares the master's colour because the two carry
                        // the same current.
                        oRedundantModule.LinkedTreeNode.ForeColor = selectColor;
                    }
                }
            }
            return bMarkOperateFailLabel;
        }

        /// <summary>
        /// this function updates the total current on a module while adding or deleting a finger print
        /// on the module
        /// </summary>
        /// <param name="oUpdateIn"></param>
        /// <param name="sPropertyName"></param>
        /// <param name="oUpdateFrom"></param>
        /// <param name="sUpdateFromPropertyName"></param>
        /// <param name="bAdd"></param>
        public void UpdateCurrentProperty(CTreeNode oUpdateIn, string sPropertyName, CTreeNode oUpdateFrom, string sUpdateFromPropertyName, bool bAdd)
        {
            bool bIsLSNModule = false;
            CTreeNode oRedundantModule = null;
            string sNewName = sPropertyName;
            bool bIsSpecialProperty = false;
            double newCurrentToSet = 0.0d;
            double extraCurrentToSet = 0.0d;
            double lsnModuleCurrentToSet = 0.0d;
            // Property key for the module's total current, kept apart from the per-kind current
            // held in sPropertyName.
            string sTotalCurrent = m_oEnv.GetResource(20084);

            try
            {
                // The float parse may fail on integer-formatted wire currents; the fallback
                // rereads the same value as an int.
                newCurrentToSet = Double.Parse(m_oHelperClass.GetFormatValue(sPropertyName, m_oEnv, oUpdateIn), CultureRelated.PanelViewCultures.DefaultCulture);
            }
            catch (Exception)
            {
                /* In Case of Wire configuration, the Current property is an int value, so we use this as backup in case 
                 * the float parsing says the value is an invalid format */
                newCurrentToSet = CBasicHelperClass.ConvertToInt(m_oHelperClass.GetFormatValue(sPropertyName, m_oEnv, oUpdateIn));
            }

            if (oUpdateIn.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllLSNModules))
            {
                bIsLSNModule = true;

                try
                {
                    lsnModuleCurrentToSet = Double.Parse(oUpdateIn.GetPropertyValue(sTotalCurrent), CultureRelated.PanelViewCultures.DefaultCulture);
                }
                catch (Exception)
                {
                    /* In Case of Wire configuration, the Current property is an int value, so we use this as backup in case 
                     * the float parsing says the value is an invalid format */
                    lsnModuleCurrentToSet = CBasicHelperClass.ConvertToInt(oUpdateIn.GetPropertyValue(sTotalCurrent));
                }

                // subtract the current to be updated
                lsnModuleCurrentToSet -= newCurrentToSet;
            }

            try
            {
                extraCurrentToSet = Double.Parse(m_oHelperClass.GetFormatValue(sUpdateFromPropertyName, m_oEnv, oUpdateFrom), CultureRelated.PanelViewCultures.DefaultCulture);
            }
            catch (Exception)
            {
                /* In Case of Wire configuration, the Current property is an int value, so we use this as backup in case 
                 * the float parsing says the value is an invalid format */
                extraCurrentToSet = CBasicHelperClass.ConvertToInt(m_oHelperClass.GetFormatValue(sUpdateFromPropertyName, m_oEnv, oUpdateFrom));
            }

            // bAdd chooses add or remove; nothing stops the result going negative.
            if (bAdd)
            {
                newCurrentToSet += extraCurrentToSet;
            }
            else
            {
                newCurrentToSet -= extraCurrentToSet;
            }

            if (bIsLSNModule)
            {
                lsnModuleCurrentToSet += newCurrentToSet;
            }

            // A leading "%" or "$" is removed first, so "$spX" ends as special property "X" and
            // other names are resolved through GetFormatValue.
            if (sNewName.StartsWith("%") || sNewName.StartsWith("$"))
            {
                sNewName = sNewName.Substring(1);
            }

            if (sNewName.StartsWith("sp"))
            {
                sNewName = sNewName.Substring(2);
                bIsSpecialProperty = true;
            }
            else
            {
                sNewName = m_oHelperClass.GetFormatValue(sNewName, m_oEnv, null);
                bIsSpecialProperty = false;
            }

            // The redundant module is looked up only for LSN modules, so other modules never write
            // to a partner.
            if (bIsLSNModule)
            {
                CLSNDependency oDependency = (CLSNDependency)DependencyManager.GetDependencyObject(oUpdateIn.GetNodeName());
                oRedundantModule = oDependency.GetRedundantModule(oUpdateIn);
            }

            // Special properties get only the new current; the total current and the over-limit
            // check are not updated on this path.
            if (bIsSpecialProperty)
            {
                oUpdateIn.SetSpecialProperty(sNewName, newCurrentToSet.ToString(CultureRelated.PanelViewCultures.DefaultCulture));

                if (oRedundantModule != null)
                {
                    oRedundantModule.SetSpecialProperty(sNewName, newCurrentToSet.ToString(CultureRelated.PanelViewCultures.DefaultCulture));
                }
            }
            else
            {
                oUpdateIn.SetPropertyValue(sNewName, newCurrentToSet.ToString(CultureRelated.PanelViewCultures.DefaultCulture));

                if (bIsLSNModule)
                {
                    oUpdateIn.SetPropertyValue(sTotalCurrent, lsnModuleCurrentToSet.ToString(CultureRelated.PanelViewCultures.DefaultCulture));

                    // The label is refreshed before the colour check so the marking below is
                    // applied to the current text.
                    DependencyManager.UpdateDisplayNameOfNode(oUpdateIn, oUpdateIn.LinkedTreeNode);

                    if (!SkipLSNModuleChecking)
                    {
                        // The limit check reads the consumed current (sNewName), the value the other
                        // LSN current checks compare with the limit.
                        IsLSNModuleMaxCurrent(oUpdateIn, oRedundantModule, sNewName, true);
                    }
                }

                // Master and redundant modules are given the same values so both show one current.
                if (oRedundantModule != null)
                {
                    // update current property on master or redundant module
                    oRedundantModule.SetPropertyValue(sNewName, newCurrentToSet.ToString(CultureRelated.PanelViewCultures.DefaultCulture));
                    oRedundantModule.SetPropertyValue(sTotalCurrent, lsnModuleCurrentToSet.ToString(CultureRelated.PanelViewCultures.DefaultCulture));
                    DependencyManager.UpdateDisplayNameOfNode(oRedundantModule, oRedundantModule.LinkedTreeNode);
                }
            }

        }

    }
}
