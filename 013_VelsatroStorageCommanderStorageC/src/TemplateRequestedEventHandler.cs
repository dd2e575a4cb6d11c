/*
 * Declares the delegate type that handlers of template-request events must match, taking the
 * raising object and a TemplateRequestedEventArgs.
 */
namespace Velsatro.StorageCommander.StorageCommanderV5 {
    #region TemplateRequestedEventHandler
    public delegate void TemplateRequestedEventHandler(object sender, TemplateRequestedEventArgs e);
    #endregion
}
