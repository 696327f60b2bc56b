using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace OBMEVAN
{
	[Serializable]
	[XmlRoot(Namespace="http://OBMEVAN/info/xml", IsNullable=true)]
	[GeneratedCode("System.Xml", "4.7.3056.0")]
	[DesignerCategory("code")]
	[XmlType(Namespace="http://OBMEVAN/info/xml")]
	[DebuggerStepThrough]
	public class ScreenLOGO
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		private List<ScreenProgramAreaDynamic> itemsField;

		private static XmlSerializer serializer;

		public ScreenLOGO()
		{
			this.itemsField = new List<ScreenProgramAreaDynamic>();
		}

		[XmlElement("areaDynamic")]
		public List<ScreenProgramAreaDynamic> Items
		{
			get
			{
				return this.itemsField;
			}
			set
			{
				this.itemsField = value;
			}
		}

		[XmlAttribute]
		public string unique_identifier
		{
			get;
			set;
		}

		[XmlAttribute]
		public string name
		{
			get;
			set;
		}

		[XmlAttribute]
		public int ProgramID
		{
			get;
			set;
		}

		[XmlAttribute]
		public int DisplayType
		{
			get;
			set;
		}

		[XmlAttribute]
		public int PlayTimes
		{
			get;
			set;
		}

		[XmlAttribute]
		public int ProgramYear
		{
			get;
			set;
		}

		[XmlAttribute]
		public string YearON
		{
			get;
			set;
		}

		[XmlAttribute]
		public string YearOFF
		{
			get;
			set;
		}

		[XmlAttribute]
		public int ProgramTime
		{
			get;
			set;
		}

		[XmlAttribute]
		public string TimeON
		{
			get;
			set;
		}

		[XmlAttribute]
		public string TimeOFF
		{
			get;
			set;
		}

		[XmlAttribute]
		public int ProgramWeek
		{
			get;
			set;
		}

		[XmlAttribute]
		public byte play_week
		{
			get;
			set;
		}

		private static XmlSerializer Serializer
		{
			get
			{
				if (serializer == null)
				{
					serializer = new XmlSerializer(typeof(ScreenLOGO));
				}
				return serializer;
			}
		}

		public virtual string Serialize()
		{
			StreamReader streamReader = null;
			MemoryStream memoryStream = null;
			try
			{
				memoryStream = new MemoryStream();
				Serializer.Serialize(memoryStream, this);
				memoryStream.Seek(0, SeekOrigin.Begin);
				streamReader = new StreamReader(memoryStream);
				return streamReader.ReadToEnd();
			}
			finally
			{
				if (streamReader != null)
				{
					streamReader.Dispose();
				}
				if (memoryStream != null)
				{
					memoryStream.Dispose();
				}
			}
		}

		public static bool Deserialize(string xml, out ScreenLOGO obj, out Exception exception)
		{
			exception = null;
			obj = null;
			try
			{
				obj = Deserialize(xml);
				return true;
			}
			catch (Exception ex)
			{
				exception = ex;
				return false;
			}
		}

		public static bool Deserialize(string xml, out ScreenLOGO obj)
		{
			Exception ex = null;
			return Deserialize(xml, out obj, out ex);
		}

		public static ScreenLOGO Deserialize(string xml)
		{
			StringReader stringReader = null;
			try
			{
				stringReader = new StringReader(xml);
				return (ScreenLOGO)Serializer.Deserialize(XmlReader.Create(stringReader));
			}
			finally
			{
				if (stringReader != null)
				{
					stringReader.Dispose();
				}
			}
		}

		public virtual bool SaveToFile(string fileName, out Exception exception)
		{
			exception = null;
			try
			{
				this.SaveToFile(fileName);
				return true;
			}
			catch (Exception ex)
			{
				exception = ex;
				return false;
			}
		}

		public virtual void SaveToFile(string fileName)
		{
			StreamWriter streamWriter = null;
			try
			{
				string xml = this.Serialize();
				FileInfo fileInfo = new FileInfo(fileName);
				streamWriter = fileInfo.CreateText();
				streamWriter.WriteLine(xml);
				streamWriter.Close();
			}
			finally
			{
				if (streamWriter != null)
				{
					streamWriter.Dispose();
				}
			}
		}

		public static bool LoadFromFile(string fileName, out ScreenLOGO obj, out Exception exception)
		{
			exception = null;
			obj = null;
			try
			{
				obj = LoadFromFile(fileName);
				return true;
			}
			catch (Exception ex)
			{
				exception = ex;
				return false;
			}
		}

		public static bool LoadFromFile(string fileName, out ScreenLOGO obj)
		{
			Exception ex = null;
			return LoadFromFile(fileName, out obj, out ex);
		}

		public static ScreenLOGO LoadFromFile(string fileName)
		{
			FileStream fileStream = null;
			StreamReader streamReader = null;
			try
			{
				fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
				streamReader = new StreamReader(fileStream);
				string xml = streamReader.ReadToEnd();
				streamReader.Close();
				fileStream.Close();
				return Deserialize(xml);
			}
			finally
			{
				if (fileStream != null)
				{
					fileStream.Dispose();
				}
				if (streamReader != null)
				{
					streamReader.Dispose();
				}
			}
		}
	}
}
