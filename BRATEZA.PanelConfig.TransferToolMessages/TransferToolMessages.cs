/*
 * Implements three transfer-tool message processors that share one pattern. A send method builds
 * an ArrayList of parameters (a caller-supplied list, or the connected panel followed by the
 * connected network), sometimes first gets a free sequence number from the connection type
 * processor, and passes them to the base SendMessage. Panel answers then come back through the
 * overridden ProcessREPLY or ProcessERROR. ProcessERROR in each class notifies the error delegate
 * with the status byte before the base error handling runs. ProcessREPLY first lets the base
 * accept the reply, then reads the payload from the offset given by ReplyDataOffsetAfterLucaError.
 * The FK-100 processor passes back one result byte, while the config-info and firmware processors
 * decode repeated records into a DataTable.
 */
using BRATEZA.PanelConfig.CommunicationCommon;
namespace BRATEZA.PanelConfig.TransferToolMessages
{
    /// <summary>
    /// Message increments the sequence number..
    /// </summary>
    public class CFK100InitMessage : CTransferToolMessageProcessor
    {
        #region Member Variables
        ///<summary>
        /// Parameters that to be sent to panel
        ///</summary>
        private System.Collections.ArrayList m_oParameters;
        #endregion
        #region Constructor/destructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oEnv">Environment class</param>
        /// <param name="oConnectionTypeProcessor">Connection type processor</param>
        /// <param name="oMessageType">Message type of the current message</param>
        public CFK100InitMessage(BRATEZA.PanelConfig.CommunicationCommon.CConnectionTypeProcessor oConnectionTypeProcessor, 
            BRATEZA.PanelConfig.CommunicationCommon.CMessageType oMessageType, BRATEZA.PanelConfig.Common.CEnvironmentClass oEnv ) 
            : base(oConnectionTypeProcessor, oMessageType, oEnv )
        {
        }
        #endregion

        #region Self Defined Functions
        /// <summary>
        /// Sets the parameters that we get from the configuration tool
        /// </summary>
        /// <param name="oParams">Array List</param>
        public void SetParameters(System.Collections.ArrayList oParams)
        {
            // The list is created lazily on first use, so SendFK100Message sends nothing until
            // this method has run at least once.
            if(m_oParameters == null)
            {
                m_oParameters = new System.Collections.ArrayList();
            }
            
            // Clearing before AddRange replaces rather than appends. Calling this with lists of 3
            // and then 2 items leaves 2 items. The items go into this object's own list, so
            // refilling or clearing the caller's list afterwards does not change what is sent.
            m_oParameters.Clear();
            m_oParameters.AddRange(oParams);
            // TrimToSize only shrinks the capacity to the current count; the content that will be
            // sent is unchanged.
            m_oParameters.TrimToSize();
        }

        /// <summary>
        /// Sends FK-100 Message
        /// </summary>
        /// <param name="iSequenceNumber">byte</param>
        public void SendFK100Message( ref byte iSequenceNumber)
        {
            // A null list means SetParameters has never run. In that case nothing is sent and the
            // sequence number passed in is left untouched.
            if (m_oParameters != null)
            {
                // The free sequence number is written back through the ref parameter, so the
                // caller learns which number this message travels with.
                m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iSequenceNumber);
                SendMessage(m_oParameters, false, iSequenceNumber);
                // Parameters are cleared after sending. A second call without a new SetParameters
                // therefore sends an empty parameter list rather than repeating the previous one.
                m_oParameters.Clear();
            }
        }
        #endregion
        #region Overridden Functions
        /// <summary>
        /// Error
        /// </summary>
        /// <param name="oMessageRules">the received message</param>
        /// <returns>result of the base error processing</returns>
        protected override byte ProcessERROR(BRATEZA.PanelConfig.CommunicationCommon.CMessageRules oMessageRules)
        {
            // The delegate is notified first, with the status byte and the whole received message;
            // the base result is then returned unchanged.
            if (OnErrorDelegate != null)
            {
                OnErrorDelegate(this, oMessageRules.MessageObject.StatusType, oMessageRules);
            }
            return base.ProcessERROR (oMessageRules);
        }

        /// <summary>
        /// Process the Reply  
        /// </summary>
        /// <param name="oMessageRules">the received message</param>
        /// <returns>boolean value</returns>
        protected override bool ProcessREPLY(BRATEZA.PanelConfig.CommunicationCommon.CMessageRules oMessageRules)
        {
            // Only a reply the base accepts is examined further, and the base result is returned
            // in every case, so the caller sees the same acceptance decision.
            bool bProcessed = base.ProcessREPLY (oMessageRules);

            if (bProcessed)
            {
                // Firmware errors.
                if (oMessageRules.MessageObject.StatusType == CMessageObject.STATUSERROR)
                {
                    // The message will be processed again and cause a popup with the firmware error.
                    if(OnProcessDelegate != null)
                    {
                        // On this path the process delegate is called with a null argument, and
                        // the success delegate is not called at all.
                        OnProcessDelegate(this, null);
                    }
                }

                // FK-100 Reply.
                else if (oMessageRules.MessageObject.StatusType == CMessageObject.STATUSDEFAULT)
                {
                    // Don't reset the delegates. If the reply over a store and forword is handled the result must be known.
                    byte iResult  = oMessageRules.MessageObject.StatusType;

                    // The message will be processed again and remove the wait message. This needets to be done after
                    // the message containing the result was received.
                    if(OnProcessDelegate != null)
                    {
                        OnProcessDelegate(this, null);
                    }

                    // Only the FK-100 initialisation and end-of-initialisation replies have their
                    // result byte read from the payload; other message types served by this class
                    // skip the read.
                    if ((oMessageRules.MessageObject.MessageHeader.MessageType.MessageType == MESSAGETYPE_FK100INITALIZATION) || 
                        (oMessageRules.MessageObject.MessageHeader.MessageType.MessageType == MESSAGETYPE_ENDFK100INITALIZATION ))
                    {
                        // Pass the first byte of the result.
                        // There could be several ids handled.
                        // The first byte is the "Errorlevel" of all devices.
                        int iOffset = ReplyDataOffsetAfterLucaError(oMessageRules);
                        // The status value copied above is replaced by zero, and then by the first
                        // byte after the offset returned by ReplyDataOffsetAfterLucaError.
                        iResult = 0;
                        iOffset = oMessageRules.GetByte(ref iResult, iOffset);
                    }

                    // Last processing step. Do not pass the reply, but the result byte to the calling unit..
                    if(OnSuccessDelegate != null)
                    {
                        // The argument is the single result byte, not the reply object.
                        OnSuccessDelegate(this, iResult);
                    }
                }
            }
            return bProcessed;
        }

