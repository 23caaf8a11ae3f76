using System;
using System.Collections;
using System.IO;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.ConfigurationTemplates;
namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// Small Parser class to Handler various TAg operations.
	/// </summary>
	public class CSmallCMLParser
	{
		/// <summary>
		///  Default Constructor.
		/// </summary>
		public CSmallCMLParser()
		{
		}
		/// <summary>
		/// Method to Extract Key and Value to Contianer Variables.
		/// </summary>
		/// <param name="sFullString">Input String.</param>
		/// <param name="sKey">Output Key</param>
		/// <param name="sValue">Output Value</param>
		/// <returns>true on sucess. False Otherwise.</returns>
		public bool  GetKeyValue(string sFullString,ref string sKey,ref string sValue)
		{
			// Any exception from a missing marker or a bad span is caught below, so both outputs
			// end up empty and false is returned.
			int iFirstIndex,iSecondIndex;
			bool bReturnStatus = true;
			try
			{
				//Get First Index
				iFirstIndex = sFullString.IndexOf(">");

				// The key keeps its brackets. For "<version>3</version>" the key is "<version>",
				// which is why callers compare against "<" + tag + ">".
				sKey = sFullString.Substring(0,iFirstIndex + 1);
           
				//get Second Index.
				iSecondIndex = sFullString.IndexOf("</");

				// The value is the text between the first '>' and the first "</". For
				// "<version>3</version>" that is "3". A line with no "</" gives a negative length,
				// which throws and is handled by the catch.
				sValue = sFullString.Substring(iFirstIndex + 1,(iSecondIndex - (iFirstIndex+1)));
			}
			catch (Exception)
			{
				sKey = "";
				sValue = "";
				bReturnStatus = false;
			}
			return bReturnStatus;
		}
	

	}

	/// <summary>
	/// Holder Class that maintains all basic information about a template after it is exported.
	/// </summary>
	public class CSingleImportedTemplateHolder : CSmallCMLParser
	{
		/// <summary>
		/// Basic Template Information.
		/// </summary>
		public CConfigTemplateInfo BasicTemplateInfo;

		/// <summary>
		/// Updation Time of the Template.
		/// </summary>
		public long Updation;

		/// <summary>
		/// List Containing Actual Template Contents.
		/// </summary>
		private ArrayList m_oActualTemplate;

		/// <summary>
		/// Default Constructor. Initialises the member variables.
		/// </summary>
		public CSingleImportedTemplateHolder()
		{
			Updation = 0;
			BasicTemplateInfo = new CConfigTemplateInfo();
			m_oActualTemplate = null;
		}

		/// <summary>
		/// This method is used to add actual template information.
		/// </summary>
		/// <param name="sFullString"></param>
		public void AddActualTemplateText(string sFullString)
		{
			//Add the <?xml header to the new location.
			if(m_oActualTemplate == null)
			{
                // The first line added to a template gets an XML declaration in front of it, so
                // the dumped text always begins with that header.
                string sEncoding = "UTF-8";
				string sString = "<?xml version=\"1.0\" encoding=\"" + sEncoding + "\" ?>"; 
				m_oActualTemplate = new ArrayList();
				m_oActualTemplate.Add(sString);
			}
			m_oActualTemplate.Add(sFullString);
		}

		/// <summary>
		/// Method to Dump the contents to specified stream.
		/// </summary>
		/// <param name="oWriter">Stream Writer</param>
		public void DumptoStream(StreamWriter oWriter)
		{
			// Nothing is written while no template text has been added. Lines are written in the
			// order they were added.
			int iCounterIndex =0 ;
			if(m_oActualTemplate != null)
			{
				for(iCounterIndex = 0;iCounterIndex < m_oActualTemplate.Count;iCounterIndex++)
				{
					oWriter.WriteLine(m_oActualTemplate[iCounterIndex].ToString());
				}

			}
		}

		/// <summary>
		/// Method that sets appropriate values from input.
		/// </summary>
		/// <param name="sFullString"></param>
		public void SetValue(string sFullString)
		{
			// Lines that cannot be split, or whose key matches none of the tags, are ignored. A
			// parse failure on the update time or the ApplicableFor number is not caught here and
			// reaches the caller.
			string sKey = "",sValue = "";
			if(GetKeyValue(sFullString,ref sKey,ref sValue))
			{
				if(sKey == "<"+ CTemplateExportFeature.Tag_Update + ">")
				{
					Updation = long.Parse(sValue);
				}
				else if(sKey == "<" + CConfigTemplateInfo.Tag_RelativeFileName + ">")
				{
					BasicTemplateInfo.RelativeFileName = sValue;
				}
				else if(sKey == "<" + CConfigTemplateInfo.Tag_ApplicableFor+">")
				{
					// The number is cast straight to the enum, so a value with no named member is
					// still stored.
					BasicTemplateInfo.ApplicableFor = (BRATEZA.PanelConfig.Common.ConfigurationTemplates.ApplicableFor)int.Parse(sValue);
				}
				else if(sKey == "<" + CConfigTemplateInfo.Tag_Description+">")
				{
					BasicTemplateInfo.Description = sValue;
				}
				else if(sKey == "<" + CConfigTemplateInfo.Tag_Modifier+">")
				{
					BasicTemplateInfo.Modifier = sValue;
				}
				else if(sKey == "<" + CConfigTemplateInfo.Tag_NodeNameOrNodeType+">")
				{
					BasicTemplateInfo.NodeNameOrNodeType = sValue;
				}
			}
		}
		
		/// <summary>
		/// Override ToString to print it to Log.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// When BasicTemplateInfo has been set to null, the base object text is logged instead.
			if(BasicTemplateInfo != null)
			{
				return BasicTemplateInfo.ToString();
			}
			return base.ToString ();
		}
	}

	/// <summary>
	/// Holds the header values of an imported file. Fields keep their defaults until a matching tag
	/// line is read.
	/// </summary>
	public class CImportedTemplateHolder : CSmallCMLParser
	{
		public long Creation;
		public string DataVersion;
		public string Reserved1;
		public string Reserved2;
		public string Reserved3;

		public CImportedTemplateHolder()
		{
			Creation =0;
			DataVersion = "";
			Reserved1 = "";
			Reserved2 = "";
			Reserved3 = "";
		}
		public void SetValue(string sFullString)
		{
			string sKey = "",sValue = "";
			// A bad creation number is swallowed here, and Creation keeps its earlier value.
			try
			{
				if(GetKeyValue(sFullString,ref sKey,ref sValue))
				{
					if(sKey == "<creation>")
					{
						Creation = long.Parse(sValue);
					}
					else if(sKey == "<version>")
					{
						DataVersion = sValue;
					}
					else if(sKey == "<reserved1>")
					{
						Reserved1 = sValue;
					}
					else if(sKey == "<reserved2>")
					{
						Reserved2 = sValue;
					}
					else if(sKey == "<reserved3>")
					{
						Reserved3 = sValue;
					}
				}
			}
			catch(Exception )
			{

			}
			
		}
	}
}
