using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace ApplicationController.UserInformation
{
    /// <summary>
    /// class for management of communication between applicationcontrolle and
    /// gui. singleton.
    /// </summary>
    public class UserRelevantInformation
    {

        private static UserRelevantInformation _instance = null;

        public static UserRelevantInformation Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new UserRelevantInformation();
                }

                return _instance;
            }
        }

        private Hashtable _listeners = new Hashtable();

        protected UserRelevantInformation()
        {
        }

        /// <summary>
        /// one element can register its interest in information
        /// </summary>
        /// <param name="registerMe">register interest</param>
        public void Register(IListener registerMe)
        {
            // Listeners are keyed by hash code, so a second listener with an equal hash code is
            // ignored, and registering twice has no effect; a null listener throws.
            if (!_listeners.ContainsKey(registerMe.GetHashCode()))
                _listeners.Add(registerMe.GetHashCode(), registerMe);
        }

        /// <summary>
        /// remove element
        /// </summary>
        /// <param name="unregisterMe">um, remove it already</param>
        public void Unregister(IListener unregisterMe)
        {
            // Removes whatever is stored under this hash code; unknown listeners are ignored.
            if (_listeners.ContainsKey(unregisterMe.GetHashCode()))
                _listeners.Remove(unregisterMe.GetHashCode());
        }

        /// <summary>
        /// SomeBody who filters events calls this, to say about present news
        /// </summary>
        /// <param name="newUserInfo">new information string</param>
        public void MakeKnown(string newUserInfo)
        {
            // Call order follows the Hashtable, not registration order; registering or
            // unregistering from inside OnNewInformation changes the table and makes this loop
            // throw.
            foreach (IListener li in _listeners.Values)
            {
                li.OnNewInformation(newUserInfo);
            }
        }
    }


}
