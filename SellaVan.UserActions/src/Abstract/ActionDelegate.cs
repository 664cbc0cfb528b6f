namespace SellaVan.UserActions.Actions.Abstract
{
    /// <summary>
    /// A step of an <see cref="AbstractAction"/>.
    /// </summary>
    public delegate void ActionDelegate();
}
