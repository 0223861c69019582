/*
 * Row shape of the Exercices table, whose ExercicesId the database assigns.
 */
namespace MvcApplication3.Models
{
    public class Exercices
    {
        public int ExercicesId { get; set; }
        public string NomExercices { get; set; }
    }
}
