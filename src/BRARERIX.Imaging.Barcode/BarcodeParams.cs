/*
 * Stores integer tuning values for a barcode scanner, either for all formats or for one
 * BarcodeFormat, and passes them to a native scanner or to XML. Callers fill two dictionaries
 * through the Set methods. The Get methods report a missing entry as -1, and every consumer treats
 * any value below zero as unset. add_to_scanner pushes global values before per-format values.
 * WriteXml and ReadXml share one layout: a GlobalParameters element, then a SpecificParameters
 * element, with enum names as element names.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace BRARERIX.Imaging.Barcode
{
    public class BarcodeParams : IXmlSerializable
    {
        /// <summary>
        /// Values applied to every format; a key exists here only once it has been set.
        /// </summary>
        private Dictionary<BarcodeParam, int> _globalParams;
        /// <summary>
        /// Per-format values; a format's inner dictionary is created on its first
        /// SetSpecificParameter call, so a format key may be absent entirely.
        /// </summary>
        private Dictionary<BarcodeFormat, Dictionary<BarcodeParam, int>> _specificParams;

        public BarcodeParams()
        {
            _globalParams = new Dictionary<BarcodeParam, int>();
            _specificParams = new Dictionary<BarcodeFormat, Dictionary<BarcodeParam, int>>();
        }

        public void SetGlobalParameter(BarcodeParam param, int value)
        {
            // The indexer adds or overwrites; a negative value is kept here but later skipped by
            // add_to_scanner and WriteXml.
            _globalParams[param] = value;
        }

        public void SetSpecificParameter(BarcodeParam param, BarcodeFormat format, int value)
        {
            // Creates the inner map first so the indexer write below has a target.
            if (!_specificParams.ContainsKey(format))
            {
                _specificParams.Add(format, new Dictionary<BarcodeParam, int>());
            }
            _specificParams[format][param] = value;
        }

        public int GetGlobalParameter(BarcodeParam param)
        {
            if (!_globalParams.ContainsKey(param))
            {
                // -1 doubles as "not set", so a caller cannot tell a missing entry from a stored
                // -1.
                return -1;
            }
            return _globalParams[param];
        }

        /// <summary>
        /// The argument order is format then param, the reverse of SetSpecificParameter.
        /// </summary>
        public int GetSpecificParameter(BarcodeFormat format, BarcodeParam param)
        {
            if (!_specificParams.ContainsKey(format))
            {
                return -1;
            }
            Dictionary<BarcodeParam, int> formatParams = _specificParams[format];
            if (!formatParams.ContainsKey(param))
            {
                return -1;
            }
            return formatParams[param];
        }

        /// <summary>
        /// Walks every enum value in ascending numeric order and sends each non-negative value,
        /// globals first. Example: global A=5 and format F with A=3 gives SetParam(A,5), then
        /// SetFormatParam(F,A,3).
        /// </summary>
        internal unsafe void add_to_scanner(ICBarcode_Scanner* scanner)
        {
            foreach (BarcodeParam param in Enum.GetValues(typeof(BarcodeParam)))
            {
                int value = GetGlobalParameter(param);
                if (value >= 0)
                {
                    // The cast keeps the number, so each BarcodeParam is sent as the
                    // ICBarcode_Param with the same numeric value.
                    NativeMethods.ICBarcode_SetParam(scanner, (ICBarcode_Param)param, value);
                }
            }
            foreach (BarcodeFormat format in Enum.GetValues(typeof(BarcodeFormat)))
            {
                foreach (BarcodeParam param in Enum.GetValues(typeof(BarcodeParam)))
                {
                    int value = GetSpecificParameter(format, param);
                    if (value >= 0)
                    {
                        NativeMethods.ICBarcode_SetFormatParam(scanner, (ICBarcode_Format)format, (ICBarcode_Param)param, value);
                    }
                }
            }
        }

        /// <summary>
        /// Produces e.g.
        /// &lt;GlobalParameters&gt;&lt;A&gt;5&lt;/A&gt;&lt;/GlobalParameters&gt;&lt;SpecificParameters&gt;&lt;F&gt;&lt;A&gt;3&lt;/A&gt;&lt;/F&gt;&lt;/SpecificParameters&gt;
        /// inside the wrapper element the caller has opened.
        /// </summary>
        public virtual void WriteXml(XmlWriter writer)
        {
            // GlobalParameters
            writer.WriteStartElement("GlobalParameters");
            foreach (BarcodeParam param in Enum.GetValues(typeof(BarcodeParam)))
            {
                int value = GetGlobalParameter(param);
                if (value >= 0)
                {
                    string valueStr = value.ToString();
                    string paramStr = param.ToString();
                    writer.WriteElementString(paramStr, valueStr);
                }
            }
            writer.WriteEndElement();

            // SpecificParameters
            writer.WriteStartElement("SpecificParameters");
            foreach (BarcodeFormat format in Enum.GetValues(typeof(BarcodeFormat)))
            {
                // Defers the format's start tag until its first set value, so a format with no
                // values writes no element.
                bool bFormatAdded = false;
                foreach (BarcodeParam param in Enum.GetValues(typeof(BarcodeParam)))
                {
                    int value = GetSpecificParameter(format, param);
                    if (value >= 0)
                    {
                        if (!bFormatAdded)
                        {
                            bFormatAdded = true;
                            writer.WriteStartElement(format.ToString());
                        }
                        string valueStr = value.ToString();
                        string paramStr = param.ToString();
                        writer.WriteElementString(paramStr, valueStr);
                    }
                }
                if (bFormatAdded)
                {
                    writer.WriteEndElement();
                }
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads the layout WriteXml produces and merges entries into the existing dictionaries
        /// rather than clearing them. Enum.Parse throws on an unknown element name, and
        /// Convert.ToInt32 throws on non-numeric text.
        /// </summary>
        public virtual void ReadXml(XmlReader reader)
        {
            // <BarcodeParams>: the element that wraps this object, the reader stands on it
            bool isEmpty = reader.IsEmptyElement;
            // An empty wrapper is consumed whole and leaves nothing to load.
            reader.ReadStartElement();
            if (isEmpty)
            {
                return;
            }

            // <GlobalParameters>
            isEmpty = reader.IsEmptyElement;
            reader.ReadStartElement();

            if (!isEmpty && reader.IsStartElement())
            {
                do
                {
                    reader.ReadStartElement();
                    // ReadString leaves the reader on the parameter's end tag, so the LocalName
                    // read next is the parameter's name; these two lines must stay in this order.
                    string valueStr = reader.ReadString();
                    string paramStr = reader.LocalName;
                    BarcodeParam param = (BarcodeParam)Enum.Parse(typeof(BarcodeParam), paramStr);
                    int value = Convert.ToInt32(valueStr);
                    // Negative values are dropped, mirroring the writer.
                    if (value >= 0)
                    {
                        _globalParams[param] = value;
                    }
                    reader.ReadEndElement();
                }
                while (reader.IsStartElement());
            }
            // </GlobalParameters>
            if (!isEmpty)
            {
                // An empty GlobalParameters element was consumed whole by ReadStartElement and has
                // no end tag to read.
                reader.ReadEndElement();
            }

            // <SpecificParameters>
            isEmpty = reader.IsEmptyElement;
            reader.ReadStartElement();

            string formatStr;
            BarcodeFormat format;
            string paramStr2;
            BarcodeParam param2;
            string valueStr2;
            int value2;

            if (!isEmpty && reader.IsStartElement())
            {
                do
                {
                    // The format name must be taken before ReadStartElement moves past the
                    // format's start tag.
                    formatStr = reader.LocalName;
                    format = (BarcodeFormat)Enum.Parse(typeof(BarcodeFormat), formatStr);

                    reader.ReadStartElement();

                    if (reader.IsStartElement())
                    {
                        do
                        {
                            reader.ReadStartElement();
                            valueStr2 = reader.ReadString();
                            paramStr2 = reader.LocalName;
                            param2 = (BarcodeParam)Enum.Parse(typeof(BarcodeParam), paramStr2);
                            value2 = Convert.ToInt32(valueStr2);
                            if (value2 >= 0)
                            {
                                SetSpecificParameter(param2, format, value2);
                            }
                            reader.ReadEndElement();
                        }
                        while (reader.IsStartElement());
                    }
                    // Closes the current format element.
                    reader.ReadEndElement();
                }
                while (reader.IsStartElement());
            }
            // </SpecificParameters>
            if (!isEmpty)
            {
                reader.ReadEndElement();
            }

            // </BarcodeParams>
            reader.ReadEndElement();
        }

        /// <summary>
        /// No schema is supplied, so only WriteXml and ReadXml define the XML layout.
        /// </summary>
        public virtual XmlSchema GetSchema()
        {
            return null;
        }
    }
}
