// Stand-in for the MSHTML primary interop assembly (Microsoft.mshtml, namespace mshtml): the
// browser's document object model, which WPF's WebBrowser hands back from its Document property.
// It holds only what 013's DebitcardControl and CreditcardControl read from the receipt page: the
// page address, the body's text, and an element looked up by id with its attributes.
namespace mshtml
{
    public interface HTMLDocument
    {
        string url { get; }
        IHTMLElement body { get; }
        IHTMLElement getElementById(string v);
    }

    public interface IHTMLElement
    {
        string innerText { get; }
        // lFlags 0: the attribute's value as the page holds it, name matched without case.
        object getAttribute(string strAttributeName, int lFlags);
    }
}
