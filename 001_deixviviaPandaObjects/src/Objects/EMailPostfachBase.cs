/*
 * Holds the column values of one mail-account record stored in the EMailPostfach table and moves
 * them between the database, XML, plain data objects and other instances. The constructor creates
 * thirteen typed value holders, each bound to its column name, and the public properties read and
 * write straight through them. Data comes in through UpdateObjectFromPersistentValues (database
 * rows, assigned quietly), UpdateFromXml, UpdateFromDataObject and DeepCopyFrom. It goes out
 * through AddUpdateAssignments with AddUpdateCommandParameters (SQL UPDATE), WriteXml and
 * ToDataObject. Each of these paths lists the columns by hand, so a new column has to be added to
 * every one of them and to ColumnNames. The static helpers forward queries to the generic Object
 * methods with EMailPostfach as the type.
 */
namespace de.ixvivia.Panda.Objects.Objects
{
	#region Base class
	using de.ixvivia.Charis.Conf;
	using de.ixvivia.Charis.Conf.Tracing;
	using de.ixvivia.Charis.Objects;
	using de.ixvivia.Charis.Objects.Abstract;
	using de.ixvivia.Charis.Objects.Values;
	using de.ixvivia.Charis.Tools;
	using System;
	using System.Collections.Generic;
	using System.Data.Common;
	using System.Linq;
	using System.Reflection;
	using System.Xml;
	using Value = de.ixvivia.Charis.Objects.Values.Value;
	using Object = de.ixvivia.Charis.Objects.Abstract.Object;

	/// <basetable>
	///   <column name="Id" value="int. oid to ensure smooth functionality"/>
	///   <column name="CreatedOn" value="datetime"/>
	///   <column name="UpdatedOn" value="datetime"/>
	///   <column name="SortKey" value="datetime"/>
	///   <column name="Loid" value="uniqueidentifier"/>
	///   <column name="Bezeichnung" value="string"/>
	/// </basetable>
	public abstract class EMailPostfachBase : Object
	{
		#region Table name in database
		/// <summary>
		/// Table name in database
		/// </summary>
		public override string DbTableName => "EMailPostfach";
		#endregion

		#region ToString
		/// <summary>
		/// Uses the Anzeige text as the display string and falls back to the base representation
		/// only when Anzeige is null. An empty but non-null Anzeige therefore yields an empty
		/// string, not the fallback. KeyIdMap builds its keys from this string.
		/// </summary>
		public override string ToString()
		{
			return Anzeige != null ? Anzeige.ToString() : base.ToString();
		}
		#endregion

		#region For Composition Management
		/// <summary>
		/// Returns a fixed count, because this class declares no compositions
		/// (CompositionPropertyNames is empty).
		/// </summary>
		public int GetCompositionObjectsCount() {
			return 1; //Grund-Instanz gibt es immer, damit mindestens 1
		}
		#endregion

		#region DeepCopyFrom

		/// <summary>
		/// Copies every column of this class from source. With a null source, each property is set
		/// to default, which is null for every nullable type used here, so the assignments
		/// themselves do not dereference source. The progress observer, when given, is advanced
		/// once before copying, with the source's display text as its message (null for a null
		/// source).
		/// </summary>
		public virtual void DeepCopyFrom( EMailPostfach source, ProgressObserver progressObserver=null )
		{
			progressObserver?.IncrementCountAndUpdateMessage( source == null ? null : source.ToString() );

			// The base copy runs before quiet mode starts, so only the assignments of this class
			// happen in quiet mode. The try/finally pairs StartQuietMode with StopQuietMode, so an
			// exception in any assignment still ends quiet mode.
			base.DeepCopyFrom( source );
			StartQuietMode();

			try
			{
				// Each assignment goes through the public setter into the holder's _Value, the
				// same route a normal property set takes.
				Anzeige = source == null ? default : (source.Anzeige);
				Bezeichnung = source == null ? default : (source.Bezeichnung);
				Servername = source == null ? default : (source.Servername);
				Portnummer = source == null ? default : (source.Portnummer);
				Benutzername = source == null ? default : (source.Benutzername);
				Passwort = source == null ? default : (source.Passwort);
				SslVerschlüsselung = source == null ? default : (source.SslVerschlüsselung);
				TLSVerschlüsselung = source == null ? default : (source.TLSVerschlüsselung);
				SmtpPortnummer = source == null ? default : (source.SmtpPortnummer);
				SmtpSslVerschlüsselung = source == null ? default : (source.SmtpSslVerschlüsselung);
				SMTPTLSVerschlüsselung = source == null ? default : (source.SMTPTLSVerschlüsselung);
				HöchsteBereitsAbgefragteId = source == null ? default : (source.HöchsteBereitsAbgefragteId);
				Aktiv = source == null ? default : (source.Aktiv);	
			}
			finally
			{
				StopQuietMode();
			}
		}
		#endregion DeepCopyFrom

