using System;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using System.Windows.Forms;


namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for UserDependency.
	/// </summary>
	public class CUserDependency : CNodeDependency
    {
        #region Constants
        /// <summary>
        /// These two IDs get fixed labels and keep their enabled property saved.
        /// </summary>
        public const int DirectAccess = 10008;
        public const int RemoteAccess = 10001;
        #endregion Constants

        #region Variables
        private string m_sIDPropertyName;
        private string m_sDirectAccess;
        private string m_sRemoteAccess;

        protected CMagicPanelSpecificHelperClass m_oSpHelperClass;
        #endregion Variables

        #region Properties
        /// <summary>
        /// Users with an ID at or above this value are built-in users and cannot be deleted.
        /// </summary>
        public int DefaultUsers
        {
            get
            {
                return 10000;
            }
        }
        #endregion Properties

        #region Constructor
        public CUserDependency(CEnvironmentClass Env) : base(Env)
		{
            m_sIDPropertyName = m_oEnv.GetResource(69403);
            m_sDirectAccess = m_oEnv.GetResource(89407);
            m_sRemoteAccess = m_oEnv.GetResource(89408);

            m_oSpHelperClass = new CMagicPanelSpecificHelperClass();
		}
        #endregion Constructor

        #region Methods

        /// <summary>
        /// For example, ID 10000 and the direct-access ID 10008 are built-in; ID 9999 is not.
        /// </summary>
        public bool IsDefaultUser(CTreeNode oTreeNode)
        {
            int iUserId = 0;
            bool bIsDefaultUser = false;

            iUserId = GetID(oTreeNode);
            bIsDefaultUser = (iUserId >= DefaultUsers);
            return bIsDefaultUser;
        }

        /// <summary>
        /// This method returns the 'ID' of the specified tree node.
        /// </summary>
        /// <param name="oTreeNode">Tree node whose 'ID' is required.</param>
        /// <returns>0 if the node is null, else the 'ID'.</returns>
        public int GetID(CTreeNode oTreeNode)
        {
            int iUserId = 0;
            string sIDPropValue=null;

            if(oTreeNode != null)
            {
                sIDPropValue = oTreeNode.GetPropertyValue(m_sIDPropertyName);
                try
                {
                    iUserId = Int32.Parse(sIDPropValue);
                }
                catch (Exception)
                {
                    // When the ID text cannot be parsed, the property name is converted instead of
                    // the value.
                    iUserId =CBasicHelperClass.ConvertToInt(m_sIDPropertyName);
                }
            }
            return iUserId;
        }

        /// <summary>
        /// Every user goes through DeletionPossible, which refuses built-in users.
        /// </summary>
        public override bool IsDeletionCheckingOverridden(CTreeNode CurrentNode, TreeNode CurrentTreeNode)
        {
            return true;
        }

        /// <summary>
        /// This method inticates if the specified user can be deleted.
        /// It deletion is no possible in case of default users.
        /// <see cref="IsDefaultUser"/>
        /// </summary>
        /// <param name="CurrentNode">Tree node to be deleted.</param>
        /// <param name="CurrentTreeNode">Linked Tree node to be deleted.</param>
        /// <returns>True if deletion is possible, else false. </returns>
        public override bool DeletionPossible(CTreeNode CurrentNode, TreeNode CurrentTreeNode)
        {
            return (!IsDefaultUser(CurrentNode));
        }

        /// <summary>
        /// This method overrides the base method ExecuteOnAdditionOnDeletionOnUpdationDependency to call the
        /// method to reset a user to default.
        /// </summary>
        /// <param name="oCurrentNode">The current node undergoing execution.</param>
        /// <param name="sModifier">The modifier due to Addition / Deletion / Updation .</param>
        /// <returns>True-OK. False-Fail.</returns>
        protected override bool ExecuteOnAdditionOnDeletionOnUpdationDependency(CTreeNode oCurrentNode, string sModifier)
        {
            bool bRetVal = base.ExecuteOnAdditionOnDeletionOnUpdationDependency(oCurrentNode, sModifier);
            // Runs after the base step so the enabled property of the special users is marked for
            // saving after every add, delete or update.
            SetDefaultUser(oCurrentNode);
            return bRetVal;
        }

        /// <summary>
        /// This method updates the display of the tree, when a user node is saved.
        /// 
        /// If it is a remote access user or direct access user then the display is by default updated.
        /// But if it is an other normal user, then the base class does the updation.
        /// </summary>
        /// <param name="oCurrentNode">Current node being saved.</param>
        /// <param name="oCurrentTreeNode">Tree node linked with the current node.</param>
        /// <returns>True if name was updated, else False.</returns>
        public override bool UpdateDisplayNameOfNode(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            int iUserId = 0;
            bool bRetVal = false;

            if (oCurrentTreeNode != null)
            {
                string sDisplayName = null;
        
                iUserId = GetID(oCurrentNode);

                // Only the remote and direct access users get a fixed label of the form "default
                // name - access text"; all others use the base labelling.
                switch (iUserId)
                {
                    case RemoteAccess:
                        {
                            bRetVal = true;
                            sDisplayName = oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName + " - " + m_sRemoteAccess;
                            break;
                        }
                    case DirectAccess:
                        {
                            bRetVal = true;
                            sDisplayName = oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName + " - " + m_sDirectAccess;
                            break;
                        }
                    default:
                        {
                            bRetVal = base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);
                            break;
                        }
                }

                // if display name is modified.
                if (sDisplayName != null)
                {
                    // The node name, the dialog caption and the tree text are kept the same.
                    oCurrentNode.m_sDisplayName = sDisplayName;
                    oCurrentNode.m_sDialogCaption = sDisplayName;
                    oCurrentTreeNode.Text = sDisplayName;
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// This method resets a user to default.
        /// For DIRECT and REMOTE access users the enabled property is marked to be saved.
        /// </summary>
        /// <param name="oUserNode">Use node to be reset.</param>
        /// <returns>True if the user is a direct or remote access user, else false.</returns>
        public bool SetDefaultUser(CTreeNode oUserNode)
        {
            int iUserId = GetID(oUserNode);
            // Resource 69406 names the property whose modifier is changed; for other users it is
            // read but left unchanged.
            CPropertyModifiers oPropModifier = oUserNode.GetCustomPropertyModifier(m_oEnv.GetResource(69406));

            switch (iUserId)
            {
                case RemoteAccess:
                    {
                        // Clearing NeverSave makes the property save for this special user.
                        oPropModifier.NeverSave = false; 
                        return true;
                    }
                case DirectAccess:
                    {
                        oPropModifier.NeverSave = false; 
                        return true;
                    }
            }

            return false;
        }

        /// <summary>
        /// This method overrides the base class method OnLoadFromSavedFile, to call the
        /// method to reset a user to default.
        /// </summary>
        /// <param name="oCurrentNode">Node being loaded from saved file.</param>
        /// <returns>True if success.</returns>
        public override bool OnLoadFromSavedFile(CTreeNode oCurrentNode)
        {
            bool bResult = base.OnLoadFromSavedFile(oCurrentNode);
            SetDefaultUser(oCurrentNode);
            return bResult;
        }

        /// <summary>
        /// This method overrides the base method OnUpdateOfProperties so that
        /// a call is done to update the ID used in 'Operator State' tree in others
        /// like Condition State, Counter.
        /// </summary>
        /// <param name="oCurrentNode">Node that was modified.</param>
        /// <param name="oCurrentTreeNode">Tree node associated with the modified node.</param>
        /// <param name="oOldProperties">List of old properties.</param>
        /// <returns>True if OK, else False.</returns>
        public override bool OnUpdateOfProperties(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            bool bRetVal = base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties); 

            // Without the old properties the previous ID is unknown, so references cannot be
            // updated.
            if (oOldProperties != null)
            {
                CGenericSIDependency oDepObj = new CGenericSIDependency(m_oEnv);
                ArrayList oPropertyNos = new ArrayList();
                CTreeNode oLogicalGrpNode = m_oSpHelperClass.SetSelectedTreeNode(oCurrentNode, CMagicPanelNodeNames.LogicalGrouping, true);

                // The old ID is taken from the old property list at the same position the ID
                // property has on the node.
                string sOldID = (string)oOldProperties[oCurrentNode.GetPropertyPosition(m_sIDPropertyName)];
                string sNewID = oCurrentNode.GetPropertyValue(m_sIDPropertyName);

                ArrayList oOldTypeNoAndAddress = new ArrayList();
                // References are matched on SI type, ID and a subnode of "0", so old and new
                // triples are built the same way.
                oOldTypeNoAndAddress.Add(CAllSiTypes.MP_SI_USER);
                oOldTypeNoAndAddress.Add(sOldID);
                oOldTypeNoAndAddress.Add("0");                            // Subnodes are not available in software variables.

                ArrayList oNewTypeNoAndAddress = new ArrayList();
                oNewTypeNoAndAddress.Add(CAllSiTypes.MP_SI_USER);
                oNewTypeNoAndAddress.Add(sNewID);
                oNewTypeNoAndAddress.Add("0");                            // Subnodes are not available in software variables.

                // For Condition state
                oDepObj.GetPropertyNumbers(oPropertyNos, CMagicPanelNodeNames.ConditionState);
                oDepObj.UpdatePickedNode(CMagicPanelNodeNames.ConditionState, oOldTypeNoAndAddress, oNewTypeNoAndAddress, oPropertyNos, oLogicalGrpNode);

                // For Counter
                oDepObj.GetPropertyNumbers(oPropertyNos, CMagicPanelNodeNames.Counter);
                oDepObj.UpdatePickedNode(CMagicPanelNodeNames.Counter, oOldTypeNoAndAddress, oNewTypeNoAndAddress, oPropertyNos, oLogicalGrpNode);

                // For Trigger user node.
                UpdateTriggerUserNodes(sOldID, sNewID, oLogicalGrpNode);
            }
            return bRetVal;
        }

        /// <summary>
        /// Trigger user nodes hold the user ID as text, so only exact string matches to the old ID
        /// are changed.
        /// </summary>
        private void UpdateTriggerUserNodes(string sOldUserId, string sNewUserId, CTreeNode oLogicalGrpNode)
        {
            if (oLogicalGrpNode != null)
            {
                string sResourceName = m_oEnv.GetResource(64564);
                ArrayList oTriggerUserNodes = new ArrayList();
                m_oSpHelperClass.GetAllOfSpecificName(oTriggerUserNodes, oLogicalGrpNode, CMagicPanelNodeNames.TriggerUser, true);

                foreach (object oNode in oTriggerUserNodes)
                {
                    CTreeNode oCurrentNode = (CTreeNode)oNode;
                    string sUserIDValue = oCurrentNode.GetPropertyValue(sResourceName);
                    if (sUserIDValue == sOldUserId)
                    {
                        oCurrentNode.SetPropertyValue(sResourceName, sNewUserId);
                        // Each changed trigger node has its display name refreshed so the tree
                        // shows the new ID.
                        base.DependencyManager.UpdateDisplayNameOfNode(oCurrentNode, oCurrentNode.LinkedTreeNode);
                    }
                }
            }
        }

        #endregion Methods
    }
}
