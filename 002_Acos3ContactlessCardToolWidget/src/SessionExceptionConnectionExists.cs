/*
 * A session exception that carries only the fixed message "The connection already exists".
 */
namespace Acos3ContactlessCardToolWidget
{
    public class SessionExceptionConnectionExists : SessionException
    {
        public SessionExceptionConnectionExists() :
            base("The connection already exists")
        { }
    }
}
