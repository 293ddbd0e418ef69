/*
 * Types that XmlSerializer maps onto a weather feed: channelClass holds location, units, wind,
 * atmosphere, astronomy, image and item, and item holds condition and forecast. Properties marked
 * XmlElement read child elements, those marked XmlAttribute read attributes of their element.
 * Properties typed int or double need numeric text in the feed, or deserialization fails.
 */
using System;
using System.Xml.Serialization;
using alleTia.clases.Yahoo_Weather_Service;


namespace alleTia.clases
{
    /// <summary>
    /// Child elements of the feed's image element, all kept as strings.
    /// </summary>
    public class imageClass
    {
        [XmlElement("title")]
        public string title { get; set; }

        [XmlElement("width")]
        public string width { get; set; }

        [XmlElement("height")]
        public string height { get; set; }

        [XmlElement("link")]
        public string link { get; set; }

        [XmlElement("url")]
        public string url { get; set; }
    }

    /// <summary>
    /// The feed's lat and long elements are read into latitud and longitud as strings.
    /// </summary>
    public class itemClass
    {
        [XmlElement("title")]
        public string title { get; set; }

        [XmlElement("lat")]
        public string latitud { get; set; }

        [XmlElement("long")]
        public string longitud { get; set; }

        [XmlElement("link")]
        public string link { get; set; }

        [XmlElement("pubDate")]
        public string pubDate { get; set; }

        [XmlElement("condition")]
        public conditionClass condition { get; set; }

        [XmlElement("description")]
        public string description { get; set; }

        [XmlElement("forecast")]
        public forecastClass forecast { get; set; }
    }

    /// <summary>
    /// Attributes of the wind element.
    /// </summary>
    public class windClass
    {

        [XmlAttribute("chill")]
        public int chill { get; set; }

        /// <summary>
        /// Numeric attributes: text that does not parse as a number makes deserialization throw.
        /// </summary>
        [XmlAttribute("direction")]
        public int direction { get; set; }

        [XmlAttribute("speed")]

        public double speed { get; set; }
    }

    public class unitsClass
    {
        [XmlAttribute("temperature")]
        public string temperature { get; set; }

        [XmlAttribute("distance")]
        public string distance { get; set; }

        [XmlAttribute("pressure")]
        public string pressure { get; set; }

        [XmlAttribute("speed")]
        public string speed { get; set; }
    }

    /// <summary>
    /// [Serializable] has no effect on XmlSerializer, which maps public properties by the
    /// attributes shown.
    /// </summary>
    [Serializable]
    public class locationClass
    {
        [XmlAttribute("city")]
        public string city { get; set; }

        [XmlAttribute("region")]
        public string region { get; set; }

        [XmlAttribute("country")]
        public string country { get; set; }

    }
    /// <summary>
    /// No XmlRoot is given, so deserializing this type directly expects a root element named
    /// channelClass.
    /// </summary>
    [Serializable]
    public class channelClass
    {
        [XmlElement("title")]
        public string title { get; set; }

        [XmlElement("link")]
        public string link { get; set; }

        [XmlElement("language")]
        public string language { get; set; }

        [XmlElement("lastBuildDate")]
        public string lastBuildDate { get; set; }

        [XmlElement("ttl")]
        public string ttl { get; set; }

        [XmlElement("location")]
        public locationClass location { get; set; }

        [XmlElement("units")]
        public unitsClass units { get; set; }

        [XmlElement("wind")]
        public windClass wind { get; set; }

        [XmlElement("atmosphere")]
        public atmosphereClass atmosphere { get; set; }

        [XmlElement("astronomy")]
        public astronomyClass astronomy { get; set; }

        [XmlElement("image")]
        public imageClass image { get; set; }

        [XmlElement("item")]
        public itemClass item { get; set; }
    }
}
namespace alleTia.clases.Yahoo_Weather_Service
{
    /// <summary>
    /// Declared in Yahoo_Weather_Service while the other feed classes are in alleTia.clases. The
    /// using at the top lets itemClass refer to them.
    /// </summary>
    public class conditionClass
    {
        /// <summary>
        /// Attributes of the condition element.
        /// </summary>
        [XmlAttribute("text")]
        public string text { get; set; }

        [XmlAttribute("code")]
        public int code { get; set; }

        [XmlAttribute("temp")]
        public int temp { get; set; }

        /// <summary>
        /// The date stays unparsed text.
        /// </summary>
        [XmlAttribute("date")]
        public string dateStr { get; set; }
    }

    public class forecastClass
    {
        [XmlAttribute("day")]
        public string day { get; set; }

        [XmlAttribute("date")]
        public string dateStr { get; set; }

        /// <summary>
        /// The feed's low and high attributes are read into minima and maxima as integers.
        /// </summary>
        [XmlAttribute("low")]
        public int minima { get; set; }

        [XmlAttribute("high")]
        public int maxima { get; set; }

        [XmlAttribute("text")]
        public string text { get; set; }

        [XmlAttribute("code")]
        public int code { get; set; }
    }

}

namespace alleTia.clases
{
    public class astronomyClass
    {
        [XmlAttribute("sunrise")]
        public string sunrise { get; set; }

        [XmlAttribute("sunset")]
        public string sunset { get; set; }
    }

    public class atmosphereClass
    {
        [XmlAttribute("humidity")]
        public string humidity { get; set; }

        [XmlAttribute("visibility")]
        public string visibility { get; set; }

        /// <summary>
        /// The XML name pressure is what matters for mapping; the property name presure does not
        /// affect it.
        /// </summary>
        [XmlAttribute("pressure")]
        public string presure { get; set; }

        /// <summary>
        /// Unlike the other atmosphere values this one is parsed as an integer.
        /// </summary>
        [XmlAttribute("rising")]
        public int rising { get; set; }
    }
}
