using System;
using System.Collections;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using DShowLib;

namespace BRARERIX.Imaging;
public partial class FrameFilterInfo : IDisposable
{
	/// <summary>
	/// Creates the info of a .NET frame filter: fills the native <see cref="DShowLib.FilterInfo"/>
	/// (name at offset 0, 34 chars; module at byte 68, 260 chars) and keeps the filter type.
	/// </summary>
	/// <param name="name">Name of the filter (its FilterInfoAttribute name).</param>
	/// <param name="module">Name of the module (the assembly) that contains the filter.</param>
	/// <param name="filterType">The FrameFilterImpl-derived type of the filter.</param>
	internal unsafe FrameFilterInfo(string name, string module, Type filterType)
	{
		// The whole block is zeroed first, so every char not written below already reads as a
		// terminator.
		byte* info = (byte*)Module1.@new(592u);
		for (int i = 0; i < 592; i++)
		{
			info[i] = 0;
		}
		copyToCharBuffer(name, (char*)info, 34);
		// 34 chars take 68 bytes, so the module buffer starts right after the name. 260 chars end
		// at byte 68 + 520 = 588, inside the block.
		copyToCharBuffer(module, (char*)(info + 68), 260);
		m_pInfo = (DShowLib.FilterInfo*)info;
		m_pNETFilterTypeRef = filterType;
	}

	~FrameFilterInfo()
	{
		this.Dispose(false);
	}

	/// <summary>
	/// Gets the name of the frame filter.
	/// </summary>
	public unsafe string Name
	{
		get
		{
			// After Dispose the buffer is gone, and both names read as empty strings.
			if (m_pInfo == null)
			{
				return string.Empty;
			}
			return readCharBuffer((char*)m_pInfo, 34);
		}
	}

	/// <summary>
	/// Gets the name of the module (for a .NET frame filter: the assembly) that contains the frame filter.
	/// </summary>
	public unsafe string ModuleName
	{
		get
		{
			if (m_pInfo == null)
			{
				return string.Empty;
			}
			return readCharBuffer((char*)((byte*)m_pInfo + 68), 260);
		}
	}

	/// <summary>
	/// Returns the frame filters that can be created: the .NET frame filters (FrameFilterImpl classes
	/// with a <see cref="FilterInfoAttribute"/>) of the assemblies loaded in the application domain.
	/// </summary>
	public static FrameFilterInfo[] FrameFilterInfos
	{
		get
		{
			ArrayList filterList = new ArrayList();
			// Each call builds new info objects. The caller owns them and must dispose them.
			Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
			for (int i = 0; i < assemblies.Length; i++)
			{
				// An assembly that cannot be searched is skipped, and the result holds the filters
				// of the others.
				try
				{
					Module1.findFiltersInAssembly(assemblies[i], filterList);
				}
				catch (Exception)
				{
					System.Diagnostics.Debug.WriteLine("FrameFilterInfos: Unable to search assembly " + assemblies[i].FullName);
				}
			}
			return (FrameFilterInfo[])filterList.ToArray(typeof(FrameFilterInfo));
		}
	}

	/// <summary>
	/// Creates a new frame filter of the type described by this info object.
	/// </summary>
	internal FrameFilter createFrameFilter()
	{
		FrameFilterImpl impl = null;
		// The type needs a public parameterless constructor. A type not derived from
		// FrameFilterImpl, or a disposed info, ends in FrameFilterNotFound.
		if (m_pNETFilterTypeRef != null)
		{
			impl = Activator.CreateInstance(m_pNETFilterTypeRef) as FrameFilterImpl;
		}
		if (impl == null)
		{
			throw ICException.create(ICException.ErrorCodes.FrameFilterNotFound, ToString());
		}
		return new FrameFilter(impl);
	}

	/// <summary>
	/// Creates the info object of a .NET frame filter type: the name of its FilterInfoAttribute (or the
	/// type name) and the name of its assembly, as the native adapter reports them (call_GetFilterInfo).
	/// </summary>
	internal static FrameFilterInfo create(Type filterType)
	{
		string name = filterType.Name;
		// Attributes on base classes are not considered. Without the attribute, the type name
		// becomes the filter name.
		object[] attributes = filterType.GetCustomAttributes(typeof(FilterInfoAttribute), false);
		if (attributes.Length > 0)
		{
			name = (attributes[0] as FilterInfoAttribute).Name;
		}
		return new FrameFilterInfo(name, filterType.Assembly.GetName().Name, filterType);
	}

	private static unsafe void copyToCharBuffer(string text, char* buffer, int maxChars)
	{
		int count = 0;
		if (text != null)
		{
			// At most maxChars - 1 chars are stored, so the terminator always fits: a 40-char name
			// with maxChars 34 keeps 33 chars. Null text gives an empty string.
			count = Math.Min(text.Length, maxChars - 1);
			for (int i = 0; i < count; i++)
			{
				buffer[i] = text[i];
			}
		}
		buffer[count] = '\0';
	}

