/*
 * Abstract base for a persisted working-time model record: a reference to a Mitarbeiter, a
 * validity date range, weekly and yearly hour and leave figures, and an owned list of
 * Wochentagssollarbeitsstunde child rows. Each scalar attribute lives in a typed value holder (the
 * v_ properties) created in the constructor, and the public properties read and write through
 * those holders. The update and refresh overrides walk the same holders in the same column order,
 * so adding an attribute means touching the constructor, IsAmended, ReinitValues,
 * UpdateObjectFromPersistentValues, the two update-assignment methods, ColumnNames, XML
 * import/export and the data-object mapping together. The child list is loaded lazily by its
 * "Arbeitszeitmodell" back-reference column and is dropped on refresh. Static members expose the
 * table and column names and typed query helpers for Arbeitszeitmodell.
 */
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Panda.Objects;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Panda.Objects.DataObjects;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml;
using System.Linq;
using System.Reflection;
using System.Globalization;
namespace de.ixvivia.Panda.Objects.Objects
{
    public abstract class ArbeitszeitmodellBase : Charis.Objects.Abstract.Object
	
	{

		#region Assoziationen

		/// <summary>
		/// Cached child list, where null means not loaded yet; the Wochentagssollarbeitsstunden
		/// getter fills it on first access and RefreshDynamicValues sets it back to null so the
		/// next read queries again.
		/// </summary>
		protected IList<Wochentagssollarbeitsstunde> wochentagssollarbeitsstunden;


		#endregion
		
		#region DbTableName

		/// <summary>
		/// Table name and EntityName both come from the static TableName, so they cannot drift
		/// apart.
		/// </summary>
		public override string DbTableName => TableName;

        #endregion

		#region Aktionen

		/// <summary>
		/// Only the attribute name "Wochentagssollarbeitsstunden" yields a new child, created with
		/// "Arbeitszeitmodell" as its back-reference attribute; any other name returns null.
		/// </summary>
		public override Charis.Objects.Abstract.Object AddObjectFor(string attributeName)
		{
			if (attributeName == "Wochentagssollarbeitsstunden")
			{
				return NewComposition<Wochentagssollarbeitsstunde>("Arbeitszeitmodell");
			}
			return null;
		}
		
		/// <summary>
		/// This action and the four below forward a grid operation on the
		/// "Wochentagssollarbeitsstunden" rows to the admin object and always return null.
		/// </summary>
		public virtual string WochentagssollarbeitsstundeAusWochentagssollarbeitsstundenÖffnen(IObjectAdministration admin)
		{
			admin.ActivateSelectedRow("Wochentagssollarbeitsstunden");
			return null;
		}

		public virtual string WochentagssollarbeitsstundeInWochentagssollarbeitsstundenAnlegen(IObjectAdministration admin)
		{
			admin.AddRow("Wochentagssollarbeitsstunden", true);
			return null;
		}

		public virtual string WochentagssollarbeitsstundeAusWochentagssollarbeitsstundenLöschen(IObjectAdministration admin)
		{
			admin.DeleteSelectedRow("Wochentagssollarbeitsstunden");
			return null;
		}

		public virtual string WochentagssollarbeitsstundeAusWochentagssollarbeitsstundenNachOben(IObjectAdministration admin)
		{
			admin.MoveUpSelectedRow("Wochentagssollarbeitsstunden");
			return null;
		}

		public virtual string WochentagssollarbeitsstundeAusWochentagssollarbeitsstundenNachUnten(IObjectAdministration admin)
		{
			admin.MoveDownSelectedRow("Wochentagssollarbeitsstunden");
			return null;
		}

		#endregion

		#region Deep Copy, Delete & Load

		
		/// <summary>
		/// Counts this object plus every composition descendant, recursing through each child's own
		/// count; a null child list contributes 0. Example: three children that each report 1 give
		/// 1 + 3 = 4.
		/// </summary>
		public int GetCompositionObjectsCount()
        {
			return 1 + (Wochentagssollarbeitsstunden?.Sum(x => x.GetCompositionObjectsCount()) ?? 0);
        }

