using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using System.Reflection;

using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects.Actions;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Tools.Localization;

namespace de.ixvivia.Panda.Objects.Objects
{

//> custom using de.ixvivia.Panda.Objects.Actions
//< custom using de.ixvivia.Panda.Objects.Actions


    //> custom attributes
    //< custom attributes
    /// <summary>
    /// Auto-generated base class for VerwaltungVonEMailPostfächer - do not modify.
    /// Edit VerwaltungVonEMailPostfächer!
    /// </summary>
    public abstract class VerwaltungVonEMailPostfächerBase : global::de.ixvivia.Charis.Objects.Abstract.Object
    {
        #region Attributes

//> user code attributes


        #region Owner/User
//< user code attributes

        /// <summary>
        /// The value holder for the transient attribute Owner.
        /// </summary>
        public global::de.ixvivia.Charis.Objects.Values.ReferenceByIdValue<User> v_Owner { get; }

        /// <summary>
        /// User needs a comment!
        /// </summary>
        public User Owner
        {
            get
            {
//> user code attributes.Owner.GetValue

//< user code attributes.Owner.GetValue
                return this.v_Owner._Value;
            }
            set
            {
//> user code attributes.Owner.SetValue

//< user code attributes.Owner.SetValue
                if(!object.Equals(this.v_Owner._Value, value))
                {
                    this.v_Owner._Value = value;
                }
            }
        }


//> user code attributes.Owner

//< user code attributes.Owner
        #endregion

        #region EMailPostfächer

        protected IList<EMailPostfach> eMailPostfächer;
        #endregion

        #endregion


        #region Implementation of ObjectBase

//> custom code ObjectBase

//< custom code ObjectBase
        /// <summary>
        /// Gets the table name in DB.
        /// </summary>
        public override string DbTableName => TableName;

        /// <summary>
        /// Adds an element to the collection with the specified name.
        /// Used to add children to a target object, e.g., the EventLog of a MessageHop during (de-) serialisation.
        /// </summary>
        /// <param name="attributeName">The collection attribute name.</param>
        /// <returns>The created element or <code>null</code> if none was created.</returns>
        public override global::de.ixvivia.Charis.Objects.Abstract.Object AddObjectFor(string attributeName)
        {

            // Only the EMailPostfächer collection produces a child, and the name must match
            // exactly including the umlaut. Every other name returns null.
            if (attributeName == "EMailPostfächer")
            {
                return NewObject<EMailPostfach>();
            }
            return null;
        }

        #region EMailPostfachAusEMailPostfächerÖffnen

        public virtual string EMailPostfachAusEMailPostfächerÖffnen(de.ixvivia.Charis.Interfaces.IObjectAdministration admin)
        {
            // The mailbox actions below work on the admin view's EMailPostfächer grid by that
            // name, and each returns null.
            admin.ActivateSelectedRow("EMailPostfächer");
            return null;
        }
        #endregion

        #region EMailPostfachInEMailPostfächerAnlegen

        public virtual string EMailPostfachInEMailPostfächerAnlegen(de.ixvivia.Charis.Interfaces.IObjectAdministration admin)
        {
            // This adds a row to the grid by passing true, and does not create a mailbox on this
            // object directly.
            admin.AddRow("EMailPostfächer", true);
            return null;
        }
        #endregion


        #region EMailPostfachAusEMailPostfächerLöschen

        public virtual string EMailPostfachAusEMailPostfächerLöschen(de.ixvivia.Charis.Interfaces.IObjectAdministration admin)
        {
            admin.DeleteSelectedRow("EMailPostfächer");
            return null;
        }
        #endregion


        #region EMailPostfachAusEMailPostfächerNachOben

        public virtual string EMailPostfachAusEMailPostfächerNachOben(de.ixvivia.Charis.Interfaces.IObjectAdministration admin)
        {
            admin.MoveUpSelectedRow("EMailPostfächer");
            return null;
        }
        #endregion


        #region EMailPostfachAusEMailPostfächerNachUnten

        public virtual string EMailPostfachAusEMailPostfächerNachUnten(de.ixvivia.Charis.Interfaces.IObjectAdministration admin)
        {
            admin.MoveDownSelectedRow("EMailPostfächer");
            return null;
        }
        #endregion


        /// <summary>
        /// Returns the number of contained objects.
        /// </summary>
        /// <returns>The number of contained objects.</returns>
        public int GetCompositionObjectsCount()
        {
            // The count always starts at 1 for this object itself, and user code may add contained
            // objects to it.
            int result = 1;
//> user code getCompositionObjectsCount

//< user code getCompositionObjectsCount
            return result;
        }

