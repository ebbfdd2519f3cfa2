/*
 * Exposes a read-only color theme that implementers report.
 */
namespace Autodesk.UIModel
{
    public interface IThemeSupport
    {
        UIMColorTheme Theme { get; }
    }
}