        /// <summary>
        /// The observer is advanced once for this object and again inside each child's
        /// DeepCopyFrom, so a full copy advances it by the same total GetCompositionObjectsCount
        /// reports on the source. With a null source every scalar becomes null and no children are
        /// copied, but the existing children are still deleted.
        /// </summary>
        public virtual void DeepCopyFrom(Arbeitszeitmodell source, ProgressObserver progressObserver = null)
		{
			progressObserver?.IncrementCountAndUpdateMessage(source == null ? null : source.ToString());
			base.DeepCopyFrom(source);
			try
            {
			// The finally block guarantees StopQuietMode runs even when a child copy or database
			// write throws, so quiet mode is never left switched on.
			StartQuietMode();
			GültigVon = source?.GültigVon;
			GültigBis = source?.GültigBis;
			Wochensollarbeitsstunden = source?.Wochensollarbeitsstunden;
			Standardjahresurlaubsanspruch = source?.Standardjahresurlaubsanspruch;
			AnzahlArbeitstage = source?.AnzahlArbeitstage;
			VertraglicherJahresurlaubsanspruch = source?.VertraglicherJahresurlaubsanspruch;
			
			// Existing child rows are deleted before the copies are written, so afterwards the
			// database holds only the copies of the source's children.
			DeleteAllWochentagssollarbeitsstunden();
			CopyWochentagssollarbeitsstundenFrom(source?.Wochentagssollarbeitsstunden, progressObserver);

            }
            finally
            {
                StopQuietMode();
            };

        }

		

		public void DeleteAllWochentagssollarbeitsstunden()
		{
			if (Wochentagssollarbeitsstunden == null) return;
			foreach (var element in Wochentagssollarbeitsstunden)
			{
				element.DeleteInDatabase();
			}
		}

		/// <summary>
		/// A null source list is a no-op. Each copy is written to the database at once, so this
		/// object needs a valid identity before this is called.
		/// </summary>
		public void CopyWochentagssollarbeitsstundenFrom(IList<Wochentagssollarbeitsstunde> sourceComps, ProgressObserver progressObserver = null)
		{
			if (sourceComps == null) return;
			foreach (var element in sourceComps)
			{
				var cmp = NewComposition<Wochentagssollarbeitsstunde>("Arbeitszeitmodell");
				cmp.DeepCopyFrom(element, progressObserver);
				// The back-reference is set after DeepCopyFrom so it points at this object, not at
				// whatever the copy step assigned; the cast yields null if the runtime type is not
				// Arbeitszeitmodell.
				cmp.Arbeitszeitmodell = this as Arbeitszeitmodell;
				cmp.WriteToDatabase(true);
			}
		}

		
        /// <summary>
        /// Forces a full load: the base object first, then each property getter once, then every
        /// child recursively. The locals are never used; only the reads matter. Elapsed time is
        /// measured from t1, which is taken before base.DeepLoad and so includes it.
        /// </summary>
        public override void DeepLoad()
		{

			var t1 = System.DateTime.Now;

			base.DeepLoad();
			StartQuietMode();
            try
            {

			var id = Id;
			var loid = Loid;
			var createdOn = CreatedOn;
			var updatedOn = UpdatedOn;
			var sortKey = SortKey;
			var mitarbeiter = Mitarbeiter;
			var gültigVon = GültigVon;
			var gültigBis = GültigBis;
			var wochensollarbeitsstunden = Wochensollarbeitsstunden;
			var standardjahresurlaubsanspruch = Standardjahresurlaubsanspruch;
			var anzahlArbeitstage = AnzahlArbeitstage;
			var vertraglicherJahresurlaubsanspruch = VertraglicherJahresurlaubsanspruch;
			
			// Reading Wochentagssollarbeitsstunden runs its lazy query if the cache is empty; each
			// child then deep-loads its own subtree.
			foreach(var cmp in Wochentagssollarbeitsstunden)
			{
				cmp.DeepLoad();
			}
			

            }
            finally 
            {
                StopQuietMode();
			
			// Logging sits in the finally block so the duration is recorded even when loading
			// throws.
			var aMethod = System.Reflection.MethodBase.GetCurrentMethod();
			if (aMethod != null)
				Charis.Conf.Tracing.Log.LogDuration(aMethod, t1, ToString());
            };

		}


