//=====================================================================================================================
//
//	This file has been CALC / id:de.ixvivia.Charis.Calc.CSharp / rmId:de.ixvivia.Panda.Modeling/mmId:.The.Modell
//		Do not modify this file!
//		Modifications will be silently overwritten!
//
//=====================================================================================================================

#nullable enable

#region ========================================== Using  ==============================================================

using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml;

using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;

using de.ixvivia.Panda.Objects;
using de.ixvivia.Panda.Objects.DataObjects;
using de.ixvivia.Panda.Objects.Objects;

#endregion =============================== CLASS AbwesenheitsartBase ===============================

namespace  de.ixvivia.Panda.Objects.Objects
{

public abstract class AbwesenheitsartBase
	: de.ixvivia.Charis.Objects.Abstract.Object
{
	#region === Informative data

	public override string DbTableName { get { return TableName; } }

	public override string ToString()
	{
		// Bezeichnung serves as the display text, and the key in KeyIdMap is built from it. The
		// base text is used only when no Bezeichnung is set.
		if (Bezeichnung != null) return Bezeichnung.ToString()!;

		return base.ToString();
	}

	public int GetCompositionObjectsCount()
	{
		// This entity has no compositions, so the count is always 1, covering only the object
		// itself.
		return 1;
	}

	public virtual void DeepCopyFrom( Abwesenheitsart? source, ProgressObserver? progressObserver = null )
	{
		// The progress message is updated before anything is copied, so the observer counts the
		// object even if copying fails.
		progressObserver?.IncrementCountAndUpdateMessage( source?.ToString() );

		base.DeepCopyFrom( source );

		// Quiet mode suppresses change notifications while the fields are assigned. The finally
		// block guarantees it is switched off again even if an assignment throws.
		StartQuietMode();

		try
		{

			// A null source clears all three fields instead of leaving the current values in
			// place.
			Typ = source?.Typ;
			Bezeichnung = source?.Bezeichnung;
			KeinSollstundenausgleich = source?.KeinSollstundenausgleich;
		}
		finally
		{
			StopQuietMode();
		}
	}

	public override void DeepLoad()
	{
		var start = DateTime.Now;

		base.DeepLoad();

		StartQuietMode();

		// Each property is read once and its value thrown away. The point of the read is its side
		// effect: it forces every value to load while change notifications are suppressed.
		try
		{
			{ var x = Id; }
			{ var x = Loid; }
			{ var x = CreatedOn; }
			{ var x = UpdatedOn; }
			{ var x = SortKey; }
			{ var x = Typ; }
			{ var x = Bezeichnung; }
			{ var x = KeinSollstundenausgleich; }
		}
		finally
		{
			StopQuietMode();
			// GetCurrentMethod can return null. Logging is skipped in that case, but quiet mode
			// has already been stopped.
			var methodBase = MethodBase.GetCurrentMethod();
			if (methodBase != null) Log.LogDuration( methodBase, start, ToString() );
		}
	}

	protected AbwesenheitsartBase() : base()
	{
		v_Typ = new ReferenceByIdValue<Abwesenheitsartstyp>( this, "Typ" );
		v_Bezeichnung = new StringValue( this, "Bezeichnung" );
		v_KeinSollstundenausgleich = new BooleanValue( this, "KeinSollstundenausgleich" );
	}

	#endregion

	#region === Typ

	public Abwesenheitsartstyp? Typ
	{
		get { return v_Typ._Value; }
		set
		{
			// Assigning an equal reference is skipped, so it does not touch the stored value and
			// cannot mark the object as amended.
			if ( !Equals(v_Typ._Value, value))
			{
				v_Typ._Value = value;
			}
		}
	}

	public ReferenceByIdValue<Abwesenheitsartstyp> v_Typ { get; }

	#endregion

	#region === Bezeichnung

	public string? Bezeichnung
	{
		get { return v_Bezeichnung._Value; }
		set { v_Bezeichnung._Value = value; }
	}

	public StringValue v_Bezeichnung { get; }

	#endregion

	#region === KeinSollstundenausgleich

	public bool? KeinSollstundenausgleich
	{
		get { return v_KeinSollstundenausgleich._Value; }
		set { v_KeinSollstundenausgleich._Value = value; }
	}

	public BooleanValue v_KeinSollstundenausgleich { get; }

	#endregion

	#region === Utilities

	public override void OnAmended()
	{
		base.OnAmended();
	}

	public override bool IsAmended()
	{
		if (base.IsAmended()) return true;
		if (v_Typ.IsAmended()) return true;
		if (v_Bezeichnung.IsAmended()) return true;
		if (v_KeinSollstundenausgleich.IsAmended()) return true;

		return false;
	}

	public override void ReinitValues()
	{
		base.ReinitValues();
		v_Typ.Reinit();
		v_Bezeichnung.Reinit();
		v_KeinSollstundenausgleich.Reinit();
	}

	public override void ResetTransientValues()
	{
		base.ResetTransientValues();
	}

	#endregion

	#region === Persistence and Compositions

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
	}

