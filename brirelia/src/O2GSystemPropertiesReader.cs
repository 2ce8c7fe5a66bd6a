namespace brirelia
{
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Reads the system properties of the trading server: names and values.
    /// </summary>
    public class O2GSystemPropertiesReader
    {
        private ReadOnlyDictionary<string, string> mProperties;

        /// <summary>
        /// Reads the properties document at once; the response is not kept.
        /// </summary>
        internal unsafe O2GSystemPropertiesReader(IO2GResponse* response)
        {
            // The core's document has no xml namespace, unlike the one the properties class names.
            XmlAttributeOverrides overrides = new XmlAttributeOverrides();
            XmlAttributes root = new XmlAttributes();
            root.XmlRoot = new XmlRootAttribute("properties");
            root.XmlType = new XmlTypeAttribute();
            overrides.Add(typeof(properties), root);
            XmlAttributes item = new XmlAttributes();
            item.XmlType = new XmlTypeAttribute();
            overrides.Add(typeof(property), item);
            XmlSerializer serializer = new XmlSerializer(typeof(properties), overrides);
            properties document = (properties)serializer.Deserialize(new StringReader((string)Module1.getValue(response, "properties")));
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (document.property != null)
                foreach (property p in document.property)
                    values[p.name] = p.value;
            mProperties = new ReadOnlyDictionary<string, string>(values);
        }

        public IDictionary<string, string> Properties
        {
            get { return mProperties; }
        }
    }
}
