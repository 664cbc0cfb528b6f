using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using SellaVan.Common.Application.Coloring;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.Utils;
using SellaVan.Common.Regions;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Model.Services.Coloring
{
    internal class Coloring : IColoring
    {
        #region Fields

        private Dictionary<string, Dictionary<ColorType, Color>> colorsDictionary =
            new Dictionary<string, Dictionary<ColorType, Color>>();

        #endregion

        #region Ctors

        /// <summary>
        /// Initializes a new instance of the <see cref="Coloring"/> class.
        /// </summary>
        public Coloring()
        {
            DefineDefaultColors();
            LoadSettings();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the color of the background region.
        /// </summary>
        /// <param name="regionType">Type of the region.</param>
        /// <param name="colorType">Type of the color.</param>
        /// <returns></returns>
        public Color? GetColor(Type regionType, ColorType colorType)
        {
            string key = GetTypeName(regionType);

            if (colorsDictionary.ContainsKey(key) && colorsDictionary[key].ContainsKey(colorType))
                return colorsDictionary[key][colorType];
            return null;
        }

        /// <summary>
        /// Sets the background region color.
        /// </summary>
        /// <param name="regionType">Region to update</param>
        /// <param name="colorType">Type of region's color to update</param>
        /// <param name="value">Region color. null to erase color for the specified marker</param>
        public void SetColor(Type regionType, ColorType colorType, Color? value)
        {
            SetColor(GetTypeName(regionType), colorType, value);
        }

        /// <summary>
        /// Sets the background color of specified region type.
        /// </summary>
        /// <param name="type">Type name of the region, like IBlockRegion</param>
        /// <param name="colorType">Type of the color.</param>
        /// <param name="value">Color value.</param>
        public void SetColor(string type, ColorType colorType, Color? value)
        {
            if (!colorsDictionary.ContainsKey(type))
                colorsDictionary[type] = new Dictionary<ColorType, Color>();

            if (value != null)
                colorsDictionary[type][colorType] = value.Value;
            else
                if (colorsDictionary[type].ContainsKey(colorType))
                    colorsDictionary[type].Remove(colorType);

            if (colorsDictionary[type].Count == 0)
                colorsDictionary.Remove(type);

            SellaVan.Common.Utils.Application.CurrentColors.UpdateColor(type, colorType, value);
        }

        /// <summary>
        /// Sets the colors.
        /// </summary>
        /// <param name="colors">The colors.</param>
        public void SetColors(IEnumerable<Tuple<Type, ColorType, Color?>> colors)
        {
            colors.ToList().ForEach(color =>
            {
                this.SetColor(color.Item1, color.Item2, color.Item3);
            });

            this.SaveSettings();
        }

        private static string GetTypeName(Type type)
        {            
            return type.Name;            
        }

        private void DefineDefaultColors()
        {
            colorsDictionary.Clear();

            SetColor(typeof(IReferenceRegion), ColorType.FirstColor, new Color { A = 119, R = 224, G = 237, B = 255 });
            SetColor(typeof(IReferenceRegion), ColorType.Printer, new Color { A = 119, R = 224, G = 237, B = 255 });

            SetColor(typeof(IBlockRegion), ColorType.FirstColor, new Color { A = 51, R = 51, G = 255, B = 51 });
            SetColor(typeof(IBlockRegion), ColorType.Printer, new Color { A = 51, R = 51, G = 255, B = 51 });
        }

        private void LoadSettings()
        {
            List<ColorItem> items = Program.Instance.Settings.Colors.Items;
            foreach (ColorItem ci in items)
                SetColor(ci.RegionType, ci.ColorType, ci.RegionColor);
        }

        private void SaveSettings()
        {
            List<ColorItem> items = new List<ColorItem>();
            foreach (var item in colorsDictionary)
            {
                string regionType = item.Key;
                foreach (var colors in item.Value)
                    items.Add(new ColorItem { ColorType = colors.Key, RegionColor = colors.Value, RegionType = regionType });
            }

            Program.Instance.Settings.Colors.Items = items;
            Program.Instance.Settings.Colors.Save();
        }

        #endregion
    }
}