		#region DeepLoad

		/// <summary>
		/// Runs the base load, then reads each property getter once in quiet mode. The time from
		/// start to the finally block is logged along with the display string.
		/// </summary>
		public override void DeepLoad()
		{
			// Taken before base.DeepLoad, so the logged duration includes the base load as well as
			// the property pass.
			var start = DateTime.Now;
			base.DeepLoad();
					
			StartQuietMode();
			try
			{
			
				#pragma warning disable CS0219 // Variable ist zugewiesen, aber ihr Wert wird nie verwendet
				bool flag = false;
				#pragma warning restore CS0219 // Variable ist zugewiesen, aber ihr Wert wird nie verwendet
				if(Id.HasValue) flag = true;
				if(Loid.HasValue) flag = true;
				if(CreatedOn.HasValue) flag = true;
				if(UpdatedOn.HasValue) flag = true;
				if(SortKey.HasValue) flag = true;
				if(Anzeige != null) flag = true;
				if(Bezeichnung != null) flag = true;
				if(Servername != null) flag = true;
				if(Portnummer.HasValue) flag = true;
				if(Benutzername != null) flag = true;
				if(Passwort != null) flag = true;
				if(SslVerschlüsselung.HasValue) flag = true;
				if(TLSVerschlüsselung.HasValue) flag = true;
				if(SmtpPortnummer.HasValue) flag = true;
				if(SmtpSslVerschlüsselung.HasValue) flag = true;
				if(SMTPTLSVerschlüsselung.HasValue) flag = true;
				if(HöchsteBereitsAbgefragteId.HasValue) flag = true;
				if(Aktiv.HasValue) flag = true;	
			}
			finally
			{
				// Quiet mode is ended before the duration is logged. Because both calls sit in
				// finally, the log entry is written even when an earlier step throws.
				StopQuietMode();
				Log.LogDuration( MethodBase.GetCurrentMethod(), start, ToString() );
			}
		}
		#endregion DeepLoad
	#pragma warning disable CS1591 // generierter Code ist nicht dokumentiert

		#region Constructor
		/// <summary>
		/// Creates one holder per column, each taking this object as its owner and the column name.
		/// These names must match the dictionary keys in UpdateObjectFromPersistentValues, the SQL
		/// column names and the XML element names, because all of those use the same strings. The
		/// v_ properties are get-only, so this constructor is the only place they can be assigned.
		/// </summary>
		protected EMailPostfachBase()
		{
			v_Anzeige = new StringValue( this
				, "Anzeige"
				);
			v_Bezeichnung = new StringValue( this
				, "Bezeichnung"
				);
			v_Servername = new StringValue( this
				, "Servername"
				);
			// Port numbers are IntegerValue holders, so they appear as int? and stay null until
			// set or loaded.
			v_Portnummer = new IntegerValue( this
				, "Portnummer"
				);
			v_Benutzername = new StringValue( this
				, "Benutzername"
				);
			v_Passwort = new StringValue( this
				, "Passwort"
				);
			// The encryption switches are four separate nullable booleans, two with and two
			// without the Smtp prefix. Null means the switch is not set, which is different from
			// false.
			v_SslVerschlüsselung = new BooleanValue( this
				, "SslVerschlüsselung"
				);
			v_TLSVerschlüsselung = new BooleanValue( this
				, "TLSVerschlüsselung"
				);
			v_SmtpPortnummer = new IntegerValue( this
				, "SmtpPortnummer"
				);
			v_SmtpSslVerschlüsselung = new BooleanValue( this
				, "SmtpSslVerschlüsselung"
				);
			v_SMTPTLSVerschlüsselung = new BooleanValue( this
				, "SMTPTLSVerschlüsselung"
				);
			v_HöchsteBereitsAbgefragteId = new IntegerValue( this
				, "HöchsteBereitsAbgefragteId"
				);
			v_Aktiv = new BooleanValue( this
				, "Aktiv"
				);
		}
		#endregion Constructor

		#region Public properties

