/*
 * Contract for user-facing messages: error, warning, information and yes/no prompts, with a switch
 * to silence them.
 */
using System;

namespace MifareClassicCardToolWidget
{
    public interface INotifier
    {
        bool NotifierIsSilent { get; set; }
        void NotifyError(String errorMessage);
        void NotifyWarning(String warningMessage);
        void NotifyInformation(String infoMessage);
        USER_RESPONSE AskYesNoQuestion(String question);
    }
}