		#endregion


		#region Attribute

		/// <summary>
		/// Each holder gets this object as owner and a name equal to its column in ColumnNames; the
		/// properties below assume these holders exist and never check them for null.
		/// </summary>
		protected ArbeitszeitmodellBase()
		{
			v_Mitarbeiter = new ReferenceByIdValue<Mitarbeiter>(this, "Mitarbeiter", false) ;
			v_GültigVon = new DateValue(this, "GültigVon") ;
			v_GültigBis = new DateValue(this, "GültigBis") ;
			v_Wochensollarbeitsstunden = new RealValue(this, "Wochensollarbeitsstunden") ;
			v_Standardjahresurlaubsanspruch = new IntegerValue(this, "Standardjahresurlaubsanspruch") ;
			v_AnzahlArbeitstage = new IntegerValue(this, "AnzahlArbeitstage") ;
			v_VertraglicherJahresurlaubsanspruch = new RealValue(this, "VertraglicherJahresurlaubsanspruch") ;
		}



		/// <summary>
		/// Unlike the other setters, this one only assigns when Equals reports a different object,
		/// so setting the same Mitarbeiter again leaves the holder untouched.
		/// </summary>
		public Mitarbeiter Mitarbeiter
		{
			get => v_Mitarbeiter._Value;
			set
            {
				if (!Equals(v_Mitarbeiter._Value, value))
				v_Mitarbeiter._Value = value;
			}
		}

		public ReferenceByIdValue<Mitarbeiter> v_Mitarbeiter { get; }

		public DateTime? GültigVon
		{
			get => v_GültigVon._Value;
			set => v_GültigVon._Value = value;
		}

		public DateValue v_GültigVon { get; }

		public DateTime? GültigBis
		{
			get => v_GültigBis._Value;
			set => v_GültigBis._Value = value;
		}

		public DateValue v_GültigBis { get; }

		/// <summary>
		/// Read-only lazy list: the first read queries children whose "Arbeitszeitmodell" column
		/// equals this Id using DbSettings, and later reads reuse the cached result.
		/// </summary>
		public IList<Wochentagssollarbeitsstunde> Wochentagssollarbeitsstunden
		{
			get => wochentagssollarbeitsstunden ?? (wochentagssollarbeitsstunden = ObjectsByValue<Wochentagssollarbeitsstunde>("Arbeitszeitmodell", Id, DbSettings));
		}

		public decimal? Wochensollarbeitsstunden
		{
			get => v_Wochensollarbeitsstunden._Value;
			set => v_Wochensollarbeitsstunden._Value = value;
		}

		public RealValue v_Wochensollarbeitsstunden { get; }

		public int? Standardjahresurlaubsanspruch
		{
			get => v_Standardjahresurlaubsanspruch._Value;
			set => v_Standardjahresurlaubsanspruch._Value = value;
		}

		public IntegerValue v_Standardjahresurlaubsanspruch { get; }

		public int? AnzahlArbeitstage
		{
			get => v_AnzahlArbeitstage._Value;
			set => v_AnzahlArbeitstage._Value = value;
		}

		public IntegerValue v_AnzahlArbeitstage { get; }

		public decimal? VertraglicherJahresurlaubsanspruch
		{
			get => v_VertraglicherJahresurlaubsanspruch._Value;
			set => v_VertraglicherJahresurlaubsanspruch._Value = value;
		}

		public RealValue v_VertraglicherJahresurlaubsanspruch { get; }

		#endregion


		#region Update & Refresh


