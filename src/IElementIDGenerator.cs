/*
 * Turns a seed string into an item id; implementers decide the rule.
 */
namespace Autodesk.UIModel
{
    public interface IElementIDGenerator
    {
        string GenerateItemId(string seed);
    }
}
