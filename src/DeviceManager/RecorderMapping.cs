/*
 * XML mapping for a recorder catalog: repeated Recorder elements and one Quality element that
 * lists quality type names. Each Recorder carries repeated Model entries with a channel count and
 * bandwidth cap, its video encoding types, and feature flags.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DeviceManager
{
    public class RecordersData
    {
        [XmlElement("Recorder")]
        public List<Recorder> Recorders = new List<Recorder>();
        
        [XmlElement("Quality")]
        public Quality Quality = new Quality();
    }

    public class Recorder
    {
        public string Title { get; set; }
        
        [XmlElement("Model")]
        public List<Model> Models = new List<Model>();

        /// <summary>
        /// Stays None when the XML has no Type element.
        /// </summary>
        public RecorderType Type = RecorderType.None;

        [XmlElement("VideoEncodingType")]
        public List<string> VideoEncodingTypes = new List<string>();

        public bool SupportsSubStream = false;

        public int MaxMbpsPerChannel;

        public bool Raid = false;
    }

    public class Model
    {
        public int ChannelsCount;
        public int MaxMbpsSupported = 0;
    }

    public class Quality
    {
        [XmlElement("QualityType")]
        public List<string> QualityTypes = new List<string>();
    }
}
