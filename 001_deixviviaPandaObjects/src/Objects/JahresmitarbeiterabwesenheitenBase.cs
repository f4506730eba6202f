namespace de.ixvivia.Panda.Objects.Objects 
{ 
	using System;
	using System.Linq;
	using System.Collections.Generic;
	using System.Xml;
	using System.Data;
	using System.Data.Common;
	using System.Reflection;
	using Charis.Interfaces;
	using Charis.Tools;
	using Charis.Objects;
	using Charis.Conf;
	using Charis.Objects.Values;
	using Charis.Objects.Abstract;
	using Charis.Objects.ListItems;
	using static Charis.Conf.Tracing.Log;
	using Charis.Objects.ObjectCollection;
	using Charis.Objects.SqlHelper;
	using Charis.Tools.CsvHelper;
	using DataObjects;
	
	/// <summary>
	/// Base type of hand crafted IDbObject Jahresmitarbeiterabwesenheiten class.
	/// </summary>
	public abstract class JahresmitarbeiterabwesenheitenBase : Charis.Objects.Abstract.Object
	{
		public override string DbTableName {
			get { return TableName; }
		}
	
		public override string ToString() {
			// Anzeige is the display text. A null Anzeige falls back to the base representation,
			// and an empty one yields an empty string.
			if (Anzeige != null) {
				return Anzeige.ToString();
			}
			return base.ToString();
		}
	
		public override Charis.Objects.Abstract.Object AddObjectFor(string attributeName) {
			// Only ErlaubteMitarbeiter supports adding a new object. Every other attribute name
			// returns null.
			if (attributeName == "ErlaubteMitarbeiter") {
				return NewObject<Mitarbeiter>();
			}
	
			return null;
		}

		/// <summary>
		/// Number of objects that are composition of this object.
		/// </summary>
		public int GetCompositionObjectsCount() {
			return 1;		}

		/// <summary>
		/// Copy all attributes from specified object.
		/// </summary>
		public virtual void DeepCopyFrom(Jahresmitarbeiterabwesenheiten source, Charis.Tools.ProgressObserver progressObserver = null) {
			// The observer advances once per copied record. A null source passes a null message.
			progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());

			base.DeepCopyFrom(source);
			
			// Quiet mode is on for the whole copy and is always ended in finally, even if a setter
			// throws. With a null source every attribute is set to null.
			StartQuietMode();
			try {
				// Copy (non-null) value of property Kalenderjahr.
				Kalenderjahr = source?.Kalenderjahr;
				
			
				// Copy (non-null) value of property Mitarbeiter.
				Mitarbeiter = source?.Mitarbeiter;
				
			
				// Copy (non-null) value of property UrlaubsanspruchInTagen.
				UrlaubsanspruchInTagen = source?.UrlaubsanspruchInTagen;
				
			
				// Copy (non-null) value of property Anzeige.
				Anzeige = source?.Anzeige;
				
			
				// Copy (non-null) value of property VertraglicherUrlaubsanspruchInTagen.
				VertraglicherUrlaubsanspruchInTagen = source?.VertraglicherUrlaubsanspruchInTagen;
				
			
				// Copy (non-null) value of property SummeUrlaubsanpassungenInTagen.
				SummeUrlaubsanpassungenInTagen = source?.SummeUrlaubsanpassungenInTagen;
				
			
				// Copy (non-null) value of property ResturlaubDesVorjahresInTagen.
				ResturlaubDesVorjahresInTagen = source?.ResturlaubDesVorjahresInTagen;
				
			}
			finally {
				StopQuietMode();
			}
		}

		public override void DeepLoad() {
			System.DateTime started = DateTime.Now;
			base.DeepLoad();

			// Reading each value forces it to load while quiet mode is on. Derived attributes are
			// not read here and stay lazy.
			StartQuietMode();
			try {
				// Lazy loaded value.
				if (Id.HasValue) {
					_ = Id;
				}
				
				// Lazy loaded value.
				if (Loid.HasValue) {
					_ = Loid;
				}
				
				// Lazy loaded value.
				if (CreatedOn.HasValue) {
					_ = CreatedOn;
				}
				
				// Lazy loaded value.
				if (UpdatedOn.HasValue) {
					_ = UpdatedOn;
				}
				
				// Lazy loaded value.
				if (SortKey.HasValue) {
					_ = SortKey;
				}
				
				// Lazy loaded value.
				_ = Kalenderjahr;
				// Lazy loaded value.
				_ = Mitarbeiter;
				// Lazy loaded value.
				if (UrlaubsanspruchInTagen.HasValue) {
					_ = UrlaubsanspruchInTagen;
				}
				
				_ = Anzeige;
				
				// Lazy loaded value.
				if (VertraglicherUrlaubsanspruchInTagen.HasValue) {
					_ = VertraglicherUrlaubsanspruchInTagen;
				}
				
				// Lazy loaded value.
				if (SummeUrlaubsanpassungenInTagen.HasValue) {
					_ = SummeUrlaubsanpassungenInTagen;
				}
				
				// Lazy loaded value.
				if (ResturlaubDesVorjahresInTagen.HasValue) {
					_ = ResturlaubDesVorjahresInTagen;
				}
				
				
			}
			finally {
				StopQuietMode();
				// The duration is logged in finally, so it is written even when loading fails.
				LogDuration(MethodBase.GetCurrentMethod(), started, ToString());
			}
		}

		protected JahresmitarbeiterabwesenheitenBase() : base()  {
			v_Kalenderjahr = new ReferenceByIdValue<Kalenderjahr>(this, "Kalenderjahr", false);
			v_Mitarbeiter = new ReferenceByIdValue<Mitarbeiter>(this, "Mitarbeiter", false);
			v_UrlaubsanspruchInTagen = new RealValue(this, "UrlaubsanspruchInTagen");
			v_Anzeige = new StringValue(this, "Anzeige");
			v_VertraglicherUrlaubsanspruchInTagen = new RealValue(this, "VertraglicherUrlaubsanspruchInTagen");
			v_SummeUrlaubsanpassungenInTagen = new RealValue(this, "SummeUrlaubsanpassungenInTagen");
			v_ResturlaubDesVorjahresInTagen = new RealValue(this, "ResturlaubDesVorjahresInTagen");
		}

		// Attribute Kalenderjahr comprising the getter and setter method.
		public Kalenderjahr Kalenderjahr {
			get { return v_Kalenderjahr._Value; }
			set {
				// The reference is only reassigned when it differs, so setting the same year again
				// leaves the value untouched and does not count as an amendment.
				if (!Equals(v_Kalenderjahr._Value, value)) {
					v_Kalenderjahr._Value = value;
				}
			}
		}
		
		/// <summary>
		/// ReferenceByIdValue wrapping the current value of Kalenderjahr.
		/// </summary>
		public ReferenceByIdValue<Kalenderjahr> v_Kalenderjahr { get; }
		/// <summary>
		/// Dynamic EditorPossibilities attribute ErlaubteMitarbeiter computing its
		/// value by calling GetErlaubteMitarbeiter method.
		/// </summary>
		public IList<Mitarbeiter> ErlaubteMitarbeiter {
			get {
				// Unlike the decimal caches, an empty list is cached. Only a null result from
				// GetErlaubteMitarbeiter is requested again on the next access.
				return erlaubteMitarbeiter ?? (erlaubteMitarbeiter = GetErlaubteMitarbeiter());
			}
		}
		
		/// <summary>
		/// Attribute Mitarbeiter comprising its getter and setter method.
		/// </summary>
		public Mitarbeiter Mitarbeiter {
			get { return v_Mitarbeiter._Value; }
			set {
				// The reference is only reassigned when it differs, so setting the same employee
				// again does not mark the value as amended.
				if (!Equals(v_Mitarbeiter._Value, value)) {
					v_Mitarbeiter._Value = value;
				}
			}
		}
		
		/// <summary>
		/// ReferenceByIdValue wrapping the current value of Mitarbeiter.
		/// </summary>
		public ReferenceByIdValue<Mitarbeiter> v_Mitarbeiter { get; }
		/// <summary>
		/// Dynamic derived attribute Stundenkonto computing its value by
		/// calling the method GetStundenkonto.
		/// </summary>
		public decimal? Stundenkonto {
			get {
				// A null result from GetStundenkonto is not cached, so the getter recomputes on
				// every access until a value is returned. The same holds for the other derived day
				// counts below.
				if (stundenkonto.HasValue) {
					return stundenkonto;
				}
					
				stundenkonto = GetStundenkonto();
				return stundenkonto;
			}
		}
		
		/// <summary>
		/// Attribute UrlaubsanspruchInTagen comprising its getter and setter
		/// method.
		/// </summary>
		public decimal? UrlaubsanspruchInTagen {
			get { return v_UrlaubsanspruchInTagen._Value; }
			set { v_UrlaubsanspruchInTagen._Value = value; }
		}
		
		/// <summary>
		/// RealValue wrapping the current value of attribute
		/// UrlaubsanspruchInTagen.
		/// </summary>
		public RealValue v_UrlaubsanspruchInTagen { get; }
		/// <summary>
		/// Dynamic derived attribute Resturlaubstage computing its value by
		/// calling the method GetResturlaubstage.
		/// </summary>
		public decimal? Resturlaubstage {
			get {
				if (resturlaubstage.HasValue) {
					return resturlaubstage;
				}
					
				resturlaubstage = GetResturlaubstage();
				return resturlaubstage;
			}
		}
		
		/// <summary>
		/// Dynamic derived attribute GenehmigteUrlaubstage computing its value
		/// by calling the method GetGenehmigteUrlaubstage.
		/// </summary>
		public decimal? GenehmigteUrlaubstage {
			get {
				if (genehmigteUrlaubstage.HasValue) {
					return genehmigteUrlaubstage;
				}
					
				genehmigteUrlaubstage = GetGenehmigteUrlaubstage();
				return genehmigteUrlaubstage;
			}
		}
		
		/// <summary>
		/// Dynamic derived attribute Krankheitstage computing its value by
		/// calling the method GetKrankheitstage.
		/// </summary>
		public decimal? Krankheitstage {
			get {
				if (krankheitstage.HasValue) {
					return krankheitstage;
				}
					
				krankheitstage = GetKrankheitstage();
				return krankheitstage;
			}
		}
		
		/// <summary>
		/// Dynamic derived attribute SonstigeAbwesenheitstage computing its
		/// value by calling the method GetSonstigeAbwesenheitstage.
		/// </summary>
		public decimal? SonstigeAbwesenheitstage {
			get {
				if (sonstigeAbwesenheitstage.HasValue) {
					return sonstigeAbwesenheitstage;
				}
					
				sonstigeAbwesenheitstage = GetSonstigeAbwesenheitstage();
				return sonstigeAbwesenheitstage;
			}
		}
		
		// Attribute Anzeige comprising the getter and setter method.
		public string Anzeige {
			get { return v_Anzeige._Value; }
			set { v_Anzeige._Value = value; }
		}
		
		/// <summary>
		/// StringValue wrapping the current value of Anzeige.
		/// </summary>
		public StringValue v_Anzeige { get; }
		/// <summary>
		/// Attribute VertraglicherUrlaubsanspruchInTagen comprising its getter
		/// and setter method.
		/// </summary>
		public decimal? VertraglicherUrlaubsanspruchInTagen {
			get { return v_VertraglicherUrlaubsanspruchInTagen._Value; }
			set { v_VertraglicherUrlaubsanspruchInTagen._Value = value; }
		}
		
		/// <summary>
		/// RealValue wrapping the current value of attribute
		/// VertraglicherUrlaubsanspruchInTagen.
		/// </summary>
		public RealValue v_VertraglicherUrlaubsanspruchInTagen { get; }
		// Attribute SummeUrlaubsanpassungenInTagen comprising the getter and setter method.
		public decimal? SummeUrlaubsanpassungenInTagen {
			get { return v_SummeUrlaubsanpassungenInTagen._Value; }
			set { v_SummeUrlaubsanpassungenInTagen._Value = value; }
		}
		
		/// <summary>
		/// RealValue wrapping the current value of attribute
		/// SummeUrlaubsanpassungenInTagen.
		/// </summary>
		public RealValue v_SummeUrlaubsanpassungenInTagen { get; }
		// Attribute ResturlaubDesVorjahresInTagen comprising the getter and setter method.
		public decimal? ResturlaubDesVorjahresInTagen {
			get { return v_ResturlaubDesVorjahresInTagen._Value; }
			set { v_ResturlaubDesVorjahresInTagen._Value = value; }
		}
		
		/// <summary>
		/// RealValue wrapping the current value of attribute
		/// ResturlaubDesVorjahresInTagen.
		/// </summary>
		public RealValue v_ResturlaubDesVorjahresInTagen { get; }

		/// <summary>
		/// Is called in OnCreate. Notification that a new object has been created.
		/// In this method you can perform further object initializations based on
		/// changed value(s) that cannot be prepared with providing static default
		/// values.
		/// </summary>
		public override void OnAmended() {
			base.OnAmended();
		}

		/// <summary>
		/// Determine whether any mandatory or unmandatory value of this instance
		/// has been changed since it was loaded.
		/// </summary>
		public override bool IsAmended() {
			if (base.IsAmended()) {
				return true;
			}
			
			// The base values are checked first, then the own values in declaration order. The
			// first amended value ends the check.
			if (v_Kalenderjahr.IsAmended()) {
				return true;
			}
			if (v_Mitarbeiter.IsAmended()) {
				return true;
			}
			if (v_UrlaubsanspruchInTagen.IsAmended()) {
				return true;
			}
			if (v_Anzeige.IsAmended()) {
				return true;
			}
			if (v_VertraglicherUrlaubsanspruchInTagen.IsAmended()) {
				return true;
			}
			if (v_SummeUrlaubsanpassungenInTagen.IsAmended()) {
				return true;
			}
			if (v_ResturlaubDesVorjahresInTagen.IsAmended()) {
				return true;
			}
			
			return false;
		}

		/// <summary>
		/// Reinitialize the immediate attribues and their values of this instance
		/// in a clean state.
		/// </summary>
		public override void ReinitValues() {
			base.ReinitValues();
			
			v_Kalenderjahr.Reinit();
			v_Mitarbeiter.Reinit();
			v_UrlaubsanspruchInTagen.Reinit();
			v_Anzeige.Reinit();
			v_VertraglicherUrlaubsanspruchInTagen.Reinit();
			v_SummeUrlaubsanpassungenInTagen.Reinit();
			v_ResturlaubDesVorjahresInTagen.Reinit();
		}

		public override void ResetTransientValues() {
			base.ResetTransientValues();
		}

		/// <summary>
		/// Write this object and all its compositions into the database.
		/// </summary>
		protected override void WriteSingleValueCompositions()
		{
			base.WriteSingleValueCompositions();
		}

		/// <summary>
		/// Delete all object that are one to many compositions of this
		/// object.
		/// </summary>
		protected override void DeleteCompositions()
		{
			base.DeleteCompositions();
		}

		/// <summary>
		/// Reset all derived attribute values so that these are refreshed by next
		/// reference.
		/// </summary>
		protected override void RefreshDynamicValues() {
			base.RefreshDynamicValues();
			
			// Clearing these caches makes the next read of each derived attribute call its Get
			// method again. ErlaubteMitarbeiter is included because Mitarbeiter lookups in
			// UpdateFromXml depend on it.
			erlaubteMitarbeiter = null;
			stundenkonto = null;
			resturlaubstage = null;
			genehmigteUrlaubstage = null;
			krankheitstage = null;
			sonstigeAbwesenheitstage = null;
		}

		/// <summary>
		/// Update from specified HashTable that e.g. is an originating
		/// from an editors save action.
		/// </summary>
		/// <param name="value">All (persistent) values to be updated in this
		/// object.</param>
		protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value) {
			base.UpdateObjectFromPersistentValues(value);
			// Only keys present in the dictionary are assigned. Absent keys keep their current
			// value, and a present key with a null value clears it.
			if (value.ContainsKey("Kalenderjahr")) {
				v_Kalenderjahr.AssignValueQuietly(value["Kalenderjahr"],
					"Kalenderjahr");
			}
			if (value.ContainsKey("Mitarbeiter")) {
				v_Mitarbeiter.AssignValueQuietly(value["Mitarbeiter"],
					"Mitarbeiter");
			}
			if (value.ContainsKey("UrlaubsanspruchInTagen")) {
				v_UrlaubsanspruchInTagen.AssignValueQuietly(value["UrlaubsanspruchInTagen"],
					"UrlaubsanspruchInTagen");
			}
			if (value.ContainsKey("Anzeige")) {
				v_Anzeige.AssignValueQuietly(value["Anzeige"],
					"Anzeige");
			}
			if (value.ContainsKey("VertraglicherUrlaubsanspruchInTagen")) {
				v_VertraglicherUrlaubsanspruchInTagen.AssignValueQuietly(value["VertraglicherUrlaubsanspruchInTagen"],
					"VertraglicherUrlaubsanspruchInTagen");
			}
			if (value.ContainsKey("SummeUrlaubsanpassungenInTagen")) {
				v_SummeUrlaubsanpassungenInTagen.AssignValueQuietly(value["SummeUrlaubsanpassungenInTagen"],
					"SummeUrlaubsanpassungenInTagen");
			}
			if (value.ContainsKey("ResturlaubDesVorjahresInTagen")) {
				v_ResturlaubDesVorjahresInTagen.AssignValueQuietly(value["ResturlaubDesVorjahresInTagen"],
					"ResturlaubDesVorjahresInTagen");
			}
		}

		/// <summary>
		/// Add update clauses for this object into the specified list.
		/// </summary>
		/// <param name="assignments">Target list of update assignments.</param>
		protected override void AddUpdateAssignments(List<string> assignments) {
			base.AddUpdateAssignments(assignments);
			// The assignment order must stay aligned with AddUpdateCommandParameters and
			// ColumnNames.
			AddUpdateAssignment(assignments, "Kalenderjahr");
			AddUpdateAssignment(assignments, "Mitarbeiter");
			AddUpdateAssignment(assignments, "UrlaubsanspruchInTagen");
			AddUpdateAssignment(assignments, "Anzeige");
			AddUpdateAssignment(assignments, "VertraglicherUrlaubsanspruchInTagen");
			AddUpdateAssignment(assignments, "SummeUrlaubsanpassungenInTagen");
			AddUpdateAssignment(assignments, "ResturlaubDesVorjahresInTagen");
		}

		/// <summary>
		/// Add update parameters for this object to specified command.
		/// </summary>
		/// <param name="parameters">Target list of update parameters.</param>
		protected override void AddUpdateCommandParameters(List<DbParameter> parameters) {
			base.AddUpdateCommandParameters(parameters);
			// References are stored by their Id, not by Loid. The order must match
			// AddUpdateAssignments.
			AddDbParameter(parameters, "Kalenderjahr",
				v_Kalenderjahr.Id);
			AddDbParameter(parameters, "Mitarbeiter",
				v_Mitarbeiter.Id);
			AddDbParameter(parameters, "UrlaubsanspruchInTagen", UrlaubsanspruchInTagen);
			AddDbParameter(parameters, "Anzeige", Anzeige);
			AddDbParameter(parameters, "VertraglicherUrlaubsanspruchInTagen", VertraglicherUrlaubsanspruchInTagen);
			AddDbParameter(parameters, "SummeUrlaubsanpassungenInTagen", SummeUrlaubsanpassungenInTagen);
			AddDbParameter(parameters, "ResturlaubDesVorjahresInTagen", ResturlaubDesVorjahresInTagen);
		}

		/// <summary>
		/// Update our porperties from the specified XmlNode.
		/// </summary>
		/// <param name="node">XmlNode to update from.</param>
		public override void UpdateFromXml(XmlNode node) {
			base.UpdateFromXml(node);
			
			StartQuietMode();
			try {
				foreach (XmlNode childNode in node.ChildNodes) {
					string innerText = childNode.InnerText;
					string loidAttribute = childNode.Attributes?["Loid"]?.Value;
					switch (childNode.Name) {
						case "Loid":
							// An empty Loid element yields a null Loid. The object is then written
							// to the database at once, so elements processed after this one are
							// applied to an already updated row.
							Loid = string.IsNullOrEmpty(innerText) ? (Guid?) null : new Guid(innerText);
							// Cause this object to immediately be updated on Database.
							UpdateObjectInDatabase();
							break;
						case "Kalenderjahr":
							// Kalenderjahr is looked up by the Loid attribute first and falls back
							// to matching Anzeige against the element text. A missing or empty
							// Loid attribute clears the reference even when the element text names
							// a year, and a malformed Loid throws a FormatException.
							Kalenderjahr = string.IsNullOrEmpty(loidAttribute)
								? null
								: ObjectByValue<Kalenderjahr>("Loid", (Guid?) Guid.Parse(loidAttribute)) ?? ObjectByValue<Kalenderjahr>("Anzeige", innerText);
							break;
						case "Mitarbeiter":
							// Mitarbeiter is resolved only among ErlaubteMitarbeiter, not across
							// all employees, so an employee outside that list is set to null
							// rather than assigned. The Loid is matched first, then the Anzeige
							// text. Guid.Parse runs per candidate and throws on a malformed
							// attribute as soon as the list has an entry.
							Mitarbeiter = string.IsNullOrEmpty(loidAttribute)
								? null
								: ErlaubteMitarbeiter?.FirstOrDefault(x => Equals(Guid.Parse(loidAttribute), x.Loid)) ?? ErlaubteMitarbeiter?.FirstOrDefault(x => Equals(x.Anzeige, innerText));
							break;
						case "UrlaubsanspruchInTagen":
							// Decimals are parsed with the invariant culture, so "12.5" means
							// twelve and a half days regardless of the server locale, and "12,5"
							// throws a FormatException. An empty element clears the value to null.
							UrlaubsanspruchInTagen = string.IsNullOrEmpty(innerText) ? (decimal?)null : decimal.Parse(innerText, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case "Anzeige":
							Anzeige = innerText;
							break;
						case "VertraglicherUrlaubsanspruchInTagen":
							VertraglicherUrlaubsanspruchInTagen = string.IsNullOrEmpty(innerText) ? (decimal?)null : decimal.Parse(innerText, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case "SummeUrlaubsanpassungenInTagen":
							SummeUrlaubsanpassungenInTagen = string.IsNullOrEmpty(innerText) ? (decimal?)null : decimal.Parse(innerText, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case "ResturlaubDesVorjahresInTagen":
							ResturlaubDesVorjahresInTagen = string.IsNullOrEmpty(innerText) ? (decimal?)null : decimal.Parse(innerText, System.Globalization.CultureInfo.InvariantCulture);
							break;
					}
				}
			}
			finally {
				StopQuietMode();
			}
		}

		/// <summary>
		/// Write all properties to the specified XmlWriter.
		/// </summary>
		/// <param name="writer">Target XmlWriter instance.</param>
		public override void WriteXml(XmlWriter writer) {
			base.WriteXml(writer);
			writer.WriteElement("Kalenderjahr", Kalenderjahr);
			// Derived values are written for readers, but UpdateFromXml ignores them on the way
			// back in.
			writer.WriteElement("ErlaubteMitarbeiter", ErlaubteMitarbeiter?.Select(x => (Charis.Objects.Abstract.Object) x).ToArray());
			writer.WriteElement("Mitarbeiter", Mitarbeiter);
			writer.WriteElement("Stundenkonto", Stundenkonto);
			writer.WriteElement("UrlaubsanspruchInTagen", UrlaubsanspruchInTagen);
			writer.WriteElement("Resturlaubstage", Resturlaubstage);
			writer.WriteElement("GenehmigteUrlaubstage", GenehmigteUrlaubstage);
			writer.WriteElement("Krankheitstage", Krankheitstage);
			writer.WriteElement("SonstigeAbwesenheitstage", SonstigeAbwesenheitstage);
			writer.WriteElement("Anzeige", Anzeige);
			writer.WriteElement("VertraglicherUrlaubsanspruchInTagen", VertraglicherUrlaubsanspruchInTagen);
			writer.WriteElement("SummeUrlaubsanpassungenInTagen", SummeUrlaubsanpassungenInTagen);
			writer.WriteElement("ResturlaubDesVorjahresInTagen", ResturlaubDesVorjahresInTagen);
		}

		/// <summary>
		/// Convert this instance into its Xml data transfer object.
		/// </summary>
		public DataObjects.Jahresmitarbeiterabwesenheiten ToDataObject() {
			var data = new DataObjects.Jahresmitarbeiterabwesenheiten()
				{
					Id = Id,
					Loid = Loid,
					CreatedOn = CreatedOn,
					UpdatedOn = UpdatedOn,
					SortKey = SortKey,
				}
			;
			data.Kalenderjahr = Kalenderjahr?.Loid;
			// Only allowed employees that have a Loid are transferred. Those without one are
			// dropped, so the list may be shorter than ErlaubteMitarbeiter.
			data.ErlaubteMitarbeiter = ErlaubteMitarbeiter?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList();
			data.Mitarbeiter = Mitarbeiter?.Loid;
			data.Stundenkonto = Stundenkonto;
			data.UrlaubsanspruchInTagen = UrlaubsanspruchInTagen;
			data.Resturlaubstage = Resturlaubstage;
			data.GenehmigteUrlaubstage = GenehmigteUrlaubstage;
			data.Krankheitstage = Krankheitstage;
			data.SonstigeAbwesenheitstage = SonstigeAbwesenheitstage;
			data.Anzeige = Anzeige;
			data.VertraglicherUrlaubsanspruchInTagen = VertraglicherUrlaubsanspruchInTagen;
			data.SummeUrlaubsanpassungenInTagen = SummeUrlaubsanpassungenInTagen;
			data.ResturlaubDesVorjahresInTagen = ResturlaubDesVorjahresInTagen;

			return data;
		}

		public void UpdateFromDataObject(DataObjects.Jahresmitarbeiterabwesenheiten from) {
			Loid = from.Loid;
			CreatedOn = from.CreatedOn;
			UpdatedOn = from.UpdatedOn;
			// Kalenderjahr and Mitarbeiter are resolved by Loid from the transfer object. Unlike
			// UpdateFromXml, Mitarbeiter is not restricted to ErlaubteMitarbeiter here. Id and
			// SortKey are not taken over.
			Kalenderjahr = ObjectByLoid<Kalenderjahr>(from.Kalenderjahr);
			Mitarbeiter = ObjectByLoid<Mitarbeiter>(from.Mitarbeiter);
			UrlaubsanspruchInTagen = from.UrlaubsanspruchInTagen;
			Anzeige = from.Anzeige;
			VertraglicherUrlaubsanspruchInTagen = from.VertraglicherUrlaubsanspruchInTagen;
			SummeUrlaubsanpassungenInTagen = from.SummeUrlaubsanpassungenInTagen;
			ResturlaubDesVorjahresInTagen = from.ResturlaubDesVorjahresInTagen;
		}

		/// <summary>
		/// Name of this entity instances of this class map to.
		/// </summary>
		public override string EntityName => "Jahresmitarbeiterabwesenheiten";
		
		/// <summary>
		/// All column names of table Jahresmitarbeiterabwesenheiten prefix with the
		/// specified prefix separated with comma.
		/// </summary>
		/// <param name="prefix">All column names will be prefixed with.</param>
		/// <returns>String describing columns to be used in query.</returns>
		public static string GetColumnNamesAsString(string prefix) {
			// With prefix "x", this gives "x.[Id], x.[Loid], …" for every column in ColumnNames.
			return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
		}

		/// <summary>
		/// Create a new Jahresmitarbeiterabwesenheiten object and write it into the
		/// database.
		/// </summary>
		/// <returns>A new Jahresmitarbeiterabwesenheiten instance.</returns>
		public static Jahresmitarbeiterabwesenheiten NewObject() {
			return NewObject<Jahresmitarbeiterabwesenheiten>();
		}

		/// <summary>
		/// Jahresmitarbeiterabwesenheiten.Id sorted dictionary with string
		/// keys being toString and TechnicalIds appended.
		/// </summary>
		/// <param name="inverseAttributeName">Name of inverse attribute to build sorted IDictionary from</param>
		/// <param name="inverseAttributeTarget">Target to select objects</param>
		/// <returns>Sorted dictionary.</returns>
		public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null) {
			int? inverseAttributeTargetId = (inverseAttributeTarget as Charis.Objects.Abstract.Object)?.Id;
			// Without an inverse attribute name, all records are listed. Otherwise only records
			// whose column equals the target's Id are listed, and a target that is not a
			// persistent object filters by a null Id.
			return (string.IsNullOrEmpty(inverseAttributeName)
					? AllObjects<Jahresmitarbeiterabwesenheiten>()
					: ObjectsByValue<Jahresmitarbeiterabwesenheiten>(inverseAttributeName, inverseAttributeTargetId))
				.Where(x => x.Id.HasValue)
				.ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id ?? 0);
		}

		public static IList<Jahresmitarbeiterabwesenheiten> AllObjects(DatabaseSettings settings = null) {
			return AllObjects<Jahresmitarbeiterabwesenheiten>(settings);
		}

		public static IList<Jahresmitarbeiterabwesenheiten> AllObjects(string additionalJoins,
			string additionalConditions, DateTime? knownUpTo, int? knownUpToId) {
			// Pages through changed rows ten at a time, ordered by UpdatedOn and then Id. Id
			// breaks ties among rows with the same UpdatedOn, so passing the last row's UpdatedOn
			// and Id as knownUpTo/knownUpToId continues after it without skipping or repeating.
			// additionalJoins and additionalConditions are inserted verbatim, so
			// additionalConditions must start with its own "and".
			string updateSql = $"select top 10\r\n    {GetColumnNamesAsString("x")} \r\nfrom \r\n    {TableName} x\r\n    {additionalJoins}\r\nwhere\r\n    1=1\r\n    {additionalConditions}\r\n    {GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}\r\norder by\r\n    x.UpdatedOn asc,\r\n    x.Id asc";
			return ObjectsUsingSql<Jahresmitarbeiterabwesenheiten>(updateSql);
		}

		public static Jahresmitarbeiterabwesenheiten ObjectById(int? id, DatabaseSettings settings = null) {
			return ObjectById<Jahresmitarbeiterabwesenheiten>(id, settings);
		}

		public static Jahresmitarbeiterabwesenheiten ObjectByLoid(Guid? loid, DatabaseSettings settings = null) {
			return ObjectByLoid<Jahresmitarbeiterabwesenheiten>(loid, settings);
		}

		public static Jahresmitarbeiterabwesenheiten OwnObject() {
			return OwnObject<Jahresmitarbeiterabwesenheiten>();
		}

		/// <summary>
		/// Return list of all Jahresmitarbeiterabwesenheiten objects with
		/// specified column and value.
		/// </summary>
		/// <param name="columnName">Name of column to use with =.</param>
		/// <param name="value">Value of column must have.</param>
		/// <returns>List of requested entities.</returns>
		public static IList<Jahresmitarbeiterabwesenheiten> ObjectsByValue(string columnName, bool? value) {
			return ObjectsByValue<Jahresmitarbeiterabwesenheiten>(columnName, value);
		}

		/// <summary>
		/// Return list of all Jahresmitarbeiterabwesenheiten objects with
		/// specified column and value.
		/// </summary>
		/// <param name="columnName">Name of column to use with =.</param>
		/// <param name="value">Value of column must have.</param>
		/// <returns>List of requested entities.</returns>
		public static IList<Jahresmitarbeiterabwesenheiten> ObjectsByValue(string columnName, Guid? value) {
			return ObjectsByValue<Jahresmitarbeiterabwesenheiten>(columnName, value);
		}

		/// <summary>
		/// Return list of all Jahresmitarbeiterabwesenheiten objects with
		/// specified column and value.
		/// </summary>
		/// <param name="columnName">Name of column to use with =.</param>
		/// <param name="value">Value of column must have.</param>
		/// <returns>List of requested entities.</returns>
		public static IList<Jahresmitarbeiterabwesenheiten> ObjectsByValue(string columnName, DateTime? value) {
			return ObjectsByValue<Jahresmitarbeiterabwesenheiten>(columnName, value);
		}

		/// <summary>
		/// Return list of all Jahresmitarbeiterabwesenheiten objects with
		/// specified column and value.
		/// </summary>
		/// <param name="columnName">Name of column to use with =.</param>
		/// <param name="value">Value of column must have.</param>
		/// <returns>List of requested entities.</returns>
		public static IList<Jahresmitarbeiterabwesenheiten> ObjectsByValue(string columnName, int? value) {
			return ObjectsByValue<Jahresmitarbeiterabwesenheiten>(columnName, value);
		}

		/// <summary>
		/// Return list of all Jahresmitarbeiterabwesenheiten objects with
		/// specified column and value.
		/// </summary>
		/// <param name="columnName">Name of column to use with =.</param>
		/// <param name="value">Value of column must have.</param>
		/// <returns>List of requested entities.</returns>
		public static IList<Jahresmitarbeiterabwesenheiten> ObjectsByValue(string columnName, decimal? value) {
			return ObjectsByValue<Jahresmitarbeiterabwesenheiten>(columnName, value);
		}

		/// <summary>
		/// Return list of all Jahresmitarbeiterabwesenheiten objects with
		/// specified column and value.
		/// </summary>
		/// <param name="columnName">Name of column to use with =.</param>
		/// <param name="value">Value of column must have.</param>
		/// <returns>List of requested entities.</returns>
		public static IList<Jahresmitarbeiterabwesenheiten> ObjectsByValue(string columnName, string value) {
			return ObjectsByValue<Jahresmitarbeiterabwesenheiten>(columnName, value);
		}

		public static IList<Jahresmitarbeiterabwesenheiten> ObjectsUsingSql(string sql, DatabaseSettings settings = null) {
			return ObjectsUsingSql<Jahresmitarbeiterabwesenheiten>(sql, settings);
		}

		public static string BuildSelectStatementUsingLike(string columnName, object value) {
			return BuildSelectStatement(typeof(Jahresmitarbeiterabwesenheiten), new LikeCondition(columnName, value as string));
		}

		public static string BuildSelectStatement(string columnName, object value) {
			return BuildSelectStatement(typeof(Jahresmitarbeiterabwesenheiten), new EqualCondition(new EqualColumn(columnName), value));
		}

		public static string BuildSelectStatement(SqlCondition condition) {
			return BuildSelectStatement(typeof(Jahresmitarbeiterabwesenheiten), condition, null);
		}

		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns) {
			return BuildSelectStatement(typeof(Jahresmitarbeiterabwesenheiten), condition, orderByColumns, null);
		}

		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name) {
			return BuildSelectStatement(typeof(Jahresmitarbeiterabwesenheiten), condition, orderByColumns == null ? null : new[] { orderByColumns}, name);
		}

		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns) {
			return BuildSelectStatement(typeof(Jahresmitarbeiterabwesenheiten), condition, orderByColumns, null);
		}

		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql) {
			return BuildSelectStatement(typeof(Jahresmitarbeiterabwesenheiten), condition, orderByColumns, tableNameInSql);
		}

		/// <summary>
		/// Table name of this type.
		/// </summary>
		public static readonly string TableName = "Jahresmitarbeiterabwesenheiten";
	
		/// <summary>
		/// All names of SQL columns for persistent properties and associations of
		/// Jahresmitarbeiterabwesenheiten.
		/// </summary>
		public static readonly string[] ColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Kalenderjahr", "Mitarbeiter", "UrlaubsanspruchInTagen", "Anzeige", "VertraglicherUrlaubsanspruchInTagen", "SummeUrlaubsanpassungenInTagen", "ResturlaubDesVorjahresInTagen" };
		

		/// <summary>
		/// All names of SQL columns for persistent properties of
		/// Jahresmitarbeiterabwesenheiten.
		/// </summary>
		public static readonly string[] AllColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Kalenderjahr", "Mitarbeiter", "UrlaubsanspruchInTagen", "Anzeige", "VertraglicherUrlaubsanspruchInTagen", "SummeUrlaubsanpassungenInTagen", "ResturlaubDesVorjahresInTagen" };

		/// <summary>
		/// All names of SQL columns for persistent compositional properties of
		/// Jahresmitarbeiterabwesenheiten.
		/// </summary>
		public static readonly string[] CompositionPropertyNames = { };

		/// <summary>
		/// Name of attribute that uniquely identifies this object.
		/// </summary>
		public static readonly string IdentifyingAttributeName = "Anzeige";
		
		/// <summary>
		/// Cached value of attribute <see cref="ErlaubteMitarbeiter" />.
		/// </summary>
		protected IList<Mitarbeiter> erlaubteMitarbeiter;
		/// <summary>
		/// Method which fills up the attribute <see cref="ErlaubteMitarbeiter" />.
		/// This methods gets called when the attribute will be accessed for the
		/// first time. After the invocation <see cref="ErlaubteMitarbeiter" />
		/// returns the filled attribute value
		/// </summary>
		public abstract IList<Mitarbeiter> GetErlaubteMitarbeiter();
		/// <summary>
		/// Cached value of attribute <see cref="Stundenkonto" />.
		/// </summary>
		protected decimal? stundenkonto;
		/// <summary>
		/// Method which fills up the attribute <see cref="Stundenkonto" />.
		/// </summary>
		public abstract decimal? GetStundenkonto();
		/// <summary>
		/// Cached value of attribute <see cref="Resturlaubstage" />.
		/// </summary>
		protected decimal? resturlaubstage;
		/// <summary>
		/// Method which fills up the attribute <see cref="Resturlaubstage" />.
		/// This methods gets called when the attribute will be accessed for the
		/// first time. After the invocation <see cref="Resturlaubstage" /> returns
		/// the filled attribute value
		/// </summary>
		public abstract decimal? GetResturlaubstage();
		/// <summary>
		/// Cached value of attribute <see cref="GenehmigteUrlaubstage" />.
		/// </summary>
		protected decimal? genehmigteUrlaubstage;
		/// <summary>
		/// Method which fills up the attribute <see cref="GenehmigteUrlaubstage" />.
		/// This methods gets called when the attribute will be accessed for the
		/// first time. After the invocation <see cref="GenehmigteUrlaubstage" />
		/// returns the filled attribute value
		/// </summary>
		public abstract decimal? GetGenehmigteUrlaubstage();
		/// <summary>
		/// Cached value of attribute <see cref="Krankheitstage" />.
		/// </summary>
		protected decimal? krankheitstage;
		/// <summary>
		/// Method which fills up the attribute <see cref="Krankheitstage" />.
		/// This methods gets called when the attribute will be accessed for the
		/// first time. After the invocation <see cref="Krankheitstage" /> returns
		/// the filled attribute value
		/// </summary>
		public abstract decimal? GetKrankheitstage();
		/// <summary>
		/// Cached value of attribute <see cref="SonstigeAbwesenheitstage" />.
		/// </summary>
		protected decimal? sonstigeAbwesenheitstage;
		/// <summary>
		/// Method which fills up the attribute <see cref="SonstigeAbwesenheitstage" />.
		/// This methods gets called when the attribute will be accessed for the
		/// first time. After the invocation <see cref="SonstigeAbwesenheitstage" />
		/// returns the filled attribute value
		/// </summary>
		public abstract decimal? GetSonstigeAbwesenheitstage();
		/// <summary>
		/// Perform Aktualisieren.
		/// </summary>
		public abstract string Aktualisieren(IObjectAdministration admin);
		/// <summary>
		/// Perform MitarbeiterAnzeigen.
		/// </summary>
		public abstract string MitarbeiterAnzeigen(IObjectAdministration admin);
	}
}
