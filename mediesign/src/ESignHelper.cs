/*
 * Reads configuration values for the signing run from '@'-separated text files, maps a card-type
 * name to the smart-card library's CardType, appends lines to a log and a result file, and writes
 * an ereceteDVO out as an XML file. Each getter reads its file again on every call, so the values
 * always reflect the file as it is at that moment. convertToXML serializes the model to a string,
 * writes it with dosyayaYaz, then hands the path to convertUTF8, which rewrites the same file.
 */
using mediesign.utils;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using tr.gov.tubitak.uekae.esya.api.smartcard.pkcs11;

namespace mediesign
{
    class ESignHelper
    {
        /// <summary>
        /// Every getter over Constants.EIMZA splits the whole file on '@' and takes the field at
        /// the index held in the named Constants member. A missing file throws, and a field index
        /// past the last segment throws IndexOutOfRangeException. Only the CR LF pair is removed,
        /// so spaces or a lone LF stay in the value.
        /// </summary>
        public string getPIN()
        {
            return File.ReadAllText(Constants.EIMZA).Split('@')[Constants.PIN].Replace("\r\n",string.Empty);
            
        }
        public string getTESISKODU()
        {
            return File.ReadAllText(Constants.EIMZA).Split('@')[Constants.TESISKODU].Replace("\r\n", string.Empty); ;
        }
        public string getDOKTORTC()
        {
            return File.ReadAllText(Constants.EIMZA).Split('@')[Constants.DOKTORTC].Replace("\r\n", string.Empty);
        }
        public string getPASS()
        {
            return File.ReadAllText(Constants.EIMZA).Split('@')[Constants.PASS].Replace("\r\n", string.Empty);
        }
        public string getISLEM()
        {
            return File.ReadAllText(Constants.EIMZA).Split('@')[Constants.ISLEM].Replace("\r\n", string.Empty);
        }
        public string getMETOD()
        {
            return File.ReadAllText(Constants.EIMZA).Split('@')[Constants.METOD].Replace("\r\n", string.Empty);
        }
        /// <summary>
        /// Takes the first '@' field of settings.txt under Constants.CURRENT_DIRECTORY, e.g.
        /// "AKIS@x" gives "AKIS".
        /// </summary>
        public string getCT()
        {
            return File.ReadAllText(Constants.CURRENT_DIRECTORY +"\\settings.txt").Split('@')[0].Replace("\r\n",string.Empty);
        }

        /// <summary>
        /// Returns "0" when proxyset.txt is absent. The four getters below do not check for the
        /// file and read fields 1 to 4, so for "1@host@8080@u@p" getProxyPORT returns "8080".
        /// </summary>
        public string getProxy()
        {
            if (!File.Exists(Constants.CURRENT_DIRECTORY + "\\proxyset.txt"))
            {
                return "0";
            }
            return File.ReadAllText(Constants.CURRENT_DIRECTORY + "\\proxyset.txt").Split('@')[0].Replace("\r\n", string.Empty);
        }

        public string getProxyURL()
        {
            return File.ReadAllText(Constants.CURRENT_DIRECTORY + "\\proxyset.txt").Split('@')[1].Replace("\r\n", string.Empty);
        }

        public string getProxyPORT()
        {
            return File.ReadAllText(Constants.CURRENT_DIRECTORY + "\\proxyset.txt").Split('@')[2].Replace("\r\n", string.Empty);
        }

        public string getProxyUSER()
        {
            return File.ReadAllText(Constants.CURRENT_DIRECTORY + "\\proxyset.txt").Split('@')[3].Replace("\r\n", string.Empty);
        }

        public string getProxyPASS()
        {
            return File.ReadAllText(Constants.CURRENT_DIRECTORY + "\\proxyset.txt").Split('@')[4].Replace("\r\n", string.Empty);
        }