	protected override void UpdateObjectFromPersistentValues( IDictionary<string, object> value )
	{
		base.UpdateObjectFromPersistentValues( value );

		// Only keys that are present are applied, so a partial dictionary leaves the other fields
		// unchanged. The assignment is quiet and does not fire change notifications.
		if (value.ContainsKey("Typ")) v_Typ.AssignValueQuietly(value["Typ"], "Typ"); //$NON-NLS-1
		if (value.ContainsKey("Bezeichnung")) v_Bezeichnung.AssignValueQuietly(value["Bezeichnung"], "Bezeichnung"); //$NON-NLS-1
		if (value.ContainsKey("KeinSollstundenausgleich")) v_KeinSollstundenausgleich.AssignValueQuietly(value["KeinSollstundenausgleich"], "KeinSollstundenausgleich"); //$NON-NLS-1
	}

	protected override void AddUpdateAssignments( List<string> assignments )
	{
		base.AddUpdateAssignments( assignments );

		// These column names must stay in step with the parameter names added in
		// AddUpdateCommandParameters.
		AddUpdateAssignment( assignments, "Typ" ); //$NON-NLS-1
		AddUpdateAssignment( assignments, "Bezeichnung" ); //$NON-NLS-1
		AddUpdateAssignment( assignments, "KeinSollstundenausgleich" ); //$NON-NLS-1
	}

	protected override void AddUpdateCommandParameters( List<DbParameter> parameters )
	{
		base.AddUpdateCommandParameters( parameters );

		// The reference is stored as the referenced row's Id, not as its Loid. ToDataObject and
		// UpdateFromDataObject use the Loid instead.
		AddDbParameter( parameters, "Typ", v_Typ.Id ); //$NON-NLS-1
		AddDbParameter( parameters, "Bezeichnung", Bezeichnung ); //$NON-NLS-1
		AddDbParameter( parameters, "KeinSollstundenausgleich", KeinSollstundenausgleich ); //$NON-NLS-1
	}

	#endregion

	#region === XML-Serializable

	public override void UpdateFromXml( XmlNode node )
	{
		base.UpdateFromXml( node );

		StartQuietMode();

		try
		{
			// Elements with unknown names are ignored. If an element name occurs more than once,
			// the last occurrence wins.
			foreach (XmlNode subNode in node.ChildNodes)
			{
				var value = subNode.InnerText;
				// For the Typ element, the referenced object's identity is taken from its Loid
				// attribute, not from the element text.
				var type = subNode.Attributes?["Loid"]?.Value;

				switch (subNode.Name)
				{
					case "Loid":
						// An empty Loid element clears the Loid. The row is written straight away,
						// so the new Loid is stored even though the rest of the import runs in
						// quiet mode.
						Loid = string.IsNullOrEmpty(value) ? null : new Guid(value);
						UpdateObjectInDatabase();
						break;
					case "Typ":
						// The reference is resolved by the Loid attribute first, and only when no
						// object has that Loid does the element's text get matched against the
						// Bezeichnung of an Abwesenheitsartstyp. A missing or empty Loid attribute
						// yields null without trying the text. A Loid attribute that is present
						// but not a valid Guid throws a FormatException from Guid.Parse.
						Typ = string.IsNullOrEmpty(type) ? null : Charis.Objects.Abstract.Object.ObjectByValue<Abwesenheitsartstyp>( "Loid", Guid.Parse(type) ) ?? Charis.Objects.Abstract.Object.ObjectByValue<Abwesenheitsartstyp>( "Bezeichnung", value );
						break;
					case "Bezeichnung":
						Bezeichnung = value;
						break;
					case "KeinSollstundenausgleich":
						// An empty element means "not set" and gives null rather than false. Any
						// text other than a form bool.Parse accepts, such as "True" or "false",
						// throws a FormatException.
						KeinSollstundenausgleich = string.IsNullOrEmpty(value) ? null : bool.Parse(value);
						break;
				}
			}
		}
		finally
		{
			StopQuietMode();
		}
	}

