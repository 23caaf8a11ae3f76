/*
 * Builds an editable grid of Read and Edit permission levels for the properties of one tree node,
 * and writes the edited levels back to that node. The constructor creates an inner DataGrid bound
 * through a DataView to a five-column DataTable, and fills both combo columns with levels 1 to 15.
 * SetAttributes must run next to store the node and the two mapping lists. PopulateDataGrid then
 * adds one row per displayable property and keeps a parallel list of read-only flags. SaveGridData
 * checks the rows against those flags and writes each row back as an "Edit,Read" string at its
 * property's index.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.UTIL;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Summary description for CSetSecurityDataGrid.
	/// </summary>
	public class CSetSecurityDataGrid: System.Windows.Forms.DataGrid
	{
		#region Constants

		/// <summary>
		/// Height cap for the inner grid, reached at exactly 12 rows, since ResizeGridControl gives
		/// 12 * 22 + 44 = 308.
		/// </summary>
		private const int m_iMAX_GRID_HEIGHT = 308;

		#endregion Constants

		#region Private Members

        /// <summary>
        /// The populated and resized grid is this inner control, returned by SetSecurityDataGrid,
        /// not the CSetSecurityDataGrid instance itself.
        /// </summary>
        public System.Windows.Forms.DataGrid m_oDataGrid;            
        private System.Windows.Forms.DataGridTableStyle m_oDataGridTableStyle1;

        private CEnvironmentClass m_oEnv;
        private System.Data.DataView m_oDataView;
        private System.Data.DataSet m_oDataSet;
        private System.Data.DataTable m_oDataTable;
        private System.Data.DataColumn m_oDataColumnFieldName;
        private System.Data.DataColumn m_oDataColumnReadPermision;
        private System.Data.DataColumn m_oDataColumnEditPermision;
        private System.Data.DataColumn m_oDataColumnTreeNode;
        private System.Data.DataColumn m_oDataColumnSaveName;
        private System.Windows.Forms.DataGridTextBoxColumn m_oDataGridTxtColumnField;
		/// <summary>
		/// The Read and Edit combo columns both bind to m_oComboboxData. Only the Edit column
		/// receives the read-only flags, at PopulateDataGrid's end.
		/// </summary>
		private CDataGridComboBoxColumn m_oDataGridComboColumnRead;
		private CDataGridComboBoxColumn m_oDataGridComboColumnEdit;
           
		#endregion Private Members

		#region Component Designer generated code

        /// <summary>
        /// Initializes the grid and its DataTable and member controls.
        /// </summary>
		private void InitializeControls()
		{
            // Every object is created before any property is set, because the settings below
            // cross-reference one another (view to table, style to grid).
            m_oDataGrid = new System.Windows.Forms.DataGrid();
            m_oDataView = new System.Data.DataView();
            m_oDataTable = new System.Data.DataTable();
            m_oDataColumnFieldName = new System.Data.DataColumn();
            m_oDataColumnReadPermision = new System.Data.DataColumn();
            m_oDataColumnEditPermision = new System.Data.DataColumn();
            m_oDataColumnTreeNode = new System.Data.DataColumn();
            m_oDataColumnSaveName = new System.Data.DataColumn();
            m_oDataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            m_oDataGridTxtColumnField = new System.Windows.Forms.DataGridTextBoxColumn();
            m_oDataGridComboColumnRead = new CDataGridComboBoxColumn();
            m_oDataGridComboColumnEdit = new CDataGridComboBoxColumn();
            m_oDataSet = new System.Data.DataSet();
            ((System.ComponentModel.ISupportInitialize)(this.m_oDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_oDataView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_oDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_oDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // m_oDataGrid
            // 
            this.m_oDataGrid.DataMember = "";
            // The grid binds to the view rather than the table, so the view's AllowNew and
            // AllowDelete limits apply to user edits.
            this.m_oDataGrid.DataSource = this.m_oDataView;
            this.m_oDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.m_oDataGrid.Location = new System.Drawing.Point(8, 8);
            this.m_oDataGrid.Name = "m_oDataGrid";
            this.m_oDataGrid.RowHeadersVisible = false;
            this.m_oDataGrid.Size = new System.Drawing.Size(335, 100);
            this.m_oDataGrid.TabIndex = 0;
            this.m_oDataGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] { this.m_oDataGridTableStyle1});
            // 
            // m_oDataView
            // 
            this.m_oDataView.AllowDelete = false;
            // The user can change existing rows but cannot add or remove them, so the table's rows
            // stay in step with m_oReadOnlyStatus.
            this.m_oDataView.AllowNew = false;
            this.m_oDataView.Table = this.m_oDataTable;
            // 
            // m_oDataTable
            // 
            this.m_oDataTable.Columns.AddRange(new System.Data.DataColumn[] {
                    this.m_oDataColumnFieldName,
                    this.m_oDataColumnReadPermision,
                    this.m_oDataColumnEditPermision,
                    this.m_oDataColumnTreeNode,
                    this.m_oDataColumnSaveName});
            // This name must match the table style's MappingName below, or the grid ignores the
            // style and shows all five columns with plain cells.
            this.m_oDataTable.TableName = "DataSetTable";
            // 
            // m_oDataColumnFieldName
            // 
            this.m_oDataColumnFieldName.ColumnName = "Set Permisions for:";
            // A ReadOnly DataColumn still accepts values on a new row before Rows.Add, which is
            // how PopulateDataGrid fills this column and the TreeNode and SaveName columns.
            this.m_oDataColumnFieldName.ReadOnly = true;
            // 
            // m_oDataColumnReadPermision
            // 
            this.m_oDataColumnReadPermision.ColumnName = "Read";
            // 
            // m_oDataColumnEditPermision
            // 
            this.m_oDataColumnEditPermision.ColumnName = "Edit";
            // 
            // m_oDataColumnTreeNode
            // 
            this.m_oDataColumnTreeNode.ColumnName = "TreeNode";
            this.m_oDataColumnTreeNode.ReadOnly = true;
            // 
            // m_oDataColumnSaveName
            // 
            this.m_oDataColumnSaveName.ColumnName = "SaveName";
            this.m_oDataColumnSaveName.ReadOnly = true;
            // 
            // m_oDataGridTableStyle1
            // 
            this.m_oDataGridTableStyle1.DataGrid = this.m_oDataGrid;
            // Only three column styles are defined, so the TreeNode and SaveName columns stay
            // hidden while still being carried in each row for SaveGridData.
            this.m_oDataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                    this.m_oDataGridTxtColumnField,
                    this.m_oDataGridComboColumnRead,
                    this.m_oDataGridComboColumnEdit});
            this.m_oDataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.m_oDataGridTableStyle1.MappingName = "DataSetTable";
            this.m_oDataGridTableStyle1.RowHeadersVisible = false;
            // 
            // m_oDataGridTxtColumnField
            // 
            this.m_oDataGridTxtColumnField.Format = "";
            this.m_oDataGridTxtColumnField.FormatInfo = null;
            this.m_oDataGridTxtColumnField.HeaderText = "Set Permisions for:";
            // Each MappingName must equal the DataColumn's ColumnName exactly, including the
            // existing spelling, for the style to attach to that column.
            this.m_oDataGridTxtColumnField.MappingName = "Set Permisions for:";
            this.m_oDataGridTxtColumnField.ReadOnly = true;
            this.m_oDataGridTxtColumnField.Width = 175;
            // 
            // m_oDataGridComboColumnRead
            // 
            this.m_oDataGridComboColumnRead.HeaderText = "Read";
            this.m_oDataGridComboColumnRead.MappingName = "Read";
            this.m_oDataGridComboColumnRead.Width = 70;
            // 
            // m_oDataGridComboColumnEdit
            // 
            this.m_oDataGridComboColumnEdit.HeaderText = "Edit";
            this.m_oDataGridComboColumnEdit.MappingName = "Edit";
            this.m_oDataGridComboColumnEdit.Width = 70;
            // 
            // m_oDataSet
            // 
            this.m_oDataSet.DataSetName = "NewDataSet";
            // Sets the DataSet locale to en-US.
            this.m_oDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.m_oDataSet.Tables.AddRange(new System.Data.DataTable[] {
                    this.m_oDataTable});
            ((System.ComponentModel.ISupportInitialize)(this.m_oDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_oDataView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_oDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_oDataSet)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion Component Designer generated code

		#region Public Members

		/// <summary>
		/// Gives callers the inner grid to place on a form, since the content lives there rather
		/// than in this control.
		/// </summary>
		public System.Windows.Forms.DataGrid SetSecurityDataGrid		{			get			{				return this.m_oDataGrid;			}		}

		/// <summary>
		/// This Constructor creates the grid controls and fills the
		/// Read and Edit combo columns.
		/// </summary>
		/// <param name="oEnv">The Environment object.</param>
		public CSetSecurityDataGrid(CEnvironmentClass oEnv)
		{
            m_oEnv = oEnv;
			// Must run before InitializeGridComboColumn, which sets comboBox properties on the
			// combo columns created here; in the other order those fields would still be null.
			InitializeControls();
			InitializeGridComboColumn();
					
		}//End of Constructor		

		/// <summary>
		/// SetAttributes mathod sets attributes for the grid based on the treenode 
        /// and sends a boolean value on its success
		/// </summary>
		/// <param name="oTreeNode">The currently selected node in TreeView</param>
        /// <param name="oDisplayAndPropertyMapping">Display and Property Mapping Table</param>
        /// <param name="oPropertyAndControlMapping">Property and Control Mapping Table</param>///
        public bool SetAttributes(CTreeNode oTreeNode, SortedList oDisplayAndPropertyMapping, SortedList oPropertyAndControlMapping)
		{
			// Stores references only, with no copying. PopulateDataGrid and SaveGridData both
			// dereference m_oTreeNode, so this call must come first. It always returns true.
			m_oTreeNode							= oTreeNode;
		    m_oDisplayAndPropertyMapping		= oDisplayAndPropertyMapping;
            m_oPropertyAndControlMapping        = oPropertyAndControlMapping; 
			m_oNodePropertyNames				= m_oTreeNode.GetPropertyNames();
			// Each entry is a string of the form "Edit,Read" or an empty string, at the same index
			// as the matching name in m_oNodePropertyNames.
			m_oCurrentSecuritySettings			= m_oTreeNode.m_oDefaultNode.m_oSecuritySetting;
			return true;
		}//End of SetAttributes

        /// <summary>
        /// This method populates the grid with the values set for the securitys settings. 
        /// </summary>
        /// <returns>Returns bool Indicating Success or Failure</returns>
		public bool PopulateDataGrid()
		{
			bool		bPopulate				= false;

            int         iTempNodeNumber;
            int         iDisplayResource;
            string      sTempLabelSavePropertyName;
            string[]    arrStrCurrSecuritySettings;
            string      strCtrlName             = "";
            string      sTempDisplayProperty    = "";
            bool        bHasExclusivity         = false;

            bool        bIsReadOnly             = false;

			try
			{
                // m_oNodePropertyNames and m_oCurrentSecuritySettings are both indexed by the
                // property number, so both need at least m_iNoOfProperties entries.
                for (iTempNodeNumber = 0; iTempNodeNumber < m_oTreeNode.m_iNoOfProperties; iTempNodeNumber++)
                {
                    bHasExclusivity = false;
                    strCtrlName = "";
                    sTempDisplayProperty = "";
                    sTempLabelSavePropertyName = m_oNodePropertyNames[iTempNodeNumber].ToString();
                    DataRow oNewRowInterlock;

                    // Grab the read-only state for this node
                    CPropertyModifiers oPropMods = m_oTreeNode.m_oDefaultNode.GetDefaultPropertyModifier(sTempLabelSavePropertyName);
                    bIsReadOnly = oPropMods.ReadOnly;
                    // Grab the descriptor for this node
                    iDisplayResource = oPropMods.DisplayNameResource;
                    
                    // A property with an empty setting gets no row and no read-only flag.
                    if (m_oCurrentSecuritySettings[iTempNodeNumber].ToString() != "")
					{
						// The first field is the Edit level and the second is the Read level. For
						// example, "4,2" gives Edit 4 and Read 2. A setting with no comma makes
						// index 1 throw below, and the catch then returns false.
						arrStrCurrSecuritySettings = m_oCurrentSecuritySettings[iTempNodeNumber].ToString().Split(',');
						if((m_oPropertyAndControlMapping != null) &&(m_oPropertyAndControlMapping.Contains(sTempLabelSavePropertyName)))
						{
							strCtrlName = m_oPropertyAndControlMapping[sTempLabelSavePropertyName].ToString();
							// A mapped control name that starts with any of these three prefixes
							// makes the row read-only, the same as a read-only property modifier.
							if (strCtrlName.StartsWith("m_otxtr") || strCtrlName.StartsWith("m_ocmbr") || strCtrlName.StartsWith("m_ochkr"))
							{
								bHasExclusivity = true;
							}
						}
						if(m_oDisplayAndPropertyMapping.Contains(sTempLabelSavePropertyName))
                        {
                            sTempDisplayProperty = m_oDisplayAndPropertyMapping[sTempLabelSavePropertyName].ToString();
                        }

                        // Fallback to resource if we can't get it from the mapping 
                        if(sTempDisplayProperty == "" && iDisplayResource != 0)
                        {
                            sTempDisplayProperty = m_oEnv.GetResource(iDisplayResource);
                        }

						if(sTempDisplayProperty != "")
						{	
							oNewRowInterlock				= m_oDataTable.NewRow();
							oNewRowInterlock[m_oDataColumnFieldName]				= sTempDisplayProperty;
							oNewRowInterlock[m_oDataColumnReadPermision]			= arrStrCurrSecuritySettings[1];
							oNewRowInterlock[m_oDataColumnEditPermision]			= arrStrCurrSecuritySettings[0];
							oNewRowInterlock[m_oDataColumnTreeNode]					= m_oTreeNode;
							oNewRowInterlock[m_oDataColumnSaveName]					= sTempLabelSavePropertyName;
							m_oDataTable.Rows.Add(oNewRowInterlock);
							// Exactly one flag is added per added row, so m_oReadOnlyStatus[k]
							// describes m_oDataTable.Rows[k], which ValidateGridData relies on.
							if(bHasExclusivity || bIsReadOnly)
							{
								m_oReadOnlyStatus.Add(true);
							}
							else
							{
								m_oReadOnlyStatus.Add(false);
							}
						}
					}
				}
				m_oDataGridComboColumnEdit.SetReadOnlyStatus(m_oReadOnlyStatus);
                // Sizes the inner grid to fit the rows just added.
                ResizeGridControl();
                bPopulate						= true;
            }
			catch(Exception)
			{
				// Any exception while building rows lands here. Rows added before the failure stay
				// in the table.
				bPopulate						= false;				
			}
			return bPopulate;
		}//End of PopulateDataGrid

        /// <summary>
        /// This method controls valid values of the security setting.
        /// </summary>
        private bool ValidateGridData()
        {
			bool retVal			= true;
            DataRow oNewRow;
            int readVal;
			int editVal;
			for(int k = 0; k < m_oDataTable.Rows.Count; k++)
			{
				oNewRow = m_oDataTable.Rows[k];
				readVal		= CBasicHelperClass.ConvertToInt(oNewRow[m_oDataColumnReadPermision].ToString());
				editVal		= CBasicHelperClass.ConvertToInt(oNewRow[m_oDataColumnEditPermision].ToString());
				if(readVal > editVal)
				{
					if(!(bool)m_oReadOnlyStatus[k])
					{
						retVal		= false;
						break;
					}
					else
					{
						oNewRow[m_oDataColumnEditPermision]	= oNewRow[m_oDataColumnReadPermision].ToString();
					}
				}
			}
            return retVal;
        }//End of ValidateGridData
  
        /// <summary>
        /// This method saves the values to the treenode.
        /// </summary>
		public bool SaveGridData()
		{
			bool		 bResult		= true;
			if(ValidateGridData())
			{
				int			      iTempNodeNumber;
				string			   sTempSaveProperty;
				string			   sTempSetSecurityValues;
				DataRow			   tempNewRow;
                // The security list and the property names are fetched again from the tree node
                // rather than taken from the fields filled by SetAttributes.
                ArrayList         oTempSecuritySetting = m_oTreeNode.m_oDefaultNode.m_oSecuritySetting;
                ArrayList         oTempNodePropertyNames = m_oTreeNode.GetPropertyNames();
                try
				{
					for(int k = 0; k < m_oDataTable.Rows.Count; k++)
					{
						tempNewRow						= m_oDataTable.Rows[k];
						sTempSaveProperty				= tempNewRow[m_oDataColumnSaveName].ToString();
						// Writes the same "Edit,Read" order that PopulateDataGrid parsed. For
						// example, Read 2 and Edit 4 becomes "4,2".
						sTempSetSecurityValues			= tempNewRow[m_oDataColumnEditPermision].ToString() + "," +
                                                            tempNewRow[m_oDataColumnReadPermision].ToString();
                        // The row's hidden SaveName finds the property's position. If an exception
                        // occurs here or at the next line, the loop ends, later rows are not
                        // saved, and bResult stays true.
                        iTempNodeNumber = oTempNodePropertyNames.IndexOf(sTempSaveProperty);
                        oTempSecuritySetting[iTempNodeNumber] = sTempSetSecurityValues;
                    }
				}
				catch(Exception)
				{
				}
            }
			else
			{
				// The error message box takes both its text and its caption from environment
				// resources, and no data is written back.
				string sValidationMessage	= m_oEnv.GetResource(10404);
				string sCaption				= m_oEnv.GetResource(40137);
				BRATEZA.UTIL.CMessageBox.Show(sValidationMessage, sCaption,
					MessageBoxButtons.OK ,
					MessageBoxIcon.Error );
                bResult						= false;
			}
			return bResult;
		}//End of SaveGridData

        #endregion Public Members

		#region Protected Members            

        protected CTreeNode m_oTreeNode;        
		protected ArrayList       m_oNodePropertyNames;
		protected ArrayList       m_oCurrentSecuritySettings;
        protected SortedList      m_oPropertyAndControlMapping;

        private ArrayList         m_oComboboxData                       = new ArrayList();
		/// <summary>
		/// Holds one bool per grid row, in row order.
		/// </summary>
		protected ArrayList       m_oReadOnlyStatus                     = new ArrayList();
          
        protected SortedList      m_oDisplayAndPropertyMapping;

		#endregion Protected Members

		#region Private Methods

		/// <summary>
		/// This method initiaizes the combobox for Read and Edit grid columns.
		/// </summary>
		private void InitializeGridComboColumn()
		{
			// Cleared first so that a repeated call does not add a second run of levels.
			m_oComboboxData.Clear();
			CComboBoxDataSource		reserved;
			// Builds the 15 selectable levels, 1 through 15. Both combos share this one list as
			// their data source.
			for(int j = 1; j <= 15; j++)
			{
				reserved				= new CComboBoxDataSource(j);
				m_oComboboxData.Add(reserved);
			}
			this.m_oDataGridComboColumnRead.comboBox.DataSource					= m_oComboboxData;
			// Display and value both use the string Value property, so a chosen level is stored as
			// text such as "7", matching the strings parsed from the settings.
			this.m_oDataGridComboColumnRead.comboBox.DisplayMember				= "Value";
			this.m_oDataGridComboColumnRead.comboBox.ValueMember				= "Value";
			this.m_oDataGridComboColumnEdit.comboBox.DataSource					= m_oComboboxData;
			this.m_oDataGridComboColumnEdit.comboBox.DisplayMember				= "Value";
			this.m_oDataGridComboColumnEdit.comboBox.ValueMember				= "Value";
		}//End of InitializeGridComboColumn

        /// <summary>
        /// Utility method for resizing the visible grid control
        /// </summary>
        private void ResizeGridControl()
        {
            // Allows 22 pixels per row plus 44 for the header and margins. For example, 3 rows
            // gives 110 pixels, and 13 rows gives 330, which is capped to 308. The width is left
            // unchanged.
            int val = m_oDataTable.Rows.Count * 22 + 44;
            if(val > m_iMAX_GRID_HEIGHT) 
                val = m_iMAX_GRID_HEIGHT;
            m_oDataGrid.Size = new System.Drawing.Size(m_oDataGrid.Width, val);
        }

		#endregion Private Methods
	}//End of class CSetSecurityDataGrid

    /// <summary>
    /// Wraps one permission level so it can be bound to the combo boxes. Value and ToString both
    /// return the number as a string.
    /// </summary>
    public class CComboBoxDataSource
    {
        #region Private Members

        private int m_iValue;

        #endregion

        #region Public Members

        public CComboBoxDataSource(int iVal)
        {
            m_iValue                        = iVal;
        }

        public string Value
        {
            get
            {
                return m_iValue.ToString();
            }
        }

        public override string ToString()
        {
            return m_iValue.ToString();
        }

        #endregion Public Members
    }//End of Class CComboBoxDataSource

}//End of Namespace
