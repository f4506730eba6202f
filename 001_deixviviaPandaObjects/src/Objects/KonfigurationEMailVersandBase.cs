/*
 * Holds the three settings of the e-mail sending configuration (a referenced mailbox, a CSS memo
 * text and a redirect e-mail address), each backed by a value holder created in the constructor
 * that the plain properties read and write through. The persistence overrides call base first and
 * then handle the three values in one fixed order for amendment checks, reinit, loading persisted
 * dictionaries, update assignments and command parameters. XML import/export and data object
 * conversion translate the mailbox reference to and from its Loid. Bulk assignments run in quiet
 * mode, ended in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Data.Common;
using System.Xml;
using System.Reflection.Emit;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Tools;
using de.ixvivia.Charis.Objects.Values;
using de.ixvivia.Charis.Objects.SqlHelper;
using de.ixvivia.Charis.Tools.FileScanner;
using de.ixvivia.Panda.Objects.DataObjects;
using Domain = global::de.ixvivia.Panda.Objects.Objects.KonfigurationEMailVersand;

namespace de.ixvivia.Panda.Objects.Objects {
  public abstract class KonfigurationEMailVersandBase: de.ixvivia.Charis.Objects.Abstract.Object {

    #region TableName

    public override string DbTableName { get { return "KonfigurationEMailVersand"; } }

    #endregion

    #region Class-defining properties





    #endregion Class-defining properties

    #region Children properties



    #endregion Children properties

    #region GetCompositionObjectsCount

    /// <summary>
    /// Returns a fixed 1; the class declares no composition properties, so there are no child
    /// objects to add to the count.
    /// </summary>
    public Int32 GetCompositionObjectsCount() {
      return 1;
    }

    #endregion

    #region DeepCopyFrom

    /// <summary>
    /// A null source clears all three fields to null after the base copy; the observer, when given,
    /// is advanced once with the source's text before copying.
    /// </summary>
    public virtual void DeepCopyFrom(Domain source, ProgressObserver progressObserver = null) {
      progressObserver?.IncrementCountAndUpdateMessage(source?.ToString());
      base.DeepCopyFrom(source);
      // Quiet mode spans the assignments and is ended in finally, so an exception while copying
      // does not leave the object quiet.
      StartQuietMode();
      try {
        EMailPostfachFürVersand = source?.EMailPostfachFürVersand;
        CSSFürUnformatierteEMails = source?.CSSFürUnformatierteEMails;
        AlleEMailVersendungenUmleitenNach = source?.AlleEMailVersendungenUmleitenNach;
      } finally {
        StopQuietMode();
      }
    }
    #endregion DeepCopyFrom

    #region DeepLoad

    public override void DeepLoad() {
      // The finally block logs the time elapsed since start together with ToString, even when
      // loading throws.
      var start = DateTime.Now;
      base.DeepLoad();
      StartQuietMode();
      try {
        var idTemp = Id; // <- Loading from Database
        var loidTemp = Loid; // <- Loading from Database
        var createdOnTemp = CreatedOn; // <- Loading from Database
        var updatedOnTemp = UpdatedOn; // <- Loading from Database
        var sortKeyTemp = SortKey; // <- Loading from Database
        var eMailPostfachFürVersandTemp = EMailPostfachFürVersand; // <- Loading from Database
        var cSSFürUnformatierteEMailsTemp = CSSFürUnformatierteEMails; // <- Loading from Database
        var alleEMailVersendungenUmleitenNachTemp = AlleEMailVersendungenUmleitenNach; // <- Loading from Database
      } finally {
        StopQuietMode();
        Log.LogDuration(MethodInfo.GetCurrentMethod(), start, ToString());
      }
    }

    #endregion DeepLoad

    #region Constructors

    protected KonfigurationEMailVersandBase() {
      // The mailbox is held by Id through ReferenceByIdValue, the CSS text by a memo value and the
      // redirect target by an e-mail address value; each property below reads and writes through
      // the matching holder.
      v_EMailPostfachFürVersand = new ReferenceByIdValue<EMailPostfach>(this, nameof(EMailPostfachFürVersand), false);
      v_CSSFürUnformatierteEMails = new MemoValue(this, nameof(CSSFürUnformatierteEMails));
      v_AlleEMailVersendungenUmleitenNach = new EmailAddressValue(this, nameof(AlleEMailVersendungenUmleitenNach));
    }

    #endregion

    #region Properties

    #region EMailPostfachFürVersand

    public EMailPostfach EMailPostfachFürVersand {
      get { return v_EMailPostfachFürVersand._Value; }
      set {
        // Assigns only when the new mailbox differs by Equals, so setting the same reference again
        // leaves the holder untouched; the two string setters below assign unconditionally.
        if (!Equals(v_EMailPostfachFürVersand._Value, value)) {
          v_EMailPostfachFürVersand._Value = value;
        }
      }
    }

    public ReferenceByIdValue<EMailPostfach> v_EMailPostfachFürVersand { get; }

    #endregion

    #region CSSFürUnformatierteEMails

    public String CSSFürUnformatierteEMails {
      get { return v_CSSFürUnformatierteEMails._Value; }
      set { v_CSSFürUnformatierteEMails._Value = value; }
    }

    public MemoValue v_CSSFürUnformatierteEMails { get; }

    #endregion

    #region AlleEMailVersendungenUmleitenNach

    public String AlleEMailVersendungenUmleitenNach {
      get { return v_AlleEMailVersendungenUmleitenNach._Value; }
      set { v_AlleEMailVersendungenUmleitenNach._Value = value; }
    }

    public EmailAddressValue v_AlleEMailVersendungenUmleitenNach { get; }

    #endregion

    #endregion

    #region OnAmended

    public override void OnAmended() {
      base.OnAmended();
    }

    #endregion OnAmended

    #region General Services

    #region IsAmended

    public override bool IsAmended() {
      // Stops at the first amended source, checking base values first, then the three fields in
      // declaration order.
      if (base.IsAmended()) { return true; }
      if (v_EMailPostfachFürVersand.IsAmended()) { return true; }
      if (v_CSSFürUnformatierteEMails.IsAmended()) { return true; }
      if (v_AlleEMailVersendungenUmleitenNach.IsAmended()) { return true; }
      return false;
    }
    #endregion

    #region ReinitValues

    public override void ReinitValues() {
      base.ReinitValues();
      v_EMailPostfachFürVersand.Reinit();
      v_CSSFürUnformatierteEMails.Reinit();
      v_AlleEMailVersendungenUmleitenNach.Reinit();
    }

    #endregion

    #region ResetTransientValues

    public override void ResetTransientValues() {
      base.ResetTransientValues();
    }

    #endregion

    #endregion

    #region Service functions



    #region WriteSingleValueCompositions

    /// <summary>
    /// Only defers to base, as the class declares no compositions to write.
    /// </summary>
    protected override void WriteSingleValueCompositions() {
      base.WriteSingleValueCompositions();
    }
    #endregion

    #region DeleteCompositions

    protected override void DeleteCompositions() {
      base.DeleteCompositions();
    }
    #endregion

    #region RefreshDynamicValues

    protected override void RefreshDynamicValues() {
      base.RefreshDynamicValues();
    }
    #endregion

    #region UpdateObjectFromPersistentValues

    protected override void UpdateObjectFromPersistentValues(IDictionary<String, Object> value) {
      base.UpdateObjectFromPersistentValues(value);
      // Only keys present in the dictionary are applied; a missing key keeps the current value, so
      // a partial row updates just the columns it contains.
      if (value.ContainsKey(nameof(EMailPostfachFürVersand))) {
        v_EMailPostfachFürVersand.AssignValueQuietly(value[nameof(EMailPostfachFürVersand)], nameof(EMailPostfachFürVersand));
      }
      if (value.ContainsKey(nameof(CSSFürUnformatierteEMails))) {
        v_CSSFürUnformatierteEMails.AssignValueQuietly(value[nameof(CSSFürUnformatierteEMails)], nameof(CSSFürUnformatierteEMails));
      }
      if (value.ContainsKey(nameof(AlleEMailVersendungenUmleitenNach))) {
        v_AlleEMailVersendungenUmleitenNach.AssignValueQuietly(value[nameof(AlleEMailVersendungenUmleitenNach)], nameof(AlleEMailVersendungenUmleitenNach));
      }
    }
    #endregion

    #region AddUpdateAssignments

    protected override void AddUpdateAssignments(List<String> assignments) {
      base.AddUpdateAssignments(assignments);
      // These column names and the parameters added in AddUpdateCommandParameters use the same
      // nameof keys, so each new field belongs in both methods.
      AddUpdateAssignment(assignments, nameof(EMailPostfachFürVersand));
      AddUpdateAssignment(assignments, nameof(CSSFürUnformatierteEMails));
      AddUpdateAssignment(assignments, nameof(AlleEMailVersendungenUmleitenNach));
    }
    #endregion

    #region AddUpdateCommandParameters

    protected override void AddUpdateCommandParameters(List<DbParameter> parameters) {
      base.AddUpdateCommandParameters(parameters);
      // The mailbox column receives the Id from its value holder, not the mailbox object.
      AddDbParameter(parameters, nameof(EMailPostfachFürVersand), v_EMailPostfachFürVersand.Id);
      AddDbParameter(parameters, nameof(CSSFürUnformatierteEMails), CSSFürUnformatierteEMails);
      AddDbParameter(parameters, nameof(AlleEMailVersendungenUmleitenNach), AlleEMailVersendungenUmleitenNach);
    }
    #endregion

    #region UpdateFromXml

    public override void UpdateFromXml(XmlNode node) {
      base.UpdateFromXml(node);
      StartQuietMode();
      try {
        foreach (XmlNode childNode in node.ChildNodes) {
          var innerText = childNode.InnerText;
          var loidString = childNode.Attributes?["Loid"]?.Value;
          switch (childNode.Name) {
            // An empty element sets a null Loid, otherwise new Guid throws FormatException on
            // malformed text; the object is written to the database right away, before later
            // elements are read.
            case nameof(Loid): Loid = String.IsNullOrEmpty(innerText) ? (Guid?)null : new Guid(innerText); UpdateObjectInDatabase(); break;
              // Without a Loid attribute the mailbox is cleared even if inner text exists; with
              // one, lookup is by Loid first, falling back to matching Anzeige against the inner
              // text. Guid.Parse throws on a malformed attribute, and element names not listed
              // here are ignored.
              case nameof(EMailPostfachFürVersand): EMailPostfachFürVersand = String.IsNullOrEmpty(loidString) ? null : (ObjectByValue<EMailPostfach>(nameof(EMailPostfach.Loid), Guid.Parse(loidString)) ?? ObjectByValue<EMailPostfach>(nameof(EMailPostfach.Anzeige), innerText)); break;
              case nameof(CSSFürUnformatierteEMails): CSSFürUnformatierteEMails = innerText; break;
              case nameof(AlleEMailVersendungenUmleitenNach): AlleEMailVersendungenUmleitenNach = innerText; break;
            }
        }
      } finally {
        StopQuietMode();
      }
    }
    #endregion

    #region WriteXml

    public override void WriteXml(XmlWriter writer) {
      base.WriteXml(writer);
      writer.WriteElement(nameof(EMailPostfachFürVersand), EMailPostfachFürVersand);
      writer.WriteElement(nameof(CSSFürUnformatierteEMails), CSSFürUnformatierteEMails);
      writer.WriteElement(nameof(AlleEMailVersendungenUmleitenNach), AlleEMailVersendungenUmleitenNach);
    }
    #endregion

    #endregion

    #region Data object binding

    #region ToDataObject

    /// <summary>
    /// Creates an instance of <see cref="DataObjects.KonfigurationEMailVersand"/>, i.e. a detached copy of the object.
    /// This also includes all compositions.
    /// </summary>
    public DataObjects.KonfigurationEMailVersand ToDataObject() {
      // The mailbox is reduced to its Loid, or null when no mailbox is set.
      return new DataObjects.KonfigurationEMailVersand {
        
        Id = Id,
        Loid = Loid, CreatedOn = CreatedOn, UpdatedOn = UpdatedOn, SortKey = SortKey,
        
        EMailPostfachFürVersand = EMailPostfachFürVersand?.Loid, CSSFürUnformatierteEMails = CSSFürUnformatierteEMails, AlleEMailVersendungenUmleitenNach = AlleEMailVersendungenUmleitenNach,
        
      };
    }
    #endregion

    #region UpdateFromDataObject

    /// <summary>
    /// Updates an object using a <seealso cref="DataObjects.KonfigurationEMailVersand"/>, i.e. take the information given by the data object.
    /// This also includes any compositions.
    /// </summary>
    public void UpdateFromDataObject(DataObjects.KonfigurationEMailVersand from) {
      Loid = from.Loid;
      CreatedOn = from.CreatedOn;
      UpdatedOn = from.UpdatedOn;
      // The stored Loid is resolved back to a mailbox through ObjectByLoid, reversing the
      // conversion in ToDataObject.
      EMailPostfachFürVersand = ObjectByLoid<EMailPostfach>(from.EMailPostfachFürVersand);
      CSSFürUnformatierteEMails = from.CSSFürUnformatierteEMails;
      AlleEMailVersendungenUmleitenNach = from.AlleEMailVersendungenUmleitenNach;
    }
    #endregion

    #endregion

    #region Specific data access functions



    #endregion

  }
}