	public override void WriteXml( XmlWriter writer )
	{
		base.WriteXml(writer);

		writer.WriteElement("Typ", Typ);
		writer.WriteElement("Bezeichnung", Bezeichnung);
		writer.WriteElement("KeinSollstundenausgleich", KeinSollstundenausgleich);
	}

	#endregion

	#region === DataObject
	public DataObjects.Abwesenheitsart ToDataObject()
	{
		return new DataObjects.Abwesenheitsart
		{
			Id = Id,
			Loid = Loid,
			CreatedOn = CreatedOn,
			UpdatedOn = UpdatedOn,
			SortKey = SortKey,
			Typ = Typ?.Loid,
			Bezeichnung = Bezeichnung,
			KeinSollstundenausgleich = KeinSollstundenausgleich
		};
	}

	public void UpdateFromDataObject( DataObjects.Abwesenheitsart from )
	{
		// The Id is not copied, so the object keeps its own database identity.
		Loid = from.Loid;
		CreatedOn = from.CreatedOn;
		UpdatedOn = from.UpdatedOn;
		// The reference is looked up again by Loid. A Loid with no matching object leaves Typ
		// null.
		Typ = Charis.Objects.Abstract.Object.ObjectByLoid<Abwesenheitsartstyp>( from.Typ );
		Bezeichnung = from.Bezeichnung;
		KeinSollstundenausgleich = from.KeinSollstundenausgleich;
	}
	#endregion

	#region === Static Definitions

	public override string EntityName { get { return "Abwesenheitsart"; } } //$NON-NLS-1

	public static readonly string TableName = "Abwesenheitsart"; //$NON-NLS-1
	/// <summary>
	/// The order of these columns must match the row layout that ObjectsUsingSql expects. A custom
	/// select has to return exactly these fields.
	/// </summary>
	public static readonly string[] ColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Typ", "Bezeichnung", "KeinSollstundenausgleich" };
	public static readonly string[] AllColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Typ", "Bezeichnung", "KeinSollstundenausgleich" };
	public static readonly string[] CompositionPropertyNames = { };
	/// <summary>
	/// Bezeichnung identifies an object by name. This is the same property the Typ import falls
	/// back on when a Loid does not match.
	/// </summary>
	public static readonly string IdentifyingAttributeName = "Bezeichnung"; //$NON-NLS-1

	/// <summary>
	/// For example, the prefix "x" gives "x.[Id], x.[Loid], …, x.[KeinSollstundenausgleich]".
	/// </summary>
	public static string GetColumnNamesAsString( string prefix ) { return ColumnNames.Select( name => $"{prefix}.[{name}]" ).ToCommaSeparatedString(); }

	public static Abwesenheitsart NewObject()
	{
		return Charis.Objects.Abstract.Object.NewObject<Abwesenheitsart>();
	}

	#endregion

	#region === Loading Objects

