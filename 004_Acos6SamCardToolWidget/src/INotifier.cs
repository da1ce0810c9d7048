/*
 * Defines the answer values returned by dialogs and yes/no prompts, a callback type for
 * description text, and two interfaces. One interface shows errors, warnings and information, asks
 * yes/no questions, and has a switch to silence it. The other writes log text by message type,
 * APDUs and return codes, and exposes the collected log text. USER_RESPONSE numbers Cancel 0
 * through No 3 in order, with None set apart at 99.
 */
using System;
using System.Windows.Forms;
using System.Resources;

namespace Acos6SamCardToolWidget
{
    #region "STRUCTURES"
    public enum USER_RESPONSE
    {
        Cancel = 0,
        Accept,
        Yes,
        No,
        None = 99
    }
    #endregion

    #region "DELEGATES"
    public delegate void delDescriptionNotifier(string description);
    #endregion

    #region "INTERFACES"
    public interface INotifier
    {
        bool NotifierIsSilent { get; set; }

        void NotifyError(String errorMessage);
        void NotifyWarning(String warningMessage);
        void NotifyInformation(String infoMessage);

        USER_RESPONSE AskYesNoQuestion(String question);
    }

    public interface ILogger
    {
        void write(string logEntry, LOG_MESSAGE_TYPE logMessageType);
        void write(RALNONO.SmartCard.Apdu apdu);
        void write(RALNONO.SmartCard.Apdu apdu, string description);
        void write(int rc, RALNONO.ErrorCodes returnCodes);
        void writeLine();
        void writeLine(string logEntry, LOG_MESSAGE_TYPE logMessageType);
        void clear();
        string logs { get; }
    }
    #endregion
}