        /// <summary>
        /// Used to copy this object recursively from a template object.
        /// </summary>
        /// <param name="source">The template object.</param>
        /// <param name="progressObserver">The observer instance used for progress logging. May be null.</param>
        public virtual void DeepCopyFrom(VerwaltungVonEMailPostfächer source, ProgressObserver progressObserver = null)
        {
            
            // source is interpolated before any null check, and a null source gives an empty
            // message here. The later source?.Owner then sets Owner to null.
            progressObserver?.IncrementCountAndUpdateMessage($"{source}");

            base.DeepCopyFrom(source);

            // Owner is copied in quiet mode, and StopQuietMode runs in finally even if the
            // assignment or user code throws.
            this.StartQuietMode();
            try
            {
                // Only Owner is copied at this level. The mailbox collection is not copied.
                this.Owner = source?.Owner;
//> user code DeepCopyFrom

//< user code DeepCopyFrom
            }
            finally
            {
                this.StopQuietMode();
            }
        }

        /// <summary>
        /// Loads attributes that are not loaded per default (such as collections). Compositions are not loaded but
        /// the reference will be set. Calls the same method on all aggregated objects.
        /// </summary>
        public override void DeepLoad()
        {
            // The start time is taken before base.DeepLoad so that the logged duration covers the
            // base load as well.
            DateTime timeStamp = DateTime.Now;
            base.DeepLoad();
            this.StartQuietMode();
            try
            {
                // This is to satisfy R#'s TEA analysis:
                bool dummy1 = this.Id.HasValue;
                // These reads touch each value so that it is loaded during the deep load. Their
                // results are not used.
                bool dummy2 = this.Loid.HasValue;
                bool dummy3 = this.CreatedOn.HasValue;
                bool dummy4 = this.UpdatedOn.HasValue;
                bool dummy6 = this.SortKey.HasValue;
                var dummy7 = Owner;
//> user code DeepLoad
//< user code DeepLoad
            }
            finally
            {
                this.StopQuietMode();

                // The duration is logged in finally, so it is also recorded when loading throws.
                var methodBase = MethodBase.GetCurrentMethod();
                if (methodBase != null)
                    Log.LogDuration(methodBase, timeStamp, this.ToString());
            }
        }



        /// <summary>
        /// Initializes the value holders.
        /// </summary>
        protected VerwaltungVonEMailPostfächerBase()
        {
//> user code make value holders

//< user code make value holders
            this.v_Owner = new ReferenceByIdValue<User>(this, "Owner");

        }

        #region Collection properties


        /// <summary>
        /// The mailbox list is loaded once on first access and then cached in the field until
        /// RefreshDynamicValues clears it. It is filled from AllObjects for the current DbSettings,
        /// and that call takes no filter by this record.
        /// </summary>
        public IList<EMailPostfach> EMailPostfächer => 
            this.eMailPostfächer ?? ( this.eMailPostfächer = EMailPostfachBase.AllObjects(DbSettings));
        #endregion

        #region State operations
        /// <summary>
        /// Called when an object was amended in the database.
        /// </summary>
        public override void OnAmended()
        {
//> user code OnAmended

//< user code OnAmended
            base.OnAmended();
        }

        /// <summary>
        /// Determines whether this instance is amended in the database. Usually, it is assumed that an object is only
        /// modified using an instance. This method is used to determine concurrent changes (i.e., optimistic locking).
        /// </summary>
        /// <returns><c>true</c> if this instance is amended; otherwise, <c>false</c>.</returns>
        public override bool IsAmended()
        {
            if (base.IsAmended())
                return true;
            // Owner is the only attribute this class adds to the amended check, so a change to it
            // counts as a concurrent change.
            if (this.v_Owner.IsAmended())
                return true;
            return false;
        }

        /// <summary>
        /// Reinitializes all values by re-reading them from the database.
        /// </summary>
        public override void ReinitValues()
        {
            base.ReinitValues();
            this.v_Owner.Reinit();
        }

        /// <summary>
        /// Resets transient values, e.g., those holding values from other linked objects.
        /// </summary>
        public override void ResetTransientValues()
        {
            base.ResetTransientValues();
            // nothing to do
//> user code ResetTransientValues

//< user code ResetTransientValues
        }

