using System;

namespace pelnetec.Data
{
    /// <summary>
    /// This class respresents the definition of *.xml file with a device soecification.
    /// </summary>
    [Serializable]
    public class CyDevice
    {
        /// <summary>
        /// Part number of a device.
        /// </summary>
        [System.Xml.Serialization.XmlElement("PartNumber")]
        public string PartNumber { get; set; }

        /// <summary>
        /// Start address.
        /// </summary>
        [System.Xml.Serialization.XmlElement("StartAddress")]
        public string StartAddress { get; set; }

        /// <summary>
        /// End address.
        /// </summary>
        [System.Xml.Serialization.XmlElement("EndAddress")]
        public string EndAddress { get; set; }
    }
}
