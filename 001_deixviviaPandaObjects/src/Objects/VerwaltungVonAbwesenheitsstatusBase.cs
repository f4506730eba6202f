using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Tools;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects
{
    /// <summary>Represents the table "VerwaltungVonAbwesenheitsstatus".</summary>
    public abstract class VerwaltungVonAbwesenheitsstatusBase : Object
    {

        public override String DbTableName { get { return "VerwaltungVonAbwesenheitsstatus"; } }



        public readonly static String TableName = "VerwaltungVonAbwesenheitsstatus";
        public readonly static String[] ColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner" };

        public readonly static String[] AllColumnNames = { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner" };

        public readonly static String[] CompositionPropertyNames = { };

        public readonly static String IdentifyingAttributeName = "";


        protected IList<Abwesenheitsstatus> abwesenheitsstatus;

        public override Object AddObjectFor(string attributeName)
        {
            // Only the name "Abwesenheitsstatus" gets a new object; any other name gives null.
            if (attributeName == @"Abwesenheitsstatus") return NewObject<Abwesenheitsstatus>();
            return null;
        }

        public virtual String AbwesenheitsstatusAusAbwesenheitsstatusÖffnen(IObjectAdministration admin)
        {
            admin.ActivateSelectedRow("Abwesenheitsstatus");
            return null;
        }

        public virtual String AbwesenheitsstatusInAbwesenheitsstatusAnlegen(IObjectAdministration admin)
        {
            // The row is added for the "Abwesenheitsstatus" list; the meaning of the true flag
            // lies with AddRow.
            admin.AddRow("Abwesenheitsstatus", true);
            return null;
        }
        
        public virtual String AbwesenheitsstatusAusAbwesenheitsstatusLöschen(IObjectAdministration admin)
        {
            admin.DeleteSelectedRow("Abwesenheitsstatus");
            // The row is removed from the admin screen and the returned text tells the user that
            // model data in target databases is deleted through data migration tasks.
            return "Bitte verwenden Sie Datenmigrationsaufgaben um Modelldaten in den Zieldatenbanken zu löschen.";
        }

        public virtual String AbwesenheitsstatusAusAbwesenheitsstatusNachOben(IObjectAdministration admin)
        {
            admin.MoveUpSelectedRow("Abwesenheitsstatus");
            return null;
        }

        public virtual String AbwesenheitsstatusAusAbwesenheitsstatusNachUnten(IObjectAdministration admin)
        {
            admin.MoveDownSelectedRow("Abwesenheitsstatus");
            return null;
        }

        public int GetCompositionObjectsCount()
        {
            // Counts one composition while CompositionPropertyNames is empty.
            return 1;
        }

        public virtual void DeepCopyFrom(VerwaltungVonAbwesenheitsstatus source, ProgressObserver progressObserver = null)
        {
            // The observer is counted before the copy runs, so a copy that throws has already been
            // counted. The message uses the source's ToString, which prints an empty text when
            // source is null.
            progressObserver?.IncrementCountAndUpdateMessage($"{source}");
            // The base copy runs first and this class then adds Owner. Owner is assigned in quiet
            // mode and becomes null when source is null.
            base.DeepCopyFrom(source);
            StartQuietMode();
            try
            {
                // Only Owner is copied at this level; the status list is not copied, since it is a
                // query result and not stored on this record.
                this.Owner = source?.Owner;
            }
            finally
            {
                StopQuietMode();
            }
        }

        public override void DeepLoad()
        {
            DateTime start = DateTime.Now;
            base.DeepLoad();

            StartQuietMode();
            // Each block reads one property once so that its value is loaded during DeepLoad; the
            // results are thrown away. Quiet mode is held while these reads run.
            try
            {
                {
                    var value = Id;
                }
                {
                    var value = Loid;
                }
                {
                    var value = CreatedOn;
                }
                {
                    var value = UpdatedOn;
                }
                {
                    var value = SortKey;
                }
                {
                    var value = Owner;
                }
            }
            finally
            {
                // The duration is logged in finally, so a failed load is timed and logged too,
                // measured from before base.DeepLoad.
                StopQuietMode();
                MethodBase mi = MethodBase.GetCurrentMethod();
                Tracing.Log.LogDuration(mi, start, ToString());
            }
        }

        /// "Owner" of type "User" with Trigramm "OWN"
        public User Owner
        {
            get
            {
                return v_Owner._Value;
            }
            set
            {
                // Assignment happens only when the new user differs by Object.Equals, so setting
                // the same owner again does not change the value holder.
                if (!Object.Equals(v_Owner._Value, value))
                {
                    v_Owner._Value = value;
                }
            }
        }


        public ReferenceByIdValue<User> v_Owner { get; }


        /// "Abwesenheitsstatus" (inverse of "VerwaltungVonAbwesenheitsstatus") with Trigramm "ABW"
        public IList<Abwesenheitsstatus> Abwesenheitsstatus
        {
            get
            {
                // The list is loaded once and cached in the field; RefreshDynamicValues clears it
                // so the next read queries again. It is read through
                // AbwesenheitsstatusBase.AllObjects with this object's DbSettings, so it holds
                // every Abwesenheitsstatus row of that database and is not filtered by this
                // record.
                return abwesenheitsstatus ??= AbwesenheitsstatusBase.AllObjects(DbSettings);
            }
        }


        protected VerwaltungVonAbwesenheitsstatusBase()
        {
            // Owner is kept as a reference by Id. UpdateObjectFromPersistentValues, IsAmended and
            // the update command all go through this value, so it has to exist before any of them
            // run.
            v_Owner = new ReferenceByIdValue<User>(this, "Owner", false);
        }



        public override void OnAmended()
        {
            base.OnAmended();
        }

        public override Boolean IsAmended()
        {
            if (base.IsAmended()) return true;
            // The record counts as changed when the base values or the Owner reference changed;
            // the status list is not part of this check.
            if (v_Owner.IsAmended()) return true;
            return false;
        }

        public override void ReinitValues()
        {
            base.ReinitValues();
            v_Owner.Reinit();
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
            // Clearing the cached list here is what makes the next read of Abwesenheitsstatus hit
            // the database again; without it, rows added or removed since the first read would
            // stay invisible.
            abwesenheitsstatus = null;
        }

        protected override void UpdateObjectFromPersistentValues(IDictionary<String, object> value)
        {
            base.UpdateObjectFromPersistentValues(value);
            // Owner is only touched when the loaded values contain that key, so a partial value
            // set keeps the current owner. The value is assigned quietly.
            if (value.ContainsKey("Owner")) v_Owner.AssignValueQuietly(value["Owner"], "Owner");
        }

        protected override void AddUpdateAssignments(List<String> assignments)
        {
            base.AddUpdateAssignments(assignments);
            // The column name added here and the parameter added in AddUpdateCommandParameters are
            // both "Owner"; they have to stay in step or the update command is left with a
            // parameter or an assignment that has no partner.
            AddUpdateAssignment(assignments, "Owner");
        }

        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
            // The owner is written by its Id, so a null owner writes a null Id.
            AddDbParameter(parameters, "Owner", v_Owner.Id);
        }

        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);
            // Quiet mode is held for the whole loop and released in finally, so it is stopped even
            // when a Guid parse throws.
            StartQuietMode();
            try
            {
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    String value = childNode.InnerText;
                    String loid = childNode.Attributes?["Loid"]?.Value;
                    switch (childNode.Name)
                    {
                        case "Loid":
                            {
                                if ((!String.IsNullOrEmpty(value)))
                                    Loid = new Guid(value);
                                else
                                    Loid = null;
                                // The Loid branch writes the record to the database at once, while
                                // the other elements only set values in quiet mode. So an XML
                                // import persists the Loid as soon as that element is met, before
                                // Owner or later elements are applied.
                                UpdateObjectInDatabase();
                                break;
                            }
                        case "Owner":
                            {
                                // Owner is resolved from the Loid attribute of the element, not
                                // from its inner text. A missing or empty attribute clears the
                                // owner; a Loid with no matching User gives whatever ObjectByValue
                                // returns for no match.
                                if (String.IsNullOrEmpty(loid))
                                    Owner = null;
                                else
                                    Owner = ObjectByValue<User>("Loid", Guid.Parse(loid));
                                break;
                            }
                        case "Abwesenheitsstatus":
                            // The status list is written by WriteXml but ignored on import, so an
                            // export and re-import does not rebuild the list.
                            break;
                    }
                }
            }
            finally
            {
                StopQuietMode();
            }
        }

        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            XmlWriterExtension.WriteElement(writer, "Owner", this.Owner);
            XmlWriterExtension.WriteElement(writer, "Abwesenheitsstatus", this.Abwesenheitsstatus?.Select(x => (Object)x).ToArray());
        }

        /// <summary>Returns a data object of type "VerwaltungVonAbwesenheitsstatus" that represents the same data as its counterpart
        /// <see cref="VerwaltungVonAbwesenheitsstatus"/>. This data object can be transferred to a GWT js application as well as to
        /// .NET clients using the ixvivia.Panda.Rpc library and is not intended to be responsible for any business logic.</summary>
        public DataObjects.VerwaltungVonAbwesenheitsstatus ToDataObject()
        {
            return new DataObjects.VerwaltungVonAbwesenheitsstatus()
            {
                Id = this.Id,
                Loid = this.Loid,
                CreatedOn = this.CreatedOn,
                UpdatedOn = this.UpdatedOn,
                SortKey = this.SortKey,
                Owner = this.Owner?.Loid,
                Abwesenheitsstatus = this.Abwesenheitsstatus?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList(),
            };
        }

        /// <summary>Updates this "VerwaltungVonAbwesenheitsstatus" from the specified data object.</summary>
        public void UpdateFromDataObject(DataObjects.VerwaltungVonAbwesenheitsstatus from)
        {
            // Id and SortKey are not taken over from the data object, and the status list is not
            // applied back either; only Loid, the two timestamps and Owner are updated.
            this.Loid = from.Loid;
            this.CreatedOn = from.CreatedOn;
            this.UpdatedOn = from.UpdatedOn;
            // A null Loid, or one with no matching User, sets the owner to whatever ObjectByLoid
            // returns for that case.
            this.Owner = ObjectByLoid<User>(from.Owner);
        }

        /// <summary>Returns a name that is used for example in commands and their menu items as well as in error messages.</summary>
        public override String EntityName { get { return "Verwaltung von Abwesenheitsstatus"; } }

        /// <summary>Returns the column names combined with the specified prefix and both separated using a dot-character separated by a comma.</summary>
        public static String GetColumnNamesAsString(String prefix)
        {
            // With prefix "x" this gives "x.[Id], x.[Loid], x.[CreatedOn], x.[UpdatedOn],
            // x.[SortKey], x.[Owner]".
            return ColumnNames.Select(name => $"{prefix}.[{name}]").ToCommaSeparatedString();
        }

        public static VerwaltungVonAbwesenheitsstatus NewObject()
        {
            return Object.NewObject<VerwaltungVonAbwesenheitsstatus>();
        }

        /// <summary>Returns a dictionary representing all objects of the table "VerwaltungVonAbwesenheitsstatus" as
        /// entries for combo or list boxes or similar UI elements. The keys of the dictionary are the display texts
        /// of the entries while the values are the Ids of the entries in the table.
        /// If the specified <paramref name="inverseAttributeName"/> is non-null, it is supposed that the target object
        /// references objects of the table "VerwaltungVonAbwesenheitsstatus" with its inverse attribute specified in <paramref name="inverseAttributeName"/>
        /// and these objects are queried. If that attribute exists multiple times and you need to distinguish the
        /// right instance, you can additionally specify that target object in <paramref name="inverseAttributeTarget"/>.</summary>
        public static IDictionary<String, Int32> KeyIdMap(String inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            var objectId = (inverseAttributeTarget as Object)?.Id;
            return
                (String.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, objectId)).
                    Where(x => x.Id.HasValue).
                    ToDictionary(x => (String)$"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.Value);
        }

        public static IList<VerwaltungVonAbwesenheitsstatus> AllObjects(DatabaseSettings settings = null)
        {
            return Object.AllObjects<VerwaltungVonAbwesenheitsstatus>(settings);
        }

        public static IList<VerwaltungVonAbwesenheitsstatus> AllObjects(String additionalJoins, String additionalConditions, DateTime? knownUpTo, Int32? knownUpToId)
        {
            // The query returns at most 10 rows, ordered by UpdatedOn and then Id ascending. With
            // the known-up-to condition from the last row of one call, repeated calls page through
            // the table in that order, 10 rows at a time.
            return ObjectsUsingSql<VerwaltungVonAbwesenheitsstatus>($@"select top 10
    {GetColumnNamesAsString("x")} 
from 
    {TableName} x
    {additionalJoins}
where
    1=1
    {additionalConditions}
    {Object.GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}
order by
    x.UpdatedOn asc,
    x.Id asc");
        }

        public static VerwaltungVonAbwesenheitsstatus ObjectById(Int32? id, DatabaseSettings settings = null)
        {
            return Object.ObjectById<VerwaltungVonAbwesenheitsstatus>(id, settings);
        }

        public static VerwaltungVonAbwesenheitsstatus ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
        {
            return Object.ObjectByLoid<VerwaltungVonAbwesenheitsstatus>(loid, settings);
        }

        public static VerwaltungVonAbwesenheitsstatus OwnObject()
        {
            return Object.OwnObject<VerwaltungVonAbwesenheitsstatus>();
        }

        /// <summary>Returns a list of "VerwaltungVonAbwesenheitsstatus" instances <b>directly</b> mapping the records located in the 
        /// corresponding database table "VerwaltungVonAbwesenheitsstatus". Related objects are in the result only if the column
        /// with the object's Id is filled, which is the case for when the foreign key is "on delete set null" or "on delete set default".
        /// This is a compromise because in general this method is designed to provide support for applications connected to an old
        /// schema that do not implement all the logic needed to operate an up to date schema.</summary>
        /// <param name="columnName">The database column name for which this method tries to find objects.</param>
        /// <param name="value">The value of the specified column.</param>
        public static IList<VerwaltungVonAbwesenheitsstatus> ObjectsByValue(String columnName, Boolean? value)
        {
            return ObjectsByValue<VerwaltungVonAbwesenheitsstatus>(columnName, value, null);
        }

        /// <summary>Returns a list of "VerwaltungVonAbwesenheitsstatus" instances <b>directly</b> mapping the records located in the 
        /// corresponding database table "VerwaltungVonAbwesenheitsstatus". Related objects are in the result only if the column
        /// with the object's Id is filled, which is the case for when the foreign key is "on delete set null" or "on delete set default".
        /// This is a compromise because in general this method is designed to provide support for applications connected to an old
        /// schema that do not implement all the logic needed to operate an up to date schema.</summary>
        /// <param name="columnName">The database column name for which this method tries to find objects.</param>
        /// <param name="value">The value of the specified column.</param>
        public static IList<VerwaltungVonAbwesenheitsstatus> ObjectsByValue(String columnName, Guid? value)
        {
            return ObjectsByValue<VerwaltungVonAbwesenheitsstatus>(columnName, value, null);
        }

        /// <summary>Returns a list of "VerwaltungVonAbwesenheitsstatus" instances <b>directly</b> mapping the records located in the 
        /// corresponding database table "VerwaltungVonAbwesenheitsstatus". Related objects are in the result only if the column
        /// with the object's Id is filled, which is the case for when the foreign key is "on delete set null" or "on delete set default".
        /// This is a compromise because in general this method is designed to provide support for applications connected to an old
        /// schema that do not implement all the logic needed to operate an up to date schema.</summary>
        /// <param name="columnName">The database column name for which this method tries to find objects.</param>
        /// <param name="value">The value of the specified column.</param>
        public static IList<VerwaltungVonAbwesenheitsstatus> ObjectsByValue(String columnName, DateTime? value)
        {
            return ObjectsByValue<VerwaltungVonAbwesenheitsstatus>(columnName, value, null);
        }

        /// <summary>Returns a list of "VerwaltungVonAbwesenheitsstatus" instances <b>directly</b> mapping the records located in the 
        /// corresponding database table "VerwaltungVonAbwesenheitsstatus". Related objects are in the result only if the column
        /// with the object's Id is filled, which is the case for when the foreign key is "on delete set null" or "on delete set default".
        /// This is a compromise because in general this method is designed to provide support for applications connected to an old
        /// schema that do not implement all the logic needed to operate an up to date schema.</summary>
        /// <param name="columnName">The database column name for which this method tries to find objects.</param>
        /// <param name="value">The value of the specified column.</param>
        public static IList<VerwaltungVonAbwesenheitsstatus> ObjectsByValue(String columnName, Int32? value)
        {
            return ObjectsByValue<VerwaltungVonAbwesenheitsstatus>(columnName, value, null);
        }

        /// <summary>Returns a list of "VerwaltungVonAbwesenheitsstatus" instances <b>directly</b> mapping the records located in the 
        /// corresponding database table "VerwaltungVonAbwesenheitsstatus". Related objects are in the result only if the column
        /// with the object's Id is filled, which is the case for when the foreign key is "on delete set null" or "on delete set default".
        /// This is a compromise because in general this method is designed to provide support for applications connected to an old
        /// schema that do not implement all the logic needed to operate an up to date schema.</summary>
        /// <param name="columnName">The database column name for which this method tries to find objects.</param>
        /// <param name="value">The value of the specified column.</param>
        public static IList<VerwaltungVonAbwesenheitsstatus> ObjectsByValue(String columnName, Decimal? value)
        {
            return ObjectsByValue<VerwaltungVonAbwesenheitsstatus>(columnName, value, null);
        }

        /// <summary>Returns a list of "VerwaltungVonAbwesenheitsstatus" instances <b>directly</b> mapping the records located in the 
        /// corresponding database table "VerwaltungVonAbwesenheitsstatus". Related objects are in the result only if the column
        /// with the object's Id is filled, which is the case for when the foreign key is "on delete set null" or "on delete set default".
        /// This is a compromise because in general this method is designed to provide support for applications connected to an old
        /// schema that do not implement all the logic needed to operate an up to date schema.</summary>
        /// <param name="columnName">The database column name for which this method tries to find objects.</param>
        /// <param name="value">The value of the specified column.</param>
        public static IList<VerwaltungVonAbwesenheitsstatus> ObjectsByValue(String columnName, String value)
        {
            return ObjectsByValue<VerwaltungVonAbwesenheitsstatus>(columnName, value, null);
        }

        public static IList<VerwaltungVonAbwesenheitsstatus> ObjectsUsingSql(String sql, DatabaseSettings settings = null)
        {
            return Object.ObjectsUsingSql<VerwaltungVonAbwesenheitsstatus>(sql, settings);
        }

        /// <summary>Returns an SQL SELECT statement providing properly formatted "VerwaltungVonAbwesenheitsstatus" instances
        /// corresponding to those records matching the specified parameters.</summary>
        public static String BuildSelectStatementUsingLike(String columnName, object value)
        {
            // A value that is not a String is turned into null by the as cast before the like
            // condition is built.
            return Object.BuildSelectStatement(typeof(VerwaltungVonAbwesenheitsstatus), new LikeCondition(columnName, value as String));
        }

        /// <summary>Returns an SQL SELECT statement providing properly formatted "VerwaltungVonAbwesenheitsstatus" instances
        /// corresponding to those records matching the specified parameters.</summary>
        public static String BuildSelectStatement(String columnName, object value)
        {
            return Object.BuildSelectStatement(typeof(VerwaltungVonAbwesenheitsstatus), new EqualCondition(new EqualColumn(columnName), value));
        }

        /// <summary>Returns an SQL SELECT statement providing properly formatted "VerwaltungVonAbwesenheitsstatus" instances
        /// corresponding to those records matching the specified conditions.</summary>
        public static String BuildSelectStatement(SqlCondition condition)
        {
            return Object.BuildSelectStatement(typeof(VerwaltungVonAbwesenheitsstatus), condition, (OrderByColumn)null);
        }

        /// <summary>Returns an SQL SELECT statement providing properly formatted "VerwaltungVonAbwesenheitsstatus" instances
        /// corresponding to those records matching the specified conditions.</summary>
        public static String BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
        {
            return Object.BuildSelectStatement(typeof(VerwaltungVonAbwesenheitsstatus), condition, orderByColumns);
        }

        /// <summary>Returns an SQL SELECT statement providing properly formatted "VerwaltungVonAbwesenheitsstatus" instances
        /// corresponding to those records matching the specified conditions.</summary>
        public static String BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, String name)
        {
            // A null order column is passed on as a null list, not as a list holding null.
            return Object.BuildSelectStatement(typeof(VerwaltungVonAbwesenheitsstatus), condition, orderByColumns == null ? null : new[] { orderByColumns }, name);
        }

        /// <summary>Returns an SQL SELECT statement providing properly formatted "VerwaltungVonAbwesenheitsstatus" instances
        /// corresponding to those records matching the specified conditions.</summary>
        public static String BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            return Object.BuildSelectStatement(typeof(VerwaltungVonAbwesenheitsstatus), condition, orderByColumns);
        }

        /// <summary>Returns an SQL SELECT statement providing properly formatted "VerwaltungVonAbwesenheitsstatus" instances
        /// corresponding to those records matching the specified conditions.</summary>
        public static String BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
        {
            return Object.BuildSelectStatement(typeof(VerwaltungVonAbwesenheitsstatus), condition, orderByColumns, tableNameInSql);
        }

    }
}