	private static unsafe string readCharBuffer(char* buffer, int maxChars)
	{
		int length = 0;
		// The scan stops at maxChars even when no terminator is found.
		while (length < maxChars && buffer[length] != '\0')
		{
			length++;
		}
		return new string(buffer, 0, length);
	}
}
public partial class FrameFilter : IDisposable
{
	private FrameFilterImpl m_pImpl;

	private Mutex m_pParamLock;

	/// <summary>
	/// Creates the frame filter for a .NET frame filter implementation: registers the parameter lock
	/// with the implementation, binds the native filter cell to it and creates the filter info.
	/// </summary>
	/// <param name="impl">The frame filter implementation.</param>
	internal unsafe FrameFilter(FrameFilterImpl impl)
	{
		if (impl == null)
		{
			throw new ArgumentNullException("impl");
		}
		m_pImpl = impl;
		// Each frame filter owns its own mutex and registers it with the implementation.
		m_pParamLock = new Mutex();
		impl.RegisterParamLock(m_pParamLock);
		FrameFilterSmartPtr* ppFilter = (FrameFilterSmartPtr*)Module1.@new(4u);
		NativeCell.Bind(ppFilter, impl);
		m_ppFilter = ppFilter;
		// The filter builds its own info from the implementation type, so it does not depend on
		// the info it was created from.
		m_pFilterInfo = FrameFilterInfo.create(impl.GetType());
	}

	/// <summary>
	/// Returns the .NET implementation of this frame filter.
	/// </summary>
	internal FrameFilterImpl getImpl()
	{
		return m_pImpl;
	}

	/// <summary>
	/// Creates a frame filter by its name.
	/// </summary>
	/// <param name="name">The name of the frame filter.</param>
	/// <param name="module">The module (for a .NET frame filter: the assembly name) that contains the filter,
	/// or null to take the first filter with the name.</param>
	/// <returns>The new frame filter.</returns>
	/// <exception cref="ICException">FrameFilterNotFound if no filter has this name.</exception>
	public static FrameFilter Create(string name, string module)
	{
		if (name == null)
		{
			throw new ArgumentNullException("name");
		}
		FrameFilterInfo[] infos = FrameFilterInfo.FrameFilterInfos;
		try
		{
			for (int i = 0; i < infos.Length; i++)
			{
				FrameFilterInfo info = infos[i];
				// The name must match exactly (ordinal, case-sensitive), while the module is
				// compared ignoring case. A null or empty module matches any module, and the first
				// match in assembly load order wins.
				if (info.Name == name && (string.IsNullOrEmpty(module) || string.Compare(info.ModuleName, module, StringComparison.OrdinalIgnoreCase) == 0))
				{
					return FrameFilter.Create(info);
				}
			}
		}
		finally
		{
			// Every info is disposed, including the one just used, because the new filter keeps
			// only its own info.
			for (int i = 0; i < infos.Length; i++)
			{
				infos[i].Dispose();
			}
		}
		string text = "Filter name : " + name + ".";
		if (!string.IsNullOrEmpty(module))
		{
			text = text + " Module : " + module + ".";
		}
		throw ICException.create(ICException.ErrorCodes.FrameFilterNotFound, text);
	}

	/// <summary>
	/// Gets the info object (name and module) of the filter.
	/// </summary>
	public FrameFilterInfo FilterInfo => m_pFilterInfo;

