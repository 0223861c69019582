/*
 * Handles creating, changing and deleting warming records, and lists them as JSON in two ways.
 * GetWarmingDetails returns one page of raw warming rows plus the total row count.
 * GetWarmingsDetails returns every warming joined with its team and round names. Save echoes the
 * posted object through getJson with camelCase names, while the listings keep their original
 * casing.
 */
using MvcApplication3.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Linq.Dynamic;
using System.Web.UI;

namespace MvcApplication3.Controllers
{
    public class WarmingController : Controller
    {
		private WarmingRepository Repository = new WarmingRepository();

		public ActionResult ModifyWarming(MvcApplication3.Models.Warming wam)
		{
			Repository.ModifyWarming(wam);
			return new EmptyResult();
		}

		public ActionResult SaveWarming(MvcApplication3.Models.Warming wam)
		{
			Repository.Save(wam);
			return getJson(wam);
		}

		public ActionResult DeleteWarming(MvcApplication3.Models.Warming wam)
		{
			Repository.DeleteWarming(wam);
			return new EmptyResult();
		}

        /// <summary>
        /// page is 1-based: page 3 skips (3 - 1) * 10 = 20 rows and takes rows 21 to 30.
        /// </summary>
        public ActionResult GetWarmingDetails(int page)
        {
            int pageSize = 10;
            String orderBy = "Nom";
            bool desc = false; 

            var source = Repository.Warming.AsQueryable<MvcApplication3.Models.Warming>();
            // The sort is given as a string through System.Linq.Dynamic. An ordering is needed
            // because Entity Framework rejects Skip on an unordered query.
            source = source.OrderBy(orderBy + (desc ? " descending" : ""));

            var list = source.Skip((page - 1) * pageSize).Take(pageSize);
            // This counts the whole ordered source, not the page, so rowCount is the total used
            // for paging.
            int total = source.Count();

            // elements stays a deferred query until the Json result serializes it.
            var result = new
            {
                rowCount = total,
                elements = from x in list select new { x.WarmingId, x.TeamId, x.RoundId, x.Exercice1, x.Exercice2, x.Exercice3, x.Exercice4, x.Date, x.Titre }
            };

            return Json(result, JsonRequestBehavior.AllowGet);
        }
		public ActionResult GetWarmingsDetails()
		{
            // These are inner joins, so a warming with no matching team or round is dropped.
            var jointSummary = (from w in Repository.Warming
                                join t in Repository.Team
                                    on w.TeamId equals t.Id
                                select new { w, t });

            var results = jointSummary
                .Join(Repository.Round, h => h.w.RoundId, r => r.Id, (w, r) => new { w.w.Titre, w.w.Date, TeamNom = w.t.Nom, RoundNom = r.Nom, w.w.Exercice1, w.w.Exercice2, w.w.Exercice3, w.w.Exercice4, w.w.WarmingId, TeamId = w.t.Id, RoundId = r.Id }).ToList();

            return Json(results, JsonRequestBehavior.AllowGet);

		}

		/// <summary>
		/// Same as the helper in the skills controller: property names are camelCased, for example
		/// WarmingId becomes "warmingId".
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
