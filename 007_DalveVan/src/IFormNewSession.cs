using System.Collections.Generic;
using RALNONO;
using RALNONO.SmartCard;
using RALNONO.SmartCardReader;

namespace DalveVan
{
    /// <summary>
    /// View contract used by ControllerSession. Setters push data in, and getters report the user's
    /// current picks, which are null when nothing is chosen.
    /// </summary>
    public interface IFormNewSession
    {
        #region Properties
        /// <summary>
        /// The form calls back into the controller to reload widgets when the card or reader
        /// selection changes.
        /// </summary>
        ControllerSession Controller {set;}
        /// <summary>
        /// Property is used to put Card DLLs to the DllList
        /// </summary>
        Dictionary<DllInfo, SmartCard> SupportedCards { set; }
        /// <summary>
        /// Property is used to put Reader DLLs to the DllList
        /// </summary>
        Dictionary<DllInfo, ISmartCardReader> SupportedReaders { set; }
        /// <summary>
        /// Property to get selected SmartCard from DllList
        /// </summary>
        SmartCard SelectedCard { get; }
        /// <summary>
        /// Property to get selected SmartCardReader from DllList
        /// </summary>
        ISmartCardReader SelectedReader { get; }
        /// <summary>
        /// Property to set available widget list to WidgetNames list
        /// </summary>
        List<Widget> AvailableWidgets {set;}
        /// <summary>
        /// Property to get selected Widget name from WidgetNames list
        /// </summary>
        Widget SelectedWidget { get; }
        #endregion
    }
}