        /// <summary>
        /// Writes single value compositions to database.
        /// </summary>
        protected override void WriteSingleValueCompositions()
        {
//> user code WriteSingleValueCompositions

//< user code WriteSingleValueCompositions
            base.WriteSingleValueCompositions();
        }

        /// <summary>
        /// Deletes compositions.
        /// </summary>
        protected override void DeleteCompositions()
        {
//> user code DeleteCompositions

//< user code DeleteCompositions
            base.DeleteCompositions();
        }

        /// <summary>
        /// Refreshes dynamic values.
        /// </summary>
        protected override void RefreshDynamicValues()
        {
//> user code RefreshDynamicValues
//< user code RefreshDynamicValues
            base.RefreshDynamicValues();
            // Dropping the cached list forces the next EMailPostfächer access to reload it from
            // the database, so rows added or removed elsewhere become visible.
            this.eMailPostfächer = null;
        }

        #endregion

        #region XML / persistence support

        /// <summary>
        /// Called when data should be updated from a dictionary. Dictionaries are used to fetch the data from a
        /// database via a data reader.
        /// </summary>
        /// <param name="value">The dictionary containing the values for this object.</param>
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
            base.UpdateObjectFromPersistentValues(value);

            // A dictionary without an Owner key leaves the current owner untouched instead of
            // clearing it.
            if (value.ContainsKey("Owner"))
            {
                this.v_Owner.AssignValueQuietly(value["Owner"], "Owner");
            }
        }

        /// <summary>
        /// Adds attribute assignments for update.
        /// </summary>
        /// <param name="assignments">The list of assignments in the form of [ColumnName]=?.</param>
        protected override void AddUpdateAssignments(List<string> assignments)
        {
            base.AddUpdateAssignments(assignments);
            this.AddUpdateAssignment(assignments, "Owner");
        }

        /// <summary>
        /// Adds attribute assignments for update using the named parameter approach.
        /// </summary>
        /// <param name="parameters">The list of parameters with their name ([ColumnName]=?) and value.</param>
        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
            // The owner is written by its Id, not by its Loid.
            this.AddDbParameter(parameters, "Owner", this.v_Owner.Id);
        }

        /// <summary>
        /// Updates this instance from an XML node.
        /// </summary>
        /// <param name="node">The XML node.</param>
        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);
            // Quiet mode covers the whole loop and the user code, and it is ended in finally so
            // that an exception from a bad Guid does not leave the object quiet.
            this.StartQuietMode();
            try
            {
                foreach (XmlNode xmlNode in node.ChildNodes)
                {
                    // Elements whose name matches no case, such as EMailPostfächer, are skipped
                    // here, so the mailbox list is not read back from XML even though WriteXml
                    // writes it.
                    if (xmlNode == null) continue;
                    var innerText = xmlNode.InnerText;
                    var attribute = xmlNode.Attributes?["Loid"]?.Value;
                    switch (xmlNode.Name)
                    {
                        case "Loid":
                            // An empty or missing Loid element clears Loid. Any other text that is
                            // not a valid Guid makes the Guid constructor throw.
                            Loid = string.IsNullOrEmpty(innerText) ? null : new Guid(innerText);
                            // Loid is applied and the row written before any other child element
                            // is handled, because the existing comment ties the subdirectory
                            // naming to the first value reference. Moving the Owner case or any
                            // later reference ahead of this step would let a reference be set
                            // before the row exists.
                            this.UpdateObjectInDatabase(); // must be done here before first value
                                                           // reference is set for correct naming of subdir
                            break;
                        case "Owner":
                            // The owner comes from the Loid attribute of the Owner element, not
                            // its inner text. A missing or empty attribute clears Owner, and a
                            // malformed attribute makes Guid.Parse throw, which leaves the finally
                            // block to end quiet mode.
                            var loid = (Guid?) (string.IsNullOrEmpty(attribute)
                                ? null
                                : Guid.Parse(attribute));
                            Owner = loid == null ? null : ObjectByValue<User>("Loid", loid);
                            break;
                    }
                }
//> user code UpdateFromXml

//< user code UpdateFromXml
            }
            finally
            {
                this.StopQuietMode();
            }
        }

        /// <summary>
        /// Writes this instance to an XML writer.
        /// </summary>
        /// <param name="writer">The XML writer.</param>
        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
//> user code WriteXml.beforeAttributes

//< user code WriteXml.beforeAttributes
            writer.WriteElement("Owner", Owner);
            // The mailbox list is written out here but is not read back by UpdateFromXml.
            writer.WriteElement("EMailPostfächer", EMailPostfächer?.Select(x => (global::de.ixvivia.Charis.Objects.Abstract.Object)x).ToArray());
