/*
 * Checks that WarmingController saves, modifies, deletes and pages warm-ups, and joins them with
 * their team and round names.
 */
using System.Linq;
using MvcApplication3.Controllers;
using MvcApplication3.Models;
using Xunit;

namespace MvcApplication3.Tests
{
    public class WarmingControllerTests : DatabaseTest
    {
        [Fact]
        public void SavesModifiesDeletesPagesAndJoinsWarmUps()
        {
            Sql("INSERT INTO Team (Nom) VALUES ('Rouge'); INSERT INTO Round (Nom) VALUES ('Premier')");
            var controller = new WarmingController();
            // Saves l down to a, so ids[0] is l, ids[11] is a, and names sort opposite to insert
            // order.
            var ids = "lkjihgfedcba".Select(name => (int)Json(controller.SaveWarming(new Warming { Nom = name.ToString(), Titre = name.ToString() }))["warmingId"]).ToList();

            controller.ModifyWarming(new Warming { WarmingId = ids[0], Nom = "m", Titre = "m", TeamId = 1, RoundId = 1 });
            controller.DeleteWarming(new Warming { WarmingId = ids[11] });

            var first = Json(controller.GetWarmingDetails(1));
            // This controller pages under rowCount and elements, not total and data.
            Assert.Equal(11, (int)first["rowCount"]);
            Assert.Equal("bcdefghijk", Concat(first["elements"], "Titre"));
            // After the rename and the delete, b through k fill page 1 and m falls alone on page
            // 2.
            Assert.Equal("m", Concat(Json(controller.GetWarmingDetails(2))["elements"], "Titre"));
            // Only the m warm-up has team 1 and round 1. The others were saved with TeamId and
            // RoundId 0, which match no row, so the join yields it alone.
            var joined = Json(controller.GetWarmingsDetails()).Single();
            Assert.Equal("m Rouge Premier", string.Join(" ", joined["Titre"], joined["TeamNom"], joined["RoundNom"]));
        }
    }
}