		/// <summary>
		/// Marking this object amended also marks the referenced Mitarbeiter, if there is one.
		/// </summary>
		public override void OnAmended()
		{
			base.OnAmended();
			Mitarbeiter?.OnAmended();
		}


		/// <summary>
		/// True as soon as the base or any one value holder reports a change; checks stop at the
		/// first hit.
		/// </summary>
		public override bool IsAmended()
		{
			if (base.IsAmended()) return true;
			if (v_Mitarbeiter.IsAmended()) return true;
			if (v_GültigVon.IsAmended()) return true;
			if (v_GültigBis.IsAmended()) return true;
			if (v_Wochensollarbeitsstunden.IsAmended()) return true;
			if (v_Standardjahresurlaubsanspruch.IsAmended()) return true;
			if (v_AnzahlArbeitstage.IsAmended()) return true;
			if (v_VertraglicherJahresurlaubsanspruch.IsAmended()) return true;
			return false;
		}
		
		public override void ReinitValues()
		{
			base.ReinitValues();
			v_Mitarbeiter.Reinit();
			v_GültigVon.Reinit();
			v_GültigBis.Reinit();
			v_Wochensollarbeitsstunden.Reinit();
			v_Standardjahresurlaubsanspruch.Reinit();
			v_AnzahlArbeitstage.Reinit();
			v_VertraglicherJahresurlaubsanspruch.Reinit();
		}

        public override void ResetTransientValues()
        {
            base.ResetTransientValues();
        }

        protected override void WriteSingleValueCompositions()
		{
			base.WriteSingleValueCompositions();
		}

		/// <summary>
		/// Deleting this object also deletes every child row after the base deletion step; a null
		/// list is skipped.
		/// </summary>
		protected override void DeleteCompositions()
        {
            base.DeleteCompositions();
			if (Wochentagssollarbeitsstunden != null)
				foreach (var cmp in Wochentagssollarbeitsstunden)
				{
					cmp.DeleteInDatabase();
				}
        }

		
		/// <summary>
		/// Drops the cached child list so it is re-queried on next access and refreshes the
		/// referenced Mitarbeiter.
		/// </summary>
		protected override void RefreshDynamicValues()
		{
			base.RefreshDynamicValues();
			wochentagssollarbeitsstunden = null;
			Mitarbeiter?.Refresh();
		}

		/// <summary>
		/// Only keys present in the dictionary are applied; a missing key leaves that holder as it
		/// was. Example: a dictionary holding just "GültigBis" changes GültigBis and nothing else.
		/// </summary>
		protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
		{
			base.UpdateObjectFromPersistentValues(value);
			if (value.ContainsKey("Mitarbeiter")) v_Mitarbeiter.AssignValueQuietly(value["Mitarbeiter"], "Mitarbeiter");
			if (value.ContainsKey("GültigVon")) v_GültigVon.AssignValueQuietly(value["GültigVon"], "GültigVon");
			if (value.ContainsKey("GültigBis")) v_GültigBis.AssignValueQuietly(value["GültigBis"], "GültigBis");
			if (value.ContainsKey("Wochensollarbeitsstunden")) v_Wochensollarbeitsstunden.AssignValueQuietly(value["Wochensollarbeitsstunden"], "Wochensollarbeitsstunden");
			if (value.ContainsKey("Standardjahresurlaubsanspruch")) v_Standardjahresurlaubsanspruch.AssignValueQuietly(value["Standardjahresurlaubsanspruch"], "Standardjahresurlaubsanspruch");
			if (value.ContainsKey("AnzahlArbeitstage")) v_AnzahlArbeitstage.AssignValueQuietly(value["AnzahlArbeitstage"], "AnzahlArbeitstage");
			if (value.ContainsKey("VertraglicherJahresurlaubsanspruch")) v_VertraglicherJahresurlaubsanspruch.AssignValueQuietly(value["VertraglicherJahresurlaubsanspruch"], "VertraglicherJahresurlaubsanspruch");
			
			

		}

