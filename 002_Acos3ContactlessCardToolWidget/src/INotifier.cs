/*
 * Defines how the tool reports errors, warnings and information to the user and asks yes/no
 * questions. A property can silence the notifier, and the enum carries the user's answer.
 */
using System;

namespace Acos3ContactlessCardToolWidget
{
    public enum USER_RESPONSE
    {
        Cancel = 0,
        Accept = 1,
        Yes = 2,
        No = 3,
        None = 99,
    }//USER_RESPONSE enum

    public interface INotifier
    {
        bool NotifierIsSilent { get; set; }
        void NotifyError(String errorMessage);
        void NotifyWarning(String warningMessage);
        void NotifyInformation(String infoMessage);
        USER_RESPONSE AskYesNoQuestion(String question);
    };
}//namespace
