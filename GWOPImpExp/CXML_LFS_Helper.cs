using System;
using System.Xml;

namespace GWOPImpExp
{
    public static class CXML_LFS_Helper
    {
        /// <summary>
        /// Wartość atrybutu "val" węzła o podanej ścieżce względnej; brak węzła - wyjątek
        /// </summary>
        public static string GetStringNodeValueFromAttributeVal(XmlNode parent, string relXPath)
        {
            XmlNode node = parent.SelectSingleNode(relXPath);
            // A missing node and a missing "val" attribute raise the same exception. A present but
            // empty attribute returns "" without error.
            if (node == null || node.Attributes["val"] == null)
            {
                throw new Exception(String.Format("W pliku XML brakuje elementu '{0}'", relXPath));
            }
            return node.Attributes["val"].Value;
        }
    }
}
