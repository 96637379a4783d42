/*
 * Reads and writes string settings stored as appSettings "add" entries in a per-user XML config
 * file under the roaming application-data folder. KeyExists and GetUserKey only read the file, and
 * UpdateUserKey either edits it in place or builds a new one when it is missing. Each method
 * rebuilds the same path and reloads the file from disk, so nothing is cached between calls. Every
 * method catches all exceptions and turns them into a return value or a silent no-op.
 */
using System;
using System.Linq;
using System.Xml;
using System.IO;

namespace Anywhere_Zenritro_for_Outlook
{
   class appConfig
    {


        /// <summary>
        /// Creates the settings folder, including missing parent folders, before a save. Any
        /// failure is swallowed, so a later Save to that folder throws instead.
        /// </summary>
        public static void EnsureUserPathExists()
        {
            string destDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Rentato AS\\Anywhere Zenritro for Outlook\\";

            try
            {
                if (!Directory.Exists(destDir))
                {
                    Directory.CreateDirectory(destDir);
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Returns the value of the first appSettings entry whose key matches. Returns "" when the
        /// file or key is absent, and null when anything throws, so callers can tell a missing
        /// setting from a read failure.
        /// </summary>
        public static string GetUserKey(string strKey)
        {
            try
            {


                XmlDocument xmlDoc = new XmlDocument(); //* create an xml document object.
                string configPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Rentato AS\\Anywhere Zenritro for Outlook\\Anywhere Zenritro for Outlook.dll.config";
                FileInfo configFileInfo = new FileInfo(configPath);
                if (configFileInfo.Exists)
                {
                    xmlDoc.Load(configPath); // load the dll.config file.

                    //Check if key exists
                    if (KeyExists(strKey))
                    {
                        // If the file has no configuration/appSettings node, this is null, and the
                        // foreach throws into the catch, giving null.
                        XmlNode nodeList = xmlDoc.SelectSingleNode("configuration/appSettings");
                        foreach (XmlNode node in nodeList)
                        {
                            // A child without a "key" attribute, such as an XML comment, makes
                            // this throw, so the whole lookup returns null.
                            if (node.Attributes["key"].Value == strKey)
                            {
                                return node.Attributes["value"].Value;
                            }
                        }
                    }
                }
                return ""; // no value
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Adds or overwrites one setting, creating the file with a single entry if it does not
        /// exist. Errors are discarded, so a failed write leaves the caller unaware.
        /// </summary>
        public static void UpdateUserKey(string strKey, string newValue)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument(); //* create an xml document object.

                string configPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Rentato AS\\Anywhere Zenritro for Outlook\\Anywhere Zenritro for Outlook.dll.config";
                FileInfo configFileInfo = new FileInfo(configPath);
                if (configFileInfo.Exists)
                {
                    xmlDoc.Load(configPath); // load the dll.config file.

                    //Check if key exists
                    if (!KeyExists(strKey))
                    {
                        // KeyExists reads the file from disk rather than this in-memory copy, so
                        // its answer reflects the last save.
                        XmlNode node = xmlDoc.SelectSingleNode("configuration/appSettings");
                        XmlNode child = xmlDoc.CreateElement("add");
                        XmlAttribute valueAttribute = xmlDoc.CreateAttribute("value");
                        valueAttribute.Value = newValue;
                        child.Attributes.Append(valueAttribute);
                        XmlAttribute keyAttribute = xmlDoc.CreateAttribute("key");
                        keyAttribute.Value = strKey;
                        child.Attributes.Append(keyAttribute);
                        node.AppendChild(child);

                        EnsureUserPathExists();
                        // Saving here persists the new entry even if the update loop below throws.
                        xmlDoc.Save(configPath);
                    }

                    //Update value
                    XmlNode nodeListUpdate = xmlDoc.SelectSingleNode("configuration/appSettings");
                    // Unlike GetUserKey, this sets every entry with the matching key, not just the
                    // first. For a newly added entry it rewrites the same value.
                    foreach (XmlNode node in nodeListUpdate)
                    {
                        if (node.Attributes["key"].Value == strKey)
                        {
                            node.Attributes["value"].Value = newValue;
                        }
                    }
                    xmlDoc.Save(configPath);
                }
                else
                {
                    // = Create dll.config

                    XmlDocument xmlDocConf = new XmlDocument();
                    // The new file holds only the declaration, configuration, appSettings and one
                    // add element, which is the shape the lookups navigate.
                    XmlNode docNode = xmlDocConf.CreateXmlDeclaration("1.0", "UTF-8", null);
                    xmlDocConf.AppendChild(docNode);
                    XmlNode configurationNode = xmlDocConf.CreateElement("configuration");
                    xmlDocConf.AppendChild(configurationNode);
                    XmlNode appSettingsNode = xmlDocConf.CreateElement("appSettings");
                    configurationNode.AppendChild(appSettingsNode);
                    XmlNode add = xmlDocConf.CreateElement("add");
                    XmlAttribute valueAttribute = xmlDocConf.CreateAttribute("value");
                    valueAttribute.Value = newValue;
                    add.Attributes.Append(valueAttribute);
                    XmlAttribute keyAttribute = xmlDocConf.CreateAttribute("key");
                    keyAttribute.Value = strKey;
                    add.Attributes.Append(keyAttribute);
                    appSettingsNode.AppendChild(add);

                    // The folder may not exist on first use. Without this, Save would throw and
                    // the catch would silently drop the setting.
                    EnsureUserPathExists();
                    xmlDocConf.Save(configPath);

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reports whether any appSettings entry carries the key. A missing file, malformed XML or
        /// missing node all return false, the same as an absent key.
        /// </summary>
        public static Boolean KeyExists(string strKey)
        {
            try
            {
                //Read configuration file
                XmlDocument xmlDoc = new XmlDocument();
                string configPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Rentato AS\\Anywhere Zenritro for Outlook\\Anywhere Zenritro for Outlook.dll.config";
                xmlDoc.Load(configPath);

                //* check if the given key exists...
                XmlNode nodeList = xmlDoc.SelectSingleNode("configuration/appSettings");
                foreach (XmlNode node in nodeList)
                {
                    // Matching is ordinal and case-sensitive, so "Mode" and "mode" are different
                    // keys.
                    if (node.Attributes["key"].Value == strKey)
                    {
                        return true; //yes it does exist.
                    }
                }
                return false; //looks like the key doesn't exist...
            }
            catch (Exception)
            {
                return false; //there were problems reading the file, display no default value.
            }
        }

    }
}