        /// <summary>
        /// Convert to String
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The base description is the fallback. One processor class serves several message
            // types, and the three types checked below get their own resource text instead.
            string csMessageDescription = base.ToString ();

            if (MessageType.MessageType == MESSAGETYPE_FK100INITALIZATION)
            {
                csMessageDescription = m_oEnv.GetResource(10341);
            }
            else if (MessageType.MessageType == MESSAGETYPE_ENDFK100INITALIZATION)
            {
                csMessageDescription = m_oEnv.GetResource(10340);
            }
            else if( MessageType.MessageType == MESSAGETYPE_FIRMWAREUPDATECONFIG )
            {
                csMessageDescription = m_oEnv.GetResource(10342);
            }
            return csMessageDescription;
        }
        #endregion
    }

    /// <summary>
    /// Represents the GetConfigInfo message.
    /// This is sent just before upload process
    /// </summary>
    public class CGetConfigInfo : CTransferToolMessageProcessor
    {
        #region Member Variables
        ///<summary>
        /// bool value to show that upload  is in process  
        ///</summary>
        private bool m_bUpload;

        ///<summary>
        /// Configuration Information Details object
        ///</summary>
        private CConfigInfoDetails m_oConfigInfoDetails;

        ///<summary>
        /// Specifics that the message is sent from the switch config
        ///</summary>
        private bool m_bCalledFromSwitchConfig;

        ///<summary>
        /// specifies whether to update the config node
        ///</summary>
        private bool m_bUpdateConfigNode;
        
        ///<summary>
        /// specifies whether to display the configuration information
        ///</summary>
        private bool m_bDisplayConfigInformation;

        /// <summary>
        /// Upload configuration release number processing
        /// </summary>
        protected CUpLoadConfig m_oUploadConfig;

        #endregion
        #region Properties
        /// <summary>
        /// Accessor function for the indicator for the upload in progress
        /// </summary>
        public bool UpLoadProcessing
        {
            get { return( m_bUpload ); }
            set { m_bUpload = value; }
        }

        /// <summary>
        /// Accessor function for ConfigInfo DataTable
        /// </summary>
        public CConfigInfoDetails ConfigInfoDetails
        {
            get
            {
                return(m_oConfigInfoDetails);
            }
        }

        /// <summary>
        /// Accessor function that switches the config
        /// </summary>
        public bool CalledFromSwitchConfig
        {
            get
            {
                return(m_bCalledFromSwitchConfig);
            }
            set
            {
                // Turning this flag on turns off UpdateConfigNode and DisplayConfigInformation
                // through their setters. Those setters only call back into this one when set to
                // true, so setting them to false here does not recurse.
                m_bCalledFromSwitchConfig = value;
                if (m_bCalledFromSwitchConfig)
                {
                    this.UpdateConfigNode = false;
                    this.DisplayConfigInformation = false;
                }
            }
        }

        /// <summary>
        /// Accessor function to specify whether to update the config node
        /// </summary>
        public bool UpdateConfigNode
        {
            get
            {
                return(m_bUpdateConfigNode);
            }
            set
            {
                m_bUpdateConfigNode = value;
                // Setting this true clears CalledFromSwitchConfig. For example,
                // CalledFromSwitchConfig = true followed by UpdateConfigNode = true leaves only
                // the node update on, while display stays off from the earlier reset.
                if (m_bUpdateConfigNode)
                {
                    this.CalledFromSwitchConfig = false;
                }
            }
        }
        /// <summary>
        /// Accessor function to specify whether to show the configuration information
        /// </summary>
        public bool DisplayConfigInformation
        {
            get
            {
                return(m_bDisplayConfigInformation);
            }
            set
            {
                m_bDisplayConfigInformation = value;
                // Same rule as UpdateConfigNode: a true value clears CalledFromSwitchConfig but
                // leaves UpdateConfigNode alone, so node update and display can both be active at
                // once.
                if (m_bDisplayConfigInformation)
                {
                    this.CalledFromSwitchConfig = false;
                }
            }
        }
        #endregion
        #region Constructor/destructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oEnv">Environment class</param>
        /// <param name="oConnectionTypeProcessor">Connection type processor</param>
        /// <param name="oMessageType">Message type of the current message</param>
        public CGetConfigInfo(BRATEZA.PanelConfig.CommunicationCommon.CConnectionTypeProcessor oConnectionTypeProcessor, 
            BRATEZA.PanelConfig.CommunicationCommon.CMessageType oMessageType, BRATEZA.PanelConfig.Common.CEnvironmentClass oEnv ) 
            : base(oConnectionTypeProcessor, oMessageType, oEnv )
        {
            // The flag fields are written directly here, bypassing the properties, so
            // CalledFromSwitchConfig is not touched and keeps its default of false.
            m_oUploadConfig = null;
            UpLoadProcessing = false;
            
            m_bUpdateConfigNode = false;
            
            // The details object is kept in the environment under a fixed key, so every
            // CGetConfigInfo built with the same environment shares one instance. The first one
            // constructed creates it and attaches it.
            m_oConfigInfoDetails = (CConfigInfoDetails) m_oEnv.GetObject(CConfigInfoDetails.ConfigInfoDetailsKey);
            if (m_oConfigInfoDetails == null)
            {
                m_oConfigInfoDetails = new CConfigInfoDetails();
                m_oEnv.AttachObject(CConfigInfoDetails.ConfigInfoDetailsKey, m_oConfigInfoDetails);
            }
        }
        #endregion

        #region Self Defined Functions
        /// <summary>
        /// Sends the GetConfigInfo Request Message without error display and delegates,
        /// so that only the config node is updated.
        /// </summary>
        public void SendGetConfigMsgForStore()
        {
            // The parameters are the connected panel followed by the connected network, the same
            // order every send method in this file uses.
            System.Collections.ArrayList oParams = new System.Collections.ArrayList();
            oParams.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
            oParams.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);
            // This mode writes the flag fields directly rather than through the properties, so
            // CalledFromSwitchConfig keeps whatever value it had before.
            ShowErrors = false;
            m_bDisplayConfigInformation = false;
            m_bUpdateConfigNode = true;
            // The stored error, processing and success delegates are cleared before sending and
            // are not restored afterwards, so they stay cleared for later sends on this processor
            // too.
            m_oOnErrorDelegate = null;
            m_oOnProcessingDelegate = null;
            m_oOnSuccessDelegate = null;
            
            base.SendMessage (oParams, false);
        }
        /// <summary>
        /// Sends the GetConfigInfo Request Message.
        /// </summary>
        public void SendGetConfigMsg()
        {
            System.Collections.ArrayList oParams = new System.Collections.ArrayList();
            oParams.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
            oParams.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);
            // Unlike the store variant, this one leaves the delegates and the update and display
            // flags as the caller set them, and it turns error display on.
            ShowErrors = true;
            
            base.SendMessage (oParams, false);
        }

        /// <summary>
        /// Sends the GetConfigInfo Request Message.
        /// </summary>
        /// <param name="iSequenceNumber">byte</param>
        public void SendGetConfigMsg( ref byte iSequenceNumber)
        {
            System.Collections.ArrayList oParams = new System.Collections.ArrayList();
            // The sequence number is taken before the parameters are built and is written back
            // through ref, so the caller knows which number the request used.
            m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iSequenceNumber);
            oParams.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
            oParams.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);
            ShowErrors = true;
            
            base.SendMessage (oParams, false, iSequenceNumber );
        }
        #endregion

        #region Overridden Functions
        /// <summary>
        /// Error
        /// </summary>
        /// <param name="oMessageRules">the received message</param>
        /// <returns>result of the base error processing</returns>
        protected override byte ProcessERROR(BRATEZA.PanelConfig.CommunicationCommon.CMessageRules oMessageRules)
        {
            if (OnErrorDelegate != null)
            {
                OnErrorDelegate(this, oMessageRules.MessageObject.StatusType, oMessageRules);
            }
            return base.ProcessERROR (oMessageRules);
        }

        /// <summary>
        /// Process the Reply  
        /// </summary>
        /// <param name="oMessageRules">the received message</param>
        /// <returns>boolean value</returns>
        protected override bool ProcessREPLY(BRATEZA.PanelConfig.CommunicationCommon.CMessageRules oMessageRules)
        {
            BRATEZA.PanelConfig.Common.CBasicHelperClass oHelper = new BRATEZA.PanelConfig.Common.CBasicHelperClass();

            bool bProcessed = false;
            BRATEZA.PanelConfig.Common.CTreeNode oConfigNode = null;
            
            // Parsing happens only when the base accepts the reply and the status is default.
            // Other statuses fall through with no delegate call and no wait-message disposal here.
            bProcessed= base.ProcessREPLY (oMessageRules);

            if (bProcessed)
            {
                if (oMessageRules.MessageObject.StatusType == CMessageObject.STATUSDEFAULT)
                {
                    if (OnSuccessDelegate != null)
                    {
                        // Subscribers are called once with null as soon as a default reply
                        // arrives. They may be called a second time with the filled table further
                        // down.
                        OnSuccessDelegate(this, null);
                    }

                    // Without a connected panel node nothing is parsed, but the wait message is
                    // still disposed below.
                    if (m_oConnectionTypeProcessor.CommunicationHandler.PanelConnectedTo != null)
                    {
                        // The config node is taken as the first non-visible sub node of the
                        // connected panel node. The property names written onto it are read from
                        // resources just below.
                        oConfigNode = (BRATEZA.PanelConfig.Common.CTreeNode) m_oConnectionTypeProcessor.CommunicationHandler.PanelConnectedTo.m_oNonVisibleSubNodes[0];
                        if (oConfigNode != null)
                        {
                            int iOffset = ReplyDataOffsetAfterLucaError(oMessageRules);
                            string DataVersion = m_oEnv.GetResource(67131);
                            string GeneratedFileTime = m_oEnv.GetResource(67132);
                            string StreamFileName = m_oEnv.GetResource(67133);
                            string LastAccessedTime = m_oEnv.GetResource(67134);
                            string ActivateTime = m_oEnv.GetResource(67136);
                            string SizeUsed = m_oEnv.GetResource(67137);
                            string SizeRemaining = m_oEnv.GetResource(67138);
                            string GeneratedBy = m_oEnv.GetResource(67139);

                            // There are two format strings: the local one for the table cells and
                            // the UTC one for the properties written onto the config node.
                            System.String strDateTime = oHelper.DateTimeFormat(BRATEZA.PanelConfig.Common.DateTimeFormatsToBeUsed.ErrorDateTimeFormat);
                            System.String strUTCDateTime = oHelper.DateTimeFormat(BRATEZA.PanelConfig.Common.DateTimeFormatsToBeUsed.UTCErrorDateTimeFormat);
                            // The table has fourteen columns, and the row added for each record
                            // fills them by position. The column order here and the object array
                            // order below must stay aligned.
                            System.Data.DataTable ConfigInfoTable = new System.Data.DataTable("Configuration Iformation");
                            ConfigInfoTable.Columns.Add("Index");
                            ConfigInfoTable.Columns.Add("Genrated Time");
                            ConfigInfoTable.Columns.Add("Last Downloaded");
                            ConfigInfoTable.Columns.Add("Last Uploaded");
                            ConfigInfoTable.Columns.Add("Activated");
                            ConfigInfoTable.Columns.Add("Time Zone");
                            ConfigInfoTable.Columns.Add("Size in Flash");
                            ConfigInfoTable.Columns.Add("Size Remaining");
                            ConfigInfoTable.Columns.Add("Data Version");
                            ConfigInfoTable.Columns.Add("Cofig Name");
                            ConfigInfoTable.Columns.Add("Stream File Name");
                            ConfigInfoTable.Columns.Add("Generator");
                            ConfigInfoTable.Columns.Add("Current Avtive");
                            // Only the last two columns are typed Boolean; every other column
                            // keeps the default String type.
                            ConfigInfoTable.Columns[ConfigInfoTable.Columns.Count-1].DataType = System.Type.GetType("System.Boolean");
                            ConfigInfoTable.Columns.Add("Reboot Active");
                            ConfigInfoTable.Columns[ConfigInfoTable.Columns.Count-1].DataType = System.Type.GetType("System.Boolean");

                            // Records are read back to back until the offset reaches the length in
                            // the message header or equals Int32.MinValue. Each pass reads one
                            // complete record, and a record cut short ends the loop through the
                            // IndexOutOfRangeException handler.
                            while(iOffset < oMessageRules.MessageObject.MessageHeader.Length && iOffset != System.Int32.MinValue)
                            {
                                // Each of the four time fields starts at the base date held by
                                // CMessageRules before its value is read.
                                System.DateTime oGeneratedFileTime = new System.DateTime(BRATEZA.PanelConfig.CommunicationCommon.CMessageRules.m_oBaseDateTime.Ticks);
                                System.DateTime oLastWrittenTime = new System.DateTime(BRATEZA.PanelConfig.CommunicationCommon.CMessageRules.m_oBaseDateTime.Ticks);
                                System.DateTime oLastAccessedTime = new System.DateTime(BRATEZA.PanelConfig.CommunicationCommon.CMessageRules.m_oBaseDateTime.Ticks);
                                System.DateTime oActivationTime = new System.DateTime(BRATEZA.PanelConfig.CommunicationCommon.CMessageRules.m_oBaseDateTime.Ticks);
                                
                                // The base date, formatted in local time, marks an empty
                                // timestamp. Any read time whose formatted text equals this string
                                // is shown as blank.
                                System.String sActivateTimeStr = oActivationTime.ToLocalTime().ToString(strDateTime);
                                
                                ushort iTimeZone = 0;
                                uint iSizeUsed = 0;
                                string iSizeUsedStr = "";
                                uint iSizeRemaining = 0;
                                string iSizeRemainingStr = "";
                                uint iVersion = 0;
                                string sIndex = "";
                                string sVersion = "";
                                string ConfigurationName="";
                                string ProductVersion="";
                                string Memo="";
                                string SubMemo=null;
                                byte iIndex=0;
                                byte mFlags = 0;
                                bool mActivateConfiguration=false;
                                bool mRebootActive=false;

                                string gFileTimeStr = null;
                                string lAccessTimeStr = null ;
                                string lWriteTimeStr = null;
                                string aTimeStr = null;
                                string gUTCFileTimeStr = null;
                                string lUTCAccessTimeStr = null;
                                string aUTCTimeStr = null;

                                try
                                {
                                    iOffset = oMessageRules.GetTimeDate(ref oGeneratedFileTime, iOffset, true);
                                    gFileTimeStr = oGeneratedFileTime.ToString(strDateTime);
                                    gUTCFileTimeStr = oGeneratedFileTime.ToUniversalTime().ToString(strUTCDateTime);
                                    // The local and UTC texts are blanked together, so the table
                                    // cell and the config node property agree.
                                    if( gFileTimeStr == sActivateTimeStr )
                                    {
                                        gFileTimeStr = "";
                                        gUTCFileTimeStr = "";
                                    }

                                    iOffset = oMessageRules.GetTimeDate(ref oLastAccessedTime, iOffset, true);
                                    lAccessTimeStr = oLastAccessedTime.ToString(strDateTime);
                                    lUTCAccessTimeStr = oLastAccessedTime.ToUniversalTime().ToString(strUTCDateTime);
                                    if( lAccessTimeStr == sActivateTimeStr )
                                    {
                                        lAccessTimeStr = "";
                                        lUTCAccessTimeStr = "";
                                    }

                                    iOffset = oMessageRules.GetTimeDate(ref oLastWrittenTime, iOffset, true);
                                    lWriteTimeStr = oLastWrittenTime.ToString(strDateTime);
                                    // The last written time has no UTC form because only the table
                                    // uses it. The config node receives only the generated, last
                                    // accessed and activation times.
                                    if( lWriteTimeStr == sActivateTimeStr )
                                        lWriteTimeStr = "";

                                    iOffset = oMessageRules.GetTimeDate(ref oActivationTime, iOffset, true);
                                    // An activation year later than the current year also counts
                                    // as not set. It blanks both activation strings before the
                                    // base-date comparison is made.
                                    if(oActivationTime.Year > System.DateTime.Now.Year)
                                    {
                                        aTimeStr = "";
                                        aUTCTimeStr = "";
                                    }
                                    else
                                    {
                                        aTimeStr = oActivationTime.ToString(strDateTime);
                                        aUTCTimeStr = oActivationTime.ToUniversalTime().ToString(strUTCDateTime);
                                        if( aTimeStr == sActivateTimeStr )
                                        {
                                            aTimeStr = "";
                                            aUTCTimeStr = "";
                                        }
                                    }

                                    // After the four timestamps come the time zone as an unsigned
                                    // short, then three unsigned longs for size used, size
                                    // remaining and version, in this fixed order.
                                    iOffset = oMessageRules.GetUnSignedShort(ref iTimeZone, iOffset);

                                    iOffset = oMessageRules.GetUnSignedLong(ref iSizeUsed, iOffset);

                                    iOffset = oMessageRules.GetUnSignedLong(ref iSizeRemaining, iOffset);

                                    iOffset = oMessageRules.GetUnSignedLong(ref iVersion, iOffset);

                                    // Three strings follow: the configuration name, then the value
                                    // placed in the Stream File Name column and node property,
                                    // then the memo.
                                    iOffset = oMessageRules.GetString(ref ConfigurationName, iOffset);

                                    iOffset = oMessageRules.GetString(ref ProductVersion, iOffset);
                                    
                                    iOffset = oMessageRules.GetString(ref Memo, iOffset);
                                    // Commas become line breaks for the table cell only; for
                                    // example, a,b becomes a and b on two lines. The config node
                                    // receives the unmodified memo.
                                    SubMemo = Memo.Replace(',', '\n');

                                    // The index byte and the flag byte end the record, and the
                                    // next record starts at the returned offset.
                                    iOffset = oMessageRules.GetByte(ref iIndex, iOffset);

                                    iOffset = oMessageRules.GetByte(ref mFlags, iOffset);
                                    // Bit 0x80 of the flags marks the currently active
                                    // configuration and bit 0x40 the one active after reboot. For
                                    // example, flags 0xC0 set both, while 0x40 sets only the
                                    // reboot flag.
                                    if( (mFlags & 0x80) != 0)
                                        mActivateConfiguration = true;
                                    else
                                        mActivateConfiguration = false;
                                    
                                    if( (mFlags & 0x40) != 0)
                                        mRebootActive=true;
                                    else
                                        mRebootActive=false;

                                    // Both strings come from the version number and differ only in
                                    // the last ConvertToHex argument. sIndex fills the Data
                                    // Version column and node property, and sVersion goes to the
                                    // shared details object.
                                    sIndex = oMessageRules.ConvertToHex(iVersion,true,true);
                                    sVersion = oMessageRules.ConvertToHex(iVersion,true,false);
                                    
                                    // Sizes become display strings for the table, while the config
                                    // node receives plain kilobyte numbers computed below.
                                    iSizeUsedStr = oMessageRules.ConvertToSize(iSizeUsed, false, true);
                                    iSizeRemainingStr = oMessageRules.ConvertToSize(iSizeRemaining, false, true);

                                    ConfigInfoTable.Rows.Add( new object[] {iIndex, gFileTimeStr, lAccessTimeStr, lWriteTimeStr,
                                                                               aTimeStr, iTimeZone, iSizeUsedStr, iSizeRemainingStr,
                                                                               sIndex, ConfigurationName, ProductVersion, SubMemo, mActivateConfiguration, mRebootActive});
                                }
                                catch(System.IndexOutOfRangeException)
                                {
                                    // Only IndexOutOfRangeException ends the loop here. The row
                                    // for the incomplete record is not added, and rows from
                                    // earlier records are kept.
                                    break;
                                }

                                try
                                {
                                    // Each active record overwrites ConfigurationVersion in the
                                    // shared details object, so if several records are flagged
                                    // active the last one read wins. Any exception from this
                                    // assignment is ignored.
                                    if( mActivateConfiguration == true && m_oConfigInfoDetails != null )
                                    {
                                        m_oConfigInfoDetails.ConfigurationVersion = sVersion;
                                    }
                                }
                                catch(System.Exception)
                                {
                                }
                                
                                // The node is updated in both the store mode and the display mode,
                                // but only from the record flagged as active.
                                if( m_bUpdateConfigNode == true || m_bDisplayConfigInformation == true )
                                {
                                    if( mActivateConfiguration == true )
                                    {
                                        // Kilobytes are the byte count divided by 1024.0 and
                                        // formatted with the default panel culture. For example,
                                        // 3584 bytes gives 3.5, written with that culture's
                                        // decimal separator.
                                        string iKbytesUsed = (iSizeUsed/1024.0).ToString(BRATEZA.PanelConfig.Common.CultureRelated.PanelViewCultures.DefaultCulture);
                                        string iKbytesRemaining = (iSizeRemaining/1024.0).ToString(BRATEZA.PanelConfig.Common.CultureRelated.PanelViewCultures.DefaultCulture);
                                        
                                        oConfigNode.SetPropertyValue(GeneratedFileTime, gUTCFileTimeStr);
                                        oConfigNode.SetPropertyValue(LastAccessedTime, lUTCAccessTimeStr);
                                        oConfigNode.SetPropertyValue(ActivateTime, aUTCTimeStr);
                                        oConfigNode.SetPropertyValue(SizeUsed, iKbytesUsed);
                                        oConfigNode.SetPropertyValue(SizeRemaining, iKbytesRemaining);
                                        oConfigNode.SetPropertyValue(DataVersion, sIndex);
                                        oConfigNode.SetPropertyValue(StreamFileName, ProductVersion);
                                        oConfigNode.SetPropertyValue(GeneratedBy, Memo);

                                        // Writing node properties marks the configuration file as
                                        // changed. The save control is enabled only when a panel
                                        // view exists and the read/write permission check passes.
                                        m_oEnv.m_bConfigFileChanged = true;
                                        if(m_oPanelView != null &&  m_oEnv.GetReadWritePermission(7, false))
                                        {
                                            m_oPanelView.m_oSave.Enabled = true;
                                        }

                                    }
                                    
                                }
                            }

                            // The table is handed out only when it has rows and display was
                            // requested. The flag is cleared first, so a later reply does not show
                            // the table again unless display is requested anew.
                            if( ConfigInfoTable.Rows.Count > 0 && m_bDisplayConfigInformation == true)
                            {
                                m_bDisplayConfigInformation = false;

                                if( OnSuccessDelegate != null){
                                    OnSuccessDelegate(this, ConfigInfoTable);
                                }
                                else
                                {
                                    // Without a success delegate, the panel view shows the table
                                    // directly under a fixed caption.
                                    m_oPanelView.ExternShowDataTable( ConfigInfoTable, "Following are the configuration information found in the Panel" );                            
                                }
                            }
                            else if( m_bCalledFromSwitchConfig == true && OnSuccessDelegate != null)
                            {
                                // In switch-config mode the table goes to the subscriber even when
                                // it has no rows.
                                OnSuccessDelegate(this, ConfigInfoTable);
                            }
                       }
                    }
                    // This runs for every default-status reply the base accepted, whether or not a
                    // panel node or config node was found.
                    DisposeWaitMessage();
                }
            }
            return bProcessed;
        }


        /// <summary>
        /// Dispose
        /// </summary>
        public override void Dispose()
        {
            base.Dispose ();

            // The upload-config reference is dropped only after the base disposal has run.
            m_oUploadConfig = null;
        }

        /// <summary>
        /// Convert to String
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
        	return m_oEnv.GetResource(10343);
        }
        #endregion
    }

    /// <summary>
    /// Message which sends the firmware data request
    /// </summary>
    public class CGetFirmwareMsgs : CTransferToolMessageProcessor
    {
        #region Constructor
        /// <summary>
        /// consturctor
        /// </summary>
        /// <param name="oEnv">Environment variable</param>
        /// <param name="oConnectionTypeProcessor">connection type processor</param>
        /// <param name="oMessageType">message type enumeration</param>
        public CGetFirmwareMsgs(BRATEZA.PanelConfig.CommunicationCommon.CConnectionTypeProcessor oConnectionTypeProcessor, 
            BRATEZA.PanelConfig.CommunicationCommon.CMessageType oMessageType, BRATEZA.PanelConfig.Common.CEnvironmentClass oEnv) 
            : base(oConnectionTypeProcessor, oMessageType, oEnv)
        {
            // Switch-config mode stays off until a caller sets CalledFromSwitchConfig.
            m_bCalledFromSwitchConfig = false;
        }
        #endregion
        #region Resources Information Structure
        /// <summary>
        /// string to  hold the SwitchEnabled State of the Firmware
        /// </summary>
        public string SwitchEnabledOrNo
        {
            get
            {
                // The returned text is both the name given to the hidden column and the key used
                // to look that column up in ProcessREPLY.
                return("SwitchEnabledOrNo");
            }
        }
        #endregion
        #region Member Variables and Member Access Function
        /// <summary>
        /// bool value to indicate SwitchFirmWareFrom Main Menu
        /// </summary> 
        private bool m_bCalledFromSwitchConfig;
        /// <summary>
        /// Specifics that the message is sent from the switch config
        /// </summary>
        public bool CalledFromSwitchConfig
        {
            get
            {
                return(m_bCalledFromSwitchConfig);
            }
            set
            {
                m_bCalledFromSwitchConfig = value;
            }
        }
        #endregion
        #region Self Defined Functions
        /// <summary>
        /// Sends the GetFirmwareInfo Request Message.
        /// </summary>
        public void SendGetFirmwareMsg()
        {
            System.Collections.ArrayList oParams = new System.Collections.ArrayList();
            oParams.Clear();
            oParams.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
            oParams.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);

            base.SendMessage (oParams, false);

            oParams.Clear();
            oParams = null;
        }

        /// <summary>
        /// Sends the GetFirmwareInfo Request Message.
        /// </summary>
        /// <param name="iSequenceNumber">byte</param>
        public void SendGetFirmwareMsg( ref byte iSequenceNumber)
        {
            System.Collections.ArrayList oParams = new System.Collections.ArrayList();
            // The free sequence number is written back through ref before sending, so the caller
            // can tell which number the request carries.
            m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iSequenceNumber);
            oParams.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
            oParams.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);
            
            base.SendMessage (oParams, false, iSequenceNumber );
        }
        #endregion
        #region Overriden Functions
        /// <summary>
        /// When error message is received, sets the error message and sets the 
        /// delegate.
        /// </summary>
        /// <param name="oMessageRules">Received messages object</param>
        protected override byte ProcessERROR(BRATEZA.PanelConfig.CommunicationCommon.CMessageRules oMessageRules)
        {
            if (OnErrorDelegate != null)
            {
                // The delegate gets the status byte and the received message before the base error
                // handling, whose result is returned unchanged.
                OnErrorDelegate(this, oMessageRules.MessageObject.StatusType, oMessageRules);
            }
            return base.ProcessERROR (oMessageRules);
        }

        /// <summary>
        /// The message received is processed. When successful it populates the data
        /// </summary>
        /// <param name="oMessageRules">Reply message</param>
        /// <returns>boolean value that determines success</returns>
        protected override bool ProcessREPLY(BRATEZA.PanelConfig.CommunicationCommon.CMessageRules oMessageRules)
        {
            bool bProcessed = false;

            // Only replies the base accepts, and among them only those with default status, are
            // decoded; the base result is always returned.
            bProcessed = base.ProcessREPLY( oMessageRules);
            if (bProcessed)
            {
                if (oMessageRules.MessageObject.StatusType == CMessageObject.STATUSDEFAULT)
                {
                    // The current time is captured once, so every record's restore year is
                    // compared with the same year.
                    System.DateTime oCurrentTime = System.DateTime.Now;
                    // Records start right after the part that ReplyDataOffsetAfterLucaError skips.
                    int iOffsetTemp = ReplyDataOffsetAfterLucaError(oMessageRules);
                    BRATEZA.PanelConfig.Common.CBasicHelperClass oHelper = new BRATEZA.PanelConfig.Common.CBasicHelperClass();
                    string DateTimeFormat = oHelper.DateTimeFormat(BRATEZA.PanelConfig.Common.DateTimeFormatsToBeUsed.ErrorDateTimeFormat);
                    
                    System.Data.DataTable oFirmWareData = new System.Data.DataTable(m_oEnv.GetResource(90289));

                    if(OnSuccessDelegate != null)
                    {
                        // Subscribers are called once with null before any record is decoded, and
                        // again with the finished table at the end.
                        OnSuccessDelegate(this, null);
                    }
                    // There are eight visible columns with resource headers, then one hidden
                    // Boolean column. The row array below fills all nine by position.
                    oFirmWareData.Columns.Add(m_oEnv.GetResource(90864));
                    oFirmWareData.Columns.Add(m_oEnv.GetResource(90865));
                    oFirmWareData.Columns.Add(m_oEnv.GetResource(90866));
                    oFirmWareData.Columns.Add(m_oEnv.GetResource(90867));
                    oFirmWareData.Columns.Add(m_oEnv.GetResource(90868));
                    oFirmWareData.Columns.Add(m_oEnv.GetResource(90869));
                    oFirmWareData.Columns.Add(m_oEnv.GetResource(90870));
                    oFirmWareData.Columns.Add(m_oEnv.GetResource(90871));
                    oFirmWareData.Columns.Add(SwitchEnabledOrNo);
                    // Hidden mapping affects how the column is written when the table is saved as
                    // XML. The Boolean type makes the cell hold a real bool.
                    oFirmWareData.Columns[SwitchEnabledOrNo].ColumnMapping = System.Data.MappingType.Hidden;
                    oFirmWareData.Columns[SwitchEnabledOrNo].DataType = System.Type.GetType("System.Boolean");

                    // The loop runs while the offset stays below the header length and is not
                    // negative; a negative offset stops decoding.
                    while(iOffsetTemp < oMessageRules.MessageObject.MessageHeader.Length && iOffsetTemp >= 0)
                    {
                        byte myIndex=0;
                        ushort nPanelMajor=0, nPanelMinor=0, nPanelRevision=0, nBuildNumber=0;
                        System.DateTime myBackUpTime = new System.DateTime( BRATEZA.PanelConfig.CommunicationCommon.CMessageRules.m_oBaseDateTime.Ticks );
                        string CBackUpTime="" ;
                        System.DateTime myRestoreDateTime=new System.DateTime( BRATEZA.PanelConfig.CommunicationCommon.CMessageRules.m_oBaseDateTime.Ticks );
                        string CRestoreDateTime = "";
                        uint mVerCode=0, SizeUsed=0;
                        string FileName="";
                        byte Break = 0;

                        bool bSwitchEnabled=false;

                        string Version = "";
                        string FileState = "";
            

                        try
                        {
                            // The first byte of a record selects the label. Boot sector,
                            // application sector and graphics components are marked switchable.
                            // The configuration sector, the device user offset and any unknown
                            // value are not.
                            iOffsetTemp = oMessageRules.GetByte( ref myIndex, iOffsetTemp);
                            switch( myIndex )
                            {
                                case FIRMWAREBOOTSECTOR:
                                    FileState =  m_oEnv.GetResource(90872);
                                    bSwitchEnabled = true;
                                    break;

                                case FIRMWAREAPPLICATIONSECTOR:
                                    FileState = m_oEnv.GetResource(90873);
                                    bSwitchEnabled = true;
                                    break;

                                case FIRMWARECONFSECTOR:
                                    FileState = m_oEnv.GetResource(90874);
                                    break;

                                case GFXCOMPONENTS:
                                    FileState = m_oEnv.GetResource(90875);
                                    bSwitchEnabled = true;
                                    break;
                                case DEVICEUSEROFFSET:
                                    FileState = m_oEnv.GetResource(90876);
                                    break;

                                default:
                                    FileState = m_oEnv.GetResource(90877);
                                    break;
                            }

                            // Four unsigned shorts are joined into the version text below; for
                            // example, 3, 2, 0 and 17 become 3.2.0.17.
                            iOffsetTemp = oMessageRules.GetUnSignedShort( ref nPanelMajor,iOffsetTemp);
                            iOffsetTemp = oMessageRules.GetUnSignedShort( ref nPanelMinor,iOffsetTemp);
                            iOffsetTemp = oMessageRules.GetUnSignedShort( ref nPanelRevision,iOffsetTemp);
                            iOffsetTemp = oMessageRules.GetUnSignedShort( ref nBuildNumber,iOffsetTemp);


                            iOffsetTemp = oMessageRules.GetTimeDate( ref myBackUpTime, iOffsetTemp, true);
                            CBackUpTime = myBackUpTime.ToString(DateTimeFormat);
                            // The base date in local format marks an unset backup time, which is
                            // shown blank.
                            string BackT = BRATEZA.PanelConfig.CommunicationCommon.CMessageRules.m_oBaseDateTime.ToLocalTime().ToString(DateTimeFormat);
                            if(CBackUpTime == BackT)
                            {
                                CBackUpTime = "";
                            }


                            iOffsetTemp = oMessageRules.GetTimeDate( ref myRestoreDateTime, iOffsetTemp , true);
                            
                            // A restore year beyond the current year is treated as unset before
                            // the base-date check is made.
                            if(myRestoreDateTime.Year > oCurrentTime.Year)
                            {
                                CRestoreDateTime = "";
                            }
                            else
                            {
                                CRestoreDateTime = myRestoreDateTime.ToString(DateTimeFormat);
							
                                string RestT = BRATEZA.PanelConfig.CommunicationCommon.CMessageRules.m_oBaseDateTime.ToLocalTime().ToString(DateTimeFormat);
                                if(CRestoreDateTime == RestT)
                                {
                                    CRestoreDateTime = "";
                                }
                            }

                            // The version code and size are unsigned longs, followed by the file
                            // name and a final byte. That final byte, not the first index byte,
                            // fills the first column.
                            iOffsetTemp = oMessageRules.GetUnSignedLong( ref mVerCode, iOffsetTemp);
                            iOffsetTemp = oMessageRules.GetUnSignedLong( ref SizeUsed, iOffsetTemp);
                            iOffsetTemp = oMessageRules.GetString( ref FileName, iOffsetTemp);
                            iOffsetTemp = oMessageRules.GetByte(ref Break,iOffsetTemp);

                            Version = nPanelMajor.ToString() + "." + nPanelMinor.ToString() + "." + nPanelRevision.ToString() + "." + nBuildNumber.ToString();

                            // Column order: final byte, label, version, backup time, restore time,
                            // hex version code, size text, file name, switch flag.
                            oFirmWareData.Rows.Add(new object[]{Break.ToString(),FileState,Version, CBackUpTime, CRestoreDateTime,oMessageRules.ConvertToHex(mVerCode, true, true), oMessageRules.ConvertToSize( SizeUsed, false, true),FileName,bSwitchEnabled});
                        }
                        catch
                        {
                            // Any exception, not only index errors, ends decoding. The partial
                            // record is dropped and earlier rows remain.
                            break;
                        }
                    }

                    // Whether or not switch-config mode is on, a set success delegate receives the
                    // table. Only without one does the panel view show it.
                    if( m_bCalledFromSwitchConfig == true )
                    {
                        if( OnSuccessDelegate != null){
                            OnSuccessDelegate(this, oFirmWareData);
                        }
                    }
                    else if( OnSuccessDelegate != null){
                        OnSuccessDelegate(this, oFirmWareData);
                    }
                    else
                    {
                        // The table is shown even when it has no rows, since no row count is
                        // checked on this path.
                        m_oPanelView.ExternShowDataTable( oFirmWareData, "Following are the firmware information found in the panel" );
                    }
                }
            }
            return bProcessed;
        }

        /// <summary>
        /// Convert this object to string
        /// </summary>
        /// <returns>
        /// String
        /// </returns>
        public override string ToString()
        {
        	return m_oEnv.GetResource(10344);
        }
    #endregion
    }
}