		/// <summary>
		/// Each public property passes straight through to its holder's _Value. The matching v_
		/// property exposes the holder itself, which IsAmended, ReinitValues and
		/// UpdateObjectFromPersistentValues work on.
		/// </summary>
		public string Anzeige 
		{
			get { return v_Anzeige._Value; }
			set { v_Anzeige._Value = value; }
		}
		public StringValue v_Anzeige{get; }
		public string Bezeichnung 
		{
			get { return v_Bezeichnung._Value; }
			set { v_Bezeichnung._Value = value; }
		}
		public StringValue v_Bezeichnung{get; }
		public string Servername 
		{
			get { return v_Servername._Value; }
			set { v_Servername._Value = value; }
		}
		public StringValue v_Servername{get; }
		public int? Portnummer 
		{
			get { return v_Portnummer._Value; }
			set { v_Portnummer._Value = value; }
		}
		public IntegerValue v_Portnummer{get; }
		public string Benutzername 
		{
			get { return v_Benutzername._Value; }
			set { v_Benutzername._Value = value; }
		}
		public StringValue v_Benutzername{get; }
		public string Passwort 
		{
			get { return v_Passwort._Value; }
			set { v_Passwort._Value = value; }
		}
		public StringValue v_Passwort{get; }
		public bool? SslVerschlüsselung 
		{
			get { return v_SslVerschlüsselung._Value; }
			set { v_SslVerschlüsselung._Value = value; }
		}
		public BooleanValue v_SslVerschlüsselung{get; }
		public bool? TLSVerschlüsselung 
		{
			get { return v_TLSVerschlüsselung._Value; }
			set { v_TLSVerschlüsselung._Value = value; }
		}
		public BooleanValue v_TLSVerschlüsselung{get; }
		public int? SmtpPortnummer 
		{
			get { return v_SmtpPortnummer._Value; }
			set { v_SmtpPortnummer._Value = value; }
		}
		public IntegerValue v_SmtpPortnummer{get; }
		public bool? SmtpSslVerschlüsselung 
		{
			get { return v_SmtpSslVerschlüsselung._Value; }
			set { v_SmtpSslVerschlüsselung._Value = value; }
		}
		public BooleanValue v_SmtpSslVerschlüsselung{get; }
		public bool? SMTPTLSVerschlüsselung 
		{
			get { return v_SMTPTLSVerschlüsselung._Value; }
			set { v_SMTPTLSVerschlüsselung._Value = value; }
		}
		public BooleanValue v_SMTPTLSVerschlüsselung{get; }
		public int? HöchsteBereitsAbgefragteId 
		{
			get { return v_HöchsteBereitsAbgefragteId._Value; }
			set { v_HöchsteBereitsAbgefragteId._Value = value; }
		}
		public IntegerValue v_HöchsteBereitsAbgefragteId{get; }
		public bool? Aktiv 
		{
			get { return v_Aktiv._Value; }
			set { v_Aktiv._Value = value; }
		}
		public BooleanValue v_Aktiv{get; }
		#endregion Public properties

		#region Metadata handling
		public override void OnAmended()
		{
			base.OnAmended();
		}
		/// <summary>
		/// Returns true as soon as the base object or any holder reports a change, checking in
		/// declaration order and stopping at the first hit. It returns false only when none of them
		/// is amended, so a holder left out of this list would never mark the object as changed.
		/// </summary>
		public override bool IsAmended()
		{
			if(base.IsAmended()) return true;
			if(v_Anzeige.IsAmended()) return true;
			if(v_Bezeichnung.IsAmended()) return true;
			if(v_Servername.IsAmended()) return true;
			if(v_Portnummer.IsAmended()) return true;
			if(v_Benutzername.IsAmended()) return true;
			if(v_Passwort.IsAmended()) return true;
			if(v_SslVerschlüsselung.IsAmended()) return true;
			if(v_TLSVerschlüsselung.IsAmended()) return true;
			if(v_SmtpPortnummer.IsAmended()) return true;
			if(v_SmtpSslVerschlüsselung.IsAmended()) return true;
			if(v_SMTPTLSVerschlüsselung.IsAmended()) return true;
			if(v_HöchsteBereitsAbgefragteId.IsAmended()) return true;
			if(v_Aktiv.IsAmended()) return true;
			return false;
		}
		/// <summary>
		/// Calls the base first, then Reinit on all thirteen holders. A holder added to the
		/// constructor but not here would keep its state across a reinit.
		/// </summary>
		public override void ReinitValues()
		{
			base.ReinitValues();
			v_Anzeige.Reinit();
			v_Bezeichnung.Reinit();
			v_Servername.Reinit();
			v_Portnummer.Reinit();
			v_Benutzername.Reinit();
			v_Passwort.Reinit();
			v_SslVerschlüsselung.Reinit();
			v_TLSVerschlüsselung.Reinit();
			v_SmtpPortnummer.Reinit();
			v_SmtpSslVerschlüsselung.Reinit();
			v_SMTPTLSVerschlüsselung.Reinit();
			v_HöchsteBereitsAbgefragteId.Reinit();
			v_Aktiv.Reinit();
		}
		/// <summary>
		/// This method and the two composition overrides below only delegate to the base, since
		/// this class declares no compositions to write or delete.
		/// </summary>
		public override void ResetTransientValues()
		{
			base.ResetTransientValues();
		}
		protected override void WriteSingleValueCompositions()
		{
			base.WriteSingleValueCompositions();
		}
		protected override void DeleteCompositions()
		{
			base.DeleteCompositions();
		}

