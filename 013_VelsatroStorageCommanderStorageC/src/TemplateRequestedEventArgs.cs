using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Supports getting templates from parent template presenters.
    /// </summary>
    public class TemplateRequestedEventArgs : RoutedEventArgs
    {
        #region Fields

        /// <summary>
        /// The reference is fixed at construction; handlers can only suggest a template.
        /// </summary>
        readonly object dataObject;
        DataTemplate templateToUse;

        #endregion

        //===================================================== Public Members

        #region TemplateRequestedEventArgs()
        /// <summary>
        /// Creates a new event arguments.
        /// </summary>
        public TemplateRequestedEventArgs(RoutedEvent routedEvent, UIElement templatedElement, object dataObject)
            : base(routedEvent, templatedElement)
        {
            this.dataObject = dataObject;
        }
        #endregion

        #region DataObject
        /// <summary>
        /// Returns the related data object for the requested template.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification = "This is a request structure and there is no need to specify setters.")]
        public object DataObject
        {
            get { return dataObject; }
        }
        #endregion

        #region TemplatedElement
        /// <summary>
        /// Returns the element that triggered the requested template.
        /// </summary>
        public UIElement TemplatedElement
        {
            // The constructor passes templatedElement as the source. OriginalSource keeps it even
            // when Source is adjusted during routing.
            get { return OriginalSource as UIElement; }
        }
        #endregion

        #region TemplateToUse
        /// <summary>
        /// Gets/sets the suggested template to use for this request.
        /// </summary>
        public DataTemplate TemplateToUse
        {
            // This is null until a handler sets it. The raiser reads it once RaiseEvent returns,
            // so a later handler on the route overwrites an earlier one's choice.
            get { return templateToUse; }
            set { templateToUse = value; }
        }
        #endregion
    }
}
