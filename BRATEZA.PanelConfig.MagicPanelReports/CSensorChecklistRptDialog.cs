/*
 * Builds the sensor checklist report: it gathers every sensor node below the first sub node of the
 * environment, turns each into one row of a typed data set, binds that data to the report, then
 * applies localized resources and customer info. ShowReport sets the localized window title before
 * the modal dialog opens.
 */
using System.Collections;
using System.Data;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
namespace BRATEZA.PanelConfig.MagicPanelReports
{
	/// <summary>
	/// Report dialog that lists all sensors of the panel as a checklist.
	/// </summary>
	public class CSensorChecklistRptDialog : CStandardReport
	{
		public CSensorChecklistRptDialog(CEnvironmentClass Env) : base(Env)
		{
		}
		public override void ShowReport()
		{
			this.Text = m_oEnv.GetResource(92803);
			base.ShowDialog();
		}
		protected override object GetReport()
		{
			SensorChecklist report = new SensorChecklist();
			report.SetDataSource(GetData());
			UpdateReportResources(report.ReportDefinition.Sections, report);
			SetCutomerInfo(report);
			return report;
		}
		protected override DataSet GetData()
		{
			SensorChecklistData data = new SensorChecklistData();
			ArrayList sensors = new ArrayList();
			// The search starts at m_oSubNodes[0], so sensors under any other sub node are left
			// out; the list is filled in place.
			CReportHelper.m_oHelperObj.GetAllOfSpecificType(sensors, (CTreeNode)m_oEnv.m_oSubNodes[0], CMagicPanelNodeNames.AllSensors, true);
			CEnumList sensorTypes = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
			string sensorType;
			int sensorAddress;
			string busName, defaultName;
			int sensorGroup, sensorNumber;
			string sensorText;
			string displayType;
			CTreeNode busNode;
			foreach (CTreeNode sensor in sensors)
			{
				sensorType = sensor.GetPropertyValue(m_oEnv.GetResource(20010));
				displayType = sensorTypes.GetDisplayValue(sensorType);
				// When the type has no display form in the enum list, the raw property value stays
				// as the shown type.
				if (displayType != General.PropertyNotFound)
				{
					sensorType = displayType;
				}
				sensorAddress = CBasicHelperClass.ConvertToInt(sensor.GetPropertyValue(m_oEnv.GetResource(20011)));
				// The bus name is read from the parent of the node that SetSelectedTreeNode
				// returns, not from that node itself.
				busNode = CReportHelper.m_oHelperObj.SetSelectedTreeNode(sensor, CMagicPanelNodeNames.LsnBus, true);
				busName = busNode.m_oParent.GetPropertyValue(m_oEnv.GetResource(20045));
				defaultName = sensor.m_oDefaultNode.m_sDefaultDisplayName;
				sensorGroup = CBasicHelperClass.ConvertToInt(sensor.GetPropertyValue(m_oEnv.GetResource(20012)));
				sensorNumber = CBasicHelperClass.ConvertToInt(sensor.GetPropertyValue(m_oEnv.GetResource(20005)));
				sensorText = sensor.GetPropertyValue(m_oEnv.GetResource(20003));
				// Each sensor adds exactly one row, in the order the search returned them; an
				// empty list gives an empty table.
				data.SensorCheckList.AddSensorCheckListRow(sensorType, sensorAddress, busName, defaultName, sensorGroup, sensorNumber, sensorText);
			}
			return data;
		}
	}
}
