/*
 * Checks that SkillsController saves, modifies and deletes skills, and lists each one with the
 * names of its own team and round.
 */
using System.Linq;
using MvcApplication3.Controllers;
using MvcApplication3.Models;
using Xunit;

namespace MvcApplication3.Tests
{
    public class SkillsControllerTests : DatabaseTest
    {
        [Fact]
        public void SavesModifiesDeletesAndListsSkillsWithTheirOwnTeamAndRound()
        {
            Sql("INSERT INTO Team (Nom) VALUES ('Rouge'), ('Bleu'); INSERT INTO Round (Nom) VALUES ('Premier')");
            var controller = new SkillsController();
            var id = (int)Json(controller.SaveSkill(new Skills { Titre = "Pull", TeamId = 1, RoundId = 1 }))["skillsId"];
            var gone = (int)Json(controller.SaveSkill(new Skills { Titre = "Gone", TeamId = 1, RoundId = 1 }))["skillsId"];
            // RoundId 2 and, on the next line, TeamId 3 match no stored row, so these two skills
            // must not appear in the details.
            controller.SaveSkill(new Skills { Titre = "No round", TeamId = 1, RoundId = 2 });
            controller.SaveSkill(new Skills { Titre = "No team", TeamId = 3, RoundId = 1 });

            // Moves Pull to team 2, Bleu, which the listed details must then show.
            controller.ModifySkill(new Skills { SkillsId = id, Titre = "Muscle-up", TeamId = 2, RoundId = 1 });
            controller.DeleteSkill(new Skills { SkillsId = gone });

            // Single holds only if the details keep just the skills that have both a team and a
            // round, as an inner join would.
            var skill = Json(controller.GetSkillsDetails()).Single();
            Assert.Equal("Muscle-up Bleu Premier 2", string.Join(" ", skill["Titre"], skill["TeamNom"], skill["RoundNom"], skill["TeamId"]));
        }
    }
}
