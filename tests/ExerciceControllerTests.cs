/*
 * Checks saving, modifying, deleting and paging of exercices sorted by name through
 * ExerciceController.
 */
using System.Linq;
using MvcApplication3.Controllers;
using MvcApplication3.Models;
using Xunit;

namespace MvcApplication3.Tests
{
    public class ExerciceControllerTests : DatabaseTest
    {
        [Fact]
        public void SavesModifiesDeletesAndPagesExercicesSortedByName()
        {
            var controller = new ExerciceController();
            // Saves l down to a, so ids[0] is l, ids[11] is a, and insert order runs opposite to
            // name order.
            var ids = "lkjihgfedcba".Select(name => (int)Json(controller.SaveExercice(new Exercices { NomExercices = name.ToString() }))["exercicesId"]).ToList();

            controller.ModifyExercice(new Exercices { ExercicesId = ids[0], NomExercices = "m" });
            // After l is renamed m and a is deleted, b through k plus m remain, which makes 11
            // rows.
            controller.DeleteExercice(new Exercices { ExercicesId = ids[11] });

            var first = Json(controller.GetExercicesDetails(1));
            Assert.Equal(11, (int)first["total"]);
            // Page 1 holds ten names in ascending order, so m falls alone on page 2.
            Assert.Equal("bcdefghijk", Concat(first["data"], "NomExercices"));
            Assert.Equal("m", Concat(Json(controller.GetExercicesDetails(2))["data"], "NomExercices"));
        }
    }
}
