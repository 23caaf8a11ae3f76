/*
 * Declares string constants for property names, option keys and values, fixed addresses and button
 * tags. It also builds the panel's registry of dependency handlers, keyed by node name or sensor
 * type, in the m_oDependencyObject collection inherited from CDependencyManager. Some handler
 * instances are registered under several keys, so those node types share one object and any state
 * it holds. The manager also owns a sensor counter, created in the constructor and released in
 * Dispose after the base cleanup. CMagicPanelGeneralDependencies orders tree nodes by SI number,
 * then sub number, then optionally port number, and finally by display name.
 */
using System;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Property-name strings exposed as static read-only properties rather than const fields, so
    /// they cannot appear where C# needs a compile-time constant, such as switch case labels or
    /// attribute arguments; the second name is the first with a "$sp" prefix.
    /// </summary>
    public class MagicPanelSpecialProperties
    {
        public static string CurrentConsumption   { get { return "CurrentConsumption"; }}
        public static string spCurrentConsumption { get {return "$spCurrentConsumption";}}
    }

    /// <summary>
    /// Despite the class name these are string keys, not enum members, so callers compare them as
    /// strings.
    /// </summary>
    public class GeneralEnums
    {
        public static string DoNotExecuteComAdrDependency { get { return "DoNotExecuteComAdrDependency"; }} 
        public static string LastLSNElement               { get { return "LastLSNElement";              }}
        public static string ConsistencyCheckDialogResult { get { return "ConsistencyCheckDialogResult";}}

    }
    /// <summary>
    /// Option keys for the consistency check on save and on download and for asking before a check,
    /// plus the YES and NO strings those options are compared against.
    /// </summary>
    public class MagicPanelOptions
    {
        public static string OnSaveConsistencyCheck { get { return "ON_SAVE_CC"; } }
        public static string OnDownloadConsistencyCheck { get { return "ON_DOWNLOAD_CC"; } }
        public static string AskQuestionForConsistencyCheck { get { return "ASK_CC_QUESTION"; } }
        public static string Yes { get { return "YES"; } }
        public static string No { get { return "NO"; } }


    }
    /// <summary>
    /// Physical addresses kept as dotted four-part strings, so they are matched by string
    /// comparison, not parsed; EmptyPortAddress is the all-zero form.
    /// </summary>
    public class FixedPhysicalAddresses
    {
        public static string EmptyPortAddress { get { return "0.0.0.0"; } }
        public static string OnboardModule    { get { return "128.1.0.0";} }

    }

    /// <summary>
    /// Tag strings for buttons and controls. Several property names differ from the string they
    /// return (Transform gives "TRANSFORMCONFIG", GeneralHelp gives "GENHELP", PanelSpecificHelp
    /// gives "PANELSPECHELP"), so compare tags against these properties and never against a literal
    /// built from the property name.
    /// </summary>
    public class MagicPanelSpecificButtonTags
    {

        public static string  TEMPLATE_EXPORT                   { get { return "TEMPLATE_EXPORT";                   } }
        public static string  TEMPLATE_IMPORT                   { get { return "TEMPLATE_IMPORT";                   } }
        public static string CMS_RPS_LOG                        { get { return "CMS_RPS_LOG";                       } }
        public static string FullAutoDet_With_Redunt_LSN        { get { return "FullAutoDet_With_Redunt_LSN";       } }        
        public static string ConfigConsistencyCheck             { get { return "CONFIG_CONSISTENCY_CHECK";          } }
        public static string ConsistencyChecks                  { get { return "CONSISTENCY_CHECKS";                } }
        public static string GetConfig				            { get { return "GET_CONFIG";					    } }
        public static string Transform				            { get { return "TRANSFORMCONFIG";				    } }
        public static string RemortTerminal			            { get { return "REMORTTERMINAL";				    } }
        public static string Reboot				                { get { return "REBOOT";					        } }
        public static string FindNode				            { get { return "FINDNODE";					        } }
        public static string SetSecurity			            { get { return "SETSECURITY";					    } }
        public static string SaveSecurity			            { get { return "SAVESECURITY";					    } }

        public static string Connect				            { get { return "CONNECT";					    } }
        public static string Disconnect				            { get { return "DISCONNECT";					    } }

        public static string SendRecv				            { get { return "SENDRECV";					        } }

        public static string Compare				            { get { return "COMPARE";					        } }
        public static string GetHistory				            { get { return "GETHISTORY";					    } }
        public static string ViewHistory			            { get { return "VIEWHISTORY";					    } }
        public static string Diagnostics			            { get { return "DIAGNOSTICS";					    } }
        public static string GeneralHelp			            { get { return "GENHELP";					        } }
        public static string PanelSpecificHelp		            { get { return "PANELSPECHELP";				        } }
        public static string Exit					            { get { return "EXIT";						        } }
        public static string Default				            { get { return "DEFAULT";					        } }
        public static string TreeView				            { get { return "TREEVIEW";					        } }
        public static string DetailsListbox			            { get { return "DETAILS_LISTBOX";				    } }
        public static string NoOfTimes				            { get { return "NO_OF_TIMES";				        } }
        public static string Cancel					            { get { return "CANCEL";					        } }
        public static string Ok						            { get { return "OK";						        } }
        public static string Save					            { get { return "SAVE";						        } }
        public static string Available				            { get { return "AVAILABLE";					        } }
        public static string File					            { get { return "FILE";						        } }
        public static string Operations				            { get { return "OPERATIONS";			            } }
        public static string NodeRelated			            { get { return "NODE_RELATED";				        } }
        public static string Communication			            { get { return "COMMUNICATION";				        } }
        public static string History				            { get { return "HISTORY";					        } }
        public static string Help					            { get { return "HELP";						        } }
        public static string ListView				            { get { return "LISTVIEW";					        } }
        public static string ConsistencyCheck		            { get { return "CONSISTENCY_CHECK";			        } }
        public static string Report					            { get { return "REPORT";						    } }
        public static string SwitchConfig			            { get { return "SWITCH_CONFIG";				        } }
        public static string DownloadFirmware		            { get { return "DOWNLOAD_FIRMWARE";			        } }
        public static string SwitchFirmware			            { get { return "SWITCH_FIRMWARE";			        } }
        public static string GetFirmware			                { get { return "GET_FIRMWARE";			            } }
        public static string GetTopology			            { get { return "GET_TOPOLOGY";				        } }
        public static string GetModulelist			            { get { return "GET_MODULE_LIST"; } }
 
	}
	
	
    /// <summary>
    /// All registration happens in the constructor, and the registry is fixed once construction
    /// ends. Later lookups by node name or type key find the handler added here.
    /// </summary>
    public class CMagicPanelDependencyManager : CDependencyManager
    {

        /// <summary>
        /// Owned by this manager: created in the constructor by CSensorCounter.Init and released in
        /// Dispose.
        /// </summary>
        CSensorCounter m_oSensorCounter;

        /// <summary>
        /// The base constructor runs first, so m_oDependencyObject is already available when the
        /// registrations below add to it.
        /// </summary>
        public CMagicPanelDependencyManager(CEnvironmentClass Env): base(Env)
        {
            // These four handlers are created once, before registration, so that a single instance
            // can be added under many keys; every node type mapped to one of them shares that
            // object.
            CNSBRelaySpecificDependencies	oSBSensorDependency     = new CNSBRelaySpecificDependencies(Env);            
            CNetworkPanelDependency         oNWPanelDependency      = new CNetworkPanelDependency(Env);
            CSpecialSensorType1Dependency   oSpecialSensorDependency = new CSpecialSensorType1Dependency(Env);
            CSensorDependency               oSensorDependency       = new CSensorDependency(Env);

			// Kept in a field only so that Dispose can release it; nothing else in this class
			// reads it.
			m_oSensorCounter    = CSensorCounter.Init(Env);

            // Some generic nodes.
            this.m_oDependencyObject.Add(CKeys.General,										new CMagicPanelGeneralDependencies(Env));
            
            // Tree-Nodes.

            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Panel_Cluster,        new CPanelClusterDependency(Env));
            // The cluster and communication entries each get their own handler instance.
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Panel_Communication,  new CPanelCommunicationDependency(Env));


            // Network and Panel map to the same CNetworkPanelDependency object, so both node types
            // go through one handler.
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Network, oNWPanelDependency);
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Panel, oNWPanelDependency);
            // The two LSN module types get separate CLSNDependency instances, unlike the shared
            // handlers, so any per-instance state is not shared between them.
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Lsn300Module,								new CLSNDependency(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Lsn1500Module,							new CLSNDependency(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.LsnBus,									new CLSNBusDependency(Env));
            // Zone uses the plain CManagementDependencyBaseClass, while Area gets the specialised
            // CZoneAreaDependency.
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Zone,										new CManagementDependencyBaseClass(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Area,										new CZoneAreaDependency(Env));
            // Both NSB relay keys map to the one shared CNSBRelaySpecificDependencies instance.
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.NSB_RELAY,								        oSBSensorDependency);
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.NSB_RELAY_NSB100_NAK100,							oSBSensorDependency);
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.LsnBus_NAK100,							new CLSNBusNAK100Dependency(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.LsnBus_FK100,								new CLSNBusFK100Dependency(Env));

            this.m_oDependencyObject.Add(CMagicPanelNodeNames.FK100,									new CFK100Dependency(Env));
            // The KD and NBK primary-line keys, plus AllSensors, GltPort and the other sensor-like
            // keys further down, all map to the one shared CSensorDependency instance.
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.KD_PRIMARY_LINE,							oSensorDependency);
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.KD_PRIMARY_LINE_KD55_KD200_NAK100,		oSensorDependency);
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Output,									new COutputDependency(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.NBK_PRIMARY_LINE,							oSensorDependency);
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.NBK_PRIMARY_LINE_NBK100_NAK100,			oSensorDependency);
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Citytie,									new CCitytieDependency(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.NAC_Module, new CNacModuleDependency(Env));

            this.m_oDependencyObject.Add(CMagicPanelNodeNames.CustomerInformation, new CCustomerInfoDependency(Env));

            // Transfer is handled as a communication element by its own
            // CCommunicationElementDependency.
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Transfer,									new CCommunicationElementDependency(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.LedPortLedModule,							new CLedPortLedModuleDependency(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.IOModuleWithIOPorts,						new CIOModuleWithIOPorts(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Counter,									new CCounterDependency(Env));

            this.m_oDependencyObject.Add(CMagicPanelNodeNames.DerivedCounter,       new CDerivedCounters(Env));

            // Printer and Dialer each get a separate instance of the same RS232 base handler type;
            // Fat, further down, gets a third.
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Printer,									new CRS232ConnectedBaseDependency(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Dialer,									new CRS232ConnectedBaseDependency(Env));

            // CSingleLogicalClassDependency is used for many unrelated keys in this constructor,
            // but each key gets a new instance, so nothing is shared between them.
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Citytie_Action,                           new CSingleLogicalClassDependency(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.AllPanelModules,                          new CGenericPanelModulesDependency(Env));





            // Call element only (Teeting only)
            this.m_oDependencyObject.Add("ENOT",									new CENOTModuleDependency(Env));
            // AllSensors uses the shared sensor handler; the special sensor types registered in
            // the loop below use the separate special-sensor handler instead.
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.AllSensors,                               oSensorDependency );
            // The LSN detectors and modules edited in CSpecialSensorType1Dialog share the special
            // sensor handler; every other sensor keeps the shared sensor handler.
            foreach (string sSpecialSensor in new string[] {
                ConstantClass.DOW1171_TYPE, ConstantClass.DS240_TYPE, ConstantClass.NIM100_TYPE, ConstantClass.NOM100_TYPE,
                ConstantClass.NTM100_TYPE, ConstantClass.OM200_TYPE, ConstantClass.TM200_TYPE, ConstantClass.OT200_TYPE,
                ConstantClass.S410_TYPE, ConstantClass.S500_TYPE, ConstantClass.SC410_TYPE, ConstantClass.SC500_TYPE,
                ConstantClass.ST410_TYPE, ConstantClass.STC410_TYPE, ConstantClass.T410_TYPE, ConstantClass.S410I_TYPE,
                ConstantClass.ST410I_TYPE, ConstantClass.SC410I_TYPE, ConstantClass.STC410I_TYPE, ConstantClass.T410I_TYPE,
                ConstantClass.S500I_TYPE, "O500IUS", ConstantClass.SC500I_TYPE, "OC500IUS", ConstantClass.S220IUS_TYPE,
                ConstantClass.ST220IUS_TYPE, ConstantClass.STC220IUS_TYPE, ConstantClass.T220IUS_TYPE,
                ConstantClass.DOW1171NAK100_TYPE, ConstantClass.DS240NAK100_TYPE, ConstantClass.NIM100NAK100_TYPE,
                ConstantClass.NOM100NAK100_TYPE, ConstantClass.NTM100NAK100_TYPE, ConstantClass.TM200NAK100_TYPE,
                ConstantClass.OT200NAK100_TYPE, ConstantClass.S410NAK100_TYPE, ConstantClass.S500NAK100_TYPE,
                ConstantClass.SC410NAK100_TYPE, ConstantClass.SC500NAK100_TYPE, ConstantClass.ST410NAK100_TYPE,
                ConstantClass.STC410NAK100_TYPE, ConstantClass.T410NAK100_TYPE, ConstantClass.S410ING_TYPE,
                ConstantClass.ST410NAK100ING_TYPE, ConstantClass.SC410NAK100ING_TYPE, ConstantClass.STC410NG_TYPE,
                ConstantClass.T410NAK100ING_TYPE, ConstantClass.S500ING_TYPE, ConstantClass.S500IUSNAK100_TYPE,
                ConstantClass.SC500NAK100ING_TYPE, ConstantClass.SC500IUSNAK100_TYPE })
            {
                // Every type string in the array, constants and literals alike, maps to the same
                // oSpecialSensorDependency object.
                this.m_oDependencyObject.Add(sSpecialSensor, oSpecialSensorDependency);
            }
            

            // This handler is built from the inherited m_oEnv field, not from the constructor
            // argument Env that the other registrations use.
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.NSB100,                                   new CNSB100Dependency(this.m_oEnv));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.GltPort,                                  oSensorDependency);


            /* Anaylsis Element */
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.StatusGroup,                              new CStatusGroupDependency(Env));
            // Status, DoorHolder, CONTROL and FIRE each get their own
            // CSingleLogicalClassDependency instance.
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Status,                                   new CSingleLogicalClassDependency(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.NacGroupModule,                           new CNACGroupDependency(Env));
            // LEDPorts and LowVoltageRelay, further down, both use CStatusNodeDependency, each as
            // a separate instance.
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.LEDPorts,                          new CStatusNodeDependency(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.HVAC,                                     new CHVACNodeDependency(Env));     // HVAC  - Rechenfaktor for Tx (Txt, Tx3, Tx6)
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.DoorHolder,                               new CSingleLogicalClassDependency(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.CONTROL,                                  new CSingleLogicalClassDependency(Env));
            // Both high-voltage relay port keys use CRelayHVDependency, one instance per key.
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Realy_port_HV,                                  new CRelayHVDependency(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Relay_Port_RLHVI,                 new CRelayHVDependency(Env));          // FIRE - RLHVI only ( high voltage 220V)
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.FIRE,                                     new CSingleLogicalClassDependency(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Fat,                                      new CRS232ConnectedBaseDependency(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.AllRS232Ports,                            new CRS232PortsDependency(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.User,                                     new CUserDependency(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.AllAdminNodesWithRules,                   new CAdminNodesDependency(Env));
            // Level and Right use the same handler type, CRightsLevelDependency, but separate
            // instances.
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Level,									new CRightsLevelDependency(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Right,									new CRightsLevelDependency(Env));

            // Compare dependie element.
            // Now the different analysisdependencies
            this.m_oDependencyObject.Add(CKeys.DefaultDependency,										new CNodeDependency(Env));
            // The consistency check is stored in the same registry as the node handlers and is
            // found by the CKeys.ConsistencyCheck key.
            this.m_oDependencyObject.Add(CKeys.ConsistencyCheck,										new CMagicPanelConsistencyCheck(Env));

            this.m_oDependencyObject.Add(CMagicPanelNodeNames.LogicalKeydepot,                          new CSingleLogicalClassDependency(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.LogicalCitytie,                           new CLogicalCityTieDependency(Env));

            // CTIE uses CECityTieDependency; LogicalCitytie above uses CLogicalCityTieDependency;
            // Citytie earlier uses CCitytieDependency.
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.CTIE,                                     new CECityTieDependency(Env) );
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.IOModuleInput,                            new CIOModuleInputDependency(Env) );

            // NKK100_PORT, Input and IOModuleInput all use the CIOModuleInputDependency type, each
            // with its own instance.
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.NKK100_PORT,                              new CIOModuleInputDependency(Env) );    
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Input,                                    new CIOModuleInputDependency(Env) ); 
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Specialday,                               new CSpecialDayDependency(Env) );     
           
            // The time-program keys (activity, channel, program, time, and on and off actions)
            // each get their own handler; OnAction and OffAction share the type but not the
            // instance.
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Activity,                                 new CDaysActivityDependency(Env) );      
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Channel,                                  new CChannelDependency(Env) );       
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Program,                                  new CProgramDependency(Env) );       
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Time,                                     new CTimeNodeDependency(Env) );         
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.OnAction,                                 new CChannelOnOffActionDependency(Env) );            
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.OffAction,                                new CChannelOnOffActionDependency(Env) );          
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Point,                                    new CSingleLogicalClassDependency(Env) );
            // These four keys join the shared sensor handler, so changes to CSensorDependency
            // affect them too.
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.UnlockAppliance,                          oSensorDependency );
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Onboard_PAS,                              oSensorDependency );
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.NACZone,                                  oSensorDependency );
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.LsnNacZone,                               oSensorDependency );

            /* Anaylsis Element */
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.NAC,                                      new CSingleLogicalClassDependency(Env) );
            // PanelAdministration and NAC use fresh CSingleLogicalClassDependency instances.
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.PanelAdministration,                      new CSingleLogicalClassDependency(Env) );           // New Analysis Element
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.LowVoltageRelay,                          new CStatusNodeDependency(Env) );           // New Analysis Element (LVR)
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Relay_ENOT,                               new CENotRelayDependency(Env) );            // New Analysis Element (Relay ENOT)
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.RelayMagicSensors,                        new CRelayMagicSensorsDependency(Env) );    // New Analysis Element (Relay MagicSensors)
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.Keydepot,                                 new CKeyDepotDependency(Env) );             // New Analysis Element (Keydepot)


            // The rule-related entries split conditions, state-dependent rules and event-triggered
            // rules into three separate handler types.
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.AllConditions,                            new CAllConditionsDependency(Env) );
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.RuleState,                                new CStateDependentRules(Env) );    
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.RuleEvent,                                new CEventTriggeredRules(Env) );
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.GenerallAdministration,                   new CGeneralAdministrationDependency(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.AllAuxPowers,                             new CAuxPowerDependency(Env));
            // Battery, main power, rail power and onboard input each get a separate
            // CGenericSIDependency instance.
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.AllBatteryNodes,                          new CGenericSIDependency(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.MainPower,new CGenericSIDependency(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.RailPower, new CGenericSIDependency(Env));
            this.m_oDependencyObject.Add(CMagicPanelNodeNames.OnboardInput, new CGenericSIDependency(Env));
			// Registered last; nothing in this constructor depends on the order of registration.
			this.m_oDependencyObject.Add(CMagicPanelNodeNames.AllActivationNodes,						new CAllActivationAdminDependency(Env));//admin states
        }

        /// <summary>
        /// The base is disposed first, then the sensor counter. The null check and the reset to
        /// null make a second Dispose call skip the counter.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (m_oSensorCounter != null)
            {
                m_oSensorCounter.Dispose();
                m_oSensorCounter = null;
            }
        }
		

    }


    /// <summary>
    /// Summary description for CMagicPanelGeneralDependencies.
    /// </summary>
    public class CMagicPanelGeneralDependencies : CGeneralDependencies
    {
        /// <summary>
        /// Passes the environment straight to CGeneralDependencies; this class adds no state of its
        /// own.
        /// </summary>
        public CMagicPanelGeneralDependencies(CEnvironmentClass oEnv)
            : base(oEnv)
        {
        }

        /// <summary>
        /// Reads the named property from both nodes, converts each value to int and returns their
        /// difference; the sign gives the order. For example, values "5" and "3" give 2, so oX
        /// sorts after oY.
        /// </summary>
        public int CompareIntValues(CTreeNode oX, CTreeNode oY, string sPropertyName)
        {
            int iX = CBasicHelperClass.ConvertToInt(oX.GetPropertyValue(sPropertyName));
            int iY = CBasicHelperClass.ConvertToInt(oY.GetPropertyValue(sPropertyName));
            return iX - iY;
        }

        /// <summary>
        /// Compares by SI number, then sub number, then optionally port number, then display name
        /// ignoring case. bCompareDone is set to true only when SI, sub or port number decided the
        /// order; it is never set to false, so a tie keeps whatever value the caller passed in. For
        /// example, X with SI 3 and sub 1 against Y with SI 3 and sub 2 gives -1 with bCompareDone
        /// true.
        /// </summary>
        public override int CompareCTreeNodeObjects(CTreeNode oX, CTreeNode oY, ref bool bCompareDone)
        {
            int iComparisonResult   = 0;
            // GetSiNumber returns -1 when none of its three properties exists, so such a node
            // sorts before nodes whose SI number is 0 or more.
            int iX_SINumber         = GetSiNumber(oX);
            int iY_SINumber         = GetSiNumber(oY);
            int iX_SubNumber        = 0;

            // A sub number is read only for a non-zero SI number. A node without SI properties
            // (-1) still gets its sub number, but a node with SI 0 keeps sub number 0.
            if (iX_SINumber!=0)
            {
                iX_SubNumber = GetSubNumber(oX);
            }

            int iY_SubNumber    = 0;

            if (iY_SINumber!=0)
            {
                iY_SubNumber = GetSubNumber(oY);
            }

            // A plain difference of the two keys; its sign, not its size, carries the order.
            iComparisonResult   = iX_SINumber - iY_SINumber;

            if (iComparisonResult == 0)
            {
                iComparisonResult = iX_SubNumber - iY_SubNumber;

                if (iComparisonResult == 0)
                {
                    // Port numbers are consulted only when this static switch on
                    // CTreeNodeComparator is on and SI and sub numbers are equal.
                    if (CTreeNodeComparator.UsePhysicalAdrToSort)
                    {
                        int iX_PortNo   = GetComAdrPortNo(oX);
                        int iY_PortNo   = GetComAdrPortNo(oY);

                        // Both nodes must have a port property; if either lacks one (-1), the port
                        // step is skipped and the display name decides.
                        if (iX_PortNo != -1 && iY_PortNo != -1)
                        {
                            iComparisonResult   = iX_PortNo - iY_PortNo;

                            // Equal port numbers leave bCompareDone unchanged, so the name
                            // comparison below still runs.
                            if (iComparisonResult != 0)
                            {
                                bCompareDone    = true;
                            }
                        }
                    }
                }
                else
                {
                    bCompareDone    = true;
                }
            }
            else
            {
                bCompareDone    = true;
            }

            // Reached on a full numeric tie: the default display names decide, without setting
            // bCompareDone.
            if (iComparisonResult == 0)
            {
                // The third argument true makes String.Compare ignore case, so "Zone1" and "zone1"
                // compare as equal, and the result can be 0.
                iComparisonResult = String.Compare(oX.m_oDefaultNode.m_sDefaultDisplayName, oY.m_oDefaultNode.m_sDefaultDisplayName, true);
            }

            return iComparisonResult;
        }

        /// <summary>
        /// The property names come from the environment's resources by term id, not from literals.
        /// The first of the three that the node has wins, and -1 means none was found.
        /// </summary>
        private int GetSiNumber(CTreeNode oTreeNode)
        {
            string sSINo                    = m_oEnv.GetResource((int)MagicPanelTerms.SINO);
            string sNodeNo                  = m_oEnv.GetResource((int)MagicPanelTerms.NODENO);
            string sSCHOFangNo              = m_oEnv.GetResource((int)MagicPanelTerms.SCHOFANGNO);

            // A position of -1 means the node has no property with that name; the same test is
            // used in every helper below.
            if (oTreeNode.GetPropertyPosition(sSINo) != -1)
            {
                return CBasicHelperClass.ConvertToInt(oTreeNode.GetPropertyValue(sSINo));
            }
            else if (oTreeNode.GetPropertyPosition(sNodeNo) != -1)
            {
                return CBasicHelperClass.ConvertToInt(oTreeNode.GetPropertyValue(sNodeNo));
            }
            else if (oTreeNode.GetPropertyPosition(sSCHOFangNo) !=-1)
            {
                return CBasicHelperClass.ConvertToInt(oTreeNode.GetPropertyValue(sSCHOFangNo));
            }
 
            // -1 marks a missing SI number and is still a non-zero value for the sub-number check
            // in CompareCTreeNodeObjects.
            return -1;
        }

        /// <summary>
        /// Unlike the other helpers, a missing sub number gives 0, so it ties with an explicit sub
        /// number of 0.
        /// </summary>
        private int GetSubNumber(CTreeNode oTreeNode)
        {
            string sSubNo   = m_oEnv.GetResource((int)MagicPanelTerms.SUBNO);

            if (oTreeNode.GetPropertyPosition(sSubNo) != -1)
            {
                return CBasicHelperClass.ConvertToInt(oTreeNode.GetPropertyValue(sSubNo));
            }

            return 0;
        }

        /// <summary>
        /// The PORTNO property is checked before PORTS, and the first one present is used; -1 means
        /// neither exists, which makes CompareCTreeNodeObjects skip the port step.
        /// </summary>
        private int GetComAdrPortNo(CTreeNode oTreeNode)
        {
            string sPortNo  = m_oEnv.GetResource((int)MagicPanelTerms.PORTNO);
            string sPorts   = m_oEnv.GetResource((int)MagicPanelTerms.PORTS);

            if (oTreeNode.GetPropertyPosition(sPortNo) != -1)
            {
                return CBasicHelperClass.ConvertToInt(oTreeNode.GetPropertyValue(sPortNo));
            }
            else if (oTreeNode.GetPropertyPosition(sPorts) != -1)
            {
                return CBasicHelperClass.ConvertToInt(oTreeNode.GetPropertyValue(sPorts));
            }

            // The -1 result is tested explicitly by the caller before any port difference is
            // taken.
            return -1;
        }
    }
}
