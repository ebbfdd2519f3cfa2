using System;
using System.Collections.Generic;

namespace Autodesk.UIModel
{
    /// <summary>
    /// One usage record: the item it concerns, if any, its facet and its attributes.
    /// </summary>
    public class UIMADPNotifyEventArgs : EventArgs
    {
        public UIMADPNotifyEventArgs(UIMItem item, string facetName, IDictionary<string, string> attributes)
        {
            Item = item;
            FacetName = facetName;
            Attributes = attributes;
        }

        public UIMItem? Item { get; }

        public string FacetName { get; }

        public IDictionary<string, string> Attributes { get; }
    }
}