	/// <summary>
	/// Creates a dictionary of all Abwesenheitsart instances keyed by a string representation and valued by their Id.
	///
	/// The dictionary is suitable for use as an enum value source in UI elements.
	///
	/// If an inverse attribute name and value are provided, the returned objects are restricted to those
	/// referencing the passed value with that attribute.
	///
	/// Note: This is meant for viewing and selection and should not be used for editing.
	/// </summary>
	/// <param name="inverseAttributeName">Name of the attribute referencing the "inverseAttributeTarget". Only objects referencing that target using that attribute will be returned.</param>
	/// <param name="inverseAttributeTarget">The referenced object. Only objects referencing this object using "inverseAttributeName" will be returned.</param>
	/// <returns>A dictionary of all Abwesenheitsart instances.</returns>
	public static IDictionary<string, int> KeyIdMap( string? inverseAttributeName = null, object? inverseAttributeTarget = null )
	{
		// A target that is not a persistent object, or is null, gives a null targetId, so the
		// filter then looks for rows whose attribute is null.
		var targetId = (inverseAttributeTarget as Charis.Objects.Abstract.Object)?.Id;
		var all = string.IsNullOrEmpty( inverseAttributeName )
			          ? AllObjects()
			          : ObjectsByValue( inverseAttributeName, targetId );

		// Objects without an Id, for example ones not yet saved, are left out. The key combines
		// the display text with the technical Id, so two objects with the same Bezeichnung still
		// get distinct keys. A truly duplicate key would make ToDictionary throw.
		return all.Where( x => x.Id != null ).ToDictionary( x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault() );
	}

	/// <summary>
	/// Loads all Abwesenheitsart objects.
	/// 		
	/// </summary>
	/// <returns>A list containing all Abwesenheitsart instances or an empty list if none was found..</returns>
	public static IList<Abwesenheitsart> AllObjects( DatabaseSettings? settings = null )
	{
		return AllObjects<Abwesenheitsart>( settings );
	}


	/// <summary>
	/// Runs the passed SQL which must retrieve fields as specified in ColumnNames and
	/// returns the fetched objects as a list.
	///
	/// Additional joins may be specified optionally.
	///
	/// Additional conditions may be specified optionally.
	///
	/// The iteration can be stopped at a specified moment (knownUpTo) and optionally ID (knownUpToId).
	///
	/// The list will be empty if no objects were found.
	/// </summary>
	/// <returns>A list of instances according to the parameters.</returns>
	public static IList<Abwesenheitsart> AllObjects( string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId )
	{
		// The page size is fixed at 10 and rows are ordered by UpdatedOn, then Id, so a caller can
		// resume by passing the last row's UpdatedOn and Id as knownUpTo and knownUpToId. Changing
		// this order breaks that resumption, because the known-up-to condition is built against
		// the same two columns. additionalJoins and additionalConditions are spliced into the SQL
		// text as given, so each condition must begin with its own connective, such as "and ...",
		// to follow "1=1".
		var sql =
			$"""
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
		 	    x.Id asc
		 	""";
		return Charis.Objects.Abstract.Object.ObjectsUsingSql<Abwesenheitsart>( sql );
	}

	/// <summary>
	/// Load the Abwesenheitsart instance for the specified id.
	///
	/// Null is returned if no matching object could be found.
	/// </summary>
	/// <param name="id">The desired Id or null.</param>
	/// <returns>
	/// The single instance matching the passed parameter or null if it was not found or if it was null.
	/// </returns>
	public static Abwesenheitsart? ObjectById( int? id, DatabaseSettings? settings = null )
	{
		return ObjectById<Abwesenheitsart>( id, settings );
	}

	/// <summary>
	/// Load the Abwesenheitsart instance for the specified sync-loid.
	///
	/// Null is returned if no matching object could be found.
	/// </summary>
	/// <param name="loid">The desired sync-loid or null.</param>
	/// <returns>
	/// The single instance matching the passed parameter or null if it was not found or if it was null.
	/// </returns>
	public static Abwesenheitsart? ObjectByLoid( Guid? loid, DatabaseSettings? settings = null )
	{
		return ObjectByLoid<Abwesenheitsart>( loid, settings );
	}

	/// <summary>
	/// Function loads a dummy object. This can be used if functions of the object are required which do not have static substitutions
	/// yet, for example with inherited implements relationships.
	/// </summary>
	/// <returns></returns>
	public static Abwesenheitsart OwnObject()
	{
		return Charis.Objects.Abstract.Object.OwnObject<Abwesenheitsart>();
	}

