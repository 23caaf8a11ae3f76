using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
	/// <summary>
	/// Class to encapsulate all the auto-detection functionality in a single class.
	/// </summary>
	public class CAutodetection
	{
		// Private constants

		/// <summary>
		/// Offsets, from within the message (after removing header and trailer data).
		/// </summary>
		private enum MessageOffsets : byte
		{
			ElmentCounter = 0,
			NumberOfSensorFound = 1,
			NumberOfSensorsProcessed = 2,
			BusType = 3,
			HWtype = 4,
			LastElement = 5,
			ErrorCP1 = 6,
			ErrorCP2 = 7,
			ElementInfo = 8,
		}

		/// <summary>
		/// Offsets into element information structure.
		/// </summary>
		private enum ElementInfoOffsets : byte
		{
			CommAddr = 0,
			Type = 1,
			SubType = 2,
			BackPointer = 3,
			Branch = 4,
			ErrorId = 5,
			Current = 6,
		}
		private const byte ELEMENT_INFO_SIZE = 7;
		// Private members

		/// <summary>
		/// Environment object with all table and delegate instances.
		/// </summary>
		private CEnvironmentClass m_oEnv = null;

		/// <summary>
		/// Reference to the LSN module whose autodetection is in process.
		/// </summary>
		private CTreeNode m_oLsnModule = null;

		/// <summary>
		/// List with the flat structure with the detected nodes.
		/// </summary>
		private ArrayList m_oEltInfoList = null;

		/// <summary>
		/// Number of items (elements) received from the message..
		/// </summary>
		public byte m_byElementCounter = 0;

		/// <summary>
		/// Number of items (elements) received so far.
		/// </summary>
		private byte m_byNumberOfSensorsInfoReceived = 0;

		/// <summary>
		/// Number of sensors and elements total found.
		/// </summary>
		public byte m_byNumberOfSensorsFound = 0;
		/// <summary>
		/// Number of sensors and elements so far processed.
		/// </summary>
		public byte m_byNumberOfSensorsProcessed = 0;
		/// <summary>
		/// Number of sensors with errors.
		/// </summary>
		private byte m_byNumberOfSensorsWithError = 0;

		/// <summary>
		/// The LSN bus type.
		/// </summary>
		private byte m_byBusType = 0;

		/// <summary>
		/// The hardware type (LSN300 or LSN1500).
		/// </summary>
		private byte m_byHWType = 0;

		/// <summary>
		/// Error indicator byte 1 from DPE.
		/// </summary>
		private byte m_byErrorCP1 = 0;

		/// <summary>
		/// Error indicator byte 2 from DPE.
		/// </summary>
		private byte m_byErrorCP2 = 0;

		/// <summary>
		/// Address of the last element in the LSN bus.
		/// </summary>
		private byte m_byLastElement = 0;

		/// <summary>
		/// Variable to keep count of the auto-detection data that has been processed.
		/// Used for notifying progress bar.
		/// </summary>
		private float m_fEltAdded = 0;

		/// <summary>
		/// Will autodetection allow for missing element to continue building the tree.
		/// </summary>
		private bool m_bCanCompleteProcessing = true;

		/// <summary>
		/// Panel window reference.
		/// </summary>
		private CGenericFrmPanelView m_oGenericFrmPanelView = null;

		/// <summary>
		/// reference to the NAK message processor.
		/// </summary>
		private CAutoDetectionMsgs m_oMsgProcessor = null;

		/// <summary>
		/// Request message sequency number.
		/// </summary>
		private byte m_byMsgSeqNumber = 0;

		// Protected members.

		/// <summary>
		/// A list to maintain node id with respect to node object.
		/// Used to build parent-child relationship.
		/// </summary>
		protected SortedList m_oNodeNodeIdMap = null;

		/// <summary>
		/// List that maintains node parents for a receive autodetection element/sensor.
		/// </summary>
		protected ArrayList m_oParentList = null;

		/// <summary>
		/// List that maintains node (leaf) for a receive autodetection element/sensor.
		/// </summary>
		protected ArrayList m_oNodeList = null;

		/// <summary>
		/// List that maintains the error descriptions.
		/// </summary>
		protected ArrayList m_oErrorMessages = null;

		/// <summary>
		/// List that maintains error descriptions that will be shown in the progress form.
		/// </summary>
		private DataTable m_oErrorData = null;

		// Constructor

		/// <summary>
		/// PUBLIC Constructor
		/// Constructs a CAutodetection object
		/// </summary>
		public CAutodetection(CEnvironmentClass oEnv, CTreeNode oLsnNode, CAutoDetectionMsgs oADMessagePrsr, byte byMessageSequence) 
		{
			m_oEnv = oEnv;
			m_oLsnModule = oLsnNode;
			m_oEltInfoList = new ArrayList();
			m_oGenericFrmPanelView = (CGenericFrmPanelView)m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey);
			m_byMsgSeqNumber = byMessageSequence;
			m_oMsgProcessor = oADMessagePrsr;

			m_oNodeNodeIdMap = new SortedList();
			m_oParentList = new ArrayList();
			m_oNodeList = new ArrayList();
			m_oErrorMessages = new ArrayList();
			m_oErrorData = new DataTable(m_oEnv.GetResource(10386) + " " + oLsnNode.m_sDisplayName);
			m_oErrorData.Columns.Add(m_oEnv.GetResource(90830));
			m_oErrorData.Columns.Add(m_oEnv.GetResource(90831));
			m_oErrorData.Columns.Add(m_oEnv.GetResource(90832));
			if (oLsnNode.GetNodeName() == CMagicPanelNodeNames.Lsn300Module)
			{
				m_byHWType = 8;
			}
			else
			{
				m_byHWType = 9;
			}
		}

		/// <summary>
		/// Completes the autodetection , updates the configuration.
		/// </summary>
		public void CompleteAutodetection()
		{
			// First check if this type of module is allowed in the slot.
			if (CheckForModuleChange(m_byHWType))
			{
				OnProcessReplyCompletion();
			}
			else
			{
				m_oErrorData.Rows.Add(new object[] { "--", m_oLsnModule.m_sDisplayName, m_oEnv.GetResource(10384) } );
				m_oErrorMessages.Add(m_oLsnModule.m_sDisplayName + ":" + m_oEnv.GetResource(10384));
				m_oMsgProcessor.OnProcessReplyCompletion(this, m_byMsgSeqNumber);
			}
		}

		/// <summary>
		/// Gets LSNModule..
		/// </summary>
		public CTreeNode LsnModule
		{
			get{ return m_oLsnModule; }

		}

		/// <summary>
		/// Gets a value indicator if the autodetection can continue when sensors are missing.
		/// </summary>
		public bool CanContinue
		{
			get { return m_bCanCompleteProcessing; }
		}

		/// <summary>
		/// Gets the sequence number under which the request something was originally sent out.
		/// </summary>
		public byte MessageSequenceNumber
		{
			get { return m_byMsgSeqNumber; }
		}

		/// <summary>
		/// Gets the error table.
		/// </summary>
		public DataTable ErrorTable
		{
			get { return m_oErrorData; }
		}

		/// <summary>
		/// Gets the key name used for the node id.
		/// </summary>
		public static string NodeIDUsedToCreate
		{
			get { return "NodeIDUsedToCreate"; }
		}

		/// <summary>
		/// Gets the error messages list.
		/// </summary>
		public ArrayList ErrorList
		{
			get { return this.m_oErrorMessages; }
		}

		/// <summary>
		/// Cancels the auto-dection process.
		/// </summary>
		internal void CancelAutodetection()
		{
			m_oMsgProcessor.CancelAutoDetection(this.m_byMsgSeqNumber, this);
		}

		public static void DeleteLSNBus(CTreeNode oLSNModule, CGenericFrmPanelView oGenericPanelView)
		{
			CTreeNode oLsnBus = null;

			int icount = 0;
			while (icount < oLSNModule.m_oSubNodes.Count)
			{
				try
				{
					oLsnBus = (CTreeNode) oLSNModule.m_oSubNodes[icount];
					if (oLsnBus.GetNodeName() == CMagicPanelNodeNames.LsnBus)
					{
		 				oGenericPanelView.ExternDeleteNode(oLsnBus);
					}
					else 
					{
						icount++;
					}
				}
				catch
				{
					icount++;
				}
			}
		}

		/// <summary>
		/// Checks if auto-detection message was proper and processes the data only if it was proper.
		/// </summary>
		/// <param name="oMessageRules">The received message-rules object.</param>
		/// <param name="iOffset">Offset at which the actualy data starts in the above parameter.</param>
		public bool CheckAndStoreMsg(CMessageRules oMessageRules, int iOffset)
		{
			try
			{
				// Bytes before ElementInfo form a fixed header of eight bytes at iOffset, so
				// iOffset + ElementInfo (8) must lie inside m_oMessage or the indexing throws and
				// the catch below reports the reply as failed.
				byte byCurElementCount = (byte) oMessageRules.MessageObject.m_oMessage[iOffset + (int)MessageOffsets.ElmentCounter];
				m_byNumberOfSensorsFound = (byte) oMessageRules.MessageObject.m_oMessage[iOffset + (int)MessageOffsets.NumberOfSensorFound];
				m_byNumberOfSensorsProcessed = (byte) oMessageRules.MessageObject.m_oMessage[iOffset + (int)MessageOffsets.NumberOfSensorsProcessed];

				// The counter adds up across replies and wraps silently past 255 because it is a
				// byte.
				m_byElementCounter += byCurElementCount;
				// The sensor counter is re-initialised on every reply, including empty ones,
				// before the zero-count early return.
				CSensorCounter.Init(this.m_oEnv);
				// if no elements, simply return true to let parent logic move to the next.
				if (byCurElementCount == 0)
				{
					// By pass this and confirm the other address.
					return true;
				}

				// A reply claiming more sensors processed than found is treated as corrupt and
				// reported through the catch block, not silently accepted.
				if (m_byNumberOfSensorsFound < m_byNumberOfSensorsProcessed)
				{
					throw new Exception(m_oEnv.GetResource(10373));
				}

				// Get message contents.
				byte byBusType = (byte) oMessageRules.MessageObject.m_oMessage[iOffset + (int)MessageOffsets.BusType];
				// The reply's hardware type must match the type fixed in the constructor from the
				// module node name (8 for LSN300, otherwise 9), so a reply for the other module
				// kind is rejected.
				byte byHWtype = (byte) oMessageRules.MessageObject.m_oMessage[iOffset + (int)MessageOffsets.HWtype];
				byte byLastElement = (byte) oMessageRules.MessageObject.m_oMessage[iOffset + (int)MessageOffsets.LastElement];
				byte byErrCP1 = (byte) oMessageRules.MessageObject.m_oMessage[iOffset + (int)MessageOffsets.ErrorCP1];
				byte byErrCP2 = (byte) oMessageRules.MessageObject.m_oMessage[iOffset + (int)MessageOffsets.ErrorCP2];

				// Last element, connection-point errors and bus type are overwritten by every
				// non-empty reply, so only the values from the last reply survive into
				// OnProcessReplyCompletion.
				m_byLastElement = byLastElement;
				m_byErrorCP1 = byErrCP1;
				m_byErrorCP2 = byErrCP2;
				// Store bus type 
				m_byBusType = byBusType;

				// First check data validity.
				if (m_byHWType != byHWtype)
				{
					throw new Exception(m_oEnv.GetResource(10374));
				}

				// store the rest of the information in temp array list.
				if (iOffset + (int)MessageOffsets.ElementInfo < oMessageRules.MessageObject.MessageHeader.Length)
				{
					// Everything from ElementInfo to the end of the header length is taken as
					// element records; e.g. header length 30 with iOffset 1 gives 30 - 1 - 8 = 21
					// bytes, that is three seven-byte records.
					int iRange = (oMessageRules.MessageObject.MessageHeader.Length - iOffset - (int)MessageOffsets.ElementInfo);
					// Records are appended in arrival order; later parsing walks this flat list in
					// steps of ELEMENT_INFO_SIZE, so a count that is not a multiple of seven
					// misaligns every following record.
					m_oEltInfoList.AddRange(oMessageRules.MessageObject.m_oMessage.GetRange(iOffset + (int)MessageOffsets.ElementInfo, iRange));
					// increment the counter.
					m_byNumberOfSensorsInfoReceived += (byte)(iRange / ELEMENT_INFO_SIZE);
				}
				return true;
			}
			catch( Exception e )
			{
				// On any failure the row and message are added and the processor status becomes
				// unsuccessful; the caller sees only the false return, not the exception.
				m_oErrorData.Rows.Add(new object[] { "--", m_oLsnModule.m_sDisplayName, e.Message + "\n\n" + m_oEnv.GetResource(10364) } );
				m_oErrorMessages.Add(m_oLsnModule.m_sDisplayName + ":" + e.Message + "." + m_oEnv.GetResource(10364));
				m_oMsgProcessor.Status = MessageProcessorCompletionStatus.UNSUCESSFULL_WITH_ERRORS;
				return false;
			}
		}

		/// <summary>
		/// Processes the auto-detection information received.
		/// </summary>
		public bool OnProcessReplyCompletion()
		{
		try
		{
			/* CAUTION: CHANGED THIS LOGIC AFTER V2. IN V2 LSNNof1000 WAS ALSO CUM BUS.
			 *  BUT IN V3 A LSNNof1000 DIRECTLY UNDER THE HWupgrader and vice versa was not allowed.
			 *  Since cum. bus sensors are auto-detected, if you create a default tree without any sensors
			 *  under LSNNof1000 then not all elements will be autodteced, since cum-3 is still
			 *  valid. To over come that problem with minimal impact, I have made this change
			 *  and automatically insert a LSNbus for sensors on LSN1000. */
			// First update the connection point error messages.
			UpdateConnectionPointErrors();
			// Integer division: fewer than six records adds nothing, e.g. 13 records adds 2 to the
			// progress value.
			m_fEltAdded += (m_byNumberOfSensorsInfoReceived / 6);
			if (m_oLsnModule != null && m_oEltInfoList != null)
			{
				CExtendedHelperClass oHelper = new CExtendedHelperClass();

				int count;

				// Each step reads seven entries starting at count, so a trailing partial record
				// throws an out-of-range error that the outer catch reports.
				for (count = 0; count < m_oEltInfoList.Count; count += ELEMENT_INFO_SIZE)
				{
				
					string strPropName = null;
					string strPropValue = null;
					string strNodeName = null;
					byte byNodeID = 0;

					// Pass on the element information for processing.
					byte[] data = new byte[ELEMENT_INFO_SIZE];
					data[(int)ElementInfoOffsets.CommAddr] = (byte) m_oEltInfoList[count + (int)ElementInfoOffsets.CommAddr];
					data[(int)ElementInfoOffsets.Type] = (byte) m_oEltInfoList[count + (int)ElementInfoOffsets.Type];
					data[(int)ElementInfoOffsets.SubType] = (byte) m_oEltInfoList[count + (int)ElementInfoOffsets.SubType];
					data[(int)ElementInfoOffsets.BackPointer] = (byte) m_oEltInfoList[count + (int)ElementInfoOffsets.BackPointer];
					data[(int)ElementInfoOffsets.Branch] = (byte) m_oEltInfoList[count + (int)ElementInfoOffsets.Branch];
					data[(int)ElementInfoOffsets.ErrorId] = (byte) m_oEltInfoList[count + (int)ElementInfoOffsets.ErrorId];
					data[(int)ElementInfoOffsets.Current] = (byte) m_oEltInfoList[count + (int)ElementInfoOffsets.Current];

					CTreeNode oNewNode = null;
					ProcessPacket(data, ref strPropName, ref strPropValue, ref strNodeName, ref byNodeID);
					if (strNodeName != null)
					{
						if (strPropName != null && strPropValue != null)
						{
							oNewNode = CreateNode(strNodeName, new string[]{ strPropName }, new string[]{ strPropValue }, byNodeID);
						}
						else
						{
							oNewNode = CreateNode(strNodeName, null, null, byNodeID);
						}

						// The key is the communication address as a boxed byte; a second record
						// with the same address makes SortedList.Add throw, aborting the whole
						// tree build.
						m_oNodeNodeIdMap.Add(m_oEltInfoList[count + (int)ElementInfoOffsets.CommAddr], oNewNode);
					}
					else
					{
						// Addresses that yield no node are still mapped to null so later lookups
						// see the address as known and do not create a bus for it.
						m_oNodeNodeIdMap.Add(m_oEltInfoList[count + (int)ElementInfoOffsets.CommAddr], null);
					}
				}
				// Take care of module type here and bus property.
				m_oLsnModule = SetLSNModuleProperty(m_byHWType, m_byBusType, m_byLastElement, m_oLsnModule);
				if (m_byLastElement > 0 && m_byLastElement < 255)
				{
					// This lookup keys with a byte, matching the boxed byte keys used by Add; an
					// int key would compare against a different type in the SortedList.
					CTreeNode oLSNBus = (CTreeNode)(m_oNodeNodeIdMap[(byte)m_byLastElement]);
				}
				// Now arrange the parent child relationship.
				ArrangeParentChild();
				m_fEltAdded += (m_byNumberOfSensorsInfoReceived / 6);
			}
			// Finally update the configuration.
			UpdateConfiguration(m_oLsnModule, m_oNodeList, m_oParentList, m_oNodeNodeIdMap);
			return true;
		}
		catch ( Exception e ) 
		{
			m_oErrorData.Rows.Add(new object[] { "--", m_oLsnModule.m_sDisplayName, e.Message + "\n" + m_oEnv.GetResource(10371) } );
			m_oErrorMessages.Add(m_oLsnModule.m_sDisplayName + ":" + e.Message + "." + m_oEnv.GetResource(10371));
			m_oMsgProcessor.Status = MessageProcessorCompletionStatus.UNSUCESSFULL_WITH_ERRORS;
			// The processor is told of completion here too, because the normal call inside
			// UpdateConfiguration is skipped when an exception occurs earlier.
			m_oMsgProcessor.OnProcessReplyCompletion(this, m_byMsgSeqNumber);
			// do not throw this as an exception, the logic will still complete.
			return false;
		}
		}

		private void UpdateConnectionPointErrors()
		{
			string sCP = m_oEnv.GetResource(90838);
			// first lets build an array with both error bytes. Easier to iterate later.
			byte[] arrErrors = new byte[] { m_byErrorCP1, m_byErrorCP2 };
			for (int i=0; i < arrErrors.Length; i++)
			{
				sCP = m_oEnv.GetResource(90838) + " " + (i+1).ToString();
				byte byError = arrErrors[i];
				switch ( byError )
				{
					case 0 :
						// no error
						continue;
					case 1 :
						// open loop
						m_oErrorData.Rows.Add(new object[] { "--", sCP, m_oEnv.GetResource(10377) } );
						m_oErrorMessages.Add(sCP + ":" + m_oEnv.GetResource(10377));
						// Each warning only upgrades a clean success; an existing warning or error
						// status is never lowered.
						if(m_oMsgProcessor.Status == MessageProcessorCompletionStatus.SUCCESSFULLY_COMPLETED)
						{
							m_oMsgProcessor.Status = MessageProcessorCompletionStatus.SUCCESSFULLY_COMPLETED_WITH_WARNING;
						}
						break;
					case 3 :
						// short loop
						m_oErrorData.Rows.Add(new object[] { "--", sCP, m_oEnv.GetResource(10378) } );
						m_oErrorMessages.Add(sCP + ":" + m_oEnv.GetResource(10378));
						if(m_oMsgProcessor.Status == MessageProcessorCompletionStatus.SUCCESSFULLY_COMPLETED)
						{
							m_oMsgProcessor.Status = MessageProcessorCompletionStatus.SUCCESSFULLY_COMPLETED_WITH_WARNING;
						}
						break;
					case 4 :
						// shorted and grounded
						m_oErrorData.Rows.Add(new object[] { "--", sCP, m_oEnv.GetResource(10379) } );
						m_oErrorMessages.Add(sCP + ":" + m_oEnv.GetResource(10379));
						if(m_oMsgProcessor.Status == MessageProcessorCompletionStatus.SUCCESSFULLY_COMPLETED)
						{
							m_oMsgProcessor.Status = MessageProcessorCompletionStatus.SUCCESSFULLY_COMPLETED_WITH_WARNING;
						}
						break;
				// Code 5 and any unlisted code (including 2) report the same text and the same
				// status change.
				case 5 :
					// internal error
					m_oErrorData.Rows.Add(new object[] { "--", sCP, m_oEnv.GetResource(10385) } );
					m_oErrorMessages.Add(sCP + ":" + m_oEnv.GetResource(10385));
					if(m_oMsgProcessor.Status == MessageProcessorCompletionStatus.SUCCESSFULLY_COMPLETED)
					{
						m_oMsgProcessor.Status = MessageProcessorCompletionStatus.SUCCESSFULLY_COMPLETED_WITH_WARNING;
					}
					break;
					default :
						m_oErrorData.Rows.Add(new object[] { "--", sCP, m_oEnv.GetResource(10385) } );
						m_oErrorMessages.Add(sCP + ":" + m_oEnv.GetResource(10385));
						if(m_oMsgProcessor.Status == MessageProcessorCompletionStatus.SUCCESSFULLY_COMPLETED)
						{
							m_oMsgProcessor.Status = MessageProcessorCompletionStatus.SUCCESSFULLY_COMPLETED_WITH_WARNING;
						}
						break;
				}
			}
		}
		/// <summary>
		/// Processes any error data and comes up with the proper node name and, if any properties needs to be set.
		/// </summary>
		/// <param name="nodeData"></param>
		/// <returns></returns>
		private bool ProcessPacket(byte[] nodeData, ref string sPropName, ref string sPropValue, ref string sNodeName, ref byte byNodeID)
		{
			// Type 16 means the real kind is in the subtype; subtype 0 with type 16 leaves the
			// node name unresolved.
			if (nodeData[(int)ElementInfoOffsets.Type] != 16)
			{
				sNodeName = NodeNamesNodeId.GetNodeName(nodeData[(int)ElementInfoOffsets.Type]);
				byNodeID = nodeData[(int)ElementInfoOffsets.Type];
			}
			else if (nodeData[(int)ElementInfoOffsets.SubType] != 0)
			{
				// type is OTHER, get the info from Subtype.
				sNodeName = NodeNamesNodeId.GetNodeNameSubType(nodeData[(int)ElementInfoOffsets.SubType]);
				byNodeID = nodeData[(int)ElementInfoOffsets.SubType];
			}

			if (sNodeName == null)
			{
				// An unresolved record whose address is 0 or 255 and whose back pointer equals its
				// own address is taken as a bus root, and the method returns before the property
				// and error handling below.
				if (   nodeData[(int)ElementInfoOffsets.CommAddr] == 0
					|| nodeData[(int)ElementInfoOffsets.CommAddr] == 255 )
				{
					if (nodeData[(int)ElementInfoOffsets.CommAddr] == nodeData[(int)ElementInfoOffsets.BackPointer])
					{
						sNodeName = CMagicPanelNodeNames.LsnBus;
						return true;
					}
				}
			}

			// We have a node name to create now check for specific properties.
			if (sNodeName != null && 
				((CDefaultNode)m_oEnv.m_oDefaultNodesTable[sNodeName]).IsType(CMagicPanelNodeNames.AllSensors))
			{
				// must be a sensor. set the communications address property.
				sPropName = m_oEnv.GetResource(20011);
				sPropValue = nodeData[(int)ElementInfoOffsets.CommAddr].ToString();
			}
			else if (sNodeName == CMagicPanelNodeNames.LsnBus)
			{
				sPropName = m_oEnv.GetResource(20044);
				sPropValue = nodeData[(int)ElementInfoOffsets.CommAddr].ToString();
			}

			// The return value of this call is passed back, but OnProcessReplyCompletion ignores
			// it and decides only on sNodeName.
			bool bProceed = ProcessElementsErrors(sNodeName, nodeData);
			return bProceed;
		}

		private bool ProcessElementsErrors(string sNodeName, byte[] nodeData)
		{
			byte byError = nodeData[(int)ElementInfoOffsets.ErrorId];
			byte byElementAddress = nodeData[(int)ElementInfoOffsets.CommAddr];
			bool bCreateNode = true;
			string strElementName = "--";

		    if (sNodeName != null)
			{
				CDefaultNode oDefNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[sNodeName];
				if (oDefNode != null)
				{
					strElementName = oDefNode.m_sDefaultDisplayName;
				}
				// An element recognised only as unknown still gets a node created, but an error
				// row is recorded for it.
				if (sNodeName == "UNKNOWN_ELEMENT")
				{
					DataRowCollection rows1 = m_oErrorData.Rows;
					object[] objs1 = { byElementAddress, strElementName, m_oEnv.GetResource(10380) }; 
					rows1.Add(objs1);
					m_oErrorMessages.Add(byElementAddress + "/" + strElementName + " : " + m_oEnv.GetResource(10380));
				}
			}
			else if (nodeData[(int)ElementInfoOffsets.Type] == 255 ||
				sNodeName == "UNKNOWN_ELEMENT")
			{
				DataRowCollection rows1 = m_oErrorData.Rows;
				object[] objs1 = { byElementAddress, strElementName, m_oEnv.GetResource(10380) }; 
				rows1.Add(objs1);
				m_oErrorMessages.Add(byElementAddress + "/" + strElementName + " : " + m_oEnv.GetResource(10380));
				if (nodeData[(int)ElementInfoOffsets.Type] == 255)
				{
					// Type 255 marks an element whose record could not be read, so no node is
					// built for it.
					m_byNumberOfSensorsWithError++;
					bCreateNode = false;
				}
			}
			else
			{
				DataRowCollection rows = m_oErrorData.Rows;
				object[] objs = { byElementAddress, strElementName, m_oEnv.GetResource(10381) }; 
				rows.Add(objs);
				m_oErrorMessages.Add(byElementAddress + "/" + strElementName + " : " + m_oEnv.GetResource(10381));
				m_byNumberOfSensorsWithError++;
				bCreateNode = false;
			}
				
			// Check if an error id is specified.
			switch (byError)
			{
				case 0:
					// no error
					if (bCreateNode)
					{
						return true;
					}
					return false;
				case 1:
					// backpointer mismatch
					DataRowCollection rows2 = m_oErrorData.Rows;
					object[] objs2 = { byElementAddress, strElementName, m_oEnv.GetResource(10382) }; 
					rows2.Add(objs2);
					m_oErrorMessages.Add(byElementAddress + "/" + strElementName + " : " + m_oEnv.GetResource(10382));
					m_byNumberOfSensorsWithError++;
					if (bCreateNode)
					{
						return true;
					}
					return false;
				case 2:
					// no backpointer element
					DataRowCollection rows3 = m_oErrorData.Rows;
					object[] objs3 = { byElementAddress, strElementName, m_oEnv.GetResource(10383) }; 
					rows3.Add(objs3);
					m_oErrorMessages.Add(byElementAddress + "/" + strElementName + " : " + m_oEnv.GetResource(10383));
					m_byNumberOfSensorsWithError++;
					if (bCreateNode)
					{
						return true;
					}
					return false;
				default:
					// assume a default error has occured.
					DataRowCollection rows4 = m_oErrorData.Rows;
					object[] objs4 = { byElementAddress, strElementName, m_oEnv.GetResource(10385) }; 
					rows4.Add(objs4);
					m_oErrorMessages.Add(byElementAddress + "/" + strElementName + " : " + m_oEnv.GetResource(10385));
					m_byNumberOfSensorsWithError++;
					if (bCreateNode)
					{
						return true;
					}
					return false;
			}
		}

		private CTreeNode CreateNode(string sNodeName, string[] oPropNames, string[] oPropValues, byte byNodeID)
		{
			int i;
			CTreeNode oNode = null;
			CAddition oAddition = (CAddition) m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);

			CDefaultNode oDefNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[sNodeName];

			if (oDefNode != null)
			{
				CTreeNode oNewNode = new CTreeNode(oDefNode);
				// Both arrays must be given together; passing only one makes the Length comparison
				// dereference null.
				if (oPropNames != null || oPropValues != null)
				{
					if (oPropNames.Length == oPropValues.Length)
					{
						for (int iCtr = 0; iCtr < oPropNames.Length; iCtr++)
						{
							oNewNode.SetPropertyValue(oPropNames[iCtr].ToString(), oPropValues[iCtr].ToString());
						}
					}
				}
				// Default sub nodes are created first, so the NBK100 and RLHVI code below can
				// reach outputs and inputs by index 0 and 1.
				oAddition.AddSubNodes(oNewNode, null);
				// Reset the addresses of all sub nodes that are not sensors.
				for(i=0; i<oNewNode.m_iNoOfSubNodes; i++)
				{
					oNode = oNewNode.GetNode(i);
					if (!oNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors))
					{
						// Non-sensor children are reset to address 0 so that the defaults from
						// AddSubNodes do not clash with the detected addresses.
						oNode.SetPropertyValue(m_oEnv.GetResource(20005), "0"); 
						oNode.SetPropertyValue(m_oEnv.GetResource(20012), "0"); 
					}
				}
				// Set any properties for those elements which cannot determine a node in auto-detection.
				try
				{
					/* Handling Node specific properties. */
					if (oNewNode.GetNodeName() == "NBK100" )
					{
						// Set sensor type of NBK to appropriate type.
						String sPropName = m_oEnv.GetResource(61403); 
					    CTreeNode oOutputOne = oNewNode.GetNode(0);
						CTreeNode oOutputTwo = oNewNode.GetNode(1);
						// For NBK100, IDs 32 to 35 encode the current/voltage mode of its two
						// outputs; any other ID leaves the defaults.
						switch (byNodeID)
						{
							
							case 32:
								oOutputOne.SetPropertyValue(sPropName, "DM_CURRENT");
								oOutputTwo.SetPropertyValue(sPropName, "DM_CURRENT");
								break;
							case 33:
								oOutputOne.SetPropertyValue(sPropName, "DM_VOLTAGE");
								oOutputTwo.SetPropertyValue(sPropName, "DM_CURRENT");
								break;
							case 34:
								oOutputOne.SetPropertyValue(sPropName, "DM_CURRENT");
								oOutputTwo.SetPropertyValue(sPropName, "DM_VOLTAGE");
								break;
							case 35:
								oOutputOne.SetPropertyValue(sPropName, "DM_VOLTAGE");
								oOutputTwo.SetPropertyValue(sPropName, "DM_VOLTAGE");
								break;
						}
					}
					else if (oNewNode.GetNodeName() == "RLHVI" )
					{
						if (byNodeID == 26)
						{
							// set the slectimvity info to be the correct one
							CTreeNode oInputOne = oNewNode.GetNode(0);
							CTreeNode oInputTwo = oNewNode.GetNode(1);
							String sPropName = m_oEnv.GetResource(20010); 			
							oInputOne.SetPropertyValue(sPropName, "MP_SI_HVAC");
							oInputTwo.SetPropertyValue(sPropName, "MP_SI_HVAC");
						}
					}
				}
				catch (Exception)
				{
				}
				return oNewNode;
			}
			return null;
		}

		private void ArrangeParentChild()
		{
			try
			{
				CAddition oAddition = (CAddition) m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
				CDependencyManager oDM = (CDependencyManager) m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
				CMagicPanelSpecificHelperClass magicPanelHelper = new CMagicPanelSpecificHelperClass();
				// For this we need to use m_oEltInfoList.
				// Build the data struncture.
				m_oNodeList.Clear();
				m_oParentList.Clear();

				// First check if any LSNBus needs to be inserter.
				for (int i=0; i<m_oEltInfoList.Count; i+= ELEMENT_INFO_SIZE)
				{
					// CommAddr 0 is for LSN Bus, product of LSnNof1000, so only sensors will contain 255.
					if ((byte)m_oEltInfoList[i + (byte)ElementInfoOffsets.BackPointer] == 0 ||
						 (byte)m_oEltInfoList[i + (byte)ElementInfoOffsets.BackPointer] == 255)
					{
						if (!m_oNodeNodeIdMap.Contains(m_oEltInfoList[i + (byte)ElementInfoOffsets.BackPointer]))
						{
							int iPos = 0;
							byte byLSNtoBe = 1;
							// must be LSNbus
							if ((byte)m_oEltInfoList[i + (byte)ElementInfoOffsets.BackPointer] == 255)
							{
								// Bus type property 1 goes with root 0 and 2 with root 255.
								byLSNtoBe = 2;
							}
							CTreeNode oNew = CreateNode(CMagicPanelNodeNames.LsnBus, null, null, 0);
							oNew.m_oParent = m_oLsnModule;
							// Set bus type.
							try
							{
								String strPropName = m_oEnv.GetResource(20016); 
								oNew.SetPropertyValue(strPropName, byLSNtoBe.ToString());
							}
							catch (Exception)
							{
							}
							iPos = oAddition.AdjustInsertPosition(iPos, true, m_oLsnModule, oNew, true, DragDropEffects.None);
							// The module is given the new bus at the adjusted position, or
							// appended when that position is past the last child.
							if (iPos >= m_oLsnModule.m_iNoOfSubNodes )
							{
								m_oLsnModule.AddNode(oNew);
							}
							else
							{
								m_oLsnModule.AddNode(oNew, iPos);
							}
							// insert into the Node Id table.
							m_oNodeNodeIdMap.Add(m_oEltInfoList[i + (byte)ElementInfoOffsets.BackPointer], oNew);
						}
					}
				}
				
				// Arrange parent child.
				int iTemp = 0;
				string strLSNType = magicPanelHelper.GetSaveValue(m_oEnv.GetResource(20080), m_oLsnModule);
				// This is used to chain the LSnBus system together.
				byte byLsnBusOf300 = 0;
				// Chain start points: classic chains begin from root 0 and extended chains from
				// root 255; each is then advanced to the last element attached.
				byte byLsnBusOf1500 = 255;

				// This section allows for adding non-addressable sensors also.
				// iCount is used to maintain the count of nodes processed.
				if (strLSNType == MagicPanelConstants.COtherEnums.LSN_CLASSIC || strLSNType == MagicPanelConstants.COtherEnums.LSN_EXTENDED)
				{
					int iCount = 0;
				
				// The list is cycled through repeatedly, wrapping iTemp back to 0, until iCount
				// passes the list length; an element whose parent appears later in the stream gets
				// placed on a later pass.
				while ( m_oEltInfoList.Count > (iCount + 1) )
				{
					// Need to find nodes in the stream.
					if (iTemp == m_oEltInfoList.Count)
					{
						iTemp = 0;
					}
					// Only indexes that are multiples of seven are addresses here, because iTemp
					// starts at 0 and steps by seven.
					if (m_oNodeNodeIdMap[m_oEltInfoList[iTemp]] != null)
					{
						// Do not insert twice.
						if (!m_oNodeList.Contains(m_oNodeNodeIdMap[m_oEltInfoList[iTemp]]))
						{
							// Add all sensors on the LSN BUS to LSN Module
							// Id = 0 matches any bus id 0, which is for LSN300 - classic
							if ((byte)m_oEltInfoList[iTemp + (byte)ElementInfoOffsets.BackPointer] == byLsnBusOf300 ||
								(byte)m_oEltInfoList[iTemp + (byte)ElementInfoOffsets.BackPointer] == 0)
							{
								m_oNodeList.Add(m_oNodeNodeIdMap[(byte)m_oEltInfoList[iTemp]]);
								// All elements on a classic chain are parented to the root-0 bus,
								// not to the element before them.
								m_oParentList.Add(m_oNodeNodeIdMap[(byte)0]);
								byLsnBusOf300 = (byte)m_oEltInfoList[(byte)iTemp];
								iCount += ELEMENT_INFO_SIZE;
							}
							// Id = 255 matches any bus id 1, which is for LSN1500 - extended
							else if ((byte)m_oEltInfoList[iTemp + (byte)ElementInfoOffsets.BackPointer] == byLsnBusOf1500 ||
								(byte)m_oEltInfoList[iTemp + (byte)ElementInfoOffsets.BackPointer] == 255)
							{
								m_oNodeList.Add(m_oNodeNodeIdMap[(byte)m_oEltInfoList[iTemp]]);
								m_oParentList.Add(m_oNodeNodeIdMap[(byte)255]);
								byLsnBusOf1500 = (byte)m_oEltInfoList[(byte)iTemp];
								iCount += ELEMENT_INFO_SIZE;
							}
							else
							{
								// Elements not on a root are placed under the same parent as their
								// back-pointer element, or dropped if that element has not been
								// placed yet.
								int iFind = m_oNodeList.IndexOf(m_oNodeNodeIdMap[(byte)m_oEltInfoList[iTemp + (byte)ElementInfoOffsets.BackPointer]]);
								if( iFind != -1 )
								{
									// Found last node created.
									CTreeNode nodeTemp = (CTreeNode) m_oParentList[iFind];
									m_oNodeList.Add(m_oNodeNodeIdMap[(byte)m_oEltInfoList[iTemp]]);
									// Add this node in the nodenodelist and patent
									m_oParentList.Add(nodeTemp);
									// yes this element is added, might be inserted in the tree later..
									iCount += ELEMENT_INFO_SIZE;
								}
								else
								{
									// the actual parent in not even identified, ignore this element.
									iCount += ELEMENT_INFO_SIZE;
								}
							}
							// If this sensor has a cumulative bus, add it to the architecture as well.
							if ((byte)m_oEltInfoList[iTemp + (byte)ElementInfoOffsets.Branch] != 0)
							{
								// add the LSNbus of port 3 too.
								m_oNodeList.Add(m_oNodeNodeIdMap[(byte)m_oEltInfoList[iTemp + (byte)ElementInfoOffsets.Branch]]);
								m_oParentList.Add(m_oNodeNodeIdMap[(byte)m_oEltInfoList[iTemp]]);
								// yes this element is added, might be inserted in the tree later..
								iCount += ELEMENT_INFO_SIZE;
							}
						}
					}
					else
					{
						// A comm. element.
						iCount += ELEMENT_INFO_SIZE;
					}
					iTemp += ELEMENT_INFO_SIZE;
				}
				}
				else if (strLSNType == MagicPanelConstants.COtherEnums.LSN_TTAP)
				{
					// dont bother about ID's just arrange them like they appear in teh message received.
					for (int i=0; m_oEltInfoList.Count > i; i+= ELEMENT_INFO_SIZE)
					{
						if (m_oNodeNodeIdMap[m_oEltInfoList[i]] != null)
						{
							m_oNodeList.Add(m_oNodeNodeIdMap[(byte)m_oEltInfoList[i]]);
							// Add this node in the nodenodelist and patent
							m_oParentList.Add(m_oNodeNodeIdMap[(byte)m_oEltInfoList[i + (byte)ElementInfoOffsets.BackPointer]]);
						}
					}
				}
			}
			catch
			{
				// Any failure during arrangement is replaced by one generic message, hiding the
				// original exception.
				throw new Exception(m_oEnv.GetResource(10368));
			}
		}

		private CTreeNode SetLSNModuleProperty(byte byLSNModuleType, byte byLSNBusType, byte byLSNBusTopo, CTreeNode oNode)
		{
			String sValue = null;
			// LSN1500 data on an LSN300 node is fatal, while LSN300 data on an LSN1500 node only
			// records a warning and continues.
			if (byLSNModuleType == CModuleTypes.LSN1500)
			{
				// Throw an error if node is LSN300.
				if(oNode.GetNodeName() == CMagicPanelNodeNames.Lsn300Module)
				{
					throw new Exception(m_oEnv.GetResource(10408));
				}
			}
			else if (byLSNModuleType == CModuleTypes.LSN300)
			{
				if(oNode.GetNodeName() == CMagicPanelNodeNames.Lsn1500Module)
				{
					m_oErrorData.Rows.Add(new object[] { "--", oNode.m_sDisplayName, m_oEnv.GetResource(10408) } );
					m_oErrorMessages.Add(m_oEnv.GetResource(10408));
				}
			}
			else
			{
				throw new Exception(m_oEnv.GetResource(10369));
			}

			sValue = null;
			if (byLSNBusType == CLSNBusType.CLASSIC)
			{
				sValue = MagicPanelConstants.COtherEnums.LSN_CLASSIC;
			}
			else if (byLSNBusType == CLSNBusType.CLASSIC255)
			{
				sValue = MagicPanelConstants.COtherEnums.LSN_EXTENDED;
			}
			else if (byLSNBusType == CLSNBusType.TTAP)
			{
				sValue = MagicPanelConstants.COtherEnums.LSN_TTAP;
			}
			else if (byLSNBusType == CLSNBusType.UNKNOWN)
			{
				throw new Exception(m_oEnv.GetResource(10370));
			}
			else
			{
				throw new Exception(m_oEnv.GetResource(93514));
			}
			oNode.SetPropertyValue(m_oEnv.GetResource(20080), sValue);

			// Set topology
			if (byLSNBusTopo > 0 && byLSNBusTopo < 255)
			{
				oNode.SetPropertyValue(m_oEnv.GetResource(20045), MagicPanelConstants.COtherEnums.TOPOT_LOOP );
			}
			else
			{
				oNode.SetPropertyValue(m_oEnv.GetResource(20045), MagicPanelConstants.COtherEnums.TOPOT_STUB );
			}
			// The raw last-element value is stored regardless of topology.
			oNode.SetPropertyValue(m_oEnv.GetResource(20085), byLSNBusTopo.ToString());
			return oNode;
		}

		private bool CheckForModuleChange(byte byLSNModuleType)
		{
			if (byLSNModuleType == CModuleTypes.LSN1500 && m_oLsnModule.GetNodeName() == CMagicPanelNodeNames.Lsn300Module)
			{
				// Get slot number of LSN300 module.
				CMagicPanelSpecificHelperClass oHelper = new CMagicPanelSpecificHelperClass();
				int iSlotNo = CBasicHelperClass.ConvertToInt(m_oLsnModule.GetPropertyValue(m_oEnv.GetResource(20008)));
				// LSN1500 needs two slots, so an LSN300 node can be turned into one only if the
				// next slot is free; slot number 0 skips the check.
				if (iSlotNo != 0 && oHelper.IsNextSlotOccupied(iSlotNo, m_oLsnModule, m_oEnv))
				{
					// Show error, since LSN1500 takes two slots. The slot below must be empty.
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Called by payload processor if DPE returns a response for normal polling request.
		/// Called when a module is disconnected in the middle of polling.
		/// </summary>
		public void AskUserToContinue()
		{
			// Add warning.
			m_oErrorData.Rows.Add(new object[] { "--", m_oLsnModule.m_sDisplayName, m_oEnv.GetResource(10407) } );
		}

		/// <summary>
		/// Checks if the child can be placed under the parent.
		/// </summary>
		/// <param name="oParent"></param>
		/// <param name="oChild"></param>
		/// <returns></returns>
		private bool CheckIfSensorsPossible(CTreeNode oParent, CTreeNode oChild)
		{
			ArrayList oTempPossible = new ArrayList();
			oParent.m_oDefaultNode.GetAllPossibleSubNodes(oParent, oTempPossible);
			if (oTempPossible.Contains(oChild.m_oDefaultNode))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Write Configuration 
		/// </summary>
		public bool UpdateConfiguration(CTreeNode oLSNModule, ArrayList oNodeList, ArrayList oParentList, SortedList oNodeNodeIdMap)
		{
			int iCounter = 0;
			// iterate through the elements found and construct the tree. 
			int i = 0;
			string sOriginalQX = null;

			CTreeNode oNode = null;
			CTreeNode oParent = null;

			// modify QX permission level to 0 for this to work.
			sOriginalQX = ((CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.DOW1171]).m_oDefaultProperties[DefaultProperties.ppDefault].ToString();
			((CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.DOW1171]).m_oDefaultProperties[DefaultProperties.ppDefault] = "0";

			// Each iteration removes one entry, so the loop ends after the list length; the 5000
			// limit only guards against that failing.
			while (oNodeList.Count > 0 && iCounter < 5000) // 5000 is random large number. I do not think larger tree then that will be build..
			{
				if (i >= oNodeList.Count)
				{
					i = 0;
				}
				oNode = (CTreeNode) oNodeList[i];
				oParent = (CTreeNode) oParentList[i];

				if (oNode != null && oParent != null)
				{
					if (oParent.GetNodeName() == CMagicPanelNodeNames.FK100 ||
						oParent.GetNodeName() == CMagicPanelNodeNames.NAK100)
					{
						// add this to the first 
						oParent = oParent.GetNode(0);
						if ( oParent.m_oParent.GetNodeName() == CMagicPanelNodeNames.FK100 &&
							oNode.GetNodeName() == CMagicPanelNodeNames.DOW1171 )
						{
							// add to count.
							if (!oParent.m_oSubNodes.Contains(oNode))
							{
								// add it to Accessary count of parent.
								String strPropName = m_oEnv.GetResource(60951);
								// Each DOW1171 newly placed under an FK100 raises the accessory
								// count on the FK100 element itself.
								int iAccCt = CBasicHelperClass.ConvertToInt(oParent.m_oParent.GetPropertyValue(strPropName));
								iAccCt++;
								oParent.m_oParent.SetPropertyValue(strPropName, iAccCt.ToString());
							}
						}
					}
					// Nodes already present are not added twice, which keeps repeated list entries
					// harmless.
					if (!oParent.m_oSubNodes.Contains(oNode))
					{
						oParent.AddNode(oNode);
						oNode.m_oParent = oParent;
					}
				}
				oNodeList.RemoveAt(i);
				oParentList.RemoveAt(i);
			}
			
			((CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.DOW1171]).m_oDefaultProperties[DefaultProperties.ppDefault] = sOriginalQX;
			m_oMsgProcessor.OnProcessReplyCompletion(this, m_byMsgSeqNumber);
			return true;
		}

		/// <summary>
		/// Updates m_oLSNModule.
		/// </summary>
		/// <returns></returns>
		public ArrayList UpdateCTreeNodes()
		{
			CAddition oAddition = (CAddition) m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);

			// update the CTreeNodeobjects.
			for(int i=0; i < m_oNodeList.Count 	&& m_oNodeList.Count == m_oParentList.Count; i++)
			{
				CTreeNode oNodeParent = (CTreeNode)m_oParentList[i];
				CTreeNode oNode = (CTreeNode)m_oNodeList[i];
				if (!oNodeParent.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllLSNModules))
				{
					// check for di-rail.
					if (oNodeParent.GetPropertyValue(m_oEnv.GetResource(20010)) == CAllSiTypes.MP_SI_COUPLER)
					{
						try
						{
							((CTreeNode)oNodeParent.m_oSubNodes[0]).m_oSubNodes.Add(oNode);
							oNode.m_oParent = oNodeParent;
							oAddition.AddSubNodes(oNode, null);
						}
						catch
						{
							m_oErrorData.Rows.Add(new object[] { oNode.GetPropertyValue(m_oEnv.GetResource(20011)), oNode.m_sDisplayName, m_oEnv.GetResource(10406) + " " + oNodeParent.m_sDisplayName } );
							m_oErrorMessages.Add(oNode.m_sDisplayName + " " + m_oEnv.GetResource(10405).ToLower() + " " + oNodeParent.m_sDisplayName);
						}
					}
					else
					{
						oNodeParent.m_oSubNodes.Add(oNode);
						oNode.m_oParent = oNodeParent;
						oAddition.AddSubNodes(oNode, null);
					}
				}
			}
			return m_oNodeList;
		}
	}
}
