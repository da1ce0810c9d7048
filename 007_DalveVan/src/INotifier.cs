/*
 * Lets controllers report results and ask yes/no questions without depending on a concrete UI.
 */
namespace DalveVan
{
    public interface INotifier
    {
        void NotifySuccess(string notice);
        void NotifyError(string errorMsg);
        void NotifyWarning(string warningMsg);
        bool AskYesNo(string question);
    }
}
