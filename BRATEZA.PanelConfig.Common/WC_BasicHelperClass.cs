using System;
using System.Collections;

namespace BRATEZA.PanelConfig.Common
{


	/// <summary>
	/// Constructor class for <code>CBasicHelperClass</code> class objects.
	/// </summary>
	public class CBasicHelperClass
	{
		#region Constructors and Destructors

        /// <summary>
        /// constructor for CBasicHelperClass
        /// </summary>
        public CBasicHelperClass()
		{
		}

        #endregion
        #region Public methods

        /// <summary>
        /// Splits a trailing "(n)" off a property name: "Item(3)" becomes "Item" with 3 returned.
        /// Without "(" the string is untouched and int.MinValue is returned.
        /// </summary>
        public int AddSubNodesPositionToInsert(ref string sProperty)
        {
            int iPosition = int.MinValue;
            int iIndex= 0;
            string sPosition = null;

            iIndex = sProperty.IndexOf("(");
            if (iIndex >= 0)
            {
                // The text after "(" still ends in ")", which ConvertToInt passes over because it
                // stops at the first non-digit once digits have been seen.
                sPosition = sProperty.Substring(iIndex + 1);
                iPosition = ConvertToInt(sPosition);
                // The name is cut at the first "(", so only text before it survives.
                sProperty = sProperty.Substring(0, iIndex);
            }
            return iPosition;
        }

        /// <summary>
		/// Provides with a hash table like function, extracts the property value from the key specified. Handles both String and Integer type returns.
		/// </summary>
        /// <param name="sDefaultProperty">Consists of list of Key/Value pairs separated with ','</param>
        /// <param name="sValueToBeReturnedFor">The key value for which the actual property value has to be determined.</param>
        /// <returns name="String">String value read from the property file or General.PropertyNotFound</returns>
        public string GetDefaultPropertyValue(string sDefaultProperty, string sValueToBeReturnedFor, 
                                              char cFirstSeperator, char cSecondSeperator)
		{
			// Finds sValueToBeReturnedFor among key/value pairs. With ',' and '=' as separators,
			// "a=1,b=2" and key "b" return "2". The first matching key wins and keys are compared
			// exactly, with no trim or case folding.
			string sPropertyValueToReturn = General.PropertyNotFound;
			try
			{
                foreach(string sProperty in sDefaultProperty.Split(cFirstSeperator))
				{
                    string[] sKeyValuePair = sProperty.Split(cSecondSeperator);
					if (sKeyValuePair[0] == sValueToBeReturnedFor)
					{
                        // A matching entry with no second separator has no value part; indexing it
                        // throws, and the catch returns PropertyNotFound.
                        sPropertyValueToReturn = sKeyValuePair[1];
						break;
					}
				}
                return sPropertyValueToReturn;
			}
			catch (Exception)
			{
				return General.PropertyNotFound;
			}
		}