		/// <summary>
		/// Column names are appended after the base's; they must stay in step with the parameter
		/// names added in AddUpdateCommandParameters.
		/// </summary>
		protected override void AddUpdateAssignments(List<string> assignments)
		{
			base.AddUpdateAssignments(assignments);
			AddUpdateAssignment(assignments, "Mitarbeiter");
			AddUpdateAssignment(assignments, "GültigVon");
			AddUpdateAssignment(assignments, "GültigBis");
			AddUpdateAssignment(assignments, "Wochensollarbeitsstunden");
			AddUpdateAssignment(assignments, "Standardjahresurlaubsanspruch");
			AddUpdateAssignment(assignments, "AnzahlArbeitstage");
			AddUpdateAssignment(assignments, "VertraglicherJahresurlaubsanspruch");
			
		}

		protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
		{
			base.AddUpdateCommandParameters(parameters);
			// The reference column receives the holder's Id rather than the Mitarbeiter object
			// itself.
			AddDbParameter(parameters, "Mitarbeiter", v_Mitarbeiter.Id);
			AddDbParameter(parameters, "GültigVon", GültigVon);
			AddDbParameter(parameters, "GültigBis", GültigBis);
			AddDbParameter(parameters, "Wochensollarbeitsstunden", Wochensollarbeitsstunden);
			AddDbParameter(parameters, "Standardjahresurlaubsanspruch", Standardjahresurlaubsanspruch);
			AddDbParameter(parameters, "AnzahlArbeitstage", AnzahlArbeitstage);
			AddDbParameter(parameters, "VertraglicherJahresurlaubsanspruch", VertraglicherJahresurlaubsanspruch);
		}

		#endregion

	#region Import


