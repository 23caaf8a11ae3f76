using System;

namespace BRATEZA.PanelConfig.Common
{	
	/// <summary>
	/// Serialization takes the instance fields only; the static LongDisplayNameMode and the Tag
	/// strings are not part of a serialized instance.
	/// </summary>
	[Serializable()]
	public class CConfigTemplateInfo
	{
		string m_sRelativeFileName;
		ConfigurationTemplates.ApplicableFor m_oApplicableFor;   // what the template applies to
		string m_sNodeNameOrNodeType;							// name of device/Jointbox
		string m_sModifier;										// if the template was based on old project etc.
		string m_sDescription;									// description of the template
		bool m_bInternalUseOnly;
		public static string Tag_RelativeFileName		= "RelativeFileName";
		public static string Tag_ApplicableFor			= "ApplicableFor";
		public static string Tag_NodeNameOrNodeType	= "NodeNameOrNodeType";
		public static string Tag_Modifier				= "Modifier";
		public static string Tag_Description			= "Description";
		/// <summary>
		/// Shared by all instances, so switching it changes how every template is shown by
		/// ToString.
		/// </summary>
		public static bool LongDisplayNameMode = false;

		public string RelativeFileName
		{
			get{ return m_sRelativeFileName;}
			set{ m_sRelativeFileName = value;}
		}

		public ConfigurationTemplates.ApplicableFor ApplicableFor
		{
			get{ return m_oApplicableFor;}
			set{ m_oApplicableFor = value;}
		}
		public string NodeNameOrNodeType
		{
			get{ return m_sNodeNameOrNodeType;}
			set{ m_sNodeNameOrNodeType = value;}
		}
		public string Modifier
		{
			get{ return m_sModifier;}
			set{ m_sModifier = value;}
		}
		public string Description
		{
			get{ return m_sDescription;}
			set{ m_sDescription = value;}
		}
		public bool InternalUSeOnly
		{
			get{ return m_bInternalUseOnly;}
			set{ m_bInternalUseOnly = value;}
		}


		/// <summary>
		/// empty contructor
		/// </summary>
		public CConfigTemplateInfo()
		{
			m_sRelativeFileName		= "";
			m_oApplicableFor			= ConfigurationTemplates.ApplicableFor.NotSpecific;
			m_sNodeNameOrNodeType	= "";
			m_sModifier				= "";
			m_sDescription			= "";
			m_bInternalUseOnly		= false;
		}

		/// <summary>
		/// full args constructor
		/// </summary>
		/// <param name="sRelativeFileName"></param>
		/// <param name="oApplicableFor"></param>
		/// <param name="sNodeNameOrNodeType"></param>
		/// <param name="sModifier"></param>
		/// <param name="sDescription"></param>
		/// <param name="bInternalUse"></param>
		public CConfigTemplateInfo(string sRelativeFileName, ConfigurationTemplates.ApplicableFor oApplicableFor, string sNodeNameOrNodeType, string sModifier, string sDescription, bool bInternalUse)
		{
			m_sRelativeFileName		= sRelativeFileName;
			m_oApplicableFor			= oApplicableFor;
			m_sNodeNameOrNodeType	= sNodeNameOrNodeType;
			m_sModifier				= sModifier;
			m_sDescription			= sDescription;
			m_bInternalUseOnly		= bInternalUse;
		}

		/// <summary>
		/// override of ToString() method to display file name and description
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			string sStringToReturn = "";

			// Example: file "a.xml" with description "Base" shows as "a.xml - Base" in long mode
			// and as "a.xml" otherwise. Short mode returns the file name unchanged, which can be
			// null after the full constructor.
			if (LongDisplayNameMode == true)
			{
				sStringToReturn = m_sRelativeFileName + " - " + m_sDescription;
			}
			else
			{
				sStringToReturn = m_sRelativeFileName;
			}
			return sStringToReturn;
		}
	}
}
