// Stand-in of the section/column chart library SectChrtFunDeposit, not the library itself: written
// from its callers SectPropertyForm (Load) and MakeZkSectMode.DoSect. This file: the section
// parameters kept in the XML file SectParam.xml in the GDB root folder.
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using RalteTec.GeoDataBase;

namespace SectChrtFunDeposit
{
    public static partial class SectChartFunAPI
    {
        /// <summary>The parameter file: SectParam.xml in the folder that holds the GDBs (GdbStore.Root).</summary>
        private static string SectXmlPath { get { return Path.Combine(GdbStore.Root, "SectParam.xml"); } }

        /// <summary>
        /// Writes the parameters to SectParam.xml (an XmlSerializer document of UrbanSectParam, one
        /// element per field; null strings are left out). False when args is null or writing fails.
        /// </summary>
        public static bool WriteSectXml(UrbanSectParam args)
        {
            if (args == null) return false;
            try
            {
                Directory.CreateDirectory(GdbStore.Root);
                XmlSerializer ser = new XmlSerializer(typeof(UrbanSectParam));
                XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
                using (XmlWriter w = XmlWriter.Create(SectXmlPath, settings)) ser.Serialize(w, args);
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is InvalidOperationException)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the parameters from SectParam.xml into args (a new object; fields missing from the
        /// file keep their defaults). False, and args left as it was, when there is no file or it
        /// can't be read.
        /// </summary>
        public static bool ReadSectXml(ref UrbanSectParam args)
        {
            string path = SectXmlPath;
            if (!File.Exists(path)) return false;
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(UrbanSectParam));
                using (XmlReader r = XmlReader.Create(path))
                {
                    UrbanSectParam read = ser.Deserialize(r) as UrbanSectParam;
                    if (read == null) return false;
                    args = read;
                    return true;
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is InvalidOperationException || e is XmlException)
            {
                return false;
            }
        }
    }
}
