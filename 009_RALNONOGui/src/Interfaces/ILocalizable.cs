namespace RALNONO.Gui.Interfaces
{
    /// <summary>
    /// A control or form that applies its own resources when the UI language changes.
    /// </summary>
    public interface ILocalizable
    {
        void changeLanguage();
    }
}
