namespace de.ixvivia.Panda.Objects.Objects {
    using de.ixvivia.Charis.Objects.Objects;
    using de.ixvivia.Charis.Objects.Interfaces;
    using de.ixvivia.Charis.Interfaces;
    using de.ixvivia.Charis.Tools;
    using de.ixvivia.Charis.Conf;
    using de.ixvivia.Charis.Conf.Interfaces;
    using de.ixvivia.Charis.Objects.Abstract;
    /// <summary>
    /// Eine DataMigrationTaskExecution.
    /// </summary>
    public class DataMigrationTaskExecution
       : DataMigrationTaskExecutionBase, IDataMigrationTaskExecution {
       
    }
}