        /// <summary>
        /// Gathers the mapping between keys and values in a safe way.
        /// The sortedlist will have the keys in Upper-case as specified in this function
        /// </summary>
        /// <param name="oMapping">an empty sortedlist reference object</param>
        /// <param name="sProperty">string key/value pairs separated by , and /</param>
        /// <returns></returns>
        public bool GetKeyValueMapping(SortedList oMapping, String sProperty)
        {
            // Keys are trimmed and upper-cased before they are stored, which is what lets
            // GetStringValue ignore case. Values are stored as they are, untrimmed.
            bool bRet = true;
            String[] sPair;
            char cSeperator = ',';
            char cSecondSeperator = '/';
            String key;
            try
            {
                foreach (String sKeyValuePair in sProperty.Split(cSeperator))
                {
                    sPair = sKeyValuePair.Split(cSecondSeperator );
                    key = SafeTrim(sPair[0]);
                    // Entries with an empty key are skipped, so a trailing ',' or a blank entry
                    // does no harm.
                    if (key != "")
                    {
                        key = key.ToUpper();
                        // A duplicate key after upper-casing, or an entry with no '/', throws. The
                        // method then returns false with any earlier pairs already in oMapping.
                        oMapping.Add(key, sPair[1]);
                    }
                }
            }
            catch (Exception)
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Returns the value stored with the key specified in a sortedlist.
        /// </summary>
        /// <param name="oMapping">an reference object with the key/value pair mapping</param>
        /// <param name="sKey">the key whose value you want to retrieve. not case sensitive</param>
        /// <returns>the value for the specified key. If the key does not exist in the list then General.PropertyNotFound is 
        /// returned.
        /// </returns>
        public string GetStringValue(SortedList oMapping, string sKey)
        {
            // The key is upper-cased but not trimmed, while stored keys were trimmed, so a key
            // passed with spaces around it is not found.
            if (oMapping.Contains(sKey.ToUpper()))
            {
                return oMapping[sKey.ToUpper()].ToString ();
            }
            else
            {
                return General.PropertyNotFound;
            }
        }

        /// <summary>
        /// Returns the value stored with the key specified in a sortedlist.
        /// </summary>
        /// <param name="oMapping">an reference object with the key/value pair mapping</param>
        /// <param name="sKey">the key whose value you want to retrieve. not case sensitive</param>
        /// <returns>the value for the specified key. 
        /// 
        /// If the value could not be interpreted into an integer then int.MinValue is 
        /// returned.
        /// </returns>
        public int GetIntegerValue(SortedList oMapping, string sKey)
        {
            // int.MinValue marks a missing key. A value that is present but unparsable gives
            // ConvertToInt's result, which is 0 when there are no leading digits, not
            // int.MinValue.
            int iRet = int.MinValue;
            string sActualValue = GetStringValue(oMapping, sKey);
            if (sActualValue != General.PropertyNotFound)
            {
                try
                {
                    iRet = int.Parse(sActualValue);
                }
                catch (Exception)
                {
                    iRet = ConvertToInt(sActualValue);
                }
            }
            return iRet;
        }

        /// <summary>
        /// Translates the .Net API DateTime format strings into host environment specific acceptable formats.
        /// </summary>
        /// <param name="oFormat"><code>DateTimeFormatsToBeUsed oFormat</code> Used by the caller to specify for which interface the DateTime string should be formatted</param>
        /// <returns name="string">The equivalent string in a host specific format</returns>
        public virtual string DateTimeFormat(DateTimeFormatsToBeUsed oFormat)
        {
            string sDateTimeFormat="";

            switch (oFormat)
            { 
                case DateTimeFormatsToBeUsed.ForConfiguration:
                    // Pattern used for the configuration interface; every other choice gets the
                    // general "G" pattern of the current culture.
                    sDateTimeFormat = "yyyy-MM-dd HH:mm:ss zzz";
                    break;
                case DateTimeFormatsToBeUsed.DTF_TIME24_HOURS:
                    sDateTimeFormat = "HH:mm:ss";
                    break;
                case DateTimeFormatsToBeUsed.ErrorDateTimeFormat:
                    sDateTimeFormat = "yyyy-MM-dd HH:mm:ss";
                    break;
                case DateTimeFormatsToBeUsed.UTCErrorDateTimeFormat:
                    sDateTimeFormat = "yyyy-MM-dd HH:mm:ss 'UTC'";
                    break;
                default:
                    sDateTimeFormat = "G";
                    break;
            }
            return sDateTimeFormat;
        }

        /// <summary>
        /// Performs a string to integer conversion.
        /// </summary>
        /// <param name="sStringToBeConverted">string that is to be converted.</param>
        /// <returns>integer value on success and 0 on failure.</returns>
        public static int ConvertToInt(string sStringToBeConverted)
        {
            // Reads an optional sign and then the leading digits, ignoring the rest: " -12ab3"
            // gives -12, "abc" and "-" give 0, and null or blank gives 0.
            char chThisChar;
            int iThisInt = 0;
            int iReturn = 0;
            int iCounter = 0;
            bool bNumberFound = false;
            bool bNonNumberFound = false;
            bool bPositiveSign = true;

            if (sStringToBeConverted == null)
            {
                return 0;
            }
            sStringToBeConverted = sStringToBeConverted.Trim();
            if(sStringToBeConverted == "")
            {
                return 0;
            }

            for (iCounter = 0; iCounter < sStringToBeConverted.Length; iCounter++)
            {
                chThisChar = sStringToBeConverted[iCounter];
                // A sign is accepted only as the first character after trimming, so "--5" gives 0
                // and "5-" gives 5.
                if (iCounter == 0)
                {
                    if (chThisChar == '-')
                    {
                        bPositiveSign = false;
                        continue; //plus sign is taken in by default
                    }
                    else
                        if (chThisChar == '+')
                    {
                        bPositiveSign = true;
                        continue;
                    }
                }

                if (char.IsDigit(chThisChar))
                {
                    bNumberFound = true;
                    iThisInt = int.Parse(chThisChar.ToString());
                }
                else
                {
                    bNonNumberFound = true;
                }

                // A non-digit before any digit ends the scan at once with 0.
                if (bNonNumberFound == true && bNumberFound == false)
                {
                    iReturn = 0; //in this case -['abc' 'anything']
                    return iReturn;
                }
                else
                    if (bNonNumberFound == true && bNumberFound == true)
                    {
                        // The first non-digit after digits ends the number, so "12)" gives 12.
                        break; //in this case -['abc' 'anything' 123]
                    }
                    else
                        if (bNumberFound == true)
                        {
                            // No overflow check is made; more than ten digits wrap silently in the
                            // default unchecked context.
                            iReturn = (iReturn * 10) + iThisInt;
                        }
            }

            if (bPositiveSign == false)
            {
                iReturn = -1 * iReturn;
            }

            return iReturn;
        }
        /// <summary>
        /// Gets all those CTreeNodes that have a specific name.
        /// </summary>
        /// <param name="oArrayListToFillUp"><code>ArrayList</code> an empty arraylist that is to be filled up with the result</param>
        /// <param name="oTreeViewArrayListToFillUp"><code>ArrayList</code> an empty arraylist that is to be filled up with the result</param>
        /// <param name="oSearchBelow"><code>CTreeNode</code> The tree through which this method should search</param>
        /// <param name="oTreeNodeToSearchBelow"><code>TreeNode</code> The tree through which this method should search</param>
        /// <param name="sSearchFor"><code>string</code> The specific name of the nodes to be looked for . Specify "All" to get all the nodes</param>
        /// <param name="bProcessSubTree"><code>bool</code> specify if the existing CTrees sub tree should also be processed</param>
        public void GetAllOfSpecificName(ArrayList oArrayListToFillUp, ArrayList oTreeViewArrayListToFillUp,
            CTreeNode oSearchBelow, System.Windows.Forms.TreeNode oTreeNodeToSearchBelow, 
            string sSearchFor, bool bProcessSubTree)
        {
            int iIndex = 0;
            CTreeNode oLastCTreeNode = null;
            try
            {
                if (oArrayListToFillUp == null)
                { return; }
                if (oTreeViewArrayListToFillUp == null)
                { return; }

                // Children are read by index until GetNode returns null, so the walk stops at the
                // first null index.
                oLastCTreeNode = oSearchBelow.GetNode(iIndex);

                while (oLastCTreeNode != null)
                {
                    //important point to note is, we are doing this only for visible nodes
                    if (oLastCTreeNode.m_oDefaultNode.Visible)
                    {
                        if (sSearchFor == oLastCTreeNode.GetNodeName())
                        {
                            oArrayListToFillUp.Add(oLastCTreeNode);
                            oTreeViewArrayListToFillUp.Add(oLastCTreeNode.LinkedTreeNode /*tree node*/);
                        }

                        // A hidden node is never descended into, so its children are skipped even
                        // when they are visible.
                        if (bProcessSubTree == true && oLastCTreeNode.m_iNoOfSubNodes > 0)
                        {
                            GetAllOfSpecificName(oArrayListToFillUp, oTreeViewArrayListToFillUp, oLastCTreeNode,
                                oLastCTreeNode.LinkedTreeNode /*tree node*/, sSearchFor, bProcessSubTree);
                        }
                    }

                    iIndex++;
                    oLastCTreeNode = oSearchBelow.GetNode(iIndex);
                }//end of while loop
            }
            catch (Exception)
            {
            }
        }

        /// <overloads>
        /// Gets the actual and converted values of valid properties present in sProperty. If there is no existing node to do this 
        /// you can send null in the place of <code>CTreeNode oTreeNode</code>
        /// </overloads>
        /// <param name="sProperty">Seperated by a ',' exactly as specified in PpType.txt file. May use special language constructs specific to default.properties file</param>
        /// <param name="sActualValue">Seperated by a ':' . Actual property values</param>
        /// <param name="sConvertedValue">Seperated by a ':' . Converted Property values</param>
        /// <param name="oTreeNode">Environment Specific CTreeNode reference</param>
        /// <param name="cPropertySeperator">the character that is used to seperate the properties specified in the sProperty parameter</param>
        /// <param name="cConvertedValueSeperator">the character that is used to separate the 'values' in the converted and actual value string</param>
        /// <param name="oEnv">the <code>CEnvironmentClass</code> object</param>
        /// <returns name="CTreeNode" >Returns the last CTreeNode over which the called property existed</returns>
        public CTreeNode GetFormatValueForCompare(string sProperty, ref string sActualValue, ref string sConvertedValue,
            CTreeNode oTreeNode,char cPropertySeperator,char cConvertedValueSeperator, CEnvironmentClass oEnv)
        {
            // Same as the full overload, with no holder collecting CPropertyRelated results.
            return GetFormatValueForCompare(sProperty, ref sActualValue, ref sConvertedValue, oTreeNode, cPropertySeperator, 
                cConvertedValueSeperator, oEnv, null);
        }

        /// <summary>
        /// Selects the treenode, with no CPropertyRelated to fill.
        /// </summary>
        public CTreeNode SetSelectedTreeNode(CTreeNode oCurrentNode, string sSearchParameters)
        {
            return SetSelectedTreeNode(oCurrentNode, sSearchParameters, (CPropertyRelated)null);
        }

        public CTreeNode SetSelectedTreeNode(CTreeNode oCurrentNode, String[] oSearchParameters)
        {
            return SetSelectedTreeNode(oCurrentNode, oSearchParameters, (CPropertyRelated)null);
        }

        /// <summary>
        /// Selects the treenode
        /// </summary>
        /// <param name="oCurrentNode">the current tree node through which this method would search for the given node.</param>
        /// <param name="sSearchParameters">sting representing the node to be returned in the EF3 compliant.</param>
        /// <param name="oPropertyRelated">the object that will hold the results of this method. can be set to null if no search needs to return the result.</param>
        /// <returns>Returned tree node.</returns>
        public CTreeNode SetSelectedTreeNode(CTreeNode oCurrentNode, string sSearchParameters, CPropertyRelated oPropertyRelated)
        {
            // Wraps one search string in an array so it goes down the one-parameter path of the
            // array overload.
            String[] sTp = {sSearchParameters};
            return SetSelectedTreeNode(oCurrentNode, sTp, oPropertyRelated);
        }

        /// <summary>
        /// Selects the treenode
        /// </summary>
        /// <param name="oCurrentNode">the current tree node through which this method would search for the given node.</param>
        /// <param name="oSearchParameters">string array representing the node to be returned in the EF3 compliant.</param>
        /// <param name="oPropertyRelated">the object that will hold the results of this method. can be set to null if no search needs to return the result.</param>
        /// <returns>Returned tree node.</returns>
        public CTreeNode SetSelectedTreeNode(CTreeNode oCurrentNode, String[] oSearchParameters,
                                             CPropertyRelated oPropertyRelated)
        {
            // Picks the node a property reference points to. One parameter starting with
            // ParentKeyWord gives the parent; any other single parameter is looked up by node
            // name. Two or more parameters are a search type and criteria: DefaultProperties.NN
            // searches by name and any other type by type. Invalid input returns oCurrentNode
            // unchanged.
            string sSelectedNode;
            CTreeNode oReturnNode = oCurrentNode;
            CExtendedHelperClass oHelper = new CExtendedHelperClass();

            //is environment specific
            if (oCurrentNode != null && oSearchParameters != null && oSearchParameters.Length >= 1)
            {
                //if search criteria were more than one then it must be this node (walking up recursively until one is encountered)
                if (oSearchParameters.Length == 1)
                {
                    if (oSearchParameters[0].StartsWith(DefaultProperties.ParentKeyWord))
                    {
                        //if leftmost character starts with .
                        oReturnNode = oCurrentNode.m_oParent;
                        if (oPropertyRelated != null)
                        {
                            oPropertyRelated.Node = PropertyModifiers.ParentReferenceSet;
                            oPropertyRelated.NodeReference = oReturnNode;
                        }
                    }
                    else
                    {
                        sSelectedNode = SafeTrim(oSearchParameters[0]);
                        oReturnNode = oHelper.SetSelectedTreeNode(oCurrentNode, sSelectedNode, true);

                        if (oPropertyRelated != null)
                        {
                            oPropertyRelated.Node = PropertyModifiers.AnotherNodeReferenceSet;
                            oPropertyRelated.NodeReference = oReturnNode;
                        }
                    }
                }
                //if search criteria are more than one then set the node in between
                else if (oSearchParameters.Length >= 2)
                {
                    string sSearchType = SafeTrim(oSearchParameters[0]);
                    string sSearchCriteria = SafeTrim(oSearchParameters[1]);
                    if (sSearchType == DefaultProperties.NN)
                    {
                        oReturnNode = oHelper.SetSelectedTreeNode(oCurrentNode, sSearchCriteria, true);
                    }
                    else
                    {
                        oReturnNode = oHelper.SetSelectedPPTypeNode(oCurrentNode, sSearchCriteria, true);
                    }
                    if (oPropertyRelated != null)
                    {
                        oPropertyRelated.Node = PropertyModifiers.AnotherNodeReferenceSet;
                        oPropertyRelated.NodeReference = oReturnNode;
                    }
                }
            }
            return oReturnNode;
        }


        /// <summary>
        /// Gets the actual and converted values of valid properties present in sProperty. If there is no existing node 
        /// to do this you can send null in the place of CTreeNode oTreeNode
        /// </summary>
        /// <param name="sProperty">Seperated by a ',' exactly as specified in PpType.txt file. May use special language constructs specific to default.properties file</param>
        /// <param name="sActualValue">Seperated by a ':' . Actual property values</param>
        /// <param name="sConvertedValue">Seperated by a ':' . Converted Property values</param>
        /// <param name="oTreeNode">Environment Specific CTreeNode reference</param>
        /// <param name="cPropertySeperator">the character that is used to seperate the properties specified in the sProperty parameter</param>
        /// <param name="cConvertedValueSeperator">the character that is used to separate the 'values' in the converted and actual value string</param>
        /// <param name="oEnv">the <code>CEnvironmentClass</code> object</param>
        /// <param name="oPropertyRelatedHolder">the container into which the results needs to be pushed in.</param>
        /// <returns name="CTreeNode">Returns the last CTreeNode over which the called property existed</returns>
        public CTreeNode GetFormatValueForCompare(string sProperty, ref string sActualValue, ref string sConvertedValue,
            CTreeNode oTreeNode,char cPropertySeperator,char cConvertedValueSeperator, 
            CEnvironmentClass oEnv, ArrayList oPropertyRelatedHolder)
        {
            // Resolves each entry of sProperty to an actual and a converted value and appends them
            // to sActualValue and sConvertedValue, joined with cConvertedValueSeperator. An entry
            // is "prop", "node.prop" or "type.criteria.prop". The node used by the last entry is
            // returned, or oTreeNode if every entry is empty.
            int iCounter;
            string[] sFullProperty = null;
            string[] sSubSeperateProperty = null;
            CTreeNode oReturnValue = oTreeNode;
            CExtendedHelperClass oHelper = new CExtendedHelperClass();

            //is environment specific
            if (oReturnValue != null)
            {
                string sPropertyToConvert;
                CPropertyRelated oPropertyRelatedProperty;
                string sPropertyActualValue;
                string sPropertyConvertedValue;
                string[] sSearchParameters;
                string sSelectedNode;

                sFullProperty = sProperty.Split(cPropertySeperator);

                for (iCounter = 0; iCounter < sFullProperty.Length; iCounter++)
                {
                    //new datastructure
                    oPropertyRelatedProperty = new CPropertyRelated();

                    sSelectedNode = sFullProperty[iCounter];

                    sSelectedNode = SafeTrim(sSelectedNode);

                    //==========  IGNORE EMPTY PROPERTIES ==============
                    //if sProperty contains a null object name the ignore and continue
                    if (sSelectedNode == "")
                    {
                        // Empty entries add nothing to either output string, so the values stay
                        // aligned with the non-empty entries.
                        continue;
                    }

                    // Every entry is resolved from oTreeNode again, not from the node the previous
                    // entry chose.
                    oReturnValue = oTreeNode;
                    //if current node is the tree node specified as parameter
                    oPropertyRelatedProperty.Node = PropertyModifiers.CurrentNode;
                    oPropertyRelatedProperty.NodeReference = oReturnValue;

                    // Entries with four or more dot parts fall to the last branch, which uses the
                    // whole text as the property name.
                    sSubSeperateProperty = sSelectedNode.Split('.');

                    //check for teh context in which the requested particular property is to be retrieved for
                    if (sSubSeperateProperty.Length == 2)
                    {
                        sPropertyToConvert = sSubSeperateProperty[1];

                        oReturnValue = SetSelectedTreeNode(oTreeNode, sSubSeperateProperty[0], oPropertyRelatedProperty);
                    }
                    //check for cases where the npt.property search or ntm.property search has been specified
                    else if (sSubSeperateProperty.Length == 3)
                    {
                        sSearchParameters = new string[2];
                        sSearchParameters[0] = sSubSeperateProperty[0];
                        sSearchParameters[1] = sSubSeperateProperty[1];
                        sPropertyToConvert = sSubSeperateProperty[2];

                        oReturnValue = SetSelectedTreeNode(oTreeNode, sSearchParameters, oPropertyRelatedProperty);
                    }
                    else
                    {
                        sPropertyToConvert = sSubSeperateProperty[0];
                    }

                    // If the referenced node cannot be found, the entry is dropped from both
                    // output strings, which can shift later values against the entries they came
                    // from.
                    if (oReturnValue != null)
                    {
                        sPropertyActualValue = "";
                        sPropertyConvertedValue = "";

                        sPropertyToConvert = SafeTrim(sPropertyToConvert);
                        sPropertyActualValue = sPropertyToConvert;

                        if (sPropertyToConvert != DefaultProperties.NN && sPropertyToConvert != DefaultProperties.NTM)
                        {
                            if (sPropertyToConvert.StartsWith("$"))
                            {
                                // For "$..." the leading "$" is removed before formatting, so a
                                // "$rr" entry reaches GetFormatValue as a plain "rr" resource.
                                sPropertyActualValue = GetFormatValue(sPropertyToConvert.Substring(1), oEnv, null);
                                oPropertyRelatedProperty.PropertyType = PropertyModifiers.PropertyType_Dollar;
                            }
                            else
                            {
                                // The node is not passed to GetFormatValue here, so prefixes that
                                // need a node give PropertyNotFound and fall to the undefined case
                                // below.
                                sPropertyActualValue = GetFormatValue(sPropertyToConvert, oEnv, null);
                                oPropertyRelatedProperty.PropertyType = PropertyModifiers.PropertyType_Direct_rr_or_Percentage;
                            }
                            if (sPropertyActualValue != General.PropertyNotFound)
                            {
                                // Literal values (leading "%" or a quote) are used as they are;
                                // everything else goes through the node's save value, including
                                // enum translation.
                                if (sPropertyToConvert.StartsWith("%") || sPropertyToConvert.StartsWith("\""))
                                {
                                    sPropertyConvertedValue = sPropertyActualValue;
                                    oPropertyRelatedProperty.PropertyType = PropertyModifiers.PropertyType_Quote;
                                }
                                else
                                {
                                    sPropertyConvertedValue = GetSaveValue(sPropertyActualValue, oReturnValue);
                                }
                            }
                            else
                            {
                                // An unresolvable entry is kept as its own text, which lets plain
                                // literals such as numbers be compared directly.
                                sPropertyConvertedValue = sPropertyToConvert;
                                oPropertyRelatedProperty.PropertyType = PropertyModifiers.PropertyType_UnDefined;
                            }
                        }
                        else
                        {
                            if (sPropertyToConvert == DefaultProperties.NN)
                            {
                                sPropertyConvertedValue = oReturnValue.GetNodeName();
                                oPropertyRelatedProperty.PropertyType = PropertyModifiers.PropertyType_NN;
                            }
                            else
                            {
                                //stores this property fro all processing done in this method
                                sPropertyConvertedValue = oReturnValue.m_oDefaultNode.GetProperty(DefaultProperties.ppType);

                                oPropertyRelatedProperty.PropertyType = PropertyModifiers.PropertyType_NTM;
                            }
                        }

                        // An empty output string counts as "nothing added yet", so a first value
                        // that is itself empty is followed by a separator from the next value,
                        // giving a leading empty item.
                        if (sConvertedValue == "")
                        {
                            sConvertedValue = sPropertyConvertedValue;
                        }
                        else
                        {
                            sConvertedValue = sConvertedValue + cConvertedValueSeperator + sPropertyConvertedValue;
                        }

                        if (sActualValue == "")
                        {
                            sActualValue = sPropertyActualValue;
                        }
                        else
                        {
                            sActualValue = sActualValue + cConvertedValueSeperator + sPropertyActualValue;
                        }

                        oPropertyRelatedProperty.ActualValue = sPropertyActualValue;
                        oPropertyRelatedProperty.ConvertedValue = sPropertyConvertedValue;

                        //finally we the important info that we need is which property and in what context did the call come up for
                        if (oPropertyRelatedHolder != null)
                        {
                            // Objects handed to the holder are owned by the caller;
                            // DisposeAllPropertyRelatedObjects releases them.
                            oPropertyRelatedHolder.Add(oPropertyRelatedProperty);
                        }
                        else
                        {
                            oPropertyRelatedProperty.Dispose();
                            oPropertyRelatedProperty = null;
                        }
                    }
                    else
                    {
                        oPropertyRelatedProperty.Dispose();
                        oPropertyRelatedProperty = null;
                    }
                }
            }
            return oReturnValue;
        }

        /// <summary>
        /// Disposes all objects of type <code>CPropertyRelated</code>
        /// </summary>
        /// <param name="oContainer">Containing all the related objects to be cleared up</param>
        public void DisposeAllPropertyRelatedObjects(ArrayList oContainer)
        {
            int iCounter;
            if (oContainer != null)
            {
                // Each item is disposed in its own try, so one failure is logged and the rest are
                // still disposed. The list itself is not cleared.
                for (iCounter = 0; iCounter < oContainer.Count; iCounter++)
                {
                    try
                    {
                        object o = oContainer[iCounter] ;                                        
                        if (o != null)
                        {
                            ((CPropertyRelated)(o)).Dispose();
                        }
                    }
                    catch (Exception oExp)
                    {
                        CExceptionLogger.WriteException(this.ToString() + "::DisposeAllPropertyRelatedObjects()", oExp, false);
                    }
                }
            }
        }

        /// <summary>
        /// Deep copies all objects of type <code>CPropertyRelated</code>
        /// </summary>
        /// <param name="oDestination">Containing all the objects to be copied into.</param>
        /// <param name="oSource">Containing all the related objects to be copied.</param>
        public void DuplicateAllPropertyRelatedObjects(ArrayList oSource, ArrayList oDestination)
        {
            // Copies through the CPropertyRelated copy constructor. A null entry stays null in
            // oDestination, so both lists keep the same positions.
            int iCounter;
            CPropertyRelated oSourceProperty = null;
            for (iCounter = 0; iCounter < oSource.Count; iCounter++)
            {
                CPropertyRelated oDistinctProperty = null;
                if (oSource[iCounter] != null)
                {
                    oSourceProperty = (CPropertyRelated) (oSource[iCounter]);
                    oDistinctProperty = new CPropertyRelated(oSourceProperty);
                }
                oDestination.Add (oDistinctProperty);
            }
        }


        /// <summary>
        /// Checks a property against a list of values under a condition that is itself resolved
        /// through the format rules. EQ means equal to any value in the list. GE, GT, LE and LT
        /// pass if the comparison holds for at least one value: with 5 and values "3:10", GT is
        /// true because 5 &gt; 3. Any other condition gives false.
        /// </summary>
        public bool PropertyValid(string sPropertyName, string sValidPropertyValues, string sCondition, CTreeNode oTreeNode,
            char cSeperator, CEnvironmentClass oEnv)
        {
            string sActualValue = "";
            string sConvertedValue = "";
            string sConvertedValues = "";

            bool bReturn=false;

            string sComparisonCondition = "";
            // The separator argument is not used; ':' is always used to split entries and join
            // results.
            GetFormatValueForCompare(sPropertyName, ref sActualValue, ref sConvertedValue, oTreeNode,
                ':', ':', oEnv);
            // Each call appends to its ref strings, so the actual value is reset before the next
            // call. The converted values go to different variables, so each stays separate.
            sActualValue = "";
            GetFormatValueForCompare(sValidPropertyValues, ref sActualValue, ref sConvertedValues, oTreeNode,
                ':', ':', oEnv);
            sActualValue = "";
            GetFormatValueForCompare(sCondition, ref sActualValue, ref sComparisonCondition, oTreeNode,
                ':', ':', oEnv);

            if (sComparisonCondition == DefaultPropertyCompareConditions.EQ)
            {
                bReturn = IsValueInString(sConvertedValues, sConvertedValue, ':');
            }
            else
            {
                int iThenCounter = 0;
                string[] sValues = sConvertedValues.Split(':');
                int iThisInt = 0;
                // Numeric comparisons use ConvertToInt, so text without leading digits compares as
                // 0.
                int iCompare = ConvertToInt ( sConvertedValue);
                for (iThenCounter = 0; iThenCounter < sValues.Length; iThenCounter++)
                {
                    iThisInt = ConvertToInt(sValues[iThenCounter]);
                    if (sComparisonCondition == DefaultPropertyCompareConditions.GE)
                    {
                        bReturn = bReturn | (iCompare >= iThisInt);
                    }
                    else
                        if (sComparisonCondition == DefaultPropertyCompareConditions.GT)
                    {
                        bReturn = bReturn | (iCompare >iThisInt);
                    }
                    else
                        if (sComparisonCondition == DefaultPropertyCompareConditions.LE)
                        {
                            bReturn = bReturn | (iCompare <= iThisInt);
                        }
                        else
                            if (sComparisonCondition == DefaultPropertyCompareConditions.LT)
                        {
                            bReturn = bReturn | (iCompare <iThisInt);
                        }
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Determines if the given property value matches the specified valid values
        /// </summary>
        /// <param name="sPropertyName">Get the property whose value has to be compared agains the specified valid property values</param>
        /// <param name="sValidPropertyValues">Seperated by a ':' ( Eg: 'First:Second:Third' )</param>
        /// <param name="oTreeNode">CTreeNode needed to get the property value in the current context</param>
        /// <param name="cSeperator">The separator to be used to split the valid property values</param>
        /// <param name="oEnv">The environment specific object needed for property conversion</param>
        /// <returns><code>True</code> if the property is valid else <code>False</code></returns>
        public bool PropertyValid(string sPropertyName, string sValidPropertyValues, CTreeNode oTreeNode,
            char cSeperator,CEnvironmentClass oEnv)
        {
            string sActualValue = "";
            string sConvertedValue = "";
            string sConvertedValues = "";

            bool bReturn=false;

            GetFormatValueForCompare(sPropertyName, ref sActualValue, ref sConvertedValue, oTreeNode, 
                ':', ':', oEnv);
            sActualValue = "";
            GetFormatValueForCompare(sValidPropertyValues, ref sActualValue, ref sConvertedValues, oTreeNode,
                ':', ':', oEnv);

            // True when the property's converted value equals any ':'-separated entry in the
            // converted list of valid values.
            bReturn = IsValueInString(sConvertedValues, sConvertedValue, ':');

            return bReturn;
        }

        /// <summary>
        /// Determines if a given 'String' is present in a given string. Use a Seperator declared as 'Char' to specify the seperator that might have been used in 'sToSeachIn'
        /// </summary>
        /// <param name="sToSearchIn">The string to look in</param>
        /// <param name="sSearchFor">The actual string to look for</param>
        /// <param name="cSeperator">The character that has been used as seperator</param>
        /// <returns><code>True</code> if 'sSearchFor' is present and equal in 'sToSeachIn' else <code>False</code>.</returns>
        public bool IsValueInString(string sToSearchIn, string sSearchFor, char cSeperator)
        {
            int iCounter;
            bool bReturn = false;
            try
            {
                string sKey;
                string[] sInfo = sToSearchIn.Split(cSeperator);
                for (iCounter = 0; iCounter < sInfo.Length; iCounter++)
                {
                    sKey=SafeTrim(sInfo[iCounter]);
                    // Entries are trimmed but sSearchFor is not, and an empty entry never matches,
                    // so an empty value is never valid.
                    if (sKey == sSearchFor && sKey != "")
                    {
                        bReturn = true;
                    }
                }
            }
            catch (Exception)
            {
                bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// Gets nodes based on various constraints
        /// </summary>
        /// <param name="bExitOnFirstSuccess">bool specifying whether to exit out of this search method once a match has been found</param>
        /// <param name="bCheckAllNodes">bool specifying whether to check for all nodes or only the nodes specified</param>
        /// <param name="bCheckForNodeType">If true it checks for nodes by type else by name</param>
        /// <param name="oSearchFor">oSearchFor[]<code>String</code> based on bCheckForNodeType value this specifies the nodes to be looked for</param>
        /// <param name="oArrayListToFillUp"><code>ArrayList</code> an empty arraylist that is to be filled up with the result</param>
        /// <param name="oBelow"><code>CTreeNode</code> The tree through which this method should search</param>
        /// <param name="oPropertyNames"><code>String[]</code> Gets the array of property names that should be used for getting the values</param>
        /// <param name="oEqualTo"><code>String[]</code> The array of list of Values that each property should equal to</param>
        /// <returns name="CTreeNode">The last CTreeNode that was found satisfying all the supplied criteria. Retruns <code>null</code> if no matching node is found</returns>
        public CTreeNode SearchForNode(bool bExitOnFirstSuccess, bool bCheckAllNodes, bool bCheckForNodeType,
            string[] oSearchFor, ArrayList oArrayListToFillUp, CTreeNode oBelow, string[] oPropertyNames, string[] oEqualTo)
        {
            // Collects candidate nodes by name or type, or all nodes, then keeps those where every
            // non-empty property name has a save value found in the ':'-separated list at the same
            // index in oEqualTo. The AllWildCard value accepts any non-empty value. A name that
            // starts with ParentKeyWord reads the property from the parent.
            int iCounter=0;
            int jCounter;
            ArrayList oArray = new ArrayList();
            CTreeNode oReturnNode=null;
            CTreeNode oThisNode=null;
            string sSearchWith;
            string sProperty;
            string sPropertyValue;
            bool bFound=false;

            try
            {
                // Throwing here goes to the catch below, which logs the error and returns null.
                if (oPropertyNames == null || oEqualTo == null || oBelow == null)
                {
                    throw new Exception("Main parameters are set to null.");
                }

                // Several entries in oSearchFor can each add the same node, so one node may be
                // checked and reported more than once.
                oArray.Clear();
                if (bCheckAllNodes == false)
                {
                    //whether we need to check for all the nodes or only for a specified criteria
                    for (iCounter = 0; iCounter < oSearchFor.Length; iCounter++)
                    {
                        sSearchWith = SafeTrim(oSearchFor[iCounter]);
                        if (sSearchWith != "")
                        {
                            if (bCheckForNodeType == true)
                            {
                                GetAllOfSpecificType(oArray, oBelow, sSearchWith, true);
                            }
                            else
                            {
                                GetAllOfSpecificName(oArray, oBelow, sSearchWith, true);
                            }
                        }
                    }
                }
                else
                {
                    GetAllOfSpecificName(oArray, oBelow, DefaultProperties.All, true);
                }

                for (iCounter = 0; iCounter < oArray.Count; iCounter++)
                {
                    oReturnNode = (CTreeNode)oArray[iCounter];
                    oThisNode = oReturnNode;
                    //bFound gets changed to false here because for every property, we always assume the node is NOT FOUND
                    bFound = false;

                    //in this case only property matteres and not the nodetype
                    //check the first property to see that it matches
                    for (jCounter = 0; jCounter < oPropertyNames.Length; jCounter++)
                    {
                        sProperty = SafeTrim(oPropertyNames[jCounter]);

                        //IF ANY STRING IS FOUND TO BE EMPTY THEN IGNORE IT!
                        if (sProperty != "")
                        {
                            if (sProperty.StartsWith(DefaultProperties.ParentKeyWord))
                            {
                                // The keyword and one character after it are removed; a name
                                // shorter than that throws, which is logged, and null is returned.
                                sProperty = sProperty.Substring(DefaultProperties.ParentKeyWord.Length + 1);
                                oThisNode = oReturnNode.m_oParent;
                            }
                            else
                            {
                                oThisNode = oReturnNode;
                            }
                            sPropertyValue = GetSaveValue(sProperty, oThisNode);

                            if (sPropertyValue != "" && sPropertyValue != General.PropertyNotFound)
                            {
                                // oEqualTo is indexed in step with oPropertyNames; a shorter
                                // oEqualTo throws, which is logged, and null is returned.
                                if (oEqualTo[jCounter] != DefaultProperties.AllWildCard)
                                {
                                    bFound = IsValueInString(oEqualTo[jCounter], sPropertyValue, ':');
                                }
                                else
                                {
                                    bFound = true;
                                }
                            }
                            else
                            {
                                bFound = false;
                            }
                        }
                        //----------still not found. so go on and look for next node
                        if (bFound == false)
                        {
                            oReturnNode = null;
                            break;
                        }
                    }//check for all the possibles

                    //node has been found
                    if (bFound == true)
                    {
                        if (oArrayListToFillUp != null)
                        {
                            oArrayListToFillUp.Add(oReturnNode);
                        }

                        //if there is a need to exit out of the loop once a succes match has been found
                        if (bExitOnFirstSuccess == true)
                        {
                            break;
                        }
                    }
                }//check for every node found
            }
            catch (Exception oExp)
            {
                oReturnNode = null;
                CExceptionLogger.WriteException(this.ToString() + "::SearchForNode(..)", oExp, false);
            }

            // With bExitOnFirstSuccess false, this is the last node checked, or null if that node
            // failed, not the last match. The full set is in oArrayListToFillUp.
            return oReturnNode;
        }

        /// <summary>
        /// Gets all those CTreeNodes that have a specific property name.
        /// </summary>
        /// <param name="oArrayListToFillUp"><code>ArrayList</code> an empty arraylist that is to be filled up with the result</param>
        /// <param name="oSearchBelow"><code>CTreeNode</code> The tree through which this method should search</param>
        /// <param name="sSearchFor"><code>string</code> The specific name of the nodes to be looked for . Specify "All" to get all the nodes</param>
        /// <param name="sProperty"><code>string</code> The specific property that has to be checked for</param>
        /// <param name="sMustBeEqualTo"><code>string</code> A value that is to be compared with the specified property and is asserted for the sake of equality</param>
        /// <param name="bProcessSubTree"><code>bool</code> specify if the existing CTrees sub tree should also be processed</param>
        /// <param name="bTypeChecking">specify true if nodes are to be checked by type else its done by name</param>
        public void GetAllOfSpecificProperty(System.Collections.ArrayList oArrayListToFillUp, CTreeNode oSearchBelow,
            string sSearchFor, string sProperty, string sMustBeEqualTo, bool bTypeChecking, bool bProcessSubTree)
        {
            // Collects child nodes (all, by type, or by name) that have sProperty, are included in
            // validation checks, and whose save value equals sMustBeEqualTo or sMustBeEqualTo is
            // AllWildCard. Hidden nodes are not filtered out here.
            int iIndex = 0;
            CTreeNode oLastNode;
            string sNodeName;
            string sPropValue = "";
            bool bFoundOne = false;
            try
            {
                if (oArrayListToFillUp == null)
                { return; }

                oLastNode = oSearchBelow.GetNode(iIndex);

                while (oLastNode != null)
                {
                    bFoundOne = false;
                    if (sSearchFor == DefaultProperties.All)
                    {
                        bFoundOne = true;
                    }
                    //look for nodes by type
                    else if (bTypeChecking)
                    {
                        bFoundOne = oLastNode.m_oDefaultNode.IsType(sSearchFor);
                    }
                    //look for the node by checking its name
                    else
                    {
                        sNodeName = oLastNode.GetNodeName();
                        if (sNodeName == sSearchFor)
                        {
                            bFoundOne = true;
                        }
                    }

                    if (bFoundOne && oLastNode.GetPropertyPosition(sProperty) != -1 && oLastNode.IncludeNodeInAllValidationChecks)
                    {
                        //this is where we check for the property in question
                        //saved value instead of displayvalue
                        sPropValue = GetSaveValue(sProperty, oLastNode);
                        if (sPropValue == sMustBeEqualTo || sMustBeEqualTo == DefaultProperties.AllWildCard)
                        {
                            oArrayListToFillUp.Add(oLastNode);
                        }
                    }

                    // Descent does not depend on whether the parent itself matched.
                    if (bProcessSubTree == true && oLastNode.m_iNoOfSubNodes > 0)
                    {
                        GetAllOfSpecificProperty(oArrayListToFillUp, oLastNode,
                            sSearchFor, sProperty,
                            sMustBeEqualTo, bTypeChecking,
                            bProcessSubTree);
                    }

                    iIndex++;
                    oLastNode = oSearchBelow.GetNode(iIndex);
                }//end of while loop
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Gets all those CTreeNodes that have a specific name.
        /// </summary>
        /// <param name="oArrayListToFillUp"><code>ArrayList</code> an empty arraylist that is to be filled up with the result</param>
        /// <param name="oSearchBelow"><code>CTreeNode</code> The tree through which this method should search</param>
        /// <param name="sSearchFor"><code>string</code> The specific name of the nodes to be looked for . Specify "All" to get all the nodes</param>
        /// <param name="bProcessSubTree"><code>bool</code> specify if the existing CTrees sub tree should also be processed</param>
        public void GetAllOfSpecificName(ArrayList oArrayListToFillUp, CTreeNode oSearchBelow, 
            string sSearchFor,bool bProcessSubTree)
        {
            // Collects visible nodes whose name equals sSearchFor, or every visible node for
            // DefaultProperties.All, that are included in validation checks. Hidden nodes and
            // their subtrees are skipped.
            int iIndex = 0;
            CTreeNode oLastCTreeNode;
            try
            {
                if (oArrayListToFillUp == null)
                    return;

                oLastCTreeNode = oSearchBelow.GetNode(iIndex);
                
                while (oLastCTreeNode != null)
                {
                    //important point to note is, we are doing this only for visible nodes
                    if (oLastCTreeNode.Visible)
                    {
                        if (sSearchFor == oLastCTreeNode.GetNodeName() || sSearchFor == DefaultProperties.All)
                        {
                            // Excluded nodes are left out, but their children are still searched.
                            if (oLastCTreeNode.IncludeNodeInAllValidationChecks)
                            {
                                oArrayListToFillUp.Add(oLastCTreeNode);
                            }
                        }

                        if (bProcessSubTree == true && oLastCTreeNode.m_iNoOfSubNodes > 0)
                        {
                            GetAllOfSpecificName(oArrayListToFillUp, oLastCTreeNode,  
                                sSearchFor, bProcessSubTree);
                        }
                    }

                    iIndex++;
                    oLastCTreeNode = oSearchBelow.GetNode(iIndex);
                }//end of while loop
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Gets all those CTreeNodes that have a specific type.
        /// </summary>
        /// <overloads>
        /// Gets all those CTreeNodes that have a specific type.
        /// </overloads>
        /// <param name="oArrayListToFillUp"><code>ArrayList</code> an empty arraylist that is to be filled up with the result</param>
        /// <param name="oTreeViewArrayListToFillUp"><code>ArrayList</code> an empty arraylist that is to be filled up with the result</param>
        /// <param name="oSearchBelow"><code>CTreeNode</code> The tree through which this method should search</param>
        /// <param name="oTreeNodeToSearchBelow"><code>TreeNode</code> The tree through which this method should search</param>
        /// <param name="sSearchFor"><code>string</code> The specific name of the nodes to be looked for . Specify "All" to get all the nodes</param>
        /// <param name="bProcessSubTree"><code>bool</code> specify if the existing CTrees sub tree should also be processed</param>
        public void GetAllOfSpecificType(ArrayList oArrayListToFillUp, ArrayList oTreeViewArrayListToFillUp,
            CTreeNode oSearchBelow, System.Windows.Forms.TreeNode oTreeNodeToSearchBelow, 
            string sSearchFor, bool bProcessSubTree)
        {
            // Type-based counterpart that fills the node list and the LinkedTreeNode list at the
            // same indexes. Unlike the single-list overload, it does not check
            // IncludeNodeInAllValidationChecks.
            int iIndex = 0;
            CTreeNode oLastCTreeNode;
            try
            {
                if (oArrayListToFillUp == null)
                    return;

                if (oTreeViewArrayListToFillUp == null)
                    return;

                oLastCTreeNode = oSearchBelow.GetNode(iIndex);

                while (oLastCTreeNode != null)
                {
                    //important point to note is, we are doing this only for visible nodes
                    if (oLastCTreeNode.Visible)
                    {
                        if (oLastCTreeNode.m_oDefaultNode.IsType(sSearchFor))
                        {
                            oArrayListToFillUp.Add(oLastCTreeNode);
                            oTreeViewArrayListToFillUp.Add(oLastCTreeNode.LinkedTreeNode /*tree node*/);
                        }

                        if (bProcessSubTree == true && oLastCTreeNode.m_iNoOfSubNodes > 0)
                        {
                            GetAllOfSpecificType(oArrayListToFillUp, oTreeViewArrayListToFillUp, oLastCTreeNode,
                                oLastCTreeNode.LinkedTreeNode /*tree node*/, sSearchFor, bProcessSubTree);
                        }
                    }

                    iIndex++;
                    oLastCTreeNode = oSearchBelow.GetNode(iIndex);
                }//end of while loop
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Gets all those CTreeNodes that have a specific type.
        /// </summary>
        /// <overloads>
        /// Gets all those CTreeNodes that have a specific type.
        /// </overloads>
        /// <param name="oArrayListToFillUp"><code>ArrayList</code> an empty arraylist that is to be filled up with the result</param>
        /// <param name="oSearchBelow"><code>CTreeNode</code> The tree through which this method should search</param>
        /// <param name="sSearchFor"><code>string</code> The specific name of the nodes to be looked for . Specify "All" to get all the nodes</param>
        /// <param name="bProcessSubTree"><code>bool</code> specify if the existing CTrees sub tree should also be processed</param>
        public void GetAllOfSpecificType(ArrayList oArrayListToFillUp, CTreeNode oSearchBelow, 
            string sSearchFor, bool bProcessSubTree)
        {
            // Collects visible nodes of type sSearchFor that are included in validation checks;
            // hidden subtrees are skipped.
            int iIndex = 0;
            CTreeNode oLastCTreeNode;
            try
            {
                if (oArrayListToFillUp == null)
                    return;

                oLastCTreeNode = oSearchBelow.GetNode(iIndex);

                while (oLastCTreeNode != null)
                {
                    //important point to note is, we are doing this only for visible nodes
                    if (oLastCTreeNode.Visible)
                    {
                        if (oLastCTreeNode.m_oDefaultNode.IsType(sSearchFor) 
                            && oLastCTreeNode.IncludeNodeInAllValidationChecks)
                        {
                            oArrayListToFillUp.Add(oLastCTreeNode);
                        }

                        if (bProcessSubTree == true && oLastCTreeNode.m_iNoOfSubNodes > 0)
                        {
                            GetAllOfSpecificType(oArrayListToFillUp, oLastCTreeNode, 
                                sSearchFor, bProcessSubTree);
                        }
                    }

                    iIndex++;
                    oLastCTreeNode = oSearchBelow.GetNode(iIndex);
                }//end of while loop
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Trims the string content of all the string objects in this arraylist
        /// </summary>
        /// <param name="oProperties">The container holding string objects</param>
        public void SafeTrim(ArrayList oProperties)
        {
            // Replaces each item with its trimmed text; null items become "", so after this every
            // item is a string.
            int iCounter;
            if (oProperties == null)
            { return; }
            for (iCounter = 0; iCounter < oProperties.Count; iCounter++)
            {
                string str;
                if (oProperties[iCounter] != null)
                {
                    str = SafeTrim(oProperties[iCounter].ToString());
                }
                else 
                { 
                    str = ""; 
                }
                oProperties[iCounter] = str;
            }
        }

        /// <summary>
        /// Trims the characters contained in all the string objects present in the specified string array.
        /// </summary>
        /// <param name="oProperties">The container of string objects in which each string object needs to be trimmed.</param>
        public void SafeTrim(string[] oProperties)
        {
            int iCounter;
            if (oProperties == null)
            { return; }
            for (iCounter = 0; iCounter < oProperties.Length; iCounter++)
            {
                oProperties[iCounter] = SafeTrim(oProperties[iCounter]);
            }
        }

        /// <summary>
        /// Trims the character in the specified string in a safe way.
        /// </summary>
        /// <param name="sProperty">The string in which trim needs to be performed.</param>
        /// <returns>the string after trim has been performed</returns>
        public string SafeTrim(string sProperty)
        {
            // Null becomes "" so callers can compare with "" without checking for null.
            try
            {
                if (sProperty == null)
                { return ""; }
                if (sProperty.Trim() == null)
                { return ""; }
                return sProperty.Trim();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Retrieves all the property values assigned to the specified nodes' spceific property and returns it in order.
        /// clears up the arraylist that is passed as it would be updated with the new values
        /// </summary>
        /// <param name="oExistingNodes">Nodes for which the property values are to be collected for</param>
        /// <param name="sPropertyName">The specific property whose value is to be collected up</param>
        /// <param name="oPositionArray">the resulting arraylist that will contain all the assigned values in ascending order</param>
        public void ProcessFillUpRequest(ArrayList oExistingNodes, string sPropertyName, ArrayList oPositionArray, CTreeNode oNodeUnderConsideration)
        {
            // Collects the distinct numbers held in sPropertyName by every node except
            // oNodeUnderConsideration, sorted ascending. The caller's list is cleared first, and
            // duplicate values are added only once.
            int iCounter = 0;
            int iThisValue;
            oPositionArray.Clear();
            for (iCounter = 0; iCounter < oExistingNodes.Count; iCounter++)
            {
                CTreeNode oLoopNode = (CTreeNode)(oExistingNodes[iCounter]);
                if (oLoopNode != oNodeUnderConsideration)
                {
                    try
                    {
                        // Unparsable values go through ConvertToInt, so they count as their
                        // leading digits, or 0.
                        iThisValue = int.Parse(oLoopNode.GetPropertyValue(sPropertyName));
                    }
                    catch (Exception)
                    {
                        iThisValue = ConvertToInt(oLoopNode.GetPropertyValue(sPropertyName));
                    }
                    if (oPositionArray.Contains(iThisValue) == false)
                    {
                        oPositionArray.Add(iThisValue);
                    }
                }
            }
            // Every entry is a boxed int, so ArrayList.Sort compares them as numbers.
            oPositionArray.Sort();
        }

        /// <summary>
        /// Writes the lowest value from iStartsWith to iMaxValue that no other node in
        /// oExistingNodes holds. Example: others hold 1, 2 and 4 with iStartsWith 1, so 3 is
        /// written; if every value is taken, "0" is written.
        /// </summary>
        public void FillUpWithFirstAvailable(CTreeNode oNodeUnderConsideration, 
            ArrayList oExistingNodes, string sPropertyName, int iMaxValue, int iStartsWith)
        {
            int iCounter = 0;
            int iPropValue;
            bool bAssignedSomething=false;
            try
            {
                ArrayList oPositionArray = new ArrayList();
                iPropValue = oNodeUnderConsideration.GetPropertyPosition(sPropertyName);
                if (iPropValue != -1)
                {
                    // The node being numbered is left out of the taken values, so its own current
                    // number may be handed back to it.
                    ProcessFillUpRequest(oExistingNodes, sPropertyName, oPositionArray, oNodeUnderConsideration);

                    // If iStartsWith is above iMaxValue the loop never runs and the node gets "0".
                    for (iCounter = iStartsWith; iCounter <= iMaxValue; iCounter++)
                    {
                        if (!oPositionArray.Contains(iCounter))
                        {
                            //we indeed got a free available value for assignment.
                            bAssignedSomething = true;
                            oNodeUnderConsideration.SetPropertyValue(iPropValue, iCounter.ToString());
                            break;
                        }
                    }
                }
                // This also runs when the node lacks the property; iPropValue is then -1 and what
                // SetPropertyValue does with that index is up to CTreeNode.
                if (!bAssignedSomething)
                {
                    oNodeUnderConsideration.SetPropertyValue(iPropValue, "0");
                }
            }
            catch (Exception)
            {
            }
        }

        public void FillUpWithNextAvailable(CTreeNode oNodeUnderConsideration, ArrayList oExistingNodes, 
            string sPropertyName, int iMaxValue, int iStartsWith)
        {
            int iCounter = 0;
            int iMaxValueAvail=0;
            int iThisValue = 0;
            try
            {
                // The running maximum starts at iStartsWith, so with no other valued nodes the
                // result is iStartsWith + 1, not iStartsWith.
                iMaxValueAvail = iStartsWith;
                for (iCounter = 0; iCounter < oExistingNodes.Count; iCounter++)
                {
                    CTreeNode oLoopNode = (CTreeNode)(oExistingNodes[iCounter]);
                    int iPropValue = oLoopNode.GetPropertyPosition(sPropertyName);
                    if (iPropValue != -1)
                    {
                        if (oLoopNode != oNodeUnderConsideration)
                        {
                            ArrayList oProperty;

                            oProperty = oLoopNode.GetProperties();
                            try
                            {
                                // A value that int.Parse rejects falls back to ConvertToInt, so
                                // "12abc" counts as 12 and text with no leading digits counts as
                                // 0.
                                iThisValue = int.Parse(oProperty[iPropValue].ToString());
                            }
                            catch (Exception)
                            {
                                iThisValue = ConvertToInt(oProperty[iPropValue].ToString());
                            }
                            if (iThisValue > iMaxValueAvail)
                            {
                                iMaxValueAvail = iThisValue;
                            }
                        }
                    }
                }//end of first for loop
                // If the largest value is int.MaxValue this increment wraps to int.MinValue, which
                // is never above iMaxValue, so that value would be written.
                iMaxValueAvail++;
                // Past the limit, the search for the lowest gap between iStartsWith and iMaxValue
                // takes over.
                if (iMaxValueAvail > iMaxValue)
                {
                    FillUpWithFirstAvailable(oNodeUnderConsideration, oExistingNodes, sPropertyName,
                        iMaxValue, iStartsWith);
                }
                else
                {
                    int iPropIndex = oNodeUnderConsideration.GetPropertyPosition(sPropertyName);
                    if (iPropIndex != -1)
                    {
                        ArrayList oProperties= oNodeUnderConsideration.GetProperties();
                        // The new value is written straight into the node's property list, not
                        // through SetPropertyValue as FillUpWithFirstAvailable does.
                        oProperties [iPropIndex] = iMaxValueAvail.ToString ();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Converts enum to actual value.
        /// </summary>
        /// <param name="sPropertyValueToConvert">Property value that is to be converted</param>
        /// <param name="sPropertyName">Property Name for which the enum is present in the default node</param>
        /// <param name="oDefaultNode">Default node containing this enum definition</param>
        /// <param name="oEnv">The Environment specific object</param>
        /// <param name="oTrans">A reference to the localy instantiated Enums translater object. THis has to be instantiated by the calling method</param>
        /// <returns>Actual value if the enum is found else enum itself is returned.</returns>
        public string ConvertEnumToActualValue(string sPropertyValueToConvert, string sPropertyName,
            CDefaultNode oDefaultNode, CEnvironmentClass oEnv, CEnumsTranslater oTrans)
        {
            // Translates a stored enum value for display. If the property has no enum, or
            // translation gives "", the input comes back unchanged. A translator is created only
            // when oTrans is null.
            string sPropertyValue;
            CEnumsTranslater oEnumsTranslater = null;
            CPropertyModifiers oPropertyModifier = oDefaultNode.GetDefaultPropertyModifier(sPropertyName);

            if (oTrans == null)
            {
                oEnumsTranslater = new CEnumsTranslater(oEnv);
            }
            else
            {
                oEnumsTranslater = oTrans;
            }

            //this is only used for displaying purpose.. so the logic is a little bit different from the 
            //the way it is in 'getDispValue'
            sPropertyValue = sPropertyValueToConvert;

            if (oPropertyModifier != null)
            {
                if (oPropertyModifier.EnumSpecified == true)
                {
                    sPropertyValue = oEnumsTranslater.TranslateEnums(sPropertyValueToConvert, 
                        oPropertyModifier.Enum, true);
                    if (sPropertyValue == "")
                    {
                        sPropertyValue = sPropertyValueToConvert;
                    }
                }
            }
            return sPropertyValue;
        }

        /// <summary>
        /// Formats the property value to a readable format throughout the application.
        /// </summary>
        /// <param name="sProperty">Property to format.</param>
        /// <param name="oEnv">environment specific object.</param>
        /// <param name="oCurrentTreeNode">Tree node that wants the formatting done (can be null if nothing need to be formatted based on this node property. For example: pp. will return PropertyNotFound if the the tree node is not encountered.</param>
        /// <returns>Formated string</returns>
        public string GetFormatValue(string sProperty, CEnvironmentClass oEnv, CTreeNode oCurrentTreeNode)
        {
            // Resolves a property expression. "rrN" is resource N. "%rrN" is resource N taken as a
            // literal name. "$rrN" is the node's property whose name is resource N. "pp..." is the
            // node's display name, save name or node name. "sp..." is returned as is. "$sp..." is
            // the node's special property. A quoted text has its outer characters removed.
            // ParentKeyWord followed by one character applies the "$rr"/"%rr" forms to the parent.
            // Anything else, or any failure such as a non-numeric resource id, gives
            // PropertyNotFound.
            try
            {
                string sPropertyValueToReturn;
                if (sProperty == null)
                { return General.PropertyNotFound; }
                if (sProperty == "")
                { return General.PropertyNotFound; }
                sProperty = sProperty.Trim();
                if (sProperty.StartsWith("rr"))
                {
                    // The text after "rr" must be a plain integer; otherwise int.Parse throws and
                    // the catch returns PropertyNotFound.
                    int iRes = int.Parse(sProperty.Substring(2));
                    sPropertyValueToReturn = oEnv.GetResource(iRes);
                    return sPropertyValueToReturn;
                }
                else
                    if (sProperty.StartsWith("$rr") || sProperty.StartsWith("%rr"))
                {
                    int iRes = int.Parse(sProperty.Substring(3));
                    sPropertyValueToReturn = oEnv.GetResource(iRes);
                    if (sProperty.StartsWith("%rr"))
                    {
                        //in this case it is a reference to an actual resource name to be used in various compare operations
                        return sPropertyValueToReturn;
                    }
                    //node is not encountered or there is no need to 
                    //get it for comparison.
                    if (oCurrentTreeNode != null)
                    {
                        // Without a node a "$rr" reference cannot be resolved and falls through to
                        // PropertyNotFound.
                        return oCurrentTreeNode.GetPropertyValue(sPropertyValueToReturn);
                    }
                }
                else
                    if (sProperty.StartsWith("pp"))
                {
                    sProperty = sProperty.Substring(2);
                    if (oCurrentTreeNode != null)
                    {
                        if (sProperty == DefaultProperties.ppDisplayName)
                        {
                            return oCurrentTreeNode.m_oDefaultNode.m_sDefaultDisplayName;
                        }
                        else
                            if (sProperty == DefaultProperties.ppSaveName)
                            {
                                return oCurrentTreeNode.m_oDefaultNode.m_sDefaultSaveName;
                            }
                            else
                                if (sProperty == DefaultProperties.NodeName)
                                {
                                    return oCurrentTreeNode.GetNodeName();
                                }
                    }
                }
                else
                    if (sProperty.StartsWith("sp"))
                {
                    return sProperty;
                }
                else
                    if (sProperty.StartsWith("$sp"))
                {
                    if (oCurrentTreeNode != null)
                    {
                        sProperty = sProperty.Substring(3);
                        if (oCurrentTreeNode.SearchForSpecialProperty(sProperty) != -1)
                        {
                            return (oCurrentTreeNode.GetSpecialProperties()[sProperty]).ToString();
                        }
                    }
                }
                else
                    if (sProperty.StartsWith("\""))
                {
                    // The first and last characters are removed without checking that the last is
                    // a quote; a lone quote throws, which gives PropertyNotFound.
                    string sCheck = sProperty.Substring(1, sProperty.Length - 2);
                    return sCheck;
                }
                else
                    if (sProperty.StartsWith(DefaultProperties.ParentKeyWord))
                {
                    sProperty = sProperty.Substring(DefaultProperties.ParentKeyWord.Length + 1);
                    // At the root the parent is null; "%rr" still resolves, but "$rr" then gives
                    // PropertyNotFound.
                    oCurrentTreeNode = oCurrentTreeNode.m_oParent;

                    if (sProperty.StartsWith("$rr") || sProperty.StartsWith("%rr"))
                    {
                        int iRes = int.Parse(sProperty.Substring(3));
                        sPropertyValueToReturn = oEnv.GetResource(iRes);
                        if (sProperty.StartsWith("%rr"))
                        {
                            //in this case it is a reference to an actual resource name to be used in various compare operations
                            return sPropertyValueToReturn;
                        }
                        //node is not encountered or there is no need to 
                        //get it for comparison.
                        if (oCurrentTreeNode != null)
                        {
                            return oCurrentTreeNode.GetPropertyValue(sPropertyValueToReturn);
                        }
                    }
                }
                return General.PropertyNotFound;
            }
            catch (Exception)
            {
                return General.PropertyNotFound;
            }
        }

        /// <summary>
        /// Gets all those <code>CTreeNode</code> objects that have a specific property name and a specific property value 
        /// </summary>
        /// <param name="oArrayListToFillUp">an empty arraylist that is to be filled up with the result</param>
        /// <param name="oSearchBelow">The tree through which this method should search</param>
        /// <param name="sPropSaveName">The specific property save name that has to be checked for</param>
        /// <param name="propValue">A value that is to be compared with the specified property and is asserted for the sake of equality</param>
        /// <param name="bProcessSubTree">Specify <code>true</code> if the existing CTrees sub tree should also be processed</param>
        public void GetAllNoddeOfSpecificPropValue(ArrayList oArrayListToFillUp, CTreeNode oSearchBelow, string sPropSaveName, string propValue, bool bProcessSubTree)
        {
            // Matches every node, not by name or type, so only the property value decides.
            GetAllOfSpecificProperty(oArrayListToFillUp, oSearchBelow, DefaultProperties.All, sPropSaveName, propValue, false, bProcessSubTree);
        }

        /// <summary>
        /// Retrieves the save value for the property name passed certain conditions are applied before the value is returned.
        /// </summary>
        /// <param name="propSaveName"><code>String</code> the property name to look for the value.</param>
        /// <param name="currentNode"><code>CTreeNode</code> the node that contains the specified propertyName.</param>
        /// <returns>the save value for the requested property.</returns>
        public string GetSaveValue(string propSaveName, CTreeNode currentNode)
        {
            // Reads a property's stored value and, if the property has an enum, translates it to
            // its save form (translate flag false).
            CPropertyModifiers propModifiers;
            string propResultValue = currentNode.GetPropertyValue(propSaveName);
            propModifiers = currentNode.m_oDefaultNode.GetDefaultPropertyModifier(propSaveName);

            if (propModifiers != null && propModifiers.EnumSpecified)
            {
                CEnumsTranslater enumTranslater = new CEnumsTranslater(currentNode.m_oDefaultNode.m_oEnv);
                propResultValue = enumTranslater.TranslateEnums(propResultValue, propModifiers.Enum, false);
            }
            return propResultValue;
        }

        /// <summary>
        /// Gets the save form of a value the node does not hold by setting it briefly and then
        /// putting the old value back. If the translation throws, the temporary value is left in
        /// place.
        /// </summary>
        public string GetSaveValue(string propSaveName, CTreeNode currentNode, string sPropertyValueToConvert)
        {
            string sResult="";
            string sStoreActual = currentNode.GetPropertyValue(propSaveName);
            currentNode.SetPropertyValue(propSaveName, sPropertyValueToConvert);
            sResult = GetSaveValue(propSaveName, currentNode);
            currentNode.SetPropertyValue(propSaveName, sStoreActual);
            return sResult;
        }

        /// <summary>
        /// Retrieves the display value for the specified property through this method.
        /// </summary>
        public virtual string GetDispValue(string propSaveName, CTreeNode currentNode, string propSaveValue)
        {
            // Counterpart of GetSaveValue for display: the same enum translation with the flag
            // true. Properties without an enum are returned as given.
            string propResultValue = propSaveValue;
            CPropertyModifiers propModifiers = currentNode.m_oDefaultNode.GetDefaultPropertyModifier(propSaveName);

            if (propModifiers != null && propModifiers.EnumSpecified)
            {
                CEnumsTranslater enumTranslater = new CEnumsTranslater(currentNode.m_oDefaultNode.m_oEnv);
                propResultValue = enumTranslater.TranslateEnums(propSaveValue, propModifiers.Enum, true);
            }
            return propResultValue;
        }

        #region Search related methods
        /// <summary>
        /// Gets all nodes that have the specific property
        /// </summary>
        /// <param name="oArrayListToFillUp">an empty arraylist that is to be filled up with the result</param>
        /// <param name="oSearchBelow">The tree through which this method should search</param>
        /// <param name="sProperty">The property that needs to be specified</param>
        public void GetAllWithSpecificProperty(ArrayList oArrayListToFillUp, CTreeNode oSearchBelow, string sProperty)
        {
            // Collects visible nodes, at every depth, whose default node defines sProperty. There
            // is no flag to stop at one level.
            int iIndex = 0;
            CTreeNode oLastCTreeNode;
            try
            {
                if (oArrayListToFillUp == null)
                    return;

                oLastCTreeNode = oSearchBelow.GetNode(iIndex);

                while (oLastCTreeNode != null)
                {
                    //important point to note is, we are doing this only for visible nodes
                    if (oLastCTreeNode.Visible)
                    {
                        // The missing-property check uses the literal "NOT_FOUND", not
                        // General.PropertyNotFound.
                        if (oLastCTreeNode.m_oDefaultNode.GetProperty(sProperty) != "NOT_FOUND")
                        {
                            oArrayListToFillUp.Add(oLastCTreeNode);
                        }
                        if (oLastCTreeNode.m_iNoOfSubNodes > 0)
                        {
                            GetAllWithSpecificProperty(oArrayListToFillUp, oLastCTreeNode, sProperty);
                        }
                    }

                    iIndex++;
                    oLastCTreeNode = oSearchBelow.GetNode(iIndex);
                }//end of while loop
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Gets all available types in an ArrayList
        /// </summary>
        /// <param name="oArrayListToFillUp">an empty arraylist that will contain results</param>
        /// <param name="oSearchBelow">The tree through which this method should search</param>
        /// <param name="sProperty">The type property that needs to be specified</param>
        public void GetAllTypes(ArrayList oArrayListToFillUp, CTreeNode oSearchBelow, string sProperty)
        {
            // Collects the distinct values of sProperty over all visible nodes in the tree, in the
            // order they are first found.
            int iIndex = 0;
            CTreeNode oLastCTreeNode;
            try
            {
                if (oArrayListToFillUp == null)
                    return;

                oLastCTreeNode = oSearchBelow.GetNode(iIndex);

                while (oLastCTreeNode != null)
                {
                    //important point to note is, we are doing this only for visible nodes
                    if (oLastCTreeNode.Visible)
                    {
                        if(oLastCTreeNode.m_oDefaultNode.GetProperty(sProperty) != "NOT_FOUND" )
                        {
                            if (oArrayListToFillUp.Contains(oLastCTreeNode.m_oDefaultNode.GetProperty(sProperty)) == false)
                            {
                                oArrayListToFillUp.Add(oLastCTreeNode.m_oDefaultNode.GetProperty(sProperty));
                            }
                        }
                        
                        if (oLastCTreeNode.m_iNoOfSubNodes > 0)
                        {
                            GetAllTypes(oArrayListToFillUp, oLastCTreeNode, sProperty);
                        }
                    }

                    iIndex++;
                    oLastCTreeNode = oSearchBelow.GetNode(iIndex);
                }//end of while loop
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Gets all those CTreeNodes that have a specific type.
        /// </summary>
        /// <param name="oArrayListToFillUp"><code>ArrayList</code> an empty arraylist that is to be filled up with the result</param>
        /// <param name="oSearchBelow"><code>CTreeNode</code> The tree through which this method should search</param>
        /// <param name="sSearchFor"><code>string</code> The specific name of the nodes to be looked for . Specify "All" to get all the nodes</param>
        /// <param name="sProperty"><code>string</code> The specific property that has to be checked for</param>
        /// <param name="sMustBeEqualTo"><code>string</code> A value that is to be compared with the specified property and is asserted for the sake of equality</param>
        /// <param name="bProcessSubTree"><code>bool</code> specify if the existing CTrees sub tree should also be processed</param>
        /// <param name="bTypeChecking">specify true if nodes are to be checked by type else its done by name</param>
        /// <param name="bSearchHiddenNodes">Whether this search method should consider hidden nodes (Not Visible nodes)</param>
        public void GetAllOfSpecificProperty(ArrayList oArrayListToFillUp, CTreeNode oSearchBelow,
            string sSearchFor, string sProperty, string sMustBeEqualTo, bool bTypeChecking, bool bProcessSubTree,
            bool bSearchHiddenNodes)
        {
            // Variant that reads the child lists directly and can include hidden children. Once
            // descent starts, hidden children are always included below, whatever
            // bSearchHiddenNodes says.
            int iIndex = 0;
            CTreeNode oLastNode;
            string sNodeName;
            string sPropValue = "";
            bool bFoundOne = false;

            ArrayList oTotalNodes = new ArrayList();
            // The list is built before the try, so a null oSearchBelow throws to the caller here
            // rather than being swallowed.
            if (oSearchBelow.m_iNoOfSubNodes > 0)
            {
                oTotalNodes.AddRange(oSearchBelow.m_oSubNodes );
            }
            if (bSearchHiddenNodes && oSearchBelow.NoOfNonVisibleSubNodes > 0)
            {
                oTotalNodes.AddRange(oSearchBelow.m_oNonVisibleSubNodes);
            }
            try
            {
                if (oArrayListToFillUp == null)
                { return; }
                for (iIndex = 0; iIndex < oTotalNodes.Count; iIndex++)
                {
                    oLastNode = (CTreeNode)oTotalNodes[iIndex];
                    bFoundOne = false;
                    if (sSearchFor == DefaultProperties.All)
                    {
                        bFoundOne = true;
                    }
                    //look for nodes by type
                    else if (bTypeChecking)
                    {
                        bFoundOne = oLastNode.m_oDefaultNode.IsType(sSearchFor);
                    }
                    //look for the node by checking its name
                    else
                    {
                        sNodeName = oLastNode.GetNodeName();
                        if (sNodeName == sSearchFor)
                        {
                            bFoundOne = true;
                        }
                    }

                    if (bFoundOne && oLastNode.GetPropertyPosition(sProperty) != -1 && oLastNode.IncludeNodeInAllValidationChecks)
                    {
                        //this is where we check for the property in question
                        //saved value instead of displayvalue
                        sPropValue = GetSaveValue(sProperty, oLastNode);
                        if (sPropValue == sMustBeEqualTo || sMustBeEqualTo == DefaultProperties.AllWildCard)
                        {
                            oArrayListToFillUp.Add(oLastNode);
                        }
                    }

                    if (bProcessSubTree == true)
                    {
                        if (oLastNode.m_iNoOfSubNodes > 0 || oLastNode.NoOfNonVisibleSubNodes > 0)
                        {
                            GetAllOfSpecificProperty(oArrayListToFillUp, oLastNode,
                                sSearchFor, sProperty,
                                sMustBeEqualTo, bTypeChecking,
                                bProcessSubTree, true);
                        }
                    }
                }//end of for loop
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Gets nodes based on various constraints
        /// </summary>
        /// <param name="bExitOnFirstSuccess">bool specifying whether to exit out of this search method once a match has been found</param>
        /// <param name="bCheckAllNodes">bool specifying whether to check for all nodes or only the nodes specified</param>
        /// <param name="bCheckForNodeType">If true it checks for nodes by type else by name</param>
        /// <param name="oSearchFor">oSearchFor[]<code>String</code> based on bCheckForNodeType value this specifies the nodes to be looked for</param>
        /// <param name="oArrayListToFillUp"><code>ArrayList</code> an empty arraylist that is to be filled up with the result</param>
        /// <param name="oBelow"><code>CTreeNode</code> The tree through which this method should search</param>
        /// <param name="oPropertyNames"><code>String[]</code> Gets the array of property names that should be used for getting the values</param>
        /// <param name="oEqualTo"><code>String[]</code> The array of list of Values that each property should equal to</param>
        /// <param name="bSearchNonVisible">Specifies whether to search in the non-visible tree or nodes.
        /// The flag is propogated recursively.</param>
        /// <returns name="CTreeNode">The last CTreeNode that was found satisfying all the supplied criteria. Retruns <code>null</code> if no matching node is found</returns>
        public CTreeNode SearchForNode(bool bExitOnFirstSuccess, bool bCheckAllNodes, bool bCheckForNodeType,
            string[] oSearchFor, ArrayList oArrayListToFillUp, CTreeNode oBelow, string[] oPropertyNames, string[] oEqualTo,
            bool bSearchNonVisible)
        {
            // Same matching as the other SearchForNode. bSearchNonVisible only affects the
            // all-nodes case; searches by name or type still go through visible children only.
            int iCounter = 0;
            int jCounter;
            ArrayList oArray = new ArrayList();
            CTreeNode oReturnNode = null;
            CTreeNode oThisNode = null;
            string sSearchWith;
            string sProperty;
            string sPropertyValue;
            bool bFound = false;

            try
            {
                if (oPropertyNames == null || oEqualTo == null || oBelow == null)
                {
                    throw new Exception("Main parameters are set to null.");
                }

                oArray.Clear();
                if (bCheckAllNodes == false)
                {
                    //whether we need to check for all the nodes or only for a specified criteria
                    for (iCounter = 0; iCounter < oSearchFor.Length; iCounter++)
                    {
                        sSearchWith = SafeTrim(oSearchFor[iCounter]);
                        if (sSearchWith != "")
                        {
                            if (bCheckForNodeType == true)
                            {
                                GetAllOfSpecificType(oArray, oBelow, sSearchWith, true);
                            }
                            else
                            {
                                GetAllOfSpecificName(oArray, oBelow, sSearchWith, true);
                            }
                        }
                    }
                }
                else
                {
                    GetAllOfSpecificName(oArray, oBelow, DefaultProperties.All, true, bSearchNonVisible);
                }

                for (iCounter = 0; iCounter < oArray.Count; iCounter++)
                {
                    oReturnNode = (CTreeNode)oArray[iCounter];
                    oThisNode = oReturnNode;
                    //bFound gets changed to false here because for every property, we always assume the node is NOT FOUND
                    bFound = false;

                    //in this case only property matteres and not the nodetype
                    //check the first property to see that it matches
                    for (jCounter = 0; jCounter < oPropertyNames.Length; jCounter++)
                    {
                        sProperty = SafeTrim(oPropertyNames[jCounter]);

                        //IF ANY STRING IS FOUND TO BE EMPTY THEN IGNORE IT!
                        if (sProperty != "")
                        {
                            if (sProperty.StartsWith(DefaultProperties.ParentKeyWord))
                            {
                                sProperty = sProperty.Substring(DefaultProperties.ParentKeyWord.Length + 1);
                                oThisNode = oReturnNode.m_oParent;
                            }
                            else
                            {
                                oThisNode = oReturnNode;
                            }
                            sPropertyValue = GetSaveValue(sProperty, oThisNode);

                            if (sPropertyValue != "" && sPropertyValue != General.PropertyNotFound)
                            {
                                if (oEqualTo[jCounter] != DefaultProperties.AllWildCard)
                                {
                                    bFound = IsValueInString(oEqualTo[jCounter], sPropertyValue, ':');
                                }
                                else
                                {
                                    bFound = true;
                                }
                            }
                            else
                            {
                                bFound = false;
                            }
                        }
                        //----------still not found. so go on and look for next node
                        if (bFound == false)
                        {
                            oReturnNode = null;
                            break;
                        }
                    }//check for all the possibles

                    //node has been found
                    if (bFound == true)
                    {
                        if (oArrayListToFillUp != null)
                        {
                            oArrayListToFillUp.Add(oReturnNode);
                        }

                        //if there is a need to exit out of the loop once a succes match has been found
                        if (bExitOnFirstSuccess == true)
                        {
                            break;
                        }
                    }
                }//check for every node found
            }
            catch (Exception oExp)
            {
                oReturnNode = null;
                CExceptionLogger.WriteException(this.ToString() + "::SearchForNode(..)", oExp, false);
            }

            return oReturnNode;
        }

        /// <summary>
        /// Gets all those CTreeNodes that have a specific name.
        /// </summary>
        /// <param name="oArrayListToFillUp"><code>ArrayList</code> an empty arraylist that is to be filled up with the result</param>
        /// <param name="oSearchBelow"><code>CTreeNode</code> The tree through which this method should search</param>
        /// <param name="sSearchFor"><code>string</code> The specific name of the nodes to be looked for . Specify "All" to get all the nodes</param>
        /// <param name="bProcessSubTree"><code>bool</code> specify if the existing CTrees sub tree should also be processed</param>
        /// <param name="bSearchNonVisible">Whether the search needs to happen within nodes of Non visible nature.</param>
        public void GetAllOfSpecificName(ArrayList oArrayListToFillUp, CTreeNode oSearchBelow, 
            string sSearchFor,bool bProcessSubTree, bool bSearchNonVisible)
        {
            // Walks m_oSubNodes and, if asked, m_oNonVisibleSubNodes, with no Visible check, so a
            // hidden node in the visible list still matches. The flag is passed down to every
            // level.
            CTreeNode oLastCTreeNode = null;
            try
            {
                if (oArrayListToFillUp == null)
                    return;

                ArrayList oTotals = new ArrayList();
                if (oSearchBelow.m_iNoOfSubNodes > 0)
                {
                    oTotals.AddRange(oSearchBelow.m_oSubNodes);
                }
                if (bSearchNonVisible && oSearchBelow.NoOfNonVisibleSubNodes > 0)
                {
                    oTotals.AddRange(oSearchBelow.m_oNonVisibleSubNodes);
                }

                foreach (Object o in oTotals)
                {
                    oLastCTreeNode = (CTreeNode)o;
                    if (sSearchFor == oLastCTreeNode.GetNodeName() || sSearchFor == DefaultProperties.All)
                    {
                        if (oLastCTreeNode.IncludeNodeInAllValidationChecks)
                        {
                            oArrayListToFillUp.Add(oLastCTreeNode);
                        }
                    }
                    if (bProcessSubTree == true)
                    {
                        if (oLastCTreeNode.m_iNoOfSubNodes > 0 
                            || (bSearchNonVisible && oLastCTreeNode.NoOfNonVisibleSubNodes > 0))
                        {
                            GetAllOfSpecificName(oArrayListToFillUp, oLastCTreeNode,
                                sSearchFor, bProcessSubTree, bSearchNonVisible);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
