/*
 * Reduces an index.xml to a new XML root holding only the Book element. Its attributes stay
 * intact, and its children are replaced by the BookRef entries whose reference_type is resource or
 * xpt.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using log4net;
using System.Xml.Linq;

namespace DorlaTo.BookPack.Service.Resource2_1
{
    public class ResourceInfoService
    {
        public XElement GetInfomation(string path)
        {
            XElement result = new XElement("XML");

            XElement document = XElement.Load(path);
            XElement user = document.Element("User");
            XElement book = document.Element("Book");
            XElement bookRef = book.Element("BookRef");

            book.RemoveNodes();

            // bookRef was taken before RemoveNodes, so its children are still readable. An entry
            // without reference_type throws NullReferenceException.
            List<XElement> parsers = bookRef.Elements().Where(i => i.Attribute("reference_type").Value == "resource" 
                || i.Attribute("reference_type").Value == "xpt").ToList();

            book.Add(parsers);

            result.Add(book);

            return result;
        }
    }
}