	/// <summary>
	/// Load all instances of the Abwesenheitsart class who's
	/// value in the database agrees with the passed parameter.
	///
	/// If the requested value is null, an empty list will be returned.
	/// </summary>
	/// <param name="columnName">The database-column name to look for the value</param>
	/// <param name="value">The expected database value</param>
	/// <returns>An (possibly empty) list of all matching objects.</returns>
	public static IList<Abwesenheitsart> ObjectsByValue( string columnName, bool? value )
	{
		return ObjectsByValue<Abwesenheitsart>( columnName, value );
	}

	/// <summary>
	/// Load all instances of the Abwesenheitsart class who's
	/// value in the database agrees with the passed parameter.
	///
	/// If the requested value is null, an empty list will be returned.
	/// </summary>
	/// <param name="columnName">The database-column name to look for the value</param>
	/// <param name="value">The expected database value</param>
	/// <returns>An (possibly empty) list of all matching objects.</returns>
	public static IList<Abwesenheitsart> ObjectsByValue( string columnName, Guid? value )
	{
		return ObjectsByValue<Abwesenheitsart>( columnName, value );
	}

	/// <summary>
	/// Load all instances of the Abwesenheitsart class who's
	/// value in the database agrees with the passed parameter.
	///
	/// If the requested value is null, an empty list will be returned.
	/// </summary>
	/// <param name="columnName">The database-column name to look for the value</param>
	/// <param name="value">The expected database value</param>
	/// <returns>An (possibly empty) list of all matching objects.</returns>
	public static IList<Abwesenheitsart> ObjectsByValue( string columnName, DateTime? value )
	{
		return ObjectsByValue<Abwesenheitsart>( columnName, value );
	}

	/// <summary>
	/// Load all instances of the Abwesenheitsart class who's
	/// value in the database agrees with the passed parameter.
	///
	/// If the requested value is null, an empty list will be returned.
	/// </summary>
	/// <param name="columnName">The database-column name to look for the value</param>
	/// <param name="value">The expected database value</param>
	/// <returns>An (possibly empty) list of all matching objects.</returns>
	public static IList<Abwesenheitsart> ObjectsByValue( string columnName, int? value )
	{
		return ObjectsByValue<Abwesenheitsart>( columnName, value );
	}

	/// <summary>
	/// Load all instances of the Abwesenheitsart class who's
	/// value in the database agrees with the passed parameter.
	///
	/// If the requested value is null, an empty list will be returned.
	/// </summary>
	/// <param name="columnName">The database-column name to look for the value</param>
	/// <param name="value">The expected database value</param>
	/// <returns>An (possibly empty) list of all matching objects.</returns>
	public static IList<Abwesenheitsart> ObjectsByValue( string columnName, decimal? value )
	{
		return ObjectsByValue<Abwesenheitsart>( columnName, value );
	}

	/// <summary>
	/// Load all instances of the Abwesenheitsart class who's
	/// value in the database agrees with the passed parameter.
	///
	/// If the requested value is null, an empty list will be returned.
	/// </summary>
	/// <param name="columnName">The database-column name to look for the value</param>
	/// <param name="value">The expected database value</param>
	/// <returns>An (possibly empty) list of all matching objects.</returns>
	public static IList<Abwesenheitsart> ObjectsByValue( string columnName, string value )
	{
		return ObjectsByValue<Abwesenheitsart>( columnName, value );
	}


	/// <summary>
	/// Runs the passed SQL which must retrieve fields as specified in ColumnNames and
	/// returns the fetched objects as a list.
	///
	/// The list will be empty if no objects were found.
	/// </summary>
	/// <returns>A list of instances according to the parameters.</returns>
	public static IList<Abwesenheitsart> ObjectsUsingSql( string sql, DatabaseSettings? settings = null )
	{
		return ObjectsUsingSql<Abwesenheitsart>( sql, settings );
	}

	#endregion

	#region === Query Builders

#nullable enable

