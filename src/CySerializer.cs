using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using pelnetec.Utils;
using System.Windows.Forms;

namespace pelnetec
{
    public static class CySerializer
    {
        
        /// <summary>
        /// Uses the runtime type rather than T, so subclasses are written with all their members.
        /// If serialization fails, the error is thrown and no partial text is returned. A null obj
        /// throws at GetType.
        /// </summary>
        public static string Serialize<T>(T obj)
        {
            using (var sw = new StringWriter(CultureInfo.InvariantCulture))
            {
                var xmlSerializer = new XmlSerializer(obj.GetType());
                xmlSerializer.Serialize(sw, obj);
                return sw.ToString();
            }
        }

        /// <summary>
        /// Returns ERROR with a message for empty or undeserializable XML, and WARNING when only
        /// schema validation complained. Unless the fallback construction throws, a non-null object
        /// always comes back, built with a non-public parameterless constructor if needed.
        /// </summary>
        public static T Deserialize<T>(XmlDocument xml, out int status, out string errorMessage, string filename = "unknown")
        {
            T obj = default(T);
            status = CyConst.SUCCESS;
            errorMessage = string.Empty;

            bool isWarning = false;
            string tmpErrorMessage = string.Empty;

            // With an empty document, validation and deserialization are both skipped.
            if (string.IsNullOrEmpty(xml.InnerXml))
            {
                errorMessage = string.Format(Properties.Resources.SerializedXmlIsNullOrEmpty,filename);
                status = CyConst.ERROR;
            }

            if (!CyValidator.IsError(status)){
                // Every validation event, including schema errors, becomes a warning, so schema
                // violations never block loading. Only the last message is kept.
                xml.Validate(delegate(object s, ValidationEventArgs e)
                {
                    tmpErrorMessage = string.Format(Properties.Resources.XMLValidationWarningFMT,Environment.NewLine,e.Message);
                    isWarning = true; //Set warning flag
                });

                // Deserializes the document's text, not the validated node tree, so validation has
                // no effect on the object produced.
                using (var stringReader = new StringReader(xml.InnerXml))
                {
                    try
                    {
                        XmlReader reader = XmlReader.Create(stringReader);
                        var serializer = new XmlSerializer(typeof(T));
                        obj = (T)serializer.Deserialize(reader);
                        status = CyConst.SUCCESS;
                    }
                    catch (Exception e)
                    {
                        errorMessage = string.Format(Properties.Resources.DeserializationFailedFMT, filename, e.Message);
                        status = CyConst.ERROR;
                    }
                }
            }

            // The warning is reported only when deserialization succeeded; an error message always
            // takes precedence.
            if (!CyValidator.IsError(status))
            {
                if (isWarning)
                {
                    status = CyConst.WARNING;
                    errorMessage = tmpErrorMessage;
                }
            }
            // make sure we always have an object, even if it's empty
            if (obj == null)
                obj = (T) Activator.CreateInstance(typeof (T), true);
            return obj;
        }

        /// <summary>
        /// Reads the file, attaches the schema for the empty namespace and delegates to
        /// Deserialize.
        /// </summary>
        public static T DeserializeFromFile<T>(string path, string xmlSchemaPath, out int status, out string errorMessage)
        {
            T config = default(T);
            status = CyConst.SUCCESS;
            try
            {
                XmlDocument xml = new XmlDocument();
                // With no resolver, external resources referenced from the document are not
                // fetched.
                xml.XmlResolver = null;
                string fileContent;
                using (var sr = new StreamReader(path))
                {
                    fileContent = sr.ReadToEnd();
                }
                xml.LoadXml(fileContent);
                xml.Schemas.Add("", xmlSchemaPath);
                config = Deserialize<T>(xml, out status, out errorMessage, path);
            }
            catch (Exception e)
            {
                // Read, parse or schema-load failures end up here. config then stays default(T),
                // which is null for classes, unlike the result of Deserialize.
                status = CyConst.ERROR;
                errorMessage = e.Message;
            }

            return config;
        }

        /// <summary>
        /// Errors are shown in a message box and not rethrown, so the caller cannot tell whether
        /// the write succeeded. A failed serialization leaves the file as it was.
        /// </summary>
        public static void SerializeToFile<T>(T obj, string writePath)
        {
            try
            {
                File.WriteAllText(writePath, Serialize(obj));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
