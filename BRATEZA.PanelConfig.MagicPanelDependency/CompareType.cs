namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Defines matching of states between two <see cref="CTreeNode"/>s.
    /// </summary>    
    public enum CompareType
    {
        /// <summary>
        /// Nodes are Equal
        /// </summary>
        Equal,
        
        /// <summary>
        /// Source does not contain the node in the current location.
        /// </summary>
        NodeNotPresentInLists,

        /// <summary>
        /// Same Node Name but present in a different location
        /// </summary>
        SameNodeNameButDifferentLocation,

        /// <summary>
        /// Same Location but different node name
        /// </summary>
        SameLocationButDifferentNodeName,

        /// <summary>
        /// Node properties do not match
        /// </summary>
        PropertyMismatch,

        /// <summary>
        /// Node serial number mismatch
        /// </summary>
        SerialNumberMismatch,

        /// <summary>
        /// Node Label Mismatch
        /// </summary>
        LabelMisMatch,

        /// <summary>
        /// node is not present in source
        /// </summary>
        NodeNotPresentInSource,

        /// <summary>
        /// Node is not present int taregt
        /// </summary>
        NodeNotPresentInTarget,

        /// <summary>
        /// The names the compare dialog tests, one for each kind produced above.
        /// </summary>
        SameName_DifferentValue = PropertyMismatch,
        SameNodePresentInSourceNotInTarget = NodeNotPresentInTarget,
        SameNodePresentInTargetNotInSource = NodeNotPresentInSource,
        DifferentNodeNamesButSameChildNodes = SameNodeNameButDifferentLocation

    }
}