	/// <summary>
	/// Build the SQL string using LIKE-Operator to retrieve the requested results.
	///
	/// This method takes the database column names to retrieve (as defined in the Model)
	/// and creates an SQL string.
	/// Aliases may be applied optionally.
	///
	/// This string can options be modified later on, for example to include JOINs etc.
	/// </summary>
	/// <param name="columnName">The database-column name</param>
	/// <param name="value">The desired value</param>
	/// <returns>The SQL string to be executed</returns>
	public static string BuildSelectStatementUsingLike( string columnName, object? value )
	{
		// A value that is not a string is passed on as null.
		var condition = new LikeCondition( columnName, value as string );
		return BuildSelectStatement( typeof( Abwesenheitsart ), condition );
	}

	/// <summary>
	/// Build the SQL string to retrieve the requested results.
	///
	/// This method takes the database column names to retrieve (as defined in the Model)
	/// and creates an SQL string.
	/// Aliases may be applied optionally.
	///
	/// This string can options be modified later on, for example to include JOINs etc.
	/// </summary>
	/// <param name="columnName">The database-column name</param>
	/// <param name="value">The desired value</param>
	/// <returns>The SQL string to be executed</returns>
	public static string BuildSelectStatement( string columnName, object value )
	{
		var condition = new EqualCondition( new EqualColumn( columnName ), value );
		return BuildSelectStatement( typeof( Abwesenheitsart ), condition );
	}

	/// <summary>
	/// Build the SQL string to retrieve the requested results.
	///
	/// This method can options be modified later on, for example to include JOINs etc.
	/// </summary>
	/// <param name="condition">The desired condition</param>
	/// <returns>The SQL string to be executed</returns>
	public static string BuildSelectStatement( SqlCondition condition )
	{
		return BuildSelectStatement( typeof( Abwesenheitsart ), condition, (OrderByColumn?)null );
	}

	/// <summary>
	/// Build the SQL string to retrieve the requested results ordered with the provided order-by columns.
	///
	/// This method can options be modified later on, for example to include JOINs etc.
	/// </summary>
	/// <param name="condition">The desired condition</param>
	/// <param name="orderByColumns">The list of order-by-columns to use</param>
	/// <returns>The SQL string to be executed</returns>
	public static string BuildSelectStatement( SqlCondition condition, OrderByColumn orderByColumns )
	{
		return BuildSelectStatement( typeof( Abwesenheitsart ), condition, orderByColumns );
	}

	/// <summary>
	/// Build the SQL string to retrieve the requested results ordered with the provided order-by columns.
	///
	/// This method can options be modified later on, for example to include JOINs etc.
	/// </summary>
	/// <param name="condition">The desired condition</param>
	/// <param name="orderByColumns">The list of order-by-columns to use</param>
	/// <param name="name">The column name to prefix with "name". Use "this" to refer to the current row.</param>
	/// <returns>The SQL string to be executed</returns>
	public static string BuildSelectStatement( SqlCondition condition, OrderByColumn? orderByColumns, string name )
	{
		// A single order column is wrapped into a one-element list. Null means no ordering.
		return BuildSelectStatement( typeof( Abwesenheitsart ), condition, orderByColumns == null ? null : new[] { orderByColumns }, name );
	}

	/// <summary>
	/// Build the SQL string to retrieve the requested results ordered with the provided order-by columns.
	///
	/// This method can options be modified later on, for example to include JOINs etc.
	/// </summary>
	/// <param name="condition">The desired condition</param>
	/// <param name="orderByColumns">The list of order-by-columns to use</param>
	/// <returns>The SQL string to be executed</returns>
	public static string BuildSelectStatement( SqlCondition condition, IList<OrderByColumn> orderByColumns )
	{
		return BuildSelectStatement( typeof( Abwesenheitsart ), condition, orderByColumns );
	}

	/// <summary>
	/// Build the SQL string to retrieve the requested results ordered with the provided order-by columns.
	///
	/// This method can options be modified later on, for example to include JOINs etc.
	/// </summary>
	/// <param name="condition">The desired condition</param>
	/// <param name="orderByColumns">The list of order-by-columns to use</param>
	/// <param name="tableNameInSql">The table name to prefix with "x".</param>
	/// <returns>The SQL string to be executed</returns>
	public static string BuildSelectStatement( SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql )
	{
		return BuildSelectStatement( typeof( Abwesenheitsart ), condition, orderByColumns, tableNameInSql );
	}

	#endregion

}

}
