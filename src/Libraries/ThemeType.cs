namespace Dallera.Product.GalteTiaTheme.Libraries
{
    /// <summary>
    /// How the current theme came into the editor: created from a standard package, or opened.
    /// </summary>
    public enum ThemeType
    {
        New,
        Edit
    }
}
