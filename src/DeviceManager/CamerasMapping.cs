/*
 * XML-serializable camera list: each repeated Camera element holds repeated Model strings plus
 * maximum resolution and frame rate as text.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;

namespace DeviceManager
{
    public class CamerasData
    {
        [XmlElement("Camera")]
        public List<Camera> Cameras = new List<Camera>();
    }

    public class Camera
    {
        [XmlElement("Model")]
        public List<String>  Model = new List<String>();
        public string MaxResolution;
        public string MaxFrameRate;
    }
}
