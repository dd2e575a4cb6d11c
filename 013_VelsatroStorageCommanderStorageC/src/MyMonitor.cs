using System.Windows.Forms;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// A display the customer window can be put on: the name shown in the list and its screen.
    /// </summary>
    public class MyMonitor
    {
        public MyMonitor(string screenName, Screen screen)
        {
            ScreenName = screenName;
            this.screen = screen;
        }

        public string ScreenName { get; private set; }

        public Screen screen { get; private set; }
    }
}
