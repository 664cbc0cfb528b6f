using System.Collections.Generic;
using System.Windows.Input;
using SellaVan.Common.Commands;

namespace SellaVan.Document.Views.Helpers
{
    public static class RegionConstants
    {
        /// <summary>
        /// The keys that move the cross cursor, with the direction each one moves it.
        /// </summary>
        public static readonly IDictionary<Key, ArrowKeys> ArrowKeysDirections = new Dictionary<Key, ArrowKeys>
            {
                { Key.Left, ArrowKeys.Left },
                { Key.Right, ArrowKeys.Right },
                { Key.Up, ArrowKeys.Up },
                { Key.Down, ArrowKeys.Down },
                { Key.Home, ArrowKeys.Home },
                { Key.End, ArrowKeys.End }
            };
    }
}
