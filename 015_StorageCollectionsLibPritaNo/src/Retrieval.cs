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
	public class Retrieval : object, System.ComponentModel.INotifyPropertyChanged
	{

		private int fiField;

		private string nameField;

		private string idField;

		[System.Xml.Serialization.XmlElementAttribute(Order = 0)]
		public int FI
		{
			get
			{
				return this.fiField;
			}
			set
			{
				this.fiField = value;
				this.RaisePropertyChanged("FI");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 1)]
		public string Name
		{
			get
			{
				return this.nameField;
			}
			set
			{
				this.nameField = value;
				this.RaisePropertyChanged("Name");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 2)]
		public string ID
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
				this.RaisePropertyChanged("ID");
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
