using Autodesk.UIModel.Preset;
using Autodesk.UIModel.UIMBinding;

namespace Autodesk.UIModel.Preset
{
    /// <summary>
    /// Persist depot abstracted from various storgae, such as RPC, XML and InvPopulator
    /// </summary>
    public interface IPersistDepot
    {
        /// <summary>
        /// Create a child depot from IPresistDepot
        /// </summary>
        /// <param name="depotName">child depot name</param>
        IPersistDepot CreateChild(string depotName);

        /// <summary>
        /// Get a child depot from IPresistDepot
        /// </summary>
        /// <param name="depotName">child depot name</param>
        IPersistDepot GetChild(string depotName);

        /// <summary>
        /// Set property with the key-value pair
        /// </summary>
        /// <param name="propName">property name</param>
        /// <param name="propValue">property value</param>
        void SetProperty(string propName, string propValue);

        /// <summary>
        /// Get property with the key-value pair
        /// </summary>
        /// <param name="propName">property name</param>
        string GetProperty(string propName);

        /// <summary>
        /// Return if this depot is persistable
        /// </summary>
        bool GetPersistable();
    }

    /// <summary>
    /// How long a no-preset value lives: one panel session or the document session.
    /// </summary>
    public enum ENoPresetValueLifeCycle
    {
        PanelSession = 0,
        DocumentSession = 1
    }
}
