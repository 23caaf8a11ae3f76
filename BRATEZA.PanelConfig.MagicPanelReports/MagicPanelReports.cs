/*
 * Builds the non-blockable items report from the configuration tree. NonBlockableItems wraps the
 * embedded report file and exposes its sections and seven parameter fields by position, and
 * CachedNonBlockableItems creates fresh instances of it for report-source caching.
 * CNonBlobkableReportDlg walks the tree from the first sub-node, keeps the point nodes whose
 * active property equals the "no" enum value, and writes one row per node into the
 * NonBlockablePoints table of a SensorChecklistData dataset. GetReport and GetReportObject then
 * bind that dataset, update the section resources and set the customer info, in that order.
 */
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace BRATEZA.PanelConfig.MagicPanelReports {
	/// <summary>
	/// Each accessor below reads a section or parameter by its position in the report definition,
	/// not by name, so reordering sections or parameters in the report file silently changes what
	/// these properties return.
	/// </summary>
	public class NonBlockableItems : CrystalDecisions.CrystalReports.Engine.ReportClass {
		public NonBlockableItems() {}

		/// <summary>
		/// The setter discards its value, so the report always loads from this fixed resource name.
		/// </summary>
		public override string ResourceName {
			get { return "NonBlockableItems.rpt"; }
			set {}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1 {
			// Property names do not follow index order (Section7 is index 1, Section6 is index 2),
			// so go by the index when locating a section.
			get { return ReportDefinition.Sections[0]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section7 {
			get { return ReportDefinition.Sections[1]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section6 {
			get { return ReportDefinition.Sections[2]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2 {
			get { return ReportDefinition.Sections[3]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section8 {
			get { return ReportDefinition.Sections[4]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3 {
			get { return ReportDefinition.Sections[5]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4 {
			get { return ReportDefinition.Sections[6]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5 {
			get { return ReportDefinition.Sections[7]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section9 {
			get { return ReportDefinition.Sections[8]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_CustomerName {
			// Parameters occupy indexes 0 to 6 in the order CustomerName, Street, PostalCode,
			// ContractNumber, AccountName, City, Country.
			get { return DataDefinition.ParameterFields[0]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Street {
			get { return DataDefinition.ParameterFields[1]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_PostalCode {
			get { return DataDefinition.ParameterFields[2]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_ContractNumber {
			get { return DataDefinition.ParameterFields[3]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_AccountName {
			get { return DataDefinition.ParameterFields[4]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_City {
			get { return DataDefinition.ParameterFields[5]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Country {
			get { return DataDefinition.ParameterFields[6]; }
		}
	}

	/// <summary>
	/// Component used as a cached report source: every property returns a constant and ignores
	/// assignment.
	/// </summary>
	[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedNonBlockableItems : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
		public CachedNonBlockableItems() {}

		/// <summary>
		/// Always reports itself as cacheable; the empty setter means callers cannot turn caching
		/// off here.
		/// </summary>
		public virtual bool IsCacheable {
			get { return true; }
			set {}
		}

		public virtual bool ShareDBLogonInfo {
			// Always false; the empty setter ignores any assignment.
			get { return false; }
			set {}
		}

		public virtual TimeSpan CacheTimeOut {
			// Timeout is fixed to the library's default constant.
			get { return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT; }
			set {}
		}

		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
			NonBlockableItems rpt = new NonBlockableItems();
			// Each call returns a new report instance, which is given this component's Site.
			rpt.Site = this.Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
			// Returns null, so no customized cache key is supplied for any request.
			string key = null;
			return key;
		}
	}
}
namespace BRATEZA.PanelConfig.MagicPanelReports
{
	using System.Data;
	using System;
    using System.Collections;
    using BRATEZA.PanelConfig.Common;
    using BRATEZA.PanelConfig.MagicPanelConstants;

    /// <summary>
    /// This class is responsible for report generation of NonBlockableItems report.
    /// </summary>
	public class CNonBlobkableReportDlg : CStandardReport 
	{
        /// <summary>
        /// This method realizes the reportobject in a static manner,
        /// which then gets resolved with SetDataSource.
        /// </summary>
        /// <param name="Env">Current CEnvironmentClass object of the configuration workspace.</param>
        public CNonBlobkableReportDlg(BRATEZA.PanelConfig.Common.CEnvironmentClass Env)
            :base(Env)
        {
        }

        #region Public Methods

        /// <summary>
        /// This method displays the Non Blockable Items Report dialog
        /// </summary>
        /// <returns>void</returns>
        public override void ShowReport()
        {
            // Caption is set from a resource before ShowDialog, which blocks until the dialog
            // closes.
            this.Text = m_oEnv.GetResource(92807);
            base.ShowDialog();
        }

        /// <summary>
        /// This method is responsible for getting the Report object.
        /// </summary>
        /// <returns>NonBlockableItems Report object.</returns>
        internal NonBlockableItems GetReportObject()
        {
            // Same steps as GetReport but typed; keep the two in step when changing either one.
            NonBlockableItems rObj = new NonBlockableItems();
            // The dataset is bound first, then section resources are updated, then customer info
            // is applied.
            rObj.SetDataSource(GetData());
            UpdateReportResources(rObj.ReportDefinition.Sections, rObj);

            SetCutomerInfo(rObj);

            return rObj;
        }
        #endregion

        #region Protected Methods.

        /// <summary>
        /// This method is responsible for reporting the data to 
        /// Object data source.
        /// </summary>
        /// <returns>Returns the report object.</returns>
        protected override Object GetReport()
        {
            NonBlockableItems rObj = new NonBlockableItems();
            rObj.SetDataSource(GetData());
            UpdateReportResources(rObj.ReportDefinition.Sections, rObj);

            SetCutomerInfo(rObj);

            return rObj;
        }

        /// <summary>
        /// This method gets the data to be passed to the report.
        /// </summary>
        /// <returns>Dataset holding the non blockable points.</returns>
        protected override System.Data.DataSet GetData()
        {
            // Result dataset; each qualifying node adds one row to its NonBlockablePoints table.
            SensorChecklistData ret = new SensorChecklistData();

            // Get all the sensors in tree
            ArrayList alSIs = new ArrayList();
            // Fills alSIs with the nodes under the first sub-node whose property named by resource
            // 20010 matches MP_SI_POINT.
            CReportHelper.m_oHelperObj.GetAllNoddeOfSpecificPropValue(alSIs, (CTreeNode)m_oEnv.m_oSubNodes[0],
                m_oEnv.GetResource(20010), CAllSiTypes.MP_SI_POINT, true);

            CEnumsTranslater oEnumsTranslater = new CEnumsTranslater(m_oEnv);
            CEnumList oSiTypes = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
            string sUnknown = m_oEnv.GetResource(91007);

            // Check is blockable.
            string sRetType, sSensorActive;
            // These locals are declared outside the loop, so a value not reassigned for a node
            // carries over from the previously matched node.
            string sValue = "NA";
            string sPanelNumber = "0";
            string sInstallationDate = "";
            string sPanelName = "";
            string sRetInstallationDate;
            CTreeNode oNode, oParentNode;
            foreach (object oItem in alSIs)
            {
                oNode = (CTreeNode)oItem;

                // For Sensors.
                sSensorActive = oNode.GetPropertyValue(m_oEnv.GetResource(20079));
                // The active flag is accepted in either its raw ST_NO form or its display text, so
                // both stored forms select the node.
                if (sSensorActive == COtherEnums.ST_NO || sSensorActive == oSiTypes.GetDisplayValue(COtherEnums.ST_NO))
                {
                    sRetType = oNode.GetPropertyValue(m_oEnv.GetResource(20010));
                    // Raw type value is translated for display, falling back to the unknown-text
                    // resource.
                    sRetType = oEnumsTranslater.TranslateEnums(sRetType, sUnknown, true);
                    
                    // Setting the Cost.
                    sSensorActive = oNode.GetPropertyValue(m_oEnv.GetResource(20003));
                    // Sensor's Panel number
                    sPanelNumber = oNode.GetPropertyValue(m_oEnv.GetResource(20005));
                    // Get Installation date
                    sRetInstallationDate = oNode.GetPropertyValue(m_oEnv.GetResource(20012));
                    // A missing property becomes "0", so the installation date column is never
                    // left holding the not-found marker.
                    if (sRetInstallationDate == General.PropertyNotFound)
                        sRetInstallationDate = "0";
                    sInstallationDate = sRetInstallationDate;

                    // Reset to "0" and then overwritten by whichever branch below runs, giving the
                    // fifth row column.
                    sRetInstallationDate = (0).ToString();
                    // Nodes of the AllSensors type are resolved through their LSN bus ancestor;
                    // all other points are resolved through their panel module.
                    if (oNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors))
                    {
                        sRetInstallationDate = oNode.GetPropertyValue(m_oEnv.GetResource(20011));
                        // Finds the LsnBus ancestor; the bus's parent supplies both the module
                        // label suffix and the panel name.
                        oParentNode = CReportHelper.m_oHelperObj.SetSelectedTreeNode(
                            oNode, CMagicPanelNodeNames.LsnBus, true);

                        // For module names for sensors.
                        sValue = oParentNode.m_sDisplayName;
                        // For example, a bus displayed as "Bus 2" whose parent's property is "5"
                        // gives "Bus 2 - 5".
                        sValue = sValue + " - " + oParentNode.m_oParent.GetPropertyValue(m_oEnv.GetResource(20045));                
                        sPanelName = oParentNode.m_oParent.m_sDisplayName;
                    }
                    else
                    {
                        sRetInstallationDate = oNode.GetPropertyValue(m_oEnv.GetResource(20016));
                        oParentNode = CReportHelper.m_oHelperObj.SetSelectedTreeNode(
                            oNode, CMagicPanelNodeNames.AllPanelModules, true);
                        // When no panel module ancestor is found, sPanelName keeps its value from
                        // the previous matched node.
                        if (oParentNode != null)
                            sPanelName = oParentNode.m_sDisplayName;
                        // Non-sensor points always get "NA" as their module label.
                        sValue = "NA";
                    }

                    // Row arguments are in order: name, translated type, panel number,
                    // installation date, branch-specific date property, reused property value,
                    // panel name, module label.
                    ret.NonBlockablePoints.AddNonBlockablePointsRow(oNode.m_sDisplayName, sRetType,
                        sPanelNumber, sInstallationDate, sRetInstallationDate, sSensorActive,
                        sPanelName, sValue);
                }
            }

            // SensorChecklistData is returned through the DataSet return type, which the report
            // then binds via SetDataSource.
            return ret;
        }
        #endregion

    }		
}