	/// <summary>
	/// Applies child elements by name; names not listed are ignored, and CreatedOn and UpdatedOn
	/// are skipped on purpose so import keeps the local timestamps. Quiet mode is switched off in
	/// finally even when parsing throws.
	/// </summary>
	public override void UpdateFromXml(XmlNode node)
	{
		base.UpdateFromXml(node);
		try{
		StartQuietMode();
		foreach (XmlNode childNode in node.ChildNodes)
		{
			var text = childNode.InnerText;
			var loidString = childNode.Attributes?["Loid"]?.Value;
			switch (childNode.Name)
			{
				case "Loid":
					// An empty element clears Loid; malformed text makes the Guid constructor
					// throw. The object is written right away with the new Loid.
					Loid = string.IsNullOrEmpty(text) ? null : new Guid(text);
					UpdateObjectInDatabase();
					break;
				case "CreatedOn": break;
				case "UpdatedOn": break;
				case "Mitarbeiter":
					// Lookup first by the element's Loid attribute, then by "Anzeige" equal to the
					// element text; with a missing or empty Loid attribute the reference becomes
					// null even if text is present, and a malformed attribute makes Guid.Parse
					// throw.
					Mitarbeiter = !string.IsNullOrEmpty(loidString) ? ObjectByValue<Mitarbeiter>("Loid", Guid.Parse(loidString)) ?? ObjectByValue<Mitarbeiter>("Anzeige", text) : null;
					break;
				case "GültigVon":
					// Dates are parsed with the invariant culture; empty text means null.
					GültigVon = string.IsNullOrEmpty(text) ? null : DateTime.Parse(text, CultureInfo.InvariantCulture);
					break;
				case "GültigBis":
					GültigBis = string.IsNullOrEmpty(text) ? null : DateTime.Parse(text, CultureInfo.InvariantCulture);
					break;
				// Synchronises the child list with the XML: this object is written first, existing
				// children are collected, each XML child is matched by its Loid or newly created,
				// updated and written, and every unmatched old child is deleted. Example: stored A
				// and B, XML lists B and C, so B is updated, C is created and A is deleted. A
				// child element without Loid makes Guid.Parse throw.
				case "Wochentagssollarbeitsstunden":
					UpdateObjectInDatabase();
					var oldCompWochentagssollarbeitsstunde = Wochentagssollarbeitsstunden.Cast<Charis.Objects.Abstract.Object>().ToList();
					foreach (XmlNode compWochentagssollarbeitsstunde in childNode.ChildNodes)
					{
						var compWochentagssollarbeitsstundeLoid = compWochentagssollarbeitsstunde.GetChildNodeValue("Loid");
						var compWochentagssollarbeitsstundeAsString = compWochentagssollarbeitsstunde.GetChildNodeValue("AsString");
						var newCompWochentagssollarbeitsstunde = CompositionByValue<Wochentagssollarbeitsstunde>("Arbeitszeitmodell","Loid", Guid.Parse(compWochentagssollarbeitsstundeLoid)) ?? NewComposition<Wochentagssollarbeitsstunde>("Arbeitszeitmodell");
						// Removing the matched child from the old list is what saves it from the
						// deletion loop below; a newly created child is simply not in the list.
						oldCompWochentagssollarbeitsstunde.Remove(newCompWochentagssollarbeitsstunde);
						newCompWochentagssollarbeitsstunde.UpdateFromXml(compWochentagssollarbeitsstunde);
						newCompWochentagssollarbeitsstunde.Arbeitszeitmodell = this as Arbeitszeitmodell;
						newCompWochentagssollarbeitsstunde.UpdateObjectInDatabase();
					}
					foreach (var obsoleteObject in oldCompWochentagssollarbeitsstunde)
					{
						obsoleteObject.DeleteInDatabase();
					}
					break;
				case "Wochensollarbeitsstunden":
					// Numbers are parsed with the invariant culture, so the decimal separator must
					// be a dot; empty text means null.
					Wochensollarbeitsstunden = string.IsNullOrEmpty(text) ? null : decimal.Parse(text, CultureInfo.InvariantCulture);
					break;
				case "Standardjahresurlaubsanspruch":
					Standardjahresurlaubsanspruch = string.IsNullOrEmpty(text) ? null : int.Parse(text, CultureInfo.InvariantCulture);
					break;
				case "AnzahlArbeitstage":
					AnzahlArbeitstage = string.IsNullOrEmpty(text) ? null : int.Parse(text, CultureInfo.InvariantCulture);
					break;
				case "VertraglicherJahresurlaubsanspruch":
					VertraglicherJahresurlaubsanspruch = string.IsNullOrEmpty(text) ? null : decimal.Parse(text, CultureInfo.InvariantCulture);
					break;
					
			}
		};
		}
		finally 
        {
            StopQuietMode();
        };
	}

	#endregion
	
	#region Export

	/// <summary>
	/// Elements are written in a fixed order after the base's; the children are passed as base-type
	/// objects, or null when the list is null.
	/// </summary>
	public override void WriteXml(XmlWriter writer)
	{
		base.WriteXml(writer);
		writer.WriteElement("Mitarbeiter", Mitarbeiter);
		writer.WriteElement("GültigVon", GültigVon);
		writer.WriteElement("GültigBis", GültigBis);
		writer.IncludeElement("Wochentagssollarbeitsstunden", Wochentagssollarbeitsstunden?.Select(x=>(Charis.Objects.Abstract.Object)x).ToArray());
		writer.WriteElement("Wochensollarbeitsstunden", Wochensollarbeitsstunden);
		writer.WriteElement("Standardjahresurlaubsanspruch", Standardjahresurlaubsanspruch);
		writer.WriteElement("AnzahlArbeitstage", AnzahlArbeitstage);
		writer.WriteElement("VertraglicherJahresurlaubsanspruch", VertraglicherJahresurlaubsanspruch);
		
	}

	#endregion
	#region DataObject

