// Stand-in for the DTM framework library (DRAVEVIO.DTM500.Library) and its resource part
// (DTGResourceServer): the texts, icons and images of the DTM. The framework has no texts of its
// own here (GetString gives the id back); the plug-in's texts come from an English string
// catalogue beside the library, strings.xml (GetStringFromFile):
//     <strings><string id="KEY">text</string>...</strings>
// An id that is not there is returned as it is. Icons and images are blank placeholders. The
// *FromFile calls name a device resource file; there is only the one catalogue, so the file name
// is not used.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using DRAVEVIO.DTM500.Library;

namespace DTGResourceServer
{
    /// <summary>
    /// The string catalogue of the library, loaded once.
    /// </summary>
    public static class StringCatalogue
    {
        #region Constants

        /// <summary>
        /// The catalogue of the library.
        /// </summary>
        public const string DEFAULT_FILE = "strings.xml";

        #endregion

        #region Fields

        private static readonly Dictionary<string, string> dicCatalogue = Load();

        #endregion

        #region Members

        /// <summary>
        /// The folder of the library.
        /// </summary>
        public static string Folder
        {
            get { return Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath); }
        }

        /// <summary>
        /// The text of id in the catalogue; id itself when the file or the id is missing.
        /// </summary>
        public static string Lookup(string id)
        {
            if (id == null)
                return null;
            string strText;
            if (dicCatalogue.TryGetValue(id, out strText))
                return strText;
            return id;
        }

        /// <summary>
        /// The entries of the catalogue; empty when it is missing or unreadable.
        /// </summary>
        private static Dictionary<string, string> Load()
        {
            Dictionary<string, string> dicStrings = new Dictionary<string, string>(StringComparer.Ordinal);
            string strPath = Path.Combine(Folder, DEFAULT_FILE);
            if (File.Exists(strPath))
            {
                try
                {
                    XmlDocument objDoc = new XmlDocument();
                    objDoc.Load(strPath);
                    foreach (XmlNode objNode in objDoc.SelectNodes("/strings/string"))
                    {
                        XmlAttribute objId = objNode.Attributes["id"];
                        if (objId != null)
                            dicStrings[objId.Value] = objNode.InnerText;
                    }
                }
                catch (XmlException ex)
                {
                    DebugTrace.LogError("ResourceServer", "String catalogue " + strPath + " unreadable: " + ex.Message);
                }
            }
            return dicStrings;
        }

        #endregion
    }
}

namespace DRAVEVIO.DTM500.Library
{
    /// <summary>
    /// Texts, icons and images of the DTM.
    /// </summary>
    public class ResourceServer : IResourceServer
    {
        #region IResourceServer Members

        public void SetCulture(string cultureName)
        {
            try
            {
                new CultureInfo(cultureName);
            }
            catch (ArgumentException)
            {
                DebugTrace.LogError("ResourceServer", "Unknown culture " + cultureName);
            }
        }

        public void SetCulture(int lcid)
        {
            try
            {
                new CultureInfo(lcid);
            }
            catch (ArgumentException)
            {
                DebugTrace.LogError("ResourceServer", "Unknown culture " + lcid.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// The framework's own texts: none here, so the id comes back (null for null). The
        /// plug-in's texts are in its resource file (GetStringFromFile), which AlwaysView asks
        /// next, after its PV/SV/TV/QV label overrides.
        /// </summary>
        public string GetString(string resourceId)
        {
            return resourceId;
        }

        /// <summary>
        /// The text of the id in strings.xml, or the id; the file name is not used.
        /// </summary>
        public string GetStringFromFile(string resourceId, string fileName)
        {
            return DTGResourceServer.StringCatalogue.Lookup(resourceId);
        }

        /// <summary>
        /// A blank 16x16 icon; null where icons cannot be made.
        /// </summary>
        public Icon GetIcon(string resourceId)
        {
            return BlankIcon();
        }

        /// <summary>
        /// A blank 16x16 icon; null where icons cannot be made. The file name is not used.
        /// </summary>
        public object GetIconFromFile(string resourceId, string fileName)
        {
            return BlankIcon();
        }

        /// <summary>
        /// A blank 16x16 image. The file name is not used.
        /// </summary>
        public object GetImageFromFile(string resourceId, string fileName)
        {
            return new Bitmap(16, 16);
        }

        #endregion

        #region Helpers

        private static Icon BlankIcon()
        {
            try
            {
                using (Bitmap objBitmap = new Bitmap(16, 16))
                {
                    return Icon.FromHandle(objBitmap.GetHicon());
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion
    }
}
