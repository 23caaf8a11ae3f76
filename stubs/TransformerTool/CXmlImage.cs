// Part of the TransformerTool stand-in (see CTransformerTool.cs): its own binary encoding of a
// configuration XML, not the panel's real image format. Layout (BinaryWriter: strings UTF-8 with a
// 7-bit length): "TTSB", format version, requested version, schema version, then one record per XML
// node until a 0 byte. Element and attribute names go into a name table: a u16 index, followed by
// the name when the index is new.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace StandIns
{
	public class CXmlImage
	{
		public const string FormatVersion = "1";
		const string MAGIC = "TTSB";
		const byte END = 0, ELEMENT = 1, END_ELEMENT = 2, TEXT = 3, WHITESPACE = 4, CDATA = 5, COMMENT = 6,
			PROCESSING_INSTRUCTION = 7, DECLARATION = 8;

		public int Elements;
		public int Attributes;

		public void ToBinary(string sXmlFile, string sBinaryFile, string sVersion, string sSchema)
		{
			List<string> oNames = new List<string>();
			XmlReaderSettings oSettings = new XmlReaderSettings();
			oSettings.DtdProcessing = DtdProcessing.Ignore;
			using (XmlReader oReader = XmlReader.Create(sXmlFile, oSettings))
			using (BinaryWriter oWriter = new BinaryWriter(File.Create(sBinaryFile), Encoding.UTF8))
			{
				oWriter.Write(MAGIC);
				oWriter.Write(FormatVersion);
				oWriter.Write(sVersion);
				oWriter.Write(sSchema);
				while (oReader.Read())
				{
					switch (oReader.NodeType)
					{
						case XmlNodeType.Element:
							oWriter.Write(ELEMENT);
							WriteName(oWriter, oNames, oReader.Name);
							bool bEmpty = oReader.IsEmptyElement;
							oWriter.Write((ushort)oReader.AttributeCount);
							Elements++;
							Attributes += oReader.AttributeCount;
							while (oReader.MoveToNextAttribute())
							{
								WriteName(oWriter, oNames, oReader.Name);
								oWriter.Write(oReader.Value);
							}
							oWriter.Write(bEmpty);
							break;
						case XmlNodeType.EndElement:
							oWriter.Write(END_ELEMENT);
							break;
						case XmlNodeType.Text:
							oWriter.Write(TEXT);
							oWriter.Write(oReader.Value);
							break;
						case XmlNodeType.Whitespace:
						case XmlNodeType.SignificantWhitespace:
							oWriter.Write(WHITESPACE);
							oWriter.Write(oReader.Value);
							break;
						case XmlNodeType.CDATA:
							oWriter.Write(CDATA);
							oWriter.Write(oReader.Value);
							break;
						case XmlNodeType.Comment:
							oWriter.Write(COMMENT);
							oWriter.Write(oReader.Value);
							break;
						case XmlNodeType.ProcessingInstruction:
							oWriter.Write(PROCESSING_INSTRUCTION);
							oWriter.Write(oReader.Name);
							oWriter.Write(oReader.Value);
							break;
						case XmlNodeType.XmlDeclaration:
							oWriter.Write(DECLARATION);
							oWriter.Write(oReader.Value);
							break;
					}
				}
				oWriter.Write(END);
			}
		}

		static void WriteName(BinaryWriter oWriter, List<string> oNames, string sName)
		{
			int iIndex = oNames.IndexOf(sName);
			if (iIndex >= 0)
			{
				oWriter.Write((ushort)iIndex);
				return;
			}
			oWriter.Write((ushort)oNames.Count);
			oWriter.Write(sName);
			oNames.Add(sName);
		}

		static string ReadName(BinaryReader oReader, List<string> oNames)
		{
			int iIndex = oReader.ReadUInt16();
			if (iIndex == oNames.Count)
				oNames.Add(oReader.ReadString());
			return oNames[iIndex];
		}

		public void ToXml(string sBinaryFile, string sXmlFile)
		{
			List<string> oNames = new List<string>();
			Stack<string> oOpen = new Stack<string>();
			StringBuilder oXml = new StringBuilder();
			Encoding oEncoding = new UTF8Encoding(false);
			using (BinaryReader oReader = new BinaryReader(File.OpenRead(sBinaryFile), Encoding.UTF8))
			{
				if (oReader.ReadString() != MAGIC || oReader.ReadString() != FormatVersion)
					throw new InvalidDataException(sBinaryFile + " is no image of this tool");
				oReader.ReadString();
				oReader.ReadString();
				byte iKind;
				while ((iKind = oReader.ReadByte()) != END)
				{
					switch (iKind)
					{
						case ELEMENT:
							string sName = ReadName(oReader, oNames);
							oXml.Append('<').Append(sName);
							int iCount = oReader.ReadUInt16();
							Elements++;
							Attributes += iCount;
							for (int i = 0; i < iCount; i++)
								oXml.Append(' ').Append(ReadName(oReader, oNames)).Append("=\"").Append(Escape(oReader.ReadString(), true)).Append('"');
							if (oReader.ReadBoolean())
								oXml.Append(" />");
							else
							{
								oXml.Append('>');
								oOpen.Push(sName);
							}
							break;
						case END_ELEMENT:
							oXml.Append("</").Append(oOpen.Pop()).Append('>');
							break;
						case TEXT:
							oXml.Append(Escape(oReader.ReadString(), false));
							break;
						case WHITESPACE:
							oXml.Append(oReader.ReadString());
							break;
						case CDATA:
							oXml.Append("<![CDATA[").Append(oReader.ReadString()).Append("]]>");
							break;
						case COMMENT:
							oXml.Append("<!--").Append(oReader.ReadString()).Append("-->");
							break;
						case PROCESSING_INSTRUCTION:
							oXml.Append("<?").Append(oReader.ReadString()).Append(' ').Append(oReader.ReadString()).Append("?>");
							break;
						case DECLARATION:
							string sDeclaration = oReader.ReadString();
							Match oMatch = Regex.Match(sDeclaration, "encoding=[\"']([^\"']+)");
							if (oMatch.Success && !oMatch.Groups[1].Value.ToLower().Replace("-", "").Equals("utf8"))
								oEncoding = Encoding.GetEncoding(oMatch.Groups[1].Value);
							oXml.Append("<?xml ").Append(sDeclaration).Append("?>");
							break;
						default:
							throw new InvalidDataException(sBinaryFile + ": unknown record " + iKind);
					}
				}
			}
			File.WriteAllText(sXmlFile, oXml.ToString(), oEncoding);
		}

		static string Escape(string sText, bool bAttribute)
		{
			sText = sText.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\r", "&#xD;");
			if (bAttribute)
				sText = sText.Replace("\"", "&quot;").Replace("\n", "&#xA;").Replace("\t", "&#x9;");
			return sText;
		}
	}
}
