/*
 * Handles creating, changing and deleting skill records through a repository, and lists all skills
 * with their team and round names as JSON. Save echoes the posted skill back through getJson with
 * camelCase property names. The listing goes through MVC's Json helper, which keeps the original
 * casing. Modify and Delete send an empty body.
 */
using MvcApplication3.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Linq.Dynamic;
using System.Web.UI;

namespace MvcApplication3.Controllers
{
    public class SkillsController : Controller
    {
		private SkillsRepository Repository = new SkillsRepository();

		public ActionResult ModifySkill(MvcApplication3.Models.Skills ski)
		{
			Repository.ModifySkill(ski);
			return new EmptyResult();
		}

		public ActionResult SaveSkill(MvcApplication3.Models.Skills ski)
		{
			Repository.Save(ski);
			return getJson(ski);
		}

		public ActionResult DeleteSkill(MvcApplication3.Models.Skills ski)
		{
			Repository.DeleteSkill(ski);
			return new EmptyResult();
		}
		public ActionResult GetSkillsDetails()
		{
			// These are inner joins, so a skill whose TeamId or RoundId matches no team or round
			// is left out of the list.
			var jointSkills = (from s in Repository.Skill
							  join t in Repository.Team
								 on s.TeamId equals t.Id
							  select new { s, t });

			// ToList runs the query here, so serialization works on loaded rows.
			var resultskills = jointSkills
				 .Join(Repository.Round, h => h.s.RoundId, r => r.Id, (s, r) => new { s.s.Titre, s.s.Date, TeamNom = s.t.Nom, RoundNom = r.Nom, s.s.Exercice1, s.s.Exercice2, s.s.Exercice3, s.s.Exercice4, s.s.SkillsId, TeamId = s.t.Id, RoundId = r.Id }).ToList();
					
			return Json(resultskills, JsonRequestBehavior.AllowGet);
		}

		/// <summary>
		/// For example, property Titre comes out as "titre".
		/// </summary>
		private ActionResult getJson<TEntity>(TEntity obj)
		{
			JsonSerializerSettings serializerSettings = new JsonSerializerSettings();
			serializerSettings.ContractResolver = new CamelCasePropertyNamesContractResolver();
			ContentResult result = new ContentResult();
			result.Content = JsonConvert.SerializeObject(obj, serializerSettings);
			result.ContentType = "application/json";
			return result;
		}
    } 
}
