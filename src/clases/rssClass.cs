/*
 * Root of the XML-deserialized weather feed: an rss element holding one channel.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Xml.XPath;

namespace alleTia.clases
{
    [Serializable()]
    [XmlRoot("rss")]
    public class rssClass
    {
        public channelClass channel { get; set; }
    }
}
