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
	public class JobTrackingInfo3 : object, System.ComponentModel.INotifyPropertyChanged
	{

		private int customerNumberField;

		private int jobNumberField;

		private int jobYearField;

		private int jobMonthField;

		private string jobTypeField;

		private int jobTotalField;

		private int sentField;

		private int failedField;

		private string loggedInUserField;

		private string tIDField;

		private string jobStatusField;

		private Retrieval[] retrievalsField;

		private Item3[] jobActivityField;

		private string jobCreatedDTField;

		private string jobMostRecentDTField;

		[System.Xml.Serialization.XmlElementAttribute(Order = 0)]
		public int CustomerNumber
		{
			get
			{
				return this.customerNumberField;
			}
			set
			{
				this.customerNumberField = value;
				this.RaisePropertyChanged("CustomerNumber");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 1)]
		public int JobNumber
		{
			get
			{
				return this.jobNumberField;
			}
			set
			{
				this.jobNumberField = value;
				this.RaisePropertyChanged("JobNumber");
			}
		}

		public JobTrackingInfo3()
		{
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 2)]
		public int JobYear
		{
			get
			{
				return this.jobYearField;
			}
			set
			{
				this.jobYearField = value;
				this.RaisePropertyChanged("JobYear");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 3)]
		public int JobMonth
		{
			get
			{
				return this.jobMonthField;
			}
			set
			{
				this.jobMonthField = value;
				this.RaisePropertyChanged("JobMonth");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 4)]
		public string JobType
		{
			get
			{
				return this.jobTypeField;
			}
			set
			{
				this.jobTypeField = value;
				this.RaisePropertyChanged("JobType");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 5)]
		public int JobTotal
		{
			get
			{
				return this.jobTotalField;
			}
			set
			{
				this.jobTotalField = value;
				this.RaisePropertyChanged("JobTotal");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 6)]
		public int Sent
		{
			get
			{
				return this.sentField;
			}
			set
			{
				this.sentField = value;
				this.RaisePropertyChanged("Sent");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 7)]
		public int Failed
		{
			get
			{
				return this.failedField;
			}
			set
			{
				this.failedField = value;
				this.RaisePropertyChanged("Failed");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 8)]
		public string LoggedInUser
		{
			get
			{
				return this.loggedInUserField;
			}
			set
			{
				this.loggedInUserField = value;
				this.RaisePropertyChanged("LoggedInUser");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 9)]
		public string TID
		{
			get
			{
				return this.tIDField;
			}
			set
			{
				this.tIDField = value;
				this.RaisePropertyChanged("TID");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 10)]
		public string JobStatus
		{
			get
			{
				return this.jobStatusField;
			}
			set
			{
				this.jobStatusField = value;
				this.RaisePropertyChanged("JobStatus");
			}
		}

		[System.Xml.Serialization.XmlArrayAttribute(Order = 11)]
		public Retrieval[] Retrievals
		{
			get
			{
				return this.retrievalsField;
			}
			set
			{
				this.retrievalsField = value;
				this.RaisePropertyChanged("Retrievals");
			}
		}

		[System.Xml.Serialization.XmlArrayAttribute(Order = 12)]
		public Item3[] JobActivity
		{
			get
			{
				return this.jobActivityField;
			}
			set
			{
				this.jobActivityField = value;
				this.RaisePropertyChanged("JobActivity");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 13)]
		public string JobCreatedDT
		{
			get
			{
				return this.jobCreatedDTField;
			}
			set
			{
				this.jobCreatedDTField = value;
				this.RaisePropertyChanged("JobCreatedDT");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 14)]
		public string JobMostRecentDT
		{
			get
			{
				return this.jobMostRecentDTField;
			}
			set
			{
				this.jobMostRecentDTField = value;
				this.RaisePropertyChanged("JobMostRecentDT");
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
