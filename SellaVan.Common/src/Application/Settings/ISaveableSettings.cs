/*
 * Declares the Save method and Saved event from which each settings interface here derives.
 */
using System;

namespace SellaVan.Common.Application.Settings
{
    public interface ISaveableSettings
    {
        event EventHandler Saved;
        void Save();
    }
}
