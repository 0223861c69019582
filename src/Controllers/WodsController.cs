/*
 * Forwards model-bound Wods objects to a WodsRepository for save, modify and delete, and serves a
 * paged listing. The actions ModifySkill and DeleteSkill call ModifyWod and DeleteWod. Save
 * returns the same object as camel-cased JSON, while the others return no content. The listing
 * returns the total row count and one page of projected fields.
 */
using System.Linq;
using System.Web.Mvc;
using MvcApplication3.Models;
using System.Collections.Generic;
using System.Web.Routing;
using System.Data.Entity;
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System.Linq.Dynamic;

namespace MvcApplication3.Controllers 
{
    public class WodsController : Controller
    {
        WodsRepository Repository = new WodsRepository();
        //
        // POST: /Wods/ModifySkill
        public ActionResult ModifySkill(Wods wod)
        {
            Repository.ModifyWod(wod);
            return new EmptyResult();
        }

        //
        // POST: /Wods/SaveWod
        public ActionResult SaveWod(Wods wod)
        {

            Repository.SaveWod(wod);
            return getJson(wod);
        }

        //
        // POST: /Wods/DeleteSkill
        public ActionResult DeleteSkill(Wods wod)
        {

            Repository.DeleteWod(wod);
            return new EmptyResult();
        }

        //
        // POST: /Wods/GetWodsDetails
        public ActionResult GetWodsDetails(int page)
        {
            var pageSize = 10;
            var sortExpression = "Nom";

            var isDesc = false;
            // The string expression sorts ascending by Nom, because isDesc is false; Entity
            // Framework needs this order before Skip.
            var query = Repository.Wods.AsQueryable().OrderBy(sortExpression + (isDesc ? "descending" : ""));

            // Pages are one-based: page 1 skips 0 rows and takes the first 10.
            var List = query.Skip((page - 1) * pageSize).Take(pageSize);
            // Counted without paging, so total covers every row, not just this page.
            var total = query.Count();
            var Result = new
            {
                total = total,
                data = List.Select(x => new { WarmingId = x.Id, x.TeamId, x.RoundId, x.Exercice1, x.Exercice2, x.Exercice3, x.Exercice4, x.Exercice5, x.Exercice6, x.Exercice7, x.Exercice8,x.Date,x.Titre })
            };
            return Json(Result, JsonRequestBehavior.AllowGet);
        }

        //
        // Convert To Json
        private ActionResult getJson<TEntity>(TEntity obj)
        {
            var jss = new JsonSerializerSettings
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver()
            };
            var result = new ContentResult
            {
                Content = JsonConvert.SerializeObject(obj, jss),
                ContentType = "application/json"
            };
            return result;
        }
    }
}