//> user code WriteXml.afterAttributes

//< user code WriteXml.afterAttributes
        }


        /// <summary>
        /// Creates a data object that can for example be binary serialized.
        /// </summary>
        public DataObjects.VerwaltungVonEMailPostfächer ToDataObject()
        {
            var result = new DataObjects.VerwaltungVonEMailPostfächer {Id = Id,
                   Loid = Loid,
                   CreatedOn = CreatedOn,
                   UpdatedOn = UpdatedOn,
                   SortKey = SortKey};
            // Only the owner's Loid is stored. A null owner or an owner without a Loid both give
            // null.
            result.Owner = (Owner as global::de.ixvivia.Charis.Objects.Abstract.Object)?.Loid;
            // Mailboxes without a Loid are left out, so the data object can list fewer entries
            // than the collection holds. Reading EMailPostfächer here loads the list if it is not
            // cached yet.
            result.EMailPostfächer = EMailPostfächer?.Where(x => x.Loid.HasValue).Select(x => x.Loid.Value).ToList();
            return result;
        }

        /// <summary>
        /// Updates this instance from a data object that was for example binary deserialized.
        /// </summary>
        public void UpdateFromDataObject(DataObjects.VerwaltungVonEMailPostfächer from)
        {
//> custom code.UpdateFromDataObject.beforeAttributes

//< custom code.UpdateFromDataObject.beforeAttributes
            Loid = from.Loid;
            CreatedOn = from.CreatedOn;
            UpdatedOn = from.UpdatedOn;
            // The owner is resolved by Loid, so a null Loid or one with no matching User leaves
            // Owner as whatever ObjectByLoid returns for it.
            Owner = ObjectByLoid<User>(from.Owner);
//> custom code.UpdateFromDataObject.afterAttributes

//< custom code.UpdateFromDataObject.afterAttributes
        }
        #endregion

        /// <summary>
        /// Gets the entity name. If this instance was created with AddObjectFor, the name may be different.
        /// </summary>
        /// <value>The name of the entity.</value>
        public override string EntityName => "Verwaltung von E-Mail-Postfächer";

        #endregion


        #region IObject specific members (static)

        /// <summary>
        /// Gets a string with the names of all columns of the table. If a prefix is passed, it is prepended with a dot.
        /// </summary>
        /// <param name="prefix">The prefix.</param>
        /// <returns>The string containing the columns, e.g. e.Id, e.Name.</returns>
        /// <remarks>Customize via code.</remarks>
        public static string GetColumnNamesAsString(string prefix)
        {
            // Each column is bracketed and prefixed. For example, prefix "x" gives x.[Id],
            // x.[Loid], …, x.[Owner].
            return ColumnNames.Select(name => (string) $"{prefix}.[{name}]").ToCommaSeparatedString();
        }

        /// <summary>
        /// Creates a new instance of the object and puts it to sandbox state.
        /// </summary>
        /// <returns>A new instance.</returns>
        public static VerwaltungVonEMailPostfächer NewObject()
        {
            return NewObject<VerwaltungVonEMailPostfächer>();
        }

        /// <summary>
        /// Retrieves a key-id map of the table. This map contains the object name for an id.
        /// </summary>
        /// <param name="inverseAttributeName">If provided, only objects with the attribute name set to having the id of
        /// inverseAttributeTarget are returned.</param>
        /// <param name="inverseAttributeTarget">For filtering objects using inverseAttributeName.</param>
        /// <returns>The ordered map id -> key of the table.</returns>
        public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            int? inverseAttributeTargetId = (inverseAttributeTarget as global::de.ixvivia.Charis.Objects.Abstract.Object)?.Id;
            // Without an attribute name, all rows are used. Otherwise rows are matched on the
            // target's Id, and a target that is not an Object, or has no Id, filters by null. Rows
            // without an Id are dropped. Two rows whose display text and technical id coincide
            // would make ToDictionary throw.
            return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects(null) : ObjectsByValue(inverseAttributeName, inverseAttributeTargetId))
                 .Where(x => x.Id.HasValue)
                 .ToDictionary(x => (string) $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());
        }

        /// <summary>
        /// Gets all objects.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <returns>All objects.</returns>
        public static IList<VerwaltungVonEMailPostfächer> AllObjects(de.ixvivia.Charis.Conf.DatabaseSettings settings = null)
        {
            return AllObjects<VerwaltungVonEMailPostfächer>(settings);
        }

        /// <summary>
        /// Gets all objects in an additional joins and condition context limited by knownUpTo.
        /// </summary>
        /// <param name="additionalJoins">The additional join code.</param>
        /// <param name="additionalConditions">Additional code that is appended to the condition.</param>
        /// <param name="knownUpTo">Used to designate a time where the client is up-to-date.</param>
        /// <param name="knownUpToId">Used for objects created at knownUpTo.</param>
        public static IList<VerwaltungVonEMailPostfächer> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, 
            int? knownUpToId)
        {
            // This query returns at most 10 rows, ordered by UpdatedOn and then Id. A caller
            // paging through changes must pass the last seen UpdatedOn and Id as knownUpTo and
            // knownUpToId to fetch the next batch. additionalJoins and additionalConditions are
            // pasted into the SQL text as given, so additionalConditions has to begin with its own
            // connector after the 1=1.
            var sql = (string)$"select top 10\r\n    {GetColumnNamesAsString("x")} \r\nfrom \r\n    {TableName} x\r\n    {additionalJoins}\r\nwhere\r\n    1=1\r\n    {additionalConditions}\r\n    {GetKnownUpToSqlCondition(knownUpTo, knownUpToId, "x")}\r\norder by\r\n    x.UpdatedOn asc,\r\n    x.Id asc";
            return ObjectsUsingSql<VerwaltungVonEMailPostfächer>(sql);
        }

        /// <summary>
        /// Gets the object identified by the id.
        /// </summary>
        /// <param name="id">The object id.</param>
        /// <param name="settings">The database settings.</param>
        /// <returns>Object or null.</returns>
        public static VerwaltungVonEMailPostfächer ObjectById(int? id, de.ixvivia.Charis.Conf.DatabaseSettings settings = null)
        {
            return ObjectById<VerwaltungVonEMailPostfächer>(id, settings);
        }

        /// <summary>
        /// Gets the object identified by the loid.
        /// </summary>
        /// <param name="loid">The loid.</param>
        /// <param name="settings">Optional database settings.</param>
        public static VerwaltungVonEMailPostfächer ObjectByLoid(Guid? loid, de.ixvivia.Charis.Conf.DatabaseSettings settings = null)
        {
            return ObjectByLoid<VerwaltungVonEMailPostfächer>(loid, settings);
        }

        /// <summary>
        /// Gets own or fetch the first object from the database.
        /// </summary>
        /// <returns>Object of his type</returns>
        public static VerwaltungVonEMailPostfächer OwnObject()
        {
            return OwnObject<VerwaltungVonEMailPostfächer>();
        }

        /// <summary>
        /// Gets all objects having the value in the column.
        /// </summary>
        /// <param name="columnName">The column name.</param>
        /// <param name="value">The value.</param>
        public static IList<VerwaltungVonEMailPostfächer> ObjectsByValue(string columnName, bool? value)
        {
            return ObjectsByValue<VerwaltungVonEMailPostfächer>(columnName, value);
        }

        /// <summary>
        /// Gets all objects having the value in the column.
        /// </summary>
        /// <param name="columnName">The column name.</param>
        /// <param name="value">The value.</param>
        public static IList<VerwaltungVonEMailPostfächer> ObjectsByValue(string columnName, Guid? value)
        {
            return ObjectsByValue<VerwaltungVonEMailPostfächer>(columnName, value);
        }

        /// <summary>
        /// Gets all objects having the value in the column.
        /// </summary>
        /// <param name="columnName">The column name.</param>
        /// <param name="value">The value.</param>
        public static IList<VerwaltungVonEMailPostfächer> ObjectsByValue(string columnName, DateTime? value)
        {
            return ObjectsByValue<VerwaltungVonEMailPostfächer>(columnName, value);
        }

        /// <summary>
        /// Gets all objects having the value in the column.
        /// </summary>
        /// <param name="columnName">The column name.</param>
        /// <param name="value">The value.</param>
        public static IList<VerwaltungVonEMailPostfächer> ObjectsByValue(string columnName, int? value)
        {
            return ObjectsByValue<VerwaltungVonEMailPostfächer>(columnName, value);
        }

        /// <summary>
        /// Gets all objects having the value in the column.
        /// </summary>
        /// <param name="columnName">The column name.</param>
        /// <param name="value">The value.</param>
        public static IList<VerwaltungVonEMailPostfächer> ObjectsByValue(string columnName, decimal? value)
        {
            return ObjectsByValue<VerwaltungVonEMailPostfächer>(columnName, value);
        }

        /// <summary>
        /// Gets all objects having the value in the column.
        /// </summary>
        /// <param name="columnName">The column name.</param>
        /// <param name="value">The value.</param>
        public static IList<VerwaltungVonEMailPostfächer> ObjectsByValue(string columnName, string value)
        {
            return ObjectsByValue<VerwaltungVonEMailPostfächer>(columnName, value);
        }

        /// <summary>
        /// Gets all objects returned by the SQL statement.
        /// </summary>
        /// <param name="sql">The SQL statement.</param>
        /// <param name="settings">Optional database settings.</param>
        public static IList<VerwaltungVonEMailPostfächer> ObjectsUsingSql(string sql, de.ixvivia.Charis.Conf.DatabaseSettings settings = null)
        {
            return ObjectsUsingSql<VerwaltungVonEMailPostfächer>(sql, settings);
        }

        /// <summary>
        /// Builds a select statement matching the value in the column using like.
        /// </summary>
        /// <param name="columnName">The column name.</param>
        /// <param name="value">The value.</param>
        public static string BuildSelectStatementUsingLike(string columnName, object value)
        {
            // A value that is not a string becomes null for the LIKE condition.
            return BuildSelectStatement(typeof(VerwaltungVonEMailPostfächer), new LikeCondition(columnName, value as string), false);
        }

        /// <summary>
        /// Builds a select statement matching the value in the column.
        /// </summary>
        /// <param name="columnName">The column name.</param>
        /// <param name="value">The value.</param>
        public static string BuildSelectStatement(string columnName, object value)
        {
            return BuildSelectStatement(typeof(VerwaltungVonEMailPostfächer), new EqualCondition(new EqualColumn(columnName), value), false);
        }

        /// <summary>
        /// Builds a select statement using the condition.
        /// </summary>
        /// <param name="condition">The condition.</param>
        public static string BuildSelectStatement(SqlCondition condition)
        {
            return BuildSelectStatement(typeof(VerwaltungVonEMailPostfächer), condition, (OrderByColumn) null, false);
        }

        /// <summary>
        /// Builds a select statement using the condition and the order by column.
        /// </summary>
        /// <param name="condition">The condition.</param>
        /// <param name="orderByColumns">The order by column.</param>
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
        {
            return BuildSelectStatement(typeof(VerwaltungVonEMailPostfächer), condition, orderByColumns, (string) null, false);
        }

        /// <summary>
        /// Builds a select statement using the condition, the order by column and the table name.
        /// </summary>
        /// <param name="condition">The condition.</param>
        /// <param name="orderByColumns">The order by column.</param>
        /// <param name="name">The table name used in the SQL statement.</param>
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
        {
            // A null order column is passed on as no ordering rather than as a list holding null.
            return BuildSelectStatement(typeof(VerwaltungVonEMailPostfächer), condition,
                orderByColumns == null ? null : new[] {orderByColumns}, name, false);
        }

        /// <summary>
        /// Builds a select statement using the condition and the order by columns.
        /// </summary>
        /// <param name="condition">The condition.</param>
        /// <param name="orderByColumns">The order by columns.</param>
        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            return BuildSelectStatement(typeof(VerwaltungVonEMailPostfächer), condition, orderByColumns, (string) null, false);
        }

        /// <summary>
        /// Builds a select statement using the condition, the order by columns and the table name.
        /// </summary>
        /// <param name="condition">The condition.</param>
        /// <param name="orderByColumns">The order by columns.</param>
        /// <param name="tableNameInSql">The table name used in the SQL statement.</param>
        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
        {
            return BuildSelectStatement(typeof(VerwaltungVonEMailPostfächer), condition, orderByColumns, tableNameInSql, false);
        }

        /// <summary>
        /// The table name in DB.
        /// </summary>
        public static readonly string TableName = "VerwaltungVonEMailPostfächer";

        /// <summary>
        /// The names of the columns of the table.
        /// </summary>
        public static readonly string[] ColumnNames = {"Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner"};

        /// <summary>
        /// The names of all columns of the table.
        /// </summary>
        public static readonly string[] AllColumnNames = {"Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner"};

        /// <summary>
        /// The names of the composition properties.
        /// </summary>
        public static readonly string[] CompositionPropertyNames = new string[0];

        /// <summary>
        /// The name of the identifying attribute.
        /// </summary>
        public static readonly string IdentifyingAttributeName = "";

        #endregion
    }
}
