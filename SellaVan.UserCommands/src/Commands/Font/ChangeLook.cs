/*
 * Holds a getter, a setter and a target value for one look property. Change writes the value.
 * CreateUndo reads the look's current value and returns a ChangeLook with the same accessors that
 * writes it back, so it must be called on a look before Change to capture the old value.
 */
using System;
using SellaVan.Common.Look;

namespace SellaVan.UserCommands.Commands.Font
{
    /// <summary>
    /// Sets one value of a look.
    /// </summary>
    internal class ChangeLook<T> : IChangeLook
    {
        private readonly Func<ILook, T> getValue;
        private readonly Action<ILook, T> setValue;
        private readonly T value;

        public ChangeLook(Func<ILook, T> getValue, Action<ILook, T> setValue, T value)
        {
            this.getValue = getValue;
            this.setValue = setValue;
            this.value = value;
        }

        public IChangeLook CreateUndo(ILook look)
        {
            return new ChangeLook<T>(getValue, setValue, getValue(look));
        }

        public void Change(ILook look)
        {
            setValue(look, value);
        }
    }
}
