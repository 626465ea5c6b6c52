/*
 * XML mapping for storage settings: frame rate strings inside a wrapper element, repeated
 * ResolutionMap elements that each pair a resolution with a list of bit rates, and a derived list
 * of the maps that support a sub stream.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DeviceManager
{
    public class StorageInfo
    {
        [XmlArrayItem("FrameRate")]
        public List<string> FrameRates = new List<string>();
        [XmlElement("ResolutionMap")]
        public List<ResolutionMap> ResolutionMaps = new List<ResolutionMap>();
                
        public List<ResolutionMap> SupportedSubStreams {
            get
            {
                // Built on first read and then cached, so maps added later are not picked up; if
                // no map supports a sub stream the cache stays empty and the scan reruns on every
                // read.
                if (_supportedSubStreamsMappingList.Count != 0)
                { return _supportedSubStreamsMappingList; }
                else
                { 
                    foreach (var resolutionMap in ResolutionMaps)
                    {
                        if (resolutionMap.SupportsSubStream) { _supportedSubStreamsMappingList.Add(resolutionMap); }
                    }

                    return _supportedSubStreamsMappingList;
                }
            }
        }
        private List<ResolutionMap> _supportedSubStreamsMappingList = new List<ResolutionMap>();
    }
    public class ResolutionMap
    {
        public string Resolution { get; set; }
        [XmlArrayItem("BitRate")]
        public List<int> BitRates = new List<int>();
        public bool SupportsSubStream = false;
    }
}
