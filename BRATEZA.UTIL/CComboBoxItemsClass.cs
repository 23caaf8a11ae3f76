using System;

namespace BRATEZA.UTIL
{
	/// <summary>
	/// One combo box item: the text shown to the user and the object saved for it.
	/// Two items are equal when they save equal objects, whatever their texts.
	/// </summary>
	public class CComboBoxItemsClass
	{
		private string m_sDisplayText;
		private object m_oSaveObject;

		public CComboBoxItemsClass(string sDisplayText, object oSaveObject)
		{
			m_sDisplayText	= sDisplayText;
			m_oSaveObject	= oSaveObject;
		}

		public object SaveObject
		{
			get { return m_oSaveObject; }
		}

		public override string ToString()
		{
			return m_sDisplayText;
		}

		public override bool Equals(object oOther)
		{
			CComboBoxItemsClass oItem = oOther as CComboBoxItemsClass;
			if((object)oItem == null)
				return false;
			return Object.Equals(m_oSaveObject, oItem.m_oSaveObject);
		}

		public override int GetHashCode()
		{
			return m_oSaveObject == null ? 0 : m_oSaveObject.GetHashCode();
		}

		public static bool operator ==(CComboBoxItemsClass oLeft, CComboBoxItemsClass oRight)
		{
			if((object)oLeft == null)
				return (object)oRight == null;
			return oLeft.Equals(oRight);
		}

		public static bool operator !=(CComboBoxItemsClass oLeft, CComboBoxItemsClass oRight)
		{
			return !(oLeft == oRight);
		}
	}
}
