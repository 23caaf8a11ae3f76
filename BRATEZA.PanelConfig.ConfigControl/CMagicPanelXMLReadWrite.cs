/*
 * Saves the configuration tree as XML and tags the root element with a character encoding. The
 * constructor fills a table that maps two-letter language codes to ISO-8859 encoding names.
 * SaveConfigurationXMLFile reads a value from the panel node under the network node, stores it in
 * EncodingModifier while the base class writes the file, then resets it. WriteRootNode turns
 * EncodingModifier into the panelEncoding attribute of the root element.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelGUI;

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// This is the implementation class that serializes the database to XML files, using an encoding
	/// chosen by the panel language.
	/// </summary>
	public class CMagicPanelXMLReadWrite : CXMLReadWrite
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CMagicPanelXMLReadWrite"/> class.
		/// </summary>
		public CMagicPanelXMLReadWrite(CEnvironmentClass Env) : base(Env)
		{
			// Keys are language codes. SortedList.Add throws on a duplicate key, so each code may
			// appear only once.
			m_oEncodingStrings			= new SortedList();

			m_oEncodingStrings.Add("sq", "ISO-8859-1");
			m_oEncodingStrings.Add("bg", "ISO-8859-5");
			m_oEncodingStrings.Add("hr", "ISO-8859-2");
			m_oEncodingStrings.Add("cs", "ISO-8859-2");
			m_oEncodingStrings.Add("da", "ISO-8859-1");
			m_oEncodingStrings.Add("nl", "ISO-8859-1");
			m_oEncodingStrings.Add("en", "ISO-8859-1");
			m_oEncodingStrings.Add("et", "ISO-8859-4");
			m_oEncodingStrings.Add("fr", "ISO-8859-1");
			m_oEncodingStrings.Add("de", "ISO-8859-1");
			m_oEncodingStrings.Add("el", "ISO-8859-7");
			m_oEncodingStrings.Add("hu", "ISO-8859-2");
			m_oEncodingStrings.Add("it", "ISO-8859-1");
			m_oEncodingStrings.Add("lv", "ISO-8859-4");
			m_oEncodingStrings.Add("lt", "ISO-8859-4");
			m_oEncodingStrings.Add("pl", "ISO-8859-2");
			m_oEncodingStrings.Add("pt", "ISO-8859-1");
			m_oEncodingStrings.Add("ro", "ISO-8859-2");
			m_oEncodingStrings.Add("ru", "ISO-8859-5");
			m_oEncodingStrings.Add("sr", "ISO-8859-5");
			m_oEncodingStrings.Add("sl", "ISO-8859-2");
			m_oEncodingStrings.Add("es", "ISO-8859-1");
			m_oEncodingStrings.Add("sv", "ISO-8859-1");
			m_oEncodingStrings.Add("tr", "ISO-8859-9");

			// Shrinks capacity to the 24 entries; the shown code never changes the table
			// afterwards.
			m_oEncodingStrings.TrimToSize();	
		}

		/// <summary>
		/// Writes the root node.
		/// </summary>
		protected override void WriteRootNode()
		{
			String sEncoding = this.GetEncodingInformation(this.EncodingModifier);
			
			m_oWriter.WriteLine("<CONFIGURATION panelEncoding=\"" + sEncoding  + "\">");
			// Raising the indent level puts elements written after this one step below the root.
			m_iIndentLevel++;
		}

		/// <summary>
		/// Saves the configuration XML file.
		/// </summary>
		/// <param name="CurrentNode"></param>
		/// <param name="filename">The filename.</param>
		/// <returns></returns>
		public override bool SaveConfigurationXMLFile(CTreeNode CurrentNode, String filename)
		{
			CBasicHelperClass hc = new CBasicHelperClass();
			// Starts from the environment's first subnode; an empty subnode list would throw here.
			CTreeNode oDevConf	= (CTreeNode) m_oEnv.m_oSubNodes[0];
			CTreeNode oNetwork	= null;
			CTreeNode oPanel	= null;
			bool bReturn		= false;

			this.UseGenericEncoding	= true;
			// EncodingModifier stays null if the network or panel node is missing, so
			// GetEncodingInformation then receives null.
			this.EncodingModifier	= null;

			oNetwork		= oDevConf.GetNode(BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.Network);
			if (oNetwork != null)
			{
				oPanel			= oNetwork.GetNode(BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.Panel);
				if (oPanel != null)
				{
					this.EncodingModifier	= hc.GetSaveValue(m_oEnv.GetResource(60506), oPanel);
				}
			}
			
			bReturn		= base.SaveConfigurationXMLFile(CurrentNode, filename);
            
			// Resetting after the save keeps one file's panel value from carrying into the next
			// save.
			this.EncodingModifier	= null;
			this.UseGenericEncoding	= true;
			
			return bReturn;

		}

	}
}
