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
	[DebuggerStepThrough]
	[XmlType(Namespace="http://OBMEVAN/info/xml")]
	public class ScreenProgramAreaDynamic
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		private List<ScreenProgramAreaFileType> itemsField;

		private static XmlSerializer serializer;

		public ScreenProgramAreaDynamic()
		{
			this.itemsField = new List<ScreenProgramAreaFileType>();
		}

		[XmlElement("areafile")]
		public List<ScreenProgramAreaFileType> Items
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
		public int Type
		{
			get;
			set;
		}

		[XmlAttribute]
		public int is_checked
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
		public string AreaID
		{
			get;
			set;
		}

		[XmlAttribute]
		public int Area
		{
			get;
			set;
		}

		[XmlAttribute]
		public int AreaType
		{
			get;
			set;
		}

		[XmlAttribute]
		public int AreaX
		{
			get;
			set;
		}

		[XmlAttribute]
		public int AreaY
		{
			get;
			set;
		}

		[XmlAttribute]
		public int AreaWidth
		{
			get;
			set;
		}

		[XmlAttribute]
		public int AreaHeight
		{
			get;
			set;
		}

		[XmlAttribute]
		public int SingleLine
		{
			get;
			set;
		}

		[XmlAttribute]
		public int NewLine
		{
			get;
			set;
		}

		[XmlAttribute]
		public int Lines_sizes
		{
			get;
			set;
		}

		[XmlAttribute]
		public int DisplayMode
		{
			get;
			set;
		}

		[XmlAttribute]
		public int Speed
		{
			get;
			set;
		}

		[XmlAttribute]
		public int StayTime
		{
			get;
			set;
		}

		[XmlAttribute]
		public int Run
		{
			get;
			set;
		}

		[XmlAttribute]
		public int Timeout
		{
			get;
			set;
		}

		[XmlAttribute]
		public int SoundCheck
		{
			get;
			set;
		}

		[XmlAttribute]
		public int SoundMode
		{
			get;
			set;
		}

		[XmlAttribute]
		public string SoundText
		{
			get;
			set;
		}

		[XmlAttribute]
		public int SoundPerson
		{
			get;
			set;
		}

		[XmlAttribute]
		public int times
		{
			get;
			set;
		}

		[XmlAttribute]
		public int SoundVolume
		{
			get;
			set;
		}

		[XmlAttribute]
		public int SoundSpeed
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
					serializer = new XmlSerializer(typeof(ScreenProgramAreaDynamic));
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

		public static bool Deserialize(string xml, out ScreenProgramAreaDynamic obj, out Exception exception)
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

		public static bool Deserialize(string xml, out ScreenProgramAreaDynamic obj)
		{
			Exception ex = null;
			return Deserialize(xml, out obj, out ex);
		}

		public static ScreenProgramAreaDynamic Deserialize(string xml)
		{
			StringReader stringReader = null;
			try
			{
				stringReader = new StringReader(xml);
				return (ScreenProgramAreaDynamic)Serializer.Deserialize(XmlReader.Create(stringReader));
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

		public static bool LoadFromFile(string fileName, out ScreenProgramAreaDynamic obj, out Exception exception)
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

		public static bool LoadFromFile(string fileName, out ScreenProgramAreaDynamic obj)
		{
			Exception ex = null;
			return LoadFromFile(fileName, out obj, out ex);
		}

		public static ScreenProgramAreaDynamic LoadFromFile(string fileName)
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