		/// <summary>
		/// Prüft nicht verarbeitete Dynamische Properties und stellt fest ob 
		/// - Joins für Order By und/oder Where-Statement hinzugefügt werden sollen.
		/// - Where-Statement Teil als Prädikat
		/// - Notwendige geschachtelte Where-Statement-Operanden
		/// </summary>
		protected override void RefreshDynamicValues()
		{
			// Adds no work of its own beyond the base refresh.
			base.RefreshDynamicValues();
		}
		#endregion Metadata handling

		#region Load and save
		/// <summary>
		/// Aktualisiert das Objekt anhand der aus der Datenbank geladenen Spalten
		/// </summary>
		/// <param name="value"></param>
		protected override void UpdateObjectFromPersistentValues( IDictionary<string,object> value )
		{
			// When overriding this method in inherited classes 
			//	- call base.UpdateObjectFromPersistentValues(values) at the beginning 
			//	- and after having updated the inherited object call RefreshDynmaicValues()
			base.UpdateObjectFromPersistentValues(value);
		
			// Initiale Zuweisungen
			// Bei Zugriff auf die Datenbank soll i.a. nicht der geänderte Wert gesetzt werden!
			// Daher wird AssignValueQuietly benutzt.
			// Man könnte das InUpdateFromDb-Flag auch hier auf true setzen und dann auf SetValue gehen.
			if(value.ContainsKey("Anzeige"))
			{
				// A column is applied only when the row dictionary contains its key, so a partial
				// row leaves the other holders as they were. For example, a row holding only
				// Anzeige and Aktiv leaves Servername with its prior value. The column name is
				// also passed to AssignValueQuietly and matches the key used for the lookup.
				v_Anzeige.AssignValueQuietly(value["Anzeige"], "Anzeige");
			}
			if(value.ContainsKey("Bezeichnung"))
			{
				v_Bezeichnung.AssignValueQuietly(value["Bezeichnung"], "Bezeichnung");
			}
			if(value.ContainsKey("Servername"))
			{
				v_Servername.AssignValueQuietly(value["Servername"], "Servername");
			}
			if(value.ContainsKey("Portnummer"))
			{
				v_Portnummer.AssignValueQuietly(value["Portnummer"], "Portnummer");
			}
			if(value.ContainsKey("Benutzername"))
			{
				v_Benutzername.AssignValueQuietly(value["Benutzername"], "Benutzername");
			}
			if(value.ContainsKey("Passwort"))
			{
				v_Passwort.AssignValueQuietly(value["Passwort"], "Passwort");
			}
			if(value.ContainsKey("SslVerschlüsselung"))
			{
				v_SslVerschlüsselung.AssignValueQuietly(value["SslVerschlüsselung"], "SslVerschlüsselung");
			}
			if(value.ContainsKey("TLSVerschlüsselung"))
			{
				v_TLSVerschlüsselung.AssignValueQuietly(value["TLSVerschlüsselung"], "TLSVerschlüsselung");
			}
			if(value.ContainsKey("SmtpPortnummer"))
			{
				v_SmtpPortnummer.AssignValueQuietly(value["SmtpPortnummer"], "SmtpPortnummer");
			}
			if(value.ContainsKey("SmtpSslVerschlüsselung"))
			{
				v_SmtpSslVerschlüsselung.AssignValueQuietly(value["SmtpSslVerschlüsselung"], "SmtpSslVerschlüsselung");
			}
			if(value.ContainsKey("SMTPTLSVerschlüsselung"))
			{
				v_SMTPTLSVerschlüsselung.AssignValueQuietly(value["SMTPTLSVerschlüsselung"], "SMTPTLSVerschlüsselung");
			}
			if(value.ContainsKey("HöchsteBereitsAbgefragteId"))
			{
				v_HöchsteBereitsAbgefragteId.AssignValueQuietly(value["HöchsteBereitsAbgefragteId"], "HöchsteBereitsAbgefragteId");
			}
			if(value.ContainsKey("Aktiv"))
			{
				v_Aktiv.AssignValueQuietly(value["Aktiv"], "Aktiv");
			}
		}

