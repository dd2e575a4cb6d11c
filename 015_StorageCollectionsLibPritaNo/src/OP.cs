using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace StorageCollectionsLib.PritaNo
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://pritanos.net/automatedui/")]
	public class OP : object, System.ComponentModel.INotifyPropertyChanged
	{

		private string otField;

		[System.Xml.Serialization.XmlElementAttribute(Order = 0)]
		public string OT
		{
			get
			{
				return this.otField;
			}
			set
			{
				this.otField = value;
				this.RaisePropertyChanged("OT");
			}
		}
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null))
			{
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
