/*
 * Tags each log entry as information, error, command or data.
 */
namespace Acos6SamCardToolWidget
{
	public enum LOG_MESSAGE_TYPE
	{
		Information,
		Error,
		Command,
		Data
	}
}
