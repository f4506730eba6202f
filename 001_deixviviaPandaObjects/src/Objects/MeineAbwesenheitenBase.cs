using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Tools;
using System.Xml;

// ! For being tolerant against adding additional columns and
// ! parameters this class does not use (probably-typed) index
// ! selectors for column positions, but either names or just
// ! positional numbers (0-based) for that.

namespace de.ixvivia.Panda.Objects.Objects
{
    public abstract class MeineAbwesenheitenBase
        : Charis.Objects.Abstract.Object
    {
        protected decimal? urlaubskonto;
        protected IList<de.ixvivia.Panda.Objects.Objects.Abwesenheitsart> erlaubteArten;
        protected string anzeige;
        protected IList<de.ixvivia.Panda.Objects.Objects.Abwesenheit> abwesenheiten;

        public abstract string AlleBeantragen(IObjectAdministration admin);
        public abstract decimal? GetUrlaubskonto();
        /// <summary><para>Welche Abwesenheitsarten ich beantragen darf, sind die zulässigen Abwesenheitsarten des Musterdienstplan meines Teams</para></summary>
        public abstract IList<Abwesenheitsart> GetErlaubteArten();
        /// <summary><para>Anzeige nur beim Status 'Beantragt', ansonsten leer</para></summary>
        public abstract string GetAnzeige();
        public abstract IList<de.ixvivia.Panda.Objects.Objects.Abwesenheit> GetAbwesenheiten();

        #region immutable

        public override string DbTableName => "MeineAbwesenheiten";

        /// <summary>
        /// Use this method as a factory method for objects
        /// of its related Compositions.
        /// </summary>
        public override Charis.Objects.Abstract.Object AddObjectFor(string attributeName)
        {
            // Returns null for any attribute name other than the two listed, so callers must
            // handle null.
            switch (attributeName)
            {
                case "ErlaubteArten":
                    return NewObject<Abwesenheitsart>();
                case "Abwesenheiten":
                    return NewObject<Abwesenheit>();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Executes inside user interface after selecting an item of the Abwesenheiten selector in order to open the selected item using the property editor.
        /// </summary>
        /// <param name="admin">going to be provided by the environment</param>
        /// <returns>null means no objects created, non-empty list could be displayed by the caller</returns>
        public virtual string AbwesenheitAusAbwesenheitenÖffnen(IObjectAdministration admin)
        {
            admin.ActivateSelectedRow("Abwesenheiten");
            return null;
        }

        /// <summary>
        /// Executes inside user interface in order to create a new item for the Abwesenheiten selector and opens it using the property editor.
        /// </summary>
        /// <param name="admin">going to be provided by the environment</param>
        /// <returns>null means no objects created, non-empty list could be displayed by the caller</returns>
        public virtual string AbwesenheitInAbwesenheitenAnlegen(IObjectAdministration admin)
        {
            admin.AddRow("Abwesenheiten", true);
            return null;
        }

        /// <summary>
        /// Executes inside user interface after selecting an item of the Abwesenheiten selector in order to delete the selected item.
        /// </summary>
        /// <param name="admin">going to be provided by the environment</param>
        /// <returns>null means no objects created, non-empty list could be displayed by the caller</returns>
        public virtual string AbwesenheitAusAbwesenheitenLöschen(IObjectAdministration admin)
        {
            admin.DeleteSelectedRow("Abwesenheiten");
            return null;
        }

        /// <summary>
        /// Executes inside user interface after selecting an item of the Abwesenheiten selector in order to move the selected item up inside this selector.
        /// </summary>
        /// <param name="admin">going to be provided by the environment</param>
        /// <returns>null means no objects created, non-empty list could be displayed by the caller</returns>
        public virtual string AbwesenheitAusAbwesenheitenNachOben(IObjectAdministration admin)
        {
            admin.MoveUpSelectedRow("Abwesenheiten");
            return null;
        }

        /// <summary>
        /// Executes inside user interface after selecting an item of the Abwesenheiten selector in order to move the selected item down inside this selector.
        /// </summary>
        /// <param name="admin">going to be provided by the environment</param>
        /// <returns>null means no objects created, non-empty list could be displayed by the caller</returns>
        public virtual string AbwesenheitAusAbwesenheitenNachUnten(IObjectAdministration admin)
        {
            admin.MoveDownSelectedRow("Abwesenheiten");
            return null;
        }

        /// <summary>
        /// Counts only Abwesenheiten; ErlaubteArten is calculated and is not a stored composition.
        /// </summary>
        public int GetCompositionObjectsCount()
        {
            var result = 1; // Abwesenheiten
            return result;
        }

        /// <summary>
        /// Shallow-copies values (expect the technical ones) from source to this.
        /// </summary>
        /// <param name="source">used to shallow-copy the values</param>
        /// <param name="progressObserver">any observer (which might display progress) or null</param>
        public virtual void DeepCopyFrom(MeineAbwesenheiten source, ProgressObserver progressObserver = null)
        {
            // The progress message is sent before copying, and a null source is tolerated here and
            // below; every copied field then becomes null.
            progressObserver
                ?.IncrementCountAndUpdateMessage(source?.ToString());

            base.DeepCopyFrom(source);

            // Quiet mode keeps these assignments from being raised one by one as changes; the
            // finally block ensures it is switched off even when a setter throws.
            StartQuietMode();

            try
            {
                Owner = source?.Owner;
                Kalenderjahr = source?.Kalenderjahr;
                Typ = source?.Typ;
                Art = source?.Art;
                Status = source?.Status;
                Von = source?.Von;
                Bis = source?.Bis;
            }
            finally
            {
                StopQuietMode();
            }
        }

        /// <summary>
        /// Gets called if it was requested to load this object
        /// with all data contained by the database and
        /// connected to this object (which happens only if
        /// it was requested that this object is supposed to
        /// be a fully initialized one).
        /// </summary>
        public override void DeepLoad()
        {
            var start = DateTime.Now;

            base.DeepLoad();

            StartQuietMode();

            // Reading each property forces its value to load while in quiet mode. The discards are
            // intentional and only serve to cause that load.
            try
            {
                _ = Id;
                _ = Loid;
                _ = CreatedOn;
                _ = UpdatedOn;
                _ = SortKey;
                _ = Owner;
                _ = Kalenderjahr;
                _ = Typ;
                _ = Art;
                _ = Status;
                _ = Von;
                _ = Bis;
            }
            finally
            {
                StopQuietMode();

                // The duration is logged in finally, so it is recorded even when loading fails.
                var method = System.Reflection.MethodBase.GetCurrentMethod();
                if (method != null)
                {
                    Log.LogDuration(method, start, ToString());
                }
            }
        }


        #endregion immutable

        protected MeineAbwesenheitenBase()
            : base()
        {
            v_Owner = new ReferenceByIdValue<User>(this, "Owner", false);
            v_Kalenderjahr = new ReferenceByIdValue<Kalenderjahr>(this, "Kalenderjahr", false);
            v_Typ = new ReferenceByIdValue<Abwesenheitsartstyp>(this, "Typ", false);
            v_Art = new ReferenceByIdValue<Abwesenheitsart>(this, "Art", false);
            v_Status = new ReferenceByIdValue<Abwesenheitsstatus>(this, "Status", false);
            v_Von = new DateValue(this, "Von");
            v_Bis = new DateValue(this, "Bis");
        }

        public User Owner
        {
            get
            {
                return v_Owner._Value;
            }
            set
            {
                // The value is written only when it differs, so assigning the same reference again
                // leaves the amended state unchanged.
                if (!Equals(v_Owner._Value, value))
                {
                    v_Owner._Value = value;
                }
            }
        }
        /// <inheritdoc cref="Owner"></inheritdoc>
        public ReferenceByIdValue<User> v_Owner { get; }

        public Kalenderjahr Kalenderjahr
        {
            get
            {
                return v_Kalenderjahr._Value;
            }
            set
            {
                if (!Equals(v_Kalenderjahr._Value, value))
                {
                    v_Kalenderjahr._Value = value;
                }
            }
        }
        /// <inheritdoc cref="Kalenderjahr"></inheritdoc>
        public ReferenceByIdValue<Kalenderjahr> v_Kalenderjahr { get; }

        public decimal? Urlaubskonto
        {
            get
            {
                // Only a non-null result is cached, so a balance that calculates to null is
                // recalculated on every access.
                if (urlaubskonto != null)
                {
                    return urlaubskonto;
                }

                // ! this is a lazy calculated calculated value
                //
                urlaubskonto = GetUrlaubskonto();
                return urlaubskonto;
            }
        }
        /// <summary>
        /// Welche Abwesenheitsarten ich beantragen darf, sind die zulässigen Abwesenheitsarten des Musterdienstplan meines Teams
        /// </summary>
        public IList<Abwesenheitsart> ErlaubteArten
        {
            get
            {
                // Cached after the first call, also when it is null, which here again leads to
                // recalculation. RefreshDynamicValues clears the cache.
                return erlaubteArten ?? (erlaubteArten = GetErlaubteArten());
            }
        }

        public Abwesenheitsartstyp Typ
        {
            get
            {
                return v_Typ._Value;
            }
            set
            {
                if (!Equals(v_Typ._Value, value))
                {
                    v_Typ._Value = value;
                }
            }
        }
        /// <inheritdoc cref="Typ"></inheritdoc>
        public ReferenceByIdValue<Abwesenheitsartstyp> v_Typ { get; }

        public Abwesenheitsart Art
        {
            get
            {
                return v_Art._Value;
            }
            set
            {
                if (!Equals(v_Art._Value, value))
                {
                    v_Art._Value = value;
                }
            }
        }
        /// <inheritdoc cref="Art"></inheritdoc>
        public ReferenceByIdValue<Abwesenheitsart> v_Art { get; }

        public Abwesenheitsstatus Status
        {
            get
            {
                return v_Status._Value;
            }
            set
            {
                if (!Equals(v_Status._Value, value))
                {
                    v_Status._Value = value;
                }
            }
        }
        /// <inheritdoc cref="Status"></inheritdoc>
        public ReferenceByIdValue<Abwesenheitsstatus> v_Status { get; }

        public System.DateTime? Von
        {
            get
            {
                return v_Von._Value;
            }
            // Unlike the reference setters, the dates are always assigned without an equality
            // check.
            set
            {
                v_Von._Value = value;
            }
        }
        /// <inheritdoc cref="Von"></inheritdoc>
        public DateValue v_Von { get; }

        public System.DateTime? Bis
        {
            get
            {
                return v_Bis._Value;
            }
            set
            {
                v_Bis._Value = value;
            }
        }
        /// <inheritdoc cref="Bis"></inheritdoc>
        public DateValue v_Bis { get; }

        /// <summary>
        /// Anzeige nur beim Status 'Beantragt', ansonsten leer
        /// </summary>
        public string Anzeige
        {
            get
            {
                // As with Urlaubskonto, a null from GetAnzeige is not cached and is recalculated
                // on each read.
                if (anzeige != null)
                {
                    return anzeige;
                }

                // ! this is a lazy calculated calculated value
                //
                anzeige = GetAnzeige();
                return anzeige;
            }
        }
        public IList<de.ixvivia.Panda.Objects.Objects.Abwesenheit> Abwesenheiten
        {
            get
            {
                return abwesenheiten ?? (abwesenheiten = GetAbwesenheiten());
            }
        }

        public override void OnAmended()
        {
            // !! Don't act with if (IsAmended()) here. !!

            base.OnAmended();

        }

        /// <summary>
        /// Compositions and the calculated values are deliberately not checked, so changing only
        /// the Abwesenheiten list does not mark this object as amended.
        /// </summary>
        public override bool IsAmended()
        {
            if (base.IsAmended())
            {
                return true;
            }

            // ! only own values, no composition values !
            //
            if (v_Owner.IsAmended()) return true;
            if (v_Kalenderjahr.IsAmended()) return true;
            if (v_Typ.IsAmended()) return true;
            if (v_Art.IsAmended()) return true;
            if (v_Status.IsAmended()) return true;
            if (v_Von.IsAmended()) return true;
            if (v_Bis.IsAmended()) return true;

            return false;
        }

        /// <summary>
        /// Resets only the stored own values; the lazy caches are cleared by RefreshDynamicValues
        /// instead.
        /// </summary>
        public override void ReinitValues()
        {
            base.ReinitValues();

            // ! only own values, no composition values !
            //
            v_Owner.Reinit();
            v_Kalenderjahr.Reinit();
            v_Typ.Reinit();
            v_Art.Reinit();
            v_Status.Reinit();
            v_Von.Reinit();
            v_Bis.Reinit();
        }

        public override void ResetTransientValues()
        {
            // Overwrite this to reset all transient (non-persistent)
            // values which differ from their default values.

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
        /// Drops every lazily cached value so the next access recalculates it. Without this,
        /// balance, allowed kinds, display text and the request list would keep their state from
        /// before the refresh.
        /// </summary>
        protected override void RefreshDynamicValues()
        {
            base.RefreshDynamicValues();
            urlaubskonto = null;
            erlaubteArten = null;
            anzeige = null;
            abwesenheiten = null;
        }

        /// <summary>
        /// Only keys present in the dictionary are assigned, so a partial dictionary leaves the
        /// other values untouched. Assignment is quiet, meaning it does not count as a user change.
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
            if (value.ContainsKey("Typ"))
            {
                v_Typ.AssignValueQuietly(value["Typ"], "Typ");
            }
            if (value.ContainsKey("Art"))
            {
                v_Art.AssignValueQuietly(value["Art"], "Art");
            }
            if (value.ContainsKey("Status"))
            {
                v_Status.AssignValueQuietly(value["Status"], "Status");
            }
            if (value.ContainsKey("Von"))
            {
                v_Von.AssignValueQuietly(value["Von"], "Von");
            }
            if (value.ContainsKey("Bis"))
            {
                v_Bis.AssignValueQuietly(value["Bis"], "Bis");
            }
        }

        /// <summary>
        /// The names added here must stay in step with AddUpdateCommandParameters, because each
        /// assignment needs a parameter of the same name.
        /// </summary>
        protected override void AddUpdateAssignments(List<string> assignments)
        {
            base.AddUpdateAssignments(assignments);
            AddUpdateAssignment(assignments, "Owner");
            AddUpdateAssignment(assignments, "Kalenderjahr");
            AddUpdateAssignment(assignments, "Typ");
            AddUpdateAssignment(assignments, "Art");
            AddUpdateAssignment(assignments, "Status");
            AddUpdateAssignment(assignments, "Von");
            AddUpdateAssignment(assignments, "Bis");
        }

        /// <summary>
        /// References are stored by their database Id and not by Loid, while the dates go in as
        /// their raw values.
        /// </summary>
        protected override void AddUpdateCommandParameters(List<DbParameter> parameters)
        {
            base.AddUpdateCommandParameters(parameters);
            AddDbParameter(parameters, "Owner", v_Owner.Id);
            AddDbParameter(parameters, "Kalenderjahr", v_Kalenderjahr.Id);
            AddDbParameter(parameters, "Typ", v_Typ.Id);
            AddDbParameter(parameters, "Art", v_Art.Id);
            AddDbParameter(parameters, "Status", v_Status.Id);
            AddDbParameter(parameters, "Von", Von);
            AddDbParameter(parameters, "Bis", Bis);
        }
        public override void UpdateFromXml(XmlNode node)
        {
            base.UpdateFromXml(node);
            StartQuietMode();
            try
            {
                // Elements are applied in document order, so Owner and Kalenderjahr should come
                // before Art for the allowed-kinds lookup to see them. Unknown element names are
                // ignored.
                foreach (XmlNode n in node.ChildNodes)
                {
                    var innerText = n.InnerText;
                    var loidAttribute = n?.Attributes?["Loid"]?.Value;
                    switch (n.Name)
                    {
                        case "Loid":
                            // Persists immediately after taking over the Loid from the XML, before
                            // the remaining elements are read. A non-empty text that is not a
                            // valid GUID throws here.
                            Loid = string.IsNullOrEmpty(innerText) ? (Guid?)null : new Guid(innerText);
                            UpdateObjectInDatabase();
                            break;
                        case "Owner":
                            // Owner is matched by Loid only; without a Loid attribute it is
                            // cleared, and it has no text fallback as the other references do.
                            Owner = string.IsNullOrEmpty(loidAttribute) ? null : ObjectByValue<User>("Loid", Guid.Parse(loidAttribute));
                            break;
                        case "Kalenderjahr":
                            // Prefers the Loid attribute and falls back to matching the element
                            // text against Anzeige when no Loid is given or nothing is found for
                            // it. An invalid GUID in the attribute throws rather than falling
                            // back.
                            Kalenderjahr = (string.IsNullOrEmpty(loidAttribute) ? null : ObjectByValue<Kalenderjahr>("Loid", Guid.Parse(loidAttribute)))
                                ?? ObjectByValue<Kalenderjahr>("Anzeige", innerText);
                            break;
                        case "Typ":
                            Typ = (string.IsNullOrEmpty(loidAttribute) ? null : ObjectByValue<Abwesenheitsartstyp>("Loid", Guid.Parse(loidAttribute)))
                                ?? ObjectByValue<Abwesenheitsartstyp>("Bezeichnung", innerText);
                            break;
                        case "Art":
                            // Art is resolved only against ErlaubteArten, not against all
                            // Abwesenheitsart rows, so an imported kind that is not allowed ends
                            // up as null. Reading ErlaubteArten here triggers its lazy
                            // calculation, which then depends on whatever Owner and Kalenderjahr
                            // have been set so far in this loop.
                            Art = (string.IsNullOrEmpty(loidAttribute) ? null : ErlaubteArten?.FirstOrDefault(x => Equals(Guid.Parse(loidAttribute), x.Loid)))
                                ?? ErlaubteArten?.FirstOrDefault(x => Equals(x.Bezeichnung, innerText));
                            break;
                        case "Status":
                            Status = (string.IsNullOrEmpty(loidAttribute) ? null : ObjectByValue<Abwesenheitsstatus>("Loid", Guid.Parse(loidAttribute)))
                                ?? ObjectByValue<Abwesenheitsstatus>("Name", innerText);
                            break;
                        case "Von":
                            // Dates are parsed with the invariant culture to match how they are
                            // written out, independent of the server's locale; empty text clears
                            // the value.
                            Von = string.IsNullOrEmpty(innerText) ? (DateTime?)null : DateTime.Parse(innerText, System.Globalization.CultureInfo.InvariantCulture);
                            break;
                        case "Bis":
                            Bis = string.IsNullOrEmpty(innerText) ? (DateTime?)null : DateTime.Parse(innerText, System.Globalization.CultureInfo.InvariantCulture);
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
            writer.WriteElement("Owner", Owner);
            writer.WriteElement("Kalenderjahr", Kalenderjahr);
            writer.WriteElement("Urlaubskonto", Urlaubskonto);
            // Calculated and composed values are exported too, so writing XML can trigger the lazy
            // calculations and list loads. UpdateFromXml ignores these elements on import.
            writer.WriteElement("ErlaubteArten", ErlaubteArten?.Select(x => x as Charis.Objects.Abstract.Object).ToArray());
            writer.WriteElement("Typ", Typ);
            writer.WriteElement("Art", Art);
            writer.WriteElement("Status", Status);
            writer.WriteElement("Von", Von);
            writer.WriteElement("Bis", Bis);
            writer.WriteElement("Anzeige", Anzeige);
            writer.WriteElement("Abwesenheiten", Abwesenheiten?.Select(x => x as Charis.Objects.Abstract.Object).ToArray());
        }

        public de.ixvivia.Panda.Objects.DataObjects.MeineAbwesenheiten ToDataObject()
        {
            var result = new de.ixvivia.Panda.Objects.DataObjects.MeineAbwesenheiten();
            result.Id = Id;
            result.Loid = Loid;
            result.CreatedOn = CreatedOn;
            result.UpdatedOn = UpdatedOn;
            result.SortKey = SortKey;

            // The cast makes sure Loid is taken from the base Object type.
            result.Owner = ((Charis.Objects.Abstract.Object)Owner)?.Loid;
            result.Kalenderjahr = Kalenderjahr?.Loid;
            result.Urlaubskonto = Urlaubskonto;
            // Entries without a Loid are left out, so the list can be shorter than ErlaubteArten.
            result.ErlaubteArten = ErlaubteArten?.Where(x => x.Loid != null).Select(x => x.Loid.Value).ToList();
            result.Typ = Typ?.Loid;
            result.Art = Art?.Loid;
            result.Status = Status?.Loid;
            result.Von = Von;
            result.Bis = Bis;
            result.Anzeige = Anzeige;
            result.Abwesenheiten = Abwesenheiten?.Where(x => x.Loid != null).Select(x => x.Loid.Value).ToList();
            return result;
        }

        /// <summary>
        /// Id and SortKey are not taken from the transfer object; references are resolved by Loid,
        /// and an unknown or null Loid sets the reference to null.
        /// </summary>
        public void UpdateFromDataObject(de.ixvivia.Panda.Objects.DataObjects.MeineAbwesenheiten from)
        {
            Loid = from.Loid;
            CreatedOn = from.CreatedOn;
            UpdatedOn = from.UpdatedOn;
            Owner = ObjectByLoid<User>(from.Owner);
            Kalenderjahr = ObjectByLoid<Kalenderjahr>(from.Kalenderjahr);
            Typ = ObjectByLoid<Abwesenheitsartstyp>(from.Typ);
            Art = ObjectByLoid<Abwesenheitsart>(from.Art);
            Status = ObjectByLoid<Abwesenheitsstatus>(from.Status);
            Von = from.Von;
            Bis = from.Bis;
        }

        /// <summary>
        /// Name of the appropiate entity, to be set inside derivations, or when null 
        /// DbTableName will be taken automatically removing x_ if applicable
        /// </summary>
        public override string EntityName { get => "Meine Abwesenheiten"; }

        #region static

        public static string GetColumnNamesAsString(string prefix)
        {
            // With prefix "x" this produces "x.[Id], x.[Loid], …" in ColumnNames order, which
            // matches the positional order used when reading rows.
            return ColumnNames.Select(name => $"{prefix}.[{name}]").ToCommaSeparatedString();
        }
        public static MeineAbwesenheiten NewObject()
        {
            return NewObject<MeineAbwesenheiten>();
        }
        public static IDictionary<string, int> KeyIdMap(string inverseAttributeName = null, object inverseAttributeTarget = null)
        {
            // With no inverse attribute all rows are used; otherwise only rows whose column holds
            // the Id of the given target. A target that is not an Object filters on null.
            var its = string.IsNullOrEmpty(inverseAttributeName)
                ? AllObjects<MeineAbwesenheiten>()
                : ObjectsByValue<MeineAbwesenheiten>(inverseAttributeName, (inverseAttributeTarget as Charis.Objects.Abstract.Object)?.Id);
            // Rows without an Id are skipped. Keys combine the display text with the technical Id
            // so that entries with the same display text stay distinct.
            return its
                .Where(x => x.Id != null)
                .ToDictionary(x => $"{x} {x.v_Id.ToTechnicalString()}", x => x.Id.GetValueOrDefault());
        }
        /// <summary>
        /// Returns a list of Object objects.
        /// </summary>
        /// <param name="settings">optional, to retrieve data from another database as the current one</param>
        public static IList<MeineAbwesenheiten> AllObjects(DatabaseSettings settings = null)
        {
            return AllObjects<MeineAbwesenheiten>(settings);
        }
        public static IList<MeineAbwesenheiten> AllObjects(string additionalJoins, string additionalConditions, DateTime? knownUpTo, int? knownUpToId)
        {
            // Returns at most 10 rows per call, ordered by UpdatedOn then Id, so callers page
            // forward by passing the last row's UpdatedOn and Id as knownUpTo and knownUpToId.
            // additionalJoins and additionalConditions are pasted into the SQL text as given, so
            // conditions must begin with their own "and" because the where clause starts with 1=1.
            return ObjectsUsingSql<MeineAbwesenheiten>($@"select top 10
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
        }
        /// <summary>
        /// Retrieves and returns the instance of this class representing the data set identified by the provided key.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="settings">optional, to retrieve data from another database as the current one</param>
        /// <returns>null if no row was identified by the provided key</returns>
        public static MeineAbwesenheiten ObjectById(int? id, DatabaseSettings settings = null)
        {
            return ObjectById<MeineAbwesenheiten>(id, settings);
        }
        /// <summary>
        /// Retrieves and returns the instance of this class representing the data set identified by the provided key.
        /// </summary>
        /// <param name="loid"></param>
        /// <param name="settings">optional, to retrieve data from another database as the current one</param>
        /// <returns>null if no row was identified by the provided key</returns>
        public static MeineAbwesenheiten ObjectByLoid(Guid? loid, DatabaseSettings settings = null)
        {
            return ObjectByLoid<MeineAbwesenheiten>(loid, settings);
        }
        /// <summary>
        /// Retrieves and returns the instance of this class representing the data set identified by the given creation key.
        /// </summary>
        /// <returns>the instance created by that creation key</returns>
        public static MeineAbwesenheiten OwnObject()
        {
            return OwnObject<MeineAbwesenheiten>();
        }
        /// <summary>
        /// Returns a list of all instances whose column column is equal to value.
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        public static IList<MeineAbwesenheiten> ObjectsByValue(string columnName, bool? value)
        {
            return ObjectsByValue<MeineAbwesenheiten>(columnName, value);
        }
        /// <summary>
        /// Returns a list of all instances whose column column is equal to value.
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        public static IList<MeineAbwesenheiten> ObjectsByValue(string columnName, Guid? value)
        {
            return ObjectsByValue<MeineAbwesenheiten>(columnName, value);
        }
        /// <summary>
        /// Returns a list of all instances whose column column is equal to value.
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        public static IList<MeineAbwesenheiten> ObjectsByValue(string columnName, DateTime? value)
        {
            return ObjectsByValue<MeineAbwesenheiten>(columnName, value);
        }
        /// <summary>
        /// Returns a list of all instances whose column column is equal to value.
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        public static IList<MeineAbwesenheiten> ObjectsByValue(string columnName, int? value)
        {
            return ObjectsByValue<MeineAbwesenheiten>(columnName, value);
        }
        /// <summary>
        /// Returns a list of all instances whose column column is equal to value.
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        public static IList<MeineAbwesenheiten> ObjectsByValue(string columnName, decimal? value)
        {
            return ObjectsByValue<MeineAbwesenheiten>(columnName, value);
        }
        /// <summary>
        /// Returns a list of all instances whose column column is equal to value.
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        public static IList<MeineAbwesenheiten> ObjectsByValue(string columnName, string value)
        {
            return ObjectsByValue<MeineAbwesenheiten>(columnName, value);
        }
        /// <summary>
        /// Returns a list of all instances, according to given sql statement.
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="settings">optional, to retrieve data from another database as the current one</param>
        public static IList<MeineAbwesenheiten> ObjectsUsingSql(string sql, DatabaseSettings settings = null)
        {
            return ObjectsUsingSql<MeineAbwesenheiten>(sql, settings);
        }
        public static string BuildSelectStatementUsingLike(string columnName, object value)
        {
            var condition = new LikeCondition(columnName, value as string);
            return BuildSelectStatement(typeof(MeineAbwesenheiten), condition);
        }
        public static string BuildSelectStatement(string columnName, object value)
        {
            var condition = new EqualCondition(new EqualColumn(columnName), value);
            return BuildSelectStatement(typeof(MeineAbwesenheiten), condition);
        }
        public static string BuildSelectStatement(SqlCondition condition)
        {
            return BuildSelectStatement(typeof(MeineAbwesenheiten), condition);
        }
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns)
        {
            return BuildSelectStatement(typeof(MeineAbwesenheiten), condition, orderByColumns);
        }
        public static string BuildSelectStatement(SqlCondition condition, OrderByColumn orderByColumns, string name)
        {
            return BuildSelectStatement(typeof(MeineAbwesenheiten), condition, orderByColumns == null ? null : new[] { orderByColumns }, name);
        }
        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns)
        {
            return BuildSelectStatement(typeof(MeineAbwesenheiten), condition, orderByColumns);
        }
        public static string BuildSelectStatement(SqlCondition condition, IList<OrderByColumn> orderByColumns, string tableNameInSql)
        {
            return BuildSelectStatement(typeof(MeineAbwesenheiten), condition, orderByColumns, tableNameInSql);
        }

        public static readonly string TableName = "MeineAbwesenheiten";
        /// <summary>
        /// Order matters, since GetColumnNamesAsString and the positional reads follow it. New
        /// columns should be added at the end.
        /// </summary>
        public static readonly string[] ColumnNames = new[] { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner", "Kalenderjahr", "Typ", "Art", "Status", "Von", "Bis" };
        public static readonly string[] AllColumnNames = new[] { "Id", "Loid", "CreatedOn", "UpdatedOn", "SortKey", "Owner", "Kalenderjahr", "Typ", "Art", "Status", "Von", "Bis" };
        public static readonly string[] CompositionPropertyNames = new string[0];
        /// <summary>
        /// Empty means no single attribute identifies an instance.
        /// </summary>
        public static readonly string IdentifyingAttributeName = "";

        #endregion static

    }
}
