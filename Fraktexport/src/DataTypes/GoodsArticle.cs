/*
 * Holds an article number and converts whole lists of articles to and from an XML file with
 * XmlSerializer. It also indexes the article list held by FormMain by article number for lookups.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace Fraktexport.DataTypes
{
    public class GoodsArticle
    {
        private string artnr;
        public string Artnr
        {
            get { return artnr; }
            set { artnr = value; }
        }

        public static void SerializeToXML(List<GoodsArticle> items, String filename)
        {
            XmlSerializer xs = new XmlSerializer(typeof(List<GoodsArticle>));
            // StreamWriter replaces any existing file at this path rather than appending to it.
            using (TextWriter tw = new StreamWriter(filename))
            {
                xs.Serialize(tw, items);
            }
        }

        public static List<GoodsArticle> DeserializeFromXML(String filename)
        {
            XmlSerializer xs = new XmlSerializer(typeof(List<GoodsArticle>));
            using (TextReader tr = new StreamReader(filename))
            {
                return (List<GoodsArticle>)xs.Deserialize(tr);
            }
        }

        public static Hashtable GetGoodsArticles()
        {
            Hashtable goodsArticles = new Hashtable();
            foreach (GoodsArticle ga in FormMain.GoodsArticles)
            {
                // Hashtable.Add throws on a duplicate or null Artnr, so every article number must
                // be set and unique.
                goodsArticles.Add(ga.Artnr, ga);
            }
            return goodsArticles;
        }      
    }
}
