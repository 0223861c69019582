/*
 * Checks that WodsController saves, modifies, deletes and pages wods sorted by name.
 */
using System.Linq;
using MvcApplication3.Controllers;
using MvcApplication3.Models;
using Xunit;

namespace MvcApplication3.Tests
{
    public class WodsControllerTests : DatabaseTest
    {
        [Fact]
        public void SavesModifiesDeletesAndPagesWodsSortedByName()
        {
            var controller = new WodsController();
            var ids = "lkjihgfedcba".Select(name => (int)Json(controller.SaveWod(new Wods { Nom = name.ToString(), Titre = name.ToString() }))["id"]).ToList();

            // Update writes every column, so this row's other exercise slots stay NULL and only
            // Exercice8 is filled.
            controller.ModifySkill(new Wods { Id = ids[0], Nom = "m", Titre = "m", Exercice8 = "Thrusters" });
            controller.DeleteSkill(new Wods { Id = ids[11] });

            var first = Json(controller.GetWodsDetails(1));
            // l becomes m and a is deleted, leaving 11 wods: ten on page 1 and m alone on page 2.
            Assert.Equal(11, (int)first["total"]);
            Assert.Equal("bcdefghijk", Concat(first["data"], "Titre"));
            var last = Json(controller.GetWodsDetails(2))["data"].Single();
            // Page items are expected to carry the wod's id under WarmingId.
            Assert.Equal(ids[0] + " m Thrusters", string.Join(" ", last["WarmingId"], last["Titre"], last["Exercice8"]));
        }
    }
}
