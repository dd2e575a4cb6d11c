namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Application Insights: the helper LogInWindow tells who logged in.
    /// </summary>
    public partial class App
    {
        public static ApplicationInsightHelper _applicationInsightHelper = new ApplicationInsightHelper();
    }
}
