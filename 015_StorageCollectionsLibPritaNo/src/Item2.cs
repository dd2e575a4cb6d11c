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
	public class Item2 : object, System.ComponentModel.INotifyPropertyChanged
	{

		private int jiField;

		private string eaField;

		private string ocField;

		private string sdField;

		private string uD1Field;

		private string uD2Field;

		private string uD3Field;

		private string uD4Field;

		private string uD5Field;

		private BR brField;

		private OP2[] oPsField;

		private CL2[] cLsField;

		private PU2[] pUsField;

		private FW[] fWsField;

		private BO[] bOsField;

		private OO[] oOsField;

		private string fDTField;

		[System.Xml.Serialization.XmlElementAttribute(Order = 0)]
		public int JI
		{
			get
			{
				return this.jiField;
			}
			set
			{
				this.jiField = value;
				this.RaisePropertyChanged("JI");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 1)]
		public string EA
		{
			get
			{
				return this.eaField;
			}
			set
			{
				this.eaField = value;
				this.RaisePropertyChanged("EA");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 2)]
		public string OC
		{
			get
			{
				return this.ocField;
			}
			set
			{
				this.ocField = value;
				this.RaisePropertyChanged("OC");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 3)]
		public string SD
		{
			get
			{
				return this.sdField;
			}
			set
			{
				this.sdField = value;
				this.RaisePropertyChanged("SD");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 4)]
		public string UD1
		{
			get
			{
				return this.uD1Field;
			}
			set
			{
				this.uD1Field = value;
				this.RaisePropertyChanged("UD1");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 5)]
		public string UD2
		{
			get
			{
				return this.uD2Field;
			}
			set
			{
				this.uD2Field = value;
				this.RaisePropertyChanged("UD2");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 6)]
		public string UD3
		{
			get
			{
				return this.uD3Field;
			}
			set
			{
				this.uD3Field = value;
				this.RaisePropertyChanged("UD3");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 7)]
		public string UD4
		{
			get
			{
				return this.uD4Field;
			}
			set
			{
				this.uD4Field = value;
				this.RaisePropertyChanged("UD4");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 8)]
		public string UD5
		{
			get
			{
				return this.uD5Field;
			}
			set
			{
				this.uD5Field = value;
				this.RaisePropertyChanged("UD5");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 9)]
		public BR BR
		{
			get
			{
				return this.brField;
			}
			set
			{
				this.brField = value;
				this.RaisePropertyChanged("BR");
			}
		}

		[System.Xml.Serialization.XmlArrayAttribute(Order = 10)]
		public OP2[] OPs
		{
			get
			{
				return this.oPsField;
			}
			set
			{
				this.oPsField = value;
				this.RaisePropertyChanged("OPs");
			}
		}

		[System.Xml.Serialization.XmlArrayAttribute(Order = 11)]
		public CL2[] CLs
		{
			get
			{
				return this.cLsField;
			}
			set
			{
				this.cLsField = value;
				this.RaisePropertyChanged("CLs");
			}
		}

		[System.Xml.Serialization.XmlArrayAttribute(Order = 12)]
		public PU2[] PUs
		{
			get
			{
				return this.pUsField;
			}
			set
			{
				this.pUsField = value;
				this.RaisePropertyChanged("PUs");
			}
		}

		[System.Xml.Serialization.XmlArrayAttribute(Order = 13)]
		public FW[] FWs
		{
			get
			{
				return this.fWsField;
			}
			set
			{
				this.fWsField = value;
				this.RaisePropertyChanged("FWs");
			}
		}

		[System.Xml.Serialization.XmlArrayAttribute(Order = 14)]
		public BO[] BOs
		{
			get
			{
				return this.bOsField;
			}
			set
			{
				this.bOsField = value;
				this.RaisePropertyChanged("BOs");
			}
		}

		[System.Xml.Serialization.XmlArrayAttribute(Order = 15)]
		public OO[] OOs
		{
			get
			{
				return this.oOsField;
			}
			set
			{
				this.oOsField = value;
				this.RaisePropertyChanged("OOs");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 16)]
		public string FDT
		{
			get
			{
				return this.fDTField;
			}
			set
			{
				this.fDTField = value;
				this.RaisePropertyChanged("FDT");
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