		#region UPDATE
		/// <summary>
		/// Appends one assignment per column after the base entries. This list and the one in
		/// AddUpdateCommandParameters name the same thirteen columns in the same order.
		/// </summary>
		protected override void AddUpdateAssignments(List<string> assignments)
		{
			base.AddUpdateAssignments( assignments );
			AddUpdateAssignment(assignments, "Anzeige");
			AddUpdateAssignment(assignments, "Bezeichnung");
			AddUpdateAssignment(assignments, "Servername");
			AddUpdateAssignment(assignments, "Portnummer");
			AddUpdateAssignment(assignments, "Benutzername");
			AddUpdateAssignment(assignments, "Passwort");
			AddUpdateAssignment(assignments, "SslVerschlüsselung");
			AddUpdateAssignment(assignments, "TLSVerschlüsselung");
			AddUpdateAssignment(assignments, "SmtpPortnummer");
			AddUpdateAssignment(assignments, "SmtpSslVerschlüsselung");
			AddUpdateAssignment(assignments, "SMTPTLSVerschlüsselung");
			AddUpdateAssignment(assignments, "HöchsteBereitsAbgefragteId");
			AddUpdateAssignment(assignments, "Aktiv");
		}
		/// <summary>
		/// Adds one parameter per column holding the current property value. Nullable values are
		/// passed on unchanged, so an unset port or flag reaches AddDbParameter as null.
		/// </summary>
		protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
		{
			base.AddUpdateCommandParameters( parameters );
			AddDbParameter(parameters, "Anzeige", Anzeige);
			AddDbParameter(parameters, "Bezeichnung", Bezeichnung);
			AddDbParameter(parameters, "Servername", Servername);
			AddDbParameter(parameters, "Portnummer", Portnummer);
			AddDbParameter(parameters, "Benutzername", Benutzername);
			AddDbParameter(parameters, "Passwort", Passwort);
			AddDbParameter(parameters, "SslVerschlüsselung", SslVerschlüsselung);
			AddDbParameter(parameters, "TLSVerschlüsselung", TLSVerschlüsselung);
			AddDbParameter(parameters, "SmtpPortnummer", SmtpPortnummer);
			AddDbParameter(parameters, "SmtpSslVerschlüsselung", SmtpSslVerschlüsselung);
			AddDbParameter(parameters, "SMTPTLSVerschlüsselung", SMTPTLSVerschlüsselung);
			AddDbParameter(parameters, "HöchsteBereitsAbgefragteId", HöchsteBereitsAbgefragteId);
			AddDbParameter(parameters, "Aktiv", Aktiv);
		}
		#endregion UPDATE

		#endregion Load and save

