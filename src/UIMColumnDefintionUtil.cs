namespace Autodesk.UIModel
{
    /// <summary>
    /// Ids of the cells that list view rows clone from their column definition.
    /// </summary>
    public static class UIMColumnDefintionUtil
    {
        /// <summary>
        /// The template id and the row index joined with "_", e.g. "Length_3".
        /// </summary>
        public static string GenerateListViewItemId(string templateId, int rowIndex)
        {
            return templateId + "_" + rowIndex;
        }
    }
}
