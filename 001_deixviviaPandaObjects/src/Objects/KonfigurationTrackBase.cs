using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects
{
   /// <summary>
   /// Project: Panda.Objects
   /// Class:  KonfigurationTrackBase
   /// Objekt für den sich aus einem Arbeitstakt ergebenden Kostentakt (im Auftrag Konfigurationsleiste)
   /// 
   /// Dieser Programmcode wurde mit Hilfe des Charis-Codegenerators erzeugt.
   /// </summary>
   public abstract class KonfigurationTrackBase : Object
   {
    public static readonly string TableName = "KonfigurationTrack";

    public static readonly string[] ColumnNames = new [] {
        "Id","Loid","CreatedOn","UpdatedOn","SortKey","StundensatzInEUR"
    };

    public static readonly string[] AllColumnNames = new [] {
        "Id","Loid","CreatedOn","UpdatedOn","SortKey","StundensatzInEUR"
    };

    public static readonly string[] CompositionPropertyNames = new string[] {
        
    };

    public static readonly string IdentifyingAttributeName = "";

      protected IList<Mitarbeiter> möglicheMitarbeiter;

      protected IList<Mitarbeiterverweis> aktiveMitarbeiter;

      public override string DbTableName => TableName;

      /// <summary>
      /// Maps an attribute name to a new element of the matching type. Any name that is not
      /// recognised returns null.
      /// </summary>
      public override Object AddObjectFor(string attributeName)
      {
         switch (attributeName)
         {
         case "MöglicheMitarbeiter":
            return NewObject<Mitarbeiter>();
         case "AktiveMitarbeiter":
            return NewObject<Mitarbeiterverweis>();
         }

         return null;
      }

      public int GetCompositionObjectsCount() {
         return 1;
      }

      public virtual void DeepCopyFrom(KonfigurationTrack source, ProgressObserver progressObserver = null) 
      {
         progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
         base.DeepCopyFrom(source);  
         // Quiet mode wraps the assignment, and the finally block ensures it is switched off again
         // even if the copy throws.
         this.StartQuietMode();
         try
         {
            // Only StundensatzInEUR is copied here. The two staff lists are not copied; they are
            // rebuilt on demand. A null source copies a null rate, but base.DeepCopyFrom above is
            // still called with that null source.
            StundensatzInEUR = source?.StundensatzInEUR;
         }
      finally
         {
            this.StopQuietMode();
         }
      }

      public override void DeepLoad()
      {
         var startTime = System.DateTime.Now;
         base.DeepLoad();
         this.StartQuietMode();
         try
         {
            // Reading each property forces its value to load now, inside quiet mode, so that a
            // deep-loaded object needs no later lazy reads.
            _ = Id;
            _ = Loid;
            _ = CreatedOn;
            _ = UpdatedOn;
            _ = SortKey;
            _ = StundensatzInEUR;
         }
         finally
         {
            this.StopQuietMode();
            Log.LogDuration(MethodBase.GetCurrentMethod(), startTime, ToString());
         }
      }

      protected KonfigurationTrackBase()
      {
         // The value wrapper has to exist before any get or set of StundensatzInEUR, because both
         // accessors use it directly.
         v_StundensatzInEUR = new RealValue(this, nameof(StundensatzInEUR));
      }

      public decimal? StundensatzInEUR { 
         get { return v_StundensatzInEUR._Value; }
         set { v_StundensatzInEUR._Value = value; }
      }

      public RealValue v_StundensatzInEUR { get; }

      /// <summary>
      /// Loaded lazily through the subclass's GetMöglicheMitarbeiter. A null result is not cached,
      /// so that call runs again on every access.
      /// </summary>
      public IList<Mitarbeiter> MöglicheMitarbeiter => möglicheMitarbeiter ?? (möglicheMitarbeiter = GetMöglicheMitarbeiter());

      /// <summary>
      /// Loaded lazily on first access and cached until RefreshDynamicValues runs. The list holds
      /// every Mitarbeiterverweis for DbSettings and is not narrowed to this object.
      /// </summary>
      public IList<Mitarbeiterverweis> AktiveMitarbeiter => aktiveMitarbeiter ?? (aktiveMitarbeiter = MitarbeiterverweisBase.AllObjects(DbSettings));

      /// <summary>
      /// Abstrakte Methode GetMöglicheMitarbeiter
      /// </summary>
      public abstract IList<Mitarbeiter> GetMöglicheMitarbeiter();

      public override void OnAmended()
      {
         base.OnAmended();
      }

      public override bool IsAmended()
      {
         if (base.IsAmended()) 
            return true;
         // The rate is the only value at this level that can make the object amended; the staff
         // lists are never checked here.
         if (v_StundensatzInEUR.IsAmended())
            return true;
         return false;
      }

      public override void ReinitValues()
      {
         base.ReinitValues();
         v_StundensatzInEUR.Reinit();
      }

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

      protected override void RefreshDynamicValues()
      {
         base.RefreshDynamicValues();
         // Clears both cached lists so that the next access to MöglicheMitarbeiter or
         // AktiveMitarbeiter fetches them again instead of returning stale contents.
         möglicheMitarbeiter = null;
         aktiveMitarbeiter = null;
      }

      protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
      {
         base.UpdateObjectFromPersistentValues(value);
         // The value is applied only when the column is present in the row, so a partial row
         // leaves the current rate untouched. It is assigned quietly, which prevents the object
         // from being flagged as changed on load.
         if (value.ContainsKey("StundensatzInEUR"))
            v_StundensatzInEUR.AssignValueQuietly(value["StundensatzInEUR"], "StundensatzInEUR");
      }

      protected override void AddUpdateAssignments(List<string> assignments)
      {
         base.AddUpdateAssignments(assignments);
         AddUpdateAssignment(assignments, "StundensatzInEUR");
      }

      protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
      {
         base.AddUpdateCommandParameters(parameters);
         // The parameter name must match the column name "StundensatzInEUR" used in
         // AddUpdateAssignments above, so that the update statement binds correctly.
         AddDbParameter(parameters, nameof(StundensatzInEUR), StundensatzInEUR);
      }

      public override void UpdateFromXml(System.Xml.XmlNode node)
      {
         base.UpdateFromXml(node);
         this.StartQuietMode();
         try
         {
            foreach (var child in node.ChildNodes)
            {
               var childname = (child as XmlNode).Name;
               var value = (child as XmlNode).InnerText;
               switch (childname)
               {
               case "Loid":
                   // An empty Loid element clears the Loid. Any other text must parse as a Guid or
                   // the constructor throws, leaving the values set so far in place.
                   Loid = string.IsNullOrEmpty(value)       ? (System.Guid?)null          : new System.Guid(value);
                  // The object is written to the database as soon as the Loid element is read,
                  // before any later sibling elements are applied. A StundensatzInEUR element that
                  // comes after Loid is therefore not part of this write.
                  UpdateObjectInDatabase();
                  break;
               case "StundensatzInEUR":
                  // The invariant culture is used, so a decimal point is always expected: "12.50"
                  // is read as 12.5, while "12,50" throws instead of being read with a comma
                  // separator. An empty element gives null.
                  StundensatzInEUR = string.IsNullOrEmpty(value) ? (System.Decimal?)null       : decimal.Parse(value, CultureInfo.InvariantCulture);
                  break;
               }
            }
         }
         finally
         {
            this.StopQuietMode();
         }
      }

      public override void WriteXml(System.Xml.XmlWriter writer)
      {
         base.WriteXml(writer);         
         writer.WriteElement("StundensatzInEUR", StundensatzInEUR);
         writer.WriteElement("MöglicheMitarbeiter", MöglicheMitarbeiter?.Select(x => (Object)x).ToArray());
         writer.WriteElement("AktiveMitarbeiter", AktiveMitarbeiter?.Select(x => (Object)x).ToArray());
      }

      public DataObjects.KonfigurationTrack ToDataObject()
      {
      	return new DataObjects.KonfigurationTrack
      	{
      		      Id = Id,
      Loid = Loid,
      CreatedOn = CreatedOn,
      UpdatedOn = UpdatedOn,
      SortKey = SortKey,
      		StundensatzInEUR = StundensatzInEUR,
      		      MöglicheMitarbeiter = MöglicheMitarbeiter?.Where(x => x.Loid != null).Select(x => x.Loid.Value).ToList(),
      AktiveMitarbeiter = AktiveMitarbeiter?.Where(x => x.Loid != null).Select(x => x.Loid.Value).ToList(),
      	};
      }

   public void UpdateFromDataObject(DataObjects.KonfigurationTrack from)
   {
        // Id and SortKey are not taken from the transfer object, so the local identity and
        // ordering stay as they are. from must not be null.
        Loid             = from.Loid;
 CreatedOn        = from.CreatedOn;
 UpdatedOn        = from.UpdatedOn;
      StundensatzInEUR = from.StundensatzInEUR;
   }

      public override string EntityName => "Konfiguration Track";

      public static string GetColumnNamesAsString(string prefix)
      {
         // Each column is bracketed and prefixed with the alias. For example, with prefix "x" the
         // result starts "x.[Id],x.[Loid]". The exact separator depends on ToCommaSeparatedString.
         return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
      }

      /// <summary>
      /// Erzeugt ein neues KonfigurationTrack
      /// </summary>
      /// <returns>Das neue KonfigurationTrack</returns>
      public static KonfigurationTrack NewObject()
      {
         return NewObject<KonfigurationTrack>();
      }

      public static IDictionary<string,int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null) 
      {
         var inverseAttributeTargetid = (inverseAttributeTarget as Object)?.Id;
         // Keys combine the display text with the technical Id, so that two objects with the same
         // ToString still get distinct keys. Objects without an Id are left out. If
         // inverseAttributeName is empty, all objects are included; otherwise only those whose
         // column holds the target's Id are included.
         return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects<KonfigurationTrack>() : ObjectsByValue<KonfigurationTrack>(inverseAttributeName, inverseAttributeTargetid)).Where(x => x.Id != null).ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id ?? 0);
      }

      /// <summary>
      /// Erzeugt die Menge aller KonfigurationTracks
      /// </summary>
      /// <returns>Die Menge aller KonfigurationTracks</returns>
      public static IList<KonfigurationTrack> AllObjects(DatabaseSettings settings = null)
      {
         return AllObjects<KonfigurationTrack>(settings);
      }

      /// <summary>
      /// Erzeugt die von Loid aller KonfigurationTracks, upTo angegebenen Zeitstempel
      /// </summary>
      /// <returns>Die von Loid aller KonfigurationTracks, upTo angegebenen Zeitstempel</returns>
      public static IList<KonfigurationTrack> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
      {
         // Returns at most 10 rows, ordered by UpdatedOn then Id, so callers page through by
         // passing the last row's UpdatedOn and Id as knownUpTo and knownUpToId. The Id tie-break
         // keeps rows that share a timestamp from being skipped or repeated between pages.
         // additionalJoins and additionalConditions are pasted into the SQL text as given;
         // conditions must begin with "and" because they follow "1=1".
         return ObjectsUsingSql<KonfigurationTrack>($"select top 10\r\n    {GetColumnNamesAsString("x")} \r\nfrom \r\n    {TableName} x\r\n    {additionalJoins}\r\nwhere\r\n    1=1\r\n    {additionalConditions}\r\n    {GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}\r\norder by\r\n    x.UpdatedOn asc,\r\n    x.Id asc");
      }

      /// <summary>
      /// Erzeugt das KonfigurationTrack mit der angegebenen Id
      /// </summary>
      /// <param name="id">Id des gesuchten KonfigurationTracks</param>
      /// <returns>Das gefundene KonfigurationTrack</returns>
      public static KonfigurationTrack ObjectById(int? id, DatabaseSettings settings = null)
      {
         return ObjectById<KonfigurationTrack>(id, settings);  
      }

      /// <summary>
      /// Erzeugt das KonfigurationTrack mit der angegebenen Loid
      /// </summary>
      /// <param name="loid">Loid des gesuchten KonfigurationTracks</param>
      /// <returns>Das gefundene KonfigurationTrack</returns>
      public static KonfigurationTrack ObjectByLoid(System.Guid? loid, DatabaseSettings settings = null)
      {
         return ObjectByLoid<KonfigurationTrack>(loid, settings);  
      }

      /// <summary>
      /// Erzeugt ein leeres KonfigurationTrack
      /// </summary>
      /// <returns>Das gefundene KonfigurationTrack</returns>
      public static KonfigurationTrack OwnObject()
      {
         return OwnObject<KonfigurationTrack>();
      }

      /// <summary>
      /// Erzeugt die Menge aller KonfigurationTracks mit dem angegebenen Wert.
      /// </summary>
      /// <param name="columnName">die Spalte, deren Wert gesucht wird</param>
      /// <param name="value">der Wert, auf den geprüft wird</param>
      /// <returns>Liste der gefundenen KonfigurationTracks</returns>
      public static IList<KonfigurationTrack> ObjectsByValue(string columnName, System.Boolean? value)
      {
         return ObjectsByValue<KonfigurationTrack>(columnName, value);
      }

      /// <summary>
      /// Erzeugt die Menge aller KonfigurationTracks mit dem angegebenen Wert.
      /// </summary>
      /// <param name="columnName">die Spalte, deren Wert gesucht wird</param>
      /// <param name="value">der Wert, auf den geprüft wird</param>
      /// <returns>Liste der gefundenen KonfigurationTracks</returns>
      public static IList<KonfigurationTrack> ObjectsByValue(string columnName, System.Guid? value)
      {
         return ObjectsByValue<KonfigurationTrack>(columnName, value);
      }

      /// <summary>
      /// Erzeugt die Menge aller KonfigurationTracks mit dem angegebenen Wert.
      /// </summary>
      /// <param name="columnName">die Spalte, deren Wert gesucht wird</param>
      /// <param name="value">der Wert, auf den geprüft wird</param>
      /// <returns>Liste der gefundenen KonfigurationTracks</returns>
      public static IList<KonfigurationTrack> ObjectsByValue(string columnName, System.DateTime? value)
      {
         return ObjectsByValue<KonfigurationTrack>(columnName, value);
      }

      /// <summary>
      /// Erzeugt die Menge aller KonfigurationTracks mit dem angegebenen Wert.
      /// </summary>
      /// <param name="columnName">die Spalte, deren Wert gesucht wird</param>
      /// <param name="value">der Wert, auf den geprüft wird</param>
      /// <returns>Liste der gefundenen KonfigurationTracks</returns>
      public static IList<KonfigurationTrack> ObjectsByValue(string columnName, System.Int32? value)
      {
         return ObjectsByValue<KonfigurationTrack>(columnName, value);
      }

      /// <summary>
      /// Erzeugt die Menge aller KonfigurationTracks mit dem angegebenen Wert.
      /// </summary>
      /// <param name="columnName">die Spalte, deren Wert gesucht wird</param>
      /// <param name="value">der Wert, auf den geprüft wird</param>
      /// <returns>Liste der gefundenen KonfigurationTracks</returns>
      public static IList<KonfigurationTrack> ObjectsByValue(string columnName, System.Decimal? value)
      {
         return ObjectsByValue<KonfigurationTrack>(columnName, value);
      }

      /// <summary>
      /// Erzeugt die Menge aller KonfigurationTracks mit dem angegebenen Wert.
      /// </summary>
      /// <param name="columnName">die Spalte, deren Wert gesucht wird</param>
      /// <param name="value">der Wert, auf den geprüft wird</param>
      /// <returns>Liste der gefundenen KonfigurationTracks</returns>
      public static IList<KonfigurationTrack> ObjectsByValue(string columnName, System.String value)
      {
         return ObjectsByValue<KonfigurationTrack>(columnName, value);
      }

      /// <summary>
      /// Erzeugt die Menge aller KonfigurationTracks für die angegebene SQL-Kondition.
      /// </summary>
      /// <param name="sql">die SQL-Selektion, die den gewünschten where-Teil enthält</param>
      /// <returns>Liste der gefundenen KonfigurationTracks</returns>
      public static IList<KonfigurationTrack> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
      {
         return ObjectsUsingSql<KonfigurationTrack>(sql, settings);
      }

      public static string BuildSelectStatementUsingLike(string columnName, object value)
      {
         // A value that is not a string is passed on as null.
         return BuildSelectStatement(typeof(KonfigurationTrack), new LikeCondition(columnName, value as string), false);
      }

      public static string BuildSelectStatement(string columnName, object value)
      {
         return BuildSelectStatement(typeof(KonfigurationTrack), new EqualCondition(new EqualColumn(columnName), value), false);
      }

      public static string BuildSelectStatement(SqlCondition condition)
      {
         return BuildSelectStatement(typeof(KonfigurationTrack), condition, default(OrderByColumn), false);
      }

      public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
      {
         return BuildSelectStatement(typeof(KonfigurationTrack), condition, orderByColumns, null, false);
      }

      public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
      {
         // A single order column is wrapped in an array, and a null order column stays null, which
         // means no ordering.
         return BuildSelectStatement(typeof(KonfigurationTrack), condition, orderByColumns == null ? null : new OrderByColumn[] { orderByColumns }, name, false);
      }

      public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
      {
         return BuildSelectStatement(typeof(KonfigurationTrack), condition, orderByColumns, null, false);
      }

      public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
      {
         return BuildSelectStatement(typeof(KonfigurationTrack), condition, orderByColumns, tableNameInSql, false);
      }
   }
}
