/*
 * Chooses and builds the editor dialog for a selected configuration-tree node from that node's
 * name. The manager is created with the shared environment object and passes it to its base. Its
 * override of CreateDialogObject matches the name against a long list of type strings and stores a
 * new dialog, built with m_oEnv, in the inherited m_NodeDialog field. Many names share one dialog
 * class, and any unlisted name gets the default dialog. The general-administration name is the one
 * case that looks further: it asks a helper for the activation node under the current tree node
 * and reruns the choice with that node's name.
 */
#define SERIL_RELEASE_WITH_COMMON
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Data.OleDb;
using System.Net.NetworkInformation;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    /// <summary>
    /// Plugs a panel-specific name-to-dialog table into CGUIManager by overriding
    /// CreateDialogObject. It declares no fields of its own, so the state it reads and writes,
    /// m_oEnv and m_NodeDialog, is inherited.
    /// </summary>
    public class CMagicPanelGUIManager : CGUIManager
    {
        /// <summary>
        /// Hands Env to the base constructor and does nothing else here.
        /// </summary>
        public CMagicPanelGUIManager(CEnvironmentClass Env)
            : base(Env)
        { 

        }

        /// <summary>
        /// Sets m_NodeDialog to a freshly constructed dialog chosen by NodeName and returns
        /// nothing, so the caller reads the result from the field. On every path the field ends up
        /// non-null: each case and the default assign it, and the general-administration case
        /// either recurses into a case that assigns it or falls back to the common activation
        /// dialog. A null NodeName matches no case label and lands in the default branch.
        /// </summary>
        protected override void CreateDialogObject(string NodeName)
        {
            // Case labels are compile-time constants, and C# rejects duplicate labels, so each
            // name maps to exactly one dialog class. Adding a type string whose value equals an
            // existing label will not compile until one of the two labels is removed.
            switch (NodeName)
            {
                // Two bare string literals sit beside the constants here and are matched by exact,
                // case-sensitive comparison like every other label. All five names share
                // CLEDPortDialog, the only dialog in this method given a second constructor
                // argument, passed as null.
                case "LED_PORT_LED_MODULE":
                case "LED_PORT":
                case "SWITCHPOINT":
                case DeviceTypesString.IOMODULEOUTPUT_TYPE:
                case DeviceTypesString.NEV300OUTPUT_TYPE:
                    m_NodeDialog = new CLEDPortDialog(m_oEnv, null);
                    break;
                case DeviceTypesString.PANEL_TYPE:
                    m_NodeDialog = new CNetworkPanelDialog(m_oEnv);
                    break;
                case DeviceTypesString.LSN_BUS_TYPE:
                    m_NodeDialog = new CLSNBusDialog(m_oEnv);
                    break;
                // A single-name case like this builds a dialog used by no other label, so changing
                // it affects only nodes with exactly this name.
                case ConstantClass.NSB_RELAY_TYPE:
                    m_NodeDialog = new CNSB100RelayDialog(m_oEnv);
                    break;
                case ConstantClass.NETWORK_PANEL_CLUSTER_DEFAULT_NAME:
                    m_NodeDialog = new CPanelClusterDialog(m_oEnv);
                    break;
                case DeviceTypesString.ZONE_TYPE:
                    m_NodeDialog = new CZoneDialog(m_oEnv);
                    break;
                case DeviceTypesString.AREA_TYPE:
                    m_NodeDialog = new CAreaDialog(m_oEnv);
                    break;
                // The customer-information default-name constant and the support-info type string
                // both open the same customer-information dialog.
                case ConstantClass.CUSTOMERINFO_DEFAULT_NAME:
                case DeviceTypesString.SUPPORTINFO_TYPE:
                    m_NodeDialog = new CCustomerInformationDialog(m_oEnv);
                    break;
                case DeviceTypesString.CITYTIE_TYPE: m_NodeDialog = new CECTieDialog(m_oEnv); break;
                // Three relay names share CERelay, while the two HV relay names further down get
                // CRealyHVDialog instead.
                case DeviceTypesString.ECRELAY_DEFAULT_NAME:
                case DeviceTypesString.ECRELAYLV_TYPE:
                case DeviceTypesString.ECRELAY_TYPE:
                    m_NodeDialog = new CERelay(m_oEnv);
                    break;
                case ConstantClass.ECFSEUNLOCK_TYPE:
                    m_NodeDialog = new CEFSEdlg(m_oEnv);
                    break;
                case DeviceTypesString.ECRELAYHV_TYPE:
                case DeviceTypesString.ECRELAYHVRL_TYPE:
                    m_NodeDialog = new CRealyHVDialog(m_oEnv);
                    break;
                case ConstantClass.GLT_ZONE_TYPE:
                    m_NodeDialog = new CGLTZone(m_oEnv);
                    break;
                case ConstantClass.LSN300MODULE_TYPE:
                case ConstantClass.LSN1500MODULE_TYPE:
                    m_NodeDialog = new CLSNModule(m_oEnv);
                    break;
                // All 54 labels from here down to RAS_TYPE, mixing ConstantClass members,
                // DeviceTypesString members and two literals, open CSpecialSensorType1Dialog. A
                // new variant needs its own label in this list, or it falls through to the default
                // dialog.
                case ConstantClass.DOW1171_TYPE:
                case ConstantClass.DS240_TYPE:
                case ConstantClass.NIM100_TYPE:
                case ConstantClass.NOM100_TYPE:
                case ConstantClass.NTM100_TYPE:
                case ConstantClass.OM200_TYPE:
                case ConstantClass.TM200_TYPE:
                case ConstantClass.OT200_TYPE:
                case ConstantClass.S410_TYPE:
                case ConstantClass.S500_TYPE:
                case ConstantClass.SC410_TYPE:
                case ConstantClass.SC500_TYPE:
                case ConstantClass.ST410_TYPE:
                case ConstantClass.STC410_TYPE:
                case ConstantClass.T410_TYPE:
                case ConstantClass.S410I_TYPE:
                case ConstantClass.ST410I_TYPE:
                case ConstantClass.SC410I_TYPE:
                case ConstantClass.STC410I_TYPE:
                case ConstantClass.T410I_TYPE:
                case ConstantClass.S500I_TYPE:
                // "O500IUS" and "OC500IUS" are written as literals rather than constants, so
                // renaming a constant elsewhere will not change them.
                case "O500IUS":
                case ConstantClass.SC500I_TYPE:
                case "OC500IUS":
                case ConstantClass.S220IUS_TYPE:
                case ConstantClass.ST220IUS_TYPE:
                case ConstantClass.STC220IUS_TYPE:
                case ConstantClass.T220IUS_TYPE:
                case ConstantClass.DOW1171NAK100_TYPE:
                case ConstantClass.DS240NAK100_TYPE:
                case ConstantClass.NIM100NAK100_TYPE:
                case ConstantClass.NOM100NAK100_TYPE:
                case ConstantClass.NTM100NAK100_TYPE:
                case ConstantClass.TM200NAK100_TYPE:
                case ConstantClass.OT200NAK100_TYPE:
                case ConstantClass.S410NAK100_TYPE:
                case ConstantClass.S500NAK100_TYPE:
                case ConstantClass.SC410NAK100_TYPE:
                case ConstantClass.SC500NAK100_TYPE:
                case ConstantClass.ST410NAK100_TYPE:
                case ConstantClass.STC410NAK100_TYPE:
                case ConstantClass.T410NAK100_TYPE:
                case ConstantClass.S410ING_TYPE:
                case ConstantClass.ST410NAK100ING_TYPE:
                case ConstantClass.SC410NAK100ING_TYPE:
                case ConstantClass.STC410NG_TYPE:
                case ConstantClass.T410NAK100ING_TYPE:
                case ConstantClass.S500ING_TYPE:
                case ConstantClass.S500IUSNAK100_TYPE:
                case ConstantClass.SC500NAK100ING_TYPE:
                case ConstantClass.SC500IUSNAK100_TYPE:
                case DeviceTypesString.KDPRIMARYLINE_DEFAULTNAME:
                case DeviceTypesString.NBKPRIMARYLINE_DEFAULTNAME:
                case DeviceTypesString.RAS_TYPE:
                    m_NodeDialog = new CSpecialSensorType1Dialog(m_oEnv);
                    break;
                case ConstantClass.OUTPUT_TYPE:
                    m_NodeDialog = new COutputDialog(m_oEnv);
                    break;
                case DeviceTypesString.OBUART_TYPE:
                    m_NodeDialog = new CObUartDialog(m_oEnv);
                    break;
                // Three names share CDM210.
                case DeviceTypesString.DM210_TYPE:
                case DeviceTypesString.PULLSTATION_TYPE:
                case DeviceTypesString.NBMDM210_TYPE:
                    m_NodeDialog = new CDM210(m_oEnv);
                    break;
                // These four DeviceTypesString members open CRs232Dialog, which differs from the
                // CUartDialog chosen further down for three ConstantClass interface names.
                case DeviceTypesString.RS232_PORT:
                case DeviceTypesString.ExpansionSerialInterface:
                case DeviceTypesString.SwitchInput:
                case DeviceTypesString.OnBoardRS232:
                    m_NodeDialog = new CRs232Dialog(m_oEnv);
                    break;
                // Both DeviceTypesString and ConstantClass names land on CIOModuleInput; only a
                // label's string value matters, not the class that holds the constant.
                case DeviceTypesString.NKK100_TYPE:
                case ConstantClass.INPUT:
                case DeviceTypesString.IOMODULEINPUT_TYPE:
                    m_NodeDialog = new CIOModuleInput(m_oEnv);
                    break;
                // The three counter names each get a different dialog class: CCounter,
                // CCountersBaseDialog and CDerivedCounters.
                case DeviceTypesString.COUNTER_TYPE:
                    m_NodeDialog = new CCounter(m_oEnv);
                    break;
                case DeviceTypesString.COUNTERLIFETIME_TYPE:
                    m_NodeDialog = new CCountersBaseDialog(m_oEnv);
                    break;
                case DeviceTypesString.DEVCOUNTER_TYPE:
                    m_NodeDialog = new CDerivedCounters(m_oEnv);
                    break;
                case DeviceTypesString.NAC_GROUP_TYPE:
                    m_NodeDialog = new CNACGroupDlg(m_oEnv);
                    break;
                case DeviceTypesString.STATUSGROUP_TYPE:
                    m_NodeDialog = new CStatusGroupDialog(m_oEnv);
                    break;
                // Five trigger names share CTriggerBaseDialog, and the two condition names below
                // share CConditionBaseDialog.
                case DeviceTypesString.TRIGGERSTATE_TYPE:
                case DeviceTypesString.TRIGGERCOUNTER_TYPE:
                case DeviceTypesString.TRIGGERADMIN_TYPE:
                case DeviceTypesString.TRIGGERUSER_TYPE:
                case DeviceTypesString.TRIGGERDOWNLOAD_TYPE:
                    m_NodeDialog = new CTriggerBaseDialog(m_oEnv);
                    break;
                case DeviceTypesString.CONDITIONCOUNTER_TYPE:
                case DeviceTypesString.CONDITIONSTATE_TYPE:
                    m_NodeDialog = new CConditionBaseDialog(m_oEnv);
                    break;
                // PRINTER and, further down, DIALER both construct CRS232ConnectedBaseDialog, so
                // giving these names a different dialog means editing both labels separately.
                case DeviceTypesString.PRINTER:
                    m_NodeDialog = new CRS232ConnectedBaseDialog(m_oEnv);
                    break;
                case DeviceTypesString.FAT_TYPE:
                    m_NodeDialog = new CFATMgmtDialog(m_oEnv);
                    break;
                //If node is one of type below
                case DeviceTypesString.CITYTIEACTION_TYPE:
                    // CITYTIEACTION_TYPE alone gets CCityTieAct rather than the common dialog
                    // shared by the ten action names after it.
                    m_NodeDialog = new CCityTieAct(m_oEnv);
                    break;
                // Ten action names share CActivationAdministrationCommonDailog, the same class the
                // general-administration case falls back to.
                case DeviceTypesString.STATUSACTION_TYPE:
                case DeviceTypesString.PRINTERACTION_TYPE:
                case DeviceTypesString.DOORHOLDERACTION_TYPE:
                case DeviceTypesString.CONTROLACTION_TYPE:
                case DeviceTypesString.HVACACTION_TYPE:
                case DeviceTypesString.KEYDEPOTACTION_TYPE:
                case DeviceTypesString.SETACTION_TYPE:
                case DeviceTypesString.DIALERACTION_TYPE:
                case DeviceTypesString.FATACTION_TYPE:
                case DeviceTypesString.FIREACTION_TYPE:
                    m_NodeDialog = new CActivationAdministrationCommonDailog(m_oEnv);
                    break;
                // This case does not pick a dialog directly. It asks the helper which activation
                // node belongs to the current tree node and reuses that node's dialog, with the
                // common activation dialog as fallback.
                case DeviceTypesString.GENERAL_ADMINISTRATION_TYPE:
#region general activation
                    // A new helper is created on each pass through this case and is not kept after
                    // it ends.
                    CMagicPanelSpecificHelperClass oHelper;
                    oHelper = new CMagicPanelSpecificHelperClass();
                    // The check reads the current tree node's own name from m_oEnv rather than
                    // NodeName, so the lookup runs only when that node really is a
                    // general-administration node; otherwise control goes straight to the null
                    // check below.
                    if (this.m_oEnv.m_oCurrentTreeNode.GetNodeName() == DeviceTypesString.GENERAL_ADMINISTRATION_TYPE)
                    {
                        // GetActivationNode may return null, in which case no recursion happens
                        // and the fallback below decides the dialog.
                        CDefaultNode oCurNode = oHelper.GetActivationNode(this.m_oEnv.m_oCurrentTreeNode);
                        if (oCurNode != null)
                        {
                            // Skipping a node that has the general-administration name is what
                            // keeps the recursive call from re-entering this case without end,
                            // since any other name matches a different label.
                            if (oCurNode.m_sNodeName != DeviceTypesString.GENERAL_ADMINISTRATION_TYPE)
                            {
                                // The recursive call assigns m_NodeDialog through whichever case
                                // matches that name, the default included, so the field is
                                // non-null when it returns. Example: if the helper returns a node
                                // whose m_sNodeName is NACACTIVATION_TYPE, the recursion stores a
                                // CNACActivation and the null check below leaves it in place.
                                this.CreateDialogObject(oCurNode.m_sNodeName);
                            }
                        }
                    }
                    // The check looks only at the field's current value, so any non-null dialog in
                    // it is kept, whether the recursion set it or it was already there when the
                    // method was entered.
                    if (this.m_NodeDialog == null)
                    {
                        m_NodeDialog = new CActivationAdministrationCommonDailog(m_oEnv);
                    }
#endregion
                    break;
                // NACACTIVATION_TYPE gets its own CNACActivation dialog instead of the shared
                // activation dialog used for the action names above.
                case DeviceTypesString.NACACTIVATION_TYPE:
                    m_NodeDialog = new CNACActivation(m_oEnv);
                    break;
                case DeviceTypesString.CHANELADMINISTRATION_TYPE:
                    m_NodeDialog = new CAdministrationChannelDlg(m_oEnv);
                    break;
                //Case function is used when the child node type is either of the below type
                case DeviceTypesString.POINT_ACTION_DEFAULT_NAME:
                case DeviceTypesString.PANELACTION_TYPE:
                    // Point actions and panel actions share CAdministrationDlg, not the common
                    // activation dialog.
                    m_NodeDialog = new CAdministrationDlg(m_oEnv);
                    break;
                case DeviceTypesString.TRANSFER_TYPE:
                    m_NodeDialog = new CCommunicationElement(m_oEnv);
                    break;
                case DeviceTypesString.USER_TYPE:
                    m_NodeDialog = new CUserDialog(m_oEnv);
                    break;
                case DeviceTypesString.CTIENODE_TYPE:
                    m_NodeDialog = new CCityTie(m_oEnv);
                    break;
                // Four aux-power names, three from DeviceTypesString and one from ConstantClass,
                // share CAuxPower; NACBATTERY_TYPE next gets its own dialog class.
                case DeviceTypesString.NACAUXPOWER_TYPE:
                case DeviceTypesString.BATTERYAUXPOWER_TYPE:
                case DeviceTypesString.AUXPOWER_TYPE:
                case ConstantClass.AUXPOWERWITHOUTPORT_TYPE:
                    m_NodeDialog = new CAuxPower(m_oEnv);
                    break;
                case ConstantClass.NACBATTERY_TYPE:
                    m_NodeDialog = new CNacSubNodesBaseDialog(m_oEnv);
                    break;
                case ConstantClass.RIGHTSLEVEL_DEFAULT_NAME:
                    m_NodeDialog = new CRightsLevelDialog(m_oEnv);
                    break;
                case ConstantClass.NAC_MODULE_TYPE:
                    m_NodeDialog = new CNacModuleDlg(m_oEnv);
                    break;
                case DeviceTypesString.CHANNEL_TYPE:
                    m_NodeDialog = new CChannelDlg(m_oEnv);
                    break;
                case DeviceTypesString.ACTIVITY_DEFAULT_NAME:
                    m_NodeDialog = new CProgramActivityDlg(m_oEnv);
                    break;
                // PROGRAM_TYPE, PROGRAMTIME_TYPE and ACTIVITY_DEFAULT_NAME each map to a separate
                // dialog class.
                case DeviceTypesString.PROGRAM_TYPE:
                    m_NodeDialog = new CProgramDlg(m_oEnv);
                    break;
                case DeviceTypesString.PROGRAMTIME_TYPE:
                    m_NodeDialog = new CProgramOnOffDialog(m_oEnv);
                    break;
                // Eighteen plain state names open CActivityTextsDialog, and the eighteen
                // P-prefixed names in the next group open CPriorityDialog. The two lists are kept
                // apart, so a name added to one is not matched by the other.
                case DeviceTypesString.ACTIVITYTEXTFIRE_TYPE:
                case DeviceTypesString.HEAT_TYPE:
                case DeviceTypesString.SMOKE_TYPE:
                case DeviceTypesString.WATER_TYPE:
                case DeviceTypesString.TAMPER_TYPE:
                case DeviceTypesString.TROUBLE_TYPE:
                case DeviceTypesString.FIREPRE_TYPE:
                case DeviceTypesString.POLLUTION_TYPE:
                case DeviceTypesString.SUPERVISORY_TYPE:
                case DeviceTypesString.PAPEROUT_TYPE:
                case DeviceTypesString.COVEROPEN_TYPE:
                case DeviceTypesString.ACTIVATIONFAILED_TYPE:
                case DeviceTypesString.ACTIVATED_TYPE:
                case DeviceTypesString.ON_TYPE:
                case DeviceTypesString.OFF_TYPE:
                case DeviceTypesString.NORMAL_TYPE:
                case DeviceTypesString.INVALID_TYPE:
                case DeviceTypesString.POWERFAIL_TYPE:
                    m_NodeDialog = new CActivityTextsDialog(m_oEnv);
                    break;
                case DeviceTypesString.PACTIVATIONTEXTFIRE_TYPE:
                case DeviceTypesString.PHEAT_TYPE:
                case DeviceTypesString.PSMOKE_TYPE:
                case DeviceTypesString.PWATER_TYPE:
                case DeviceTypesString.PTAMPER_TYPE:
                case DeviceTypesString.PTROUBLE_TYPE:
                case DeviceTypesString.PFIREPRE_TYPE:
                case DeviceTypesString.PPOLLUTION_TYPE:
                case DeviceTypesString.PSUPERVISORY_TYPE:
                case DeviceTypesString.PPAPEROUT_TYPE:
                case DeviceTypesString.PCOVEROPEN_TYPE:
                case DeviceTypesString.PPOWERFAIL_TYPE:
                case DeviceTypesString.PACTIVATIONFAILED_TYPE:
                case DeviceTypesString.PACTIVATED_TYPE:
                case DeviceTypesString.PON_TYPE:
                case DeviceTypesString.POFF_TYPE:
                case DeviceTypesString.PNORMAL_TYPE:
                case DeviceTypesString.PINVALID_TYPE:
                    m_NodeDialog = new CPriorityDialog(m_oEnv);
                    break;
                // The PRIORITIES name itself opens the table dialog rather than the per-entry
                // CPriorityDialog above.
                case DeviceTypesString.PRIORITIES:
                    m_NodeDialog = new CPriorityTableDialog(m_oEnv);
                    break;
                case DeviceTypesString.DIALER:
                    m_NodeDialog = new CRS232ConnectedBaseDialog(m_oEnv);
                    break;
                case DeviceTypesString.NACZONE_TYPE:
                    m_NodeDialog = new CNACZoneDlg(m_oEnv);
                    break;
                case DeviceTypesString.LSNNACZONE_TYPE:
                    m_NodeDialog = new CLsnNacZoneDlg(m_oEnv);
                    break;
                case DeviceTypesString.FBF100:
                    m_NodeDialog = new CFBF100Dlg(m_oEnv);
                    break;
                case ConstantClass.SPECIALDAY_TYPE:
                    m_NodeDialog = new CSpecialDayDlg(m_oEnv);
                    break;
                case DeviceTypesString.MODEM:
                    m_NodeDialog = new CATModemDlg(m_oEnv);
                    break;
                case ConstantClass.BATTERY_CONTROLLER_MODULE_TYPE:
                    m_NodeDialog = new CBatteryControllerModuleDlg(m_oEnv);
                    break;
                // Three ConstantClass interface names share CUartDialog, separate from the
                // CRs232Dialog group above.
                case ConstantClass.PrinterComInterface:
                case ConstantClass.ConnectedTo:
                case ConstantClass.FatComInterface:
                    m_NodeDialog = new CUartDialog(m_oEnv);
                    break;
                // Event and state rule names share CRulesDialog.
                case DeviceTypesString.RULE_EVENT:
                case DeviceTypesString.RULE_STATE:
                    m_NodeDialog = new CRulesDialog(m_oEnv);
                    break;
                // Any name not listed, null included, opens CDefaultDialog, so an unknown node
                // type still gets a dialog and m_NodeDialog is never left unset by this switch.
                default:
                    m_NodeDialog = new CDefaultDialog(m_oEnv);
                    break;
            }
        }

    }
}
