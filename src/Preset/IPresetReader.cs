namespace Autodesk.UIModel.Preset
{
    /// <summary>
    /// Inside every preset persistence function, the version number needs to be saved 
    /// first. When calling the read (V1_ReadUIMContentInPreset_On) function, must check 
    /// and call the corresponding version of the read function.
    /// </summary>
    public interface IMigratable
    {
        /// <summary>
        /// Returns whether migration ran; implementers read the saved version number first.
        /// </summary>
        bool MigrateUp(MigrateContext context);
    }

    /// <summary>
    /// Interface to define Read and Write functions
    /// </summary>
    public interface IPersistable
    {
        /// <summary>
        /// Read and Write must use the same property names and order, so saved data can be read
        /// back.
        /// </summary>
        void Read(IPersistDepot depot);
        void Write(IPersistDepot depot);
    }
}