		/// <summary>
		/// References are flattened to Loids: the Mitarbeiter becomes its Loid and children without
		/// a Loid are left out of the child list.
		/// </summary>
		public DataObjects.Arbeitszeitmodell ToDataObject()
		{
			var dataObject = new DataObjects.Arbeitszeitmodell
			{
				Id = Id,
				Loid = Loid,
				CreatedOn = CreatedOn,
				UpdatedOn = UpdatedOn,
				SortKey = SortKey
			};
			dataObject.Mitarbeiter = Mitarbeiter?.Loid;
			dataObject.GültigVon = GültigVon;
			dataObject.GültigBis = GültigBis;
			dataObject.Wochentagssollarbeitsstunden = Wochentagssollarbeitsstunden?.Where(x=>x.Loid != null).Select(x=>x.Loid.Value).ToList();
			dataObject.Wochensollarbeitsstunden = Wochensollarbeitsstunden;
			dataObject.Standardjahresurlaubsanspruch = Standardjahresurlaubsanspruch;
			dataObject.AnzahlArbeitstage = AnzahlArbeitstage;
			dataObject.VertraglicherJahresurlaubsanspruch = VertraglicherJahresurlaubsanspruch;
			return dataObject;
		}

		/// <summary>
		/// Id and SortKey are not taken from the data object and the child list is not touched; the
		/// Mitarbeiter is resolved from its Loid.
		/// </summary>
		public void UpdateFromDataObject(DataObjects.Arbeitszeitmodell from)
		{
			Loid = from.Loid;
			CreatedOn = from.CreatedOn;
			UpdatedOn = from.UpdatedOn;
			Mitarbeiter = ObjectByLoid<Mitarbeiter>(from.Mitarbeiter);
			GültigVon = from.GültigVon;
			GültigBis = from.GültigBis;
			Wochensollarbeitsstunden = from.Wochensollarbeitsstunden;
			Standardjahresurlaubsanspruch = from.Standardjahresurlaubsanspruch;
			AnzahlArbeitstage = from.AnzahlArbeitstage;
			VertraglicherJahresurlaubsanspruch = from.VertraglicherJahresurlaubsanspruch;
		}

		#endregion

        #region Persistenz

		public static readonly string TableName = "Arbeitszeitmodell";
		public override string EntityName => TableName;


		/// <summary>
		/// Same column list as AllColumnNames here; GetColumnNamesAsString builds select lists from
		/// this one.
		/// </summary>
		public static readonly string[] ColumnNames =
		{
			"Id",
			"Loid",
			"CreatedOn",
			"UpdatedOn",
			"SortKey",
			"Mitarbeiter",
			"GültigVon",
			"GültigBis",
			"Wochensollarbeitsstunden",
			"Standardjahresurlaubsanspruch",
			"AnzahlArbeitstage",
			"VertraglicherJahresurlaubsanspruch"
		};


		public static readonly string[] AllColumnNames =
		{
			"Id",
			"Loid",
			"CreatedOn",
			"UpdatedOn",
			"SortKey",
			"Mitarbeiter",
			"GültigVon",
			"GültigBis",
			"Wochensollarbeitsstunden",
			"Standardjahresurlaubsanspruch",
			"AnzahlArbeitstage",
			"VertraglicherJahresurlaubsanspruch"
		};

		/// <summary>
		/// Attributes held as owned child objects rather than as columns of this table.
		/// </summary>
		public static readonly string[] CompositionPropertyNames =
		{
			"Wochentagssollarbeitsstunden"
		};



		public static Arbeitszeitmodell NewObject() => NewObject<Arbeitszeitmodell>();

		/// <summary>
		/// Example: prefix "x" yields "x.[Id]", "x.[Loid]" and so on for each column, joined by
		/// commas.
		/// </summary>
		public static string GetColumnNamesAsString(string prefix) => ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
		
		public static readonly string IdentifyingAttributeName = "";

