/*
 * Lists, inserts, updates and deletes Exercices rows through the generic SqliteRepository helpers.
 * ExercicesId is always named as the key, so the database assigns it on insert and uses it to find
 * the row on modify or delete.
 */
using System.Collections.Generic;

namespace MvcApplication3.Models
{
    public class ExerciceRepository : SqliteRepository
    {
        public List<Exercices> Exercices
        {
            get { return Select<Exercices>("SELECT * FROM Exercices"); }
        }

        /// <summary>
        /// Afterwards exercice.ExercicesId holds the new row's id.
        /// </summary>
        public void SaveExercice(Exercices exercice)
        {
            Insert(exercice, "ExercicesId");
        }

        public void ModifyExercice(Exercices exercice)
        {
            Update(exercice, "ExercicesId");
        }

        public void DeleteExercice(Exercices exercice)
        {
            Delete(exercice, "ExercicesId");
        }
    }
}
