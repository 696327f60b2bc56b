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
	[XmlRoot(Namespace="http://OBMEVAN/info/xml", IsNullable=true)]
	[Serializable]
	[GeneratedCode("System.Xml", "4.7.3056.0")]
	[DesignerCategory("code")]
	[XmlType(Namespace="http://OBMEVAN/info/xml")]
	[DebuggerStepThrough]
	public class ScreenProgramAreaD2
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		private List<ScreenProgramAreaFileType> itemsField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		private List<ScreenDAreaFileType> items1Field;

		private static XmlSerializer serializer;

		public ScreenProgramAreaD2()
		{
			this.items1Field = new List<ScreenDAreaFileType>();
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

		[XmlElement("Dfile")]
		public List<ScreenDAreaFileType> Items1
		{
			get
			{
				return this.items1Field;
			}
			set
			{
				this.items1Field = value;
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
		public int AreaW
		{
			get;
			set;
		}

		[XmlAttribute]
		public int AreaH
		{
			get;
			set;
		}

		[XmlAttribute]
		public int DataType
		{
			get;
			set;
		}

		[XmlAttribute]
		public int Pagetotal
		{
			get;
			set;
		}

		[XmlAttribute]
		public int RunState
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
		public int SingleLine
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
		public int NewLine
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

		private static XmlSerializer Serializer
		{
			get
			{
				if (ScreenProgramAreaD2.serializer == null)
				{
					ScreenProgramAreaD2.serializer = new System.Xml.Serialization.XmlSerializer(typeof(ScreenProgramAreaD2));
				}
				return ScreenProgramAreaD2.serializer;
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
				ScreenProgramAreaD2.Serializer.Serialize(memoryStream, this);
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

		public static bool Deserialize(string xml, out ScreenProgramAreaD2 obj, out Exception exception)
		{
			exception = null;
			obj = null;
			bool result;
			try
			{
				obj = ScreenProgramAreaD2.Deserialize(xml);
				result = true;
			}
			catch (Exception ex)
			{
				exception = ex;
				result = false;
			}
			return result;
		}

		public static bool Deserialize(string xml, out ScreenProgramAreaD2 obj)
		{
			Exception ex = null;
			return ScreenProgramAreaD2.Deserialize(xml, out obj, out ex);
		}

		public static ScreenProgramAreaD2 Deserialize(string xml)
		{
			StringReader stringReader = null;
			ScreenProgramAreaD2 result;
			try
			{
				stringReader = new StringReader(xml);
				result = (ScreenProgramAreaD2)ScreenProgramAreaD2.Serializer.Deserialize(XmlReader.Create(stringReader));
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

		public static bool LoadFromFile(string fileName, out ScreenProgramAreaD2 obj, out Exception exception)
		{
			exception = null;
			obj = null;
			bool result;
			try
			{
				obj = ScreenProgramAreaD2.LoadFromFile(fileName);
				result = true;
			}
			catch (Exception ex)
			{
				exception = ex;
				result = false;
			}
			return result;
		}

		public static bool LoadFromFile(string fileName, out ScreenProgramAreaD2 obj)
		{
			Exception ex = null;
			return ScreenProgramAreaD2.LoadFromFile(fileName, out obj, out ex);
		}

		public static ScreenProgramAreaD2 LoadFromFile(string fileName)
		{
			FileStream fileStream = null;
			StreamReader streamReader = null;
			ScreenProgramAreaD2 result;
			try
			{
				fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
				streamReader = new StreamReader(fileStream);
				string xml = streamReader.ReadToEnd();
				streamReader.Close();
				fileStream.Close();
				result = ScreenProgramAreaD2.Deserialize(xml);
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
