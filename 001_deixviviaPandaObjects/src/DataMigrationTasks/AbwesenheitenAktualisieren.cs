/*
 * Migration task that loads the Abwesenheit objects from AbwesenheitBase.AllObjects, recomputes
 * each one with Update and writes it back to the database.
 */
using System;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Panda.Objects.Objects;

namespace de.ixvivia.Panda.Objects.DataMigrationTasks {
	public class AbwesenheitenAktualisieren: IMigrationTask {
		public void Run() {
			var abwesenheiten = AbwesenheitBase.AllObjects();
			// A null result means there is nothing to migrate, so the task ends without error.
			if (abwesenheiten == null)
				return;

			foreach (var abwesenheit in abwesenheiten) {
				abwesenheit.Update();
				// Runs after Update so that the values it recomputed are the ones written.
				abwesenheit.WriteToDatabase();
			}
		}
	}
}
