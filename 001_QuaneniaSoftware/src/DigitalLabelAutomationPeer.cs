using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;

internal class DigitalLabelAutomationPeer : FrameworkElementAutomationPeer, IValueProvider
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DigitalLabelAutomationPeer" /> class.
    /// </summary>
    public DigitalLabelAutomationPeer(DigitalLabelBase owner) : base(owner) { }

    /// <summary>
    /// Raises a property changed event using the UI Automation client infrastructure.
    /// </summary>
    /// <param name="oldValue">The old value.</param>
    /// <param name="newValue">The new value.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void NotifyValueChanged(string oldValue, string newValue)
    {
        if (oldValue != newValue)
        {
            RaisePropertyChangedEvent(ValuePatternIdentifiers.ValueProperty, oldValue, newValue);
        }
    }

    #region Peer Overrides

    /// <summary />
    protected override AutomationControlType GetAutomationControlTypeCore()
    {
        return AutomationControlType.Custom;
    }

    /// <summary>
    /// Gets the name of the class for this DigitalLabelAutomationPeer object.
    /// </summary>
    /// <returns>A String that should contain the class name with the first letter in each word capitalized.</returns>
    protected override string GetClassNameCore()
    {
        return Owner.GetType().Name;
    }

    /// <summary>
    /// Gets the control pattern for this DigitalLabelAutomationPeer object.
    /// </summary>
    /// <returns>The object that supports the pattern, or <see langword="null" />.</returns>
    public override object GetPattern(PatternInterface patternInterface)
    {
        if (patternInterface == PatternInterface.Value)
            return this;
        return null;
    }

    #endregion

    #region IValueProvider Members

    /// <summary />
    bool IValueProvider.IsReadOnly
    {
        get => true;
    }

    /// <summary />
    [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
    void IValueProvider.SetValue(string value)
    {}

    /// <summary />
    string IValueProvider.Value
    {
        get
        {
            DigitalLabelBase owner = (DigitalLabelBase)Owner;
            return owner.Text;
        }
    }

    #endregion
}
