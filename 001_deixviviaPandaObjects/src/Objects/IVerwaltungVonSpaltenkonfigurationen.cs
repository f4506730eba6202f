using System;
using System.Collections;
using System.Collections.Generic;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    /// <summary>
    /// Unlike its sibling contracts, this internal contract uses English member names. It exposes
    /// ColumnConfiguration items, three lists of allowed names and a user message string.
    /// </summary>
    internal interface IVerwaltungVonSpaltenkonfigurationen {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        IList<ColumnConfiguration> GetColumnConfigurations();
        /// <summary>
        /// The three name lists are IList&lt;String&gt;, so a value picked for a
        /// ColumnConfiguration can be checked with Contains against them.
        /// </summary>
        IList<String> GetAllowedUserNames();
        IList<String> GetAllowedEntityNames();
        IList<String> GetAllowedTableViewNames();
        string GetUserMessage();
        string OpenColumnConfigurationFromColumnConfigurations(IObjectAdministration admin);
        string CreateColumnConfigurationInColumnConfigurations(IObjectAdministration admin);
        string DeleteColumnConfigurationFromColumnConfigurations(IObjectAdministration admin);
        string MoveUpColumnConfigurationFromColumnConfigurations(IObjectAdministration admin);
        string MoveDownColumnConfigurationFromColumnConfigurations(IObjectAdministration admin);
        /// <summary>
        /// This is the only one of the six actions not tied to one selected ColumnConfiguration.
        /// All six return a string.
        /// </summary>
        string DeleteAllColumnConfigurationEntries(IObjectAdministration admin);
    }
}
