/*
 * String names of attached properties on model items. They cover binding and preset hooks,
 * list-view options and preset naming settings.
 */
namespace Autodesk.UIModel
{
    public static class UIMAttachedProperties
    {
        public const string BindingsPropertyName = "Bindings";
        public const string PresetDefPropertyName = "PresetDef";
        /// <summary>
        /// Its value is upper case with underscores, unlike the others, so it cannot be built from
        /// the member name.
        /// </summary>
        public const string InvEventNotifierPropertyName = "INV_EVENT_NOTIFIER";
        
        public const string TemplateTypePropertyName = "TemplateType";
        public const string ShowSortButtonPropertyName = "ShowSortButton";
        public const string SortedPropertyName = "Sorted";
        public const string SortMethodPropertyName = "SortMethod";
        public const string ShowSplitterPropertyName = "ShowSplitter";
        public const string ActivatesRowPropertyName = "ActivatesRow";
        public const string HeaderItemOverridePropertyName = "HeaderItemOverride";

        public const string PresetNamingListPropertyName = "PresetNamingList";
        public const string PresetNamingMaxSize = "PresetNamingMaxSize";
    }
}
