using System;

namespace LivePictureShow
{
    /// <summary>
    /// Passed to event handlers; because Message has a public setter, a handler can replace the
    /// text after it is raised.
    /// </summary>
    public class ProjectorEventArgs : EventArgs
    {
        //the variable and methods that will carry the data to the event handler
        //recieving object can query the object for the property...the message...
        //and display a message

        private string message;

        /// <summary>
        /// The string is stored as given, with no null or empty check.
        /// </summary>
        public ProjectorEventArgs(string s)
        {
            message = s;
        }

        public string Message
        {
            get { return message; }
            set { message = value; }
        }
    }
}
