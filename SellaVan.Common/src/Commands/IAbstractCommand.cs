/*
 * Declares the arrow key values and a generic command run with one argument of type T.
 */
namespace SellaVan.Common.Commands
{
    public enum ArrowKeys
    {
        Left,

        Right,

        Up,

        Down,

        Home,

        End
    }

    public interface IAbstractCommand<T>
    {
        void ExecuteCommand(T t);
    }
}
