/*
 * Provides a single fixed form-view label through a static read-only property.
 */
namespace de.ixvivia.Panda.Objects.Names.FormViews
{
    public static class ColumnConfiguration
    {
        #region ColumnConfiguration

        /// <summary>
        /// Parameter: IColumnConfigurationView
        /// </summary>
        public static string AdministratorSpaltenkonfigurationCoreColumnConfiguration
        {
            get
            {
                // Each character after the => separator, including the lower-case English words,
                // is part of the value.
                return "[Administrator] Spaltenkonfiguration (Core) => column configuration";
            }
        }
        #endregion ColumnConfiguration
    }
}
