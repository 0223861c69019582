/*
 * Checks that ActiviteController returns the stored teams and rounds as JSON read from a fresh
 * database.
 */
using MvcApplication3.Controllers;
using Xunit;

namespace MvcApplication3.Tests
{
    public class ActiviteControllerTests : DatabaseTest
    {
        [Fact]
        public void ListsStoredTeamsAndRounds()
        {
            Sql("INSERT INTO Team (Nom) VALUES ('Rouge'); INSERT INTO Round (Nom) VALUES ('Premier'), ('Second')");
            var controller = new ActiviteController();

            // The single team gets id 1 in the empty table, and the controller is expected to emit
            // camel-cased names.
            Assert.Equal("[{\"id\":1,\"nom\":\"Rouge\"}]", Json(controller.GetTeams()).ToString(Newtonsoft.Json.Formatting.None));
            // Rounds are expected in insertion order, so index 1 is Second.
            Assert.Equal("Second", (string)Json(controller.GetRounds())[1]["nom"]);
        }
    }
}