        /// <summary>
        /// Matching is exact and case-sensitive: "akis" or any name not listed falls to default and
        /// gives CardType.UNKNOWN, the same as the explicit "UNKNOWN" case.
        /// </summary>
        public CardType getCType(string type)
        {
            switch (type)
            {
                case "AEPKEYPER":
                    return CardType.AEPKEYPER;
                case "AKIS":
                    return CardType.AKIS;
                case "AKIS_KK":
                    return CardType.AKIS_KK;
                case "ALADDIN":
                    return CardType.ALADDIN;
                case "CARDOS":
                    return CardType.CARDOS;
                case "DATAKEY":
                    return CardType.DATAKEY;
                case "GEMPLUS":
                    return CardType.GEMPLUS;
                case "KEYCORP":
                    return CardType.KEYCORP;
                case "NCIPHER":
                    return CardType.NCIPHER;
                case "SAFESIGN":
                    return CardType.SAFESIGN;
                case "SEFIROT":
                    return CardType.SEFIROT;
                case "TKART":
                    return CardType.TKART;
                case "UNKNOWN":
                    return CardType.UNKNOWN;
                case "UTIMACO":
                    return CardType.UTIMACO;
                default:
                    return CardType.UNKNOWN;
            }
        }

        /// <summary>
        /// Adds Environment.NewLine after each entry, so one call writes one line. AppendAllText
        /// creates the file if it is absent, but not its folder.
        /// </summary>
        public void WriteLog(string log)
        {
            string logType = Environment.NewLine;
            string logline = log + logType;
            File.AppendAllText(Constants.LOGLAR, logline);
        }

        /// <summary>
        /// sonuc.txt lives inside Constants.TEMP, so that folder must already exist or the append
        /// throws.
        /// </summary>
        public void WriteResultFile(string log)
        {
            string logType = Environment.NewLine;
            string logline = log + logType;
            File.AppendAllText(Constants.TEMP+"\\sonuc.txt", logline);
        }

        /// <summary>
        /// Truncates the log to zero length, creating it if missing.
        /// </summary>
        public void clearLogs()
        {
            File.WriteAllText(Constants.LOGLAR, string.Empty);
        }

        /// <summary>
        /// StringWriter is UTF-16, so the declaration the XmlWriter emits names utf-16 whatever
        /// settings.Encoding says. convertUTF8 afterwards replaces that declaration.
        /// </summary>
        public void convertToXML(gercek.ereceteDVO e, string path)
        {
            System.Xml.Serialization.XmlSerializer x = new
            System.Xml.Serialization.XmlSerializer(typeof(gercek.ereceteDVO));

            gercek.ereceteDVO myModel = new gercek.ereceteDVO();
            string xmlString = "";
            myModel = e;

            System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = Encoding.UTF8;
            using (var sww = new StringWriter())
            {
                using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(sww, settings))
                {
                    x.Serialize(writer, myModel);
                    xmlString = sww.ToString(); // Your XML
                }
            }

            dosyayaYaz(path, xmlString);
            convertUTF8(path);
        }

        /// <summary>
        /// XDocument.ToString() emits no XML declaration, so a utf-8 one is prepended before the
        /// text is written back without a BOM. Malformed content throws during Parse, before the
        /// file is overwritten.
        /// </summary>
        public void convertUTF8(string path)
        {
            string filePath = path;
            Encoding outputEncoding = new UTF8Encoding(false);
            Encoding sourceEncoding = new UTF8Encoding(false);
            string content = System.IO.File.ReadAllText(path, sourceEncoding);
            XDocument doc = XDocument.Parse(content);
            System.IO.File.WriteAllText(filePath, "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + doc.ToString(), outputEncoding);
        }

        /// <summary>
        /// StreamWriter(path) replaces any existing file, and WriteLine adds a trailing newline
        /// after the text.
        /// </summary>
        public void dosyayaYaz(string path, string text)
        {
            System.IO.TextWriter tw = new System.IO.StreamWriter(path);
            tw.WriteLine(text);
            tw.Close();
        }

    }
}
