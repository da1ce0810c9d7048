using System;
using System.Collections.Generic;
using System.Text;
using RALNONO;
using RALNONO.SmartCard;
using RALNONO.SmartCardReader;
using System.Reflection;
using System.Resources;

namespace DalveVan
{
    /// <summary>
    /// Drives the new session dialog. It fills the card and reader lists and filters widgets by the
    /// plugin assembly each widget references.
    /// </summary>
    public class ControllerSession
    {
        #region Members
        //library manager to get cardtool assemblies
        private LibraryManager libMgr;
        //Session form
        private IFormNewSession form;
        //notifier to show notifications
        private INotifier notifier;
        //enumerated and supported cards
        private Dictionary<DllInfo, SmartCard> listCards;
		//enumerated and supported readers
        private Dictionary<DllInfo, ISmartCardReader> listReaders;
        //Resource Manager for UIMessages
        private ResourceManager localResource;

        private bool _isWidgetSelected;

        public bool isWidgetSelected
        {
            get { return _isWidgetSelected; }
            set { _isWidgetSelected = value; }
        }
        #endregion

        #region Constructor

        public ControllerSession(LibraryManager libMgr)
        {
            this.libMgr = libMgr;
            localResource = new ResourceManager("DalveVan.UIMessages", Assembly.GetExecutingAssembly());
            form = new FormNewSession();
            form.Controller = this;
            notifier = new NotifierGeneric();
        }
        #endregion

        #region Methods

        /// <summary>
        /// selectedWidget stays null when the user cancels.
        /// </summary>
        public void ShowNewSession(out Widget selectedWidget)
        {
            selectedWidget = null;

            //get all cards and readers found in the plugins folder at the application startup
            listCards = libMgr.Cards;
            listReaders = libMgr.Readers;

            //put such cards and readers to the session dialog window and show it
            form.SupportedCards = listCards;
            form.SupportedReaders = listReaders;

            //prevent widget run for the case when no widgets are available after changing component in the NewSession dialog
            while (((FormNewSession)form).ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                if (form.SelectedWidget != null)
                {
                    selectedWidget = form.SelectedWidget;
                    break;
                }

                notifier.NotifyWarning(localResource.GetString("Pleaseselectacardtoolwidget"));
            }
        }

        // This code is executed every time the card is changed
        public void LoadWidgetsForCards()
        {
            List<Widget> suitWidgets = new List<Widget>();

            // With no card selected, the widget list is cleared.
            if (form.SelectedCard == null)
                form.AvailableWidgets = suitWidgets;
            else
            {
                DllInfo cardInfo = DllInfo.getDllInfo(form.SelectedCard.GetType());

                foreach (Widget widget in libMgr.Widgets.Values)
                {
                    foreach (System.Reflection.AssemblyName reference in widget.Dependencies)
                    {
                        // Drops the last four characters, so "Card.dll" is compared as "Card"
                        // against referenced assembly names. A widget that lists the same name
                        // twice is added twice.
                        if (cardInfo.FileName.Remove(cardInfo.FileName.Length - 4, 4).Equals(reference.Name))    // Remove .dll
                            suitWidgets.Add(widget);
                    }
                }
                form.AvailableWidgets = suitWidgets;
            }
        }

        // This code is executed every time a reader changed
        public void LoadWidgetsForReaders()
        {
            List<Widget> suitWidgets = new List<Widget>();

            if (form.SelectedReader == null)
                form.AvailableWidgets = suitWidgets;
            else
            {
                DllInfo readerInfo = DllInfo.getDllInfo(form.SelectedReader.GetType());

                foreach (Widget widget in libMgr.Widgets.Values)
                {
                    foreach (System.Reflection.AssemblyName reference in widget.Dependencies)
                    {
                        // Uses the same name match as for cards, applied to the reader plugin
                        // file.
                        if (readerInfo.FileName.Remove(readerInfo.FileName.Length - 4, 4).Equals(reference.Name))
                            suitWidgets.Add(widget);
                    }
                }
                form.AvailableWidgets = suitWidgets;
            }
        }

    #endregion
    }
}