		#region XML Handling für Export/Import
		/// <summary>
		/// Walks only the direct children of node and assigns each known element name to its
		/// property. Unknown names match no case and are skipped. Empty text becomes null for
		/// numbers, flags and Loid, while the text columns take the string as it is, so an empty
		/// element yields an empty string rather than null. Everything after the base update runs
		/// in quiet mode, which the finally block ends even when parsing throws.
		/// </summary>
		public override void UpdateFromXml( XmlNode node )
		{
			base.UpdateFromXml(node);
			StartQuietMode();
			try
			{
				foreach (XmlNode n in node.ChildNodes)
				{
					string v = n.InnerText;
					string loid = n.Attributes?["Loid"]?.Value;
					switch (n.Name)
					{
						case "Loid":
							// A Loid element sets the identifier and calls UpdateObjectInDatabase
							// immediately, before any later sibling elements are processed. Where
							// Loid sits among the children therefore decides which values are
							// already set at that call.
							Loid = string.IsNullOrEmpty(v) ? default(Guid?) : new Guid(v);
							UpdateObjectInDatabase();
							break;
						case "Anzeige":
							Anzeige = v;
							break;
						case "Bezeichnung":
							Bezeichnung = v;
							break;
						case "Servername":
							Servername = v;
							break;
						case "Portnummer":
							// Numbers are parsed with the invariant culture and the default
							// integer style. For example, "42" gives 42, while "1,000" throws
							// FormatException and text outside the int range throws
							// OverflowException.
							Portnummer = string.IsNullOrEmpty(v) ? default(int?) : Int32.Parse(v, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case "Benutzername":
							Benutzername = v;
							break;
						case "Passwort":
							Passwort = v;
							break;
						case "SslVerschlüsselung":
							// bool.Parse accepts "True" or "False" in any letter case, with
							// surrounding whitespace allowed. Any other text, such as "1", throws
							// FormatException.
							SslVerschlüsselung = string.IsNullOrEmpty(v) ? default(bool?) : bool.Parse(v);
							break;
						case "TLSVerschlüsselung":
							TLSVerschlüsselung = string.IsNullOrEmpty(v) ? default(bool?) : bool.Parse(v);
							break;
						case "SmtpPortnummer":
							SmtpPortnummer = string.IsNullOrEmpty(v) ? default(int?) : Int32.Parse(v, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case "SmtpSslVerschlüsselung":
							SmtpSslVerschlüsselung = string.IsNullOrEmpty(v) ? default(bool?) : bool.Parse(v);
							break;
						case "SMTPTLSVerschlüsselung":
							SMTPTLSVerschlüsselung = string.IsNullOrEmpty(v) ? default(bool?) : bool.Parse(v);
							break;
						case "HöchsteBereitsAbgefragteId":
							HöchsteBereitsAbgefragteId = string.IsNullOrEmpty(v) ? default(int?) : Int32.Parse(v, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case "Aktiv":
							Aktiv = string.IsNullOrEmpty(v) ? default(bool?) : bool.Parse(v);
							break;
					}
				}
			}
			finally
			{
				StopQuietMode();
			}
		}

		/// <summary>
		/// Writes one element per column after the base content, using the same names UpdateFromXml
		/// switches on, so the output of this method can be fed back into it.
		/// </summary>
		public override void WriteXml( XmlWriter writer )
		{
			base.WriteXml(writer);
			
			writer.WriteElement("Anzeige", Anzeige);
			writer.WriteElement("Bezeichnung", Bezeichnung);
			writer.WriteElement("Servername", Servername);
			writer.WriteElement("Portnummer", Portnummer);
			writer.WriteElement("Benutzername", Benutzername);
			writer.WriteElement("Passwort", Passwort);
			writer.WriteElement("SslVerschlüsselung", SslVerschlüsselung);
			writer.WriteElement("TLSVerschlüsselung", TLSVerschlüsselung);
			writer.WriteElement("SmtpPortnummer", SmtpPortnummer);
			writer.WriteElement("SmtpSslVerschlüsselung", SmtpSslVerschlüsselung);
			writer.WriteElement("SMTPTLSVerschlüsselung", SMTPTLSVerschlüsselung);
			writer.WriteElement("HöchsteBereitsAbgefragteId", HöchsteBereitsAbgefragteId);
			writer.WriteElement("Aktiv", Aktiv);
		}
		#endregion XML Handling für Export/Import

		#region DataObject

		/// <summary>
		/// Builds a new data object holding the base identity columns (Id, Loid, CreatedOn,
		/// UpdatedOn, SortKey) plus every column of this class.
		/// </summary>
		public DataObjects.EMailPostfach ToDataObject()
		{
			var d = new DataObjects.EMailPostfach();

			d.Id = Id;
			d.Loid = Loid;
			d.CreatedOn = CreatedOn;
			d.UpdatedOn = UpdatedOn;
			d.SortKey = SortKey;
			d.Anzeige = Anzeige;
			d.Bezeichnung = Bezeichnung;
			d.Servername = Servername;
			d.Portnummer = Portnummer;
			d.Benutzername = Benutzername;
			d.Passwort = Passwort;
			d.SslVerschlüsselung = SslVerschlüsselung;
			d.TLSVerschlüsselung = TLSVerschlüsselung;
			d.SmtpPortnummer = SmtpPortnummer;
			d.SmtpSslVerschlüsselung = SmtpSslVerschlüsselung;
			d.SMTPTLSVerschlüsselung = SMTPTLSVerschlüsselung;
			d.HöchsteBereitsAbgefragteId = HöchsteBereitsAbgefragteId;
			d.Aktiv = Aktiv;
		
			return d;
		}

		/// <summary>
		/// Applies a data object's values through the property setters. Id and SortKey are not
		/// taken over, so the target keeps its own Id, while Loid and both timestamps are
		/// overwritten. A null argument throws NullReferenceException at the first access.
		/// </summary>
		public void UpdateFromDataObject(DataObjects.EMailPostfach from)
		{
			Loid = from.Loid;
			CreatedOn = from.CreatedOn; 
			UpdatedOn = from.UpdatedOn; 
			Anzeige = from.Anzeige; 
			Bezeichnung = from.Bezeichnung; 
			Servername = from.Servername; 
			Portnummer = from.Portnummer; 
			Benutzername = from.Benutzername; 
			Passwort = from.Passwort; 
			SslVerschlüsselung = from.SslVerschlüsselung; 
			TLSVerschlüsselung = from.TLSVerschlüsselung; 
			SmtpPortnummer = from.SmtpPortnummer; 
			SmtpSslVerschlüsselung = from.SmtpSslVerschlüsselung; 
			SMTPTLSVerschlüsselung = from.SMTPTLSVerschlüsselung; 
			HöchsteBereitsAbgefragteId = from.HöchsteBereitsAbgefragteId; 
			Aktiv = from.Aktiv; 
		}
		#endregion DataObject
		#region EntityName ==============
		/// <summary>
		/// A readable entity name, separate from the table name.
		/// </summary>
		public override string EntityName
		{
			get { return "E-Mail-Postfach"; }
		}
		#endregion

		#region for unit testing ========

		/// <summary>
		/// Repeats DbTableName as a static value so static SQL, such as the AllObjects overload
		/// with SQL text, can use it without an instance.
		/// </summary>
		static public readonly string TableName = "EMailPostfach";
		/// <summary>
		/// ColumnNames and AllColumnNames list the same eighteen columns in the same order: the
		/// five base columns followed by the thirteen of this class.
		/// </summary>
		static public readonly string[] ColumnNames = { 	"Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Anzeige", "Bezeichnung", "Servername", "Portnummer", "Benutzername", "Passwort", "SslVerschlüsselung", "TLSVerschlüsselung", "SmtpPortnummer", "SmtpSslVerschlüsselung", "SMTPTLSVerschlüsselung", "HöchsteBereitsAbgefragteId", "Aktiv"};
		static public readonly string[] AllColumnNames = { 						"Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Anzeige", "Bezeichnung", "Servername", "Portnummer", "Benutzername", "Passwort", "SslVerschlüsselung", "TLSVerschlüsselung", "SmtpPortnummer", "SmtpSslVerschlüsselung", "SMTPTLSVerschlüsselung", "HöchsteBereitsAbgefragteId", "Aktiv"};
		/// <summary>
		/// Qualifies each column with the alias and square brackets and joins the results with
		/// ToCommaSeparatedString. For example, prefix "x" turns Id into "x.[Id]".
		/// </summary>
		static public string GetColumnNamesAsString( string prefix )
		{
			return ColumnNames.Select( name => prefix + ".[" + name + "]" ).ToCommaSeparatedString();
		}
		static public readonly string[] CompositionPropertyNames = {};
		#endregion for unit testing =======

		#region Static Methods
		/// <summary>
		/// Factory method
		/// </summary>
		/// <returns>empty instance</returns>
		public static EMailPostfach NewObject()
		{
			// Factory returning an empty instance from the generic base factory.
			return Object.NewObject<EMailPostfach>();
		}

		/// <summary>
		/// Ergibt ein Dictionary KeyObjekt => Zugehörige id(), bzw. nur die übergebenen Objekte
		/// </summary>
		/// <param name="inverseAttributeName">inverse Attribut (z.b. 'Lieferant')</param>
		/// <param name="inverseAttributeTarget">Zielobjekt des inversen Attributs oder null</param>
		/// <returns>Dictionary</returns>
		public static IDictionary<string, int> KeyIdMap( string inverseAttributeName = null, object inverseAttributeTarget = null )
		{
			// Only an Object target contributes an id; any other type, or null, gives a null
			// targetId. Because targetId is int?, the int? overload of ObjectsByValue is chosen.
			// Objects without an Id are dropped. Each key is the display string, a space and
			// v_Id.ToTechnicalString(), so two records with the same Anzeige still get separate
			// keys when their ids differ.
			var targetId = (inverseAttributeTarget as Object)?.Id;

			// Berücksichtigt NICHT das StillValid-Flag.
			// Achtung: Objekte können gleiche Keys haben => Schlüssel-Sicherheitshalben mit id ergänzen...
			return (string.IsNullOrEmpty( inverseAttributeName ) ? AllObjects() : ObjectsByValue( inverseAttributeName, targetId ) )
				.Where( x => x.Id.HasValue )
				.ToDictionary( x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault() );
		}

		/// <summary>
		/// Loads every row through the generic loader; with null settings, choosing the database is
		/// left to that loader.
		/// </summary>
		public static IList<EMailPostfach> AllObjects( DatabaseSettings settings=null )
		{
			return Object.AllObjects<EMailPostfach>( settings );
		}

		/// <summary>
		/// Builds an ad-hoc query returning at most 10 rows, ordered by UpdatedOn and then Id. The
		/// rows are filtered by caller-supplied join and condition text and by
		/// GetKnownUpToSqlCondition. Both text arguments are inserted verbatim after the table
		/// alias x and after "1=1", so additionalConditions must start with its own connector, for
		/// example "and x.Aktiv = 1".
		/// </summary>
		public static IList<EMailPostfach> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
		{
			return ObjectsUsingSql(
$@"select top 10
    {GetColumnNamesAsString( "x" )} 
from 
    {TableName} x
    {additionalJoins}
where
    1=1
    {additionalConditions}
    {GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}
order by
    x.UpdatedOn asc,
    x.Id asc" );
		}
		/// <summary>
		/// ObjectById, ObjectByLoid and OwnObject below forward to the generic base loaders, with
		/// EMailPostfach as the type argument.
		/// </summary>
		public static EMailPostfach ObjectById( int? id, DatabaseSettings settings=null )
		{
			return Object.ObjectById<EMailPostfach>(id, settings);
		}

		public static EMailPostfach ObjectByLoid( Guid? loid, DatabaseSettings settings=null )
		{
			return Object.ObjectByLoid<EMailPostfach>(loid, settings);
		}

		public static EMailPostfach OwnObject()
		{
			return Object.OwnObject<EMailPostfach>();
		}

		/// <summary>
		/// The ObjectsByValue overloads differ only in the value type, which the static type of the
		/// argument selects: passing true selects this bool? version. A bare null literal fits
		/// every overload equally, so such a call is ambiguous and does not compile.
		/// </summary>
		public static IList<EMailPostfach> ObjectsByValue(string columnName, bool? value)
		{
			return Object.ObjectsByValue<EMailPostfach>(columnName, value);
		}

		public static IList<EMailPostfach> ObjectsByValue(string columnName, Guid? value)
		{
			return Object.ObjectsByValue<EMailPostfach>(columnName, value);
		}

		public static IList<EMailPostfach> ObjectsByValue(string columnName, DateTime? value)
		{
			return Object.ObjectsByValue<EMailPostfach>(columnName, value);
		}

		public static IList<EMailPostfach> ObjectsByValue(string columnName, int? value)
		{
			return Object.ObjectsByValue<EMailPostfach>(columnName, value);
		}

		public static IList<EMailPostfach> ObjectsByValue(string columnName, decimal? value)
		{
			return Object.ObjectsByValue<EMailPostfach>(columnName, value);
		}

		public static IList<EMailPostfach> ObjectsByValue(string columnName, string value)
		{
			return Object.ObjectsByValue<EMailPostfach>(columnName, value);
		}

		public static IList<EMailPostfach> ObjectsUsingSql(string sql, DatabaseSettings settings=null)
		{
			return Object.ObjectsUsingSql<EMailPostfach>( sql, settings );
		}

		/// <summary>
		/// The value is converted with "as string", so any value that is not a string becomes a
		/// null pattern for the LIKE condition.
		/// </summary>
		public static string BuildSelectStatementUsingLike( string columnName, object value )
		{
			return BuildSelectStatement( typeof( EMailPostfach ), new Charis.Objects.SqlHelper.LikeCondition( columnName, value as string ) );
		}

		/// <summary>
		/// Builds an equality condition on one column and passes the value on unchanged.
		/// </summary>
		public static string BuildSelectStatement( string columnName, object value )
		{
			return BuildSelectStatement( typeof( EMailPostfach ), new Charis.Objects.SqlHelper.EqualCondition( new Charis.Objects.SqlHelper.EqualColumn(columnName), value ) );
		}

		/// <summary>
		/// Casting null to OrderByColumn selects the base overload that takes a single order column
		/// rather than a list.
		/// </summary>
		public static string BuildSelectStatement( Charis.Objects.SqlHelper.SqlCondition condition )
		{
			return BuildSelectStatement( typeof( EMailPostfach ), condition, (Charis.Objects.SqlHelper.OrderByColumn)null );
		}

		public static string BuildSelectStatement( Charis.Objects.SqlHelper.SqlCondition condition, Charis.Objects.SqlHelper.OrderByColumn orderByColumns )
		{
			return BuildSelectStatement( typeof( EMailPostfach ), condition, orderByColumns );
		}

		/// <summary>
		/// Wraps a single order column into a one-element array, or passes null when none is given,
		/// so the base overload taking a list and a name is the one used.
		/// </summary>
		public static string BuildSelectStatement( Charis.Objects.SqlHelper.SqlCondition condition, Charis.Objects.SqlHelper.OrderByColumn orderByColumns, string name )
		{
			return BuildSelectStatement( typeof( EMailPostfach ), condition, orderByColumns == null ? null : new[] { orderByColumns }, name );
		}

		public static string BuildSelectStatement( Charis.Objects.SqlHelper.SqlCondition condition, IList<Charis.Objects.SqlHelper.OrderByColumn> orderByColumns )
		{
			return BuildSelectStatement( typeof( EMailPostfach ), condition, orderByColumns );
		}

		public static string BuildSelectStatement( Charis.Objects.SqlHelper.SqlCondition condition, IList<Charis.Objects.SqlHelper.OrderByColumn> orderByColumns, string tableNameInSql )
		{
			return BuildSelectStatement( typeof( EMailPostfach ), condition, orderByColumns, tableNameInSql );
		}
		#endregion Static Methods

		/// <summary>
		/// Name für die business key identifizierende Eigenschaft (Attribut, Valuemanager-Name, Verweis, ...)
		/// Die Eigenschaft muss nicht "eindeutig" sein, aber darf im Zweifelsfall dazu benutzt werden, Objekte mit gleichem business key in der Datenbank zu finden. 
		/// Der Wert muss nicht vorhanden sein, daher ist evtl. der Zugriff auf die darin benannte Eigenschaft über reflection nicht notwendig und nicht empfhlenswert.
		/// </summary>
		public static readonly string IdentifyingAttributeName = "Anzeige";

#pragma warning restore CS1591 // generierter Code ist nicht dokumentiert
	}
	#endregion Base class
}
