/*
 * Enumerates adorner placements: a default, four centered corner positions and four outer corner
 * positions.
 */
namespace Autodesk.UIModel
{
    public enum AdornerPosition
    {
        Default = 0,

        // Centered
        CenterTopLeft,
        CenterTopRight,
        CenterBottomLeft,
        CenterBottomRight,

        // Outter
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