		/// <summary>
		/// Without an inverse attribute name all objects are used; otherwise those whose named
		/// column equals the target's Id, where the target Id is null if the target is not an
		/// Object. Objects without Id are skipped, and each key is the object's text plus its
		/// technical Id string.
		/// </summary>
		public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
			{
			var targetId = (inverseAttributeTarget as Charis.Objects.Abstract.Object)?.Id;
			return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue<Arbeitszeitmodell>(inverseAttributeName, targetId))
			.Where(x => x.Id != null)
			.ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id ?? 0);
			}


		public static IList<Arbeitszeitmodell> AllObjects(DatabaseSettings settings = null) => AllObjects<Arbeitszeitmodell>(settings);

		/// <summary>
		/// Returns at most 10 rows, ordered by UpdatedOn and then Id. The caller's joins and
		/// conditions are spliced in as raw SQL text after "1=1", so additionalConditions must
		/// begin with a connector such as "and".
		/// </summary>
		public static IList<Arbeitszeitmodell> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId) => ObjectsUsingSql<Arbeitszeitmodell>($@"
select top 10
    {GetColumnNamesAsString("x")} 
from 
    {TableName} x
    {additionalJoins}
where
    1=1
    {additionalConditions}
    {GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}
order by
    x.UpdatedOn asc,
    x.Id asc");

		public static Arbeitszeitmodell ObjectById(int? id, DatabaseSettings settings = null) => ObjectById<Arbeitszeitmodell>(id, settings);

		public static Arbeitszeitmodell ObjectByLoid(Guid? loid, DatabaseSettings settings = null) => ObjectByLoid<Arbeitszeitmodell>(loid, settings);

		public static Arbeitszeitmodell OwnObject() => OwnObject<Arbeitszeitmodell>();

		public static IList<Arbeitszeitmodell> ObjectsUsingSql(string sql, DatabaseSettings settings = null) => ObjectsUsingSql<Arbeitszeitmodell>(sql, settings);

		public static IList<Arbeitszeitmodell> ObjectsByValue(string columnName, bool? value) => ObjectsByValue<Arbeitszeitmodell>(columnName, value);

		public static IList<Arbeitszeitmodell> ObjectsByValue(string columnName, Guid? value) => ObjectsByValue<Arbeitszeitmodell>(columnName, value);

		public static IList<Arbeitszeitmodell> ObjectsByValue(string columnName, DateTime? value) => ObjectsByValue<Arbeitszeitmodell>(columnName, value);

		public static IList<Arbeitszeitmodell> ObjectsByValue(string columnName, int? value) => ObjectsByValue<Arbeitszeitmodell>(columnName, value);

		public static IList<Arbeitszeitmodell> ObjectsByValue(string columnName, decimal? value) => ObjectsByValue<Arbeitszeitmodell>(columnName, value);

		public static IList<Arbeitszeitmodell> ObjectsByValue(string columnName, string value) => ObjectsByValue<Arbeitszeitmodell>(columnName, value);

		/// <summary>
		/// A non-string value becomes null through the "as string" cast.
		/// </summary>
		public static string BuildSelectStatementUsingLike(string columnName, object value) => BuildSelectStatement(typeof(Arbeitszeitmodell), new LikeCondition(columnName, value as string));

		public static string BuildSelectStatement(string columnName, object value) => BuildSelectStatement(typeof(Arbeitszeitmodell), new EqualCondition(new EqualColumn(columnName), value));

		public static string BuildSelectStatement(SqlCondition condition) => BuildSelectStatement(typeof(Arbeitszeitmodell), condition, (OrderByColumn)null);

		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns) => BuildSelectStatement(typeof(Arbeitszeitmodell), condition, orderByColumns);

		/// <summary>
		/// A single ordering column is wrapped in a one-element array; null is passed on as null.
		/// </summary>
		public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name) => BuildSelectStatement(typeof(Arbeitszeitmodell), condition, orderByColumns == null ? null : new[] { orderByColumns }, name);

		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn>? orderByColumns) => BuildSelectStatement(typeof(Arbeitszeitmodell), condition, orderByColumns);

		public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn>? orderByColumns, string tableNameInSql) => BuildSelectStatement(typeof(Arbeitszeitmodell), condition, orderByColumns, tableNameInSql);

		#endregion
	}
}
