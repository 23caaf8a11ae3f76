/*
 * Builds a report window where double-clicking a node of a configuration tree shows a Crystal
 * report for that node and its descendants, and double-clicking an entry in a second list shows a
 * special report. The constructor fills the tree from the environment's first subtree through
 * BuildTree, which prunes some branches. On a tree double-click, GetReport calls GetData, which
 * resets the shared node counter. The recursive LoadData then fills a ComprehensiveReportData set
 * with one row per node plus its property rows. The report then gets resources, customer data and
 * a header flag before the viewer refreshes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
	public class CCustomizableReport : CStandardReport
	{

		/// <summary>
		/// Each tree node's Tag holds the CTreeNode it was built from, which the double-click
		/// handler reads back.
		/// </summary>
		private CCustomTreeViewClass			m_otreeView;
		public CrystalReportViewer				m_oReportViewer;
		private ListBox							m_olst_SpecialReport;
		private GroupBox						m_ogrp_SpecialReports;
		
		/// <summary>
		/// LoadData descends into subnodes only while this is not 2; GetReport and LoadData both
		/// set it to 1.
		/// </summary>
		int			 m_iNthRound = 1;
		/// <summary>
		/// Next id given to a node row: GetData resets it to 0, and LoadData increments it after
		/// each node, so ids follow a depth-first preorder from 0.
		/// </summary>
		int			 m_iNodeId = 0;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CCustomizableReport( CEnvironmentClass env ) : base( env )
		{	
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The inherited viewer is hidden, and every report of this form is shown in
			// m_oReportViewer instead.
			m_oCrystalReportViewer.Hide();

			// Used by both double-click handlers to show a message while a report is built.
			m_oDiplayMessage          = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
			// Add Nodes to tree view
			m_otreeView.Nodes.Add(BuildTree((CTreeNode)m_oEnv.m_oSubNodes[0]));
			// add content to special reports
			m_olst_SpecialReport.Items.Add(m_oEnv.GetResource(92807));
		}



		protected override void CStandardReport_Load(object sender, System.EventArgs e)
		{
			// Sets the caption from resource 92801, then lets the base load handler run.
			this.Text = m_oEnv.GetResource( 92801 );
			base.CStandardReport_Load(sender, e);
		}		

		/// <summary>
		/// Recursively copies a CTreeNode subtree into WinForms TreeNodes, keeping the display name
		/// as text and the source node as Tag.
		/// </summary>
		private TreeNode BuildTree( CTreeNode oTreeNode )
		{
			TreeNode sodeNode = new TreeNode( oTreeNode.m_sDisplayName );
			sodeNode.Tag = oTreeNode; 
			
			// Panel-module nodes that are not LSN modules, and rules nodes, become leaves: their
			// subnodes are not added.
			if ( oTreeNode != null && 
				( (oTreeNode.m_oDefaultNode.IsType( CMagicPanelNodeNames.AllPanelModules ) &&
				!oTreeNode.m_oDefaultNode.IsType( CMagicPanelNodeNames.AllLSNModules ))
				|| oTreeNode.m_oDefaultNode.IsType( CMagicPanelNodeNames.AllRules )))
			{
				return sodeNode;
			}
			if ( oTreeNode.m_oSubNodes != null )
			{
				foreach( CTreeNode neorRode in oTreeNode.m_oSubNodes )
				{
					// Customer and support information children are left out of the tree, with
					// their whole subtrees.
					if (neorRode.m_oDefaultNode.m_sNodeName != CMagicPanelNodeNames.CustomerInformation && 
						neorRode.m_oDefaultNode.m_sNodeName != CMagicPanelNodeNames.SupportInformation)
					{
						sodeNode.Nodes.Add( BuildTree( neorRode ) );
					}
				}
			}
			return sodeNode;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_otreeView = new BRATEZA.PanelConfig.Common.CCustomTreeViewClass();
			this.m_oReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.m_olst_SpecialReport = new System.Windows.Forms.ListBox();
			this.m_ogrp_SpecialReports = new System.Windows.Forms.GroupBox();
			this.m_ogrp_SpecialReports.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_otreeView
			// 
			this.m_otreeView.Anchor = (System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left));
			this.m_otreeView.DoNotExpandCollapse = false;
			this.m_otreeView.HotTracking = true;
			this.m_otreeView.ImageIndex = -1;
			this.m_otreeView.Location = new System.Drawing.Point(8, 0);
			this.m_otreeView.Name = "m_otreeView";
			this.m_otreeView.SelectedImageIndex = -1;
			this.m_otreeView.Size = new System.Drawing.Size(264, 312);
			this.m_otreeView.TabIndex = 0;
			this.m_otreeView.DoubleClick += new System.EventHandler(this.m_otreeView_DoubleClick);
			// 
			// m_oReportViewer
			// 
			this.m_oReportViewer.ActiveViewIndex = -1;
			this.m_oReportViewer.Anchor = (System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.m_oReportViewer.AutoScroll = true;
			this.m_oReportViewer.Cursor = System.Windows.Forms.Cursors.Default;
			this.m_oReportViewer.DisplayGroupTree = false;
			this.m_oReportViewer.EnableDrillDown = false;
			this.m_oReportViewer.ImeMode = System.Windows.Forms.ImeMode.On;
			this.m_oReportViewer.Location = new System.Drawing.Point(280, 0);
			this.m_oReportViewer.Name = "m_oReportViewer";
			this.m_oReportViewer.ReportSource = null;
			this.m_oReportViewer.ShowCloseButton = false;
			this.m_oReportViewer.ShowGroupTreeButton = false;
			this.m_oReportViewer.ShowRefreshButton = false;
			this.m_oReportViewer.Size = new System.Drawing.Size(496, 557);
			this.m_oReportViewer.TabIndex = 5;
			// 
			// m_olst_SpecialReport
			// 
			this.m_olst_SpecialReport.Anchor = (System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.m_olst_SpecialReport.Location = new System.Drawing.Point(8, 16);
			this.m_olst_SpecialReport.Name = "m_olst_SpecialReport";
			this.m_olst_SpecialReport.Size = new System.Drawing.Size(248, 212);
			this.m_olst_SpecialReport.TabIndex = 6;
			this.m_olst_SpecialReport.DoubleClick += new System.EventHandler(this.m_olst_SpecialReport_DoubleClick);
			// 
			// m_ogrp_SpecialReports
			// 
			this.m_ogrp_SpecialReports.Anchor = (System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.m_ogrp_SpecialReports.Controls.Add(this.m_olst_SpecialReport);
			this.m_ogrp_SpecialReports.Location = new System.Drawing.Point(8, 320);
			this.m_ogrp_SpecialReports.Name = "m_ogrp_SpecialReports";
			this.m_ogrp_SpecialReports.Size = new System.Drawing.Size(264, 232);
			this.m_ogrp_SpecialReports.TabIndex = 7;
			this.m_ogrp_SpecialReports.TabStop = false;
			this.m_ogrp_SpecialReports.Text = "%rr92808";
			// 
			// CCustomizableReport
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(778, 557);
			this.Controls.Add(this.m_ogrp_SpecialReports);
			this.Controls.Add(this.m_oReportViewer);
			this.Controls.Add(this.m_otreeView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MaximizeBox = true;
			this.Name = "CCustomizableReport";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "%rr92500";
			this.m_ogrp_SpecialReports.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code

		private void m_otreeView_DoubleClick(object sender, System.EventArgs e)
		{
			// The message stays up while the data set is built and the report renders;
			// EndSpecialMessage closes it afterwards.
			m_oDiplayMessage.DisplaySpecialMessage( 0 );
			m_oReportViewer.ReportSource = GetReport( (CTreeNode)m_otreeView.SelectedNode.Tag );
			m_oReportViewer.RefreshReport();
			m_oDiplayMessage.EndSpecialMessage();
		}


		/// <summary>
		/// Builds a report from the selected node's data set, applies localized resources and
		/// customer details, and resets m_iNthRound to 1.
		/// </summary>
		public object GetReport( CTreeNode oSelectedNode )
		{
			ComprehensiveRpt		oReport		=	new ComprehensiveRpt();
				
			oReport.SetDataSource( GetData(oSelectedNode) );
			UpdateReportResources(oReport.ReportDefinition.Sections,	oReport);
			SetCutomerInfo(oReport);
			
			m_iNthRound = 1;

			// Only a Panel_Cluster node turns on the HeaderPrint parameter; every other node
			// passes false.
			if( oSelectedNode.m_oDefaultNode.m_sNodeName == CMagicPanelNodeNames.Panel_Cluster)
			{
				oReport.SetParameterValue("HeaderPrint",true);
			}
			else
			{
				oReport.SetParameterValue("HeaderPrint",false);
			}
			
			return oReport;
		}


		/// <summary>
		/// Starts LoadData at the given node with index "1" and parent id 0, so the root row has id
		/// 0 and parent 0.
		/// </summary>
		public System.Data.DataSet GetData( CTreeNode oSelectedNode)
		{
			ComprehensiveReportData		oData  =new ComprehensiveReportData();
			m_iNodeId = 0;
			LoadData( oData , oSelectedNode, 1.ToString(), 0 ); 
			return oData;
		}



		private void m_olst_SpecialReport_DoubleClick(object sender, System.EventArgs e)
		{
			// GetSpecialReport returns null for text it does not match, so the viewer then gets a
			// null source.
			if ( m_olst_SpecialReport.SelectedItem  != null)
			{
				m_oDiplayMessage.DisplaySpecialMessage( 0 );
				NonBlockableItems		oSpecialRpt	=	(NonBlockableItems)GetSpecialReport( m_olst_SpecialReport.SelectedItem.ToString() );
				m_oReportViewer.ReportSource = oSpecialRpt;
				m_oReportViewer.RefreshReport();
				m_oDiplayMessage.EndSpecialMessage();
			}
		}

		/// <summary>
		/// Adds one NodeInfo row for oStartNode and its property rows, then recurses into subnodes.
		/// Children get sIndex plus ".n", so the root "1" has children "1.1", "1.2", and "1.1" has
		/// child "1.1.1". The parent id passed down is this node's own id.
		/// </summary>
		private void LoadData(  ComprehensiveReportData oData, CTreeNode oStartNode, string sIndex , int iParentId )
		{
			oData.NodeInfo.AddNodeInfoRow( oStartNode.m_sDisplayName, m_iNodeId , iParentId , sIndex  );
			
			SortedList	htDisplayProperties;
			// Keys of htDisplayProperties are property names passed to GetPropertyValue, and
			// values are their display names; both come from the helper.
			if( oStartNode.m_oDefaultNode.m_oPropertyNames.Count > 0 )
			{
				htDisplayProperties = new SortedList();
				CReportHelper.m_oHelperObj.GetAllPropsDisplayNames( oStartNode.GetNodeName(), htDisplayProperties, m_oEnv );
			
				// For support and customer information, all values collected by the helper are
				// joined into a single row labelled with resource 40020.
				if( oStartNode.GetNodeName() == CMagicPanelNodeNames.SupportInformation ||
					oStartNode.GetNodeName() == CMagicPanelNodeNames.CustomerInformation )
				{
					SortedList sl = new SortedList();
					CReportHelper.m_oHelperObj.GetCustomerDialogX400Information( oStartNode, sl );
					string sTemp = "";
					string sTemp1 = "";
					// Takes every non-empty value in key order. With values "A" and "B", sTemp
					// becomes ", A, B" before the leading comma is removed.
					for( int i=0;i<sl.Count;i++ )
					{
						sTemp1 = sl[ sl.GetKey( i ) ].ToString();
						if( sTemp1 != "" && sTemp1 != null )
						{
							sTemp = sTemp + ", " + sTemp1;
						}
					}
					// Trim runs before the comma is removed, so ", A, B" ends as " A, B".
					sTemp = sTemp.Trim();
					if( sTemp.StartsWith( "," ) )
					{
						sTemp =sTemp.Remove( 0, 1 );
					}
					oData.NodeProperty.AddNodePropertyRow(m_oEnv.GetResource(40020), sTemp, null, null, m_iNodeId );

					// The entry keyed by resource 60253 is dropped so the loop below does not list
					// it again.
					if (htDisplayProperties.Contains(m_oEnv.GetResource(60253)))
					{
						htDisplayProperties.Remove(m_oEnv.GetResource(60253));
					}
				}
			
				int j = 0;
				int k = 0;
				string s1, s2, s3, s4;
				// Properties go out two to a row while k < count - 2, otherwise one at a time.
				// With 5 properties, k = 0 and 2 give pairs (0,1) and (2,3), and k = 4 gives a
				// single. With 4, the pair is (0,1), then 2 and 3 are singles.
				for( j = htDisplayProperties.Keys.Count, k = 0; k< j ; k ++ )
				{
					if( k < j -2)
					{
						s1 = (string)htDisplayProperties[ htDisplayProperties.GetKey( k )];
						s2 = (string)htDisplayProperties[ htDisplayProperties.GetKey( k+1 )];
					
						s3 = oStartNode.GetPropertyValue( (string) htDisplayProperties.GetKey( k ) );
						s4 = oStartNode.GetPropertyValue( (string) htDisplayProperties.GetKey( k+1 ) );
					
						s3 = CReportHelper.m_oHelperObj.GetDispValue( (string)htDisplayProperties.GetKey( k ) , oStartNode , s3 );
						s4 = CReportHelper.m_oHelperObj.GetDispValue( (string)htDisplayProperties.GetKey( k+1 ) , oStartNode , s4 );
					
						// A property without a display name is treated as not found, so it gets no
						// row.
						if( s1 == "" )
						{
							s3 = General.DefaultPropertyNotFound;
						}
						if( s2 == "" )
						{
							s4 = General.DefaultPropertyNotFound;
						}
						// When both values are found they share one row. When only one is found,
						// it goes into the first name/value columns alone.
						if( s3 != General.DefaultPropertyNotFound &&  s4 != General.DefaultPropertyNotFound)
						{
							oData.NodeProperty.AddNodePropertyRow(s1, s3, s2, s4, m_iNodeId );
						}
						else if ( s3!= General.DefaultPropertyNotFound)
						{
							oData.NodeProperty.AddNodePropertyRow(s1, s3, null, null, m_iNodeId );
						}
						else if ( s4!= General.DefaultPropertyNotFound)
						{
							oData.NodeProperty.AddNodePropertyRow(s2, s4, null, null, m_iNodeId );
						}
						// Together with the loop's own k++, this skips the second property of the
						// pair just written.
						k++;
					}
					else
					{
						s1 = (string)htDisplayProperties[ (string)htDisplayProperties.GetKey( k ) ];
					
						s3 = oStartNode.GetPropertyValue( (string) htDisplayProperties.GetKey( k ) );
						
						s3 = CReportHelper.m_oHelperObj.GetDispValue( (string)htDisplayProperties.GetKey( k ) , oStartNode , s3 );
					
						if( s1 == "" )
						{
							s3 = General.DefaultPropertyNotFound;
						}
						if( s3 != General.DefaultPropertyNotFound )
						{
							oData.NodeProperty.AddNodePropertyRow(s1, s3, null, null, m_iNodeId );
						}
					}
				}
			}
			m_iNodeId++;
			int iChildparent =1;
			// This node's id, taken after the increment, becomes the parent id of every child row.
			int iCurrentParentId = m_iNodeId-1;

			// Reaching any of these node types resets m_iNthRound to 1 before the children are
			// visited.
			if( oStartNode.m_oDefaultNode.m_sNodeName == CMagicPanelNodeNames.LsnBus		||
				oStartNode.m_oDefaultNode.m_sNodeName == CMagicPanelNodeNames.LsnBus_NAK100	||
				oStartNode.m_oDefaultNode.m_sNodeName == CMagicPanelNodeNames.LogicalGrouping ||
				oStartNode.m_oDefaultNode.m_sNodeName == CMagicPanelNodeNames.AreasAdmin		||
				oStartNode.m_oDefaultNode.m_sNodeName == CMagicPanelNodeNames.ZonesAdmin		||
				oStartNode.m_oDefaultNode.m_sNodeName == CMagicPanelNodeNames.Panel_Communication ||
				oStartNode.m_oDefaultNode.m_sNodeName == CMagicPanelNodeNames.PHYSICAL_CONNECTION ||
				oStartNode.m_oDefaultNode.m_sNodeName == CMagicPanelNodeNames.TRANSFER			||
				oStartNode.m_oDefaultNode.m_sNodeName == CMagicPanelNodeNames.Communication_Setting ||
				oStartNode.m_oDefaultNode.m_sNodeName == CMagicPanelNodeNames.NAK100 ||
				oStartNode.m_oDefaultNode.m_sNodeName == CMagicPanelNodeNames.FK100)
			{
				m_iNthRound =1;
			}

			if( oStartNode.m_oSubNodes != null && m_iNthRound != 2)
			{
				foreach( CTreeNode oNextNode in oStartNode.m_oSubNodes )
				{
					LoadData(  oData ,oNextNode, sIndex +"."+ iChildparent.ToString(), iCurrentParentId );
					iChildparent +=1;
				}
			}
		}

		/// <summary>
		/// The parameterless ShowReport, GetReport and GetData overrides do no work here. Reports
		/// come from the overloads that take a selected node.
		/// </summary>
		public override void ShowReport()
		{
		}

		protected override object GetReport() { return new object(); }
		protected override System.Data.DataSet GetData() { return new System.Data.DataSet();}

	
		/// <summary>
		/// Only the text of resource 92807, the same text the constructor adds to the list, maps to
		/// a report: the report object of a CNonBlobkableReportDlg.
		/// </summary>
		private object GetSpecialReport( string sSpecialReport)
		{
			if (sSpecialReport == m_oEnv.GetResource(92807)) // not blockable items
			{
				CNonBlobkableReportDlg	m_oNonBlockableItems = new CNonBlobkableReportDlg( m_oEnv );
				NonBlockableItems		m_oReportObj		 = m_oNonBlockableItems.GetReportObject();
				return m_oReportObj;
			}
			return null;
		}
	}
}
