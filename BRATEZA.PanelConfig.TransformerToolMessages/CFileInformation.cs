/*
 * Holds the result of one transform reply. CToBinary and CToXML fill it from the reply fields and
 * the final status, then pass it to OnSuccessDelegate. The constructor zeroes every number and
 * sets every string to empty, so readers never see null.
 */
namespace BRATEZA.PanelConfig.TransformerToolMessages
{
	/// <summary>
	/// Summary description for CFileInformation.
	/// </summary>
	public class CFileInformation
	{
		#region Private Member Variables
		/// <summary>
		/// True only for status TR_FINISHED_WITH_ERRORS.
		/// </summary>
		private bool m_bErrors;
		/// <summary>
		/// True for TR_FINISHED_WITH_ERRORS or TR_FINISHED_WITH_WARNINGS, so as CToBinary and
		/// CToXML set it, Errors true implies this is true; for example status 6 gives true here
		/// and false in Errors.
		/// </summary>
		private bool m_bErrorsWarningsGenerated;
		private uint m_iSizeInFlash;
		private uint m_iSizeRemaining;
		private string m_sFileName;
		private string m_sErrorFileName;
		private ushort m_iErrorNumber;
		private string m_sErrorText;
		private uint m_iMessageFlags;

		#endregion Private Member Variables

		public CFileInformation()
		{
			m_bErrors = false;
			m_bErrorsWarningsGenerated = false;
			m_iSizeInFlash = 0;
			m_iSizeRemaining = 0;
			m_sFileName	= "";
			m_sErrorFileName = "";
			m_iErrorNumber = 0;
			m_sErrorText = "";
			m_iMessageFlags = 0;
		}

		#region Public Properties
		public bool Errors
		{
			set{m_bErrors = value;}
			get{return m_bErrors;}
		}

		public bool ErrorsWarningsGenerated
		{
			set{m_bErrorsWarningsGenerated = value;}
			get{return m_bErrorsWarningsGenerated;}
		}

		public uint SizeInFlash
		{
			set{m_iSizeInFlash = value;}
			get{return m_iSizeInFlash;}
		}
		public uint SizeRemaining
		{
			set{m_iSizeRemaining = value;}
			get{return m_iSizeRemaining;}
		}

		public string FileName
		{
			set{m_sFileName = value;}
			get{return m_sFileName;}
		}

		public string ErrorFileName
		{
			set{m_sErrorFileName = value;}
			get{return m_sErrorFileName;}
		}
		
		public ushort ErrorNumber
		{
			set{m_iErrorNumber = value;}
			get{return m_iErrorNumber;}
		}

		public string ErrorText
		{
			set{m_sErrorText = value;}
			get{return m_sErrorText;}
		}

		public uint MessageFlags
		{
			set{m_iMessageFlags = value;}
			get{return m_iMessageFlags;}
		}

		#endregion Public Properties
	}
}
