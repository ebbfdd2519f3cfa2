using System.Xml;
using Autodesk.UIModel.Util;

namespace Autodesk.UIModel
{
    /// <summary>
    /// A group whose Items are its menu items.
    /// </summary>
    public class UIMContextMenuGroup : UIMComplexItem
    {
        /// <summary>
        /// An Options element with one child, named by the item's Id and holding its Value "True"
        /// or "False", for each checkable menu item whose IsShared equals shared; null when no
        /// item qualifies.
        /// </summary>
        public XmlElement? GenerateXmlElement(bool shared)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement options = doc.CreateElement(CmdSettingsCoordinator.XML_OPTIONS);
            foreach (UIMItem item in Items)
            {
                if (item is UIMContextMenuItem menuItem && menuItem.IsCheckable && menuItem.IsShared == shared)
                {
                    XmlElement option = doc.CreateElement(menuItem.Id);
                    option.SetAttribute(CmdSettingsCoordinator.XML_OPTIONS_VALUE, (menuItem.IsChecked == true).ToString());
                    options.AppendChild(option);
                }
            }
            return options.HasChildNodes ? options : null;
        }
    }
}
