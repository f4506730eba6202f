/*
 * An abstract persistent entity base that keeps three id-based references (Owner, Kalenderjahr,
 * Mitarbeiter) and two nullable flags in value holders created by the constructor, and adds three
 * derived members that subclasses compute: ErlaubteMitarbeiter, Anzeige and
 * Jahresmitarbeiterabwesenheiten. The properties read and write through the holders. Amendment
 * checks, reinitialisation, loading from persisted dictionaries and building database updates all
 * walk those same five holders. The derived members are cached on first read and cleared only in
 * RefreshDynamicValues. XML import and export, conversion to and from a flat data object, and
 * static query wrappers over the generic Object helpers complete the type.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Data;
using System.Data.Common;
using System.Linq;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Tools.Communication;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Primitives;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.SqlManipulation;
using de.ixvivia.Charis.Objects.Abstract;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Panda.Objects.Objects
{
    public abstract class VerwaltungVonJahresmitarbeiterabwesenheitenBase : Object
    {
        #region Table and column names

        /// <summary>
        /// Returned by DbTableName and inserted as the table in the hand-written SQL of
        /// AllObjects(additionalJoins, ...).
        /// </summary>
        public static readonly string TableName = "VerwaltungVonJahresmitarbeiterabwesenheiten";
        /// <summary>
        /// Only the ten stored columns appear here. The derived members ErlaubteMitarbeiter,
        /// Anzeige and Jahresmitarbeiterabwesenheiten have no column, so GetColumnNamesAsString
        /// never selects them.
        /// </summary>
        public new readonly static string[] ColumnNames = [
            "Id",
            "Loid",
            "CreatedOn",
            "UpdatedOn",
            "SortKey",
            "Owner",
            "Kalenderjahr",
            "Mitarbeiter",
            "AuchFremd",
            "AuchAusgetretene",
        ];
        /// <summary>
        /// Holds the same ten names as ColumnNames, so both lists must be edited together when a
        /// stored column is added.
        /// </summary>
        public new readonly static string[] AllColumnNames = [
            "Id",
            "Loid",
            "CreatedOn",
            "UpdatedOn",
            "SortKey",
            "Owner",
            "Kalenderjahr",
            "Mitarbeiter",
            "AuchFremd",
            "AuchAusgetretene",
        ];
        /// <summary>
        /// Empty, because this type declares no compositions; the overrides of
        /// WriteSingleValueCompositions and DeleteCompositions below therefore only defer to the
        /// base.
        /// </summary>
        public new readonly static string[] CompositionPropertyNames = [];
        public new readonly static string IdentifyingAttributeName = "";

        #endregion

        #region Database

        public override string DbTableName { get { return TableName; } }

        #endregion

        #region Data store access

        /// <summary>
        /// Subclasses implement this. It takes the same admin handle and returns a string, like the
        /// action methods below.
        /// </summary>
        public abstract string Aktualisieren(IObjectAdministration admin);

        #endregion

        #region Events and actions

        /// <summary>
        /// Each action method passes the grid name "Jahresmitarbeiterabwesenheiten" to the admin
        /// handle and returns null. This is the same name that AddObjectFor maps to a new
        /// Jahresmitarbeiterabwesenheiten object.
        /// </summary>
        public virtual string JahresmitarbeiterabwesenheitenAusJahresmitarbeiterabwesenheitenÖffnen(IObjectAdministration admin)
        {
            admin.ActivateSelectedRow("Jahresmitarbeiterabwesenheiten");
            return null;
        }

        public virtual string JahresmitarbeiterabwesenheitenInJahresmitarbeiterabwesenheitenAnlegen(IObjectAdministration admin)
        {
            admin.AddRow("Jahresmitarbeiterabwesenheiten", true);
            return null;
        }

        public virtual string JahresmitarbeiterabwesenheitenAusJahresmitarbeiterabwesenheitenLöschen(IObjectAdministration admin)
        {
            admin.DeleteSelectedRow("Jahresmitarbeiterabwesenheiten");
            return null;
        }

        public virtual string JahresmitarbeiterabwesenheitenAusJahresmitarbeiterabwesenheitenNachOben(IObjectAdministration admin)
        {
            admin.MoveUpSelectedRow("Jahresmitarbeiterabwesenheiten");
            return null;
        }

        public virtual string JahresmitarbeiterabwesenheitenAusJahresmitarbeiterabwesenheitenNachUnten(IObjectAdministration admin)
        {
            admin.MoveDownSelectedRow("Jahresmitarbeiterabwesenheiten");
            return null;
        }

        #endregion

        #region Provide access to objects contained by object

        /// <summary>
        /// Maps an attribute name to a fresh, unsaved object of the element type. Any other name,
        /// including the single-reference attributes such as Mitarbeiter, yields null.
        /// </summary>
        public override Object AddObjectFor(string attributeName)
        {
            switch (attributeName)
            {
                case "ErlaubteMitarbeiter":
                    return Object.NewObject<Mitarbeiter>();
                case "Jahresmitarbeiterabwesenheiten":
                    return Object.NewObject<Jahresmitarbeiterabwesenheiten>();
                default:
                    return null;
            }
        }

        #endregion

        #region Short info

        /// <summary>
        /// Returns the constant 1. It does not count the entries of either cached list.
        /// </summary>
        public int GetCompositionObjectsCount()
        {
            int count = 1;
            return count;
        }

        #endregion

        #region Copy, load

        /// <summary>
        /// The observer is advanced once, with the source's text, before anything is copied. The
        /// base copy runs first, and then the five stored values are copied in quiet mode. If
        /// source is null, the null-conditional reads set all five to null. The cached derived
        /// members are not cleared here, so values read before the copy stay until
        /// RefreshDynamicValues.
        /// </summary>
        public virtual void DeepCopyFrom(VerwaltungVonJahresmitarbeiterabwesenheiten source, ProgressObserver progressObserver = null)
        {
            progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());

            base.DeepCopyFrom(source);

            StartQuietMode();

            // The finally block ends quiet mode even when a setter throws, so the object is not
            // left quiet.
            try
            {
                Owner = source?.Owner;
                Kalenderjahr = source?.Kalenderjahr;
                Mitarbeiter = source?.Mitarbeiter;
                AuchFremd = source?.AuchFremd;
                AuchAusgetretene = source?.AuchAusgetretene;
            }
            finally
            {
                StopQuietMode();
            }
        }

        /// <summary>
        /// Reads every stored property once and discards the value, so each holder's getter runs
        /// while quiet mode is on. The derived members are not touched and stay lazy.
        /// </summary>
        public override void DeepLoad()
        {
            // The start time is taken before base.DeepLoad, so the logged duration includes the
            // base work.
            DateTime start = DateTime.Now;    
            base.DeepLoad();

            StartQuietMode();

            try
            {
                _ = Id;
                _ = Loid;
                _ = CreatedOn;
                _ = UpdatedOn;
                _ = SortKey;
                _ = Owner;
                _ = Kalenderjahr;
                _ = Mitarbeiter;
                _ = AuchFremd;
                _ = AuchAusgetretene;
            }
            finally
            {
                StopQuietMode();

                // The duration is logged in finally, so it is recorded even when a getter throws.
                var method = System.Reflection.MethodBase.GetCurrentMethod();
                if (method != null) Log.LogDuration(method, start, ToString());
            }
        }

        #endregion

        #region Values, attributes and of types boolean, datetime, int, string

        #region Owner

        /// <summary>
        /// Each holder is bound to this object and to its column name. The same name string is used
        /// as the key in UpdateObjectFromPersistentValues and in AddUpdateAssignment. The holder
        /// properties have no setter, so these instances last for the object's lifetime.
        /// </summary>
        protected VerwaltungVonJahresmitarbeiterabwesenheitenBase()
        {
            v_Owner = new ReferenceByIdValue<User>(this, "Owner");
            v_Kalenderjahr = new ReferenceByIdValue<Kalenderjahr>(this, "Kalenderjahr");
            v_Mitarbeiter = new ReferenceByIdValue<Mitarbeiter>(this, "Mitarbeiter");
            v_AuchFremd = new BooleanValue(this, "AuchFremd");
            v_AuchAusgetretene = new BooleanValue(this, "AuchAusgetretene");
        }

        /// <summary>
        /// The setter returns early when object.Equals finds the new reference equal to the current
        /// one, so an unchanged assignment never reaches the holder. The two boolean setters have
        /// no such check.
        /// </summary>
        public User Owner
        {
            get
            {
                return v_Owner._Value;
            }
            set
            {
                if (object.Equals(v_Owner._Value, value)) return;

                v_Owner._Value = value;
            }
        }
        
        /// <summary>
        /// Exposed so AddUpdateCommandParameters can write the referenced object's Id rather than
        /// the object itself.
        /// </summary>
        public ReferenceByIdValue<User> v_Owner { get; }

        #endregion

        #region Kalenderjahr

        public Kalenderjahr Kalenderjahr
        {
            get
            {
                return v_Kalenderjahr._Value;
            }
            set
            {
                if (object.Equals(v_Kalenderjahr._Value, value)) return;

                v_Kalenderjahr._Value = value;
            }
        }
        
        public ReferenceByIdValue<Kalenderjahr> v_Kalenderjahr { get; }

        #endregion

        #region ErlaubteMitarbeiter

        /// <summary>
        /// A null value means "not yet computed". The field is protected, so subclasses may set or
        /// clear it directly.
        /// </summary>
        protected IList<Mitarbeiter> erlaubteMitarbeiter;

        /// <summary>
        /// Computed on first read and then reused. If GetErlaubteMitarbeiter returns null, nothing
        /// is cached and the method runs again on every read.
        /// </summary>
        public IList<Mitarbeiter> ErlaubteMitarbeiter
        {
            get
            {
                if (erlaubteMitarbeiter != null) return erlaubteMitarbeiter;

                erlaubteMitarbeiter = GetErlaubteMitarbeiter();
                return erlaubteMitarbeiter;
            }
        }
        
        /// <summary>
        /// UpdateFromXml resolves the Mitarbeiter element only against this list, so an employee
        /// missing from it cannot be imported.
        /// </summary>
        public abstract IList<Mitarbeiter> GetErlaubteMitarbeiter();

        #endregion

        #region Mitarbeiter

        public Mitarbeiter Mitarbeiter
        {
            get
            {
                return v_Mitarbeiter._Value;
            }
            set
            {
                if (object.Equals(v_Mitarbeiter._Value, value)) return;

                v_Mitarbeiter._Value = value;
            }
        }

        public ReferenceByIdValue<Mitarbeiter> v_Mitarbeiter { get; }

        #endregion

        #region Anzeige

        protected string anzeige;

        /// <summary>
        /// The same lazy pattern as ErlaubteMitarbeiter applies. For example, if GetAnzeige returns
        /// "", that empty string is cached, but a null result leads to a recomputation on each
        /// read.
        /// </summary>
        public string Anzeige
        {
            get
            {
                if (anzeige != null) return anzeige;

                anzeige = GetAnzeige();
                return anzeige;
            }
        }

        /// <summary>
        /// Also used by UpdateFromXml, which matches a Mitarbeiter by the Anzeige of each
        /// ErlaubteMitarbeiter entry.
        /// </summary>
        public abstract string GetAnzeige();

        #endregion

        #region Jahresmitarbeiterabwesenheiten

        protected IList<Jahresmitarbeiterabwesenheiten> jahresmitarbeiterabwesenheiten;

        /// <summary>
        /// Cached like the other derived members. WriteXml and ToDataObject both read it, so the
        /// first export triggers the subclass query.
        /// </summary>
        public IList<Jahresmitarbeiterabwesenheiten> Jahresmitarbeiterabwesenheiten
        {
            get
            {
                if (jahresmitarbeiterabwesenheiten != null) return jahresmitarbeiterabwesenheiten;

                jahresmitarbeiterabwesenheiten = GetJahresmitarbeiterabwesenheiten();
                return jahresmitarbeiterabwesenheiten;
            }
        }

        public abstract IList<Jahresmitarbeiterabwesenheiten> GetJahresmitarbeiterabwesenheiten();

        #endregion

        #region AuchFremd

        /// <summary>
        /// Null means "not set". Each assignment goes straight to the holder, even when the value
        /// is unchanged.
        /// </summary>
        public bool? AuchFremd
        {
            get
            {
                return v_AuchFremd._Value;
            }
            set
            {
                v_AuchFremd._Value = value;
            }
        }

        public BooleanValue v_AuchFremd { get; }

        #endregion

        #region AuchAusgetretene

        public bool? AuchAusgetretene
        {
            get
            {
                return v_AuchAusgetretene._Value;
            }
            set
            {
                v_AuchAusgetretene._Value = value;
            }
        }

        public BooleanValue v_AuchAusgetretene { get; }

        #endregion

        #endregion

        #region Changed notification

        public override void OnAmended()
        {
            base.OnAmended();
        }

        /// <summary>
        /// Checks the base first, then the five holders in order, and stops at the first amended
        /// one. The derived caches play no part in this result.
        /// </summary>
        public override bool IsAmended()
        {
            if (base.IsAmended()) return true;
            if (v_Owner.IsAmended()) return true;
            if (v_Kalenderjahr.IsAmended()) return true;
            if (v_Mitarbeiter.IsAmended()) return true;
            if (v_AuchFremd.IsAmended()) return true;
            if (v_AuchAusgetretene.IsAmended()) return true;
            return false;
        }

        /// <summary>
        /// Resets only the five holders. The derived caches are cleared separately, in
        /// RefreshDynamicValues.
        /// </summary>
        public override void ReinitValues()
        {
            base.ReinitValues();

            v_Owner.Reinit();
            v_Kalenderjahr.Reinit();
            v_Mitarbeiter.Reinit();
            v_AuchFremd.Reinit();
            v_AuchAusgetretene.Reinit();
        }

        public override void ResetTransientValues()
        {
            base.ResetTransientValues();
        }

        #endregion

        #region Dynamic value handling

        protected override void WriteSingleValueCompositions()
        {
            base.WriteSingleValueCompositions();
        }

        protected override void DeleteCompositions()
        {
            base.DeleteCompositions();
        }

        /// <summary>
        /// Clearing the three caches makes the next read of ErlaubteMitarbeiter, Anzeige or
        /// Jahresmitarbeiterabwesenheiten call the subclass method again. This is needed after
        /// inputs such as Kalenderjahr change.
        /// </summary>
        protected override void RefreshDynamicValues()
        {
            base.RefreshDynamicValues();

            erlaubteMitarbeiter = null;
            anzeige = null;
            jahresmitarbeiterabwesenheiten = null;
        }

        #endregion

        #region Persistent values handling

        /// <summary>
        /// Only keys present in the dictionary are applied; an absent key leaves that holder's
        /// current value untouched. Values are assigned quietly, through the holder and not through
        /// the property setters, so the equality checks there do not run.
        /// </summary>
        protected override void UpdateObjectFromPersistentValues(IDictionary<string, object> value)
        {
            base.UpdateObjectFromPersistentValues(value);

            if (value.ContainsKey("Owner"))
            {
                v_Owner.AssignValueQuietly(value["Owner"], "Owner");
            }
            if (value.ContainsKey("Kalenderjahr"))
            {
                v_Kalenderjahr.AssignValueQuietly(value["Kalenderjahr"], "Kalenderjahr");
            }
            if (value.ContainsKey("Mitarbeiter"))
            {
                v_Mitarbeiter.AssignValueQuietly(value["Mitarbeiter"], "Mitarbeiter");
            }
            if (value.ContainsKey("AuchFremd"))
            {
                v_AuchFremd.AssignValueQuietly(value["AuchFremd"], "AuchFremd");
            }
            if (value.ContainsKey("AuchAusgetretene"))
            {
                v_AuchAusgetretene.AssignValueQuietly(value["AuchAusgetretene"], "AuchAusgetretene");
            }
        }

        #endregion

        #region Database access

        #region Store data into database

        /// <summary>
        /// Names the same five columns that AddUpdateCommandParameters supplies values for. The two
        /// methods must stay in step, each after its base call.
        /// </summary>
        protected override void AddUpdateAssignments(List<string> assignments)
        {
            base.AddUpdateAssignments(assignments);

            AddUpdateAssignment(assignments, "Owner");
            AddUpdateAssignment(assignments, "Kalenderjahr");
            AddUpdateAssignment(assignments, "Mitarbeiter");
            AddUpdateAssignment(assignments, "AuchFremd");
            AddUpdateAssignment(assignments, "AuchAusgetretene");
        }

        /// <summary>
        /// References are stored as the holder's Id, so a row holds integer keys. The flags are
        /// passed as nullable booleans.
        /// </summary>
        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);

            AddDbParameter(parameters, "Owner", v_Owner.Id);
            AddDbParameter(parameters, "Kalenderjahr", v_Kalenderjahr.Id);
            AddDbParameter(parameters, "Mitarbeiter", v_Mitarbeiter.Id);
            AddDbParameter(parameters, "AuchFremd", AuchFremd);
            AddDbParameter(parameters, "AuchAusgetretene", AuchAusgetretene);
        }

        #endregion

        #endregion

        #region XML serialization

        /// <summary>
        /// Children are handled in document order, and element names not listed below are ignored,
        /// including the derived ones that WriteXml emits. The try/finally ends quiet mode even
        /// when parsing throws.
        /// </summary>
        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);

            StartQuietMode();

            try
            {
                foreach(XmlNode childNode in node.ChildNodes)
                {
                    string value = childNode.InnerText;
                    string loidAttribute = childNode.Attributes?["Loid"]?.Value;
                    switch(childNode.Name)
                    {
                        case "Loid":
                            // new Guid throws on malformed text. After setting Loid, this case
                            // writes the object to the database straight away, partway through the
                            // import.
                            Loid = string.IsNullOrEmpty(value) ? null : new Guid(value);
                            UpdateObjectInDatabase();
                            break;
                        case "Owner":
                            // Owner is found only through the Loid attribute. A missing or empty
                            // attribute clears it.
                            Owner = string.IsNullOrEmpty(loidAttribute) ? null : ObjectByValue<User>("Loid", new Guid(loidAttribute));
                            break;
                        case "Kalenderjahr":
                            // The ?? binds tighter than ?:, so the lookup by Anzeige, using the
                            // element text, runs only when a Loid attribute exists but matches no
                            // Kalenderjahr. Without the attribute, the result is null.
                            Kalenderjahr = string.IsNullOrEmpty(loidAttribute) ? null : ObjectByValue<Kalenderjahr>("Loid", new Guid(loidAttribute)) ?? ObjectByValue<Kalenderjahr>("Anzeige", value);
                            break;
                        case "Mitarbeiter":
                            // The search covers only the cached ErlaubteMitarbeiter, first by Loid
                            // and then by Anzeige. This method does not refresh that list, even if
                            // Kalenderjahr was changed earlier in the same import. Guid.Parse
                            // throws on a malformed attribute.
                            Mitarbeiter = string.IsNullOrEmpty(loidAttribute) ? null : ErlaubteMitarbeiter?.FirstOrDefault(x => object.Equals(Guid.Parse(loidAttribute), x.Loid)) ?? ErlaubteMitarbeiter?.FirstOrDefault(x => object.Equals(x.Anzeige, value));
                            break;
                        case "AuchFremd":
                            // bool.Parse accepts "true" or "false" in any letter case and throws
                            // on other text. An empty element gives null.
                            AuchFremd = string.IsNullOrEmpty(value) ? null : bool.Parse(value);
                            break;
                        case "AuchAusgetretene":
                            AuchAusgetretene = string.IsNullOrEmpty(value) ? null : bool.Parse(value);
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
        /// Also writes the three derived members, and reading them runs the subclass queries if
        /// they are not cached yet.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);

            writer.WriteElement("Owner", Owner);
            writer.WriteElement("Kalenderjahr", Kalenderjahr);
            writer.WriteElement("ErlaubteMitarbeiter", ErlaubteMitarbeiter?.Select(x => (Object)x).ToArray());
            writer.WriteElement("Mitarbeiter", Mitarbeiter);
            writer.WriteElement("Anzeige", Anzeige);
            writer.WriteElement("Jahresmitarbeiterabwesenheiten", Jahresmitarbeiterabwesenheiten?.Select(x => (Object)x).ToArray());
            writer.WriteElement("AuchFremd", AuchFremd);
            writer.WriteElement("AuchAusgetretene", AuchAusgetretene);
        }

        #endregion

        #region Data store access

        /// <summary>
        /// References become their Loid. List entries whose Loid is null are dropped: for example,
        /// three employees with one unsaved give two Guids. A null list stays null.
        /// </summary>
        public DataObjects.VerwaltungVonJahresmitarbeiterabwesenheiten ToDataObject()
        {
            return new DataObjects.VerwaltungVonJahresmitarbeiterabwesenheiten()
            {
                Id = Id,
                Loid = Loid,
                CreatedOn = CreatedOn,
                UpdatedOn = UpdatedOn,
                SortKey = SortKey,
                Owner = Owner?.Loid,
                Kalenderjahr = Kalenderjahr?.Loid,
                ErlaubteMitarbeiter = ErlaubteMitarbeiter?.Where(x => x.Loid != null).Select(x => x.Loid.Value).ToList(),
                Mitarbeiter = Mitarbeiter?.Loid,
                Anzeige = Anzeige,
                Jahresmitarbeiterabwesenheiten = Jahresmitarbeiterabwesenheiten?.Where(x => x.Loid != null).Select(x => x.Loid.Value).ToList(),
                AuchFremd = AuchFremd,
                AuchAusgetretene = AuchAusgetretene,
            };
        }

        /// <summary>
        /// Id and SortKey are not copied, and the derived list fields of the data object are
        /// ignored. References are looked up by Loid through the normal setters, outside quiet
        /// mode.
        /// </summary>
        public void UpdateFromDataObject(DataObjects.VerwaltungVonJahresmitarbeiterabwesenheiten from)
        {
            Loid = from.Loid;
            CreatedOn = from.CreatedOn;
            UpdatedOn = from.UpdatedOn;
            Owner = ObjectByLoid<User>(from.Owner);
            Kalenderjahr = ObjectByLoid<Kalenderjahr>(from.Kalenderjahr);
            Mitarbeiter = ObjectByLoid<Mitarbeiter>(from.Mitarbeiter);
            AuchFremd = from.AuchFremd;
            AuchAusgetretene = from.AuchAusgetretene;
        }

        #endregion

        #region Meta data for user interfaces

        public override string EntityName
        {
            get
            {
                return "Verwaltung von Jahresmitarbeiterabwesenheiten";
            }
        }

        #endregion

        #region Access to static class object

        /// <summary>
        /// With prefix "x", each name becomes x.[Id], x.[Loid] and so on, joined by
        /// ToCommaSeparatedString.
        /// </summary>
        public static string GetColumnNamesAsString(string prefix)
        {
            return ColumnNames.Select(name => prefix + ".[" + name + "]").ToCommaSeparatedString();
        }

        public static VerwaltungVonJahresmitarbeiterabwesenheiten NewObject()
        {
            return Object.NewObject<VerwaltungVonJahresmitarbeiterabwesenheiten>();
        }

        /// <summary>
        /// Each key is the object's text plus the technical form of its Id; objects without an Id
        /// are skipped. A target that is not an Object filters on a null id. ToDictionary throws if
        /// two objects produce the same key.
        /// </summary>
        public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            int? inverseAttributeTargetId = (inverseAttributeTarget as Object)?.Id;
            return (string.IsNullOrEmpty(inverseAttributeName) ? AllObjects() : ObjectsByValue(inverseAttributeName, inverseAttributeTargetId)).Where(x => x.Id != null).ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id ?? default(int));
        }

        public static IList<VerwaltungVonJahresmitarbeiterabwesenheiten> AllObjects(DatabaseSettings settings = null)
        {
            return Object.AllObjects<VerwaltungVonJahresmitarbeiterabwesenheiten>(settings);
        }

        /// <summary>
        /// Returns at most ten rows, oldest UpdatedOn first, with Id breaking ties. The joins and
        /// conditions are inserted into the SQL text as given. Because of the "1=1",
        /// additionalConditions must begin with a connective such as "and".
        /// </summary>
        public static IList<VerwaltungVonJahresmitarbeiterabwesenheiten> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        {
            return Object.ObjectsUsingSql<VerwaltungVonJahresmitarbeiterabwesenheiten>($@"select top 10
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

        public static VerwaltungVonJahresmitarbeiterabwesenheiten ObjectById(int? id, DatabaseSettings settings = null)
        {
            return Object.ObjectById<VerwaltungVonJahresmitarbeiterabwesenheiten>(id, settings);
        }

        public static VerwaltungVonJahresmitarbeiterabwesenheiten ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
        {
            return Object.ObjectByLoid<VerwaltungVonJahresmitarbeiterabwesenheiten>(loid, settings);
        }

        public static VerwaltungVonJahresmitarbeiterabwesenheiten OwnObject()
        {
            return Object.OwnObject<VerwaltungVonJahresmitarbeiterabwesenheiten>();
        }

        /// <summary>
        /// These overloads differ only in the value's type. Each forwards to the generic lookup for
        /// this entity.
        /// </summary>
        public static IList<VerwaltungVonJahresmitarbeiterabwesenheiten> ObjectsByValue(string columnName, bool? value)
        {
            return Object.ObjectsByValue<VerwaltungVonJahresmitarbeiterabwesenheiten>(columnName, value);
        }

        public static IList<VerwaltungVonJahresmitarbeiterabwesenheiten> ObjectsByValue(string columnName, Guid? value)
        {
            return Object.ObjectsByValue<VerwaltungVonJahresmitarbeiterabwesenheiten>(columnName, value);
        }

        public static IList<VerwaltungVonJahresmitarbeiterabwesenheiten> ObjectsByValue(string columnName, DateTime? value)
        {
            return Object.ObjectsByValue<VerwaltungVonJahresmitarbeiterabwesenheiten>(columnName, value);
        }

        public static IList<VerwaltungVonJahresmitarbeiterabwesenheiten> ObjectsByValue(string columnName, int? value)
        {
            return Object.ObjectsByValue<VerwaltungVonJahresmitarbeiterabwesenheiten>(columnName, value);
        }

        public static IList<VerwaltungVonJahresmitarbeiterabwesenheiten> ObjectsByValue(string columnName, decimal? value)
        {
            return Object.ObjectsByValue<VerwaltungVonJahresmitarbeiterabwesenheiten>(columnName, value);
        }

        public static IList<VerwaltungVonJahresmitarbeiterabwesenheiten> ObjectsByValue(string columnName, string value)
        {
            return Object.ObjectsByValue<VerwaltungVonJahresmitarbeiterabwesenheiten>(columnName, value);
        }

        public static IList<VerwaltungVonJahresmitarbeiterabwesenheiten> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
        {
            return Object.ObjectsUsingSql<VerwaltungVonJahresmitarbeiterabwesenheiten>(sql, settings);
        }

        /// <summary>
        /// The value is converted with "as string", so any non-string value becomes a null LIKE
        /// operand.
        /// </summary>
        public static string BuildSelectStatementUsingLike(string columnName, object value)
        {
            return Object.BuildSelectStatement(typeof(VerwaltungVonJahresmitarbeiterabwesenheiten), new LikeCondition(columnName, value as string), false);
        }

        public static string BuildSelectStatement(string columnName, object value)
        {
            return Object.BuildSelectStatement(typeof(VerwaltungVonJahresmitarbeiterabwesenheiten), new EqualCondition(new EqualColumn(columnName), value), false);
        }

        public static string BuildSelectStatement(SqlCondition condition)
        {
            return Object.BuildSelectStatement(typeof(VerwaltungVonJahresmitarbeiterabwesenheiten), condition, orderByColumns: null, force: false);
        }

        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
        {
            return Object.BuildSelectStatement(typeof(VerwaltungVonJahresmitarbeiterabwesenheiten), condition, orderByColumns: orderByColumns, name: null, force: false);
        }

        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
        {
            // A single order column is wrapped in a one-element list, and null is passed on as
            // null.
            return Object.BuildSelectStatement(typeof(VerwaltungVonJahresmitarbeiterabwesenheiten), condition, orderByColumns: orderByColumns == null ? null : ([orderByColumns]), name: name, force: false);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            return Object.BuildSelectStatement(typeof(VerwaltungVonJahresmitarbeiterabwesenheiten), condition, orderByColumns: orderByColumns, name: null, force: false);
        }

        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
        {
            return Object.BuildSelectStatement(typeof(VerwaltungVonJahresmitarbeiterabwesenheiten), condition, orderByColumns: orderByColumns, tableNameInSql: tableNameInSql, force: false);
        }

        #endregion
    }
}
