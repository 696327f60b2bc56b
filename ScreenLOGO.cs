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
				if (ScreenLOGO.serializer == null)
				{
					ScreenLOGO.serializer = new System.Xml.Serialization.XmlSerializer(typeof(ScreenLOGO));
				}
				return ScreenLOGO.serializer;
			}
		}

		public virtual string Serialize()
		{
			StreamReader streamReader = null;
			MemoryStream memoryStream = null;
			string result;
			try
			{
				memoryStream = new MemoryStream();
				ScreenLOGO.Serializer.Serialize(memoryStream, this);
				memoryStream.Seek(0L, SeekOrigin.Begin);
				streamReader = new StreamReader(memoryStream);
				result = streamReader.ReadToEnd();
			}
			finally
			{
				if (streamReader != null)
				{
					((IDisposable)streamReader).Dispose();
				}
				if (memoryStream != null)
				{
					((IDisposable)memoryStream).Dispose();
				}
			}
			return result;
		}

		public static bool Deserialize(string xml, out ScreenLOGO obj, out Exception exception)
		{
			exception = null;
			obj = null;
			bool result;
			try
			{
				obj = ScreenLOGO.Deserialize(xml);
				result = true;
			}
			catch (Exception ex)
			{
				exception = ex;
				result = false;
			}
			return result;
		}

		public static bool Deserialize(string xml, out ScreenLOGO obj)
		{
			Exception ex = null;
			return ScreenLOGO.Deserialize(xml, out obj, out ex);
		}

		public static ScreenLOGO Deserialize(string xml)
		{
			StringReader stringReader = null;
			ScreenLOGO result;
			try
			{
				stringReader = new StringReader(xml);
				result = (ScreenLOGO)ScreenLOGO.Serializer.Deserialize(XmlReader.Create(stringReader));
			}
			finally
			{
				if (stringReader != null)
				{
					((IDisposable)stringReader).Dispose();
				}
			}
			return result;
		}

		public virtual bool SaveToFile(string fileName, out Exception exception)
		{
			exception = null;
			bool result;
			try
			{
				this.SaveToFile(fileName);
				result = true;
			}
			catch (Exception ex)
			{
				exception = ex;
				result = false;
			}
			return result;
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
					((IDisposable)streamWriter).Dispose();
				}
			}
		}

		public static bool LoadFromFile(string fileName, out ScreenLOGO obj, out Exception exception)
		{
			exception = null;
			obj = null;
			bool result;
			try
			{
				obj = ScreenLOGO.LoadFromFile(fileName);
				result = true;
			}
			catch (Exception ex)
			{
				exception = ex;
				result = false;
			}
			return result;
		}

		public static bool LoadFromFile(string fileName, out ScreenLOGO obj)
		{
			Exception ex = null;
			return ScreenLOGO.LoadFromFile(fileName, out obj, out ex);
		}

		public static ScreenLOGO LoadFromFile(string fileName)
		{
			FileStream fileStream = null;
			StreamReader streamReader = null;
			ScreenLOGO result;
			try
			{
				fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
				streamReader = new StreamReader(fileStream);
				string xml = streamReader.ReadToEnd();
				streamReader.Close();
				fileStream.Close();
				result = ScreenLOGO.Deserialize(xml);
			}
			finally
			{
				if (fileStream != null)
				{
					((IDisposable)fileStream).Dispose();
				}
				if (streamReader != null)
				{
					((IDisposable)streamReader).Dispose();
				}
			}
			return result;
		}
	}
}