	/// <summary>
	/// Gets or sets the parameters of the filter as a string (XML: one <c>param</c> element with
	/// name, type and value per parameter). <see cref="SaveFilterData"/> and <see cref="LoadFilterData"/>
	/// write and read this string.
	/// </summary>
	public string FilterData
	{
		get
		{
			StringBuilder stringBuilder = new StringBuilder();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = true;
			settings.Indent = true;
			using (XmlWriter xmlWriter = XmlWriter.Create(stringBuilder, settings))
			{
				xmlWriter.WriteStartElement("filterdata");
				xmlWriter.WriteAttributeString("name", Name);
				FrameFilterImpl impl = m_pImpl;
				if (impl != null)
				{
					// End runs in finally, so the transfer is closed even when a getter throws.
					impl.BeginParameterTransfer();
					try
					{
						foreach (FrameFilterImpl.BaseParamInfo param in impl.m_ParamEnum)
						{
							// Parameters without a getter are left out of the XML.
							string value = getParamValue(param);
							if (value != null)
							{
								xmlWriter.WriteStartElement("param");
								xmlWriter.WriteAttributeString("name", param.m_Name);
								xmlWriter.WriteAttributeString("type", getParamTypeName(param));
								xmlWriter.WriteAttributeString("value", value);
								xmlWriter.WriteEndElement();
							}
						}
					}
					finally
					{
						impl.EndParameterTransfer();
					}
				}
				xmlWriter.WriteEndElement();
			}
			return stringBuilder.ToString();
		}
		set
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			XmlDocument xmlDocument = new XmlDocument();
			try
			{
				xmlDocument.LoadXml(value);
			}
			catch (XmlException)
			{
				// checkFilterError throws for every code other than NO_ERROR, so an unparsable or
				// wrongly rooted document never reaches the parameters.
				checkFilterError(tFilterError.ERROR_INVALID_PARAMETER, null);
			}
			if (xmlDocument.DocumentElement.Name != "filterdata")
			{
				checkFilterError(tFilterError.ERROR_INVALID_PARAMETER, null);
			}
			FrameFilterImpl impl = m_pImpl;
			if (impl == null)
			{
				return;
			}
			impl.BeginParameterTransfer();
			try
			{
				// Parameters are set in document order. An error stops at that element and leaves
				// the earlier parameters already set. Elements other than param are skipped.
				foreach (XmlNode node in xmlDocument.DocumentElement.ChildNodes)
				{
					XmlElement element = node as XmlElement;
					if (element == null || element.Name != "param")
					{
						continue;
					}
					string name = element.GetAttribute("name");
					FrameFilterImpl.BaseParamInfo param = findParam(impl, name);
					// This check throws, so param is never null below.
					if (param == null)
					{
						checkFilterError(tFilterError.PARAMETER_NOT_FOUND, name);
					}
					// The type attribute is optional. When present, it must equal the name that
					// getParamTypeName gives.
					if (element.HasAttribute("type") && element.GetAttribute("type") != getParamTypeName(param))
					{
						checkFilterError(tFilterError.ERROR_INVALID_PARAMETER, name);
					}
					// A missing value attribute reads as an empty string: a string parameter is
					// set empty, while a numeric one fails.
					if (!setParamValue(param, element.GetAttribute("value")))
					{
						checkFilterError(tFilterError.ERROR_INVALID_PARAMETER_VALUE, name);
					}
				}
			}
			finally
			{
				impl.EndParameterTransfer();
			}
		}
	}

	private static FrameFilterImpl.BaseParamInfo findParam(FrameFilterImpl impl, string name)
	{
		FrameFilterImpl.BaseParamInfo param;
		// m_Params is searched first, so it wins when a name appears in both tables.
		if (impl.m_Params.TryGetValue(name, out param))
		{
			return param;
		}
		FrameFilterImpl.DataParamInfo dataParam;
		if (impl.m_DataParams.TryGetValue(name, out dataParam))
		{
			return dataParam;
		}
		return null;
	}

	private static string getParamTypeName(FrameFilterImpl.BaseParamInfo param)
	{
		if (param is FrameFilterImpl.IntParamInfo)
		{
			return "int";
		}
		if (param is FrameFilterImpl.BoolParamInfo)
		{
			return "bool";
		}
		if (param is FrameFilterImpl.FloatParamInfo)
		{
			return "float";
		}
		if (param is FrameFilterImpl.StringParamInfo)
		{
			return "string";
		}
		// Any parameter type not listed above is written as "data".
		return "data";
	}

	/// <summary>Reads a parameter through its getter; null if it has none.</summary>
	private static string getParamValue(FrameFilterImpl.BaseParamInfo param)
	{
		switch (param)
		{
		case FrameFilterImpl.IntParamInfo p:
			// XmlConvert does not use the current culture, so the text reads back the same on
			// every machine.
			return p.m_getFunc == null ? null : XmlConvert.ToString(p.m_getFunc());
		case FrameFilterImpl.BoolParamInfo p:
			return p.m_getFunc == null ? null : XmlConvert.ToString(p.m_getFunc());
		case FrameFilterImpl.FloatParamInfo p:
			return p.m_getFunc == null ? null : XmlConvert.ToString(p.m_getFunc());
		case FrameFilterImpl.StringParamInfo p:
			return p.m_getFunc == null ? null : (p.m_getFunc() ?? string.Empty);
		case FrameFilterImpl.DataParamInfo p:
			if (p.m_getFunc == null)
			{
				return null;
			}
			byte[] data = p.m_getFunc();
			// A null array is written as an empty string, which reads back as an empty array.
			return data == null ? string.Empty : Convert.ToBase64String(data);
		}
		return null;
	}

	/// <summary>Writes a parameter through its setter; false if the text is no valid value.</summary>
	private static bool setParamValue(FrameFilterImpl.BaseParamInfo param, string text)
	{
		// A parameter without a setter is still parsed, so bad text returns false, but good text
		// sets nothing and returns true. Only parse errors become false; exceptions thrown by a
		// setter propagate.
		try
		{
			switch (param)
			{
			case FrameFilterImpl.IntParamInfo p:
				{
					int value = XmlConvert.ToInt32(text);
					p.m_setFunc?.Invoke(value);
					break;
				}
			case FrameFilterImpl.BoolParamInfo p:
				{
					bool value = XmlConvert.ToBoolean(text);
					p.m_setFunc?.Invoke(value);
					break;
				}
			case FrameFilterImpl.FloatParamInfo p:
				{
					float value = XmlConvert.ToSingle(text);
					p.m_setFunc?.Invoke(value);
					break;
				}
			case FrameFilterImpl.StringParamInfo p:
				p.m_setFunc?.Invoke(text);
				break;
			case FrameFilterImpl.DataParamInfo p:
				{
					byte[] value = Convert.FromBase64String(text);
					p.m_setFunc?.Invoke(value);
					break;
				}
			}
		}
		catch (FormatException)
		{
			return false;
		}
		catch (OverflowException)
		{
			return false;
		}
		return true;
	}
}
