using System;

namespace SellaVan.Common.Regions.MathControl
{
    /// <summary>
    /// Defines the math control interface for the regions able to operate as controls.
    /// </summary>
    public interface IMathControlRegion : IRegion, IRegionModel, ITranslatable
    {
        /// <summary>
        /// Contains the value for the math control.
        /// </summary>
        string Value { get; }

        event EventHandler ValueChanged;
    }
}
