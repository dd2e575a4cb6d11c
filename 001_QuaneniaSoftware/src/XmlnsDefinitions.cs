using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.quaneniasoftware.com/winfx/xaml/gauge", "QuaneniaSoftware.Windows.Controls.Gauge")]
[assembly: XmlnsPrefix("http://schemas.quaneniasoftware.com/winfx/xaml/gauge", "gauge")]
