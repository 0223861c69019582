/*
 * Checks that ProgrammeController saves, renames and deletes a programme, reading the table
 * directly after each step.
 */
using MvcApplication3.Controllers;
using MvcApplication3.Models;
using Xunit;

namespace MvcApplication3.Tests
{
    public class ProgrammeControllerTests : DatabaseTest
    {
        [Fact]
        public void SavesModifiesAndDeletesAProgramme()
        {
            var controller = new ProgrammeController();
            // The new id comes back in the JSON under programmeId.
            var id = (int)Json(controller.Saveprogramme(new Programme { Nom = "Force" }))["programmeId"];

            controller.Modifyprogramme(new Programme { ProgrammeId = id, Nom = "Cardio" });
            Assert.Equal("Cardio", Sql("SELECT Nom FROM Programme WHERE ProgrammeId = " + id));

            controller.Deleteprogramme(new Programme { ProgrammeId = id });
            // SQLite returns COUNT(*) as a long, hence 0L.
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM Programme"));
        }
    }
}
