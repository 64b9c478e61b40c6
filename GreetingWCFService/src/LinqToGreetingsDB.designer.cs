#pragma warning disable 1591

namespace GreetingWCFService
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Xml.Linq;
	using System.Runtime.Serialization;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="GreetingsDatabase")]
	public partial class LinqToGreetingsDBDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		public LinqToGreetingsDBDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["GreetingsDatabaseConnectionString"].ConnectionString, mappingSource)
		{
		}

		public LinqToGreetingsDBDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}

		public LinqToGreetingsDBDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}

		public LinqToGreetingsDBDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		public LinqToGreetingsDBDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		public System.Data.Linq.Table<Greeting> Greetings
		{
			get
			{
				return this.GetTable<Greeting>();
			}
		}
	}

	[global::System.Runtime.Serialization.DataContractAttribute()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Greetings")]
	public partial class Greeting : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private System.Guid _GreetingID;
		
		private string _Message;
		
		private System.Xml.Linq.XElement _GraphicElements;
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnGreetingIDChanging(System.Guid value);
		partial void OnGreetingIDChanged();
		partial void OnMessageChanging(string value);
		partial void OnMessageChanged();
		partial void OnGraphicElementsChanging(System.Xml.Linq.XElement value);
		partial void OnGraphicElementsChanged();
		#endregion
		
		public Greeting()
		{
			this.Initialize();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GreetingID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, IsDbGenerated=true)]
		[DataMember(Order=1)]
		public System.Guid GreetingID
		{
			get
			{
				return this._GreetingID;
			}
			set
			{
				if ((this._GreetingID != value))
				{
					this.OnGreetingIDChanging(value);
					this.SendPropertyChanging();
					this._GreetingID = value;
					this.SendPropertyChanged("GreetingID");
					this.OnGreetingIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Message", DbType="Text NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=2)]
		public string Message
		{
			get
			{
				return this._Message;
			}
			set
			{
				if ((this._Message != value))
				{
					this.OnMessageChanging(value);
					this.SendPropertyChanging();
					this._Message = value;
					this.SendPropertyChanged("Message");
					this.OnMessageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GraphicElements", DbType="Xml", CanBeNull=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=3)]
		public System.Xml.Linq.XElement GraphicElements
		{
			get
			{
				return this._GraphicElements;
			}
		    set
		    {
		        if ((!object.ReferenceEquals(this._GraphicElements, value)))
		        {
		            this.OnGraphicElementsChanging(value);
		            this.SendPropertyChanging();
		            this._GraphicElements = value;
		            this.SendPropertyChanged("GraphicElements");
		            this.OnGraphicElementsChanged();
		        }
		    }
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void Initialize()
		{
			OnCreated();
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[global::System.Runtime.Serialization.OnDeserializing]
		public void OnDeserializing(global::System.Runtime.Serialization.StreamingContext context)
		{
            Initialize();
		}
    }
}
#pragma warning restore 1591
