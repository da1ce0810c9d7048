namespace RALNONO.Gui
{
    public delegate void delWidgetLoaded(IWidget widget, params object[] args);
    public delegate void delWidgetUpdate(IWidget widget, string key, params object[] args);
    public delegate void delWidgetUnloaded(IWidget widget, params object[] args);

    /// <summary>
    /// A card or reader tool that the host loads from its widgets folder and shows in its MDI
    /// window.
    /// </summary>
    public interface IWidget
    {
        WidgetMDI WidgetContainer { set; }
        WidgetInfo Info { get; }

        event delWidgetLoaded EventWidgetLoaded;
        event delWidgetUpdate EventWidgetUpdate;
        event delWidgetUnloaded EventWidgetUnloaded;

        bool Load(params object[] args);
        bool Unload();
    }
}
