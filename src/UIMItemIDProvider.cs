using System.Collections.Generic;

namespace Autodesk.UIModel
{
    /// <summary>
    /// Generates item ids by counting the calls made with each seed.
    /// </summary>
    public class UIMItemIDProvider : IElementIDGenerator
    {
        private readonly Dictionary<string, int> _Counts = new Dictionary<string, int>();

        public static IElementIDGenerator Provider { get; set; } = new UIMItemIDProvider();

        /// <summary>
        /// "1", "2", ... for the calls made with the same seed.
        /// </summary>
        public string GenerateItemId(string seed)
        {
            int count;
            _Counts.TryGetValue(seed, out count);
            _Counts[seed] = ++count;
            return count.ToString();
        }
    }
}
