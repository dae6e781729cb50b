/*
 * Receives user-facing information as plain text messages.
 */
namespace ApplicationController.UserInformation
{
	public interface IListener
	{
		void OnNewInformation(string info);
	}
}
